using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Text;
using System.Text;

namespace Product.CustomControls
{
	/// <summary>
	/// A diagram with polar vector diagrams for each of three phases.
	/// </summary>
	public class VectorDiagram : PictureBox
	{
		/// <summary>
		/// Each of the three slots always holds a PhaseData, so paint and lookup code never
		/// null-checks array elements; only GetPhaseData can return null.
		/// </summary>
		public VectorDiagram()
		{
			m_arrows = new PhaseData[NUM_ARROWS];
			for (int i = 0; i < NUM_ARROWS; ++i)
				m_arrows[i] = new PhaseData();
		}

		/// <summary>
		/// Gets the phase data for a arrow. Not used here because the class only supports A, B, and C as the phase letters.
		/// </summary>
		public bool Get(char phaseLetter, out Vector voltage, out Vector current, out Vector pf, 
			out string label)
		{
			PhaseData arrow = GetPhaseData( phaseLetter );
			if ( arrow != null  &&  arrow.Exists )
			{
				voltage = arrow.Voltage;
				current = arrow.Current;
				pf = arrow.Pf;
				label = arrow.CompositeLabel;
				return true;
			}

			// A default Vector has zero magnitude and phase, and its Label reads as empty because
			// the property maps a null field to "".
			Vector nullVector = new Vector();
			voltage = nullVector;
			current = nullVector;
			pf = nullVector;
			label = "";
			return false;
		}

		/// <summary>
		/// Sets phase data for an arrow.
		/// </summary>
		public void Set( char phaseLetter, Vector voltage, Vector current, Vector pf, bool visible )
		{
			PhaseData arrow = GetPhaseData( phaseLetter );
			if ( arrow != null )
				Set( arrow, phaseLetter, voltage, current, pf, visible );
		}

		/// <summary>
		/// Sets phase-specific data and phase visibility.
		/// </summary>
		public void Set( char phaseLetter, Vector voltage, Vector current, Vector pf )
		{
			PhaseData arrow = GetPhaseData( phaseLetter );
			if ( arrow != null )
				Set( arrow, phaseLetter, voltage, current, pf, arrow.Visible );
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint( e );

			Graphics g = e.Graphics;

			using (Janitor janitor = new Janitor())
			{
				Pen pen = janitor.Add( new Pen( System.Drawing.Color.Black ) );
				Brush blackBrush = janitor.Add<Brush>( new SolidBrush( System.Drawing.Color.Black ) );

				int left = m_graphArea.Left;
				int top = m_graphArea.Top;
				int right = m_graphArea.Right;
				int bottom = m_graphArea.Bottom;

				// Draw the outer border of the diagram.
				g.DrawEllipse( pen, m_graphArea );

				// Draw the center lines.
				g.DrawLine( pen, m_center.X, top, m_center.X, bottom );
				g.DrawLine( pen, left, m_center.Y, right, m_center.Y );

				// Determine the maximum voltage and current magnitudes.
				if ( m_needUpdate )
				{
					// Maxima are recomputed only after a Set call, not on every repaint; changing
					// Exists by any other route leaves stale scaling.
					m_needUpdate = false;
					m_numVisibleArrows = 0;

					// Determine max voltage and current.
					for ( int i = 0;  i < NUM_ARROWS;  ++i )
					{
						PhaseData curArrow = m_arrows[i];
						if ( curArrow.Exists )
						{
							double voltage = curArrow.Voltage.Magnitude;
							double current = curArrow.Current.Magnitude;
							// The first slot seeds the maxima so values from an earlier update
							// don't survive; if slot 0 doesn't exist, the old maxima stay as the
							// starting point.
							if ( i == 0  ||  voltage > m_maxVoltage )
								m_maxVoltage = voltage;
							if ( i == 0  ||  current > m_maxCurrent )
								m_maxCurrent = current;

							// Count the number of visible arrows.
							if ( curArrow.Visible )
								++m_numVisibleArrows;
						}
					}
				}

				// Draw each phase.
				if ( m_numVisibleArrows > 0 )
				{
					// The font is added to the janitor so it is disposed with the pens and brushes
					// at the end of this paint.
					Font labelFont = janitor.Add( new Font( "Tahoma", m_fontEmSize, FontStyle.Regular ) );
					int voltageThickness = m_indicatorThickness;
					int currentThickness = m_indicatorThickness * 2;

					for ( int i = 0;  i < NUM_ARROWS;  ++i )
					{
						PhaseData curArrow = m_arrows[i];
						if ( curArrow.Visible )
						{
							Color color = Configuration.GetColor( i );

							// Voltage.
							Vector voltage = curArrow.Voltage;
							// An empty label suppresses the arrow, so a phase can show voltage
							// only, current only, or neither.
							if ( voltage.Label.Length > 0 )
							{
								double scaledMagnitude = CalcScaledMagnitude( voltage.Magnitude, m_maxVoltage, 1.0 );
								DrawArrow( g, scaledMagnitude, voltage.Phase, 
										   color, voltageThickness, voltage.Label,
										   blackBrush, labelFont, false ); // filledHead
							}

							// Current.
							Vector current = curArrow.Current;
							if ( current.Label.Length > 0 )
							{
								// Currents are drawn at 0.8 of the radius at most, so the largest
								// current arrow ends inside the largest voltage arrow and both
								// stay readable.
								double scaledMagnitude = CalcScaledMagnitude( current.Magnitude, m_maxCurrent, 0.8 );
								DrawArrow( g, scaledMagnitude, current.Phase, 
										   color, currentThickness, current.Label,
										   blackBrush, labelFont, true ); // filledHead
							}
						}
					}
				}

				// Draw dot at intersection of line segments.
				g.FillEllipse( blackBrush, m_figLeafArea  );

				// Draw the border of the area reserved to the control.
				if ( m_showBorder )
					g.DrawRectangle( pen, m_fullArea );
			}
		}

