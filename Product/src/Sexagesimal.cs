/*
 * Stores an angle as decimal degrees and keeps its sign and its degree, minute and second parts,
 * all derived from that number. The constructor and the DecimalDegrees setter both store the
 * double and then call the static splitter, so the parts always follow the last value stored.
 * ToString writes the parts with degree, minute and second marks and can leave out zero parts.
 */
using System;
using System.Text;

namespace Product
{
    public struct Sexagesimal
    {
        private int m_degrees;
        private int m_minutes;
        private int m_seconds;
        private bool m_isNegative;
        /// <summary>
        /// This is the source value; the sign and the three parts have no setters of their own and
        /// are recomputed from it.
        /// </summary>
        private double m_decimalDegrees;

        #region Properties

        public int Degrees
        {
            get
            {
                return m_degrees;
            }
        }

        public int Minutes
        {
            get
            {
                return m_minutes;
            }
        }

        public int Seconds
        {
            get
            {
                return m_seconds;
            }
        }

        public bool IsNegative
        {
            get
            {
                return m_isNegative;
            }
        }

        public double DecimalDegrees
        {
            get
            {
                return m_decimalDegrees;
            }
            set
            {
                m_decimalDegrees = value;
                // The parts must be recomputed here, or Degrees, Minutes and Seconds would still
                // report the previous angle.
                FromDecmialDegrees(out m_isNegative, out m_degrees, out m_minutes, out m_seconds, m_decimalDegrees);
            }
        }

        #endregion

        #region Constructor

        public Sexagesimal(double decimalDegrees)
        {
            m_decimalDegrees = decimalDegrees;
            FromDecmialDegrees(out m_isNegative, out m_degrees, out m_minutes, out m_seconds, m_decimalDegrees);
        }

        #endregion

        #region Overrides

        public override string ToString()
        {
            return ToString(false);
        }

        /// <summary>
        /// Without trimming, all three parts always print, as in "10° 30' 45”". With trimming, 5.0
        /// gives "5°", and -0.5 gives "-30' 0”" with no degree part.
        /// </summary>
        public string ToString(bool canTrim)
        {
            StringBuilder sb = new StringBuilder(50);

            // Seconds alone can make this false: 1/3600 keeps "1”" in the text.
            bool noMinutesNoSeconds = (canTrim) && (m_minutes == 0) && (m_seconds == 0); 

            // Zero degrees with no minutes or seconds still prints, so trimming 0.0 gives "0°"
            // instead of an empty string.
            bool isWholeValueVisible = (!canTrim) || (m_degrees != 0) || noMinutesNoSeconds;

            if (m_isNegative)
            {
                sb.Append("-");
            }

            if (isWholeValueVisible)
            {
                sb.Append(FormatDegrees(m_degrees));
            }

            if (!noMinutesNoSeconds)
            {
                // The leading space only separates minutes from a printed degree part.
                string distanceChar = isWholeValueVisible ? " " : "";
                sb.Append(string.Format("{0}{1} {2}", distanceChar, FormatMinutes(m_minutes), FormatSeconds(m_seconds)));
            }

            return sb.ToString();
        }

        #endregion

        #region Format

        private static string FormatDegrees(int degrees)
        {
            return string.Format("{0}°", degrees);
        }

        private static string FormatMinutes(int minutes)
        {
            return string.Format("{0}'", minutes);
        }

        private static string FormatSeconds(int seconds)
        {
            return string.Format("{0}”", seconds);
        }

        #endregion
        
        #region Decimal Degrees Conversions

        /// <summary>
        /// The method is public and static, so callers can split a value without building the
        /// struct.
        /// </summary>
        public static void FromDecmialDegrees(out bool isNegative, out int wholeDegrees, out int minutes, out int seconds, double decimalDegrees)
        {
            isNegative = decimalDegrees < 0;

            // Parts are taken from the absolute value and the sign is kept apart, so every part is
            // non-negative. For example, -0.5 gives 0° with IsNegative set, which a signed degrees
            // field could not show.
            // Whole seconds are counted once and then split, so no part carries floating error
            // into the next. The cast truncates, so seconds are never rounded up and stay 0..59;
            // the 1e-6 only absorbs floating error: 10.5125 gives 10° 30' 45”.
            int totalSeconds = (int)(Math.Abs(decimalDegrees) * 3600 + 1e-6);
            wholeDegrees = totalSeconds / 3600;
            minutes = totalSeconds / 60 % 60;
            seconds = totalSeconds % 60;
        }
                
        #endregion
    }
}
