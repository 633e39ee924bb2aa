/*
 * Shows one of four graph types full screen in a viewport and drives a soft-key panel whose keys
 * switch graph type, display mode and CT/PT ratio use. Setting GraphType does several things in
 * order. It sets the caption and rechecks ratios for the vector and power meter views. It then
 * reloads that type's data into the site and low-level modules through PrepareLowLevelToDisplay,
 * hands the type to the viewport and calls UpdateSoftKeys. Soft keys live in numbered groups,
 * where a group id plus one holds the alternative key on the same function key. UpdateSoftKeys
 * enables the group for the current view, then MaybeDisableSoftKeys turns off keys for graph types
 * missing from the caller's possibilities.
 */
#region using

using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;

using Ui;

using Product.LowLevel;
using Product.CustomControls;
using Product.Resources;

#endregion

namespace Product.Forms
{
    /// <summary>
    /// The form keeps the ratio flags and soft-key state, while the viewport keeps the current
    /// graph type and display modes, and GraphType reads straight through to the viewport.
    /// </summary>
    public class GraphDisplayForm : FullScreenForm
    {
        #region Soft key IDs
        // Waveform
        private const int SK_WAVEFORM_GROUP = 100;

        // Vector
        private const int SK_VECTOR_LIVE_GROUP = 200;
        /// <summary>
        /// Only UpdateVectorSoftKeys refers to this group and the next, enabling one of the three
        /// vector groups from the viewport's VectorType.
        /// </summary>
        private const int SK_VECTOR_REFERENCE_GROUP = 210;
        private const int SK_VECTOR_WIRING_GROUP = 220;

        // PowerMeter
        private const int SK_POWER_METER_GROUP = 300;

        // Harmonics
        private const int SK_HARMONIC_DETAILS_GROUP = 410;
        /// <summary>
        /// Group 420 is the graphs view of harmonics and holds the Details key; 410 is the details
        /// view and holds the Graphs key; 421 and 411 hold the amplitude key that shares F5 with
        /// the percent key.
        /// </summary>
        private const int SK_HARMONIC_ANALYSIS_GROUP = 420;

        // All soft keys
        private const int SK_HARMONIC_DETAILS = 20;
        /// <summary>
        /// Key ids are separate from group ids; the constructor places each key under one or more
        /// groups.
        /// </summary>
        private const int SK_HARMONIC_GRAPHS = 21;
        private const int SK_ENABLE_RATIOS = 26;
        private const int SK_DISABLE_RATIOS = 27;
        private const int SK_SINGLE = 30;
        private const int SK_PAIRS = 31;
        private const int SK_PLUS_PF = 40;
        private const int SK_MINUS_PF = 41;
        private const int SK_VECTOR_RESET = 42;
        private const int SK_PERCENT_REPRESENTATION = 50;
        private const int SK_AMPLITUDE_REPRESENTATION = 52;
        private const int SK_SHOW_POWER_METER = 60;
        private const int SK_SHOW_WAVEFORMS = 61;
        private const int SK_SHOW_HARMONICS = 62;
        /// <summary>
        /// Three ids for the same vector action, one per host group (waveform on F2, power meter on
        /// F3, harmonics on F4), all handled by skShowVector_Press.
        /// </summary>
        private const int SK_SHOW_VECTOR_F2 = 242;
        private const int SK_SHOW_VECTOR_F3 = 243;
        private const int SK_SHOW_VECTOR_F4 = 244;
        #endregion

        /// <summary>
        /// Set by CheckForCtsOrPts: true when si.HasNPR holds and at least one CT ratio is neither
        /// 0 nor 1; the next field follows the same rule for PTs.
        /// </summary>
        private bool m_gotUsefulCtRatios;
        private bool m_gotUsefulPtRatios;
        private SoftKeyPanel m_sk;
        /// <summary>
        /// True while ratios are switched on through the enable key; CheckForCtsOrPts resets it to
        /// false, so each switch to the vector or power meter view starts with it cleared.
        /// </summary>
        public bool m_ratiosEnabled;

        /// <summary>
        /// Holds the database key to read for each graph type the form may show; a missing type
        /// cannot be displayed, since PrepareLowLevelToDisplay indexes it directly and its show
        /// keys get disabled.
        /// </summary>
        private GraphDisplayPossibilities m_possibilities;

