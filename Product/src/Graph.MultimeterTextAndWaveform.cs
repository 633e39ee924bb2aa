/*
 * Builds the text shown beside meter readings, works out phase-to-phase values and number formats,
 * and draws the live waveform panels. Most label builders read static Configuration settings:
 * MeteringType 0 gives a single measurement label, and any other value lists only the phases whose
 * draw flags are set. drawWaveFormGraph sizes up to three stacked panels through
 * calcWaveFormGraphRectangles and draws each frame, title and axis ticks. It then passes the
 * layout numbers to drawWaveForm1Graph or drawWaveForm3Graph, which read channel samples through
 * DataDll. The viewport's WaveformDisplay is shared state: drawing a small graph forces it to
 * pairs mode before the layout is computed.
 */
using System;
using System.Drawing;
using System.Text;
using Product.CustomControls;
using Product.LowLevel;
using Product.Resources;

namespace Product
{
	public partial class Graph
	{
		/// <summary>
		/// Returns the magnitude of the difference between two phasors given as magnitude and angle
		/// in degrees. For vA = vB = 230 at 0 and 120 degrees, the difference components are 345
		/// and -199.19, giving about 398.4, which is 230 times the square root of 3.
		/// </summary>
		public static double CalculatePhaseToPhaseRMS(double vA, double thetaA, double vB, double thetaB)
		{
			double Vab;
			double Vax, Vay, Vbx, Vby; 
			// Convert to radians.
			Vax = vA*Math.Cos(DegreeToRadian(thetaA));
			Vay = vA*Math.Sin(DegreeToRadian(thetaA));
			Vbx = vB*Math.Cos(DegreeToRadian(thetaB));
			Vby = vB*Math.Sin(DegreeToRadian(thetaB));
			if(thetaA == 0.0)
			{
				DegreeToRadian(thetaB);
				Math.Cos(DegreeToRadian(thetaB));
				Math.Sin(DegreeToRadian(thetaB));
			}			
			// The distance between the two phasor tips in the x/y plane is the phase-to-phase
			// magnitude.
			Vab = Math.Sqrt(Math.Pow(Vax-Vbx,2.0) + Math.Pow(Vay-Vby,2.0));	
			return Vab;
		}
		/// <summary>
		/// Returns the angle from phase A to phase B in degrees. For thetaA = 120 and thetaB = 0,
		/// the difference is -120 and becomes 240.
		/// </summary>
		public static double CalculatePhaseToPhaseTheta(double thetaA, double thetaB)
		{
			double Theta;
			Theta = thetaB-thetaA;
			// Only one 360 is added and nothing is subtracted, so the result falls in [0, 360)
			// only when both inputs are already in that range. For example, 350 minus -20 stays
			// 370.
			if(Theta < 0.0)
				Theta = Theta + 360;
			return Theta;
		}
		private static double DegreeToRadian(double angle)
		{
			return Math.PI * angle / 180.0;
		}

		/// <summary>
		/// Build the generic display text for Voltage.
		/// </summary>
		/// <param name="drawA">Phase A should be displayed</param>
		/// <param name="drawB">Phase B should be displayed</param>
		/// <param name="drawC">Phase C should be displayed</param>
		/// <returns>A string representing the RMS Voltage values to display</returns>
		private static string BuildVoltageFundString(bool drawA, bool drawB, bool drawC)
		{
			string str;
			// MeteringType 0 yields a fixed fundamental label; every other value builds a list of
			// phase pairs.
			if (Configuration.MeteringType == 0)
			{  // gather the line to netural voltages
				str = Configuration.VoltageChar + "(" + Resources.Strings.Fund + ")";
			} 
			else
			{  // Gather the Phase to Phase Voltages
				// Each item is preceded by a comma only when an earlier flag was set, so commas
				// only ever separate items. drawA and drawC alone give VoltageChar followed by
				// "(12,31)", and no flags give empty parentheses.
				str = Configuration.VoltageChar + "(";
				if(drawA)
					str += "12";
				if(drawB)
				{
					if(drawA)
						str += ",";
					str += "23";
				}
				if(drawC)
				{
					if(drawA || drawB)
						str += ",";
					str += "31";
				}
				str += ")";
			}
			return str;
		}
		private static string BuildVoltageThetaPhaseToPhaseString(bool drawA, bool drawB, bool drawC)
		{
			string str;
			// Because "(" is a string, the + operator concatenates the Θ character as text rather
			// than adding character codes.
			str = 'Θ' + "(" + Configuration.VoltageChar;
			if(drawA)
				str += "12";
			if(drawB)
			{
				if(drawA)
					str += ",";
				str += "23";
			}
			if(drawC)
			{
				if(drawA || drawB)
					str += ",";
				str += "31";
			}
			str += ")";
			return str;
		}
		private static string BuildCurrentThetaPhaseToPhaseString(bool drawA, bool drawB, bool drawC)
		{
			string str;
			// Uses the same pair-list rule as the voltage version, with the current character
			// after Θ.
			str = 'Θ' + "(" + Resources.Strings.CurrentChar;
			if(drawA)
				str += "12";
			if(drawB)
			{
				if(drawA)
					str += ",";
				str += "23";
			}
			if(drawC)
			{
				if(drawA || drawB)
					str += ",";
				str += "31";
			}
			str += ")";
			return str;
		}

