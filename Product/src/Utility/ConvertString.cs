using System;
using System.Globalization;

namespace Utility
{
    /// <summary>
    /// Converts text typed by the user or read from a file into a number. The text is read in the
    /// current culture, the same culture that ToString writes numbers in. Text that is null,
    /// empty, not a number or out of the type's range gives the default value instead of an
    /// exception. Whitespace around the number is allowed.
    /// </summary>
    public static class ConvertString
    {
        private const NumberStyles FLOAT_STYLE = NumberStyles.Float | NumberStyles.AllowThousands;

        public static double ToDouble(string text, double defaultValue)
        {
            double result;
            if (text != null && double.TryParse(text, FLOAT_STYLE, CultureInfo.CurrentCulture, out result))
            {
                return result;
            }
            return defaultValue;
        }

        public static float ToSingle(string text, float defaultValue)
        {
            float result;
            if (text != null && float.TryParse(text, FLOAT_STYLE, CultureInfo.CurrentCulture, out result))
            {
                return result;
            }
            return defaultValue;
        }

        /// <summary>
        /// Only whole numbers are read: "2.5" gives the default.
        /// </summary>
        public static int ToInt32(string text, int defaultValue)
        {
            int result;
            if (text != null && int.TryParse(text, NumberStyles.Integer, CultureInfo.CurrentCulture, out result))
            {
                return result;
            }
            return defaultValue;
        }

        /// <summary>
        /// Only whole numbers from 0 to 4294967295 are read: "-1" gives the default.
        /// </summary>
        public static uint ToUInt32(string text, uint defaultValue)
        {
            uint result;
            if (text != null && uint.TryParse(text, NumberStyles.Integer, CultureInfo.CurrentCulture, out result))
            {
                return result;
            }
            return defaultValue;
        }

        /// <summary>
        /// Only whole numbers from -32768 to 32767 are read: "40000" gives the default.
        /// </summary>
        public static short ToInt16(string text, short defaultValue)
        {
            short result;
            if (text != null && short.TryParse(text, NumberStyles.Integer, CultureInfo.CurrentCulture, out result))
            {
                return result;
            }
            return defaultValue;
        }
    }
}
