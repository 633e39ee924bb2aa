/*
 * A full-screen form for choosing which trend signals to view and editing the high and low event
 * limits as percentages, starting from an existing DataTrendSetup. The constructor copies the
 * setup's selector status and ratios (times 100) into the controls. Form_Load sizes the signal
 * panel around the selector and centers it, and Form_Resize centers it again. The Continue soft
 * key only sets DialogResult.OK. The caller then reads Setup, which pairs the original file, site
 * and timing fields with the current selections and limits.
 */
namespace Product.Forms
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Product;
    using Product.CustomControls;
    using Product.Resources;
    using Ui;
    using Utility;

    public class AlterDataTrendSetup : FullScreenForm
    {
        private const int SK_START = 1;
        private const int MAX_SELECTED_SIGNALS = 0x6;
        private IContainer components = null;
        private DataTrendSignalSelector signalSelector;
        private Label lblDisplaySignals;
        private Label lblEventHigh;
        private Label lblEventLow;
        private Label lblPercent1;
        private Label lblPercent2;
        private Label lblSelectUpToSix;
        private Panel pnlSignals;
        private TextBox txtEventHi;
        private TextBox txtEventLo;
        private Label label1;
        private Label label2;
        private Label label3;
        private bool m_disposed = false;
        private DataTrendSetup m_setup;

        /// <summary>
        /// The m_disposed flag turns repeated calls into no-ops, and the finally block still runs
        /// base.Dispose if disposing the components throws. Fields are nulled only on the disposing
        /// path.
        /// </summary>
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
                        this.m_setup = null;
                        this.signalSelector = null;
                        this.lblDisplaySignals = null;
                        this.lblEventHigh = null;
                        this.lblEventLow = null;
                        this.lblPercent1 = null;
                        this.lblPercent2 = null;
                        this.lblSelectUpToSix = null;
                        this.pnlSignals = null;
                        this.txtEventHi = null;
                        this.txtEventLo = null;
                        this.label1 = null;
                        this.label2 = null;
                        this.label3 = null;
                    }
                    this.m_disposed = true;
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
        }

        private void InitializeComponent()
        {
            this.lblDisplaySignals = new Label();
            this.lblEventHigh = new Label();
            this.lblEventLow = new Label();
            this.lblPercent1 = new Label();
            this.lblPercent2 = new Label();
            this.lblSelectUpToSix = new Label();
            this.txtEventHi = new TextBox();
            this.txtEventLo = new TextBox();
            this.pnlSignals = new Panel();
            this.signalSelector = new DataTrendSignalSelector();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.pnlSignals.SuspendLayout();
            base.SuspendLayout();
            this.lblDisplaySignals.Font = new Font("Tahoma", 12f, FontStyle.Bold);
            this.lblDisplaySignals.Location = new Point(3, 9);
            this.lblDisplaySignals.Name = "lblDisplaySignals";
            this.lblDisplaySignals.Size = new Size(0x158, 0x16);
            this.lblDisplaySignals.Text = "Display Signals";
            this.lblEventHigh.Font = new Font("Tahoma", 12f, FontStyle.Bold);
            this.lblEventHigh.Location = new Point(0x15, 0x7a);
            this.lblEventHigh.Name = "lblEventHigh";
            this.lblEventHigh.Size = new Size(0xec, 0x18);
            this.lblEventHigh.Text = "Event High";
            this.lblEventHigh.TextAlign = ContentAlignment.TopRight;
            this.lblEventLow.Font = new Font("Tahoma", 12f, FontStyle.Bold);
            this.lblEventLow.Location = new Point(0x14d, 0x7a);
            this.lblEventLow.Name = "lblEventLow";
            this.lblEventLow.Size = new Size(0x4e, 0x18);
            this.lblEventLow.Text = "Low";
            this.lblEventLow.TextAlign = ContentAlignment.TopRight;
            this.lblPercent1.Font = new Font("Tahoma", 12f, FontStyle.Bold);
            this.lblPercent1.Location = new Point(0x131, 0x7a);
            this.lblPercent1.Name = "lblPercent1";
            this.lblPercent1.Size = new Size(0x1c, 0x18);
            this.lblPercent1.Text = "%";
            this.lblPercent2.Font = new Font("Tahoma", 12f, FontStyle.Bold);
            this.lblPercent2.Location = new Point(0x1cb, 0x7a);
            this.lblPercent2.Name = "lblPercent2";
            this.lblPercent2.Size = new Size(0x1c, 0x18);
            this.lblPercent2.Text = "%";
            this.lblSelectUpToSix.Font = new Font("Tahoma", 10f, FontStyle.Bold);
            this.lblSelectUpToSix.Location = new Point(3, 0x1f);
            this.lblSelectUpToSix.Name = "lblSelectUpToSix";
            this.lblSelectUpToSix.Size = new Size(0x158, 0x13);
            this.lblSelectUpToSix.Text = "Select up to 6 to view";
            this.txtEventHi.Font = new Font("Tahoma", 12f, FontStyle.Regular);
            this.txtEventHi.Location = new Point(0x107, 0x76);
            this.txtEventHi.Name = "txtEventHi";
            this.txtEventHi.Size = new Size(0x24, 0x1a);
            this.txtEventHi.TabIndex = 5;
            this.txtEventLo.Font = new Font("Tahoma", 12f, FontStyle.Regular);
            this.txtEventLo.Location = new Point(0x1a1, 0x76);
            this.txtEventLo.Name = "txtEventLo";
            this.txtEventLo.Size = new Size(0x24, 0x1a);
            this.txtEventLo.TabIndex = 6;
            this.pnlSignals.Controls.Add(this.lblDisplaySignals);
            this.pnlSignals.Controls.Add(this.signalSelector);
            this.pnlSignals.Controls.Add(this.lblSelectUpToSix);
            this.pnlSignals.Location = new Point(8, 156);
            this.pnlSignals.Name = "pnlSignals";
            this.pnlSignals.Size = new Size(0x18a, 0xd3);
            this.pnlSignals.Paint += new PaintEventHandler(this.Panel_Paint);
            this.signalSelector.Location = new Point(3, 0x35);
            this.signalSelector.Name = "signalSelector";
            this.signalSelector.Size = new Size(0x75, 150);
            this.signalSelector.TabIndex = 0;
            this.label1.Font = new Font("Tahoma", 12f, FontStyle.Bold);
            this.label1.Location = new Point(0x15, 0x2f);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x158, 0x16);
            this.label1.Text = "Select Information to View";
            this.label2.Location = new Point(0x15, 0x45);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x252, 0x14);
            this.label2.Text = "Because trend data saves all channels, you can select which you want to view.";
            this.label3.Location = new Point(0x15, 0x59);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x252, 0x14);
            this.label3.Text = "You can also change the power quality event limits.";
            base.AutoScaleDimensions = new SizeF(96f, 96f);
            base.AutoScaleMode = AutoScaleMode.Dpi;
            base.AutoScroll = true;
            this.ClientSize = new Size(0x27e, 0x1c7);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.pnlSignals);
            base.Controls.Add(this.lblEventHigh);
            base.Controls.Add(this.lblEventLow);
            base.Controls.Add(this.lblPercent1);
            base.Controls.Add(this.lblPercent2);
            base.Controls.Add(this.txtEventHi);
            base.Controls.Add(this.txtEventLo);
            base.KeyPreview = true;
            base.Name = "AlterDataTrendSetup";
            this.Text = "frmDataTrendingSetup";
            base.Resize += new EventHandler(this.Form_Resize);
            base.Load += new EventHandler(this.Form_Load);
            this.pnlSignals.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        public AlterDataTrendSetup(DataTrendSetup setup) : base(Strings.DataTrendingSetup, Strings.PleaseWaitWhileFormLoads, Product.LowLevel.DataDll.TORDENIA_IsSmallScreen())
        {
            this.InitializeComponent();
            this.m_setup = setup;
            // Registers the two limit boxes with the base form's NumericOnlyTextBoxes list.
            base.NumericOnlyTextBoxes = new Control[] { this.txtEventHi, this.txtEventLo };
            this.lblPercent1.Text = this.lblPercent2.Text = Strings.PercentSign;
            this.lblDisplaySignals.Text = Strings.DisplaySignals;
            this.signalSelector.StatusString = this.m_setup.SignalSelectorStatus;
            // The setup holds fractions but the boxes show percents, so a ratio of 0.05 appears as
            // "5".
            this.txtEventHi.Text = (this.m_setup.EventHighRatio * 100f).ToString();
            this.txtEventLo.Text = (this.m_setup.EventLowRatio * 100f).ToString();

            SoftKeyPanel softKeys = base.SoftKeys;
            // Adds the Continue key on F6 at soft-key position 0, 1.
            softKeys.CreateKey(0, 1, Strings.Continue, Keys.F6, new EventHandler(this.skContinue_Press), NamedColors.SOFTKEY_LEGEND_BRIGHT_COLORS);
            // These texts come from the Strings resources and replace the English defaults set in
            // InitializeComponent.
            this.lblDisplaySignals.Text = Strings.DisplaySignals;
            this.lblEventHigh.Text = Strings.EventHigh;
            this.lblEventLow.Text = Strings.Low;
            this.lblPercent1.Text = Strings.PercentSign;
            this.lblPercent2.Text = Strings.PercentSign;
            this.lblSelectUpToSix.Text = Strings.Selectupto6toview;
            this.label1.Text = Strings.SelectInformationtoView;
            this.label2.Text = Strings.Becausetrenddatasavesallchannelsyoucanselectwhichyouwanttoview;
            this.label3.Text = Strings.Youcanalsochangethepowerqualityeventlimits;
        }

        protected override void AfterLoad()
        {
            base.AfterLoad();
            // Runs after the base load step, passing this form to signalSelector.ReplaceHandlers.
            this.signalSelector.ReplaceHandlers(this);
        }

        /// <summary>
        /// Auto-sizes each label to a single line and returns the widest resulting width, or 0 for
        /// an empty array.
        /// </summary>
        private int AutoSizeTitles(Label[] titles)
        {
            int maxWidth = 0;
            foreach (Label title in titles)
            {
                Drawing.AutoSizeSingleLine(title);
                maxWidth = Math.Max(title.Width, maxWidth);
            }
            return maxWidth;
        }

        private void CenterTitles(Label[] titles, int width)
        {
            foreach (Label title in titles)
            {
                // Centers within the given width: for width 350 and a title 200 wide, Left is 75.
                // A title wider than the width gets a negative Left.
                title.Left = (width - title.Width) / 2;
            }
        }

        private void Form_Load(object sender, EventArgs e)
        {
            this.signalSelector.BackColor = NamedColors.FORM_COLORS.BackColor;
            this.ResizeSignalPanel();
            this.RepositionPanels();
        }

        private void Form_Resize(object sender, EventArgs e)
        {
            this.RepositionPanels();
        }

        private void Panel_Paint(object sender, PaintEventArgs e)
        {
        }

        private void RepositionPanels()
        {
            int width = base.Width;
            int pnlWidth = this.pnlSignals.Width;
            // Centers the panel horizontally in the form: a 400-wide panel in a 640-wide form gets
            // Left 120.
            int left = (width - pnlWidth) / 2;
            this.pnlSignals.Left = left;
        }

        /// <summary>
        /// AdjustLayout runs first so the selector's size is current before the panel is measured.
        /// Form_Load calls this before RepositionPanels, so centering uses the new panel width.
        /// </summary>
        private void ResizeSignalPanel()
        {
            this.signalSelector.AdjustLayout();
            int far = this.signalSelector.Left;
            Label[] titles = new Label[] { this.lblDisplaySignals, this.lblSelectUpToSix };
            int maxWidth = Math.Max(this.signalSelector.Width, this.AutoSizeTitles(titles));
            // The selector's Left is used as the margin on both sides and below it. With Left 3
            // and a widest element of 344, the panel is 350 wide and Top + Height + 3 tall.
            int width = (far * 2) + maxWidth;
            this.pnlSignals.Size = new Size(width, (this.signalSelector.Top + this.signalSelector.Height) + far);
            this.CenterTitles(titles, width);
            this.pnlSignals.Invalidate();
        }

        private void skContinue_Press(object sender, EventArgs e)
        {
            // Setting DialogResult on a form shown with ShowDialog closes it; the caller reads
            // Setup afterward.
            base.DialogResult = DialogResult.OK;
        }

        public DataTrendSetup Setup
        {
            get
            {
                // Builds a new DataTrendSetup on each read, so editing the controls never changes
                // m_setup itself.
                return new DataTrendSetup(this.m_setup.DataTrendFileSpec, this.m_setup.SiteId, this.m_setup.PulseMode, this.m_setup.IntervalLength, this.m_setup.Hours, this.m_setup.Minutes, this.m_setup.Seconds, this.signalSelector.SelectedSignals, this.EventHighRatio, this.EventLowRatio, this.signalSelector.StatusString);
            }
        }

        public float EventHighRatio
        {
            get
            {
                float percent = ConvertString.ToSingle(this.txtEventHi.Text, 3f);
                // Converts the typed percent back to a ratio: "5" gives 0.05. The value 3f is
                // passed as the second argument to ConvertString.ToSingle.
                return (percent / 100f);
            }
        }

        public float EventLowRatio
        {
            get
            {
                float percent = ConvertString.ToSingle(this.txtEventLo.Text, 3f);
                return (percent / 100f);
            }
        }
    }
}
