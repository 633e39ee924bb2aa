/*
 * Shows a full-screen setup form for a CT boost test and also acts as the waveform-generator
 * starter that the testing code drives. The constructor and Load handler fill the form from the
 * current site, its CT records and its test setup. Phase soft keys switch which transformer's
 * specs are shown, and Start copies the chosen burden, probe wraps and drive-wrap count into the
 * edited site test setup and closes the form with OK. Only after Start does GetNextTestConfig
 * return a config: each call builds a fresh config from the drive current and the load-box phase
 * setup at m_testIndex and stores it. SetUpWfg then starts that stored config, polls it until it
 * has finished starting and returns its start-up error code, and StopWfg clears it again.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Security.Cryptography;


using Utility;
using Ui;
using WinApi;
using Product.LowLevel;
using Product.Resources;

namespace Product.Forms
{
    public class frmCtBoostTesting : Ui.FullScreenForm, IWfgStarter
    {
        /// <summary>
        /// Soft key ids passed to CreateKey in the constructor; each phase key exists only when
        /// that phase has a defined CT, while the Start key is always created.
        /// </summary>
        private const int SK_RESCAN = 1;
        private const int SK_PHASE_A = 2;
        private const int SK_PHASE_B = 3;
        private const int SK_PHASE_C = 4;
        private const int SK_START = 6;
        /// <summary>
        /// Upper bound for the drive-wraps combo: FillDriveWrapsComboBox lists 1 to this value, and
        /// the DriveWraps setter clamps to it.
        /// </summary>
        private const int MAX_DRIVE_WRAPS = 4;

        private bool m_disposed;
        /// <summary>
        /// Phase symbol of the last phase chosen in SelectPhase; it reaches lblTransformerPhase
        /// only when that phase's CT has a manufacturer.
        /// </summary>
        private string lbl;
        /// <summary>
        /// Reset to an empty string at the start of each SetUpWfg call, then filled with the
        /// config's start-up error text or the message of an exception thrown before the error code
        /// was read.
        /// </summary>
        private string m_wfgStartupErrorText;
        
        // Custom WFG setup to go along with the custom phase configs already setup by the external boost testing 
        // code.
        private WfgConfig m_currentWfgConfig;

        /// <summary>
        /// Determines whether we need to test (the Start button must've been pressed for this to be true)
        /// </summary>
        private bool m_needsToTest;

        /// <summary>
        /// What test index we're on.
        /// </summary>
        public int m_testIndex;

        /// <summary>
        /// The transformer test mode to use: ratio only, or burden and ratio.
        /// </summary>
        private TestConst.TransformerTestMode SelectedCtTestMode
        {
            // TransformerRated metering gives RatioOnly and every other type gives
            // BurdenPlusRatio; skStart_Press stores this mode and forces the maximum burden to 0
            // for RatioOnly, which matches the constructor hiding the burden combo in that case.
            get
            {
                if (Configuration.MeteringType == Program.MeteringType.TransformerRated)
                {
                    return TestConst.TransformerTestMode.RatioOnly;
                }
                else
                {
                    return TestConst.TransformerTestMode.BurdenPlusRatio;
                }
            }
        }

        private float SelectedMaxBurden
        {
            // 1.0 is the fallback that GetSelectedValue is given for this combo.
            get { return SpecialLists.CtMaxBurdenOptions.GetSelectedValue(cboMaxBurden, 1.0f); }
            set { SpecialLists.CtMaxBurdenOptions.SetSelectedValue(cboMaxBurden, value); }
        }

        private System.ComponentModel.IContainer components;
        private Label lblFormTitle;
        private ComboBox cboMaxBurden;
        private Label lblMaximumBurden;

        private Label lblTransformerSpecs;
        private Label lblManufacturer;
        private Label lblModel;
        private TextBox txtModel;
        private Label lblCatNum;
        private Label lblRatingFactor;
        private Label lblAccClass;
        private Label lblBurdenClass;
        private TextBox txtNameplateRatio;
        private Label lblNPR;
        private TextBox txtSerialNo;
        private Label lblSerialNo;
        private Label lblServiceType;
        private Label lblRatioToFive;
        private Label lblTransformerPhase;
        private TextBox txtBurdenClass;
        private TextBox txtAccuracyClass;
        private TextBox txtManufacturer;
        private TextBox txtCatalogNo;
        private TextBox txtRatingFactor;
        private TextBox txtServiceType;
        private CheckBox chkDoubleWrap;
        private TextBox txtDriveCurrent;
        private ComboBox cboDriveWraps;
        private Label lblDriveWraps;
        private Label lblDriveCurrent;

        /// <summary>
        /// The base form takes the CT testing title and the small-screen flag; the title label is
        /// then set twice below, and the later CTBoostTestSetup text is the one that remains.
        /// </summary>
        public frmCtBoostTesting()
            : base(Strings.CtTesting, DataDll.TORDENIA_IsSmallScreen())
        {
            InitializeComponent();

            NumericOnlyTextBoxes = new Control[] { txtRatingFactor, txtAccuracyClass, txtBurdenClass, txtNameplateRatio };

            lblFormTitle.Text = Strings.CtTestSetup;
            lblServiceType.Text = Strings.ServiceType;
            lblMaximumBurden.Text = Strings.MaximumBurden;
            lblTransformerSpecs.Text = Strings.TransformerSpecsForPhase;
            lblManufacturer.Text = Strings.Manufacturer;
            lblModel.Text = Strings.Model;
            lblCatNum.Text = Strings.CatalogNo;
            lblRatingFactor.Text = Strings.RatingFactor;
            lblAccClass.Text = Strings.AccuracyClass;
            lblBurdenClass.Text = Strings.BurdenClass;
            lblNPR.Text = Strings.NameplateRatio;
            // A divisor of 1 shows the ratio suffix built with 1 rather than 5, matching
            // SelectPhase, which divides the stored nameplate ratio by 5 in the same case.
            if (Configuration.NameplateRatioDivisor == 1)
            {
                lblRatioToFive.Text = string.Format(Strings.FormatRatio, "", 1);
            }
            else
            {
                lblRatioToFive.Text = string.Format(Strings.FormatRatio, "", 5);
            }
            lblSerialNo.Text = Strings.SerialNo;
            SoftKeyPanel skm = SoftKeys;
            char PHI = '\u03a6';
            
            // Make sure there are defined CT's. If not, don't add the softkey.
            Context cur = Program.Current;
            SiteInfo sii = cur.Site;
            ServiceType svct = cur.ServiceType;
            CtInfo[] cts = sii.CT;
            // A phase soft key is only added when the service type reports a defined CT for that
            // phase, so on a service with no phase C CT there is no F4 key and that phase cannot
            // be selected.
            if (svct.HasDefinedCt(cts[(int)TestConst.PowerPhase.A]))
            {
                skm.CreateKey(0, SK_PHASE_A, PHI + " " + Strings.PhaseASymbol,     Keys.F2, skPhaseA_Press);
            }
            if (svct.HasDefinedCt(cts[(int)TestConst.PowerPhase.B]))
            {
                skm.CreateKey(0, SK_PHASE_B, PHI + " " + Strings.PhaseBSymbol,     Keys.F3, skPhaseB_Press);
            }
            if (svct.HasDefinedCt(cts[(int)TestConst.PowerPhase.C]))
            {
                skm.CreateKey(0, SK_PHASE_C, PHI + " " + Strings.PhaseCSymbol,     Keys.F4, skPhaseC_Press);
            }
            skm.CreateKey(0, SK_START,   Strings.StartTest, Keys.F6,  skStart_Press, NamedColors.SOFTKEY_LEGEND_BRIGHT_COLORS);
            // Filling the wraps combo selects its first item, so DriveWraps starts at 1; the drive
            // current starts at 5.
            FillDriveWrapsComboBox();
            FillBurdenOptionsComboBox();
            //Initial drive current value:
            DriveCurrent = 5;

                        
            lblFormTitle.Text = Strings.CTBoostTestSetup;
            lblMaximumBurden.Text = Strings.MaximumBurden;
            lblTransformerSpecs.Text = Strings.TransformerSpecsForPhase;
            lblManufacturer.Text = Strings.Manufacturer;
            lblModel.Text = Strings.Model;
            lblCatNum.Text = Strings.CatalogNo;
            lblRatingFactor.Text = Strings.RatingFactor;
            lblAccClass.Text = Strings.AccuracyClass;
            lblBurdenClass.Text = Strings.BurdenClass;
            lblNPR.Text = Strings.NameplateRatio;
            lblSerialNo.Text = Strings.SerialNo;
            lblServiceType.Text = Strings.ServiceType;
            chkDoubleWrap.Text = Strings.DoubleWrapProbe;
            lblDriveWraps.Text = Strings.Turns;
            lblDriveCurrent.Text = Strings.DriveCurrent;

            // The burden combo is hidden for transformer-rated metering because that mode tests
            // ratio only and skStart_Press stores a burden of 0.
            if (Configuration.MeteringType == Program.MeteringType.TransformerRated)
            {
                cboMaxBurden.Visible = false;
                lblMaximumBurden.Visible = false;
            }
        }

        public float DriveCurrent
        {
            get
            {
                // Text that does not parse yields 0, and SetUpCurrentWfgConfig treats any value of
                // 0 or less as "generate no current".
                return Utility.ConvertString.ToSingle(txtDriveCurrent.Text, 0.0f);
            }
            set
            {
                txtDriveCurrent.Text = value.ToString();
            }
        }

        public int DriveWraps
        {
            get
            {
                // Parses whatever text the combo holds, since it is an editable drop-down, and
                // falls back to 1 when the text does not parse; only the setter clamps, so
                // assigning 7 shows 4 and assigning 0 shows 1.
                return Utility.ConvertString.ToInt32(cboDriveWraps.Text, 1);
            }
            set
            {
                cboDriveWraps.Text = Calculation.GetValueInRange(value, 1, MAX_DRIVE_WRAPS).ToString();
            }
        }

        #region IWfgStarter Members

        public string StartupErrorText
        {
            get { return m_wfgStartupErrorText; }
        }

        /// <summary>
        /// Always reports BurdenPlusRatio to the testing code, whatever SelectedCtTestMode gives.
        /// </summary>
        public TestConst.TransformerTestMode TestMode
        {
            get
            {
                return TestConst.TransformerTestMode.BurdenPlusRatio;
            }
        }

        /// <summary>
        /// Returns null until Start has set m_needsToTest, so closing the form any other way leaves
        /// the caller with no config; after that, each call builds and stores a new config for the
        /// current m_testIndex.
        /// </summary>
        public WfgConfig GetNextTestConfig()
        {
            if (!m_needsToTest)
            {
                return null;
            }

            return SetUpCurrentWfgConfig(m_testIndex);
        }

        /// <summary>
        /// Any exception while building the alternate pairs falls back to the service type's
        /// defined power pairs, so this always returns a list from the service type.
        /// </summary>
        public MeasurementPairList GetCurrentTestPowerPairList()
        {
            ServiceType st = Program.Current.ServiceType;

            try
            {
                return st.GenerateAlternatePowerPairsFromSVSI(MeasurementPairList.PairId.SVSI, st.DefinedPowerPairs, new PhaseCollection("a"));
            }
            catch
            {
                return st.DefinedPowerPairs;
            }
        }

        /// <summary>
        /// Check there's an SVS for each SVD. If not, we can't start the meter.
        /// </summary>
        public string GetMissingVoltagePhaseString(WfgConfig cfg)
        {

            // Returns null when the config generates its own voltage or when nothing is missing;
            // otherwise it returns the upper-cased phase characters found. A phase can appear more
            // than once, for example when both its voltage and current labels lack an ADB entry.
            ServiceType st = Program.Current.ServiceType;

            //If we are using the wfg to generate the voltage we don't have to check - and don't want to 
            string s = null;
            if (!cfg.GeneratesVoltage)
            {
                double[] dSVSigs, dSVDSigs;
                // Signal levels indexed by ADB index; only the SV signals are compared below.
                DataAcquisition.TestforValidSignals(out dSVSigs, out dSVDSigs, false);
                string missingPhases = "";
                // The first standard meter voltage is the threshold: an SV label whose signal is
                // below it counts as missing.
                double stdMtrVoltage = TestConst.STANDARD_METER_VOLTAGES[0];
                MeasurementPairList mpl = GetCurrentTestPowerPairList();
                ArrayList labels = new ArrayList(mpl.Count * 2);
                foreach (PowerPair pp in mpl.Items)
                {
                    InputLabel[] ppArray = { pp.VoltageLabel, pp.CurrentLabel };
                    foreach (InputLabel label in ppArray)
                    {
                        if (!label.IsEmpty)
                        {
                            labels.Add(label);
                        }
                    }
                }

                foreach (InputLabel label in labels)
                {
                    AdbEntry adb = st.GetAdbForMeasurement(label);
                    // The phase character is taken from the third character of the ADB base label
                    // when there is one, otherwise from the label's own canon; a label with no ADB
                    // entry is reported as missing without looking at any signal.
                    char phaseChar = (adb != null) ? adb.BaseLabel[2] : label.Canon[2];
                    if (adb == null)
                    {
                        missingPhases += phaseChar;
                        continue;
                    }

                    int adbIndex = adb.Index;

                    double svsSig = dSVSigs[adbIndex];

                    //Is ther a voltage that corresponds to the cur signal

                    char c1 = label.Canon[0];
                    char c2 = label.Canon[1];
                    if (c1 == 'S' && c2 == 'V' && svsSig < stdMtrVoltage)
                    {
                        missingPhases += phaseChar;
                    }
                }

                if (missingPhases.Length > 0)
                {
                    s = missingPhases.ToUpper();
                }
            }
            return s;
        }

        /// <summary>
        /// Checks the load box connections for the signals the configuration generates.
        /// </summary>
        public string GetUnexpectedSignalString(WfgConfig cfg)
        {
            // Okay and UndefinedPhase both give null, meaning nothing unexpected; a voltage
            // configuration error names the voltage, and any other result gives the generic signal
            // text.
            int connectedToLoadBox = DataDll.TORDENIA_LoadBoxCheckConnections(cfg.GeneratesVoltage, cfg.GeneratesCurrent);

            switch (connectedToLoadBox)
            {
                case (int) DataAcquisition.ConfigResult.Okay:
                    return null;

                case (int) DataAcquisition.ConfigResult.VoltageConfigError:
                    return Strings.Voltage;

                case (int) DataAcquisition.ConfigResult.UndefinedPhase:
                    return null;

                default:
                    return Strings.Signal;
            }
        }

        /// <summary>
        /// Starts the config stored by the last GetNextTestConfig call, so it must follow that
        /// call. It returns 0 on success and otherwise the config's start-up code, or the bit-error
        /// flag when something failed before that code was read.
        /// </summary>
        public uint SetUpWfg(Label lblWfgStatus, ProgressBar progressWfgStatus, bool warnUser)
        {
            uint errCode = 0;
            bool errCodeRead = false;

            //Generate current as well as voltage
            try
            {
                Program.TestData.BeginTest();

                // Time estimate in seconds: with 10 s warm-up and 5 s stabilisation, 1.2 × 10 + 5
                // + 3 = 20, giving a progress maximum of 20; the maximum is never below 10.
                double estTime = 1.2 * m_currentWfgConfig.MeterWarmupSeconds + m_currentWfgConfig.SystemStabilizationSeconds + 3;
                int wfgTimeout_ms = (int)estTime;
                lblWfgStatus.Text = Strings.PreparingWFG;
                lblWfgStatus.Visible = true;
                progressWfgStatus.Minimum = 0;
                progressWfgStatus.Maximum = System.Math.Max(wfgTimeout_ms, 10);
                progressWfgStatus.Value = 0;
                progressWfgStatus.Visible = true;

                SystemTime.GetLocalTime();
                m_wfgStartupErrorText = "";
                Program.WfgSession = new WfgSession();
                Program.WfgSession.ActiveConfig = m_currentWfgConfig;

                int counter = 0;
                DataAcquisition.WfgStatusCode wfgStatus = DataAcquisition.WfgStatusCode.Ready;

                // Polls every 100 ms until the config is no longer starting. The status label
                // changes only when the status code changes, and the progress bar advances one
                // step every 10 polls, about once a second, wrapping to 0 at its maximum. Update
                // repaints at once because this loop does not return to the message loop while it
                // sleeps.
                while (m_currentWfgConfig.IsStarting)
                {
                    DataAcquisition.WfgStatusCode newStatus = DataAcquisition.WfgStatus;
                    if (newStatus != wfgStatus)
                    {
                        wfgStatus = newStatus;
                        lblWfgStatus.Text = GetWfgStatusString(newStatus);
                        lblWfgStatus.Update();
                    }
                    counter = (counter + 1) % 10;
                    if (counter == 0)
                    {
                        progressWfgStatus.Value = (progressWfgStatus.Value + 1) % progressWfgStatus.Maximum;
                        progressWfgStatus.Update();
                    }
                    Thread.Sleep(100);
                }
                SystemTime.GetLocalTime();

                errCode = m_currentWfgConfig.StartupErrorCode;
                errCodeRead = true;
                // On a start-up error the active config is cleared (an ApplicationException there
                // is ignored), the user is optionally told, and an ApplicationException is thrown.
                // The outer catch sees errCodeRead set and so keeps the real error code as the
                // return value.
                if (errCode != 0)
                {
                    try
                    {
                        Program.WfgSession.ActiveConfig = null;
                    }
                    catch (System.ApplicationException) { }
                    m_wfgStartupErrorText = m_currentWfgConfig.StartupErrorText;
                    if (warnUser)
                    {
                        using (PromptForm prompt = new PromptForm("Load Box Failed", PromptForm.PromptResult.Cancel,
                            DataDll.TORDENIA_IsSmallScreen()))
                        {
                            prompt.Message = string.Format(m_wfgStartupErrorText);
                            prompt.Options = new PromptForm.PromptOption[]{
                            new PromptForm.PromptOption(Keys.F1, "Cancel", null, PromptForm.PromptResult.Cancel, false)};

                            prompt.ShowDialog();
                        }
                    }

                    throw new System.ApplicationException(m_wfgStartupErrorText);
                }
                // Works out a test duration from the meter pulses. If revs per second is 0.5 and
                // Kt is 3, seconds per rev truncate to 6 and the minimum is 12; with TestSeconds
                // 30 and TestRevs 3 this gives min(30, 18) = 18, rounded up to whole seconds and
                // kept at least 10. An ApplicationException here is swallowed and does not change
                // the returned code.
                try
                {
                    int pulses;
                    float kh;
                    int pulseDiv;
                    double[] angles = new double[4];
                    double[] amps = new double[4];
                    double[] mtrSVSig = new double[4];
                    double[] mtrSiSig = new double[4];
                    double[] mtrSVDSig = new double[4];
                    double[] mtrSSVDSig = new double[4];
                    double[] mtrSDSig = new double[4];
                    double[] mtrSSDSig = new double[4];

                    DataDll.TORDENIA_GetMeterPulses(out pulses, out kh, out pulseDiv);
                    DataDll.TORDENIA_GetTestPowerData(angles, amps, mtrSVSig, mtrSiSig, mtrSVDSig, mtrSSVDSig, mtrSDSig, mtrSSDSig);

                    SiteTestSetupInfo stsi = Program.EditedSiteTestSetup;

                    // Index 3 of each signal array is the value passed to the measured-quantity
                    // calculation.
                    double mtrPpRevsPerSec = stsi.GetMeasuredQuantity(mtrSVDSig[3], mtrSSVDSig[3], mtrSDSig[3]) / kh;
                    double ctOpSperRev = (int)(Program.Current.Site.Kt / mtrPpRevsPerSec);
                    double minSeconds = ctOpSperRev * 2.0;

                    double testSeconds = System.Math.Min(stsi.TestSeconds, stsi.TestRevs * ctOpSperRev);
                    if (testSeconds < minSeconds)
                    {
                        testSeconds = minSeconds;
                    }
                    int tSeconds = (int)testSeconds; if ((double)tSeconds < testSeconds) tSeconds++;
                    int adjustedSeconds = System.Math.Max(tSeconds, 10);
                }
                catch (System.ApplicationException) { }
            }
            catch (Exception ex)
            {
                // A failure before the start-up code was read is reported as a failed start.
                if (!errCodeRead)
                {
                    m_wfgStartupErrorText = ex.Message;
                    errCode = WfgConfig.WFG_BIT_ERROR_FLAG;
                }
            }
            return errCode;
        }

        /// <summary>
        /// Clears the session's active config and the stored config. If clearing throws an
        /// ApplicationException, it returns false and keeps the stored config, because the stored
        /// field is only cleared after the session call succeeds.
        /// </summary>
        public bool StopWfg()
        {
            try
            {
                Program.WfgSession.ActiveConfig = null;
                m_currentWfgConfig = null;
                return true;
            }
            catch (System.ApplicationException)
            {
                return false;
            }
        }

        #endregion

        /// <summary>
        /// Called only when the polled status code changes; codes not listed show as "???".
        /// </summary>
        private string GetWfgStatusString(DataAcquisition.WfgStatusCode code)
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
                
        /// <summary>
        /// Replaces m_currentWfgConfig on every call, and SetUpWfg reads that field, so the latest
        /// call decides what starts. A drive current of 0 or less, including text that does not
        /// parse, turns generation off and sends 0 amps; the current angle comes from the load-box
        /// phase setup at testIndex.
        /// </summary>
        private WfgConfig SetUpCurrentWfgConfig(int testIndex)
        {
            ServiceType svct = Program.Current.ServiceType;

            m_currentWfgConfig = new WfgConfig(Configuration.SystemFrequency, Configuration.MeterWarmupSeconds, 
                5, svct.FileName, false);

            double driveCurrent = DriveCurrent;
            bool bGenCurrents = driveCurrent > 0.0;
            if (!bGenCurrents)
            {
                driveCurrent = 0.0;
            }
            m_currentWfgConfig.ConfigurePhase("Ia", bGenCurrents, (float)driveCurrent, (float)svct.LoadBoxPhaseSetups[testIndex].CurrentAngle, null);
            
            return m_currentWfgConfig;
        }        

        /// <summary>
        /// Prefers the site's original test setup for the maximum burden, then the edited one, and
        /// uses 0.5 when neither exists; the service type text shows Unknown when there is no
        /// description. Phase A is selected first.
        /// </summary>
        private void frmCtBoostTesting_Load(object sender, EventArgs e)
        {
            SiteInfo site = Program.Current.Site;
            ServiceType svct = site.ServiceType;

            string strSvct;
            if (svct != null && !string.IsNullOrEmpty(svct.Description))
            {
                strSvct = svct.Description;
            }
            else
            {
                strSvct = Strings.Unknown;
            }
            txtServiceType.Text = strSvct;

            // Load up the complete test setup info:
            SiteTestSetupInfo stsi = site.OriginalSiteTestSetup;
            if (stsi == null)
            {
                stsi = Program.EditedSiteTestSetup;
            }

            if (stsi != null)
            {
                SelectedMaxBurden = stsi.MaxCtBurden;
            }
            else
            {
                SelectedMaxBurden = 0.5f;
            }

            SelectPhase('A');
        }


        private void FillBurdenOptionsComboBox()
        {
            SpecialLists.CtMaxBurdenOptions.FillComboBox(cboMaxBurden);
        }

        /// <summary>
        /// Lower-case letters are accepted because the character is upper-cased first. If the
        /// chosen phase's CT has an empty manufacturer, no field is updated and the specs of the
        /// previously shown phase stay on screen. With a divisor of 1, a stored ratio of 400 is
        /// shown as 80.
        /// </summary>
        private void SelectPhase(char which)
        {
            which = char.ToUpper(which);
            int phaseIndex = 0;
            switch (which)
            {
            case 'A':
                phaseIndex=(int) TestConst.PowerPhase.A;
                lbl = Strings.PhaseASymbol;
                break;
            case 'B':
                phaseIndex=(int) TestConst.PowerPhase.B;
                lbl = Strings.PhaseBSymbol;
                break;
            case 'C':
                phaseIndex=(int) TestConst.PowerPhase.C;
                lbl = Strings.PhaseCSymbol;
                break;
            }

            CtInfo[] sci = Program.Current.Site.CT;
            if (sci[phaseIndex].Manufacturer != "")
            {
                txtManufacturer.Text = sci[phaseIndex].Manufacturer;
                txtModel.Text = sci[phaseIndex].Model;
                txtCatalogNo.Text = sci[phaseIndex].CatalogNumber;
                txtSerialNo.Text = sci[phaseIndex].SerialNo;
                txtAccuracyClass.Text = sci[phaseIndex].AccuracyClass.Name;
                txtBurdenClass.Text = sci[phaseIndex].BurdenClass.ToString();
                txtRatingFactor.Text = sci[phaseIndex].RatingFactor.ToString();
                float ratio = sci[phaseIndex].NameplateRatio;
                if (Configuration.NameplateRatioDivisor == 1)
                {
                    ratio /= 5f;
                }
                txtNameplateRatio.Text = ratio.ToString();
                lblTransformerPhase.Text = lbl;
            }
        }

        private void skPhaseA_Press(object sender, EventArgs e)
        {
            SelectPhase('A');
        }

        private void skPhaseB_Press(object sender, EventArgs e)
        {
            SelectPhase('B');
        }

        private void skPhaseC_Press(object sender, EventArgs e)
        {
            SelectPhase('C');
        }

        /// <summary>
        /// Called when the Start soft key is pressed, either with the keyboard or the touchscreen.
        /// Signals to the testing code that we can begin testing, and does this by setting m_needsToTest
        /// to true and closing the form.
        /// </summary>
        /// <remarks>This class uses the m_needsToTest flag to prevent testing in the event of a cancel or a close. No
        /// tests can be run if the form is closed in any way but by pressing this start button.
        /// </remarks>
        private void skStart_Press(object sender, EventArgs e)
        {
            SiteTestSetupInfo stsi = Program.EditedSiteTestSetup;
            
            stsi.UsingWFG = true;
            stsi.CtTestMode = SelectedCtTestMode;

            float maxBurden;
            if (SelectedCtTestMode == TestConst.TransformerTestMode.RatioOnly)
            {
                maxBurden = 0;
            }
            else
            {
                maxBurden = SelectedMaxBurden;
            }
            stsi.MaxCtBurden = maxBurden;

            // A checked double-wrap box stores 2 probe wraps, otherwise 1; the drive-wraps value
            // goes to the bench-top count unclamped.
            if (chkDoubleWrap.Checked == true) stsi.NumOfCtProbeWraps = 2;
            else stsi.NumOfCtProbeWraps = 1;

            stsi.NumOfBenchTopCtProbeWraps = DriveWraps;
            m_needsToTest = true;

            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Lists the strings 1 to MAX_DRIVE_WRAPS and selects the first, so the combo text is 1
        /// after filling.
        /// </summary>
        private void FillDriveWrapsComboBox()
        {
            // Fills the drive wraps combo:
            ComboBox.ObjectCollection itemsDW = this.cboDriveWraps.Items;

            itemsDW.Clear();
            for (int i = 1; i <= MAX_DRIVE_WRAPS; i++)
            {
                itemsDW.Add(i.ToString());
            }
            cboDriveWraps.SelectedIndex = 0;
        }
        
        private void txtDriveCurrent_LostFocus(object sender, EventArgs e)
        {
        }

        // IDisposable members.
        protected override void Dispose(bool disposing)
        {
            // The m_disposed guard makes repeated calls do nothing, including the base call;
            // base.Dispose sits in finally so it runs even if releasing the fields throws.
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
                        this.lblFormTitle = null;
                        this.cboMaxBurden = null;
                        this.lblMaximumBurden = null;

                        this.lblTransformerSpecs = null;
                        this.lblManufacturer = null;
                        this.lblModel = null;
                        this.txtModel = null;
                        this.lblCatNum = null;
                        this.lblRatingFactor = null;
                        this.lblAccClass = null;
                        this.lblBurdenClass = null;
                        this.txtNameplateRatio = null;
                        this.lblNPR = null;
                        this.txtSerialNo = null;
                        this.lblSerialNo = null;
                        this.lblServiceType = null;
                        this.lblRatioToFive = null;
                        this.lblTransformerPhase = null;
                        this.txtBurdenClass = null;
                        this.txtAccuracyClass = null;
                        this.txtManufacturer = null;
                        this.txtCatalogNo = null;
                        this.txtRatingFactor = null;
                        this.txtServiceType = null;

                        this.chkDoubleWrap = null;
                        this.txtDriveCurrent = null;
                        this.lblDriveWraps = null;
                        this.lblDriveCurrent = null;
                        this.cboDriveWraps = null;
                        m_currentWfgConfig = null;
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
        /// Designer layout. Most label texts set here are replaced by the localized strings in the
        /// constructor, the spec text boxes are read-only and skipped by Tab, and the Load handler
        /// that fills the form is attached here.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblFormTitle = new System.Windows.Forms.Label();
            this.cboMaxBurden = new System.Windows.Forms.ComboBox();
            this.lblMaximumBurden = new System.Windows.Forms.Label();
            this.lblTransformerSpecs = new System.Windows.Forms.Label();
            this.lblManufacturer = new System.Windows.Forms.Label();
            this.lblModel = new System.Windows.Forms.Label();
            this.txtModel = new System.Windows.Forms.TextBox();
            this.lblCatNum = new System.Windows.Forms.Label();
            this.lblRatingFactor = new System.Windows.Forms.Label();
            this.lblAccClass = new System.Windows.Forms.Label();
            this.lblBurdenClass = new System.Windows.Forms.Label();
            this.txtNameplateRatio = new System.Windows.Forms.TextBox();
            this.lblNPR = new System.Windows.Forms.Label();
            this.txtSerialNo = new System.Windows.Forms.TextBox();
            this.lblSerialNo = new System.Windows.Forms.Label();
            this.lblServiceType = new System.Windows.Forms.Label();
            this.lblRatioToFive = new System.Windows.Forms.Label();
            this.lblTransformerPhase = new System.Windows.Forms.Label();
            this.txtBurdenClass = new System.Windows.Forms.TextBox();
            this.txtAccuracyClass = new System.Windows.Forms.TextBox();
            this.txtManufacturer = new System.Windows.Forms.TextBox();
            this.txtCatalogNo = new System.Windows.Forms.TextBox();
            this.txtRatingFactor = new System.Windows.Forms.TextBox();
            this.txtServiceType = new System.Windows.Forms.TextBox();
            this.chkDoubleWrap = new System.Windows.Forms.CheckBox();
            this.txtDriveCurrent = new System.Windows.Forms.TextBox();
            this.cboDriveWraps = new System.Windows.Forms.ComboBox();
            this.lblDriveWraps = new System.Windows.Forms.Label();
            this.lblDriveCurrent = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblFormTitle
            // 
            this.lblFormTitle.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.lblFormTitle.Location = new System.Drawing.Point(148, 24);
            this.lblFormTitle.Name = "lblFormTitle";
            this.lblFormTitle.Size = new System.Drawing.Size(342, 36);
            this.lblFormTitle.Text = "CT Boost Test Setup";
            this.lblFormTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // cboMaxBurden
            // 
            this.cboMaxBurden.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.cboMaxBurden.Location = new System.Drawing.Point(190, 99);
            this.cboMaxBurden.Name = "cboMaxBurden";
            this.cboMaxBurden.Size = new System.Drawing.Size(140, 29);
            this.cboMaxBurden.TabIndex = 2;
            // 
            // lblMaximumBurden
            // 
            this.lblMaximumBurden.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.lblMaximumBurden.Location = new System.Drawing.Point(6, 100);
            this.lblMaximumBurden.Name = "lblMaximumBurden";
            this.lblMaximumBurden.Size = new System.Drawing.Size(178, 28);
            this.lblMaximumBurden.Text = "Maximum Burden";
            this.lblMaximumBurden.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblTransformerSpecs
            // 
            this.lblTransformerSpecs.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold);
            this.lblTransformerSpecs.Location = new System.Drawing.Point(30, 212);
            this.lblTransformerSpecs.Name = "lblTransformerSpecs";
            this.lblTransformerSpecs.Size = new System.Drawing.Size(426, 32);
            this.lblTransformerSpecs.Text = "Transformer Specs for Phase";
            this.lblTransformerSpecs.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblManufacturer
            // 
            this.lblManufacturer.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.lblManufacturer.Location = new System.Drawing.Point(9, 244);
            this.lblManufacturer.Name = "lblManufacturer";
            this.lblManufacturer.Size = new System.Drawing.Size(150, 28);
            this.lblManufacturer.Text = "Manufacturer";
            this.lblManufacturer.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblModel
            // 
            this.lblModel.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.lblModel.Location = new System.Drawing.Point(9, 281);
            this.lblModel.Name = "lblModel";
            this.lblModel.Size = new System.Drawing.Size(150, 26);
            this.lblModel.Text = "Model";
            this.lblModel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtModel
            // 
            this.txtModel.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.txtModel.Location = new System.Drawing.Point(165, 279);
            this.txtModel.Name = "txtModel";
            this.txtModel.ReadOnly = true;
            this.txtModel.Size = new System.Drawing.Size(176, 29);
            this.txtModel.TabIndex = 4;
            this.txtModel.TabStop = false;
            // 
            // lblCatNum
            // 
            this.lblCatNum.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.lblCatNum.Location = new System.Drawing.Point(9, 315);
            this.lblCatNum.Name = "lblCatNum";
            this.lblCatNum.Size = new System.Drawing.Size(150, 27);
            this.lblCatNum.Text = "Catalog #";
            this.lblCatNum.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblRatingFactor
            // 
            this.lblRatingFactor.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.lblRatingFactor.Location = new System.Drawing.Point(9, 385);
            this.lblRatingFactor.Name = "lblRatingFactor";
            this.lblRatingFactor.Size = new System.Drawing.Size(150, 28);
            this.lblRatingFactor.Text = "Rating Factor";
            this.lblRatingFactor.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblAccClass
            // 
            this.lblAccClass.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.lblAccClass.Location = new System.Drawing.Point(353, 279);
            this.lblAccClass.Name = "lblAccClass";
            this.lblAccClass.Size = new System.Drawing.Size(180, 29);
            this.lblAccClass.Text = "Accuracy Class";
            this.lblAccClass.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblBurdenClass
            // 
            this.lblBurdenClass.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.lblBurdenClass.Location = new System.Drawing.Point(353, 317);
            this.lblBurdenClass.Name = "lblBurdenClass";
            this.lblBurdenClass.Size = new System.Drawing.Size(180, 26);
            this.lblBurdenClass.Text = "Burden Class";
            this.lblBurdenClass.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtNameplateRatio
            // 
            this.txtNameplateRatio.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.txtNameplateRatio.Location = new System.Drawing.Point(521, 384);
            this.txtNameplateRatio.Name = "txtNameplateRatio";
            this.txtNameplateRatio.ReadOnly = true;
            this.txtNameplateRatio.Size = new System.Drawing.Size(70, 29);
            this.txtNameplateRatio.TabIndex = 10;
            this.txtNameplateRatio.TabStop = false;
            // 
            // lblNPR
            // 
            this.lblNPR.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.lblNPR.Location = new System.Drawing.Point(353, 386);
            this.lblNPR.Name = "lblNPR";
            this.lblNPR.Size = new System.Drawing.Size(159, 27);
            this.lblNPR.Text = "Nameplate Ratio";
            this.lblNPR.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtSerialNo
            // 
            this.txtSerialNo.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.txtSerialNo.Location = new System.Drawing.Point(166, 349);
            this.txtSerialNo.Name = "txtSerialNo";
            this.txtSerialNo.ReadOnly = true;
            this.txtSerialNo.Size = new System.Drawing.Size(175, 29);
            this.txtSerialNo.TabIndex = 8;
            this.txtSerialNo.TabStop = false;
            // 
            // lblSerialNo
            // 
            this.lblSerialNo.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.lblSerialNo.Location = new System.Drawing.Point(9, 350);
            this.lblSerialNo.Name = "lblSerialNo";
            this.lblSerialNo.Size = new System.Drawing.Size(150, 27);
            this.lblSerialNo.Text = "Serial No";
            this.lblSerialNo.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblServiceType
            // 
            this.lblServiceType.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.lblServiceType.Location = new System.Drawing.Point(9, 63);
            this.lblServiceType.Name = "lblServiceType";
            this.lblServiceType.Size = new System.Drawing.Size(142, 28);
            this.lblServiceType.Text = "Service Type";
            this.lblServiceType.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblRatioToFive
            // 
            this.lblRatioToFive.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.lblRatioToFive.Location = new System.Drawing.Point(593, 386);
            this.lblRatioToFive.Name = "lblRatioToFive";
            this.lblRatioToFive.Size = new System.Drawing.Size(32, 29);
            this.lblRatioToFive.Text = ":5";
            // 
            // lblTransformerPhase
            // 
            this.lblTransformerPhase.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold);
            this.lblTransformerPhase.Location = new System.Drawing.Point(462, 212);
            this.lblTransformerPhase.Name = "lblTransformerPhase";
            this.lblTransformerPhase.Size = new System.Drawing.Size(88, 32);
            this.lblTransformerPhase.Text = "x";
            // 
            // txtBurdenClass
            // 
            this.txtBurdenClass.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.txtBurdenClass.Location = new System.Drawing.Point(539, 314);
            this.txtBurdenClass.Name = "txtBurdenClass";
            this.txtBurdenClass.ReadOnly = true;
            this.txtBurdenClass.Size = new System.Drawing.Size(86, 29);
            this.txtBurdenClass.TabIndex = 7;
            this.txtBurdenClass.TabStop = false;
            // 
            // txtAccuracyClass
            // 
            this.txtAccuracyClass.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.txtAccuracyClass.Location = new System.Drawing.Point(539, 279);
            this.txtAccuracyClass.Name = "txtAccuracyClass";
            this.txtAccuracyClass.ReadOnly = true;
            this.txtAccuracyClass.Size = new System.Drawing.Size(86, 29);
            this.txtAccuracyClass.TabIndex = 5;
            this.txtAccuracyClass.TabStop = false;
            // 
            // txtManufacturer
            // 
            this.txtManufacturer.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.txtManufacturer.Location = new System.Drawing.Point(165, 244);
            this.txtManufacturer.Name = "txtManufacturer";
            this.txtManufacturer.ReadOnly = true;
            this.txtManufacturer.Size = new System.Drawing.Size(460, 29);
            this.txtManufacturer.TabIndex = 3;
            this.txtManufacturer.TabStop = false;
            // 
            // txtCatalogNo
            // 
            this.txtCatalogNo.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.txtCatalogNo.Location = new System.Drawing.Point(165, 314);
            this.txtCatalogNo.Name = "txtCatalogNo";
            this.txtCatalogNo.ReadOnly = true;
            this.txtCatalogNo.Size = new System.Drawing.Size(176, 29);
            this.txtCatalogNo.TabIndex = 6;
            this.txtCatalogNo.TabStop = false;
            // 
            // txtRatingFactor
            // 
            this.txtRatingFactor.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.txtRatingFactor.Location = new System.Drawing.Point(166, 385);
            this.txtRatingFactor.Name = "txtRatingFactor";
            this.txtRatingFactor.ReadOnly = true;
            this.txtRatingFactor.Size = new System.Drawing.Size(69, 29);
            this.txtRatingFactor.TabIndex = 9;
            this.txtRatingFactor.TabStop = false;
            // 
            // txtServiceType
            // 
            this.txtServiceType.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.txtServiceType.Location = new System.Drawing.Point(161, 63);
            this.txtServiceType.Name = "txtServiceType";
            this.txtServiceType.ReadOnly = true;
            this.txtServiceType.Size = new System.Drawing.Size(460, 29);
            this.txtServiceType.TabIndex = 11;
            this.txtServiceType.TabStop = false;
            // 
            // chkDoubleWrap
            // 
            this.chkDoubleWrap.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.chkDoubleWrap.Location = new System.Drawing.Point(412, 99);
            this.chkDoubleWrap.Name = "chkDoubleWrap";
            this.chkDoubleWrap.Size = new System.Drawing.Size(209, 28);
            this.chkDoubleWrap.TabIndex = 1;
            this.chkDoubleWrap.Text = "Double Wrap Probe";
            // 
            // txtDriveCurrent
            // 
            this.txtDriveCurrent.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.txtDriveCurrent.Location = new System.Drawing.Point(190, 132);
            this.txtDriveCurrent.Name = "txtDriveCurrent";
            this.txtDriveCurrent.Size = new System.Drawing.Size(129, 29);
            this.txtDriveCurrent.TabIndex = 29;
            // 
            // cboDriveWraps
            // 
            this.cboDriveWraps.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cboDriveWraps.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.cboDriveWraps.Location = new System.Drawing.Point(489, 132);
            this.cboDriveWraps.Name = "cboDriveWraps";
            this.cboDriveWraps.Size = new System.Drawing.Size(129, 29);
            this.cboDriveWraps.TabIndex = 30;
            // 
            // lblDriveWraps
            // 
            this.lblDriveWraps.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.lblDriveWraps.Location = new System.Drawing.Point(364, 135);
            this.lblDriveWraps.Name = "lblDriveWraps";
            this.lblDriveWraps.Size = new System.Drawing.Size(119, 26);
            this.lblDriveWraps.Text = "Turns";
            this.lblDriveWraps.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblDriveCurrent
            // 
            this.lblDriveCurrent.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.lblDriveCurrent.Location = new System.Drawing.Point(40, 135);
            this.lblDriveCurrent.Name = "lblDriveCurrent";
            this.lblDriveCurrent.Size = new System.Drawing.Size(144, 20);
            this.lblDriveCurrent.Text = "Drive Current";
            this.lblDriveCurrent.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // frmCtBoostTesting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Controls.Add(this.txtDriveCurrent);
            this.Controls.Add(this.cboDriveWraps);
            this.Controls.Add(this.lblDriveWraps);
            this.Controls.Add(this.lblDriveCurrent);
            this.Controls.Add(this.chkDoubleWrap);
            this.Controls.Add(this.txtServiceType);
            this.Controls.Add(this.txtRatingFactor);
            this.Controls.Add(this.txtCatalogNo);
            this.Controls.Add(this.txtManufacturer);
            this.Controls.Add(this.txtAccuracyClass);
            this.Controls.Add(this.txtBurdenClass);
            this.Controls.Add(this.lblTransformerPhase);
            this.Controls.Add(this.lblRatioToFive);
            this.Controls.Add(this.lblServiceType);
            this.Controls.Add(this.txtSerialNo);
            this.Controls.Add(this.lblSerialNo);
            this.Controls.Add(this.txtNameplateRatio);
            this.Controls.Add(this.lblNPR);
            this.Controls.Add(this.lblBurdenClass);
            this.Controls.Add(this.lblAccClass);
            this.Controls.Add(this.lblRatingFactor);
            this.Controls.Add(this.lblCatNum);
            this.Controls.Add(this.txtModel);
            this.Controls.Add(this.lblModel);
            this.Controls.Add(this.lblManufacturer);
            this.Controls.Add(this.lblTransformerSpecs);
            this.Controls.Add(this.cboMaxBurden);
            this.Controls.Add(this.lblMaximumBurden);
            this.Controls.Add(this.lblFormTitle);
            this.KeyPreview = true;
            this.Name = "frmCtBoostTesting";
            this.Text = "frmCtBoostTesting";
            this.Load += new System.EventHandler(this.frmCtBoostTesting_Load);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
