using System;
using System.Drawing;
using System.Drawing.Drawing2D;

using Product.Resources;

namespace Product
{
    public partial class Graph
    {
        /// <summary>
        /// Under IEC metering the main phases a, b and c are named 1, 2 and 3; any other letter,
        /// and every letter under ANSI, is returned as it is.
        /// </summary>
        public static char ConvertAnsiPhaseToIECIfNeeded(char phase)
        {
            if (Configuration.MeteringType == Configuration.METERING_TYPE_IEC)
            {
                int index = TestConst.MAIN_PHASES.IndexOf(char.ToLower(phase));
                if (index >= 0)
                {
                    return TestConst.MAIN_PHASES_IEC[index];
                }
            }
            return phase;
        }

        /// <summary>
        /// The name shown to the user for main phase index 0 to 2: "A", "B", "C", or "1", "2", "3"
        /// under IEC metering.
        /// </summary>
        public static string GetPhaseDesignator(int phaseIndex)
        {
            return char.ToUpper(ConvertAnsiPhaseToIECIfNeeded(TestConst.MAIN_PHASES[phaseIndex])).ToString();
        }

        /// <summary>
        /// Ratio error in percent against the burden steps, one line per phase of drawPhases that
        /// has statistics, with the accuracy class's low-end limits of each phase dashed.
        /// </summary>
        public static void DrawCtRatioGraph(ref Bitmap bitmap, ItTestStatistics stats, string title, bool drawGrid, string drawPhases)
        {
            float scale = stats.RatioErrorGraphScale;
            using (Graphics g = Graphics.FromImage(bitmap))
            using (Font font = new Font("Tahoma", 8, FontStyle.Regular))
            {
                Rectangle plot = ItGraphPlotArea(bitmap);
                int numBurdens = ItGraphBurdenCount(stats, drawPhases);
                DrawItGraphFrame(g, plot, string.IsNullOrEmpty(title) ? Strings.RatioErrorPercent : title, scale, drawGrid, font);
                DrawItGraphBurdenScale(g, plot, numBurdens, font);
                foreach (ItTestStatistics.ItTestPhase phase in ItGraphPhases(stats, drawPhases))
                {
                    float limit = phase.DefaultRatioErrorGraphScale / 2;
                    using (Pen limitPen = new Pen(phase.Color))
                    {
                        limitPen.DashStyle = DashStyle.Dash;
                        g.DrawLine(limitPen, plot.Left, ItGraphY(plot, limit, scale), plot.Right, ItGraphY(plot, limit, scale));
                        g.DrawLine(limitPen, plot.Left, ItGraphY(plot, -limit, scale), plot.Right, ItGraphY(plot, -limit, scale));
                    }
                    PointF[] points = new PointF[phase.NumBurdens];
                    for (int burden = 0; burden < points.Length; burden++)
                    {
                        float primary, secondary, ratio, ratioError, phaseDegrees;
                        stats.TestPoints[phase.Index, burden].GetStatistics(phase.NameplateRatio, out primary, out secondary, out ratio, out ratioError, out phaseDegrees);
                        points[burden] = new PointF(ItGraphX(plot, burden, numBurdens), ItGraphY(plot, ratioError, scale));
                    }
                    DrawItGraphLine(g, phase.Color, 2, points);
                }
            }
        }

