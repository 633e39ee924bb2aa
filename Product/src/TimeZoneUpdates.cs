/*
 * Loads a string-to-string dictionary from the configuration file at CONFIG_FILE and applies each
 * entry as a time zone change, turning each hex value into bytes for TimeZoneFix. The dictionary
 * is cached in m_dict and loaded lazily through Dict, which the private typed getters and setters
 * read and update in memory. UpdateTimeZoneRegistry reloads the dictionary before applying it.
 */
using System;
using System.Collections.Generic;
using Utility;

namespace Product
{
    public static class TimeZoneUpdates
    {
        public const string CONFIG_FILE = @"\Flash\PowerMaster\timezones.xml";

        private static Dictionary<string, string> m_dict;
        /// <summary>
        /// Calls Read whenever the cache is null, so a failed load is retried on the next access
        /// rather than being remembered.
        /// </summary>
        private static Dictionary<string, string> Dict
        {
            get
            {
                if (m_dict == null)
                {
                    Read();
                }
                return m_dict;
            }
        }

        public static void Write()
        {
        }

        public static void Read()
        {
            try
            {
                m_dict = ConfigurationSettings.Read(CONFIG_FILE);
            }
            catch
            {
                // A null dictionary marks a failed load, which makes UpdateTimeZoneRegistry return
                // early.
                m_dict = null;
            }
        }

        public static void UpdateTimeZoneRegistry()
        {
            // Reloads on every call, so values changed in memory through the setters are replaced
            // by the file's contents before anything is applied.
            Read();
            if (m_dict == null)
            {
                return;
            }

            foreach (KeyValuePair<string, string> kvp in m_dict)
            {
                var tz_key = TimeZoneFix.GetTimeZoneKeyAt(kvp.Key);
                TimeZoneFix.ApplyChange(tz_key, GetByteString(kvp.Value));
            }

        }

        /// <summary>
        /// Convert hex string to byte array
        /// </summary>
        /// <param name="hexString">in format "0F00AFFFEE31203457488F"</param>
        public static byte[] GetByteString(string hexString)
        {
            // Each pair of characters becomes one byte, so "0F00" yields two bytes; with an odd
            // length the last character is ignored because the division truncates.
            byte[] byteArray = new byte[hexString.Length / 2];
            char hex_letter;

            for (int i = 0; i < hexString.Length / 2; i++)
            {
                hex_letter = hexString[i * 2];
                // The first character of the pair is shifted left four bits into the high half of
                // the byte, and the second is then added as the low half.
                byteArray[i] = (byte)(
                    ((hex_letter < 0x40) ? hex_letter - 0x30 :
                    ((hex_letter < 0x47) ? hex_letter - 0x37 : hex_letter - 0x57)) << 4
                );
                hex_letter = hexString[i * 2 + 1];
                byteArray[i] += (byte)(
                    (hex_letter < 0x40) ? hex_letter - 0x30 :
                    ((hex_letter < 0x47) ? hex_letter - 0x37 : hex_letter - 0x57)
                );
            }

            return byteArray;
        }

        private static string GetString(string key, string defaultValue)
        {
            // A missing key is stored with its default, so the first default passed for a key is
            // the one later calls return.
            if (!Dict.ContainsKey(key))
            {
                Dict[key] = defaultValue;
            }
            return Dict[key];
        }

        private static string GetLabelString(string key, string defaultValue)
        {
            string val = GetString(key, defaultValue);
            // An empty stored value falls back to the default, but the stored entry is left empty.
            if (!string.IsNullOrEmpty(val))
            {
                return val;
            }
            return defaultValue;
        }

        private static void SetString(string key, string value)
        {
            Dict[key] = value;
        }

        private static bool GetBool(string key, bool defaultState)
        {
            // Only the exact text "TRUE" counts as true, so "true" reads as false.
            return GetString(key, defaultState ? "TRUE" : "FALSE") == "TRUE";
        }

        private static void SetBool(string key, bool state)
        {
            SetString(key, state ? "TRUE" : "FALSE");
        }

        private static double GetDouble(string key, double defaultValue)
        {
            // First put a string into the dictionary
            string val_string = (GetString(key, defaultValue.ToString()));
            // Now convert to double
            return ConvertString.ToDouble(val_string, defaultValue);
        }

        private static void SetDouble(string key, double value)
        {
            SetString(key, value.ToString());
        }

        private static int GetInt(string key, int defaultValue)
        {
            // The cast truncates toward zero, so a stored "3.9" gives 3.
            return (int)GetDouble(key, defaultValue);
        }

        private static void SetInt(string key, int value)
        {
            SetDouble(key, value);
        }

        private static byte GetByte(string key, byte defaultValue)
        {
            return (byte)GetDouble(key, defaultValue);
        }

        private static void SetByte(string key, byte value)
        {
            SetDouble(key, value);
        }
    }
}
