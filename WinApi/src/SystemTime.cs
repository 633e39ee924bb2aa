using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using Microsoft.Win32;

namespace WinApi
{
    /// <summary>
    /// A date in the SYSTEMTIME layout of the time zone records. With Year 0 it is a yearly rule:
    /// the Day-th (5 = last) DayOfWeek of Month at Hour:Minute. Month 0 means no transition.
    /// </summary>
    public struct TransitionDate
    {
        public short Year, Month, DayOfWeek, Day, Hour, Minute, Second, Milliseconds;

        internal static TransitionDate Read(BinaryReader r)
        {
            TransitionDate d = new TransitionDate();
            d.Year = r.ReadInt16(); d.Month = r.ReadInt16(); d.DayOfWeek = r.ReadInt16(); d.Day = r.ReadInt16();
            d.Hour = r.ReadInt16(); d.Minute = r.ReadInt16(); d.Second = r.ReadInt16(); d.Milliseconds = r.ReadInt16();
            return d;
        }

        internal void Write(BinaryWriter w)
        {
            foreach (short s in new short[] { Year, Month, DayOfWeek, Day, Hour, Minute, Second, Milliseconds })
            {
                w.Write(s);
            }
        }

        /// <summary>
        /// The moment of the transition in the given year, e.g. Month 3, Day 2, DayOfWeek 0 is the
        /// second Sunday in March.
        /// </summary>
        internal DateTime InYear(int year)
        {
            if (Year != 0)
            {
                return new DateTime(Year, Month, Day, Hour, Minute, Second);
            }
            DateTime first = new DateTime(year, Month, 1, Hour, Minute, Second);
            DateTime d = first.AddDays((DayOfWeek - (int)first.DayOfWeek + 7) % 7 + 7 * (Day - 1));
            while (d.Month != Month)
            {
                d = d.AddDays(-7);
            }
            return d;
        }
    }

    /// <summary>
    /// TIME_ZONE_INFORMATION: biases are minutes to add to local time to get UTC.
    /// </summary>
    public struct TimeZoneInformation
    {
        private const int NAME_CHARS = 32;

        public int Bias;
        public string StandardName;
        public TransitionDate StandardDate;
        public int StandardBias;
        public string DaylightName;
        public TransitionDate DaylightDate;
        public int DaylightBias;

        /// <summary>
        /// DaylightDate is given in standard local time and StandardDate in daylight local time;
        /// a start after the end (southern hemisphere) wraps over the new year.
        /// </summary>
        internal bool IsDaylight(DateTime utc)
        {
            if (StandardDate.Month == 0 || DaylightDate.Month == 0)
            {
                return false;
            }
            DateTime standardClock = utc.AddMinutes(-(Bias + StandardBias));
            DateTime start = DaylightDate.InYear(standardClock.Year);
            DateTime end = StandardDate.InYear(standardClock.Year).AddMinutes(DaylightBias - StandardBias);
            if (start < end)
            {
                return standardClock >= start && standardClock < end;
            }
            return standardClock >= start || standardClock < end;
        }

        /// <summary>
        /// The 172-byte record the system keeps for the current zone (names of 32 UTF-16 chars).
        /// </summary>
        internal byte[] ToBytes()
        {
            MemoryStream ms = new MemoryStream();
            BinaryWriter w = new BinaryWriter(ms);
            w.Write(Bias);
            WriteName(w, StandardName);
            StandardDate.Write(w);
            w.Write(StandardBias);
            WriteName(w, DaylightName);
            DaylightDate.Write(w);
            w.Write(DaylightBias);
            return ms.ToArray();
        }

        internal static TimeZoneInformation FromBytes(byte[] data)
        {
            BinaryReader r = new BinaryReader(new MemoryStream(data));
            TimeZoneInformation tzi = new TimeZoneInformation();
            tzi.Bias = r.ReadInt32();
            tzi.StandardName = ReadName(r);
            tzi.StandardDate = TransitionDate.Read(r);
            tzi.StandardBias = r.ReadInt32();
            tzi.DaylightName = ReadName(r);
            tzi.DaylightDate = TransitionDate.Read(r);
            tzi.DaylightBias = r.ReadInt32();
            return tzi;
        }

        /// <summary>
        /// Builds the record from a zone list entry: Std, Dlt and the 44-byte TZI value
        /// (Bias, StandardBias, DaylightBias, StandardDate, DaylightDate).
        /// </summary>
        internal static TimeZoneInformation FromTzi(string std, string dlt, byte[] tzi)
        {
            BinaryReader r = new BinaryReader(new MemoryStream(tzi));
            TimeZoneInformation info = new TimeZoneInformation();
            info.StandardName = std;
            info.DaylightName = dlt;
            info.Bias = r.ReadInt32();
            info.StandardBias = r.ReadInt32();
            info.DaylightBias = r.ReadInt32();
            info.StandardDate = TransitionDate.Read(r);
            info.DaylightDate = TransitionDate.Read(r);
            return info;
        }