        /// <summary>
        /// Dictionary type callers fill with the allowed graph types and their data keys before
        /// constructing the form.
        /// </summary>
        public class GraphDisplayPossibilities : Dictionary<GraphConst.GraphType, DatabaseKey>
        {
           public GraphDisplayPossibilities() : base() { }
        }

        /// <summary>
        /// Ties a graph type to the soft keys that switch to it; vector has three such keys, the
        /// other types one each.
        /// </summary>
        struct GraphTypeSoftKeyAssociation
        {
            public GraphConst.GraphType GraphType;
            public int[] SoftKeyIds;

            public GraphTypeSoftKeyAssociation(GraphConst.GraphType graphType, int softKeyId)
            {
                GraphType = graphType;
                SoftKeyIds = new int[]{softKeyId};
            }

            public GraphTypeSoftKeyAssociation(GraphConst.GraphType graphType, int[] softKeyIdArray)
            {
                GraphType = graphType;
                SoftKeyIds = softKeyIdArray;
            }
        }

        /// <summary>
        /// Built in the constructor and read by UpdateSoftKeys on every refresh.
        /// </summary>
        private GraphTypeSoftKeyAssociation[] m_graphTypeSoftKeyAssociationArray;

        private System.ComponentModel.IContainer components = null;
        private GraphViewport graphViewport;

        /// <summary>
        /// Reading returns the viewport's current type; setting it is the route that reloads data
        /// and rebuilds the soft keys for a new view.
        /// </summary>
        public GraphConst.GraphType GraphType
        {
            get { return graphViewport.GraphType; }
            set
            {
                string title;

                // An unexpected type throws before the caption or any data changes.
                switch (value)
                {
                    case GraphConst.GraphType.PMGT_WAVEFORM:
                        title = Strings.WaveformAnalysis;
                        break;

                    case GraphConst.GraphType.PMGT_VECTOR:
                        title = Strings.VectorGraph;
                        // Vector and power meter rerun the ratio check, which also clears
                        // m_ratiosEnabled and resets both ratio keys.
                        CheckForCtsOrPts();
 
                        break;

                    case GraphConst.GraphType.PMGT_POWER_METER:
                        title = Strings.PowerMeter;
                        CheckForCtsOrPts();
                        break;

                    case GraphConst.GraphType.PMGT_HARMONICS:
                        title = Strings.HarmonicAnalysis;
                        break;

                    default:
                        throw new System.ArgumentException("Unexpected GraphType");
                }

                CaptionBar.Title = title;
                // Loads the data and moves the viewport to the new type; it throws if the type is
                // absent from the possibilities.
                PrepareLowLevelToDisplay(value); // AY-538
            }
        }

