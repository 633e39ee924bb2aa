using System;
using System.Drawing;
using System.Text;

using Product.CustomControls;
using Product.LowLevel;
using Product.Resources;

namespace Product
{
    /// <summary>
    /// The constants and drawing helpers the graph screens share, and the two screens the viewport
    /// asks for that are built from the others: the large vector diagram and the full analysis.
    /// </summary>
    public partial class Graph
    {
        #region Constants

        /// <summary>
        /// Samples of one channel's cycle record, the length of the buffer the low level fills.
        /// Sample indexes wrap around at this length.
        /// </summary>
        private const int ADB_DATA_POINTS_PER_CHANNEL = 1024;

        /// <summary>
        /// Samples spread over the width of one waveform panel: one whole record.
        /// </summary>
        private const int ADB_DATA_POINTS_PER_CHANNEL_PER_BUFFER = ADB_DATA_POINTS_PER_CHANNEL;

        /// <summary>
        /// Entries of a harmonic spectrum: the fundamental and harmonics 2 to 63.
        /// </summary>
        private const int MAX_HARMONIC = 64;

        /// <summary>
        /// Top of the large vector diagram, leaving room for its title; also the margin the large
        /// harmonic graphs keep for their axis labels.
        /// </summary>
        private const int VECTOR_DIAGRAM_Y = 40;

        /// <summary>
        /// Slots of the multimeter's row table: GPIO_CHARGING is the last spacer row and
        /// GPIO_TOP_OFF_MODE the last row; also the length of short lists on the status screens.
        /// </summary>
        private const int GPIO_CHARGING = 15;
        private const int GPIO_TOP_OFF_MODE = 19;

        /// <summary>
        /// The GPIO pin of the battery charger's ready line.
        /// </summary>
        private const uint GPIO_CHARGER_READY = 55;

        /// <summary>
        /// The FPGA register of the power supply status and the bit of the LCD supply in it (bit
        /// 10 is auxiliary AC, bit 12 auxiliary 12 V).
        /// </summary>
        private const int FPGA_POWER_REGISTER = 0x10;
        private const int FPGA_LCD_POWER = 11;

        private const string PHASE_LETTERS = "abcn";

        #endregion

        #region Text

        /// <summary>
        /// Draws text starting at x, centred vertically on y.
        /// </summary>
        private static void myDrawLeftText(Graphics g, Font font, Brush brush, string text, int x, int y)
        {
            SizeF size = g.MeasureString(text, font);
            g.DrawString(text, font, brush, x, y - size.Height / 2);
        }

        /// <summary>
        /// Draws text ending at x, centred vertically on y.
        /// </summary>
        private static void myDrawRightText(Graphics g, Font font, Brush brush, string text, int x, int y)
        {
            SizeF size = g.MeasureString(text, font);
            g.DrawString(text, font, brush, x - size.Width, y - size.Height / 2);
        }

        /// <summary>
        /// Draws text centred on the point (x, y).
        /// </summary>
        private static void myDrawCenteredText(Graphics g, Font font, Brush brush, string text, int x, int y)
        {
            SizeF size = g.MeasureString(text, font);
            g.DrawString(text, font, brush, x - size.Width / 2, y - size.Height / 2);
        }

        /// <summary>
        /// Writes the data mode shown under a graph of the given bounds, with the site on the
        /// right.
        /// </summary>
        private static void drawFooterString(Graphics g, int x, int y, int height, int width, bool magnify, GraphViewport viewport)
        {
            using (Janitor j = new Janitor())
            {
                float emSize = DataDll.TORDENIA_IsSmallScreen() ? 7 : (magnify ? 10 : 8);
                Font font = j.Add(new Font("Tahoma", emSize, FontStyle.Regular));
                Brush brush = j.Add(new SolidBrush(Color.Black));

                string mode;
                switch (viewport.DataMode)
                {
                    case GraphConst.DataMode.PMDM_INTERVAL:
                        mode = Strings.Interval;
                        break;
                    case GraphConst.DataMode.PMDM_TEST_PERIOD:
                        mode = Strings.TestPeriod;
                        break;
                    default:
                        mode = Strings.Instantaneous;
                        break;
                }

                int lineY = y + height + (int)(g.MeasureString(mode, font).Height / 2) + 2;
                myDrawLeftText(g, font, brush, mode, x, lineY);

                SiteInfo site = Program.Current.Site;
                if (site != null && !string.IsNullOrEmpty(site.SiteId))
                {
                    myDrawRightText(g, font, brush, site.SiteId, x + width, lineY);
                }
            }
        }

