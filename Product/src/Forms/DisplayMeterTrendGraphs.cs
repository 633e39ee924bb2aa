/*
 * Draws one quantity of a test's meter trend at a time into a picture box. The constructor keeps
 * the trend and creates a soft key per quantity plus Exit. Form_Load sizes the picture box and
 * shows voltage first, and each quantity key redraws through ShowGraph. ShowGraph builds a new
 * bitmap for every graph and keeps it in m_bitmap, so the previous bitmap can be disposed once the
 * picture box shows the new one. With no trend, each graph is drawn from empty deviations and zero
 * points.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Product.Resources;
using Ui;

namespace Product.Forms
{
    /// <summary>
    /// Shows the meter trend of a meter test (TestData.MeterTrendData) as graphs, one quantity at
    /// a time: the percent deviation of each phase's readings from its first reading over the
    /// test. A soft key per quantity picks the graph; a quantity without readings draws an empty
    /// graph.
    /// </summary>
    public class DisplayMeterTrendGraphs : FullScreenForm
    {
        private const int SK_VOLTAGE = 0;
        private const int SK_CURRENT = 1;
        private const int SK_WATTS = 2;
        private const int SK_PF = 3;
        private const int SK_EXIT = 6;

        private System.ComponentModel.IContainer components = null;
        private PictureBox pbGraph;
        private bool m_disposed;
        /// <summary>
        /// The bitmap the picture box shows now. This form owns it and disposes it when it is
        /// replaced or when the form is disposed.
        /// </summary>
        private Bitmap m_bitmap;
        /// <summary>
        /// May be null; every key press then draws a graph with no measurements.
        /// </summary>
        private MeterTrendData m_trend;

        public DisplayMeterTrendGraphs(Context testContext, TestData testData)
            : base(Strings.ViewTrend, LowLevel.DataDll.TORDENIA_IsSmallScreen())
        {
            InitializeComponent();
            ShowNotifications(true);
            m_trend = testData.MeterTrendData;

            SoftKeyPanel sk = SoftKeys;
            sk.CreateKey(0, SK_VOLTAGE, Strings.Voltage, Keys.F1, new EventHandler(skVoltage_Press));
            sk.CreateKey(0, SK_CURRENT, Strings.Current, Keys.F2, new EventHandler(skCurrent_Press));
            sk.CreateKey(0, SK_WATTS, Strings.WattChar, Keys.F3, new EventHandler(skWatts_Press));
            sk.CreateKey(0, SK_PF, Strings.PowerFactorAbbrev, Keys.F4, new EventHandler(skPf_Press));
            sk.CreateKey(0, SK_EXIT, Strings.Exit, Keys.F6, new EventHandler(skExit_Press), NamedColors.SOFTKEY_LEGEND_BRIGHT_COLORS);

            // The test the trend belongs to: the site's, else the component's.
            SiteInfo site = testContext.Site;
            // The timestamp notice comes from the site when it is valid, else from the component;
            // with neither, no notice is shown.
            if (site != null && site.IsValid)
            {
                Notify(site.TestTimestampString, Color.Black);
            }
            else if (testContext.Component != null)
            {
                Notify(testContext.Component.TestTimestampString, Color.Black);
            }
        }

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
                        if (m_bitmap != null)
                        {
                            m_bitmap.Dispose();
                            m_bitmap = null;
                        }
                        m_trend = null;
                        pbGraph = null;
                    }
                    m_disposed = true;
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
        }

        private void InitializeComponent()
        {
            this.pbGraph = new System.Windows.Forms.PictureBox();
            this.SuspendLayout();
            // 
            // pbGraph
            // 
            this.pbGraph.Location = new System.Drawing.Point(8, 8);
            this.pbGraph.Name = "pbGraph";
            this.pbGraph.Size = new System.Drawing.Size(622, 400);
            // 
            // DisplayMeterTrendGraphs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Controls.Add(this.pbGraph);
            this.KeyPreview = true;
            this.Name = "DisplayMeterTrendGraphs";
            this.Text = "DisplayMeterTrendGraphs";
            this.Load += new System.EventHandler(this.Form_Load);
            this.ResumeLayout(false);
        }

        private void Form_Load(object sender, EventArgs e)
        {
            Rectangle area = WorkingArea;
            // Inset by 4 pixels on every side, so the picture box is 8 narrower and 8 shorter than
            // the working area.
            pbGraph.Bounds = Rectangle.Inflate(area, -4, -4);
            ShowGraph((m_trend == null) ? null : m_trend.V, Strings.Voltage);
        }

        /// <summary>
        /// Draws the percent deviation graph of one quantity over the whole test.
        /// </summary>
        private void ShowGraph(MeterTrendData.Measurements measurements, string title)
        {
            // Bitmap throws on a zero width or height, so a picture box not yet sized still gets a
            // 1 by 1 bitmap.
            Bitmap bitmap = new Bitmap(Math.Max(1, pbGraph.Width), Math.Max(1, pbGraph.Height));
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.Clear(Color.White);
            }
            // A missing quantity is drawn from deviations built on null with zero points, so the
            // same drawing call serves both cases.
            MeterTrendData.Measurements.PercentDeviation deviations = (measurements == null)
                ? new MeterTrendData.Measurements.PercentDeviation(null) : measurements.GeneratePercentDeviation();
            int numPoints = (measurements == null) ? 0 : measurements.NumPoints;
            // The bitmap is passed by ref, so the call may hand back a different one; only what
            // comes back is shown and kept.
            Graph.DrawThreePhaseMeterTrendGraph(ref bitmap, deviations, numPoints, title);
            pbGraph.Image = bitmap;
            // The old bitmap is disposed only after the picture box holds the new one, so it never
            // shows a disposed image.
            if (m_bitmap != null)
            {
                m_bitmap.Dispose();
            }
            m_bitmap = bitmap;
        }

        private void skVoltage_Press(object sender, EventArgs e)
        {
            ShowGraph((m_trend == null) ? null : m_trend.V, Strings.Voltage);
        }

        private void skCurrent_Press(object sender, EventArgs e)
        {
            ShowGraph((m_trend == null) ? null : m_trend.I, Strings.Current);
        }

        private void skWatts_Press(object sender, EventArgs e)
        {
            ShowGraph((m_trend == null) ? null : m_trend.W, Strings.WattChar);
        }

        private void skPf_Press(object sender, EventArgs e)
        {
            ShowGraph((m_trend == null) ? null : m_trend.Pf, Strings.PowerFactorAbbrev);
        }

        private void skExit_Press(object sender, EventArgs e)
        {
            // On a form shown modally, this closes it with OK.
            DialogResult = DialogResult.OK;
        }
    }
}