		/// <summary>
		/// Build the generic display text.
		/// </summary>
		/// <param name="drawA">Phase A should be displayed</param>
		/// <param name="drawB">Phase B should be displayed</param>
		/// <param name="drawC">Phase C should be displayed</param>
		/// <returns>A string representing the RMS Voltage values to display</returns>
		private static string BuildVoltageOutputString(bool drawA, bool drawB, bool drawC)
		{
			string str;
			if (Configuration.MeteringType == 0)
			{  // gather the line to netural voltages
				// The configured measurement name picks the label. Any name other than the three
				// listed falls back to the TDRMS text, the same as "TDrms".
				switch(Configuration.V_VoltageMeasurement)
				{
					case "TDrms":
						str = Configuration.VoltageChar + "(" + Resources.Strings.TDRMS + ")";
						break;
					case "FDrms":
						str = Configuration.VoltageChar + "(" + Resources.Strings.FDRMS + ")";
						break;
					case "Fund":
						str = Configuration.VoltageChar + "(" + Resources.Strings.Fund + ")";
						break;
					default:
						str = Configuration.VoltageChar + "(" + Resources.Strings.TDRMS + ")";
						break;
				}
			} 
			else
			{  // Gather the Phase to Phase Voltages
				// Phases appear as 1N, 2N and 3N with the same comma rule, and no flags give empty
				// parentheses.
				str = Configuration.VoltageChar + "(";
				if(drawA)
					str += "1N";
				if(drawB)
				{
					if(drawA)
						str += ",";
					str += "2N";
				}
				if(drawC)
				{
					if(drawA || drawB)
						str += ",";
					str += "3N";
				}
				str += ")";
			}
			return str;
		}
		private static string BuildDisplacementStr(bool drawA, bool drawB, bool drawC)
		{
			string str;
			if (Configuration.MeteringType == 0)
			{  // gather the line to netural voltages
				// A string and a char joined with + give the text "DPF" followed by Θ.
				str = "DPF" + 'Θ';
			} 
			else
			{  // Gather the Phase to Phase Voltages
				// Lists the plain phase numbers 1, 2 and 3 for the flags that are set.
				str = 'Θ' + "(";
				if(drawA)
					str += "1";
				if(drawB)
				{
					if(drawA)
						str += ",";
					str += "2";
				}
				if(drawC)
				{
					if(drawA || drawB)
						str += ",";
					str += "3";
				}
				str += ")";
			}
			return str;
		}

		/// <summary>
		/// Build the generic display text.
		/// </summary>
		/// <param name="drawA">Phase A should be displayed</param>
		/// <param name="drawB">Phase B should be displayed</param>
		/// <param name="drawC">Phase C should be displayed</param>
		/// <returns>A string representing the RMS Current values to display</returns>
		private static string BuildCurrentOutputString(bool drawA, bool drawB, bool drawC)
		{
			string str;
			if (Configuration.MeteringType == 0)
			{  // gather the line to netural voltages
				// An unknown current measurement name falls back to the TDRMS label.
				switch(Configuration.I_CurrentMeasurement)
				{
					case "TDrms":
						str = Resources.Strings.CurrentChar + "(" + Resources.Strings.TDRMS + ")";
						break;
					case "FDrms":
						str = Resources.Strings.CurrentChar + "(" + Resources.Strings.FDRMS + ")";
						break;
					case "Fund":
						str = Resources.Strings.CurrentChar + "(" + Resources.Strings.Fund + ")";
						break;
					default:
						str = Resources.Strings.CurrentChar + "(" + Resources.Strings.TDRMS + ")";
						break;
				}
			} 
			else
			{  // Gather the Phase to Phase Voltages
				// The phase list uses plain numbers 1, 2 and 3 after the current character.
				str = Resources.Strings.CurrentChar + "(";
				if(drawA)
					str += "1";
				if(drawB)
				{
					if(drawA)
						str += ",";
					str += "2";
				}
				if(drawC)
				{
					if(drawA || drawB)
						str += ",";
					str += "3";
				}
				str += ")";
			}
			return str;
		}