        /// <summary>
        /// Change of the secondary current in percent of the burden-0 current against the burden
        /// steps, one line per phase of drawPhases that has statistics. With markBurdenClass each
        /// phase's burden class is marked by a dashed upright line.
        /// </summary>
        public static void DrawCtBurdenGraph(ref Bitmap bitmap, ItTestStatistics stats, bool markBurdenClass, bool drawGrid, string drawPhases)
        {
            float scale = stats.PercentChangeGraphScale;
            using (Graphics g = Graphics.FromImage(bitmap))
            using (Font font = new Font("Tahoma", 8, FontStyle.Regular))
            {
                Rectangle plot = ItGraphPlotArea(bitmap);
                int numBurdens = ItGraphBurdenCount(stats, drawPhases);
                DrawItGraphFrame(g, plot, Strings.PercentChangeInSecondaryAmps, scale, drawGrid, font);
                DrawItGraphBurdenScale(g, plot, numBurdens, font);
                foreach (ItTestStatistics.ItTestPhase phase in ItGraphPhases(stats, drawPhases))
                {
                    if (markBurdenClass)
                    {
                        // The mark sits at the first step at or above the burden class.
                        int classStep = Math.Min(TestConst.GetCtBurdenIndex(phase.BurdenClass), numBurdens - 1);
                        float x = ItGraphX(plot, classStep, numBurdens);
                        using (Pen classPen = new Pen(phase.Color))
                        {
                            classPen.DashStyle = DashStyle.Dash;
                            g.DrawLine(classPen, x, plot.Top, x, plot.Bottom);
                        }
                    }
                    PointF[] points = new PointF[phase.NumBurdens];
                    for (int burden = 0; burden < points.Length; burden++)
                    {
                        float change = stats.TestPoints[phase.Index, burden].PercentChangeInSecondaryRms(phase.SecondaryCurrent0);
                        points[burden] = new PointF(ItGraphX(plot, burden, numBurdens), ItGraphY(plot, change, scale));
                    }
                    DrawItGraphLine(g, phase.Color, 2, points);
                }
            }
        }

