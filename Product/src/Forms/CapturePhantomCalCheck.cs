/*
 * Runs a calibration-check sequence from a CSV test plan, drives the WFG for each test and shows
 * the results in three panels per page, with soft keys for retest, retest-all, paging and done.
 * The constructor counts the plan's rows and then parses them into parallel TestConfig and
 * TestResults arrays, both indexed by test number, and Form_Load clears every result and requests
 * the Start status. tmrDriver_Tick is the state machine: other code only writes
 * m_nextAcquisitionStatus, and each tick applies it, picks the lowest-numbered untested entry
 * through GetNextTestConfig and calls BeginOneTest, which runs SetUpWfg and opens a
 * DataAcquisitionSession. Results arrive through TriggerDataReadyUpdate, called either by the
 * data-ready updater or by the tick's own poll. A successful test is written through DataDll to
 * the output file and recorded in the database before the next Start. On closing with OK, tested
 * results are copied into Program.TestData.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Product;
using Product.LowLevel;
using Product.CustomControls;
using Product.Resources;
using Ui;
using WinApi;
using Utility;

namespace Product.Forms
{
	/// <summary>
	/// Summary description for CapturePhantomCalCheck.
	/// </summary>
	public class CapturePhantomCalCheck : Ui.SelectablePanelForm, IWfgStarter
	{
		/// <summary>
		/// Wrapper that scopes the acquisition status enum to this form.
		/// </summary>
		internal class Enumerations
		{
			/// <summary>
			/// States of the tick-driven test loop; Start asks the next tick to pick a test, Busy
			/// means a test is running, and Success, Fail and UserCancel are end states handled
			/// once by tmrDriver_Tick.
			/// </summary>
			internal enum AcquisitionStatus
			{
				Idle,
				Start,
				Busy,
				Success,
				Fail,
				UserCancel
			}
		}

        /// <summary>
        /// Soft key group indices; AwaitNextTest enables the during-test group while a test runs
        /// and the after-test group when the user may navigate.
        /// </summary>
        private const int SK_BEFORE_TEST_GROUP = 0;
        private const int SK_DURING_TEST_GROUP = 1;
        private const int SK_AFTER_TEST_GROUP = 2;

        /// <summary>
        /// Key positions within the after-test group; the page-up key is only created on the large
        /// screen, so on small screens SK_PAGE_UP refers to no created key.
        /// </summary>
        private const int SK_RETEST = 0;
        private const int SK_RETEST_ALL = 1;
        private const int SK_PAGE_UP = 2;
        private const int SK_PAGE_DOWN = 3;
        private const int SK_CONTINUE = 4;

        /// <summary>
        /// Tests shown per page, used only to compute m_pageCount; paging and panel math elsewhere
        /// use SelectablePanelCount, so the two must agree (three panels are created).
        /// </summary>
        private const int	MAX_TEST_DISPLAY = 3;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblPageNumber;
        private Product.CustomControls.PhantomLoadCalTestResultsPanel pnlInner1;
        private Product.CustomControls.PhantomLoadCalTestResultsPanel pnlInner2;
        private Product.CustomControls.PhantomLoadCalTestResultsPanel pnlInner3;
        private System.Windows.Forms.Timer tmrDriver;
        private Label lblStatusMessage;
        private ProgressBar progressStatus;
        /// <summary>
        /// Stays true until SetUpWfg first gets through WFG startup, so Program.TestData.BeginTest
        /// runs again on each attempt until one succeeds.
        /// </summary>
        bool m_firstTime=true;
        private bool m_disposed = false;
        // Hardware constraints
        private float m_wfgMaxAmps;
        /// <summary>
        /// When false, TestConfig zeroes every voltage, so no voltage phase is enabled in the WFG
        /// configuration.
        /// </summary>
        private bool m_hasVoltage;
        /// <summary>
        /// Chooses a timed or a pulse-counted acquisition session and how ReadInTests fills test
        /// revs and seconds.
        /// </summary>
        bool isTimed = true;
        // Test plan information
        private readonly int m_testCount;
        /// <summary>
        /// Always kept in the range given by NormalizeIndex through the TestIndex setter, which
        /// also redraws the page.
        /// </summary>
        private int m_currentTestIndex = 0;	// index of the test under construction
        /// <summary>
        /// Built by SetUpCurrentWfgConfig for the test being started and cleared by StopWfg;
        /// SetUpWfg reads it and fails with a NullReferenceException if it is null.
        /// </summary>
        private WfgConfig m_currentWfgConfig = null;

        // Implement a many-records-to-some-pages model
        private TestResults[] m_testResults = null;
        /// <summary>
        /// Parallel to m_testResults: entry i holds the plan for test i and m_testResults[i] its
        /// outcome.
        /// </summary>
        private TestConfig[] m_testConfig = null;
        /// <summary>
        /// The three on-screen panels in top-to-bottom order; panel index p on page n shows test n
        /// * SelectablePanelCount + p.
        /// </summary>
        private PhantomLoadCalTestResultsPanel[] m_panelArray = null;
        /// <summary>
        /// Fixed at construction from the row count, e.g. 7 tests over 3 panels gives ceil(2.33) =
        /// 3 pages.
        /// </summary>
        private readonly int m_pageCount;
        private int m_pageIndex = 0;

        // this is so that service can use the table which stores the meter-under-
        // test power pairs
        private PowerMasterDataSet.PhantomLoadTestDataTable m_testTable = new PowerMasterDataSet.PhantomLoadTestDataTable();

        // Background data acquisition thread
        private bool m_startingWfg = false;
        /// <summary>
        /// Guards TriggerDataReadyUpdate against re-entry; it is only read and written under m_lock
        /// by BeginUpdateDisplay and EndUpdateDisplay.
        /// </summary>
        private bool m_updatingDisplay = false;
        /// <summary>
        /// Lock object for m_updatingDisplay; nulled by Dispose, so the guard cannot be used after
        /// disposal.
        /// </summary>
        private object m_lock = new object();
        /// <summary>
        /// Exists only while NowAcquiring is true; it watches m_dataReadyEvent's handle and calls
        /// TriggerDataReadyUpdate when it is signalled.
        /// </summary>
        private Updater m_dataReadyUpdater = null;
        /// <summary>
        /// Reset after each result is stored, so the next signal reports new data.
        /// </summary>
        private NamedEvent m_dataReadyEvent = NamedEvent.CreateDataReadyEvent();
        /// <summary>
        /// Sum of timer intervals since the test started; tmrDriver_Tick advances the progress bar
        /// each time it crosses a whole second.
        /// </summary>
        int m_millisecondCounter;
        /// <summary>
        /// Extra pause after a test in the third panel finishes; zero disables it.
        /// </summary>
        int m_panelSwitchDelayInSeconds = 0;
		// Status management	
		private string m_wfgStartupErrorText = string.Empty;
        /// <summary>
        /// The status the tick loop last acted on; compared with m_nextAcquisitionStatus to detect
        /// a request.
        /// </summary>
        Enumerations.AcquisitionStatus m_currentAcquisitionStatus = Enumerations.AcquisitionStatus.Idle; 
		/// <summary>
		/// Requested status, written by key handlers, SetUpWfg, BeginOneTest and
		/// TriggerDataReadyUpdate, and applied by the next tmrDriver_Tick.
		/// </summary>
		Enumerations.AcquisitionStatus m_nextAcquisitionStatus = Enumerations.AcquisitionStatus.Idle; 
		/// <summary>
		/// The failure shown as "Problem: ..." when the Fail status is handled; a null value gives
		/// the generic acquisition-failed text.
		/// </summary>
		Exception m_acquisitionException = null;
		/// <summary>
		/// The running acquisition; disposing it through a using block on the field ends it, and
		/// nulling the field prevents a second disposal.
		/// </summary>
		DataAcquisitionSession m_testSession = null;
        /// <summary>
        /// Output file for SaveOutTestData, fixed once per form instance, so all tests of one run
        /// go to the same file.
        /// </summary>
        private string m_outfname = string.Empty;

        #region Constructors
        /// <summary>
        /// Order matters: panels are collected before AdjustForSmallScreen iterates them, and the
        /// test count must be known before ReadInTests sizes its arrays and before the page count
        /// is derived.
        /// </summary>
        public CapturePhantomCalCheck(SetupSingleCalCheck.SingleCalCheckConfig config)
			: base(Product.Resources.Strings.CalibrationCheckResults, DataDll.TORDENIA_IsSmallScreen())
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// My constructor code goes here
            m_wfgMaxAmps = (float)DataAcquisition.GetWfgMaxAmps(true);
            // Read once here and passed to every TestConfig; it decides whether plan voltages are
            // used or zeroed.
            m_hasVoltage = DataDll.TORDENIA_WfgHasVoltage();
            // Create and configure test panels
            isTimed = config.isTimed;
            // Used by tmrDriver_Tick after a test in the last panel finishes.
            m_panelSwitchDelayInSeconds = config.panelSwitchDelayInSeconds;
            // Chained assignment: the same array serves as the control list for ConfigurePanels
            // and as m_panelArray for index-based updates.
            Control[] controls =
                m_panelArray = new PhantomLoadCalTestResultsPanel[] { pnlInner1, pnlInner2, pnlInner3 };
            foreach (PhantomLoadCalTestResultsPanel panel in m_panelArray)
            {
                panel.Visible = true;
                panel.Paint += new PaintEventHandler(panel_Paint);
                panel.BackColor = NamedColors.FORM_COLORS.BackColor;
                panel.IsTimed = config.isTimed;
            }
            // Resize is hooked only after the panels are configured, so Form_Resize lays out
            // panels that are already registered.
            this.ConfigurePanels(controls);
            this.Resize += new EventHandler(Form_Resize);
            // Opens the plan file once to count rows; ReadInTests opens it again to parse, and
            // both stop at the same end conditions, so the arrays are filled exactly.
            m_testCount = GetNumberOfTests(config);
            // Float division and then a ceiling, so a partial last page counts: 6 tests give 2
            // pages and 7 give 3; a plan with no tests gives 0 pages.
            m_pageCount = (int)Math.Ceiling((double)(Convert.ToSingle(m_testCount) / Convert.ToSingle(MAX_TEST_DISPLAY)));

            // Read-in test conditions and set up for computer generated test plan
            ReadInTests(config);

            // The timestamp makes each run's output file name unique per test name and time.
            DateTime now = SystemTime.GetLocalTime();
            string filename = string.Format("{0}{1}_calibrationcheck.csv",config.testName,DateTimeFormatter.ToFileSystemNameCompatibleFormat(now));
            m_outfname = Path.Combine(@"\Flash\PowerMaster\", filename);

            SoftKeyPanel softKeys = this.SoftKeys;
            softKeys.CreateKey(SK_AFTER_TEST_GROUP, SK_RETEST, Product.Resources.Strings.Retest, Keys.F1, new EventHandler(skRetest_Press));
            softKeys.CreateKey(SK_AFTER_TEST_GROUP, SK_RETEST_ALL, Product.Resources.Strings.RetestAll, Keys.F2, new EventHandler(skRetestAll_Press));
            // The small screen gets no Page Up key and puts Done on F4; the large screen has Page
            // Up on F3, Page Down on F4 and Done on F6.
            if( DataDll.TORDENIA_IsSmallScreen() ) {
                softKeys.CreateKey(SK_AFTER_TEST_GROUP, SK_PAGE_DOWN, Product.Resources.Strings.PageDown, Keys.F3, new EventHandler(skPageDown_Press));
                softKeys.CreateKey(SK_AFTER_TEST_GROUP, SK_CONTINUE, Product.Resources.Strings.Done, Keys.F4, new EventHandler(skContinue_Press), NamedColors.SOFTKEY_LEGEND_BRIGHT_COLORS);
            } else {
                softKeys.CreateKey(SK_AFTER_TEST_GROUP, SK_PAGE_UP, Product.Resources.Strings.PageUp, Keys.F3, new EventHandler(skPageUp_Press));
                softKeys.CreateKey(SK_AFTER_TEST_GROUP, SK_PAGE_DOWN, Product.Resources.Strings.PageDown, Keys.F4, new EventHandler(skPageDown_Press));
                softKeys.CreateKey(SK_AFTER_TEST_GROUP, SK_CONTINUE, Product.Resources.Strings.Done, Keys.F6, new EventHandler(skContinue_Press), NamedColors.SOFTKEY_LEGEND_BRIGHT_COLORS);
            }

			// Start up with no phantom load test plan in progress and don't
			// try to acquire data (or do anything else while waiting) until
			// we're done making the plan.
			this.lblStatusMessage.Text = Product.Resources.Strings.PreparingTestDotDotDot;
            // Runs last, since it resizes controls created above and finishes by calling
            // Form_Resize.
            AdjustForSmallScreen();
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // m_disposed makes repeated Dispose calls no-ops, while the finally still hands the
            // first call on to the base class.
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
                        // Acquisition is stopped before the data-ready event is disposed below,
                        // because the updater is bound to that event's handle.
                        AbortAcquisition();
                        // The using block disposes the table on exit; nulling inside it keeps
                        // later code from reaching the disposed object.
                        using (m_testTable)
                        {
                            m_testTable = null;
                        }
                        using (m_dataReadyEvent)
                        {
                            m_dataReadyEvent = null;
                        }
                        m_lock = null;
                        m_testResults = null;
                        m_panelArray = null;
                        m_testConfig = null;
                        m_currentWfgConfig = null;
                        m_acquisitionException = null;
                        pnlInner1 = null;
                        pnlInner2 = null;
                        pnlInner3 = null;
                        lblPageNumber = null;
                        tmrDriver = null;
                        lblStatusMessage = null;
                        progressStatus = null;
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
            this.lblPageNumber = new System.Windows.Forms.Label();
            this.pnlInner1 = new Product.CustomControls.PhantomLoadCalTestResultsPanel();
            this.pnlInner2 = new Product.CustomControls.PhantomLoadCalTestResultsPanel();
            this.pnlInner3 = new Product.CustomControls.PhantomLoadCalTestResultsPanel();
            this.tmrDriver = new System.Windows.Forms.Timer();
            this.lblStatusMessage = new System.Windows.Forms.Label();
            this.progressStatus = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // lblPageNumber
            // 
            this.lblPageNumber.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblPageNumber.Location = new System.Drawing.Point(426, 405);
            this.lblPageNumber.Name = "lblPageNumber";
            this.lblPageNumber.Size = new System.Drawing.Size(178, 28);
            this.lblPageNumber.Text = "Page#";
            this.lblPageNumber.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblPageNumber.Visible = false;
            // 
            // pnlInner1
            // 
            this.pnlInner1.Location = new System.Drawing.Point(28, 33);
            this.pnlInner1.Name = "pnlInner1";
            this.pnlInner1.Size = new System.Drawing.Size(362, 97);
            this.pnlInner1.TabIndex = 0;
            // 
            // pnlInner2
            // 
            this.pnlInner2.Location = new System.Drawing.Point(28, 136);
            this.pnlInner2.Name = "pnlInner2";
            this.pnlInner2.Size = new System.Drawing.Size(362, 97);
            this.pnlInner2.TabIndex = 1;
            // 
            // pnlInner3
            // 
            this.pnlInner3.Location = new System.Drawing.Point(28, 239);
            this.pnlInner3.Name = "pnlInner3";
            this.pnlInner3.Size = new System.Drawing.Size(362, 97);
            this.pnlInner3.TabIndex = 2;
            // 
            // tmrDriver
            // 
            this.tmrDriver.Interval = 500;
            this.tmrDriver.Tick += new System.EventHandler(this.tmrDriver_Tick);
            // 
            // lblStatusMessage
            // 
            this.lblStatusMessage.Location = new System.Drawing.Point(16, 405);
            this.lblStatusMessage.Name = "lblStatusMessage";
            this.lblStatusMessage.Size = new System.Drawing.Size(404, 20);
            this.lblStatusMessage.Text = "Preparing Test...";
            // 
            // progressStatus
            // 
            this.progressStatus.Location = new System.Drawing.Point(16, 392);
            this.progressStatus.Name = "progressStatus";
            this.progressStatus.Size = new System.Drawing.Size(605, 10);
            this.progressStatus.Visible = false;
            // 
            // CapturePhantomCalCheck
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Controls.Add(this.progressStatus);
            this.Controls.Add(this.lblStatusMessage);
            this.Controls.Add(this.pnlInner3);
            this.Controls.Add(this.pnlInner2);
            this.Controls.Add(this.pnlInner1);
            this.Controls.Add(this.lblPageNumber);
            this.KeyPreview = true;
            this.Name = "CapturePhantomCalCheck";
            this.Text = "CapturePhantomCalCheck";
            this.Closed += new System.EventHandler(this.Form_Closed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form_KeyDown);
            this.Load += new System.EventHandler(this.Form_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.Form_Closing);
            this.ResumeLayout(false);
        }
        #endregion

        #region IWfgStarter Members
        /// <summary>
        /// Empty until a WFG startup fails, then holds the startup error text; SetUpWfg later sets
        /// it to the stabilizing message on success.
        /// </summary>
        public string StartupErrorText
        {
            get { return m_wfgStartupErrorText; }
        }

        // Get the next test to run
        public WfgConfig GetNextTestConfig()
        {
            // Linear scan for the lowest-numbered entry that still needs a test, so after a single
            // retest that entry runs first even if later entries are also untested.
            int testIndex = -1;
            for (int i = 0; i < m_testCount; ++i)
            {
                if (m_testResults[i].NeedTest)
                {
                    testIndex = i;
                    break;
                }
            }
            // A null return tells tmrDriver_Tick that the plan is finished, and it moves to Idle.
            if (testIndex < 0)
            {
                // No more tests to run
                return null;
            }
            // Set up for the next test
            return SetUpCurrentWfgConfig(testIndex);
        }

        // Get the pair list for the currently selected meter-under-test
        public MeasurementPairList GetCurrentTestPowerPairList()
        {
            // Takes the power pairs from the current service type, remapped for the selected
            // test's phases, which are always "abc" in TestConfig.
            ServiceType currServiceType = Program.Current.ServiceType;
            try
            {
                // Any exception from the remapping falls back to the service type's defined pairs,
                // so the caller always gets a list.
                return currServiceType.GenerateAlternatePowerPairsFromSVSI(MeasurementPairList.PairId.SVSI, currServiceType.DefinedPowerPairs, m_testConfig[TestIndex].PhaseCollection);
            }
            catch
            {
                //if for some reason no SVSI, let's just do what the hard code called for
                return currServiceType.DefinedPowerPairs;
            }
        }

        /// <summary>
        /// Returns null when the configuration generates voltage or nothing is missing; otherwise
        /// an upper-cased string of phase characters whose signals are missing or too low.
        /// </summary>
        public string GetMissingVoltagePhaseString(WfgConfig cfg)
        {
            ServiceType currServiceType = Program.Current.ServiceType;
            string ret = null;
            if (!cfg.GeneratesVoltage)
            {
                double[] currentBackTopo;
                double[] effectiveToggle;
                // Fills currentBackTopo with per-input readings; entries are looked up below by
                // each label's ADB index.
                DataAcquisition.TestforValidSignals(out currentBackTopo, out effectiveToggle, false);
                string refStr = "";
                // A voltage below the first standard meter voltage counts as missing.
                double refVoltageCheck = TestConst.STANDARD_METER_VOLTAGES[0];
                MeasurementPairList list = GetCurrentTestPowerPairList();
                List<InputLabel> labelList = new List<InputLabel>(2 * list.Count);
                // Gathers the non-empty voltage and current labels of every pair, in pair order,
                // so a phase can be appended more than once.
                foreach (PowerPair item in list.Items)
                {
                    InputLabel[] tempList = new InputLabel[] { item.VoltageLabel, item.CurrentLabel };
                    foreach (InputLabel t in tempList)
                    {
                        if (!t.IsEmpty)
                        {
                            labelList.Add(t);
                        }
                    }
                }
                foreach (InputLabel item in labelList)
                {
                    AdbEntry currLabelAdb = currServiceType.GetAdbForMeasurement(item);
                    // A null ADB entry is recorded as missing, using the label's own phase.
                    if (currLabelAdb == null)
                    {
                        // The third character of the canonical label stands in for the phase when
                        // the service type has no ADB entry for it.
                        refStr += item.Canon[2];
                        continue;
                    }
                    char currLabelPhase = currLabelAdb.BaseLabel[2];
                    int index = currLabelAdb.Index;
                    double refV = currentBackTopo[index];
                    char currLabel0 = item.Canon[0];
                    char currLabel1 = item.Canon[1];
                    // Only labels whose canonical form starts with "SV" are checked against the
                    // reference voltage; current labels with an ADB entry never add a phase.
                    if (currLabel0 == 'S' && currLabel1 == 'V' && refV < refVoltageCheck)
                    {
                        refStr += currLabelPhase;
                    }
                }
                if (refStr.Length > 0)
                {
                    // Upper-casing makes phase characters from either source print in one case.
                    ret = refStr.ToUpper();
                }
            }
            return ret;
        }

        /// <summary>
        /// Maps the DataDll connection-check code to a name for the unexpected signal: 0 gives null
        /// (nothing unexpected), 1 voltage, 2 current, 3 both, and any other value the generic
        /// signal text.
        /// </summary>
        public string GetUnexpectedSignalString(WfgConfig cfg)
        {
            int checkBLStatus = DataDll.TORDENIA_LoadBoxCheckConnections(cfg.GeneratesVoltage, cfg.GeneratesCurrent);
            switch (checkBLStatus)
            {
                case 0:
                    return null;
                case 1:
                    return Product.Resources.Strings.Voltage;
                case 2:
                    return Product.Resources.Strings.Current;
                case 3:
                    return Product.Resources.Strings.Voltage + " " + Product.Resources.Strings.And + " " + Product.Resources.Strings.Current;
                default:
                    return Product.Resources.Strings.Signal;
            }
        }

        // Called by the data acquisition logic to set up and run a WFG
        // Return nonzero for WFG error codes
        public uint SetUpWfg(Label lblWfgStatus, ProgressBar progressWfgStatus, bool warnUser)
        {
            // Stays 0 unless startup reports a code; a nonzero value is returned even when the
            // exception below is caught, so BeginOneTest sees the failure both through the return
            // value and through the Fail status.
            uint wfgErrorCode = 0;
            try
            {
                if (m_firstTime)
                {
                    Program.TestData.BeginTest();
                }
                // +3 seconds for bat board, half second at bat board, +100 msec at WFG
                // Bump by 20% just for cushion
                double estimatedStartupTime = 1.2 * m_currentWfgConfig.MeterWarmupSeconds + m_currentWfgConfig.SystemStabilizationSeconds + 3;
                int estTimeInSecs = (int)estimatedStartupTime;
                lblWfgStatus.Text = Product.Resources.Strings.PreparingWFG;
                lblWfgStatus.Visible = true;
                progressWfgStatus.Minimum = 0;
                progressWfgStatus.Maximum = Math.Max(estTimeInSecs, 10);
                progressWfgStatus.Value = 0;
                progressWfgStatus.Visible = true;

                DateTime actualStart = SystemTime.GetLocalTime();
                // Marks WFG startup so tmrDriver_Tick does not also advance the progress bar;
                // cleared both after the poll loop and in the finally.
                m_startingWfg = true;
                m_wfgStartupErrorText = string.Empty;
                if (Program.WfgSession == null)
                {
                    Program.WfgSession = new WfgSession();
                }
                // Setting the active configuration starts the WFG; the loop below polls IsStarting
                // every 100 ms on the calling thread until startup ends.
                Program.WfgSession.ActiveConfig = m_currentWfgConfig;
                int powerCount = 0;
                DataAcquisition.WfgStatusCode prevStatus = DataAcquisition.WfgStatusCode.Ready;
                DataAcquisition.WfgStatusCode wfgStatus;
                while (m_currentWfgConfig.IsStarting)
                {
                    wfgStatus = DataAcquisition.WfgStatus;
                    if (wfgStatus != prevStatus)
                    {
                        prevStatus = wfgStatus;
                        lblWfgStatus.Text = GetWfgStatusString(wfgStatus);
                        lblWfgStatus.Update();
                    }
                    // The bar moves one step every 10 polls, about once a second, and wraps to 0
                    // at Maximum rather than overflowing.
                    powerCount = (powerCount + 1) % 10;
                    if (powerCount == 0)
                    {
                        progressWfgStatus.Value = (progressWfgStatus.Value + 1) % progressWfgStatus.Maximum;
                        progressWfgStatus.Update();
                    }
                    System.Threading.Thread.Sleep(100);
                }
                DateTime localTime = SystemTime.GetLocalTime();
                // Records how long startup took for the test being set up; TestResults.ToString
                // reports it.
                m_testResults[TestIndex].WfgStartTime = localTime - actualStart;
                m_startingWfg = false;
                wfgErrorCode = m_currentWfgConfig.StartupErrorCode;
                //This means the WFG failed to connect
                if (wfgErrorCode != 0)
                {
                    try
                    {
                        // Clears the active configuration after a failed start; an
                        // ApplicationException from this is ignored so the real startup error is
                        // still reported.
                        Program.WfgSession.ActiveConfig = null;
                    }
                    catch (ApplicationException) { }
                    m_wfgStartupErrorText = m_currentWfgConfig.StartupErrorText;
                    if (warnUser)
                    {
                        using (PromptForm form = new PromptForm("Load Box Failed", PromptForm.PromptResult.Cancel, DataDll.TORDENIA_IsSmallScreen()))
                        {
                            // The error text is used as the format string itself, so any braces in
                            // it would be read as format items.
                            form.Message = string.Format(m_wfgStartupErrorText);
                            form.Options = new PromptForm.PromptOption[] { new PromptForm.PromptOption(Keys.F1, "Cancel", null, PromptForm.PromptResult.Cancel, false) };
                            form.ShowDialog();
                        }
                    }
                    // Thrown into the outer catch, which stores it and requests Fail so the next
                    // tick shows it.
                    throw new ApplicationException(m_wfgStartupErrorText);
                }
                // allow voltage to stabilize after frequency has stabilized
                m_wfgStartupErrorText = Strings.AllowingSystemToStabilize;
                powerCount = 0;
                // Fixed 30 one-second waits after startup, on top of the WFG's own stabilization,
                // advancing the bar once per second.
                while (powerCount < 30)
                {   // allow to stabilize
                    System.Threading.Thread.Sleep(1000);
                    progressWfgStatus.Value = (progressWfgStatus.Value + 1) % progressWfgStatus.Maximum;
                    progressWfgStatus.Update();
                    powerCount += 1;
                }
                // Estimate the test duration for the progress bar
                int estimatedTestSeconds;
                try
                {
                    int pulses;
                    int pulseState;
                    float pulseFactor;
                    double[] volts = new double[4];
                    double[] amps = new double[4];
                    double[] voltPhases = new double[4];
                    double[] ampPhases = new double[4];
                    double[] watts = new double[4];
                    double[] voltAmps = new double[4];
                    double[] vars = new double[4];
                    double[] powerFactors = new double[4];
                    DataDll.TORDENIA_GetMeterPulses(out pulses, out pulseFactor, out pulseState);
                    DataDll.TORDENIA_GetTestPowerData(volts, amps, voltPhases, ampPhases, watts, voltAmps, vars, powerFactors);
                    SiteTestSetupInfo setup = Program.EditedSiteTestSetup;
                    // Pulse rate in the configured energy quantity, taken from the totals at index
                    // 3 of each array and divided by the pulse factor.
                    double measuredRate = setup.GetMeasuredQuantity(watts[3], voltAmps[3], vars[3]) / pulseFactor;
                    // Example: Kt 1.8 over a rate of 0.3 gives 6 s per revolution; the cast
                    // truncates, so 6.9 would also give 6.
                    double secondsPerRevolution = (int)(Program.Current.Site.Kt / measuredRate);
                    double minimumSeconds = secondsPerRevolution * 2;
                    // The test ends at the sooner of the configured seconds and the configured
                    // revolutions, but never before two revolutions; with 6 s per revolution, 30 s
                    // and 30 revs give min(30, 180) = 30.
                    double testSeconds = Math.Min((double)setup.TestSeconds, setup.TestRevs * secondsPerRevolution);
                    if (testSeconds < minimumSeconds)
                    {
                        testSeconds = minimumSeconds;
                    }
                    // Rounds up to whole seconds, then enforces a floor of 10 for the progress
                    // bar.
                    int wholeSeconds = (int)testSeconds;
                    if (testSeconds > wholeSeconds)
                    {
                        wholeSeconds++;
                    }
                    estimatedTestSeconds = Math.Max(wholeSeconds, 10);
                }
                catch (ApplicationException)
                {
                    // Any ApplicationException while reading pulse or power data gives a
                    // 100-second estimate.
                    estimatedTestSeconds = 100;
                }
                // Sets the form's own bar, not the parameter; BeginOneTest passes this same bar
                // in.
                progressStatus.Maximum = estimatedTestSeconds;
                // Cleared only after a full successful startup, so a failed attempt repeats
                // BeginTest next time.
                m_firstTime = false;
            }
            catch (ApplicationException e)
            {
                m_acquisitionException = e;
                m_nextAcquisitionStatus = Enumerations.AcquisitionStatus.Fail;
            }
            finally
            {
                // Runs on every path so a failed start cannot leave the tick's progress update
                // suppressed.
                m_startingWfg = false;
            }
            return wfgErrorCode;
        }

        // Called by the data acquisition logic to stop a running WFG
        // Return true for success
        public bool StopWfg()
        {
            try
            {
                // Clearing the active configuration stops the WFG; on an ApplicationException
                // m_currentWfgConfig is left as it was and false is returned.
                Program.WfgSession.ActiveConfig = null;
                m_currentWfgConfig = null;
                return true;
            }
            catch (ApplicationException)
            {
                return false;
            }
        }
        #endregion
		#region Form methods and event handlers
        /// <summary>
        /// Handles the Load event for the report form.
        /// </summary>
        /// <param name="sender">A reference to the object that raised the event</param>
        /// <param name="e">A reference to the event's arguments</param>
        private void Form_Load(object sender, EventArgs e)
        {
            // Selects test 0, and thereby page 0, before Retest All clears everything and queues
            // Start.
            this.TestIndex = 0;
            skRetestAll_Press(sender, e);
        }

        /// <summary>
        /// On the small screen the form is fixed at 480 by 272 and bottom controls are scaled from
        /// their 640-wide layout, e.g. the bar's width becomes 605 * 480 / 640 - 20 = 433.
        /// </summary>
        private void AdjustForSmallScreen(){
            if (DataDll.TORDENIA_IsSmallScreen())
            {
                this.Width = 480;
                this.Height = 272;
                int margin = 5;
                this.HighlightMargin = 2;
                // Integer math truncates: 392 * 272 / 480 is 222, plus a 15-pixel margin gives
                // 237; Form_Resize then recomputes the final tops.
                this.progressStatus.Top = progressStatus.Top *272/480+margin*3;
                this.progressStatus.Width = progressStatus.Width * 480/640 -20;
                this.progressStatus.Height = progressStatus.Height * 480 / 640;

                this.lblPageNumber.Top = lblPageNumber.Top * 272/480+margin*4;
                this.lblPageNumber.Font = new Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
                this.lblPageNumber.Left = lblPageNumber.Left * 480 / 640 -lblPageNumber.Left;
                this.lblPageNumber.Height = lblPageNumber.Height * 480 / 640 - 5;

                this.lblStatusMessage.Top = lblStatusMessage.Top *272/480+margin*4;
                this.lblStatusMessage.Width = lblStatusMessage.Width * 480 / 640 - 20;
                this.lblStatusMessage.Height = lblStatusMessage.Height * 480 / 640;
                this.lblStatusMessage.Font = new Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);

                // Each panel gets its own small-screen layout and an 8-point list font.
                foreach (PhantomLoadCalTestResultsPanel panel in m_panelArray)
                {
                    panel.AdjustForSmallScreen();
                    panel.SetListViewFontSize(8);
                }

                // Called directly with null arguments, since Form_Resize uses neither.
                Form_Resize(null, null);
            }
        }

        /// <summary>
        /// Handles the Resize event for the report form.
        /// </summary>
        /// <param name="sender">A reference to the object that raised the event</param>
        /// <param name="e">A reference to the event's arguments</param>
        private void Form_Resize(object sender, EventArgs e)
        {
            // Reserves a strip at the bottom for the progress bar and, below it, the status and
            // page labels; e.g. 2 + 28 + 2 + 10 = 42 pixels with the designer sizes, leaving the
            // work-area height minus 44 for the panels.
            Rectangle workArea = this.WorkingArea;
            int margin = 2;
            int bottomReserved = margin + lblPageNumber.Height + margin + progressStatus.Height;
            int reportHeight = workArea.Height - (bottomReserved + margin);

            this.LayoutAllPanels(new Rectangle(
                workArea.Left, workArea.Top, workArea.Width, reportHeight));

            // The bar sits at the top of the reserved strip and the labels start one bar height
            // plus a margin lower, with the page label right-aligned to the work area.
            int statusTop = workArea.Bottom - bottomReserved;
            this.progressStatus.Top = statusTop;
            statusTop += (this.progressStatus.Height + margin);
            this.lblStatusMessage.Top = statusTop;

            this.lblPageNumber.Location = new Point(
                workArea.Right - (lblPageNumber.Width + margin),
                statusTop);
        }
        /// <summary>
        /// Handles the Closing event for this form
        /// </summary>
        /// <param name="sender">A reference to the event's sender</param>
        /// <param name="e">A reference to the event's arguments</param>
        private void Form_Closing(object sender, CancelEventArgs e)
        {
            // Ends the test data and acquisition before anything is saved, whatever the dialog
            // result.
            Program.TestData.EndTest();
            AbortAcquisition();
            try
            {
                // A failure to clear the active configuration during close is ignored so the form
                // can still close.
                Program.WfgSession.ActiveConfig = null;
            }
            catch (ApplicationException) { }
            // Results are kept only when Done set the dialog result to OK; any other close
            // discards them.
            if (this.DialogResult == DialogResult.OK)
            {
                TestData testData = Program.TestData;
                DatabaseKey keyOfNow = DatabaseKey.FromDateTime(Program.TestData.EndTestTime);
                using (PopupMessageForm form = new PopupMessageForm(Strings.PleaseWaitSavingTestData,
                            DataDll.TORDENIA_IsSmallScreen()))
                {
                    for (int testIndex = 0; testIndex < m_testCount; ++testIndex)
                    {
                        TestResults testResults = m_testResults[testIndex];
                        TestConfig testConfig = m_testConfig[testIndex];
                        // Entries never tested, or cleared by a retest and not rerun, are skipped.
                        if (testResults.Tested)
                        {
                            MeterTestInterval mti = testResults.MeterTestInterval;
                            testData.BasicTestData = testResults.BasicTestData;
                            testData.EnergyTestMode = Program.EditedSiteTestSetup.EnergyTestMode;
                            testData.PulsesCounted = (int)mti.PulsesMeasured;
                            testData.ConfiguredTestSeconds = testConfig.TestSeconds;
                            // The interval list is cleared and refilled with just this test's
                            // interval.
                            List<MeterTestInterval> mtiList = testData.MeterTestIntervals;
                            mtiList.Clear();
                            mtiList.Add(mti);
                        }
                    }
                }
                // Played once after the loop, even if no entry was tested.
                SystemSounds.PlayDataSaved();
            }
        }

        private void Form_Closed(object sender, EventArgs e)
        {
            // Allow no data acquisition after this form is closed
            DataAcquisition.TestDataAvailable = false;
        }
        /// <summary>
        /// Handles the Press events for the Page Up soft key
        /// </summary>
        /// <remarks>
        /// Rolls down the page index, wrapping if it reaches zero
        /// </remarks>
        /// <param name="sender">A reference to the event's sender</param>
        /// <param name="e">A reference to the event's arguments</param>
        private void skPageUp_Press(object sender, EventArgs e)
        {
            // The PageIndex setter normalizes the value against the page count and redraws, moving
            // the test index to the new page's first test.
            --this.PageIndex;
        }

        /// <summary>
        /// Handles the Press events for the Page Down soft key
        /// </summary>
        /// <remarks>
        /// Rolls up the page index, wrapping if it reaches pageCount - 1
        /// </remarks>
        /// <param name="sender">A reference to the event's sender</param>
        /// <param name="e">A reference to the event's arguments</param>
        private void skPageDown_Press(object sender, EventArgs e)
        {
            // The same path as Page Up, one page forward.
            ++this.PageIndex;
        }

        /// <summary>
        /// Handles the Press events for the Retest (current) soft key
        /// </summary>
        /// <param name="sender">A reference to the event's sender</param>
        /// <param name="e">A reference to the event's arguments</param>
        private void skRetest_Press(object sender, EventArgs e)
        {
            // Converts the highlighted panel to a test number, e.g. page 1 with panel 2 selected
            // on a three-panel page gives test 5.
            int panelIndex = this.SelectedPanelIndex;
            int testIndex = this.PageIndex * this.SelectablePanelCount + panelIndex;
            this.TestIndex = testIndex;
            // Only this test's result is cleared; GetNextTestConfig will pick it as long as no
            // lower-numbered test is also untested.
            this.ClearTestResults(panelIndex, testIndex);
            this.m_nextAcquisitionStatus = Enumerations.AcquisitionStatus.Start;
            // Enabling the timer lets the next tick handle Start and begin the retest.
            this.tmrDriver.Enabled = true;
        }

        /// <summary>
        /// Handles the Press events for the Retest All soft key
        /// </summary>
        /// <param name="sender">A reference to the event's sender</param>
        /// <param name="e">A reference to the event's arguments</param>
        private void skRetestAll_Press(object sender, EventArgs e)
        {
            // The timer is stopped so no tick runs between clearing results and queuing Start.
            this.tmrDriver.Enabled = false;
            int pagePanelCount = this.SelectablePanelCount;
            int pageFirstTestIndex = this.PageIndex * pagePanelCount;
            for (int i = 0; i < m_testCount; ++i)
            {
                // Panel index relative to the current page; tests off this page give an index
                // outside 0..count-1, so ClearTestResults clears their results but no panel, e.g.
                // on page 1 test 0 maps to -3 and test 4 to panel 1.
                int panelIndex = i - pageFirstTestIndex;
                ClearTestResults(panelIndex, i);
            }
            this.m_nextAcquisitionStatus = Enumerations.AcquisitionStatus.Start;
            this.tmrDriver.Enabled = true;
        }

        /// <summary>
        /// Handles the Press events for the Continue soft key
        /// </summary>
        /// <param name="sender">A reference to the event's sender</param>
        /// <param name="e">A reference to the event's arguments</param>
        private void skContinue_Press(object sender, EventArgs e)
        {
            // Setting the dialog result closes a modal form, and Form_Closing then saves the
            // tested results.
            this.DialogResult = DialogResult.OK;
        }
        /// <summary>
        /// Handles the Paint event for panels on the form
        /// </summary>
        /// <param name="sender">A reference to the event's sender</param>
        /// <param name="e">A reference to the event's arguments</param>
        private void panel_Paint(object sender, PaintEventArgs e)
        {
            // Only Panel senders are outlined, in the page label's text color.
            Panel panel = sender as Panel;
            if (panel != null)
            {
                using (Pen pen = new Pen(this.lblPageNumber.ForeColor))
                {
                    Drawing.DrawRectangleOutline(e.Graphics, panel.Bounds, pen);
                }
            }
        }

        /// <summary>
        /// Handles the KeyDown event for the panel selector form
        /// </summary>
        /// <param name="sender">A reference to the event's sender</param>
        /// <param name="e">A reference to the event's arguments</param>
        private void Form_KeyDown(object sender, KeyEventArgs e)
        {
            // Navigation is blocked while a test runs, since AwaitNextTest turns AllowNavigation
            // off.
            if (this.AllowNavigation)
            {
                int testAdvancement = 0;
                switch (e.KeyCode)
                {
                    case Keys.Left:
                    case Keys.Up:
                        testAdvancement = -1;
                        break;
                    case Keys.Right:
                    case Keys.Down:
                        testAdvancement = 1;
                        break;
                    case Keys.Tab:
                        // Tab moves forward and Shift+Tab back.
                        testAdvancement = (e.Shift ? -1 : 1);
                        break;
                }
                if (testAdvancement != 0)
                {
                    // The TestIndex setter normalizes the new index and switches pages when
                    // needed, so moving past the last panel shows the next page.
                    this.TestIndex = this.TestIndex + testAdvancement;
                    this.SelectPanel(this.PanelIndexOfTest, 0);
                    e.Handled = true;
                }
            }
        }
		#endregion
		#region Processing methods
        /// <summary>
        /// Write-only switch between the running state (true) and the navigable state (false); it
        /// also resets the progress bar and shows it only while a test is awaited.
        /// </summary>
        private bool AwaitNextTest
        {
            set
            {
                this.AllowNavigation = !value;

                SoftKeyPanel sk = this.SoftKeys;
                if (this.AllowNavigation)
                {
                    sk.EnableGroup(SK_AFTER_TEST_GROUP);
                    // With a single page the paging keys are disabled after the group is enabled,
                    // so they cannot flip to the same page.
                    if (m_pageCount < 2)
                    {
                        sk.DisableKey(SK_PAGE_UP);
                        sk.DisableKey(SK_PAGE_DOWN);
                    }
                    // Clears the running-test mark and highlights the current test's panel.
                    this.MarkPanel(-1);
                    this.SelectPanel(this.PanelIndexOfTest, 0);
                }
                else
                {
                    sk.EnableGroup(SK_DURING_TEST_GROUP);
                }
                this.progressStatus.Value = 0;
                this.progressStatus.Visible = value;
            }
        }

		/// <summary>
		/// Turns the DataReady monitor facility on and off
		/// </summary>
		/// <param name="value"></param>
        private bool NowAcquiring
        {
            // True only when an updater exists and is enabled.
            get { return (m_dataReadyUpdater != null) && (m_dataReadyUpdater.Enabled); }
            set
            {
                // DataDll monitoring is switched first, then the updater is created lazily or
                // disposed, so turning it off and on again builds a new updater.
                DataDll.TORDENIA_MonitorDataReady(value);
                if (value)
                {
                    if (m_dataReadyUpdater == null)
                    {
                        m_dataReadyUpdater = new Updater(TriggerDataReadyUpdate, this.m_dataReadyEvent.Handle);
                    }
                    m_dataReadyUpdater.Enabled = true;
                }
                else if (m_dataReadyUpdater != null)
                {
                    // The using block disposes the updater after it is disabled; nulling the field
                    // lets the getter report false.
                    using (m_dataReadyUpdater)
                    {
                        m_dataReadyUpdater.Enabled = false;
                        m_dataReadyUpdater = null;
                    }
                }
            }
        }

        protected int PageIndex
        {
            get { return m_pageIndex; }
            set
            {
                // Setting the page redraws with true, so the test index moves to the first test of
                // the new page.
                m_pageIndex = this.NormalizeIndex(value, m_pageCount);
                this.UpdateDisplays(true);
            }
        }

        protected int TestIndex
        {
            get { return m_currentTestIndex; }
            set
            {
                // Setting the test index redraws with false, so the page follows the test instead.
                m_currentTestIndex = NormalizeIndex(value, m_testCount);
                this.UpdateDisplays(false);
            }
        }

        protected int PanelIndexOfTest
        {
            // Position of the current test on its page, e.g. test 5 with three panels is panel 2.
            get { return m_currentTestIndex % this.SelectablePanelCount; }
        }

        #region Phantom load test result message helpers
        /// <summary>
        /// The two bounds are checked separately so a result can be cleared for a test whose panel
        /// is not on screen, and a panel can be blanked when the test index is out of range.
        /// </summary>
        private void ClearTestResults(int panelIndex, int testIndex)
        {
            if ((testIndex >= 0) && (testIndex < m_testCount))
            {
                m_testResults[testIndex].Clear();
            }
            if ((panelIndex >= 0) && (panelIndex < this.SelectablePanelCount))
            {
                if ((testIndex >= 0) && (testIndex < m_testCount))
                {
                    string nameText = m_testConfig[testIndex].Label;
                }
                // Null clears the panel without a test number; UpdateDisplay later supplies one.
                m_panelArray[panelIndex].Clear(null);
            }
        }

        /// <summary>
        /// Panels whose test index is past the last test keep their contents and are only marked
        /// Unavailable; tests with a result are filled from their interval, and untested ones show
        /// just their number.
        /// </summary>
        private void UpdateDisplay(int panelIndex, int testIndex)
        {
            if ((testIndex >= 0) && (panelIndex < this.SelectablePanelCount))
            {
                bool meterTypeOk = (testIndex < m_testCount);
                SelectablePanelForm.DisplayStatus displayStatus =
                    (meterTypeOk) ? (SelectablePanelForm.DisplayStatus.Normal) : (SelectablePanelForm.DisplayStatus.Unavailable);
                if (meterTypeOk)
                {
                    TestResults testResults = m_testResults[testIndex];
                    TestConfig testConfig = m_testConfig[testIndex];
                    PhantomLoadCalTestResultsPanel panel = m_panelArray[panelIndex];
                    string[] phaseNames = new string[] {
                        Product.Resources.Strings.PhaseAChar,
                        Product.Resources.Strings.PhaseBChar, 
                        Product.Resources.Strings.PhaseCChar
                    };

                    // Panels show one-based test numbers.
                    string TestNum = Convert.ToString(testIndex + 1);
                    if (testResults.NeedTest)
                    {
                        panel.Clear(TestNum);
                    }
                    else
                    {
                        MeterTestInterval mti = testResults.MeterTestInterval;
                        {
                            // Fills the panel from the per-phase voltage, current, phase angle,
                            // power factor and power arrays of the interval, plus registration,
                            // elapsed time and pulse count.
                            panel.Set(TestNum,
                                mti.Registration,
                                phaseNames,
                                mti.m_voltage,
                                mti.m_current,
                                mti.m_vphase,
                                mti.m_iphase,
                                mti.m_pf,
                                mti.m_w,
                                mti.m_va,
                                mti.m_var,
                                mti.TimeSeconds,
                                (int)mti.PulsesMeasured
                            );
                        }
                    }
                }
                SetDisplayStatus(panelIndex, displayStatus);
            }
        }
        #endregion
        /// <summary>
        /// With changeTestIndexToAgreeWithPageIndex set and a page change, setting TestIndex
        /// re-enters this method with false; that inner call finds the page consistent and draws,
        /// then the outer call draws again.
        /// </summary>
        private void UpdateDisplays(bool changeTestIndexToAgreeWithPageIndex)
        {
            int pagePanelCount = this.SelectablePanelCount;
            // Integer division gives the page of the current test, e.g. test 4 with three panels
            // is on page 1.
            int candidatePage = this.TestIndex / pagePanelCount;
            if (candidatePage != m_pageIndex)
            {
                // Input test index selects a new page
                if (changeTestIndexToAgreeWithPageIndex)
                {
                    // User changed the page directly; set the test index on the first test of the new page
                    this.TestIndex = pagePanelCount * m_pageIndex;
                }
                else
                {
                    // User changed the test index; adjust the page index to agree with it
                    m_pageIndex = candidatePage;
                }
            }
            this.lblPageNumber.Text = string.Format(Product.Resources.Strings.PageNofN, m_pageIndex + 1, m_pageCount);
            this.lblPageNumber.Visible = true;
            this.lblPageNumber.Refresh();
            // Always draws a full page, e.g. page 2 of a seven-test plan shows test 7 and two
            // Unavailable panels.
            int testIndex = m_pageIndex * pagePanelCount;
            for (int panelIndex = 0; panelIndex < pagePanelCount; ++panelIndex)
            {
                UpdateDisplay(panelIndex, testIndex + panelIndex);
            }
        }
		/// <summary>
		/// Stops monitoring and the timer before disposing the session, so no tick or data-ready
		/// call uses a session being torn down; safe to call when nothing is running.
		/// </summary>
		private void AbortAcquisition()
		{
            NowAcquiring = false;
            this.tmrDriver.Enabled = false;
            using (m_testSession)
            {
                m_testSession = null;
            }
		}

        //Read in our tests from a csv file
        private void ReadInTests(SetupSingleCalCheck.SingleCalCheckConfig config)
        {
            // Arrays are sized from the earlier count; this method must stop on the same
            // conditions as GetNumberOfTests or the index below will run past them.
            m_testResults = new TestResults[m_testCount];
            m_testConfig = new TestConfig[m_testCount];
            string datarow;
            int index = 0;
            float[] Vinputs = new float[3];
            float[] Iinputs = new float[3];
            float[] Vinputs_phase = new float[3];
            float[] Iinputs_phase = new float[3];
            int seconds;
            char[] splitters = { ',' };
            StreamReader fname = new StreamReader(config.testFname);
            if (fname != null)
            {
                // The header line is passed to every TestConfig as its name, so it becomes each
                // test's label.
                string phaseRotation = fname.ReadLine();
                do
                {
                    datarow = fname.ReadLine();
                    if (datarow == null)
                    {
                        break;
                    }
                    int i = 0;
                    string[] inputs = datarow.Split(splitters);
                    Vinputs[0] = Convert.ToSingle(inputs[i++]);
                    // A first field of -1 ends the plan even if more lines follow, as does the end
                    // of the file.
                    if (Vinputs[0] == -1)
                    {
                        break;
                    }
                    // Each row needs 13 comma-separated numbers: three voltages, three voltage
                    // angles, three currents, three current angles, then seconds; a short row
                    // throws IndexOutOfRangeException and a non-numeric field throws
                    // FormatException.
                    Vinputs[1] = Convert.ToSingle(inputs[i++]);
                    Vinputs[2] = Convert.ToSingle(inputs[i++]);
                    Vinputs_phase[0] = Convert.ToSingle(inputs[i++]);
                    Vinputs_phase[1] = Convert.ToSingle(inputs[i++]);
                    Vinputs_phase[2] = Convert.ToSingle(inputs[i++]);
                    Iinputs[0] = Convert.ToSingle(inputs[i++]);
                    Iinputs[1] = Convert.ToSingle(inputs[i++]);
                    Iinputs[2] = Convert.ToSingle(inputs[i++]);
                    Iinputs_phase[0] = Convert.ToSingle(inputs[i++]);
                    Iinputs_phase[1] = Convert.ToSingle(inputs[i++]);
                    Iinputs_phase[2] = Convert.ToSingle(inputs[i++]);
                    seconds = Convert.ToInt32(inputs[i++]);

                    // Writes into the shared site test setup, so after loading it holds the last
                    // row's values until TestConfig.Apply sets them per test.
                    SiteTestSetupInfo ietp = Program.EditedSiteTestSetup;
                    {
                        // Timed plans use the row's seconds for both revs and seconds, e.g. 30
                        // gives 30 and 30; counted plans use 0 seconds and 1 rev.
                        if (config.isTimed)
                        {
                            ietp.TestRevs = (short)seconds;
                            ietp.TestSeconds = (short)seconds;
                        }
                        else
                        {
                            seconds = 0;
                            ietp.TestRevs = (short)1;
                            ietp.TestSeconds = (short)seconds;
                        }
                    }
                    m_testResults[index] = new TestResults();
                    // The input arrays are reused for every row, but TestConfig copies them into
                    // its own arrays, so earlier tests keep their values.
                    m_testConfig[index] = new TestConfig(phaseRotation, Vinputs, Iinputs, Vinputs_phase, Iinputs_phase, seconds, ietp.TestRevs,
                        m_hasVoltage, m_wfgMaxAmps);
                    index++;
                } while (Vinputs[0] != -1);
                fname.Close();
            }
        }


        //find out how many tests are in the csv file by counting the number of rows
        private int GetNumberOfTests(SetupSingleCalCheck.SingleCalCheckConfig config)
        {
            // Counts data rows after the header up to the end of the file or the first row whose
            // first field is -1, e.g. a header, four rows and a -1 row give 4.
            string datarow;
            int count = 0;
            char[] splitters = { ',' };
            StreamReader fname = new StreamReader(config.testFname);
            if (fname != null)
            {
                fname.ReadLine();
                float currV = 0.0f;
                do
                {
                    datarow = fname.ReadLine();
                    if (datarow == null)
                    {
                        break;
                    }
                    int i = 0;
                    string[] inputs = datarow.Split(splitters);
                    // Only the first field is parsed here, so a row with a valid first field but
                    // bad later fields is counted and then fails in ReadInTests.
                    currV = Convert.ToSingle(inputs[i++]);
                    if (currV == -1)
                    {
                        break;
                    }
                    count++;
                } while (currV != -1);
                fname.Close();
            }
            return count;
        }

		#region Data processing helper methods
        /// <summary>
        /// Setting TestIndex first selects and shows the test's page, and m_currentTestIndex then
        /// names the configuration used below.
        /// </summary>
        private WfgConfig SetUpCurrentWfgConfig(int testIndex)
        {
            // Configure the current test harness and test setup to agree with the input context
            this.TestIndex = testIndex;
            ServiceType currServiceType = Program.Current.ServiceType;
            // The WFG configuration is rebuilt from scratch for each test; StopWfg later drops it.
            TestConfig testConfig = m_testConfig[m_currentTestIndex];
            // Create the WFG configuration that will apply
            m_currentWfgConfig = new WfgConfig(
                Configuration.SystemFrequency,
                Configuration.MeterWarmupSeconds,
                5,
                currServiceType.FileName,
                false
                );
            // Apply runs before the phases are configured so the shared setup and pulse modes
            // already match this test.
            PhaseCollection currPhase = testConfig.PhaseCollection;
            PhaseCollection systemAbc = new PhaseCollection("abc");
            // Ensure that the Program.EditedSiteTestSetup and LoadDriver are configured
            // for the current test before STV FLATTEN so current test plan items that
            // depend on that "current test" data configure themselves suitably
            testConfig.Apply();
            //modeByPhase is now handled by the test configure, so please see there for code relating to this
            // Add the test plan template and test specific information
            for (int wfgIndex = 0; wfgIndex < 3; ++wfgIndex)
            {
                // The flags are declared inside the loop, so each phase starts disabled and is
                // enabled only by its own positive magnitude.
                char phase = 'A';
                bool hasVoltages = false;
                bool hasCurrents = false;
                {
                    double currV = testConfig.Voltage[wfgIndex];
                    double currVPhase = testConfig.VPhase[wfgIndex];
                    double currI = testConfig.Current[wfgIndex];
                    double currIPhase = testConfig.CPhase[wfgIndex];
                    if (currV > 0)
                    {
                        hasVoltages = true;
                    }
                    if (currI > 0)
                    {
                        hasCurrents = true;
                    }
                    // Angles are normalized by Calculation.AbsoluteAngle before being sent to the
                    // WFG.
                    currIPhase = Calculation.AbsoluteAngle(currIPhase);
                    currVPhase = Calculation.AbsoluteAngle(currVPhase);
                    if (wfgIndex == 1)
                    {
                        phase = 'B';
                    }
                    if (wfgIndex == 2)
                    {
                        phase = 'C';
                    }
                    // Phase names are "V" or "I" followed by A, B or C for indices 0, 1 and 2.
                    m_currentWfgConfig.ConfigurePhase("V" + phase, hasVoltages, (float)currV, (float)currVPhase, null);
                    m_currentWfgConfig.ConfigurePhase("I" + phase, hasCurrents, (float)currI, (float)currIPhase, null);
                    }
               }
                // The rotation comes from TestConfig, which always uses the ABC resource string.
                m_currentWfgConfig.m_rotation = testConfig.Rotation.ToUpper();
                return m_currentWfgConfig;

        }

		/// <summary>
		/// Codes not listed fall through to "???" instead of throwing.
		/// </summary>
		private string GetWfgStatusString(DataAcquisition.WfgStatusCode code)
		{
			switch (code)
			{
				case DataAcquisition.WfgStatusCode.Coarse:              return Strings.MakingCoarseAdjustments;
				case DataAcquisition.WfgStatusCode.Fine:                return Strings.MakingFineAdjustments;
				case DataAcquisition.WfgStatusCode.MeterWarmup:         return Strings.AllowingSystemToWarmUp;
                case DataAcquisition.WfgStatusCode.SystemStabilization: return Strings.AllowingSystemToStabilize;
				case DataAcquisition.WfgStatusCode.Ready:               return Strings.Ready;
			}
            return "???";
		}

		#region Data processing state management
        /// <summary>
        /// May be called by the data-ready updater off the UI thread or by the timer on it;
        /// off-thread calls are sent to the UI thread with Invoke, and the outer catch swallows all
        /// errors, including a failed Invoke during shutdown.
        /// </summary>
        private void TriggerDataReadyUpdate(object sender, EventArgs e)
		{
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new EventHandler(TriggerDataReadyUpdate), new object[] { sender, e });
                }
                else if(this.BeginUpdateDisplay())
                {
                    try
                    {
                        TestData td = Program.TestData;
                        // The overall interval is taken from the current test data and labelled
                        // with the test's plan label.
                        MeterTestInterval mti = MeterTestInterval.AcquireTestOverall(td, false, null);
                        mti.Label = m_testConfig[TestIndex].Label;
                        // Storing the interval marks the test as tested, so GetNextTestConfig
                        // skips it from now on.
                        m_testResults[TestIndex].Set(mti, BasicTestData.CreateWithSnapshot(GraphConst.DataMode.PMDM_TEST_PERIOD, false));
                        this.UpdateDisplay(this.PanelIndexOfTest, TestIndex);
                        m_dataReadyEvent.Reset();
                    }
                    catch (Exception ex)
                    {
                        // A failure here is reported through the status machine; the Fail request
                        // is handled on the next tick.
                        m_acquisitionException = ex;
                        m_nextAcquisitionStatus = Enumerations.AcquisitionStatus.Fail;
                    }
                    finally
                    {
                        // Runs even after an exception, so later updates are not locked out.
                        this.EndUpdateDisplay();
                    }
                }
            }
            catch { }  // ignore
		}

        /// <summary>
        /// Test-and-set under m_lock: returns true and marks the display busy only if it was free.
        /// </summary>
        private bool BeginUpdateDisplay()
        {
            bool result;
            lock (m_lock)
            {
                result = !m_updatingDisplay;
                if(result)
                {
                    m_updatingDisplay = true;
                }
            }
            return result;
        }

        private void EndUpdateDisplay()
        {
            lock (m_lock)
            {
                m_updatingDisplay = false;
            }
        }

        #endregion Data processing state management
		#endregion
		#endregion
		#region Testing mechanics
		/// <summary>
		/// Do all the machinery that starts up and runs and analyses the current
		/// test.
		/// </summary>
		/// <remarks>
		/// Handles all the statuses and rolls up the state file if the user so
		/// desires.
		/// </remarks>
		/// <returns></returns>
        private void BeginOneTest()
        {
            TestData TestData = Program.TestData;
            // Marks the panel of the test about to run before its WFG is started.
            MarkPanel(this.TestIndex % SelectablePanelCount);
            new ProgressIndicator(this.lblStatusMessage, this.progressStatus);
            lblStatusMessage.Text = "";
            lblStatusMessage.Visible = true;
            progressStatus.Value = 0;
            progressStatus.Visible = true;

            try
            {
                Program.ExecutionLog(@"CapturePhantomCalCheck -- start WFG");
                // SetUpWfg blocks this UI thread through WFG startup and the fixed stabilization
                // wait.
                bool wfgOK = (SetUpWfg(lblStatusMessage, progressStatus, true) == 0);
                if (wfgOK)
                {
                    // Get ready to snag pulse counts
                    DataAcquisition.TestDataAvailable = false;
                    m_millisecondCounter = 0;
                    progressStatus.Value = 0;

                    //Actually start the test itself
                    if (isTimed)
                    {
                        m_testSession = new DataAcquisitionSession(DataAcquisition.Mode.Timed, GetCurrentTestPowerPairList(), false, false, false);
                    }
                    else
                    {
                        // Counted tests switch off the internal pulser before the session is
                        // created.
                        Configuration.MeterTestUseInternalPulser = false;
                        m_testSession = new DataAcquisitionSession(DataAcquisition.Mode.Counted, GetCurrentTestPowerPairList(), false, false, false);
                    }
                    //Mark that we are indeed acquiring data, and let the client know that things are running
                    this.NowAcquiring = true;
                    lblStatusMessage.Text = Product.Resources.Strings.RunningTestDotDotDot;
                }
                else
                {
                    lblStatusMessage.Text = Product.Resources.Strings.FailedToStartWFG;
                }
            }
            catch (ApplicationException e)
            {
                //Let them know that it didn't work
                m_acquisitionException = e;
                // Session creation failures are reported through the Fail status on the next tick.
                m_nextAcquisitionStatus = Enumerations.AcquisitionStatus.Fail;
                lblStatusMessage.Text = Product.Resources.Strings.TestFailed;
            }
        }

        /// <summary>
        /// Handles the Tick events for tmrDriver, which monitors the state
        /// of the pulse counting and attendant data acquisition processes.
        /// </summary>
        /// <remarks>
        /// Returns an "end test" event depending on the configuration and
        /// also implements the supervisor's maximum command time contract.
        /// </remarks>
        /// <param name="sender">A reference to the event's sender</param>
        /// <param name="e">A reference to the event's arguments</param>
        private void tmrDriver_Tick(object sender, EventArgs e)
        {
            //why not try it on every cycle?  The data ready event is unreliable at constant load
            if (this.NowAcquiring && (m_currentAcquisitionStatus == Enumerations.AcquisitionStatus.Busy) && (!DataAcquisition.Busy))
            {
                // Busy with acquisition idle means the test is done: Success is requested and the
                // result is read at once.
                m_nextAcquisitionStatus = Enumerations.AcquisitionStatus.Success;
                TriggerDataReadyUpdate(this, new EventArgs());
            }
            bool testCompleted = false;

            // update counters for the purpose of incrementing the status bar
            int currentLimit = m_millisecondCounter % 1000;
            m_millisecondCounter += this.tmrDriver.Interval;
            int newLimit = m_millisecondCounter % 1000;
            if (newLimit <= currentLimit && (m_currentAcquisitionStatus == Enumerations.AcquisitionStatus.Busy) && (!m_startingWfg))
            {
                progressStatus.Value = (progressStatus.Value + 1) % progressStatus.Maximum;
            }
            // Handle status changes
            if (m_nextAcquisitionStatus != m_currentAcquisitionStatus)
            {
                //Ok, something happened
                Enumerations.AcquisitionStatus finalStatus = m_nextAcquisitionStatus;
                // A request is applied only once, because current is made equal to next before the
                // switch.
                m_currentAcquisitionStatus = finalStatus;
                switch (finalStatus)
                {
                    case Enumerations.AcquisitionStatus.Start:
                        // Reset and run a series of baseline tests, retest none
                        this.AwaitNextTest = true;
                        break;
                    case Enumerations.AcquisitionStatus.Idle:
                    case Enumerations.AcquisitionStatus.Busy:
                        break;
                    default:
                        //Shut down the wfg, save off the data
                        using (m_testSession) { m_testSession = null; }
                        this.NowAcquiring = false;
                        if (m_currentAcquisitionStatus == Enumerations.AcquisitionStatus.Success)
                        {
                            SystemSounds.PlayTestStepComplete();
                            // The 2-second pause keeps the finished result on screen, but it
                            // blocks the UI thread.
                            System.Threading.Thread.Sleep(2000);
                            SaveOutTestData();
                            testCompleted = true;
                            // Both statuses are set to Start so the end of this same tick starts
                            // the next test without waiting for another change.
                            m_nextAcquisitionStatus = m_currentAcquisitionStatus = Enumerations.AcquisitionStatus.Start;
                            lblStatusMessage.Text = "";
                        }
                        else
                        {
                            //If something went wrong at some point
                            this.AwaitNextTest = false; // let the user retry
                            StopWfg();
                            if (m_currentAcquisitionStatus == Enumerations.AcquisitionStatus.Fail)
                            {
                                string message;
                                if (this.m_acquisitionException == null)
                                {
                                    message = Product.Resources.Strings.DataAcquisitionFailed;
                                }
                                else
                                {
                                    message = Product.Resources.Strings.ProblemColon + " " + this.m_acquisitionException.Message;
                                }
                                lblStatusMessage.Text = message;
                            }
                            else if (m_currentAcquisitionStatus == Enumerations.AcquisitionStatus.UserCancel)
                            {
                                // UserCancel closes the form with Cancel, so Form_Closing saves
                                // nothing.
                                this.DialogResult = DialogResult.Cancel;
                            }
                        }
                        break;
                }
            }
            // When a test in the third panel has just completed, the UI thread is blocked once
            // for the configured delay.
            if (testCompleted && this.PanelIndexOfTest == 2 && m_panelSwitchDelayInSeconds > 0)
            {
                // Blocks the UI thread for the configured seconds, but only when a test finished
                // on the last panel of a page and the delay is positive.
                System.Threading.Thread.Sleep(m_panelSwitchDelayInSeconds * 1000);
            }
            // Check for idle and start another test if it is found
            if (m_currentAcquisitionStatus == Enumerations.AcquisitionStatus.Start)
            {
                WfgConfig nextConfig = GetNextTestConfig();
                bool gotNextConfig = (nextConfig != null);
                // Queues Busy when another test exists, otherwise Idle, so nothing restarts until
                // a retest key queues Start.
                this.AwaitNextTest = gotNextConfig;
                Enumerations.AcquisitionStatus targetStatus = (gotNextConfig)
                    ? (Enumerations.AcquisitionStatus.Busy) : (Enumerations.AcquisitionStatus.Idle);
                m_currentAcquisitionStatus = targetStatus;
                m_nextAcquisitionStatus = targetStatus;
                if (gotNextConfig)
                {
                    BeginOneTest();
                }
                else
                {
                    this.StopWfg();
                    // allow printing of test data
                    DataAcquisition.TestDataAvailable = true;
                    SystemSounds.PlayTestComplete();
                }
            }
        }
        #endregion #region Testing mechanics

        #region Test results storage
        // Describe the computed state of a phantom load test
        private sealed class TestResults
        {
            /// <summary>
            /// A null interval means the test has not run; Clear sets it back to null.
            /// </summary>
            public MeterTestInterval MeterTestInterval;
            public BasicTestData BasicTestData;
            public TimeSpan WfgStartTime;
            public bool Tested { get { return this.MeterTestInterval != null; } }
            public bool NeedTest { get { return this.MeterTestInterval == null; } }
            public void Set(MeterTestInterval mti, BasicTestData btd)
            {
                this.MeterTestInterval = mti;
                this.BasicTestData = btd;
            }
            /// <summary>
            /// Only the interval is cleared, so BasicTestData and WfgStartTime keep their old
            /// values until the next Set or startup.
            /// </summary>
            public void Clear()
            {
                this.MeterTestInterval = null;
            }
            public override string ToString()
            {
                if (Tested)
                {
                    // Reports the WFG startup duration in seconds and minutes for a tested entry.
                    return string.Format(Product.Resources.Strings.TestResultsWFGStartupTime, WfgStartTime.TotalSeconds, WfgStartTime.TotalMinutes);
                }
                else
                {
                    return Product.Resources.Strings.TestResultsEmpty;
                }
            }
        }
        #endregion Test results storage

        #region Test configuration storage
        /// <summary>
        /// Immutable-by-use plan for one test: three-phase magnitudes and angles copied from the
        /// CSV row, plus revs and seconds that Apply pushes into the shared setup.
        /// </summary>
        private sealed class TestConfig
        {
            public string Label; // what to call the test on screen
            public short TestRevs; // min test revs, zero if time test
            public short TestSeconds; // min test seconds (0 for predefined, non-zero if revs test)
            // Test harness static configuration
            // ASSUMES 3 PHASES AT THIS TIME
            public double[] Voltage;
            public double[] Current;
            public double[] VPhase;
            public double[] CPhase;
            // phase rotation passed out of this control
            public string Rotation;
            /// <summary>
            /// The name parameter receives the plan's header line; with hasVoltage false all
            /// voltages become 0.0 regardless of the file.
            /// </summary>
            public TestConfig(string name, float[] voltage, float[] current, float[] vphase, float[] cphase, int seconds, int testrevs,bool hasVoltage, float maxAmps)
            {
                Rotation = Product.Resources.Strings.ABC; // for now
                Label = name;
                TestRevs = (short)testrevs;
                TestSeconds = (short)seconds;
                Voltage = new double[3];
                Current = new double[3];
                CPhase = new double[3];
                VPhase = new double[3];
                // Assumes each input array has at least three elements.
                for (int i = 0; i < 3; ++i)
                {
                    if (!hasVoltage)
                    {
                        Voltage[i] = 0.0;
                    }
                    else
                    {
                        Voltage[i] = voltage[i];
                    }
                    Current[i] = current[i];
                    VPhase[i] = vphase[i];
                    CPhase[i] = cphase[i];
                }
            }
            /// <summary>
            /// A new "abc" collection on every call, so every test uses all three phases in the
            /// pair-list mapping.
            /// </summary>
            public PhaseCollection PhaseCollection
            { 
                get
                {
                    return new PhaseCollection("abc");
                }
            }
            /// <summary>
            /// Writes this test's revs and seconds into the shared site setup, turns off demand
            /// sync and customer load with demand, and sets all six pulse outputs to the current
            /// energy mode.
            /// </summary>
            public void Apply()
            {
                // Make sure that test pulse counts are suitably altered
                SiteTestSetupInfo si = Program.EditedSiteTestSetup;
                si.TestRevs = this.TestRevs;
                si.TestSeconds = this.TestSeconds;
                si.EnergyTestMode = Program.EditedSiteTestSetup.EnergyTestMode;
                si.SyncDemandToRealTime = false;
                si.DoCustomerLoadWithDemand = false;
                TestConst.EnergyTestMode[] energyModes = new TestConst.EnergyTestMode[6];
                for (int i = 0; i < 6; ++i)
                {
                    energyModes[i] = si.EnergyTestMode;
                }
                DataAcquisition.SetPulseOutputModeForTest(energyModes);
            }
        }

        private void SaveOutTestData()
        {
            SiteTestSetupInfo si = Program.EditedSiteTestSetup;
            string energyModeString = String.Empty;
            // Wh is also the default for any other energy mode.
            switch (si.EnergyTestMode)
            {
                case TestConst.EnergyTestMode.VAh:
                    energyModeString = "VAh";
                    break;
                case TestConst.EnergyTestMode.VARh:
                    energyModeString = "VARh";
                    break;
                case TestConst.EnergyTestMode.Wh:
                default:
                    energyModeString = "Wh";
                    break;
            }
            // Writes the current test's data to the run's output file, identified by test index,
            // mode, Kt and configured seconds.
            DataDll.TORDENIA_WriteCalibrationCheckData(m_outfname,
                m_currentTestIndex, energyModeString, Program.TestData.Kt, si.TestSeconds);
            DateTime now = SystemTime.GetLocalTime();
            string timeString = DateTimeFormatter.ToFileSystemNameCompatibleFormat(now);
            // Each save also inserts a row keyed from the current time, pointing to the same
            // output file name.
            using (TordeniaCalibrationVerificationFileTableAdapter fileAdapter =
                       Program.Database.CalibrationVerificationFileTableAdapter)
            {
                using (PowerMasterDataSet.CalibrationVerificationFileDataTable file
                           = new PowerMasterDataSet.CalibrationVerificationFileDataTable())
                {
                    PowerMasterDataSet.CalibrationVerificationFileRow row = file.NewCalibrationVerificationFileRow();
                    row.CalibrationVerificationFile_Key = DatabaseKey.FromDateTime(now).Value;
                    row.DateTime = now;
                    row.FileName = m_outfname;
                    row.TestMode = energyModeString;
                    file.Rows.Add(row);
                    fileAdapter.AdoTableAdapter.Update(file);
                }
            }
        }
        #endregion Test configuration storage

	}
}