        /// <summary>
        /// The keys and the association array are built before the starting type is assigned,
        /// because the GraphType setter ends in UpdateSoftKeys, which needs both.
        /// </summary>
        public GraphDisplayForm
        (
            GraphConst.GraphType startingGraphType,
            GraphDisplayPossibilities possibilities) :
            base("", DataDll.TORDENIA_IsSmallScreen())
        {
            InitializeComponent();

            // Unlike most forms, the Key message doesn't get sent to the lowest level of the
            // control hierarchy - GraphViewport in this case. Instead it is sent on to this,
            // the topmost form in the control (form) hierarchy.

            m_possibilities = possibilities;

#pragma warning disable 612, 618
            // Every key pressed or released on the form is forwarded to the viewport by these two
            // handlers.
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(GraphDisplayForm_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(GraphDisplayForm_KeyUp);
#pragma warning restore 612, 618

            // Cached reference to the base form's panel; Dispose sets it to null.
            m_sk = SoftKeys;

            // Each show key is placed in the groups of all other graph types, so it appears in
            // every view but its own; for waveform that is groups 200, 300, 420 and 410.
            m_sk.CreateKey(CreateShowKeysArray(GraphConst.GraphType.PMGT_WAVEFORM), SK_SHOW_WAVEFORMS, Strings.Waveform,
                Keys.F2, skShowWaveform_Press);
            m_sk.CreateKey(CreateShowKeysArray(GraphConst.GraphType.PMGT_POWER_METER), SK_SHOW_POWER_METER,
                Strings.PowerMeter, Keys.F3, skShowPowerMeter_Press);
            m_sk.CreateKey(CreateShowKeysArray(GraphConst.GraphType.PMGT_HARMONICS), SK_SHOW_HARMONICS,
                Strings.Harmonics, Keys.F4, skShowHarmonics_Press);

            // Waveform
            m_sk.CreateKey(SK_WAVEFORM_GROUP, SK_PAIRS, Strings.Pairs, Keys.F1, skPairs_Press);
            // Pairs (group 100) and Single (group 101) share F1; UpdateWaveformSoftKeys enables
            // group 100 and then whichever key offers the other display mode.
            m_sk.CreateKey(SK_WAVEFORM_GROUP + 1, SK_SINGLE, Strings.Single, Keys.F1, skSingle_Press);
            m_sk.CreateKey(SK_WAVEFORM_GROUP, SK_SHOW_VECTOR_F2, Strings.Vector, Keys.F2, skShowVector_Press);

            // PowerMeter
            m_sk.CreateKey(SK_POWER_METER_GROUP, SK_SHOW_VECTOR_F3, Strings.Vector, Keys.F3, skShowVector_Press);
            // Enable (group 300) and Disable (group 301) ratios share F5, and Disable starts off
            // until ratios are turned on.
            m_sk.CreateKey(SK_POWER_METER_GROUP, SK_ENABLE_RATIOS, Strings.EnableRatios,
                Keys.F5, skEnableRatios_Press);
            m_sk.CreateKey(SK_POWER_METER_GROUP + 1, SK_DISABLE_RATIOS, Strings.DisableRatios,
                Keys.F5, skDisableRatios_Press);
            m_sk.DisableKey(SK_DISABLE_RATIOS);

            // Harmonics
            int[] allHarmonicGroups = { SK_HARMONIC_ANALYSIS_GROUP, SK_HARMONIC_DETAILS_GROUP };
            // With offset 1 this yields {421, 411}, the alternative groups that hold only the
            // amplitude key.
            int[] onlyAnalysisSoftKeys = AddArrayOffset(allHarmonicGroups, 1);

            m_sk.CreateKey(SK_HARMONIC_ANALYSIS_GROUP, SK_HARMONIC_DETAILS, Strings.Details,
                Keys.F1, skHarmonicsDetails_Press);
            m_sk.CreateKey(SK_HARMONIC_DETAILS_GROUP, SK_HARMONIC_GRAPHS, Strings.Graphs,
                Keys.F1, skHarmonicsGraphs_Press);
            // The vector and percent keys appear in both harmonic views.
            m_sk.CreateKey(allHarmonicGroups, SK_SHOW_VECTOR_F4, Strings.Vector,
                Keys.F4, skShowVector_Press);
            m_sk.CreateKey(allHarmonicGroups, SK_PERCENT_REPRESENTATION, Strings.PercentSign,
                Keys.F5, skPercentRepresentation_Press);
            m_sk.CreateKey(onlyAnalysisSoftKeys, SK_AMPLITUDE_REPRESENTATION, Strings.Amplitude,
                Keys.F5, skAmplitudeRepresentation_Press);

            // Handle graph type / soft key dependencies uniformly
            m_graphTypeSoftKeyAssociationArray = new GraphTypeSoftKeyAssociation[]
            {
                new GraphTypeSoftKeyAssociation(GraphConst.GraphType.PMGT_WAVEFORM, SK_SHOW_WAVEFORMS),
                new GraphTypeSoftKeyAssociation(GraphConst.GraphType.PMGT_VECTOR,
                    new int[]{SK_SHOW_VECTOR_F2, SK_SHOW_VECTOR_F3, SK_SHOW_VECTOR_F4}),
                new GraphTypeSoftKeyAssociation(GraphConst.GraphType.PMGT_POWER_METER, SK_SHOW_POWER_METER),
                new GraphTypeSoftKeyAssociation(GraphConst.GraphType.PMGT_HARMONICS, SK_SHOW_HARMONICS)
            };

            GraphType = startingGraphType; // Now all is set up to set GraphType

        }

        /// <summary>
        /// Example: CT ratios {1, 0, 200} make m_gotUsefulCtRatios true because of 200, while {1,
        /// 1, 1} or an empty array leave it false.
        /// </summary>
        private void CheckForCtsOrPts()
        {
            SiteInfo si = Program.Old.Site;

            // Detect CTs
            m_gotUsefulCtRatios =  false;
            if (si.HasNPR)
            {
                float[] ctRatios = si.CtRatios;
                foreach (float ratio in ctRatios)
                {
                    float fRatio = (float)ratio;
                    if (fRatio != 0f && fRatio != 1f)
                        m_gotUsefulCtRatios = true;
                }
            }

            // Detect PTs
            m_gotUsefulPtRatios = false;
            if (si.HasPTs)
            {
                float[] ptRatios = si.PtRatios;
                foreach (float ratio in ptRatios)
                {
                    float fRatio = (float)ratio;
                    if (fRatio != 0f && fRatio != 1f)
                        m_gotUsefulPtRatios = true;
                }
            }

            // Work out what the softkeys should look like
            m_ratiosEnabled = false;
            // On four-series units, or with no useful ratios, both ratio keys are disabled and
            // nothing is sent to the low level.
            if
            (
                DataDll.TORDENIA_IsFourSeries() ||
                (!m_gotUsefulPtRatios && !m_gotUsefulCtRatios)
            )
            {
                m_sk.DisableKey(SK_DISABLE_RATIOS);
                m_sk.DisableKey(SK_ENABLE_RATIOS);
            }
            else
            {
                // Disable the 'disable' softkey and enable the 'enable' one
                m_sk.DisableKey(SK_DISABLE_RATIOS);
                // Ratios start off after each check, so only the enable key is offered.
                m_sk.EnableKey(SK_ENABLE_RATIOS);

                // Prepare the low-level modules for ratio information, if any
                if (m_gotUsefulCtRatios)
                    DataDll.TORDENIA_SetCtRatios(si.CtRatios);

                // Only a ratio set holding a useful value is passed to the low-level modules.
                if (m_gotUsefulPtRatios)
                    DataDll.TORDENIA_SetPtRatios(si.PtRatios);
            }
        }

        // AY-538
        private void PrepareLowLevelToDisplay( GraphConst.GraphType graphType )
        {
            // Reads data for graphType into the site and low-level modules, then sets the
            // viewport's type and refreshes the soft keys; it runs on every type change,
            // activation and ratio toggle.
            SiteInfo si = Program.Old.Site;
            ServiceType st = si.ServiceType;
            // The dictionary indexer throws KeyNotFoundException when graphType is not among the
            // possibilities, and since this is before the try, painting is left untouched then.
            DatabaseKey dbKey = m_possibilities[graphType];

            // One GraphType (Waveform) has no BasicTestData to read and instead reads
            // waveform information directly, into SiteInfo. That being the case
            // this function needs to refresh BasicTestData for the
            // vector and power meter cases -- in case the service type has changed. 
            // That is because the service type is used (by LowLevel) to decide many
            // important things like ViewMaxVolts().
            try
            {
                // Painting stays off while data is replaced, and the finally turns it back on even
                // if a read throws; in that case the viewport keeps its old type and the soft keys
                // are not updated.
                graphViewport.SuppressPaint = true;

                switch (graphType)
                {
                    case GraphConst.GraphType.PMGT_VECTOR:
                    case GraphConst.GraphType.PMGT_POWER_METER:
                        // Vector and power meter share the basic test data, which is refreshed and
                        // then supplies the viewport's connection view and data mode.
                        BasicTestData btd = Program.TestData.BasicTestData;
                        btd.SetBasicTestData();

                        // AY-608
                        graphViewport.ConnectionView = btd.ConnectionView;
                        graphViewport.DataMode = btd.DataMode;
                        break;

                    case GraphConst.GraphType.PMGT_HARMONICS:
                        GraphConst.DataMode dm;
                        // The read returns the harmonic data key, stored on the site, and the data
                        // mode through dm; the configuration is rebuilt only when the site reports
                        // harmonic data.
                        si.HarmonicKey = TestData.ReadHarmonicData(dbKey, DatabaseKey.Empty, out dm);
                        if (si.HasHarmonicData)
                            st.ReconstructConfigurationFromDataTheLowLevelKnows();
                        graphViewport.DataMode = dm;
                        break;

                    case GraphConst.GraphType.PMGT_WAVEFORM:
                        // Waveform stores its key on the site the same way but leaves the
                        // viewport's data mode unchanged.
                        si.WaveformKey = TestData.ReadWaveformData(dbKey, DatabaseKey.Empty);
                        if (si.HasWaveformData)
                            st.ReconstructConfigurationFromDataTheLowLevelKnows();
                        break;

                    default:
                        break;
                }
            }
            finally
            {
                graphViewport.SuppressPaint = false;
            }

            // The viewport type is set only after the load, and UpdateSoftKeys reads that type to
            // pick the groups.
            graphViewport.GraphType = graphType;

            UpdateSoftKeys();
        }

        /// <summary>
        /// Returns the group ids of every graph type other than graphType: {100, 200, 300} for
        /// PMGT_HARMONICS and {100, 300, 420, 410} for PMGT_VECTOR.
        /// </summary>
        private int[] CreateShowKeysArray(GraphConst.GraphType graphType)
        {
            System.Collections.Generic.List<int> array = new System.Collections.Generic.List<int>(50);

            if (graphType != GraphConst.GraphType.PMGT_WAVEFORM)
                array.Add(SK_WAVEFORM_GROUP);

            if (graphType != GraphConst.GraphType.PMGT_VECTOR)
                array.Add(SK_VECTOR_LIVE_GROUP);

            if (graphType != GraphConst.GraphType.PMGT_POWER_METER)
                array.Add(SK_POWER_METER_GROUP);

            if (graphType != GraphConst.GraphType.PMGT_HARMONICS)
            {
                array.Add(SK_HARMONIC_ANALYSIS_GROUP);
                array.Add(SK_HARMONIC_DETAILS_GROUP);
            }

            return array.ToArray();
        }

        /// <summary>
        /// If the possibilities lack PMGT_VECTOR, keys 242, 243 and 244 are disabled whatever group
        /// is showing, overriding the per-view enabling done just before.
        /// </summary>
        private void MaybeDisableSoftKeys(GraphTypeSoftKeyAssociation[] array)
        {
            // Disable those soft keys whose GraphTypes are not in the GraphDisplayPossibilities
            foreach (GraphTypeSoftKeyAssociation gtsk in array)
            {
                if (!m_possibilities.ContainsKey(gtsk.GraphType))
                    foreach (int softKeyId in gtsk.SoftKeyIds)
                        m_sk.DisableKey(softKeyId);
            }
        }

        /// <summary>
        /// Applies the same rule to one graph type and an explicit list of key ids.
        /// </summary>
        private void MaybeDisable(GraphConst.GraphType graphType, int[] skIdArray)
        {
            if (!m_possibilities.ContainsKey(graphType))
                foreach (int skId in skIdArray)
                    m_sk.DisableKey(skId);
        }

        /// <summary>
        /// Returns a new array with offset added to each element, so {420, 410} with 1 gives {421,
        /// 411}; an offset below 1 returns the input array itself, not a copy.
        /// </summary>
        private int[] AddArrayOffset(int[] arrayIn, int offset)
        {
            if (offset < 1)
                return arrayIn;

            int count = arrayIn.GetLength(0);
            int[] arrayOut = new int[count];

            for (int i = 0; i < count; i++)
                arrayOut[i] = arrayIn[i] + offset;

            return arrayOut;
        }

        /// <summary>
        /// While pairs are shown the Single key is enabled, otherwise Pairs, so F1 always offers
        /// the other mode.
        /// </summary>
        private void UpdateWaveformSoftKeys()
        {
            m_sk.EnableGroup(SK_WAVEFORM_GROUP);
            int key = SK_PAIRS;
            if (graphViewport.WaveformDisplay == GraphConst.WaveformDisplay.PMWD_PAIRS)
                key = SK_SINGLE;
            m_sk.EnableKey(key);
        }

        private void UpdateVectorSoftKeys()
        {
            // Enables the group for the viewport's vector type, falling back to the live group for
            // any other value.
            switch (graphViewport.VectorType)
            {
                case GraphConst.VectorType.PMVT_MEASURED:
                    m_sk.EnableGroup(SK_VECTOR_LIVE_GROUP);
                    break;

                case GraphConst.VectorType.PMVT_REFERENCE:
                    m_sk.EnableGroup(SK_VECTOR_REFERENCE_GROUP);
                    break;

                case GraphConst.VectorType.PMVT_REFERENCE_WIRING:
                    m_sk.EnableGroup(SK_VECTOR_WIRING_GROUP);
                    break;

                default:
                    m_sk.EnableGroup(SK_VECTOR_LIVE_GROUP);
                    break;
            }

            // The ratio keys are touched only when useful ratios exist; otherwise they keep the
            // state CheckForCtsOrPts or the show handlers left.
            if (m_gotUsefulCtRatios || m_gotUsefulPtRatios)
            {
                if (m_ratiosEnabled)
                {
                    m_sk.DisableKey(SK_ENABLE_RATIOS);
                    m_sk.EnableKey(SK_DISABLE_RATIOS);
                }
                else
                {
                    m_sk.EnableKey(SK_ENABLE_RATIOS);
                    m_sk.DisableKey(SK_DISABLE_RATIOS);
                }
            }
        }

        /// <summary>
        /// Always returns true, and UpdateSoftKeys does not use the result.
        /// </summary>
        private bool UpdatePowerMeterSoftKeys()
        {
            m_sk.EnableGroup(SK_POWER_METER_GROUP);

            // The second group (disable ratios) only occurs when there are ratios
            if (m_gotUsefulCtRatios || m_gotUsefulPtRatios)
            {
                // The flag decides which F5 key is offered: only Disable while ratios are on, only
                // Enable while they are off.
                if (m_ratiosEnabled)
                {
                    m_sk.DisableKey(SK_ENABLE_RATIOS);
                    m_sk.EnableKey(SK_DISABLE_RATIOS);
                }
                else
                {
                    m_sk.EnableKey(SK_ENABLE_RATIOS);
                    m_sk.DisableKey(SK_DISABLE_RATIOS);
                }
            }
            else
            {
                // Without useful ratios neither ratio key is offered.
                m_sk.DisableKey(SK_ENABLE_RATIOS);
                m_sk.DisableKey(SK_DISABLE_RATIOS);
            }

            return true;
        }

        private void UpdateHarmonicsSoftKeys()
        {
            int group;

            // The details view uses group 410, which holds the Graphs key, and any other view uses
            // group 420, which holds the Details key.
            if (graphViewport.HarmonicsDisplay == GraphConst.HarmonicsDisplay.PMHD_DETAILS)
                group = SK_HARMONIC_DETAILS_GROUP;
            else
                group = SK_HARMONIC_ANALYSIS_GROUP;
            m_sk.EnableGroup(group);

            // Both SK_PERCENT_REPRESENTATION and SK_AMPLITUDE_REPRESENTATION occur in the group above, inverted
            int key;
            if (graphViewport.HarmonicsRepresentation == GraphConst.HarmonicsRepresentation.PMHR_PERCENT)
                key = SK_AMPLITUDE_REPRESENTATION;
            else
                key = SK_PERCENT_REPRESENTATION;
            m_sk.EnableKey(key);
        }

        /// <summary>
        /// Enable softkeys appropriate to the current graph type. Note
        /// that, due to the activation/deactivation scheme this method
        /// makes the current keys appear to be enabled.
        /// </summary>
        private void UpdateSoftKeys()
        {
            // Reads the type from the viewport, so it reflects the last completed
            // PrepareLowLevelToDisplay.
            GraphConst.GraphType gt = graphViewport.GraphType;

            switch (gt)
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
            }

            // The availability of soft keys is dependent on the availability of graph types
            MaybeDisableSoftKeys(m_graphTypeSoftKeyAssociationArray);
        }

