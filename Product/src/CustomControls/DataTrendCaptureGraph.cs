/*
 * Plots several signals as a sweeping trend of each signal's percent change from its first sample.
 * AddMeasurements writes one slot per call into a ring buffer whose capacity equals the plot
 * pane's width in pixels, so each pixel column holds one slot. It also tracks the largest absolute
 * change seen, which sets the y scale. OnPaint redraws the whole bitmap from that buffer, drawing
 * each slot at its own x position, so new data overwrites old data from left to right while a
 * green bar marks the newest column. Setting SelectedSignals or resizing calls Reallocate, which
 * discards all samples and restarts the baseline.
 */
#region Using Directives
using System;
using System.Drawing;
using System.Windows.Forms;
using Ui;

#endregion

namespace Product.CustomControls
{
    public class DataTrendCaptureGraph : BitmapControl
    {
        #region VerticalAlignment enum
        /// <summary>
        /// Chooses how LabelYAxis shifts text relative to the requested y: Top leaves it alone,
        /// Middle centers the text on y, and Bottom puts the text's bottom edge at y.
        /// </summary>
        enum VerticalAlignment
        {
            Top,
            Middle,
            Bottom
        }
        #endregion

        #region Fields
        /// <summary>
        /// One color per selected signal, rebuilt whenever SelectedSignals is set; OnPaint creates
        /// at most this many pens.
        /// </summary>
        public Color[] TraceColors;
        private bool m_disposed;
        private SelectedSignalList m_signals;
        /// <summary>
        /// Per-signal baseline: the first sample after each Reallocate, against which every percent
        /// change is measured.
        /// </summary>
        private double[] m_baseMeasurements;
        /// <summary>
        /// Ring buffer indexed [signal, slot], with slot running from 0 to m_xWidth - 1; the first
        /// AddMeasurements after a reset allocates it.
        /// </summary>
        private double[,] m_measurements;
        private long m_xCounter;  // Bumps up by 1 for every measurement.
        /// <summary>
        /// Largest absolute percent change from baseline across all signals since the last reset;
        /// YScaleMax is derived from it.
        /// </summary>
        private double m_yMaxPctChange;
        private int m_numSignals;
        /// <summary>
        /// Ring buffer capacity, equal to the pane width so that one slot maps to one pixel column.
        /// </summary>
        private int m_xWidth;
        private Rectangle m_graphPane;
        #endregion

        #region Properties
        /// <summary>
        /// Set by client
        /// </summary>
        public SelectedSignalList SelectedSignals
        {
            get { return m_signals; }
            set
            {
                m_signals = value;
                // The value must be non-null because Count is read here, before Reallocate's null
                // check; colors are rebuilt first so their count matches the new signal count.
                TraceColors = DataTrendSignalSelector.GetTraceColors(m_signals.Count);
                Reallocate();
            }
        }

        public double YScaleMax
        {
            get
            {
                // Falls back to 0.1 while nothing has changed so the scale never becomes zero,
                // since OnPaint divides by it.
                return m_yMaxPctChange == 0 ? 0.1 :
                        Utility.Calculation.SmartRound(m_yMaxPctChange);
            }
        }

        /// <summary>
        /// The offset from the left-hand side of m_measurements at which to write the next measurement.
        /// </summary>
        private int WriteIndex
        {
            // Example: with a width of 200 and 450 samples written, the next sample goes to slot
            // 50.
            get { return (int)(m_xCounter % m_xWidth); }
        }

        /// <summary>
        /// The offset from the left-hand side of m_measurements of the newest data.
        /// </summary>
        private int ReadIndex
        {
            // The slot just before WriteIndex, wrapping to the end: with a width of 200 and a
            // counter of 200, WriteIndex is 0 and this yields 199.
            get { return BackUp((int)(m_xCounter % m_xWidth)); }
        }

        /// <summary>
        /// The offset from the left-hand side of m_measurements of the oldest data.
        /// </summary>
        private int OldestReadIndex
        {
            // Until the buffer fills, the oldest sample sits in slot 0; after that, the slot about
            // to be overwritten holds it.
            get { return m_xCounter < (long)m_xWidth ? 0 : WriteIndex; }
        }

        /// <summary>
        /// The number of measurements to plot.
        /// </summary>
        private int NumVisible
        {
            // Grows by one per sample until it reaches the buffer width, then stays there.
            get { return (int)Math.Min(m_xCounter, m_xWidth); }
        }
        #endregion

        #region Member Variables
        private bool m_firstPaint = true;
        #endregion

        #region Public Interface
        public DataTrendCaptureGraph() : base()
        {

        }

        #endregion

