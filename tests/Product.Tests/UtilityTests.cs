/*
 * Tests drive the program's utility classes directly and check what they produce. These classes
 * cover configuration, value conversion and validation, waveform files, trend data and named
 * events. Tests that parse or format numbers run their assertions inside InCulture, so the
 * separators do not depend on the machine. Tests that touch the configuration file or temporary
 * files restore or delete them in finally blocks. Tests that wait on other threads use bounded
 * waits, so a missing callback fails the test instead of hanging it.
 */
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Product.CustomControls;
using Utility;
using Xunit;
using static Product.Tests.FormHelpers;

namespace Product.Tests
{
    public class UtilityTests
    {
        // Numbers are written and read in the current culture; the tests fix the culture they
        // run in.
        private static void InCulture(string name, Action action)
        {
            // The culture is restored in finally, so a failing assertion inside action does not
            // leave this thread in another culture for later tests.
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

        #region Through the program's classes

        [Fact]
        public void ConfigurationIsWrittenAndReadBackAndAMissingFileGivesTheDefaults()
        {
            // A null backup means no file existed before; the finally block then deletes the file
            // instead of rewriting it.
            string backup = File.Exists(ConfigFile) ? File.ReadAllText(ConfigFile) : null;
            try
            {
                InCulture("en-US", () =>
                {
                    // With the file gone, Read must fall back to the defaults checked next.
                    File.Delete(ConfigFile);
                    Configuration.Read();
                    Assert.Equal("User 1", Configuration.UserField1);
                    Assert.Equal(1.0f, Configuration.MeterTestErrorLimits);

                    // The value holds angle brackets, an ampersand and quotes, so the round trip
                    // shows Write escapes them and Read restores them.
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
                    File.WriteAllText(ConfigFile, backup);
                }
                else
                {
                    File.Delete(ConfigFile);
                }
                // Configuration is static, so it is reloaded from the restored file to keep this
                // test's values out of later tests.
                Configuration.Read();
            }
        }

        [Fact]
        public void VoltageTextIsConvertedAsTheEditorsConvertIt()
        {
            InCulture("en-US", () =>
            {
                // Surrounding spaces and a trailing v are accepted, giving 120.
                Assert.Equal(120.0, VoltageConversion.FromString(" 120v "));
                Assert.Equal(0.0, VoltageConversion.FromString("line"));
                // Text that is no number gives 0 rather than an exception.
                Assert.Equal(0.0, VoltageConversion.FromString("12O"));
                // The expected results show "416.7V" comes back as "416" while "27.2" keeps its
                // fraction; the test fixes both outputs as they are.
                Assert.Equal("416", VoltageConversion.ValidateString("416.7V"));
                Assert.Equal("27.2", VoltageConversion.ValidateString("27.2"));
            });
        }

        [Fact]
        public void WaveformIsReadFromItsFileAndItsCrcTellsChangedWaveformsApart()
        {
            // The three waveforms differ only in NumHarmonics, so the CRC must depend on that
            // field, and a default waveform must not give the Empty result.
            WfgConfig.WfgWaveform first = new WfgConfig.WfgWaveform();
            WfgConfig.WfgWaveform same = new WfgConfig.WfgWaveform();
            WfgConfig.WfgWaveform changed = new WfgConfig.WfgWaveform();
            changed.NumHarmonics = 3;

            Assert.Equal(first.Crc, same.Crc);
            Assert.NotEqual(first.Crc, changed.Crc);
            Assert.NotEqual(Crc32.Crc32Result.Empty, first.Crc);

            // Five header lines, then one "index, amplitude, phase" line per harmonic.
            string header = "Harmonics\r\nWaveform 1\r\n\r\nHarmonic, Amplitude, Phase\r\n------\r\n";
            // GetTempFileName creates each file, so both are deleted in finally whatever the reads
            // do.
            string file = Path.GetTempFileName();
            string louderFile = Path.GetTempFileName();
            try
            {
                File.WriteAllText(file, header + "1, 32000, 0\r\n3, 5000, 90\r\n");
                // This file differs only in the amplitude of harmonic 3, 6000 instead of 5000, so
                // the CRC must cover amplitudes too.
                File.WriteAllText(louderFile, header + "1, 32000, 0\r\n3, 6000, 90\r\n");
                WfgConfig.WfgWaveform read = new WfgConfig.WfgWaveform(file);
                WfgConfig.WfgWaveform louder = new WfgConfig.WfgWaveform(louderFile);

                // Only the two data lines count as harmonics; the five header lines are skipped.
                Assert.Equal(2, read.NumHarmonics);
                Assert.Equal(new short[] { 1, 3 }, read.IndexArray);
                Assert.Equal(new ushort[] { 32000, 5000 }, read.AmplitudeArray);
                Assert.Equal(new ushort[] { 0, 90 }, read.PhaseArray);
                Assert.NotEqual(read.Crc, louder.Crc);
            }
            finally
            {
                File.Delete(file);
                File.Delete(louderFile);
            }
        }

        [Fact]
        public void TrendAxisLabelIsCutToItsWidthInACultureWithADecimalComma()
        {
            InCulture("de-DE", () =>
            {
                // 0.3f widened to double is about 0.30000001, not exactly 0.3; with a width of 6
                // the result is the six characters "0,3000", using the de-DE decimal comma.
                Assert.Equal("0,3000", NumberFormatter.Format((double)0.3f, 6, false));
            });
        }

        [Fact]
        public void EmptyMeterTrendIsExportedWithNoPoints()
        {
            string file = Path.GetTempFileName();
            try
            {
                // The export runs on a pool thread with a ten-second wait, so a hang fails the
                // test instead of blocking the run.
                Task export = Task.Run(() => MeterTrendData.CreateEmpty().ExportToCsv(file, "SITE 7", new DateTime(2025, 3, 4, 10, 30, 0)));
                Assert.True(export.Wait(10000));
                Assert.Contains("\"Points:\",0", File.ReadAllLines(file));
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void InputMovedToAnotherChannelKeepsItWhenItsOldChannelIsReused()
        {
            // InputLabel's constructor is not public, so labels are built by reflection from a
            // name; separate instances with the same name must find the same entry in the table.
            Func<string, InputLabel> label = name => (InputLabel)Activator.CreateInstance(typeof(InputLabel),
                BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { name }, null);
            AdbTable table = new AdbTable();
            // SIa goes to channel 7, moves to 10, then PIa takes 7. SIa must stay on 10, and 7 and
            // 10 are each listed once.
            table.SetInputChannel(label("SIa"), 7);
            table.SetInputChannel(label("SIa"), 10);
            table.SetInputChannel(label("PIa"), 7);

            Assert.Equal(10, table.GetInputChannel(label("SIa")));
            Assert.Equal(7, table.GetInputChannel(label("PIa")));
            Assert.Equal(new[] { 7, 10 }, table.ConfiguredChannels);
        }

        [Fact]
        public void SignalSelectorRestoresOnlyAvailableSignalsAndAnEmptySelection()
        {
            using (DataTrendSignalSelector selector = new DataTrendSignalSelector())
            {
                // SV_A, SV_B and SV_C are 0x21, 0x22 and 0x23; SV_C is not available.
                selector.StatusString = "MeasurementsAvailable=21,22;MeasurementsSelected=21,22,23";
                // The selected SV_C is dropped because it is not in the available list.
                Assert.Equal(new[] { TestConst.MeasurementId.SV_A, TestConst.MeasurementId.SV_B }, selector.SelectedSignals.MeasurementIds);

                selector.StatusString = "MeasurementsAvailable=21;MeasurementsSelected=";
                Assert.Empty(selector.SelectedSignals);
                // The string read back has a space after the semicolon, so the getter rebuilds the
                // text instead of echoing what was set.
                Assert.Equal("MeasurementsAvailable=21; MeasurementsSelected=", selector.StatusString);
            }
        }

        [Fact]
        public void CompressedTrendStartsEachPixelWithTheValueAtItsEdge()
        {
            // 41 points of y = 10 x, half way between whole x, on 5 pixels of 10 x each.
            SelectedSignalList signals = new SelectedSignalList();
            signals.Add(TestConst.MeasurementId.SV_A, "SVa");
            DataTrendView view = new DataTrendView(signals, 5);
            view.BeginProcessing(0, 41, 0, 40, 0.05, 0.05, new float[] { 200 });
            for (int k = 0; k <= 40; k++)
            {
                // Samples sit at x = 0.5 to 40.5, so y runs 5, 15, and so on up to 405.
                view.Process(k + 0.5f, new float[] { 10 * (k + 0.5f) });
            }
            view.EndProcessing();

            // First, min, max and final of each pixel; pixel 1 starts at x = 10.
            float[] y = view.SignalArray[0].Y;
            Assert.Equal(100f, y[4], 3);
            Assert.Equal(100f, y[5], 3);
            Assert.Equal(200f, y[8], 3);
            // Records 12 and 15 both fall in pixel 1, which starts at record 10.
            Assert.Equal(new[] { 1, 1 }, view.GetPixelOffsets(new long[] { 12, 15 }));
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
                // While the event is unsignalled, enabling the updater must not call the handler
                // within 200 ms.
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
                // Eight characters pass with no message and null passes, but nine fail with a
                // message.
                StringValidator code = new StringValidator(8);
                Assert.True(code.IsValid("ABCDEFGH", out message));
                Assert.Null(message);
                Assert.True(code.IsValid(null, out message));
                Assert.False(code.IsValid("ABCDEFGHI", out message));
                Assert.NotNull(message);

                IntegerStringValidator count = new IntegerStringValidator(0, 255);
                Assert.True(count.IsValid("0", out message));
                // Surrounding spaces are accepted. Values outside 0 to 255, fractions and empty
                // text are rejected. The last message, from the empty text, is the range.
                Assert.True(count.IsValid(" 255 ", out message));
                Assert.False(count.IsValid("256", out message));
                Assert.False(count.IsValid("-1", out message));
                Assert.False(count.IsValid("2.5", out message));
                Assert.False(count.IsValid("", out message));
                Assert.Equal("0 - 255", message);

                // Three decimals are allowed, so 0.875 passes and 0.8751 fails. The message fills
                // {min} and {max} with three decimals each.
                FloatStringValidator powerFactor = new FloatStringValidator(-1.0, 1.0, 3,
                    "Entry for power factor must be between\n{min} and {max}");
                Assert.True(powerFactor.IsValid("-1", out message));
                Assert.True(powerFactor.IsValid("0.875", out message));
                Assert.False(powerFactor.IsValid("0.8751", out message));
                Assert.False(powerFactor.IsValid("1.001", out message));
                Assert.False(powerFactor.IsValid("abc", out message));
                Assert.Equal("Entry for power factor must be between\n-1.000 and 1.000", message);

                // With the default limits, nine decimals pass and ten fail, and 1e39 is rejected.
                FloatStringValidator any = new FloatStringValidator();
                Assert.True(any.IsValid("-12345.678901234", out message));
                Assert.False(any.IsValid("0.1234567891", out message));
                Assert.False(any.IsValid("1e39", out message));
            });
        }

        [Fact]
        public void NamedEventWatcherHandlesSignalsAndMissingHeartbeatsOnlyWhileActive()
        {
            // The counters are changed with Interlocked because the handlers may run on a thread
            // other than the test's.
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
                    // The watcher was created inactive, so this signal is not handled within 300
                    // ms.
                    lowLevel.Set();
                    Assert.False(called.WaitOne(300));

                    // Activated, the signal that came meanwhile is handled once: the event is
                    // reset, so the next interval passes without a signal and times out.
                    watcher.Active = true;
                    Assert.True(called.WaitOne(2000));
                    Assert.Equal(1, signalled);
                    Assert.True(called.WaitOne(2000));
                    // At least one timeout is required, since more than one interval may pass
                    // before the check.
                    Assert.True(timedOut >= 1);
                    Assert.Equal(1, signalled);

                    watcher.Active = false;
                    // Waiting longer than the 100 ms interval lets any wait in progress finish
                    // before the baseline is taken.
                    Thread.Sleep(150);
                    int before = timedOut + signalled;
                    lowLevel.Set();
                    Thread.Sleep(300);
                    // While the watcher is inactive, neither the new signal nor missed heartbeats
                    // reach a handler.
                    Assert.Equal(before, timedOut + signalled);
                }
            }
        }
    }
}