        private static void WriteName(BinaryWriter w, string name)
        {
            char[] chars = new char[NAME_CHARS];
            (name ?? "").CopyTo(0, chars, 0, Math.Min((name ?? "").Length, NAME_CHARS - 1));
            w.Write(Encoding.Unicode.GetBytes(chars));
        }

        private static string ReadName(BinaryReader r)
        {
            return Encoding.Unicode.GetString(r.ReadBytes(NAME_CHARS * 2)).TrimEnd('\0');
        }
    }

    /// <summary>
    /// The time zones the system offers, in display order.
    /// </summary>
    public class TimeZoneList : IEnumerable<TimeZoneList.TimeZoneListItem>
    {
        public class TimeZoneListItem
        {
            private readonly string m_displayName;
            private readonly TimeZoneInformation m_info;

            public TimeZoneListItem(string displayName, TimeZoneInformation info)
            {
                m_displayName = displayName;
                m_info = info;
            }

            public string DisplayName { get { return m_displayName; } }
            public TimeZoneInformation Info { get { return m_info; } }

            public override string ToString()
            {
                return m_displayName;
            }
        }

        private readonly List<TimeZoneListItem> m_items = new List<TimeZoneListItem>();

        internal void Add(TimeZoneListItem item)
        {
            m_items.Add(item);
        }

        /// <summary>
        /// West to east, then by name, as the system's zone chooser lists them.
        /// </summary>
        internal void Sort()
        {
            m_items.Sort(delegate(TimeZoneListItem a, TimeZoneListItem b)
            {
                int c = b.Info.Bias.CompareTo(a.Info.Bias);
                return c != 0 ? c : string.CompareOrdinal(a.DisplayName, b.DisplayName);
            });
        }

        /// <summary>
        /// The item with this display name, or null.
        /// </summary>
        public TimeZoneListItem FindTimeZone(string displayName)
        {
            return m_items.Find(delegate(TimeZoneListItem i) { return i.DisplayName == displayName; });
        }

        /// <summary>
        /// The item whose standard name is the zone's, or null.
        /// </summary>
        public TimeZoneListItem FindTimeZone(ref TimeZoneInformation tzi)
        {
            string name = tzi.StandardName;
            return m_items.Find(delegate(TimeZoneListItem i) { return i.Info.StandardName == name; });
        }

        public IEnumerator<TimeZoneListItem> GetEnumerator()
        {
            return m_items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// The system clock and time zone. As on Windows CE the zone list, the current zone and the
    /// daylight-saving switch live in the registry (HKLM\Time Zones, HKLM\Time,
    /// HKLM\Software\Microsoft\Clock). Where the registry holds no zone list the host's time zone
    /// database is offered instead. The host clock stands for the real-time clock; a time set
    /// with SetLocalTime is kept as an offset to it for the rest of the run.
    /// </summary>
    public static class SystemTime
    {
        private const string TIME_ZONES_KEY = "Time Zones";
        private const string TIME_KEY = "Time";
        private const string TIME_ZONE_VALUE = "TimeZoneInformation";
        private const string CLOCK_KEY = @"Software\Microsoft\Clock";
        private const string AUTO_DST_VALUE = "AutoDST";
        private const int MAX_NAME_LENGTH = 31;

        private static TimeSpan s_clockOffset = TimeSpan.Zero;

        public static DateTime GetLocalTime()
        {
            return ToLocal(DateTime.UtcNow + s_clockOffset);
        }

        public static void SetLocalTime(DateTime localTime)
        {
            // The bias in force at the wanted time turns it back into UTC.
            DateTime utc = localTime.AddMinutes(CurrentBias(localTime.AddMinutes(GetTimeZone().Bias)));
            s_clockOffset = DateTime.SpecifyKind(utc, DateTimeKind.Utc) - DateTime.UtcNow;
        }

        /// <summary>
        /// The current zone; before any zone was set it is UTC with empty names.
        /// </summary>
        public static TimeZoneInformation GetTimeZone()
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(TIME_KEY))
            {
                byte[] data = key == null ? null : key.GetValue(TIME_ZONE_VALUE) as byte[];
                if (data == null)
                {
                    TimeZoneInformation none = new TimeZoneInformation();
                    none.StandardName = "";
                    none.DaylightName = "";
                    return none;
                }
                return TimeZoneInformation.FromBytes(data);
            }
        }

        public static void SetTimeZone(TimeZoneInformation tzi)
        {
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(TIME_KEY))
            {
                key.SetValue(TIME_ZONE_VALUE, tzi.ToBytes(), RegistryValueKind.Binary);
            }
        }

