/*
 * Runs ratio tests on up to three current or voltage transformers, one results panel per phase a,
 * b and c, and shows each phase's measured values. The constructor decides which panels can be
 * tested and builds two soft-key groups. Load clears old results and sets WaitState to
 * TestPending. The WaitState setter switches keys, blinking and panel messages, and may start a
 * thread that sends Ctrl+N every 500 ms. Ctrl+N or F6 runs DoNextTest on the UI thread, which
 * measures panels in order and fills in their results. Closing with OK writes the collected CT or
 * PT results.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using WinApi;
using Ui;
using OpenNETCF.Windows.Forms;
using SendKeys = OpenNETCF.Windows.Forms.SendKeys;
using Product.Resources;
using Product.CustomControls;
using Product.LowLevel;

namespace Product.Forms
{
    /// <summary>
    /// Modal panel form for one CT or PT ratio pass. It stays open until Done sets DialogResult or
    /// the form is closed in another way.
    /// </summary>
    public class CaptureCtPtWithRatio : SelectablePanelForm
    {
        #region Enumerated Types

        /// <summary>
        /// Test phases. Only the WaitState property moves between them, except Form_Closing, which
        /// writes the field directly.
        /// </summary>
        private enum State
        {
            Idle,
            TestPending,
            TestInProgress,
            TestComplete
        }

        #endregion

        #region Constants

        /// <summary>
        /// Group ids passed to SoftKeys.EnableGroup. The before-test group holds Start Test, plus
        /// Retest in manual mode. The after-test group holds the keys used once results exist.
        /// </summary>
        private const int SK_BEFORE_TEST_GROUP = 0;
        private const int SK_AFTER_TEST_GROUP = 1;

        /// <summary>
        /// Key ids passed to CreateKey. SK_NEXT and SK_CONTINUE are both bound to F6 but sit in
        /// different groups.
        /// </summary>
        private const int SK_RETEST = 1;
        private const int SK_RETEST_ALL = 2;
        private const int SK_DEMAG = 3;
        private const int SK_DATA = 4;
        private const int SK_GRAPHS = 5;
        private const int SK_NEXT = 60;
        private const int SK_CONTINUE = 61;

        #endregion

        #region Attributes

        /// <summary>
        /// Makes a second Dispose call do nothing.
        /// </summary>
        private bool m_disposed;
        /// <summary>
        /// Index of the last panel that got results, or -1 for none. Retest uses it when navigation
        /// is off, and TestComplete reselects it.
        /// </summary>
        private int m_lastTestedPanelIndex;
        /// <summary>
        /// May be null. When set, a pulse check runs before testing and the generator is stopped
        /// afterwards. In load/boost mode it is cast to frmCtBoostTesting.
        /// </summary>
        private IWfgStarter m_wfgStarter;
        /// <summary>
        /// Panels in phase order, so index 0, 1 and 2 match phases a, b and c and the site's CT/PT
        /// entries.
        /// </summary>
        private CtPtRatioResultsPanel[] m_panelArray;
        private bool m_showCtMode;
        private bool m_isLoadBoost;
        private State m_waitState;
        /// <summary>
        /// Non-null while the auto-advance loop should keep running. Form_Closing sets it to null,
        /// so the loop ends after its next sleep.
        /// </summary>
        private Thread m_autoAdvanceThread;

        private System.ComponentModel.IContainer components;
        private CtPtRatioResultsPanel cprPanel1;
        private CtPtRatioResultsPanel cprPanel2;
        private CtPtRatioResultsPanel cprPanel3;

        #endregion

        #region Properties

        /// <summary>
        /// The setter applies all side effects before storing the new value, so m_waitState still
        /// holds the old state while the switch runs.
        /// </summary>
        private State WaitState
        {
            get
            {
                return m_waitState;
            }
            set
            {
                // Panels can be navigated only when no test is pending or running, and the screen
                // blinks only while waiting for a test to start.
                AllowNavigation = value == State.TestComplete || value == State.Idle;
                ShouldBlink = value == State.TestPending;

                int panelCount = SelectablePanelCount;
                TestData td = Program.TestData;

                switch (value)
                {
                    case State.TestPending:
                        // BeginTest runs each time the state becomes pending. In manual mode that
                        // includes after every single panel.
                        td.BeginTest();
                        if (AutoAdvance)
                        {
                            SoftKeys.DisableGroup();
                        }
                        else
                        {
                            SoftKeys.EnableGroup(SK_BEFORE_TEST_GROUP);
                        }
                        Notify(AutoAdvance ? Strings.StartingTestDotDotDot : Strings.PressF6ToBegin, NamedColors.ORANGE);
                        SetAllBlinkingMessages(Strings.AwaitingTest);

                        // In manual mode, the first panel that needs a test gets the selected
                        // status and a "move probe to phase" prompt. Every later one gets the
                        // plain ClickToBeginTest status. In auto mode, all of them get the plain
                        // status.
                        bool messageSet = false;
                        for (int i = 0; i < panelCount; i++)
                        {
                            if (m_panelArray[i].NeedTest)
                            {
                                if (!messageSet && !AutoAdvance)
                                {
                                    SetSelectedDisplayStatus(i, DisplayStatus.ClickToBeginTest,
                                        string.Format(Strings.MoveProbeToPhase, Graph.GetPhaseDesignator(i)));
                                    messageSet = true;
                                }
                                else
                                {
                                    SetDisplayStatus(i, DisplayStatus.ClickToBeginTest);
                                }
                            }
                        }
                        // The thread is created only once. Later pending states reuse the running
                        // loop, which fires on its own whenever it sees TestPending.
                        if (AutoAdvance && m_autoAdvanceThread == null)
                        {
                            m_autoAdvanceThread = new Thread(new ThreadStart(AutoAdvanceThreadFunction));
                            m_autoAdvanceThread.Start();
                        }
                        break;
                    case State.TestInProgress:
                        SoftKeys.DisableGroup();
                        break;
                    case State.TestComplete:
                        td.EndTest();

                        SoftKeys.EnableGroup(SK_AFTER_TEST_GROUP);
                        // Every panel marked ShouldTest is shown as completed, whether or not it
                        // was measured in this run.
                        for (int i = 0; i < panelCount; i++)
                        {
                            if (m_panelArray[i].ShouldTest)
                            {
                                SetDisplayStatus(i, DisplayStatus.TestCompleted);
                            }
                        }
                        // Moves the selection back to the panel tested last, so Retest without
                        // navigation and the data keys refer to it.
                        if (m_lastTestedPanelIndex != -1)
                        {
                            SelectPanel(m_lastTestedPanelIndex, 0);
                        }

                        Notify(Strings.TestComplete, Color.Black);
                        break;
                }
                m_waitState = value;
            }
        }

        /// <summary>
        /// Load/boost testing is always manual. Otherwise the current service type's CT or PT ratio
        /// test method decides whether tests start on their own.
        /// </summary>
        private bool AutoAdvance
        {
            get
            {
                if (m_isLoadBoost)
                {
                     return false;
                }
                else if (m_showCtMode)
                {
                    return Program.Current.ServiceType.CurrentRatioTestMethod == TestConst.TransformerRatioTestMethod.Automatic;
                }
                else
                {
                    return Program.Current.ServiceType.VoltageRatioTestMethod == TestConst.TransformerRatioTestMethod.Automatic;
                }
            }
        }

        #endregion

        #region Constructor and Destructor

        /// <summary>
        /// The title depends on CT or PT mode, and the second base argument is the small-screen
        /// flag. Panel eligibility and soft keys are fixed here for the form's lifetime.
        /// </summary>
        public CaptureCtPtWithRatio(bool showCtMode, bool lastInSequence, bool isLoadBoost, IWfgStarter wfgStarter)
            : base(showCtMode ? Strings.CtTestingResults : Strings.PtTestingResults, DataDll.TORDENIA_IsSmallScreen())
        {
            InitializeComponent();

            ShowNotifications(true);

            m_showCtMode = showCtMode;
            m_isLoadBoost = isLoadBoost;
            m_wfgStarter = wfgStarter;
            SiteInfo site = Program.Current.Site;
            ServiceType st = Program.Current.ServiceType;

            m_panelArray = new CtPtRatioResultsPanel[] {
                cprPanel1, cprPanel2, cprPanel3 };
            int numPanels = m_panelArray.GetLength(0);

            for (int i = 0; i < numPanels; i++)
            {
                CtPtRatioResultsPanel panel = m_panelArray[i];
                // Indexing "abc" gives phase letters a, b and c for the three panels.
                panel.Phase = "abc"[i];
                panel.BackColor = NamedColors.FORM_COLORS.BackColor;
                panel.ShowCtResults = showCtMode;

                if (showCtMode)
                {
                    // A panel is testable only if GetAdbIndices returns true for that phase's
                    // transformer. The channel indices it produces are discarded here and looked
                    // up again in DoNextTest.
                    panel.ShouldTest = st.GetAdbIndices(site.CT[i], out _, out _, false);
                }
                else
                {
                    panel.ShouldTest = st.GetAdbIndices(site.PT[i], out _, out _, false);
                }
            }

            // The index-based status calls below refer to panels in the same order as this array.
            ConfigurePanels(m_panelArray);

            Resize += Form_Resize;

            for (int i = 0; i < numPanels; i++)
            {
                if (!m_panelArray[i].ShouldTest)
                {
                    SetDisplayStatus(i, DisplayStatus.TestIsDisabled);
                }
            }

            SiteTestSetupInfo siteTestSetup = Program.EditedSiteTestSetup;
            TestConst.TransformerTestMode testMode = siteTestSetup.GetTransformerTestMode(showCtMode);

            SoftKeyPanel sp = SoftKeys;

            // In auto mode the before-test group is always disabled, so Retest goes only in the
            // after-test group. In manual mode it is also offered before a test starts.
            sp.CreateKey(AutoAdvance ? new int[] { SK_AFTER_TEST_GROUP } : new int[] { SK_BEFORE_TEST_GROUP, SK_AFTER_TEST_GROUP }, SK_RETEST, Strings.Retest, Keys.F1, skRetest_Press);
            sp.CreateKey(SK_AFTER_TEST_GROUP, SK_RETEST_ALL, Strings.RetestAll, Keys.F2, skRetestAll_Press);
            if (showCtMode)
            {
                sp.CreateKey(SK_AFTER_TEST_GROUP, SK_GRAPHS, Strings.Graphs, Keys.F4, skGraphs_Press);
            }
            // Demagnetize and Data are left out when the test mode is RatioOnly. Demagnetize also
            // needs CT mode and hardware support reported by DataDll.
            if (testMode != TestConst.TransformerTestMode.RatioOnly)
            {
                if (showCtMode && DataDll.TORDENIA_HasCtDemagnetization())
                {
                    sp.CreateKey(SK_AFTER_TEST_GROUP, SK_DEMAG, Strings.Demagnetize, Keys.F3, skDemag_Press);
                }
                sp.CreateKey(SK_AFTER_TEST_GROUP, SK_DATA, Strings.Data, Keys.F5, skData_Press);
            }
            sp.CreateKey(SK_AFTER_TEST_GROUP, SK_CONTINUE, lastInSequence ? Strings.Done : Strings.NextTest, Keys.F6, skDone_Press, NamedColors.SOFTKEY_LEGEND_BRIGHT_COLORS);
            sp.CreateKey(SK_BEFORE_TEST_GROUP, SK_NEXT, Strings.StartTest, Keys.F6, skStartTest_Press, NamedColors.SOFTKEY_LEGEND_BRIGHT_COLORS);

            SetAllBlinkingMessages(Strings.AwaitingTest);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Adds one rule to the base check: a panel can be selected only once it holds results.
        /// </summary>
        protected override bool CanSelectPanel(int pictureIndex)
        {
            return base.CanSelectPanel(pictureIndex) && m_panelArray[pictureIndex].Tested;
        }

        /// <summary>
        /// An index inside the flags array clears only that entry. Any other index, such as the -1
        /// used by Load and Retest All, clears every CT or PT test and forgets the last tested
        /// panel. For example, 1 clears flag [1], while -1 calls ClearCtTests or ClearPtTests.
        /// </summary>
        private void ClearTestData(int index)
        {
            TestData td = Program.TestData;
            bool[] hasTests;

            if (m_showCtMode)
            {
                hasTests = td.HasCtTests;
            }
            else
            {
                hasTests = td.HasPtTests;
            }

            if (index >= 0 && index < hasTests.GetLength(0))
            {
                hasTests[index] = false;
            }
            else
            {
                if (m_showCtMode)
                {
                    td.ClearCtTests();
                }
                else
                {
                    td.ClearPtTests();
                }
                m_lastTestedPanelIndex = -1;
            }
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Each time the form loads it starts from empty results and waits for the first test.
        /// </summary>
        private void Form_Load(object sender, EventArgs e)
        {
            ClearTestData(-1);
            WaitState = State.TestPending;
        }

        /// <summary>
        /// Stacks the outer panels in equal thirds with a 2-pixel margin. For example, a working
        /// area 638 wide and 304 high gives each panel 634 by 100, at y offsets top+2, top+102 and
        /// top+202.
        /// </summary>
        private void Form_Resize(object sender, EventArgs e)
        {
            Rectangle clientRect = WorkingArea;
            int width = clientRect.Width - 4;
            int height = (clientRect.Height - 4) / 3;
            int xx = clientRect.Left + 2;
            int yy = clientRect.Top + 2;

            foreach (Panel panel in OuterPanels)
            {
                panel.Bounds = new Rectangle(xx, yy, width, height);
                yy += height;
            }
        }

        /// <summary>
        /// Can be called from the auto-advance thread, so it re-enters itself on the UI thread. It
        /// then sends Ctrl+N, which Form_KeyDown turns into DoNextTest. Any exception from Invoke
        /// or SendKeys is caught and dropped.
        /// </summary>
        private void TriggerAutoAdvance(object sender, EventArgs e)
        {
            try
            {
                if (InvokeRequired)
                {
                    Invoke(new EventHandler(TriggerAutoAdvance), new object[] { sender, e });
                }
                else
                {
                    Refresh();
                    OpenNETCF.Windows.Forms.SendKeys.Send("^N");
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Polls WaitState every 500 ms from a background thread. DoNextTest sets TestInProgress
        /// before any slow work, so the next keystroke is sent only after the state returns to
        /// pending.
        /// </summary>
        private void AutoAdvanceThreadFunction()
        {
            while (m_autoAdvanceThread != null)
            {
                Thread.Sleep(500);
                if (WaitState == State.TestPending)
                {
                    TriggerAutoAdvance(this, null);
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread. It tests panels 0 up to the last one that needs a test. In manual
        /// mode it stops after each panel so the user can move the probe, while auto mode runs
        /// straight through. It ends in TestComplete, or in TestPending when waiting for the next
        /// phase or after a cancelled pulse check.
        /// </summary>
        private void DoNextTest(object sender, EventArgs e)
        {
            try
            {
                if (InvokeRequired)
                {
                    Invoke(new EventHandler(DoNextTest), new object[] { sender, e });
                }
                else
                {
                    SiteTestSetupInfo siteTestSetup = Program.EditedSiteTestSetup;
                    // Entering TestInProgress first disables the keys, stops blinking and
                    // navigation, and keeps the auto-advance loop from firing again during the
                    // test.
                    WaitState = State.TestInProgress;

                    SiteInfo site = Program.Current.Site;
                    ServiceType st = Program.Current.ServiceType;
                    bool showCtResults = m_panelArray[0].ShowCtResults;
                    int numCtBurdens = Program.EditedSiteTestSetup.NumCtBurdens;
                    
                    // CT tests use the configured burden count, and PT tests always use one. The
                    // burden is the table entry at count minus one. For example, 3 burdens picks
                    // BurdenArray()[2], so the count must be at least 1.
                    if (showCtResults)
                    {
                        numCtBurdens = siteTestSetup.NumCtBurdens;
                    }
                    else
                    {
                        numCtBurdens = 1;
                    }
                    float burden = TestConst.BurdenArray()[numCtBurdens - 1];
                    int numberOfCtPrimaryProbeWraps = siteTestSetup.NumOfCtProbeWraps;
                    int numberOfCtSecondaryProbeWraps = siteTestSetup.NumOfBenchTopCtProbeWraps;
                    // Load/boost testing always uses a single secondary probe wrap.
                    if (m_isLoadBoost)
                    {
                        numberOfCtSecondaryProbeWraps = 1;
                    }

                    int numPanels = m_panelArray.GetLength(0);
                    // With a waveform starter and no load/boost, only panel 0 is tested. Otherwise
                    // the loop runs to the highest panel that needs a test. For example, if a and
                    // c need tests, lastPanelToTest is 2 and b is skipped inside the loop. If none
                    // need a test, it stays -1 and the loop does not run.
                    int lastPanelToTest = -1;
                    if(m_isLoadBoost == false && m_wfgStarter != null)
                    {
                        lastPanelToTest = 0;
                    }
                    else
                    {
                        for (int i = 0; i < numPanels; i++)
                        {
                            if (m_panelArray[i].NeedTest)
                            {
                                lastPanelToTest = i;
                            }
                        }
                    }

                    for (int counter = 0; counter <= lastPanelToTest; counter++)
                    {
                        CtPtRatioResultsPanel panel = m_panelArray[counter];
                        int testSSCOM;
                        int chType;
                        TransformerInfo transformer;
                        int transformNumber = 0;

                        if (panel.NeedTest)
                        {
                            // With a waveform starter and no load/boost every pass reads
                            // transformer 0, the single unit on the bench; otherwise the panel
                            // index picks the phase's own transformer.
                            if (m_wfgStarter != null && !m_isLoadBoost)
                            {
                                transformNumber = 0;
                            }
                            else
                            {
                                transformNumber = counter;
                            }
                            if (showCtResults)
                            {
                                transformer = site.CT[transformNumber];
                                st.GetAdbIndices(site.CT[transformNumber], out testSSCOM, out chType, false);
                            }
                            else
                            {
                                transformer = site.PT[transformNumber];
                                st.GetAdbIndices(site.PT[transformNumber], out testSSCOM, out chType, false);
                            }

                            // A pulse check runs before the first panel, or before every panel in
                            // load/boost mode. In load/boost mode the starter is first told which
                            // panel is being tested.
                            if (m_wfgStarter != null) //do automatic load/boost calibration
                            {
                                if (counter == 0 || m_isLoadBoost)
                                {
                                    if (m_isLoadBoost)     //bench top CT test single pulse start
                                    {

                                        frmCtBoostTesting FormByPassLoadBoost = (frmCtBoostTesting)m_wfgStarter;
                                        FormByPassLoadBoost.m_testIndex = counter;
                                    }

                                    if (DataDll.TORDENIA_IsSmallScreen())
                                    {
                                        using (PulseForm pulseForm = new PulseForm(Strings.CtTestFinalCheck, TestAutomation.TestMode.BENCH_TOP_CT_TEST, m_wfgStarter))
                                        {
                                            DialogResult result = pulseForm.ShowDialog();
                                            if (result != DialogResult.OK)
                                            {
                                                m_wfgStarter.StopWfg();
                                                // Cancelling the pulse check stops the generator and
                                                // goes back to pending, or to complete in auto mode
                                                // so the check is not shown again at once.
                                                WaitState = AutoAdvance ? State.TestComplete : State.TestPending;
                                                return;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        using (PulseForm pulseForm = new PulseForm(Strings.CtTestFinalCheck, TestAutomation.TestMode.BENCH_TOP_CT_TEST, m_wfgStarter))
                                        {
                                            DialogResult result = pulseForm.ShowDialog();
                                            if (result != DialogResult.OK)
                                            {
                                                m_wfgStarter.StopWfg();
                                                WaitState = AutoAdvance ? State.TestComplete : State.TestPending;
                                                return;
                                            }
                                        }
                                    }
                                }
                            }

                            // Signal check before measuring. Any channel reading over 20 is
                            // rejected. Otherwise a CMUX revision starting with A or B rejects
                            // readings over 12 when the burden is above 1, and other revisions
                            // reject readings over 15 when the burden is at least 1. For example,
                            // 14 on revision B at burden 2 is rejected at 12, while 14 on revision
                            // C passes.
                            bool waitForWFGToCoolDown = false;
                            bool signalTooHigh = false;
                            
                            double sigThreshold = 20d;
                            float lowBurdenThreshold = 1f;
                            StringBuilder revBuilder = new StringBuilder(100);

                            // Load/boost mode replaces the looked-up channel indices with fixed
                            // ones before the signal check reads rmsArray[chType].
                            if (m_isLoadBoost)
                            {
                                testSSCOM = 8;
                                chType = 5;
                            }

                            DataDll.TORDENIA_GetCMUXRevision(revBuilder);

                            // rmsArray holds one RMS value per acquisition channel, indexed by
                            // chType.
                            DataAcquisition.TestforValidSignals(out double[] rmsArray, out double[] phaseAngleArray, false);
                            if (rmsArray[chType] > sigThreshold)
                            {
                                // Always fail over 20 because overruns and equipment will not allow it
                                signalTooHigh = true;

                            }
                            else if (revBuilder[0] == 'A' || revBuilder[0] == 'B')
                            {
                                sigThreshold = 12d;
                                lowBurdenThreshold = 1f;

                                // Always fail for test above 12 -- too close to equipment saturation
                                if (rmsArray[chType] > sigThreshold &&
                                    burden > lowBurdenThreshold)
                                {
                                    signalTooHigh = true;
                                }
                            }
                            else
                            {
                                sigThreshold = 15d;

                                // Always fail for test above 15 -- too close to equipment saturation
                                if (rmsArray[chType] > sigThreshold &&
                                    burden >= lowBurdenThreshold)
                                {
                                    signalTooHigh = true;
                                }
                            }
                            // Only CT mode acts on a too-high signal. It clears the panel's CT
                            // test flag and shows the message for whichever threshold sigThreshold
                            // holds. In PT mode the flag is ignored and the PT test runs.
                            if (signalTooHigh && m_showCtMode)
                            {
                                using (PromptForm prompt = new PromptForm(Strings.TestCannotBeRun, PromptForm.PromptResult.Yes, DataDll.TORDENIA_IsSmallScreen()))
                                {
                                    Program.TestData.HasCtTests[counter] = false;

                                    if (sigThreshold == 15d)
                                    {
                                        prompt.Message = Strings.SecondaryCurrentExceedsMaximumThreshold15;
                                    }
                                    else if (sigThreshold == 12d)
                                    {
                                        prompt.Message = Strings.SecondaryCurrentExceedsMaximumThreshold12;
                                    }
                                    else
                                    {
                                        prompt.Message = Strings.Secondarycurrentexceedsmaximumthreshold20;
                                    }
                                    prompt.Options = new PromptForm.PromptOption[] {
                                    new PromptForm.PromptOption(Keys.F6, Strings.Continue, null, PromptForm.PromptResult.Continue, false)
                                };
                                    prompt.ShowDialog();
                                }
                            }
                            else if (showCtResults)
                            {
                                // Before the load/boost CT test, data acquisition is reconfigured
                                // from a service type file loaded at a fixed path. The local
                                // ServiceType is then dropped.
                                if (m_isLoadBoost)
                                {
                                    testSSCOM = 8;
                                    chType = 5;
                                    ServiceType st5A = new ServiceType();
                                    st5A.Load("\\Flash\\PowerMaster\\ServiceTypes\\S999F99.srv");
                                    st5A.ConfigureDataAcquisition(true);
                                    st5A = null;
                                }
                                DataAcquisition.DoCtTest(counter, chType, testSSCOM, numCtBurdens, 
                                    numberOfCtPrimaryProbeWraps, numberOfCtSecondaryProbeWraps, siteTestSetup.UsingWFG, out waitForWFGToCoolDown);
                                // DoCtTest can ask for a cool-down. The delay form is updated
                                // about once a second until DelayActive turns false, and the UI
                                // thread is blocked for that time.
                                if (waitForWFGToCoolDown)
                                {
                                    using (DelayForm delayForm = new DelayForm(30, Strings.SecondaryAmperageExceedsSystemTolerancesWaiting30))
                                    {
                                        delayForm.Show();
                                        while (delayForm.DelayActive)
                                        {
                                            delayForm.TriggerTimerUpdate();
                                            Thread.Sleep(1000);
                                        }
                                        delayForm.Hide();
                                    }
                                }
                            }
                            else
                            {
                                // In PT mode numCtBurdens was set to 1 above.
                                DataAcquisition.DoPtTest(counter, chType, testSSCOM, numCtBurdens, siteTestSetup.UsingWFG);
                            }

                            // The nameplate ratio comes from the site entry at the panel index. A
                            // zero ratio is replaced by the estimate stored in that panel's first
                            // test point.
                            ItTestPoint[,] itPointArray;
                            float nominalPrimaryRating;
                            if (showCtResults)
                            {
                                itPointArray = Program.TestData.CtTests;
                                nominalPrimaryRating = site.CT[counter].NameplateRatio;
                            }
                            else
                            {
                                itPointArray = Program.TestData.PtTests;
                                nominalPrimaryRating = site.PT[counter].NameplateRatio;
                            }
                            if (nominalPrimaryRating == 0)
                            {
                                if (showCtResults)
                                {
                                    nominalPrimaryRating = itPointArray[counter, 0].EstimatedCtNpr;
                                }
                                else
                                {
                                    nominalPrimaryRating = itPointArray[counter, 0].EstimatedPtNpr;
                                }
                            }

                            // Statistics come from the first point of this panel's row. The
                            // returned flag tells ValidateAndRefresh whether a ratio could be
                            // computed.
                            bool didCalcRatio = itPointArray[counter, 0].GetStatistics(
                                nominalPrimaryRating,
                                out float primaryMean,
                                out float secondaryMean,
                                out float ratioMean,
                                out float ratioErrorRatio,
                                out float phaseAngleDegrees);

                            panel.PrimaryValue = primaryMean;
                            panel.SecondaryValue = secondaryMean;
                            // With MeteringType 1, NPR and measured ratio are shown divided by 5.
                            // For example, an NPR of 400 is shown as 80. Ratio and phase error are
                            // shown unscaled.
                            if (Configuration.MeteringType == 1)
                            {
                                panel.Npr = nominalPrimaryRating / 5;
                                panel.MeasuredRatio = ratioMean / 5;
                            }
                            else
                            {
                                panel.Npr = nominalPrimaryRating;
                                panel.MeasuredRatio = ratioMean;
                            }
                            panel.RatioError = ratioErrorRatio;
                            panel.PhaseErrorDegrees = phaseAngleDegrees;
                            panel.Tested = true;
                            m_lastTestedPanelIndex = counter;
                            // In load/boost mode the generator is stopped after each panel,
                            // because a new pulse check starts it again for the next one.
                            if (m_wfgStarter != null && m_isLoadBoost)
                            {
                                m_wfgStarter.StopWfg();
                            }
                            SetDisplayStatus(counter, DisplayStatus.TestCompleted);
                            panel.ValidateAndRefresh(transformer, didCalcRatio);

                            SystemSounds.PlayTestStepComplete();
                            // In manual mode, every panel except the last returns to pending, and
                            // the next F6 or Ctrl+N restarts this loop at panel 0. NeedTest then
                            // decides which panels run.
                            if (counter < lastPanelToTest)
                            {
                                if (!AutoAdvance)
                                {
                                    WaitState = State.TestPending;
                                    return;
                                }
                            }
                        }
                    }
                    // Reached once every panel up to lastPanelToTest is done. TestDataAvailable
                    // tells Form_Closing that there are results to write.
                    if(m_wfgStarter != null)
                    {
                        m_wfgStarter.StopWfg();
                    }

                    WaitState = State.TestComplete;
                    DataAcquisition.TestDataAvailable = true;
                }
            }
            catch (Exception ex)
            {
                PromptFormEx.ExecuteExceptionPrompt(ex);
                WaitState = State.TestComplete;
            }
        }

        /// <summary>
        /// Shows the graphs and burden/phase/ratio forms in turn for as long as each returns Retry,
        /// and stops on any other result. With startWithGraphs false the order is data, graphs,
        /// data and so on. Each form is created once and added to the Janitor for the using block.
        /// </summary>
        private void ShowSupplementaryDataForms(bool startWithGraphs)
        {
            frmCtPtGraphs graphsForm = null;
            frmCtPtBurdenPhaseRatioData burdenPhaseRatioForm = null;
            bool showGraphs = startWithGraphs;

            using (Janitor j = new Janitor())
            {
                while (true)
                {
                    if (showGraphs)
                    {
                        if (graphsForm == null)
                        {
                            graphsForm = j.Add<frmCtPtGraphs>(new frmCtPtGraphs(m_showCtMode, Program.Current.Site));
                        }
                        if (graphsForm.ShowDialog() != DialogResult.Retry)
                        {
                            break;
                        }
                    }
                    if (burdenPhaseRatioForm == null)
                    {
                        burdenPhaseRatioForm = j.Add<frmCtPtBurdenPhaseRatioData>(new frmCtPtBurdenPhaseRatioData(m_showCtMode, Program.Current.Site));
                    }
                    if (burdenPhaseRatioForm.ShowDialog() != DialogResult.Retry)
                    {
                        break;
                    }
                    showGraphs = true;
                }
            }
        }

        private void skData_Press(object sender, EventArgs e)
        {
            ShowSupplementaryDataForms(false);
        }

        private void skGraphs_Press(object sender, EventArgs e)
        {
            ShowSupplementaryDataForms(true);
        }

        /// <summary>
        /// When navigation is allowed, the selected panel is retested. Otherwise the last tested
        /// panel is used. With no such panel (-1) nothing happens.
        /// </summary>
        private void skRetest_Press(object sender, EventArgs e)
        {
            int panelIndex = m_lastTestedPanelIndex;

            if (AllowNavigation)
            {
                panelIndex = SelectedPanelIndex;
            }
            if (panelIndex > -1)
            {
                m_panelArray[panelIndex].Tested = false;
                ClearTestData(panelIndex);
                WaitState = State.TestPending;
            }
        }

        /// <summary>
        /// Clears every panel's Tested mark and all CT or PT results, then waits for the first test
        /// again.
        /// </summary>
        private void skRetestAll_Press(object sender, EventArgs e)
        {
            foreach (CtPtRatioResultsPanel panel in m_panelArray)
            {
                panel.Tested = false;
            }
            ClearTestData(-1);
            WaitState = State.TestPending;
        }

        private void skStartTest_Press(object sender, EventArgs e)
        {
            DoNextTest(sender, e);
        }

        /// <summary>
        /// Demagnetizes the selected panel's CT. If the dialog reports the CT is no longer virgin,
        /// the panel is retested through the normal Retest path.
        /// </summary>
        private void skDemag_Press(object sender, EventArgs e)
        {
            using (CaptureCtDemagnetization captureCtDemag = new CaptureCtDemagnetization(SelectedPanelIndex))
            {
                captureCtDemag.ShowDialog();
                if(!captureCtDemag.IsVirgin)
                {
                    // If not virgin then it should be retested and the op forced to
                    // push Done as usual.
                    skRetest_Press(sender, e);
                }
            }
        }

        /// <summary>
        /// Setting DialogResult on the modal form closes it. Form_Closing then writes the results.
        /// </summary>
        private void skDone_Press(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Ctrl+N, whether typed or sent by TriggerAutoAdvance, starts the next test. KeyPreview
        /// lets the form see it before its child controls do.
        /// </summary>
        private void Form_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.N)
            {
                e.Handled = true;
                DoNextTest(sender, new EventArgs());
            }
            else
            {
                HandleKeyDown(sender, e);
            }
        }

        private void Form_Closing(object sender, CancelEventArgs e)
        {
            // The field is written directly so that no setter side effects, such as EndTest or
            // soft-key changes, run while closing. Nulling the thread field ends the auto-advance
            // loop.
            m_waitState = State.Idle;
            m_autoAdvanceThread = null;
            switch (DialogResult)
            {
                // Results are written only on OK and only if a test finished. A write error is
                // shown to the user and does not stop the close.
                case DialogResult.OK:
                    if (DataAcquisition.TestDataAvailable)
                    {
                        try
                        {
                            SiteTestSetupInfo siteTestSetup = Program.EditedSiteTestSetup;

                            if (m_showCtMode)
                            {
                                TestData.WriteCtTest(siteTestSetup, Program.TestData.CtTests);
                            }
                            else
                            {
                                TestData.WritePtTest(siteTestSetup, Program.TestData.PtTests);
                            }
                        }
                        catch (Exception ex)
                        {
                            PromptFormEx.ExecuteExceptionPrompt(ex);
                        }
                    }
                    break;
                // A close without an explicit result is reported to the caller as Cancel.
                case DialogResult.None:
                    DialogResult = DialogResult.Cancel;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Resetting the flag here means a later form starts with no results flagged.
        /// </summary>
        private void Form_Closed(object sender, EventArgs e)
        {
            DataAcquisition.TestDataAvailable = false;
        }

        #endregion

        #region IDisposable Methods

        /// <summary>
        /// Disposes designer components and drops the panel references once. Base disposal runs
        /// even if that throws.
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
                        m_panelArray = null;
                        cprPanel1 = null;
                        cprPanel2 = null;
                        cprPanel3 = null;
                    }
                    m_disposed = true;
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout. Form_Resize overrides these panel positions and sizes at runtime.
        /// </summary>
        private void InitializeComponent()
        {
            this.cprPanel1 = new Product.CustomControls.CtPtRatioResultsPanel();
            this.cprPanel2 = new Product.CustomControls.CtPtRatioResultsPanel();
            this.cprPanel3 = new Product.CustomControls.CtPtRatioResultsPanel();
            this.SuspendLayout();
            // 
            // cprPanel1
            // 
            this.cprPanel1.Location = new System.Drawing.Point(18, 34);
            this.cprPanel1.Name = "cprPanel1";
            this.cprPanel1.Size = new System.Drawing.Size(150, 72);
            this.cprPanel1.TabIndex = 0;
            // 
            // cprPanel2
            // 
            this.cprPanel2.Location = new System.Drawing.Point(18, 122);
            this.cprPanel2.Name = "cprPanel2";
            this.cprPanel2.Size = new System.Drawing.Size(150, 72);
            this.cprPanel2.TabIndex = 1;
            // 
            // cprPanel3
            // 
            this.cprPanel3.Location = new System.Drawing.Point(18, 212);
            this.cprPanel3.Name = "cprPanel3";
            this.cprPanel3.Size = new System.Drawing.Size(150, 72);
            this.cprPanel3.TabIndex = 2;
            // 
            // CaptureCtPtWithRatio
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Controls.Add(this.cprPanel3);
            this.Controls.Add(this.cprPanel2);
            this.Controls.Add(this.cprPanel1);
            this.KeyPreview = true;
            this.Name = "CaptureCtPtWithRatio";
            this.Closed += new System.EventHandler(this.Form_Closed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form_KeyDown);
            this.Load += new System.EventHandler(this.Form_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.Form_Closing);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
