using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Utility;
using Xunit;

namespace Product.Tests
{
    public class UtilityTests
    {
        // Numbers are written and read in the current culture; the tests fix it to one with a
        // decimal point.
        private static void InCulture(string name, Action action)
        {
            CultureInfo saved = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo(name);
            try
            {
                action();
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = saved;
            }
        }

        private static string TempFile()
        {
            return Path.Combine(Path.GetTempPath(), "UtilityTests." + Guid.NewGuid().ToString("N") + ".tmp");
        }

        #region Through the program's classes

        [Fact]
        public void ConfigurationIsWrittenAndReadBackAndAMissingFileGivesTheDefaults()
        {
            // The path Configuration uses; MONO_IOMAP maps it onto this machine.
            const string configFile = @"\Flash\PowerMaster\PowerMasterConfig.xml";
            string backup = File.Exists(configFile) ? File.ReadAllText(configFile) : null;
            try
            {
                InCulture("en-US", () =>
                {
                    File.Delete(configFile);
                    Configuration.Read();
                    Assert.Equal("User 1", Configuration.UserField1);
                    Assert.Equal(1.0f, Configuration.MeterTestErrorLimits);

                    Configuration.UserField1 = "North <Yard> & \"Co\"";
                    Configuration.MeterTestErrorLimits = 0.25f;
                    Configuration.MeterTestUseInternalPulser = true;
                    Configuration.Write();

                    // Read drops what was changed in memory since and forces the pulser off.
                    Configuration.UserField1 = "changed, not written";
                    Configuration.Read();
                    Assert.Equal("North <Yard> & \"Co\"", Configuration.UserField1);
                    Assert.Equal(0.25f, Configuration.MeterTestErrorLimits);
                    Assert.False(Configuration.MeterTestUseInternalPulser);
                });
            }
            finally
            {
                if (backup != null)
                {
                    File.WriteAllText(configFile, backup);
                }
                else
                {
                    File.Delete(configFile);
                }
                Configuration.Read();
            }
        }

        [Fact]
        public void VoltageTextIsConvertedAsTheEditorsConvertIt()
        {
            InCulture("en-US", () =>
            {
                Assert.Equal(120.0, VoltageConversion.FromString(" 120v "));
                Assert.Equal(0.0, VoltageConversion.FromString("line"));
                // Text that is no number gives 0 rather than an exception.
                Assert.Equal(0.0, VoltageConversion.FromString("12O"));
                Assert.Equal("416", VoltageConversion.ValidateString("416.7V"));
                Assert.Equal("27.2", VoltageConversion.ValidateString("27.2"));
            });
        }

        [Fact]
        public void WaveformCrcTellsChangedWaveformsApart()
        {
            WfgConfig.WfgWaveform first = new WfgConfig.WfgWaveform();
            WfgConfig.WfgWaveform same = new WfgConfig.WfgWaveform();
            WfgConfig.WfgWaveform changed = new WfgConfig.WfgWaveform();
            changed.NumHarmonics = 3;

            Assert.Equal(first.Crc, same.Crc);
            Assert.NotEqual(first.Crc, changed.Crc);
            Assert.NotEqual(Crc32.Crc32Result.Empty, first.Crc);
        }

        [Fact]
        public void DataReadyEventWakesTheUpdaterLikeTheCaptureForms()
        {
            using (NamedEvent formEvent = NamedEvent.CreateDataReadyEvent())
            using (NamedEvent lowLevelEvent = NamedEvent.CreateDataReadyEvent())
            using (ManualResetEvent called = new ManualResetEvent(false))
            using (Updater updater = new Updater((s, e) => { formEvent.Reset(); called.Set(); }, formEvent.Handle))
            {
                updater.Enabled = true;
                Assert.False(called.WaitOne(200));

                // The low level's instance of the same name signals the form's.
                lowLevelEvent.Set();
                Assert.True(called.WaitOne(2000));
            }
        }

        #endregion

