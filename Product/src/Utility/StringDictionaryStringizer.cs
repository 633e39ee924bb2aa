using System;
using System.Collections.Generic;
using System.Text;

namespace Utility
{
    /// <summary>
    /// Writes a dictionary of texts as one text, "key=value;key=value", and reads it back.
    /// Keys may not hold '=' or ';', values may not hold ';'.
    /// </summary>
    public static class StringDictionaryStringizer
    {
        private const char PAIR_SEPARATOR = ';';
        private const char KEY_SEPARATOR = '=';

        public static string ConvertToString(Dictionary<string, string> dictionary)
        {
            StringBuilder text = new StringBuilder();
            foreach (KeyValuePair<string, string> pair in dictionary)
            {
                if (text.Length > 0)
                {
                    text.Append(PAIR_SEPARATOR);
                }
                text.Append(pair.Key).Append(KEY_SEPARATOR).Append(pair.Value);
            }
            return text.ToString();
        }

        /// <summary>
        /// Adds the pairs of the text to the dictionary, replacing the values of keys it already
        /// has. A value runs from the first '=' of its pair to the next ';'. A pair without '='
        /// is skipped, as is a null or empty text. Keys are trimmed, so "a=1; b=2" has key "b".
        /// </summary>
        public static void FillFromString(Dictionary<string, string> dictionary, string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return;
            }
            foreach (string pair in text.Split(PAIR_SEPARATOR))
            {
                int separator = pair.IndexOf(KEY_SEPARATOR);
                if (separator < 0)
                {
                    continue;
                }
                dictionary[pair.Substring(0, separator).Trim()] = pair.Substring(separator + 1);
            }
        }
    }
}
