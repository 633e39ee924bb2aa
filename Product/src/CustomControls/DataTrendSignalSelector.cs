/*
 * Shows a grid of check boxes, with one row per measurement family and one column per phase plus a
 * system column, and a separate meter registration box. The user picks up to a capped number of
 * signals, and each checked box is painted with its own trace colour. The constructor marks the
 * enabled controls as live, names the rows from translated measurement names and registers each
 * live box with a TagInfo in its Tag. The order of m_signalList fixes the order for the cap, the
 * colours, SelectedSignals and StatusString. SetAvailability and the StatusString setter decide
 * which boxes are offered, then run the shared check handler, which trims the selection, sets
 * which boxes may be toggled and recolours them. AdjustLayout packs the live controls into a grid
 * and grows the control to fit, and ReplaceHandlers hooks the boxes into a host form's key and
 * focus handling.
 */
namespace Product.CustomControls
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    using Ui;

    using Utility;

    using Product.Resources;

    #endregion

    /// <summary>
    /// A newly registered box has Available false, so until SetAvailability or the StatusString
    /// setter runs, any cap pass unchecks every box. That includes the three SV boxes the
    /// constructor checks.
    /// </summary>
    public class DataTrendSignalSelector : UserControl
    {
        #region Constants

        /// <summary>
        /// Cap set by the constructor. Six slots also means six trace colours, the first six
        /// entries of the palette in GetTraceColors.
        /// </summary>
        private const int DEFAULT_MAX_SELECTED_SIGNALS = 6;
        /// <summary>
        /// Pixel gaps that AlignMatrix adds after each column and row that has a non-zero width or
        /// height.
        /// </summary>
        private const int HORIZONTAL_SPACING = 4;
        private const int VERTICAL_SPACING = 2;

        /// <summary>
        /// These list names are written before each '=' in StatusString and matched as prefixes
        /// when a string is parsed. Renaming either one means strings produced under the old name
        /// no longer restore.
        /// </summary>
        private const string AVAILABLE = "MeasurementsAvailable";
        private const string SELECTED = "MeasurementsSelected";

        #endregion

        #region Fields

        /// <summary>
        /// Registered boxes in AddSignal order. This order decides which checked boxes survive the
        /// cap and which colour each checked box receives.
        /// </summary>
        private List<CheckBox> m_signalList = new List<CheckBox>();
        /// <summary>
        /// Maps each registered id to its box. A duplicate id makes Dictionary.Add throw during
        /// construction.
        /// </summary>
        private Dictionary<TestConst.MeasurementId, CheckBox> m_signalDict = new Dictionary<TestConst.MeasurementId, CheckBox>();
        /// <summary>
        /// Replaced in the constructor by the table from TestConst. BaseName and SelectedSignals
        /// index it directly, so an id missing from it throws KeyNotFoundException.
        /// </summary>
        private Dictionary<TestConst.MeasurementId, string> m_translatedMeasurementNameDict = new Dictionary<TestConst.MeasurementId, string>(50);

        #endregion

        #region Construction and Destruction

        /// <summary>
        /// The steps below run in a fixed order: the cap and colours, InitializeComponent, the
        /// live-marker loop, the label text, then AddSignal. Each step reads state that an earlier
        /// one set.
        /// </summary>
        public DataTrendSignalSelector()
        {
            // This runs before InitializeComponent so TraceColors exists before any handler can
            // call UpdateCheckBoxBackgrounds. The setter also runs checkbox_CheckStateChanged.
            // Here m_signalList is still empty, so that call only touches an empty list.
            MaxSelectedSignals = DEFAULT_MAX_SELECTED_SIGNALS;

            //---------------------------------------------------------------------------
            // The InitializeComponent() line and the following constructor lines are
            // from the original user control auto-generated code:
            //---------------------------------------------------------------------------
            this.InitializeComponent();
            //---------------------------------------------------------------------------

            this.chkSV_A.Checked = true;
            // These checks, together with the one on chkSV_A above, come before AddSignal attaches
            // the check handler. No cap pass runs, so these boxes stand as the starting selection.
            this.chkSV_B.Checked = true;
            this.chkSV_C.Checked = true;

            // This runs before the tagging loop below, so it decides whether the frequency system
            // box becomes live. With the designer values shown, chkPV_S and chkSV_S are both
            // disabled, so chkFrequency_S ends up disabled and is never tagged.
            this.chkFrequency_S.Enabled = this.chkPV_S.Enabled || this.chkSV_S.Enabled;

            // Only controls still enabled after InitializeComponent get this shared marker Tag,
            // which makes IsLive true for them. The designer disables every N column box, the N
            // label and the PV, SV, PI and SI system boxes. Those never get a marker, so AddSignal
            // skips them and AlignMatrix hides them. This loop must run before the AddSignal
            // calls, which replace the marker with a TagInfo.
            object tag = new object();
            foreach (Control ctl in this.Controls)
            {
                if (ctl.Enabled)
                {
                    // Every live control shares this one marker object, and only its presence
                    // matters. Labels keep the marker, while boxes have it replaced by a TagInfo
                    // in AddSignal.
                    ctl.Tag = tag;
                }
            }

            this.m_translatedMeasurementNameDict = TestConst.GetMeasurementNameDict(true);
            // Column headings and the meter registration text come from the localised Strings
            // resources and overwrite the text that InitializeComponent set.
            var phaseAChar = Strings.PhaseAChar;
            var phaseBChar = Strings.PhaseBChar;
            var phaseCChar = Strings.PhaseCChar;
            var phaseNChar = Strings.PhaseNChar;
            var systemAbbrev = Strings.SystemAbbrev;
            var meterRegistration = Strings.MeterRegistration;

            this.chkMeterRegistration.Text = meterRegistration;

            // Each row heading is the phase-A name passed through BaseName. AlignMatrix later
            // sizes the labels to this text, so the grid fits the translated headings.
            this.lblPrimaryVoltage.Text = this.BaseName(TestConst.MeasurementId.PV_A);
            this.lblSecondaryVoltage.Text = this.BaseName(TestConst.MeasurementId.SV_A);
            this.lblPrimaryCurrent.Text = this.BaseName(TestConst.MeasurementId.PI_A);
            this.lblSecondaryCurrent.Text = this.BaseName(TestConst.MeasurementId.SI_A);
            this.lblWatts.Text = this.BaseName(TestConst.MeasurementId.W_A);
            this.lblVa.Text = this.BaseName(TestConst.MeasurementId.VA_A);
            this.lblVar.Text = this.BaseName(TestConst.MeasurementId.VAR_A);
            this.lblPf.Text = this.BaseName(TestConst.MeasurementId.PF_A);
            this.lblSecondaryVoltageThd.Text = this.BaseName(TestConst.MeasurementId.SVTHD_A);
            this.lblSecondaryCurrentThd.Text = this.BaseName(TestConst.MeasurementId.SITHD_A);
            this.lblFreq.Text = this.BaseName(TestConst.MeasurementId.FREQUENCY_A);
            this.lblPhaseA.Text = phaseAChar;
            this.lblPhaseB.Text = phaseBChar;
            this.lblPhaseC.Text = phaseCChar;
            this.lblNeutral.Text = phaseNChar;
            this.lblSys.Text = systemAbbrev;

            // Registration runs row by row from PV down to frequency, then meter registration,
            // which matches the grid and the tab order. A box earlier in this sequence wins when
            // the cap trims the selection and gets the earlier colour. Boxes that are not live are
            // skipped inside AddSignal, so the calls for the disabled N and system boxes register
            // nothing.
            this.AddSignal(this.chkPV_A, TestConst.MeasurementId.PV_A);
            this.AddSignal(this.chkPV_B, TestConst.MeasurementId.PV_B);
            this.AddSignal(this.chkPV_C, TestConst.MeasurementId.PV_C);
            this.AddSignal(this.chkPV_N, TestConst.MeasurementId.PV_N);
            this.AddSignal(this.chkPV_S, TestConst.MeasurementId.PV_SYS);

            this.AddSignal(this.chkSV_A, TestConst.MeasurementId.SV_A);
            this.AddSignal(this.chkSV_B, TestConst.MeasurementId.SV_B);
            this.AddSignal(this.chkSV_C, TestConst.MeasurementId.SV_C);
            this.AddSignal(this.chkSV_N, TestConst.MeasurementId.SV_N);
            this.AddSignal(this.chkSV_S, TestConst.MeasurementId.SV_SYS);

            this.AddSignal(this.chkPI_A, TestConst.MeasurementId.PI_A);
            this.AddSignal(this.chkPI_B, TestConst.MeasurementId.PI_B);
            this.AddSignal(this.chkPI_C, TestConst.MeasurementId.PI_C);
            this.AddSignal(this.chkPI_N, TestConst.MeasurementId.PI_N);
            this.AddSignal(this.chkPI_S, TestConst.MeasurementId.PI_SYS);

            this.AddSignal(this.chkSI_A, TestConst.MeasurementId.SI_A);
            this.AddSignal(this.chkSI_B, TestConst.MeasurementId.SI_B);
            this.AddSignal(this.chkSI_C, TestConst.MeasurementId.SI_C);
            this.AddSignal(this.chkSI_N, TestConst.MeasurementId.SI_N);
            this.AddSignal(this.chkSI_S, TestConst.MeasurementId.SI_SYS);

            // The power, THD and frequency rows pass no N box, so their N boxes are never
            // registered. chkFrequency_N is not passed to AddSignal at all.
            this.AddSignal(this.chkW_A, TestConst.MeasurementId.W_A);
            this.AddSignal(this.chkW_B, TestConst.MeasurementId.W_B);
            this.AddSignal(this.chkW_C, TestConst.MeasurementId.W_C);
            this.AddSignal(this.chkW_S, TestConst.MeasurementId.W_SYS);

            this.AddSignal(this.chkVA_A, TestConst.MeasurementId.VA_A);
            this.AddSignal(this.chkVA_B, TestConst.MeasurementId.VA_B);
            this.AddSignal(this.chkVA_C, TestConst.MeasurementId.VA_C);
            this.AddSignal(this.chkVA_S, TestConst.MeasurementId.VA_SYS);

            this.AddSignal(this.chkVAR_A, TestConst.MeasurementId.VAR_A);
            this.AddSignal(this.chkVAR_B, TestConst.MeasurementId.VAR_B);
            this.AddSignal(this.chkVAR_C, TestConst.MeasurementId.VAR_C);
            this.AddSignal(this.chkVAR_S, TestConst.MeasurementId.VAR_SYS);

            this.AddSignal(this.chkPF_A, TestConst.MeasurementId.PF_A);
            this.AddSignal(this.chkPF_B, TestConst.MeasurementId.PF_B);
            this.AddSignal(this.chkPF_C, TestConst.MeasurementId.PF_C);
            this.AddSignal(this.chkPF_S, TestConst.MeasurementId.PF_SYS);

            this.AddSignal(this.chkSVTHD_A, TestConst.MeasurementId.SVTHD_A);
            this.AddSignal(this.chkSVTHD_B, TestConst.MeasurementId.SVTHD_B);
            this.AddSignal(this.chkSVTHD_C, TestConst.MeasurementId.SVTHD_C);
            this.AddSignal(this.chkSVTHD_S, TestConst.MeasurementId.SVTHD_SYS);

            this.AddSignal(this.chkSITHD_A, TestConst.MeasurementId.SITHD_A);
            this.AddSignal(this.chkSITHD_B, TestConst.MeasurementId.SITHD_B);
            this.AddSignal(this.chkSITHD_C, TestConst.MeasurementId.SITHD_C);
            this.AddSignal(this.chkSITHD_S, TestConst.MeasurementId.SITHD_SYS);

            this.AddSignal(this.chkFrequency_A, TestConst.MeasurementId.FREQUENCY_A);
            this.AddSignal(this.chkFrequency_B, TestConst.MeasurementId.FREQUENCY_B);
            this.AddSignal(this.chkFrequency_C, TestConst.MeasurementId.FREQUENCY_C);
            this.AddSignal(this.chkFrequency_S, TestConst.MeasurementId.FREQUENCY_SYS);

            // Registered last, so when the selection is over the cap it is the first box the cap
            // pass removes, and it receives the last colour index.
            this.AddSignal(this.chkMeterRegistration, TestConst.MeasurementId.METER_REGISTRATION);
        }

        #endregion

        #region Code from the original user control generated code after the InitializeComponent method

        /// <summary>
        /// Creates every box and label with fixed bounds. Columns are 54 pixels apart and rows
        /// roughly 28, but AlignMatrix moves them all later, so these positions only hold until
        /// AdjustLayout runs. The Enabled = false settings here are what the constructor's marker
        /// loop reads to decide which controls become live.
        /// </summary>
        private void InitializeComponent()
        {
            this.chkFrequency_A = new System.Windows.Forms.CheckBox();
            this.chkFrequency_B = new System.Windows.Forms.CheckBox();
            this.chkFrequency_C = new System.Windows.Forms.CheckBox();
            this.chkFrequency_N = new System.Windows.Forms.CheckBox();
            this.chkFrequency_S = new System.Windows.Forms.CheckBox();
            this.chkMeterRegistration = new System.Windows.Forms.CheckBox();
            this.chkPF_A = new System.Windows.Forms.CheckBox();
            this.chkPF_B = new System.Windows.Forms.CheckBox();
            this.chkPF_C = new System.Windows.Forms.CheckBox();
            this.chkPF_N = new System.Windows.Forms.CheckBox();
            this.chkPF_S = new System.Windows.Forms.CheckBox();
            this.chkPI_A = new System.Windows.Forms.CheckBox();
            this.chkPI_B = new System.Windows.Forms.CheckBox();
            this.chkPI_C = new System.Windows.Forms.CheckBox();
            this.chkPI_N = new System.Windows.Forms.CheckBox();
            this.chkPI_S = new System.Windows.Forms.CheckBox();
            this.chkPV_A = new System.Windows.Forms.CheckBox();
            this.chkPV_B = new System.Windows.Forms.CheckBox();
            this.chkPV_C = new System.Windows.Forms.CheckBox();
            this.chkPV_N = new System.Windows.Forms.CheckBox();
            this.chkPV_S = new System.Windows.Forms.CheckBox();
            this.chkSI_A = new System.Windows.Forms.CheckBox();
            this.chkSI_B = new System.Windows.Forms.CheckBox();
            this.chkSI_C = new System.Windows.Forms.CheckBox();
            this.chkSI_N = new System.Windows.Forms.CheckBox();
            this.chkSI_S = new System.Windows.Forms.CheckBox();
            this.chkSITHD_A = new System.Windows.Forms.CheckBox();
            this.chkSITHD_B = new System.Windows.Forms.CheckBox();
            this.chkSITHD_C = new System.Windows.Forms.CheckBox();
            this.chkSITHD_N = new System.Windows.Forms.CheckBox();
            this.chkSITHD_S = new System.Windows.Forms.CheckBox();
            this.chkSV_A = new System.Windows.Forms.CheckBox();
            this.chkSV_B = new System.Windows.Forms.CheckBox();
            this.chkSV_C = new System.Windows.Forms.CheckBox();
            this.chkSV_N = new System.Windows.Forms.CheckBox();
            this.chkSV_S = new System.Windows.Forms.CheckBox();
            this.chkSVTHD_A = new System.Windows.Forms.CheckBox();
            this.chkSVTHD_B = new System.Windows.Forms.CheckBox();
            this.chkSVTHD_C = new System.Windows.Forms.CheckBox();
            this.chkSVTHD_N = new System.Windows.Forms.CheckBox();
            this.chkSVTHD_S = new System.Windows.Forms.CheckBox();
            this.chkVA_A = new System.Windows.Forms.CheckBox();
            this.chkVA_B = new System.Windows.Forms.CheckBox();
            this.chkVA_C = new System.Windows.Forms.CheckBox();
            this.chkVA_N = new System.Windows.Forms.CheckBox();
            this.chkVA_S = new System.Windows.Forms.CheckBox();
            this.chkVAR_A = new System.Windows.Forms.CheckBox();
            this.chkVAR_B = new System.Windows.Forms.CheckBox();
            this.chkVAR_C = new System.Windows.Forms.CheckBox();
            this.chkVAR_N = new System.Windows.Forms.CheckBox();
            this.chkVAR_S = new System.Windows.Forms.CheckBox();
            this.chkW_A = new System.Windows.Forms.CheckBox();
            this.chkW_B = new System.Windows.Forms.CheckBox();
            this.chkW_C = new System.Windows.Forms.CheckBox();
            this.chkW_N = new System.Windows.Forms.CheckBox();
            this.chkW_S = new System.Windows.Forms.CheckBox();
            this.lblFreq = new System.Windows.Forms.Label();
            this.lblNeutral = new System.Windows.Forms.Label();
            this.lblPf = new System.Windows.Forms.Label();
            this.lblPhaseA = new System.Windows.Forms.Label();
            this.lblPhaseB = new System.Windows.Forms.Label();
            this.lblPhaseC = new System.Windows.Forms.Label();
            this.lblPrimaryCurrent = new System.Windows.Forms.Label();
            this.lblPrimaryVoltage = new System.Windows.Forms.Label();
            this.lblSecondaryCurrent = new System.Windows.Forms.Label();
            this.lblSecondaryCurrentThd = new System.Windows.Forms.Label();
            this.lblSecondaryVoltage = new System.Windows.Forms.Label();
            this.lblSecondaryVoltageThd = new System.Windows.Forms.Label();
            this.lblSys = new System.Windows.Forms.Label();
            this.lblVa = new System.Windows.Forms.Label();
            this.lblVar = new System.Windows.Forms.Label();
            this.lblWatts = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // chkFrequency_A
            // 
            this.chkFrequency_A.Bounds = new System.Drawing.Rectangle(108, 309, 34, 20);
            this.chkFrequency_A.Name = "chkFrequency_A";
            this.chkFrequency_A.TabIndex = 50;
            // 
            // chkFrequency_B
            // 
            this.chkFrequency_B.Bounds = new System.Drawing.Rectangle(162, 309, 34, 20);
            this.chkFrequency_B.Name = "chkFrequency_B";
            this.chkFrequency_B.TabIndex = 51;
            // 
            // chkFrequency_C
            // 
            this.chkFrequency_C.Bounds = new System.Drawing.Rectangle(216, 309, 34, 20);
            this.chkFrequency_C.Name = "chkFrequency_C";
            this.chkFrequency_C.TabIndex = 52;
            // 
            // chkFrequency_N
            // 
            this.chkFrequency_N.Bounds = new System.Drawing.Rectangle(270, 309, 34, 20);
            this.chkFrequency_N.Enabled = false;
            this.chkFrequency_N.Name = "chkFrequency_N";
            this.chkFrequency_N.TabIndex = 53;
            // 
            // chkFrequency_S
            // 
            this.chkFrequency_S.Bounds = new System.Drawing.Rectangle(324, 309, 34, 20);
            this.chkFrequency_S.Name = "chkFrequency_S";
            this.chkFrequency_S.TabIndex = 54;
            // 
            // chkMeterRegistration
            // 
            this.chkMeterRegistration.Bounds = new System.Drawing.Rectangle(108, 337, 239, 20);
            this.chkMeterRegistration.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.chkMeterRegistration.Name = "chkMeterRegistration";
            this.chkMeterRegistration.TabIndex = 55;
            this.chkMeterRegistration.Text = "Meter Registration";
            // 
            // chkPF_A
            // 
            this.chkPF_A.Bounds = new System.Drawing.Rectangle(108, 226, 34, 20);
            this.chkPF_A.Name = "chkPF_A";
            this.chkPF_A.TabIndex = 35;
            // 
            // chkPF_B
            // 
            this.chkPF_B.Bounds = new System.Drawing.Rectangle(162, 226, 34, 20);
            this.chkPF_B.Name = "chkPF_B";
            this.chkPF_B.TabIndex = 36;
            // 
            // chkPF_C
            // 
            this.chkPF_C.Bounds = new System.Drawing.Rectangle(216, 226, 34, 20);
            this.chkPF_C.Name = "chkPF_C";
            this.chkPF_C.TabIndex = 37;
            // 
            // chkPF_N
            // 
            this.chkPF_N.Bounds = new System.Drawing.Rectangle(270, 226, 34, 20);
            this.chkPF_N.Enabled = false;
            this.chkPF_N.Name = "chkPF_N";
            this.chkPF_N.TabIndex = 38;
            // 
            // chkPF_S
            // 
            this.chkPF_S.Bounds = new System.Drawing.Rectangle(324, 226, 34, 20);
            this.chkPF_S.Name = "chkPF_S";
            this.chkPF_S.TabIndex = 39;
            // 
            // chkPI_A
            // 
            this.chkPI_A.Bounds = new System.Drawing.Rectangle(108, 88, 34, 20);
            this.chkPI_A.Name = "chkPI_A";
            this.chkPI_A.TabIndex = 10;
            // 
            // chkPI_B
            // 
            this.chkPI_B.Bounds = new System.Drawing.Rectangle(162, 88, 34, 20);
            this.chkPI_B.Name = "chkPI_B";
            this.chkPI_B.TabIndex = 11;
            // 
            // chkPI_C
            // 
            this.chkPI_C.Bounds = new System.Drawing.Rectangle(216, 88, 34, 20);
            this.chkPI_C.Name = "chkPI_C";
            this.chkPI_C.TabIndex = 12;
            // 
            // chkPI_N
            // 
            this.chkPI_N.Bounds = new System.Drawing.Rectangle(270, 88, 34, 20);
            this.chkPI_N.Enabled = false;
            this.chkPI_N.Name = "chkPI_N";
            this.chkPI_N.TabIndex = 13;
            // 
            // chkPI_S
            // 
            this.chkPI_S.Bounds = new System.Drawing.Rectangle(324, 88, 34, 20);
            this.chkPI_S.Enabled = false;
            this.chkPI_S.Name = "chkPI_S";
            this.chkPI_S.TabIndex = 14;
            // 
            // chkPV_A
            // 
            this.chkPV_A.Bounds = new System.Drawing.Rectangle(108, 30, 34, 20);
            this.chkPV_A.Name = "chkPV_A";
            this.chkPV_A.TabIndex = 0;
            // 
            // chkPV_B
            // 
            this.chkPV_B.Bounds = new System.Drawing.Rectangle(162, 30, 34, 20);
            this.chkPV_B.Name = "chkPV_B";
            this.chkPV_B.TabIndex = 1;
            // 
            // chkPV_C
            // 
            this.chkPV_C.Bounds = new System.Drawing.Rectangle(216, 30, 34, 20);
            this.chkPV_C.Name = "chkPV_C";
            this.chkPV_C.TabIndex = 2;
            // 
            // chkPV_N
            // 
            this.chkPV_N.Bounds = new System.Drawing.Rectangle(270, 30, 34, 20);
            this.chkPV_N.Enabled = false;
            this.chkPV_N.Name = "chkPV_N";
            this.chkPV_N.TabIndex = 3;
            // 
            // chkPV_S
            // 
            this.chkPV_S.Bounds = new System.Drawing.Rectangle(324, 30, 34, 20);
            this.chkPV_S.Enabled = false;
            this.chkPV_S.Name = "chkPV_S";
            this.chkPV_S.TabIndex = 4;
            // 
            // chkSI_A
            // 
            this.chkSI_A.Bounds = new System.Drawing.Rectangle(108, 114, 34, 20);
            this.chkSI_A.Name = "chkSI_A";
            this.chkSI_A.TabIndex = 15;
            // 
            // chkSI_B
            // 
            this.chkSI_B.Bounds = new System.Drawing.Rectangle(162, 114, 34, 20);
            this.chkSI_B.Name = "chkSI_B";
            this.chkSI_B.TabIndex = 16;
            // 
            // chkSI_C
            // 
            this.chkSI_C.Bounds = new System.Drawing.Rectangle(216, 114, 34, 20);
            this.chkSI_C.Name = "chkSI_C";
            this.chkSI_C.TabIndex = 17;
            // 
            // chkSI_N
            // 
            this.chkSI_N.Bounds = new System.Drawing.Rectangle(270, 114, 34, 20);
            this.chkSI_N.Enabled = false;
            this.chkSI_N.Name = "chkSI_N";
            this.chkSI_N.TabIndex = 18;
            // 
            // chkSI_S
            // 
            this.chkSI_S.Bounds = new System.Drawing.Rectangle(324, 114, 34, 20);
            this.chkSI_S.Enabled = false;
            this.chkSI_S.Name = "chkSI_S";
            this.chkSI_S.TabIndex = 19;
            // 
            // chkSITHD_A
            // 
            this.chkSITHD_A.Bounds = new System.Drawing.Rectangle(108, 282, 34, 20);
            this.chkSITHD_A.Name = "chkSITHD_A";
            this.chkSITHD_A.TabIndex = 45;
            // 
            // chkSITHD_B
            // 
            this.chkSITHD_B.Bounds = new System.Drawing.Rectangle(162, 282, 34, 20);
            this.chkSITHD_B.Name = "chkSITHD_B";
            this.chkSITHD_B.TabIndex = 46;
            // 
            // chkSITHD_C
            // 
            this.chkSITHD_C.Bounds = new System.Drawing.Rectangle(216, 282, 34, 20);
            this.chkSITHD_C.Name = "chkSITHD_C";
            this.chkSITHD_C.TabIndex = 47;
            // 
            // chkSITHD_N
            // 
            this.chkSITHD_N.Bounds = new System.Drawing.Rectangle(270, 282, 34, 20);
            this.chkSITHD_N.Enabled = false;
            this.chkSITHD_N.Name = "chkSITHD_N";
            this.chkSITHD_N.TabIndex = 48;
            // 
            // chkSITHD_S
            // 
            this.chkSITHD_S.Bounds = new System.Drawing.Rectangle(324, 282, 34, 20);
            this.chkSITHD_S.Name = "chkSITHD_S";
            this.chkSITHD_S.TabIndex = 49;
            // 
            // chkSV_A
            // 
            this.chkSV_A.Bounds = new System.Drawing.Rectangle(108, 58, 34, 20);
            this.chkSV_A.Name = "chkSV_A";
            this.chkSV_A.TabIndex = 5;
            // 
            // chkSV_B
            // 
            this.chkSV_B.Bounds = new System.Drawing.Rectangle(162, 58, 34, 20);
            this.chkSV_B.Name = "chkSV_B";
            this.chkSV_B.TabIndex = 6;
            // 
            // chkSV_C
            // 
            this.chkSV_C.Bounds = new System.Drawing.Rectangle(216, 58, 34, 20);
            this.chkSV_C.Name = "chkSV_C";
            this.chkSV_C.TabIndex = 7;
            // 
            // chkSV_N
            // 
            this.chkSV_N.Bounds = new System.Drawing.Rectangle(270, 58, 34, 20);
            this.chkSV_N.Enabled = false;
            this.chkSV_N.Name = "chkSV_N";
            this.chkSV_N.TabIndex = 8;
            // 
            // chkSV_S
            // 
            this.chkSV_S.Bounds = new System.Drawing.Rectangle(324, 58, 34, 20);
            this.chkSV_S.Enabled = false;
            this.chkSV_S.Name = "chkSV_S";
            this.chkSV_S.TabIndex = 9;
            // 
            // chkSVTHD_A
            // 
            this.chkSVTHD_A.Bounds = new System.Drawing.Rectangle(108, 254, 34, 20);
            this.chkSVTHD_A.Name = "chkSVTHD_A";
            this.chkSVTHD_A.TabIndex = 40;
            // 
            // chkSVTHD_B
            // 
            this.chkSVTHD_B.Bounds = new System.Drawing.Rectangle(162, 254, 34, 20);
            this.chkSVTHD_B.Name = "chkSVTHD_B";
            this.chkSVTHD_B.TabIndex = 41;
            // 
            // chkSVTHD_C
            // 
            this.chkSVTHD_C.Bounds = new System.Drawing.Rectangle(216, 254, 34, 20);
            this.chkSVTHD_C.Name = "chkSVTHD_C";
            this.chkSVTHD_C.TabIndex = 42;
            // 
            // chkSVTHD_N
            // 
            this.chkSVTHD_N.Bounds = new System.Drawing.Rectangle(270, 254, 34, 20);
            this.chkSVTHD_N.Enabled = false;
            this.chkSVTHD_N.Name = "chkSVTHD_N";
            this.chkSVTHD_N.TabIndex = 43;
            // 
            // chkSVTHD_S
            // 
            this.chkSVTHD_S.Bounds = new System.Drawing.Rectangle(324, 254, 34, 20);
            this.chkSVTHD_S.Name = "chkSVTHD_S";
            this.chkSVTHD_S.TabIndex = 44;
            // 
            // chkVA_A
            // 
            this.chkVA_A.Bounds = new System.Drawing.Rectangle(108, 170, 34, 20);
            this.chkVA_A.Name = "chkVA_A";
            this.chkVA_A.TabIndex = 25;
            // 
            // chkVA_B
            // 
            this.chkVA_B.Bounds = new System.Drawing.Rectangle(162, 170, 34, 20);
            this.chkVA_B.Name = "chkVA_B";
            this.chkVA_B.TabIndex = 26;
            // 
            // chkVA_C
            // 
            this.chkVA_C.Bounds = new System.Drawing.Rectangle(216, 170, 34, 20);
            this.chkVA_C.Name = "chkVA_C";
            this.chkVA_C.TabIndex = 27;
            // 
            // chkVA_N
            // 
            this.chkVA_N.Bounds = new System.Drawing.Rectangle(270, 170, 34, 20);
            this.chkVA_N.Enabled = false;
            this.chkVA_N.Name = "chkVA_N";
            this.chkVA_N.TabIndex = 28;
            // 
            // chkVA_S
            // 
            this.chkVA_S.Bounds = new System.Drawing.Rectangle(324, 170, 34, 20);
            this.chkVA_S.Name = "chkVA_S";
            this.chkVA_S.TabIndex = 29;
            // 
            // chkVAR_A
            // 
            this.chkVAR_A.Bounds = new System.Drawing.Rectangle(108, 198, 34, 20);
            this.chkVAR_A.Name = "chkVAR_A";
            this.chkVAR_A.TabIndex = 30;
            // 
            // chkVAR_B
            // 
            this.chkVAR_B.Bounds = new System.Drawing.Rectangle(162, 198, 34, 20);
            this.chkVAR_B.Name = "chkVAR_B";
            this.chkVAR_B.TabIndex = 31;
            // 
            // chkVAR_C
            // 
            this.chkVAR_C.Bounds = new System.Drawing.Rectangle(216, 198, 34, 20);
            this.chkVAR_C.Name = "chkVAR_C";
            this.chkVAR_C.TabIndex = 32;
            // 
            // chkVAR_N
            // 
            this.chkVAR_N.Bounds = new System.Drawing.Rectangle(270, 198, 34, 20);
            this.chkVAR_N.Enabled = false;
            this.chkVAR_N.Name = "chkVAR_N";
            this.chkVAR_N.TabIndex = 33;
            // 
            // chkVAR_S
            // 
            this.chkVAR_S.Bounds = new System.Drawing.Rectangle(324, 198, 34, 20);
            this.chkVAR_S.Name = "chkVAR_S";
            this.chkVAR_S.TabIndex = 34;
            // 
            // chkW_A
            // 
            this.chkW_A.Bounds = new System.Drawing.Rectangle(108, 142, 34, 20);
            this.chkW_A.Name = "chkW_A";
            this.chkW_A.TabIndex = 20;
            // 
            // chkW_B
            // 
            this.chkW_B.Bounds = new System.Drawing.Rectangle(162, 142, 34, 20);
            this.chkW_B.Name = "chkW_B";
            this.chkW_B.TabIndex = 21;
            // 
            // chkW_C
            // 
            this.chkW_C.Bounds = new System.Drawing.Rectangle(216, 142, 34, 20);
            this.chkW_C.Name = "chkW_C";
            this.chkW_C.TabIndex = 22;
            // 
            // chkW_N
            // 
            this.chkW_N.Bounds = new System.Drawing.Rectangle(270, 142, 34, 20);
            this.chkW_N.Enabled = false;
            this.chkW_N.Name = "chkW_N";
            this.chkW_N.TabIndex = 23;
            // 
            // chkW_S
            // 
            this.chkW_S.Bounds = new System.Drawing.Rectangle(324, 142, 34, 20);
            this.chkW_S.Name = "chkW_S";
            this.chkW_S.TabIndex = 24;
            // 
            // lblFreq
            // 
            this.lblFreq.Bounds = new System.Drawing.Rectangle(3, 309, 89, 20);
            this.lblFreq.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblFreq.Name = "lblFreq";
            this.lblFreq.Text = "Frequency";
            this.lblFreq.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblNeutral
            // 
            this.lblNeutral.Bounds = new System.Drawing.Rectangle(270, 2, 27, 20);
            this.lblNeutral.Enabled = false;
            this.lblNeutral.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblNeutral.Name = "lblNeutral";
            this.lblNeutral.Text = "N";
            // 
            // lblPf
            // 
            this.lblPf.Bounds = new System.Drawing.Rectangle(3, 226, 89, 20);
            this.lblPf.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblPf.Name = "lblPf";
            this.lblPf.Text = "PF";
            this.lblPf.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblPhaseA
            // 
            this.lblPhaseA.Bounds = new System.Drawing.Rectangle(108, 2, 27, 20);
            this.lblPhaseA.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblPhaseA.Name = "lblPhaseA";
            this.lblPhaseA.Text = "A";
            // 
            // lblPhaseB
            // 
            this.lblPhaseB.Bounds = new System.Drawing.Rectangle(162, 2, 27, 20);
            this.lblPhaseB.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblPhaseB.Name = "lblPhaseB";
            this.lblPhaseB.Text = "B";
            // 
            // lblPhaseC
            // 
            this.lblPhaseC.Bounds = new System.Drawing.Rectangle(216, 2, 27, 20);
            this.lblPhaseC.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblPhaseC.Name = "lblPhaseC";
            this.lblPhaseC.Text = "C";
            // 
            // lblPrimaryCurrent
            // 
            this.lblPrimaryCurrent.Bounds = new System.Drawing.Rectangle(3, 86, 89, 20);
            this.lblPrimaryCurrent.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblPrimaryCurrent.Name = "lblPrimaryCurrent";
            this.lblPrimaryCurrent.Text = "PI";
            this.lblPrimaryCurrent.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblPrimaryVoltage
            // 
            this.lblPrimaryVoltage.Bounds = new System.Drawing.Rectangle(3, 30, 89, 20);
            this.lblPrimaryVoltage.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblPrimaryVoltage.Name = "lblPrimaryVoltage";
            this.lblPrimaryVoltage.Text = "PV";
            this.lblPrimaryVoltage.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblSecondaryCurrent
            // 
            this.lblSecondaryCurrent.Bounds = new System.Drawing.Rectangle(3, 114, 89, 20);
            this.lblSecondaryCurrent.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblSecondaryCurrent.Name = "lblSecondaryCurrent";
            this.lblSecondaryCurrent.Text = "SI";
            this.lblSecondaryCurrent.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblSecondaryCurrentThd
            // 
            this.lblSecondaryCurrentThd.Bounds = new System.Drawing.Rectangle(3, 282, 89, 20);
            this.lblSecondaryCurrentThd.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblSecondaryCurrentThd.Name = "lblSecondaryCurrentThd";
            this.lblSecondaryCurrentThd.Text = "SI%THD";
            this.lblSecondaryCurrentThd.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblSecondaryVoltage
            // 
            this.lblSecondaryVoltage.Bounds = new System.Drawing.Rectangle(3, 58, 89, 20);
            this.lblSecondaryVoltage.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblSecondaryVoltage.Name = "lblSecondaryVoltage";
            this.lblSecondaryVoltage.Text = "SV";
            this.lblSecondaryVoltage.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblSecondaryVoltageThd
            // 
            this.lblSecondaryVoltageThd.Bounds = new System.Drawing.Rectangle(3, 254, 89, 20);
            this.lblSecondaryVoltageThd.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblSecondaryVoltageThd.Name = "lblSecondaryVoltageThd";
            this.lblSecondaryVoltageThd.Text = "SV%THD";
            this.lblSecondaryVoltageThd.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblSys
            // 
            this.lblSys.Bounds = new System.Drawing.Rectangle(324, 2, 89, 20);
            this.lblSys.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblSys.Name = "lblSys";
            this.lblSys.Text = "Sys";
            // 
            // lblVa
            // 
            this.lblVa.Bounds = new System.Drawing.Rectangle(3, 170, 89, 20);
            this.lblVa.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblVa.Name = "lblVa";
            this.lblVa.Text = "VA";
            this.lblVa.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblVar
            // 
            this.lblVar.Bounds = new System.Drawing.Rectangle(3, 198, 89, 20);
            this.lblVar.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblVar.Name = "lblVar";
            this.lblVar.Text = "VAR";
            this.lblVar.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblWatts
            // 
            this.lblWatts.Bounds = new System.Drawing.Rectangle(3, 142, 89, 20);
            this.lblWatts.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblWatts.Name = "lblWatts";
            this.lblWatts.Text = "W";
            this.lblWatts.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // DataTrendSignalSelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.chkFrequency_A);
            this.Controls.Add(this.chkFrequency_B);
            this.Controls.Add(this.chkFrequency_C);
            this.Controls.Add(this.chkFrequency_N);
            this.Controls.Add(this.chkFrequency_S);
            this.Controls.Add(this.chkMeterRegistration);
            this.Controls.Add(this.chkPF_A);
            this.Controls.Add(this.chkPF_B);
            this.Controls.Add(this.chkPF_C);
            this.Controls.Add(this.chkPF_N);
            this.Controls.Add(this.chkPF_S);
            this.Controls.Add(this.chkPI_A);
            this.Controls.Add(this.chkPI_B);
            this.Controls.Add(this.chkPI_C);
            this.Controls.Add(this.chkPI_N);
            this.Controls.Add(this.chkPI_S);
            this.Controls.Add(this.chkPV_A);
            this.Controls.Add(this.chkPV_B);
            this.Controls.Add(this.chkPV_C);
            this.Controls.Add(this.chkPV_N);
            this.Controls.Add(this.chkPV_S);
            this.Controls.Add(this.chkSI_A);
            this.Controls.Add(this.chkSI_B);
            this.Controls.Add(this.chkSI_C);
            this.Controls.Add(this.chkSI_N);
            this.Controls.Add(this.chkSI_S);
            this.Controls.Add(this.chkSITHD_A);
            this.Controls.Add(this.chkSITHD_B);
            this.Controls.Add(this.chkSITHD_C);
            this.Controls.Add(this.chkSITHD_N);
            this.Controls.Add(this.chkSITHD_S);
            this.Controls.Add(this.chkSV_A);
            this.Controls.Add(this.chkSV_B);
            this.Controls.Add(this.chkSV_C);
            this.Controls.Add(this.chkSV_N);
            this.Controls.Add(this.chkSV_S);
            this.Controls.Add(this.chkSVTHD_A);
            this.Controls.Add(this.chkSVTHD_B);
            this.Controls.Add(this.chkSVTHD_C);
            this.Controls.Add(this.chkSVTHD_N);
            this.Controls.Add(this.chkSVTHD_S);
            this.Controls.Add(this.chkVA_A);
            this.Controls.Add(this.chkVA_B);
            this.Controls.Add(this.chkVA_C);
            this.Controls.Add(this.chkVA_N);
            this.Controls.Add(this.chkVA_S);
            this.Controls.Add(this.chkVAR_A);
            this.Controls.Add(this.chkVAR_B);
            this.Controls.Add(this.chkVAR_C);
            this.Controls.Add(this.chkVAR_N);
            this.Controls.Add(this.chkVAR_S);
            this.Controls.Add(this.chkW_A);
            this.Controls.Add(this.chkW_B);
            this.Controls.Add(this.chkW_C);
            this.Controls.Add(this.chkW_N);
            this.Controls.Add(this.chkW_S);
            this.Controls.Add(this.lblFreq);
            this.Controls.Add(this.lblNeutral);
            this.Controls.Add(this.lblPf);
            this.Controls.Add(this.lblPhaseA);
            this.Controls.Add(this.lblPhaseB);
            this.Controls.Add(this.lblPhaseC);
            this.Controls.Add(this.lblPrimaryCurrent);
            this.Controls.Add(this.lblPrimaryVoltage);
            this.Controls.Add(this.lblSecondaryCurrent);
            this.Controls.Add(this.lblSecondaryCurrentThd);
            this.Controls.Add(this.lblSecondaryVoltage);
            this.Controls.Add(this.lblSecondaryVoltageThd);
            this.Controls.Add(this.lblSys);
            this.Controls.Add(this.lblVa);
            this.Controls.Add(this.lblVar);
            this.Controls.Add(this.lblWatts);
            this.Name = "DataTrendSignalSelector";
            this.Size = new System.Drawing.Size(407, 360);
            this.ResumeLayout(false);

        }
        #endregion

        #region Properties

        /// <summary>
        /// Lists the checked boxes in m_signalList order, which is the same order used for trace
        /// colours. The capacity passed in is the current cap. Every id must have an entry in
        /// m_translatedMeasurementNameDict, or the lookup throws.
        /// </summary>
        public SelectedSignalList SelectedSignals
        {
            get
            {
                SelectedSignalList result = new SelectedSignalList(this.m_maxSelectedSignals);
                foreach (CheckBox chk in this.m_signalList)
                {
                    if (chk.Checked)
                    {
                        TagInfo tag = chk.Tag as TagInfo;
                        // Every box in m_signalList already holds a TagInfo from AddSignal, so
                        // this test filters none of them out.
                        if (tag != null)
                        {
                            var id = tag.MeasurementId;
                            // The list is keyed by id, and each value is the full translated name,
                            // not the shortened row heading that BaseName gives.
                            result[id] = this.m_translatedMeasurementNameDict[id];
                        }
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Setting the cap rebuilds TraceColors with one colour per slot, then re-runs the cap
        /// pass. For example, lowering the cap from 6 to 4 unchecks the 5th and 6th checked boxes.
        /// </summary>
        public int MaxSelectedSignals
        {
            get
            {
                return m_maxSelectedSignals;
            }
            set
            {
                // There is no range check. A value of 0 gives an empty palette, and the cap pass
                // then unchecks and disables every box, because a count of 0 is neither above 1
                // nor below 0. A negative value throws when GetTraceColors allocates its array.
                m_maxSelectedSignals = value;
                TraceColors = GetTraceColors(m_maxSelectedSignals);
                // Raising the cap never re-checks boxes that were cleared. It only lets more
                // unchecked boxes become enabled.
                checkbox_CheckStateChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// Builds a string of the form "MeasurementsAvailable=00,1A; MeasurementsSelected=1A". Each
        /// entry is the measurement id in upper-case hex with at least two digits, so id 26 becomes
        /// "1A". Every box in m_signalList has a TagInfo, because AddSignal sets one before adding
        /// it.
        /// </summary>
        public string StatusString
        {
            get
            {
                // Availability comes from each box's TagInfo, not from Visible, and entries follow
                // m_signalList order.
                List<string> available = new List<string>(this.m_signalList.Count);
                List<string> selected = new List<string>(this.m_maxSelectedSignals);
                foreach (CheckBox chk in this.m_signalList)
                {
                    TagInfo tag = chk.Tag as TagInfo;
                    // The cast gives the enum's integer value. X2 pads to two digits but allows
                    // more, so 300 becomes "12C".
                    string baseName = ((int)tag.MeasurementId).ToString("X2");
                    if (tag.Available) available.Add(baseName);
                    if (chk.Checked) selected.Add(baseName);
                }
                // With nothing available and nothing selected, the result is
                // "MeasurementsAvailable=; MeasurementsSelected=", which the setter reads back as
                // two empty lists.
                string result = String.Format("{0}={1}; {2}={3}", 
                                              AVAILABLE, String.Join(",", available.ToArray()),
                                              SELECTED, String.Join(",", selected.ToArray()));
                return result;
            }
            // Restores the availability and selection from a string in the format produced by the
            // getter. The m_updatingCheckBoxes flag suppresses the check handler while the boxes
            // change, so the cap pass and recolouring do not run during the restore. A list name
            // that is absent restores as an empty list, so every box becomes unavailable or
            // unchecked.
            set
            {
                // Stays true unless one of the caught parse exceptions is thrown.
                bool ok = true;
                try
                {
                    this.m_updatingCheckBoxes = true;
                    // Both lists are decoded before any box is touched, so a parse failure leaves
                    // every box as it was until the reset further down.
                    TestConst.MeasurementId[] measurementsAvailable = DecodeMeasurements(AVAILABLE, value);
                    List<TestConst.MeasurementId> measurementsAvailableList = new List<TestConst.MeasurementId>(measurementsAvailable);
                    TestConst.MeasurementId[] measurementsSelected = DecodeMeasurements(SELECTED, value);
                    List<TestConst.MeasurementId> measurementsSelectedList = new List<TestConst.MeasurementId>(measurementsSelected);
                    foreach (CheckBox chk in this.m_signalList)
                    {
                        TagInfo tag = chk.Tag as TagInfo;
                        // Ids in the string that match no registered box are ignored, because only
                        // the boxes' own ids are looked up.
                        tag.Available = measurementsAvailableList.Contains(tag.MeasurementId);
                        chk.Visible = tag.Available;

                        // A box can be checked here while unavailable or past the cap, and the
                        // final cap pass then clears it. For example, if seven available boxes are
                        // selected under a cap of six, the first six in list order stay checked.
                        chk.Checked = measurementsSelectedList.Contains(tag.MeasurementId);
                    }
                }
                catch (IndexOutOfRangeException)
                {
                    // IndexOutOfRangeException comes from a matching segment with no '='.
                    // FormatException comes from an entry that is not hex, and OverflowException
                    // from an entry too large for 16 bits.
                    ok = false;
                }
                catch (FormatException)
                {
                    ok = false;
                }
                catch (ArgumentException)
                {
                    // Exceptions of other types are not caught. The finally block still clears
                    // m_updatingCheckBoxes before they leave the setter.
                    ok = false;
                }
                catch (OverflowException)
                {
                    ok = false;
                }
                finally
                {
                    // Cleared before the cap pass below, so that pass is not suppressed.
                    this.m_updatingCheckBoxes = false;
                }
                // If parsing fails, every box is shown and unchecked.
                if (!ok)
                {
                    foreach (CheckBox chk in this.m_signalList)
                    {
                        TagInfo tag = chk.Tag as TagInfo;
                        if (tag != null)
                        {
                            tag.Available = true;
                        }
                        chk.Visible = true;
                        chk.Checked = false;
                    }
                }
                // Runs once the flag is clear. It trims the restored selection to the available
                // boxes and to the cap, then sets enable states and colours. Null EventArgs does
                // no harm because the handler reads neither argument.
                this.checkbox_CheckStateChanged(this, null);
            }
        }
        #endregion

        #region Internal Methods

        /// <summary>
        /// Lays out the grid, then places chkMeterRegistration 2 pixels below the lowest live
        /// control. It is aligned with the leftmost live check box.
        /// </summary>
        public void AdjustLayout()
        {
            //---------------------------------------------------------------------------
            // Align all the UI elements in a grid and adjust the control size
            // to encompass the grid
            //---------------------------------------------------------------------------
            Control[][] controlsByArray =
                {
                    new Control[] { null,       this.lblPhaseA,   this.lblPhaseB,   this.lblPhaseC,   this.lblNeutral,  this.lblSys    },
                    new Control[] { this.lblPrimaryVoltage,    this.chkPV_A,     this.chkPV_B,     this.chkPV_C,     this.chkPV_N,    this.chkPV_S      },
                    new Control[] { this.lblSecondaryVoltage,  this.chkSV_A,     this.chkSV_B,     this.chkSV_C,     this.chkSV_N,    this.chkSV_S      },
                    new Control[] { this.lblPrimaryCurrent,    this.chkPI_A,     this.chkPI_B,     this.chkPI_C,     this.chkPI_N,    this.chkPI_S      },
                    new Control[] { this.lblSecondaryCurrent,  this.chkSI_A,     this.chkSI_B,     this.chkSI_C,     this.chkSI_N,    this.chkSI_S      },
                    new Control[] { this.lblWatts,             this.chkW_A,      this.chkW_B,      this.chkW_C,      this.chkW_N,     this.chkW_S       },
                    new Control[] { this.lblVa,                this.chkVA_A,     this.chkVA_B,     this.chkVA_C,     this.chkVA_N,    this.chkVA_S      },
                    new Control[] { this.lblVar,               this.chkVAR_A,    this.chkVAR_B,    this.chkVAR_C,    this.chkVAR_N,   this.chkVAR_S     },
                    new Control[] { this.lblPf,                this.chkPF_A,     this.chkPF_B,     this.chkPF_C,     this.chkPF_N,    this.chkPF_S      },
                    new Control[] { this.lblSecondaryVoltageThd,  this.chkSVTHD_A,   this.chkSVTHD_B,   this.chkSVTHD_C,   this.chkSVTHD_N,  this.chkSVTHD_S    },
                    new Control[] { this.lblSecondaryCurrentThd,  this.chkSITHD_A,   this.chkSITHD_B,   this.chkSITHD_C,   this.chkSITHD_N,  this.chkSITHD_S    },
                    new Control[] { this.lblFreq,               this.chkFrequency_A,      this.chkFrequency_B,      this.chkFrequency_C,      this.chkFrequency_N,     this.chkFrequency_S       },
                };
            // AlignMatrix also sets Visible on every non-null grid cell, so dead controls are
            // hidden before the extents are measured.
            this.AlignMatrix(controlsByArray, HORIZONTAL_SPACING, VERTICAL_SPACING);

            //---------------------------------------------------------------------------
            // Adjust the control size to encompass the grid
            //---------------------------------------------------------------------------
            MinMaxKeeper<int> heightMinMax = new MinMaxKeeper<int>(), widthMinMax = new MinMaxKeeper<int>();
            // Only check boxes lower minLeft, so chkMeterRegistration lines up with the first
            // phase column rather than with the row headings.
            int minLeft = int.MaxValue;
            foreach (Control[] row in controlsByArray)
            {
                foreach (Control ctl in row)
                {
                    // Dead controls are hidden and were never placed by AlignMatrix, so their
                    // stale positions must not count toward the extents.
                    if (!IsLive(ctl))
                    {
                        continue;
                    }
                    int left = ctl.Left;
                    widthMinMax.Record(new int[] { left, ctl.Right });
                    heightMinMax.Record(new int[] { ctl.Top, ctl.Bottom });
                    if (ctl is CheckBox)
                    {
                        minLeft = Math.Min(left, minLeft);
                    }
                }
            }
            // chkMeterRegistration is not in the grid, so it can only be placed once the grid's
            // bottom edge is known.
            int meterRegistrationTop = heightMinMax.Max + 2;
            this.chkMeterRegistration.Location = new Point(minLeft, meterRegistrationTop);
            widthMinMax.Record(new int[] { minLeft, this.chkMeterRegistration.Right });
            heightMinMax.Record(new int[] { meterRegistrationTop, this.chkMeterRegistration.Bottom });
            // Adding the minimum edge back gives a right margin equal to the left one. For
            // example, edges from 1 to 360 give a width of 361.
            int width = widthMinMax.Max + widthMinMax.Min; // add back in left margin
            // With the header row placed at top 1 by AlignMatrix, Min is 1 here, so the height is
            // the lowest bottom edge plus 1.
            int height = heightMinMax.Max + heightMinMax.Min; // add back in top margin
            // The size only ever grows here; it is never made smaller than the current size.
            this.Size = new Size(Math.Max(this.Width, width), Math.Max(this.Height, height));
        }

        /// <summary>
        /// Works out which measurements the service type st supports, then shows only those boxes.
        /// Per-phase ids are built as the phase-A id plus a phase offset. The MeasurementId enum
        /// must therefore keep each family's A, B, C and N values at consecutive offsets from its
        /// phase-A value.
        /// </summary>
        public void SetAvailability(ServiceType st)
        {
            // The ADB table is consulted only for the PV, PI, SV and SI families. The power
            // families ask the service type directly.
            AdbTable adb = st.AdbTable;
            // Holds a yes or no for each id considered. The final loop reads it for every
            // registered box.
            Dictionary<TestConst.MeasurementId, bool> available = new Dictionary<TestConst.MeasurementId, bool>(50);
            // Number of supported phases per family, keyed by the family's phase-A id. It decides
            // the SYS entries further down.
            Dictionary<TestConst.MeasurementId, int> counts = new Dictionary<TestConst.MeasurementId, int>();
            TestConst.MeasurementId baseIdPV = TestConst.MeasurementId.PV_A,
                baseIdPI = TestConst.MeasurementId.PI_A,
                baseIdSV = TestConst.MeasurementId.SV_A,
                baseIdSI = TestConst.MeasurementId.SI_A,
                baseIdW = TestConst.MeasurementId.W_A, 
                baseIdVA = TestConst.MeasurementId.VA_A, 
                baseIdVAR = TestConst.MeasurementId.VAR_A,
                baseIdPF = TestConst.MeasurementId.PF_A,
                baseIdFreq = TestConst.MeasurementId.FREQUENCY_A;
            Dictionary<string, TestConst.MeasurementId> otherSignals = new Dictionary<string, TestConst.MeasurementId>();
            otherSignals["PV"] = baseIdPV;
            otherSignals["PI"] = baseIdPI;
            otherSignals["SV"] = baseIdSV;
            otherSignals["SI"] = baseIdSI;
            foreach (var kvp in otherSignals)
            {
                int count = 0;
                string baseName = kvp.Key;
                TestConst.MeasurementId baseId = kvp.Value;
                // Voltage and current availability comes from the ADB table for each phase,
                // including neutral. The first two letters of the key are passed as separate
                // characters.
                foreach (char phase in "abcn")
                {
                    int phaseIndex = TestConst.GetPhaseIndex(phase);
                    TestConst.MeasurementId id = (TestConst.MeasurementId)((int)baseId + phaseIndex);
                    // For the key "SV" and phase 'b', this passes 'S', 'V' and 'b'. A null result
                    // means the table has no matching measurement, so that phase is unsupported.
                    InputLabel label = adb.FindMatchingBaseMeasurement(baseName[0], baseName[1], phase);
                    bool supported = label != null;
                    available[id] = supported;
                    if (supported)
                    {
                        count++;
                    }
                }
                // Neutral counts toward this total, so a family found only on neutral still has
                // its SYS entry set true.
                counts[baseId] = count;
            }
            Dictionary<string, TestConst.MeasurementId> powerSignals = new Dictionary<string, TestConst.MeasurementId>();
            powerSignals["W"] = baseIdW;
            powerSignals["VA"] = baseIdVA;
            powerSignals["VAR"] = baseIdVAR;
            powerSignals["PF"] = baseIdPF;
            foreach (var kvp in powerSignals)
            {
                int count = 0;
                TestConst.MeasurementId baseId = kvp.Value;
                // Power quantities have no neutral, so only phases a, b and c are checked. Their
                // availability comes from the service type, not the ADB table.
                foreach (char phase in "abc")
                {
                    int phaseIndex = TestConst.GetPhaseIndex(phase);
                    // The answer depends only on the phase, so W, VA, VAR and PF always end up
                    // with the same per-phase availability and the same SYS availability.
                    bool supported = st.PowerPairsMeasurePhase(phase);
                    TestConst.MeasurementId id = (TestConst.MeasurementId)((int)baseId + phaseIndex);
                    available[id] = supported;
                    if (supported)
                    {
                        count++;
                    }
                }
                counts[baseId] = count;
            }
            // A system value is offered when at least one phase of that family is supported. For
            // example, if only SV_A is supported, SV_SYS is still offered.
            available[TestConst.MeasurementId.PV_SYS] = counts[baseIdPV] > 0;
            // The PV, PI, SV and SI system boxes are disabled and never registered, so these four
            // entries switch no box on or off. The PV and SV entries still feed FREQUENCY_SYS
            // below.
            available[TestConst.MeasurementId.PI_SYS] = counts[baseIdPI] > 0;
            available[TestConst.MeasurementId.SV_SYS] = counts[baseIdSV] > 0;
            available[TestConst.MeasurementId.SI_SYS] = counts[baseIdSI] > 0;
            available[TestConst.MeasurementId.W_SYS] = counts[baseIdW] > 0;
            available[TestConst.MeasurementId.VA_SYS] = counts[baseIdVA] > 0;
            available[TestConst.MeasurementId.VAR_SYS] = counts[baseIdVAR] > 0;
            available[TestConst.MeasurementId.PF_SYS] = counts[baseIdPF] > 0;
            // Each per-phase THD follows the voltage or current of the same phase.
            available[TestConst.MeasurementId.SVTHD_A] = available[TestConst.MeasurementId.SV_A];
            available[TestConst.MeasurementId.SVTHD_B] = available[TestConst.MeasurementId.SV_B];
            available[TestConst.MeasurementId.SVTHD_C] = available[TestConst.MeasurementId.SV_C];
            available[TestConst.MeasurementId.SVTHD_SYS] = true; // Always supported
            available[TestConst.MeasurementId.SITHD_A] = available[TestConst.MeasurementId.SI_A];
            available[TestConst.MeasurementId.SITHD_B] = available[TestConst.MeasurementId.SI_B];
            available[TestConst.MeasurementId.SITHD_C] = available[TestConst.MeasurementId.SI_C];
            available[TestConst.MeasurementId.SITHD_SYS] = true; // Always supported
            // This covers offsets 0 to 3, so neutral is included. Frequency on a phase is offered
            // if either secondary or primary voltage exists on that phase.
            for (int phaseIndex = 0; phaseIndex < 4; phaseIndex++)
            {
                TestConst.MeasurementId voltageId = (TestConst.MeasurementId)((int)baseIdSV + phaseIndex);
                TestConst.MeasurementId voltageAlternateId = (TestConst.MeasurementId)((int)baseIdPV + phaseIndex);
                TestConst.MeasurementId frequencyId = (TestConst.MeasurementId)((int)baseIdFreq + phaseIndex);
                available[frequencyId] = available[voltageId] || available[voltageAlternateId];
            }
            available[TestConst.MeasurementId.FREQUENCY_SYS] = available[TestConst.MeasurementId.SV_SYS] || available[TestConst.MeasurementId.PV_SYS];
            available[TestConst.MeasurementId.FPGA_CLOCK_TIME] = true;
            // The meter registration box is offered for every service type.
            available[TestConst.MeasurementId.METER_REGISTRATION] = true;

            // Hidden boxes stay in m_signalList and keep their place in the order. Only their
            // TagInfo and Visible change.
            foreach (CheckBox chk in this.m_signalList)
            {
                TagInfo tag = chk.Tag as TagInfo;
                if (tag != null)
                {
                    bool isAvailable = true;
                    // For an id missing from the dictionary, TryGetValue sets isAvailable to false
                    // and overwrites the initial true. Such boxes are hidden.
                    available.TryGetValue(tag.MeasurementId, out isAvailable);
                    tag.Available = isAvailable;
                    chk.Visible = isAvailable;
                }
            }
            // Re-runs the cap pass so that boxes now unavailable are unchecked and the enable
            // states are recomputed.
            this.checkbox_CheckStateChanged(this, null);
        }
        
        /// <summary>
        /// Cycles through 12 fixed colours. For example, count 14 gives indexes 12 and 13 the
        /// colours Red and Goldenrod again. A count of 0 gives an empty array, and a negative count
        /// throws.
        /// </summary>
        public static Color[] GetTraceColors(int count)
        {
            Color[] unrepeated = {  
                      Color.Red,       Color.Goldenrod,     Color.Blue,  Color.Green,  Color.Purple,  Color.Orange,  
                Color.DarkRed,   Color.DarkGoldenrod,    Color.DarkBlue,  Color.DarkGreen, Color.DarkMagenta, Color.DarkOrange,
            };
            int unrepeatedCount = unrepeated.GetLength(0);
            // count is normally the cap, so each allowed selection gets one colour, with no
            // repeats for caps up to 12.
            Color[] result = new Color[count];
            for (int i = 0; i < count; i++)
            {
                result[i] = unrepeated[i % unrepeatedCount];
            }
            return result;
        }

        /// <summary>
        /// Only the registered signal boxes are passed to SetEnhancedControlHandlers. The focus
        /// handlers repaint the boxes so the focused one is drawn black.
        /// </summary>
        public void ReplaceHandlers(FullScreenForm form)
        {
            // Holds just the registered boxes for the form. Labels and unregistered boxes are left
            // out.
            Control.ControlCollection keepers = new Control.ControlCollection(this);
            //---------------------------------------------------------------------------
            // Replace all button handlers with our custom handlers
            //---------------------------------------------------------------------------
            foreach (CheckBox chk in this.m_signalList)
            {
                keepers.Add(chk);
                // These subscriptions are not preceded by removals, so each call to
                // ReplaceHandlers adds one more handler to every box.
                chk.GotFocus += this.chk_GotFocus;
                chk.LostFocus += this.chk_LostFocus;
                chk.KeyDown += this.chk_KeyDown;
            }
            form.SetEnhancedControlHandlers(keepers, false);
        }
        #endregion

        #region Private Methods

        private void chk_GotFocus(object sender, EventArgs e)
        {
            // By the time GotFocus is raised, Focused is already true, so the recolour paints this
            // box black.
            this.UpdateCheckBoxBackgrounds();
        }

        /// <summary>
        /// The box can lose the focus after the selector is disposed, when the next form takes
        /// it; there is nothing left to recolour then.
        /// </summary>
        private void chk_LostFocus(object sender, EventArgs e)
        {
            if (!this.m_disposed)
            {
                this.UpdateCheckBoxBackgrounds();
            }
        }

        /// <summary>
        /// Toggling Checked here raises CheckStateChanged synchronously, so the cap and colours are
        /// updated before this method returns.
        /// </summary>
        private void chk_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the key held in Constants.EDIT_KEY toggles the box, and other keys are left
            // alone.
            if (e.KeyCode == Constants.EDIT_KEY)
            {
                CheckBox chk = sender as CheckBox;
                if (chk != null)
                {
                    // Unchecked boxes are disabled while the count is at the cap, so a toggle that
                    // checks a box normally stays within it. Any excess would be cleared by the
                    // cap pass at once.
                    chk.Checked = !chk.Checked;
                    // Checked changed event executes here
                }
            }
        }

        /// <summary>
        /// Returns the ids listed in the first ';'-separated segment whose trimmed text starts with
        /// desiredSegment, ignoring case. The two list names do not share a prefix, so neither can
        /// match the other's segment. Spaces inside the list are removed before the hex parse.
        /// </summary>
        private static TestConst.MeasurementId[] DecodeMeasurements(string desiredSegment, string statusString)
        {
            // For example, with desiredSegment "MeasurementsSelected" and
            // "MeasurementsAvailable=00,1A; MeasurementsSelected=1A", the second segment matches
            // after TrimStart, its list is "1A", and the result is one id with value 26.
            string[] segments = statusString.Split(';');
            foreach (string segment in segments)
            {
                if (segment.TrimStart().StartsWith(desiredSegment, StringComparison.CurrentCultureIgnoreCase))
                {
                    // Only the text between the first and second '=' is used. A segment with no
                    // '=' throws IndexOutOfRangeException, which the StatusString setter catches.
                    string csvString = segment.Split('=')[1].Replace(" ", "");
                    // RemoveEmptyEntries turns an empty list or trailing commas into no entries
                    // rather than parse errors.
                    string[] numericIds = csvString.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                    int count = numericIds.GetLength(0);
                    TestConst.MeasurementId[] result = new TestConst.MeasurementId[count];
                    for (int i = 0; i < count; i++)
                    {
                        // Parses base 16 into a 16-bit value, so more than four hex digits throws
                        // OverflowException. The value is cast to the enum as is, and one that
                        // matches no box is ignored by the setter.
                        result[i] = (TestConst.MeasurementId)Convert.ToInt16(numericIds[i], 16);
                    }
                    return result;
                }
            }
            // A missing segment yields an empty array rather than an error, so the setter treats
            // that list as empty.
            return new TestConst.MeasurementId[0];
        }

        /// <summary>
        /// Drops the last character of the translated name. For example, a 4-character name keeps
        /// its first 3 characters. An empty name throws.
        /// </summary>
        private string BaseName(TestConst.MeasurementId id)
        {
            string name = this.m_translatedMeasurementNameDict[id];
            // A missing id throws from the dictionary indexer before Substring runs.
            return name.Substring(0, name.Length - 1);
        }

        /// <summary>
        /// Shows only live controls and hides the rest. Each column takes the width of its widest
        /// live control and each row the height of its tallest. A column or row with no live
        /// controls gets zero size and takes no space, which removes the spacing too. This is how
        /// the N column disappears.
        /// </summary>
        private void AlignMatrix(Control[][] matrix, int horizontalSpacing, int verticalSpacing)
        {
            Size defaultSize = new Size(this.chkPV_A.Width, 0);
            // Labels are auto-sized before the widths are measured, so the measured widths match
            // their text.
            foreach (Control ctl in this.Controls)
            {
                Label label = ctl as Label;
                if (label != null)
                {
                    Drawing.AutoSizeSingleLine(label, defaultSize);
                }
            }
            // With the matrix from AdjustLayout, this finds 6 columns and 12 rows.
            int maxColumns = 0, maxRows = 0;
            foreach (Control[] row0 in matrix)
            {
                maxColumns = Math.Max(maxColumns, row0.GetLength(0));
                maxRows++;
            }
            int column;
            bool ok;
            int maxHeight;
            int maxWidth;
            int top;
            int left;
            int row;
            int[] maxWidths = new int[maxColumns];
            int[] maxHeights = new int[maxRows];
            //---------------------------------------------------------------------------
            // Calculate column widths and row heights
            //---------------------------------------------------------------------------
            row = 0;
            foreach (Control[] controlsByRow in matrix)
            {
                column = 0;
                foreach (Control ctl in controlsByRow)
                {
                    // The null top-left cell still advances the column counter, so the header
                    // labels stay above their own columns.
                    if (ctl != null)
                    {
                        ok = this.IsLive(ctl);
                        ctl.Visible = ok;
                        if (ok)
                        {
                            maxWidths[column] = Math.Max(maxWidths[column], ctl.Width);
                            maxHeights[row] = Math.Max(maxHeights[row], ctl.Height);
                        }
                    }
                    column++;
                }
                row++;
            }

            //---------------------------------------------------------------------------
            // Position all matrix members
            //---------------------------------------------------------------------------
            int iSignalRow = 0;
            // Placement starts 1 pixel in from each edge. For instance, if column 0 is 89 wide,
            // column 1 starts at 1 + 89 + 4 = 94.
            top = 1;
            foreach (Control[] row1 in matrix)
            {
                maxHeight = maxHeights[iSignalRow];
                left = 1;
                int iSignalColumn = 0;
                foreach (Control ctl in row1)
                {
                    maxWidth = maxWidths[iSignalColumn];
                    if (this.IsLive(ctl))
                    {
                        ctl.Location = new Point(left, top);
                        // InitializeComponent right-aligns the row headings, so widening them
                        // keeps their text against the boxes.
                        if (iSignalColumn == 0 && ctl is Label)
                        {
                            //---------------------------------------------------------------------------
                            // Make label column all the width of the longest label in the column.
                            // This prevents labels from getting cut off with elipses.
                            //---------------------------------------------------------------------------
                            ctl.Width = maxWidth;
                        }
                    }
                    if (maxWidth != 0)
                    {
                        left += maxWidth + horizontalSpacing;
                    }
                    iSignalColumn++;
                }
                // Row 0 holds the column headings, so the first box row starts below them.
                if (maxHeight != 0)
                {
                    top += maxHeight + verticalSpacing;
                }
                iSignalRow++;
            }
        }

        /// <summary>
        /// A control is live when it has any Tag. The Tag is either the constructor's marker or a
        /// TagInfo.
        /// </summary>
        private bool IsLive(Control ctl)
        {
            return ctl != null && ctl.Tag != null;
        }

        /// <summary>
        /// Only live boxes are registered, so their order here sets the list order used for the
        /// cap, colours and status strings. Removing the handler before adding it stops a second
        /// call from subscribing twice. Adding an id a second time throws from Dictionary.Add.
        /// </summary>
        private void AddSignal(CheckBox chk, TestConst.MeasurementId id)
        {
            if (IsLive(chk))
            {
                // The TagInfo replaces the constructor's marker, so the box stays live. Its
                // Available stays false until SetAvailability or the StatusString setter sets it.
                chk.Tag = new TagInfo(id);
                this.m_signalList.Add(chk);
                this.m_signalDict.Add(id, chk);
                chk.CheckStateChanged -= this.checkbox_CheckStateChanged;
                chk.CheckStateChanged += this.checkbox_CheckStateChanged;
                //---------------------------------------------------------------------------
                // Resize check boxes to fit the text
                //---------------------------------------------------------------------------
                Drawing.AutoSizeCheckBox(chk);
            }
        }

        /// <summary>
        /// Gives the k-th checked box in m_signalList order the colour TraceColors[k].
        /// SelectedSignals walks the same list in the same order, so each box colour matches its
        /// position in the selection. A focused box is drawn black, but if it is checked it still
        /// uses up its colour index, so the boxes after it keep their colours.
        /// </summary>
        private void UpdateCheckBoxBackgrounds()
        {
            int checkedIndex = 0;
            // Despite its name, this is the palette length, which equals the cap. The cap pass
            // keeps no more checked boxes than that, so the modulo normally leaves checkedIndex
            // unchanged. For example, with a cap of 6, the third checked box gets TraceColors[2],
            // which is Blue.
            int checkedCount = TraceColors.GetLength(0);
            foreach (CheckBox chk in this.m_signalList)
            {
                bool ok = chk.Checked;
                bool focused = chk.Focused;
                Color color;
                if (focused)
                {
                    color = Color.Black;
                }
                else if (ok)
                {
                    // The modulo covers a TraceColors array shorter than the number of checked
                    // boxes. If TraceColors is empty and a box is checked, this divides by zero.
                    color = TraceColors[checkedIndex % checkedCount];
                }
                else
                {
                    // Unchecked, unfocused boxes take the selector's own BackColor and so show no
                    // trace colour.
                    color = this.BackColor;
                }
                // Comparing first avoids a Refresh for boxes whose colour has not changed. This
                // method runs after every check change and every focus change.
                if (chk.BackColor != color)
                {
                    chk.BackColor = color;
                    // This redraw is needed so the new back colour shows at once instead of the
                    // tray colour.
                    chk.Refresh(); //must refresh to avoid use of tray color
                }
                if (ok)
                {
                    checkedIndex++;
                }
            }
        }

        /// <summary>
        /// Enforces the selection rules after any check change. It keeps the first
        /// m_maxSelectedSignals checked, available boxes in m_signalList order and unchecks the
        /// rest. Then it sets which boxes may be toggled and recolours them. The
        /// m_updatingCheckBoxes flag is needed because unchecking a box raises CheckStateChanged
        /// again, and without the flag this handler would re-enter itself.
        /// </summary>
        private void checkbox_CheckStateChanged(object sender, EventArgs e)
        {
            // A nested call returns at once. The StatusString setter also sets this flag to hold
            // the pass off while it restores the boxes.
            if (!this.m_updatingCheckBoxes)
            {
                try
                {
                    this.m_updatingCheckBoxes = true;
                    int count = 0;
                    foreach (CheckBox chk in this.m_signalList)
                    {
                        if (chk.Checked)
                        {
                            // The cast relies on every box in m_signalList holding a TagInfo,
                            // which AddSignal ensures.
                            bool available = ((TagInfo)chk.Tag).Available;
                            // A box past the cap is unchecked, not skipped. For example, with a
                            // cap of 6 and 7 boxes checked, the 7th in list order is cleared.
                            if (!available || count == this.m_maxSelectedSignals)
                            {
                                chk.Checked = false;
                            }
                            else
                            {
                                count++;
                            }
                        }
                    }
                    // Despite the name, this is true only when two or more boxes are checked. A
                    // checked box stays enabled only then, so the last remaining selection cannot
                    // be unchecked.
                    bool atLeastOne = count > 1;
                    // At the cap, every unchecked box is disabled, so no more can be added. For
                    // example, with a cap of 6 and 6 boxes checked, the checked ones stay enabled
                    // and the rest are disabled. With only one box checked, that box is disabled
                    // and the unchecked ones stay enabled.
                    bool notAtMaximum = count < this.m_maxSelectedSignals;
                    foreach (CheckBox chk in this.m_signalList)
                    {
                        bool available = ((TagInfo)chk.Tag).Available;
                        bool checkedState = chk.Checked;
                        // This reads as (available && checked) ? atLeastOne : notAtMaximum.
                        // Unchecked boxes can be toggled only while the count is below the cap.
                        bool ok = available && checkedState ? atLeastOne : notAtMaximum;
                        if (ok != chk.Enabled)
                        {
                            chk.Enabled = ok;
                        }
                    }
                    // Colours are assigned after the trim, so the colour indexes match the
                    // selection that survived.
                    this.UpdateCheckBoxBackgrounds();
                }
                finally
                {
                    this.m_updatingCheckBoxes = false;
                }
            }
        }

        #endregion

        #region Overrides

        /// <summary>
        /// The m_disposed flag makes repeated calls do nothing. The finally block makes sure
        /// base.Dispose runs even if the clean-up here throws.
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
                        // Once these fields are null, any handler that walks m_signalList would
                        // throw NullReferenceException, which is why chk_LostFocus tests
                        // m_disposed first.
                        this.m_signalList.Clear();
                        this.m_signalList = null;
                        this.m_signalDict.Clear();
                        this.m_signalDict = null;
                        this.m_translatedMeasurementNameDict.Clear();
                        this.m_translatedMeasurementNameDict = null;
                        this.TraceColors = null;
                        // Only the field references are cleared. The controls are still children
                        // of this control, and base.Dispose disposes them.
                        this.chkFrequency_A = null;
                        this.chkFrequency_B = null;
                        this.chkFrequency_C = null;
                        this.chkFrequency_N = null;
                        this.chkFrequency_S = null;
                        this.chkMeterRegistration = null;
                        this.chkPF_A = null;
                        this.chkPF_B = null;
                        this.chkPF_C = null;
                        this.chkPF_N = null;
                        this.chkPF_S = null;
                        this.chkPI_A = null;
                        this.chkPI_B = null;
                        this.chkPI_C = null;
                        this.chkPI_N = null;
                        this.chkPI_S = null;
                        this.chkPV_A = null;
                        this.chkPV_B = null;
                        this.chkPV_C = null;
                        this.chkPV_N = null;
                        this.chkPV_S = null;
                        this.chkSI_A = null;
                        this.chkSI_B = null;
                        this.chkSI_C = null;
                        this.chkSI_N = null;
                        this.chkSI_S = null;
                        this.chkSITHD_A = null;
                        this.chkSITHD_B = null;
                        this.chkSITHD_C = null;
                        this.chkSITHD_N = null;
                        this.chkSITHD_S = null;
                        this.chkSV_A = null;
                        this.chkSV_B = null;
                        this.chkSV_C = null;
                        this.chkSV_N = null;
                        this.chkSV_S = null;
                        this.chkSVTHD_A = null;
                        this.chkSVTHD_B = null;
                        this.chkSVTHD_C = null;
                        this.chkSVTHD_N = null;
                        this.chkSVTHD_S = null;
                        this.chkVA_A = null;
                        this.chkVA_B = null;
                        this.chkVA_C = null;
                        this.chkVA_N = null;
                        this.chkVA_S = null;
                        this.chkVAR_A = null;
                        this.chkVAR_B = null;
                        this.chkVAR_C = null;
                        this.chkVAR_N = null;
                        this.chkVAR_S = null;
                        this.chkW_A = null;
                        this.chkW_B = null;
                        this.chkW_C = null;
                        this.chkW_N = null;
                        this.chkW_S = null;
                        this.lblFreq = null;
                        this.lblNeutral = null;
                        this.lblPf = null;
                        this.lblPhaseA = null;
                        this.lblPhaseB = null;
                        this.lblPhaseC = null;
                        this.lblPrimaryCurrent = null;
                        this.lblPrimaryVoltage = null;
                        this.lblSecondaryCurrent = null;
                        this.lblSecondaryCurrentThd = null;
                        this.lblSecondaryVoltage = null;
                        this.lblSecondaryVoltageThd = null;
                        this.lblSys = null;
                        this.lblVa = null;
                        this.lblVar = null;
                        this.lblWatts = null;
                    }
                    // Set before base.Dispose runs, so focus events raised while the child boxes
                    // are disposed already see it.
                    m_disposed = true;
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
        }
        #endregion

        #region Internal Types
        #region Class TagInfo

        /// <summary>
        /// Stored in each registered box's Tag. Available records what SetAvailability or
        /// StatusString last decided for that box.
        /// </summary>
        internal class TagInfo
        {
            #region Internal Fields

            /// <summary>
            /// Fixed at registration. StatusString writes it as hex, and SetAvailability and the
            /// restore look it up.
            /// </summary>
            internal TestConst.MeasurementId MeasurementId;
            /// <summary>
            /// Starts false, so a box counts as unavailable until SetAvailability or the
            /// StatusString setter has run.
            /// </summary>
            internal bool Available;

            #endregion

            #region Construction and Destruction

            internal TagInfo(TestConst.MeasurementId id)
            {
                this.MeasurementId = id;
            }

            #endregion
        }

        #endregion

        #endregion
        #region Fields

        /// <summary>
        /// Set once Dispose has released the lists. chk_LostFocus tests it before recolouring.
        /// </summary>
        private bool m_disposed;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Holds one colour per selection slot and is rebuilt whenever MaxSelectedSignals is set.
        /// UpdateCheckBoxBackgrounds indexes it by each box's position in the selection.
        /// </summary>
        private Color[] TraceColors;
        /// <summary>
        /// The cap. The cap pass reads it, and SelectedSignals and StatusString use it as a list
        /// capacity.
        /// </summary>
        private int m_maxSelectedSignals;
        /// <summary>
        /// Guards the cap pass against re-entry and holds it off during a StatusString restore.
        /// </summary>
        private bool m_updatingCheckBoxes = false;
        private CheckBox chkFrequency_A;
        private CheckBox chkFrequency_B;
        private CheckBox chkFrequency_C;
        private CheckBox chkFrequency_N;
        private CheckBox chkFrequency_S;
        private CheckBox chkMeterRegistration;
        private CheckBox chkPF_A;
        private CheckBox chkPF_B;
        private CheckBox chkPF_C;
        private CheckBox chkPF_N;
        private CheckBox chkPF_S;
        private CheckBox chkPI_A;
        private CheckBox chkPI_B;
        private CheckBox chkPI_C;
        private CheckBox chkPI_N;
        private CheckBox chkPI_S;
        private CheckBox chkPV_A;
        private CheckBox chkPV_B;
        private CheckBox chkPV_C;
        private CheckBox chkPV_N;
        private CheckBox chkPV_S;
        private CheckBox chkSI_A;
        private CheckBox chkSI_B;
        private CheckBox chkSI_C;
        private CheckBox chkSI_N;
        private CheckBox chkSI_S;
        private CheckBox chkSITHD_A;
        private CheckBox chkSITHD_B;
        private CheckBox chkSITHD_C;
        private CheckBox chkSITHD_N;
        private CheckBox chkSITHD_S;
        private CheckBox chkSV_A;
        private CheckBox chkSV_B;
        private CheckBox chkSV_C;
        private CheckBox chkSV_N;
        private CheckBox chkSV_S;
        private CheckBox chkSVTHD_A;
        private CheckBox chkSVTHD_B;
        private CheckBox chkSVTHD_C;
        private CheckBox chkSVTHD_N;
        private CheckBox chkSVTHD_S;
        private CheckBox chkVA_A;
        private CheckBox chkVA_B;
        private CheckBox chkVA_C;
        private CheckBox chkVA_N;
        private CheckBox chkVA_S;
        private CheckBox chkVAR_A;
        private CheckBox chkVAR_B;
        private CheckBox chkVAR_C;
        private CheckBox chkVAR_N;
        private CheckBox chkVAR_S;
        private CheckBox chkW_A;
        private CheckBox chkW_B;
        private CheckBox chkW_C;
        private CheckBox chkW_N;
        private CheckBox chkW_S;
        /// <summary>
        /// The constructor overwrites the row headings with translated names, and the phase,
        /// neutral and system headings with text from Strings.
        /// </summary>
        private Label lblFreq;
        private Label lblNeutral;
        private Label lblPf;
        private Label lblPhaseA;
        private Label lblPhaseB;
        private Label lblPhaseC;
        private Label lblPrimaryCurrent;
        private Label lblPrimaryVoltage;
        private Label lblSecondaryCurrent;
        private Label lblSecondaryCurrentThd;
        private Label lblSecondaryVoltage;
        private Label lblSecondaryVoltageThd;
        private Label lblSys;
        private Label lblVa;
        private Label lblVar;
        private Label lblWatts;
        #endregion


    }

}
