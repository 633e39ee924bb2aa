/*
 * Runs a full-screen pre-test checklist and lets a meter test start only after its checks pass.
 * The constructor picks which checklist rows appear for the test mode. On Load, a timer tick
 * starts DriverMethod on the UI thread, which runs each check (configuration, load-box start,
 * signal levels, meter pulses, calibration warm-up) with retry prompts and colours one LED per
 * step. Status text goes through m_nextMessage and is painted by timer1_Tick. While MonitorPulses
 * is on, TriggerPulse and the named pulse event's handle are handed to an Updater. The form ends
 * with DialogResult.OK through skStart_Press, or with Cancel through Abort; Closing stops the
 * timer, pulse monitoring and any pending pulse wait.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;
using System.Text;
using Product.Resources;

using Ui;
using Utility;
using Product.LowLevel;

namespace Product.Forms
{
    /// <summary>
    /// Reports its outcome through DialogResult. OK means the checks passed and Start was pressed,
    /// by the user or automatically. Cancel means a check failed or was cancelled.
    /// </summary>
    public class PulseForm : FullScreenForm
    {
        private System.ComponentModel.IContainer components;        
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label lblMessage;
        private System.Windows.Forms.Label lblPulse;
        private System.Windows.Forms.Label lblWarning;
        private System.Windows.Forms.Timer timer1;
        private Ui.Led led1;
        private Ui.Led led2;
        private Ui.Led led3;
        private Ui.Led led4;
        private Ui.Led ledPulse;
        private System.Windows.Forms.ProgressBar progressBar1;

        /// <summary>
        /// These colours also stand for step results: GetResultColor maps each DialogResult to one
        /// of them, and DriverMethod compares against LED_FAIL to decide whether to abort.
        /// </summary>
        private readonly Color LED_UNLIT = Color.LightGray;
        private readonly Color LED_CHECKING = Color.LightSalmon;
        private readonly Color LED_WARNING = Color.Goldenrod;
        private readonly Color LED_SUCCESS = Color.Green;
        private readonly Color LED_FAIL = Color.Red;
        
        /// <summary>
        /// Set by DriverMethod after the last check; timer1_Tick polls it to stop the timer and
        /// enable the Start key.
        /// </summary>
        private bool CanProceed;
        /// <summary>
        /// Guards m_animating in BeginOnePulse and EndOnePulse, and wraps the DialogResult
        /// assignment in skStart_Press.
        /// </summary>
        private object m_lock = new object();
        private bool m_disposed = false;
        /// <summary>
        /// Its handle is given to the Updater while pulses are monitored; TriggerPulse resets it
        /// after each flashed pulse.
        /// </summary>
        private NamedEvent m_pulseEvent = NamedEvent.CreateMeterPulseEvent();
        private TestAutomation.TestMode m_mode;
        private bool m_monitoring;
        /// <summary>
        /// True while a pulse flash is in progress, so pulses that overlap a flash are counted but
        /// not flashed again.
        /// </summary>
        private bool m_animating;
        /// <summary>
        /// Pending status text written by StatusMessage and copied to lblMessage by timer1_Tick
        /// whenever m_nextMessageChanged is set.
        /// </summary>
        private string m_nextMessage = "";
        private Updater m_updater;
        private IWfgStarter m_wfgStarter;
        private Ui.Led[] m_leds;
        private System.Windows.Forms.Label[] m_labels;
        /// <summary>
        /// Number of checklist rows (five); rows beyond those the mode uses are hidden.
        /// </summary>
        private int m_ledCount;
        private bool m_nextMessageChanged;
        /// <summary>
        /// Pulses seen by TriggerPulse; DriverMethod waits until this reaches 1.
        /// </summary>
        private int m_pulseCount;
        private DataAcquisition.Power m_power;
        /// <summary>
        /// Cleared on Closing so that the pulse wait loop in DriverMethod returns.
        /// </summary>
        private bool m_driverCanExecute;
        /// <summary>
        /// Makes DriverMethod run once, even though the DoEvents calls inside it keep pumping timer
        /// ticks.
        /// </summary>
        private bool m_driverStarted;
        /// <summary>
        /// Message passed to HandleInvalidSignals, with its answer stored in
        /// m_invalidSignalsDecision. Its EventHandler signature returns nothing, so
        /// CheckForValidSignals reads the decision from that field.
        /// </summary>
        private string m_invalidSignalsMessage;
        private DialogResult m_invalidSignalsDecision;
        private Ui.Led led5;
        /// <summary>
        /// True only when the next test configuration exists and generates voltage.
        /// </summary>
        private bool m_drivingVoltage;
        private System.Windows.Forms.Label label5;

        /// <summary>
        /// PulseForm constructor.
        /// </summary>
        public PulseForm(string title, TestAutomation.TestMode mode, IWfgStarter wfgStarter)
            : base(title, DataDll.TORDENIA_IsSmallScreen())
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // Suppresses hot keys while the form runs; timer1_RunDriver's finally block and
            // Closing both set it back to false.
            Program.SuppressHotKeys = true;

            lblWarning.Text = Product.Resources.Strings.PreTestStatusCheck;

            progressBar1.Visible = false;
            
            m_mode = mode;
            m_wfgStarter = wfgStarter;

            // LEDs and labels are paired by index: step N of DriverMethod colours m_leds[N], whose
            // text is m_labels[N].
            m_leds = new Ui.Led[] { led1, led2, led3, led4, led5};
            m_labels = new Label[] { label1, label2, label3, label4, label5 };
            m_ledCount = m_leds.GetLength(0);
            int nextLedIndex = 0;

            // Row text is set in the order DriverMethod runs its steps, so pendingStep there lands
            // on the matching row. For example, PHANTOM_LOAD fills rows 0 to 3 (configuration,
            // load box, signals, pulses), while CUSTOMER_LOAD fills only rows 0 and 1 (signals,
            // pulses). The pulse LED shows only in the modes that wait for pulses.
            switch (m_mode)
            {
                case TestAutomation.TestMode.CUSTOMER_LOAD:
                    m_labels[nextLedIndex++].Text = Strings.CheckingForValidSignals;
                    m_labels[nextLedIndex++].Text = Strings.CheckingForMeterPulses;
                    lblPulse.Visible = true;
                    ledPulse.Show();
                    break;
                case TestAutomation.TestMode.PHANTOM_LOAD:
                    m_labels[nextLedIndex++].Text = Strings.CheckingConfiguration;
                    m_labels[nextLedIndex++].Text = Strings.StartingLoadBox;
                    m_labels[nextLedIndex++].Text = Strings.CheckingForValidSignals;
                    m_labels[nextLedIndex++].Text = Strings.CheckingForMeterPulses;
                    lblPulse.Visible = true;
                    ledPulse.Show();
                    break;
                case TestAutomation.TestMode.CALIBRATION_CHECK:
                case TestAutomation.TestMode.BENCH_TOP_CT_TEST:
                    m_labels[nextLedIndex++].Text = Strings.CheckingConfiguration;
                    m_labels[nextLedIndex++].Text = Strings.StartingLoadBox;
                    m_labels[nextLedIndex++].Text = Strings.CheckingForValidSignals;
                    lblPulse.Visible = false;
                    ledPulse.Hide();
                    break;
            }

            // Count of rows the mode filled; a mode not listed in the switch leaves it at 0, which
            // hides every row.
            int ledsToUse = nextLedIndex;   // just to make sure we don't exceed the limit

            lblPulse.Text = Strings.MeterPulse;
            ledPulse.ForeColor = LED_UNLIT;

            // Used rows start unlit, and each label is sized to one line and aligned with its
            // LED's top; the rest are hidden. No listed mode fills more than four rows, so the
            // fifth row is hidden for all of them.
            for (int index = 0; index < m_ledCount; index++)
            {
                if (index < ledsToUse)
                {
                    SetLedColor(index, LED_UNLIT);
                    Drawing.AutoSizeSingleLine(m_labels[index]);
                    m_labels[index].Top = m_leds[index].Top;
                }
                else
                {
                    m_leds[index].Visible = false;
                    m_labels[index].Visible = false;
                }
            }

            // The Start key (F6) at slot 0 stays disabled until timer1_Tick sees CanProceed;
            // pressing it runs skStart_Press.
            SoftKeyPanel skp = SoftKeys;
            skp.CreateKey(0, 0, "Start Test", Keys.F6, new EventHandler(skStart_Press),
                NamedColors.SOFTKEY_LEGEND_BRIGHT_COLORS);
            skp.DisableKey(0);

            m_power = new DataAcquisition.Power();
        }

        /// <summary>
        /// Runs once, guarded by m_disposed. Managed members are released only when disposing is
        /// true, while m_power is disposed on either path. base.Dispose sits in finally, so the
        /// base form is released even if a member's Dispose throws.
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

                        // The updater goes first, then the pulse event whose handle it was built
                        // on.
                        if (m_updater != null)
                        {
                            m_updater.Dispose();
                            m_updater = null;
                        }

                        if (m_pulseEvent != null)
                        {
                            m_pulseEvent.Dispose();
                            m_pulseEvent = null;
                        }

                        m_lock = null;
                        m_leds = null;
                        m_labels = null;

                        label1 = null;
                        label2 = null;
                        label3 = null;
                        label4 = null;
                        label5 = null;
                        lblMessage = null;
                        lblPulse = null;
                        lblWarning = null;
                        timer1 = null;
                        led1 = null;
                        led2 = null;
                        led3 = null;
                        led4 = null;
                        led5 = null;
                        ledPulse = null;
                        progressBar1 = null;
                    }

                    if (m_power != null)
                    {
                        m_power.Dispose();
                        m_power = null;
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblMessage = new System.Windows.Forms.Label();
            this.ledPulse = new Ui.Led(this.components);
            this.lblPulse = new System.Windows.Forms.Label();
            this.lblWarning = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer();
            this.led1 = new Ui.Led(this.components);
            this.led2 = new Ui.Led(this.components);
            this.led3 = new Ui.Led(this.components);
            this.led4 = new Ui.Led(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.led5 = new Ui.Led(this.components);
            this.label5 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.ledPulse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.led1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.led2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.led3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.led4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.led5)).BeginInit();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.lblMessage.Location = new System.Drawing.Point(35, 395);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(567, 35);
            this.lblMessage.Text = ".";
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // ledPulse
            // 
            this.ledPulse.Location = new System.Drawing.Point(287, 274);
            this.ledPulse.Name = "ledPulse";
            this.ledPulse.Size = new System.Drawing.Size(64, 64);
            // 
            // lblPulse
            // 
            this.lblPulse.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold);
            this.lblPulse.Location = new System.Drawing.Point(35, 341);
            this.lblPulse.Name = "lblPulse";
            this.lblPulse.Size = new System.Drawing.Size(567, 34);
            this.lblPulse.Text = "OOPs!";
            this.lblPulse.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblWarning
            // 
            this.lblWarning.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.lblWarning.ForeColor = System.Drawing.Color.Black;
            this.lblWarning.Location = new System.Drawing.Point(35, 20);
            this.lblWarning.Name = "lblWarning";
            this.lblWarning.Size = new System.Drawing.Size(567, 38);
            this.lblWarning.Text = "Pre-Test Status Check";
            this.lblWarning.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // timer1
            // 
            this.timer1.Interval = 250;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // led1
            // 
            this.led1.Location = new System.Drawing.Point(142, 75);
            this.led1.Name = "led1";
            this.led1.Size = new System.Drawing.Size(26, 26);
            // 
            // led2
            // 
            this.led2.Location = new System.Drawing.Point(142, 115);
            this.led2.Name = "led2";
            this.led2.Size = new System.Drawing.Size(26, 26);
            // 
            // led3
            // 
            this.led3.Location = new System.Drawing.Point(142, 155);
            this.led3.Name = "led3";
            this.led3.Size = new System.Drawing.Size(26, 26);
            // 
            // led4
            // 
            this.led4.Location = new System.Drawing.Point(142, 195);
            this.led4.Name = "led4";
            this.led4.Size = new System.Drawing.Size(26, 26);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(174, 75);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(415, 26);
            this.label1.Text = "Gather Materials";
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.label2.Location = new System.Drawing.Point(174, 115);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(415, 26);
            this.label2.Text = "Heat Skillet";
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.label3.Location = new System.Drawing.Point(174, 155);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(415, 26);
            this.label3.Text = "Crack Eggs";
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.label4.Location = new System.Drawing.Point(174, 195);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(415, 26);
            this.label4.Text = "Scramble";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(35, 378);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(567, 14);
            this.progressBar1.Visible = false;
            // 
            // led5
            // 
            this.led5.Location = new System.Drawing.Point(142, 235);
            this.led5.Name = "led5";
            this.led5.Size = new System.Drawing.Size(26, 26);
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.label5.Location = new System.Drawing.Point(174, 235);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(415, 26);
            this.label5.Text = "Yum!";
            // 
            // PulseForm
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.led5);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.led4);
            this.Controls.Add(this.led3);
            this.Controls.Add(this.led2);
            this.Controls.Add(this.led1);
            this.Controls.Add(this.lblWarning);
            this.Controls.Add(this.lblPulse);
            this.Controls.Add(this.ledPulse);
            this.Controls.Add(this.lblMessage);
            this.Name = "PulseForm";
            this.Text = "PulseForm";
            this.Load += new System.EventHandler(this.PulseForm_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.PulseForm_Closing);
            ((System.ComponentModel.ISupportInitialize)(this.ledPulse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.led1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.led2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.led3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.led4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.led5)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Lets SetLedColor re-invoke itself on the UI thread through Invoke.
        /// </summary>
        private delegate void SetLedColorDelegate(int index, Color c);

        /// <summary>
        /// Setting true stops the timer and sets DialogResult to Cancel, which ends the dialog;
        /// setting false does nothing.
        /// </summary>
        private bool Abort
        {
            set
            {
                if (value)
                {
                    this.timer1.Enabled = false;
                    DialogResult = DialogResult.Cancel;
                }
            }
        }

        /// <summary>
        /// Only a change of value does anything. Turning on builds an Updater from TriggerPulse and
        /// the pulse event's handle; turning off disables and disposes it. In both cases the
        /// DataDll monitor call gets the new state and an automatic-mode flag. When turning on,
        /// that flag is the inverse of MeterTestUseInternalPulser for CUSTOMER_LOAD and true for
        /// other modes; when turning off it is false.
        /// </summary>
        private bool MonitorPulses
        {
            get
            {
                return m_monitoring;
            }
            set
            {
                if (value != m_monitoring)
                {
                    m_monitoring = value;

                    bool driverRequestedAutomaticMeterMode = false;

                    if (value)
                    {
                        switch (m_mode)
                        {
                            case TestAutomation.TestMode.CUSTOMER_LOAD:
                                driverRequestedAutomaticMeterMode = !Configuration.MeterTestUseInternalPulser;
                                break;
                            default:
                                driverRequestedAutomaticMeterMode = true;
                                break;
                        }

                        m_updater = new Updater(new EventHandler(this.TriggerPulse), m_pulseEvent.Handle);
                        m_updater.Enabled = true;
                    }
                    else if (m_updater != null)
                    {
                        m_updater.Enabled = false;
                        m_updater.Dispose();
                        m_updater = null;
                    }

                    DataDll.TORDENIA_MonitorMeterPulses(m_monitoring, driverRequestedAutomaticMeterMode);
                }
            }
        }

        /// <summary>
        /// True hooks timer1_RunDriver onto the timer and starts it, so DriverMethod begins from a
        /// later tick rather than inside Load. False only clears m_driverCanExecute, which makes
        /// the pulse wait in DriverMethod return.
        /// </summary>
        private bool ExecuteDriverMethod
        {
            set
            {
                if (value)
                {
                    m_driverCanExecute = true;
                    this.timer1.Tick += new EventHandler(this.timer1_RunDriver);
                    this.timer1.Enabled = true;
                }
                else
                {
                    m_driverCanExecute = false;
                }
            }
        }

        /// <summary>
        /// The setter only records the text and raises the flag, and timer1_Tick paints it.
        /// DoEvents lets that tick run now, because DriverMethod holds the UI thread while it
        /// works.
        /// </summary>
        private string StatusMessage
        {
            get
            {
                return m_nextMessage;
            }
            set
            {
                m_nextMessage = value;
                m_nextMessageChanged = true;
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Runs the checklist in row order, with pendingStep as the row index. Each check repeats
        /// while it returns Retry. A result mapped to LED_FAIL (Cancel or Abort) aborts the form,
        /// and Ignore moves on with the row lit LED_WARNING. In PHANTOM_LOAD, rows 0 to 3 are
        /// configuration, load box, signals and pulses; CUSTOMER_LOAD skips the first two steps, so
        /// signals is row 0.
        /// </summary>
        private void DriverMethod()
        {
            #region driver method

            Color resultColor;
            DialogResult result;
            int pendingStep = 0;

            if ((m_mode == TestAutomation.TestMode.PHANTOM_LOAD) || 
                (m_mode == TestAutomation.TestMode.CALIBRATION_CHECK) ||
                (m_mode == TestAutomation.TestMode.BENCH_TOP_CT_TEST))
            {
                StatusMessage = Strings.CheckingConfiguration;
                SetLedColor(pendingStep, LED_CHECKING);

                // This config is what CheckWfgConfig validates on every retry; a null config makes
                // that check return Abort.
                WfgConfig wfgCfg = m_wfgStarter.GetNextTestConfig();
                m_drivingVoltage = wfgCfg != null && wfgCfg.GeneratesVoltage;

                do
                {
                    result = CheckWfgConfig(wfgCfg);
                    resultColor = GetResultColor(result);

                    if (resultColor == LED_FAIL)
                    {
                        Abort = true;
                        return;
                    }
                }
                while (result == DialogResult.Retry);

                SetLedColor(pendingStep, resultColor);
                pendingStep++;

                // The progress bar is reset and shown before the load-box start; StartLoadBox
                // passes it to SetUpWfg.
                progressBar1.Minimum = 0;
                progressBar1.Maximum = 100;
                progressBar1.Value = 0;
                progressBar1.Visible = true;

                StatusMessage = Strings.StartingLoadBox;
                SetLedColor(pendingStep, LED_CHECKING);

                do
                {
                    result = StartLoadBox();
                    resultColor = GetResultColor(result);

                    if (resultColor == LED_FAIL)
                    {
                        Abort = true;
                        return;
                    }
                }
                while (result == DialogResult.Retry);

                SetLedColor(pendingStep, resultColor);
                pendingStep++;
            }

            // Hidden again once the load box is running; in CUSTOMER_LOAD it was never shown.
            progressBar1.Visible = false;

            StatusMessage = Strings.CheckingForValidSignals;
            SetLedColor(pendingStep, LED_CHECKING);

            do
            {
                result = CheckForValidSignals();
                resultColor = GetResultColor(result);

                if (resultColor == LED_FAIL)
                {
                    Abort = true;
                    return;
                }
            }
            while (result == DialogResult.Retry);

            SetLedColor(pendingStep, resultColor);
            pendingStep++;

            // Every mode except BENCH_TOP_CT_TEST and CALIBRATION_CHECK waits here for a first
            // meter pulse.
            if (((m_mode != TestAutomation.TestMode.BENCH_TOP_CT_TEST) && (m_mode != TestAutomation.TestMode.CALIBRATION_CHECK)))
            {
                StatusMessage = Strings.CheckingForMeterPulses;
                MonitorPulses = true;
                SetLedColor(pendingStep, LED_CHECKING);

                // Polls every 100 ms, and DoEvents lets TriggerPulse raise m_pulseCount. If the
                // form closes first, m_driverCanExecute is cleared and the method returns without
                // marking the row or setting CanProceed.
                while (m_pulseCount < 1)
                {
                    Application.DoEvents();
                    Thread.Sleep(100);
                    if (!m_driverCanExecute)
                    {
                        return;
                    }
                }

                SetLedColor(pendingStep, Color.Green);
                pendingStep++;
            }

            if (m_mode == TestAutomation.TestMode.CALIBRATION_CHECK)
            {
                // Counts the warm-up down in whole seconds, padding seconds below 10 with a zero.
                // A 2-minute warm-up starts at 120 and shows 2:00, then 1:59, later 1:05, and ends
                // at 0:01 before the loop exits.
                for (int second = Configuration.CalibrationWarmupTime * 60; second > 0; second--)
                {
                    int min = second / 60;
                    int sec = second % 60;
                    StringBuilder sb = null;
                    if (sec > 9)
                    {
                        sb = new StringBuilder(Strings.AllowingSystemToStabilize + " " + Convert.ToString(min) + ":" + Convert.ToString(sec));
                    }
                    else
                    {
                        sb = new StringBuilder(Strings.AllowingSystemToStabilize + " " + Convert.ToString(min) + ":0" + Convert.ToString(sec));
                    }

                    StatusMessage = sb.ToString();

                    Thread.Sleep(1000);
                }
            }

            StatusMessage = Product.Resources.Strings.ReadyToTest;

            // With pausing configured (never applied in CALIBRATION_CHECK), the user must press
            // Start. Otherwise Start is pressed here, which sets DialogResult to OK at once.
            if (Configuration.PauseAfterEachStep && m_mode != TestAutomation.TestMode.CALIBRATION_CHECK)
            {
                StatusMessage = Product.Resources.Strings.ReadyToTest;
            }
            else
            {
                StatusMessage = Product.Resources.Strings.ReadyToTest + " - " + Strings.AdvancingToNextStep;
                skStart_Press(this, null);
            }

            // Lets timer1_Tick stop the timer and enable the Start key.
            CanProceed = true;

            #endregion
        }

        /// <summary>
        /// Marshals to the UI thread when needed. An unchanged colour is skipped, and Refresh
        /// repaints at once because the UI thread may stay busy in DriverMethod.
        /// </summary>
        private void SetLedColor(int index, Color c)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new SetLedColorDelegate(this.SetLedColor), new object[] { index, c });
            }
            else
            {
                Ui.Led led = m_leds[index];

                if (led.ForeColor != c)
                {
                    led.ForeColor = c;
                    led.Refresh();
                }
            }
        }

        /// <summary>
        /// OK gives green and Cancel or Abort give red, on which DriverMethod aborts. Retry gives
        /// the checking colour. Anything else, such as Ignore from the signals prompt, gives amber,
        /// which lets the step pass with a warning.
        /// </summary>
        private Color GetResultColor(DialogResult dr)
        {
            switch (dr)
            {
                case DialogResult.OK:
                    return LED_SUCCESS;
                case DialogResult.Cancel:
                case DialogResult.Abort:
                    return LED_FAIL;
                case DialogResult.Retry:
                    return LED_CHECKING;
                default:
                    return LED_WARNING;
            }
        }

        /// <summary>
        /// Begin animation of one pulse.
        /// </summary>
        /// <returns>True if the animation should proceed; otherwise it returns false to indicate that a pulse
        /// animation is already executing.</returns>
        private bool BeginOnePulse()
        {
            bool result;

            // The test and the set happen under one lock, so only one caller at a time gets true
            // until EndOnePulse clears the flag.
            lock (m_lock)
            {
                result = (!m_animating);

                if (result)
                {
                    m_animating = true;
                }
            }

            return result;
        }

        /// <summary>
        /// A null config returns Abort without a prompt. Missing voltage phases are reported first,
        /// and unexpected signals are checked only when no phase lacks voltage, so one problem
        /// shows at a time. Retry in the prompt maps to Retry; any other answer maps to Cancel.
        /// </summary>
        private DialogResult CheckWfgConfig(WfgConfig wfgCfg)
        {
            #region check wfg configuration

            if (wfgCfg == null)
            {
                return DialogResult.Abort;
            }

            string problemDesc = null;

            string phasesLackingVoltage = m_wfgStarter.GetMissingVoltagePhaseString(wfgCfg);

            if (phasesLackingVoltage != null)
            {
                problemDesc = Product.Resources.Strings.MissingRequiredVoltageOnPhases + ": " + phasesLackingVoltage;
            }
            else
            {
                string signalsWithoutInputs = m_wfgStarter.GetUnexpectedSignalString(wfgCfg);

                if (signalsWithoutInputs != null)
                {
                    problemDesc = Product.Resources.Strings.EncounteredUnexpected + " " + signalsWithoutInputs;
                }
            }

            if (problemDesc != null)
            {
                using (PromptForm pf = new PromptForm(Product.Resources.Strings.InvalidSignals, PromptForm.PromptResult.Cancel, DataDll.TORDENIA_IsSmallScreen()))
                {
                    pf.Message = problemDesc + "\n" + Product.Resources.Strings.PleaseCheckConnectionsAndRetry;
                    pf.Options = new PromptForm.PromptOption[] 
                        {
                            new PromptForm.PromptOption(Keys.F1, Product.Resources.Strings.Cancel, null, PromptForm.PromptResult.Cancel, false),
                            new PromptForm.PromptOption(Keys.F3, Product.Resources.Strings.Retry, null, PromptForm.PromptResult.Retry, false)
                        };

                    pf.ShowDialog();

                    return pf.RequestedAction == PromptForm.PromptResult.Retry ? DialogResult.Retry : DialogResult.Cancel;
                }
            }
            else
            {
                return DialogResult.OK;
            }

            #endregion
        }

        /// <summary>
        /// On three-series units a beep starts here, and Closing stops it.
        /// </summary>
        private void PulseForm_Load(object sender, EventArgs e)
        {
            if (DataDll.TORDENIA_IsThreeSeries())
            {
                ObraTecApiDll.StartBeepForThreeSeries();
            }

            this.ExecuteDriverMethod = true;
        }

        /// <summary>
        /// Stops the beep, the timer and pulse monitoring. It also clears m_driverCanExecute, so a
        /// pending pulse wait in DriverMethod returns, and turns hot keys back on.
        /// </summary>
        private void PulseForm_Closing(object sender, CancelEventArgs e)
        {
            if (DataDll.TORDENIA_IsThreeSeries())
            {
                ObraTecApiDll.StopBeepForThreeSeries();
            }

            this.timer1.Enabled = false;
            this.MonitorPulses = false;

            this.ExecuteDriverMethod = false;

            Program.SuppressHotKeys = false;
        }

        /// <summary>
        /// End animation of one pulse.
        /// </summary>
        private void EndOnePulse()
        {
            lock (m_lock)
            {
                m_animating = false;
            }
        }

        /// <summary>
        /// Reads the amplitudes and tacs arrays, indexed by each input's ADB entry index. Labels
        /// come from the power pairs: the WFG's current list in PHANTOM_LOAD, and the service
        /// type's defined pairs otherwise. Voltage is added before current for each pair, and empty
        /// labels are skipped. Labels without an ADB entry are listed as undefined, and
        /// low-amplitude labels are listed as below threshold. Any listing brings up
        /// HandleInvalidSignals and returns its answer; no listing returns OK.
        /// </summary>
        private DialogResult CheckForValidSignals()
        {
            #region check for valid signals

            ServiceType st = Program.Current.ServiceType;

            // No service type gives Abort, which DriverMethod treats as a failure.
            if (st == null)
            {
                return DialogResult.Abort;
            }

            List<string> undefinedSignals = new List<string>();
            List<string> signalsBelowThreshold = new List<string>();

            double[] amplitudes, tacs;
            double[] voltages = new double[3];
            int nextVoltagesIndex = 0;
            AdbEntry ae;
            int adbIndex;
            double amp;
            char measType, phase;

            DataAcquisition.TestforValidSignals(out amplitudes, out tacs, m_mode == TestAutomation.TestMode.PHANTOM_LOAD);

            MeasurementPairList pairList;

            if (m_mode == TestAutomation.TestMode.PHANTOM_LOAD)
            {
                pairList = m_wfgStarter.GetCurrentTestPowerPairList();
            }
            else
            {
                pairList = st.DefinedPowerPairs;
            }

            List<InputLabel> labelList = new List<InputLabel>(pairList.Count * 2);

            foreach (PowerPair pp in pairList.Items)
            {
                InputLabel[] inputs = new InputLabel[] { pp.VoltageLabel, pp.CurrentLabel };

                foreach (InputLabel il in inputs)
                {
                    if (!il.IsEmpty)
                    {
                        labelList.Add(il);
                    }
                }
            }

            foreach (InputLabel il in labelList)
            {
                ae = st.GetAdbForMeasurement(il);

                if (ae == null)
                {
                    undefinedSignals.Add(il.Verbose);
                    continue;
                }

                adbIndex = ae.Index;
                amp = amplitudes[adbIndex];

                // Only labels whose Canon starts with 'S' are level-checked; the second character
                // selects the voltage ('V') or current ('I') test.
                measType = il.Canon[0];
                phase = il.Canon[1];
                if (measType == 'S')
                {
                    #region voltage or current input

                    if (phase == 'V')
                    {
                        // voltages holds 3 entries, so only the first three voltage labels are stored.
                        if (nextVoltagesIndex < voltages.Length)
                        {
                            voltages[nextVoltagesIndex] = tacs[adbIndex];
                            nextVoltagesIndex++;
                        }

                        // A voltage amplitude below 60 is flagged.
                        if (amp < 60d)
                        {
                            signalsBelowThreshold.Add(il.Verbose);
                        }
                    }

                    if (phase == 'I')
                    {
                        int baseChannel = ae.BaseChannel;

                        // The current threshold depends on the base channel: 4 to 6 use a fixed
                        // 0.05, 7 and up use the input's MinAmps, and channels below 4 are not
                        // checked. For example, an amplitude of 0.03 on channel 5 is flagged,
                        // while the same amplitude on channel 2 is not.
                        if (baseChannel >= 4 && baseChannel <= 6)
                        {
                            if (amp < 0.05)
                            {
                                signalsBelowThreshold.Add(il.Verbose);

                            }
                        }
                        else if (baseChannel >= 7)
                        {
                            InputDescriptor id = st.InputTable.AllInputs[baseChannel];

                            if (amp < id.MinAmps)
                            {
                                signalsBelowThreshold.Add(il.Verbose);
                            }
                        }
                    }

                    #endregion
                }

                // In BENCH_TOP_CT_TEST the loop stops after the first label that has an ADB entry;
                // labels without one were already recorded and skipped past this point.
                if (m_mode == TestAutomation.TestMode.BENCH_TOP_CT_TEST)
                {
                    break;
                }
            }

            // Builds the prompt text: an undefined section, then a threshold section, split by a
            // blank line, with each name on its own indented line and the continue question last.
            // One undefined and one low signal give: header, name, blank line, header, name, blank
            // line, question.
            StringBuilder message = new StringBuilder();

            if (undefinedSignals.Count > 0)
            {
                message.Append(Product.Resources.Strings.NoInputsForTheseSignals + ":");

                foreach (string s in undefinedSignals)
                {
                    message.Append(String.Format("\n  " + s));
                }
            }

            if (signalsBelowThreshold.Count > 0)
            {
                if (message.Length > 0)
                {
                    message.Append("\n\n");
                }

                message.Append(Product.Resources.Strings.TheseSignalsDoNotMeetTheirNormalThresholdValues + ":");

                foreach (string s in signalsBelowThreshold)
                {
                    message.Append(String.Format("\n  " + s));
                }
            }

            if (message.Length > 0)
            {
                message.Append("\n\n" + Product.Resources.Strings.DoYouWantToContinueAnyway);
                m_invalidSignalsMessage = message.ToString();
                // HandleInvalidSignals marshals itself to the UI thread and leaves its answer in
                // m_invalidSignalsDecision.
                HandleInvalidSignals(this, null);
                return m_invalidSignalsDecision;
            }
            else
            {
                return DialogResult.OK;
            }

            #endregion
        }

        /// <summary>
        /// Shows m_invalidSignalsMessage with Cancel (F1), Retry (F3) and Ignore (F6). Retry and
        /// Ignore are kept as they are; any other requested action becomes Cancel.
        /// </summary>
        private void HandleInvalidSignals(object sender, EventArgs e)
        {
            if (ledPulse.InvokeRequired)
            {
                Invoke(new EventHandler(this.HandleInvalidSignals), new object[] { sender, e });
            }
            else
            {
                using (PromptForm pf = new PromptForm(Strings.ContinueWithInvalidSignals, PromptForm.PromptResult.Cancel, DataDll.TORDENIA_IsSmallScreen()))
                {
                    pf.Message = m_invalidSignalsMessage;
                    pf.Options = new PromptForm.PromptOption[] 
                        {
                            new PromptForm.PromptOption(Keys.F1, Strings.Cancel, null, PromptForm.PromptResult.Cancel, false),
                            new PromptForm.PromptOption(Keys.F3, Strings.Retry, null, PromptForm.PromptResult.Retry, false),
                            new PromptForm.PromptOption(Keys.F6, Strings.Ignore, null, PromptForm.PromptResult.Ignore, false)
                        };

                    pf.ShowDialog();

                    switch (pf.RequestedAction)
                    {
                        case PromptForm.PromptResult.Retry:
                            m_invalidSignalsDecision = DialogResult.Retry;
                            break;
                        case PromptForm.PromptResult.Ignore:
                            m_invalidSignalsDecision = DialogResult.Ignore;
                            break;
                        default:
                            m_invalidSignalsDecision = DialogResult.Cancel;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// A nonzero code from SetUpWfg means the start failed, so the starter's error text is
        /// logged and shown with Cancel and Retry. Before a retry the form repaints, the generator
        /// is stopped and GetNextTestConfig is called again; its result is not kept here.
        /// </summary>
        private DialogResult StartLoadBox()
        {
            #region start load box

            if (m_wfgStarter == null)
            {
                return DialogResult.Abort;
            }

            uint code = m_wfgStarter.SetUpWfg(lblMessage, progressBar1, false);

            if (code != (uint)0)
            {
                Program.ExecutionLog("Pulse Form:");
                Program.ExecutionLog(m_wfgStarter.StartupErrorText);

                using (PromptForm pf = new PromptForm(Strings.CouldNotStartWFG, PromptForm.PromptResult.Cancel, DataDll.TORDENIA_IsSmallScreen()))
                {
                    pf.Message = m_wfgStarter.StartupErrorText;
                    pf.Options = new PromptForm.PromptOption[] 
                    {
                        new PromptForm.PromptOption(Keys.F1, Strings.Cancel, null, PromptForm.PromptResult.Cancel, false),
                        new PromptForm.PromptOption(Keys.F3, Strings.Retry, null, PromptForm.PromptResult.Retry, false)
                    };

                    pf.ShowDialog();

                    if (pf.RequestedAction == PromptForm.PromptResult.Retry)
                    {
                        this.Refresh();

                        m_wfgStarter.StopWfg();
                        m_wfgStarter.GetNextTestConfig();

                        return DialogResult.Retry;
                    }
                    else
                    {
                        return DialogResult.Cancel;
                    }
                }
            }

            return DialogResult.OK;

            #endregion
        }

        /// <summary>
        /// Reached from the F6 soft key or from DriverMethod's auto-advance. It marshals to the UI
        /// thread, stops pulse monitoring, then sets DialogResult to OK, which ends the dialog.
        /// </summary>
        private void skStart_Press(object sender, EventArgs e)
        {
            if (ledPulse.InvokeRequired)
            {
                Invoke(new EventHandler(this.skStart_Press), new object[] { sender, e });
            }
            else
            {
                this.MonitorPulses = false;

                lock (m_lock)
                {
                    this.DialogResult = DialogResult.OK;
                }
            }
        }

        /// <summary>
        /// Runs DriverMethod once. The flag is set and this handler unhooked before the call,
        /// because DriverMethod pumps messages and later ticks would otherwise enter again. Any
        /// exception is shown in a message box, and hot keys come back on when the method ends.
        /// </summary>
        private void timer1_RunDriver(object sender, EventArgs e)
        {
            #region timer to begin driver method
            if (!m_driverStarted)
            {
                if (this.InvokeRequired)
                {
                    Invoke(new EventHandler(this.timer1_RunDriver), new object[] { sender, e });
                }
                else
                {
                    m_driverStarted = true;
                    this.timer1.Tick -= new EventHandler(this.timer1_RunDriver);

                    try
                    {
                        Program.SuppressHotKeys = true;
                        this.DriverMethod();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.ToString());
                    }
                    finally
                    {
                        Program.SuppressHotKeys = false;
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// Every 250 ms this paints pending status text and checks CanProceed; once that is set,
        /// the timer stops and the Start key becomes usable. Unlike timer1_RunDriver, this handler
        /// stays attached for the form's whole life.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (m_nextMessageChanged)
            {
                m_nextMessageChanged = false;
                lblMessage.Text = m_nextMessage;
            }

            Application.DoEvents();

            if (CanProceed)
            {
                this.timer1.Enabled = false;
                this.SoftKeys.EnableKey(0);
            }
        }

        /// <summary>
        /// Ignored unless monitoring is on. It marshals to the UI thread and counts the pulse. If
        /// no flash is running, it flashes ledPulse green and resets the pulse event afterwards.
        /// The count and the sound happen for every pulse, even one whose flash is skipped.
        /// </summary>
        private void TriggerPulse(object sender, EventArgs e)
        {
            if (m_monitoring)
            {
                try
                {
                    if (ledPulse.InvokeRequired)
                    {
                        Invoke(new EventHandler(this.TriggerPulse), new object[] { sender, e });
                    }
                    else
                    {
                        m_pulseCount++;

                        if (BeginOnePulse())
                        {
                            this.ledPulse.ForeColor = Color.Green;
                            this.ledPulse.Refresh();

                            // Keeps green visible for 200 ms; each Refresh forces a paint because
                            // the thread sleeps between the two colour changes.
                            Thread.Sleep(200);
                            this.ledPulse.ForeColor = LED_UNLIT;
                            this.ledPulse.Refresh();

                            EndOnePulse();
                            m_pulseEvent.Reset();
                        }

                        SystemSounds.PlayMeterPulse();
                    }
                }
                catch
                {
                    // nothing to do
                }
            }
        }
    }
}