		/// <summary>
		/// A struct representing a complex number in polar coordinates.
		/// </summary>
        public struct Vector
		{
			public double Magnitude;
            /// <summary>
            /// Degrees; DrawArrow adds ARROW_ROTATION and normalises, so any value, negative or
            /// above 360, is accepted.
            /// </summary>
            public double Phase; // Note that the phase is in polar coordinates so that direct transformation from display coordinates to vector coordinates could be done.

			private string m_label;

			public string Label
			{
				get 
				{ 
					// Never returns null, so callers can test Label.Length directly.
					return m_label != null ? m_label : ""; 
				}
				set
				{ 
					m_label = value; 
				}
			}

			public string MagnitudeString { get { return Magnitude.ToString( "F3" ); } }

			public string PhaseString { get { return string.Format( "{0:F2}°", Phase ); } }

			/// <summary>
			/// Constructs a vector made up of an amplitude (aka magnitude), phase, and label.
			/// </summary>
			public Vector( double amplitude, double phase, string label )
			{
				Magnitude = amplitude;
				Phase = phase;
				m_label = label;
			}

			public override string ToString()
			{
				return string.Format( "{0}: {1} at {2}", Label, MagnitudeString, PhaseString );
			}
		}

        private class PhaseData
        {
			public char PhaseLetter;
			public Vector Voltage;
			public Vector Current;
			public Vector Pf;

            private bool m_visible;

			public string CompositeLabel
			{
				get
				{
					if ( Exists )
					{
						StringBuilder builder = new StringBuilder();
						builder.Append( string.Format( "{0}: ", char.ToUpper( PhaseLetter ) ) );
						string voltageLabel = Voltage.Label;
						string currentLabel = Current.Label;
						bool hasVoltage = voltageLabel.Length > 0;
						bool hasCurrent = currentLabel.Length > 0;
						if ( !hasVoltage  &&  !hasCurrent )
						{
							builder.Append( Product.Resources.Strings.Unused );
						}
						else
						{
							if ( hasVoltage )
								builder.Append( voltageLabel );
							if ( hasCurrent )
								builder.Append( currentLabel );
						}

						return builder.ToString();
					}
					else
					{
						return Product.Resources.Strings.Unused;
					}
				}
			}

			public bool Exists
			{
				get
				{
					// A phase exists only when its letter maps to an index; a slot never passed to
					// Set keeps the default char and counts as absent.
					return TestConst.GetPhaseIndex( PhaseLetter ) > -1;
				}
			}

