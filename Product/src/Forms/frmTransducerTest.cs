/*
 * A setup screen for a transducer test, where the user picks a transducer, serial number, service
 * type, input and output ranges and their units. Load fills the combo boxes and restores the last
 * settings from Configuration. Choosing a transducer copies its stored ranges from the database.
 * Start checks the ranges, saves them back to Configuration and opens TransducerTestForm as a
 * modal dialog, while Edit opens the transducer editor and then reloads the list. The nested
 * TransducerMeasurement scales raw readings and keeps running totals for an average and a standard
 * deviation.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Product.Resources;

namespace Product.Forms
{
	public class frmTransducerTest : Ui.FullScreenForm
	{
		/// <summary>
		/// Soft-key group ids passed to CreateKey: Start sits in the running group and Edit in the
		/// always group.
		/// </summary>
		private const int SK_RUNNING_GROUP = 0;
		private const int SK_ALWAYS_GROUP = 1;

		/// <summary>
		/// Key ids used with both CreateKey and EnableKey, so each must match the id used when its
		/// key was created.
		/// </summary>
		private const int SK_START = 0;
		private const int SK_EDIT = 1;
		
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel pnlPage1;
		private System.Windows.Forms.Label lblOutputTo;
		private System.Windows.Forms.Label lblInputTo;
		private System.Windows.Forms.Label lblOutputRange;
		private System.Windows.Forms.Label lblInputRange;
		private System.Windows.Forms.Label lblSN;
		private System.Windows.Forms.Label lblServiceType;
		private System.Windows.Forms.Label lblTransduder;
		private System.Windows.Forms.TextBox txtSerialNumber;
		private System.Windows.Forms.TextBox txtOutputHigh;
		private System.Windows.Forms.TextBox txtInputHigh;
		private System.Windows.Forms.TextBox txtOutputLow;
		private System.Windows.Forms.TextBox txtInputLow;
		private System.Windows.Forms.ComboBox cboOutput;
		private System.Windows.Forms.ComboBox cboInput;
		private System.Windows.Forms.ComboBox cboServiceType;
		private System.Windows.Forms.ComboBox cboTransducer;
		private System.Windows.Forms.CheckBox chkUsingAmpCable;

		private readonly System.Drawing.Color REQUIRED_FIELD_COLOR;
		
		private bool m_disposed;
		
		/// <summary>
		/// m_disposed makes repeated calls do nothing, so components is disposed at most once. The
		/// finally block still runs base.Dispose if disposing the components throws.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (!m_disposed)
			{
				try
				{
					if (disposing)
					{
						if (components != null)
						{
							components.Dispose();
						}
						
						pnlPage1 = null;
						lblOutputTo = null;
						lblInputTo = null;
						lblOutputRange = null;
						lblInputRange = null;
						lblSN = null;
						lblServiceType = null;
						lblTransduder = null;
						txtInputHigh = null;
						txtInputLow = null;
						txtOutputHigh = null;
						txtOutputLow = null;
						txtSerialNumber = null;
						cboOutput = null;
						cboInput = null;
						cboServiceType = null;
						cboTransducer = null;
						chkUsingAmpCable = null;
					}
					m_disposed = true;
				}
				finally
				{
					base.Dispose(disposing);
				}
			}
		}
		

		/// <summary>
		/// The four range boxes and the serial-number box are wired to UpdateDisplay(object,
		/// EventArgs), so every edit re-evaluates whether Start is enabled.
		/// </summary>
		private void InitializeComponent()
		{
			this.pnlPage1 = new System.Windows.Forms.Panel();
			this.cboOutput = new System.Windows.Forms.ComboBox();
			this.cboInput = new System.Windows.Forms.ComboBox();
			this.cboServiceType = new System.Windows.Forms.ComboBox();
			this.cboTransducer = new System.Windows.Forms.ComboBox();
			this.txtOutputHigh = new System.Windows.Forms.TextBox();
			this.txtInputHigh = new System.Windows.Forms.TextBox();
			this.txtOutputLow = new System.Windows.Forms.TextBox();
			this.txtInputLow = new System.Windows.Forms.TextBox();
			this.txtSerialNumber = new System.Windows.Forms.TextBox();
			this.lblTransduder = new System.Windows.Forms.Label();
			this.lblSN = new System.Windows.Forms.Label();
			this.lblServiceType = new System.Windows.Forms.Label();
			this.lblOutputTo = new System.Windows.Forms.Label();
			this.lblInputTo = new System.Windows.Forms.Label();
			this.lblOutputRange = new System.Windows.Forms.Label();
			this.lblInputRange = new System.Windows.Forms.Label();
			this.chkUsingAmpCable = new System.Windows.Forms.CheckBox();
			this.pnlPage1.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlPage1
			// 
			this.pnlPage1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
									| System.Windows.Forms.AnchorStyles.Left) 
									| System.Windows.Forms.AnchorStyles.Right)));
			this.pnlPage1.Controls.Add(this.chkUsingAmpCable);
			this.pnlPage1.Controls.Add(this.cboOutput);
			this.pnlPage1.Controls.Add(this.cboInput);
			this.pnlPage1.Controls.Add(this.cboServiceType);
			this.pnlPage1.Controls.Add(this.cboTransducer);
			this.pnlPage1.Controls.Add(this.txtOutputHigh);
			this.pnlPage1.Controls.Add(this.txtInputHigh);
			this.pnlPage1.Controls.Add(this.txtOutputLow);
			this.pnlPage1.Controls.Add(this.txtInputLow);
			this.pnlPage1.Controls.Add(this.txtSerialNumber);
			this.pnlPage1.Controls.Add(this.lblTransduder);
			this.pnlPage1.Controls.Add(this.lblSN);
			this.pnlPage1.Controls.Add(this.lblServiceType);
			this.pnlPage1.Controls.Add(this.lblOutputTo);
			this.pnlPage1.Controls.Add(this.lblInputTo);
			this.pnlPage1.Controls.Add(this.lblOutputRange);
			this.pnlPage1.Controls.Add(this.lblInputRange);
			this.pnlPage1.Location = new System.Drawing.Point(6, 127);
			this.pnlPage1.Name = "pnlPage1";
			this.pnlPage1.Size = new System.Drawing.Size(620, 224);
			// 
			// cboOutput
			// 
			this.cboOutput.Location = new System.Drawing.Point(401, 158);
			this.cboOutput.Name = "cboOutput";
			this.cboOutput.Size = new System.Drawing.Size(112, 23);
			this.cboOutput.TabIndex = 8;
			// 
			// cboInput
			// 
			this.cboInput.Location = new System.Drawing.Point(402, 115);
			this.cboInput.Name = "cboInput";
			this.cboInput.Size = new System.Drawing.Size(112, 23);
			this.cboInput.TabIndex = 5;
			// 
			// cboServiceType
			// 
			this.cboServiceType.Location = new System.Drawing.Point(185, 79);
			this.cboServiceType.Name = "cboServiceType";
			this.cboServiceType.Size = new System.Drawing.Size(328, 23);
			this.cboServiceType.TabIndex = 2;
			// 
			// cboTransducer
			// 
			this.cboTransducer.Location = new System.Drawing.Point(185, 9);
			this.cboTransducer.Name = "cboTransducer";
			this.cboTransducer.Size = new System.Drawing.Size(328, 23);
			this.cboTransducer.TabIndex = 0;
			this.cboTransducer.SelectedIndexChanged += new System.EventHandler(this.OnTransducerChanged);
			// 
			// txtOutputHigh
			// 
			this.txtOutputHigh.Location = new System.Drawing.Point(314, 158);
			this.txtOutputHigh.Name = "txtOutputHigh";
			this.txtOutputHigh.Size = new System.Drawing.Size(58, 23);
			this.txtOutputHigh.TabIndex = 7;
			this.txtOutputHigh.TextChanged += new System.EventHandler(this.UpdateDisplay);
			// 
			// txtInputHigh
			// 
			this.txtInputHigh.Location = new System.Drawing.Point(314, 115);
			this.txtInputHigh.Name = "txtInputHigh";
			this.txtInputHigh.Size = new System.Drawing.Size(58, 23);
			this.txtInputHigh.TabIndex = 4;
			this.txtInputHigh.TextChanged += new System.EventHandler(this.UpdateDisplay);
			// 
			// txtOutputLow
			// 
			this.txtOutputLow.Location = new System.Drawing.Point(185, 158);
			this.txtOutputLow.Name = "txtOutputLow";
			this.txtOutputLow.Size = new System.Drawing.Size(58, 23);
			this.txtOutputLow.TabIndex = 6;
			this.txtOutputLow.TextChanged += new System.EventHandler(this.UpdateDisplay);
			// 
			// txtInputLow
			// 
			this.txtInputLow.Location = new System.Drawing.Point(185, 115);
			this.txtInputLow.Name = "txtInputLow";
			this.txtInputLow.Size = new System.Drawing.Size(58, 23);
			this.txtInputLow.TabIndex = 3;
			this.txtInputLow.TextChanged += new System.EventHandler(this.UpdateDisplay);
			// 
			// txtSerialNumber
			// 
			this.txtSerialNumber.Location = new System.Drawing.Point(185, 42);
			this.txtSerialNumber.Name = "txtSerialNumber";
			this.txtSerialNumber.Size = new System.Drawing.Size(329, 23);
			this.txtSerialNumber.TabIndex = 1;
			this.txtSerialNumber.TextChanged += new System.EventHandler(this.UpdateDisplay);
			// 
			// lblTransduder
			// 
			this.lblTransduder.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.lblTransduder.Location = new System.Drawing.Point(48, 5);
			this.lblTransduder.Name = "lblTransduder";
			this.lblTransduder.Size = new System.Drawing.Size(131, 28);
			this.lblTransduder.Text = "Transducer";
			this.lblTransduder.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblSN
			// 
			this.lblSN.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.lblSN.Location = new System.Drawing.Point(48, 42);
			this.lblSN.Name = "lblSN";
			this.lblSN.Size = new System.Drawing.Size(131, 28);
			this.lblSN.Text = "Serial Number";
			this.lblSN.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblServiceType
			// 
			this.lblServiceType.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.lblServiceType.Location = new System.Drawing.Point(25, 79);
			this.lblServiceType.Name = "lblServiceType";
			this.lblServiceType.Size = new System.Drawing.Size(154, 28);
			this.lblServiceType.Text = "ServiceType";
			this.lblServiceType.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblOutputTo
			// 
			this.lblOutputTo.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.lblOutputTo.Location = new System.Drawing.Point(257, 157);
			this.lblOutputTo.Name = "lblOutputTo";
			this.lblOutputTo.Size = new System.Drawing.Size(52, 28);
			this.lblOutputTo.Text = "To";
			this.lblOutputTo.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblInputTo
			// 
			this.lblInputTo.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.lblInputTo.Location = new System.Drawing.Point(256, 114);
			this.lblInputTo.Name = "lblInputTo";
			this.lblInputTo.Size = new System.Drawing.Size(52, 28);
			this.lblInputTo.Text = "To";
			this.lblInputTo.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblOutputRange
			// 
			this.lblOutputRange.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.lblOutputRange.Location = new System.Drawing.Point(26, 153);
			this.lblOutputRange.Name = "lblOutputRange";
			this.lblOutputRange.Size = new System.Drawing.Size(154, 28);
			this.lblOutputRange.Text = "Output Range";
			this.lblOutputRange.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblInputRange
			// 
			this.lblInputRange.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.lblInputRange.Location = new System.Drawing.Point(26, 116);
			this.lblInputRange.Name = "lblInputRange";
			this.lblInputRange.Size = new System.Drawing.Size(154, 28);
			this.lblInputRange.Text = "Input Range";
			this.lblInputRange.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// chkUsingAmpCable
			// 
			this.chkUsingAmpCable.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.chkUsingAmpCable.Location = new System.Drawing.Point(185, 188);
			this.chkUsingAmpCable.Name = "chkUsingAmpCable";
			this.chkUsingAmpCable.Size = new System.Drawing.Size(383, 22);
			this.chkUsingAmpCable.TabIndex = 16;
			this.chkUsingAmpCable.Text = "checkBox1";
			// 
			// frmTransducerTest
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.Controls.Add(this.pnlPage1);
			this.Name = "frmTransducerTest";
			this.Text = "Transducer Test";
			this.Activated += new System.EventHandler(this.Form_Activated);
			this.Load += new System.EventHandler(this.Form_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.Form_Closing);
			this.pnlPage1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		
		
		public frmTransducerTest() : base(Strings.TransducerTest + " " + Strings.Setup, Product.LowLevel.DataDll.TORDENIA_IsSmallScreen())
		{
			// Localized strings replace the designer text, so they must be set after
			// InitializeComponent.
			InitializeComponent();
			lblTransduder.Text = Strings.Transducer;
			lblSN.Text = Strings.SerialNo;
			lblServiceType.Text = Strings.ServiceType;
			lblOutputRange.Text = Strings.OutputRange;
			lblInputRange.Text = Strings.InputRange;
			
			this.Text = Strings.TransducerTest;
			lblInputTo.Text = Strings.To;
			lblOutputTo.Text = Strings.To;
			chkUsingAmpCable.Text = Strings.UsingAmplifierCable;
			
			// Only the four range boxes are numeric-only; the serial number accepts any text.
			this.NumericOnlyTextBoxes = new System.Windows.Forms.Control[]
			{
				txtInputHigh,
				txtInputLow,
				txtOutputHigh,
				txtOutputLow,
			};
		}

		private void FillTransducerComboBox()
		{
			SpecialLists.Types.TransducerOptionList transducerList = SpecialLists.TransducerList;
			// The list is reinitialized before filling so that changes made in the transducer
			// editor show up.
			transducerList.Reinitialize();
			transducerList.FillComboBox(cboTransducer);
		}

		private void UpdateRequiredFieldColor(Control field, bool needsColor)
		{
			field.BackColor = needsColor ? REQUIRED_FIELD_COLOR : Color.White;
		}

		private void UpdateDisplay(object sender, EventArgs e)
		{
			// Start is enabled only when all five text boxes are non-empty. Each empty box is
			// painted REQUIRED_FIELD_COLOR and each filled one white.
			if (txtInputHigh.Text.Length <= 0 ||
				txtOutputHigh.Text.Length <= 0 ||
				txtInputLow.Text.Length <= 0 ||
				txtOutputLow.Text.Length <= 0 ||
				txtSerialNumber.Text.Length <= 0)
			{
				SoftKeys.EnableKey(SK_START, false);
			}
			else
			{
				SoftKeys.EnableKey(SK_START, true);
			}

			UpdateRequiredFieldColor(txtInputHigh, txtInputHigh.Text.Length <= 0);
			UpdateRequiredFieldColor(txtOutputHigh, txtOutputHigh.Text.Length <= 0);
			UpdateRequiredFieldColor(txtInputLow, txtInputLow.Text.Length <= 0);
			UpdateRequiredFieldColor(txtOutputLow, txtOutputLow.Text.Length <= 0);
			UpdateRequiredFieldColor(txtSerialNumber, txtSerialNumber.Text.Length <= 0);
			SoftKeys.EnableKey(SK_EDIT, true);
		}

		private void Form_Load(object sender, System.EventArgs e)
		{
			Ui.SoftKeyPanel panel = this.SoftKeys;
			// The keys are created before any EnableKey call, since those calls refer to them by
			// id.
			panel.CreateKey(SK_ALWAYS_GROUP, SK_EDIT, Strings.Edit, Keys.F2, new EventHandler(skEdit_Press));
			panel.CreateKey(SK_RUNNING_GROUP, SK_START, Strings.Start, Keys.F6, new EventHandler(skStart_Press));
			UpdateDisplay();
			// Start begins disabled. The text assignments below fire TextChanged, which
			// re-evaluates it.
			SoftKeys.EnableKey(SK_START, false);
			SoftKeys.EnableKey(SK_EDIT, true);
			
			SpecialLists.Types.ServiceTypeOptionList serviceTypeList = SpecialLists.ServiceTypeOptions;
			serviceTypeList.FillComboBox(cboServiceType);
			
			SpecialLists.Types.TransducerInputList inputList = SpecialLists.TransducerInputList;
			inputList.FillComboBox(cboInput);

			SpecialLists.Types.TransducerOutputList outputList = SpecialLists.TransducerOutputList;
			outputList.FillComboBox(cboOutput);

			FillTransducerComboBox();

			// An index saved earlier can exceed the current item count, for example when the list
			// has become shorter. Setting it then throws, and the throw is ignored, so the combo
			// box keeps its default selection.
			try
			{
				// Setting this index raises OnTransducerChanged, which fills the ranges from the
				// database. The Configuration values assigned below then overwrite them, so the
				// saved settings win.
				cboTransducer.SelectedIndex = Configuration.TransducerTest;
			}
			catch
			{
			}
			try
			{
				cboServiceType.SelectedIndex = Configuration.TransducerServiceType;
			}
			catch
			{
			}

			txtInputLow.Text = Configuration.TransducerInputLow;
			txtInputHigh.Text = Configuration.TransducerInputHigh;
			txtOutputLow.Text = Configuration.TransducerOutputLow;
			txtOutputHigh.Text = Configuration.TransducerOutputHigh;
			cboOutput.SelectedIndex = Configuration.TransducerOutputValue;
			cboInput.SelectedIndex = Configuration.TransducerInputValue;
			chkUsingAmpCable.Checked = Configuration.TransducerUsingAmpCable;
		}

		private void Form_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			
		}
		
		
		private void Form_Activated(object sender, EventArgs e)
		{
			
		}

		private void skEdit_Press(object sender, EventArgs e)
		{
			// The editor is modal, so the transducer list is refilled only after it closes.
			using (frmTransducerEditor editor = new frmTransducerEditor(DatabaseKey.Empty, false, Strings.LoadingDataPleaseWait))
			{
				editor.ShowDialog();
			}
			FillTransducerComboBox();
		}

		private void skStart_Press(object sender, EventArgs e)
		{
			float inputLow;
			float inputHigh;
			// Convert.ToSingle parses with the current culture. A failure reports which pair,
			// input or output, is not a number.
			try
			{
				inputLow = Convert.ToSingle(txtInputLow.Text);
				inputHigh = Convert.ToSingle(txtInputHigh.Text);
			}
			catch
			{
				PromptFormEx.ExecuteMessagePrompt(Strings.Error, Strings.InputValueIsNotANumber, true);
				return;
			}

			float outputLow;
			float outputHigh;
			try
			{
				outputLow = Convert.ToSingle(txtOutputLow.Text);
				outputHigh = Convert.ToSingle(txtOutputHigh.Text);
			}
			catch
			{
				PromptFormEx.ExecuteMessagePrompt(Strings.Error, Strings.OutputValueIsNotANumber, true);
				return;
			}

			// An input low of 0 passes, but an input high of 0 is rejected.
			if (inputLow < 0f || inputHigh <= 0f)
			{
				PromptFormEx.ExecuteMessagePrompt(Strings.Error, Strings.NoTransducerValueCanBeLessThanZero, true);
				return;
			}

			// For units other than mA, the output low may not be negative and the output high must
			// be positive.
			if ((outputLow < 0f || outputHigh <= 0f) && cboOutput.Text != "mA")
			{
				PromptFormEx.ExecuteMessagePrompt(Strings.Error, Strings.NoTransducerOutputValueCanBeLessThanZero, true);
				return;
			}

			// A mA output may go down to -1. For example, 4 to 20 mA passes this check and the 25
			// mA cap further down.
			if ((outputLow < -1f || outputHigh < -1f) && cboOutput.Text == "mA")
			{
				PromptFormEx.ExecuteMessagePrompt(Strings.Error, Strings.NoTransducerOutputCurrentValueCanBeLessThan, true);
				return;
			}

			// When both pairs are reversed, one combined message is shown instead of the two
			// separate ones.
			if (inputLow >= inputHigh && outputLow >= outputHigh)
			{
				PromptFormEx.ExecuteMessagePrompt(Strings.Error, Strings.TheLowValueForInputAndOutput, true);
				return;
			}

			if (inputLow >= inputHigh)
			{
				PromptFormEx.ExecuteMessagePrompt(Strings.Error, Strings.TheLowValueForInput, true);
				return;
			}

			if (outputLow >= outputHigh)
			{
				PromptFormEx.ExecuteMessagePrompt(Strings.Error, Strings.TheLowValueForOutput, true);
				return;
			}

			// For a V output, values up to 10 are allowed, but anything above 5 needs the
			// amplifier cable. For example, 0 to 7 V fails unless the box is checked.
			if (cboOutput.Text == "V")
			{
				if (outputLow > 10f || outputHigh > 10f)
				{
					PromptFormEx.ExecuteMessagePrompt(Strings.Error, Strings.NoTransducerOutputVoltageValueCanBeGreater, true);
					return;
				}
				if ((outputLow > 5f || outputHigh > 5f) && !chkUsingAmpCable.Checked)
				{
					PromptFormEx.ExecuteMessagePrompt(Strings.Error, Strings.MustUseCableWhenVoltageGreaterThan, true);
					return;
				}
			}

			// For an mV output the same two limits apply, scaled by 1000: a cap of 10000, and
			// above 5000 the cable is required.
			if (cboOutput.Text == "mV")
			{
				if (outputLow > 10000f || outputHigh > 10000f)
				{
					PromptFormEx.ExecuteMessagePrompt(Strings.Error, Strings.NoTransducerOutputMilliVoltageValueCanBeGreater, true);
					return;
				}
				if ((outputLow > 5000f || outputHigh > 5000f) && !chkUsingAmpCable.Checked)
				{
					PromptFormEx.ExecuteMessagePrompt(Strings.Error, Strings.MustUseCableWhenMilliVoltageGreaterThan, true);
					return;
				}
			}

			if (cboOutput.Text == "mA" && (outputLow > 25f || outputHigh > 25f))
			{
				PromptFormEx.ExecuteMessagePrompt(Strings.Error, Strings.NoTransducerOutputMilliAmpValueCanBeGreater, true);
				return;
			}

			// The settings are written before the transducer value is checked, so they persist
			// even if that check returns early.
			Configuration.TransducerServiceType = cboServiceType.SelectedIndex;
			Configuration.TransducerInputLow = txtInputLow.Text;
			Configuration.TransducerInputHigh = txtInputHigh.Text;
			Configuration.TransducerOutputLow = txtOutputLow.Text;
			Configuration.TransducerOutputHigh = txtOutputHigh.Text;
			Configuration.TransducerOutputValue = cboOutput.SelectedIndex;
			Configuration.TransducerInputValue = cboInput.SelectedIndex;
			Configuration.TransducerUsingAmpCable = chkUsingAmpCable.Checked;
			Configuration.TransducerTest = cboTransducer.SelectedIndex;
			Configuration.Write();

			SpecialLists.Types.ServiceTypeOptionList serviceTypeList = SpecialLists.ServiceTypeOptions;
			string serviceTypeValue = serviceTypeList.List.GetEntryAt(cboServiceType.SelectedIndex).KeyValuePair.Value;

			SpecialLists.Types.TransducerOptionList transducerList = SpecialLists.TransducerList;
			string transducerValue = transducerList.GetSelectedValue(cboTransducer, "");
			if (string.IsNullOrEmpty(transducerValue))
			{
				PromptFormEx.ExecuteMessagePrompt(Strings.MissingInformation, string.Format(Strings.PleaseEnterValueForItem, Strings.Transducer), true);
				return;
			}
			// The list's value for the selected transducer is its numeric database key, stored as
			// text.
			long transducerKey = Convert.ToInt64(transducerValue);

			using (TransducerTestForm dialog = new TransducerTestForm(cboTransducer.Text, transducerKey, txtSerialNumber.Text, cboServiceType.Text, serviceTypeValue, txtInputLow.Text, txtInputHigh.Text, txtOutputLow.Text, txtOutputHigh.Text, cboInput.Text, cboOutput.Text))
			{
				// The test dialog's result becomes this form's DialogResult. If this form is
				// itself shown modally, any value other than None closes it.
				DialogResult = dialog.ShowDialog();
			}
		}

		private void UpdateDisplay()
		{
		}

		/// <summary>
		/// Loads the rows for the selected transducer key and copies each row's ranges, units and
		/// service type into the controls. With several rows the last one wins, and with none the
		/// fields are left unchanged. The text assignments fire UpdateDisplay.
		/// </summary>
		private void OnTransducerChanged(object sender, EventArgs e)
		{
			SpecialLists.Types.TransducerOptionList transducerList = SpecialLists.TransducerList;
			long transducerId = Convert.ToInt64(transducerList.GetSelectedValue(cboTransducer, null));
			DatabaseKey transducerKey = new DatabaseKey(transducerId);

			using (TordeniaTransducerTableAdapter adapter = Program.Database.TransducerTableAdapter)
			{
				using (PowerMasterDataSet.TransducerDataTable table = new PowerMasterDataSet.TransducerDataTable())
				{
					adapter.FillByTransducerKey(table, transducerKey);
					foreach (PowerMasterDataSet.TransducerRow row in table.Rows)
					{
						txtInputLow.Text = row.InputMin.ToString();
						txtInputHigh.Text = row.InputMax.ToString();
						txtOutputLow.Text = row.OutputMin.ToString();
						txtOutputHigh.Text = row.OutputMax.ToString();
						cboInput.Text = row.InputType;
						cboOutput.Text = row.OutputType;
						SpecialLists.Types.ServiceTypeOptionList serviceTypeList = SpecialLists.ServiceTypeOptions;
						serviceTypeList.SetSelectedValue(cboServiceType, row.ServiceTypeFileName);
					}
				}
			}
		}

		/// <summary>
		/// Converts raw readings as (raw - offset) * gain and keeps a running count, sum and sum of
		/// squares of the converted values. For example, with gain 2 and offset 1, raw readings 3
		/// and 5 give 4 and 8, an average of 6 and a standard deviation of sqrt(8), about 2.83.
		/// </summary>
		private class TransducerMeasurement
		{
			private double m_gain;
			private double m_offset;
			private int m_count;
			private double m_sum;
			private double m_sumOfSquares;

			public int Count
			{
				get { return m_count; }
			}

			public double Average
			{
				get
				{
					// With no readings this returns 0 instead of dividing by zero.
					if (m_count < 1)
					{
						return 0d;
					}
					return m_sum / m_count;
				}
			}

			public double StandardDeviation
			{
				get
				{
					// This is the sample standard deviation, which needs at least two readings.
					// With fewer it returns 0.
					if (m_count < 2)
					{
						return 0d;
					}
					// Computes (n*Σx² - (Σx)²) / (n(n-1)). In the example this gives (2*80 - 144)
					// / 2 = 8 before the square root.
					double sumSquared = Math.Pow(m_sum, 2d);
					double numerator = m_count * m_sumOfSquares - sumSquared;
					double denominator = m_count * (m_count - 1);
					return Math.Sqrt(numerator / denominator);
				}
			}

			public TransducerMeasurement(double gain, double offset)
			{
				m_gain = gain;
				m_offset = offset;
				// The constructor sets the accumulators through Reset so they start at zero.
				Reset();
			}

			public double Calculate(double raw)
			{
				double value = (raw - m_offset) * m_gain;
				// Each call adds one reading to the totals, so every call counts toward Average
				// and StandardDeviation.
				m_count++;
				m_sum += value;
				m_sumOfSquares += Math.Pow(value, 2d);
				return value;
			}

			/// <summary>
			/// Clears the totals but keeps gain and offset, so the same conversion applies to the
			/// next series.
			/// </summary>
			public void Reset()
			{
				m_count = 0;
				m_sum = m_sumOfSquares = 0d;
			}
		}
	}
}