        /// <summary>
        /// Passes the original sender and arguments through unchanged.
        /// </summary>
        protected void GraphDisplayForm_KeyDown(object sender, KeyEventArgs e)
        {
            graphViewport.SendKeyDown(sender, e);
        }

        protected void GraphDisplayForm_KeyUp(object sender, KeyEventArgs e)
        {
            graphViewport.SendKeyUp(sender, e);
        }
        #region Event handling

        /// <summary>
        /// Freezes the viewport and runs the ratio check, and any exception closes the form instead
        /// of propagating.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // This fires once, the first time through
            base.OnLoad(e);

            try
            {
                graphViewport.State = GraphViewport.ActivityState.Frozen;
                CheckForCtsOrPts();
            }
            catch
            {
                Close();
            }
        }

        /// <summary>
        /// Sizes the viewport to the working area and reloads the current type's data on every
        /// activation.
        /// </summary>
        protected override void OnActivated(EventArgs e)
        {
            // This fires after every minimise/show operation (and n other times, for Windows reasons)
            base.OnActivated(e);

            graphViewport.Bounds = WorkingArea;

            // Repaint to show live data etc.
            PrepareLowLevelToDisplay(GraphType);
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // The viewport is hidden before the base class raises Closing.
            graphViewport.State = GraphViewport.ActivityState.Hidden;

            base.OnClosing(e);
        }