        #endregion

        #region Phase colours

        /// <summary>
        /// The labels of the three voltage and three current vectors of the display pairs, e.g.
        /// "Va" ... "Ic".
        /// </summary>
        public static void GetVectorLabels(StringBuilder va, StringBuilder vb, StringBuilder vc,
                                            StringBuilder ia, StringBuilder ib, StringBuilder ic)
        {
            foreach (StringBuilder sb in new StringBuilder[] { va, vb, vc, ia, ib, ic })
            {
                sb.EnsureCapacity(10);
            }
            DataDll.TORDENIA_GetVectorLabels(va, vb, vc, ia, ib, ic);
        }

        /// <summary>
        /// The phase letter of a vector label: the first phase letter after its measurement
        /// letter, e.g. 'a' for "Va"; a single-letter label is its own phase.
        /// </summary>
        private static char PhaseOfDesignator(string designator)
        {
            if (!string.IsNullOrEmpty(designator))
            {
                for (int i = (designator.Length > 1) ? 1 : 0; i < designator.Length; i++)
                {
                    char c = char.ToLower(designator[i]);
                    if (PHASE_LETTERS.IndexOf(c) >= 0)
                    {
                        return c;
                    }
                }
            }
            return ' ';
        }

        /// <summary>
        /// The configured colour of a phase letter ('a', 'b', 'c'); anything else gets the neutral
        /// colour.
        /// </summary>
        private static Color SelectColorFromDesignator(char phase)
        {
            return Configuration.GetColor(TestConst.GetPhaseIndex(phase));
        }

        /// <summary>
        /// The colour of the phase a vector label stands for.
        /// </summary>
        private static Color SelectColorFromIndex(string designator)
        {
            return SelectColorFromDesignator(PhaseOfDesignator(designator));
        }

        /// <summary>
        /// The pen of the phase a vector label stands for; a label of no phase gets phase A's pen.
        /// </summary>
        private static Pen SelectPenFromIndex(string designator, Pen aPen, Pen bPen, Pen cPen)
        {
            switch (PhaseOfDesignator(designator))
            {
                case 'b':
                    return bPen;
                case 'c':
                    return cPen;
                default:
                    return aPen;
            }
        }

        #endregion

        #region Vectors

        /// <summary>
        /// The screen point at a distance from the origin in the direction of an angle. The angle
        /// runs counterclockwise from six o'clock, so 180 points to twelve and 270 to nine.
        /// </summary>
        private static Point CalcVectorPoint(int originX, int originY, double distance, double angle)
        {
            double radians = angle * Math.PI / 180.0;
            return new Point(originX + (int)Math.Round(distance * Math.Sin(radians)),
                             originY + (int)Math.Round(distance * Math.Cos(radians)));
        }

        /// <summary>
        /// Draws one vector from the origin: theta is turned by angleMargin, magnitude is a share
        /// of the radius, the head's barbs lie headAngle degrees off the vector, and the label sits
        /// just beyond the tip.
        /// </summary>
        private static void myDrawVectorLineAndLabel(Graphics g, Pen pen, float theta, float magnitude,
                                                     int angleMargin, int headAngle, Font font, Brush brush,
                                                     string designator, int originX, int originY, int radius,
                                                     int scaleDetails, bool filledHead)
        {
            if (float.IsNaN(magnitude) || float.IsInfinity(magnitude))
            {
                return;
            }

            double angle = theta + angleMargin;
            double length = radius * magnitude;
            Point tip = CalcVectorPoint(originX, originY, length, angle);
            g.DrawLine(pen, originX, originY, tip.X, tip.Y);

            Point[] head = new Point[] {
                tip,
                CalcVectorPoint(tip.X, tip.Y, scaleDetails, angle + headAngle),
                CalcVectorPoint(tip.X, tip.Y, scaleDetails, angle - headAngle)
            };
            if (filledHead)
            {
                using (Brush headBrush = new SolidBrush(pen.Color))
                {
                    g.FillPolygon(headBrush, head);
                }
            }
            else
            {
                g.DrawLine(pen, head[0], head[1]);
                g.DrawLine(pen, head[0], head[2]);
            }

            // The label sits beyond the tip but is kept within half a head's length of the
            // circle's square, so a full-length vector's label stays inside the diagram's frame.
            Point labelAt = CalcVectorPoint(originX, originY, length + scaleDetails, angle);
            SizeF size = g.MeasureString(designator, font);
            int reach = radius + scaleDetails / 2;
            int halfWidth = (int)(size.Width / 2);
            int halfHeight = (int)(size.Height / 2);
            labelAt.X = Math.Max(originX - reach + halfWidth, Math.Min(originX + reach - halfWidth, labelAt.X));
            labelAt.Y = Math.Max(originY - reach + halfHeight, Math.Min(originY + reach - halfHeight, labelAt.Y));
            myDrawCenteredText(g, font, brush, designator, labelAt.X, labelAt.Y);
        }

