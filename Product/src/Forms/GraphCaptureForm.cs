/*
 * Hosts a single full-screen form that shows a graph viewport for the waveform, vector, power
 * meter, harmonics, full analysis and analyzer status screens, and drives the F1 to F6 soft keys
 * that move between them. GetInstance creates or reuses the one form and assigns GraphType, which
 * sets the title, may open a data acquisition session and refreshes the keys. Most key handlers
 * change viewport state and then call UpdateSoftKeys. That method enables one key group for the
 * current screen and acquisition state, then adds shared keys such as Stop, data mode, view
 * toggle, display pair and ratio keys. Two MeasurementView objects, one for meter view and one for
 * connection view, hold the display measurement pairs, and the selected one decides which pair
 * table the service type uses. Closing releases the session, so the next GraphType assignment
 * opens a fresh one.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using WinApi;
using Ui;
using Product.CustomControls;
using Product.LowLevel;
using Product.Resources;

namespace Product.Forms
{
    /// <summary>
    /// Display form for graphs and power meter data.
    /// </summary>
    public class GraphCaptureForm : FullScreenForm
    {
        // Soft Key Groups
        private const int SK_WAVEFORM_GROUP = 100;
        /// <summary>
        /// Group ids are spaced at least 10 apart because several keys are registered in copies of
        /// a base group offset by 1 to 5 (see AddArrayOffset), so the copies of one base, for
        /// example 410 to 415, stay below the next base, 420.
        /// </summary>
        private const int SK_VECTOR_LIVE_GROUP = 200;
        private const int SK_VECTOR_REFERENCE_GROUP = 210;
        private const int SK_VECTOR_WIRING_GROUP = 220;
        private const int SK_POWER_METER_GROUP = 300;
        private const int SK_HARMONIC_DETAILS_GROUP = 410;
        private const int SK_HARMONIC_ANALYSIS_GROUP = 420;
        private const int SK_FULL_ANALYSIS_GROUP = 500;
        private const int SK_STATUS_MAIN_GROUP = 600;
        private const int SK_STATUS_INTERNALS_GROUP = 610;
        private const int SK_STATUS_SOFTWARE_GROUP = 620;
        private const int SK_STATUS_CONFIG_GROUP = 630;
        private const int SK_STATUS_DCO_HISTORY_GROUP = 640;
        private const int SK_STATUS_CALIBRATION_HISTORY_GROUP = 650;
        private const int SK_ACQUISITION_STOPPED_GROUP = 700;
        private const int SK_CONTINUE_ONLY_GROUP = 800;

        // Soft Key Indexes
        private const int SK_INSTANTANEOUS = 10;
        /// <summary>
        /// Key ids name single soft keys in the panel; they are passed to CreateKey, EnableKey and
        /// DisableKey, and the display pair ids also become the SoftKeyId of each pair association.
        /// </summary>
        private const int SK_INTERVAL = 11;
        private const int SK_TEST_PERIOD = 12;
        private const int SK_REFERENCE_F1 = 13;
        private const int SK_REFERENCE_F2 = 14;
        private const int SK_LIVE = 15;
        private const int SK_DETAILS = 16;
        private const int SK_GRAPHS = 17;
        private const int SK_SINGLE = 18;
        private const int SK_PAIRS = 19;
        private const int SK_PLUS_PF = 20;
        private const int SK_MINUS_PF = 21;
        private const int SK_VECTOR_RESET = 22;
        private const int SK_SHOW_WIRING = 23;
        private const int SK_PERCENT_REPRESENTATION = 24;
        private const int SK_AMPLITUDE_REPRESENTATION = 25;
        private const int SK_ENABLE_RATIOS = 26;
        private const int SK_DISABLE_RATIOS = 27;
        private const int SK_SET_DISPLAY_PAIR_SVSI = 28;
        private const int SK_SET_DISPLAY_PAIR_SVPI = 29;
        private const int SK_SET_DISPLAY_PAIR_NEUTRALS = 30;
        private const int SK_SET_DISPLAY_PAIR_USER = 31;
        private const int SK_ACQUISITION_STOP = 32;
        private const int SK_ACQUISITION_RESTART = 33;
        private const int SK_STATUS_MAIN = 34;
        private const int SK_STATUS_INTERNAL = 35;
        private const int SK_STATUS_SOFTWARE = 36;
        private const int SK_STATUS_CONFIG = 37;
        private const int SK_STATUS_DCO_HISTORY = 38;
        private const int SK_STATUS_CALIBRATION_HISTORY = 39;
        private const int SK_STATUS_PROBES = 40;
        private const int SK_VECTOR_NEXT_WIRING_DIAGRAM = 41;
        private const int SK_SAVE_DATA = 50;
        private const int SK_METER_VIEW_MODE = 51;
        private const int SK_CONNECTION_VIEW_MODE = 52;
        private const int SK_SET_DISPLAY_PAIR_PVSI = 53;
        private const int SK_SET_DISPLAY_PAIR_PVPI = 54;
        private const int SK_RECORD_WAVEFORMS = 55;
        private const int SK_CONTINUE = 56;
        /// <summary>
        /// Used only as the initial capacity of each MeasurementView list and dictionary; the
        /// constructor registers six pairs.
        /// </summary>
        private const int MAX_DISPLAY_PAIRS = 7;
        /// <summary>
        /// Passed to the ADS1217 select call when the status screen is chosen; every other graph
        /// type passes 0 instead.
        /// </summary>
        private const uint ADS1217_READ_BATT = 0xfc;

        #region Fields

        /// <summary>
        /// Soft key panel of the base form, captured once in the constructor; all key creation,
        /// enabling and disabling goes through it.
        /// </summary>
        private SoftKeyPanel m_sk;
        private GraphViewport m_viewport;
        /// <summary>
        /// Created in OnLoad and released together with the session in
        /// DestroyDataAcquisitionSessionAndPower.
        /// </summary>
        private DataAcquisition.Power m_power;
        /// <summary>
        /// Null until CreateDataAcquisitionSession runs, and again after closing or disposal; the
        /// GraphType setter uses null to decide whether a new session is needed, and SetUpView
        /// reads it without a null check.
        /// </summary>
        DataAcquisitionSession m_session;
        /// <summary>
        /// The two views hold separate association objects built from the same key table;
        /// m_selectedView refers to one of them until disposal, and reference identity with
        /// m_connectionView is how the code tells which view is active.
        /// </summary>
        MeasurementView m_meterView;
        MeasurementView m_connectionView;
        MeasurementView m_selectedView;
        /// <summary>
        /// Set in CreateDataAcquisitionSession: true when the site has at least one CT (or PT)
        /// ratio other than 0 and 1, and both are set true whenever IsEightSeries reports true.
        /// </summary>
        bool m_gotUsefulCtRatios;
        bool m_gotUsefulPtRatios;
        /// <summary>
        /// Per-category save permissions; BeforeShow and the Stop key set them all true, and each
        /// is cleared after its category is written, so each category is saved at most once per
        /// stop.
        /// </summary>
        bool m_canSaveWaveform;
        bool m_canSaveBasicTestData;
        bool m_canSaveHarmonics;
        /// <summary>
        /// Cached, sorted list of .BMP file names from the wiring diagram folder; filled on the
        /// first next-diagram press that finds any files and not refreshed afterwards.
        /// </summary>
        List<string> m_wiringDiagramList;
        /// <summary>
        /// Guards the clearing of the static instance in Dispose.
        /// </summary>
        private object m_lock = new object();

        /// <summary>
        /// The single instance handed out by GetInstance; cleared by DisposeInstance or by Dispose
        /// of that same instance.
        /// </summary>
        private static GraphCaptureForm m_form;

        #endregion

        #region Properties

        /// <summary>
        /// Reading returns the viewport's graph type. Setting it switches the screen in a fixed
        /// order: viewport type, caption title, soft keys, then a new session when none exists or
        /// when the status screen is chosen, and finally the ADS1217 select call.
        /// </summary>
        public GraphConst.GraphType GraphType
        {
            get
            {
                return m_viewport.GraphType;
            }
            set
            {
                m_viewport.GraphType = value;
                
                // Remains the title for any graph type the switch below does not list.
                string title = "*** UNNAMED FORM ***";

                // An existing session is reused across graph screens, for example waveform to
                // harmonics; after OnClosing has destroyed the session, m_session is null and a
                // new one is created.
                bool suppressDataAcquisitionSessionSetup = (m_session != null);

                switch (value)
                {
                    case GraphConst.GraphType.PMGT_WAVEFORM: title = Strings.WaveformAnalysis; break;
                    case GraphConst.GraphType.PMGT_VECTOR: title = Strings.VectorGraph; break;
                    case GraphConst.GraphType.PMGT_POWER_METER: title = Strings.PowerMeter; break;
                    case GraphConst.GraphType.PMGT_HARMONICS: title = Strings.HarmonicAnalysis; break;
                    case GraphConst.GraphType.PMGT_FULL_ANALYSIS: title = Strings.FullAnalysis; break;

                    case GraphConst.GraphType.PMGT_STATUS:
                        title = Strings.AnalyzerStatus;
                        // The status screen always builds a new session, even when one already
                        // exists.
                        suppressDataAcquisitionSessionSetup = false;

                        // Small screens open the status screen on the software page and larger
                        // ones on the main page; UpdateStatusSoftKeys then picks the matching key
                        // group.
                        if (DataDll.TORDENIA_IsSmallScreen())
                            m_viewport.StatusDisplay = GraphConst.StatusDisplay.PMSD_SOFTWARE;
                        else
                            m_viewport.StatusDisplay = GraphConst.StatusDisplay.PMSD_MAIN;
                        break;
                }

                CaptionBar.Title = title;
                // Keys are refreshed here with the session state as it stands; when a session is
                // created below, SetUpView refreshes them again once it exists.
                UpdateSoftKeys();

                if (!suppressDataAcquisitionSessionSetup)
                    CreateDataAcquisitionSession();

                // Status selects the ADS1217 with ADS1217_READ_BATT; every other graph type
                // selects it with 0.
                bool batteryMode = value == GraphConst.GraphType.PMGT_STATUS;
                DataDll.TORDENIA_ADS1217Select(batteryMode ? ADS1217_READ_BATT : 0);
            }
        }

        /// <summary>
        /// Reflects the global acquisition state rather than this form's session; when false,
        /// UpdateSoftKeys offers only the acquisition-stopped keys.
        /// </summary>
        private bool AcquiringData
        {
            get
            {
                return DataAcquisition.Busy;
            }
        }

        /// <summary>
        /// Waveform, power meter, harmonics and full analysis may show Stop; vector only in
        /// measured mode; status and any other type never do.
        /// </summary>
        private bool GraphCanShowStopKey
        {
            get
            {
                switch (GraphType)
                {
                    case GraphConst.GraphType.PMGT_WAVEFORM:
                    case GraphConst.GraphType.PMGT_POWER_METER:
                    case GraphConst.GraphType.PMGT_HARMONICS:
                    case GraphConst.GraphType.PMGT_FULL_ANALYSIS:
                        return true;

                    case GraphConst.GraphType.PMGT_VECTOR:
                        return (m_viewport.VectorType == GraphConst.VectorType.PMVT_MEASURED);

                    default:
                        return false;
                }
            }
        }

        /// <summary>
        /// Restart needs a session that started acquisition; GraphCanShowConnectionView applies the
        /// same test.
        /// </summary>
        private bool GraphCanShowRestartKey
        {
            get
            {
                return
                    (m_session != null) && m_session.DidStartDataAcqusition;
            }
        }


        /// <summary>
        /// True only while no test-period data exists, and then only for power meter, harmonics,
        /// full analysis, and vector in measured mode; waveform and status never get the data-mode
        /// key through this check.
        /// </summary>
        private bool GraphMustShowDataMode
        {
            get
            {
                if (!DataAcquisition.TestDataAvailable)
                {
                    switch (GraphType)
                    {
                        case GraphConst.GraphType.PMGT_POWER_METER:
                        case GraphConst.GraphType.PMGT_HARMONICS:
                        case GraphConst.GraphType.PMGT_FULL_ANALYSIS:
                            return true;

                        case GraphConst.GraphType.PMGT_VECTOR:
                            return (m_viewport.VectorType == GraphConst.VectorType.PMVT_MEASURED);
                    }
                }

                return false;
            }
        }

        private bool GraphCanShowConnectionView
        {
            get
            {
                return
                    (m_session != null) && m_session.DidStartDataAcqusition;
            }
        }

        /// <summary>
        /// Display pair keys are hidden on the status screen and in vector reference or wiring
        /// modes; every other type, waveform included, may show them.
        /// </summary>
        private bool GraphCanShowDisplayPairs
        {
            get
            {
                switch (GraphType)
                {
                    case GraphConst.GraphType.PMGT_VECTOR:
                        if (m_viewport.VectorType != GraphConst.VectorType.PMVT_MEASURED)
                            return false;
                        break;

                    case GraphConst.GraphType.PMGT_STATUS:
                        return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Depends on the selected view's current pair, the graph type and the vector mode, so it
        /// changes whenever any of these does; UpdateSoftKeys reads it twice.
        /// </summary>
        private bool ShouldShowEnableRatiosKey
        {
            get
            {
                return CanEnableRatios(SelectedView, SelectedView.SelectedPairId, GraphType, m_viewport.VectorType);
            }
        }

        private MeasurementView SelectedView
        {
            get
            {
                return m_selectedView;
            }
        }

        #endregion

        #region Form Creation, Show, and Destruction Code

        /// <summary>
        /// Gets the only instance of this form, creating it if necessary.
        /// </summary>
        /// <param name="graphType">The type of GraphType object to associate with this form. The type
        /// may be changed by setting the GraphType property on the returned form.</param>
        /// <param name="viewport">The viewport that hosts the graphs. Ownership of the viewport
        /// is transfered to this form. The viewport is disposed when the form is disposed.</param>
        /// <returns>An instance of the form.</returns>
        public static GraphCaptureForm GetInstance(GraphConst.GraphType graphType, GraphViewport viewport)
        {
            // The viewport argument is used only when the instance is first created; later calls
            // keep the first viewport and ignore the one passed in.
            if (m_form == null)
            {
                m_form = new GraphCaptureForm(viewport);

            }

            // Assigning GraphType on every call runs the setter, so a reused form still switches
            // title and keys and may create a session.
            m_form.GraphType = graphType;

            {
                int formHeight = m_form.Height;
            }

            return m_form;
        }

        /// <summary>
        /// Dispose of the waveform instance if it exists. This static method should be called immediately
        /// before application termination to prevent errors.
        /// </summary>
        public static void DisposeInstance()
        {
            // Dispose clears m_form itself when it still refers to this instance; the assignment
            // that follows leaves the field null either way.
            if (m_form != null)
            {
                m_form.Dispose();
                m_form = null;
            }
        }

        /// <summary>
        /// Initialize data items before the form is shown.
        /// </summary>
        public void BeforeShow()
        {
            // Every save category is allowed again for the next showing.
            m_canSaveWaveform = true;
            m_canSaveBasicTestData = true;
            m_canSaveHarmonics = true;

            // Test period is chosen when stored test data exists, otherwise instantaneous; with no
            // test data, GraphMustShowDataMode then offers the key for the viewport's
            // NextDataMode.
            if (DataAcquisition.TestDataAvailable)
                m_viewport.DataMode = GraphConst.DataMode.PMDM_TEST_PERIOD;
            else
                m_viewport.DataMode = GraphConst.DataMode.PMDM_INSTANTANEOUS;
        }

        #endregion
        #region Constructor, Core Event Handlers

        /// <summary>
        /// Create the waveform form with all necessary soft keys. This method is private so that
        /// external clients do not call it. Usually, the only way to create a form instance is to
        /// call the static GetInstance() factory method.
        /// </summary>
        /// <param name="viewport">The viewport that hosts the graphs. Ownership of the viewport
        /// is transfered to this form. The viewport is disposed when the form is disposed.</param>
        /// <returns>An instance of the form.</returns>
        private GraphCaptureForm(GraphViewport viewport)
            : base(null, DataDll.TORDENIA_IsSmallScreen())
        {
            // The viewport becomes a child control; Dispose removes it from Controls again before
            // the base form is disposed.
            m_viewport = viewport;
            Controls.Add(m_viewport);

            KeyDown += new KeyEventHandler(GraphForm_KeyDown);
            KeyUp += new KeyEventHandler(GraphForm_KeyUp);

            // Create and link a view hierarchy, making initial power measurement pair associations.
            //
            KeyValuePair<MeasurementPairList.PairId, int>[] alternateDisplayPairDictionary =
                new KeyValuePair<MeasurementPairList.PairId, int>[]
                {
                    new KeyValuePair<MeasurementPairList.PairId,int>(MeasurementPairList.PairId.SVSI    , SK_SET_DISPLAY_PAIR_SVSI      ),
                    new KeyValuePair<MeasurementPairList.PairId,int>(MeasurementPairList.PairId.SVPI    , SK_SET_DISPLAY_PAIR_SVPI      ),
                    new KeyValuePair<MeasurementPairList.PairId,int>(MeasurementPairList.PairId.PVSI    , SK_SET_DISPLAY_PAIR_PVSI      ),
                    new KeyValuePair<MeasurementPairList.PairId,int>(MeasurementPairList.PairId.PVPI    , SK_SET_DISPLAY_PAIR_PVPI      ),
                    new KeyValuePair<MeasurementPairList.PairId,int>(MeasurementPairList.PairId.NEUTRALS, SK_SET_DISPLAY_PAIR_NEUTRALS ),
                    new KeyValuePair<MeasurementPairList.PairId,int>(MeasurementPairList.PairId.USER    , SK_SET_DISPLAY_PAIR_USER      ),
                };

            // Each view builds its own MeasurementPairAssociation objects from the same
            // pair-to-key table, so the two views do not share association objects or their
            // tables.
            m_meterView = new MeasurementView(alternateDisplayPairDictionary);
            m_connectionView = new MeasurementView(alternateDisplayPairDictionary);
            // Meter view is the starting view; OnClosing sets it back as the selected view.
            m_selectedView = m_meterView;

            // The panel belongs to the base form; pairDict below is the meter view's dictionary
            // and supplies only the labels of the display pair keys.
            m_sk = this.SoftKeys;

            // Create soft keys
            //
            Dictionary<MeasurementPairList.PairId, MeasurementPairAssociation> pairDict = m_meterView.Dict;

            // For acquisition interrupt key.
            int[] groupsHavingStopKey = new int[] { SK_WAVEFORM_GROUP, SK_VECTOR_LIVE_GROUP, SK_POWER_METER_GROUP,
                SK_HARMONIC_DETAILS_GROUP, SK_HARMONIC_ANALYSIS_GROUP, SK_FULL_ANALYSIS_GROUP };
            // Stop sits on F6, or F4 on small screens, in every live group that can run
            // acquisition.
            m_sk.CreateKey(groupsHavingStopKey, SK_ACQUISITION_STOP, "Stop", DataDll.TORDENIA_IsSmallScreen() ? Keys.F4 : Keys.F6, skAcquisitionStop_Press);

            // For Inst/Int/Period key pairs.
            int[] groupsHavingDataModeKey = new int[] { SK_VECTOR_LIVE_GROUP, SK_POWER_METER_GROUP, SK_HARMONIC_DETAILS_GROUP,
                SK_HARMONIC_ANALYSIS_GROUP, SK_FULL_ANALYSIS_GROUP };
            // Offsets build parallel groups: SK_POWER_METER_GROUP 300 gives 301 for Interval and
            // 302 for Test Period, so each data-mode label has its own group while all three share
            // F3.
            int[] groupsHavingIntervalKey = AddArrayOffset(groupsHavingDataModeKey, 1);
            int[] groupsHavingTestPeriodKey = AddArrayOffset(groupsHavingDataModeKey, 2);
            m_sk.CreateKey(groupsHavingDataModeKey, SK_INSTANTANEOUS, Strings.Instantaneous, Keys.F3, skDataMode_Press);
            m_sk.CreateKey(groupsHavingIntervalKey, SK_INTERVAL, Strings.Interval, Keys.F3, skDataMode_Press);
            m_sk.CreateKey(groupsHavingTestPeriodKey, SK_TEST_PERIOD, Strings.TestPeriod, Keys.F3, skDataMode_Press);

            // F2 is the Connection/Meter View toggle key and is enabled in both Meter and Connection View.
            if (!DataDll.TORDENIA_IsSmallScreen())
            {
                int[] groupsAvailableForF2 = new int[] { SK_WAVEFORM_GROUP, SK_VECTOR_LIVE_GROUP, SK_POWER_METER_GROUP,
                    SK_HARMONIC_DETAILS_GROUP, SK_HARMONIC_ANALYSIS_GROUP, SK_FULL_ANALYSIS_GROUP };
                // Meter View uses the data-mode groups plus 1 (201, 301, 411, 421, 501) while
                // Connect View uses the base groups; both sit on F2 and skConnectionView_Press
                // handles either.
                int[] groupsAvailableForF2ForceMeter = AddArrayOffset(groupsHavingDataModeKey, 1);
                m_sk.CreateKey(groupsAvailableForF2, SK_CONNECTION_VIEW_MODE, Strings.ConnectView, Keys.F2, skConnectionView_Press);
                m_sk.CreateKey(groupsAvailableForF2ForceMeter, SK_METER_VIEW_MODE, Strings.MeterView, Keys.F2, skConnectionView_Press);
            }

            // Special handling for F4: F4 is one of the Display Pair keys and is enabled in both Meter and
            // Connection View.
            if (!DataDll.TORDENIA_IsSmallScreen())
            {
                int[] groupsAvailableForF4 = new int[] { SK_WAVEFORM_GROUP, SK_VECTOR_LIVE_GROUP, SK_POWER_METER_GROUP,
                    SK_HARMONIC_DETAILS_GROUP, SK_HARMONIC_ANALYSIS_GROUP };
                // Each of the six display pair labels sits on F4 in its own copy of the groups,
                // offset 0 to 5; for SK_VECTOR_LIVE_GROUP 200 that is 200 for SVSI up to 205 for
                // USER.
                int[] groupsAvailableForF4forForceSVSIMeter = AddArrayOffset(groupsAvailableForF4, 1);
                int[] groupsAvailableForF4forForceSVPIMeter = AddArrayOffset(groupsAvailableForF4, 2);
                int[] groupsAvailableForF4forForcePVSIMeter = AddArrayOffset(groupsAvailableForF4, 3);
                int[] groupsAvailableForF4forForcePVPIMeter = AddArrayOffset(groupsAvailableForF4, 4);
                int[] groupsAvailableForF4forForceNeutralsMeter = AddArrayOffset(groupsAvailableForF4, 5);

                // Labels come from the meter view's associations; the handler moves to the
                // selected view's next pair no matter which of these keys raised the event.
                m_sk.CreateKey(groupsAvailableForF4, SK_SET_DISPLAY_PAIR_SVSI, pairDict[MeasurementPairList.PairId.SVSI].Label, Keys.F4, skDisplayPair_Press);
                m_sk.CreateKey(groupsAvailableForF4forForceSVSIMeter, SK_SET_DISPLAY_PAIR_SVPI, pairDict[MeasurementPairList.PairId.SVPI].Label, Keys.F4, skDisplayPair_Press);
                m_sk.CreateKey(groupsAvailableForF4forForceSVPIMeter, SK_SET_DISPLAY_PAIR_PVSI, pairDict[MeasurementPairList.PairId.PVSI].Label, Keys.F4, skDisplayPair_Press);
                m_sk.CreateKey(groupsAvailableForF4forForcePVSIMeter, SK_SET_DISPLAY_PAIR_PVPI, pairDict[MeasurementPairList.PairId.PVPI].Label, Keys.F4, skDisplayPair_Press);
                m_sk.CreateKey(groupsAvailableForF4forForcePVPIMeter, SK_SET_DISPLAY_PAIR_NEUTRALS, pairDict[MeasurementPairList.PairId.NEUTRALS].Label, Keys.F4, skDisplayPair_Press);
                m_sk.CreateKey(groupsAvailableForF4forForceNeutralsMeter, SK_SET_DISPLAY_PAIR_USER, pairDict[MeasurementPairList.PairId.USER].Label, Keys.F4, skDisplayPair_Press);
            }

            // Special handling for F5. One press either enables or disables ratios. F5 is enabled
            // at most once in the pairs of soft key sets shown in this form.
            if (!DataDll.TORDENIA_IsSmallScreen())
            {
                // Ratio keys exist only for the vector live and power meter groups; Disable Ratios
                // uses their +1 copies, 201 and 301.
                int[] groupsAvailableForF5 = new int[] { SK_VECTOR_LIVE_GROUP, SK_POWER_METER_GROUP };
                int[] groupsAvailableForF5forDisableRatios = AddArrayOffset(groupsAvailableForF5, 1);
                m_sk.CreateKey(groupsAvailableForF5, SK_ENABLE_RATIOS, Strings.EnableRatios, Keys.F5, skEnableRatios_Press);
                m_sk.CreateKey(groupsAvailableForF5forDisableRatios, SK_DISABLE_RATIOS, Strings.DisableRatios, Keys.F5, skDisableRatios_Press);
            }


            // F1 is the Power/Single Phase Display key and is must always be enabled at most
            // once in the pairs of soft key sets shown in this form.
            // It is enabled on each graph and power mode type.
            //
            m_sk.CreateKey(SK_WAVEFORM_GROUP, SK_PAIRS, Strings.Pairs, Keys.F1, skPairs_Press);
            // Pairs lives in the base waveform group and Single in group 101;
            // UpdateWaveformSoftKeys enables whichever is the opposite of the current display.
            m_sk.CreateKey(SK_WAVEFORM_GROUP + 1 /* Single */, SK_SINGLE, Strings.Single, Keys.F1, skSingle_Press);
            // On small screens no vector-mode keys are created, and UpdateVectorSoftKeys returns
            // without enabling any vector group.
            if (!DataDll.TORDENIA_IsSmallScreen())
                m_sk.CreateKey(SK_VECTOR_LIVE_GROUP, SK_REFERENCE_F1, Strings.Reference, Keys.F1, skReference_Press);

            if (!DataDll.TORDENIA_IsSmallScreen())
                m_sk.CreateKey(SK_VECTOR_REFERENCE_GROUP, SK_SHOW_WIRING, Strings.ShowWiring, Keys.F1, skShowWiring_Press);

            if (!DataDll.TORDENIA_IsSmallScreen())
                m_sk.CreateKey(SK_VECTOR_WIRING_GROUP, SK_LIVE, Strings.LiveDisplay, Keys.F1, skLive_Press);

            // Power factor and reset keys for vector graph.
            if (!DataDll.TORDENIA_IsSmallScreen())
            {
                // These three keys share the reference group with Show Wiring on F1, giving the
                // reference screen F1, F4, F5 and F6.
                m_sk.CreateKey(SK_VECTOR_REFERENCE_GROUP, SK_PLUS_PF, "+" + Strings.PowerFactorAbbrev, Keys.F4, skIncreasePf_Press);
                m_sk.CreateKey(SK_VECTOR_REFERENCE_GROUP, SK_MINUS_PF, "-" + Strings.PowerFactorAbbrev, Keys.F5, skDecreasePf_Press);
                m_sk.CreateKey(SK_VECTOR_REFERENCE_GROUP, SK_VECTOR_RESET, Strings.Reset, Keys.F6, skVectorReset_Press);
            }

            // For harmonics mode:
            int[] groupsAvailableForF4PercentAmplitudekey = new int[] { SK_HARMONIC_ANALYSIS_GROUP, SK_HARMONIC_DETAILS_GROUP };
            // The percent key uses the two harmonic groups and the amplitude key their +1 copies,
            // 421 and 411; both sit on F5, or F2 on small screens.
            int[] groupsAvailableForF4Amplitude = AddArrayOffset(groupsAvailableForF4PercentAmplitudekey, 1);

            // Details and Graphs switch the harmonic screen between the analysis group (420) and
            // the details group (410), and each is offered only in the other group.
            m_sk.CreateKey(SK_HARMONIC_ANALYSIS_GROUP, SK_DETAILS, Strings.Details, Keys.F1, skHarmonicsDetails_Press);
            m_sk.CreateKey(SK_HARMONIC_DETAILS_GROUP, SK_GRAPHS, Strings.Graphs, Keys.F1, skHarmonicsGraphs_Press);
            m_sk.CreateKey(groupsAvailableForF4PercentAmplitudekey, SK_PERCENT_REPRESENTATION, Strings.PercentSign, DataDll.TORDENIA_IsSmallScreen() ? Keys.F2 : Keys.F5, skPercentRepresentation_Press);
            m_sk.CreateKey(groupsAvailableForF4Amplitude, SK_AMPLITUDE_REPRESENTATION, Strings.Amplitude, DataDll.TORDENIA_IsSmallScreen() ? Keys.F2 : Keys.F5, skAmplitudeRepresentation_Press);

            // Switching keys for Status mode.
            if (DataDll.TORDENIA_IsSmallScreen())
            {
                // Each status page key is registered in every status group except the page it
                // opens, so the current page never offers itself. On small screens the internals
                // page shows System Config on F1 instead of Internals, which is the only way to
                // reach the config page there.
                int[] groups_F1_Show_F2_F3 =
                new int[] {
                SK_STATUS_MAIN_GROUP,
                SK_STATUS_SOFTWARE_GROUP,
                SK_STATUS_CONFIG_GROUP,
                SK_STATUS_DCO_HISTORY_GROUP,
                SK_STATUS_CALIBRATION_HISTORY_GROUP };

                int[] groups_F1_F2_Show_F3 =
                new int[] {
                SK_STATUS_MAIN_GROUP,
                SK_STATUS_INTERNALS_GROUP,
                SK_STATUS_CONFIG_GROUP,
                SK_STATUS_DCO_HISTORY_GROUP,
                SK_STATUS_CALIBRATION_HISTORY_GROUP };

                int[] groups_F1 =
                new int[] {
                SK_STATUS_INTERNALS_GROUP };

                int[] groups_F1_F2_F3_Show =
                new int[] {
                SK_STATUS_MAIN_GROUP,
                SK_STATUS_INTERNALS_GROUP,
                SK_STATUS_SOFTWARE_GROUP,
                SK_STATUS_CONFIG_GROUP,
                SK_STATUS_CALIBRATION_HISTORY_GROUP };

                int[] groups_F1_F2_F3_F4 =
                new int[] {
                SK_STATUS_MAIN_GROUP,
                SK_STATUS_INTERNALS_GROUP,
                SK_STATUS_SOFTWARE_GROUP,
                SK_STATUS_CONFIG_GROUP,
                SK_STATUS_DCO_HISTORY_GROUP };

                m_sk.CreateKey(groups_F1_Show_F2_F3, SK_STATUS_INTERNAL, Strings.Internals, Keys.F1, skStatusInternals_Press);
                m_sk.CreateKey(groups_F1_F2_Show_F3, SK_STATUS_SOFTWARE, Strings.Software, Keys.F2, skStatusSoftware_Press);
                m_sk.CreateKey(groups_F1_F2_F3_Show, SK_STATUS_DCO_HISTORY, Strings.DCOHistory, Keys.F3, skStatusDcoHistory_Press);
                m_sk.CreateKey(groups_F1, SK_STATUS_CONFIG, Strings.SystemConfig, Keys.F1, skStatusConfig_Press);
                m_sk.CreateKey(groups_F1_F2_F3_F4, SK_STATUS_CALIBRATION_HISTORY, Strings.CalHistory, Keys.F4, skStatusCalibrationHistory_Press);
            }
            else
            {
                // Large screens give every page a fixed key, Main F1, Internals F2, Software F3,
                // Config F4, DCO History F5 and Calibration History F6, each left out of its own
                // page's group; the main page uses F1 for Probes instead.
                int[] groups_F1 =
                new int[] {
                SK_STATUS_INTERNALS_GROUP,
                SK_STATUS_SOFTWARE_GROUP,
                SK_STATUS_CONFIG_GROUP,
                SK_STATUS_DCO_HISTORY_GROUP,
                SK_STATUS_CALIBRATION_HISTORY_GROUP };

                int[] groups_F1_F2 =
                new int[] {
                SK_STATUS_MAIN_GROUP,
                SK_STATUS_SOFTWARE_GROUP,
                SK_STATUS_CONFIG_GROUP,
                SK_STATUS_DCO_HISTORY_GROUP,
                SK_STATUS_CALIBRATION_HISTORY_GROUP };

                int[] groups_F2 =
                new int[] {
                SK_STATUS_MAIN_GROUP,
                SK_STATUS_INTERNALS_GROUP,
                SK_STATUS_CONFIG_GROUP,
                SK_STATUS_DCO_HISTORY_GROUP,
                SK_STATUS_CALIBRATION_HISTORY_GROUP };

                int[] groups_F1_F2_F3 =
                new int[] {
                SK_STATUS_MAIN_GROUP,
                SK_STATUS_INTERNALS_GROUP,
                SK_STATUS_SOFTWARE_GROUP,
                SK_STATUS_DCO_HISTORY_GROUP,
                SK_STATUS_CALIBRATION_HISTORY_GROUP };

                int[] groups_F1_F2_F3_F4_F6 =
                new int[] {
                SK_STATUS_MAIN_GROUP,
                SK_STATUS_INTERNALS_GROUP,
                SK_STATUS_SOFTWARE_GROUP,
                SK_STATUS_CONFIG_GROUP,
                SK_STATUS_CALIBRATION_HISTORY_GROUP };

                int[] groups_F1_F2_F3_F4 =
                new int[] {
                SK_STATUS_MAIN_GROUP,
                SK_STATUS_INTERNALS_GROUP,
                SK_STATUS_SOFTWARE_GROUP,
                SK_STATUS_CONFIG_GROUP,
                SK_STATUS_DCO_HISTORY_GROUP };

                m_sk.CreateKey(
                SK_STATUS_MAIN_GROUP,
                SK_STATUS_PROBES,
                Strings.Probes,
                Keys.F1,
                skStatusProbes_Press);

                m_sk.CreateKey(groups_F1, SK_STATUS_MAIN, Strings.Main, Keys.F1, skStatusMain_Press);
                m_sk.CreateKey(groups_F1_F2, SK_STATUS_INTERNAL, Strings.Internals, Keys.F2, skStatusInternals_Press);
                m_sk.CreateKey(groups_F2, SK_STATUS_SOFTWARE, Strings.Software, Keys.F3, skStatusSoftware_Press);
                m_sk.CreateKey(groups_F1_F2_F3, SK_STATUS_CONFIG, Strings.SystemConfig, Keys.F4, skStatusConfig_Press);
                m_sk.CreateKey(groups_F1_F2_F3_F4_F6, SK_STATUS_DCO_HISTORY, Strings.DCOHistory, Keys.F5, skStatusDcoHistory_Press);
                m_sk.CreateKey(groups_F1_F2_F3_F4, SK_STATUS_CALIBRATION_HISTORY, Strings.CalHistory, Keys.F6, skStatusCalibrationHistory_Press);
            }

            // Acquisition-stopped group holding Save, Restart and Record;
            // UpdateAcquisitionStoppedSoftKeys enables the group and then sets each key on or off
            // individually.
            m_sk.CreateKey(SK_ACQUISITION_STOPPED_GROUP, SK_SAVE_DATA, Strings.Save, Keys.F1, skSaveData_Press);
            m_sk.CreateKey(SK_ACQUISITION_STOPPED_GROUP, SK_ACQUISITION_RESTART, Strings.Restart, DataDll.TORDENIA_IsSmallScreen() ? Keys.F4 : Keys.F6, skAcquisitionRestart_Press);
            m_sk.CreateKey(SK_ACQUISITION_STOPPED_GROUP, SK_RECORD_WAVEFORMS, Strings.Record, DataDll.TORDENIA_IsSmallScreen() ? Keys.F3 : Keys.F5, skAcquisitionRecordWaveForms_Press);
            // The continue-only group is used for integrated site tests and holds just Continue,
            // which closes the form.
            m_sk.CreateKey(SK_CONTINUE_ONLY_GROUP, SK_CONTINUE, Strings.Continue, DataDll.TORDENIA_IsSmallScreen() ? Keys.F4 : Keys.F6, skContinue_Press);
        }

        /// <summary>
        /// Switches to a view and display pair. Ratios are turned off first if the new view and
        /// pair cannot use them; then the view's pair table is applied, the viewport's connection
        /// flag follows the view, and screen and keys are refreshed.
        /// </summary>
        private void SetUpView(MeasurementView view, MeasurementPairList.PairId pairId)
        {
            // The view is identified by reference, not by content.
            bool useConnectionView = object.ReferenceEquals(view, m_connectionView);

            Program.PowerPairsLog.WriteLine(string.Format("\n=== {0} {1} ===\n",
                useConnectionView ? Strings.Connection : Strings.Measurement, Strings.View));

            // Disable ratios if the new view and pair do not support them.
            if (m_viewport.RatiosEnabled && !CanEnableRatios(view, pairId, GraphType, m_viewport.VectorType))
                m_viewport.DisableRatios();

            m_selectedView = view;
            // m_session must be set here: DidStartDataAcqusition decides whether SelectDisplayPair
            // stops and restarts acquisition around the pair change.
            m_selectedView.SelectDisplayPair(pairId, m_session.DidStartDataAcqusition);
            m_viewport.ConnectionView = useConnectionView;
            Invalidate();
            UpdateSoftKeys();
        }

        /// <summary>
        /// Forces measured mode when the vector screen is in connection view; UpdateSoftKeys calls
        /// this before choosing keys, so the reference and wiring groups are not offered in
        /// connection view.
        /// </summary>
        private void EnsureValidVectorType()
        {
            if ((GraphType == GraphConst.GraphType.PMGT_VECTOR) &&
                object.ReferenceEquals(m_selectedView, m_connectionView) && (m_viewport.VectorType != GraphConst.VectorType.PMVT_MEASURED))
            {
                // Vector Reference and Wiring Modes cannot co-exist with Connection View,
                // so cancel as necessary.
                m_viewport.VectorType = GraphConst.VectorType.PMVT_MEASURED;
            }
        }

        /// <summary>
        /// Decides in three steps whether ratios may be turned on for a view, pair, graph type and
        /// vector mode. The result feeds both the Enable Ratios key and SetUpView's check that
        /// turns ratios off on a view or pair change.
        /// </summary>
        private bool CanEnableRatios(MeasurementView view, MeasurementPairList.PairId displayPairId,
            GraphConst.GraphType graphType, GraphConst.VectorType vectorType)
        {
            // Step one: some ratio must be useful; IsEightSeries passes this step regardless of
            // the flags.
            bool flag = m_gotUsefulCtRatios || m_gotUsefulPtRatios || DataDll.TORDENIA_IsEightSeries();

            if (flag)
            {
                // Step two: only the power meter screen, or the vector screen in measured mode,
                // keeps the flag.
                switch (graphType)
                {
                    case GraphConst.GraphType.PMGT_POWER_METER:
                        flag = true;
                        break;

                    case GraphConst.GraphType.PMGT_VECTOR:
                        if (vectorType != GraphConst.VectorType.PMVT_MEASURED)
                            flag = false;
                        break;

                    default:
                        flag = false;
                        break;
                }
            }

            if (flag)
            {
                // Step three: the pair must support a ratio kind the site actually has. Example:
                // useful CT ratios only, power meter screen, pair supporting only voltage ratio
                // gives (true && false) || (false && true) = false. A missing pair id throws from
                // the dictionary.
                MeasurementPairAssociation assoc = view.Dict[displayPairId];
                flag = (m_gotUsefulCtRatios && assoc.SupportsCurrentRatio) || (m_gotUsefulPtRatios && assoc.SupportsVoltageRatio);
            }

            return flag;
        }


        /// <summary>
        /// Returns a new array with offset added to every element, for example {200, 300} with
        /// offset 2 gives {202, 302}; an offset below 1 returns the input array itself, not a copy.
        /// </summary>
        private int[] AddArrayOffset(int[] arrayIn, int offset)
        {
            if (offset < 1)
                return arrayIn;

            int length = arrayIn.GetLength(0);
            int[] arrayOut = new int[length];

            for (int index = 0; index < length; ++index)
            {
                arrayOut[index] = arrayIn[index] + offset;
            }

            return arrayOut;
        }

        /// <summary>
        /// Enables the soft key for the viewport's next data mode, using the same mapping as
        /// UpdateSoftKeys; an unmapped mode returns without touching the keys.
        /// </summary>
        public void UpdateNextDataModeKey()
        {

            int keyId = 0;

            switch (m_viewport.NextDataMode)
            {
                case GraphConst.DataMode.PMDM_INTERVAL:
                    keyId = SK_INTERVAL;
                    break;

                case GraphConst.DataMode.PMDM_INSTANTANEOUS:
                    keyId = SK_INSTANTANEOUS;
                    break;

                case GraphConst.DataMode.PMDM_TEST_PERIOD:
                    keyId = SK_TEST_PERIOD;
                    break;

                default:
                    return;
            }

            m_sk.EnableKey(keyId);
        }

        #endregion

        #region Soft Key Handlers

        /// <summary>
        /// Enables the waveform soft keys.
        /// </summary>
        private void UpdateWaveformSoftKeys()
        {
            // Waveform mode.
            m_sk.EnableGroup(SK_WAVEFORM_GROUP);
            // Shows the key for the other display: Single while pairs are shown, Pairs otherwise.
            int displayedKey = SK_PAIRS;
            if (m_viewport.WaveformDisplay == GraphConst.WaveformDisplay.PMWD_PAIRS)
                displayedKey = SK_SINGLE;
            m_sk.EnableKey(displayedKey);
        }

        /// <summary>
        /// Large screens only. Reference and wiring modes enable their own groups and return.
        /// Measured mode enables the live group in meter view, while in connection view it only
        /// turns off F1, since Reference is not offered there.
        /// </summary>
        private void UpdateVectorSoftKeys()
        {
            if (!DataDll.TORDENIA_IsSmallScreen())
            {
                // Wiring/vector mode.
                switch (m_viewport.VectorType)
                {
                    case GraphConst.VectorType.PMVT_MEASURED:
                        break;

                    case GraphConst.VectorType.PMVT_REFERENCE:
                        m_sk.EnableGroup(SK_VECTOR_REFERENCE_GROUP);
                        return;

                    case GraphConst.VectorType.PMVT_REFERENCE_WIRING:
                        m_sk.EnableGroup(SK_VECTOR_WIRING_GROUP);
                        return;
                }

                // Wiring/vector mode.
                if (object.ReferenceEquals(m_selectedView, m_connectionView))
                {
                    // Connection View implies vector measured mode.
                    m_sk.DisableKey(Keys.F1);
                }
                else
                {
                    m_sk.EnableGroup(SK_VECTOR_LIVE_GROUP);
                }
            }
        }

        /// <summary>
        /// The Conditional attribute drops every call to this method unless DEBUG is defined; it
        /// adds a Next Diagram key on F6 to the wiring group.
        /// </summary>
        [System.Diagnostics.Conditional("DEBUG")]
        private void CreateVectorDebugSoftKeys()
        {
        
            // add another key to enable cycling diagram choices while in reference wirings mode 
            m_sk.CreateKey(SK_VECTOR_WIRING_GROUP, SK_VECTOR_NEXT_WIRING_DIAGRAM,  Strings.NextDiagram,    Keys.F6,    skVectorNextWiringDiagram_Press);
        }

        /// <summary>
        /// Also dropped from calls unless DEBUG is defined; enables the Next Diagram key created
        /// above.
        /// </summary>
        [System.Diagnostics.Conditional("DEBUG")]
        private void UpdateVectorDebugSoftKeys()
        {
            m_sk.EnableKey( SK_VECTOR_NEXT_WIRING_DIAGRAM );
        }
        
        /// <summary>
        /// Enables the power meter group; the return value is always true, and UpdateSoftKeys does
        /// not read it.
        /// </summary>
        private bool UpdatePowerMeterSoftKeys()
        {
            m_sk.EnableGroup(SK_POWER_METER_GROUP);
            return true;
        }

        /// <summary>
        /// Picks the details or analysis group from the harmonics display, then enables the key for
        /// the representation not currently shown.
        /// </summary>
        private void UpdateHarmonicsSoftKeys()
        {
            int currentDisplay;

            // Single harmonic phase indicator graph mode.
            if (m_viewport.HarmonicsDisplay == GraphConst.HarmonicsDisplay.PMHD_DETAILS)
                currentDisplay = SK_HARMONIC_DETAILS_GROUP;
            else
                currentDisplay = SK_HARMONIC_ANALYSIS_GROUP;

            m_sk.EnableGroup(currentDisplay);

            int alternateRepresentationMode;

            // Example: while percentages are shown, the Amplitude key is enabled, and pressing it
            // switches the viewport to amplitude and the key to percent.
            if (m_viewport.HarmonicsRepresentation == GraphConst.HarmonicsRepresentation.PMHR_PERCENT)
                alternateRepresentationMode = SK_AMPLITUDE_REPRESENTATION;
            else
                alternateRepresentationMode = SK_PERCENT_REPRESENTATION;

            m_sk.EnableKey(alternateRepresentationMode);
        }

        /// <summary>
        /// Full analysis has no screen-specific group; only the shared keys added later in
        /// UpdateSoftKeys, such as Stop, data mode, view toggle and display pairs, apply.
        /// </summary>
        private void UpdateFullAnalysisSoftKeys()
        {
            // No Action
            //
            m_sk.DisableGroup();
        }

        private void UpdateContinueSoftKeys()
        {
            m_sk.EnableGroup(SK_CONTINUE_ONLY_GROUP);
        }

        /// <summary>
        /// Maps the current status page to its key group, so the page's own key is left out.
        /// </summary>
        private void UpdateStatusSoftKeys()
        {
            int currentDisplayGroup;
            
            // Single status mode.
            switch (m_viewport.StatusDisplay)
            {
                case GraphConst.StatusDisplay.PMSD_MAIN:
                    currentDisplayGroup = SK_STATUS_MAIN_GROUP;
                    break;

                case GraphConst.StatusDisplay.PMSD_INTERNALS:
                    currentDisplayGroup = SK_STATUS_INTERNALS_GROUP;
                    break;

                case GraphConst.StatusDisplay.PMSD_SOFTWARE:
                    currentDisplayGroup = SK_STATUS_SOFTWARE_GROUP;
                    break;

                case GraphConst.StatusDisplay.PMSD_CONFIG:
                    currentDisplayGroup = SK_STATUS_CONFIG_GROUP;
                    break;

                case GraphConst.StatusDisplay.PMSD_DCO_HISTORY:
                    currentDisplayGroup = SK_STATUS_DCO_HISTORY_GROUP;
                    break;

                case GraphConst.StatusDisplay.PMSD_CALIBRATION_HISTORY:
                    currentDisplayGroup = SK_STATUS_CALIBRATION_HISTORY_GROUP;
                    break;

                // An unlisted status page falls back to the main group.
                default:
                    currentDisplayGroup = SK_STATUS_MAIN_GROUP;
                    break;
            }

            m_sk.EnableGroup(currentDisplayGroup);
        }

        /// <summary>
        /// Save is allowed only when the site has a master test record and the category for this
        /// graph type has not been saved since the last stop; full analysis needs any one of the
        /// three. Record is offered only on the waveform screen.
        /// </summary>
        private void UpdateAcquisitionStoppedSoftKeys()
        {
            bool allowSaveData = false;
            bool allowRecordWaveforms = false;

            if (Program.Current.Site.HasMasterTestRecord)
            {
                switch (m_viewport.GraphType)
                {
                    case GraphConst.GraphType.PMGT_WAVEFORM:
                        allowSaveData = m_canSaveWaveform;
                        break;

                    case GraphConst.GraphType.PMGT_VECTOR:
                    case GraphConst.GraphType.PMGT_POWER_METER:
                        allowSaveData = m_canSaveBasicTestData;
                        break;

                    case GraphConst.GraphType.PMGT_HARMONICS:
                        allowSaveData = m_canSaveHarmonics;
                        break;

                    case GraphConst.GraphType.PMGT_FULL_ANALYSIS:
                        allowSaveData = m_canSaveBasicTestData || m_canSaveHarmonics || m_canSaveWaveform;
                        break;
                }
            }

            if (m_viewport.GraphType == GraphConst.GraphType.PMGT_WAVEFORM)
                allowRecordWaveforms = true;

            // The whole group is enabled first, then each of its three keys is set on or off
            // individually.
            m_sk.EnableGroup(SK_ACQUISITION_STOPPED_GROUP);
            m_sk.EnableKey(SK_SAVE_DATA, allowSaveData);
            m_sk.EnableKey(SK_ACQUISITION_RESTART, GraphCanShowRestartKey);
            m_sk.EnableKey(SK_RECORD_WAVEFORMS, allowRecordWaveforms);
        }


        /// <summary>
        /// Enables the soft keys that fit the current graph and acquisition state.
        /// </summary>
        private void UpdateSoftKeys()
        {
            // Integrated site tests reduce the panel to the Continue key and skip every other
            // rule.
            if (Program.EditedSiteTestSetup.IsIntegratedSiteTest)
            {
                UpdateContinueSoftKeys();
                return;
            }

            GraphConst.GraphType graphType = m_viewport.GraphType;

            // Status keys depend only on the status page, not on acquisition or view state.
            if (graphType == GraphConst.GraphType.PMGT_STATUS)
            {
                UpdateStatusSoftKeys();
                return;
            }

            // Runs before any vector keys are chosen, so a connection-view vector screen is
            // already in measured mode.
            EnsureValidVectorType();

            // With acquisition stopped, only the stopped group is used and none of the shared keys
            // below are added.
            if (!AcquiringData)
            {
                UpdateAcquisitionStoppedSoftKeys();
                return;
            }
        
            // Screen-specific keys come first. After the switch, Stop is forced off while the
            // acquisition mode is not idle; otherwise, for types that allow Stop, it follows
            // AcquiringData, which is true at this point because the stopped case returned above.
            switch (graphType)
            {
                case GraphConst.GraphType.PMGT_WAVEFORM:
                    UpdateWaveformSoftKeys();
                    break;

                case GraphConst.GraphType.PMGT_VECTOR:
                    UpdateVectorSoftKeys();
                
                   
                    break;

                case GraphConst.GraphType.PMGT_POWER_METER:
                    UpdatePowerMeterSoftKeys();
                    break;

                case GraphConst.GraphType.PMGT_HARMONICS:
                    UpdateHarmonicsSoftKeys();
                    break;

                case GraphConst.GraphType.PMGT_FULL_ANALYSIS:
                    UpdateFullAnalysisSoftKeys();
                    break;

                case GraphConst.GraphType.PMGT_STATUS:
                    UpdateStatusSoftKeys();
                    break;
            }

            // Acquisition Stop Key, if appropriate.
            if (DataAcquisition.GetAcquisitionMode() != DataAcquisition.Mode.IDLE)
                m_sk.EnableKey(SK_ACQUISITION_STOP, false);
            else if (GraphCanShowStopKey)
                m_sk.EnableKey(SK_ACQUISITION_STOP, AcquiringData);

            // Inst/Int/Period key pairs, if appropriate.
            //
            if (GraphMustShowDataMode)
            {
                // -1 marks a next data mode that has no key; only interval, instantaneous and test
                // period map to one, and only while GraphMustShowDataMode holds.
                int keyId = -1;

                switch (m_viewport.NextDataMode)
                {
                    case GraphConst.DataMode.PMDM_INTERVAL:
                        keyId = SK_INTERVAL;
                        break;

                    case GraphConst.DataMode.PMDM_INSTANTANEOUS:
                        keyId = SK_INSTANTANEOUS;
                        break;

                    case GraphConst.DataMode.PMDM_TEST_PERIOD:
                        keyId = SK_TEST_PERIOD;
                        break;
                }

                if (keyId != -1)
                    m_sk.EnableKey(keyId);
            }

            // Large screens only. The F2 view toggle is offered once the session started
            // acquisition and IsEightSeries is false, and it shows the key for the other view.
            // Display pair keys come from the selected view. The ratio key shows Disable while
            // ratios are on and Enable otherwise.
            if (!DataDll.TORDENIA_IsSmallScreen())
            {
                // Meter/Connect view key, if appropriate.
                if (GraphCanShowConnectionView && !DataDll.TORDENIA_IsEightSeries())
                    m_sk.EnableKey(m_viewport.ConnectionView ? SK_METER_VIEW_MODE : SK_CONNECTION_VIEW_MODE);
                else
                    m_sk.DisableKey(Keys.F2);

                // Display pair keys, if appropriate.
                SelectedView.UpdateSoftkeys(m_sk, GraphCanShowDisplayPairs);

                // Ratio key, if appropriate.
                if (ShouldShowEnableRatiosKey)
                {
                    // ShouldShowEnableRatiosKey is read again here and is already true, so the
                    // chosen key is simply enabled.
                    int keyId = m_viewport.RatiosEnabled ? SK_DISABLE_RATIOS : SK_ENABLE_RATIOS;
                    m_sk.EnableKey(keyId, ShouldShowEnableRatiosKey);
                }
                else
                    foreach (int keyId in new int[] { SK_ENABLE_RATIOS, SK_DISABLE_RATIOS })
                        m_sk.DisableKey(keyId);
            }
        }

        #endregion

        /// <summary>
        /// Meter view tables derive from the service type's defined power pairs and connection view
        /// tables from its expanded power pairs; SelectDisplayPair later applies one of these
        /// tables.
        /// </summary>
        private void DetermineAvailableDisplayPairs()
        {
            ServiceType serviceType = Program.Current.ServiceType;

            m_meterView.GenerateAlternateDisplayPairs(serviceType.DefinedPowerPairs);
            m_connectionView.GenerateAlternateDisplayPairs(serviceType.ExpandedPowerPairs);
        }

        #region Windows Core Event Handlers

        /// <summary>
        /// Forward the key down event to the graph viewport.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void GraphForm_KeyDown(object sender, KeyEventArgs e)
        {
            m_viewport.SendKeyDown(sender,e);
        }

        /// <summary>
        /// Forward the key up event to the graph viewport.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void GraphForm_KeyUp(object sender, KeyEventArgs e)
        {
            m_viewport.SendKeyUp(sender,e);
        }

        /// <summary>
        /// Puts the viewport into the live state, starts with ratios off and creates the Power
        /// object; any exception closes the form instead of propagating.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            try
            {
                m_viewport.State = GraphViewport.ActivityState.Live;
                m_viewport.DisableRatios();
                m_power = new DataAcquisition.Power();
            }
            catch
            {
                Close();
            }
        }

        /// <summary>
        /// Opens a new idle session, rebuilds both views' pair tables, selects SVSI in meter view
        /// and recomputes the CT and PT ratio flags. Hot keys are suppressed for the whole call and
        /// restored in finally, and any exception closes the form.
        /// </summary>
        private void CreateDataAcquisitionSession()
        {
            try
            {
                Program.SuppressHotKeys = true;
                m_session = new DataAcquisitionSession(
                    DataAcquisition.Mode.IDLE,
                    null,                           // default power pair
                    true,                           // emit waveform profile
                    false,                          // reset number of successful readings before stabilization
                    false);                         // attempt auto device reset, if appropriate

                // Tables must exist before SetUpView, because SelectDisplayPair passes the chosen
                // association's Table to the service type.
                DetermineAvailableDisplayPairs();
                // SetUpView runs before the ratio flags below are recomputed, so its ratio check
                // sees the flags from the previous session, which are false on first creation.
                SetUpView(m_meterView, MeasurementPairList.PairId.SVSI);

                // Determine whether the site has useful CT and PT ratios.
                SiteInfo site = Program.Current.Site;
                // When IsEightSeries is true, both ratio kinds count as useful without looking at
                // the site.
                if (DataDll.TORDENIA_IsEightSeries())
                {
                    m_gotUsefulCtRatios = true;
                    m_gotUsefulPtRatios = true;
                }
                else
                {
                    m_gotUsefulCtRatios = false;

                    // A CT ratio is useful when it is neither 0 nor 1; ratios {1, 1, 200} set the
                    // flag at 200, while {0, 1} leave it false. Without NPR the flag stays false.
                    if (site.HasNPR)
                    {
                        foreach (float ratio in site.CtRatios)
                        {
                            if (ratio != 0.0f && ratio != 1.0f)
                            {
                                m_gotUsefulCtRatios = true;
                                break;
                            }
                        }
                    }

                    m_gotUsefulPtRatios = false;

                    // PT ratios follow the same rule and are checked only when the site has PTs.
                    if (site.HasPTs)
                    {
                        foreach (float ratio in site.PtRatios)
                        {
                            if (ratio != 0.0f && ratio != 1.0f)
                            {
                                m_gotUsefulPtRatios = true;
                                break;
                            }
                        }
                    }
                }
            }
            catch
            {
                Close();
            }
            finally
            {
                Program.SuppressHotKeys = false;
            }
        }

        /// <summary>
        /// Each object is disposed at most once because its field is set to null after disposal;
        /// OnClosing and Dispose both call this.
        /// </summary>
        private void DestroyDataAcquisitionSessionAndPower()
        {
            if (m_session != null)
            {
                m_session.Dispose();
                m_session = null;
            }

            if (m_power != null)
            {
                m_power.Dispose();
                m_power = null;
            }
        }

        /// <summary>
        /// Fill the screen and update the soft keys.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnActivated(EventArgs e)
        {
            // The viewport is resized to WorkingArea on every activation, then the keys are
            // refreshed for the current state.
            base.OnActivated(e);

            m_viewport.Bounds = WorkingArea;
            UpdateSoftKeys();
        }



        /// <summary>
        /// Hide the viewport and release the data acquisition session before closing.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // Returns to the hidden meter-view state, so a reused instance starts in meter view
            // the next time it is shown.
            m_viewport.State = GraphViewport.ActivityState.Hidden;
            m_viewport.ConnectionView = false;
            m_selectedView = m_meterView;

            DataDll.TORDENIA_Ads1217SetMode(false);      // Don't monitor the battery.

            // With the session destroyed, the next GraphType assignment finds m_session null and
            // creates a new one.
            DestroyDataAcquisitionSessionAndPower();

            base.OnClosing(e);
        }

        /// <summary>
        /// Handle closure.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
        }
        
        /// <summary>
        /// Handle finalization.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The body runs once: m_viewport is set to null inside, so a later call only reaches
            // base.Dispose.
            try
            {
                if (m_viewport != null)
                {
                    if (disposing)
                    {
                        // Only managed disposal removes the viewport from Controls and releases
                        // the session and Power object.
                        Controls.Remove(m_viewport);
                        DestroyDataAcquisitionSessionAndPower();
                    }

                    m_viewport = null;
                    m_sk = null;
                    m_selectedView = null;

                    // using evaluates m_meterView once, so that view is disposed at the end of the
                    // block even though the field is set to null inside; a null field is allowed
                    // and skips disposal.
                    using (m_meterView)
                    {
                        m_meterView = null;
                    }

                    using (m_connectionView)
                    {
                        m_connectionView = null;
                    }

                    // The static instance is cleared only if it still refers to this form, so
                    // disposing another instance leaves GetInstance's singleton intact.
                    lock (m_lock)
                    {
                        if (m_form == this)
                            m_form = null;
                    }

                    m_lock = null;
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        #endregion

        #region Soft Key Handlers

        /// <summary>
        /// Change graph type.
        /// </summary>
        protected void skDataMode_Press(object sender, EventArgs e)
        {
            // Moves the viewport to its next data mode; the viewport decides the order, and the
            // refreshed keys then show the mode after that.
            m_viewport.DataMode = m_viewport.NextDataMode;
            UpdateSoftKeys();
        }

        /// <summary>
        /// Change to pairs display.
        /// </summary>
        protected void skPairs_Press(object sender, EventArgs e)
        {
            m_viewport.WaveformDisplay = GraphConst.WaveformDisplay.PMWD_PAIRS;
            UpdateSoftKeys();
        }

        protected void skSingle_Press(object sender, EventArgs e)
        {
            m_viewport.WaveformDisplay = GraphConst.WaveformDisplay.PMWD_SINGLE;
            UpdateSoftKeys();
        }

        protected void skReference_Press(object sender, EventArgs e)
        {
            m_viewport.VectorType = GraphConst.VectorType.PMVT_REFERENCE;
            UpdateSoftKeys();
        }

        protected void skShowWiring_Press(object sender, EventArgs e)
        {
            m_viewport.VectorType = GraphConst.VectorType.PMVT_REFERENCE_WIRING;
            UpdateSoftKeys();
        }

        protected void skLive_Press(object sender, EventArgs e)
        {
            m_viewport.VectorType = GraphConst.VectorType.PMVT_MEASURED;
            UpdateSoftKeys();
        }

        protected void skIncreasePf_Press(object sender, EventArgs e)
        {
            m_viewport.IncreasePowerFactor();
            UpdateSoftKeys();
        }

        protected void skDecreasePf_Press(object sender, EventArgs e)
        {
            m_viewport.DecreasePowerFactor();
            UpdateSoftKeys();
        }

        protected void skVectorReset_Press(object sender, EventArgs e)
        {
            m_viewport.ResetPowerFactor();
            UpdateSoftKeys();
        }

        /// <summary>
        /// Close the form.
        /// </summary>
        protected void skContinue_Press(object sender, EventArgs e)
        {
            // Close raises the closing path, and OnClosing destroys the session.
            Close();
        }

        protected void skAcquisitionStop_Press(object sender, EventArgs e)
        {
            // Stopping sets all three save flags again, so each category can be saved once for
            // this stop.
            DataAcquisition.Stop();

            m_canSaveWaveform = true;
            m_canSaveBasicTestData = true;
            m_canSaveHarmonics = true;

            UpdateSoftKeys();
        }

        protected void skAcquisitionRestart_Press(object sender, EventArgs e)
        {
            // Restart is offered only when the session started acquisition
            // (GraphCanShowRestartKey).
            DataAcquisition.Restart();
            UpdateSoftKeys();
        }

        /// <summary>
        /// Reports which of two named external volumes are present. A volume counts when
        /// GetDiskFreeSpaceEx succeeds and reports free space for the caller above zero; volumes
        /// with other names are queried but set neither flag.
        /// </summary>
        private void HasExternalStorage(out bool hasHardDisk, out bool hasStorageCard)
        {
            hasHardDisk = false;
            hasStorageCard = false;

            Dictionary<string, string> nameVolumeDictionary = Program.StorageVolumeNameDictionary;

            foreach (KeyValuePair<string, string> pair in nameVolumeDictionary)
            {
                // Internal memory is never counted as external storage.
                if (pair.Key == @"\Internal Memory\")
                    continue;

                string physicalVolume = pair.Key;

                // Simple way to see if a volume is present is to try to read the disk volume information.
                ulong freeBytesToCaller = 0;
                ulong totalBytes = 0;
                ulong freeBytes = 0;

                // A volume that exists but is full (freeBytesToCaller 0) is treated as absent.
                if (FileSystem.GetDiskFreeSpaceEx(physicalVolume, out freeBytesToCaller, out totalBytes, out freeBytes) && freeBytesToCaller > 0)
                {
                    if (pair.Key == @"\Storage Card\")
                        hasStorageCard = true;

                    if (pair.Key == @"\Hard Disk\")
                        hasHardDisk = true;
                }
            }
        }

        /// <summary>
        /// Loops until external storage is found or the user cancels. With both volumes present the
        /// user picks one; with one present it is used directly; with none the user may rescan or
        /// cancel. Example: only a storage card present leaves hasHardDisk false, which is what is
        /// passed to StartRecordingWaveforms.
        /// </summary>
        protected void skAcquisitionRecordWaveForms_Press(object sender, EventArgs e)
        {
            bool hasHardDisk = false;
            bool hasStorageCard = false;

            do
            {
                HasExternalStorage(out hasHardDisk, out hasStorageCard);

                if (hasHardDisk)
                {
                    if (hasStorageCard)
                    {
                        using (PromptForm pf = new PromptForm(Strings.ChooseExternalMemoryToContinue, PromptForm.PromptResult.CANCEL, DataDll.TORDENIA_IsSmallScreen()))
                        {
                            pf.Message = Strings.RecordingWaveFormsRequiresAnExternalStorage;

                            pf.Options = new PromptForm.PromptOption[]
                            {
                                new PromptForm.PromptOption(Keys.F2, Strings.USB,    null, PromptForm.PromptResult.USE_HARD_DISK, false),
                                new PromptForm.PromptOption(Keys.F3, Strings.SDCard, null, PromptForm.PromptResult.USE_STORAGE_CARD, false),
                                new PromptForm.PromptOption(Keys.F6, Strings.Cancel, null, PromptForm.PromptResult.CANCEL, false),
                            };

                            pf.ShowDialog();

                            if (pf.RequestedAction == PromptForm.PromptResult.CANCEL)
                                return;

                            // Any result other than Cancel or hard disk is treated as choosing the
                            // storage card.
                            if (pf.RequestedAction == PromptForm.PromptResult.USE_HARD_DISK)
                            {
                                hasHardDisk = true;
                                hasStorageCard = false;
                            }
                            else
                            {
                                hasStorageCard = true;
                                hasHardDisk = false;
                            }
                        }

                        // Leaves the loop with exactly one flag set from the user's choice.
                        break;
                    }
                }

                if (!hasHardDisk && !hasStorageCard)
                {
                    using (PromptForm pf = new PromptForm(Strings.NeedExternalMemoryToContinue, PromptForm.PromptResult.CANCEL, DataDll.TORDENIA_IsSmallScreen()))
                    {
                        pf.Message = Strings.RecordingWaveFormsRequiresAnExternalStorage;

                        pf.Options = new PromptForm.PromptOption[]
                        {
                            new PromptForm.PromptOption(Keys.F3, Strings.SCAN,      null, PromptForm.PromptResult.USE_HARD_DISK, false),
                            new PromptForm.PromptOption(Keys.F6, Strings.Cancel,    null, PromptForm.PromptResult.CANCEL, false),
                        };

                        // The Scan option only returns to the loop, which checks the volumes
                        // again; its USE_HARD_DISK result is never read.
                        pf.ShowDialog();

                        if (pf.RequestedAction == PromptForm.PromptResult.CANCEL)
                            return;
                    }
                }
            }
            while (!hasHardDisk && !hasStorageCard);

            // Passes whether the hard disk was chosen; with only one volume present, that is
            // whether that volume is the hard disk.
            DataAcquisition.StartRecordingWaveforms(hasHardDisk);
            UpdateSoftKeys();
        }

        protected void skDisplayPair_Press(object sender, EventArgs e)
        {
            // Each display pair key advances to the selected view's next enabled pair, whichever
            // key raised the event.
            SetUpView(m_selectedView, m_selectedView.NextPairId);
        }

        protected void skConnectionView_Press(object sender, EventArgs e)
        {
            MeasurementView viewToUse;
            
            // Toggles the view while keeping the current pair id; SelectDisplayPair falls back to
            // SVSI if that pair is disabled in the other view.
            if (m_viewport.ConnectionView)
                viewToUse = m_meterView;
            else
                viewToUse = m_connectionView;
            
            SetUpView(viewToUse, m_selectedView.SelectedPairId);
        }

        /// <summary>
        /// Cycles the wiring diagram through the .BMP files found in the folder of the current
        /// diagram, in sorted name order, and shows the new file name in the caption.
        /// </summary>
        protected void skVectorNextWiringDiagram_Press(object sender, EventArgs e)
        {
            // The low-level call fills this buffer with the current diagram's path; 500 is the
            // builder's starting capacity.
            System.Text.StringBuilder buffer = new System.Text.StringBuilder(500);
            DataDll.TORDENIA_GetWiringDiagram(buffer);
            string currentDiagFileSpec = buffer.ToString();
            buffer = null;
            
            string folderPathspec = System.IO.Path.GetDirectoryName(currentDiagFileSpec);
            
            // Get a list of the altenate wiring diagrams.
            if (m_wiringDiagramList == null)
            {
                // The folder is scanned only while the cache is null; a folder with no files
                // leaves it null so the next press scans again, while a folder without .BMP files
                // caches an empty list.
                string[] files = System.IO.Directory.GetFiles(folderPathspec);
                int N = files.GetLength(0);
                
                if (N > 0)
                {
                    m_wiringDiagramList = new List<string>(N);
                
                    foreach (string file in files)
                    {
                        string ext = System.IO.Path.GetExtension(file);
                    
                    
                        // The extension match ignores case, and only file names are cached, not
                        // full paths.
                        if (ext.ToUpper() == ".BMP")
                            m_wiringDiagramList.Add(  System.IO.Path.GetFileName(file) );
                    }
                
                    m_wiringDiagramList.Sort();
                }
            }
            
            
            int numDiagrams = (m_wiringDiagramList != null) ? m_wiringDiagramList.Count : 0;
          
            // With fewer than two diagrams there is nothing to cycle and the press does nothing.
            if (numDiagrams > 1)
            {
                int lastNdx = -1;
                // Names are compared in upper case; if the current file is not in the list,
                // lastNdx stays -1 and the first diagram is chosen.
                string lastFileName = System.IO.Path.GetFileName(currentDiagFileSpec).ToUpper();
                
                for (int ndx = 0; ndx < numDiagrams; ++ndx)
                {
                    if (m_wiringDiagramList[ndx].ToUpper() == lastFileName)
                    {
                        lastNdx = ndx;    // match
                        break;
                    }
                }
                
                // Wraps to the start: with 3 diagrams and the current one at index 2, (2 + 1) % 3
                // = 0.
                int newNdx = (lastNdx + 1) % numDiagrams;
                m_viewport.DiagFileSpec = System.IO.Path.Combine(folderPathspec, m_wiringDiagramList[newNdx]);
                   
                // The new path is applied both to the viewport and to the low-level library before
                // redrawing.
                DataDll.TORDENIA_SetWiringDiagram(m_viewport.DiagFileSpec);
                m_viewport.Invalidate();
                
                Color newColor;
                
                // The caption turns blue when the diagram's base name matches the base name of the
                // service type's file, and maroon for any other diagram.
                if (System.IO.Path.GetFileNameWithoutExtension(m_viewport.DiagFileSpec).ToUpper()
                    == System.IO.Path.GetFileNameWithoutExtension(Program.Current.ServiceType.FileName).ToUpper())
                {
                 newColor=    NamedColors.BLUE;
                }
                else
                {
                newColor = Color.Maroon;
                }
                
                CaptionBar cb = this.CaptionBar;
                
                // BackColor is assigned only when it differs from the current color.
                if (newColor != cb.BackColor)
                    cb.BackColor = newColor;
                    
                cb.Title = System.IO.Path.GetFileName(m_viewport.DiagFileSpec);
            }
        }

        protected void skHarmonicsDetails_Press(object sender, EventArgs e)
        {
            m_viewport.HarmonicsDisplay = GraphConst.HarmonicsDisplay.PMHD_DETAILS;
            UpdateSoftKeys();
        }

        protected void skHarmonicsGraphs_Press(object sender, EventArgs e)
        {
            m_viewport.HarmonicsDisplay = GraphConst.HarmonicsDisplay.PMHD_GRAPHS;
            UpdateSoftKeys();
        }

        protected void skPercentRepresentation_Press(object sender, EventArgs e)
        {
            m_viewport.HarmonicsRepresentation = GraphConst.HarmonicsRepresentation.PMHR_PERCENT;
            UpdateSoftKeys();
        }

        protected void skAmplitudeRepresentation_Press(object sender, EventArgs e)
        {
            m_viewport.HarmonicsRepresentation = GraphConst.HarmonicsRepresentation.PMHR_AMPLITUDE;
            UpdateSoftKeys();
        }

        protected void skEnableRatios_Press(object sender, EventArgs e)
        {
            // Each ratio kind is enabled only if the site has useful ratios of that kind and the
            // selected pair supports it; useful PT ratios alone with a pair supporting both enable
            // only the voltage ratio.
            MeasurementPairAssociation assoc = SelectedView.GetSelectedPair();
            m_viewport.EnableRatios(m_gotUsefulCtRatios && assoc.SupportsCurrentRatio,
                m_gotUsefulPtRatios && assoc.SupportsVoltageRatio);
            UpdateSoftKeys();
        }

        protected void skDisableRatios_Press(object sender, EventArgs e)
        {
            m_viewport.DisableRatios();
            UpdateSoftKeys();
        }

        protected void skStatusMain_Press(object sender, EventArgs e)
        {
            m_viewport.StatusDisplay = GraphConst.StatusDisplay.PMSD_MAIN;
            UpdateSoftKeys();
        }

        protected void skStatusInternals_Press(object sender, EventArgs e)
        {
            m_viewport.StatusDisplay = GraphConst.StatusDisplay.PMSD_INTERNALS;
            UpdateSoftKeys();
        }

        protected void skStatusSoftware_Press(object sender, EventArgs e)
        {
            m_viewport.StatusDisplay = GraphConst.StatusDisplay.PMSD_SOFTWARE;
            UpdateSoftKeys();
        }

        protected void skStatusConfig_Press(object sender, EventArgs e)
        {
            m_viewport.StatusDisplay = GraphConst.StatusDisplay.PMSD_CONFIG;
            UpdateSoftKeys();
        }

        protected void skStatusDcoHistory_Press(object sender, EventArgs e)
        {
            m_viewport.StatusDisplay = GraphConst.StatusDisplay.PMSD_DCO_HISTORY;
            UpdateSoftKeys();
        }

        protected void skStatusCalibrationHistory_Press(object sender, EventArgs e)
        {
            m_viewport.StatusDisplay = GraphConst.StatusDisplay.PMSD_CALIBRATION_HISTORY;
            UpdateSoftKeys();
        }

        /// <summary>
        /// Opens the probe selection dialog with hot keys suppressed; they are restored in finally
        /// even if the dialog throws.
        /// </summary>
        protected void skStatusProbes_Press(object sender, EventArgs e)
        {
            try
            {
                Program.SuppressHotKeys = true;
                Context context = Program.Current;
                ServiceType serviceType = context.ServiceType;

                using (frmProbeSelectForComponentTest form_probeSelect = new frmProbeSelectForComponentTest
                    (serviceType))
                {
                    DialogResult dr = form_probeSelect.ShowDialog();

                    // A changed service type becomes the context's temporary service type and is
                    // passed to the low-level layer; a cancelled dialog or unchanged type leaves
                    // the form open.
                    if (dr == DialogResult.OK && form_probeSelect.ServiceTypeChanged)
                    {
                        serviceType = form_probeSelect.ServiceType;
                        context.TemporaryServiceType = serviceType;
                        serviceType.NotifyLowLevel();

                        Close(); // return to the system configuration graphs; the new probe setting is in effect
                    }
                }
            }
            finally
            {
                Program.SuppressHotKeys = false;
            }
        }
        #endregion

        #region Storage

        /// <summary>
        /// Picks the categories for the current graph type and writes each one not saved since the
        /// last stop; full analysis tries all three. Each written category's flag is cleared, so a
        /// second press writes nothing new until Stop or BeforeShow sets the flags again.
        /// </summary>
        protected void skSaveData_Press(object sender, EventArgs e)
        {
            bool save_basic = false;
            bool save_harmonics = false;
            bool save_waveform = false;

            switch (m_viewport.GraphType)
            {
                case GraphConst.GraphType.PMGT_WAVEFORM:
                    save_waveform = true;
                    break;

                case GraphConst.GraphType.PMGT_VECTOR:
                case GraphConst.GraphType.PMGT_POWER_METER:
                    save_basic = true;
                    break;

                case GraphConst.GraphType.PMGT_HARMONICS:
                    save_harmonics = true;
                    break;

                case GraphConst.GraphType.PMGT_FULL_ANALYSIS:
                    save_waveform = save_harmonics = save_basic = true;
                    break;
            }
            
            // One local timestamp is shared by the harmonic and waveform records written by this
            // press.
            DateTime systemTime = SystemTime.GetLocalTime();

            // Create and save basic test data, if applicable.
            if (save_basic && m_canSaveBasicTestData)
            {
                // Records go under the site's master test record key; the Save key is enabled only
                // when that record exists.
                TestData.WriteBasicTestData(Program.Current.Site.MasterTestRecord.Key,
                    DatabaseKey.Empty, BasicTestData.CreateWithSnapshot(m_viewport.DataMode, m_viewport.ConnectionView));

                m_canSaveBasicTestData = false;
            }

            // Create and save harmonic data, if applicable.
            if (save_harmonics && m_canSaveHarmonics)
            {
                TestData.WriteHarmonicData(Program.Current.Site.MasterTestRecord.Key,
                    DatabaseKey.Empty, m_viewport.DataMode, systemTime);

                m_canSaveHarmonics = false;
            }

            // Create and save waveform data, if applicable.
            if (save_waveform && m_canSaveWaveform)
            {
                TestData.WriteWaveformData(Program.Current.Site.MasterTestRecord.Key,
                    DatabaseKey.Empty, systemTime);

                m_canSaveWaveform = false;
            }

            UpdateSoftKeys();
        }

        #endregion

        /// <summary>
        /// Holds the display measurement pairs of a view together with their soft keys.
        /// </summary>
        internal class MeasurementView : IDisposable
        {
            bool m_disposed;
            /// <summary>
            /// m_list keeps registration order, which NextPairId uses for cycling; m_dict gives
            /// lookup by pair id; m_selectedPairId is the pair last applied or set.
            /// </summary>
            List<MeasurementPairAssociation> m_list;
            Dictionary<MeasurementPairList.PairId, MeasurementPairAssociation> m_dict;
            MeasurementPairList.PairId m_selectedPairId;

            /// <summary>
            /// Setting a disabled pair selects SVSI instead; an unknown pair id throws from the
            /// dictionary lookup.
            /// </summary>
            public MeasurementPairList.PairId SelectedPairId
            {
                get
                {
                    return m_selectedPairId;
                }
                set
                {
                    if (Dict[value].Enabled == false)
                        m_selectedPairId = MeasurementPairList.PairId.SVSI;
                    else
                        m_selectedPairId = value;
                }
            }

            /// <summary>
            /// Starting after the selected pair, walks the list circularly and returns the first
            /// enabled pair. Example: with SVSI, SVPI, PVSI, PVPI, NEUTRALS, USER, PVSI selected
            /// (index 2) and PVPI disabled, index 3 is skipped and NEUTRALS is returned.
            /// </summary>
            public MeasurementPairList.PairId NextPairId
            {
                get
                {
                    int firstNdx = 0;

                    foreach (MeasurementPairAssociation assoc in m_list)
                    {
                        if (assoc.PairId == m_selectedPairId)
                            break;

                        ++firstNdx;
                    }

                    int ndx = firstNdx + 1;
                    int length = m_list.Count;

                    while (true)
                    {
                        // Lop off index offset overload and test for wrap-around.
                        ndx %= length;

                        // Coming back to the start index means no other pair is enabled, so the
                        // selected pair is returned. From USER (index 5), 6 % 6 = 0 checks SVSI
                        // next.
                        if (ndx == firstNdx)
                            return m_selectedPairId;

                        if (m_list[ndx].Enabled)
                            return m_list[ndx].PairId;

                        ++ndx;
                    }
                }
            }

            public List<MeasurementPairAssociation> List
            {
                get
                {
                    return m_list;
                }
            }

            public Dictionary<MeasurementPairList.PairId, MeasurementPairAssociation> Dict
            {
                get
                {
                    return m_dict;
                }
            }

            /// <summary>
            /// Create a measurement view.
            /// </summary>
            /// <param name="keyAssociations">The measurement pairs and their soft key ids.</param>
            public MeasurementView(KeyValuePair<MeasurementPairList.PairId,int>[] keyAssociations)
            {
                // Each pair gets a new association carrying its soft key id. The list keeps input
                // order; if a pair id appeared twice, the dictionary would keep the later entry
                // while the list kept both.
                m_list = new List<MeasurementPairAssociation>(MAX_DISPLAY_PAIRS);
                m_dict = new Dictionary<MeasurementPairList.PairId, MeasurementPairAssociation>(MAX_DISPLAY_PAIRS);

                foreach (KeyValuePair<MeasurementPairList.PairId, int> keyAssoc in keyAssociations)
                {
                    MeasurementPairList.PairId pairId = keyAssoc.Key;
                    int keyId = keyAssoc.Value;

                    MeasurementPairAssociation assoc = new MeasurementPairAssociation(keyId, pairId);
                    m_list.Add(assoc);
                    m_dict[pairId] = assoc;
                }
            }

            /// <summary>
            /// Looks up through SelectedPairId; a missing id throws KeyNotFoundException, and
            /// GetNextPair behaves the same way through NextPairId.
            /// </summary>
            public MeasurementPairAssociation GetSelectedPair()
            {
                return Dict[SelectedPairId];
            }

            public MeasurementPairAssociation GetNextPair()
            {
                return Dict[NextPairId];
            }

            /// <summary>
            /// Generates a custom table of pairsIds for a select user pair.
            /// </summary>
            /// <param name="svsi">Base series to convert into </param>
            public void GenerateAlternateDisplayPairs(MeasurementPairList svsi)
            {
                ServiceType serviceType = Program.Current.ServiceType;

                // Each association's Table is rebuilt for its own pair id from the given base
                // list, replacing any earlier table; the caller passes defined pairs for meter
                // view and expanded pairs for connection view.
                foreach (MeasurementPairAssociation assoc in m_list)
                {
                    assoc.Table = serviceType.GenerateAlternatePowerPairsFromSVSI(assoc.PairId, svsi, null);
                }
            }

            /// <summary>
            /// Applies a pair's table to the service type, records it as selected and returns the
            /// pair actually used.
            /// </summary>
            public MeasurementPairList.PairId SelectDisplayPair(MeasurementPairList.PairId pairId, bool canStopDataAcquisition)
            {
                // This check should never actually find a discrepancy; it is only a precautionary fallback.
                if (m_dict[pairId].Enabled == false)
                    pairId = MeasurementPairList.PairId.SVSI;

                ServiceType serviceType = Program.Current.ServiceType;

                // When canStopDataAcquisition is true, acquisition is stopped before the table
                // changes and restarted in NORMAL_TEST mode afterwards; otherwise the table is
                // applied without touching acquisition.
                if (canStopDataAcquisition)
                    DataAcquisition.Stop();

                serviceType.SetPowerAndDisplayPairs(m_dict[pairId].Table, canStopDataAcquisition, true);

                if (canStopDataAcquisition)
                    DataAcquisition.Start(DataAcquisition.Mode.NORMAL_TEST);

                // The field is assigned directly because the enabled check was already made above.
                m_selectedPairId = pairId;
                return pairId;
            }

            /// <summary>
            /// Update all soft keys in a display pair set, disabling or enabling them as necessary.
            /// </summary>
            /// <param name="sk">The Soft Key Panel access pointer.</param>
            /// <param name="canShowKeys">Whether the display pair keys may be shown.</param>
            public void UpdateSoftkeys(SoftKeyPanel sk, bool canShowKeys)
            {
                // Only the key of the pair a press would switch to is enabled, so its label names
                // the next pair; when only one pair is enabled, that is the selected pair's own
                // key. When keys may not be shown, every pair key is turned off.
                if (canShowKeys && m_dict.Count > 0)
                {
                    MeasurementPairList.PairId nextPairId = this.NextPairId;
                    sk.EnableKey(m_dict[nextPairId].SoftKeyId);
                }
                else
                {
                    foreach (MeasurementPairAssociation assoc in m_list)
                    {
                        sk.DisableKey(assoc.SoftKeyId);
                    }
                }
            }

            #region IDisposable Members

            /// <summary>
            /// Explicit disposal clears and drops the list and dictionary; suppressing finalization
            /// skips the later Dispose(false) pass, which would only set the flag.
            /// </summary>
            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }

            ~MeasurementView()
            {
                Dispose(false);
            }

            /// <summary>
            /// Release the pair list and dictionary.
            /// </summary>
            /// <param name="disposing"></param>
            private void Dispose(bool disposing)
            {
                // Later calls do nothing once m_disposed is set; the finalizer path only sets the
                // flag and leaves the collections alone.
                if (m_disposed == false)
                {
                    if (disposing)
                    {
                        m_list.Clear();
                        m_list = null;
                        m_dict.Clear();
                        m_dict = null;
                    }

                    m_disposed = true;
                }
            }

            #endregion
        }
    }
}
