/*
 * Draws harmonic values as vertical bars from the bottom of a graph area inside a picture box.
 * Each HarmonicArray series keeps its values, tracks the min and max of the harmonics past index
 * 0, and flags the owning control when a change can alter the scale. Raising that flag only
 * invalidates the control, so CalcLayout runs lazily on the next paint. CalcLayout sizes the graph
 * area from the widest scale label, has each series precompute a value-to-pixel mapping relative
 * to its fundamental, and spaces bar x positions across the visible range.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Ui;
using Utility;

namespace Product.CustomControls
{
    public class HarmonicsDiagram : PictureBox
    {
        /// <summary>
        /// One series: index 0 is the fundamental and the later indices are harmonics. Init stores
        /// the caller's array reference, so later writes through the indexer land in that same
        /// array.
        /// </summary>
        public class HarmonicArray
        {
            HarmonicsDiagram m_parent = null;
            public int Count
            {
                get { return m_array.GetLength(0); }
            }
            public float Fundamental
            {
                get { return m_array[0]; }
            }
            /// <summary>
            /// When there is more than one value, m_min and m_max cover only indices 1 onward; a
            /// single-element array uses index 0.
            /// </summary>
            float m_min;
            public float Min
            {
                get { return m_min; }
            }
            float m_max;
            public float Max
            {
                get { return m_max; }
            }
            public float RoundedMax
            {
                // CalcLayout takes the larger RoundedMax of the two series as the scale top.
                get { return (float)Calculation.SmartRound(m_max); }
            }
            float[] m_array = new float[1];
            public float this[int index]
            {
                get { return m_array[index]; }
                set
                {
                    float oldValue = m_array[index];

                    // Returning early on an unchanged value avoids a needless relayout.
                    if (value == oldValue)
                    {
                        return;
                    }

                    bool needScan = false;
                    bool needScale = false;

                    // A new fundamental moves every bar, because PreCalculate scales against it,
                    // so only a relayout is requested and the extremes are left alone.
                    if (index == 0)
                    {
                        needScale = true;
                    }
                    else if ((oldValue == m_min && value > m_min)
                        || (oldValue == m_max && value < m_max))
                    {
                        // An extreme that moves inward may no longer be the extreme. For example,
                        // a max of 8 dropping to 3 while another harmonic holds 6 makes 6 the max,
                        // which only a full rescan finds.
                        needScan = true;
                    }
                    else
                    {
                        // Otherwise the extremes can only widen, so they are updated in place.
                        // Only a larger max requests a relayout, since the scale comes from the
                        // max.
                        if (value < m_min)
                        {
                            m_min = value;
                        }

                        if (value > m_max)
                        {
                            m_max = value;
                            needScale = true;
                        }
                    }

                    // The value is stored before Scan so that the rescan sees it.
                    m_array[index] = value;

                    if (needScan)
                    {
                        Scan();
                    }
                    else if (needScale)
                    {
                        Scale();
                    }
                }
            }
            public HarmonicArray(HarmonicsDiagram parent)
            {
                m_parent = parent;
            }
            public void Init(float[] values)
            {
                if (values == null || values.GetLength(0) < 1)
                {
                    throw new ArgumentException();
                }

                m_array = values;
                Scan();
            }
            /// <summary>
            /// Index 1 seeds both extremes, and index 0 is left out whenever harmonics exist.
            /// </summary>
            void Scan()
            {
                int count = Count;

                if (count == 1)
                {
                    m_min = m_max = m_array[0];
                }
                else
                {
                    for (int i = 1; i < count; i++)
                    {
                        float value = m_array[i];

                        if (i == 1)
                        {
                            m_min = m_max = value;
                        }
                        else
                        {
                            if (value < m_min)
                            {
                                m_min = value;
                            }
                            if (value > m_max)
                            {
                                m_max = value;
                            }
                        }
                    }
                }

                Scale();
            }
            void Scale()
            {
                // The parent's NeedLayout setter invalidates the control, so the scale is rebuilt
                // on the next paint.
                m_parent.NeedLayout = true;
            }
            float m_pixelFactor;
            float m_pixelOffset;
            /// <summary>
            /// scaleMax is a percentage of the fundamental. For example, scaleMax 50 with a
            /// fundamental of 200 gives localMax 100; with top 20 and bottom 220, delta is -200 and
            /// the factor is -2, so a value of 50 maps to y 120.
            /// </summary>
            public void PreCalculate(float scaleMax, Rectangle graphArea)
            {
                float localMax = scaleMax / 100f * m_array[0];
                int offset = graphArea.Bottom;
                float height = graphArea.Top;
                float delta = height - offset;

                // A zero fundamental or zero scale avoids a division by zero and puts every bar on
                // the bottom line.
                if (localMax == 0f)
                {
                    m_pixelFactor = 0f;
                }
                else
                {
                    m_pixelFactor = delta / localMax;
                }

                m_pixelOffset = offset;
            }
            public int GetYPixel(int index)
            {
                return (int)((m_array[index] * m_pixelFactor) + m_pixelOffset);
            }
            /// <summary>
            /// Reads length consecutive values starting at index, so index plus length must stay
            /// within Count.
            /// </summary>
            public int[] GetYPixelRange(int index, int length)
            {
                int[] yValues = new int[length];

                for (int i = 0; i < length; i++)
                {
                    yValues[i] = (int)((m_array[index] * m_pixelFactor) + m_pixelOffset);
                    index++;
                }

                return yValues;
            }
        }
        Rectangle m_graphArea = new Rectangle();
        Rectangle m_fullArea = new Rectangle();
        bool m_showBorder;
        Font m_scaleFont;
        bool m_needLayout = false;
        HarmonicArray m_vData;
        public HarmonicArray VData
        {
            get { return m_vData; }
        }
        HarmonicArray m_iData;
        public HarmonicArray IData
        {
            get { return m_iData; }
        }
        /// <summary>
        /// Only setting the flag to true invalidates. CalcLayout clears the field directly, so it
        /// does not trigger another paint.
        /// </summary>
        public bool NeedLayout
        {
            get { return m_needLayout; }
            set 
            {
                m_needLayout = value;

                if (m_needLayout)
                {
                    Invalidate();
                }
            }
        }
        public bool ShowBorder
        {
            get { return m_showBorder; }
            set
            {
                m_showBorder = value;
                NeedLayout = true;
            }
        }
        public System.Drawing.Font ScaleFont
        {
            get { return m_scaleFont; }
            set
            {
                m_scaleFont = value;
                NeedLayout = true;
            }
        }
        /// <summary>
        /// Good requires a non-negative start and at least one element.
        /// </summary>
        public struct Range
        {
            public bool Good
            {
                get { return ((Start >= 0) && (Count > 0)); }
            }
            public int Start;
            public int Count;
            public Range(int start, int count)
            {
                Start = start;
                Count = count;
            }
        }
        Range m_visibleRange;
        Range m_visibleRangeLimits;
        int[] m_xValues;
        float m_scaleMax;
        public HarmonicsDiagram()
            : base()
        {
            // Until Init runs, both series hold a single zero value.
            m_iData = new HarmonicArray(this);
            m_vData = new HarmonicArray(this);
            m_scaleFont = new Font("Tahoma", 10f, FontStyle.Bold);
        }
        public void Init(float[] vValues, float[] iValues)
        {
            // Only the shorter series' length is used. The limits skip index 0, so 51 and 41
            // values give Range(1, 40).
            int count = Math.Min(vValues.GetLength(0), iValues.GetLength(0));
            VData.Init(vValues);
            IData.Init(iValues);
            m_visibleRangeLimits = new Range(1, count - 1);
            m_visibleRange = m_visibleRangeLimits;
            // Resetting the retained scale lets new data shrink it. The layout request already
            // came from each series' Scan.
            m_scaleMax = 0f;
        }
        public void SetVisibleRange(int start, int count)
        {
            // The start is clamped to the limits and the count to what remains. With limits (1,
            // 49) the end is 50, so start 45 with count 10 gives (45, 5), and start 0 becomes 1. A
            // start past the end gives count 0.
            int visibleStart = Math.Max(start, m_visibleRangeLimits.Start);
            int limitEnd = m_visibleRangeLimits.Start + m_visibleRangeLimits.Count;
            m_visibleRange = new Range(visibleStart, Math.Min(count, Math.Max(0, limitEnd - visibleStart)));
            NeedLayout = true;
        }
        void CalcLayout()
        {
            int maxY = Height - 1;
            int maxX = Width - 1;

            m_fullArea = new Rectangle(0, 0, maxX, maxY);

            float scaleMax = Math.Max(VData.RoundedMax, IData.RoundedMax);

            // We must expand the scale range to the maximum scale ever used to be sure
            // that both windows are scaled the same. Otherwise when switching from one to 
            // another window they would seem different.
            m_scaleMax = Math.Max(m_scaleMax, scaleMax);

            // The integer label of the scale top sets the left margin, and half its height sets
            // the top margin.
            Size scaleMaxSize = Drawing.MeasureString(((int)(m_scaleMax)).ToString(), ScaleFont);
            int scaleMaxWidth = scaleMaxSize.Width;
            int graphAreaMinX = scaleMaxSize.Width + 10;
            int graphAreaMinY = (scaleMaxSize.Height / 2) + 10;
            m_graphArea = new Rectangle(graphAreaMinX, graphAreaMinY,
                maxX - (graphAreaMinX + 10), maxY - (graphAreaMinY + scaleMaxSize.Height + 4));

            // Runs after m_scaleMax is updated so that both series map against the same retained
            // scale.
            VData.PreCalculate(m_scaleMax, m_graphArea);
            IData.PreCalculate(m_scaleMax, m_graphArea);

            // A zero count gives no bars and a zero step. Init with single-element arrays
            // produces that count.
            int count = m_visibleRange.Count;
            // Built from the same visible count that OnPaint later reads, so bar x and y arrays
            // match in length.
            m_xValues = new int[count];

            int graphWidth = m_graphArea.Width;
            // For example, a graph width of 200 with 10 bars gives a step of 18, and the first bar
            // sits one step right of the axis.
            int step = (count > 0) ? (graphWidth / (count + 1)) : 0;
            int x = m_graphArea.Left + step;

            for (int i = 0; i < count; i++)
            {
                m_xValues[i] = x;
                x += step;
            }

            // The field is cleared directly to avoid a second invalidation.
            m_needLayout = false;
        }
        protected override void OnResize(EventArgs eventg)
        {
            base.OnResize(eventg);

            // New dimensions change the graph area and bar spacing.
            NeedLayout = true;
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            if (m_needLayout)
            {
                // Layout runs before drawing so that pixel factors and x positions reflect the
                // latest data and size.
                CalcLayout();
            }

            base.OnPaint(e);

            Graphics g = e.Graphics;

            using (Janitor janitor = new Janitor())
            {
                Pen blackPen = janitor.Add(new Pen(Color.Black));

                // Good is false before Init, and also when clamping leaves a zero or negative
                // count.
                if (m_visibleRange.Good)
                {
                    int start = m_visibleRange.Start;
                    int count = m_visibleRange.Count;
                    // Pens are registered with the janitor, whose using block ends after all
                    // drawing.
                    Pen redThickPen = janitor.Add(new Pen(Color.Red, 3f));
                    // The series is drawn first with a thick red pen and then again with the
                    // 1-width black pen, which alone adds end caps.
                    DrawHarmonics(g, m_xValues, m_vData.GetYPixelRange(start, count), m_graphArea.Bottom, redThickPen);
                    DrawHarmonics(g, m_xValues, m_vData.GetYPixelRange(start, count), m_graphArea.Bottom, blackPen);
                }

                int areaLeft = m_graphArea.Left;
                int areaTop = m_graphArea.Top;
                int areaRight = m_graphArea.Right;
                int areaBottom = m_graphArea.Bottom;

                // Draws the left axis and then the bottom axis along the graph area edges.
                g.DrawLine(blackPen, areaLeft, areaTop, areaLeft, areaBottom);
                g.DrawLine(blackPen, areaLeft, areaBottom, areaRight, areaBottom);
            }
        }
        void DrawHarmonics(Graphics g, int[] xValues, int[] yValues, int yBase, Pen p)
        {
            // The loop count comes from yValues, so xValues must be at least as long.
            int count = yValues.GetLength(0);

            for (int i = 0; i < count; i++)
            {
                int x = xValues[i];
                int y = yValues[i];
                g.DrawLine(p, x, yBase, x, y);

                // Only the 1-width pass draws a 5-pixel horizontal cap at each bar top.
                if (p.Width == 1f)
                {
                    g.DrawLine(p, x - 2, y, x + 2, y);
                }
            }
        }
    }
}
