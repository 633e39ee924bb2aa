/*
 * Collects a data trend setup from six numeric boxes, a pulse mode check box and a signal
 * selector, and hands it out through Setup. The constructor fixes the trend file spec, fills in
 * defaults, limits the selector to the current service type and creates the Start soft key. Each
 * edit of the interval or test time boxes reruns UpdateDisplay, which keeps Start enabled only
 * while both values are above zero. Pressing Start only sets DialogResult to OK. Setup reads the
 * boxes afresh each time it is read, so it reflects whatever they hold at that moment.
 */
namespace Product.Forms
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using Product;
    using Product.CustomControls;
    using Product.Resources;
    using Ui;
    using Utility;
    using WinApi;

    /// <summary>
    /// Sets up a new data trend from the main menu: the measurement interval, the estimated test
    /// length, pulse mode, the power quality event limits and the signals to view. The trend file
    /// is named after the moment the form was opened, so CaptureDataTrend can read that moment
    /// back from the file name.
    /// </summary>
    public class CreateDataTrendSetup : FullScreenForm
    {
        private const int SK_START_GROUP = 0;
        private const int SK_START = 1;
        private const string DATA_TREND_FILE_EXTENSION = ".datatrend";
        private const int DEFAULT_INTERVAL_SECONDS = 60;
        private const int DEFAULT_HOURS = 1;
        /// <summary>
        /// Used both as the starting text of the two limit boxes and as the fallback ReadPercent
        /// passes to ConvertString; Setup divides by 100, so 3 percent goes out as 0.03.
        /// </summary>
        private const float DEFAULT_EVENT_PERCENT = 3f;

        private IContainer components = null;
        private DataTrendSignalSelector signalSelector;
        private Label lblInterval;
        private Label lblIntervalUnits;
        private Label lblTestTime;
        private Label lblHours;
        private Label lblMinutes;
        private Label lblSeconds;
        private Label lblEventHigh;
        private Label lblEventLow;
        private Label lblPercent1;
        private Label lblPercent2;
        private Label lblSelectUpToSix;
        private TextBox txtInterval;
        private TextBox txtHours;
        private TextBox txtMinutes;
        private TextBox txtSeconds;
        private TextBox txtEventHi;
        private TextBox txtEventLo;
        private CheckBox chkPulseMode;
        private bool m_disposed = false;
        /// <summary>
        /// Set once in the constructor, so every read of Setup names the same file, however long
        /// the form stays open.
        /// </summary>
        private readonly string m_fileSpec;

        public CreateDataTrendSetup() : base(Strings.DataTrendingSetup, Product.LowLevel.DataDll.TORDENIA_IsSmallScreen())
        {
            this.InitializeComponent();

            DateTime now = SystemTime.GetLocalTime();
            // The file name is the local time in a file-system compatible form plus .datatrend,
            // inside the database directory.
            this.m_fileSpec = Path.Combine(Program.DatabaseDirectory,
                DateTimeFormatter.ToFileSystemNameCompatibleFormat(now) + DATA_TREND_FILE_EXTENSION);

            base.NumericOnlyTextBoxes = new Control[] { this.txtInterval, this.txtHours, this.txtMinutes, this.txtSeconds, this.txtEventHi, this.txtEventLo };

            this.lblInterval.Text = Strings.MeasurementInterval;
            this.lblIntervalUnits.Text = Strings.SecondsAbbrev;
            this.lblTestTime.Text = Strings.TestTime;
            this.lblHours.Text = Strings.Hour;
            this.lblMinutes.Text = Strings.Minutes;
            this.lblSeconds.Text = Strings.Seconds;
            this.chkPulseMode.Text = Strings.PulseToPulse;
            this.lblEventHigh.Text = Strings.EventHigh;
            this.lblEventLow.Text = Strings.Low;
            this.lblPercent1.Text = this.lblPercent2.Text = Strings.PercentSign;
            this.lblSelectUpToSix.Text = Strings.Selectupto6toview;

            // The defaults give a 60-second interval over one hour, so TestSeconds is 3600 and
            // Start is enabled at once.
            this.txtInterval.Text = DEFAULT_INTERVAL_SECONDS.ToString();
            this.txtHours.Text = DEFAULT_HOURS.ToString();
            this.txtMinutes.Text = "0";
            this.txtSeconds.Text = "0";
            this.txtEventHi.Text = DEFAULT_EVENT_PERCENT.ToString();
            this.txtEventLo.Text = DEFAULT_EVENT_PERCENT.ToString();

            // Only the measurements the site's service type can deliver are offered.
            ServiceType serviceType = Program.Current.ServiceType;
            // With no service type, the selector keeps whatever availability it already has.
            if (serviceType != null)
            {
                this.signalSelector.SetAvailability(serviceType);
            }

            SoftKeyPanel softKeys = base.SoftKeys;
            softKeys.CreateKey(SK_START_GROUP, SK_START, Strings.Start, Keys.F6, new EventHandler(this.skStart_Press), NamedColors.SOFTKEY_LEGEND_BRIGHT_COLORS);
            softKeys.EnableGroup(SK_START_GROUP);
            // Setting the default texts above already raised TextChanged before the Start key
            // existed, so UpdateDisplay runs once more now that the key is there.
            this.UpdateDisplay(this, EventArgs.Empty);
        }

        /// <summary>
        /// The setup as entered; the file spec is the one fixed when the form was opened.
        /// </summary>
        public DataTrendSetup Setup
        {
            get
            {
                SiteInfo site = Program.Current.Site;
                string siteId = (site != null) ? site.SiteId : "";
                // Hours, minutes and seconds go out separately, and the two limits go out as
                // fractions of one.
                return new DataTrendSetup(this.m_fileSpec, siteId, this.chkPulseMode.Checked, this.IntervalLength,
                    ReadNumber(this.txtHours), ReadNumber(this.txtMinutes), ReadNumber(this.txtSeconds),
                    this.signalSelector.SelectedSignals, ReadPercent(this.txtEventHi) / 100f, ReadPercent(this.txtEventLo) / 100f,
                    this.signalSelector.StatusString);
            }
        }

        private int IntervalLength
        {
            get { return ReadNumber(this.txtInterval); }
        }

        private int TestSeconds
        {
            // For example, 1 hour, 30 minutes and 15 seconds give 3600 + 1800 + 15 = 5415 seconds.
            get { return ReadNumber(this.txtHours) * 3600 + ReadNumber(this.txtMinutes) * 60 + ReadNumber(this.txtSeconds); }
        }

        private static int ReadNumber(TextBox box)
        {
            // Zero is the value given to ConvertString to fall back on, and zero keeps Start
            // disabled.
            return ConvertString.ToInt32(box.Text, 0);
        }

        private static float ReadPercent(TextBox box)
        {
            return ConvertString.ToSingle(box.Text, DEFAULT_EVENT_PERCENT);
        }

        /// <summary>
        /// Start is offered only with an interval and a test time above zero, because the capture
        /// divides the test time by the interval.
        /// </summary>
        private void UpdateDisplay(object sender, EventArgs e)
        {
            base.SoftKeys.EnableKey(SK_START, this.IntervalLength > 0 && this.TestSeconds > 0);
        }

        protected override void AfterLoad()
        {
            base.AfterLoad();
            this.signalSelector.ReplaceHandlers(this);
        }

        private void Form_Load(object sender, EventArgs e)
        {
            this.signalSelector.BackColor = NamedColors.FORM_COLORS.BackColor;
            this.signalSelector.AdjustLayout();
        }

        private void skStart_Press(object sender, EventArgs e)
        {
            // Setting DialogResult on a form shown with ShowDialog closes it with that result.
            base.DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (!this.m_disposed)
            {
                try
                {
                    if (disposing)
                    {
                        if (this.components != null)
                        {
                            this.components.Dispose();
                        }
                        // Only the field is cleared here; the selector sits in the form's
                        // Controls, which the base Dispose disposes.
                        this.signalSelector = null;
                    }
                    // The flag makes repeated Dispose calls do nothing, and the finally block runs
                    // the base Dispose even if disposing components throws.
                    this.m_disposed = true;
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
        }

        /// <summary>
        /// The loop lays out rows 30 pixels from the top, 28 apart, so row 4 (event high) sits at
        /// 142 and the pulse check box at 198. Minutes and seconds (rows 2 and 3) have no left
        /// label, because the test time label titles all three. Only the interval and time boxes
        /// raise UpdateDisplay, since only they decide Start.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblInterval = new Label();
            this.lblIntervalUnits = new Label();
            this.lblTestTime = new Label();
            this.lblHours = new Label();
            this.lblMinutes = new Label();
            this.lblSeconds = new Label();
            this.lblEventHigh = new Label();
            this.lblEventLow = new Label();
            this.lblPercent1 = new Label();
            this.lblPercent2 = new Label();
            this.lblSelectUpToSix = new Label();
            this.txtInterval = new TextBox();
            this.txtHours = new TextBox();
            this.txtMinutes = new TextBox();
            this.txtSeconds = new TextBox();
            this.txtEventHi = new TextBox();
            this.txtEventLo = new TextBox();
            this.chkPulseMode = new CheckBox();
            this.signalSelector = new DataTrendSignalSelector();
            base.SuspendLayout();
            Font labelFont = new Font("Tahoma", 10f, FontStyle.Bold);
            Font boxFont = new Font("Tahoma", 10f, FontStyle.Regular);
            // Left: the fields, one per row; right: the signals to view.
            Label[] rowLabels = { this.lblInterval, this.lblTestTime, null, null, this.lblEventHigh, this.lblEventLow };
            TextBox[] rowBoxes = { this.txtInterval, this.txtHours, this.txtMinutes, this.txtSeconds, this.txtEventHi, this.txtEventLo };
            Label[] rowUnits = { this.lblIntervalUnits, this.lblHours, this.lblMinutes, this.lblSeconds, this.lblPercent1, this.lblPercent2 };
            for (int row = 0; row < rowBoxes.Length; row++)
            {
                int top = 30 + row * 28;
                if (rowLabels[row] != null)
                {
                    rowLabels[row].Font = labelFont;
                    rowLabels[row].Bounds = new Rectangle(4, top + 2, 176, 20);
                    rowLabels[row].TextAlign = ContentAlignment.TopRight;
                }
                rowBoxes[row].Font = boxFont;
                rowBoxes[row].Bounds = new Rectangle(184, top, 44, 22);
                rowBoxes[row].TabIndex = row;
                rowUnits[row].Font = labelFont;
                rowUnits[row].Bounds = new Rectangle(232, top + 2, 90, 20);
            }
            this.txtInterval.TextChanged += new EventHandler(this.UpdateDisplay);
            this.txtHours.TextChanged += new EventHandler(this.UpdateDisplay);
            this.txtMinutes.TextChanged += new EventHandler(this.UpdateDisplay);
            this.txtSeconds.TextChanged += new EventHandler(this.UpdateDisplay);
            this.chkPulseMode.Font = labelFont;
            this.chkPulseMode.Bounds = new Rectangle(184, 30 + 6 * 28, 150, 22);
            this.chkPulseMode.TabIndex = 6;
            this.lblSelectUpToSix.Font = labelFont;
            this.lblSelectUpToSix.Bounds = new Rectangle(330, 30, 300, 20);
            this.signalSelector.Location = new Point(330, 52);
            this.signalSelector.Size = new Size(117, 150);
            this.signalSelector.TabIndex = 7;
            base.AutoScaleDimensions = new SizeF(96f, 96f);
            base.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(638, 455);
            base.Controls.Add(this.lblInterval);
            base.Controls.Add(this.txtInterval);
            base.Controls.Add(this.lblIntervalUnits);
            base.Controls.Add(this.chkPulseMode);
            base.Controls.Add(this.lblTestTime);
            base.Controls.Add(this.txtHours);
            base.Controls.Add(this.lblHours);
            base.Controls.Add(this.txtMinutes);
            base.Controls.Add(this.lblMinutes);
            base.Controls.Add(this.txtSeconds);
            base.Controls.Add(this.lblSeconds);
            base.Controls.Add(this.lblEventHigh);
            base.Controls.Add(this.txtEventHi);
            base.Controls.Add(this.lblPercent1);
            base.Controls.Add(this.lblEventLow);
            base.Controls.Add(this.txtEventLo);
            base.Controls.Add(this.lblPercent2);
            base.Controls.Add(this.lblSelectUpToSix);
            base.Controls.Add(this.signalSelector);
            base.KeyPreview = true;
            base.Name = "CreateDataTrendSetup";
            this.Text = "CreateDataTrendSetup";
            base.Load += new EventHandler(this.Form_Load);
            base.ResumeLayout(false);
        }
    }
}