        private static void myDrawVoltageVectorLineAndLabel(Graphics g, Pen pen, float theta, float magnitude,
                                                            int angleMargin, int currentAngleMargin, Font font, Brush brush,
                                                            string designator, int originX, int originY, int radius, int scaleDetails)
        {
            myDrawVectorLineAndLabel(g, pen, theta, magnitude, angleMargin, currentAngleMargin, font, brush,
                                     designator, originX, originY, radius, scaleDetails, false);
        }

        private static void myDrawCurrentVectorLineAndLabel(Graphics g, Pen pen, float theta, float magnitude,
                                                            int angleMargin, int currentAngleMargin, Font font, Brush brush,
                                                            string designator, int originX, int originY, int radius, int scaleDetails)
        {
            myDrawVectorLineAndLabel(g, pen, theta, magnitude, angleMargin, currentAngleMargin, font, brush,
                                     designator, originX, originY, radius, scaleDetails, true);
        }

        /// <summary>
        /// Reads the fundamentals and angles of the display pairs and draws their vector diagram
        /// in a square of the given height; the large diagram also lists the readings to its right.
        /// Returns the label of the first display pair, e.g. "VaIa".
        /// </summary>
        private static string drawVectorDiagramOfReadings(Graphics g, int x, int y, int width, int height,
                                                        bool drawlarge, GraphViewport viewport)
        {
            double Va, ThetaVa, Ia, ThetaIa, PFa, ThetaPFa, VFunda, IFunda, Watta, VAa, VARa, THDVa, THDIa, THDPWRa, freqa;
            double Vb, ThetaVb, Ib, ThetaIb, PFb, ThetaPFb, VFundb, IFundb, Wattb, VAb, VARb, THDVb, THDIb, THDPWRb, freqb;
            double Vc, ThetaVc, Ic, ThetaIc, PFc, ThetaPFc, VFundc, IFundc, Wattc, VAc, VARc, THDVc, THDIc, THDPWRc, freqc;
            double Vs, ThetaVs, Is, ThetaIs, PFs, ThetaPFs, VFunds, IFunds, Watts, VAs, VARs, THDVs, THDIs, THDPWRs, freqs;

            int numGraphs = DataDll.TORDENIA_GetNumOfGraphs();
            DataDll.TORDENIA_GetMultimeterData(
                out Va, out ThetaVa, out Ia, out ThetaIa, out PFa, out ThetaPFa, out VFunda, out IFunda,
                out Watta, out VAa, out VARa, out THDVa, out THDIa, out THDPWRa, out freqa,
                out Vb, out ThetaVb, out Ib, out ThetaIb, out PFb, out ThetaPFb, out VFundb, out IFundb,
                out Wattb, out VAb, out VARb, out THDVb, out THDIb, out THDPWRb, out freqb,
                out Vc, out ThetaVc, out Ic, out ThetaIc, out PFc, out ThetaPFc, out VFundc, out IFundc,
                out Wattc, out VAc, out VARc, out THDVc, out THDIc, out THDPWRc, out freqc,
                out Vs, out ThetaVs, out Is, out ThetaIs, out PFs, out ThetaPFs, out VFunds, out IFunds,
                out Watts, out VAs, out VARs, out THDVs, out THDIs, out THDPWRs, out freqs,
                numGraphs, viewport.DataMode, viewport.m_enablePtRatios, viewport.m_enableCtRatios);

            StringBuilder va = new StringBuilder(10), vb = new StringBuilder(10), vc = new StringBuilder(10);
            StringBuilder ia = new StringBuilder(10), ib = new StringBuilder(10), ic = new StringBuilder(10);
            GetVectorLabels(va, vb, vc, ia, ib, ic);

            drawVectorDiagram(g, x, y, width, height,
                              (float)VFunda, (float)ThetaVa, (float)IFunda, (float)ThetaIa,
                              (float)VFundb, (float)ThetaVb, (float)IFundb, (float)ThetaIb,
                              (float)VFundc, (float)ThetaVc, (float)IFundc, (float)ThetaIc,
                              va.ToString(), vb.ToString(), vc.ToString(),
                              ia.ToString(), ib.ToString(), ic.ToString(), numGraphs, drawlarge);

            if (!drawlarge)
            {
                return va.ToString() + ia.ToString();
            }

            // The readings of the vectors drawn, one row per vector, right of the square.
            using (Janitor j = new Janitor())
            {
                Font font = j.Add(new Font("Tahoma", DataDll.TORDENIA_IsSmallScreen() ? 8 : 12, FontStyle.Regular));
                Brush brush = j.Add(new SolidBrush(Color.Black));
                int left = x + height + 20;
                int row = (int)(g.MeasureString("0", font).Height * 1.4);
                int top = y + row;
                string[] names = { va.ToString(), ia.ToString(), vb.ToString(), ib.ToString(), vc.ToString(), ic.ToString() };
                double[] values = { VFunda, IFunda, VFundb, IFundb, VFundc, IFundc };
                double[] angles = { ThetaVa, ThetaIa, ThetaVb, ThetaIb, ThetaVc, ThetaIc };
                int rows = Math.Min(2 * numGraphs, names.Length);
                for (int i = 0; i < rows; i++)
                {
                    int rowY = top + i * row;
                    using (Brush phaseBrush = new SolidBrush(SelectColorFromIndex(names[i])))
                    {
                        myDrawLeftText(g, font, phaseBrush, names[i], left, rowY);
                    }
                    myDrawRightText(g, font, brush, values[i].ToString("F2"), left + 150, rowY);
                    myDrawRightText(g, font, brush, string.Format("{0:F1}°", angles[i]), left + 240, rowY);
                }
            }
            return va.ToString() + ia.ToString();
        }

