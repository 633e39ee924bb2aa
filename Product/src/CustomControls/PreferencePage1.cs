/*
 * A Windows Forms preference page for meter, CT and PT test error limits, demand test options,
 * what to save after meter tests, and harmonic view and save limits. The constructor copies
 * Product.Configuration into the controls through private properties, and
 * UpdateConfigurationInMemory reads the same properties to write the values back, so the two must
 * stay mirror images. Each error limit pairs a combo box with a text box: choosing the entry whose
 * value is 0 means the typed value is used, and the change handlers show the text box only then.
 * The harmonics save-count combo is rebuilt from the view-count list whenever the save check box
 * or the view count changes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Product.Resources;
using Product.LowLevel;

using U = Utility;
using UI = Ui;

namespace Product.CustomControls
{
	public class PreferencePage1 : PreferencePage, PreferencePage.IPreferencePanel
	{
		/// <summary>
		/// Set at the end of the first Dispose call so that later calls skip cleanup and the base
		/// call.
		/// </summary>
		private bool m_disposed;
		/// <summary>
		/// One option list fills all three error-limit combo boxes; its entry with value 0 stands
		/// for a value typed into the paired text box.
		/// </summary>
		private Product.SpecialLists.Types.ErrorLimitOptionList m_errorLimitsList;

		/// <summary>
		/// The save-maximum label and combo, shown or hidden together by UpdateHarmonicsSaveLimits.
		/// </summary>
		private System.Windows.Forms.Control[] m_harmSaveControls;
		private Utility.StringAndValueList<int> m_harmViewMaxCountList;
		/// <summary>
		/// Stays null until UpdateHarmonicsSaveLimits first runs with limits shown. Its Tag holds
		/// the view maximum it was built for, and it only offers counts from 1 up to that maximum.
		/// </summary>
		private Utility.StringAndValueList<int> m_harmSaveMaxCountList;
		/// <summary>
		/// The save count captured when the view combo gets focus, so a rebuild of the save list
		/// can keep the user's choice where it still fits.
		/// </summary>
		private int m_prevHarmSaveMaxCount;

		#region Designer Declarations

		private System.ComponentModel.IContainer components;

		private Ui.GroupBox grpErrorLimits;
		private System.Windows.Forms.Label lblErrorLimits;
		private System.Windows.Forms.Label lblMeterTestErrorLimits;
		private System.Windows.Forms.Label lblPtTestErrorLimits;
		private System.Windows.Forms.ComboBox cboMeterTestErrorLimits;
		private System.Windows.Forms.TextBox txtMeterTestErrorLimits;
		private System.Windows.Forms.TextBox txtPtTestErrorLimits;
		private System.Windows.Forms.ComboBox cboPtTestErrorLimits;
		private System.Windows.Forms.Label lblCtTestErrorLimits;
		private System.Windows.Forms.ComboBox cboCtTestErrorLimits;
		private System.Windows.Forms.TextBox txtCtTestErrorLimits;

		private Ui.GroupBox grpSave;
		private System.Windows.Forms.Label lblSave;
		private System.Windows.Forms.CheckBox chkSaveWaveformData;
		private System.Windows.Forms.CheckBox chkSaveMeterTrendData;
		private System.Windows.Forms.CheckBox chkSaveSignificantHarmonics;

		private Ui.GroupBox grpHarmonics;
		private System.Windows.Forms.Label lblHarmonics;
		private System.Windows.Forms.Label lblHarmViewMax;
		private System.Windows.Forms.TextBox txtHarmMinPercent;
		private System.Windows.Forms.Label lblHarmSaveMax;
		private System.Windows.Forms.ComboBox cboHarmViewMax;
		private System.Windows.Forms.Label lblHarmMinPercent;
		private System.Windows.Forms.ComboBox cboHarmSaveMax;
		private System.Windows.Forms.Label lblHarmMinThresh;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cboDemandTestTime;
		private System.Windows.Forms.Label lblPTTest;
		private System.Windows.Forms.Label lblCTTest;
		private System.Windows.Forms.Label lblMeterTest;
		private System.Windows.Forms.ComboBox cboViewDemand;

		#endregion

		public System.Windows.Forms.Control[] NumericOnlyTextBoxes
		{ get { return new System.Windows.Forms.Control[] { txtHarmMinPercent, txtMeterTestErrorLimits, txtCtTestErrorLimits, txtPtTestErrorLimits }; } }

		public System.Windows.Forms.Control[] SectionHeads
		{ get { return new System.Windows.Forms.Control[] { grpErrorLimits, grpSave, grpHarmonics }; } }

		private float SelectedMeterTestErrorLimits
		{
			get { return GetErrorLimits(cboMeterTestErrorLimits, txtMeterTestErrorLimits); }
			set { SetErrorLimits(cboMeterTestErrorLimits, txtMeterTestErrorLimits, value); }
		}

		private float SelectedCtTestErrorLimits
		{
			get { return GetErrorLimits(cboCtTestErrorLimits, txtCtTestErrorLimits); }
			set { SetErrorLimits(cboCtTestErrorLimits, txtCtTestErrorLimits, value); }
		}

		private float SelectedPtTestErrorLimits
		{
			get { return GetErrorLimits(cboPtTestErrorLimits, txtPtTestErrorLimits); }
			set { SetErrorLimits(cboPtTestErrorLimits, txtPtTestErrorLimits, value); }
		}

		private int SelectedHarmViewMaxCount
		{
			// 20 is the fallback passed to GetSelectedValue; the save count below uses the same
			// fallback.
			get { return m_harmViewMaxCountList.GetSelectedValue(cboHarmViewMax, 20); }
			set { m_harmViewMaxCountList.SetSelectedValue(cboHarmViewMax, value); }
		}

		private int SelectedHarmSaveMaxCount
		{
			get { return m_harmSaveMaxCountList.GetSelectedValue(cboHarmSaveMax, 20); }
			set { m_harmSaveMaxCountList.SetSelectedValue(cboHarmSaveMax, value); }
		}

		private double SelectedHarmMinPercent
		{
			get
			{
				// Unparsable text falls back to 1, and the result is clamped to 0..100, so "150"
				// gives 100 and "-3" gives 0.
				double value = Utility.ConvertString.ToDouble(txtHarmMinPercent.Text, 1d);
				return System.Math.Max(0d, System.Math.Min(100d, value));
			}
			// Three decimals, so 2.5 shows as "2.500".
			set { txtHarmMinPercent.Text = value.ToString("F3"); }
		}

		private int SelectedDemandTestIntervals
		{
			get
			{
				// The index mapping depends on the item order added in the constructor: 0 gives 3,
				// 1 gives 5 and 2 gives 15. No selection (-1) gives 5.
				int index = cboDemandTestTime.SelectedIndex;
				switch (index)
				{
					case 0:
						return 3;
					case 1:
						return 5;
					case 2:
						return 15;
					default:
						return 5;
				}
			}
			set
			{
				// Any value other than 5 or 15 selects index 0. A stored 10 therefore shows as the
				// first item and is saved back as 3.
				if (value == 5)
					cboDemandTestTime.SelectedIndex = 1;
				else if (value == 15)
					cboDemandTestTime.SelectedIndex = 2;
				else
					cboDemandTestTime.SelectedIndex = 0;
			}
		}

		private int DemandTestViewDemand
		{
			// This is the raw item index. The WinForms ComboBox setter throws
			// ArgumentOutOfRangeException for a value outside -1 up to the item count minus 1.
			get { return cboViewDemand.SelectedIndex; }
			set { cboViewDemand.SelectedIndex = value; }
		}

		private bool ShouldShowHarmSaveLimits
		{ get { return (chkSaveSignificantHarmonics.Checked && (0 < SelectedHarmViewMaxCount)); } }


		public PreferencePage1()
		{
			// Must run first, because every later step uses the designer-created controls.
			InitializeComponent();

			grpErrorLimits.Label = lblErrorLimits;
			grpHarmonics.Label = lblHarmonics;
			grpSave.Label = lblSave;

			// The combo boxes are filled before the Selected* setters run, because
			// SetSelectedValue can only select an entry that is already in the list.
			m_errorLimitsList = Product.SpecialLists.ErrorLimitOptions;
			m_errorLimitsList.FillComboBox(cboMeterTestErrorLimits);
			m_errorLimitsList.FillComboBox(cboCtTestErrorLimits);
			m_errorLimitsList.FillComboBox(cboPtTestErrorLimits);

			// These items must stay in this order, since SelectedDemandTestIntervals and
			// DemandTestViewDemand translate indexes directly.
			cboDemandTestTime.Items.Add(Strings.DTThreeMinuteIntervals);
			cboDemandTestTime.Items.Add(Strings.DTFiveMinuteIntervals);
			cboDemandTestTime.Items.Add(Strings.DTFifteenMinuteIntervals);
			cboViewDemand.Items.Add(Strings.DTViewDemandSum);
			cboViewDemand.Items.Add(Strings.DTViewDemandAverage);
			cboViewDemand.Items.Add(Strings.DTViewEnergy);

			m_harmSaveControls = new System.Windows.Forms.Control[] { lblHarmSaveMax, cboHarmSaveMax };

			// Three-series hardware gets the same count options minus 100.
			if (Product.LowLevel.DataDll.TORDENIA_IsThreeSeries())
				m_harmViewMaxCountList = new Utility.StringAndValueList<int>(new System.Collections.Generic.KeyValuePair<string, int>[] {
					new System.Collections.Generic.KeyValuePair<string,int>(Product.Resources.Strings.None, 0),
					new System.Collections.Generic.KeyValuePair<string,int>("5", 5),
					new System.Collections.Generic.KeyValuePair<string,int>("20", 20),
					new System.Collections.Generic.KeyValuePair<string,int>("30", 30),
					new System.Collections.Generic.KeyValuePair<string,int>("50", 50)
				});
			else
				m_harmViewMaxCountList = new Utility.StringAndValueList<int>(new System.Collections.Generic.KeyValuePair<string, int>[] {
					new System.Collections.Generic.KeyValuePair<string,int>(Product.Resources.Strings.None, 0),
					new System.Collections.Generic.KeyValuePair<string,int>("5", 5),
					new System.Collections.Generic.KeyValuePair<string,int>("20", 20),
					new System.Collections.Generic.KeyValuePair<string,int>("30", 30),
					new System.Collections.Generic.KeyValuePair<string,int>("50", 50),
					new System.Collections.Generic.KeyValuePair<string,int>("100", 100)
				});
			// Selecting an item can raise SelectedIndexChanged and so call
			// UpdateHarmonicsSaveLimits, which reads the save check box. At this point that box
			// still holds its designer state.
			m_harmViewMaxCountList.FillComboBoxSelectInternalValue(cboHarmViewMax, Product.Configuration.HarmonicsViewMaxCount);

			SelectedMeterTestErrorLimits = Product.Configuration.MeterTestErrorLimits;
			SelectedCtTestErrorLimits = Product.Configuration.CtTestErrorLimits;
			SelectedPtTestErrorLimits = Product.Configuration.PtTestErrorLimits;

			SelectedDemandTestIntervals = Product.Configuration.DemandTestIntervals;
			DemandTestViewDemand = Product.Configuration.DemandTestView;

			chkSaveWaveformData.Checked = Product.Configuration.SaveWaveformsAfterMeterTest;
			chkSaveMeterTrendData.Checked = Product.Configuration.SaveMeterTrendAfterMeterTest;
			// Changing Checked raises CheckStateChanged, which calls UpdateHarmonicsSaveLimits to
			// build or refresh the save list.
			chkSaveSignificantHarmonics.Checked = Product.Configuration.SaveHarmonicsAfterMeterTest;
			// The configuration stores a ratio and the page shows a percent: 0.05 becomes 5, shown
			// as "5.000".
			SelectedHarmMinPercent = 100d * Product.Configuration.HarmonicsMinThresholdRatio;

			// The harmonics labels, combos and threshold box are passed as rows, groups and a
			// separate set. lblHarmSaveMax is also passed on its own, and the view label's left
			// edge is passed as the starting position.
			System.Windows.Forms.Control[][] tableControls = new System.Windows.Forms.Control[][]
				{
					new System.Windows.Forms.Control[] { lblHarmViewMax, cboHarmViewMax, lblHarmSaveMax, cboHarmSaveMax },
					new System.Windows.Forms.Control[] { lblHarmMinThresh, txtHarmMinPercent, lblHarmMinPercent }
				};
			System.Windows.Forms.Control[][] groupedControls = new System.Windows.Forms.Control[][]
				{
					new System.Windows.Forms.Control[] { lblHarmViewMax, cboHarmViewMax },
					new System.Windows.Forms.Control[] { lblHarmSaveMax, cboHarmSaveMax },
					new System.Windows.Forms.Control[] { lblHarmMinThresh, txtHarmMinPercent, lblHarmMinPercent }
				};
			System.Windows.Forms.Control[][] implicitControls = new System.Windows.Forms.Control[][]
				{
					new System.Windows.Forms.Control[] { cboHarmViewMax, txtHarmMinPercent }
				};
			Ui.FullScreenForm.AlignControlsInTable(tableControls, groupedControls, implicitControls, new System.Windows.Forms.Control[] { lblHarmSaveMax }, lblHarmViewMax.Left);

			lblCtTestErrorLimits.Text = Strings.CtTest + " " + Strings.ErrorLimits;
			lblErrorLimits.Text = Strings.ErrorLimits;
			lblMeterTestErrorLimits.Text = Strings.MeterTest + " " + Strings.ErrorLimits;
			lblPtTestErrorLimits.Text = Strings.PTTest + " " + Strings.ErrorLimits;
			lblHarmMinPercent.Text = Strings.PercentALowThresholdSavesMOREData;
			lblHarmMinThresh.Text = Strings.MinThreshold;
			lblHarmonics.Text = Strings.HarmonicLimits;
			lblHarmSaveMax.Text = Strings.MaxtoSave;
			lblHarmViewMax.Text = Strings.MaxtoView;
			label1.Text = Strings.DemandTestOptions;
			chkSaveMeterTrendData.Text = Strings.MeterTrendData;
			chkSaveSignificantHarmonics.Text = Strings.SignificantHarmonics;
			chkSaveWaveformData.Text = Strings.Waveforms;
			lblSave.Text = Strings.SaveAdditionalDataAfterMeterTests;

			// On this model only the CT label, the marker label and the combo are hidden here. The
			// CT text box's visibility comes from the combo's change handler.
			if (DataDll.TORDENIA_Is3301())
			{
				lblCTTest.Visible = false;
				lblCtTestErrorLimits.Visible = false;
				cboCtTestErrorLimits.Visible = false;
			}
			if (!DataDll.TORDENIA_HasPtTesting())
			{
				lblPtTestErrorLimits.Visible = false;
				lblPTTest.Visible = false;
				cboPtTestErrorLimits.Visible = false;
			}
			// The page starts hidden.
			this.Visible = false;
		}

		public void UpdateConfigurationInMemory()
		{
			// The Selected* getters already return float, so these casts change nothing.
			Product.Configuration.MeterTestErrorLimits = (float)SelectedMeterTestErrorLimits;
			Product.Configuration.CtTestErrorLimits = (float)SelectedCtTestErrorLimits;
			Product.Configuration.PtTestErrorLimits = (float)SelectedPtTestErrorLimits;

			Product.Configuration.SaveWaveformsAfterMeterTest = chkSaveWaveformData.Checked;
			Product.Configuration.SaveMeterTrendAfterMeterTest = chkSaveMeterTrendData.Checked;
			Product.Configuration.SaveHarmonicsAfterMeterTest = chkSaveSignificantHarmonics.Checked;

			Product.Configuration.DemandTestIntervals = SelectedDemandTestIntervals;
			Product.Configuration.DemandTestView = DemandTestViewDemand;

			Product.Configuration.HarmonicsViewMaxCount = SelectedHarmViewMaxCount;
			// When the save limit is hidden, the stored save count keeps its previous value.
			if (ShouldShowHarmSaveLimits)
				Product.Configuration.HarmonicsSaveMaxCount = SelectedHarmSaveMaxCount;
			// The percent, already clamped by the getter, is turned back into a ratio, so "12.5"
			// is stored as 0.125.
			Product.Configuration.HarmonicsMinThresholdRatio = SelectedHarmMinPercent / 100d;
		}

		private float GetErrorLimits(System.Windows.Forms.ComboBox cbo, System.Windows.Forms.TextBox txt)
		{
			// A combo value of 0, or no selection, means the typed value applies. In that case
			// unparsable text gives 1, so with the 0 entry chosen, "0.5" yields 0.5 and "abc"
			// yields 1.
			float errorLimits = (float)m_errorLimitsList.GetSelectedValue(cbo, 0f);
			if (errorLimits == 0f)
				errorLimits = Utility.ConvertString.ToSingle(txt.Text, 1f);
			return errorLimits;
		}

		private void SetErrorLimits(System.Windows.Forms.ComboBox cbo, System.Windows.Forms.TextBox txt, float value)
		{
			// The text is written first so the value survives even if no combo entry matches it.
			txt.Text = value.ToString();
			m_errorLimitsList.SetSelectedValue(cbo, (float)value);
			// No matching entry (index -1) falls back to the 0 entry, which makes the text box the
			// source. For example, 0.3 with no 0.3 option selects the 0 entry and leaves "0.3" in
			// the text box.
			if (cbo.SelectedIndex == -1)
				m_errorLimitsList.SetSelectedValue(cbo, 0f);
		}

		private void SetTextVisibility(System.Windows.Forms.ComboBox cbo, System.Windows.Forms.TextBox txt, System.Windows.Forms.Label lbl)
		{
			// The text box and its marker label are shown only while the combo's selected value is
			// 0.
			txt.Visible = (m_errorLimitsList.GetSelectedValue(cbo, 0f) == 0f);
			lbl.Visible = (m_errorLimitsList.GetSelectedValue(cbo, 0f) == 0f);
		}

		private void cboMeterTestErrorLimits_SelectedIndexChanged(object sender, EventArgs e)
		{ SetTextVisibility(cboMeterTestErrorLimits, txtMeterTestErrorLimits, lblMeterTest); }

		private void cboCtTestErrorLimits_SelectedIndexChanged(object sender, EventArgs e)
		{ SetTextVisibility(cboCtTestErrorLimits, txtCtTestErrorLimits, lblCTTest); }

		private void cboPtTestErrorLimits_SelectedIndexChanged(object sender, EventArgs e)
		{ SetTextVisibility(cboPtTestErrorLimits, txtPtTestErrorLimits, lblPTTest); }

		private void chkSaveSignificantHarmonics_CheckStateChanged(object sender, EventArgs e)
		{
			UpdateHarmonicsSaveLimits();
		}

		private void txtHarmonicsMinThreshold_Validating(object sender, EventArgs e)
		{
			// Runs on LostFocus. It rewrites the box with the clamped, three-decimal value, and
			// the comparison skips the assignment when the text already matches.
			string newText = SelectedHarmMinPercent.ToString("F3");
			if (txtHarmMinPercent.Text != newText)
				txtHarmMinPercent.Text = newText;
		}

		private void cboHarmonicsViewMaxCount_SelectedIndexChanged(object sender, EventArgs e)
		{
			UpdateHarmonicsSaveLimits();
		}

		private void cboHarmonicsViewMaxCount_GotFocus(object sender, EventArgs e)
		{
			// Until the save list exists, the current view count is remembered instead of a save
			// count.
			if (m_harmSaveMaxCountList != null)
				m_prevHarmSaveMaxCount = SelectedHarmSaveMaxCount;
			else
				m_prevHarmSaveMaxCount = SelectedHarmViewMaxCount;
		}

		/// <summary>Fill and display save combo box based on view maximum, then show or hide label (and optionally combo box).</summary>
		private void UpdateHarmonicsSaveLimits()
		{
			// Nothing is rebuilt when the limits are hidden, but the visibility loop at the end
			// still runs.
			bool showLimits = ShouldShowHarmSaveLimits;
			if (showLimits)
			{
				Utility.StringAndValueList<int> list = m_harmSaveMaxCountList;
				int maxViewCount = SelectedHarmViewMaxCount;
				// A rebuild happens only on the first build or when the view maximum differs from
				// the maximum stored in Tag.
				bool fillList = ((list == null) || ((int)list.Tag != maxViewCount));
				if (fillList)
				{
					int selectCount;
					if (list == null)
					{
						// The argument is the view list's length minus one, matching the 0 entry
						// that the loop below drops.
						m_harmSaveMaxCountList = new Utility.StringAndValueList<int>(m_harmViewMaxCountList.Entries.GetLength(0) - 1);
						list = m_harmSaveMaxCountList;
						// The first build selects the configured save count, capped at the view
						// maximum.
						selectCount = Math.Min(Product.Configuration.HarmonicsSaveMaxCount, maxViewCount);
					}
					else
					{
						// Later builds keep the remembered count, capped at the new maximum. With
						// 50 remembered and the view changed to 30, the list becomes 5, 20, 30 and
						// 30 is selected.
						selectCount = Math.Min(m_prevHarmSaveMaxCount, maxViewCount);
						list.Clear();
					}

					foreach (Utility.StringAndValueList<int>.Entry entry in m_harmViewMaxCountList.Entries)
					{
						int count = entry.InternalValue;
						// Only counts from 1 up to the view maximum are copied, so the save
						// maximum can never exceed the view maximum.
						if ((0 < count) && (count <= maxViewCount))
							list.Add(entry);
					}
					// Recording the maximum lets the next call skip the rebuild when the view
					// count is unchanged.
					list.Tag = maxViewCount;
					list.FillComboBoxSelectInternalValue(cboHarmSaveMax, selectCount);
				}
			}
			foreach (System.Windows.Forms.Control control in m_harmSaveControls)
				control.Visible = showLimits;
		}

		private void PreferencePage1_Click(object sender, EventArgs e)
		{

		}

		private void demandTestTimes_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// The base Dispose sits in finally so it still runs if the cleanup throws. m_disposed is
		/// set only after the cleanup finishes.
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
							components.Dispose();

						if (m_harmViewMaxCountList != null)
						{
							// The view list is cleared before its reference is dropped, while the
							// save list is only dereferenced.
							m_harmViewMaxCountList.Clear();
							m_harmViewMaxCountList = null;
						}
						if (m_harmSaveMaxCountList != null)
							m_harmSaveMaxCountList = null;
						m_harmSaveControls = null;

						m_errorLimitsList = null;

						// Dropping the control fields lets nothing else on the page be reached
						// through this object after disposal.
						cboDemandTestTime = null;
						label1 = null;
						cboCtTestErrorLimits = null;
						cboHarmSaveMax = null;
						cboHarmViewMax = null;
						cboMeterTestErrorLimits = null;
						cboPtTestErrorLimits = null;
						cboViewDemand = null;
						chkSaveWaveformData = null;
						chkSaveMeterTrendData = null;
						chkSaveSignificantHarmonics = null;
						grpErrorLimits = null;
						grpHarmonics = null;
						grpSave = null;
						lblCtTestErrorLimits = null;
						lblErrorLimits = null;
						lblHarmMinPercent = null;
						lblHarmMinThresh = null;
						lblHarmonics = null;
						lblHarmSaveMax = null;
						lblHarmViewMax = null;
						lblMeterTestErrorLimits = null;
						lblPtTestErrorLimits = null;
						lblSave = null;
						txtCtTestErrorLimits = null;
						txtHarmMinPercent = null;
						txtMeterTestErrorLimits = null;
						txtPtTestErrorLimits = null;
						lblCTTest = null;
						lblMeterTest = null;
						lblPTTest = null;
					}
					m_disposed = true;
				}
				finally
				{
					base.Dispose(disposing);
				}
			}
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
      this.grpErrorLimits = new Ui.GroupBox();
      this.lblPTTest = new System.Windows.Forms.Label();
      this.lblCTTest = new System.Windows.Forms.Label();
      this.lblMeterTest = new System.Windows.Forms.Label();
      this.cboCtTestErrorLimits = new System.Windows.Forms.ComboBox();
      this.cboMeterTestErrorLimits = new System.Windows.Forms.ComboBox();
      this.cboPtTestErrorLimits = new System.Windows.Forms.ComboBox();
      this.lblCtTestErrorLimits = new System.Windows.Forms.Label();
      this.lblErrorLimits = new System.Windows.Forms.Label();
      this.lblMeterTestErrorLimits = new System.Windows.Forms.Label();
      this.lblPtTestErrorLimits = new System.Windows.Forms.Label();
      this.txtCtTestErrorLimits = new System.Windows.Forms.TextBox();
      this.txtMeterTestErrorLimits = new System.Windows.Forms.TextBox();
      this.txtPtTestErrorLimits = new System.Windows.Forms.TextBox();
      this.grpHarmonics = new Ui.GroupBox();
      this.cboHarmSaveMax = new System.Windows.Forms.ComboBox();
      this.cboHarmViewMax = new System.Windows.Forms.ComboBox();
      this.lblHarmMinPercent = new System.Windows.Forms.Label();
      this.lblHarmMinThresh = new System.Windows.Forms.Label();
      this.lblHarmonics = new System.Windows.Forms.Label();
      this.lblHarmSaveMax = new System.Windows.Forms.Label();
      this.lblHarmViewMax = new System.Windows.Forms.Label();
      this.txtHarmMinPercent = new System.Windows.Forms.TextBox();
      this.grpSave = new Ui.GroupBox();
      this.cboViewDemand = new System.Windows.Forms.ComboBox();
      this.cboDemandTestTime = new System.Windows.Forms.ComboBox();
      this.label1 = new System.Windows.Forms.Label();
      this.chkSaveMeterTrendData = new System.Windows.Forms.CheckBox();
      this.chkSaveSignificantHarmonics = new System.Windows.Forms.CheckBox();
      this.chkSaveWaveformData = new System.Windows.Forms.CheckBox();
      this.lblSave = new System.Windows.Forms.Label();
      this.grpErrorLimits.SuspendLayout();
      this.grpHarmonics.SuspendLayout();
      this.grpSave.SuspendLayout();
      this.SuspendLayout();
      // 
      // grpErrorLimits
      // 
      this.grpErrorLimits.Controls.Add(this.lblPTTest);
      this.grpErrorLimits.Controls.Add(this.lblCTTest);
      this.grpErrorLimits.Controls.Add(this.lblMeterTest);
      this.grpErrorLimits.Controls.Add(this.cboCtTestErrorLimits);
      this.grpErrorLimits.Controls.Add(this.cboMeterTestErrorLimits);
      this.grpErrorLimits.Controls.Add(this.cboPtTestErrorLimits);
      this.grpErrorLimits.Controls.Add(this.lblCtTestErrorLimits);
      this.grpErrorLimits.Controls.Add(this.lblErrorLimits);
      this.grpErrorLimits.Controls.Add(this.lblMeterTestErrorLimits);
      this.grpErrorLimits.Controls.Add(this.lblPtTestErrorLimits);
      this.grpErrorLimits.Controls.Add(this.txtCtTestErrorLimits);
      this.grpErrorLimits.Controls.Add(this.txtMeterTestErrorLimits);
      this.grpErrorLimits.Controls.Add(this.txtPtTestErrorLimits);
      this.grpErrorLimits.Location = new System.Drawing.Point(4, 9);
      this.grpErrorLimits.Name = "grpErrorLimits";
      this.grpErrorLimits.Size = new System.Drawing.Size(620, 188);
      // 
      // lblPTTest
      // 
      this.lblPTTest.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
      this.lblPTTest.Location = new System.Drawing.Point(595, 153);
      this.lblPTTest.Name = "lblPTTest";
      this.lblPTTest.Size = new System.Drawing.Size(22, 20);
      this.lblPTTest.Text = "X";
      // 
      // lblCTTest
      // 
      this.lblCTTest.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
      this.lblCTTest.Location = new System.Drawing.Point(597, 100);
      this.lblCTTest.Name = "lblCTTest";
      this.lblCTTest.Size = new System.Drawing.Size(22, 20);
      this.lblCTTest.Text = "X";
      // 
      // lblMeterTest
      // 
      this.lblMeterTest.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
      this.lblMeterTest.Location = new System.Drawing.Point(597, 49);
      this.lblMeterTest.Name = "lblMeterTest";
      this.lblMeterTest.Size = new System.Drawing.Size(22, 20);
      this.lblMeterTest.Text = "X";
      // 
      // cboCtTestErrorLimits
      // 
      this.cboCtTestErrorLimits.Location = new System.Drawing.Point(7, 100);
      this.cboCtTestErrorLimits.Name = "cboCtTestErrorLimits";
      this.cboCtTestErrorLimits.Size = new System.Drawing.Size(500, 23);
      this.cboCtTestErrorLimits.SelectedIndexChanged += new EventHandler(this.cboCtTestErrorLimits_SelectedIndexChanged);
      this.cboCtTestErrorLimits.TabIndex = 2;
      // 
      // cboMeterTestErrorLimits
      // 
      this.cboMeterTestErrorLimits.Location = new System.Drawing.Point(7, 47);
      this.cboMeterTestErrorLimits.Name = "cboMeterTestErrorLimits";
      this.cboMeterTestErrorLimits.Size = new System.Drawing.Size(500, 23);
      this.cboMeterTestErrorLimits.SelectedIndexChanged += new EventHandler(this.cboMeterTestErrorLimits_SelectedIndexChanged);
      this.cboMeterTestErrorLimits.TabIndex = 0;
      // 
      // cboPtTestErrorLimits
      // 
      this.cboPtTestErrorLimits.Location = new System.Drawing.Point(7, 153);
      this.cboPtTestErrorLimits.Name = "cboPtTestErrorLimits";
      this.cboPtTestErrorLimits.Size = new System.Drawing.Size(500, 23);
      this.cboPtTestErrorLimits.SelectedIndexChanged += new EventHandler(this.cboPtTestErrorLimits_SelectedIndexChanged);
      this.cboPtTestErrorLimits.TabIndex = 4;
      // 
      // lblCtTestErrorLimits
      // 
      this.lblCtTestErrorLimits.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
      this.lblCtTestErrorLimits.Location = new System.Drawing.Point(7, 78);
      this.lblCtTestErrorLimits.Name = "lblCtTestErrorLimits";
      this.lblCtTestErrorLimits.Size = new System.Drawing.Size(602, 20);
      this.lblCtTestErrorLimits.Text = "CT Test Error Limits";
      // 
      // lblErrorLimits
      // 
      this.lblErrorLimits.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
      this.lblErrorLimits.Location = new System.Drawing.Point(7, 0);
      this.lblErrorLimits.Name = "lblErrorLimits";
      this.lblErrorLimits.Size = new System.Drawing.Size(100, 20);
      this.lblErrorLimits.Text = "Error Limits";
      // 
      // lblMeterTestErrorLimits
      // 
      this.lblMeterTestErrorLimits.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
      this.lblMeterTestErrorLimits.Location = new System.Drawing.Point(7, 24);
      this.lblMeterTestErrorLimits.Name = "lblMeterTestErrorLimits";
      this.lblMeterTestErrorLimits.Size = new System.Drawing.Size(602, 20);
      this.lblMeterTestErrorLimits.Text = "Meter Test Error Limits";
      // 
      // lblPtTestErrorLimits
      // 
      this.lblPtTestErrorLimits.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
      this.lblPtTestErrorLimits.Location = new System.Drawing.Point(7, 131);
      this.lblPtTestErrorLimits.Name = "lblPtTestErrorLimits";
      this.lblPtTestErrorLimits.Size = new System.Drawing.Size(610, 20);
      this.lblPtTestErrorLimits.Text = "PT Test Error Limits";
      // 
      // txtCtTestErrorLimits
      // 
      this.txtCtTestErrorLimits.Location = new System.Drawing.Point(513, 100);
      this.txtCtTestErrorLimits.Name = "txtCtTestErrorLimits";
      this.txtCtTestErrorLimits.Size = new System.Drawing.Size(82, 23);
      this.txtCtTestErrorLimits.TabIndex = 3;
      this.txtCtTestErrorLimits.Text = "textBox2";
      // 
      // txtMeterTestErrorLimits
      // 
      this.txtMeterTestErrorLimits.Location = new System.Drawing.Point(513, 47);
      this.txtMeterTestErrorLimits.Name = "txtMeterTestErrorLimits";
      this.txtMeterTestErrorLimits.Size = new System.Drawing.Size(82, 23);
      this.txtMeterTestErrorLimits.TabIndex = 1;
      this.txtMeterTestErrorLimits.Text = "textBox1";
      // 
      // txtPtTestErrorLimits
      // 
      this.txtPtTestErrorLimits.Location = new System.Drawing.Point(513, 153);
      this.txtPtTestErrorLimits.Name = "txtPtTestErrorLimits";
      this.txtPtTestErrorLimits.Size = new System.Drawing.Size(82, 23);
      this.txtPtTestErrorLimits.TabIndex = 5;
      this.txtPtTestErrorLimits.Text = "textBox3";
      // 
      // grpHarmonics
      // 
      this.grpHarmonics.Controls.Add(this.cboHarmSaveMax);
      this.grpHarmonics.Controls.Add(this.cboHarmViewMax);
      this.grpHarmonics.Controls.Add(this.lblHarmMinPercent);
      this.grpHarmonics.Controls.Add(this.lblHarmMinThresh);
      this.grpHarmonics.Controls.Add(this.lblHarmonics);
      this.grpHarmonics.Controls.Add(this.lblHarmSaveMax);
      this.grpHarmonics.Controls.Add(this.lblHarmViewMax);
      this.grpHarmonics.Controls.Add(this.txtHarmMinPercent);
      this.grpHarmonics.Location = new System.Drawing.Point(4, 314);
      this.grpHarmonics.Name = "grpHarmonics";
      this.grpHarmonics.Size = new System.Drawing.Size(620, 90);
      // 
      // cboHarmSaveMax
      // 
      this.cboHarmSaveMax.Location = new System.Drawing.Point(543, 28);
      this.cboHarmSaveMax.Name = "cboHarmSaveMax";
      this.cboHarmSaveMax.Size = new System.Drawing.Size(70, 23);
      this.cboHarmSaveMax.TabIndex = 1;
      // 
      // cboHarmViewMax
      // 
      this.cboHarmViewMax.Location = new System.Drawing.Point(234, 28);
      this.cboHarmViewMax.Name = "cboHarmViewMax";
      this.cboHarmViewMax.Size = new System.Drawing.Size(70, 23);
      this.cboHarmViewMax.SelectedIndexChanged += new EventHandler(this.cboHarmonicsViewMaxCount_SelectedIndexChanged);
      this.cboHarmViewMax.GotFocus += new EventHandler(this.cboHarmonicsViewMaxCount_GotFocus);
      this.cboHarmViewMax.TabIndex = 0;
      // 
      // lblHarmMinPercent
      // 
      this.lblHarmMinPercent.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
      this.lblHarmMinPercent.Location = new System.Drawing.Point(310, 60);
      this.lblHarmMinPercent.Name = "lblHarmMinPercent";
      this.lblHarmMinPercent.Size = new System.Drawing.Size(303, 20);
      this.lblHarmMinPercent.Text = "% (A Low Threshold Saves MORE Data)";
      // 
      // lblHarmMinThresh
      // 
      this.lblHarmMinThresh.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
      this.lblHarmMinThresh.Location = new System.Drawing.Point(93, 60);
      this.lblHarmMinThresh.Name = "lblHarmMinThresh";
      this.lblHarmMinThresh.Size = new System.Drawing.Size(135, 20);
      this.lblHarmMinThresh.Text = "Min Threshold";
      this.lblHarmMinThresh.TextAlign = ContentAlignment.TopRight;
      // 
      // lblHarmonics
      // 
      this.lblHarmonics.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
      this.lblHarmonics.Location = new System.Drawing.Point(3, 2);
      this.lblHarmonics.Name = "lblHarmonics";
      this.lblHarmonics.Size = new System.Drawing.Size(177, 20);
      this.lblHarmonics.Text = "Harmonic Limits";
      // 
      // lblHarmSaveMax
      // 
      this.lblHarmSaveMax.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
      this.lblHarmSaveMax.Location = new System.Drawing.Point(316, 31);
      this.lblHarmSaveMax.Name = "lblHarmSaveMax";
      this.lblHarmSaveMax.Size = new System.Drawing.Size(221, 20);
      this.lblHarmSaveMax.Text = "Max to Save";
      this.lblHarmSaveMax.TextAlign = ContentAlignment.TopRight;
      // 
      // lblHarmViewMax
      // 
      this.lblHarmViewMax.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
      this.lblHarmViewMax.Location = new System.Drawing.Point(7, 31);
      this.lblHarmViewMax.Name = "lblHarmViewMax";
      this.lblHarmViewMax.Size = new System.Drawing.Size(221, 20);
      this.lblHarmViewMax.Text = "Max to View";
      this.lblHarmViewMax.TextAlign = ContentAlignment.TopRight;
      // 
      // txtHarmMinPercent
      // 
      this.txtHarmMinPercent.Location = new System.Drawing.Point(234, 57);
      this.txtHarmMinPercent.MaxLength = 30;
      this.txtHarmMinPercent.Name = "txtHarmMinPercent";
      this.txtHarmMinPercent.Size = new System.Drawing.Size(70, 23);
      this.txtHarmMinPercent.TabIndex = 2;
      this.txtHarmMinPercent.LostFocus += new EventHandler(this.txtHarmonicsMinThreshold_Validating);
      // 
      // grpSave
      // 
      this.grpSave.Controls.Add(this.cboViewDemand);
      this.grpSave.Controls.Add(this.cboDemandTestTime);
      this.grpSave.Controls.Add(this.label1);
      this.grpSave.Controls.Add(this.chkSaveMeterTrendData);
      this.grpSave.Controls.Add(this.chkSaveSignificantHarmonics);
      this.grpSave.Controls.Add(this.chkSaveWaveformData);
      this.grpSave.Controls.Add(this.lblSave);
      this.grpSave.Location = new System.Drawing.Point(4, 203);
      this.grpSave.Name = "grpSave";
      this.grpSave.Size = new System.Drawing.Size(620, 105);
      // 
      // cboViewDemand
      // 
      this.cboViewDemand.Location = new System.Drawing.Point(332, 53);
      this.cboViewDemand.Name = "cboViewDemand";
      this.cboViewDemand.Size = new System.Drawing.Size(280, 23);
      this.cboViewDemand.TabIndex = 6;
      // 
      // cboDemandTestTime
      // 
      this.cboDemandTestTime.Location = new System.Drawing.Point(333, 25);
      this.cboDemandTestTime.Name = "cboDemandTestTime";
      this.cboDemandTestTime.Size = new System.Drawing.Size(280, 23);
      this.cboDemandTestTime.SelectedIndexChanged += new System.EventHandler(this.demandTestTimes_SelectedIndexChanged);
      this.cboDemandTestTime.TabIndex = 3;
      // 
      // label1
      // 
      this.label1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
      this.label1.Location = new System.Drawing.Point(414, 1);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(159, 20);
      this.label1.Text = "Demand Test Options";
      // 
      // chkSaveMeterTrendData
      // 
      this.chkSaveMeterTrendData.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
      this.chkSaveMeterTrendData.Location = new System.Drawing.Point(7, 25);
      this.chkSaveMeterTrendData.Name = "chkSaveMeterTrendData";
      this.chkSaveMeterTrendData.Size = new System.Drawing.Size(173, 20);
      this.chkSaveMeterTrendData.Text = "Meter Trend Data";
      this.chkSaveMeterTrendData.TabIndex = 0;
      // 
      // chkSaveSignificantHarmonics
      // 
      this.chkSaveSignificantHarmonics.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
      this.chkSaveSignificantHarmonics.Location = new System.Drawing.Point(7, 75);
      this.chkSaveSignificantHarmonics.Name = "chkSaveSignificantHarmonics";
      this.chkSaveSignificantHarmonics.Size = new System.Drawing.Size(173, 20);
      this.chkSaveSignificantHarmonics.Text = "Significant Harmonics";
      this.chkSaveSignificantHarmonics.CheckStateChanged += new EventHandler(this.chkSaveSignificantHarmonics_CheckStateChanged);
      this.chkSaveSignificantHarmonics.TabIndex = 2;
      // 
      // chkSaveWaveformData
      // 
      this.chkSaveWaveformData.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
      this.chkSaveWaveformData.Location = new System.Drawing.Point(7, 50);
      this.chkSaveWaveformData.Name = "chkSaveWaveformData";
      this.chkSaveWaveformData.Size = new System.Drawing.Size(173, 20);
      this.chkSaveWaveformData.Text = "Waveforms";
      this.chkSaveWaveformData.TabIndex = 1;
      // 
      // lblSave
      // 
      this.lblSave.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
      this.lblSave.Location = new System.Drawing.Point(7, 1);
      this.lblSave.Name = "lblSave";
      this.lblSave.Size = new System.Drawing.Size(273, 20);
      this.lblSave.Text = "Save Additional Data After Meter Tests";
      // 
      // PreferencePage1
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.Controls.Add(this.grpErrorLimits);
      this.Controls.Add(this.grpSave);
      this.Controls.Add(this.grpHarmonics);
      this.Name = "PreferencePage1";
      this.Size = new System.Drawing.Size(628, 412);
      this.grpErrorLimits.ResumeLayout(false);
      this.grpHarmonics.ResumeLayout(false);
      this.grpSave.ResumeLayout(false);
      this.ResumeLayout(false);
		}
		#endregion
	}
}
