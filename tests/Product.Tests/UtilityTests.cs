using System;
using System.Globalization;
using System.IO;
using System.Threading;
using Utility;
using Xunit;
using static Product.Tests.FormHelpers;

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

        #region Through the program's classes

        [Fact]
        public void ConfigurationIsWrittenAndReadBackAndAMissingFileGivesTheDefaults()
        {
            string backup = File.Exists(ConfigFile) ? File.ReadAllText(ConfigFile) : null;
            try
            {
                InCulture("en-US", () =>
                {
                    File.Delete(ConfigFile);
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
                    File.WriteAllText(ConfigFile, backup);
                }
                else
                {
                    File.Delete(ConfigFile);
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
    }
}
