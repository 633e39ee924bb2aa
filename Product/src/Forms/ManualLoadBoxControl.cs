/*
 * Lets the user set the load box's three-phase outputs in a grid of text boxes and switch them on
 * and off with soft keys. The constructor lays out a heading row and one row per phase, and fills
 * each box with a default. Start reads the grid through ReadConfig, hands the result to the shared
 * Program.WfgSession and polls it until it has started. Stop, a failed start and closing the form
 * all go through StopLoadBox, which clears the session's active configuration. The status label
 * shows which of these happened last.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Product.LowLevel;
using Product.Resources;

using Ui;

namespace Product.Forms
{
    /// <summary>
    /// Drives the load box by hand: the voltage and current of each phase, each with its angle in
    /// degrees, go out when Start is pressed and stay on until Stop or the form closes. Voltages
    /// are left at zero on load boxes without voltage outputs.
    /// </summary>
    public class ManualLoadBoxControl : FullScreenForm
    {
        /// <summary>
        /// Soft key ids given to CreateKey. Both keys sit on key panel 0.
        /// </summary>
        private const int SK_START = 0;
        private const int SK_STOP = 1;

        /// <summary>
        /// Seconds the load box settles after its outputs change.
        /// </summary>
        private const int STABILIZATION_SECONDS = 5;

        /// <summary>
        /// Start-up values for every phase row. The volts value is replaced by 0 when the load box
        /// has no voltage outputs.
        /// </summary>
        private const float DEFAULT_VOLTS = 120f;
        private const float DEFAULT_AMPS = 5f;
        /// <summary>
        /// ABC rotation: phase B lags A by 120 degrees, C leads it by 120.
        /// </summary>
        private static readonly float[] DEFAULT_ANGLES = new float[] { 0f, 240f, 120f };

        /// <summary>
        /// Set by the first Dispose call, so that a later call skips the cleanup and the base call.
        /// </summary>
        private bool m_disposed;
        /// <summary>
        /// Each of these arrays holds one box per phase: index 0, 1 and 2 are A, B and C.
        /// ReadConfig reads them by the same index.
        /// </summary>
        private TextBox[] m_txtVolts;
        private TextBox[] m_txtVoltAngles;
        private TextBox[] m_txtAmps;
        private TextBox[] m_txtAmpAngles;
        private Label lblStatus;

        public ManualLoadBoxControl()
            : base(Strings.ManualLoadBoxControl, DataDll.TORDENIA_IsSmallScreen())
        {
            // Queried once. It decides both the voltage default and whether the voltage boxes can
            // be edited.
            bool hasVoltage = DataDll.TORDENIA_WfgHasVoltage();
            string[] phaseNames = new string[] { Strings.PhaseAChar, Strings.PhaseBChar, Strings.PhaseCChar };

            Rectangle area = this.WorkingArea;
            int left = area.Left + 20;
            int top = area.Top + 20;
            // Five equal columns share the width left after a 20 px margin on each side. For
            // example, a width of 640 gives 600 / 5 = 120 px per column, and each box is 114 px
            // wide, leaving a 6 px gap.
            int columnWidth = (area.Width - 40) / 5;
            const int rowHeight = 34;

            string[] headings = new string[] { Strings.Phase, Strings.Volts, Strings.Degrees, Strings.Amps, Strings.Degrees };
            for (int col = 0; col < headings.Length; col++)
            {
                AddLabel(headings[col], new Rectangle(left + col * columnWidth, top, columnWidth - 6, rowHeight - 6));
            }

            m_txtVolts = new TextBox[3];
            m_txtVoltAngles = new TextBox[3];
            m_txtAmps = new TextBox[3];
            m_txtAmpAngles = new TextBox[3];
            for (int phase = 0; phase < 3; phase++)
            {
                // Row 0 holds the headings, so phase p sits on row p + 1. With a rowHeight of 34,
                // phase C (p = 2) is placed at top + 102.
                int y = top + (phase + 1) * rowHeight;
                AddLabel(phaseNames[phase], new Rectangle(left, y, columnWidth - 6, rowHeight - 6));
                m_txtVolts[phase] = AddTextBox("txtVolts" + phase, hasVoltage ? DEFAULT_VOLTS : 0f, new Rectangle(left + columnWidth, y, columnWidth - 6, rowHeight - 6));
                m_txtVoltAngles[phase] = AddTextBox("txtVoltAngle" + phase, DEFAULT_ANGLES[phase], new Rectangle(left + 2 * columnWidth, y, columnWidth - 6, rowHeight - 6));
                m_txtAmps[phase] = AddTextBox("txtAmps" + phase, DEFAULT_AMPS, new Rectangle(left + 3 * columnWidth, y, columnWidth - 6, rowHeight - 6));
                m_txtAmpAngles[phase] = AddTextBox("txtAmpAngle" + phase, DEFAULT_ANGLES[phase], new Rectangle(left + 4 * columnWidth, y, columnWidth - 6, rowHeight - 6));
                // Disabled voltage boxes keep their "0". ReadConfig then configures each V phase
                // as off, because its volts > 0 test fails.
                m_txtVolts[phase].Enabled = hasVoltage;
                m_txtVoltAngles[phase].Enabled = hasVoltage;
            }

            // Placed on row 5, which leaves row 4 empty below the last phase row.
            this.lblStatus = AddLabel(Strings.LoadBoxStatus + ": " + Strings.Ready, new Rectangle(left, top + 5 * rowHeight, area.Width - 40, rowHeight - 6));
            this.lblStatus.Name = "lblStatus";

            // The 12 slots are 4 arrays × 3 phases, copied in at offsets 0, 3, 6 and 9. The result
            // goes to the base form's NumericOnlyTextBoxes.
            Control[] numeric = new Control[12];
            m_txtVolts.CopyTo(numeric, 0);
            m_txtVoltAngles.CopyTo(numeric, 3);
            m_txtAmps.CopyTo(numeric, 6);
            m_txtAmpAngles.CopyTo(numeric, 9);
            NumericOnlyTextBoxes = numeric;

            SoftKeyPanel softKeys = this.SoftKeys;
            // Start is on F1 with the bright legend colours; Stop is on F2.
            softKeys.CreateKey(0, SK_START, Strings.Start, Keys.F1, new EventHandler(this.skStart_Press), NamedColors.SOFTKEY_LEGEND_BRIGHT_COLORS);
            softKeys.CreateKey(0, SK_STOP, Strings.Stop, Keys.F2, new EventHandler(this.skStop_Press));

            // Hooked so that closing the form stops the outputs.
            this.Closing += new System.ComponentModel.CancelEventHandler(this.Form_Closing);
        }

        /// <summary>
        /// References to the controls are dropped only when disposing is true. The finally block
        /// makes base.Dispose run even if the clearing throws. m_disposed makes a repeated call do
        /// nothing at all.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!m_disposed)
            {
                try
                {
                    if (disposing)
                    {
                        m_txtVolts = null;
                        m_txtVoltAngles = null;
                        m_txtAmps = null;
                        m_txtAmpAngles = null;
                        lblStatus = null;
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
        /// Creates a bold 12 pt label, adds it to the form and returns it, so that a caller can
        /// keep it, as lblStatus is kept.
        /// </summary>
        private Label AddLabel(string text, Rectangle bounds)
        {
            Label label = new Label();
            label.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            label.Text = text;
            label.Bounds = bounds;
            this.Controls.Add(label);
            return label;
        }

        private TextBox AddTextBox(string name, float value, Rectangle bounds)
        {
            TextBox txt = new TextBox();
            txt.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            txt.Name = name;
            // float.ToString uses the current culture, and so does Convert.ToSingle in ReadConfig,
            // so the defaults read back as the numbers they were written from.
            txt.Text = value.ToString();
            txt.Bounds = bounds;
            this.Controls.Add(txt);
            return txt;
        }

        /// <summary>
        /// Reads the outputs on screen into a load box configuration. A current above the load
        /// box's rating is refused with a message, and so is text that is not a number: the
        /// result is then null.
        /// </summary>
        private WfgConfig ReadConfig()
        {
            // Read once per call and checked against each phase's current.
            float maxAmps = (float)DataAcquisition.GetWfgMaxAmps(false);
            WfgConfig cfg = new WfgConfig(Configuration.SystemFrequency, 0, STABILIZATION_SECONDS, null, false);
            // The rotation is fixed to ABC, which matches DEFAULT_ANGLES.
            cfg.m_rotation = Strings.ABC.ToUpper();
            string phases = "ABC";
            try
            {
                for (int phase = 0; phase < 3; phase++)
                {
                    // Text that is empty or not a number makes Convert.ToSingle throw
                    // FormatException. The catch below turns that into a message and a null
                    // result.
                    float volts = Convert.ToSingle(m_txtVolts[phase].Text);
                    float voltAngle = Convert.ToSingle(m_txtVoltAngles[phase].Text);
                    float amps = Convert.ToSingle(m_txtAmps[phase].Text);
                    float ampAngle = Convert.ToSingle(m_txtAmpAngles[phase].Text);
                    // The check runs phase by phase. A current over the limit on phase B returns
                    // null after phase A has already been configured; that half-built cfg is
                    // simply dropped. A current equal to maxAmps is accepted.
                    if (amps > maxAmps)
                    {
                        PromptFormEx.ExecuteMessagePrompt(Strings.Problem,
                            string.Format("{0}: {1} {2}", Strings.CurrentExceedsMaxRatedValue, maxAmps, Strings.Amps), true);
                        return null;
                    }
                    // The outputs are named "VA", "IA", "VB" and so on. An output whose value is 0
                    // or negative is configured disabled.
                    cfg.ConfigurePhase("V" + phases[phase], volts > 0, volts, voltAngle, null);
                    cfg.ConfigurePhase("I" + phases[phase], amps > 0, amps, ampAngle, null);
                }
            }
            catch (FormatException ex)
            {
                PromptFormEx.ExecuteMessagePrompt(Strings.Problem, ex.Message, true);
                return null;
            }
            return cfg;
        }

        /// <summary>
        /// Starts the load box with the outputs on screen (changing them when it runs already)
        /// and waits until it has settled; a start it reports failed is shown and stopped.
        /// </summary>
        private void skStart_Press(object sender, EventArgs e)
        {
            // A null result means a message has already been shown. The session is left untouched,
            // so any outputs already running stay as they were.
            WfgConfig cfg = ReadConfig();
            if (cfg == null)
            {
                return;
            }

            // Refresh paints the new text now, because this handler blocks in the wait loop below.
            this.lblStatus.Text = Strings.StartingLoadBox;
            this.lblStatus.Refresh();
            // The session is created on first use and kept on Program, so it outlives this form.
            if (Program.WfgSession == null)
            {
                Program.WfgSession = new WfgSession();
            }
            Program.WfgSession.ActiveConfig = cfg;
            // DoEvents keeps the form painting and handling input while the load box starts. The
            // loop checks cfg every 100 ms.
            while (cfg.IsStarting)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(100);
            }

            // The error text is read first; then the outputs are stopped and the status is set
            // back to Ready before the failure is shown.
            if (cfg.StartupErrorCode != WfgConfig.WFG_BIT_NO_ERROR)
            {
                string error = cfg.StartupErrorText;
                StopLoadBox();
                PromptFormEx.ExecuteMessagePrompt(Strings.Fail, error, true);
                return;
            }
            this.lblStatus.Text = Strings.LoadBoxStatus + ": " + Strings.Enabled;
        }

        private void skStop_Press(object sender, EventArgs e)
        {
            StopLoadBox();
        }

        /// <summary>
        /// Clearing ActiveConfig is how outputs are stopped. With no session, nothing was started,
        /// so only the label is reset.
        /// </summary>
        private void StopLoadBox()
        {
            if (Program.WfgSession != null)
            {
                Program.WfgSession.ActiveConfig = null;
            }
            this.lblStatus.Text = Strings.LoadBoxStatus + ": " + Strings.Ready;
        }

        private void Form_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The outputs never stay on after the form is gone.
            StopLoadBox();
        }
    }
}
