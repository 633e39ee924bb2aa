/*
 * Draws a paged text table of harmonic values into a viewport: two title lines, a bordered box
 * with a header row and one row per harmonic, and a paging hint below the box.
 * drawHarmonicPhaseCurrents gets column indexes, labels and harmonic arrays from DataDll. It then
 * applies the viewport's last recorded key press to the viewport's scroll index and draws as many
 * rows as fit, starting at that index. Because the scroll index and last key press are stored on
 * the viewport, each redraw uses up one key press and resets it to 0. The Scale struct maps data
 * coordinates to integer pixel coordinates, with y inverted around 1.
 */
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Product;
using Product.LowLevel;
using Product.Resources;

namespace Product {
    public partial class Graph {
        /// <summary>
        /// Maps data values to pixels: x becomes xCenter + x*xScale and y becomes yCenter + (1 -
        /// y)*yScale, truncated to int, so larger y is drawn higher. Example: yCenter 10 and yScale
        /// 100 put y = 1 at pixel 10 and y = 0 at pixel 110; xCenter 10 and xScale 100 put x = 0.5
        /// at pixel 60.
        /// </summary>
        public struct Scale {
            public Scale(float xCenter, float yCenter, float xScale, float yScale) {
                m_xScale = xScale;
                m_yScale = yScale;
                m_xCenter = xCenter;
                m_yCenter = yCenter;
            }

            public int CalcX(double x) {
                return (int) (m_xCenter + x*m_xScale);
            }

            public int CalcY(double y) {
                return (int) (m_yCenter + (1 - y)*m_yScale);
            }

            public Point CalcPoint(double x, double y) {
                return new Point(CalcX(x), CalcY(y));
            }

            private float m_xScale;
            private float m_yScale;
            private float m_xCenter;
            private float m_yCenter;
        }