        #region Overrides
        private double GetPercentChange(int signalIx, int xIx)
        {
            // xIx is a buffer slot, not a chronological position; the change is measured against
            // that signal's baseline.
            return Utility.Calculation.GetPercentChange(m_baseMeasurements[signalIx],
                                                m_measurements[signalIx, xIx]);
        }
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // The base background is painted only on the first paint; every later paint relies on
            // OnPaint clearing the bitmap to white.
            if (m_firstPaint)
            {
                base.OnPaintBackground(e);
                m_firstPaint = false;
            }
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            // Drawing goes into the control's bitmap, and the Janitor disposes the graphics, pens,
            // brushes and font added to it when the using block ends.
            Bitmap bitmap = Bitmap;
            using (Janitor janitor = new Janitor())
            {
                Graphics g = janitor.Add(Graphics.FromImage(bitmap));
                Pen outlinePen = janitor.Add(new Pen(Color.Black));
                Pen linePen = janitor.Add(new Pen(Color.DarkGray));
                g.Clear(Color.White);

                Ui.Drawing.DrawRectangleOutline(g, m_graphPane, linePen);

                // Draw zero line:
                int xLeft = m_graphPane.Left;
                // y of the zero-percent line, at the vertical middle of the pane.
                int yMiddle = (m_graphPane.Top + m_graphPane.Bottom) / 2;
                g.DrawLine(linePen, xLeft, yMiddle, xLeft + m_graphPane.Width - 1, yMiddle);

                if (NumVisible > 0)
                {
                    const int ReadPadding = 3;
                    janitor.Add(new Pen(Color.LightGreen));
                    // The pen count is capped by the number of colors available.
                    int numPens = Math.Min(m_numSignals, TraceColors.GetLength(0));
                    Pen[] pens = new Pen[numPens];

                    for (int i = 0; i < numPens; ++i)
                    {
                        pens[i] = janitor.Add(new Pen(TraceColors[i]));
                    }

                    Point[] lastDataPoints = new Point[m_numSignals];

                    int numVisible = NumVisible;
                    // True once the buffer is full, because m_xWidth is the pane width; the
                    // polyline then needs one extra point for the jump from the newest to the
                    // oldest data.
                    bool isWraparound = numVisible == m_graphPane.Width;
                    double yScaleMax = YScaleMax;
                    // Negative because screen y grows downward. Example: a pane height of 100 and
                    // a yScaleMax of 2 give -25, so a change of +2 maps to yCenter - 50 (the top
                    // edge) and -2 maps to the bottom edge.
                    double scaleFactor = (-m_graphPane.Height / 2.0) / yScaleMax;
                    double yCenter = (m_graphPane.Top + m_graphPane.Bottom) / 2.0;

                    Brush textBrush = janitor.Add(new SolidBrush(Color.Black));
                    Brush readPaddingBrush = janitor.Add(new SolidBrush(Color.LightGreen));

                    Font font = janitor.Add(new Font("Tahoma", 10, FontStyle.Regular));
                    LabelYAxis(g, NumberFormatter.Format(yScaleMax, 6, false), font, textBrush, m_graphPane.Top,
                               m_graphPane, DataTrendCaptureGraph.VerticalAlignment.Top);
                    LabelYAxis(g, "0", font, textBrush, yMiddle,
                               m_graphPane, DataTrendCaptureGraph.VerticalAlignment.Middle);
                    LabelYAxis(g, NumberFormatter.Format(-yScaleMax, 6, false), font, textBrush, m_graphPane.Bottom,
                               m_graphPane, DataTrendCaptureGraph.VerticalAlignment.Bottom);

                    // This would be -1 with no data, but NumVisible > 0 guarantees data here.
                    int readIndex = ReadIndex;

                    for (int signalIx = 0; signalIx < m_numSignals; ++signalIx)
                    {
                        Point[] points = 
                            new Point[(isWraparound ? numVisible + 1 : numVisible)];
                        int numPoints = 0;

                        // Slots are drawn in storage order, with slot n at pixel xLeft + n, so the
                        // trace sweeps across the pane rather than scrolling.
                        for (int xIx = 0; xIx < numVisible; ++xIx)
                        {
                            // NOTE: X Origin @ m_graphPane.Left
                            // Y origin @ the vertical middle of m_graphPane
                            points[numPoints++] =
                                    new Point(xLeft + xIx,
                                        (int)(GetPercentChange(signalIx, xIx) * scaleFactor + yCenter));

                            // Save a reference to the right-most point; we'll redraw it later.
                            if (xIx == readIndex)
                            {
                                // Here points[xIx] is the point just written, even in the wrapped
                                // case, because the extra point is appended only after this.
                                lastDataPoints[signalIx] = points[xIx];

                                // Draw the remainder of the wrap-around
                                // N.B. In practice, this increases numPoints by 1.
                                if (isWraparound)
                                {
                                    // Adds a point at the same x carrying the oldest sample's
                                    // value, so the line drops vertically here; OldestReadIndex
                                    // finds that sample in the slot after readIndex, or in slot 0
                                    // when readIndex is the last slot.
                                    points[numPoints++] =
                                        new Point(xLeft + xIx,
                                            (int)(
                                                GetPercentChange(signalIx, OldestReadIndex) *
                                                scaleFactor + yCenter));
                                }
                            }


                        }
                        // GDI+ draws no line through fewer than two points; it throws instead.
                        if (points.Length > 1)
                        {
                            g.DrawLines(pens[signalIx], points);
                        }
                    }

                    // A 3-pixel green bar starting at the newest column marks the write position
                    // and covers the join between the newest and oldest data.
                    g.FillRectangle(readPaddingBrush,
                                    xLeft + readIndex, m_graphPane.Top,
                                    ReadPadding, m_graphPane.Height);

                    // Each newest point is redrawn as a 2-pixel dash on top of the green bar so it
                    // stays visible.
                    for (int i = 0; i < numPens; ++i)
                    {
                        Point pt = lastDataPoints[i];
                        g.DrawLine(pens[i], pt.X - 0, pt.Y - 0, pt.X + 1, pt.Y + 0);
                    }
                }
            }

