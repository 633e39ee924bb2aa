using System;
using System.Globalization;

namespace Utility
{
    /// <summary>
    /// Checks the text a user typed into a field or grid cell before it is taken. The base class
    /// limits the length; IntegerStringValidator and FloatStringValidator check for a number in a
    /// range.
    /// </summary>
    public class StringValidator
    {
        private readonly int m_maxLength;

        /// <summary>
        /// Text of up to maxLength characters is taken.
        /// </summary>
        public StringValidator(int maxLength)
        {
            m_maxLength = maxLength;
        }

        public int MaxLength
        {
            get { return m_maxLength; }
        }

        /// <summary>
        /// True when the text can be taken. Otherwise false, and message says what is expected.
        /// Null text is checked as empty text.
        /// </summary>
        public virtual bool IsValid(string text, out string message)
        {
            if ((text ?? string.Empty).Length > m_maxLength)
            {
                message = string.Format(CultureInfo.CurrentCulture, "\u2264 {0}", m_maxLength);
                return false;
            }
            message = null;
            return true;
        }

        /// <summary>
        /// Puts the limits into a message where it has the markers {min} and {max}.
        /// </summary>
        protected static string FormatRangeMessage(string format, string min, string max)
        {
            return format.Replace("{min}", min).Replace("{max}", max);
        }
    }

    /// <summary>
    /// Takes a whole number from min to max (both included), in the current culture, with
    /// whitespace around it allowed.
    /// </summary>
    public class IntegerStringValidator : StringValidator
    {
        private const string DEFAULT_MESSAGE = "{min} - {max}";

        private readonly int m_min;
        private readonly int m_max;

        public IntegerStringValidator(int min, int max)
            : base(int.MaxValue)
        {
            m_min = min;
            m_max = max;
        }

        /// <summary>
        /// Text that is no whole number, or one outside the range, is refused with the message
        /// "min - max".
        /// </summary>
        public override bool IsValid(string text, out string message)
        {
            long value;
            if (text != null
                && long.TryParse(text, NumberStyles.Integer, CultureInfo.CurrentCulture, out value)
                && value >= m_min && value <= m_max)
            {
                message = null;
                return true;
            }
            message = FormatRangeMessage(DEFAULT_MESSAGE,
                m_min.ToString(CultureInfo.CurrentCulture), m_max.ToString(CultureInfo.CurrentCulture));
            return false;
        }
    }

    /// <summary>
    /// Takes a number from min to max (both included) with at most the given number of digits
    /// after the decimal separator, in the current culture, with whitespace around it allowed.
    /// </summary>
    public class FloatStringValidator : StringValidator
    {
        private const string DEFAULT_MESSAGE = "{min} - {max}";

        private readonly double m_min;
        private readonly double m_max;
        private readonly int m_decimals;
        private readonly string m_message;

        /// <summary>
        /// Any number a float holds, with up to 9 decimals.
        /// </summary>
        public FloatStringValidator()
            : this(float.MinValue, float.MaxValue, 9)
        {
        }

        public FloatStringValidator(double min, double max, int decimals)
            : this(min, max, decimals, DEFAULT_MESSAGE)
        {
        }

        /// <summary>
        /// message is shown when the text is refused; its markers {min} and {max} are replaced by
        /// the limits, written with the given number of decimals (1 decimal: "50.0").
        /// </summary>
        public FloatStringValidator(double min, double max, int decimals, string message)
            : base(int.MaxValue)
        {
            m_min = min;
            m_max = max;
            m_decimals = decimals;
            m_message = message;
        }

        /// <summary>
        /// Text that is no number, one outside the range or one with more decimals than allowed
        /// is refused with the range message.
        /// </summary>
        public override bool IsValid(string text, out string message)
        {
            double value;
            if (text != null
                && double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out value)
                && value >= m_min && value <= m_max
                && DecimalCount(text) <= m_decimals)
            {
                message = null;
                return true;
            }
            string format = "F" + m_decimals.ToString(CultureInfo.InvariantCulture);
            message = FormatRangeMessage(m_message,
                m_min.ToString(format, CultureInfo.CurrentCulture), m_max.ToString(format, CultureInfo.CurrentCulture));
            return false;
        }

        // The digits after the decimal separator, up to an exponent if there is one.
        private static int DecimalCount(string text)
        {
            string separator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            string number = text.Trim();
            int exponent = number.IndexOfAny(new char[] { 'e', 'E' });
            if (exponent >= 0)
            {
                number = number.Substring(0, exponent);
            }
            int point = number.IndexOf(separator, StringComparison.Ordinal);
            return (point < 0) ? 0 : number.Length - point - separator.Length;
        }
    }
}
