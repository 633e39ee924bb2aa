/*
 * Runs a creep test screen: the user picks a meter form, plus a voltage on hardware that is not
 * four-series, presses Start, and the form then counts elapsed seconds until Done is pressed. The
 * constructor builds the soft keys and fills the form and voltage lists, and Load preselects a
 * form. skStart_Press applies the ZIF socket and, when DataDll reports the original model,
 * configures and starts the WFG before it starts the one-second timer. skNext_Press and the
 * Closing handler both stop the WFG with retries and clear the MTA. The adapter checkbox switches
 * the form list between z and non-z forms.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.IO;
using Renvaren.Controls.SmartGrid;

using Ui;
using Power = Product.DataAcquisition.Power;
using Product.LowLevel;

namespace Product.Forms
{
    public class frmCreepTest
    : FullScreenForm
    {
        /// <summary>
        /// SK_START and SK_NEXT are key ids and the 100-series values are their group ids for
        /// CreateKey; at any time only one of Start and Done is enabled.
        /// </summary>
        const int SK_START = 0;
        const int SK_NEXT = 1;
        const int SK_GROUP_START = 100;
        const int SK_GROUP_NEXT = 101;

        #region Variables

        private global::System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblElapsedTime;
        private System.Windows.Forms.Label lblTime;
        private System.Windows.Forms.Label lblForm;
        private System.Windows.Forms.ComboBox cboForm;
        private System.Windows.Forms.Label lblFormValue;
        private System.Windows.Forms.Timer tmrCreep;
        private System.Windows.Forms.ComboBox cboVoltage;
        private System.Windows.Forms.Label lblVoltage;
        private System.Windows.Forms.CheckBox chkUseAdapter;
        /// <summary>
        /// Guards Dispose so the cleanup and base.Dispose run only on the first call.
        /// </summary>
        private bool m_disposed = false;
        /// <summary>
        /// Holds the list loaded by the most recent FillMeterFormComboBox call; each refill
        /// replaces it.
        /// </summary>
        private DatabaseKeyList m_meterFormList = null;

        #endregion
        #region Dispose Code
        /// <summary>
        /// The finally block makes base.Dispose run even if disposing the components throws; the
        /// fields are nulled only when disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if ( !this.m_disposed )
            {
                try
                {
                    if ( disposing ) 
                    {
                        if( components != null ) 
                        {
                            components.Dispose();
                        }
                        m_meterFormList = null;
                        lblFormValue = null;
                        lblElapsedTime = null;
                        lblTime = null;
                        lblForm = null;
                        cboForm = null;
                        tmrCreep = null;
                        lblVoltage = null;
                        cboVoltage = null;
                        chkUseAdapter = null;
                    };
                    this.m_disposed = true;
                }
                finally
                {
                    base.Dispose( disposing );
                }
            }
        }
        #endregion
        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblElapsedTime = new System.Windows.Forms.Label();
            this.lblTime = new System.Windows.Forms.Label();
            this.lblForm = new System.Windows.Forms.Label();
            this.cboForm = new System.Windows.Forms.ComboBox();
            this.lblFormValue = new System.Windows.Forms.Label();
            this.tmrCreep = new System.Windows.Forms.Timer();
            this.cboVoltage = new System.Windows.Forms.ComboBox();
            this.lblVoltage = new System.Windows.Forms.Label();
            this.chkUseAdapter = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // lblElapsedTime
            // 
            this.lblElapsedTime.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold);
            this.lblElapsedTime.Location = new System.Drawing.Point(93, 279);
            this.lblElapsedTime.Name = "lblElapsedTime";
            this.lblElapsedTime.Size = new System.Drawing.Size(453, 29);
            this.lblElapsedTime.Text = "Elapsed Time";
            this.lblElapsedTime.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblTime
            // 
            this.lblTime.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.lblTime.Location = new System.Drawing.Point(93, 314);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(453, 29);
            this.lblTime.Text = "00:00:00";
            this.lblTime.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblForm
            // 
            this.lblForm.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold);
            this.lblForm.Location = new System.Drawing.Point(219, 155);
            this.lblForm.Name = "lblForm";
            this.lblForm.Size = new System.Drawing.Size(94, 29);
            this.lblForm.Text = "Form";
            this.lblForm.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cboForm
            // 
            this.cboForm.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.cboForm.Location = new System.Drawing.Point(407, 155);
            this.cboForm.Name = "cboForm";
            this.cboForm.Size = new System.Drawing.Size(76, 29);
            this.cboForm.TabIndex = 1;
            this.cboForm.SelectedIndexChanged += new EventHandler(this.OnMeterFormChange);
            // 
            // lblFormValue
            // 
            this.lblFormValue.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.lblFormValue.Location = new System.Drawing.Point(325, 155);
            this.lblFormValue.Name = "lblFormValue";
            this.lblFormValue.Size = new System.Drawing.Size(94, 29);
            this.lblFormValue.Text = "Form";
            // 
            // tmrCreep
            // 
            this.tmrCreep.Tick += new EventHandler(this.OnTimerTick);
            // 
            // cboVoltage
            // 
            this.cboVoltage.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.cboVoltage.Location = new System.Drawing.Point(219, 187);
            this.cboVoltage.Name = "cboVoltage";
            this.cboVoltage.Size = new System.Drawing.Size(104, 29);
            this.cboVoltage.TabIndex = 2;
            // 
            // lblVoltage
            // 
            this.lblVoltage.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.lblVoltage.Location = new System.Drawing.Point(348, 187);
            this.lblVoltage.Name = "lblVoltage";
            this.lblVoltage.Size = new System.Drawing.Size(94, 29);
            this.lblVoltage.Text = "V-N";
            // 
            // chkUseAdapter
            // 
            this.chkUseAdapter.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.chkUseAdapter.Location = new System.Drawing.Point(219, 120);
            this.chkUseAdapter.Name = "chkUseAdapter";
            this.chkUseAdapter.Size = new System.Drawing.Size(322, 29);
            this.chkUseAdapter.TabIndex = 0;
            this.chkUseAdapter.Text = "checkBox1";
            this.chkUseAdapter.CheckStateChanged += new EventHandler(this.chkUseAdapter_CheckStateChanged);
            // 
            // frmCreepTest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Controls.Add(this.chkUseAdapter);
            this.Controls.Add(this.lblVoltage);
            this.Controls.Add(this.cboVoltage);
            this.Controls.Add(this.lblFormValue);
            this.Controls.Add(this.cboForm);
            this.Controls.Add(this.lblForm);
            this.Controls.Add(this.lblTime);
            this.Controls.Add(this.lblElapsedTime);
            this.KeyPreview = true;
            this.Name = "frmCreepTest";
            this.Text = "Creep Test";
            this.Load += new EventHandler(this.frmTestMeter_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmTestMeter_Closing);
            this.ResumeLayout(false);
        }
        #endregion
        #region Public Properties
        /// <summary>
        /// The Start and Done handlers read the form through this property; after Start the combo
        /// is hidden but still holds the chosen text.
        /// </summary>
        public string MeterForm
        {
            get { return cboForm.Text; }
        }

        /// <summary>
        /// Writing Checked raises CheckStateChanged when the value changes, and that refills the
        /// meter form list.
        /// </summary>
        public bool UsingSocketAdapter
        {
            get { return chkUseAdapter.Checked; }
            set { chkUseAdapter.Checked = value; }
        }
        #endregion

        #region Construction

        /// <summary>
        /// InitializeComponent must run first, because everything below repositions or relabels the
        /// designer controls.
        /// </summary>
        public frmCreepTest() : base( Resources.Strings.CreepTest, DataDll.TORDENIA_IsSmallScreen() )
        {
            InitializeComponent();
            UsingSocketAdapter = false;
            if ( !DataDll.TORDENIA_IsFourSeries() )
            {
                chkUseAdapter.Visible = false;
            }
            chkUseAdapter.Text = Resources.Strings.UsingUniversalSocketAdapter;
 
            // The combo takes the exact bounds of lblFormValue, so after Start the label shows the
            // chosen form in the same spot where the combo was.
            cboForm.Width = lblFormValue.Width;
            cboForm.Height = lblFormValue.Height;
            cboForm.Left = lblFormValue.Left;
            cboForm.Top = lblFormValue.Top;
            cboForm.Visible = true;
            lblForm.Visible = true;
            lblElapsedTime.Visible = false;
            lblFormValue.Visible = false;
            lblTime.Text = "";
            NumericOnlyTextBoxes = new TextBox[] {};
            SoftKeyPanel softKeys = SoftKeys;
            // The key code depends on the small-screen check; Start and Done share a code, but
            // only one of them is enabled at a time.
            softKeys.CreateKey( SK_GROUP_START, SK_START, Resources.Strings.Start, (Keys)( DataDll.TORDENIA_IsSmallScreen() ? 115 : 117 ), new EventHandler(skStart_Press));
            softKeys.CreateKey( SK_GROUP_NEXT, SK_NEXT, Resources.Strings.Done,  (Keys)( DataDll.TORDENIA_IsSmallScreen() ? 115 : 117 ), new EventHandler(skNext_Press), NamedColors.SOFTKEY_LEGEND_BRIGHT_COLORS );
            // Done stays disabled until a run has started.
            softKeys.DisableKey( SK_NEXT );
            softKeys.EnableKey( SK_START );

            lblElapsedTime.Text = Resources.Strings.ElapsedTime;
            lblForm.Text = Resources.Strings.Form;
            // The checkbox is unchecked and cboForm.Text is still empty here, so only non-z forms
            // load and no trailing character is trimmed.
            FillMeterFormComboBox();
            FastLoad.FL_CreepTestVoltages( cboVoltage );
            FastLoad.SetSelection( cboVoltage, "120" );

            // The voltage is read only in the original-model branch of Start, so four-series units
            // hide its controls.
            if ( DataDll.TORDENIA_IsFourSeries() )
            {
                lblVoltage.Visible = false;
                cboVoltage.Visible = false;
            }

            // Runs last so that on small screens its layout overrides both the designer positions
            // and the combo placement above.
            AdjustForSmallScreen();
        }
        #endregion
        #region Form Event Handlers
/// <summary>
/// Prefers the site's form when a site with a service type is loaded; otherwise it uses the form
/// saved by the last Done press.
/// </summary>
private void frmTestMeter_Load(object sender, EventArgs e)
        {
            // use the test meter form that test results were last imported for
            SiteInfo siteInfo = Program.Current.Site;
            if ( siteInfo != null && siteInfo.ServiceType != null )
            {
                cboForm.Text = siteInfo.MeterForm;
            }
            else
            {
                cboForm.Text = Configuration.ComponentTestMeterForm;
            }
        }


        /// <summary>
        /// Centres each row on x = 240 and stacks the rows with 10-pixel gaps. With the designer
        /// sizes, the form row is 94 + 10 + 94 = 198 wide, so lblForm.Left = 240 − 99 = 141 and the
        /// value or combo starts at 245. The checkbox sits at top 60 and its bottom is 89, so the
        /// form row sits at 99.
        /// </summary>
        private void AdjustForSmallScreen()
        {
            if ( DataDll.TORDENIA_IsSmallScreen() )
            {
                Width = 480;
                const int Center = 240;
                Height = 272;
                int lightSpacing = 10;
                int width;

                width = chkUseAdapter.Width;
                chkUseAdapter.Left = Center - (width/2);
                chkUseAdapter.Top = 60;

                width = lblForm.Width + lightSpacing + lblFormValue.Width;
                lblForm.Left = Center - (width/2);
                lblForm.Top = chkUseAdapter.Bottom + lightSpacing;
                lblFormValue.Left = lblForm.Right + lightSpacing;
                lblFormValue.Top = chkUseAdapter.Bottom + lightSpacing;
                cboForm.Left = lblForm.Right + lightSpacing;
                
                cboForm.Top = chkUseAdapter.Bottom + lightSpacing;
                
                width = lblElapsedTime.Width;
                lblElapsedTime.Left = Center - (width/2);
                // A double gap separates the form row from the timer block.
                lblElapsedTime.Top = lblForm.Bottom + (2 * lightSpacing);

                width = lblTime.Width;
                lblTime.Left = Center - (width/2);
                lblTime.Top = lblElapsedTime.Bottom + lightSpacing;
            }
        }

        /// <summary>
        /// Keeps the user's choice across the z/non-z switch. For example, "2S" becomes "2Sz" when
        /// the adapter is checked. When it is unchecked, a non-empty text loses its last character,
        /// which undoes the added "z".
        /// </summary>
        private void FillMeterFormComboBox()
        {
            string lastMeterForm = cboForm.Text;
            TordeniaMeterServiceDefinitionTableAdapter.WhichMeterForms whichMeterForms
                = TordeniaMeterServiceDefinitionTableAdapter.WhichMeterForms.NON_Z_FORMS_ONLY;
            if ( UsingSocketAdapter )
            {
                whichMeterForms = TordeniaMeterServiceDefinitionTableAdapter.WhichMeterForms.Z_FORMS_ONLY;
                lastMeterForm += "z";            
            }
            else if ( lastMeterForm.Length > 0 )
            {
                lastMeterForm = lastMeterForm.Substring(0, lastMeterForm.Length-1 );
            }
            // The table adapter is disposed right after the query; only the returned list is kept.
            using ( TordeniaMeterServiceDefinitionTableAdapter meterServiceDefinitions = Program.Database.MeterServiceDefinitionTableAdapter )
            {
                m_meterFormList = meterServiceDefinitions.GetUniqueMeterFormList( true, whichMeterForms );
            }
            m_meterFormList.FillComboBox( cboForm );
            // Any exception from restoring the selection is swallowed, which leaves whatever
            // FillComboBox selected.
            try
            {
                cboForm.SelectedItem = lastMeterForm;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Walks the service type options in order and skips only the first auto-detect entry; a
        /// later one falls through to the match test. It returns the first option whose file name,
        /// without extension, is in services and for which DataDll reports a non-zero ZIF match for
        /// the form. It returns null when no option qualifies.
        /// </summary>
        String EditedServiceTypeListContaining( String meterForm, List<String> services )
        {
            Utility.StringAndValueList<String> serviceTypeOptionsList = SpecialLists.ServiceTypeOptions.List;

            bool gotAutoDetectFiles = false;
            foreach ( Utility.StringAndValueList<String>.Entry serviceTypeOption in serviceTypeOptionsList.Entries )
            {
                if ( !gotAutoDetectFiles && ServiceType.IsAutoDetectServiceTypeFile(serviceTypeOption.InternalValue) )
                {
                    gotAutoDetectFiles = true;
                }
                else if ( services.Contains( System.IO.Path.GetFileNameWithoutExtension( serviceTypeOption.InternalValue ) ) &&
                    DataDll.TORDENIA_HasZifMeterForm(meterForm, serviceTypeOption.InternalValue) != 0 )
                {
                    return serviceTypeOption.InternalValue;
                }
            }
            return null;
        }

        /// <summary>
        /// The metering type picks the table: watt-hour reads meter service definitions and
        /// anything else reads the IEC table. In both cases every row's FileName for the current
        /// form goes into services before the match.
        /// </summary>
        String ServiceTypeFileNameFromMeterForm()
        {
            List<String> services = new List<String>();
            if ( Configuration.MeteringType == Configuration.WHv_MeteringType_Values.wattHour )
            {
                using ( PowerMasterDataSet.MeterServiceDefinitionDataTable dataTable = new PowerMasterDataSet.MeterServiceDefinitionDataTable() )
                {
                    using ( TordeniaMeterServiceDefinitionTableAdapter adapter = Program.Database.MeterServiceDefinitionTableAdapter )
                    {
                        adapter.FillByMeterForm(dataTable, MeterForm);
                    }
                    foreach ( PowerMasterDataSet.MeterServiceDefinitionRow row in dataTable )
                    {
                        services.Add( row.FileName );
                    }
                    return EditedServiceTypeListContaining( MeterForm, services );
                }
            }
            else
            {
                using ( PowerMasterDataSet.IECMeterServiceDefinitionDataTable dataTable = new PowerMasterDataSet.IECMeterServiceDefinitionDataTable() )
                {
                    using ( TordeniaIECMeterServiceDefinitionTableAdapter adapter = Program.Database.IECMeterServiceDefinitionTableAdapter )
                    {
                        adapter.FillByMeterForm(dataTable, MeterForm);
                    }
                    foreach ( PowerMasterDataSet.IECMeterServiceDefinitionRow row in dataTable )
                    {
                        services.Add( row.FileName );
                    }
                    return EditedServiceTypeListContaining( MeterForm, services );
                }
            }
        }


/// <summary>
/// Loads the service type file and walks three phases. A phase whose setup has a non-zero voltage
/// gets the selected voltage and that setup's angle. Phases with no setup or with a zero voltage
/// keep the caller's defaults. For example, defaults {120,0,120}/{0,0,180} and three setups at
/// angles 0, 240 and 120 give {120,120,120}/{0,240,120}.
/// </summary>
private void SetActiveVoltagesAndPhases(string newServiceTypeFileName, float voltage, float[] volts, float[] angles)
        {
            ServiceType serviceType = new ServiceType();
            serviceType.Load(newServiceTypeFileName);
            System.Collections.Generic.List<ServiceType.LoadBoxPhaseSetup> setups = serviceType.LoadBoxPhaseSetups;
            int setupCount = setups.Count;
            for ( int phase = 0; phase < 3; ++phase )
            {
                char phaseCh = "abc"[phase];
                float voltsOutput;
                float angle;
                if ( phase < setupCount )
                {
                    ServiceType.LoadBoxPhaseSetup setup = setups[ phase ];
                    voltsOutput = setup.VoltageValue;
                    angle = setup.VoltageAngle;
                    float current = setup.CurrentValue;
                    float cangle = setup.CurrentAngle;
                }
                else
                {
                    voltsOutput = angle = 0.0f;
                }
                if ( voltsOutput != 0.0 )
                {
                    volts[ phase ] = voltage;
                    angles[ phase ] = angle;
                }
            }
        }


        private void skStart_Press(object sender, EventArgs e)
        {
            // set up wfg as in auto
            if(UsingSocketAdapter)
            {
                // The warning is shown before any hardware action, and only when the adapter is in
                // use.
                PromptForm.ExecuteMessagePrompt(Resources.Strings.WARNING, 
                    Resources.Strings.MakeSureAllVoltageAndCurrentCablesOnTheSocketAdapter, 
                    true, 
                    Resources.Strings.Continue, 
                    DataDll.TORDENIA_IsSmallScreen());
            }

            lblTime.Text = Resources.Strings.Start;
            
            // If the ZIF socket is open, the handler stops here with Start still enabled and
            // lblTime showing the Start text.
            if ( ZifSocket.ZifSocketOpen() )
            {
                return;
            }
            
            string serviceTypeFileName = null;
            string serviceType = null;
            // Only the original model resolves a service type; other hardware passes nulls to
            // ApplyZifSocket.
            if ( DataDll.TORDENIA_IsOriginalPowerMaster() )
            {
                serviceTypeFileName = ServiceTypeFileNameFromMeterForm();
                serviceType = SiteInfo.GetMeterServiceFromMeterAndFileName(MeterForm, serviceTypeFileName);
            }
            // When the socket cannot be applied, the current component is cleared and no run
            // starts.
            if ( false == ZifSocket.ApplyZifSocket( MeterForm, serviceTypeFileName, serviceType, true ) )
            {
                Program.Current.Component = null;
                return;
            }
            if ( DataDll.TORDENIA_IsFourSeries() )
            {       // enter another round of set/clear since set one round at a time is not dealing with the 4-series grounding quirk
                // A zero result aborts before the timer starts.
                if ( 0 == DataDll.TORDENIA_WFGSetMTAToMeterForm( MeterForm, null, null, Configuration.ZifPickup, true ) )
                {
                    return;
                }
            }

            if ( DataDll.TORDENIA_IsOriginalPowerMaster() )
            {
                lblTime.Visible = true;
                lblTime.Text = Resources.Strings.StartingLoadBox;
                // Reuses the current component record or creates one, then stamps it for this run
                // as a meter test with the form as its customer serial.
                ComponentTestRecordInfo record = Program.Current.Component;
                if ( null == record )
                {
                    record = ComponentTestRecordInfo.Create();
                    record.Created = DateTime.Now;
                }
                record.TestDate = DateTime.Now;
                record.CompCustSN = MeterForm;
                record.Kt = 1.0f;
                record.CompSN = "";
                record.ComponentKey = DatabaseKey.Empty;
                record.ComponentType = ComponentTestRecordInfo.METER;
                record.ServiceTypeFileName = serviceTypeFileName;
                Program.Current.Component = record;

                Power power = new Power();
                short numHarmonics = 1;
                short[] harmonicIndexes = new short[] { 1 };
                ushort[] amplitudes = new ushort[] { 32000 };
                ushort[] phases = new ushort[1];

                // WFG should already know the correct frequency
                for ( short channel = 0; channel < 3; ++channel )
                {
                    // Each of the three channels gets the same single first-harmonic waveform with
                    // zero phase.
                    DataDll.TORDENIA_SetWfgWaveform(
                        channel,
                        numHarmonics,
                        harmonicIndexes,
                        amplitudes,
                        phases
                        );
                }
                // Config the voltages and phases
                float voltage = Convert.ToSingle( cboVoltage.Text );
                const int NumPhases = 3;
                // The defaults put the selected voltage on phases a and c, with c at 180 degrees
                // and b at zero; the service type can then override each phase.
                float[] volts = new float[NumPhases] { voltage, 0, voltage };
                float[] angles = new float[NumPhases] { 0, 0, 180 };
                SetActiveVoltagesAndPhases( serviceTypeFileName, voltage, volts, angles );

                const int NumStreams = 3;
                // These output arrays need one slot per stream.
                float[] diffs = new float[NumStreams];
                float[] thds = new float[NumStreams];

                bool worked = DataDll.TORDENIA_SetupWfg(
                    volts,
                    angles,
                    diffs, thds,
                    1,
                    1,
                    Configuration.SystemFrequency,
                    1,							// numHarmonics
                    null,						// PowerMaster stuff
                    false,						// no smooth transition needed
                    false,						// no block on transition done
                    true,						// set all streams with this command
                    Configuration.WfgTHDStabilizationThresholdInPercent
                    );

                DataDll.TORDENIA_WFGGetLastResult();
                // On failure it reports the error, clears the MTA by passing a null form and
                // returns with Start still enabled.
                if ( !worked )
                {
                    lblTime.Text = Resources.Strings.CommunicationFailure;
                    // clear this creep test
                    DataDll.TORDENIA_WFGSetMTAToMeterForm(
                        null,
                        null,
                        null,
                        Configuration.ZifPickup,
                        true
                        );
                    Program.Current.Component = null;
                    return;
                }
            }
                
            // The success path is shared by all hardware: 1000 ms ticks, the combo swapped for its
            // label and Start disabled in favour of Done.
            Program.Current.Component = null;
            lblFormValue.Text = MeterForm;
            tmrCreep.Interval = 1000;
            tmrCreep.Enabled = true;
            cboForm.Visible = false;
            lblElapsedTime.Visible = true;
            lblFormValue.Visible = true;
            lblTime.Visible = true;
            // Resetting the count after enabling the timer is fine, because Forms timer ticks run
            // on the UI thread only after this handler returns.
            elapsedTime = 0;
            SoftKeys.DisableKey(SK_START);
            SoftKeys.EnableKey(SK_NEXT, true);

        }

        /// <summary>
        /// Tries to stop the WFG up to five times and sleeps 50 ms after each failure, so it can
        /// take up to 250 ms. It carries on whether or not a stop succeeded.
        /// </summary>
        private void skNext_Press(object sender, EventArgs e)
        {
            // first stop the WFG
            if ( DataDll.TORDENIA_IsOriginalPowerMaster() )
            {
                for ( int retryCount = 5; 0 < retryCount; --retryCount )
                {
                    if ( DataDll.TORDENIA_StopWfg() )
                    {
                        break;
                    }
                    System.Threading.Thread.Sleep( 50 );
                }
            }

            // clear the MTA to the desired meter form, to ready the batch for the next ZIF socket change
            DataDll.TORDENIA_WFGSetMTAToMeterForm(
                null,
                null,
                null,
                Configuration.ZifPickup,
                true
            );

            tmrCreep.Enabled = false;
            // Saves the form, including any trailing "z", so the next Load uses it when no site
            // service type is set.
            Configuration.ComponentTestMeterForm = cboForm.Text;
            Configuration.Write();
            // Closing the form this way also raises the Closing handler, which repeats the stop
            // and clear.
            DialogResult = DialogResult.OK;
        }

        private void OnMeterFormChange(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Counts the seconds since the last successful Start.
        /// </summary>
        private int elapsedTime;
        private void OnTimerTick(object sender, EventArgs e)
        {
            elapsedTime++;
            TimeSpan ts = TimeSpan.FromSeconds(elapsedTime);
            // TimeSpan.Hours drops whole days, so 90061 s shows 01h:01m:01s, and 3725 s shows
            // 01h:02m:05s.
            string elapsedTimeString = String.Format("{0:D2}h:{1:D2}m:{2:D2}s", ts.Hours, ts.Minutes, ts.Seconds);

            lblTime.Text = Convert.ToString(elapsedTimeString);
        }

        /// <summary>
        /// Runs on every close, including after Done, and never cancels it. It uses the same WFG
        /// stop retries and MTA clear as Done, and also clears the current component and stops the
        /// timer.
        /// </summary>
        private void frmTestMeter_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // first stop the WFG
            if ( DataDll.TORDENIA_IsOriginalPowerMaster() )
            {
                for ( int retryCount = 5; 0 < retryCount; --retryCount )
                {
                    if ( DataDll.TORDENIA_StopWfg() )
                    {
                        break;
                    }
                    System.Threading.Thread.Sleep( 50 );
                }
            }

            // clear the MTA to the desired meter form, to ready the batch for the next ZIF socket change
            DataDll.TORDENIA_WFGSetMTAToMeterForm(
                null,
                null,
                null,
                Configuration.ZifPickup,
                true
            );
            Program.Current.Component = null;
            tmrCreep.Enabled = false;
        }

        /// <summary>
        /// Switching the adapter state reloads the list with z or non-z forms and carries the
        /// current choice across.
        /// </summary>
        private void chkUseAdapter_CheckStateChanged(object sender, EventArgs e)
        {
            FillMeterFormComboBox();
        }
        #endregion
    }
}
