/*
 * Sets up and runs a bench-top CT test. The user picks a CT from the database list and enters a
 * drive current, a number of turns, an optional maximum burden and a serial number. The Start soft
 * key is enabled only while the serial number is non-empty and the drive current is above zero.
 * Start copies these settings into the edited site test setup and the current component record,
 * then passes this form as the IWfgStarter to TestAutomation.RunBenchTopCtTest. As a starter, the
 * form builds a single-phase current configuration on Ia, starts the waveform generator and polls
 * it until start-up ends, and turns wiring and voltage checks into user-visible strings.
 * m_currentWfgConfig is created by SetUpCurrentWfgConfig, read by SetUpWfg and cleared by StopWfg,
 * so a config must be obtained through GetNextTestConfig before SetUpWfg is called.
 */
namespace Product.Forms
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;
    using Product.LowLevel;
    using Ui;

    using Strings = Product.Resources.Strings;
    using Utility;
    using WinApi;

    /// <summary>Bench-Top CT Testing</summary>
	public class SetUpBenchTopCtTest : FullScreenForm, IWfgStarter
    {
	    /// <summary>
	    /// Soft key ids passed to CreateKey; SK_START is also the id that
	    /// UpdateFieldColorAndSoftKey enables and disables.
	    /// </summary>
	    const int SK_EDITCT = 1;
        const int SK_START  = 2;

        /// <summary>
        /// Upper bound for turns: it sets the number of preset items in cboDriveWraps and is the
        /// clamp limit in the DriveWraps setter.
        /// </summary>
        const int MAX_DRIVE_WRAPS = 4;

        IContainer components = null;
        Label lblDriveCurrent;
        ComboBox cboDriveWraps;
        Label lblDriveWraps;
        ComboBox cboMaxBurden;
        Label lblMaxBurden;
        ComboBox cboCt;
        Label lblCt;
        Label lblCtCaption;
        TextBox txtDriveCurrent;
        Label lblCtHeader;
        Label lblSN;
        TextBox txtSN;

        /// <summary>
        /// Maps the items in cboCt to CT database keys; it is rebuilt by every FillCtComboBox call.
        /// </summary>
        DatabaseKeyList m_ctDbkList;
        TordeniaCtTableAdapter m_ctTableAdapter;

        bool m_disposed;

        /// <summary>
        /// Upper limit applied to the drive current when its text box loses focus, read once in the
        /// constructor.
        /// </summary>
        double m_maxAmps;
        /// <summary>
        /// Set to empty at each SetUpWfg start, then to the WFG start-up error text or to an
        /// exception message; exposed through StartupErrorText.
        /// </summary>
        string m_wfgStartupErrorText;
        /// <summary>
        /// Shared by SetUpCurrentWfgConfig (creates it), SetUpWfg (starts and polls it) and StopWfg
        /// (sets it to null).
        /// </summary>
        WfgConfig m_currentWfgConfig;
        /// <summary>
        /// Set only in skStart_Press; while true, every GetNextTestConfig call builds a new config.
        /// </summary>
        bool m_needsToTest;

        /// <summary>Releases unmanaged and - optionally - managed resources</summary>
        protected override void Dispose(bool disposing)
        {
            // Guards against repeated disposal; base.Dispose still runs in the finally block even
            // if clearing the fields throws.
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
                        lblDriveCurrent = null;
                        cboDriveWraps = null;
                        lblDriveWraps = null;
                        cboMaxBurden = null;
                        lblMaxBurden = null;
                        lblCtCaption = null;
                        lblCtHeader = null;
                        cboCt = null;
                        lblCt = null;
                        lblCtCaption = null;
                        txtDriveCurrent = null;
                        m_ctDbkList = null;
                        m_ctTableAdapter = null;
                        m_currentWfgConfig = null;
                        lblSN = null;
                        txtSN = null;
                    }
                    m_disposed = true;
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
        }

        private void InitializeComponent()
        {
            this.lblDriveCurrent = new System.Windows.Forms.Label();
            this.cboDriveWraps = new System.Windows.Forms.ComboBox();
            this.lblDriveWraps = new System.Windows.Forms.Label();
            this.cboMaxBurden = new System.Windows.Forms.ComboBox();
            this.lblMaxBurden = new System.Windows.Forms.Label();
            this.cboCt = new System.Windows.Forms.ComboBox();
            this.lblCt = new System.Windows.Forms.Label();
            this.lblCtCaption = new System.Windows.Forms.Label();
            this.txtDriveCurrent = new System.Windows.Forms.TextBox();
            this.lblCtHeader = new System.Windows.Forms.Label();
            this.lblSN = new System.Windows.Forms.Label();
            this.txtSN = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lblDriveCurrent
            // 
            this.lblDriveCurrent.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.lblDriveCurrent.Location = new System.Drawing.Point(167, 81);
            this.lblDriveCurrent.Name = "lblDriveCurrent";
            this.lblDriveCurrent.Size = new System.Drawing.Size(144, 20);
            this.lblDriveCurrent.Text = "Drive Current";
            this.lblDriveCurrent.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cboDriveWraps
            // 
            this.cboDriveWraps.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cboDriveWraps.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.cboDriveWraps.Location = new System.Drawing.Point(317, 174);
            this.cboDriveWraps.Name = "cboDriveWraps";
            this.cboDriveWraps.Size = new System.Drawing.Size(129, 29);
            this.cboDriveWraps.TabIndex = 3;
            // 
            // lblDriveWraps
            // 
            this.lblDriveWraps.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.lblDriveWraps.Location = new System.Drawing.Point(192, 177);
            this.lblDriveWraps.Name = "lblDriveWraps";
            this.lblDriveWraps.Size = new System.Drawing.Size(119, 26);
            this.lblDriveWraps.Text = "Turns";
            this.lblDriveWraps.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cboMaxBurden
            // 
            this.cboMaxBurden.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.cboMaxBurden.Location = new System.Drawing.Point(317, 127);
            this.cboMaxBurden.Name = "cboMaxBurden";
            this.cboMaxBurden.Size = new System.Drawing.Size(129, 29);
            this.cboMaxBurden.TabIndex = 2;
            // 
            // lblMaxBurden
            // 
            this.lblMaxBurden.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.lblMaxBurden.Location = new System.Drawing.Point(172, 130);
            this.lblMaxBurden.Name = "lblMaxBurden";
            this.lblMaxBurden.Size = new System.Drawing.Size(139, 20);
            this.lblMaxBurden.Text = "Max Burden";
            this.lblMaxBurden.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cboCt
            // 
            this.cboCt.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.cboCt.Location = new System.Drawing.Point(61, 227);
            this.cboCt.Name = "cboCt";
            this.cboCt.Size = new System.Drawing.Size(560, 26);
            this.cboCt.TabIndex = 4;
            this.cboCt.SelectedIndexChanged += new System.EventHandler(this.cboCt_SelectedIndexChanged);
            // 
            // lblCt
            // 
            this.lblCt.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.lblCt.Location = new System.Drawing.Point(3, 230);
            this.lblCt.Name = "lblCt";
            this.lblCt.Size = new System.Drawing.Size(52, 20);
            this.lblCt.Text = "CT";
            this.lblCt.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblCtCaption
            // 
            this.lblCtCaption.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.lblCtCaption.Location = new System.Drawing.Point(39, 27);
            this.lblCtCaption.Name = "lblCtCaption";
            this.lblCtCaption.Size = new System.Drawing.Size(560, 39);
            this.lblCtCaption.Text = "CT Bench Top Testing";
            this.lblCtCaption.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // txtDriveCurrent
            // 
            this.txtDriveCurrent.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.txtDriveCurrent.Location = new System.Drawing.Point(317, 78);
            this.txtDriveCurrent.Name = "txtDriveCurrent";
            this.txtDriveCurrent.Size = new System.Drawing.Size(129, 29);
            this.txtDriveCurrent.TabIndex = 0;
            this.txtDriveCurrent.TextChanged += new System.EventHandler(this.OnSNTextChanged);
            this.txtDriveCurrent.LostFocus += new System.EventHandler(this.txtDriveCurrent_LostFocus);
            // 
            // lblCtHeader
            // 
            this.lblCtHeader.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.lblCtHeader.Location = new System.Drawing.Point(61, 206);
            this.lblCtHeader.Name = "lblCtHeader";
            this.lblCtHeader.Size = new System.Drawing.Size(498, 16);
            this.lblCtHeader.Text = "CT Caption";
            this.lblCtHeader.ParentChanged += new System.EventHandler(this.lblCtHeader_ParentChanged);
            // 
            // lblSN
            // 
            this.lblSN.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.lblSN.Location = new System.Drawing.Point(26, 278);
            this.lblSN.Name = "lblSN";
            this.lblSN.Size = new System.Drawing.Size(285, 26);
            this.lblSN.Text = "Serial Number";
            this.lblSN.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtSN
            // 
            this.txtSN.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.txtSN.Location = new System.Drawing.Point(317, 278);
            this.txtSN.Name = "txtSN";
            this.txtSN.Size = new System.Drawing.Size(242, 29);
            this.txtSN.TabIndex = 11;
            this.txtSN.TextChanged += new System.EventHandler(this.OnSNTextChanged);
            this.txtSN.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnSNKeyPress);
            // 
            // SetUpBenchTopCtTest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Controls.Add(this.txtSN);
            this.Controls.Add(this.lblSN);
            this.Controls.Add(this.lblCtHeader);
            this.Controls.Add(this.txtDriveCurrent);
            this.Controls.Add(this.lblCtCaption);
            this.Controls.Add(this.cboCt);
            this.Controls.Add(this.lblCt);
            this.Controls.Add(this.cboMaxBurden);
            this.Controls.Add(this.lblMaxBurden);
            this.Controls.Add(this.cboDriveWraps);
            this.Controls.Add(this.lblDriveWraps);
            this.Controls.Add(this.lblDriveCurrent);
            this.Name = "SetUpBenchTopCtTest";
            this.Text = "Set Up Bench-Top CT Test";
            this.Load += new System.EventHandler(this.SetUpBenchTopCT_load);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Selected CT key, resolved through m_ctDbkList; DatabaseKey.Empty is passed as the
        /// default for GetSelectedValue.
        /// </summary>
        DatabaseKey Ct
        {
            get
            {
                return m_ctDbkList.GetSelectedValue(cboCt, DatabaseKey.Empty);
            }
            set
            {
                m_ctDbkList.SetSelectedValue(cboCt, value);
            }
        }

        float DriveCurrent
        {
            get
            {
                // Reads the text box on each access, so it reflects partly typed input until
                // LostFocus clamps it.
                return ConvertString.ToSingle(txtDriveCurrent.Text, 0.0f);
            }
            set
            {
                txtDriveCurrent.Text = value.ToString();
            }
        }

        float MaxBurden
        {
            get
            {
                // When metering is not autoranging, 0 is returned whatever the combo box shows;
                // the combo box is hidden in that case (see the constructor).
                if (Configuration.MeteringType == Program.MeteringType.Autoranging)
                {
                    return SpecialLists.CtMaxBurdenOptions.GetSelectedValue(cboMaxBurden, 1.0f);
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                // The setter writes to the combo box even when it is hidden, for example when a CT
                // selection loads its burden class.
                SpecialLists.CtMaxBurdenOptions.SetSelectedValue(cboMaxBurden, value);
            }
        }

        int DriveWraps
        {
            get
            {
                // Only the setter clamps; a value typed into the editable combo box is returned
                // without range checking.
                return ConvertString.ToInt32(cboDriveWraps.Text, 1);
            }
            set
            {
                // Clamps to 1..MAX_DRIVE_WRAPS, so 7 becomes "4" and 0 becomes "1".
                cboDriveWraps.Text = Utility.Calculation.GetValueInRange<int>(value, 1, MAX_DRIVE_WRAPS).ToString();
            }
        }

        public SetUpBenchTopCtTest()
            : base(Strings.SetUpBenchTopCTTest, DataDll.TORDENIA_IsSmallScreen())
        {
            InitializeComponent();
            
            lblDriveCurrent.Text = Strings.DriveCurrent;
            lblDriveWraps.Text   = Strings.Turns;
            lblMaxBurden.Text    = Strings.MaxBurden;
            lblCt.Text           = Strings.CT;
            lblCtCaption.Text    = Strings.CTBenchTopTesting;
            lblCtHeader.Text     = Strings.CTCaption;
            lblSN.Text           = Strings.MfgSN;
            
            // The max burden controls are shown only for autoranging metering, which matches the
            // MaxBurden getter returning 0 otherwise.
            cboMaxBurden.Visible = lblMaxBurden.Visible = (Configuration.MeteringType == Program.MeteringType.Autoranging);

            // These edit boxes must contain real numbers at all times
            NumericOnlyTextBoxes = new Control[] { cboDriveWraps, txtDriveCurrent, cboMaxBurden };
            
            // Captured once here; txtDriveCurrent_LostFocus clamps the drive current against it.
            m_maxAmps = DataAcquisition.GetWfgMaxAmps(true);
            SoftKeyPanel sk = this.SoftKeys;
            // Soft keys are created before the combo boxes are filled, because a CT selection
            // change calls UpdateFieldColorAndSoftKey, which enables or disables SK_START.
            sk.CreateKey(0, SK_EDITCT, Strings.EditCT, Keys.F4, skEditCT_Press);
            sk.CreateKey(0, SK_START,  Strings.Start,  Keys.F6, skStart_Press);
            // Setting the default drive current below raises TextChanged, and with the serial
            // number empty that leaves Start disabled.
            txtSN.Text = "";
            // Fill all Combo Boxes
            FillAllComboBoxes();
            //fill the Current text box with a default value
            DriveCurrent = 5.0f;
        }

        #region IWfgStarter Members

        /// <summary>Gets the error message</summary>
        public string StartupErrorText
        {
            get
            {
                return m_wfgStartupErrorText;
            }
        }

        /// <summary>Gets the TestMode</summary>
        public TestConst.TransformerTestMode TestMode
        {
            get
            {
                return TestConst.TransformerTestMode.BurdenPlusRatio;
            }
        }

        /// <summary>Gets the configuration for the next test</summary>
        /// <returns>The configuration as <c ref="WfgConfig">WfgConfig</c>
        /// or <b>null</b> if there are no more</returns>
        public WfgConfig GetNextTestConfig()
        {
            // m_needsToTest is never set to false in this form, so each call while it is true
            // replaces m_currentWfgConfig with a new config.
            if (!m_needsToTest)
            {
                //We are finished with the test
                return null;
            }

            return SetUpCurrentWfgConfig();
        }


        /// <summary>Gets a unique power PairList for the current test</summary>
        /// <returns>Power pair list</returns>
        public MeasurementPairList GetCurrentTestPowerPairList()
        {
            // Figure out what CT we are testing and be nice and smart about what we generate
            ServiceType serviceType = Program.Current.ServiceType;

            try
            {
                // Alternate pairs are derived from the service type's defined pairs for SVSI on
                // phase "a"; any exception falls back to the defined list unchanged.
                return serviceType.GenerateAlternatePowerPairsFromSVSI(
                    MeasurementPairList.PairId.SVSI,
                    serviceType.DefinedPowerPairs,
                    new PhaseCollection("a"));
            }
            catch
            {
                // Something went wrong creating alternate power pairs, use default power pair list
                return serviceType.DefinedPowerPairs;
            }
        }

        /// <summary>Gets an array of labels for missing test voltages</summary>
        /// <param name="cfg">Configuration</param>
        /// <returns>String of the voltages expected, but not present</returns>
		public string GetMissingVoltagePhaseString(WfgConfig cfg)
		{
            ServiceType serviceType = Program.Current.ServiceType;
            string result = null;
			// The check runs only when the config generates no voltage; otherwise the result stays
			// null.
			if (!cfg.GeneratesVoltage)
			{
                // No voltage outputs from the standard, make sure no voltage on inputs
                double[] volts, underrange;
                // Samples the live inputs; volts is later indexed by each ADB entry's Index.
                DataAcquisition.TestforValidSignals(out volts, out underrange, false);
                string missing = "";
                double threshold = TestConst.STANDARD_METER_VOLTAGES[0];

                MeasurementPairList ppl = GetCurrentTestPowerPairList();

                // Gather up all the input labels in one list
			    List<InputLabel> inputLabels = new List<InputLabel>(ppl.Count * 2);
                // Both voltage and current labels of every pair are collected, skipping empty
                // ones, so the same label can appear more than once.
                foreach (PowerPair pair in ppl.Items)
                {
                    InputLabel[] labelArray = new InputLabel[] { pair.VoltageLabel, pair.CurrentLabel };
                    foreach (InputLabel label in labelArray)
                    {
                        if (!label.IsEmpty)
                        {
                            inputLabels.Add(label);
                        }
                    }
                }

                // Examine each voltage to figure out which ones are lit up
                foreach (InputLabel label in inputLabels)
                {
                    AdbEntry adbEntry = serviceType.GetAdbForMeasurement(label);
                    // The third character of the ADB base label, or of the label's Canon when
                    // there is no ADB entry, identifies the phase that gets reported.
                    char baseChar = (adbEntry != null) ? adbEntry.BaseLabel[2] : label.Canon[2];
                    // Any label without an ADB entry is reported as missing, whether it is a
                    // voltage or a current.
                    if (adbEntry == null)
                    {
                        // No adb entry for this label, add it to the list
                        missing += baseChar;
                    }
                    else
                    {
                        int index = adbEntry.Index;
                        double inVolts = volts[index];
                        char firstChar = label.Canon[0];
                        char secondChar = label.Canon[1];
                        // A label whose Canon is, for example, "SVa" and reads below the first
                        // standard meter voltage adds 'a'; current labels with an ADB entry are
                        // never reported.
                        if ((firstChar == 'S') && (secondChar == 'V') && (inVolts < threshold))
                        {
                            // Is a voltage signal and is below threshold
                            missing += baseChar;
                        }
                    }
                }

                // Characters are appended without removing duplicates and then upper-cased, so
                // "ab" becomes "AB"; an empty result turns into null.
                if (missing.Length > 0)
                {
                    result = missing.ToUpper();
                }
            }
            return result;
        }


        /// <summary>Gets the output signals that are mis-wired based on the current config</summary>
        /// <param name="cfg">Current WFG configuration</param>
        /// <returns>A string for the current error</returns>
        /// <remarks>May return <b>null</b> if no error exists</remarks>
        public string GetUnexpectedSignalString(WfgConfig cfg)
        {
            // The load box checks the wiring against the outputs this config drives; the returned
            // status is compared with CheckWiringStatusCode values.
            int status = DataDll.TORDENIA_LoadBoxCheckConnections(cfg.GeneratesVoltage, cfg.GeneratesCurrent);
            switch (status)
            {
                case (int)DataAcquisition.CheckWiringStatusCode.Pass:
                    // All is well
                    return null;

                case (int)DataAcquisition.CheckWiringStatusCode.VIncorrectlyWired:
                    // Voltages are incorrectly wired
                    return Strings.Voltage;

                case (int)DataAcquisition.CheckWiringStatusCode.IIncorrectlyWired:
                    // Currents are incorrectly wired
                    return Strings.Current;
                
                case (int)DataAcquisition.CheckWiringStatusCode.VIIncorrectlyWired:
                    // Both voltages and currents are incorrectly wired
                    return String.Format("{0} {1} {2}", Strings.Voltage, Strings.And, Strings.Current);
                
                // A status not listed above is reported as the generic signal text rather than as
                // null.
                default:
                    // Hmmm - something is wrong, assume both are wired wrong
                    return Strings.Signal;
            }
        }

        /// <summary>Sets up the WFG for testing</summary>
        /// <param name="lblWfgStatus">Status label</param>
        /// <param name="progressWfgStatus">Progress bar</param>
        /// <param name="warnUser">Tells whether to warn user</param>
        /// <returns>Error code (0 = success)</returns>
        public uint SetUpWfg(Label lblWfgStatus, ProgressBar progressWfgStatus, bool warnUser)
        {
            uint errorCode = 0;
            bool errorCodeRead = false;

            try
            {
                //Begin Test on the MFG TestData Collection. 
                Program.TestData.BeginTest();
                
                // Sizes the progress bar. For example, warm-up 10 s and stabilization 5 s give
                // 1.2*10 + 5 + 3 = 20; warm-up 2 s and stabilization 1 s give 6.4, truncated to 6
                // and then raised to the minimum of 10.
                double startupSeconds = 1.2 * m_currentWfgConfig.MeterWarmupSeconds + m_currentWfgConfig.SystemStabilizationSeconds + 3.0;
                int istartupSeconds = (int)startupSeconds;

                // Update the status display
                lblWfgStatus.Text = Strings.PreparingWFG;
                lblWfgStatus.Visible = true;
                progressWfgStatus.Minimum = 0;
                progressWfgStatus.Maximum = Math.Max(istartupSeconds, 10);
                progressWfgStatus.Value = 0;
                progressWfgStatus.Visible = true;

                SystemTime.GetLocalTime();

                m_wfgStartupErrorText = String.Empty;
                // A new session is created for each start; assigning ActiveConfig hands the config
                // to the session, and the loop below waits while the config reports IsStarting.
                Program.WfgSession = new WfgSession();
                Program.WfgSession.ActiveConfig = m_currentWfgConfig;
                int countdown = 0;
                DataAcquisition.WfgStatusCode lastCode = DataAcquisition.WfgStatusCode.Ready;
				while(m_currentWfgConfig.IsStarting) 
				{
					DataAcquisition.WfgStatusCode code = DataAcquisition.WfgStatus;										
					// The status label is rewritten only when the code changes, which avoids
					// repainting it on every 100 ms poll.
					if (code != lastCode)
                    {
	                    lastCode = code; 
                        lblWfgStatus.Text = GetWfgStatusString(code);
        	            lblWfgStatus.Update();
					}
                    // Ten polls of 100 ms each advance the bar once per second; the modulo wraps
                    // it back to 0 when it reaches Maximum instead of overflowing.
                    countdown = (countdown + 1) % 10;
                    if (countdown == 0)
                    {
                        // Update the bar - once per second
                        progressWfgStatus.Value = (progressWfgStatus.Value + 1) % progressWfgStatus.Maximum;
                        progressWfgStatus.Update();
                    }
                    Thread.Sleep(100);
				}

                SystemTime.GetLocalTime();
                // errorCodeRead marks that the start-up result is known, so the outer catch will
                // not overwrite it.
                errorCode = m_currentWfgConfig.StartupErrorCode;
                errorCodeRead = true;
                if (errorCode != 0)
                {
                    // Something went wrong starting the WFG
                    try
                    {
                        // Clearing ActiveConfig stops the generator; an ApplicationException here
                        // is ignored because the session may already have shut it down.
                        Program.WfgSession.ActiveConfig = null;
                    }
                    catch (ApplicationException)
                    {
                        // Stopping the WFG, need to ignore errors (already cleaned up)
                    } // end catch
                    m_wfgStartupErrorText = m_currentWfgConfig.StartupErrorText;
                    if (warnUser)
                    {
                        using (PromptForm prompt = new PromptForm("Load Box Failed", PromptForm.PromptResult.Cancel, DataDll.TORDENIA_IsSmallScreen()))
                        {
                            prompt.Message = String.Format(m_wfgStartupErrorText, new object[] { });
                            prompt.Options = new PromptForm.PromptOption[] {
                                new PromptForm.PromptOption(Keys.F1, "Cancel", null, PromptForm.PromptResult.Cancel, false)
                            };
                            prompt.ShowDialog();
                        }
                    }
                    // The outer catch receives this exception, but because errorCodeRead is
                    // already true, the start-up error code and text are returned unchanged.
                    throw new ApplicationException(m_wfgStartupErrorText);
                }

                try
                {
                    //Start Energy Pulse Counting using the IR eye file
                    int numPulsesMax;
                    float kh;
                    int meterFormSiseCount;
                    double[] dTruePower = new double[4];
                    double[] dAppPower = new double[4];
                    double[] dReactivePower = new double[4];
                    double[] dDuplicateTruePower = new double[4];
                    double[] dDuplicateAppPower = new double[4];
                    double[] dDuplicateReactivePower = new double[4];
                    double[] dDMDRaw = new double[4];
                    double[] dDuplicateDMDRaw = new double[4];
                    // Meter pulse data (kh) and test power readings feed the energy-pulse timing
                    // estimate below.
                    DataDll.TORDENIA_GetMeterPulses(out numPulsesMax, out kh, out meterFormSiseCount);
                    DataDll.TORDENIA_GetTestPowerData(dTruePower, dAppPower, dReactivePower,
                        dDuplicateTruePower, dDuplicateAppPower, dDuplicateReactivePower,
                        dDMDRaw, dDuplicateDMDRaw);

                    // Can only find energy pulses for the CT test
                    SiteTestSetupInfo siteTestSetupCopy = Program.EditedSiteTestSetup;
                    // The measured quantity is chosen by the site test setup from the duplicate
                    // apparent and reactive power and the raw demand value at index 3.
                    double calcPower = siteTestSetupCopy.GetMeasuredQuantity(dDuplicateAppPower[3], dDuplicateReactivePower[3], dDMDRaw[3]);
                    double ctRatio = calcPower / kh;
                    float kt = Program.Current.Site.Kt;
                    // ct is kt divided by calcPower/kh, truncated toward zero.
                    double ct =(int)(kt / ctRatio);
                    double ctMinSeconds = 2 * ct;
                    // For example, ct 3, TestSeconds 30 and TestRevs 5 give min(30, 15) = 15; that
                    // is above 2*ct = 6, already whole and at least 10, so iSeconds is 15.
                    double seconds = Math.Min(siteTestSetupCopy.TestSeconds, siteTestSetupCopy.TestRevs * ct);
                    if (seconds < ctMinSeconds) seconds = ctMinSeconds;
                    int iSeconds = (int)seconds;
                    if (seconds > iSeconds) iSeconds++;
                    if (iSeconds < 10) iSeconds = 10;
                }
                catch (ApplicationException)
                {
                    // Continue without precomputing startup energy pulse detection seconds
                } // end catch
            }
            catch (Exception ex)
            {
                // A failure before the start-up code was read is reported as a failed start.
                if (!errorCodeRead)
                {
                    // Only failures raised before the start-up code was read are turned into
                    // WFG_BIT_ERROR_FLAG with the exception's message.
                    m_wfgStartupErrorText = ex.Message;
                    errorCode = WfgConfig.WFG_BIT_ERROR_FLAG;
                }
            } // end catch

            return errorCode;
        }

        /// <summary>Turns off the WFG</summary>
        /// <returns>True if successful, false if not</returns>
        public bool StopWfg()
        {
            try
            {
                // If clearing ActiveConfig throws, m_currentWfgConfig is left set and false is
                // returned.
                Program.WfgSession.ActiveConfig = null;
                m_currentWfgConfig = null;
                return true;
            }
            catch (ApplicationException)
            {
                // Most likely the WFG is already off because of a comm error, clean up
                return false;
            }
        }

        #endregion


        #region Private functions

        void SetUpBenchTopCT_load(object sender, EventArgs e)
        {
            // Clear the Serial Number TextBox
            txtSN.Text = "";
            // The serial number is empty at load, so Start begins disabled and the serial number
            // field begins highlighted.
            UpdateFieldColorAndSoftKey(false);
        }

        /// <summary>Fills all of the Combo Boxes on the form</summary>
        void FillAllComboBoxes()
        {
            // Max Burden
            SpecialLists.CtMaxBurdenOptions.FillComboBox(cboMaxBurden);
            
            // Combo Box for Number of CT Probe Wraps
            FillBurdenOptionsComboBox();
            
            //Fill combo box for Drive Wraps
            FillDriveWrapsComboBox();


            // Fill the CT Combo box and CT Caption
            FillCtComboBox();
        }

        /// <summary>Sets the caption of a label above a control, widens the label to fit</summary>
        /// <param name="ctrl">Control</param>
        /// <param name="lbl">Caption label above the control</param>
        /// <param name="caption">New caption text</param>
        void SetCaption(Control ctrl, Label lbl, string caption)
        {
            // The label is auto-sized first so that its new height is known before it is
            // positioned: with cboCt at Top 227 and a label height of 16, the label goes to y =
            // 209, 2 pixels above the combo box and level with its left edge.
            lbl.Text = caption;
            Drawing.AutoSizeSingleLine(lbl);
            lbl.Location = new Point(ctrl.Left, ctrl.Top - (lbl.Height + 2));
        }

        void FillCtComboBox()
        {
            // The adapter is disposed in the finally block, so every call fetches a new one from
            // the database.
            m_ctTableAdapter = Program.Database.CtTableAdapter;
            try
            {
                // Set up the list of CTs
                m_ctDbkList = m_ctTableAdapter.GetCtList(true, false);

                // Monospace bold font for the caption
                System.Drawing.Font captionFont = new Font(FontFamily.GenericMonospace, 8, FontStyle.Bold);
                this.lblCtHeader.Font = captionFont;
                // The caption comes from the same adapter as the list, and the monospace font is
                // set before sizing so the measured height matches the font that is drawn.
                SetCaption(this.cboCt, this.lblCtHeader, m_ctTableAdapter.GetCtListCaption());
                m_ctDbkList.FillComboBox(this.cboCt);
            }
            finally
            {
                if (m_ctTableAdapter != null) m_ctTableAdapter.Dispose();
            } // end finally
        }

        /// <summary>
        /// These items are only suggestions; the combo box remains editable.
        /// </summary>
        void FillDriveWrapsComboBox()
        {
            // Show some basic choices here (this is combo box is editable)
            ComboBox.ObjectCollection drives = cboDriveWraps.Items;
            drives.Clear();
            for (int i = 1; i <= MAX_DRIVE_WRAPS; i++)
            {
                drives.Add(i.ToString());
            }
            // Selecting the first item makes DriveWraps read 1 until the user changes it.
            cboDriveWraps.SelectedIndex = 0;
        }

        void cboCt_SelectedIndexChanged(object sender, EventArgs e)
        {
            DatabaseKey key = Ct;
            // An empty key skips the lookup, but the Start key state is still updated below.
            if (!key.IsEmpty)
            {
                // Very important: we are not using a cached adapter here
                m_ctTableAdapter = Program.Database.CtTableAdapter;
                try
                {
                    PowerMasterDataSet.CTDataTable table = new PowerMasterDataSet.CTDataTable();
                    try
                    {
                        // Only the first matching row is used; its burden class replaces the
                        // user's max burden choice.
                        m_ctTableAdapter.FillByCtKey(table, key);
                        if (table.Rows.Count > 0)
                        {
                            PowerMasterDataSet.CTRow row = (PowerMasterDataSet.CTRow)table.Rows[0];
                            
                            // Selecting a CT causes a reset of the information we get back from user
                            MaxBurden = row.BurdenClass;
                        }
                    }
                    finally
                    {
                        if (table != null) table.Dispose();
                    } // end finally
                }
                finally
                {
                    if (m_ctTableAdapter != null) m_ctTableAdapter.Dispose();
                } // end finally
            }
            // The CT is changed, need to update the field colors and T/S key
            UpdateFieldColorAndSoftKey(CanEnableSoftKey());
        }

        /// <summary>
        /// Clamps to 0..m_maxAmps; with a limit of 20, an entry of 35 becomes 20 and -3 becomes 0.
        /// Writing the text raises TextChanged, which updates the Start key.
        /// </summary>
        void txtDriveCurrent_LostFocus(object sender, EventArgs e)
        {
            double drive = Utility.Calculation.GetValueInRange<double>((double)DriveCurrent, 0.0, m_maxAmps);
            DriveCurrent = (float)drive;
        }

        void skEditCT_Press(object sender, EventArgs e)
        {
            try
            {
                using (frmCtEditor ctDB = new frmCtEditor(Ct, true, null))
                {
                    DialogResult res = ctDB.ShowDialog();
                    // The list is rebuilt before the returned key is selected, so a CT just added
                    // in the editor can be found in cboCt.
                    if (ctDB.DatabaseChanged)
                    {
                        FillCtComboBox();
                    }
                    if (res == DialogResult.OK)
                    {
                        DatabaseKey key = ctDB.SelectedKey;
                        Ct = key;
                    }
                } // end using
            }
            catch
            {
                // Unexpected error, give up and go back as best we can
            } // end catch
        }

        WfgConfig SetUpCurrentWfgConfig()
        {
            ServiceType serviceType = Program.Current.ServiceType;
            // Each call creates a new config from the system frequency and meter warm-up settings
            // and the service type's file name.
            m_currentWfgConfig = new WfgConfig(Configuration.SystemFrequency,
                Configuration.MeterWarmupSeconds, 5,
                serviceType.FileName, false);
            
            double drive = Convert.ToDouble(txtDriveCurrent.Text);
            //getting data from the values
            bool level = (drive > 0);
            // A drive current of zero or less switches the Ia output off (level false) and sends 0
            // amps.
            if (!level) drive = 0;

            // Only phase Ia is configured; the value 0.0f is passed along with the drive current.
            m_currentWfgConfig.ConfigurePhase("Ia", level, (float)drive, 0.0f, null);
            return m_currentWfgConfig;
        }

        void skStart_Press(object sender, EventArgs e)
        {
            SiteTestSetupInfo siteTestSetupInfo = Program.EditedSiteTestSetup;
            // All settings are written into the shared EditedSiteTestSetup before the test starts;
            // SetUpWfg later reads TestSeconds and TestRevs from the same object.
            siteTestSetupInfo.UsingWFG = true;
            siteTestSetupInfo.CtTestMode = TestMode;
            float currentMaxBurden = MaxBurden;
            siteTestSetupInfo.MaxCtBurden = currentMaxBurden;

            // The field probe wrap count is fixed at 1, while the bench-top wrap count comes from
            // the Turns combo box.
            siteTestSetupInfo.NumOfCtProbeWraps = 1;
            siteTestSetupInfo.NumOfBenchTopCtProbeWraps = DriveWraps;


            // One pass through, only
            m_needsToTest = true;

            // Save all relevant info to the test session
            ComponentTestRecordInfo comp = Program.Current.Component;
            // A component record is created only if none exists yet; an existing one is reused and
            // its fields are overwritten.
            if (comp == null)
            {
                comp = ComponentTestRecordInfo.Create();
                comp.Created = DateTime.Now;
                Program.Current.Component = comp;
            }
            comp.ComponentKey = m_ctDbkList.GetSelectedValue(cboCt, DatabaseKey.Empty);
            comp.TestDate = DateTime.Now;
            comp.ComponentType = ComponentTestRecordInfo.CT;
            comp.CompCustSN = "";
            comp.CompSN = txtSN.Text;

            // This form is passed in as the IWfgStarter, so GetNextTestConfig, SetUpWfg and
            // StopWfg are the calls available to the test run.
            TestAutomation.RunBenchTopCtTest(this, Ct);

            //clear the component anyway
            Program.Current.Component = null;
        }

        /// <summary>Maps WFG status to a user-visible string</summary>
        /// <param name="code">Status code</param>
        /// <returns>A user-visible string</returns>
        /// <remarks>Default returns "???"</remarks>
        string GetWfgStatusString(DataAcquisition.WfgStatusCode code)
        {
            switch (code)
            {
                case DataAcquisition.WfgStatusCode.Coarse:
                    return Strings.MakingCoarseAdjustments;
                case DataAcquisition.WfgStatusCode.Fine:
                    return Strings.MakingFineAdjustments;
                case DataAcquisition.WfgStatusCode.MeterWarmup:
                    return Strings.AllowingSystemToWarmUp;
                case DataAcquisition.WfgStatusCode.SystemStabilization:
                    return Strings.AllowingSystemToStabilize;
                case DataAcquisition.WfgStatusCode.Ready:
                    return Strings.Ready;
                default:
                    return "???";
            }
        }

        bool CanEnableSoftKey()
        {
            // Both conditions must hold: serial number "123" with drive current "0" returns false,
            // and so does an empty serial number with drive current 5.
            if ((txtSN.Text.Length > 0) && (DriveCurrent > 0.0))
            {
                return true;
            }
            return false;
        }

        void cboTestMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateFieldColorAndSoftKey(CanEnableSoftKey());
        }

        /// <summary>Sets up the burden options combo box</summary>
        void FillBurdenOptionsComboBox()
        {
            // Could be the default probe or a new one ;-)
            SpecialLists.CtMaxBurdenOptions.FillComboBox(cboMaxBurden);
        }

        #endregion

        private void lblCtHeader_ParentChanged(object sender, EventArgs e)
        {

        }

        void OnSNTextChanged(object sender, EventArgs e)
        {
            UpdateFieldColorAndSoftKey(CanEnableSoftKey());
        }

        void UpdateFieldColorAndSoftKey(bool enabled)
        {
            // Only the serial number box is coloured, so it turns goldenrod even when the failing
            // condition is the drive current.
            txtSN.BackColor = enabled ? Color.White : Color.Goldenrod;
            SoftKeys.EnableKey(SK_START, enabled);
        }

        void OnSNKeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyPress fires before the typed character reaches Text, so this check sees the old
            // text; the TextChanged handler runs it again afterwards.
            UpdateFieldColorAndSoftKey(CanEnableSoftKey());
        }
	}
}