        protected override void OnClosed(EventArgs e)
        {
            // This fires exactly once, if none of the preceding methods cancel the form closure
            base.OnClosed(e);
        }

        /// <summary>
        /// Each view-mode handler changes the viewport state first and then calls UpdateSoftKeys,
        /// which reads that state to choose the keys.
        /// </summary>
        protected void skPairs_Press(object sender, EventArgs e)
        {
            graphViewport.WaveformDisplay = GraphConst.WaveformDisplay.PMWD_PAIRS;
            UpdateSoftKeys();
        }

        protected void skSingle_Press(object sender, EventArgs e)
        {
            graphViewport.WaveformDisplay = GraphConst.WaveformDisplay.PMWD_SINGLE;
            UpdateSoftKeys();
        }

        protected void skReference_Press(object sender, EventArgs e)
        {
            graphViewport.VectorType = GraphConst.VectorType.PMVT_REFERENCE;
            UpdateSoftKeys();
        }

        protected void skShowWiring_Press(object sender, EventArgs e)
        {
            graphViewport.VectorType = GraphConst.VectorType.PMVT_REFERENCE_WIRING;
            UpdateSoftKeys();
        }

        protected void skLive_Press(object sender, EventArgs e)
        {
            graphViewport.VectorType = GraphConst.VectorType.PMVT_MEASURED;
            UpdateSoftKeys();
        }

