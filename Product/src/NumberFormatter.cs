using System;
using System.Collections.Generic;

namespace Product
{
    public static class NumberFormatter
    {
        private static char m_decimalCharacter = '.';
        private static char m_paddingCharacter = '0';

        /// <summary>
        /// Splits at the first '.' only, so a culture that uses ',' is treated as having no
        /// fraction. Keeps the integer part whole even when it is longer than the width.
        /// </summary>
        public static string Format(string numericString, int numCharsToDisplay, bool padWithInsignificantZeroes)
        {
            string beforeDecimal;
            string afterDecimal = "";

            int decimalPlace = numericString.IndexOf(m_decimalCharacter);
            if (decimalPlace == -1)
            {
                beforeDecimal = numericString;
            }
            else 
            {
                beforeDecimal = numericString.Substring(0, decimalPlace);
                if (numericString.Length > decimalPlace + 1)
                {
                    afterDecimal = numericString.Substring(decimalPlace + 1);
                }
            }

            // With no fraction and no padding, the integer part is returned alone, e.g. "12."
            // becomes "12".
            if (string.IsNullOrEmpty (afterDecimal) && !padWithInsignificantZeroes ) 
            {
                // Nothing more to do.
                return beforeDecimal;
            }

            // Calculate the number of characters needed after the decimal place to fill the number.
            // Add one to the before decimal count to account for the decimal point.
            int numCharsInBeforeDecimal = beforeDecimal.Length + 1;
            // The point itself takes one character of the width, so width 3 with "12.5" returns
            // "12".
            if (numCharsInBeforeDecimal >= numCharsToDisplay)
            {
                // We have as many or more characters needed before the decimal place as we are 
                // supposed to display so lets just return.
                return beforeDecimal;
            }

            // The fraction is cut, not rounded. For example, "3.14159" at width 5 gives "3.141",
            // and "3.1" at width 5 with padding gives "3.100".
            int numCharsAfterDecimal = numCharsToDisplay - numCharsInBeforeDecimal;
            int difference = afterDecimal.Length - numCharsAfterDecimal;

            if (difference > 0)
            {
                // We have more characters after the decimal than display supports. Trim these values.
                afterDecimal = afterDecimal.Remove(numCharsAfterDecimal, difference);
            }
            else if (padWithInsignificantZeroes && difference < 0)
            {
                // We have less characters than display supports. Pad with insignificant zeroes. 
                afterDecimal = afterDecimal.PadRight(numCharsAfterDecimal, m_paddingCharacter);
            }

            return string.Format("{0}{1}{2}", beforeDecimal, m_decimalCharacter, afterDecimal);
        }

        public static string Format(double value, int numCharsToDisplay, bool padWithInsignificantZeroes)
        {
            // Formats with the invariant culture so the split at '.' finds the fraction, then shows
            // the device's decimal separator.
            return Format(value.ToString(System.Globalization.CultureInfo.InvariantCulture), numCharsToDisplay, padWithInsignificantZeroes)
                .Replace(".", System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator);
        }
    }
}