        /// <summary>
        /// Daylight saving is applied unless it was switched off.
        /// </summary>
        public static bool GetAutoDst()
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(CLOCK_KEY))
            {
                return key == null || Convert.ToInt32(key.GetValue(AUTO_DST_VALUE, 1)) != 0;
            }
        }

        public static void SetAutoDst(bool autoDst)
        {
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(CLOCK_KEY))
            {
                key.SetValue(AUTO_DST_VALUE, autoDst ? 1 : 0, RegistryValueKind.DWord);
            }
        }

        public static TimeZoneList GetTimeZoneList()
        {
            TimeZoneList list = new TimeZoneList();
            using (RegistryKey zones = Registry.LocalMachine.OpenSubKey(TIME_ZONES_KEY))
            {
                if (zones != null && zones.SubKeyCount > 0)
                {
                    foreach (string name in zones.GetSubKeyNames())
                    {
                        using (RegistryKey zone = zones.OpenSubKey(name))
                        {
                            byte[] tzi = zone.GetValue("TZI") as byte[];
                            if (tzi != null && tzi.Length >= 44)
                            {
                                list.Add(new TimeZoneList.TimeZoneListItem(
                                    (string)zone.GetValue("Display", name),
                                    TimeZoneInformation.FromTzi((string)zone.GetValue("Std", name), (string)zone.GetValue("Dlt", ""), tzi)));
                            }
                        }
                    }
                }
                else
                {
                    int year = DateTime.UtcNow.Year;
                    foreach (TimeZoneInfo zone in TimeZoneInfo.GetSystemTimeZones())
                    {
                        if (zone.Id.Length <= MAX_NAME_LENGTH)
                        {
                            list.Add(FromHostZone(zone, year));
                        }
                    }
                }
            }
            list.Sort();
            return list;
        }

        /// <summary>
        /// The display name of the list entry for the zone, or an empty text when it has none.
        /// </summary>
        public static string GetTimeZoneDisplayName(TimeZoneList list, TimeZoneInformation tzi)
        {
            TimeZoneList.TimeZoneListItem item = list.FindTimeZone(ref tzi);
            return item == null ? string.Empty : item.DisplayName;
        }

        /// <summary>
        /// The long ('D') or short ('d') date patterns of the current culture.
        /// </summary>
        public static List<string> GetDateFormats(bool longFormat)
        {
            return Patterns(longFormat ? 'D' : 'd');
        }

        public static List<string> GetTimeFormats()
        {
            return Patterns('T');
        }

        private static List<string> Patterns(char format)
        {
            List<string> patterns = new List<string>();
            foreach (string p in CultureInfo.CurrentCulture.DateTimeFormat.GetAllDateTimePatterns(format))
            {
                if (!patterns.Contains(p))
                {
                    patterns.Add(p);
                }
            }
            return patterns;
        }

        private static int CurrentBias(DateTime utc)
        {
            TimeZoneInformation tzi = GetTimeZone();
            return tzi.Bias + (GetAutoDst() && tzi.IsDaylight(utc) ? tzi.DaylightBias : tzi.StandardBias);
        }

        private static DateTime ToLocal(DateTime utc)
        {
            return DateTime.SpecifyKind(utc.AddMinutes(-CurrentBias(utc)), DateTimeKind.Unspecified);
        }

        private static TimeZoneList.TimeZoneListItem FromHostZone(TimeZoneInfo zone, int year)
        {
            TimeZoneInformation tzi = new TimeZoneInformation();
            TimeSpan offset = zone.BaseUtcOffset;
            tzi.Bias = -(int)offset.TotalMinutes;
            tzi.StandardName = zone.Id;
            tzi.DaylightName = "";
            // The rule of the daylight period that begins this year gives the yearly transitions.
            foreach (TimeZoneInfo.AdjustmentRule rule in zone.GetAdjustmentRules())
            {
                if (rule.DateStart.Year == year && rule.DaylightDelta != TimeSpan.Zero)
                {
                    tzi.DaylightName = zone.DaylightName;
                    tzi.DaylightBias = -(int)rule.DaylightDelta.TotalMinutes;
                    tzi.DaylightDate = FromTransition(rule.DaylightTransitionStart, rule.DateStart.Year);
                    tzi.StandardDate = FromTransition(rule.DaylightTransitionEnd, rule.DateEnd.Year);
                }
            }
            string display = string.Format("(UTC{0}{1:hh\\:mm}) {2}", offset < TimeSpan.Zero ? "-" : "+", offset, zone.Id);
            return new TimeZoneList.TimeZoneListItem(display, tzi);
        }

        private static TransitionDate FromTransition(TimeZoneInfo.TransitionTime t, int year)
        {
            TransitionDate d = new TransitionDate();
            d.Month = (short)t.Month;
            // A transition given as the last second before it (01:59:59) is taken at 02:00.
            DateTime at = t.TimeOfDay.Second > 0 ? t.TimeOfDay.AddSeconds(60 - t.TimeOfDay.Second) : t.TimeOfDay;
            d.Hour = (short)at.Hour;
            d.Minute = (short)at.Minute;
            if (t.IsFixedDateRule)
            {
                DateTime date = new DateTime(year, t.Month, t.Day);
                d.DayOfWeek = (short)date.DayOfWeek;
                d.Day = (short)(t.Day + 7 > DateTime.DaysInMonth(year, t.Month) ? 5 : (t.Day - 1) / 7 + 1);
            }
            else
            {
                d.DayOfWeek = (short)t.DayOfWeek;
                d.Day = (short)t.Week;
            }
            return d;
        }
    }
}
