using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Product.LowLevel;
using Xunit;

namespace Product.Tests
{
    /// <summary>
    /// DataAcquisition over the analyzer's stand-in libraries (stubs/native): each test describes
    /// the analyzer in a settings file and checks what the program makes of what it reports.
    /// </summary>
    public class DeviceTests : IDisposable
    {
        private readonly string m_savedSettings = Environment.GetEnvironmentVariable("ANALYZER_DEVICE_SETTINGS");
        private readonly List<string> m_files = new List<string>();

        /// <summary>
        /// Makes the stand-in play the analyzer these settings lines describe.
        /// </summary>
        private void Analyzer(params string[] settings)
        {
            string file = Path.Combine(Path.GetTempPath(), "DeviceTests." + Guid.NewGuid().ToString("N") + ".settings");
            File.WriteAllLines(file, settings);
            m_files.Add(file);
            Environment.SetEnvironmentVariable("ANALYZER_DEVICE_SETTINGS", file);
        }

        public void Dispose()
        {
            DataDll.TORDENIA_StopAcquisition();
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

            Analyzer("CalibrationDate=2023-02-30");
            Assert.Equal(DateTime.MinValue, DataAcquisition.LastCalibrationDate);

            Analyzer("CalibrationDate=");
            Assert.Equal(DateTime.MinValue, DataAcquisition.LastCalibrationDate);
        }

        [Theory]
        [InlineData("WfgHas50Amp=true", "IsFourSeries=true", true, 50.0)]
        [InlineData("WfgHas50Amp=false", "IsFourSeries=true", false, 30.99)]
        [InlineData("WfgHas50Amp=false", "IsFourSeries=false", false, 20.99)]
        public void GeneratorRangeFollowsItsAmplifierThenTheSeries(string amplifier, string series, bool prettyNumber, double expected)
        {
            Analyzer(amplifier, series);

            Assert.Equal(expected, DataAcquisition.GetWfgMaxAmps(prettyNumber), 6);
        }

        [Fact]
        public void DemandIntervalGetsTheAverageOfThePowerPairsInItsLastSlot()
        {
            // One real second is ten analyzer minutes: the 60 s test of four demand intervals is
            // over after 100 ms.
            Analyzer("VoltageA=120", "VoltageB=123", "VoltageC=117", "CurrentA=2", "CurrentB=4", "CurrentC=9", "TimeScale=600");
            float[] ones = { 1, 1, 1 };
            float[] zeros = { 0, 0, 0 };
            DataAcquisition.SetPowerPairConfiguration(new byte[] { 0, 1, 2 }, new byte[] { 3, 4, 5 }, ones, zeros, zeros, zeros, zeros,
                3, "SVSI", MeasurementPairList.PairId.SVSI);
            DataDll.TORDENIA_SetMeterTestConfiguration(0, 60, true, 0, false, 4);
            DataDll.TORDENIA_StartMeterTest(0);
            Thread.Sleep(200);

            double[] voltage = new double[4], current = new double[4], vphase = new double[4], iphase = new double[4];
            double[] p = new double[4], s = new double[4], q = new double[4], f = new double[4];
            DateTime time;
            float pulses;
            Assert.True(DataAcquisition.GetDemandDataPoints(2, out time, voltage, current, vphase, iphase, p, s, q, f, out pulses));
            Assert.Equal(120.0, voltage[3], 6);
            Assert.Equal(5.0, current[3], 6);
            Assert.Equal(123.0, voltage[1], 6);

            // An interval still to come is reported as not there.
            Assert.False(DataAcquisition.GetDemandDataPoints(9, out time, voltage, current, vphase, iphase, p, s, q, f, out pulses));
        }

        [Fact]
        public void DetectedProbeKindComesInCapitalsAndAnEmptyInputFindsNone()
        {
            Analyzer("Probe3=i,20,Clamp 20A");
            char vi;
            float maxRms;
            string probeId;

            Assert.True(DataAcquisition.DetectProbe(3, out vi, out maxRms, out probeId));
            Assert.Equal('I', vi);
            Assert.Equal(20f, maxRms);
            Assert.Equal("Clamp 20A", probeId);

            Assert.False(DataAcquisition.DetectProbe(4, out vi, out maxRms, out probeId));
        }

        [Fact]
        public void AcquisitionModeUnknownToTheProgramIsRefused()
        {
            Analyzer();
            DataDll.TORDENIA_SetAcquisitionMode((byte)DataAcquisition.Mode.BURDEN_MEASURE);
            Assert.Equal(DataAcquisition.Mode.BURDEN_MEASURE, DataAcquisition.GetAcquisitionMode());

            DataDll.TORDENIA_SetAcquisitionMode(8);
            Assert.Throws<ApplicationException>(() => DataAcquisition.GetAcquisitionMode());
        }
    }
}
