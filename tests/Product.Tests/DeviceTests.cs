/*
 * Each test writes settings lines to a temporary file and points the ANALYZER_DEVICE_SETTINGS
 * variable at it, so that DataAcquisition and SystemSounds report what those lines describe. A
 * test may call Analyzer more than once; each call writes a new file, and the last call wins.
 * Dispose restores the variable and deletes every file recorded in m_files, log files included.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace Product.Tests
{
    /// <summary>
    /// DataAcquisition over the analyzer's stand-in libraries (stubs/native): each test describes
    /// the analyzer in a settings file and checks what the program makes of what it reports.
    /// </summary>
    public class DeviceTests : IDisposable
    {
        /// <summary>
        /// This is captured before any test changes it and may be null. Setting a variable back to
        /// null removes it.
        /// </summary>
        private readonly string m_savedSettings = Environment.GetEnvironmentVariable("ANALYZER_DEVICE_SETTINGS");
        private readonly List<string> m_files = new List<string>();

        /// <summary>
        /// Makes the stand-in play the analyzer these settings lines describe.
        /// </summary>
        private void Analyzer(params string[] settings)
        {
            // A new file per call keeps an earlier settings file unchanged while the variable
            // moves on to the new one.
            string file = Path.Combine(Path.GetTempPath(), "DeviceTests." + Guid.NewGuid().ToString("N") + ".settings");
            File.WriteAllLines(file, settings);
            m_files.Add(file);
            Environment.SetEnvironmentVariable("ANALYZER_DEVICE_SETTINGS", file);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("ANALYZER_DEVICE_SETTINGS", m_savedSettings);
            foreach (string file in m_files)
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void CalibrationDateIsTheAnalyzersAndAnImpossibleOrMissingOneCountsAsNone()
        {
            Analyzer("CalibrationDate=2023-06-15");
            Assert.Equal(new DateTime(2023, 6, 15), DataAcquisition.LastCalibrationDate);

            // The thirtieth of February does not exist, so the date counts as none.
            Analyzer("CalibrationDate=2023-02-30");
            Assert.Equal(DateTime.MinValue, DataAcquisition.LastCalibrationDate);

            // An empty value also counts as no date.
            Analyzer("CalibrationDate=");
            Assert.Equal(DateTime.MinValue, DataAcquisition.LastCalibrationDate);
        }

        [Theory]
        [InlineData("WfgHas50Amp=true", "IsFourSeries=true", true, 50.0)]
        [InlineData("WfgHas50Amp=false", "IsFourSeries=true", false, 30.99)]
        [InlineData("WfgHas50Amp=false", "IsFourSeries=false", false, 20.99)]
        public void GeneratorRangeFollowsItsAmplifierThenTheSeries(string amplifier, string series, bool prettyNumber, double expected)
        {
            // Both lines go into one settings file.
            Analyzer(amplifier, series);

            // The result is compared to six decimal places.
            Assert.Equal(expected, DataAcquisition.GetWfgMaxAmps(prettyNumber), 6);
        }

        [Fact]
        public void DetectedProbeKindComesInCapitalsAndAnEmptyInputFindsNone()
        {
            Analyzer("Probe3=i,20,Clamp 20A");
            char vi;
            float maxRms;
            string probeId;

            // The settings line lists the kind, the maximum RMS and the probe name, separated by
            // commas. The lowercase kind is returned as 'I'.
            Assert.True(DataAcquisition.DetectProbe(3, out vi, out maxRms, out probeId));
            Assert.Equal('I', vi);
            Assert.Equal(20f, maxRms);
            Assert.Equal("Clamp 20A", probeId);

            // No Probe4 line exists, so input 4 finds no probe.
            Assert.False(DataAcquisition.DetectProbe(4, out vi, out maxRms, out probeId));
        }

        [Fact]
        public void MeterBeepOnA3SeriesPlaysAtTheLevelOfItsVolumeSetting()
        {
            Analyzer("IsThreeSeries=true");
            string log = Path.Combine(Path.GetTempPath(), "DeviceTests." + Guid.NewGuid().ToString("N") + ".log");
            // Adding the log to m_files makes Dispose delete it.
            m_files.Add(log);
            string savedLog = Environment.GetEnvironmentVariable("ANALYZER_DEVICE_LOG");
            Environment.SetEnvironmentVariable("ANALYZER_DEVICE_LOG", log);
            try
            {
                SystemSounds.PlayHardwareBeepVolumeTest(3);
            }
            finally
            {
                // The log variable is restored even if the beep throws, so no later test writes to
                // this log.
                Environment.SetEnvironmentVariable("ANALYZER_DEVICE_LOG", savedLog);
            }

            // Setting 3 is level 27 of the 3-series' 24 to 31.
            Assert.Equal(new[] { "ObraTecAPI Play3SeriesMeterBeep 27 0 0 " }, File.ReadAllLines(log));
        }
    }
}
