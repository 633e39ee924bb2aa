using System;
using Microsoft.Win32;

namespace Product
{
    /// <summary>
    /// Corrects the system's time zone records (HKLM\Time Zones\&lt;name&gt;, value TZI: Bias,
    /// StandardBias, DaylightBias, StandardDate, DaylightDate as SYSTEMTIME).
    /// </summary>
    public static class TimeZoneFix
    {
        private const string TIME_ZONES_KEY = @"Time Zones\";
        private const string EASTERN = "Eastern Standard Time";

        // Byte offsets of wMonth and wDay in the TZI value's StandardDate and DaylightDate.
        private const int STANDARD_MONTH = 14;
        private const int STANDARD_DAY = 18;
        private const int DAYLIGHT_MONTH = 30;
        private const int DAYLIGHT_DAY = 34;

        /// <summary>
        /// True when the Eastern zone record still holds the rules before 2007: daylight time must
        /// start on the second Sunday of March and end on the first Sunday of November. A system
        /// without that record has nothing to correct.
        /// </summary>
        public static bool EasternTimeZoneIncorrect()
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(TIME_ZONES_KEY + EASTERN))
            {
                byte[] tzi = key == null ? null : key.GetValue("TZI") as byte[];
                if (tzi == null || tzi.Length < 44)
                {
                    return false;
                }
                return !(BitConverter.ToInt16(tzi, DAYLIGHT_MONTH) == 3 && BitConverter.ToInt16(tzi, DAYLIGHT_DAY) == 2
                    && BitConverter.ToInt16(tzi, STANDARD_MONTH) == 11 && BitConverter.ToInt16(tzi, STANDARD_DAY) == 1);
            }
        }

        /// <summary>
        /// The writable record of the named zone, or null when the system has no such zone.
        /// </summary>
        public static RegistryKey GetTimeZoneKeyAt(string name)
        {
            return Registry.LocalMachine.OpenSubKey(TIME_ZONES_KEY + name, true);
        }

        /// <summary>
        /// Replaces the zone's TZI value and closes the key; a null key is skipped.
        /// </summary>
        public static void ApplyChange(RegistryKey key, byte[] tzi)
        {
            if (key == null)
            {
                return;
            }
            using (key)
            {
                key.SetValue("TZI", tzi, RegistryValueKind.Binary);
            }
        }
    }
}
