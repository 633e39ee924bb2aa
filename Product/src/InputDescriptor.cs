using System;
using System.Drawing;
using System.Text;
using Ui;

namespace Product
{
	/// <summary>
	/// InputDescriptor is used in AutoSense and QBases. It's the best description of any of
	/// the 13 terminals or inputs.
	/// </summary>
	public class InputDescriptor
	{
		/// <summary>
		/// Maximum rated input when jumpered amps</summary>
		public int MaxAmps;

		/// <summary>
		/// Zero-based number corresponding to meter terminal or the terminal on a fixture
		/// where a lead is plugged in.</summary>
		private readonly int m_channel;

		/// <summary>
		/// True for a direct meter terminal, false for a probe lead.</summary>
		private bool m_isDirect;

		/// <summary>
		/// An LED color which indicates user's intended input</summary>
		private Color m_color;

		/// <summary>
		/// Like "Control" used in autosense</summary>
		private string m_purpose;

		/// <summary>
		/// For indicating user's intended input</summary>
		private bool m_detected;

		/// <summary>
		/// Used in AutoSense for jumpered leads, and in InputDescriptor for non-jumpered ones.</summary>
		private char m_measurement;

		/// <summary>
		/// When a jumper is detected, this holds the index of the expected phase; 0 for 'a', etc.</summary>
		private int m_expectedPhaseIndex;

		/// <summary>
		/// Eg, Va, Ip - used in VectorAngle algorithm</summary>
		private string m_name;


		public int Channel
		{
			get { return this.m_channel; }
		}

		public Color Color
		{
			get { return this.m_color; }
		}

		/// <summary>
		/// Convert solid green, yellow, or red to brighter or muted colors.
		/// </summary>
		public Color DisplayLedColor
		{
			get
			{
				Color c = this.m_color;
				// Only exact Green, Yellow and Red are swapped for LED shades; Black and any other
				// color pass through unchanged.
				if (c == System.Drawing.Color.Green)
					c = NamedColors.GREEN_LED;
				else if (c == System.Drawing.Color.Yellow)
					c = NamedColors.YELLOW_LED;
				else if (c == System.Drawing.Color.Red)
					c = NamedColors.RED_LED;
				return c;
			}
		}

		public bool Detected
		{
			// A direct terminal always reads as detected; setting false only has an effect on
			// probe leads.
			get { return (this.m_isDirect || this.m_detected); }
			set { this.m_detected = value; }
		}

		/// <summary>
		/// Return true if terminal is a meter voltage or current
		/// </summary>
		public bool IsDirect
		{
			get { return this.m_isDirect; }
		}

		/// <summary>
		/// Return true if terminal is a probe lead channel.
		/// </summary>
		public bool IsProbe
		{
			get { return !this.m_isDirect; }
		}

		public char Measurement
		{
			get
			{
				// Direct channels 0-3 are voltage and 4-6 current; a probe's type is whatever was
				// last assigned, 'x' after Reset.
				if (this.m_isDirect)
				{
					if (this.m_channel >= 4)
						return 'I';
					else
						return 'V';
				}
				else
					return this.m_measurement;
			}
			set { this.m_measurement = value; }
		}

		/// <summary>
		/// For input probe sensitivity
		/// </summary>
		public float MinAmps
		{
			// 0.1% of the rating, e.g. MaxAmps 200 gives 0.2 A; 0 until MaxAmps is set.
			get { return 0.001f * this.MaxAmps; }
		}

		public string Name
		{
			get { return this.m_name; }
			set
			{
				// Sets on channels 0-6 are silently ignored, so direct terminals keep the name
				// built in Reset.
				if (this.m_channel >= 7) // only probe leads take a name
					this.m_name = value;
			}
		}

		public string Purpose
		{
			get
			{
				// Reset sets Black, so a fresh descriptor reports Unused rather than Untouched
				// until SetColor gives it another color.
				if (this.m_color == Color.Black)
					return Resources.Strings.Unused;
				return this.m_purpose;
			}
			set { this.m_purpose = value; }
		}

		/// <summary>
		/// Exactly 150 A counts as high current when not transformer rated but low when transformer
		/// rated; IsLoCurrent uses the same boundary, so a detected current input is always exactly
		/// one of the two.
		/// </summary>
		public bool IsHiCurrent(bool transformerRated)
		{
			if (transformerRated)
				return (this.Detected && this.Measurement == 'I' && this.MaxAmps > HI_CURRENT_AMPS);
			else
				return (this.Detected && this.Measurement == 'I' && !(this.MaxAmps < HI_CURRENT_AMPS));
		}