			public bool Visible
			{
				// Hidden whenever the phase doesn't exist, regardless of the stored flag.
				get { return m_visible  &&  Exists; }
				set { m_visible = value; }
			}
        }

		public bool ShowBorder
		{
			set
			{
				m_showBorder = value;
				// Margins depend on the border, so the layout is recomputed and repainted.
				CalcLayout();
			}
			get { return m_showBorder; }
		}

		Rectangle CalcCircleBounds( Point center, int diameter )
		{
			int radius = diameter / 2;
			return new Rectangle( center.X - radius, center.Y - radius, diameter, diameter );
		}

		void CalcLayout()
		{
			// Calculate canvas distances once instead of many times over. Note that the width and height are different.
			int height = Height - 1;
			int width = Width - 1;

			// Border-related areas.
			m_fullArea = new Rectangle( 0, 0, width, height );
			m_center = new Point( width / 2, height / 2 );
			int minSize = Math.Min( height, width );
			int borderMargin = m_showBorder ? BORDER_INSET_MARGIN : BORDERLESS_INSET_MARGIN;

			// Graph area.
			int graphDiameter = minSize - borderMargin * 2;
			m_graphRadius = graphDiameter / 2;
			m_graphArea = CalcCircleBounds( m_center, graphDiameter );

			// Arrow heads.
			double minSizeD = minSize;
			// With minSize 180: arrowhead radius 9, line thickness ceil(1.2) = 2, font max(7, 9) =
			// 9, so the font never drops below 9.
			m_arrowheadRadius = (int) ( minSizeD / 20.0 );

			// Arrow lines.
			m_indicatorThickness = (int) Math.Ceiling( minSizeD / 150.0 );

			// Labels.
			m_fontEmSize = Math.Max( (int) ( minSizeD / 25.0 ), 9 );

			// Dot at intersection of lines.
			m_figLeafArea = CalcCircleBounds( m_center, m_indicatorThickness * 2 );
			Invalidate();
		}

		protected override void OnResize(EventArgs eventg)
		{
			base.OnResize(eventg);
			CalcLayout();
		}

		PhaseData GetPhaseData( char phaseLetter )
		{
			int index = TestConst.GetPhaseIndex( phaseLetter );
			// Returns null for letters outside the three slots, which the public Get and Set
			// overloads treat as a no-op.
			return index >= 0  &&  index < m_arrows.GetLength(0)
				   ? m_arrows[index] : null;
		}

		/// <summary>
		/// Sets the phase data for an arrow.
		/// </summary>
		void Set( PhaseData arrow, char phaseLetter, Vector voltage, Vector current, Vector pf, bool visible )
		{
			arrow.PhaseLetter = phaseLetter;
			arrow.Voltage = voltage;
			arrow.Current = current;
			arrow.Pf = pf;
			arrow.Visible = visible;
			m_needUpdate = true;
		}

		/// <summary>
		/// Calculates a vector's scaled magnitude.
		/// </summary>
		double CalcScaledMagnitude( double vectorMagnitude, double maxMagnitude, double additionalScaleFactor )
		{
			// Guards against dividing by zero when every magnitude is zero; such arrows collapse
			// onto the centre.
			if ( maxMagnitude == 0 )
				return 0;
			return vectorMagnitude / maxMagnitude * additionalScaleFactor;
		}

		/// <summary>
		/// Calculates the end point of a diagram arrow.
		/// </summary>
		Point CalcEndPoint( Point startPoint, int radius, double magnitude, double angle )
		{
			// Negated so positive angles turn clockwise on screen; with sine for x and cosine for
			// y, 0° points down, since screen y grows downward.
			double angleRad = -2.0 * Math.PI * ( angle / 360.0 );
			double distance = magnitude * radius;

			double x = startPoint.X + distance * Math.Sin( angleRad );
			double y = startPoint.Y + distance * Math.Cos( angleRad );
			return new Point( (int)x, (int)y );
		}

		/// <summary>
		/// Calculates the terms for a linear equation from a singular, bidirectional line.
		/// </summary>
		void CalcLineStats( Point beg, Point end, out int A, out int B, out int C )
		{
			A = end.Y - beg.Y;
			B = beg.X - end.X;
			// Gives the line A·x + B·y + C = 0 through both points.
			C = end.X * beg.Y - beg.X * end.Y;
		}

