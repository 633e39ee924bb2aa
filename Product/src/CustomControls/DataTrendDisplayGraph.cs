/*
 * A PictureBox that plots one trace per selected signal from a DataTrendView, using two bitmaps. A
 * full redraw rebuilds BackgroundBitmap with exceptional-pixel shading, the pane outline, the
 * centre line, the y-axis labels and the traces. A partial redraw copies that into FinishedBitmap,
 * adds the permanent and temporary reticles and the marks, and stamps the result to the screen.
 * Process feeds measurements to the view and asks for a full redraw when its stored point count
 * changes. SelectedSignals must be set before data arrives, since setting it creates the view;
 * resizing rebuilds the bitmaps and the view.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Utility;
using Ui;

namespace Product.CustomControls
{
    public class DataTrendDisplayGraph : PictureBox, System.ComponentModel.ISupportInitialize
	{
		#region Public fields
		public Bitmap FinishedBitmap;	// what we blit to the screen when it needs to be updated
        public Bitmap BackgroundBitmap;	// that which has been permanently drawn (well, until the next time)
        public Color[] TraceColors;		// the set of trace colors 
		public ReticleAppearance PermanentAppearance;
		public ReticleAppearance TemporaryAppearance;
		#endregion
		#region Private fields
		private bool m_disposed = false;
        private SelectedSignalList m_signals;
        private DataTrendView m_view;	// what we are displaying
		private Rectangle m_graphPane;	// the rectangle inside of which the actual graph is drawn
		/// <summary>
		/// Pixel offsets from the pane's left edge where vertical marks are drawn; negative entries
		/// are skipped.
		/// </summary>
		private int[] m_marks;
		private Reticle m_permReticle;
        private Reticle m_tempReticle;
        /// <summary>
        /// Set by NeedFullRedraw(double) and read through YScaleMax.
        /// </summary>
        private double m_yScaleMax;
		private bool m_firstPaint = true;	// the background is painted only once, on the first paint
		/// <summary>
		/// Both flags are consumed by OnPaint. A full redraw also sets the partial flag so the
		/// overlays are redrawn on the new background.
		/// </summary>
		private bool m_needFullRedraw;
		private bool m_needPartialRedraw;
		#endregion
		#region Public Methods
		#region Properties
		public DataTrendView View { get { return m_view; } }
		public SelectedSignalList SelectedSignals
		{
			get { return m_signals; }
			set
			{
				m_signals = value;
				// Colors are regenerated for the new signal count, and the view is replaced by a
				// fresh one sized to the current pane width, so data in the old view is no longer
				// shown.
				TraceColors = DataTrendSignalSelector.GetTraceColors(m_signals.Count);
				ReplaceDataTrendView();
			}
		}
        public Reticle PermanentReticle
        {
            get { return m_permReticle; }
            set 
			{ 
				m_permReticle = value;
				// A new permanent reticle clears any temporary one.
				m_tempReticle = Reticle.Empty;
				NeedPartialRedraw();
			}
        }
        public Reticle TemporaryReticle
        { 
			get { return m_tempReticle; }
			set 
			{ 
				// A temporary reticle with the same centre and width as the permanent one is
				// stored as empty, so the same box is not drawn twice.
				if (value.Center == m_permReticle.Center && value.Width == m_permReticle.Width)
				{
					m_tempReticle = Reticle.Empty;
				}
				else
				{
					m_tempReticle = value; 
				}
				NeedPartialRedraw(); 
			}
		}
        /// <summary>
        /// Zero is reported as 0.1, so the axis labels read 0.1 and -0.1 instead of 0 at all three
        /// positions.
        /// </summary>
        public double YScaleMax { get { return (m_yScaleMax == 0.0) ? 0.1 : m_yScaleMax; } }
		#endregion
        #region Constructor && co.
        public DataTrendDisplayGraph()
		{
			// The bitmaps are sized from the control's size at construction, and OnResize replaces
			// them once that size changes.
			AcquireBitmaps();
			PermanentAppearance = new ReticleAppearance(Color.Black, 2);
			TemporaryAppearance = new ReticleAppearance(Color.CornflowerBlue, 2);
		}
        #endregion
		public void Process(float xMeasurement, float[] yMeasurements)
		{
			// The view must already exist, which needs SelectedSignals to have been set.
			DataTrendView v = View;
			// NumPointsInMemory is compared before and after processing. Only a change triggers
			// the percent-change update and a full redraw at the view's default y scale; otherwise
			// nothing is repainted.
			long oldViewSize = v.NumPointsInMemory;
			v.Process(xMeasurement, yMeasurements);
			long newViewSize = v.NumPointsInMemory;
			
			// If we've added a point, then the domain got larger, so everything needs to be redrawn
			if (newViewSize != oldViewSize)
			{
				v.UpdateGreatestPercentChange();
				NeedFullRedraw(v.DefaultYScaleMax);
			}
		}
		#region Refresh triggers (and co.)
		public void NeedFullRedraw(double yScaleMax)
        {
			m_yScaleMax = yScaleMax;
            NeedFullRedraw();
        }
        public void NeedPartialRedraw()
        {
			m_needPartialRedraw = true;
			// Refresh invalidates and repaints at once, so OnPaint runs with the flag already set.
			Refresh();
        }
		public void MarkByPointIndices(long[] pointIndices)
		{
			// The view converts point indices into pane pixel offsets before marking.
			Mark(m_view.GetPixelOffsets(pointIndices));
		}
		public void Mark(int[] pixelOffsets)
		{
			m_marks = pixelOffsets;
			NeedPartialRedraw();
		}
        #endregion
		#endregion
		#region Protected Methods
        private void NeedFullRedraw()
        {
			m_needFullRedraw = true;
            Refresh();
        }
		protected override void OnPaintBackground(PaintEventArgs e)
		{
			// The base background is painted once. Skipping it afterwards leaves the screen as it
			// is until OnPaint stamps the finished bitmap over it.
			if (m_firstPaint)
			{
				base.OnPaintBackground(e);
				m_firstPaint = false;
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			#region Redraw background image as needed
			if (m_needFullRedraw)
            {
				Rectangle r = new Rectangle(0, 0, BackgroundBitmap.Width, BackgroundBitmap.Height);

				using (Janitor j = new Janitor())
				{
					Graphics bg = j.Add(Graphics.FromImage(BackgroundBitmap));
					j.Add(new Pen(Color.Black));
					Pen greyPen = j.Add(new Pen(Color.DarkGray));
					
					bg.Clear(Color.White);
					Brush exceptionalBrush = j.Add(new SolidBrush(Color.FromArgb(0xFF, 0xE0, 0xE0)));


					// Shade exceptional pixels with a pink highlighter
					byte[] exceptionalPixels = this.m_view.ExceptionalPixelArray;
					int numPixelsAcross = exceptionalPixels.GetLength(0);
					int i = 0;
					// Run-length loop. For example, flags 0,1,1,0,1 give a band of width 2 at pane
					// offset 1 and a band of width 1 at offset 4. Trailing zeros leave i at the
					// end, which ends the loop.
					while (i < numPixelsAcross)
					{
						while (i < numPixelsAcross && exceptionalPixels[i] == 0)
						{
							++i; // skip unexceptional pixels
						}

						int shadedRunLen = 0;
						int j2 = i;
						while (j2 < numPixelsAcross && exceptionalPixels[j2] != 0)
						{
							++j2;
							++shadedRunLen; // shade all exceptional pixels
						}
						
						if (shadedRunLen > 0)
						{
							bg.FillRectangle(exceptionalBrush, new Rectangle(m_graphPane.Left + i,	m_graphPane.Top, shadedRunLen, m_graphPane.Height));
							i = j2;
						}
					} // repeat until done

					// Draw graph background
					Ui.Drawing.DrawRectangleOutline(bg, m_graphPane, greyPen);
					int l = m_graphPane.Left;
					int horizontalCenter = (m_graphPane.Top + m_graphPane.Bottom) / 2;
					bg.DrawLine(greyPen, l, horizontalCenter, l + m_graphPane.Width - 1, horizontalCenter);

					// Draw graph labels
					Brush blackBrush = j.Add(new SolidBrush(Color.Black));
					Brush lightGreenBrush = j.Add(new SolidBrush(Color.LightGreen));
					Font font = j.Add(new Font("Tahoma", 10, FontStyle.Regular));

					// The top label shows yMax, the centre 0 and the bottom -yMax, matching the
					// scale passed to GenerateTraces.
					double yMax = this.YScaleMax;
					LabelYAxis(bg, NumberFormatter.Format(yMax, 6, false), font, blackBrush,
						m_graphPane.Top, m_graphPane, VerticalAlignment.Top);

					LabelYAxis(bg, "0", font, blackBrush, horizontalCenter, m_graphPane, VerticalAlignment.Middle);

					LabelYAxis(bg, NumberFormatter.Format(-yMax, 6, false), font, blackBrush,
						m_graphPane.Bottom, m_graphPane, VerticalAlignment.Bottom);

					Point[][] traces = this.m_view.GenerateTraces(yMax, this.m_graphPane);

					// If there are more traces than colors, the extra traces are not drawn.
					int numTraces = Math.Min(traces.GetLength(0), this.TraceColors.GetLength(0));
					for (int trace = 0; trace < numTraces; ++trace)
					{
						using (Pen tracePen = new Pen(TraceColors[trace]))
						{
							// GDI+ draws no line through fewer than two points; it throws instead.
							if (traces[trace].Length > 1)
							{
								bg.DrawLines(tracePen, traces[trace]);
							}
						}
					}
				}

				m_needFullRedraw = false;
				m_needPartialRedraw = true; // ensure that we also repaint the reticle
			}
			#endregion
			#region Force Copy the background bitmap to the foreground, and add temporary stuff, and blit it to the screen
			if (m_needPartialRedraw)
			{
				Rectangle r = new Rectangle(0, 0, FinishedBitmap.Width, FinishedBitmap.Height);
				using (Graphics g = Graphics.FromImage(FinishedBitmap))
				{
					// Starting from a fresh copy of the background lets reticles and marks move
					// without rebuilding the traces. Overlays are drawn as permanent reticle, then
					// temporary reticle, then marks, so later ones paint over earlier ones.
					Ui.Drawing.Stamp(g, r, BackgroundBitmap);
					if (m_permReticle.Good)
					{
						DrawReticle(g, PermanentAppearance, m_permReticle);
					}
					if (m_tempReticle.Good)
					{
						DrawReticle(g, TemporaryAppearance, m_tempReticle);
					}
					if (m_marks != null && m_marks.GetLength(0) > 0)
					{
						DrawMarks(g, m_marks);
					}
				}
				// Only the finished bitmap reaches the screen; when neither flag is set, OnPaint
				// draws nothing.
				Ui.Drawing.Stamp(e.Graphics, r, FinishedBitmap);
			}
			#endregion
		}
		#endregion
		#region Finalizer
        ~DataTrendDisplayGraph()
        {
            Dispose(false);
        }
		#endregion
		#region Private Utility Methods
		private void LabelYAxis(Graphics g, string str, Font font, 
			Brush brush, int y, Rectangle graphPane, VerticalAlignment align)
		{
			// The label is right-aligned 5 pixels left of the pane. For example, a 16-pixel-high
			// label at y 100 is drawn from y 92 when Middle and from y 84 when Bottom.
			Size sz = g.MeasureString(str, font).ToSize();
			switch (align)
			{
				case VerticalAlignment.Middle:
					y -= (sz.Height / 2);
					break;
				case VerticalAlignment.Bottom:
					y -= (sz.Height);
					break;
			}
			g.DrawString(str, font, brush, graphPane.Left - (sz.Width + 5), y);

		}
        #region Dispose
        protected override void Dispose(bool disposing)
		{
			// Managed references are released only when disposing, and m_disposed makes a second
			// call skip everything, including the base call.
			if (!this.m_disposed)
			{
				try
				{
					if (disposing)
					{
						this.ReleaseBitmaps();
						this.TraceColors = null;
						this.m_signals = null;
						this.m_marks = null;
						this.m_view = null;
					}
					this.m_view = null;

					this.m_disposed = true;
				}
				finally
				{
					base.Dispose(disposing);
				}
			}
		}
		#endregion
        protected override void OnResize(EventArgs eventg)
        {
			// Only a real size change rebuilds anything. The bitmaps, graph pane and view are all
			// replaced, dropping the view's points, and a full redraw follows only if a view
			// exists.
			bool sizesAreEqual = FinishedBitmap != null && FinishedBitmap.Size == this.Size;
			if (!sizesAreEqual)
            {
                ReleaseBitmaps();
                AcquireBitmaps();
				ReplaceDataTrendView();
				if (m_view != null)
				{
					NeedFullRedraw();
				}
            }
        }

		private void ReleaseBitmaps()
		{
			// The using statement captures the old bitmap before the field is nulled, so that
			// bitmap is still disposed.
			using (BackgroundBitmap)
			{
				BackgroundBitmap = null;
			}
			using (FinishedBitmap)
			{
				FinishedBitmap = null;
			}
		}
		private void AcquireBitmaps()
		{
			BackgroundBitmap = new Bitmap(Width, Height);
			FinishedBitmap = new Bitmap(Width, Height);
			// With keepLocation false the pane is in the control's own coordinates (corner at 0,0),
			// the same coordinates as the bitmaps.
			m_graphPane = Ui.Drawing.CalcInsetRectangle(this.Bounds, 
				false, 50, 5, 5, 15);
		}
		private void DrawReticle(Graphics g,
			ReticleAppearance appearance, Reticle reticle)
		{
			if (reticle.Good)
			{
				using (Pen pen = new Pen(appearance.Color, appearance.OutlineThickness))
				{
					// The box spans the full pane height, offset from the pane's left edge by the
					// reticle's left-most pixel.
					int l = m_graphPane.Left + reticle.LeftMostPixel;
					int t = m_graphPane.Top;
					int w = reticle.Width;
					int h = m_graphPane.Height;
					Ui.Drawing.DrawRectangleOutline(g, new Rectangle(l, t, w, h), pen);
				}
			}
		}
		private void DrawMarks(Graphics g,
			int[] markPixelOffsets)
		{
			using (Pen pen = new Pen(Color.LightGreen))
			{
				int l = m_graphPane.Left;
				int t = m_graphPane.Top;
				int b = m_graphPane.Bottom;
				foreach (int x in markPixelOffsets)
				{
					// Negative offsets mark positions without data and are not drawn.
					if (x > -1)
					{
						g.DrawLine(pen, l + x, t, l + x, b);
					}
				}
			}
		}

		private void ReplaceDataTrendView()
		{
			// Without signals, the existing view, possibly null, is kept.
			if (m_signals != null)
			{
				m_view = new DataTrendView(m_signals, m_graphPane.Width);
			}
		}
		#endregion
		#region Embedded class Reticle
		public struct Reticle
        {
            private int m_center;
            private int m_width;

			public bool Good { get { return this.m_width > 0; } }
            public int Center { get { return this.m_center; } }
            public int Width { get { return this.m_width; } }
            /// <summary>
            /// For centre 10 and width 5, LeftMostPixel is 8 and RightMostPixel is 12; for width 4
            /// they are 8 and 11.
            /// </summary>
            public int LeftMostPixel { get { return m_center - (m_width / 2); } }
            public int RightMostPixel { get { return (m_center - (m_width / 2)) + m_width - 1; } }


            public Reticle(int center, int width)
            {
                m_center = center;
                m_width = width;
            }
            /// <summary>
            /// Sorts the caller's array in place. Negative offsets are dropped, and the box spans
            /// the smallest to the largest remaining offset. For example, -1, 30, 20 sorts to -1,
            /// 20, 30, giving width 30 - 20 + 1 = 11 and centre 20 + 5 = 25, whose pixels 20 and 30
            /// match the extremes. Null input, fewer than two offsets or all-negative offsets give
            /// width 0, which is not Good.
            /// </summary>
            public static Reticle FromPixelExtremes(int[] specifiedPxOffsets)
            {
                int center = 0;
                int width = 0;
                if (specifiedPxOffsets != null)
                {
                    int len = specifiedPxOffsets.GetLength(0);
                    if (len > 1)
                    {
                        // Negative offsets mean no data there; to properly center the reticle box, we drop these
                        Array.Sort(specifiedPxOffsets); // ascending sort

                        int leftMostGood = -1;
                        int rightMostGood = -1;
                        int i = 0;
                        for (; i < len; ++i)
                        {
                            int x = specifiedPxOffsets[i];
                            if (x >= 0)
                            {
                                if (leftMostGood < 0)
                                {
                                    leftMostGood = i;
                                }
                                rightMostGood = i; // we are iterating in ascending order, so this gets set each time there's a new good one
                            }
                        }
                        if (rightMostGood > -1)
                        {
							center = specifiedPxOffsets[leftMostGood];
                            width = specifiedPxOffsets[rightMostGood] - center + 1;
                        }
                    }
                }
				int half = width / 2;
				return new Reticle(center + half, width);
            }		
            public static Reticle FromPointIndices(DataTrendView view, long[] pointIndexExtremes)
            {
                return Reticle.FromPixelExtremes(view.GetPixelOffsets(pointIndexExtremes));
            }
            public long[] ToPointIndices(DataTrendView view)
            {
                // Maps the box's pixel extent back to point indices through the view.
                return view.GetPointIndexBracket(LeftMostPixel, RightMostPixel);
            }
            public static Reticle Empty = new Reticle(0, 0);
        }
		public struct ReticleAppearance
		{
			public Color Color;
			public int OutlineThickness;

			public ReticleAppearance(Color color, int outlineThickness)
			{
				this.Color = color;
				this.OutlineThickness = outlineThickness;
			}
		}
		#endregion
		#region Embedded enum VerticalAlignment
		private enum VerticalAlignment
		{ 
			Top, Middle, Bottom
		}
		#endregion	
		#region ISupportInitialize Members
		/// <summary>
		/// Both interface members do nothing.
		/// </summary>
		void System.ComponentModel.ISupportInitialize.BeginInit()
		{
		}

		void System.ComponentModel.ISupportInitialize.EndInit()
		{
		}
		#endregion
	}
}
