/*
 * Runs a series of phantom-load meter tests, read as database rows for one setup key, and drives
 * the waveform generator for each test while showing results three to a page. The constructor
 * builds parallel TestConfig and TestResults arrays. Form_Load then calls Retest All, which sets
 * the next status to Start and enables a 500 ms timer. Each tmrDriver tick advances a status
 * machine: on Start it builds a WfgConfig for the first row without a result, starts the generator
 * in SetUpWfg and opens an acquisition session. A data-ready event or a timer fallback then stores
 * the measured interval and repaints its panel. Closing with OK writes each tested result to the
 * database.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using Utility;
using Ui;
using Product.LowLevel;
using Product.CustomControls;
using Product.Resources;
using FormsPanelBase = Ui.SelectablePanelForm;
using AdbEntry = Product.AdbEntry;
using WinApi;
using File = System.IO.File;

namespace Product.Forms
{
	/// <summary>
	/// Panel layout, selection, marking and soft keys come from SelectablePanelForm through the
	/// FormsPanelBase alias. The public WFG methods below are also called by this form's own timer,
	/// and they share m_currentWfgConfig and the current test index with it.
	/// </summary>
	public class CapturePhantomLoad : FormsPanelBase, IWfgStarter
	{
        #region Nested Class Definitions

        // NOTE: Don't need TestRevs for meter type we care about (Energy and Demand).  However,
        // TestSeconds is significant and needs to be saved.

        internal class Enumerations
        {
            /// <summary>
            /// States for tmrDriver_Tick. Handlers and helpers write m_nextAcquisitionStatus, and
            /// the tick copies it into m_currentAcquisitionStatus and acts once on each change.
            /// Start picks the next test, Busy covers a running test, Idle follows the last test,
            /// and Success, Fail and UserCancel end the running test.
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
        /// Snapshot of one test row, taken once in the form constructor. Later edits to the
        /// database row do not reach a running sequence.
        /// </summary>
        private sealed class TestConfig
        {
            #region Publics

            public string Label;
            public string Phase;
            /// <summary>
            /// Filled from the row's Pulses column; SetUpWfg multiplies it by the meter constant to
            /// bound the test duration.
            /// </summary>
            public short TestRevs;
            /// <summary>
            /// Filled from the row's Time column; also saved with each result as the configured
            /// test seconds.
            /// </summary>
            public short TestSeconds;
            /// <summary>
            /// Stays 0 when the generator cannot produce voltage; SetUpCurrentWfgConfig then
            /// generates no voltage on any phase.
            /// </summary>
            public double Voltage;
            /// <summary>
            /// Already clamped to the generator's maximum amps by the constructor.
            /// </summary>
            public double Current;
            public double Pf;
            public string LeadLag;
            public string EnergyDeliveredOrReceived;
            public string Rotation;
            /// <summary>
            /// Full paths built from the complex test file; each one stays null when the file has
            /// no line for it.
            /// </summary>
            public string VAHarmonicFile;
            public string VBHarmonicFile;
            public string VCHarmonicFile;
            public string IAHarmonicFile;
            public string IBHarmonicFile;
            public string ICHarmonicFile;
            /// <summary>
            /// Zero or a null column is replaced by the system-wide limit. UpdateDisplay multiplies
            /// this value by the meter accuracy class to get the pass limit.
            /// </summary>
            public float MeterTestErrorLimits;
            public TestConst.EnergyTestMode EnergyTestMode;
            #endregion

            /// <summary>
            /// When Phase, uppercased, equals Strings.ALLCaps, the collection is built from "abc".
            /// Otherwise Phase itself is passed, so a row phase of "B" yields a collection built
            /// from "B". A new collection is created on every read.
            /// </summary>
            public PhaseCollection PhaseCollection
            {
                get
                {
                    string pc;
                    if (Phase.ToUpper() == Strings.ALLCaps)
                    {
                        pc = "abc";
                    }
                    else
                    {
                        pc = Phase;
                    }
                    return new PhaseCollection(pc);
                }
            }

            /// <summary>
            /// The row is cast to the typed phantom-load row, so a row from any other table throws
            /// here. hasVoltage and maxAmps come from the generator and are read once in the form
            /// constructor.
            /// </summary>
            public TestConfig(System.Data.DataRow untypedRow, bool hasVoltage, float maxAmps)
            {
                PowerMasterDataSet.PhantomLoadTestRow row = (PowerMasterDataSet.PhantomLoadTestRow)untypedRow;
                Label = row.Label;
                Phase = row.Phase;
                TestRevs = row.Pulses;
                // Time is narrowed to short, which matches the TestSeconds field type.
                TestSeconds = (short)row.Time;
                if (hasVoltage)
                {
                    Voltage = VoltageConversion.FromString(row.Voltage);
                }
                else
                {
                    Voltage = 0.0;
                }
                // Typed data set accessors throw on DBNull, so the null test must come before
                // MeterTestErrorLimits is read.
                if (row.IsMeterTestErrorLimitsNull())
                {
                    MeterTestErrorLimits = Configuration.MeterTestErrorLimits; // use system value
                }
                else
                {
                    // A stored zero is treated the same as a missing value.
                    if ((float)row.MeterTestErrorLimits == 0.0F)
                    {
                        MeterTestErrorLimits = Configuration.MeterTestErrorLimits;  // use System value
                    }
                    else
                    {
                        MeterTestErrorLimits = (float)row.MeterTestErrorLimits;
                    }
                }
                // Worked example: a row current of 30 A with maxAmps 20 gives Current 20; a row
                // current of 5 A stays 5.
                Current = Math.Min(row.Current, maxAmps);
                Pf = row.CurrentPF;
                // The numeric column is cast straight to the enum with no mapping.
                EnergyTestMode = (TestConst.EnergyTestMode)row.EnergyTestMode;
                LeadLag = row.LeadLag;
                EnergyDeliveredOrReceived = row.EnergyDeliveredOrReceived;
                Rotation = row.Rotation;
                // A null column still goes through ParseHarmonicFile, so all six harmonic fields
                // are reset either way.
                if (!row.IsComplexTestFileNull())
                {
                    string harFilename = row.ComplexTestFile;
                    ParseHarmonicFile(harFilename);
                }
                else
                {
                    ParseHarmonicFile(null);
                }
            }
            /// <summary>
            /// Resets all six paths, then reads up to six lines in the fixed order VA, VB, VC, IA,
            /// IB, IC. Reading stops yielding values at end of file. Example: a two-line file sets
            /// VAHarmonicFile and VBHarmonicFile and leaves the four others null.
            /// </summary>
            public void ParseHarmonicFile(string filename)
            {
                VAHarmonicFile = null;
                VBHarmonicFile = null;
                VCHarmonicFile = null;
                IAHarmonicFile = null;
                IBHarmonicFile = null;
                ICHarmonicFile = null;
                // A null name or a file that does not exist leaves every path null, so no phase
                // gets a harmonic file.
                if (filename != null && File.Exists(filename))
                {
                    using (TextReader tr = new StreamReader(filename))
                    {
                        string line = tr.ReadLine();
                        // The line is appended directly to Program.WaveformDirectory; no separator
                        // is inserted.
                        if (line != null) { VAHarmonicFile = Program.WaveformDirectory + line; }
                        line = tr.ReadLine();
                        if (line != null) { VBHarmonicFile = Program.WaveformDirectory + line; }
                        line = tr.ReadLine();
                        if (line != null) { VCHarmonicFile = Program.WaveformDirectory + line; }
                        line = tr.ReadLine();
                        if (line != null) { IAHarmonicFile = Program.WaveformDirectory + line; }
                        line = tr.ReadLine();
                        if (line != null) { IBHarmonicFile = Program.WaveformDirectory + line; }
                        line = tr.ReadLine();
                        if (line != null) { ICHarmonicFile = Program.WaveformDirectory + line; }
                    }
                }
            }

            /// <summary>
            /// Copies this test's revolutions, seconds and energy mode into the shared
            /// Program.EditedSiteTestSetup and turns off demand sync and customer-load-with-demand.
            /// It then sets all six pulse output modes to the test's mode. SetUpCurrentWfgConfig
            /// calls this before the generator starts, and SetUpWfg later reads TestSeconds and
            /// TestRevs back from that same setup.
            /// </summary>
            public void Apply()
            {
                SiteTestSetupInfo editedSetup = Program.EditedSiteTestSetup;
                editedSetup.TestRevs = TestRevs;
                editedSetup.TestSeconds = TestSeconds;
                editedSetup.EnergyTestMode = this.EnergyTestMode;
                editedSetup.SyncDemandToRealTime = false;
                editedSetup.DoCustomerLoadWithDemand = false;
                // Every one of the six entries receives the same mode, read back from the setup
                // that was just written.
                TestConst.EnergyTestMode[] modeArray = new TestConst.EnergyTestMode[6];
                for (int element = 0; element < 6; element++)
                {
                    modeArray[element] = editedSetup.EnergyTestMode;
                }
                DataAcquisition.SetPulseOutputModeForTest(modeArray);
            }
        }

        /// <summary>
        /// Holds the outcome of one test in the same index as its TestConfig. A null
        /// MeterTestInterval is what marks a test as still to run.
        /// </summary>
        private sealed class TestResults
        {
            public MeterTestInterval MeterTestInterval;
            public BasicTestData BasicTestData;
            /// <summary>
            /// Set by SetUpWfg from the time the generator took to finish starting.
            /// </summary>
            public TimeSpan WfgStartTime;

            /// <summary>
            /// True only when an interval exists and is not blank. Form_Closing saves only results
            /// for which this is true.
            /// </summary>
            public bool Tested
            {
                get
                {
                    if (MeterTestInterval == null)
                    {
                        return false;
                    }
                    if (MeterTestInterval.IsBlank())
                    {
                        return false;
                    }
                    return true;
                }
            }

            /// <summary>
            /// Only a null interval counts as needing a test. A placeholder interval inserted by
            /// Retest therefore makes GetNextTestConfig skip that row.
            /// </summary>
            public bool NeedTest
            {
                get { return MeterTestInterval == null; }
            }

            /// <summary>
            /// Overwrites the interval and snapshot; WfgStartTime is left as SetUpWfg recorded it.
            /// </summary>
            public void Set(MeterTestInterval mti, BasicTestData btd)
            {
                MeterTestInterval = mti;
                BasicTestData = btd;
            }
            /// <summary>
            /// Only the interval is dropped; the snapshot and start time stay until the next Set or
            /// start.
            /// </summary>
            public void Clear()
            {
                MeterTestInterval = null;
            }
            /// <summary>
            /// Formats the generator start time as both total seconds and total minutes for a
            /// tested result.
            /// </summary>
            public override string ToString()
            {
                if (Tested)
                {
                    return String.Format(Strings.TestResultsWFGStartupTime, WfgStartTime.TotalSeconds, WfgStartTime.TotalMinutes);
                }
                return Strings.TestResultsEmpty;
            }
        }

        #endregion

        #region Constants
        /// <summary>
        /// Soft key group ids passed to CreateKey and EnableGroup; enabling a group switches the
        /// visible key set.
        /// </summary>
        private const int SK_BEFORE_TEST_GROUP = 0;
        private const int SK_DURING_TEST_GROUP = 1;
        private const int SK_AFTER_TEST_GROUP = 2;
        /// <summary>
        /// Key ids within a group. Retest, Retest All, Next Page and Continue are created in the
        /// after-test group, and Stop in the during-test group.
        /// </summary>
        private const int SK_RETEST = 0;
        private const int SK_RETEST_ALL = 1;
        private const int SK_PAGE_UP = 2;
        private const int SK_PAGE_DOWN = 3;
        private const int SK_CONTINUE = 4;
        private const int SK_STOP = 5;
        /// <summary>
        /// Used only for the page count; panel-to-test arithmetic elsewhere uses
        /// SelectablePanelCount, and both match the three result panels.
        /// </summary>
        private const int MAX_TEST_DISPLAY = 3;
        #endregion

        #region Class Variables

        private System.ComponentModel.IContainer components;
        private Label lblPageNumber;
        private PhantomLoadResultsPanel pnlInner1;
        private PhantomLoadResultsPanel pnlInner2;
        private PhantomLoadResultsPanel pnlInner3;
        private Timer tmrDriver;
        private Label lblStatusMessage;
        private ProgressBar progressStatus;

        /// <summary>
        /// Guards Dispose so cleanup runs once.
        /// </summary>
        bool m_disposed;
        /// <summary>
        /// Selects which test rows are loaded, and is written with each saved result.
        /// </summary>
        DatabaseKey m_phantomLoadSetupKey;
        /// <summary>
        /// Clamp applied to every test current in TestConfig.
        /// </summary>
        float m_wfgMaxAmps;
        bool m_hasVoltage;
        /// <summary>
        /// Number of loaded rows. It is fixed at construction and sizes both parallel arrays.
        /// </summary>
        private readonly int m_testCount;
        /// <summary>
        /// Index into m_testConfig and m_testResults. Normally written through TestIndex so that it
        /// is normalized and the page follows it.
        /// </summary>
        private int m_currentTestIndex;
        /// <summary>
        /// Built by SetUpCurrentWfgConfig, started by SetUpWfg and cleared by StopWfg.
        /// </summary>
        private WfgConfig m_currentWfgConfig;
        /// <summary>
        /// Parallel to m_testConfig; element i holds the result for row i.
        /// </summary>
        private TestResults[] m_testResults;
        private TestConfig[] m_testConfig;
        /// <summary>
        /// The three result panels in screen order; a panel index is a position in this array.
        /// </summary>
        private PhantomLoadResultsPanel[] m_panelArray;
        /// <summary>
        /// Readonly page count derived from the test count in the constructor.
        /// </summary>
        private readonly int m_pageCount;
        private int m_pageIndex;
        /// <summary>
        /// True while SetUpWfg polls the generator start; the timer holds the test progress bar
        /// still during that time.
        /// </summary>
        bool m_startingWfg;
        /// <summary>
        /// Re-entry flag for TriggerDataReadyUpdate. It is read and written only under m_lock.
        /// </summary>
        private bool m_updatingDisplay;
        private object m_lock = new object();
        /// <summary>
        /// Filled once by setup key in the constructor; its rows feed the TestConfig array.
        /// </summary>
        private PowerMasterDataSet.PhantomLoadTestDataTable m_testTable = new PowerMasterDataSet.PhantomLoadTestDataTable();
        /// <summary>
        /// Created by NowAcquiring; it calls TriggerDataReadyUpdate when the data-ready event is
        /// signaled.
        /// </summary>
        private Updater m_dataReadyUpdater;
        /// <summary>
        /// Milliseconds of timer ticks since the current test started. BeginOneTest resets it to 0,
        /// and the tick uses it to act once per whole second.
        /// </summary>
        private int m_millisecondCounter;
        /// <summary>
        /// The state the timer last acted on.
        /// </summary>
        private Enumerations.AcquisitionStatus m_currentAcquisitionStatus;
        /// <summary>
        /// The state requested by handlers. The tick acts whenever it differs from
        /// m_currentAcquisitionStatus.
        /// </summary>
        private Enumerations.AcquisitionStatus m_nextAcquisitionStatus;
        /// <summary>
        /// Its message is shown in the status label when a test ends with Fail.
        /// </summary>
        private Exception m_acquisitionException;
        /// <summary>
        /// Its handle is watched by m_dataReadyUpdater, and it is reset after each handled
        /// data-ready update.
        /// </summary>
        private NamedEvent m_dataReadyEvent = NamedEvent.CreateDataReadyEvent();
        /// <summary>
        /// The acquisition session for the running test. It is disposed and set to null whenever a
        /// test ends or is aborted.
        /// </summary>
        private DataAcquisitionSession m_testSession;
        /// <summary>
        /// Empty until a generator start fails. SetUpWfg clears it again at the start of each
        /// attempt.
        /// </summary>
        private string m_wfgStartupErrorText = string.Empty;
        /// <summary>
        /// Stays DatabaseKey.Empty unless the form closes with OK.
        /// </summary>
        private DatabaseKey m_testGroupKey = DatabaseKey.Empty;

        #endregion
        #region Constructors
        /// <summary>
        /// Stops acquisition, the timer and the session before releasing the tables and panels, so
        /// no data-ready callback or tick runs against released fields. base.Dispose sits in
        /// finally so it runs even when this cleanup throws.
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

                        // Must run before tmrDriver is set to null below, because AbortAcquisition
                        // disables that timer.
                        AbortAcquisition();

                        // The using block disposes the table before the field is set to null; the
                        // event is handled the same way below.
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
                        // The panels are disposed explicitly and then dropped.
                        pnlInner1.Dispose();
                        pnlInner2.Dispose();
                        pnlInner3.Dispose();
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

        /// <summary>
        /// Creates the three result panels at 103-pixel vertical steps, plus the status label, page
        /// label and progress bar. It wires the Load, KeyDown, Closing and Closed events, and
        /// tmrDriver ticks every 500 ms into tmrDriver_Tick. The positions are for the large
        /// layout; AdjustForSmallScreen and Form_Resize move the bottom row afterwards. An
        /// exception while adding controls is shown through PromptFormEx rather than thrown.
        /// </summary>
        private void InitializeComponent()
        {
            lblPageNumber = new Label();
            pnlInner1 = new PhantomLoadResultsPanel();
            pnlInner2 = new PhantomLoadResultsPanel();
            pnlInner3 = new PhantomLoadResultsPanel();
            tmrDriver = new Timer();
            lblStatusMessage = new Label();
            progressStatus = new ProgressBar();
            this.SuspendLayout();

            // 
            // lblPageNumber
            // 
            this.lblPageNumber.Font = new Font("Tahoma", 12F, FontStyle.Bold);
            this.lblPageNumber.Location = new Point(426, 405);
            this.lblPageNumber.Name = "lblPageNumber";
            this.lblPageNumber.Size = new Size(178, 28);
            this.lblPageNumber.Text = "Page#";
            this.lblPageNumber.TextAlign = ContentAlignment.TopRight;
            this.lblPageNumber.Visible = false;

            // 
            // pnlInner1
            // 
            this.pnlInner1.Location = new Point(28, 33);
            this.pnlInner1.Name = "pnlInner1";
            this.pnlInner1.Size = new Size(362, 97);
            this.pnlInner1.TabIndex = 0;

            // 
            // pnlInner2
            // 
            this.pnlInner2.Location = new Point(28, 136);
            this.pnlInner2.Name = "pnlInner2";
            this.pnlInner2.Size = new Size(362, 97);
            this.pnlInner2.TabIndex = 1;

            // 
            // pnlInner3
            // 
            this.pnlInner3.Location = new Point(28, 239);
            this.pnlInner3.Name = "pnlInner3";
            this.pnlInner3.Size = new Size(362, 97);
            this.pnlInner3.TabIndex = 2;

            // 
            // tmrDriver
            // 
            this.tmrDriver.Interval = 500;
            this.tmrDriver.Tick += new EventHandler(this.tmrDriver_Tick);

            // 
            // lblStatusMessage
            // 
            this.lblStatusMessage.Location = new Point(16, 405);
            this.lblStatusMessage.Name = "lblStatusMessage";
            this.lblStatusMessage.Size = new Size(404, 20);
            this.lblStatusMessage.Text = "Preparing Test...";

            // 
            // progressStatus
            // 
            this.progressStatus.Location = new Point(16, 392);
            this.progressStatus.Name = "progressStatus";
            this.progressStatus.Size = new Size(605, 10);
            this.progressStatus.Visible = false;

            // 
            // CapturePhantomLoad
            // 
            try
            {
                this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
                this.AutoScaleMode = AutoScaleMode.Dpi;
                this.AutoScroll = true;
                this.ClientSize = new Size(638, 455);
                this.KeyPreview = true;
                this.Name = "CapturePhantomLoad";
                this.Text = "CapturePhantomLoad";
                this.Closed += new EventHandler(this.Form_Closed);
                this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form_KeyDown);
                this.Load += new EventHandler(this.Form_Load);
                this.Closing += new System.ComponentModel.CancelEventHandler(this.Form_Closing);

                this.Controls.Add(this.progressStatus);
                this.Controls.Add(this.lblStatusMessage);
                this.Controls.Add(this.lblPageNumber);
                this.Controls.Add(this.pnlInner3);
                this.Controls.Add(this.pnlInner2);
                if (pnlInner1 != null)
                {
                    this.Controls.Add(pnlInner1);
                }
                else
                {
                    throw new ArgumentNullException();
                }
                this.ResumeLayout(false);
            }
            catch (Exception ex)
            {
                PromptFormEx.ExecuteExceptionPrompt(ex);
            }
        }
        #endregion
        #region Properties

        /// <summary>
        /// Holds the generator's startup error text after the last failed start, and is empty
        /// otherwise.
        /// </summary>
        public string StartupErrorText
        {
            get
            {
                return m_wfgStartupErrorText;
            }
        }

        /// <summary>
        /// The key the tests were saved under when the form closed with OK.
        /// </summary>
        public DatabaseKey TestGroupKey
        {
            // Assigned in Form_Closing from the test end time, before any result is written.
            get
            {
                return m_testGroupKey;
            }
        }

        /// <summary>
        /// True means a test is running: navigation is off and the during-test keys are shown.
        /// False restores navigation and the after-test keys, disables Next Page when there is only
        /// one page, and selects the current test's panel. In both cases the progress bar is reset
        /// to 0 and shown only while a test is running.
        /// </summary>
        private bool AwaitNextTest
        {
            set
            {
                AllowNavigation = !value;

                SoftKeyPanel softKeys = this.SoftKeys;
                if (AllowNavigation)
                {
                    softKeys.EnableGroup(SK_AFTER_TEST_GROUP);
                    if (m_pageCount < 2)
                    {
                        softKeys.DisableKey(SK_PAGE_DOWN);
                    }
                    // BeginOneTest marks the running test's panel; -1 is passed here once
                    // navigation returns.
                    MarkPanel(-1);
                    SelectPanel(PanelIndexOfTest);
                }
                else
                {
                    softKeys.EnableGroup(SK_DURING_TEST_GROUP);
                }

                progressStatus.Value = 0;
                progressStatus.Visible = value;
            }
        }

        /// <summary>
        /// Reads true only while an updater exists and is enabled. Setting true creates the updater
        /// once and enables it; setting false disables and disposes it. Setting false when no
        /// updater exists changes nothing.
        /// </summary>
        private bool NowAcquiring
        {
            get { return (m_dataReadyUpdater != null && m_dataReadyUpdater.Enabled); }
            set
            {
                // The DataDll monitor call is made for both true and false, before the updater
                // changes.
                DataDll.TORDENIA_MonitorDataReady(value);
                if (value)
                {
                    if (m_dataReadyUpdater == null)
                    {
                        // The updater is tied to the data-ready event handle, so a signal from the
                        // acquisition side calls TriggerDataReadyUpdate.
                        m_dataReadyUpdater = new Updater(new EventHandler(TriggerDataReadyUpdate), m_dataReadyEvent.Handle);
                    }
                    m_dataReadyUpdater.Enabled = true;
                }
                else
                {
                    if (m_dataReadyUpdater != null)
                    {
                        using (m_dataReadyUpdater)
                        {
                            m_dataReadyUpdater.Enabled = false;
                            m_dataReadyUpdater = null;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// The value is normalized against the page count. UpdateDisplays(true) then moves the
        /// current test to the first test of the new page and repaints before a panel is selected.
        /// </summary>
        protected int PageIndex
        {
            get
            {
                return m_pageIndex;
            }
            set
            {
                m_pageIndex = NormalizeIndex(value, m_pageCount);
                UpdateDisplays(true);
                SelectPanel(TestIndex);
            }
        }

        /// <summary>
        /// The value is normalized against the test count, and UpdateDisplays(false) moves the page
        /// to the one holding the test. Example with three panels: setting 4 moves to page 1.
        /// </summary>
        protected int TestIndex
        {
            get
            {
                return m_currentTestIndex;
            }
            set
            {
                m_currentTestIndex = NormalizeIndex(value, m_testCount);
                UpdateDisplays(false);
            }
        }

        /// <summary>
        /// Worked example: test 4 with three panels is panel 1 on its page.
        /// </summary>
        protected int PanelIndexOfTest
        {
            get
            {
                return (m_currentTestIndex % SelectablePanelCount);
            }
        }
        #endregion
        #region Construction and Destruction

        /// <summary>
        /// InitializeComponent must run first so the panels exist. The generator's maximum amps and
        /// voltage capability are read before any TestConfig is built, because they clamp current
        /// and zero voltage. Then the rows are loaded, the arrays built, the page count derived and
        /// the soft keys created.
        /// </summary>
        public CapturePhantomLoad(DatabaseKey phantomLoadSetupKey, bool lastInSequence)
            : base(Strings.PhantomLoadResults, DataDll.TORDENIA_IsSmallScreen())
        {
            InitializeComponent();

            m_phantomLoadSetupKey = phantomLoadSetupKey;
            m_wfgMaxAmps = (float)DataAcquisition.GetWfgMaxAmps(true);
            m_hasVoltage = DataDll.TORDENIA_WfgHasVoltage();

            m_panelArray = new PhantomLoadResultsPanel[] { pnlInner1, pnlInner2, pnlInner3 };
            foreach (PhantomLoadResultsPanel panel in m_panelArray)
            {
                panel.Visible = true;
                panel.Paint += new PaintEventHandler(panel_Paint);
                panel.BackColor = NamedColors.FORM_COLORS.BackColor;
            }
            ConfigurePanels(m_panelArray);
            Resize += new EventHandler(Form_Resize);

            // The adapter is disposed as soon as the table has been filled.
            using (TordeniaPhantomLoadTestTableAdapter phantomLoadTestTA = Program.Database.PhantomLoadTestTableAdapter)
            {
                phantomLoadTestTA.FillBySetupKey(m_testTable, phantomLoadSetupKey);
            }
            // Zero rows give empty arrays and zero pages.
            m_testCount = m_testTable.Rows.Count;
            m_testResults = new TestResults[m_testCount];
            m_testConfig = new TestConfig[m_testCount];
            for (int tx = 0; tx < m_testCount; tx++)
            {
                m_testResults[tx] = new TestResults();
                m_testConfig[tx] = new TestConfig(m_testTable.Rows[tx], m_hasVoltage, m_wfgMaxAmps);
            }

            // Worked example: 7 tests give ceil(7/3) = 3 pages, and 3 tests give 1 page.
            m_pageCount = (int)Math.Ceiling(Convert.ToSingle(m_testCount) / Convert.ToSingle(MAX_TEST_DISPLAY));

            SoftKeyPanel softKeys = this.SoftKeys;
            softKeys.CreateKey(SK_AFTER_TEST_GROUP, SK_RETEST, Strings.Retest, Keys.F1, new EventHandler(skRetest_Press));
            // Stop and Continue use the same function key (F4 on the small screen, F6 otherwise)
            // but sit in different groups.
            softKeys.CreateKey(SK_DURING_TEST_GROUP, SK_STOP, Strings.Stop, DataDll.TORDENIA_IsSmallScreen() ? Keys.F4 : Keys.F6, new EventHandler(skStop_Press));
            softKeys.CreateKey(SK_AFTER_TEST_GROUP, SK_RETEST_ALL, Strings.RetestAll, Keys.F2, new EventHandler(skRetestAll_Press));
            softKeys.CreateKey(SK_AFTER_TEST_GROUP, SK_PAGE_DOWN, Strings.NextPage, Keys.F3, new EventHandler(skPageDown_Press));
            // The Continue legend reads Done for the last form in a sequence and Next Test
            // otherwise.
            softKeys.CreateKey(SK_AFTER_TEST_GROUP, SK_CONTINUE, lastInSequence ? Strings.Done : Strings.NextTest, DataDll.TORDENIA_IsSmallScreen() ? Keys.F4 : Keys.F6, new EventHandler(skContinue_Press), NamedColors.SOFTKEY_LEGEND_BRIGHT_COLORS);
            this.lblStatusMessage.Text = Strings.PreparingTestDotDotDot;
            AdjustForSmallScreen();
        }
        #endregion Construction and Destruction
        #region Methods

        /// <summary>
        /// Scans the rows in order and returns a config for the first one whose result is null. It
        /// returns null when none is left, which the timer treats as the end of the run. Building
        /// the config also sets TestIndex and applies that test's setup.
        /// </summary>
        public WfgConfig GetNextTestConfig()
        {
            // -1 means no row still needs a test.
            int nextIndex = -1;  // Because there may be more than one page.
            for (int tx = 0; tx < m_testCount; tx++)
            {
                if (m_testResults[tx].NeedTest)
                {
                    nextIndex = tx;
                    break;
                }
            }
            if (nextIndex < 0)
            {
                // All of them are done.
                return null;
            }
            // Found one to do next.
            return SetUpCurrentWfgConfig(nextIndex);
        }

        // This takes into consideration any alternate power pairs (e.g. SVSI2)
        public MeasurementPairList GetCurrentTestPowerPairList()
        {
            // Derives alternate power pairs from the SVSI pair for the current test's phases. If
            // that derivation throws anything, the service type's defined pairs are used
            // unchanged.
            ServiceType svc = Program.Current.ServiceType;
            try
            {
                return svc.GenerateAlternatePowerPairsFromSVSI(MeasurementPairList.PairId.SVSI,
                    svc.DefinedPowerPairs, m_testConfig[TestIndex].PhaseCollection);
            }
            catch
            {
                return svc.DefinedPowerPairs;
            }
        }

        /// <summary>
        /// Returns null at once when the config generates voltage. Otherwise it collects one phase
        /// letter per non-empty voltage or current label of the current pair list. A label with no
        /// ADB entry always adds its letter. A label with an entry adds it only when it is a
        /// voltage label and the measured voltage is under the first standard meter voltage. The
        /// letters are returned uppercased, and null is returned when there are none.
        /// </summary>
        public string GetMissingVoltagePhaseString(WfgConfig cfg)
        {
            ServiceType svc = Program.Current.ServiceType;
            string missingPhaseString = null;

            // Don't require voltage for the harmonic tests
            if (!cfg.GeneratesVoltage)
            {
                double[] voltageValues;
                double[] currentValues;
                // Fills the voltage and current arrays from live signals; the voltage array is
                // indexed by ADB entry index below.
                DataAcquisition.TestforValidSignals(out voltageValues, out currentValues, true);
                string label = "";

                // Check for voltage signals only, which have meter test voltage > 0 (we don't care if they are too low)
                double meterTestVoltage = TestConst.STANDARD_METER_VOLTAGES[0];

                // Include alternative power pairs (SVSI2)
                MeasurementPairList pairList = GetCurrentTestPowerPairList();
                // Capacity of two per pair, because each pair contributes at most its voltage and
                // current label.
                List<InputLabel> adbCandidates = new List<InputLabel>(pairList.Count * 2);
                foreach (PowerPair pair in pairList.Items)
                {
                    InputLabel[] twoLabels = new InputLabel[] {pair.VoltageLabel, pair.CurrentLabel};
                    foreach (InputLabel inputLabel in twoLabels)
                    {
                        // Empty labels are skipped, so a pair with only a current input adds one
                        // candidate.
                        if (!inputLabel.IsEmpty)
                        {
                            adbCandidates.Add(inputLabel);
                        }
                    }
                }

                foreach (InputLabel inputLabel in adbCandidates)
                {
                    AdbEntry adb = svc.GetAdbForMeasurement(inputLabel);
                    // The phase letter is the third character of the base label, or of the label
                    // itself when it has no ADB entry.
                    char phaseChar = (adb != null) ? adb.BaseLabel[2] : inputLabel.Canon[2];
                    // A label without an ADB entry cannot be measured, so its phase always counts
                    // as missing. A letter can therefore appear twice when both labels of one pair
                    // lack entries.
                    if (adb == null)
                    {
                        label += phaseChar;
                    }
                    else
                    {
                        int index = adb.Index;
                        double voltageValue = voltageValues[index];
                        char quantity = inputLabel.Canon[0];
                        char phase = inputLabel.Canon[1];

                        // Only labels whose first two canonical characters are 'S' and 'V' are
                        // checked against the measured voltage.
                        if (quantity == 'S' && phase == 'V' && voltageValue < meterTestVoltage)
                        {
                            label += phaseChar;
                        }
                    }
                }

                if (label.Length > 0)
                {
                    missingPhaseString = label.ToUpper();
                }
            }
            return missingPhaseString;
        }

        /// <summary>
        /// Maps the DataDll connection-check code to a description: 0 gives null, 1 voltage, 2
        /// current, 3 both, and any other code a generic signal.
        /// </summary>
        public string GetUnexpectedSignalString(WfgConfig cfg)
        {
            int result = DataDll.TORDENIA_LoadBoxCheckConnections(cfg.GeneratesVoltage, cfg.GeneratesCurrent);
            switch (result)
            {
                case 0: return null;
                case 1: return Strings.Voltage;
                case 2: return Strings.Current;
                case 3: return String.Format("{0} {1} {2}", Strings.Voltage, Strings.And, Strings.Current);
                default: return Strings.Signal;
            }
        }

        /// <summary>
        /// Starts the generator for m_currentWfgConfig and blocks, polling until it has finished
        /// starting, then sizes the test progress bar from the expected test duration. A start
        /// failure is thrown as an ApplicationException and caught by this same method, so callers
        /// see a nonzero code and the status already set to Fail. Any other ApplicationException
        /// inside also ends as Fail, with the code left at 0.
        /// </summary>
        public uint SetUpWfg(Label lblWfgStatus, ProgressBar progressWfgStatus, bool warnUser)
        {
            uint returnCode = 0;
            try
            {
                // m_firstTime is cleared only after a successful start, so BeginTest is called
                // again until one start succeeds.
                if (m_firstTime)
                {
                    Program.TestData.BeginTest();
                }

                // Worked example: 10 s warm-up and 5 s stabilization give 10 * 1.2 + 5 + 3 = 20,
                // so the bar maximum is 20. Any value under 10 is raised to 10.
                double waitSeconds = m_currentWfgConfig.MeterWarmupSeconds * 1.2 + m_currentWfgConfig.SystemStabilizationSeconds + 3.0;
                int maxVal = (int)waitSeconds;
                lblWfgStatus.Text = Strings.PreparingWFG;
                lblWfgStatus.Visible = true;
                progressWfgStatus.Minimum = 0;
                progressWfgStatus.Maximum = Math.Max(maxVal, 10);
                progressWfgStatus.Value = 0;
                progressWfgStatus.Visible = true;
                DateTime startTime = SystemTime.GetLocalTime();
                m_startingWfg = true;
                m_wfgStartupErrorText = string.Empty;

                // Picks the socket element from the phases that carry current. Exactly one gives
                // that phase's index, several give MAX_PHASE_INDEX, and none leaves -1. Example:
                // current only on phase B selects B's index.
                if (DataDll.TORDENIA_IsFourSeries())
                {
                    // Zif socket switch set up.
                    int collapseElement = -1;
                    int collapseCount = 0;
                    for (int c = 0; c < TestConst.MAX_PHASE_INDEX; c++)
                    {
                        float a = m_currentWfgConfig.CurrentPhases[c].Value;
                        if (a > 0)
                        {
                            collapseElement = c;
                            collapseCount++;
                        }
                    }
                    if (collapseCount > 1)
                    {
                        collapseElement = TestConst.MAX_PHASE_INDEX;
                    }
                    DataDll.TORDENIA_WFGApplyZifSocketForSingleElement(collapseElement);
                }
                // Assigning the active config starts the generator; the loop below waits until the
                // config stops reporting IsStarting.
                Program.WfgSession.ActiveConfig = m_currentWfgConfig;
                int progressModTen = 0;
                DataAcquisition.WfgStatusCode status = DataAcquisition.WfgStatusCode.Ready;
                while (m_currentWfgConfig.IsStarting)
                {
                    DataAcquisition.WfgStatusCode newStatus = DataAcquisition.WfgStatus;
                    if (newStatus != status)
                    {
                        status = newStatus;
                        lblWfgStatus.Text = GetWfgStatusString(newStatus);
                        lblWfgStatus.Update();
                    }
                    // With 100 ms per pass, the bar steps about once a second and wraps back to 0
                    // when it reaches Maximum.
                    progressModTen = (progressModTen + 1) % 10;
                    if (progressModTen == 0)
                    {
                        progressWfgStatus.Value = (progressWfgStatus.Value + 1) % progressWfgStatus.Maximum;
                        progressWfgStatus.Update();
                    }
                    // The loop runs on the calling thread, so the label and bar are repainted with
                    // Update rather than by message processing.
                    System.Threading.Thread.Sleep(100);
                }
                DateTime finishTime = SystemTime.GetLocalTime();

                // Elapsed start time is stored on the current test's result and later shown by
                // TestResults.ToString.
                m_testResults[TestIndex].WfgStartTime = finishTime - startTime;

                m_startingWfg = false;

                returnCode = m_currentWfgConfig.StartupErrorCode;
                if (returnCode != 0)
                {
                    // The generator is detached before reporting, and an ApplicationException from
                    // detaching is ignored so the original error is still reported.
                    try { Program.WfgSession.ActiveConfig = null; }
                    catch (ApplicationException) {} // and ignore it
                    m_wfgStartupErrorText = m_currentWfgConfig.StartupErrorText;
                    if (warnUser)
                    {
                        using (PromptForm pr = new PromptForm("Load Box Failed", PromptForm.PromptResult.Cancelled,
                            DataDll.TORDENIA_IsSmallScreen()))
                        {
                            pr.Message = string.Format(m_wfgStartupErrorText);

                            pr.Options = new PromptForm.PromptOption[]{
                                new PromptForm.PromptOption(Keys.F1, "Cancel", null, PromptForm.PromptResult.Cancelled, false)
                                };

                            pr.ShowDialog();
                        }
                    }
                    Program.ExecutionLog("SetUpWfg:" + m_currentWfgConfig.StartupErrorText);
                    // The code is logged in hexadecimal.
                    Program.ExecutionLog("SetUpWfg Error Code:" + returnCode.ToString("X"));
                    throw new ApplicationException(m_wfgStartupErrorText);
                }

                // This appears to be more precise than DataDll.TORDENIA_GetTimeForTest(2.0);
                int maxTsec;
                // Test duration: the measured quantity from index 3 of the demand arrays, divided
                // by the meter pulse constant, gives kt, and mtConstant = (int)(Kt / kt), with a
                // component's Kt overriding the site's. Duration = min(TestSeconds, TestRevs *
                // mtConstant), but never under 2 * mtConstant, rounded up and at least 10.
                // Example: mtConstant 4, TestSeconds 30, TestRevs 5 give min(30, 20) = 20, which
                // is above 8, so 20.
                try
                {
                    int mPulses;
                    float mK;
                    int mType;
                    DataDll.TORDENIA_GetMeterPulses(out mPulses, out mK, out mType);
                    double[] currents = new double[4];
                    double[] voltages = new double[4];
                    double[] pfs = new double[4];
                    double[] registrations = new double[4];
                    double[] demands = new double[4];
                    double[] demandCurrents = new double[4];
                    double[] iIgns = new double[4];
                    double[] qualities = new double[4];

                    DataDll.TORDENIA_GetTestPowerData(currents, voltages, pfs, registrations, demands, demandCurrents, iIgns,
                        qualities);

                    SiteTestSetupInfo stsi = Program.EditedSiteTestSetup;
                    // ParamSet 1 shares the same Kt from Accuload but not 2,3, and 4 when
                    // accuload is 1 and 3 PS. so we must use a Kt parameter that will have
                    // its Kt value to get the test duration measurement right.
                    double kt = stsi.GetMeasuredQuantity(demands[3], demandCurrents[3], iIgns[3]) / mK;  // kWh or kVARh per test pulse
                    // The (int) cast truncates the constant toward zero before it is used as
                    // seconds.
                    double mtConstant = (int)(Program.Current.Site.Kt / kt);
                    if (Program.Current.Component != null)
                        mtConstant = (int)(Program.Current.Component.Kt / kt);

                    double minSeconds = 2.0 * mtConstant;    // 2 full meter revolutions NEVER shorter than this.
                    double maxSeconds = Math.Min(stsi.TestSeconds, stsi.TestRevs * mtConstant);
                    if (maxSeconds < minSeconds)
                    {
                        maxSeconds = minSeconds;
                    }
                    int iMaxSeconds = (int)maxSeconds;
                    // Rounds a fractional duration up, so 20.3 becomes 21.
                    if (maxSeconds > (double)iMaxSeconds) { ++iMaxSeconds; }
                    maxTsec = Math.Max(iMaxSeconds, 10);
                }
                catch (ApplicationException)
                {
                    // An ApplicationException from the pulse or power reads falls back to a
                    // 100-unit bar.
                    maxTsec = 100;
                }
                // This sizes the form's own test progress bar, not the bar passed in for the start
                // phase.
                progressStatus.Maximum = maxTsec;

                m_firstTime = false;
            }
            catch (ApplicationException ex)
            {
                // Stored for the timer, which shows its message when it processes the Fail state.
                m_acquisitionException = ex;
                m_nextAcquisitionStatus = Enumerations.AcquisitionStatus.Fail;
            }
            finally
            {
                // Cleared on every path so the timer resumes stepping the test progress bar.
                m_startingWfg = false;
            }
            return returnCode;
        }

        /// <summary>
        /// Detaches the generator and drops the current config. It returns false if detaching
        /// throws ApplicationException, in which case m_currentWfgConfig is left in place.
        /// </summary>
        public bool StopWfg()
        {
            try
            {
                Program.WfgSession.ActiveConfig = null;
                m_currentWfgConfig = null;
                return true;
            }
            catch (ApplicationException)
            {
                return false;
            }
        }

        /// <summary>
        /// Only on the small screen: sets a fixed 480x272 size and scales the bottom row with
        /// integer arithmetic, then calls Form_Resize, which recomputes the bottom row's vertical
        /// positions from the working area. Example: progress Top 392 becomes 392 * 272 / 480 + 15
        /// = 222 + 15 = 237, and Width 605 becomes 453 - 20 = 433.
        /// </summary>
        private void AdjustForSmallScreen()
        {
            if (DataDll.TORDENIA_IsSmallScreen())
            {
                Width = 480;
                Height = 272;
                int verticalMargin = 5;
                HighlightMargin = 2;
                progressStatus.Top = progressStatus.Top * 272 / 480 + (verticalMargin * 3);
                progressStatus.Width = progressStatus.Width * 480 / 640 - 20;
                progressStatus.Height = progressStatus.Height * 480 / 640;

                lblPageNumber.Top = lblPageNumber.Top * 272 / 480 + (verticalMargin * 4);
                lblPageNumber.Font = new Font("Tahoma", 10F, FontStyle.Bold);
                lblPageNumber.Left = lblPageNumber.Left * 480 / 640 - lblPageNumber.Left;
                lblPageNumber.Height = lblPageNumber.Height * 480 / 640 - 5;
                lblStatusMessage.Top = lblStatusMessage.Top * 272 / 480 + (verticalMargin * 4);
                lblStatusMessage.Width = lblStatusMessage.Width * 480 / 640 - 20;
                lblStatusMessage.Height = lblStatusMessage.Height * 480 / 640;
                lblStatusMessage.Font = new Font("Tahoma", 10F, FontStyle.Bold);

                foreach (PhantomLoadResultsPanel panel in m_panelArray)
                {
                    // Each result panel applies its own small-screen layout.
                    panel.AdjustForSmallScreen();
                }
                // Form_Resize does not read its arguments, so nulls are passed.
                Form_Resize(null, null);
            }
        }

        /// <summary>
        /// True until SetUpWfg completes its first successful start; it gates
        /// Program.TestData.BeginTest.
        /// </summary>
        private bool m_firstTime = true;
        /// <summary>
        /// Shows page 0 by setting TestIndex to 0, then starts the whole run exactly as the Retest
        /// All key would.
        /// </summary>
        private void Form_Load(object sender, EventArgs e)
        {
            TestIndex = 0;
            skRetestAll_Press(sender, e);
        }

        /// <summary>
        /// Lays the panels out in the working area above a bottom strip holding the progress bar,
        /// then the status and page labels. Example: a 400-pixel area with a 28-pixel page label
        /// and a 10-pixel bar gives a strip of 2 + 28 + 2 + 10 = 42. The panels get 400 - 44 = 356
        /// pixels, and the labels sit 12 pixels above the bottom. Any exception is swallowed,
        /// because this handler can run after the controls have been disposed.
        /// </summary>
        private void Form_Resize(object sender, EventArgs e)
        {
            // This happens when the form's controls are disposed
            try
            {
                // The margin between 'panels'.
                Rectangle wa = WorkingArea;
                int m = 2;
                int totBottomH = m + lblPageNumber.Height + m + progressStatus.Height;
                // Leave room for highlighting
                int availH = wa.Height - (totBottomH + m);
                base.LayoutAllPanels(new Rectangle(wa.Left, wa.Top, wa.Width, availH));

                int bottom = wa.Bottom - totBottomH;
                progressStatus.Top = bottom;
                bottom += progressStatus.Height + m;
                lblStatusMessage.Top = bottom;
                lblPageNumber.Location = new Point(wa.Right - (lblPageNumber.Width + m), bottom);
            }
            catch
            {
                // ignore exceptions on exiting this form
            }
        }

        /// <summary>
        /// Outlines the sender panel's Bounds in the page label's fore color; senders that are not
        /// panels are ignored.
        /// </summary>
        private void panel_Paint(object sender, PaintEventArgs e)
        {
            Panel pnl = sender as Panel;
            if (pnl != null)
            {
                using (Pen p = new Pen(lblPageNumber.ForeColor))
                {
                    Drawing.DrawRectangleOutline(e.Graphics, pnl.Bounds, p);
                }
            }
        }

        /// <summary>
        /// Bounds are left to the PageIndex setter, which normalizes against the page count.
        /// </summary>
        private void skPageUp_Press(object sender, EventArgs e)
        {
            --PageIndex;
        }

        private void skPageDown_Press(object sender, EventArgs e)
        {
            ++PageIndex;
        }

        /// <summary>
        /// Works out the test under the selected panel; for example, page 1 with panel 2 selected
        /// is test 5. Earlier tests that still lack a result get a zeroed, failed placeholder so
        /// GetNextTestConfig starts at the chosen test. Later tests without a result still run
        /// after it. The chosen test is cleared, and the timer is started in the Start state.
        /// </summary>
        private void skRetest_Press(object sender, EventArgs e)
        {
            int pi = SelectedPanelIndex;
            int ti = PageIndex * SelectablePanelCount + pi;
            TestIndex = ti;
            // A single zeroed array is shared by all the array arguments of the placeholder
            // interval.
            float[] emptyArray = new float[4];
            for (int x = 0; x < 4; x++) emptyArray[x] = 0.0f;

            for (int i = 0; i < ti; i++)
            {
                if (m_testResults[i].NeedTest)
                {
                    m_testResults[i].MeterTestInterval = new MeterTestInterval(new DateTime(), 0.0f, 0.0f, 0.0f, 0.0f, emptyArray, emptyArray,
                                                                      emptyArray, emptyArray, emptyArray, emptyArray, emptyArray, emptyArray, 0.0f, "");
                    // The placeholder is marked as not passed.
                    m_testResults[i].MeterTestInterval.passed = 0;
                }
            }
            // Clears both the stored result and the selected panel so the chosen test becomes the
            // first one that needs running.
            ClearTestResults(pi, ti);

            m_nextAcquisitionStatus = Enumerations.AcquisitionStatus.Start;
            tmrDriver.Enabled = true;
            SoftKeyPanel softKeys = this.SoftKeys;
            softKeys.EnableGroup(SK_DURING_TEST_GROUP);
        }

        /// <summary>
        /// Stops the timer first so no tick runs while results are being cleared. Every result is
        /// then cleared and the run restarts from the first row.
        /// </summary>
        private void skRetestAll_Press(object sender, EventArgs e)
        {
            tmrDriver.Enabled = false;

            int spc = SelectablePanelCount;
            int pageTIndex = PageIndex * spc;
            for (int ti = 0; ti < m_testCount; ti++)
            {
                // Panel index relative to the current page. Off-page tests fall outside 0..panel
                // count, so ClearTestResults clears only their result. Example on page 1: test 4
                // clears panel 1, and test 0 gives -3.
                int pi = ti - pageTIndex;
                ClearTestResults(pi, ti);
            }
            m_nextAcquisitionStatus = Enumerations.AcquisitionStatus.Start;
            tmrDriver.Enabled = true;
            SoftKeyPanel softKeys = this.SoftKeys;
            softKeys.EnableGroup(SK_DURING_TEST_GROUP);
        }

        /// <summary>
        /// Stops the updater, timer and session, then records UserCancel. It returns to the
        /// after-test keys with navigation on and the progress bar hidden.
        /// </summary>
        private void skStop_Press(object sender, EventArgs e)
        {
            AbortAcquisition();
            m_nextAcquisitionStatus = Enumerations.AcquisitionStatus.UserCancel;
            SoftKeyPanel softKeys = this.SoftKeys;
            softKeys.EnableGroup(SK_AFTER_TEST_GROUP);
            lblStatusMessage.Text = "";
            UpdateDisplays(true);    // Redundant - changing current panel does same thing
            AllowNavigation = true;
            SelectPanel(TestIndex);
            progressStatus.Visible = false;
        }

        /// <summary>
        /// Setting DialogResult closes the form when it is shown modally, and Form_Closing saves
        /// the results because the result is OK.
        /// </summary>
        private void skContinue_Press(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The two bounds checks are independent. A valid panel past the last test is cleared with
        /// a null label, which blanks an empty slot on the last page.
        /// </summary>
        private void ClearTestResults(int panelIndex, int testIndex)
        {
            if (testIndex >= 0 && testIndex < m_testCount)
            {
                m_testResults[testIndex].Clear();
            }
            if (panelIndex >= 0 && panelIndex < SelectablePanelCount)
            {
                // Might be blank
                String label;
                if (testIndex >= 0 && testIndex < m_testCount)
                {
                    label = m_testConfig[testIndex].Label;
                }
                else
                {
                    label = null;
                }
                m_panelArray[panelIndex].Clear(label);
            }
        }

        /// <summary>
        /// Repaints one panel from one test. A test index past the count blanks the panel, a test
        /// without a result shows only its label, and a tested result shows values for the test's
        /// phase with a pass or fail. The pass flag is also written into the interval here, so the
        /// saved interval carries the outcome of the most recent display.
        /// </summary>
        private void UpdateDisplay(int panelIndex, int testIndex)
        {
            if (testIndex >= 0 && panelIndex < SelectablePanelCount)
            {
                Boolean valid = testIndex < m_testCount;
                DisplayStatus valid2;
                if (valid)
                {
                    valid2 = DisplayStatus.Normal;
                }
                else
                {
                    valid2 = DisplayStatus.Blank;
                }
                if (valid)
                {
                    TestResults result = m_testResults[testIndex];
                    TestConfig cfg = m_testConfig[testIndex];
                    PhantomLoadResultsPanel panel = m_panelArray[panelIndex];
                    if (result.NeedTest)
                    {
                        panel.Clear(cfg.Label);
                    }
                    else
                    {
                        MeterTestInterval mti = result.MeterTestInterval;
                        float v = 0, c = 0, pf = 0;
                        // A and B use their phase fields, and any other value, such as "All", uses
                        // the overall fields. C uses the C fields unless the service defines two
                        // or fewer power pairs, in which case the B fields are shown.
                        switch (cfg.Phase)
                        {
                            case "A":
                                v = mti.VoltageA;
                                c = mti.CurrentA;
                                pf = mti.PfA;
                                break;
                            case "B":
                                v = mti.VoltageB;
                                c = mti.CurrentB;
                                pf = mti.PfB;
                                break;
                            case "C":
                                int cnt;
                                // The pair count comes from the site's service type, or from
                                // loading the component's service type file. Any exception falls
                                // back to 3, which selects the C fields.
                                try
                                {
                                    if (Program.Current.Site != null && Program.Current.Site.ServiceType !=null)
                                    {
                                        SiteInfo currSite = Program.Current.Site;
                                        cnt = currSite.ServiceType.DefinedPowerPairs.Count;

                                    }
                                    else
                                    {
                                        ServiceType st = new ServiceType();
                                        st.Load(Program.Current.Component.ServiceTypeFileName);
                                        cnt = st.DefinedPowerPairs.Count;
                                    }
                                }
                                catch
                                {
                                    cnt = 3;
                                }
                                if (cnt <= 2)
                                {
                                    v = mti.VoltageB;
                                    c = mti.CurrentB;
                                    pf = mti.PfB;
                                    break;
                                }
                                else
                                {
                                    v = mti.VoltageC;
                                    c = mti.CurrentC;
                                    pf = mti.PfC;

                                    break;
                                }
                            default:
                                v = mti.Voltage;
                                c = mti.Current;
                                pf = mti.Pf;
                                break;
                        }
                        float p = mti.Registration;

                        float pctLim = 0.2f; // default

                        // The constructor already replaces a zero limit with the system value, so
                        // 1.0 is used only when that value is also zero.
                        float tl = cfg.MeterTestErrorLimits;
                        // If blank, the default value.
                        if (tl == 0.0f) tl = 1.0f;

                        // Limit = accuracy class * test limit. Example: class 0.5 and limit 1.0
                        // allow a registration error up to 0.5, so 0.6 fails and 0.5 passes.
                        if (Program.Current.Site != null && Program.Current.Site.Meter != null)
                        {
                            pctLim = Program.Current.Site.Meter.AccuracyClass * tl;
                        }
                        else
                        {
                            // Component
                            DatabaseKey meterKey = Program.Current.Component.ComponentKey;
                            using (TordeniaMeterTableAdapter meterTA = Program.Database.MeterTableAdapter)
                            using (PowerMasterDataSet.MeterDataTable meterTable = new PowerMasterDataSet.MeterDataTable())
                            {
                                meterTA.FillByMeterKey(meterTable, meterKey);
                                // The meter row is taken from the first row returned for the
                                // component key.
                                PowerMasterDataSet.MeterRow meter = (PowerMasterDataSet.MeterRow)meterTable.Rows[0];
                                pctLim = meter.AccuracyClass * tl;
                            }
                        }
                        Boolean passed = true;
                        mti.passed = 1;
                        // Only an error strictly greater than the limit fails.
                        if (mti.RegistrationError > pctLim)
                        {
                            passed = false;
                            mti.passed = 0;
                        }
                        // A setting of 0 shows percent error rather than registration, so a
                        // registration of 99.8 is shown as -0.2.
                        if (Configuration.PercentErrorOrRegistration == 0)
                        {
                            p = p - 100.0f;
                        }
                        panel.Set(cfg.Label, p, cfg.Phase, v, c, pf,
                            mti.TimeSeconds, (int)mti.PulsesMeasured, passed);
                    }
                }
                SetDisplayStatus(panelIndex, valid2);
            }
        }

        /// <summary>
        /// Reconciles page and test, then repaints every panel on the page. With true the page wins
        /// and the test moves to the page's first test; with false the test wins and the page
        /// follows. Example with three panels: true on page 2 moves test 1 to test 6. Setting
        /// TestIndex calls back in with false, and by then the page already matches.
        /// </summary>
        private void UpdateDisplays(Boolean changeTestIndexToAgreeWithPageIndex)
        {
            int spc = SelectablePanelCount;
            int newPageIndex = TestIndex / spc;
            if (newPageIndex != m_pageIndex)
            {
                if (changeTestIndexToAgreeWithPageIndex)
                {
                    TestIndex = spc * m_pageIndex;
                }
                else
                {
                    // pageUp or pageDown
                    m_pageIndex = newPageIndex;
                }
            }

            // The page label shows the 1-based page number and the page count.
            lblPageNumber.Text = String.Format(Strings.PageNofN, m_pageIndex + 1, m_pageCount);
            lblPageNumber.Visible = true;
            lblPageNumber.Refresh();
            // Panels past the last test on the final page are blanked by UpdateDisplay.
            int fti = m_pageIndex * spc; // First Test Index on page.

            for (int i = 0; i < spc; ++i)
            {
                UpdateDisplay(i, fti + i);
            }
        }

        // Do not use base.ProcessDialogKey(keyData) as that also handles Ctrl-Tab.
        private void Form_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys are ignored while a test runs. Left and Up move back one test, Right and Down
            // forward, and Tab forward or back with Shift. TestIndex normalizes the value and the
            // page follows it.
            if (AllowNavigation)
            {
                int direction = 0;
                switch (e.KeyCode)
                {
                    case Keys.Left:
                    case Keys.Up:
                        direction = -1;
                        break;
                    case Keys.Right:
                    case Keys.Down:
                        direction = +1;
                        break;
                    case Keys.Tab:
                        direction = (e.Shift ? -1 : +1);
                        break;
                }
                if (direction != 0)
                {
                    TestIndex += direction;
                    SelectPanel(PanelIndexOfTest);
                    e.Handled = true;
                }
            }
        }
        /// <summary>
        /// The updater stops first so no data-ready callback starts during teardown, then the timer
        /// and session stop. It is called from Dispose, Stop and Closing, so it also runs when
        /// nothing is active; each step then has nothing to do.
        /// </summary>
        private void AbortAcquisition()
        {
            NowAcquiring = false;
            tmrDriver.Enabled = false;
            using (m_testSession)
            {
                m_testSession = null;
            }
        }

        /// <summary>
        /// Ends the test first, because its end time provides the save key. Acquisition and the
        /// generator are stopped whatever the dialog result. With OK, each tested result is loaded
        /// into the shared TestData and written under that key with its row index. Untested rows
        /// are skipped, but the rows that are saved keep their row positions as indexes.
        /// </summary>
        private void Form_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Program.TestData.EndTest();
            AbortAcquisition();
            try { Program.WfgSession.ActiveConfig = null; }
            catch (ApplicationException) { } // and ignore it for the moment
            if (DialogResult == DialogResult.OK)
            {
                TestData td = Program.TestData;
                DatabaseKey testKey = DatabaseKey.FromDateTime(Program.TestData.EndTestTime);
                m_testGroupKey = testKey;

                using (PopupMessageForm pop = new PopupMessageForm(Strings.PleaseWaitSavingTestData, DataDll.TORDENIA_IsSmallScreen()))
                {
                    for (int ti = 0; ti < m_testCount; ++ti)
                    {
                        TestResults result = m_testResults[ti];
                        TestConfig cfg = m_testConfig[ti];
                        if (result.Tested)
                        {
                            MeterTestInterval mti = result.MeterTestInterval;
                            td.BasicTestData = result.BasicTestData;
                            td.EnergyTestMode = cfg.EnergyTestMode;
                            td.PulsesCounted = (int)mti.PulsesMeasured;
                            td.ConfiguredTestSeconds = cfg.TestSeconds;
                            // The shared interval list is emptied and given only this test's
                            // interval before each write.
                            List<MeterTestInterval> mtiList = td.MeterTestIntervals;
                            mtiList.Clear();
                            mtiList.Add(mti);
                            // Memory is collected and the database cache cleared before each row
                            // is written.
                            System.GC.Collect();  // to try to release memory
                            Program.Database.ClearCache();
                            TestData.WritePhantomLoadMeterTest(testKey, m_phantomLoadSetupKey, ti);
                        }
                    }
                }// end using popupmessageform pop
                // Played once, after all rows have been written.
                SystemSounds.PlayDataSaved();
            }
        }

        /// <summary>
        /// Clears the availability flag that the timer sets when the run finishes.
        /// </summary>
        private void Form_Closed(object sender, EventArgs e)
        {
            DataAcquisition.TestDataAvailable = false;
        }

        /// <summary>
        /// Replaces the current angles for known service types using the measured C voltage angle.
        /// Each type has two fixed angle sets, chosen by whether that angle lies in an inclusive
        /// range. Descriptions are compared exactly, so an unknown type leaves currentAngles as the
        /// caller filled it. Example for the 3-wire-per-phase wye type: C at 240 gives 0, 120, 240,
        /// and C at 120 gives 0, 240, 120.
        /// </summary>
        private void DetermineRotatedPhaseAngles(double[] currentAngles)
        {
            double[] voltageAngles = new double[3];
            DataDll.TORDENIA_WFGTestForVoltagePhaseValues(voltageAngles);
            // Only the C entry of the measured voltage angles decides which set is used.
            double vCpedtoVA = voltageAngles[TestConst.PHASE_INDEX_C];

            String svc = Program.Current.ServiceType.Description;
            if (svc.Equals("3-Phase, 3-Wire Delta (2V, 2C) TR")
                || svc.Equals("3-Phase, 3-Wire Delta (2V, 2C) SC"))
            {
                if ((vCpedtoVA <= 360.0
                    && vCpedtoVA >= 270.0))
                {
                    currentAngles[TestConst.PHASE_INDEX_A] = 0.0;
                    currentAngles[TestConst.PHASE_INDEX_B] = 0.0;
                    currentAngles[TestConst.PHASE_INDEX_C] = 240.0;
                }
                else
                {
                    currentAngles[TestConst.PHASE_INDEX_A] = 0.0;
                    currentAngles[TestConst.PHASE_INDEX_B] = 0.0;
                    currentAngles[TestConst.PHASE_INDEX_C] = 120.0;
                }
            }
            if (svc.Equals("3-Phase, 4-Wire, Wye (3V, 3C) TR"))
            {
                if ((vCpedtoVA <= 270.0
                    && vCpedtoVA >= 180.0))
                {
                    currentAngles[TestConst.PHASE_INDEX_A] = 0.0;
                    currentAngles[TestConst.PHASE_INDEX_B] = 120.0;
                    currentAngles[TestConst.PHASE_INDEX_C] = 240.0;
                }
                else
                {
                    currentAngles[TestConst.PHASE_INDEX_A] = 0.0;
                    currentAngles[TestConst.PHASE_INDEX_B] = 240.0;
                    currentAngles[TestConst.PHASE_INDEX_C] = 120.0;
                }
            }

            if (svc.Equals("3-Phase, 4-Wire DELTA C-Hi (2V, 3C) TR"))
            {
                if ((vCpedtoVA <= 300.0
                    && vCpedtoVA >= 240.0))
                {
                    currentAngles[TestConst.PHASE_INDEX_A] = 30.0;
                    currentAngles[TestConst.PHASE_INDEX_B] = 150.0;
                    currentAngles[TestConst.PHASE_INDEX_C] = 270.0;
                }
                else
                {
                    currentAngles[TestConst.PHASE_INDEX_A] = 330.0;
                    currentAngles[TestConst.PHASE_INDEX_B] = 210.0;
                    currentAngles[TestConst.PHASE_INDEX_C] = 90.0;
                }
            }
            if (svc.Equals("3-Phase, 4-Wire DELTA C-Hi (3V, 3C) TR"))
            {
                if ((vCpedtoVA <= 300.0
                    && vCpedtoVA >= 240.0))
                {
                    currentAngles[TestConst.PHASE_INDEX_A] = 30.0;
                    currentAngles[TestConst.PHASE_INDEX_B] = 150.0;
                    currentAngles[TestConst.PHASE_INDEX_C] = 270.0;
                }
                else
                {
                    currentAngles[TestConst.PHASE_INDEX_A] = 330.0;
                    currentAngles[TestConst.PHASE_INDEX_B] = 210.0;
                    currentAngles[TestConst.PHASE_INDEX_C] = 90.0;
                }
            }

            if (svc.Equals("3-Phase, 4-Wire WYE (2V, 3C) Z-coil TR")
                || svc.Equals("3-Phase, 4-Wire WYE (2V, 3C) Z-coil SC"))
            {
                if ((vCpedtoVA <= 270.0
                    && vCpedtoVA >= 180.0))
                {
                    currentAngles[TestConst.PHASE_INDEX_A] = 0.0;
                    currentAngles[TestConst.PHASE_INDEX_B] = 120.0;
                    currentAngles[TestConst.PHASE_INDEX_C] = 240.0;
                }
                else
                {
                    currentAngles[TestConst.PHASE_INDEX_A] = 0.0;
                    currentAngles[TestConst.PHASE_INDEX_B] = 240.0;
                    currentAngles[TestConst.PHASE_INDEX_C] = 120.0;
                }
            }
            // For the network types only B carries a non-zero angle; A and C stay at 0.
            if (svc.Equals("3-Wire Network (2V, 2C) TR")
                || svc.Equals("3-Wire Network (1V, 2C) SC"))
            {
                if ((vCpedtoVA <= 180.0
                    && vCpedtoVA >= 90.0))
                {
                    currentAngles[TestConst.PHASE_INDEX_A] = 0.0;
                    currentAngles[TestConst.PHASE_INDEX_B] = 120.0;
                    currentAngles[TestConst.PHASE_INDEX_C] = 0.0;
                }
                else
                {
                    currentAngles[TestConst.PHASE_INDEX_A] = 0.0;
                    currentAngles[TestConst.PHASE_INDEX_B] = 240.0;
                    currentAngles[TestConst.PHASE_INDEX_C] = 0.0;
                }
            }

            if (svc.Equals("3-Phase, 4-Wire WYE (2V, 2C, 2PC) TR")
                || svc.Equals("3-Phase, 4-Wire WYE (2V, 2C, 3PC) TR"))
            {
                if ((vCpedtoVA <= 290.0
                    && vCpedtoVA >= 180.0))
                {
                    currentAngles[TestConst.PHASE_INDEX_A] = 330.0;
                    currentAngles[TestConst.PHASE_INDEX_B] = 0.0;
                    currentAngles[TestConst.PHASE_INDEX_C] = 270.0;
                }
                else
                {
                    currentAngles[TestConst.PHASE_INDEX_A] = 30.0;
                    currentAngles[TestConst.PHASE_INDEX_B] = 0.0;
                    currentAngles[TestConst.PHASE_INDEX_C] = 90.0;
                }
            }

            if (svc.Equals("3-Phase, 4-Wire Delta C-Hi (2V, 2C, 2PC) TR")
                || svc.Equals("3-Phase, 4-Wire Delta C-Hi (2V, 2C, 3PC) TR"))
            {
                if ((vCpedtoVA <= 280.0
                    && vCpedtoVA >= 190.0))
                {
                    currentAngles[TestConst.PHASE_INDEX_A] = 0.0;
                    currentAngles[TestConst.PHASE_INDEX_B] = 0.0;
                    currentAngles[TestConst.PHASE_INDEX_C] = 270.0;
                }
                else
                {
                    currentAngles[TestConst.PHASE_INDEX_A] = 0.0;
                    currentAngles[TestConst.PHASE_INDEX_B] = 0.0;
                    currentAngles[TestConst.PHASE_INDEX_C] = 90.0;
                }
            }

            if (svc.Equals("3-Phase, 4-Wire Delta A-Hi (2V, 2C, 2PC) TR")
                || svc.Equals("3-Phase, 4-Wire Delta A-Hi (2V, 2C, 3PC) TR"))
            {
                if ((vCpedtoVA <= 280.0
                    && vCpedtoVA >= 190.0))
                {
                    currentAngles[TestConst.PHASE_INDEX_A] = 0.0;
                    currentAngles[TestConst.PHASE_INDEX_B] = 0.0;
                    currentAngles[TestConst.PHASE_INDEX_C] = 270.0;
                    // Returning here has the same effect as an else branch, since this is the last
                    // check.
                    return;
                }
                currentAngles[TestConst.PHASE_INDEX_A] = 0.0;
                currentAngles[TestConst.PHASE_INDEX_B] = 0.0;
                currentAngles[TestConst.PHASE_INDEX_C] = 90.0;
            }
        }

        /// <summary>
        /// Makes testIndex current, derives the power-factor angle, applies the test's setup, and
        /// builds one phase entry per load-box phase setup of the service type. Voltage is scaled
        /// on every a/b/c phase and current only on the test's phases. When no voltage is
        /// generated, the current angles come from the measured rotation. The power-factor angle is
        /// then added to every current angle.
        /// </summary>
        private WfgConfig SetUpCurrentWfgConfig(int testIndex)
        {
            TestIndex = testIndex;

            bool needVoltage = false;
            double[] voltages = new double[TestConst.MAX_PHASE_INDEX];
            double[] vangles = new double[TestConst.MAX_PHASE_INDEX];
            double[] currents = new double[TestConst.MAX_PHASE_INDEX];
            double[] iangles = new double[TestConst.MAX_PHASE_INDEX];

            ServiceType svcType = Program.Current.ServiceType;
            TestConfig tcfg = m_testConfig[m_currentTestIndex];
            double pf = tcfg.Pf;
            // Worked example: pf 0.5 gives acos = 60 degrees. Leading makes it -60, and energy
            // received adds 180, so lagging received gives 240.
            double pfDegrees = 180.0 * Math.Acos(pf) / Math.PI;
            if (tcfg.LeadLag.ToUpper().StartsWith("LE"))
            {
                pfDegrees = -pfDegrees;
            }
            if (tcfg.EnergyDeliveredOrReceived.ToUpper().StartsWith("R"))
            {
                pfDegrees += 180.0;
            }
            m_currentWfgConfig = new WfgConfig(Configuration.SystemFrequency, Configuration.MeterWarmupSeconds, 5, svcType.FileName, false);
            PhaseCollection phases = tcfg.PhaseCollection;
            PhaseCollection specPhases = new PhaseCollection("abc");
            // Must run before SetUpWfg, which reads TestSeconds and TestRevs back from the shared
            // setup this writes.
            tcfg.Apply();

            List<ServiceType.LoadBoxPhaseSetup> lbsetup = svcType.LoadBoxPhaseSetups;

            // The first phase setup is the reference: each phase is scaled by its ratio to this
            // entry's voltage and current.
            ServiceType.LoadBoxPhaseSetup lbps = lbsetup[0];
            double specV = lbps.VoltageValue;
            double specI = lbps.CurrentValue;

            char phase;
            int offset;
            bool validV;
            bool validI;
            double meterVolt;
            double catVolt;
            double specVolt;
            double meterCurr;
            double specCurr;
            foreach (ServiceType.LoadBoxPhaseSetup lineSetup in lbsetup)
            {
                phase = lineSetup.PhaseLetter;
                offset = TestConst.GetPhaseIndex(phase);
                validV = false;
                validI = false;
                // Voltage
                if (specPhases.Contains(phase))
                {
                    specVolt = lineSetup.VoltageValue;
                    meterVolt = tcfg.Voltage;
                    catVolt = meterVolt;
                    // A phase gets voltage only when the test voltage and its spec voltage are
                    // both positive. Without generator voltage the test voltage is 0, so every
                    // phase gets 0 and needVoltage stays false.
                    validV = (catVolt > 0 && specVolt > 0 && meterVolt > 0);
                    if (validV)
                    {
                        needVoltage = true;
                        // Example: test 120 V, phase spec 240 and reference spec 120 give 120 *
                        // 240 / 120 = 240 V.
                        voltages[offset] = (float)(meterVolt * (specVolt / specV));
                    }
                    else
                    {
                        voltages[offset] = 0.0;
                    }

                }

                // Current
                if (phases.Contains(phase))
                {
                    specCurr = lineSetup.CurrentValue;
                    meterCurr = tcfg.Current;
                    validI = (meterCurr > 0 && specCurr > 0);
                    if (validI)
                    {
                        // Example: test 10 A, phase spec 5 and reference spec 5 give 10 A; phases
                        // outside the test's collection keep 0.
                        currents[offset] = (float)(meterCurr * (specCurr / specI));
                    }
                    else
                    {
                        currents[offset] = 0.0;
                    }
                }
            }

            foreach (ServiceType.LoadBoxPhaseSetup lineSetup in lbsetup)
            {
                phase = lineSetup.PhaseLetter;
                offset = TestConst.GetPhaseIndex(phase);
                // Base angles come from the service type for phases a, b and c only.
                if (specPhases.Contains(phase))
                {
                    vangles[offset] = lineSetup.VoltageAngle;
                    iangles[offset] = lineSetup.CurrentAngle;
                }
            }

            if (!needVoltage)
            {
                // With no generated voltage, the current angles are taken from the measured
                // voltage rotation instead.
                DetermineRotatedPhaseAngles(iangles);
            }

            foreach (ServiceType.LoadBoxPhaseSetup lineSetup in lbsetup)
            {
                phase = lineSetup.PhaseLetter;
                offset = TestConst.GetPhaseIndex(phase);
                iangles[offset] += pfDegrees;
                // The power-factor shift is applied to every phase, including phases with zero
                // current, and the results are passed through Calculation.AbsoluteAngle.
                iangles[offset] = Calculation.AbsoluteAngle(iangles[offset]);
                vangles[offset] = Calculation.AbsoluteAngle(vangles[offset]);
            }

            foreach (ServiceType.LoadBoxPhaseSetup lineSetup in lbsetup)
            {
                phase = lineSetup.PhaseLetter;
                offset = TestConst.GetPhaseIndex(phase);
                String vFile;
                String iFile;
                // Any phase index other than B or C uses the A harmonic files.
                switch (offset)
                {
                    case TestConst.PHASE_INDEX_B:
                        vFile = tcfg.VBHarmonicFile;
                        iFile = tcfg.IBHarmonicFile;
                        break;
                    case TestConst.PHASE_INDEX_C:
                        vFile = tcfg.VCHarmonicFile;
                        iFile = tcfg.ICHarmonicFile;
                        break;
                    case TestConst.PHASE_INDEX_A:
                    default:
                        vFile = tcfg.VAHarmonicFile;
                        iFile = tcfg.IAHarmonicFile;
                        break;
                }
                // A phase is enabled only when its amplitude is nonzero; the voltage channel is
                // named "V" plus the phase letter and the current channel "I" plus the letter.
                m_currentWfgConfig.ConfigurePhase("V" + phase, voltages[offset] != 0, (float)voltages[offset], (float)vangles[offset], vFile);
                m_currentWfgConfig.ConfigurePhase("I" + phase, currents[offset] != 0, (float)currents[offset], (float)iangles[offset], iFile);
            }
            // The rotation text is stored uppercased.
            m_currentWfgConfig.m_rotation = tcfg.Rotation.ToUpper();
            return m_currentWfgConfig;
        }

        /// <summary>
        /// Any status without a mapped string shows "???".
        /// </summary>
        private string GetWfgStatusString(DataAcquisition.WfgStatusCode code)
        {
            DataAcquisition.WfgStatusCode c = code;
            switch (c)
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
        #endregion Methods

        #region "EventHandlers"
        /// <summary>
        /// Called by the data-ready updater and by the timer's fallback. A call from another thread
        /// is re-posted to the UI thread with Invoke. BeginUpdateDisplay drops a call that arrives
        /// while one is already being handled. The overall interval for the test's phase is stored
        /// with a data snapshot and shown, and a failure becomes Fail. The outer catch swallows
        /// every exception, including ones raised after the form is disposed.
        /// </summary>
        private void TriggerDataReadyUpdate(object sender, EventArgs e)
        {
            try
            {
                if (InvokeRequired)
                {
                    Invoke(new EventHandler(TriggerDataReadyUpdate), new object[] { sender, e });
                }
                else
                {
                    if (BeginUpdateDisplay())
                    {
                        try
                        {
                            TestData td = Program.TestData;
                            TestConfig cfg = m_testConfig[TestIndex];
                            MeterTestInterval mti =
                                MeterTestInterval.AcquireTestOverall(td, true, cfg.Phase);
                            mti.Label = m_testConfig[TestIndex].Label;
                            m_testResults[TestIndex].Set(mti, BasicTestData.CreateWithSnapshot(GraphConst.DataMode.PMDM_TEST_PERIOD, false));
                            UpdateDisplay(PanelIndexOfTest, TestIndex);
                        }
                        catch (Exception ex)
                        {
                            m_acquisitionException = ex;
                            m_nextAcquisitionStatus = Enumerations.AcquisitionStatus.Fail;
                        }
                        finally
                        {
                            EndUpdateDisplay();
                        }
                        // The event is reset only by the call that held the update flag.
                        m_dataReadyEvent.Reset();
                    }
                }
            }
            catch
            {
            }
        }

        #endregion "EventHandlers"

        /// <summary>
        /// Try-acquire: returns true and sets the flag only when it was clear. A caller must call
        /// EndUpdateDisplay only after a true result.
        /// </summary>
        private bool BeginUpdateDisplay()
        {
            bool result;
            lock (m_lock)
            {
                result = !m_updatingDisplay;
                if (result)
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

        /// <summary>
        /// Logs the start, marks the running panel and, unless Phase is exactly "All", waits 5 s
        /// before starting the generator. On a zero code it opens a periodic-test session for the
        /// defined power pairs and turns on acquisition.
        /// </summary>
        private void BeginOneTest()
        {
            TestData td = Program.TestData;

            Program.ExecutionLog("###################################################################");
            Program.ExecutionLog("###################################################################");
            Program.ExecutionLog(String.Format("Capture Phantom Load Test Number: [{0}]", TestIndex));

            MarkPanel(TestIndex % SelectablePanelCount);
            TestConfig cfg = m_testConfig[TestIndex];
            // This comparison is case-sensitive, unlike the uppercase check in
            // TestConfig.PhaseCollection.
            if (cfg.Phase != "All")
            {
                // On multiphase/all case we do a sleep for 5 seconds instead of doing it on each iteration
                // because the load box board test ( transition, shift) on the 1st seems to slow down the ramp of the 
                // next meter test and causes signals not to be ready.
                System.Threading.Thread.Sleep(5000);
            }
            Ui.ProgressIndicator ind = new ProgressIndicator(lblStatusMessage, progressStatus);

            lblStatusMessage.Text = "";
            lblStatusMessage.Visible = true;
            progressStatus.Value = 0;
            progressStatus.Visible = true;
            try
            {
                // SetUpWfg catches its own ApplicationException, so a failed start usually comes
                // back as a nonzero code with Fail already recorded.
                if (SetUpWfg(lblStatusMessage, progressStatus, true) == 0)
                {
                    DataAcquisition.TestDataAvailable = false;
                    m_millisecondCounter = 0;
                    progressStatus.Value = 0;
                    // The site's service type is used, with the current service type as a fallback
                    // when the site has none.
                    ServiceType sType = Program.Current.Site.ServiceType;
                    if (sType == null)
                    {
                        sType = Program.Current.ServiceType;
                    }
                    m_testSession = new DataAcquisitionSession(DataAcquisition.Mode.PeriodicTest,
                        sType.DefinedPowerPairs, false, true, false);
                    NowAcquiring = true;
                    lblStatusMessage.Text = Strings.RunningTestDotDotDot;
                }
                else
                {
                    lblStatusMessage.Text = Strings.FailedToStartWFG;
                }
            }
            catch (ApplicationException ex)
            {
                m_acquisitionException = ex;
                m_nextAcquisitionStatus = Enumerations.AcquisitionStatus.Fail;
                lblStatusMessage.Text = Strings.TestFailed;
            }
        }

        /// <summary>
        /// Runs every 500 ms. In order, it checks the acquisition fallback, does the once-a-second
        /// work, acts on a status change, and starts the next test while the status is Start.
        /// </summary>
        private void tmrDriver_Tick(object sender, System.EventArgs e)
        {
            if (this.NowAcquiring)
            {
                // This is a fallback to the data-ready event. If acquisition has stopped being
                // busy while the state is still Busy, the result is read directly and the test is
                // marked a success unless reading it fails.
                if (m_currentAcquisitionStatus == Enumerations.AcquisitionStatus.Busy && !DataAcquisition.Busy)
                {
                    m_nextAcquisitionStatus = Enumerations.AcquisitionStatus.Success;
                    TriggerDataReadyUpdate(this, new EventArgs());
                }
            }
            // Example at 500 ms: the counter goes 500, 1000, 1500, 2000, so whole seconds are
            // reached at 1000 and 2000, and 2000 is an even second.
            int oldSec = m_millisecondCounter / 1000;
            m_millisecondCounter += tmrDriver.Interval;
            int newSec = m_millisecondCounter / 1000;
            if (newSec > oldSec)
            {
                bool isEvenSec = ((newSec % 2) == 0);
                // Every even second, when the edited setup's socket flag is set, an open socket
                // stops the timer, detaches the generator, clears the socket, records the event
                // and closes the form with No.
                if (isEvenSec && Program.EditedSiteTestSetup.UsingMTA15Z)
                {
                    if (DataDll.TORDENIA_WFGZifSocketOpen() != 0)
                    {
                        tmrDriver.Enabled = false;
                        try { Program.WfgSession.ActiveConfig = null; }
                        catch (ApplicationException) { } // and ignore it
                        ZifSocket.ClearZifSocket();
                        ZifSocket.TestResultWasSocketOpened();
                        DialogResult = DialogResult.No;
                        return;
                    }
                }

                if (m_currentAcquisitionStatus == Enumerations.AcquisitionStatus.Busy && !m_startingWfg)
                {
                    // The test bar steps once a second and wraps back to 0 at its maximum.
                    progressStatus.Value = (progressStatus.Value + 1) % progressStatus.Maximum;
                }
            }
            // Each requested status is acted on once, because the current status is updated before
            // the switch.
            if (m_nextAcquisitionStatus != m_currentAcquisitionStatus)
            {
                Enumerations.AcquisitionStatus amm;
                amm = m_nextAcquisitionStatus;
                m_currentAcquisitionStatus = amm;
                switch (amm)
                {
                    case Enumerations.AcquisitionStatus.Idle:
                    case Enumerations.AcquisitionStatus.Busy:
                        break;
                    case Enumerations.AcquisitionStatus.Start:
                        {
                            AwaitNextTest = true;
                        }
                        break;
                    // Success, Fail and UserCancel all end the test: the session is disposed and
                    // acquisition turned off first.
                    default:
                        using (m_testSession)
                        {
                            m_testSession = null;
                        }
                        NowAcquiring = false;
                        // After a pause of 2 s, both states are set to Start, so the block below
                        // picks the next test on this same tick.
                        if (m_currentAcquisitionStatus == Enumerations.AcquisitionStatus.Success)
                        {
                            SystemSounds.PlayTestStepComplete();
                            System.Threading.Thread.Sleep(2000);
                            m_nextAcquisitionStatus = Enumerations.AcquisitionStatus.Start;
                            m_currentAcquisitionStatus = Enumerations.AcquisitionStatus.Start;
                            lblStatusMessage.Text = "";
                        }
                        else
                        {
                            // Fail and UserCancel restore navigation and stop the generator. Fail
                            // shows the stored exception's message, or a generic text when there
                            // is none, and UserCancel closes the form with Cancel.
                            AwaitNextTest = false;
                            StopWfg();
                            if (m_currentAcquisitionStatus == Enumerations.AcquisitionStatus.Fail)
                            {
                                string msg;
                                if (m_acquisitionException == null)
                                {
                                    msg = Strings.DataAcquisitionFailed;
                                }
                                else
                                {
                                    msg = Strings.ProblemColon + " " + m_acquisitionException.Message;
                                }
                                lblStatusMessage.Text = msg;
                            }
                            else if (m_currentAcquisitionStatus == Enumerations.AcquisitionStatus.UserCancel)
                            {
                                DialogResult = DialogResult.Cancel;
                            }
                        }
                        break;
                }
            }
            // Start requests the next config. A config moves both states to Busy; none moves them
            // to Idle, marks test data available and plays the completion sound. Setting both
            // states equal keeps the next tick from acting again.
            if (m_currentAcquisitionStatus == Enumerations.AcquisitionStatus.Start)
            {
                WfgConfig cfg = GetNextTestConfig();
                bool valid = !(cfg == null);
                AwaitNextTest = valid;
                Enumerations.AcquisitionStatus nextStatus;
                nextStatus = valid ? Enumerations.AcquisitionStatus.Busy : Enumerations.AcquisitionStatus.Idle;
                this.m_currentAcquisitionStatus = this.m_nextAcquisitionStatus = nextStatus;
                if (valid)
                {
                    // switch probes if phase for phantom load changed compared to the one before
                    TestConfig thisTest = m_testConfig[TestIndex];
                    // The comparison is with the previous row by index, not with the test that ran
                    // last.
                    if (TestIndex > 0)
                    {
                        TestConfig lastTest = m_testConfig[TestIndex - 1];
                        // they need to move the probes to the next phase in the current measurement if the accuload meter is not 4-Series
                        if (!DataDll.TORDENIA_IsFourSeries() && (thisTest.Phase!=lastTest.Phase)){
                            // When the meter is not a four-series and the phase changes, the user
                            // is shown the new phase. Currents are opened temporarily and the tick
                            // blocks for 30 s before the popup is closed and disposed.
                            Form msg = new PopupMessageForm(Strings.SwitchProbesTo + " " + thisTest.Phase, false);
                            try{
                                lblStatusMessage.Text = "";
                                msg.Show();
                                DataDll.TORDENIA_WFGTemporarilyOpenCurrents();
                                System.Threading.Thread.Sleep(30000);
                                msg.Hide();
                                msg.Visible = false;
                                msg.Close();
                                this.Refresh();
                            }
                            finally {
                                if (msg != null) ((IDisposable)(msg)).Dispose();
                            }
                        }
                    }
                    // Starts the generator and acquisition for the test chosen by
                    // GetNextTestConfig.
                    BeginOneTest();
                }
                else
                {
                    DataAcquisition.TestDataAvailable = true;
                    SystemSounds.PlayTestComplete();
                }
            }
        }
	}
}
