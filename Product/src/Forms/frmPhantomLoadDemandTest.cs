/*
 * Collects the settings for a phantom-load demand or register test: meter form and model, test
 * mode, demand interval or test time, test amps and optional CT and PT ratios. It then drives
 * current from the waveform generator through Program.WfgSession. The constructor lays out
 * controls for the chosen TestType and hardware series and creates the soft keys. The Load handler
 * then fills the fields either from the current site or from the last component-test choices. Each
 * edit re-runs UpdateFieldColor and UpdateSoftKeys. Start Drive saves the setup, checks amp
 * limits, builds a WfgConfig and polls it until it starts, moving Condition from Adjusting to On
 * or back to Off; Next saves and closes with OK, and Closing stops the drive unless the result is
 * OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Product;
using Ui;
using Power = Product.DataAcquisition.Power;
using Utility;
using Product.Resources;
using Product.LowLevel;

namespace Product.Forms
{
	/// <summary>
	/// Sets up and drives a phantom load demand or register test.
	/// </summary>
	public class frmPhantomLoadDemandTest : Ui.FullScreenForm
	{
	    // Load box states.
	    enum LoadBoxCondition  { Off, Adjusting, On }

		private const int SK_START_DRIVE = 0;
		private const int SK_NEXT        = 1;
		private const int SK_METER_EDITOR = 2;
		private const int SK_STOP_DRIVE  = 3;
		private const int MAX_TRANSFORMER_RATED = 20;
		private const int MAX_TRANSFORMER_RATED_FOR_SOCKET_ADAPTER = 5;
		private const int MAX_SELF_CONTAINED_RATED_FOR_SOCKET_ADAPTER = 30;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TextBox txtAmps;
		private System.Windows.Forms.Label lblTestTime;
		private System.Windows.Forms.Label lblMeterModel;
		private System.Windows.Forms.TextBox txtMfgSn;
		private System.Windows.Forms.Label lblMfgSn;
		private System.Windows.Forms.TextBox txtMeterNo;
		private System.Windows.Forms.Label lblMeterNo;
		private System.Windows.Forms.Label lblAmps;
		private System.Windows.Forms.ComboBox cboEnergyTestMode;
		private System.Windows.Forms.Label lblEnergyTestMode;
		private System.Windows.Forms.ComboBox cboDemandInterval;
		private System.Windows.Forms.Label lblLoadBoxStatus;
		private System.Windows.Forms.Label lblStatus;
		private System.Windows.Forms.ComboBox cboForm;
		private System.Windows.Forms.Label lblForm;
		private System.Windows.Forms.ComboBox cboMeterModel;
		private System.Windows.Forms.TextBox txtForm;
        private System.Windows.Forms.TextBox txtMeterModel;
		private System.Windows.Forms.Timer timer1;
		private TextBox txtVolts;
		private Label lblVolts;
        private TextBox txtTime;
		private CheckBox chkUseAdapter;
		private CheckBox chkCTRatio;
        private TextBox txtCTRatio;
		private Label lblCTRatio;
		private Label lblPTRatio;
		private TextBox txtPTRatio;
		private CheckBox chkPTRatio;

		/// <summary>
		/// Chooses between the demand and register flavours of the form; the constructor sets it
		/// before any layout or labels are decided.
		/// </summary>
		public TestType m_testType = TestType.DEMAND;
		/// <summary>
		/// Replaced by FillMeterComboBox each time the form changes; SaveEditedTestSetup reads the
		/// selected model's key from it.
		/// </summary>
		DatabaseKeyList m_meterList;
		/// <summary>
		/// Rebuilt by FillMeterFormComboBox whenever the socket-adapter choice changes the set of
		/// forms offered.
		/// </summary>
		DatabaseKeyList m_meterFormList;
		bool m_disposed;
		/// <summary>
		/// Text shown in lblTestTime: minutes wording for demand tests, seconds wording for
		/// register tests.
		/// </summary>
		string m_demandTestTimeString;
		string m_testTimeString;
	    string m_minutesString;
	    string m_secondsString;
		/// <summary>
		/// True once the Load handler has filled the meter from a site. MeterForm then reads
		/// txtForm, the adapter checkbox edits that text directly, and the meter editor key is not
		/// re-enabled.
		/// </summary>
		private bool readOnly;
		/// <summary>
		/// Backing field for Condition; change it only through the property so the timer, status
		/// label and soft keys stay in step.
		/// </summary>
		LoadBoxCondition m_condition;
		/// <summary>
		/// Latch for SomethingChanged so that Key1 is force-enabled only on the first change.
		/// </summary>
		bool m_somethingChanged = false;

		#region Destructor & Dispose

		/// <summary>
		/// Runs its body once; m_disposed makes later calls skip straight out. base.Dispose sits in
		/// the finally block, so the base form is disposed even if releasing the components
		/// container throws.
		/// </summary>
		protected override void Dispose(bool disposing) 
		{
			if (!m_disposed)
			{
				try {
					if (disposing)
					{
						if (components != null) 
						{
							components.Dispose();
						}

						txtAmps = null;
						lblTestTime = null;
                        
						lblMeterModel = null;
						txtMfgSn = null;
						lblMfgSn = null;
						txtMeterNo = null;
						lblMeterNo = null;
						cboMeterModel = null;
						lblForm = null;
						cboForm = null;
						lblStatus = null;
						lblLoadBoxStatus = null;
						lblAmps = null;
						cboEnergyTestMode = null;
						lblEnergyTestMode = null;
						cboDemandInterval = null;
                        txtMeterModel = null;
						txtForm = null;

						m_meterList = null;
						m_meterFormList = null;
						timer1 = null;

                        lblVolts = null;
                        txtVolts = null;

						txtTime = null;
						chkUseAdapter = null;
						lblCTRatio = null;
						txtCTRatio = null;
						chkCTRatio = null;
						lblPTRatio = null;
						txtPTRatio = null;
						chkPTRatio = null;
					}

					// Indicate that the instance has been disposed.
					m_disposed = true;
				}
				finally {
					base.Dispose(disposing);
				}
			}
		}

		#endregion

		/// <summary>
		/// Designer layout and event wiring. The constructor and AdjustForSmallScreen move many of
		/// these controls afterwards, so the positions here are only starting points. chkCTRatio
		/// and chkPTRatio route both CheckStateChanged and Click to the same handler, which may
		/// therefore run twice per click; the handler only recomputes state, so a repeat is
		/// harmless.
		/// </summary>
		private void InitializeComponent()
		{
            this.txtAmps = new System.Windows.Forms.TextBox();
            this.lblTestTime = new System.Windows.Forms.Label();
            this.lblMeterModel = new System.Windows.Forms.Label();
            this.txtMfgSn = new System.Windows.Forms.TextBox();
            this.lblMfgSn = new System.Windows.Forms.Label();
            this.txtMeterNo = new System.Windows.Forms.TextBox();
            this.lblMeterNo = new System.Windows.Forms.Label();
            this.lblAmps = new System.Windows.Forms.Label();
            this.cboEnergyTestMode = new System.Windows.Forms.ComboBox();
            this.lblEnergyTestMode = new System.Windows.Forms.Label();
            this.cboDemandInterval = new System.Windows.Forms.ComboBox();
            this.lblLoadBoxStatus = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.cboForm = new System.Windows.Forms.ComboBox();
            this.lblForm = new System.Windows.Forms.Label();
            this.cboMeterModel = new System.Windows.Forms.ComboBox();
            this.txtForm = new System.Windows.Forms.TextBox();
            this.txtMeterModel = new System.Windows.Forms.TextBox();
            this.timer1 = new System.Windows.Forms.Timer();
            this.txtVolts = new System.Windows.Forms.TextBox();
            this.lblVolts = new System.Windows.Forms.Label();
            this.txtTime = new System.Windows.Forms.TextBox();
            this.chkUseAdapter = new System.Windows.Forms.CheckBox();
            this.chkCTRatio = new System.Windows.Forms.CheckBox();
            this.txtCTRatio = new System.Windows.Forms.TextBox();
            this.lblCTRatio = new System.Windows.Forms.Label();
            this.lblPTRatio = new System.Windows.Forms.Label();
            this.txtPTRatio = new System.Windows.Forms.TextBox();
            this.chkPTRatio = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // txtAmps
            // 
            this.txtAmps.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.txtAmps.Location = new System.Drawing.Point(173, 267);
            this.txtAmps.Name = "txtAmps";
            this.txtAmps.Size = new System.Drawing.Size(74, 29);
            this.txtAmps.TabIndex = 9;
            this.txtAmps.TextChanged += new System.EventHandler(this.OnTestAmpsChanged);
            // 
            // lblTestTime
            // 
            this.lblTestTime.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.lblTestTime.Location = new System.Drawing.Point(281, 231);
            this.lblTestTime.Name = "lblTestTime";
            this.lblTestTime.Size = new System.Drawing.Size(237, 29);
            this.lblTestTime.Text = "Demand Period";
            this.lblTestTime.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblMeterModel
            // 
            this.lblMeterModel.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.lblMeterModel.Location = new System.Drawing.Point(16, 118);
            this.lblMeterModel.Name = "lblMeterModel";
            this.lblMeterModel.Size = new System.Drawing.Size(154, 29);
            this.lblMeterModel.Text = "Meter Model";
            this.lblMeterModel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtMfgSn
            // 
            this.txtMfgSn.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.txtMfgSn.Location = new System.Drawing.Point(178, 146);
            this.txtMfgSn.Name = "txtMfgSn";
            this.txtMfgSn.ReadOnly = true;
            this.txtMfgSn.Size = new System.Drawing.Size(423, 29);
            this.txtMfgSn.TabIndex = 5;
            this.txtMfgSn.TextChanged += new System.EventHandler(this.OnMeterTextChanged);
            this.txtMfgSn.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnMeterChange);
            // 
            // lblMfgSn
            // 
            this.lblMfgSn.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.lblMfgSn.Location = new System.Drawing.Point(16, 149);
            this.lblMfgSn.Name = "lblMfgSn";
            this.lblMfgSn.Size = new System.Drawing.Size(154, 29);
            this.lblMfgSn.Text = "Mfg SN";
            this.lblMfgSn.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtMeterNo
            // 
            this.txtMeterNo.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.txtMeterNo.Location = new System.Drawing.Point(178, 180);
            this.txtMeterNo.Name = "txtMeterNo";
            this.txtMeterNo.ReadOnly = true;
            this.txtMeterNo.Size = new System.Drawing.Size(423, 29);
            this.txtMeterNo.TabIndex = 6;
            this.txtMeterNo.TextChanged += new System.EventHandler(this.OnMeterTextChanged);
            this.txtMeterNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnMeterChange);
            // 
            // lblMeterNo
            // 
            this.lblMeterNo.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.lblMeterNo.Location = new System.Drawing.Point(16, 183);
            this.lblMeterNo.Name = "lblMeterNo";
            this.lblMeterNo.Size = new System.Drawing.Size(154, 29);
            this.lblMeterNo.Text = "Meter No";
            this.lblMeterNo.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblAmps
            // 
            this.lblAmps.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.lblAmps.Location = new System.Drawing.Point(44, 270);
            this.lblAmps.Name = "lblAmps";
            this.lblAmps.Size = new System.Drawing.Size(118, 29);
            this.lblAmps.Text = "Test Amps";
            this.lblAmps.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cboEnergyTestMode
            // 
            this.cboEnergyTestMode.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.cboEnergyTestMode.Location = new System.Drawing.Point(173, 231);
            this.cboEnergyTestMode.Name = "cboEnergyTestMode";
            this.cboEnergyTestMode.Size = new System.Drawing.Size(96, 29);
            this.cboEnergyTestMode.TabIndex = 7;
            this.cboEnergyTestMode.SelectedValueChanged += new System.EventHandler(this.SomethingChanged);
            // 
            // lblEnergyTestMode
            // 
            this.lblEnergyTestMode.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.lblEnergyTestMode.Location = new System.Drawing.Point(16, 234);
            this.lblEnergyTestMode.Name = "lblEnergyTestMode";
            this.lblEnergyTestMode.Size = new System.Drawing.Size(151, 29);
            this.lblEnergyTestMode.Text = "Test Mode";
            this.lblEnergyTestMode.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cboDemandInterval
            // 
            this.cboDemandInterval.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.cboDemandInterval.Location = new System.Drawing.Point(524, 231);
            this.cboDemandInterval.Name = "cboDemandInterval";
            this.cboDemandInterval.Size = new System.Drawing.Size(77, 29);
            this.cboDemandInterval.TabIndex = 8;
            this.cboDemandInterval.SelectedValueChanged += new System.EventHandler(this.SomethingChanged);
            // 
            // lblLoadBoxStatus
            // 
            this.lblLoadBoxStatus.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.lblLoadBoxStatus.Location = new System.Drawing.Point(333, 276);
            this.lblLoadBoxStatus.Name = "lblLoadBoxStatus";
            this.lblLoadBoxStatus.Size = new System.Drawing.Size(146, 29);
            this.lblLoadBoxStatus.Text = "Load Box Status";
            this.lblLoadBoxStatus.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblStatus
            // 
            this.lblStatus.BackColor = System.Drawing.Color.Red;
            this.lblStatus.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblStatus.ForeColor = System.Drawing.Color.Gainsboro;
            this.lblStatus.Location = new System.Drawing.Point(485, 276);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(116, 25);
            this.lblStatus.Text = "Working...";
            // 
            // cboForm
            // 
            this.cboForm.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.cboForm.Location = new System.Drawing.Point(178, 78);
            this.cboForm.Name = "cboForm";
            this.cboForm.Size = new System.Drawing.Size(76, 29);
            this.cboForm.TabIndex = 1;
            this.cboForm.SelectedIndexChanged += new System.EventHandler(this.OnMeterFormChange);
            // 
            // lblForm
            // 
            this.lblForm.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.lblForm.Location = new System.Drawing.Point(76, 78);
            this.lblForm.Name = "lblForm";
            this.lblForm.Size = new System.Drawing.Size(94, 29);
            this.lblForm.Text = "Form";
            this.lblForm.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cboMeterModel
            // 
            this.cboMeterModel.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.cboMeterModel.Location = new System.Drawing.Point(178, 113);
            this.cboMeterModel.Name = "cboMeterModel";
            this.cboMeterModel.Size = new System.Drawing.Size(423, 29);
            this.cboMeterModel.TabIndex = 3;
            // 
            // txtForm
            // 
            this.txtForm.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.txtForm.Location = new System.Drawing.Point(281, 79);
            this.txtForm.Name = "txtForm";
            this.txtForm.Size = new System.Drawing.Size(82, 29);
            this.txtForm.TabIndex = 2;
            // 
            // txtMeterModel
            // 
            this.txtMeterModel.Location = new System.Drawing.Point(192, 335);
            this.txtMeterModel.Name = "txtMeterModel";
            this.txtMeterModel.Size = new System.Drawing.Size(368, 23);
            this.txtMeterModel.TabIndex = 4;
            // 
            // txtVolts
            // 
            this.txtVolts.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.txtVolts.Location = new System.Drawing.Point(173, 303);
            this.txtVolts.Name = "txtVolts";
            this.txtVolts.Size = new System.Drawing.Size(74, 29);
            this.txtVolts.TabIndex = 10;
            // 
            // lblVolts
            // 
            this.lblVolts.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.lblVolts.Location = new System.Drawing.Point(44, 306);
            this.lblVolts.Name = "lblVolts";
            this.lblVolts.Size = new System.Drawing.Size(118, 29);
            this.lblVolts.Text = "Test Volts";
            this.lblVolts.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtTime
            // 
            this.txtTime.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.txtTime.Location = new System.Drawing.Point(333, 303);
            this.txtTime.Name = "txtTime";
            this.txtTime.Size = new System.Drawing.Size(74, 29);
            this.txtTime.TabIndex = 11;
            // 
            // chkUseAdapter
            // 
            this.chkUseAdapter.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.chkUseAdapter.Location = new System.Drawing.Point(122, 43);
            this.chkUseAdapter.Name = "chkUseAdapter";
            this.chkUseAdapter.Size = new System.Drawing.Size(322, 29);
            this.chkUseAdapter.TabIndex = 0;
            this.chkUseAdapter.Text = "checkBox1";
            this.chkUseAdapter.CheckStateChanged += new System.EventHandler(this.chkUseAdapter_CheckStateChanged);
            // 
            // chkCTRatio
            // 
            this.chkCTRatio.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.chkCTRatio.Location = new System.Drawing.Point(173, 367);
            this.chkCTRatio.Name = "chkCTRatio";
            this.chkCTRatio.Size = new System.Drawing.Size(148, 29);
            this.chkCTRatio.TabIndex = 22;
            this.chkCTRatio.Text = "Use CT Ratio";
            this.chkCTRatio.CheckStateChanged += new System.EventHandler(this.OnChkUseCT);
            this.chkCTRatio.Click += new System.EventHandler(this.OnChkUseCT);
            // 
            // txtCTRatio
            // 
            this.txtCTRatio.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.txtCTRatio.Location = new System.Drawing.Point(324, 367);
            this.txtCTRatio.Name = "txtCTRatio";
            this.txtCTRatio.Size = new System.Drawing.Size(74, 29);
            this.txtCTRatio.TabIndex = 23;
            this.txtCTRatio.TextChanged += new System.EventHandler(this.OnCTRatioChanged);
            // 
            // lblCTRatio
            // 
            this.lblCTRatio.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.lblCTRatio.Location = new System.Drawing.Point(403, 367);
            this.lblCTRatio.Name = "lblCTRatio";
            this.lblCTRatio.Size = new System.Drawing.Size(37, 29);
            this.lblCTRatio.Text = ":5";
            // 
            // lblPTRatio
            // 
            this.lblPTRatio.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.lblPTRatio.Location = new System.Drawing.Point(403, 402);
            this.lblPTRatio.Name = "lblPTRatio";
            this.lblPTRatio.Size = new System.Drawing.Size(37, 29);
            this.lblPTRatio.Text = ":1";
            // 
            // txtPTRatio
            // 
            this.txtPTRatio.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.txtPTRatio.Location = new System.Drawing.Point(324, 402);
            this.txtPTRatio.Name = "txtPTRatio";
            this.txtPTRatio.Size = new System.Drawing.Size(74, 29);
            this.txtPTRatio.TabIndex = 28;
            this.txtPTRatio.TextChanged += new System.EventHandler(this.OnPTRatioChanged);
            // 
            // chkPTRatio
            // 
            this.chkPTRatio.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.chkPTRatio.Location = new System.Drawing.Point(173, 402);
            this.chkPTRatio.Name = "chkPTRatio";
            this.chkPTRatio.Size = new System.Drawing.Size(148, 29);
            this.chkPTRatio.TabIndex = 27;
            this.chkPTRatio.Text = "Use PT Ratio";
            this.chkPTRatio.CheckStateChanged += new System.EventHandler(this.OnChkUsePT);
            this.chkPTRatio.Click += new System.EventHandler(this.OnChkUsePT);
            // 
            // frmPhantomLoadDemandTest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Controls.Add(this.lblPTRatio);
            this.Controls.Add(this.txtPTRatio);
            this.Controls.Add(this.chkPTRatio);
            this.Controls.Add(this.lblCTRatio);
            this.Controls.Add(this.txtCTRatio);
            this.Controls.Add(this.chkCTRatio);
            this.Controls.Add(this.chkUseAdapter);
            this.Controls.Add(this.txtTime);
            this.Controls.Add(this.txtVolts);
            this.Controls.Add(this.lblVolts);
            this.Controls.Add(this.txtMeterModel);
            this.Controls.Add(this.txtForm);
            this.Controls.Add(this.cboMeterModel);
            this.Controls.Add(this.cboForm);
            this.Controls.Add(this.lblForm);
            this.Controls.Add(this.lblLoadBoxStatus);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.cboEnergyTestMode);
            this.Controls.Add(this.lblEnergyTestMode);
            this.Controls.Add(this.txtMeterNo);
            this.Controls.Add(this.lblMeterNo);
            this.Controls.Add(this.txtMfgSn);
            this.Controls.Add(this.lblMfgSn);
            this.Controls.Add(this.lblMeterModel);
            this.Controls.Add(this.lblTestTime);
            this.Controls.Add(this.txtAmps);
            this.Controls.Add(this.lblAmps);
            this.Controls.Add(this.cboDemandInterval);
            this.KeyPreview = true;
            this.Name = "frmPhantomLoadDemandTest";
            this.Text = "frmCustomerLoad";
            this.Load += new System.EventHandler(this.frmCustomerLoad_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmCustomerLoad_Closing);
            this.ResumeLayout(false);

		}

		/// <summary>
		/// Parses the amps text with Convert.ToSingle. Negative values clamp to 0, and text that
		/// does not parse also gives 0 (for example "-2" and "abc" both yield 0). That 0 then fails
		/// the 0.1 minimum used by UpdateFieldColor and UpdateSoftKeys.
		/// </summary>
		public float Amps
		{
			get 
			{
				float amps;
				try
				{
					amps = Convert.ToSingle(this.txtAmps.Text);
					if (amps < 0)
					{
						// Can't be negative.
						amps = 0;
					}
				}
				catch
				{
					amps = 0;
				}
				return amps;
			}
		}

	    /// <summary>
	    /// Reads minutes from the interval combo text, passing 15 as the fallback for text
	    /// ConvertString cannot convert.
	    /// </summary>
	    public int DemandInterval	// In minutes
	    {
		    get
		    {
			    return ConvertString.ToInt16(cboDemandInterval.Text, 15);
		    }
	    }

		public bool UseCTRatio
		{
			get
			{
				return this.chkCTRatio.Checked;
			}
		}

		public bool UsePTRatio
		{
			get
			{
				return this.chkPTRatio.Checked;
			}
		}

        /// <summary>
        /// Returns 0 when the box is unchecked, which callers treat as invalid. When
        /// Configuration.MeteringType is 1 the typed ratio is divided by 5, so "100" becomes 20;
        /// that matches the constructor showing ":1" instead of ":5" beside the box.
        /// </summary>
        public float CTRatio
        {
            get
            {
                if(this.chkCTRatio.Checked == true)
                {
                    float ctRatio = ConvertString.ToSingle(this.txtCTRatio.Text, 0);
                    if (Configuration.MeteringType == 1)
                    {
                        ctRatio /= 5;
                    }
                    return ctRatio;
                }
                return 0;
            }
        }

        /// <summary>
        /// Same rule as CTRatio without any scaling: 0 when unchecked, otherwise the parsed text
        /// with 0 as fallback.
        /// </summary>
        public float PTRatio
        {
            get
            {
                if (this.chkPTRatio.Checked == true)
                {
                    return ConvertString.ToSingle(this.txtPTRatio.Text, 0);
                }
                return 0;
            }
        }

	    /// <summary>
	    /// Seconds for a register test, taken from txtTime with 30 as the fallback.
	    /// </summary>
	    public int TestTime // in seconds
	    {
		    get
		    {
			    return ConvertString.ToInt16(this.txtTime.Text, 30);
		    }
	    }

	    /// <summary>
	    /// Site-driven screens show the form in txtForm and component testing shows it in cboForm,
	    /// so the form is read from whichever is active.
	    /// </summary>
	    private string MeterForm
	    {
		    get
		    {
				if (readOnly == true)
				{
					return this.txtForm.Text;
				}
				else
				{
					return this.cboForm.Text;
				}
		    }
	    }

	    /// <summary>
	    /// Maps the combo selection to and from an EnergyTestMode through
	    /// SpecialLists.EnergyTestModeOptions; the getter passes 2 as the fallback value.
	    /// </summary>
	    private TestConst.EnergyTestMode SelectedEnergyTestMode
	    {
		    get
		    {
			    return (TestConst.EnergyTestMode) SpecialLists.EnergyTestModeOptions.GetSelectedValue(cboEnergyTestMode, 2);
		    }
		    set
		    {
			    SpecialLists.EnergyTestModeOptions.SetSelectedValue(cboEnergyTestMode, (int) value);
		    }
	    }

	    /// <summary>
	    /// Returns the structure that tells the target device program what and how to send signals
	    /// to the meter to test the customer's load.
	    /// </summary>
	    private Product.WfgConfig WfgConfig
	    {
		    // Builds a new configuration on every access, so each Start Drive gets a fresh one.
		    // For demand tests the service file is "F" + form + ".SRV". With the adapter, the
		    // trailing character is dropped for every form except "5z", so "9sz" loads "F9s.SRV"
		    // while "5z" keeps "F5z.SRV". Register tests reuse the program's current ServiceType
		    // and its file name.
		    get
		    {
				string FileName = null;
				ServiceType meterServiceType = null;

				string form;
				if (m_testType == TestType.DEMAND)
				{
					form = this.MeterForm;
					if (this.UsingSocketAdapter == true && form != "5z")
					{
						form = form.Substring(0, form.Length -1);
					}
					FileName = "F" + form + ".SRV";
					meterServiceType = new ServiceType();
					meterServiceType.Load(FileName);
				}
				else
				{
					meterServiceType = Program.Current.ServiceType;
					FileName = meterServiceType.FileName;
				}

			    WfgConfig cfg = new WfgConfig(Configuration.SystemFrequency, 1, 1, FileName, false);

			    // Configure each phase.  Enable phase current if needed for this test.
				foreach (ServiceType.LoadBoxPhaseSetup setup in meterServiceType.LoadBoxPhaseSetups)
				{
					char phase = setup.PhaseLetter;
					double val = setup.CurrentValue;
					float ang  = setup.CurrentAngle;
					cfg.ConfigurePhase("I" + phase, (val != 0), Amps, ang, null);
				}
			    return cfg;
		    }
	    }

	    /// <summary>
	    /// The setter is the single place that ties state to hardware polling: Off and Adjusting
	    /// stop the timer and On starts it. The setter also colours lblStatus gray, red or green,
	    /// shows the enum name as its text, and refreshes the soft keys.
	    /// </summary>
	    private LoadBoxCondition Condition
	    {
		    get
		    {
			    return m_condition;
		    }
		    set
		    {
			    m_condition = value;
			    Color color = Color.Gray;
			    switch (value)
			    {
                    case LoadBoxCondition.Off :
                        this.timer1.Enabled = false;
				        break;
				    case LoadBoxCondition.Adjusting :
                        color = Color.Red;
                        this.timer1.Enabled = false;
				        break;
				    case LoadBoxCondition.On :
					    color = Color.Green;
                        this.timer1.Enabled = true;
                        break;
			    }
			    this.lblStatus.BackColor = color;
			    this.lblStatus.Text = m_condition.ToString();
			    this.UpdateSoftKeys();
		    }
	    }

		/// <summary>
		/// Setting this changes the checkbox, which raises CheckStateChanged only when the value
		/// actually differs.
		/// </summary>
		public bool UsingSocketAdapter
		{
			get
			{
				return this.chkUseAdapter.Checked;
			}
			set
			{
				this.chkUseAdapter.Checked = value;
			}
		}


	    #region contructor

	    /// <summary>
	    /// The title comes from the test type and the small-screen flag comes from DataDll; both go
	    /// to the FullScreenForm base constructor before any control exists.
	    /// </summary>
	    public frmPhantomLoadDemandTest(TestType testType) : base((testType== TestType.DEMAND)? Product.Resources.Strings.DemandTest : Product.Resources.Strings.RegisterTest, 
			DataDll.TORDENIA_IsSmallScreen())
	    {
		    this.m_testType = testType;
		    //
		    // Required for Windows Form Designer support
		    //
		    InitializeComponent();
			// The checkbox starts unchecked, so this assignment raises no change event and does
			// not refill the form list here.
			UsingSocketAdapter = false;

            // Each text box is laid exactly over its combo partner, so Load or the test type only
            // has to toggle Visible to swap between them in the same spot: txtMeterModel over
            // cboMeterModel, txtForm over cboForm, and txtTime over cboDemandInterval.
            this.txtMeterModel.Width = this.cboMeterModel.Width;
            this.txtMeterModel.Left = this.cboMeterModel.Left;
            this.txtMeterModel.Top = this.cboMeterModel.Top;
            this.txtMeterModel.Height = this.cboMeterModel.Height;

            this.txtForm.Width = this.cboForm.Width;
            this.txtForm.Left = this.cboForm.Left;
            this.txtForm.Top = this.cboForm.Top;
            this.txtForm.Height = this.cboForm.Height;

            this.txtTime.Width = this.cboDemandInterval.Width;
            this.txtTime.Left = this.cboDemandInterval.Left;
            this.txtTime.Top = this.cboDemandInterval.Top;
            this.txtTime.Height = this.cboDemandInterval.Height;

			// Place the CT and PT ratio controls below the test mode
			this.lblCTRatio.Top = this.cboEnergyTestMode.Bottom;
			this.txtCTRatio.Top = this.cboEnergyTestMode.Bottom;
			this.chkCTRatio.Top = this.cboEnergyTestMode.Bottom;

			this.lblPTRatio.Top = this.lblCTRatio.Bottom + 5;
			this.txtPTRatio.Top = this.lblCTRatio.Bottom + 5;
			this.chkPTRatio.Top = this.lblCTRatio.Bottom + 5;

			// The boxes already start unchecked, so no change handler runs; the ratio text boxes
			// are therefore disabled explicitly below to match.
			this.chkCTRatio.Checked = false;
			this.chkPTRatio.Checked = false;

			this.txtCTRatio.Enabled = false;
			this.txtPTRatio.Enabled = false;

		    // Demand tests use the minutes combo and hide the ratio rows. Register tests use the
		    // seconds box and show the CT and PT rows. The volts row is hidden in both cases.
		    if (m_testType == TestType.DEMAND)
		    {
				lblVolts.Visible = false;
			    txtVolts.Visible = false;
				txtTime.Visible = false;
                cboDemandInterval.Visible = true;
				lblCTRatio.Visible = false;
				txtCTRatio.Visible = false;
				chkCTRatio.Visible = false;
				lblPTRatio.Visible = false;
				txtPTRatio.Visible = false;
				chkPTRatio.Visible = false;
		    }
		    else
		    {
				lblVolts.Visible = false;
			    txtVolts.Visible = false;
			    txtTime.Visible = true;
                cboDemandInterval.Visible = false;
				lblCTRatio.Visible = true;
				txtCTRatio.Visible = true;
				chkCTRatio.Visible = true;
				lblPTRatio.Visible = true;
				txtPTRatio.Visible = true;
				chkPTRatio.Visible = true;
		    }

			// Hides the amps and load-box status rows on three-series hardware; UpdateSoftKeys
			// also has a separate branch for this hardware.
			if (Product.LowLevel.DataDll.TORDENIA_IsThreeSeries() == true)
			{
				lblAmps.Visible = false;
				lblVolts.Visible = false;
				txtAmps.Visible = false;
				txtVolts.Visible = false;
				lblLoadBoxStatus.Visible = false;
				lblStatus.Visible = false;
			}

			if (Product.LowLevel.DataDll.TORDENIA_IsFourSeries() == false)
			{
				this.chkUseAdapter.Visible = false;
			}

		    // Registers the numeric entry boxes with the base form's NumericOnlyTextBoxes list.
		    NumericOnlyTextBoxes = new Control[] { txtAmps, txtTime, txtVolts, txtCTRatio, txtPTRatio};

		    // Start Drive (Key1) and Stop (Key4) both use F1. UpdateSoftKeys enables Stop only
		    // while the load box is On, which is also when it disables Start. Next uses F4 on
		    // small screens and F6 otherwise.
		    SoftKeyPanel sk = SoftKeys;
            sk.CreateKey(SoftKeyStyle.Normal, SoftKeyLocation.Key3_Right_Lower, Product.Resources.Strings.MeterEditor, Keys.F2, new EventHandler(this.skMeterEditor_Press));
		    sk.CreateKey(SoftKeyStyle.Normal, SoftKeyLocation.Key1_Left_Upper, Product.Resources.Strings.StartDrive, Keys.F1, new EventHandler(this.skStartDrive_Press));
		    sk.CreateKey(SoftKeyStyle.Stop, SoftKeyLocation.Key4_Right_Bottom, Product.Resources.Strings.Stop, Keys.F1, new EventHandler(this.skStop_Press));
            sk.CreateKey(SoftKeyStyle.Normal, SoftKeyLocation.Key2_Left_Lower, Product.Resources.Strings.Next,
                Product.LowLevel.DataDll.TORDENIA_IsSmallScreen() ? Keys.F4 : Keys.F6,
                new EventHandler(this.skNext_Press), Ui.NamedColors.SOFTKEY_LEGEND_BRIGHT_COLORS);

		    // Load Form Strings

		    if (m_testType == TestType.DEMAND)
		    {
			    m_testTimeString = Strings.DemandInterval;
		    }

		    // Register tests have no form field, so the form label and text box are hidden for
		    // them.
		    if (m_testType == TestType.REGISTER)
		    {
			    m_testTimeString = Strings.DemandPeriodInSeconds;
			    lblForm.Visible = false;
			    txtForm.Visible = false;
		    }
		    else
		    {
			    lblForm.Visible = true;
			    txtForm.Visible = true;
		    }

		    lblEnergyTestMode.Text = Strings.TestMode;
		    lblAmps.Text = Strings.TestAmps;
		    lblTestTime.Text = this.m_testTimeString;
		    lblMeterModel.Text = Strings.MeterModel;
		    lblMfgSn.Text = Strings.MfgSN;
		    lblMeterNo.Text = Strings.MeterNo;
		    lblForm.Text = Strings.Form;
		    lblLoadBoxStatus.Text = Strings.LoadBoxStatus;
			chkUseAdapter.Text = Strings.UsingUniversalSocketAdapter;
			chkCTRatio.Text = Strings.UseCTRatio;
			chkPTRatio.Text = Strings.UsePTRatio;
			// The ratio suffix follows the same MeteringType test that CTRatio uses to divide by
			// 5.
			if(Configuration.MeteringType == 1)
			{
				lblCTRatio.Text = ":1";
			}
			else
			{
				lblCTRatio.Text = ":5";
			}

		    // Do fills first

		    SpecialLists.KiloHourEnergyTestModeOptions.FillComboBox(cboEnergyTestMode);
		    // Fills the interval list and selects its first entry, which serves as the default
		    // until Load picks the site's interval.
		    FastLoad.FL_PhantomDemandIntervals(cboDemandInterval);
		    cboDemandInterval.SelectedIndex = 0;	// Default to 15 min.

            // Setting txtAmps here raises OnTestAmpsChanged, so colours and keys are recomputed
            // before the explicit calls below. m_condition still holds its default, Off, at that
            // point.
            this.txtTime.Text = "30";
            this.txtAmps.Text = "5.0";

		    Condition = LoadBoxCondition.Off;

		    UpdateFieldColor();

		    UpdateSoftKeys();

		    // Runs with an empty cboForm, so no trailing character is trimmed. Filling cboForm may
		    // raise OnMeterFormChange, which loads the meter model list.
		    FillMeterFormComboBox();

			AdjustForSmallScreen();

		    // Polls every 2 seconds, but only while Condition is On, because the Condition setter
		    // is what enables the timer.
		    timer1.Tick += new System.EventHandler(this.timerTick);
            timer1.Interval = 2000;
		    timer1.Enabled = false;
	    }

		/// <summary>
		/// Only runs on small screens. It sets the form to 480 x 272 and stacks the rows 10 pixels
		/// apart, each Top chained from the Bottom of the row above. Left and Width scale by
		/// Width/640 and Height scales by Height/480 in integer arithmetic. For example,
		/// cboMeterModel's 423 pixel width becomes 423*480/640 = 317, and a 29 pixel height becomes
		/// 29*272/480 = 16. The time, volts and ratio controls are not moved here.
		/// </summary>
		private void AdjustForSmallScreen()
		{
			if (Product.LowLevel.DataDll.TORDENIA_IsSmallScreen() == true)
			{
				this.Width = 480;
				this.Height = 272;
				int step = 10;
				const int SMALL_SCREEN = 480;	// 480 x 272 screen
				const int BIG_SCREEN = 640;	// 640 x 480 screen

				this.chkUseAdapter.Top = step * 3;
				this.chkUseAdapter.Left = this.chkUseAdapter.Left * Width / BIG_SCREEN;
				this.chkUseAdapter.Width = this.chkUseAdapter.Width * Width / BIG_SCREEN;
				this.chkUseAdapter.Height = this.chkUseAdapter.Height * Height / SMALL_SCREEN;
				this.chkUseAdapter.Font = new Font("Tahoma", 10F, FontStyle.Regular);

				this.lblForm.Top = this.chkUseAdapter.Bottom + step;
				this.lblForm.Left = this.lblForm.Left * Width / BIG_SCREEN;
				this.lblForm.Width = this.lblForm.Width * Width / BIG_SCREEN;
				this.lblForm.Height = this.lblForm.Height * Height / SMALL_SCREEN;
				this.lblForm.Font = new Font("Tahoma", 10F, FontStyle.Regular);

				this.cboForm.Top = this.chkUseAdapter.Bottom + step;
				this.cboForm.Left = this.cboForm.Left * Width / BIG_SCREEN;
				this.cboForm.Width = this.cboForm.Width * Width / BIG_SCREEN;
				this.cboForm.Height = this.cboForm.Height * Height / SMALL_SCREEN;
				this.cboForm.Font = new Font("Tahoma", 10F, FontStyle.Regular);

				this.txtForm.Top = this.chkUseAdapter.Bottom + step;
				this.txtForm.Left = this.txtForm.Left * Width / BIG_SCREEN;
				this.txtForm.Width = this.txtForm.Width * Width / BIG_SCREEN;
				this.txtForm.Height = this.txtForm.Height * Height / SMALL_SCREEN;
				this.txtForm.Font = new Font("Tahoma", 10F, FontStyle.Regular);

				this.lblMeterModel.Top = this.lblForm.Bottom + step;
				this.lblMeterModel.Left = this.lblMeterModel.Left * Width / BIG_SCREEN;
				this.lblMeterModel.Width = this.lblMeterModel.Width * Width / BIG_SCREEN;
				this.lblMeterModel.Height = this.lblMeterModel.Height * Height / SMALL_SCREEN;
				this.lblMeterModel.Font = new Font("Tahoma", 10F, FontStyle.Regular);

				this.txtMeterModel.Top = this.lblForm.Bottom + step;
				this.txtMeterModel.Left = this.txtMeterModel.Left * Width / BIG_SCREEN;
				this.txtMeterModel.Width = this.txtMeterModel.Width * Width / BIG_SCREEN;
				this.txtMeterModel.Height = this.txtMeterModel.Height * Height / SMALL_SCREEN;
				this.txtMeterModel.Font = new Font("Tahoma", 10F, FontStyle.Regular);

				this.cboMeterModel.Top = this.lblForm.Bottom + step;
				this.cboMeterModel.Left = this.cboMeterModel.Left * Width / BIG_SCREEN;
				this.cboMeterModel.Width = this.cboMeterModel.Width * Width / BIG_SCREEN;
				this.cboMeterModel.Height = this.cboMeterModel.Height * Height / SMALL_SCREEN;
				this.cboMeterModel.Font = new Font("Tahoma", 10F, FontStyle.Regular);

				this.lblMfgSn.Top = this.lblMeterModel.Bottom + step;
				this.lblMfgSn.Left = this.lblMfgSn.Left * Width / BIG_SCREEN;
				this.lblMfgSn.Width = this.lblMfgSn.Width * Width / BIG_SCREEN;
				this.lblMfgSn.Height = this.lblMfgSn.Height * Height / SMALL_SCREEN;
				this.lblMfgSn.Font = new Font("Tahoma", 10F, FontStyle.Regular);

				this.txtMfgSn.Top = this.lblMeterModel.Bottom + step;
				this.txtMfgSn.Left = this.txtMfgSn.Left * Width / BIG_SCREEN;
				this.txtMfgSn.Width = this.txtMfgSn.Width * Width / BIG_SCREEN;
				this.txtMfgSn.Height = this.txtMfgSn.Height * Height / SMALL_SCREEN;
				this.txtMfgSn.Font = new Font("Tahoma", 10F, FontStyle.Regular);

				this.lblMeterNo.Top = this.lblMfgSn.Bottom + step;
				this.lblMeterNo.Left = this.lblMeterNo.Left * Width / BIG_SCREEN;
				this.lblMeterNo.Width = this.lblMeterNo.Width * Width / BIG_SCREEN;
				this.lblMeterNo.Height = this.lblMeterNo.Height * Height / SMALL_SCREEN;
				this.lblMeterNo.Font = new Font("Tahoma", 10F, FontStyle.Regular);

				this.txtMeterNo.Top = this.lblMfgSn.Bottom + step;
				this.txtMeterNo.Left = this.txtMeterNo.Left * Width / BIG_SCREEN;
				this.txtMeterNo.Width = this.txtMeterNo.Width * Width / BIG_SCREEN;
				this.txtMeterNo.Height = this.txtMeterNo.Height * Height / SMALL_SCREEN;
				this.txtMeterNo.Font = new Font("Tahoma", 10F, FontStyle.Regular);

				this.lblEnergyTestMode.Top = this.lblMeterNo.Bottom + step;
				this.lblEnergyTestMode.Left = this.lblEnergyTestMode.Left * Width / BIG_SCREEN;
				this.lblEnergyTestMode.Width = this.lblEnergyTestMode.Width * Width / BIG_SCREEN;
				this.lblEnergyTestMode.Height = this.lblEnergyTestMode.Height * Height / SMALL_SCREEN;
				this.lblEnergyTestMode.Font = new Font("Tahoma", 10F, FontStyle.Regular);

				this.cboEnergyTestMode.Top = this.lblMeterNo.Bottom + step;
				this.cboEnergyTestMode.Left = this.cboEnergyTestMode.Left * Width / BIG_SCREEN;
				this.cboEnergyTestMode.Width = this.cboEnergyTestMode.Width * Width / BIG_SCREEN;
				this.cboEnergyTestMode.Height = this.cboEnergyTestMode.Height * Height / SMALL_SCREEN;
				this.cboEnergyTestMode.Font = new Font("Tahoma", 10F, FontStyle.Regular);

				this.lblTestTime.Top = this.lblMeterNo.Bottom + step;
				this.lblTestTime.Left = this.lblTestTime.Left * Width / BIG_SCREEN;
				this.lblTestTime.Width = this.lblTestTime.Width * Width / BIG_SCREEN;
				this.lblTestTime.Height = this.lblTestTime.Height * Height / SMALL_SCREEN;
				this.lblTestTime.Font = new Font("Tahoma", 10F, FontStyle.Regular);

				this.cboDemandInterval.Top = this.lblMeterNo.Bottom + step;
				this.cboDemandInterval.Left = this.cboDemandInterval.Left * Width / BIG_SCREEN;
				this.cboDemandInterval.Width = this.cboDemandInterval.Width * Width / BIG_SCREEN;
				this.cboDemandInterval.Height = this.cboDemandInterval.Height * Height / SMALL_SCREEN;
				this.cboDemandInterval.Font = new Font("Tahoma", 10F, FontStyle.Regular);

				this.lblAmps.Top = this.lblEnergyTestMode.Bottom + step;
				this.lblAmps.Left = this.lblAmps.Left * Width / BIG_SCREEN;
				this.lblAmps.Width = this.lblAmps.Width * Width / BIG_SCREEN;
				this.lblAmps.Height = this.lblAmps.Height * Height / SMALL_SCREEN;
				this.lblAmps.Font = new Font("Tahoma", 10F, FontStyle.Regular);

				this.txtAmps.Top = this.lblEnergyTestMode.Bottom + step;
				this.txtAmps.Left = this.txtAmps.Left * Width / BIG_SCREEN;
				this.txtAmps.Width = this.txtAmps.Width * Width / BIG_SCREEN;
				this.txtAmps.Height = this.txtAmps.Height * Height / SMALL_SCREEN;
				this.txtAmps.Font = new Font("Tahoma", 10F, FontStyle.Regular);

				// Start of second column
				this.lblStatus.Top = this.lblEnergyTestMode.Bottom + step;
				this.lblStatus.Left = this.lblStatus.Left * Width / BIG_SCREEN;
				this.lblStatus.Width = this.lblStatus.Width * Width / BIG_SCREEN;
				this.lblStatus.Height = this.lblStatus.Height * Height / SMALL_SCREEN;
				this.lblStatus.Font = new Font("Tahoma", 10F, FontStyle.Regular);

				this.lblLoadBoxStatus.Top = this.lblEnergyTestMode.Bottom + step;
				this.lblLoadBoxStatus.Left = this.lblLoadBoxStatus.Left * Width / BIG_SCREEN;
				this.lblLoadBoxStatus.Width = this.lblLoadBoxStatus.Width * Width / BIG_SCREEN;
				this.lblLoadBoxStatus.Height = this.lblLoadBoxStatus.Height * Height / SMALL_SCREEN;
				this.lblLoadBoxStatus.Font = new Font("Tahoma", 10F, FontStyle.Regular);
			}
		}

		#endregion

        /// <summary>
        /// Periodically checks the socket adapter while the load box is on.
        /// </summary>
		private void timerTick(object sender, EventArgs e)
		{
			if (Program.EditedSiteTestSetup.UsingMTA15Z == false)
			{
				// Nothing to do for non 15Z forms.
				return;
			}

			if (this.Condition != LoadBoxCondition.On)
			{
				return;
			}

			if (Program.EditedSiteTestSetup.UsingMTA15Z == true)
			{
				// Check zif socket while source is ON.
				int status = Product.LowLevel.DataDll.TORDENIA_WFGZifSocketOpen();
				if (status != 0)
				{
					// Problem with socket
					this.timer1.Enabled = false;
					try
					{
						Program.WfgSession.ActiveConfig = null;
					}
					catch (ApplicationException)
					{
					}

					ZifSocket.ClearZifSocket();
					// Revert back to screen setup screens
					DialogResult = DialogResult.No;
				}
			}
		}

	    /// <summary>
	    /// White marks an acceptable value and goldenrod marks a value that still needs fixing.
	    /// </summary>
	    private void UpdateFieldColor(Control c, bool enabled)
	    {
		    c.BackColor = enabled ? Color.White : Color.Goldenrod;
	    }

	    /// <summary>
	    /// Mfg SN must be non-empty. Amps must lie within 0.1 and maxAmps, where maxAmps is 30, or
	    /// 50 when the generator reports 50-amp support. For example, 0.05 A or 35 A on a 30 A unit
	    /// turns the box goldenrod. A ratio box is recoloured only while its checkbox is checked; a
	    /// ratio of 0 or less is shown as invalid.
	    /// </summary>
	    private void UpdateFieldColor()
	    {
		    // Update fields.
		    if (txtMfgSn.Text.Length > 0)
		    {
				UpdateFieldColor(txtMfgSn, true);
		    }
		    else
		    {
				UpdateFieldColor(txtMfgSn, false);
		    }

		    float amps = Amps;
            float maxAmps = 30f;
            if (Product.LowLevel.DataDll.TORDENIA_WfgHas50Amp() == true)
            {
                maxAmps = 50f;
            }

		    if (amps < 0.1 || amps > maxAmps)
		    {
			    // Do not accept values less than .1 for now.
    		    UpdateFieldColor(txtAmps, false);
		    }
		    else
		    {
				UpdateFieldColor(txtAmps, true);
		    }

			if (UseCTRatio == true)
			{
				amps = CTRatio;
				if (amps <= 0)
				{
					UpdateFieldColor(this.txtCTRatio, false);
				}
				else
				{
					UpdateFieldColor(this.txtCTRatio, true);
				}
			}

			if (this.UsePTRatio == true)
			{
				amps = PTRatio;
				if (amps <= 0)
				{
					UpdateFieldColor(this.txtPTRatio, false);
				}
				else
				{
					UpdateFieldColor(this.txtPTRatio, true);
				}
			}
	    }

	    /// <summary>
	    /// Three-series hardware keeps Start and Stop disabled and enables Next unless a checked
	    /// ratio is 0 or less. Otherwise the keys follow Condition. Off allows Start only when amps
	    /// are in range, disables Next and Stop, and re-enables the meter editor when not
	    /// read-only. Adjusting disables Start, Next and the meter editor. On enables Next and Stop
	    /// but not Start.
	    /// </summary>
	    void UpdateSoftKeys()
	    {
		    bool canGo = true;
		    bool canStop = false;
			float ratio = 0;

			if (Product.LowLevel.DataDll.TORDENIA_IsThreeSeries() == true)
			{
				base.SoftKeys.EnableKey(SoftKeyLocation.Key4_Right_Bottom , false);
				base.SoftKeys.EnableKey(SoftKeyLocation.Key1_Left_Upper , false);
				canGo = true;
				if (this.UsePTRatio == true)
				{
					ratio = this.PTRatio;
					if (ratio <= 0)
					{
						canGo = false;
					}
				}
				if (this.UseCTRatio == true)
				{
					ratio = this.CTRatio;
					if (ratio <= 0)
					{
						canGo = false;
					}
				}
				base.SoftKeys.EnableKey(SoftKeyLocation.Key2_Left_Lower , canGo);
				return;
			}

		    if (Condition != LoadBoxCondition.On)
		    {
			    canGo = false;
		    }

		    switch (Condition)
		    {
			    case LoadBoxCondition.Off :
                    canGo = false;
				    base.SoftKeys.DisableKey(SoftKeyLocation.Key4_Right_Bottom);
				    float amps = Amps;
                    float maxAmps = 30f;
                    if (Product.LowLevel.DataDll.TORDENIA_WfgHas50Amp() == true)
                    {
                        maxAmps = 50;
                    }
				    if (amps < 0.1 || amps > maxAmps)
				    {
					    // Do not accept values less than .1 for now.
					    canStop = false;
				    }
				    else
				    {
					    canStop = true;
				    }
				    if (this.readOnly == false)
				    {
					    SoftKeys.EnableKey(SoftKeyLocation.Key3_Right_Lower);
				    }
				    break;
			    case LoadBoxCondition.Adjusting :
				    canGo = false;
				    canStop = false;
				    base.SoftKeys.DisableKey(SoftKeyLocation.Key3_Right_Lower);	// do not allow changing meters wihle powered
				    break;
			    case LoadBoxCondition.On :
				    canGo = true;
				    base.SoftKeys.EnableKey(SoftKeyLocation.Key4_Right_Bottom);
				    canStop = false;
				    base.SoftKeys.DisableKey(SoftKeyLocation.Key3_Right_Lower);	// do not allow changing meters wihle powered
				    break;
			    default :
				    break;
		    }

		    if (txtMfgSn.Text.Length < 0)
		    {
			    canGo = false;
		    }

		    base.SoftKeys.EnableKey(SoftKeyLocation.Key2_Left_Lower, canGo);
		    base.SoftKeys.EnableKey(SoftKeyLocation.Key1_Left_Upper, canStop);
	    }

	    /// <summary>
	    /// If we have a site defined, set up the form.  
	    /// If we don't have a site defined, prepare to ask them the form and meter to test.  
	    /// In that case, select meter and form from the selection boxes.
	    /// </summary>
	    private void frmCustomerLoad_Load(object sender, EventArgs e)
	    {
		    SiteInfo site = Program.Current.Site;
            if (site == null || site.ServiceType == null)
            {
                // Setup Component Testing
                this.txtForm.Visible = false;
                this.txtMeterModel.Visible = false;
				this.cboForm.Visible = true;
                this.cboMeterModel.Visible = true;
                this.cboForm.Text = Configuration.ComponentTestMeterForm;
                int modelIndex = Configuration.ComponentTestMeterModel;
				if (modelIndex < this.cboMeterModel.Items.Count)
				{
					this.cboMeterModel.SelectedIndex = modelIndex;
				}
				else
				{
					this.cboMeterModel.SelectedIndex = 0;
				}
                this.txtMfgSn.ReadOnly = false;
                this.txtMeterNo.ReadOnly = false;
				this.readOnly = false;
            }
		    else
            {
				if (m_testType == TestType.DEMAND)
				{
					this.txtForm.Visible = true;
				}
                this.txtMeterModel.Visible = true;
				this.cboForm.Visible = false;
                this.cboMeterModel.Visible = false;
		        SiteTestSetupInfo setup = Program.EditedSiteTestSetup;
		        SelectedEnergyTestMode = setup.EnergyTestMode;
                txtMfgSn.Text = site.Meter.MeterSN;
                txtMeterNo.Text = site.MeterNumber;
                txtForm.Text = site.MeterForm;
                txtMeterModel.Text = site.Meter.Model;
			    // Selects the setup's interval by its text; if that value is not in the list, the
			    // first entry is used.
			    FastLoad.SetSelection(cboDemandInterval, setup.DemandTestMinutes.ToString());
                if (cboDemandInterval.SelectedIndex == -1)
                {
                    cboDemandInterval.SelectedIndex = 0;
                }
                txtMfgSn.ReadOnly = true;
                txtMeterNo.ReadOnly = true;
                txtForm.ReadOnly = true;
                txtMeterModel.ReadOnly = true;
                this.txtMfgSn.TabStop = false;
                this.txtMeterNo.TabStop = false;
				this.txtForm.TabStop = false;
				this.txtMeterModel.TabStop = false;
				// PT defaults to "4.0" and CT defaults to "100" when the site has none. The first
				// CT's nameplate ratio is truncated to a whole number, so 200.0 shows as "200".
				if (site.PT != null && site.PT.Length > 0)
				{
					this.txtPTRatio.Text = String.Format("{0:F1}", site.PT[0].NameplateRatio);
				}
				else
				{
					this.txtPTRatio.Text = "4.0";
				}

				if (site.CT != null && site.CT.Length > 0)
				{
					int ratio = (int) site.CT[0].NameplateRatio;
					this.txtCTRatio.Text = ratio.ToString();
				}
				else
				{
					this.txtCTRatio.Text = "100";
				}

				this.readOnly = true;
            }

		    lblStatus.Text = "";
		    // Re-applying Off refreshes the soft keys now that readOnly has its final value.
		    Condition = LoadBoxCondition.Off;
	    }

	    /// <summary>
	    /// Returns TRUE if the site we are working on is a transformer rated site.  Regardless,  we get current
        /// from the load box, but if the site is not, and the customer side of the load is not attached,
        /// us going over 30 amps is bad.
	    /// </summary>
	    private bool SiteIsTransformerRated()
	    {
		    if (Program.Current.Component != null)
		    {
			    return (Program.Current.Component.IsTransformerRated());
		    }
		    return Program.Current.Site.IsTransformerRated;
	    }

	    /// <summary>
	    /// Writes the form's choices into Program.EditedSiteTestSetup. In component mode it also
	    /// creates or updates the component record and saves it. The form it stores is trimmed like
	    /// the service file, so "9sz" with the adapter is saved as "9s", and the next Load restores
	    /// that text.
	    /// </summary>
	    private void SaveEditedTestSetup()
	    {
		    SiteInfo site = Program.Current.Site;
		    SiteTestSetupInfo setup = Program.EditedSiteTestSetup;
            if (site == null || site.ServiceType == null)
		    {
                // Setup Component Testing
			    setup.UsingWFG = true;

                setup.DoCustomerLoadWithDemand = false;
                setup.SyncDemandToRealTime = false;
                Configuration.MeterTestUseInternalPulser = false;

                ComponentTestRecordInfo rec = Program.Current.Component;

                if(rec == null)
                {
                    rec = Product.ComponentTestRecordInfo.Create();
                    rec.Created = DateTime.Now;
                }
                rec.Created = DateTime.Now;
                rec.TestDate = DateTime.Now;
                rec.CompCustSN = this.txtMeterNo.Text;
                rec.Kt = 1f;
                rec.CompSN = txtMfgSn.Text;
                rec.ComponentKey = m_meterList.GetSelectedValue(this.cboMeterModel, DatabaseKey.Empty);
                rec.ComponentType = 1;
                string meterForm = this.cboForm.Text;
                if (this.UsingSocketAdapter == true && meterForm != "5z")
                {
                    meterForm =meterForm.Substring(0, meterForm.Length -1);
                } 
                rec.ServiceTypeFileName = "F" + meterForm + ".SRV";
                rec.Save();
                Configuration.ComponentTestMeterModel = this.cboMeterModel.SelectedIndex;
                Configuration.ComponentTestMeterForm = meterForm;
                Configuration.Write();
                Program.Current.Component = rec;
		    }
		    
            // Demand minutes become seconds, so 15 gives 900. Register tests read txtTime with 15
            // as the fallback, whereas the TestTime property uses 30.
            if (m_testType == TestType.DEMAND)
		    {
				// Set the test time in seconds
				short setupMin = ConvertString.ToInt16(this.cboDemandInterval.Text, 15);
				setup.TestSeconds = (short) (setupMin * 60);
		    }
		    else
		    {
                setup.TestSeconds = ConvertString.ToInt16(txtTime.Text, 15);
		    }

		    // These values apply in both modes; UsingWFG ends up false even after the component
		    // branch set it to true.
		    setup.UsingWFG = false;
		    setup.EnergyTestMode = SelectedEnergyTestMode;
		    setup.TestRevs = 0;
		    setup.DemandTestMinutes = 0;

            setup.DoCustomerLoadWithDemand = false;
            setup.SyncDemandToRealTime = false;
            Configuration.MeterTestUseInternalPulser = true;
	    }

	    #region Events

	    /// <summary>
	    /// Saves before closing with OK, so the Closing handler skips the stop path. For demand
	    /// tests it only tells the generator to stop its currents.
	    /// </summary>
	    private void skNext_Press(object sender, EventArgs e)
	    {
		    SaveEditedTestSetup();
		    DialogResult = DialogResult.OK;
	    }

        /// <summary>
        /// The Janitor disposes the editor dialog once it closes; the model list is then reloaded
        /// so that newly added meters appear.
        /// </summary>
        private void skMeterEditor_Press(object sender, EventArgs e)
        {
            using (Janitor janitor = new Janitor())
            {
                frmMeterEditor frm = janitor.Add<frmMeterEditor>(new frmMeterEditor(DatabaseKey.Empty, false, Strings.LoadingDataPleaseWait));
                frm.ShowDialog();
            }
            FillMeterComboBox();
        }

	    /// <summary>
	    /// The setup is saved before the limits are checked, so a rejected start still updates it.
	    /// Transformer-rated sites reject more than 20 A, or more than 5 A with the adapter.
	    /// Self-contained sites reject more than 30 A only with the adapter. For example, 6 A on a
	    /// transformer-rated site with the adapter shows the 5-amp message.
	    /// </summary>
	    private void skStartDrive_Press(object sender, EventArgs e)
	    {
		    // If the 15Z socket is not properly connected, this will also confirm the
		    // vias are not falsely being held by the control module.
		    if(this.UsingSocketAdapter)
		    {
			    Ui.PromptForm.ExecuteMessagePrompt(Strings.WARNING, Strings.MakeSureAllVoltageAndCurrentCablesOnTheSocketAdapter, 
			    	true, Strings.Continue, DataDll.TORDENIA_IsSmallScreen());
		    }

		    uint wfgError = 0;
		    string error = "No error";
		    SaveEditedTestSetup();

		    float amps = Amps;
		    bool siteIsTransformerRated = SiteIsTransformerRated();

		    // Transformer rated: < 20 amps, < 5 amps with the socket adapter.  Self contained with the socket adapter: < 30 amps.
		    if (siteIsTransformerRated == true)
		    {
			    if (amps > 20)
			    {
				    PromptFormEx.ExecuteMessagePrompt(Strings.TestConfigurationProblem, Strings.ThisSetupExceeds20Amps, true);
				    return;
			    }
			    if (amps > 5 && this.chkUseAdapter.Checked == true)
			    {
				    PromptFormEx.ExecuteMessagePrompt(Strings.TestConfigurationProblem, Strings.ThisSetupExceeds5Amps, true);
				    return;
			    }
		    }
		    else if (amps > 30 && this.chkUseAdapter.Checked == true)
		    {
			    PromptFormEx.ExecuteMessagePrompt(Strings.TestConfigurationProblem, Strings.ThisSetupExceeds30Amps, true);
			    return;
		    }

		    if (DataDll.TORDENIA_IsFourSeries() == false && DataDll.TORDENIA_PluggedIntoAC() == false)
		    {
			    using (PromptForm dlg = new PromptForm("Load Box Failed", PromptForm.PromptResult.Cancel, DataDll.TORDENIA_IsSmallScreen()))
			    {
				    dlg.Message = string.Format("WFG failed to start: Auxiliary Power Off.");
				    dlg.Options = new PromptForm.PromptOption[]
					    { 
						    new PromptForm.PromptOption(Keys.F1, "Cancel", null, PromptForm.PromptResult.Cancel,  false),
					    };
				    dlg.ShowDialog();
				    return;
			    }
		    }

		    // Create 15Z header if necessary.
		    if (Product.LowLevel.DataDll.TORDENIA_IsFourSeries())
		    {
			    // A false result means the user chose to go back, so the form stays open with
			    // nothing started.
			    if (ZifSocket.ApplyZifSocket(this.MeterForm, null, null, false) == false)
			    {
				    // The user wanted to go back and change some setting.  I don't know which,
				    // but it doesn't really matter.  Go back to the same form and let them do what they want.
				    return;
			    }
		    }

		    try
		    {
		        WfgConfig wfgConfig = this.WfgConfig;
                string unexpectedSignalString = GetUnexpectedSignalString(wfgConfig);
                if(unexpectedSignalString != null)
                {
                    error = Strings.EncounteredUnexpected + " " + unexpectedSignalString;
                    throw new ApplicationException(error);
                }
		        // Adjusting disables the soft keys and the timer while the generator ramps up.
		        Condition = LoadBoxCondition.Adjusting;
		        if (Program.WfgSession == null)
		        {
			        Program.WfgSession = new WfgSession();
		        }

		        Program.WfgSession.ActiveConfig = wfgConfig;
		        // Polls every 100 ms, pumping messages so the UI stays live. If something clears
		        // ActiveConfig during the wait, such as timerTick or a Stop press, the start is
		        // abandoned and the state returns to Off.
		        while (wfgConfig.IsStarting)
		        {
                    if (Program.WfgSession.ActiveConfig == null)
                    {
                        // looks like a cancel
                        this.skStop_Press(null, null);
			            Condition = LoadBoxCondition.Off;
                        return;
                    }
					Application.DoEvents();
			        System.Threading.Thread.Sleep(100);
		        }

		        wfgError = wfgConfig.StartupErrorCode;

		        if (wfgError != 0)
		        {
			        error = wfgConfig.StartupErrorText;
			        throw new ApplicationException(error);
		        }
			    Condition = LoadBoxCondition.On;
	        }
	        catch
	        {
		        using (PromptForm dlg = new PromptForm("Load Box Failed", PromptForm.PromptResult.Cancel, DataDll.TORDENIA_IsSmallScreen()))
		        {
			        dlg.Message = string.Format(error);
			        dlg.Options = new PromptForm.PromptOption[]
				        { 
					        new PromptForm.PromptOption(Keys.F1, "Cancel", null, PromptForm.PromptResult.Cancel,  false),
				        };
			        dlg.ShowDialog();
		        }
		        if (Program.WfgSession != null)
		        {
			        Program.WfgSession.ActiveConfig = null;
		        }
                this.skStop_Press(null, null);
			    Condition = LoadBoxCondition.Off;
	        }
	    }

        /// <summary>
        /// Turns DataDll's connection check into the text for the failure message. 0 means nothing
        /// unexpected and returns null. 1 is voltage, 2 is current, 3 is both, and any other code
        /// gets the generic signal text.
        /// </summary>
        string GetUnexpectedSignalString(WfgConfig cfg)
        {
            DataAcquisition.Power signal = new Power();
            int answer = DataDll.TORDENIA_LoadBoxCheckConnections(cfg.GeneratesVoltage, cfg.GeneratesCurrent);
            switch (answer)
            {
                case 0 :
                    return null;
                case 1 :
                    return Strings.Voltage;
                case 2 :
                    return Strings.Current;
                case 3 :
                    return string.Format("{0} {1} {2}", Strings.Voltage, Strings.And, Strings.Current);
                default :
                    return Strings.Signal;
            }
        }

        /// <summary>
        /// Forwards to SomethingChanged.
        /// </summary>
        private void chkDoDemandTest_CheckStateChanged(object sender, System.EventArgs e)
        {
            SomethingChanged(sender, e);
        }

        /// <summary>
        /// Lists meters matching the current cboForm text. The table adapter is disposed before the
        /// combo is filled, and the old m_meterList is replaced.
        /// </summary>
        private void FillMeterComboBox()
        {
            using (TordeniaMeterTableAdapter meterTable = Program.Database.MeterTableAdapter)
            {
                m_meterList = meterTable.GetMeterListWithMeterForm(true, false, this.cboForm.Text);
            }
            m_meterList.FillComboBox(this.cboMeterModel);
        }

        /// <summary>
        /// The adapter box chooses Z-only or non-Z forms. The current form is rewritten to match so
        /// the same meter stays selected: "9s" becomes "9sz" when the adapter is checked, and "9sz"
        /// becomes "9s" when it is cleared. Without the adapter, the last character is dropped
        /// whenever the text is non-empty. If the rewritten form cannot be selected, the error is
        /// ignored and the fill's own selection stands.
        /// </summary>
        private void FillMeterFormComboBox()
        {
			string form = this.cboForm.Text;
			TordeniaMeterServiceDefinitionTableAdapter.WhichMeterForms formType = TordeniaMeterServiceDefinitionTableAdapter.WhichMeterForms.NON_Z_FORMS_ONLY;
			if (this.UsingSocketAdapter == true)
			{
				formType = TordeniaMeterServiceDefinitionTableAdapter.WhichMeterForms.Z_FORMS_ONLY;
				form += "z";
			}
			else
			{
				if (form.Length > 0)
				{
					form = form.Substring(0,form.Length -1);
				}
			}

            using (TordeniaMeterServiceDefinitionTableAdapter serviceTable = Program.Database.MeterServiceDefinitionTableAdapter)
            {
                m_meterFormList = serviceTable.GetUniqueMeterFormList(true, formType);
            }
            m_meterFormList.FillComboBox(this.cboForm);
            
            try
            {
				this.cboForm.SelectedItem = form;
			}
            catch 
            {
            }
        }

        /// <summary>
        /// Only the first call does anything; it enables Key1 once.
        /// </summary>
        private void SomethingChanged(object sender, System.EventArgs e)
        {
            if (m_somethingChanged == false)
            {
                m_somethingChanged = true;
                this.SoftKeys.EnableKey(SoftKeyLocation.Key1_Left_Upper);
            }
        }

        /// <summary>
        /// A new form invalidates the model list, so the list is requeried for that form.
        /// </summary>
        private void OnMeterFormChange(object sender, EventArgs e)
        {
            FillMeterComboBox();
        }

		/// <summary>
		/// These handlers all revalidate the colours first and then the keys, because the key rules
		/// reuse the same amps range.
		/// </summary>
		private void OnTestAmpsChanged(object sender, System.EventArgs e)
		{
		    UpdateFieldColor();
		    UpdateSoftKeys();
		}

		private void OnMeterChange(object sender, KeyPressEventArgs e)
		{
		    UpdateFieldColor();
		    UpdateSoftKeys();
		}

        private void OnMeterTextChanged(object sender, System.EventArgs e)
        {
		    UpdateFieldColor();
		    UpdateSoftKeys();
        }

        /// <summary>
        /// Also called directly with null arguments from Start Drive failures, timer-free cancels
        /// and Closing. It disables polling, clears the generator configuration, clears the socket
        /// for demand tests, and sets the state to Off.
        /// </summary>
        private void skStop_Press(object sender, System.EventArgs e)
        {
		    timer1.Enabled = false;

		    if (Program.WfgSession != null)
		    {
			    Program.WfgSession.ActiveConfig = null;
		    }

		    if (m_testType == TestType.DEMAND)
		    {
				ZifSocket.ClearZifSocket();
		    }
		    Condition = LoadBoxCondition.Off;
        }

        /// <summary>
        /// Any result other than OK counts as a cancel. It stops the drive and drops the component
        /// record so it is not reused.
        /// </summary>
        private void frmCustomerLoad_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
			this.timer1.Enabled = false;
            if (DialogResult != DialogResult.OK)
            {
                // User cancelled.
                skStop_Press(null, null);
                Program.Current.Component = null;
            }
            else
            {
                // Demand test was ok.  set wfg so it doesn't look confused on the 3300/9000 series
				if (this.m_testType == TestType.DEMAND)
				{
					DataDll.TORDENIA_WFGStopCurrents();
				}
            }
        }

        /// <summary>
        /// In read-only mode the site's form text gains or loses a trailing "z", so "9s" becomes
        /// "9sz" and back. In editable mode the form list is rebuilt from the matching set instead.
        /// </summary>
        private void chkUseAdapter_CheckStateChanged(object sender, System.EventArgs e)
        {
			if (readOnly == true)
			{
				string fileName = this.txtForm.Text;
				if (this.UsingSocketAdapter == true)
				{
					if (fileName.EndsWith("z") == false)
					{
						fileName = fileName + "z";
					}
				}
				else
				{
					if (fileName.EndsWith("z") == true)
					{
						fileName = fileName.Substring(0,fileName.Length -1);
					}
				}
				this.txtForm.Text = fileName;
			}
			else
			{
				// Refresh form combo box, so user can get a valid choice from the correct list ...
				this.FillMeterFormComboBox();
			}
        }

		/// <summary>
		/// The ratio text is editable only while its checkbox is checked, and the checked state
		/// also decides whether CTRatio returns 0.
		/// </summary>
		private void OnChkUseCT(object sender, System.EventArgs e)
		{
			if (this.chkCTRatio.Checked == true)
			{
				this.txtCTRatio.Enabled = true;
			}
			else
			{
				this.txtCTRatio.Enabled = false;
			}
			UpdateFieldColor();
			UpdateSoftKeys();
		}

		/// <summary>
		/// Mirrors OnChkUseCT for the PT ratio.
		/// </summary>
		private void OnChkUsePT(object sender, System.EventArgs e)
		{
			if (this.chkPTRatio.Checked == true)
			{
				this.txtPTRatio.Enabled = true;
			}
			else
			{
				this.txtPTRatio.Enabled = false;
			}
			UpdateFieldColor();
			UpdateSoftKeys();
		}
		private void OnCTRatioChanged(object sender, EventArgs e)
		{
			UpdateFieldColor();
		    UpdateSoftKeys();
		}

		private void OnPTRatioChanged(object sender, EventArgs e)
		{
			UpdateFieldColor();
		    UpdateSoftKeys();
		}
	    #endregion

		/// <summary>
		/// DEMAND uses minutes and a service file built from the meter form. REGISTER uses seconds,
		/// the CT and PT rows, and the program's current service type.
		/// </summary>
		public enum TestType
		{
		    DEMAND        = 0,
		    REGISTER          = 1
	    }
	}
}
