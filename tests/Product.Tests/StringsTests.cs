/*
 * Checks the program's internal string table through reflection: every static string property must
 * return text, and the overdue-calibration format must take its day count.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Product;
using Xunit;

namespace Product.Tests
{
    /// <summary>
    /// The string table Product.Resources.Strings is internal to Analyzer.exe, so it is read by
    /// reflection, through the same properties the program calls.
    /// </summary>
    public class StringsTests
    {
        /// <summary>
        /// Sexagesimal is used only to locate the program's assembly; passing true makes a missing
        /// type throw at once instead of yielding null.
        /// </summary>
        private static readonly Type StringsType =
            typeof(Sexagesimal).Assembly.GetType("Product.Resources.Strings", true);

        private static string Read(PropertyInfo property)
        {
            return (string)property.GetValue(null, null);
        }

        private static PropertyInfo Property(string name)
        {
            // Both visibilities are searched, because the properties of an internal class may be
            // public or internal.
            return StringsType.GetProperty(name, BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
        }

        [Fact]
        public void EveryStringPropertyFindsItsTextInTheEmbeddedTable()
        {
            List<string> missing = new List<string>();
            int count = 0;
            foreach (PropertyInfo property in StringsType.GetProperties(BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public))
            {
                // Only string properties are checked; other static properties of the table are
                // skipped.
                if (property.PropertyType != typeof(string))
                {
                    continue;
                }
                count++;
                if (Read(property) == null)
                {
                    missing.Add(property.Name);
                }
            }

            // The lower bound of 1000 catches a loop that silently finds no properties.
            Assert.True(count > 1000, "string properties found: " + count);
            Assert.Empty(missing);
        }

        [Fact]
        public void OverdueCalibrationMessageShowsTheDayCount()
        {
            // As Program does at start: 400 days since calibration is 400 - 365 = 35 days overdue.
            int daysOverdue = new TimeSpan(400, 0, 0, 0).Days - 365;

            string notifyMessage = string.Format(Read(Property("Thisunitrequiredcalibrationdaysago")), daysOverdue);

            Assert.Contains("35", notifyMessage);
            // A remaining "{0}" would mean the placeholder was never filled.
            Assert.DoesNotContain("{0}", notifyMessage);
        }
    }
}