        [Fact]
        public void ValidatorsTakeOnlyTextWithinTheirLimits()
        {
            InCulture("en-US", () =>
            {
                string message;
                StringValidator code = new StringValidator(8);
                Assert.True(code.IsValid("ABCDEFGH", out message));
                Assert.Null(message);
                Assert.True(code.IsValid(null, out message));
                Assert.False(code.IsValid("ABCDEFGHI", out message));
                Assert.NotNull(message);

                IntegerStringValidator count = new IntegerStringValidator(0, 255);
                Assert.True(count.IsValid("0", out message));
                Assert.True(count.IsValid(" 255 ", out message));
                Assert.False(count.IsValid("256", out message));
                Assert.False(count.IsValid("-1", out message));
                Assert.False(count.IsValid("2.5", out message));
                Assert.False(count.IsValid("", out message));
                Assert.Equal("0 - 255", message);

                FloatStringValidator powerFactor = new FloatStringValidator(-1.0, 1.0, 3,
                    "Entry for power factor must be between\n{min} and {max}");
                Assert.True(powerFactor.IsValid("-1", out message));
                Assert.True(powerFactor.IsValid("0.875", out message));
                Assert.False(powerFactor.IsValid("0.8751", out message));
                Assert.False(powerFactor.IsValid("1.001", out message));
                Assert.False(powerFactor.IsValid("abc", out message));
                Assert.Equal("Entry for power factor must be between\n-1.000 and 1.000", message);

                FloatStringValidator any = new FloatStringValidator();
                Assert.True(any.IsValid("-12345.678901234", out message));
                Assert.False(any.IsValid("0.1234567891", out message));
                Assert.False(any.IsValid("1e39", out message));
            });
        }

        [Fact]
        public void ConvertStringFallsBackToTheDefaultForTextThatIsNoNumberOfTheType()
        {
            InCulture("en-US", () =>
            {
                Assert.Equal(42, ConvertString.ToInt32(" 42 ", 1));
                Assert.Equal(1, ConvertString.ToInt32("2.5", 1));
                Assert.Equal(1, ConvertString.ToInt32(null, 1));
                Assert.Equal((short)15, ConvertString.ToInt16("40000", 15));
                Assert.Equal((short)-7, ConvertString.ToInt16("-7", 15));
                Assert.Equal(0u, ConvertString.ToUInt32("-1", 0));
                Assert.Equal(4000000000u, ConvertString.ToUInt32("4000000000", 0));
                Assert.Equal(0.5f, ConvertString.ToSingle("abc", 0.5f));
                Assert.Equal(1234.5, ConvertString.ToDouble("1,234.5", 0));
                Assert.Equal(0.0001, ConvertString.ToDouble(0.0001.ToString(), 1));
            });
            // A comma culture reads its own way of writing numbers.
            InCulture("de-DE", () => Assert.Equal(2.5f, ConvertString.ToSingle("2,5", 0)));
        }

        [Fact]
        public void Crc32IsTheStandardCrcAndCanBeFedInPieces()
        {
            Crc32.Crc32Result whole = Crc32.Crc32Result.Empty;
            Crc32.Calc(ref whole, "123456789");
            Assert.Equal(0xCBF43926u, whole.Value);

            Crc32.Crc32Result pieces = Crc32.Crc32Result.Empty;
            Crc32.Calc(ref pieces, "1234");
            Crc32.Calc(ref pieces, null);
            Crc32.Calc(ref pieces, "56789");
            Assert.Equal(whole, pieces);

            Crc32.Crc32Result other = Crc32.Crc32Result.Empty;
            Crc32.Calc(ref other, "123456780");
            Assert.NotEqual(whole, other);
            Assert.Equal(0u, Crc32.Crc32Result.Empty.Value);
        }