        /// <summary>
        /// Phase error in minutes against ratio error in percent for every burden step of the phases
        /// of drawPhases, inside each CT's accuracy parallelogram: its ratio error limit e and phase
        /// error limit L (from the burden-0 primary current) span the corners (-e, -L), (e, 0),
        /// (e, L) and (-e, 0). Unless absolute data is configured the points are taken relative to
        /// the burden-0 point.
        /// </summary>
        public static void DrawAccuracyParallelogram(ref Bitmap bitmap, ItTestStatistics stats, int lineWidth, bool drawGrid, string drawPhases)
        {
            float xScale = stats.RatioErrorGraphScale;
            float maxMinutes = 1;
            foreach (ItTestStatistics.ItTestPhase phase in ItGraphPhases(stats, drawPhases))
            {
                maxMinutes = Math.Max(maxMinutes, phase.MaxAbsPhaseErrorDegrees * 60);
                CtInfo ct = phase.Transformer as CtInfo;
                if (ct != null)
                {
                    ItTestPoint tp0 = stats.TestPoints[phase.Index, 0];
                    maxMinutes = Math.Max(maxMinutes, ct.GetPhaseErrorLimitAccuracy((float)tp0.PrimaryRms, 0, phase.NameplateRatio));
                }
            }
            float yScale = (float)Utility.Calculation.SmartRound(maxMinutes);

            using (Graphics g = Graphics.FromImage(bitmap))
            using (Font font = new Font("Tahoma", 8, FontStyle.Regular))
            {
                Rectangle plot = ItGraphPlotArea(bitmap);
                DrawItGraphFrame(g, plot, Strings.PhaseErrorMinutes, yScale, drawGrid, font);
                // The ratio error scale runs along the bottom: -scale, 0 and +scale percent.
                float[] xTicks = new float[] { -xScale, 0, xScale };
                foreach (float tick in xTicks)
                {
                    string text = tick.ToString("0.###");
                    SizeF size = g.MeasureString(text, font);
                    g.DrawString(text, font, Brushes.Black, ItGraphRatioX(plot, tick, xScale) - size.Width / 2, plot.Bottom + 2);
                }
                g.DrawLine(Pens.Black, ItGraphRatioX(plot, 0, xScale), plot.Top, ItGraphRatioX(plot, 0, xScale), plot.Bottom);
                g.DrawString(Strings.RatioErrorPercent, font, Brushes.Black, plot.Right - g.MeasureString(Strings.RatioErrorPercent, font).Width, plot.Bottom + 2 + font.Height);

                foreach (ItTestStatistics.ItTestPhase phase in ItGraphPhases(stats, drawPhases))
                {
                    CtInfo ct = phase.Transformer as CtInfo;
                    ItTestPoint tp0 = stats.TestPoints[phase.Index, 0];
                    if (ct != null)
                    {
                        float e = ct.GetRatioErrorLimitAccuracy((float)tp0.PrimaryRms, phase.NameplateRatio);
                        float l = ct.GetPhaseErrorLimitAccuracy((float)tp0.PrimaryRms, 0, phase.NameplateRatio);
                        PointF[] corners = new PointF[] {
                            new PointF(ItGraphRatioX(plot, -e, xScale), ItGraphY(plot, -l, yScale)),
                            new PointF(ItGraphRatioX(plot, e, xScale), ItGraphY(plot, 0, yScale)),
                            new PointF(ItGraphRatioX(plot, e, xScale), ItGraphY(plot, l, yScale)),
                            new PointF(ItGraphRatioX(plot, -e, xScale), ItGraphY(plot, 0, yScale)) };
                        using (Pen pen = new Pen(phase.Color, lineWidth))
                        {
                            g.DrawPolygon(pen, corners);
                        }
                    }

                    float ratioError0, phaseDegrees0, primary, secondary, ratio;
                    tp0.GetStatistics(phase.NameplateRatio, out primary, out secondary, out ratio, out ratioError0, out phaseDegrees0);
                    if (Configuration.CtSetAbsoluteData)
                    {
                        ratioError0 = phaseDegrees0 = 0;
                    }
                    using (Brush brush = new SolidBrush(phase.Color))
                    {
                        for (int burden = 0; burden < phase.NumBurdens; burden++)
                        {
                            float ratioError, phaseDegrees;
                            stats.TestPoints[phase.Index, burden].GetStatistics(phase.NameplateRatio, out primary, out secondary, out ratio, out ratioError, out phaseDegrees);
                            float x = ItGraphRatioX(plot, ratioError - ratioError0, xScale);
                            float y = ItGraphY(plot, (phaseDegrees - phaseDegrees0) * 60, yScale);
                            g.FillEllipse(brush, x - 3, y - 3, 6, 6);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The percent deviation of up to numPoints readings per phase from each phase's first
        /// reading, one line per phase that has readings.
        /// </summary>
        public static void DrawThreePhaseMeterTrendGraph(ref Bitmap bitmap, MeterTrendData.Measurements.PercentDeviation deviations, int numPoints, string title)
        {
            float scale = deviations.ScaleMax;
            using (Graphics g = Graphics.FromImage(bitmap))
            using (Font font = new Font("Tahoma", 8, FontStyle.Regular))
            {
                Rectangle plot = ItGraphPlotArea(bitmap);
                DrawItGraphFrame(g, plot, title, scale, true, font);
                if (!deviations.IsValid)
                {
                    return;
                }
                float[][] series = deviations.Points;
                for (int phase = 0; phase < series.Length; phase++)
                {
                    if (series[phase] == null)
                    {
                        continue;
                    }
                    int count = Math.Min(numPoints, series[phase].Length);
                    PointF[] points = new PointF[count];
                    for (int point = 0; point < count; point++)
                    {
                        points[point] = new PointF(ItGraphX(plot, point, numPoints), ItGraphY(plot, series[phase][point], scale));
                    }
                    DrawItGraphLine(g, Configuration.GetColor(phase), 2, points);
                }
            }
        }

        #region Instrument transformer graph helpers

        /// <summary>
        /// The plotting rectangle: the bitmap less room for the title above, the value scale on
        /// the left and the burden scale below.
        /// </summary>
        private static Rectangle ItGraphPlotArea(Bitmap bitmap)
        {
            return new Rectangle(44, 18, bitmap.Width - 52, bitmap.Height - 48);
        }

        /// <summary>
        /// The phases of drawPhases (letters a to c) that have statistics, in a, b, c order.
        /// </summary>
        private static System.Collections.Generic.List<ItTestStatistics.ItTestPhase> ItGraphPhases(ItTestStatistics stats, string drawPhases)
        {
            var phases = new System.Collections.Generic.List<ItTestStatistics.ItTestPhase>(3);
            for (int index = 0; index < TestConst.NUM_MAIN_PHASES; index++)
            {
                if (stats[index] != null && drawPhases.ToLower().IndexOf(TestConst.MAIN_PHASES[index]) >= 0)
                {
                    phases.Add(stats[index]);
                }
            }
            return phases;
        }

        /// <summary>
        /// The burden steps along the bottom: the most any drawn phase has, and at least two so
        /// the scale has a width.
        /// </summary>
        private static int ItGraphBurdenCount(ItTestStatistics stats, string drawPhases)
        {
            int count = 2;
            foreach (ItTestStatistics.ItTestPhase phase in ItGraphPhases(stats, drawPhases))
            {
                count = Math.Max(count, phase.NumBurdens);
            }
            return count;
        }

        private static float ItGraphX(Rectangle plot, int step, int numSteps)
        {
            return plot.Left + (float)plot.Width * step / Math.Max(numSteps - 1, 1);
        }

        private static float ItGraphRatioX(Rectangle plot, float value, float scale)
        {
            float x = plot.Left + plot.Width / 2f + value / scale * plot.Width / 2f;
            return Math.Max(plot.Left, Math.Min(plot.Right, x));
        }

        /// <summary>
        /// Zero is in the middle of the plot and +scale at its top; values beyond the scale stay
        /// on the edge.
        /// </summary>
        private static float ItGraphY(Rectangle plot, float value, float scale)
        {
            float y = plot.Top + plot.Height / 2f - value / scale * plot.Height / 2f;
            return Math.Max(plot.Top, Math.Min(plot.Bottom, y));
        }

        private static void DrawItGraphFrame(Graphics g, Rectangle plot, string title, float scale, bool drawGrid, Font font)
        {
            g.Clear(Color.White);
            g.DrawString(title ?? "", font, Brushes.Black, plot.Left, 2);
            if (drawGrid)
            {
                for (int quarter = 1; quarter < 4; quarter++)
                {
                    int y = plot.Top + plot.Height * quarter / 4;
                    g.DrawLine(Pens.LightGray, plot.Left, y, plot.Right, y);
                }
            }
            g.DrawRectangle(Pens.Black, plot);
            g.DrawLine(Pens.Black, plot.Left, ItGraphY(plot, 0, scale), plot.Right, ItGraphY(plot, 0, scale));
            foreach (float value in new float[] { scale, 0, -scale })
            {
                string text = value.ToString("0.###");
                SizeF size = g.MeasureString(text, font);
                g.DrawString(text, font, Brushes.Black, plot.Left - size.Width - 2, ItGraphY(plot, value, scale) - size.Height / 2);
            }
        }

        /// <summary>
        /// Labels the burden steps along the bottom with their burden values.
        /// </summary>
        private static void DrawItGraphBurdenScale(Graphics g, Rectangle plot, int numBurdens, Font font)
        {
            float[] burdenArray = TestConst.BurdenArray();
            for (int burden = 0; burden < numBurdens && burden < burdenArray.Length; burden++)
            {
                string text = burdenArray[burden].ToString("0.0");
                SizeF size = g.MeasureString(text, font);
                g.DrawString(text, font, Brushes.Black, ItGraphX(plot, burden, numBurdens) - size.Width / 2, plot.Bottom + 2);
            }
            string caption = Strings.Burden;
            g.DrawString(caption, font, Brushes.Black, plot.Right - g.MeasureString(caption, font).Width, plot.Bottom + 2 + font.Height);
        }

        private static void DrawItGraphLine(Graphics g, Color color, int width, PointF[] points)
        {
            using (Pen pen = new Pen(color, width))
            using (Brush brush = new SolidBrush(color))
            {
                if (points.Length > 1)
                {
                    g.DrawLines(pen, points);
                }
                foreach (PointF point in points)
                {
                    g.FillEllipse(brush, point.X - 3, point.Y - 3, 6, 6);
                }
            }
        }

        #endregion
    }
}