        /// <summary>
        /// Power factor changes go to the viewport, and the vector keys are then rebuilt.
        /// </summary>
        protected void skIncreasePf_Press(object sender, EventArgs e)
        {
            graphViewport.IncreasePowerFactor();
            UpdateSoftKeys();
        }

        protected void skDecreasePf_Press(object sender, EventArgs e)
        {
            graphViewport.DecreasePowerFactor();
            UpdateSoftKeys();
        }

        protected void skVectorReset_Press(object sender, EventArgs e)
        {
            graphViewport.ResetPowerFactor();
            UpdateSoftKeys();
        }

        protected void skHarmonicsDetails_Press(object sender, EventArgs e)
        {
            graphViewport.HarmonicsDisplay = GraphConst.HarmonicsDisplay.PMHD_DETAILS;
            UpdateSoftKeys();
        }

        protected void skHarmonicsGraphs_Press(object sender, EventArgs e)
        {
            graphViewport.HarmonicsDisplay = GraphConst.HarmonicsDisplay.PMHD_GRAPHS;
            UpdateSoftKeys();
        }

        protected void skPercentRepresentation_Press(object sender, EventArgs e)
        {
            graphViewport.HarmonicsRepresentation = GraphConst.HarmonicsRepresentation.PMHR_PERCENT;
            UpdateSoftKeys();
        }