		/// <summary>
		/// Builds the generic display text.
		/// </summary>
		/// <param name="drawA">Phase A should be displayed</param>
		/// <param name="drawB">Phase B should be displayed</param>
		/// <param name="drawC">Phase C should be displayed</param>
		/// <returns>A string representing the RMS Power Factor values to display</returns>
		private static string BuildPowerFactorOutputString(bool drawA, bool drawB, bool drawC)
		{
			string str;
			if (Configuration.MeteringType == 0)
			{  // gather the line to netural voltages
				// An unknown power factor measurement name falls back to the PFA label, the same
				// as "PFa".
				switch(Configuration.PF_PowerFactorMeasurement)
				{
					case "PFa":
						str = Resources.Strings.PowerFactorAbbrev + "(" + Resources.Strings.PFA + ")";
						break;
					case "PF1":
						str = Resources.Strings.PowerFactorAbbrev + "(" + Resources.Strings.PF1A + ")";
						break;
					case "PFt":
						str = Resources.Strings.PowerFactorAbbrev + "(" + Resources.Strings.PFT + ")";
						break;
					default:
						str = Resources.Strings.PowerFactorAbbrev + "(" + Resources.Strings.PFA + ")";
						break;
				}
			} 
			else
			{  // Gather the Phase to Phase Voltages
				str = Resources.Strings.PowerFactorAbbrev + "(";
				if(drawA)
					str += "1";
				if(drawB)
				{
					if(drawA)
						str += ",";
					str += "2";
				}
				if(drawC)
				{
					if(drawA || drawB)
						str += ",";
					str += "3";
				}
				str += ")";
			}
			return str;
		}
		/// <summary>
		/// This function returns the usePowerA,B,C that match the forced display pair configuration.
		/// </summary>
		/// <param name="usePowerA">Return value</param>
		/// <param name="usePowerB">Return value</param>
		/// <param name="usePowerC">Return value</param>
		/// <param name="useConnectionView">Arguement indicating if using connection view</param>
		private static void MatchDisplayPairToPowerPairs(out bool usePowerA, out bool usePowerB, out bool usePowerC, bool useConnectionView)
		{
			// All three results start false, so in connection view the caller gets false for every
			// phase.
			usePowerA = usePowerB = usePowerC = false;
			if(useConnectionView)
				return;

			int iLoop;
			byte[] powerVChannels = new byte[3];
			byte[] powerIChannels = new byte[3];
			float[] multipliers = new float[3];
			float[] vValues = new float[3];
			float[] vAngles = new float[3];
			float[] iValues = new float[3];
			float[] iAngles = new float[3];
			int pairCount = 0;
			StringBuilder pairLabel = new StringBuilder(50);
			int pairId;
			// Fills the three power pair slots with their voltage and current channel numbers.
			// pairCount, pairLabel and pairId are passed here but are written over by the next
			// call before anything reads them.
			DataDll.TORDENIA_GetPowerPairConfiguration(powerVChannels, powerIChannels, multipliers, 
				vValues, vAngles,
				iValues, iAngles,
				ref pairCount, pairLabel, out pairId);
			int[] displayVChannels = new int[4];		// buffer for V channels
			int[] displayIChannels = new int[4];		// buffer for I channels
			// Only the first three display entries take part in the matching below; the fourth is
			// never compared.
			DataDll.TORDENIA_GetDisplayPairConfiguration(displayVChannels, displayIChannels, ref pairCount, pairLabel, out pairId);
			for(iLoop = 0 ; iLoop < 3; iLoop++)
			{
				// A voltage or current channel of 0xff marks a power pair slot that takes no part in
				// matching.
				if(powerVChannels[iLoop] != 0xff && powerIChannels[iLoop] != 0xff)
				{
					// A display slot is flagged when any valid power slot has both the same
					// voltage and the same current channel. Several power slots may set the same
					// flag, and the order of the slots does not matter.
					if(powerVChannels[iLoop] == displayVChannels[0] && powerIChannels[iLoop] == displayIChannels[0])
					{
						usePowerA = true;
					}
					if(powerVChannels[iLoop] == displayVChannels[1] && powerIChannels[iLoop] == displayIChannels[1])
					{
						usePowerB = true;
					}
					if(powerVChannels[iLoop] == displayVChannels[2] && powerIChannels[iLoop] == displayIChannels[2])
					{
						usePowerC = true;
					}
				}
			}
		}

		/// <summary>
		/// Builds the generic display text.
		/// </summary>
		/// <returns>A string representing the total threephase active power values to display</returns>
		private static string AppendActivePowerOutputString()
		{
			string str;
			// An unknown active power setting falls back to the PA label.
			switch(Configuration.P_ActivePowerMeasurement)
			{
				case "Pa":
					str = Resources.Strings.PA;
					break;
				case "Pt":
					str = Resources.Strings.PT;
					break;
				case "P1":
					str = Resources.Strings.P1;
					break;
				default:
					str = Resources.Strings.PA;
					break;
			}
			return str;
		}

		/// <summary>
		/// Builds the generic display text.
		/// </summary>
		/// <returns>A string representing the Volt-Amp values to display</returns>
		private static string AppendApparentPowerOutputString()
		{
			string str;
			// An unknown apparent power setting falls back to the SA label.
			switch(Configuration.S_ApparentPowerMeasurement)
			{
				case "Sa":
					str = Resources.Strings.SA;
					break;
				case "S1":
					str = Resources.Strings.S1;
					break;
				case "St":
					str = Resources.Strings.ST;
					break;
				case "S1pq":
					str = Resources.Strings.S1PQ;
					break;
				default:
					str = Resources.Strings.SA;
					break;
			}
			return str;
		}