        /// <summary>
        /// Runs on every repaint and changes viewport.HarmonicPhaseCurrentsIndex and
        /// viewport.LastHarmonicKeyPress as it goes, so scrolling happens only when the viewport is
        /// redrawn.
        /// </summary>
        private static void drawHarmonicPhaseCurrents(Graphics g, CustomControls.GraphViewport viewport) {
            int phases = DataDll.TORDENIA_GetNumOfGraphs();
            int xMargin = 20;
            int yMargin = VECTOR_DIAGRAM_Y;
            int bottomMargin = VECTOR_DIAGRAM_Y;
            int height = viewport.Height - yMargin - bottomMargin;
            int width = viewport.Width - 2 * xMargin;
            int i1, i2, u1, u2, u3, i0;
            byte readingsMode;
            // Any of these indexes equal to -1 hides its column: both its header and its data
            // cells are skipped below.
            DataDll.TORDENIA_GetPowerPairsIndexes(out i1, out i2, out u1, out u2, out u3, out i0, out readingsMode);

            // The table width is split into 1 + 2*phases equal columns, one for the harmonic
            // number and two per phase. Example: width 700 with 3 phases gives 100-pixel columns,
            // and data column k is centred at xMargin + k*100 + 50.
            int collumnLen = width / (1 + 2 * phases);
            int halfCollumnLen = collumnLen / 2;
            int h;
            int textOffset;
            string s = Strings.HarmonicDetails;
            string s2 = Strings.PhaseCurrents;
            string s3 = Strings.HarmAbbrev;
            StringBuilder labelVa = new StringBuilder(10);
            StringBuilder labelVb = new StringBuilder(10);
            StringBuilder labelVc = new StringBuilder(10);
            StringBuilder labelIa = new StringBuilder(10);
            StringBuilder labelIb = new StringBuilder(10);
            StringBuilder labelIc = new StringBuilder(10);
            GetVectorLabels(labelVa, labelVb, labelVc, labelIa, labelIb, labelIc);
            using (Janitor j = new Janitor()) {
                Font fn, fn1;
                if (DataDll.TORDENIA_IsSmallScreen()) {
                    fn = j.Add(new Font("Tahoma", 8, FontStyle.Regular));
                    fn1 = j.Add(new Font("Tahoma", 9, FontStyle.Bold));
                } else
                {
                    fn = j.Add(new Font("Tahoma", 13, FontStyle.Regular));
                    fn1 = j.Add(new Font("Tahoma", 14, FontStyle.Bold));
                }

                Brush blackBrush = j.Add((Brush)new SolidBrush(Color.Black));
                SizeF size = g.MeasureString(s, fn1);
                h = (int) size.Height;
                // The first title sits about one and a half text lines above the box top, nudged
                // down 2 pixels; the second title is centred half a line above the box top.
                myDrawCenteredText(g, fn1, blackBrush, s, xMargin + width / 2, yMargin - h / 2 - h + 2);
                SizeF size1 = g.MeasureString(s2, fn1);
                h = (int) size1.Height;
                myDrawCenteredText(g, fn, blackBrush, s2, xMargin + width / 2, yMargin - h / 2);

                Pen p = j.Add(new Pen(Color.Black));
                g.DrawRectangle(p, xMargin, yMargin, width, height);
                drawFooterString(g, xMargin, yMargin, height, width, true, viewport);

                // print labels in the first row (the "I" and "U" labels, phases names)
                h = (int) g.MeasureString(labelVa.ToString(), fn).Height;//margin
                // Moves all row positions down one pixel so the text starts below the box's top
                // border line.
                yMargin++;
                textOffset = h/2;
                int xMargin2 = xMargin + 2;
                int xMarginI1 = xMargin + collumnLen + halfCollumnLen;
                int xMarginI2 = xMargin + 2 * collumnLen + halfCollumnLen;
                int xMarginI3 = xMargin + 3 * collumnLen + halfCollumnLen;
                int xMarginU1 = xMargin + 4 * collumnLen + halfCollumnLen;
                int xMarginU2 = xMargin + 5 * collumnLen + halfCollumnLen;
                int xMarginU3 = xMargin + 6 * collumnLen + halfCollumnLen;
                // Rows that fit in the box, minus 2 to leave room for the header row and one spare
                // row. Example: height 400 and h 20 give 18 data rows per page; this value is also
                // the PageUp/PageDown step.
                int numOfHarmonicsThatFit = height/h - 2;
                // Row n is centred at yMargin + n*h + h/2; row 0 is the header.
                int yPos = yMargin + textOffset;
                myDrawLeftText(g, fn, blackBrush, s3, xMargin2, yPos);
                if (i1 != -1) myDrawCenteredText(g, fn, blackBrush, labelVa.ToString(), xMarginI1, yPos);
                if (i2 != -1) myDrawCenteredText(g, fn, blackBrush, labelIa.ToString(), xMarginI2, yPos);
                if (u1 != -1) myDrawCenteredText(g, fn, blackBrush, labelVb.ToString(), xMarginI3, yPos);
                if (u2 != -1) myDrawCenteredText(g, fn, blackBrush, labelIb.ToString(), xMarginU1, yPos);
                if (u3 != -1) myDrawCenteredText(g, fn, blackBrush, labelVc.ToString(), xMarginU2, yPos);
                if (i0 != -1) myDrawCenteredText(g, fn, blackBrush, labelIc.ToString(), xMarginU3, yPos);

                // set harmonic array
                float[] iR = new float[MAX_HARMONIC];
                float[] iS = new float[MAX_HARMONIC];
                float[] iT = new float[MAX_HARMONIC];
                float[] uR = new float[MAX_HARMONIC];
                float[] uS = new float[MAX_HARMONIC];
                float[] uT = new float[MAX_HARMONIC];
                int[] harmonicIndex = new int[MAX_HARMONIC];
                // Set by the data call to the number of filled entries; it limits scrolling and
                // the row count, while the arrays are always MAX_HARMONIC long.
                int ulength;

                // get harmonic data
                DataDll.TORDENIA_GetHarmonicDetailData(harmonicIndex, iR, iS, iT, uR, uS, uT, out ulength, viewport.DataMode, viewport.HarmonicsRepresentation);

                // set index
                switch (viewport.LastHarmonicKeyPress)
                {
                    // PageUp and Up move back and clamp at 0. PageDown and Down move forward only
                    // if the new index still points at an existing entry, so the last page can be
                    // short. Example: ulength 40 and 18 rows per page step the index 0, 18, 36,
                    // and a further PageDown leaves it at 36.
                    case (int)Keys.PageUp:
                        viewport.HarmonicPhaseCurrentsIndex -= numOfHarmonicsThatFit;
                        if (viewport.HarmonicPhaseCurrentsIndex < 0)
                        {
                            viewport.HarmonicPhaseCurrentsIndex = 0;
                        }
                        break;
                    case (int)Keys.PageDown:
                        if (viewport.HarmonicPhaseCurrentsIndex + numOfHarmonicsThatFit < ulength)
                        {
                            viewport.HarmonicPhaseCurrentsIndex += numOfHarmonicsThatFit;
                        }
                        break;
                    case (int)Keys.Up:
                        viewport.HarmonicPhaseCurrentsIndex -= 1;
                        if (viewport.HarmonicPhaseCurrentsIndex < 0)
                        {
                            viewport.HarmonicPhaseCurrentsIndex = 0;
                        }
                        break;
                    case (int)Keys.Down:
                        if (viewport.HarmonicPhaseCurrentsIndex + 1 < ulength)
                        {
                            viewport.HarmonicPhaseCurrentsIndex += 1;
                        }
                        break;
                    case (int)Keys.Right: //no operation
                        break;
                }
                // Cleared so that a repaint without a new key press does not scroll again.
                viewport.LastHarmonicKeyPress = 0; //default value

                // Rows drawn = min(rows that fit, entries left from the index). Example: index 36,
                // ulength 40 and 18 rows per page give 4 rows.
                int i = numOfHarmonicsThatFit;
                if (i > ulength - viewport.HarmonicPhaseCurrentsIndex)
                {
                    i = ulength - viewport.HarmonicPhaseCurrentsIndex;
                }
                StringBuilder format;
                // Percent values show one decimal place; other representations show four.
                if (viewport.HarmonicsRepresentation == GraphConst.HarmonicsRepresentation.PMHR_PERCENT)
                {
                    format = new StringBuilder("{0:F1}");
                } else{
                    format = new StringBuilder("{0:F4}");
                }

                // r1 is an absolute index into the arrays, and its screen row is r1 - index + 1
                // because row 0 is the header.
                for (int r1 = viewport.HarmonicPhaseCurrentsIndex; r1 < i + viewport.HarmonicPhaseCurrentsIndex; r1++)
                {
                    // harmonic number
                    string tmp = harmonicIndex[r1].ToString();
                    yPos = yMargin + (r1 + 1 - viewport.HarmonicPhaseCurrentsIndex) * h + textOffset;
                    myDrawLeftText(g, fn, blackBrush, tmp, xMargin2, yPos);

                    if (i1 != -1)
                    {
                        tmp = string.Format(format.ToString(), iR[r1]);
                        myDrawCenteredText(g, fn, blackBrush, tmp, xMarginI1, yPos);
                    }

                    if (i2 != -1)
                    {
                        tmp = string.Format(format.ToString(), uR[r1]);
                        myDrawCenteredText(g, fn, blackBrush, tmp, xMarginI2, yPos);
                    }

                    // Cells for the second column pair are drawn only when phases > 1, and the
                    // third pair only when phases > 2. The headers above check only the -1
                    // indexes, not phases.
                    if (phases > 1)
                    {
                        if (u1 != -1)
                        {
                            tmp = string.Format(format.ToString(), iS[r1]);
                            myDrawCenteredText(g, fn, blackBrush, tmp, xMarginI3, yPos);
                        }

                        if (u2 != -1)
                        {
                            tmp = string.Format(format.ToString(), uS[r1]);
                            myDrawCenteredText(g, fn, blackBrush, tmp, xMarginU1, yPos);
                        }
                    }
                    if (phases > 2)
                    {
                        if (u3 != -1)
                        {
                            tmp = string.Format(format.ToString(), iT[r1]);
                            myDrawCenteredText(g, fn, blackBrush, tmp, xMarginU2, yPos);
                        }

                        if (i0 != -1)
                        {
                            tmp = string.Format(format.ToString(), uT[r1]);
                            myDrawCenteredText(g, fn, blackBrush, tmp, xMarginU3, yPos);
                        }
                    }
                }
                // Passing height + 20 places the hint 20 pixels below the bottom of the box.
                drawHarmonicDataFooterString(g, xMargin, yMargin, height + 20);
            }
        }

        /// <summary>
        /// Draws the paging hint left-aligned at xMargin, centred half its measured height below
        /// yMargin + height, using the same small-screen or large-screen font size as the table.
        /// </summary>
        private static void drawHarmonicDataFooterString(Graphics g, int xMargin, int yMargin, int height)
        {
            using (Janitor j = new Janitor())
            {
                Font fn;
                Brush blackBrush = j.Add(new SolidBrush(Color.Black));

                if (DataDll.TORDENIA_IsSmallScreen())
                {
                    fn = j.Add(new Font("Tahoma", 8, FontStyle.Regular));
                }
                else
                {
                    fn = j.Add(new Font("Tahoma", 13, FontStyle.Regular));
                }
                string strFooter = Strings.UsePageUpDown;
                SizeF sizeFooter = g.MeasureString(strFooter, fn);

                myDrawLeftText(g, fn, blackBrush, strFooter, xMargin, yMargin + height + (int)(sizeFooter.Height / 2));
            }
        }
    }
}