        protected void skAmplitudeRepresentation_Press(object sender, EventArgs e)
        {
            graphViewport.HarmonicsRepresentation = GraphConst.HarmonicsRepresentation.PMHR_AMPLITUDE;
            UpdateSoftKeys();
        }

        /// <summary>
        /// Switching views goes through the GraphType setter, which loads data and rebuilds the
        /// keys.
        /// </summary>
        protected void skShowWaveform_Press(object sender, EventArgs e)
        {
            this.GraphType = GraphConst.GraphType.PMGT_WAVEFORM;
        }

        /// <summary>
        /// Shared by the three vector keys. Ratios are turned off in the viewport first, and the
        /// GraphType setter then reruns CheckForCtsOrPts, which clears m_ratiosEnabled and resets
        /// the ratio keys.
        /// </summary>
        protected void skShowVector_Press(object sender, EventArgs e)
        {
            graphViewport.DisableRatios();

            // Having disabled the ratios, make sure the softkeys appear that way 
            // swapped off when we get to the others
            if (!m_gotUsefulPtRatios && !m_gotUsefulCtRatios)
            {
                m_sk.DisableKey(SK_ENABLE_RATIOS);
                m_sk.DisableKey(SK_DISABLE_RATIOS);
            }

            this.GraphType = GraphConst.GraphType.PMGT_VECTOR;
        }