		/// <summary>
		/// Calculates the intersection point between two lines made by (s1, e1) and (s2, e2).
		/// Returns true if found and false if the lines are parallel. In the parellel case,
		/// the intersection point is (0, 0).
		/// </summary>
		bool CalcIntersectionPoint( Point s1, Point e1, Point s2, Point e2, out Point intersection )
		{
			int A1, B1, C1, A2, B2, C2;
			CalcLineStats( s1, e1, out A1, out B1, out C1 );
			CalcLineStats( s2, e2, out A2, out B2, out C2 );
			int d = A1 * B2 - A2 * B1;
			int x, y;
			bool notParallel = d != 0;
			if ( notParallel )
			{
				// Integer division truncates, so the intersection can be off by a pixel; products
				// of screen coordinates stay well within int range.
				x = (B1 * C2 - B2 * C1) / d; 
				y = (A2 * C1 - A1 * C2) / d; 
			}
			else
			{
				x = y = 0;
			}
			intersection = new Point( x, y );
			return notParallel;
		}

		/// <summary>
		/// Draws an arrow.
		/// </summary>
		void DrawArrow( Graphics g, double magnitude, double phase, Color color, int thickness, 
						string labelText, Brush labelBrush, Font labelFont, bool filledHead )
		{
			// Subtract 90 because the angle would normally measure from the 12:00 position in a positive clockwise direction.
			double angle = phase + ARROW_ROTATION;

			// Normalize the angle.
			for ( ;  angle < 0;  angle += 360.0 ) {}
			for ( ;  angle >= 360.0;  angle -= 360.0 ) {}

			// Determine arrow head points.
			Point end = CalcEndPoint( m_center, m_graphRadius, magnitude, angle );
			// The head points lie 145° either side of the arrow direction, so they trail behind
			// the tip and form a 70° point.
			Point head1 = CalcEndPoint( end, m_arrowheadRadius, 1, angle + ARROWHEAD_ROTATION );
			Point head2 = CalcEndPoint( end, m_arrowheadRadius, 1, angle - ARROWHEAD_ROTATION );

			// Calculate new end point so that the arrow line intersects with the cusp of the arrow head.
			Point newEnd;
			if ( filledHead )
			{
				// The filled line stops where it meets the head's base so the thick pen doesn't
				// poke through the tip; if the lines are parallel the original tip is used.
				if ( CalcIntersectionPoint( m_center, end, head1, head2, out newEnd ) == false )
					newEnd = end;
			}
			else
				newEnd = end;

			// Draw the arrow line.
			using ( Pen pen = new Pen( color, thickness ) )
			{
				g.DrawLines( pen, new Point[] { m_center, newEnd } );

				// Draw arrow head.
				Brush brush;
				if ( filledHead )
				{
					using ( brush = new SolidBrush( color ) )
					{
						g.FillPolygon( brush, new Point[] { end, head1, head2 } );
						// A round cap at the join hides the square end of the thick line under the
						// filled head.
						g.FillEllipse( brush, CalcCircleBounds( newEnd, thickness ) );
					}
				}
				else
				{
					using ( Pen headPen = new Pen( color, 2.0f ) )
						g.DrawLines( headPen, new Point[] { m_center, newEnd, head1, end, head2 } );
				}
            }
		}

		private const int BORDER_INSET_MARGIN = 6;
		private const int BORDERLESS_INSET_MARGIN = 2;
		private const int ARROW_ROTATION = 270; // Angle in degrees of the vector.
		private const int ARROWHEAD_ROTATION = 145; // Half-angle in degrees of arrowheads.
        private const int NUM_ARROWS = 3;
        private bool m_showBorder = true;
		private Rectangle m_graphArea;
		private Rectangle m_fullArea; // Overall area determined by the containing control including the border.
        private Rectangle m_figLeafArea;
		private Point m_center;
		private int m_graphRadius;
        private int m_arrowheadRadius;
        private int m_indicatorThickness;
		private int m_fontEmSize;
		private double m_maxVoltage;
		private double m_maxCurrent;
		private int m_numVisibleArrows;
		private bool m_needUpdate = true;
		private PhaseData[] m_arrows;
	}
}