		/// <summary>
		/// Builds the generic display text.
		/// </summary>
		/// <returns>A string representing the VAR values to display</returns>
		private static string AppendReactivePowerOutputString()
		{
			string str;
			// An unknown reactive power setting falls back to the QA label.
			switch(Configuration.Q_ReactivePowerMeasurement)
			{
				case "Qa":
					str = Resources.Strings.QA;
					break;
				case "Qt":
					str = Resources.Strings.QT;
					break;
				case "Q1":
					str = Resources.Strings.Q1;
					break;
				default:
					str = Resources.Strings.QA;
					break;
			}
			return str;
		}
		/// <summary>
		///  Simple template string methods 
		/// </summary>
		private static void GetMeterFormatString(out StringBuilder buf, double a, double b, double c, double sys, char ch, bool drawlarge)
		{
			// The decimal count depends on the largest absolute value among the three phases and
			// the system total. Only the magnitude matters, so -250 and 250 select the same
			// format.
			if(a < 0)
				a = -a;

			double max = a;

			if(b < 0)
				b = -b;

			if(b > max)
				max = b;

			if(c < 0)
				c = -c;

			if(c > max)
				max = c;

			if(sys < 0)
				sys = -sys;

			if(sys > max)
				max = sys;
			// The large display keeps two more decimals than the small one at every size, and each
			// power of ten removes one decimal. With the large font, a max of 123.4 selects F4 and
			// shows 123.4000; with the small font it selects F2 and shows 123.40.
			if(drawlarge)
			{
				// A NaN input fails every comparison and ends up with F0.
				if(max < 10)
				{
					buf = new StringBuilder("{0:F6}");
				}
				else if(max < 100)
				{
					buf = new StringBuilder("{0:F5}");
				}
				else if(max < 1000L)
				{
					buf = new StringBuilder("{0:F4}");
				}
				else if(max < 10000L)
				{
					buf = new StringBuilder("{0:F3}");
				}
				else if(max < 100000L)
				{
					buf = new StringBuilder("{0:F2}");
				}
				else if(max < 1000000L)
				{
					buf = new StringBuilder("{0:F1}");
				}
				else
				{
					buf = new StringBuilder("{0:F0}");
				}
			}
			else
			{
				// The small display stops at F0 from 10000 upward, while the large display keeps
				// decimals up to 1000000.
				if(max < 10)
				{
					buf = new StringBuilder("{0:F4}");
				}
				else if(max < 100)
				{
					buf = new StringBuilder("{0:F3}");
				}
				else if(max < 1000L)
				{
					buf = new StringBuilder("{0:F2}");
				}
				else if(max < 10000L)
				{
					buf = new StringBuilder("{0:F1}");
				}
				else
				{
					buf = new StringBuilder("{0:F0}");
				}
			}


			// A nonzero ch is appended after the placeholder as a suffix, for example a unit
			// letter. '\0' means no suffix.
			if(ch != '\0')
			{
				buf.Append(ch);
			}
		}
		/// <summary>
		/// Scales all four values down together, so they keep one shared unit, and marks the header
		/// when the largest magnitude reaches one million. For example, a system value of 2,500,000
		/// becomes 2.5, and a of 40,000 becomes 0.04 in the same call.
		/// </summary>
		private static void MakeDataMega(StringBuilder headerstr, ref double a, ref double b, ref double c, ref double sys)
		{
			double max;
			double max2;

			// figure out which one is the biggest
			if(a < 0)
				max = -a;
			else
				max = a;
			if(b < 0)
				max2 = -b;
			else
				max2 = b;
			if(max2 > max)
				max = max2;
			if(c < 0)
				max2 = -c;
			else
				max2 = c;
			if(max2 > max)
				max = max2;
			if(sys < 0)
				max2 = -sys;
			else
				max2 = sys;
			if(max2 > max)
				max = max2;

			// if it is bigger then 1,000,000 then make things Mega and chage the
			// heading.
			if(max >= 1000000)
			{
				a = a / 1000000;
				b = b / 1000000;
				c = c / 1000000;
				sys = sys / 1000000;
				// The header is only appended to, so the caller must pass in the text that comes
				// before the mega prefix.
				headerstr.Append(Resources.Strings.MegaChar);
			}
		}
		/// <summary>
		/// Draw Live Waveform Data.
		/// </summary>
		/// <param name="g">To draw waveform on</param>
		/// <param name="drawlarge">Use Large font</param>
		/// <param name="viewport">Phase Viewport</param>
		public static void drawWaveFormGraph(Graphics g, bool drawlarge, GraphViewport viewport)
		{
			// A small graph always uses pairs mode. This change is written into the viewport and
			// stays after the call.
			if(!drawlarge)
			{
				viewport.WaveformDisplay = GraphConst.WaveformDisplay.PMWD_PAIRS;
			}
			int numgraphs = DataDll.TORDENIA_GetNumOfGraphs();
			int x = viewport.Left;
			int y = viewport.Top;
			int Width = viewport.Width;
			int Height = viewport.Height;
			// In single mode the sample count and the vertical pixel span are halved and doubled
			// further down.
			int numPoints = ADB_DATA_POINTS_PER_CHANNEL_PER_BUFFER;

			int pAX, pAY, pAWidth, pAHeight;
			int pBX, pBY, pBWidth, pBHeight;
			int pCX, pCY, pCWidth, pCHeight;

			// Panel A's size sets the bitmap size for every panel, because all panels share one
			// width and height.
			calcWaveFormGraphRectangles(drawlarge, numgraphs, out pAX, out pAY, out pAWidth, out pAHeight, out pBX, out pBY, out pBWidth, out pBHeight, out pCX, out pCY, out pCWidth, out pCHeight, viewport);
										 
			int BITMAP_X = 0;
			int BITMAP_Y = 0;
			// BITMAP_M is the margin inside a panel in pixels: 22 normally and 9 on the small
			// screen.
			int BITMAP_WIDTH = pAWidth - BITMAP_X;
			int BITMAP_HEIGHT = pAHeight;
			int BITMAP_M = 22;
			if(!drawlarge)
				BITMAP_M = 22;

			if(DataDll.TORDENIA_IsSmallScreen())
				BITMAP_M = 9;
			// DRT_LENGTH is the left gutter before the voltage axis. With BITMAP_WIDTH 300 it is
			// (int)19.29 = 19 for large panels and (int)28.1 = 28 for small ones.
			int DRT_LENGTH = (int)(0.0643 * BITMAP_WIDTH);
			if(!drawlarge)
				DRT_LENGTH = (int)(0.09375 * BITMAP_WIDTH);
			// Used as the x position for the centred title in large mode. With width 300 and a
			// gutter of 19 it is 140.
			int xMargin = ((BITMAP_WIDTH - (BITMAP_X+DRT_LENGTH)) / 2);
			// The axis span between the two vertical axis lines. With width 300 and margin 22 it
			// is 212, or 202 on the small screen.
			int X_AXIS_LENGTH = BITMAP_WIDTH - 4*BITMAP_M;
			if(DataDll.TORDENIA_IsSmallScreen())
				X_AXIS_LENGTH -= 10;

			// Vertical layout: the top tick sits at the margin, the bottom tick sits a margin
			// above the panel bottom, and the zero line is halfway between them.
			int Y_AXIS_COORD = BITMAP_Y + BITMAP_HEIGHT - BITMAP_M;
			int Y_DASH_COORD = BITMAP_Y + BITMAP_M;
			int Y_DASH_MIDDLE = (Y_DASH_COORD + Y_AXIS_COORD) / 2;
			
			int Y_DASH_LENGTH = 10;
			// XL places the tick dashes so they are centred on the left axis line. With a gutter
			// of 19 it is 14.
			int XL = DRT_LENGTH - Y_DASH_LENGTH/2;                 // 10 = Y_DASH_LENGTH
			// With width 300, a gutter of 19 and margin 22, XR is 300 - (19 + 44 + 5) = 232. It is
			// 237 on the small screen or for small panels.
			int XR = BITMAP_WIDTH - (DRT_LENGTH + 2*BITMAP_M + 5);
			if(!drawlarge || DataDll.TORDENIA_IsSmallScreen())
				XR += 5;
			int DISPLAY_POINTS = 1440;
			// D_TO_A is display points per pixel of XR. For XR 232 it is about 6.2069.
			float D_TO_A = (float)DISPLAY_POINTS / (float)XR;   
			//data to axixs with Y scale.
			int X_SCALE_FACTOR = XR / DISPLAY_POINTS;
			int iLoop = 0;
			// Dividing by D_TO_A undoes the scaling above, so YB lands close to XR.
			int YB = (int)(DISPLAY_POINTS / D_TO_A);
			if(viewport.WaveformDisplay == GraphConst.WaveformDisplay.PMWD_SINGLE)
			{
				YB *= 2;
				numPoints /= 2;
			}
			using(Janitor janit = new Janitor())
			{
				Font drawFont = null;
				Font drawFontBold = null;
				// The font size depends on screen size and panel size. The bold font labels the
				// axes and the larger font draws the panel titles.
				if(DataDll.TORDENIA_IsSmallScreen())
				{
					janit.Add(new System.Drawing.Font("Arial", 6, System.Drawing.FontStyle.Regular));
					if(drawlarge)
					{
						drawFontBold = janit.Add(new System.Drawing.Font("Arial", 6, System.Drawing.FontStyle.Bold));
						drawFont = janit.Add(new System.Drawing.Font("Arial", 8, System.Drawing.FontStyle.Bold));
					}
					else
					{
						drawFontBold = janit.Add(new System.Drawing.Font("Arial", 4, System.Drawing.FontStyle.Bold));
						drawFont = janit.Add(new System.Drawing.Font("Arial", 6, System.Drawing.FontStyle.Bold));
					}
				}
				else
				{
					janit.Add(new System.Drawing.Font("Arial", 6, System.Drawing.FontStyle.Regular));
					if(drawlarge)
					{
						drawFontBold = janit.Add(new System.Drawing.Font("Arial", 8, System.Drawing.FontStyle.Bold));
						drawFont = janit.Add(new System.Drawing.Font("Arial", 10, System.Drawing.FontStyle.Bold));
					}
					else
					{
						drawFontBold = janit.Add(new System.Drawing.Font("Arial", 6, System.Drawing.FontStyle.Bold));
						drawFont = janit.Add(new System.Drawing.Font("Arial", 8, System.Drawing.FontStyle.Bold));
					}
				}
				Rectangle rc = new Rectangle();
				string String0;

				// sAY keeps the Y value of the last panel handled by the loop. The footer and the
				// plot calls below use that value; it stays 0 if there are no graphs.
				int sAY = 0;
				int sAX = pAX;

				StringBuilder labelVa = new StringBuilder();
				StringBuilder labelVb = new StringBuilder();
				StringBuilder labelVc = new StringBuilder();
				StringBuilder labelIc = new StringBuilder();
				StringBuilder labelIa = new StringBuilder();
				StringBuilder labelIb = new StringBuilder();
				// The same phase labels give the panel titles here and the trace colours in the
				// plot step.
				GetVectorLabels(labelVa, labelVb, labelVc, labelIa, labelIb, labelIc);

				for(iLoop = 0; iLoop<numgraphs; iLoop++)
				{
					if(iLoop == 0)
					{
						// When neutrals are shown, the titles come from fixed resource strings and
						// the third panel has no title. Otherwise each title is the voltage label
						// joined to the current label.
						if(DataDll.TORDENIA_IsNeutrals())
							String0 = Resources.Strings.NeutralSecondary;
						else
							String0 = labelVa.ToString()+labelIa.ToString();
						sAY = pAY;
					}
					else if(iLoop == 1)
					{
						if(DataDll.TORDENIA_IsNeutrals())
							String0 = Resources.Strings.NeutralPrimary;
						else
							String0 = labelVb.ToString() + labelIb.ToString();
						sAY = pBY;
					}
					else
					{
						if(DataDll.TORDENIA_IsNeutrals())
							String0 = "";
						else
							String0 = labelVc.ToString() + labelIc.ToString();
						sAY = pCY;
					}
					rc.X = sAX;
					rc.Y = sAY;
					rc.Width = BITMAP_WIDTH;
					rc.Height = BITMAP_HEIGHT;
					// In single mode only the first frame is drawn, so all traces share one box.
					// Its title is left out because it would name just one phase.
					if(!(viewport.WaveformDisplay == GraphConst.WaveformDisplay.PMWD_SINGLE && iLoop > 0))
					{
						Pen pen = janit.Add(new Pen(Color.Black));
						Brush blackBrush = janit.Add(new SolidBrush(Color.Black));
						g.DrawRectangle(pen, rc);
						if(viewport.WaveformDisplay != GraphConst.WaveformDisplay.PMWD_SINGLE)
						{
							if(drawlarge)
								myDrawCenteredText(g, drawFont, blackBrush, String0, sAX + xMargin, sAY+7);
							else
								myDrawCenteredText(g, drawFont, blackBrush, String0, sAX + BITMAP_WIDTH/2, sAY+10);
						}

						// Two vertical axis lines: voltage on the left edge of the plot span and
						// current on the right.
						g.DrawLine(pen, sAX + DRT_LENGTH, sAY + Y_DASH_COORD,							
							sAX + DRT_LENGTH, sAY + Y_AXIS_COORD);
						g.DrawLine(pen, sAX + DRT_LENGTH + X_AXIS_LENGTH, sAY + Y_DASH_COORD,     
							sAX + DRT_LENGTH + X_AXIS_LENGTH, sAY + Y_AXIS_COORD);
				
						// The voltage symbol is right-aligned against the left axis at the zero
						// line, and the current symbol is left-aligned past the right axis.
						myDrawRightText(g, drawFontBold, blackBrush, Configuration.VoltageChar, sAX + XL, sAY + Y_DASH_MIDDLE);
						g.DrawLine(pen, sAX + XL, sAY + Y_DASH_MIDDLE, sAX + XL + Y_DASH_LENGTH, 
							sAY + Y_DASH_MIDDLE); 
				
						myDrawLeftText(g, drawFontBold, blackBrush, Resources.Strings.CurrentChar, sAX + XL + Y_DASH_LENGTH + X_AXIS_LENGTH, sAY + Y_DASH_MIDDLE);
						g.DrawLine(pen, sAX + XL + X_AXIS_LENGTH, sAY + Y_DASH_MIDDLE, sAX + XL + Y_DASH_LENGTH + X_AXIS_LENGTH, 
							sAY + Y_DASH_MIDDLE); 
				
						//Down V and I
						g.DrawLine(pen, sAX + XL, sAY + Y_AXIS_COORD, sAX + XL + Y_DASH_LENGTH,
							sAY + Y_AXIS_COORD);
						g.DrawLine(pen, sAX + XL + X_AXIS_LENGTH, sAY + Y_AXIS_COORD, sAX + XL + Y_DASH_LENGTH + X_AXIS_LENGTH, 
							sAY + Y_AXIS_COORD); 
				
						//up V and I
						g.DrawLine(pen, sAX + XL, sAY + Y_DASH_COORD, sAX + XL + Y_DASH_LENGTH,
							sAY + Y_DASH_COORD);
						g.DrawLine(pen, sAX + XL + X_AXIS_LENGTH, sAY + Y_DASH_COORD, sAX + XL + Y_DASH_LENGTH + X_AXIS_LENGTH, 
							sAY + Y_DASH_COORD); 

						// Voltage and Current mid limit
						g.DrawLine(pen, sAX + DRT_LENGTH, sAY + Y_DASH_MIDDLE, 							
							sAX + DRT_LENGTH + X_AXIS_LENGTH, sAY + Y_DASH_MIDDLE);
					}
				}
				// The footer goes under the last panel handled, at sAX, sAY.
				if(drawlarge)
					drawFooterString(g, sAX, sAY, BITMAP_HEIGHT, BITMAP_WIDTH, true, viewport);

				// The arguments are bound to the callee's parameters by position, so they arrive
				// under different names: numPoints arrives as DRT_LENGTH, Y_AXIS_COORD as YB,
				// Y_DASH_COORD as YT and YB as numPoints.
				if(viewport.WaveformDisplay == GraphConst.WaveformDisplay.PMWD_SINGLE)
				{
					drawWaveForm1Graph(g, viewport, drawFontBold, BITMAP_HEIGHT, BITMAP_M,
						sAX, pAY, pBY, pCY, numPoints, X_SCALE_FACTOR, Y_DASH_MIDDLE + sAY, DRT_LENGTH + sAX,
						XL + sAX, Y_DASH_LENGTH, X_AXIS_LENGTH, Y_AXIS_COORD, Y_DASH_COORD,
						drawlarge, YB, numgraphs);
				}
				else
				{
					drawWaveForm3Graph(g, viewport, drawFontBold, BITMAP_HEIGHT, BITMAP_M,
						sAX, pAY, pBY, pCY, numPoints, X_SCALE_FACTOR, Y_DASH_MIDDLE + sAY, DRT_LENGTH + sAX,
						XL + sAX, Y_DASH_LENGTH, X_AXIS_LENGTH, Y_AXIS_COORD, Y_DASH_COORD,
						drawlarge, YB, numgraphs);
				}
			}
		}
		/// <summary>
		/// Returns three stacked panel rectangles that share x and width, each lying below the
		/// previous one with iYBetween pixels between them. The second and third panels keep the
		/// first panel's values when there are fewer graphs.
		/// </summary>
		private static void calcWaveFormGraphRectangles(bool drawlarge, int numGraphs, out int pAX, out int pAY, out int pAWidth, out int pAHeight,
			out int pBX, out int pBY, out int pBWidth, out int pBHeight,
			out int pCX, out int pCY, out int pCWidth, out int pCHeight, GraphViewport viewport)
		{
			int iXDefaultOffset;
			int iXWidthOffset;
			int iYWidthExtra;
			int iYHeightOffset;
			int iYBetween;
			int x = viewport.Left;
			int y = viewport.Top;
			int Width = viewport.Width;
			int Height = viewport.Height;
			// Large panels and the small screen leave 10 pixels on each side and 30 pixels below.
			// In single mode there is one panel, so it gets the full height.
			if(drawlarge || DataDll.TORDENIA_IsSmallScreen())
			{
				iXDefaultOffset = 10;
				iXWidthOffset = 10;
				iYWidthExtra = 0;
				iYHeightOffset = 30;
				iYBetween = 10;
				if(viewport.WaveformDisplay == GraphConst.WaveformDisplay.PMWD_SINGLE)
					numGraphs = 1;
			}
			else
			{
				// Small panels on a normal screen ignore viewport.Top, start 240 pixels from the
				// left, and give up half the height plus 10 pixels. With Height 200 and three
				// graphs, each is (200 - 1 - 110) / 3 = 29 pixels high.
				y = 0;
				iXDefaultOffset = 240;
				iXWidthOffset = 3;
				iYWidthExtra = 1;
				iYHeightOffset = Height / 2 + 10;
				iYBetween = 0;
			}
			pAX = pBX = pCX = x + iXDefaultOffset;
			pAY = pBY = pCY = y + iYWidthExtra;
			// For x 0, Width 320 and the large offsets, the width is 320 - 10 - 10 = 300.
			pAWidth = pBWidth = pCWidth = Width - iXWidthOffset - pAX;     
			// A numGraphs of 0 divides as one, so no panel is drawn. For example, Height=270 with
			// three large panels gives (270-0-30-30)/3 = 70.
			pAHeight = pBHeight = pCHeight = (Height - iYWidthExtra - iYHeightOffset - numGraphs * iYBetween) / Math.Max(numGraphs, 1);
			if(numGraphs < 2)
				return;

			pBX = pAX;
			pBY = pAY + pAHeight + iYBetween;
			pBWidth = pAWidth;
			pBHeight = pAHeight;
			if(numGraphs < 3)
				return;

			pCX = pBX;
			pCY = pBY + pBHeight + iYBetween;
			pCWidth = pBWidth;
			pCHeight = pBHeight;
		}
		/// <summary>
		/// Draws the traces for the single-box mode. One voltage scale and one current scale are
		/// taken from the peak sample across every displayed channel, the tick values are printed,
		/// and then each pair is plotted with its phase colour.
		/// </summary>
		private static void drawWaveForm1Graph(Graphics g, GraphViewport viewport, Font drawFontBold, 
			int BITMAP_HEIGHT, int DIAGRAM_M, int xMargin, int pAY, int pBY, int pCY,
			int DRT_LENGTH, int X_SCALE_FACTOR, int X_AXIS_COORD, int Y_AXIS_COORD, int Y_DASH_COORD,
			int Y_DASH_LENGTH, int XR, int YB, int YT,
			bool drawlarge, int numPoints, int numGraphs)
		{
			int sAY = 0;
			int iLoop;
			int cm = 0;
			int cms = 0;
			Color voltageColor;
			Color currentColor;
			int voltageChannel;
			int currentChannel;
			// A value of -1 means no channel reached the peak, which happens only when every
			// voltage or current slot is -1.
			int peakVoltageChannel = -1;
			int peakCurrentChannel = -1;
			Point[] voltagePoints = new Point[numPoints];
			Point[] currentPoints = new Point[numPoints];
			// create buffers
			int[] displayVChannels = new int[4];		// buffer for V channels
			int[] displayIChannels = new int[4];		// buffer for I channels
			int pairId;
			int pairCount = 0;
			StringBuilder pairLabel = new StringBuilder();
			// A display channel of -1 means the slot has no channel, and such a slot is skipped
			// both when reading and when drawing.
			DataDll.TORDENIA_GetDisplayPairConfiguration(displayVChannels, displayIChannels, ref pairCount,pairLabel, out pairId);
			// get the maximums
			for(iLoop = 0; iLoop<numGraphs; iLoop++)
			{
				if(iLoop == 0)
				{
					sAY = pAY;
				}
				else if(iLoop == 1)
				{
					sAY = pBY;
				}
				else
				{
					sAY = pCY;
				}
				voltageChannel = displayVChannels[iLoop];
				currentChannel = displayIChannels[iLoop];
				// The buffers are new for each panel, so a slot with no channel leaves its buffer
				// all zero, and that buffer is never read.
				int[] BufferData = new int[ADB_DATA_POINTS_PER_CHANNEL];
				int[] PairBufferData = new int[ADB_DATA_POINTS_PER_CHANNEL];
				if(currentChannel != -1)
				{
					DataDll.TORDENIA_PowerMasterGlobalDataGetADBChannel(currentChannel, PairBufferData);
				}
				if(voltageChannel != -1)
				{
					DataDll.TORDENIA_PowerMasterGlobalDataGetADBChannel(voltageChannel, BufferData);
				}
				// DRT_LENGTH here holds the caller's sample count, which must not exceed
				// ADB_DATA_POINTS_PER_CHANNEL or the buffer reads go past the end.
				for(int jLoop = 0; jLoop < DRT_LENGTH; jLoop ++)
				{
					if(voltageChannel != -1)
					{
						int ch;
						ch = BufferData[jLoop];
						// cm tracks the largest absolute sample over all panels and is never
						// reset, so every panel shares it. Ties count because of >=, so a channel
						// whose samples are all zero still becomes the peak channel.
						if(ch >= cm)
						{
							cm = ch;
							peakVoltageChannel = voltageChannel;
						}
						else 
						{
							if(-ch >= cm)
							{
								cm = -ch;
								peakVoltageChannel = voltageChannel;
							}
						}
					}

					if(currentChannel != -1)
					{
						int ch;
						ch = PairBufferData[jLoop];
						if(ch >= cms)
						{
							cms = ch;
							peakCurrentChannel = currentChannel;
						}
						else 
						{
							if(-ch >= cms)
							{
								cms = -ch;
								peakCurrentChannel = currentChannel;
							}
						}
					}
				}
			}
			/* Fit Range Y */
			double corrA = 1;
			float corrEnergyA = 1;
			if(peakVoltageChannel != -1)
			{
				DataDll.TORDENIA_GetFullCorrctions(peakVoltageChannel, cm, out corrA, out corrEnergyA);
			}
			// The raw peak is converted to corrected units and rounded up, so any positive product
			// gives a whole number of at least 1. Only a zero product is raised to the 0.1 floor.
			double d90sdCorrectedLimit = cm * corrA;
			d90sdCorrectedLimit = Math.Ceiling(d90sdCorrectedLimit);
			if(d90sdCorrectedLimit < 0.1)
				d90sdCorrectedLimit = 0.1;
			// The rounded limit is converted back to raw counts. For a raw peak of 1234 and corrA
			// 0.1, the limit is 124 and cm becomes 1240.
			if(corrA != 0)
				cm = (int)(d90sdCorrectedLimit /corrA);
			else
				cm = (int)d90sdCorrectedLimit;
			// If no current channel was found, corrA still holds the voltage factor from the step
			// above, and the current limit uses it.
			if(peakCurrentChannel != -1)
			{
				DataDll.TORDENIA_GetFullCorrctions(peakCurrentChannel, cms, out corrA, out corrEnergyA);
			}
			double d90sdCorrectedSysLimit = cms * corrA;
			d90sdCorrectedSysLimit = Math.Ceiling(d90sdCorrectedSysLimit);
			// As with voltage, ceiling makes any positive limit at least 1, so the 0.005 floor
			// only replaces a zero.
			if(d90sdCorrectedSysLimit < 0.005)
				d90sdCorrectedSysLimit= 0.005;
			if(corrA != 0)
				cms = (int)(d90sdCorrectedSysLimit / corrA);
			else
				cms = (int)d90sdCorrectedSysLimit;
			// YB minus YT is the pixel span between the bottom and top ticks. Twice the peak
			// spread over that span gives raw counts per pixel, so 1240 over a 100 pixel span
			// becomes 24.
			cm = (cm*2)/(YB - YT); 
			cms = (cms*2)/(YB - YT); 
			// Integer division can reach 0 for small peaks, so both scales are kept at least 1.
			if(cms == 0) 
				cms = 1;
			if(cm == 0) 
				cm = 1;

			StringBuilder labelVa = new StringBuilder();
			StringBuilder labelVb = new StringBuilder();
			StringBuilder labelVc = new StringBuilder();
			StringBuilder labelIa = new StringBuilder();
			StringBuilder labelIb = new StringBuilder();
			StringBuilder labelIc = new StringBuilder();
			GetVectorLabels(labelVa, labelVb, labelVc, labelIa, labelIb,labelIc);
			
			using(Janitor janit = new Janitor())
			{
				Brush b = janit.Add(new SolidBrush(Color.Black));
				string s;

				// Limits above 1 print as whole numbers, and the 0.1 floor prints as 0.1.
				if(d90sdCorrectedLimit > 1)
					s = string.Format("{0}", (int)d90sdCorrectedLimit);
				else
					s = string.Format("{0:F1}", (float)d90sdCorrectedLimit);

				// The top tick values are drawn at the top of the last panel handled; the voltage
				// value sits left of the axis and the current value right of it.
				myDrawRightText(g, drawFontBold, b, s, xMargin + Y_DASH_COORD - Y_DASH_LENGTH, sAY + YT);

				// Current values below 10 show two decimals, so a limit of 3 prints as 3.00.
				if(d90sdCorrectedSysLimit < 10)
					s = string.Format("{0:F2}", (float)(d90sdCorrectedSysLimit));   // Show (0.XX)
				else
					s = string.Format("{0}", (int)(d90sdCorrectedSysLimit));           // Show XXXX
			
				myDrawLeftText(g, drawFontBold, b, s, 
					xMargin+Y_DASH_COORD+Y_DASH_LENGTH+XR, sAY+YT);
				if(d90sdCorrectedLimit > 1)
					s = string.Format("-{0}", (int)d90sdCorrectedLimit);
				else
					s = string.Format("-{0:F1}", (float)d90sdCorrectedLimit);
		
				myDrawRightText(g, drawFontBold, b, s, xMargin+Y_DASH_COORD-Y_DASH_LENGTH, sAY+YB);
				if(d90sdCorrectedSysLimit < 10)
					s = string.Format("-{0:F2}", (float)d90sdCorrectedSysLimit);
				else
					s = string.Format("-{0}", (int)d90sdCorrectedSysLimit);
				myDrawLeftText(g, drawFontBold, b, s, xMargin+Y_DASH_COORD+Y_DASH_LENGTH+XR, sAY+YB);
			
				// draw in the waveforms

				for(iLoop = 0; iLoop<numGraphs; iLoop++)
				{
					if(iLoop == 0)
					{
						sAY = pAY;
						voltageColor = SelectColorFromIndex(labelVa.ToString());
						currentColor = SelectColorFromIndex(labelIa.ToString());
					}
					else if(iLoop == 1)
					{
						sAY = pBY;
						voltageColor = SelectColorFromIndex(labelVb.ToString());
						currentColor = SelectColorFromIndex(labelIb.ToString());
					}
					else
					{
						sAY = pCY;
						voltageColor = SelectColorFromIndex(labelVc.ToString());
						currentColor = SelectColorFromIndex(labelIc.ToString());
					}
					// voltagePoints and currentPoints are reused for every panel and overwritten by
					// each point calculation.
					voltageChannel = displayVChannels[iLoop];
					currentChannel = displayIChannels[iLoop];
					// Every panel gets the same cm and cms scales, so trace heights can be
					// compared across the panels in the shared box.
					calcWaveFormGraphPlotPoints(numPoints, DRT_LENGTH, voltagePoints, currentPoints, 
						voltageChannel, currentChannel, X_SCALE_FACTOR, cm, cms, X_AXIS_COORD, Y_AXIS_COORD,
						drawlarge, viewport);
				
					// Draw the waveform
					if(voltageChannel != -1)
					{
						// The trace is offset by the panel origin passed as xMargin and sAY.
						// Colour comes from the phase label, and the waveform colour index
						// separates voltage from current.
						myDrawPoints(g, viewport, voltageColor, (int)(GraphConst.WaveformColors.PWSC_POWER), voltagePoints, numPoints, xMargin, sAY);
					}
					if(currentChannel != -1)
					{
						myDrawPoints(g, viewport, currentColor, (int)(GraphConst.WaveformColors.PWSC_PEM_CURR), currentPoints, numPoints, xMargin, sAY);
					}
				}
			}
		}

	}	
}