        protected void skShowPowerMeter_Press(object sender, EventArgs e)
        {
            // Same sequence as the vector handler, ending in the power meter view.
            graphViewport.DisableRatios();

            // Having disabled the ratios, make sure the softkeys appear that way 
            // swapped off when we get to the others
            if (!m_gotUsefulPtRatios && !m_gotUsefulCtRatios)
            {
                m_sk.DisableKey(SK_ENABLE_RATIOS);
                m_sk.DisableKey(SK_DISABLE_RATIOS);
            }

            this.GraphType = GraphConst.GraphType.PMGT_POWER_METER;
        }

        protected void skShowHarmonics_Press(object sender, EventArgs e)
        {
            this.GraphType = GraphConst.GraphType.PMGT_HARMONICS;
        }

        /// <summary>
        /// m_ratiosEnabled is set before the reload because PrepareLowLevelToDisplay ends in
        /// UpdateSoftKeys, which reads the flag in the power meter view; set afterwards, the Enable
        /// key would be offered again.
        /// </summary>
        protected void skEnableRatios_Press(object sender, EventArgs e)
        {
            m_sk.DisableKey(SK_ENABLE_RATIOS);
            m_sk.EnableKey(SK_DISABLE_RATIOS);
            m_ratiosEnabled = true;
            // Tells the viewport which of the CT and PT ratios are useful.
            graphViewport.EnableRatios(m_gotUsefulCtRatios, m_gotUsefulPtRatios); // AY-608
            PrepareLowLevelToDisplay(GraphType); // AY-535
        }

        /// <summary>
        /// Mirrors the enable handler: the flag is cleared before the reload, so the refreshed keys
        /// offer Enable again.
        /// </summary>
        protected void skDisableRatios_Press(object sender, EventArgs e)
        {
            m_sk.EnableKey(SK_ENABLE_RATIOS);
            m_sk.DisableKey(SK_DISABLE_RATIOS);
            graphViewport.DisableRatios(); // AY-608
            m_ratiosEnabled = false;
            PrepareLowLevelToDisplay(GraphType); // AY-535
        }
        #endregion

        /// <summary>
        /// Clean-up runs only while graphViewport is still set, and graphViewport is nulled at the
        /// end, so a second call only reaches base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (graphViewport != null)
                {
                    if (disposing)
                    {
                        if (components != null)
                        {
                            components.Dispose();
                        }

                        if (m_possibilities != null)
                        {
                            // m_possibilities is the dictionary the caller passed in, not a copy,
                            // so Clear also empties the caller's instance.
                            m_possibilities.Clear();
                            m_possibilities = null;
                        }

                        m_graphTypeSoftKeyAssociationArray = null;
                    }

                    this.graphViewport = null;
                    this.m_sk = null;
                }
            }
            finally
            {
                // The base class always disposes, even if the clean-up above throws.
                base.Dispose(disposing);
            }
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.graphViewport = new Product.CustomControls.GraphViewport();
            ((System.ComponentModel.ISupportInitialize)(this.graphViewport)).BeginInit();
            this.SuspendLayout();
            // 
            // graphViewport
            // 
            this.graphViewport.Location = new System.Drawing.Point(63, 131);
            this.graphViewport.Name = "graphViewport";
            this.graphViewport.Size = new System.Drawing.Size(100, 50);
            // 
            // GraphDisplayForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Controls.Add(this.graphViewport);
            this.Name = "GraphDisplayForm";
            ((System.ComponentModel.ISupportInitialize)(this.graphViewport)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