		public bool IsLoCurrent(bool transformerRated)
		{
			if (transformerRated)
				return (this.Detected && this.Measurement == 'I' && !(this.MaxAmps > HI_CURRENT_AMPS));
			else
				return (this.Detected && this.Measurement == 'I' && this.MaxAmps < HI_CURRENT_AMPS);
		}

		public int PhaseIndex
		{
			get { return this.m_expectedPhaseIndex; }
		}

		public char ExpectedPhase
		{
			// Only direct channel 3 maps to index 3, 'n'; probe leads cycle a to c.
			get { return "abcn"[this.m_expectedPhaseIndex]; }
		}

		public const int HI_CURRENT_AMPS = 150;


		public InputDescriptor(int channel)
		{
			this.m_channel = channel;
			// Legal channels are 0-12; 0-6 are direct terminals and 7-12 probe leads.
			if (channel < 0 || channel >= 13)
				throw new ApplicationException("Illegal channel number");

			this.Reset();
		}

		public void Reset()
		{
			this.m_color = Color.Black;
			this.m_purpose = Resources.Strings.Untouched;
			this.MaxAmps = 0;

			this.m_detected = this.m_isDirect = (this.m_channel < 7);

			if (this.m_isDirect)
			{
				// Channel modulo 4: channel 5 gives index 1, so it is named as a direct current on
				// phase b.
				this.m_expectedPhaseIndex = (this.m_channel % "abcn".Length);
				this.m_measurement = this.Measurement;
				this.m_name = string.Format("{0} {1}{2}"
					, Resources.Strings.Direct, this.Measurement, this.ExpectedPhase);
			}
			else
			{
				// Probe leads cycle a, b, c: channel 7 is a, 9 is c, 10 is a again.
				this.m_expectedPhaseIndex = (this.m_channel - 7) % "abc".Length;
				this.m_measurement = 'x';
				this.m_name = Resources.Strings.ProbeLead;
			}
		} // Reset


		/// <summary>
		/// When Auto sense or LEDIdent or SimpleMap is working on an input leg of a two element
		/// meter, it doesn't know if it's for voltage or current. All it can do is set the LED
		/// color and purpose based on meter form rules.
		/// </summary>
		public void SetColor(Color color, string purpose)
		{
			this.m_color = color;
			this.m_purpose = purpose;
		} // SetColor


		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			string sColor;
			if (this.Color == System.Drawing.Color.Green)
				sColor = "Grn";
			else if (this.Color == System.Drawing.Color.Yellow)
				sColor = "Yel";
			else if (this.Color == System.Drawing.Color.Red)
				sColor = "Red";
			else if (this.Color == System.Drawing.Color.Black)
				sColor = "Blk";
			else
				sColor = "???";

			sb.Append(string.Format("{0} {1}{2} ", sColor, Resources.Strings.Ch, this.Channel));

			if (this.Detected)
			{
				sb.Append(string.Format(" {0}", this.Measurement));

				// Always judged by the transformer-rated rule, so a 150 A input prints as Lo.
				if (this.Measurement == 'I')
					sb.Append(string.Format("-{0} ({1})"
						, this.MaxAmps, this.IsHiCurrent(true) ? Resources.Strings.Hi : Resources.Strings.Lo));
			}
			else
				sb.Append("(" + Resources.Strings.NOPROBE + ")");

			sb.Append(string.Format(" {0}=\"{1}\" id=\"{2}\"", Resources.Strings.purpose, this.Purpose, this.Name));

			return sb.ToString();
		} // ToString


		/// <summary>
		/// This pretty much removes the phase from the LED-level purpose.
		/// </summary>
		public void RemovePhase()
		{
			// Keeps the first two space-separated words, e.g. "w1 w2 w3" becomes "w1 w2"; two
			// words or fewer are left as is. Doubled spaces count as empty words.
			string[] verb = this.m_purpose.Split(' ');
			if (verb.GetLength(0) > 2)
				this.m_purpose = string.Format("{0} {1}", verb[0], verb[1]);
		} // RemovePhase
	}
}