            base.OnPaint(e);
        }
        #endregion

        public void AddMeasurements(float[] measurements, long count)
        {
            // Samples are ignored until signals are selected and the pane has a positive width.
            if (m_numSignals > 0 && m_xWidth > 0)
            {
                if (m_measurements == null)
                {
                    m_measurements = new double[m_numSignals, m_xWidth];
                }

                int writeAt = WriteIndex;
                for (int i = 0; i < m_numSignals; ++i)
                {
                    // measurements must hold at least m_numSignals values; only the first
                    // m_numSignals are read.
                    double measurement = (double)measurements[i];
                    m_measurements[i, writeAt] = measurement;

                    // The first sample after a reset becomes the baseline, so its own change is
                    // zero and the running maximum restarts at zero.
                    if (m_xCounter == 0)
                    {
                        m_baseMeasurements[i] = measurement;
                        m_yMaxPctChange = 0;
                    }
                    else
                    {
                        m_yMaxPctChange =
                            Math.Max(m_yMaxPctChange,
                                     Math.Abs(Utility.Calculation.GetPercentChange(
                                                    m_baseMeasurements[i],
                                                    measurement)));
                    }
                }

                // Advanced only after all signals are written, so every signal uses the same slot
                // on each call.
                m_xCounter++;
            }
        }

        ~DataTrendCaptureGraph()
        {
            // Finalization passes false, so the managed references are left alone.
            Dispose(false);
        }

        private int BackUp(int index)
        {
            // Returns -1 when nothing has been written yet.
            if (m_xCounter < 1)
                return -1;

            --index;

            int numVisible = NumVisible;
            // index is below the width on entry, so after the decrement at most one wrap is
            // needed; for example, index 0 with 200 visible becomes 199.
            while (index < 0)
            {
                index += numVisible;
            }

            return index;
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Any resize can change the pane width and with it the buffer capacity, so all stored
            // samples are discarded.
            Reallocate();
        }

        private void Reallocate()
        {
            // The pane is recomputed from the control bounds, and its width becomes the buffer
            // capacity set below.
            m_graphPane = Ui.Drawing.CalcInsetRectangle(this.Bounds, false, 50, 5, 5, 15);
            // With the counter at zero, the next sample becomes the new baseline and the buffer is
            // allocated again on demand.
            m_xCounter = 0;
            m_yMaxPctChange = 0;
            m_measurements = null;
            m_numSignals = m_signals == null ? 0 : m_signals.Count;
            m_xWidth = m_graphPane.Width;

            if (m_numSignals > 0)
            {
                m_baseMeasurements = new double[m_numSignals];
            }
            else
            {
                m_baseMeasurements = null;
            }
        }

        private void LabelYAxis(Graphics g, string str, Font font, Brush brush, int y, Rectangle graphPane, VerticalAlignment align)
        {
            // The measured size lets the label end 5 pixels left of the pane and drives the
            // vertical shift below.
            Size size = g.MeasureString(str, font).ToSize();

            // Adjust y to vertically align the text:
            switch (align)
            {
                case VerticalAlignment.Middle:
                    y -= size.Height / 2;
                    break;
                case VerticalAlignment.Bottom:
                    y -= size.Height;
                    break;
            }

            g.DrawString(str, font, brush,
                         graphPane.Left - (size.Width + 5),
                         y);
        }
        protected override void Dispose(bool disposing)
        {
            // The guard makes repeated Dispose calls do nothing, and base.Dispose still runs in
            // the finally block if clearing throws.
            if (!m_disposed)
            {
                try
                {
                    if (disposing)
                    {
                        // Clear managed resources:
                        TraceColors = null;
                        m_signals = null;
                        m_measurements = null;
                        m_baseMeasurements = null;
                    }

                    m_disposed = true;
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
        }
    }
}
