using System;
using System.Text;
using System.Drawing;
using System.Windows.Forms;

using Product.Resources;
using Product.CustomControls;
using Product.LowLevel;

namespace Product
{
	/// <summary>
	/// A class providing functionality for drawing Meter data in the form of graphs
	/// </summary>
	public partial class Graph
	{
		/// <summary>
		/// WaveForm graph helper function, draw one graph.
		/// </summary>
		/// <param name="g">Device context</param>
		/// <param name="viewport">The viewport</param>
		/// <param name="drawFontBold">Bold font to use</param>
		/// <param name="BITMAP_HEIGHT">Height of waveform graph</param>
		/// <param name="DIAGRAM_M">Margin around actual graph</param>
		/// <param name="pAY">Y offset for this graph</param>
		/// <param name="pBY">Y offset for second graph</param>
		/// <param name="pCY">Y offset for third graph</param>
		/// <param name="DRT_LENGTH">Dynamic range tick length</param>
		/// <param name="X_SCALE_FACTOR">X scale factor</param>
		/// <param name="X_AXIS_COORD">X axis coord</param>
		/// <param name="Y_AXIS_COORD">Y axis coord</param>
		/// <param name="Y_DASH_COORD">Y dash coord</param>
		/// <param name="Y_DASH_LENGTH">Length of dash</param>
		/// <param name="XR">XR</param>
		/// <param name="YB">Bottom of graph</param>
		/// <param name="YT">Top of graph</param>
		/// <param name="drawlarge">Is graph large?</param>
		/// <param name="numPoints">Number of points to plot</param>
		/// <param name="numGraphs">Which graph number to draw for</param>
		private static void drawWaveForm3Graph(Graphics g,
			GraphViewport viewport, Font drawFontBold,
			int BITMAP_HEIGHT, int DIAGRAM_M, int xMargin,
			int pAY, int pBY, int pCY,
			int DRT_LENGTH, int X_SCALE_FACTOR, int X_AXIS_COORD, int Y_AXIS_COORD,
			int Y_DASH_COORD, int Y_DASH_LENGTH, int XR,
			int YB, int YT, bool drawlarge, int numPoints, int numGraphs)
		{
			int pA, pB;
			Point[] V_plotPts;
			Point[] I_plotPts;
			Brush drawBrush;
			int i;
			string tempStr;
			int pairId;
			int ytmp;
			Color drawColorV;
			Color drawColorI;
			int xMarginTmp = 10;

			if (!drawlarge)
			{
				Y_DASH_COORD -= xMargin;
				xMarginTmp = 5;
			}

			// Set X_AXIS_COORD equal to center of graphs
			X_AXIS_COORD = YT + (((YB - YT) / 2));

			V_plotPts = new Point[numPoints];
			I_plotPts = new Point[numPoints];

			StringBuilder labelVa = new StringBuilder();
			StringBuilder labelVb = new StringBuilder();
			StringBuilder labelVc = new StringBuilder();
			StringBuilder labelIa = new StringBuilder();
			StringBuilder labelIb = new StringBuilder();
			StringBuilder labelIc = new StringBuilder();
			GetVectorLabels(labelVa, labelVb, labelVc, labelIa, labelIb, labelIc);

			int[] displayVChannels = new int[4];
			int[] displayIChannels = new int[4];

			int pairCount = 0;
			StringBuilder pairLabel = new StringBuilder();
			DataDll.TORDENIA_GetDisplayPairConfiguration(displayVChannels, displayIChannels, ref pairCount, pairLabel, out pairId);

			int[] m_V_plotPts = new int[ADB_DATA_POINTS_PER_CHANNEL];
			int[] m_I_plotPts = new int[ADB_DATA_POINTS_PER_CHANNEL];

			// Loop for plotting waveform points as 3 graphs
			for (int iphase = 0; iphase < numGraphs; iphase++)
			{
				// waveform stuff

				if (iphase == 0)
				{
					ytmp = pAY;
					drawColorV = SelectColorFromIndex(labelVa.ToString());
					drawColorI = SelectColorFromIndex(labelIa.ToString());
				}
				else if (iphase == 1)
				{
					ytmp = pBY;
					drawColorV = SelectColorFromIndex(labelVb.ToString());
					drawColorI = SelectColorFromIndex(labelIb.ToString());
				}
				else
				{
					ytmp = pCY;
					drawColorV = SelectColorFromIndex(labelVc.ToString());
					drawColorI = SelectColorFromIndex(labelIc.ToString());
				}

				pA = displayVChannels[iphase];
				pB = displayIChannels[iphase];

				int V_maxval = 0;
				int I_maxval = 0;

				if (pB != -1)
					DataDll.TORDENIA_PowerMasterGlobalDataGetADBChannel(pB, m_I_plotPts);

				if (pA != -1)
					DataDll.TORDENIA_PowerMasterGlobalDataGetADBChannel(pA, m_V_plotPts);

				for (i = 0; i < DRT_LENGTH; i++)
				{
					// The peak search walks the DRT_LENGTH samples of a circular buffer, starting
					// at the index the data layer reports and wrapping modulo
					// ADB_DATA_POINTS_PER_CHANNEL. For example, with start 1000, length 200 and a
					// 1024-sample buffer, indices 1000..1023 are read and then 0..175.
					int j = (DataDll.TORDENIA_GetDRTStartIndex() + i) % ADB_DATA_POINTS_PER_CHANNEL;

					if (pA != -1)
					{
						int temp = m_V_plotPts[j];

						// The peak is tracked as an absolute value, so a negative sample of -700
						// beats a positive peak of 650. The else branch is reached only when temp
						// is not above the running peak.
						if (temp > V_maxval)
							V_maxval = temp;
						else if (-temp > V_maxval)
							V_maxval = -temp;
					}

					if (pB != -1)
					{
						int temp = m_I_plotPts[j];

						if (temp > I_maxval)
							I_maxval = temp;
						else if (-temp > I_maxval)
							I_maxval = -temp;
					}
				}

				double VircorPW = 1;
				double IircorPW;
				float iircorold = 1;
				if (pA != -1)
					DataDll.TORDENIA_GetFullCorrctions(pA, V_maxval, out VircorPW, out iircorold);

				// The raw peak is converted to display units, rounded up to a whole unit, and then
				// converted back to raw counts. This makes the plotted full scale match the
				// integer label drawn at the top of the graph.
				double tempd = (double)V_maxval * VircorPW;
				tempd = (Math.Ceiling(tempd));

				// A zero or missing voltage peak would give a zero full scale, so the label is
				// forced to 1 unit instead.
				if (tempd < 0.1)
					tempd = 1;

				V_maxval = (int)(tempd / VircorPW);

				// VircorPW is reused here for the current channel. When pB is -1 it keeps the
				// voltage factor or the initial 1, but the current trace and labels are then not
				// drawn.
				if (pB != -1)
					DataDll.TORDENIA_GetFullCorrctions(pB, I_maxval, out VircorPW, out iircorold);

				IircorPW = (double)I_maxval * VircorPW;
				IircorPW = (Math.Ceiling(IircorPW));
				// Math.Ceiling has already rounded to a whole unit, so this floor only applies
				// when the current peak is zero. It keeps the label non-zero.
				if (IircorPW < 0.005)
					IircorPW = 0.005;

				I_maxval = (int)(IircorPW / VircorPW);

				// The peaks are turned into raw counts per pixel, because the full swing of plus
				// and minus the peak must fit the graph height. For example, a peak of 3000 counts
				// in a 100-pixel graph gives 3000*2/100 = 60 counts per pixel.
				V_maxval = (V_maxval * 2) / (YB - YT);

				I_maxval = (I_maxval * 2) / (YB - YT);
				// Integer division gives zero when the peak is smaller than half the graph height.
				// The divisor is clamped to 1 so the plot step never divides by zero.
				if (I_maxval == 0) I_maxval = 1;
				if (V_maxval == 0) V_maxval = 1;

				// plot the wavepoints
				calcWaveFormGraphPlotPoints(numPoints, DRT_LENGTH, V_plotPts, I_plotPts,
					pA, pB, X_SCALE_FACTOR, V_maxval, I_maxval, ytmp + X_AXIS_COORD, Y_AXIS_COORD,
					drawlarge, viewport);

				// draw the graph
				using (Janitor gjanitor = new Janitor())
				{
					drawBrush = gjanitor.Add<Brush>(new SolidBrush(Color.Black));

					// Labels above 1 are shown as whole numbers, and smaller ones with one decimal
					// place. The negative label below mirrors the same rule.
					if (tempd > 1)
						tempStr = string.Format("{0}", (int)tempd);
					else
						tempStr = string.Format("{0:F1}", (float)tempd);

					if (pA != -1)
						myDrawRightText(g, drawFontBold, drawBrush, tempStr, xMargin + Y_DASH_COORD - xMarginTmp, ytmp + YT);

					// Current labels keep two decimals below 10 so that small currents stay
					// readable.
					if (IircorPW < 10)
						tempStr = string.Format("{0:F2}", (float)IircorPW);
					else
						tempStr = string.Format("{0}", (int)IircorPW);

					if (pB != -1)
						myDrawLeftText(g, drawFontBold, drawBrush, tempStr, xMargin + Y_DASH_COORD + Y_DASH_LENGTH + XR, ytmp + YT);

					if (tempd > 1)
						tempStr = string.Format("-{0}", (int)tempd);
					else
						tempStr = string.Format("-{0:F1}", (float)tempd);

					if (pA != -1)
						myDrawRightText(g, drawFontBold, drawBrush, tempStr, xMargin + Y_DASH_COORD - xMarginTmp, ytmp + YB);

					if (IircorPW < 10)
						tempStr = string.Format("-{0:F2}", (float)IircorPW);
					else
						tempStr = string.Format("-{0}", (int)IircorPW);

					if (pB != -1)
						myDrawLeftText(g, drawFontBold, drawBrush, tempStr, xMargin + Y_DASH_COORD + Y_DASH_LENGTH + XR, ytmp + YB);

					// Traces are thicker in the large view. Current is always drawn twice as thick
					// as voltage and on top of it, so both stay visible where they overlap.
					if (!drawlarge)
					{
						if (pA != -1)
							myDrawPoints(g, viewport, drawColorV, 1, V_plotPts, numPoints, xMargin, ytmp);

						if (pB != -1)
							myDrawPoints(g, viewport, drawColorI, 2, I_plotPts, numPoints, xMargin, ytmp);
					}
					else
					{
						if (pA != -1)
							myDrawPoints(g, viewport, drawColorV, 2, V_plotPts, numPoints, xMargin, ytmp);

						if (pB != -1)
							myDrawPoints(g, viewport, drawColorI, 4, I_plotPts, numPoints, xMargin, ytmp);
					}
				}
			}
		}
		/// <summary>
		/// Plot point calculator for waveform graph helper routine.  Calculates, then records the locations
		/// for each of the voltage and current waveform points.
		/// </summary>
		/// <param name="numPoints">Points to plot</param>
		/// <param name="DRT_LENGTH">Dynamic range tick length</param>
		/// <param name="voltagePoints">Points to plot for voltage</param>
		/// <param name="currentPoints">Points to plot for current</param>
		/// <param name="voltageGraphPoints">Points for waveform graph</param>
		/// <param name="currentGraphPoints">Points for current</param>
		/// <param name="X_SCALE_FACTOR">Scale factor for x</param>
		/// <param name="voltGraphScale">Scale factor for voltage</param>
		/// <param name="currentGraphScale">Scale factor for current</param>
		/// <param name="X_AXIS_COORD">X axis coord</param>
		/// <param name="Y_AXIS_COORD">Y axis coord</param>
		/// <param name="drawlarge">Is graph large?</param>
		/// <param name="viewport">The viewport</param>
		private static void calcWaveFormGraphPlotPoints(int numPoints, int DRT_LENGTH, Point[] voltagePoints, Point[] currentPoints,
			int voltageGraphPoints, int currentGraphPoints, int X_SCALE_FACTOR, int voltGraphScale, int currentGraphScale,
			int X_AXIS_COORD, int Y_AXIS_COORD, bool drawlarge, GraphViewport viewport)
		{
			// A zero point count is treated as 1, which keeps the step division below safe.
			if (numPoints == 0)
				numPoints = 1;

			int x;
			int y = X_AXIS_COORD + 1;
			// Plot points are spread evenly over DRT_LENGTH samples. Each step advances by the
			// quotient, and the remainder is built up in counter so that an extra sample is
			// skipped from time to time. For example, 300 samples over 128 points gives a step of
			// 2 with a remainder of 44.
			int pointer = DRT_LENGTH / numPoints;
			int remainder = DRT_LENGTH % numPoints;
			int counter = 0;
			int j;
			int sample;

			int[] m_VCh_plotPts = new int[ADB_DATA_POINTS_PER_CHANNEL];
			int[] m_ICh_plotPts = new int[ADB_DATA_POINTS_PER_CHANNEL];
			if (voltageGraphPoints != -1)
				DataDll.TORDENIA_PowerMasterGlobalDataGetADBChannel(voltageGraphPoints, m_VCh_plotPts);

			if (currentGraphPoints != -1)
				DataDll.TORDENIA_PowerMasterGlobalDataGetADBChannel(currentGraphPoints, m_ICh_plotPts);


			if (voltGraphScale == 0) voltGraphScale = 1;
			if (currentGraphScale == 0) currentGraphScale = 1;

			// Plotting starts at the time-domain start point, which can differ from the DRT start
			// used for the peak search above.
			j = DataDll.TORDENIA_GetTDStartWholePoint();

			// for loop for each point
			for (x = 0; x < numPoints; x++)
			{
				if (voltageGraphPoints != -1)
				{
					// In zoom mode each sample gets its own pixel column. Otherwise two
					// consecutive points share a column, which halves the trace width.
					if (viewport.WaveformDisplay == GraphConst.WaveformDisplay.PMWD_ZOOM)
						voltagePoints[x].X = Y_AXIS_COORD + x;
					else
						voltagePoints[x].X = Y_AXIS_COORD + x / 2;

					sample = m_VCh_plotPts[j];
				}
				else
				{
					sample = 0;
				}
				// record voltage point
				voltagePoints[x].Y = y + (sample / voltGraphScale);

				if (currentGraphPoints != -1)
				{
					if (viewport.WaveformDisplay == GraphConst.WaveformDisplay.PMWD_ZOOM)
						currentPoints[x].X = Y_AXIS_COORD + x;
					else
						currentPoints[x].X = Y_AXIS_COORD + x / 2;

					sample = m_ICh_plotPts[j];
				}
				else
					sample = 0;

				// record current point
				currentPoints[x].Y = y + (sample / currentGraphScale);

				if (counter > numPoints)
				{
					// Once the carried remainder goes past numPoints, one extra sample is skipped.
					// Every index wraps around the circular buffer.
					j = (j + (pointer + 1)) % ADB_DATA_POINTS_PER_CHANNEL;
					counter = ((counter % numPoints) + remainder);
				}
				else
				{
					j = (pointer + j) % ADB_DATA_POINTS_PER_CHANNEL;
					counter += remainder;
				}
			}
		}
		/// <summary>
		/// Helper routine for drawing points for waveform graph helper routine
		/// </summary>
		/// <param name="g">Device context</param>
		/// <param name="viewport">The viewport</param>
		/// <param name="color">Color</param>
		/// <param name="pixwidth">X width of each point (2 or 5 pixels, looks better/seems more useful in information dense areas)</param>
		/// <param name="points">Points to plot</param>
		/// <param name="numpoints">Number of points in above array</param>
		/// <param name="xMargin">Left margin</param>
		/// <param name="yMargin">Top margin</param>
		private static void myDrawPoints(Graphics g, GraphViewport viewport, Color color, int pixwidth, Point[] points, int numpoints, int xMargin, int yMargin)
		{
			int i;
			Point lastpt = new Point(0, 0);
			int top = 0, bot = 0;

			if (numpoints < 1)
				return;

			using (Janitor mjanitor = new Janitor())
			{
				Pen mDrawPen = mjanitor.Add<Pen>(new Pen(color));

				// draw waveform
				for (i = 0; i < numpoints; i++)
				{
					// A point identical to the previous one is skipped to avoid redrawing the same
					// pixels. This is common when two points share an X column.
					if (lastpt.X != points[i].X || lastpt.Y != points[i].Y)
					{
						// The width grows the vertical stroke one pixel at a time, alternating up
						// and down around Y. A width of 2 covers Y-1..Y, and a width of 4 covers
						// Y-2..Y+1.
						top = bot = points[i].Y;
						if (pixwidth >= 2) top--;
						if (pixwidth >= 3) bot++;
						if (pixwidth >= 4) top--;
						if (pixwidth >= 5) bot++;
						if (pixwidth >= 6) top--;
						if (pixwidth >= 7) bot++;

						g.DrawLine(mDrawPen, points[i].X, top, points[i].X, bot);

						lastpt.X = points[i].X;
						lastpt.Y = points[i].Y;
					}
				}
			}
		}
		/// <summary>
		/// Helper function for drawing a harmonic on a harmonic graph.
		/// Plots harmonic data on our harmonic graph.
		/// </summary>
		/// <param name="g">Device context</param>
		/// <param name="hX">X coordinate of offset</param>
		/// <param name="hY">Y coordinate of offset</param>
		/// <param name="hWidth">How wide is our graph</param>
		/// <param name="hHeight">How high is our graph</param>
		/// <param name="vch">Vch</param>
		/// <param name="ich">Ich</param>
		/// <param name="vData">Array of voltage data</param>
		/// <param name="iData">Array of current data</param>
		/// <param name="startpoint">Start location</param>
		/// <param name="numValues">How many values to plot</param>
		/// <param name="titlestr">Title</param>
		/// <param name="vthd">Vthd value</param>
		/// <param name="ithd">Ithd value</param>
		/// <param name="drawlarge">Is graph large?</param>
		/// <param name="viewport">The viewport</param>
		public static void drawHarmonics(Graphics g,
			int hX, int hY, int hWidth, int hHeight,
			int vch, int ich,
			float[] vData, float[] iData,
			int startpoint, int numValues,
			string titlestr, double vthd, double ithd,
			bool drawlarge, GraphViewport viewport)
		{
			int horizontal_lefth_margin = 5;
			int horizontal_right_margin;
			int vertical_top_margin;
			int vertical_bottom_margin;
			int vertical_scale_top = 6;

			int xbound_low;
			int xbound_high;
			int ybound_low;
			int ybound_high;

			int vertical_label_offset_voltage = 0;
			int vertical_label_offset_current = 0;

			if (drawlarge)
			{
				horizontal_lefth_margin = 5;
				horizontal_right_margin = GPIO_CHARGING;

				vertical_label_offset_voltage = 0;
				vertical_label_offset_current = 0;

				vertical_top_margin = VECTOR_DIAGRAM_Y;
				vertical_bottom_margin = 17;
				xbound_low = horizontal_lefth_margin + vertical_label_offset_voltage - 1;
				xbound_high = hWidth - 1;
				ybound_low = vertical_label_offset_current + 0;
				ybound_high = hHeight - 1;
			}
			else
			{
				horizontal_lefth_margin = 0;
				horizontal_right_margin = 0;

				vertical_label_offset_voltage = 0;
				vertical_label_offset_current = 0;

				vertical_top_margin = 32;
				vertical_bottom_margin = 17;
				xbound_low = 0; 
				xbound_high = hWidth - 25;
				ybound_low = 0;
				ybound_high = hHeight - 1;
			}

			int horizonal_starting_point = xbound_low + vertical_top_margin;
			int vertical_starting_line = ybound_high - vertical_bottom_margin;
			int harmaticNarrowWidth = 3;
			float xscale;
			float yvscale;
			float yiscale;
			float max = 0;
			float imax = 0;

			int i;
			string s = null;
			string tempStr;

			// start at startpoint harmonic and ends at endpoint harmonic after plottied
			int endpoint = startpoint + numValues;

			// Peaks are taken only over the shown window, startpoint..startpoint+numValues-1. The
			// arrays must hold at least that many entries.
			for (i = startpoint; i < endpoint; i++)
			{
				if (ich != -1 && iData[i] > imax) imax = iData[i];
				if (vch != -1 && vData[i] > max) max = vData[i];
			}

			// scale to current % above (must be this or 100% for these graphs)
			max = (float)Math.Ceiling(max);

			// scale other to be in scale with voltage
			imax = (float)Math.Ceiling(imax);

			if (!drawlarge)
			{
				xscale = (float)((xbound_high - (xbound_low + vertical_top_margin))) / (float)numValues;
				// If every value in the window is 0, max is 0 and the scale becomes float
				// infinity, not an exception. The same applies to imax.
				yvscale = ((vertical_starting_line - vertical_scale_top)) / (max - (0));
				yiscale = ((vertical_starting_line - vertical_scale_top)) / (imax - (0));
			}
			else
			{
				xscale = (float)(xbound_high - vertical_top_margin + 5 - (xbound_low + vertical_top_margin)) / (float)numValues;
				yvscale = (ybound_high - horizontal_right_margin - (ybound_low + horizontal_right_margin)) / (max - (0));
				yiscale = (ybound_high - horizontal_right_margin - (ybound_low + horizontal_right_margin)) / (imax - (0));
			}

			int harmaticPixelwidth = (int)(0.9f * xscale); // width of harmatic, must be greater than 0
			harmaticNarrowWidth = (int)(0.45f * xscale);	// width of harmatic, must be greater than 0

			// Narrow windows can round the bar widths down to 0, so minimum widths are forced to
			// keep the bars visible.
			if (harmaticPixelwidth == 0)
				harmaticPixelwidth = 2;

			if (harmaticNarrowWidth == 0)
				harmaticNarrowWidth = 1;

			using (Janitor janitor = new Janitor())
			{
				janitor.Add<Pen>(new Pen(Color.Red, 1));
				Pen drawPen = janitor.Add<Pen>(new Pen(Color.Black, 1));
				janitor.Add<Pen>(new Pen(Color.Black, 2));

				Font titleFont;
				Font titleFontbold = null;
				Font labelFont = null;

				if (DataDll.TORDENIA_IsSmallScreen())
				{
					if (!drawlarge)
					{
						janitor.Add<Font>(new Font("Arial", 3, FontStyle.Regular));
						titleFontbold = janitor.Add<Font>(new Font("Arial", 3, FontStyle.Bold));
						titleFont = janitor.Add<Font>(new Font("Arial", 3, FontStyle.Bold));
						janitor.Add<Font>(new Font("Courier", 3, FontStyle.Regular));
						labelFont = janitor.Add<Font>(new Font("Courier", 3, FontStyle.Bold));
					}
					else
					{
						janitor.Add<Font>(new Font("Arial", 5, FontStyle.Regular));
						titleFontbold = janitor.Add<Font>(new Font("Arial", 5, FontStyle.Bold));
						titleFont = janitor.Add<Font>(new Font("Arial", 7, FontStyle.Bold));
						janitor.Add<Font>(new Font("Courier", 7, FontStyle.Regular));
						labelFont = janitor.Add<Font>(new Font("Courier", 7, FontStyle.Bold));
					}
				}
				else
				{
					if (!drawlarge)
					{
						janitor.Add<Font>(new Font("Arial", 5, FontStyle.Regular));
						titleFontbold = janitor.Add<Font>(new Font("Arial", 5, FontStyle.Bold));
						titleFont = janitor.Add<Font>(new Font("Arial", 5, FontStyle.Bold));
						janitor.Add<Font>(new Font("Courier", 5, FontStyle.Regular));
						labelFont = janitor.Add<Font>(new Font("Courier", 5, FontStyle.Bold));
					}
					else
					{
						janitor.Add<Font>(new Font("Arial", 8, FontStyle.Regular));
						titleFontbold = janitor.Add<Font>(new Font("Arial", 8, FontStyle.Bold));
						titleFont = janitor.Add<Font>(new Font("Arial", 8, FontStyle.Bold));
						janitor.Add<Font>(new Font("Courier", 8, FontStyle.Regular));
						labelFont = janitor.Add<Font>(new Font("Courier", 8, FontStyle.Bold));
					}
				}

				Point drawPoint = new Point();
				Brush blackBrush = janitor.Add<Brush>(new SolidBrush(Color.Black));
				Brush redBrush = janitor.Add<Brush>(new SolidBrush(Color.Red));

				if (drawlarge)
				{
					g.DrawRectangle(drawPen, hX + xbound_low,
						hY + ybound_low, xbound_high - xbound_low, ybound_high - ybound_low);
				}
				else
				{
					g.DrawRectangle(drawPen, hX + xbound_low,
						hY + ybound_low - 2, xbound_high - xbound_low + 23, ybound_high - ybound_low);
				}

				// Print black Line Voltage % Label in upper left corner of graph with period approximation symbol

				drawPoint.X = hX + xbound_low + 45;
				if (drawlarge)
					drawPoint.Y = hY + ybound_low + 15;
				else
					drawPoint.Y = hY + ybound_low + 8;

				myDrawLeftText(g, titleFont, blackBrush, titlestr, drawPoint.X, drawPoint.Y);

				// Bound Display

				xbound_high = (int)(horizonal_starting_point + numValues * xscale);

				drawPoint.X = hX + xbound_high - 5;
				drawPoint.Y = hY + ybound_low + 9;

                string measureStr;
                if (ich != -1)
                {
                    measureStr = Strings.THD + ' ' + Strings.CurrentChar;
                    tempStr = string.Format("{0:F2} ", ithd) + measureStr;
                    myDrawRightText(g, labelFont, redBrush, tempStr, drawPoint.X, drawPoint.Y);
                }

				drawPoint.Y = hY + ybound_low + 23;
                if (vch != -1)
                {
                    measureStr = Strings.THD + ' ' + Configuration.VoltageChar;
                    tempStr = string.Format("{0:F2} ", vthd) + measureStr;
                    myDrawRightText(g, labelFont, blackBrush, tempStr, drawPoint.X, drawPoint.Y);
                }

				// Draw Bounding Lines - top line, right will be added after yscale

				xbound_high = (int)(horizonal_starting_point + numValues * xscale);

				g.DrawLine(drawPen, hX + horizonal_starting_point, hY + vertical_starting_line, hX + xbound_high, hY + vertical_starting_line);

				drawPoint.X = horizonal_starting_point;
				drawPoint.Y = vertical_starting_line;

				if (vch != -1)
				{
					myDrawRightText(g, titleFontbold, blackBrush, "0", hX + drawPoint.X, drawPoint.Y + hY);
				}

				if (ich != -1)
				{
					myDrawLeftText(g, titleFontbold, redBrush, "0", hX + xbound_high + 1, drawPoint.Y + hY);
				}

				drawPoint.Y = hY + vertical_starting_line + 4 + 5;
				for (i = 1; i <= numValues; i++)
				{
					// There is a long tick every fifth harmonic, with a number every tenth. The
					// other harmonics get short ticks. The numbering is absolute, so it is offset
					// by startpoint.
					if ((i + startpoint) % 5 == 0)
					{
						xbound_high = hX + (int)(horizonal_starting_point + i * xscale);
						if ((i + startpoint) % 10 == 0)
						{
							drawPoint.X = xbound_high;
							tempStr = string.Format("{0}", (i + startpoint));
							myDrawCenteredText(g, titleFontbold, blackBrush, tempStr, drawPoint.X, drawPoint.Y);
						}

						g.DrawLine(drawPen, xbound_high, hY + vertical_starting_line, xbound_high, hY + vertical_starting_line + 4);
					}
					else
					{
						xbound_high = hX + (int)(horizonal_starting_point + i * xscale);
						g.DrawLine(drawPen, xbound_high, hY + vertical_starting_line, xbound_high, hY + vertical_starting_line + 2);
					}
				}

				// The top tick marks the rounded voltage maximum on the left axis. The right axis
				// reuses the same height for the current maximum, because each series is scaled to
				// its own peak.
				ybound_high = (int)(vertical_starting_line - max * yvscale);

				// Draw Left and Right Y-Axis
				xbound_high = (int)(horizonal_starting_point + numValues * xscale);
				g.DrawLine(drawPen, hX + horizonal_starting_point, hY + vertical_starting_line, hX + horizonal_starting_point, hY + ybound_high);
				xbound_low = hX + horizonal_starting_point;

				g.DrawLine(drawPen, xbound_low - 3, hY + ybound_high, xbound_low + 3, hY + ybound_high);
				g.DrawLine(drawPen, hX + xbound_high, hY + vertical_starting_line, hX + xbound_high, hY + ybound_high);
				g.DrawLine(drawPen, hX + xbound_high - 3, hY + ybound_high, hX + xbound_high + 3, hY + ybound_high);

				drawPoint.X = horizonal_starting_point - 3; // CROSS line text
				drawPoint.Y = ybound_high;
				if (Math.Abs(max) < 10.0)
					s = string.Format("{0:F2}", max);
				else
					s = string.Format("{0:F1}", max);
				if (vch != -1)
				{
					myDrawRightText(g, titleFontbold, blackBrush, s, hX + drawPoint.X - 3, hY + drawPoint.Y);
				}

				if (Math.Abs(imax) < 10.0)
					s = string.Format("{0:F2}", imax);
				else
					s = string.Format("{0:F1}", imax);
				if (ich != -1)
				{
					myDrawLeftText(g, titleFontbold, redBrush, s, hX + xbound_high + 3, hY + drawPoint.Y);
				}

				// use max and iscale to give lift 50%

				float maxyh = (float)(max / 2.0);
				float iyh = (float)(imax / 2.0);

				ybound_high = (int)(vertical_starting_line - maxyh * yvscale);
				g.DrawLine(drawPen, xbound_low - 3, hY + ybound_high, xbound_low + 3, hY + ybound_high);
				g.DrawLine(drawPen, hX + xbound_high - 3, hY + ybound_high, hX + xbound_high + 3, hY + ybound_high);

				drawPoint.X = horizonal_starting_point - 3; // CROSS line text
				drawPoint.Y = ybound_high;
				if (Math.Abs(maxyh) < 10.0)
					s = string.Format("{0:F2}", maxyh);
				else
					s = string.Format("{0:F1}", maxyh);
				if (vch != -1)
				{
					myDrawRightText(g, titleFontbold, blackBrush, s, hX + drawPoint.X - 3, hY + drawPoint.Y);
				}

				if (Math.Abs(iyh) < 10.0)
					s = string.Format("{0:F2}", iyh);
				else
					s = string.Format("{0:F1}", iyh);
				if (ich != -1)
				{
					myDrawLeftText(g, titleFontbold, redBrush, s, hX + xbound_high + 3, hY + drawPoint.Y);
				}

				// FINALLY DRAW HARMONICS HERE
				// draw harmonics for unit, maintaining scale for voltage being in %

				int halfHarmitcWidth = (int)((float)harmaticPixelwidth * 0.5);

				if (iData != null && ich != -1)
					for (i = 0; i < numValues; i++)
					{
						xbound_high = hX + (int)(horizonal_starting_point + i * xscale);
						ybound_low = (int)(iData[i + startpoint] * yiscale);
						g.FillRectangle(redBrush, xbound_high - halfHarmitcWidth, vertical_starting_line + hY - ybound_low, harmaticPixelwidth, ybound_low);
					}

				halfHarmitcWidth = (int)((float)harmaticNarrowWidth * 0.5);

				if (vData != null && vch != -1)
					for (i = 0; i < numValues; i++)
					{
						xbound_high = hX + (int)(horizonal_starting_point + i * xscale);
						ybound_low = (int)(vData[i + startpoint] * yvscale);
						g.FillRectangle(blackBrush, xbound_high - halfHarmitcWidth, vertical_starting_line + hY - ybound_low, harmaticNarrowWidth, ybound_low);
					}
            } // end of using brushes,fonts,pens...
		}
		/// <summary>
		/// Main dispacher function for drawing the Meter harmonic drawing.  Makes
		/// several calls to drawHarmonics to do this. Stores % of each harmonic in
		/// an array, which it passes to drawHarmonics along with a start point, end point
		/// (startpoint+ a number of values wide), a max value, and a title to appear
		/// in the two graph line corners just above the start point.
		/// </summary>
		/// <param name="g">Device context</param>
		/// <param name="viewport">The viewport</param>
		public static void drawLargeHarmonics(Graphics g, GraphViewport viewport)
		{
			int pA;
			int pB;
			int pC;
			int pD;
			int pE;
			int pF;

			// Variables for Power Pairs
			float[] i0 = new float[MAX_HARMONIC];
			float[] i1 = new float[MAX_HARMONIC];
			double vthd, ithd;

			byte isPrimary;
			string s;

			int maxHarmonics;
			float maxHignLimt;
			Configuration.GetHarmonicLimits(Configuration.HarmonicType.CALCULATE,
				out maxHarmonics, out maxHignLimt);

			DataDll.TORDENIA_GetPowerPairsIndexes(out pA, out pB, out pC, out pD, out pE, out pF, out isPrimary);

			// Find out number of graphs that need to be drawn
			int numGraphs = DataDll.TORDENIA_GetNumOfGraphs();

			// Details mode replaces the harmonic bars with phase current waveforms and skips
			// everything below.
			if (viewport.HarmonicsDisplay == GraphConst.HarmonicsDisplay.PMHD_DETAILS)
            {
                drawHarmonicPhaseCurrents(g, viewport);

				return;
			} // in details mode, display phase current waveforms in harmonics screen...

			// Calculate appropriate top y-axis offset and height depending on number of graphs needing to draw
			int bitmapWidth = viewport.Width - 10;
			// The height is split evenly among the graphs, with 10 pixels of gap each and 30
			// pixels kept for the footer. A numGraphs of 0 divides as one, so no graph is drawn
			// but the footer still is.
			int harmonicsHeight = (viewport.Height - numGraphs * 10 - 30) / Math.Max(numGraphs, 1);
			int harmonicsOffsetTop = 10;

			// Query Labels for Harmonics voltage and current
			StringBuilder Av_color = new StringBuilder(10);
			StringBuilder Bv_color = new StringBuilder(10);
			StringBuilder Cv_color = new StringBuilder(10);
			StringBuilder Ai_color = new StringBuilder(10);
			StringBuilder Bi_color = new StringBuilder(10);
			StringBuilder Ci_color = new StringBuilder(10);
			GetVectorLabels(Av_color, Bv_color, Cv_color, Ai_color, Bi_color, Ci_color);

			// Calculate harmonics for first graph and draw
			if (numGraphs > 0)
			{
				// i0 and i1 are reused for every graph, so each graph must be drawn before the
				// next call overwrites them.
				DataDll.TORDENIA_CreateHarmonicData(i0, i1, pA, pB, out vthd, out ithd, viewport.DataMode, viewport.HarmonicsRepresentation);

				if (isPrimary == 1)
					s = Strings.PhaseNChar + Strings.PrimaryAbbrev + "%";
				else
					s = Av_color.ToString() + Ai_color.ToString();

				drawHarmonics(g, 5, 10,
					bitmapWidth, harmonicsHeight, pA, pB,
					i0, i1, 0, maxHarmonics,
					s, vthd, ithd, true, viewport);
			}

			// Calculate harmonics for second graph and draw
			if (numGraphs > 1)
			{
				DataDll.TORDENIA_CreateHarmonicData(i0, i1, pC, pD, out vthd, out ithd, viewport.DataMode, viewport.HarmonicsRepresentation);

				// harmonicsOffsetTop follows the last graph drawn, so the footer is placed under
				// it.
				harmonicsOffsetTop = 10 + harmonicsHeight + 10;

				if (isPrimary == 1)
					s = Strings.PhaseNChar + Strings.PrimaryAbbrev + "%";
				else
					s = Bv_color.ToString() + Bi_color.ToString();

				drawHarmonics(g, 5, 10 + harmonicsHeight + 10,
					bitmapWidth, harmonicsHeight, pC, pD,
					i0, i1, 0, maxHarmonics,
					s, vthd, ithd, true, viewport);
			}

			// Calculate harmonics for third graph and draw
			if (numGraphs > 2)
			{
				DataDll.TORDENIA_CreateHarmonicData(i0, i1, pE, pF, out vthd, out ithd, viewport.DataMode, viewport.HarmonicsRepresentation);

				if (isPrimary == 1)
					s = "";
				else
					s = Cv_color.ToString() + Ci_color.ToString();

				harmonicsOffsetTop = 10 + (2 * harmonicsHeight) + 20;
				drawHarmonics(g, 5, 10 + (2 * harmonicsHeight) + 20,
					bitmapWidth, harmonicsHeight, pE, pF,
					i0, i1, 0, maxHarmonics,
					s, vthd, ithd, true, viewport);
			}
			// Draw "|.05 of Max|10 20 30 40 50 60 70 80 90 100" text
			drawFooterString(g, 5, harmonicsOffsetTop, harmonicsHeight, bitmapWidth, true, viewport);
		}
	}
} // end of namespace Product