        [Fact]
        public void ConfigurationFileKeepsEveryTextAndRefusesABrokenFile()
        {
            string file = TempFile();
            try
            {
                Assert.Empty(ConfigurationSettings.Read(file));

                Dictionary<string, string> settings = new Dictionary<string, string>();
                settings["Label"] = "A & B <\"quoted\">";
                settings["Empty"] = "";
                settings["Missing"] = null;
                ConfigurationSettings.Write(file, settings);

                Dictionary<string, string> read = ConfigurationSettings.Read(file);
                Assert.Equal(3, read.Count);
                Assert.Equal("A & B <\"quoted\">", read["Label"]);
                Assert.Equal("", read["Empty"]);
                Assert.Equal("", read["Missing"]);

                File.WriteAllText(file, "<configuration><appSettings><add key=\"a\" value=\"1\">");
                Assert.Throws<XmlException>(() => ConfigurationSettings.Read(file));
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void QueryIsJoinedWithSingleSpacesSkippingEmptyPieces()
        {
            QueryStringBuilder sb = new QueryStringBuilder(
                "UPDATE MasterTestRecord",
                "SET",
                "AnalyzerSN = 'X'",
                "WHERE (",
                "AnalyzerSN IS NULL",
                "",
                ")");
            Assert.Equal("UPDATE MasterTestRecord SET AnalyzerSN = 'X' WHERE ( AnalyzerSN IS NULL )", sb.ToString());

            sb = new QueryStringBuilder();
            sb.Append("SELECT * FROM SiteDescription AS my");
            sb.Append("WHERE my.SiteID = other.SiteID", "ORDER BY my.SiteID ASC");
            Assert.Equal("SELECT * FROM SiteDescription AS my WHERE my.SiteID = other.SiteID ORDER BY my.SiteID ASC", sb.ToString());
        }

        [Fact]
        public void CalculationClampsAndRoundsAsTheFormsExpect()
        {
            // The drive wraps setter: 7 becomes 4 and 0 becomes 1.
            Assert.Equal(4, Calculation.GetValueInRange(7, 1, 4));
            Assert.Equal(1, Calculation.GetValueInRange(0, 1, 4));
            Assert.Equal(2.5, Calculation.GetValueInRange(2.5, 0.0, 10.0));

            Assert.Equal(10.0, Calculation.GetPercentChange(100, 110), 9);
            Assert.Equal(-10.0, Calculation.GetPercentChange(100, 90), 9);
            Assert.Equal(0.0, Calculation.GetPercentChange(0, 5));

            Assert.Equal(270f, Calculation.AbsoluteAngle(-90f));
            Assert.Equal(90f, Calculation.AbsoluteAngle(450f));
            Assert.Equal(0f, Calculation.AbsoluteAngle(360f));
            Assert.Equal(-90f, Calculation.RelativeAngle(270f));
            Assert.Equal(180f, Calculation.RelativeAngle(-180f));

            Assert.Equal(0.5, Calculation.SmartRound(0.37), 9);
            Assert.Equal(1.0, Calculation.SmartRound(1.0), 9);
            Assert.Equal(10.0, Calculation.SmartRound(7), 9);
            Assert.Equal(25.0, Calculation.SmartRound(21), 9);
            Assert.Equal(200.0, Calculation.SmartRound(120), 9);
            Assert.Equal(-5.0, Calculation.SmartRound(-3), 9);
            Assert.Equal(0.0, Calculation.SmartRound(0));
        }

        [Fact]
        public void OptionListLooksUpAndFillsComboBoxes()
        {
            StringAndValueList<int> modes = new StringAndValueList<int>(
                new KeyValuePair<string, int>("Wh", 0),
                new KeyValuePair<string, int>("VARh", 1));
            modes.Add("VAh", 2);
            Assert.Equal("VARh", modes.GetKeyByValue(1));
            Assert.Null(modes.GetKeyByValue(9));
            Assert.Equal(2, modes.GetValueByKey("VAh"));
            Assert.Equal(0, modes.GetValueByKey("none"));
            // The table adapters take a throwing GetEntryByKey to mean "not in the list yet".
            Assert.Equal(1, modes.GetEntryByKey("VARh").InternalValue);
            Assert.Throws<KeyNotFoundException>(() => modes.GetEntryByKey("none"));

            using (Form form = new Form())
            {
                ComboBox cbo = new ComboBox();
                form.Controls.Add(cbo);
                modes.FillComboBoxSelectInternalValue(cbo, 2);
                Assert.Equal(3, cbo.Items.Count);
                Assert.Equal("VAh", cbo.Text);
                Assert.Equal(2, modes.GetSelectedValue(cbo, -1));

                // A value no item stands for leaves the choice alone.
                modes.SetSelectedValue(cbo, 9);
                Assert.Equal(2, cbo.SelectedIndex);

                // Connected, the combo box's SelectedValue is the internal value, as
                // SystemDateTimeFormatForm relies on.
                StringAndValueList<string> patterns = new StringAndValueList<string>(new[] { "yyyy-MM-dd", "dd.MM.yyyy" });
                ComboBox connected = new ComboBox();
                form.Controls.Add(connected);
                patterns.ConnectTo(connected);
                connected.SelectedValue = "dd.MM.yyyy";
                Assert.Equal(1, connected.SelectedIndex);
                Assert.Equal("dd.MM.yyyy", patterns.GetSelectedValue(connected, null));

                // Connected to the list itself, the combo box follows it: emptying the list, as
                // SpecialList.Clear does, leaves no stale entries; a clone keeps its own copy.
                ComboBox cloned = new ComboBox();
                form.Controls.Add(cloned);
                patterns.ConnectTo(cloned, true);
                patterns.Clear();
                Assert.Empty(connected.Items);
                Assert.Equal(2, cloned.Items.Count);
            }
        }

        [Fact]
        public void ScrubDisposesWhatCollectionsHoldAndEmptiesThem()
        {
            Form first = new Form();
            Form second = new Form();
            List<Form> list = new List<Form> { first };
            Dictionary<string, Form> byName = new Dictionary<string, Form> { { "second", second } };

            Disposal.Scrub(list);
            Disposal.Scrub(byName);
            Disposal.Scrub(null);

            Assert.True(first.IsDisposed);
            Assert.True(second.IsDisposed);
            Assert.Empty(list);
            Assert.Empty(byName);
        }

        [Fact]
        public void NamedEventWatcherHandlesSignalsAndMissingHeartbeatsOnlyWhileActive()
        {
            int signalled = 0;
            int timedOut = 0;
            using (AutoResetEvent called = new AutoResetEvent(false))
            using (NamedEvent lowLevel = NamedEvent.CreateBatteryMonitorHeartbeatEvent())
            {
                NamedEvent watched = NamedEvent.CreateBatteryMonitorHeartbeatEvent();
                using (NamedEventWatcher watcher = new NamedEventWatcher(watched,
                    (s, e) => { Interlocked.Increment(ref signalled); called.Set(); },
                    (s, e) => { Interlocked.Increment(ref timedOut); called.Set(); },
                    100, false))
                {
                    lowLevel.Set();
                    Assert.False(called.WaitOne(300));

                    // Activated, the signal that came meanwhile is handled once: the event is
                    // reset, so the next interval passes without a signal and times out.
                    watcher.Active = true;
                    Assert.True(called.WaitOne(2000));
                    Assert.Equal(1, signalled);
                    Assert.True(called.WaitOne(2000));
                    Assert.True(timedOut >= 1);
                    Assert.Equal(1, signalled);

                    watcher.Active = false;
                    Thread.Sleep(150);
                    int before = timedOut + signalled;
                    lowLevel.Set();
                    Thread.Sleep(300);
                    Assert.Equal(before, timedOut + signalled);
                }
            }
        }

        [Fact]
        public void LogFileStartsAfreshOnlyWhenAskedTo()
        {
            string file = TempFile();
            try
            {
                File.WriteAllText(file, "earlier run\n");
                QuickFile.LogFile appending = new QuickFile.LogFile(file, false, false);
                appending.WriteLine("one");
                Assert.Equal(new[] { "earlier run", "one" }, File.ReadAllLines(file));

                QuickFile.LogFile reset = new QuickFile.LogFile(file, true, true);
                reset.WriteLine("two");
                reset.WriteLine("three");
                string[] lines = File.ReadAllLines(file);
                Assert.Equal(2, lines.Length);
                Assert.EndsWith(" two", lines[0]);
                Assert.EndsWith(" three", lines[1]);
                Assert.True(DateTime.TryParse(lines[0].Substring(0, 19), out DateTime stamp));
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void CsvLinesKeepQuotedCommasAndQuotes()
        {
            Assert.Equal(new[] { "Points:", "120" }, StringHelper.SplitCsv("\"Points:\",120"));
            Assert.Equal(new[] { "a,b", "", "say \"hi\"" }, StringHelper.SplitCsv("\"a,b\",,\"say \"\"hi\"\"\""));
            Assert.Equal(new[] { "" }, StringHelper.SplitCsv(""));

            Dictionary<string, string> read = new Dictionary<string, string>();
            StringDictionaryStringizer.FillFromString(read, "MeasurementsAvailable=V,I;MeasurementsSelected=;Broken;Ratio=a=b");
            Assert.Equal("V,I", read["MeasurementsAvailable"]);
            Assert.Equal("", read["MeasurementsSelected"]);
            Assert.Equal("a=b", read["Ratio"]);
            Assert.False(read.ContainsKey("Broken"));
            Dictionary<string, string> again = new Dictionary<string, string>();
            StringDictionaryStringizer.FillFromString(again, StringDictionaryStringizer.ConvertToString(read));
            Assert.Equal(read, again);
        }
    }
}