        /// <summary>
        /// The vector diagram over the whole viewport.
        /// </summary>
        public static void drawLargeVectorDiagram(Graphics g, GraphViewport viewport)
        {
            int size = Math.Min(viewport.Height - VECTOR_DIAGRAM_Y - 10, viewport.Width / 2);
            drawVectorDiagramOfReadings(g, 10, VECTOR_DIAGRAM_Y, size, size, true, viewport);
        }

        #endregion

        /// <summary>
        /// All four analyses on one screen: the vector diagram top left, the waveforms top right,
        /// the power meter bottom left and the harmonics of the first display pair bottom right.
        /// </summary>
        public static void drawFullFrameAnalysis(Graphics g, GraphViewport viewport)
        {
            int halfHeight = viewport.Height / 2;

            int vectorSize = Math.Min(halfHeight - 15, 230);
            string firstPairLabel = drawVectorDiagramOfReadings(g, GraphViewport.SMALL_VECTOR_DIAGRAM_X, 5, vectorSize, vectorSize, false, viewport);

            drawWaveFormGraph(g, false, viewport);

            drawMultimeter(g, false, viewport);

            int pA, pB, pC, pD, pE, pF;
            byte isPrimary;
            DataDll.TORDENIA_GetPowerPairsIndexes(out pA, out pB, out pC, out pD, out pE, out pF, out isPrimary);

            int maxHarmonics;
            float maxHighLimit;
            Configuration.GetHarmonicLimits(Configuration.HarmonicType.CALCULATE, out maxHarmonics, out maxHighLimit);
            maxHarmonics = Math.Min(maxHarmonics, MAX_HARMONIC);

            float[] vData = new float[MAX_HARMONIC];
            float[] iData = new float[MAX_HARMONIC];
            double vthd, ithd;
            DataDll.TORDENIA_CreateHarmonicData(vData, iData, pA, pB, out vthd, out ithd, viewport.DataMode, viewport.HarmonicsRepresentation);

            int harmonicsX = halfHeight + 20;
            drawHarmonics(g, harmonicsX, halfHeight, viewport.Width - harmonicsX - 5, halfHeight - 25, pA, pB,
                          vData, iData, 0, maxHarmonics, firstPairLabel, vthd, ithd, false, viewport);
        }
    }
}
