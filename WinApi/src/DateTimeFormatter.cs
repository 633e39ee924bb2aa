using System;
using System.Globalization;

namespace WinApi
{
    /// <summary>
    /// Formats dates and times the way the system's regional settings ask for, and in two fixed
    /// forms that do not depend on them: one usable inside file names and one for exported files.
    /// </summary>
    public static class DateTimeFormatter
    {
        /// <summary>
        /// Sortable and free of characters that file names cannot hold, e.g. 20240315_134502.
        /// </summary>
        private const string FILE_SYSTEM_NAME_FORMAT = "yyyyMMdd_HHmmss";

        private const string PORTABLE_FORMAT = "yyyy-MM-dd HH:mm:ss";

        /// <summary>
        /// The regional settings in force: the current culture's date and time patterns.
        /// </summary>
        public static DateTimeFormatInfo DateTimeFormats
        {
            get { return CultureInfo.CurrentCulture.DateTimeFormat; }
        }

        public static string ToShortDateTimeString(DateTime dt)
        {
            DateTimeFormatInfo dtfi = DateTimeFormats;
            return dt.ToString(dtfi.ShortDatePattern + " " + dtfi.ShortTimePattern, dtfi);
        }

        public static string ToShortTimeString(DateTime dt)
        {
            return dt.ToString(DateTimeFormats.ShortTimePattern, DateTimeFormats);
        }

        public static string ToFileSystemNameCompatibleFormat(DateTime dt)
        {
            return dt.ToString(FILE_SYSTEM_NAME_FORMAT, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Reads back a name made by ToFileSystemNameCompatibleFormat; anything else throws a
        /// FormatException.
        /// </summary>
        public static DateTime FromFileSystemNameCompatibleFormat(string name)
        {
            return DateTime.ParseExact(name, FILE_SYSTEM_NAME_FORMAT, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Puts the time stamp in front of the extension: \dir\.waveform becomes
        /// \dir\20240315_134502.waveform and \dir\test.csv becomes \dir\test_20240315_134502.csv.
        /// </summary>
        public static string AppendDateTimeToFileName(string fileSpec, DateTime dt)
        {
            // The analyzer's paths use backslashes, which are no separators to Path here.
            int nameStart = fileSpec.LastIndexOfAny(new char[] { '\\', '/' }) + 1;
            int extension = fileSpec.LastIndexOf('.');
            if (extension < nameStart)
            {
                extension = fileSpec.Length;
            }
            string stamp = ToFileSystemNameCompatibleFormat(dt);
            if (extension > nameStart)
            {
                stamp = "_" + stamp;
            }
            return fileSpec.Substring(0, extension) + stamp + fileSpec.Substring(extension);
        }

        /// <summary>
        /// The same text whatever the regional settings, for files read on other machines.
        /// </summary>
        public static string ToPortableDateTimeString(DateTime dt)
        {
            return dt.ToString(PORTABLE_FORMAT, CultureInfo.InvariantCulture);
        }
    }
}
