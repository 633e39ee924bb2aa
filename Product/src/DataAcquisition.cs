/*
 * Wraps the native acquisition layer reached through DataDll for the analyzer's UI code. Static
 * properties query hardware options and status, setup methods push Configuration and site-test
 * values down, and test-control methods start, stop and restart acquisition modes or run the
 * blocking CT and PT transformer tests. Power is a reference-counted guard: the first live
 * instance switches acquisition power on and the last disposal switches it off. Init resets that
 * count and initializes the low level, and ApplyConfiguration then pushes the common settings and
 * the indexed localized strings. SetPowerPairConfiguration records the pair count that
 * GetDemandDataPoints later uses for its averages, and transformer test results are written into
 * Program.TestData.
 */
using System;
using System.Data.SqlServerCe;
using System.Text;
using System.Globalization;
using Ui;
using System.IO;
using Utility;
using Product;
using Product.Resources;
using Product.LowLevel;

namespace Product
{
	/// <summary>
	/// Holds no instance state: the pair count, the test-data flag and the Power nesting depth are
	/// static, so every caller in the process shares them.
	/// </summary>
	public static class DataAcquisition
	{
        #region Constants

        /// <summary>
        /// Length of the four result arrays in DoPtTest and the number of PT test points it stores
        /// per transformer index.
        /// </summary>
        private const int CT_TEST_SIZE = 8;
        private const int PT_TEST_SIZE = 1;

        /// <summary>
        /// Upper bound on calls to TORDENIA_DoIntegratedTransformerTest in DoCtTest and DoPtTest. A
        /// later call is made only while no attempt has yet produced finite values for every test
        /// point.
        /// </summary>
        private const int TRANSFORMER_TEST_MAX_RETRIES = 3;

      	// Indexes for Localized strings
        // Numbers are used to ensure the sort order in the events table matches the numbers
        // if more indexes are added, the end of the list must be maintained and the the indexes
        // may be changed as long as they never exceed TORDENIA_MAX_LOCALIZED_STRING
        private const int TORDENIA_STRING_ARIAL						=	1;
        private const int TORDENIA_STRING_TAHOMA						=	2;
        private const int TORDENIA_STRING_COURIER_NEW                =	3;
        private const int TORDENIA_STRING_ACTIVE_SITE_ID         	=	4;
        private const int TORDENIA_STRING_CUSTOMER            		=	5;
        private const int TORDENIA_STRING_SERVICE_TYPE				=	6;
        private const int TORDENIA_STRING_DATE_TIME					=	7;
        private const int TORDENIA_STRING_GPS_LONGITUDE				=	8;
        private const int TORDENIA_STRING_GPS_LATITUDE				=	9;
        private const int TORDENIA_STRING_GPS_ACTIVE_MEASUREMENTS	=	10;
        private const int TORDENIA_STRING_PHASE_A_CHAR				=	11;
        private const int TORDENIA_STRING_PHASE_B_CHAR				=	12;
        private const int TORDENIA_STRING_PHASE_C_CHAR				=	13;
        private const int TORDENIA_STRING_PHASE_N_CHAR				=	14;
        private const int TORDENIA_STRING_PRIMARY_ABBREV				=	15;
        private const int TORDENIA_STRING_SECONDARY_ABBREV			=	16;
        private const int TORDENIA_STRING_VOLTAGE_CHAR				=	17;
        private const int TORDENIA_STRING_CURRENT_CHAR				=	18;
        private const int TORDENIA_STRING_BATTERY					=	19;
        private const int TORDENIA_STRING_CHARGER_READY				=	20;
        private const int TORDENIA_STRING_CHARGING					=	21;
        private const int TORDENIA_STRING_TOP_OFF_MODE				=	22;
        private const int TORDENIA_STRING_PAUSED						=	23;
        private const int TORDENIA_STRING_FAULT						=	24;
        private const int TORDENIA_STRING_POWER_STATUS				=	25;
        private const int TORDENIA_STRING_AUXILIARY_AC				=	26;
        private const int TORDENIA_STRING_AUXILIARY_12V				=	27;
        private const int TORDENIA_STRING_LCD_POWER					=	28;
        private const int TORDENIA_STRING_ANALOG_POWER				=	29;
        private const int TORDENIA_STRING_DIGITAL_POWER				=	30;
        private const int TORDENIA_STRING_INTERNAL_VOLTAGES			=	31;
        private const int TORDENIA_STRING_AUXILIARY_POWER			=	32;
        private const int TORDENIA_STRING_AUXILIARY_POWER_OFF		=	33;
        private const int TORDENIA_STRING_BATTERY_CHARGER			=	34;
        private const int TORDENIA_STRING_ANALOG_13_V				=	35;
        private const int TORDENIA_STRING_DIGITAL_3_3_V				=	36;
        private const int TORDENIA_STRING_ANALOG_5_V					=	37;
        private const int TORDENIA_STRING_VREF						=	38;
        private const int TORDENIA_STRING_INTERNAL_TEMPERATURES		=	39;
        private const int TORDENIA_STRING_WAVEFORM_ANALYZER			=	40;
        private const int TORDENIA_STRING_GPS						=	41;
        private const int TORDENIA_STRING_TRENDING					=	42;
        private const int TORDENIA_STRING_DC_MEASUREMENT				=	43;
        private const int TORDENIA_STRING_WFG						=	44;
        private const int TORDENIA_STRING_50_AMP						=	45;
        private const int TORDENIA_STRING_V_DRIVE					=	46;
        private const int TORDENIA_STRING_ETHERNET					=	47;
        private const int TORDENIA_STRING_INTERNAL_SD				=	48;
        private const int TORDENIA_STRING_EXTERNAL_SD				=	49;
        private const int TORDENIA_STRING_DEAD_SITE_CT				=	50;
        private const int TORDENIA_STRING_BENCH_TOP_CT				=	51;
        private const int TORDENIA_STRING_PT_TESTING					=	52;
        private const int TORDENIA_STRING_BAR_CODE					=	53;
		private const int TORDENIA_STRING_INSTALLED_OPTIONS			=	54;
		private const int TORDENIA_STRING_NA							=	55;
		private const int TORDENIA_STRING_SOFTWARE_REVISIONS			=	56;
		private const int TORDENIA_STRING_SYSTEM_CONFIGURATION		=	57;
		private const int TORDENIA_STRING_CALIBRATION_HISTORY		=	58;
		private const int TORDENIA_STRING_DCO_HISTORY				=	59;
		private const int TORDENIA_STRING_DCO						=	60;
		private const int TORDENIA_STRING_INSTALL_DATE				=	61;
		private const int TORDENIA_STRING_POWER_FACTOR_ABBREV		=	62;
		private const int TORDENIA_STRING_VSYS_ABBREV				=	63;
		private const int TORDENIA_STRING_ISYS_ABBREV				=	64;
		private const int TORDENIA_STRING_SYS_ABBREV					=	65;
		private const int TORDENIA_STRING_VECTOR_DIAGRAM				=	66;
		private const int TORDENIA_STRING_LEAD						=	67;
		private const int TORDENIA_STRING_LAG						=	68;
		private const int TORDENIA_STRING_ROT_EQUALS_ABC				=	69;
		private const int TORDENIA_STRING_ROT_EQUALS_CBA				=	70;
		private const int TORDENIA_STRING_FDRMS						=	71;	
		private const int TORDENIA_STRING_FUND						=	72;	
		private const int TORDENIA_STRING_TDRMS						=	73;
		private const int TORDENIA_STRING_PF1A						=	74;
		private const int TORDENIA_STRING_PFT						=	75;
		private const int TORDENIA_STRING_PFA						=	76;
		private const int TORDENIA_STRING_PT							=	77;
		private const int TORDENIA_STRING_P1							=	78;
		private const int TORDENIA_STRING_PA							=	79;
		private const int TORDENIA_STRING_ST							=	80;
		private const int TORDENIA_STRING_S1							=	81;
		private const int TORDENIA_STRING_S1PQ						=	82;
		private const int TORDENIA_STRING_SA							=	83;
		private const int TORDENIA_STRING_QT							=	84;
		private const int TORDENIA_STRING_Q1							=	85;
		private const int TORDENIA_STRING_QA							=	86;
		private const int TORDENIA_STRING_SYSTEM_OVERALL_SUMMARY		=	87;
		private const int TORDENIA_STRING_SYSTEM						=	88;
		private const int TORDENIA_STRING_THD						=	89;
		private const int TORDENIA_STRING_MEGA_CHAR					=	90;
		private const int TORDENIA_STRING_AMP_CHAR					=	91;
		private const int TORDENIA_STRING_PWR_ABBREV					=	92;
		private const int TORDENIA_STRING_FREQ_ABBREV				=	93;
		private const int TORDENIA_STRING_WATT_CHAR					=	94;
		private const int TORDENIA_STRING_VA_ABBREV					=	95;
		private const int TORDENIA_STRING_VAR_ABBREV					=	96;
		private const int TORDENIA_STRING_WATT_HOUR_ABBREV			=	97;
		private const int TORDENIA_STRING_VA_HOUR_ABBREV				=	98;
		private const int TORDENIA_STRING_VAR_HOUR_ABBREV			=	99;
		private const int TORDENIA_STRING_MEASUREMENT_COLON			=	100;
		private const int TORDENIA_STRING_LIVE_TEST					=	101;
		private const int TORDENIA_STRING_LAST_TEST					=	102;
		private const int TORDENIA_STRING_INSTANTANEOUS				=	103;
		private const int TORDENIA_STRING_INTERVAL					=	104;
		private const int TORDENIA_STRING_TEST_DATA					=	105;
		private const int TORDENIA_STRING_UNKNOWN					=	106;
		private const int TORDENIA_STRING_IT_RATIOS_APPLIED			=	107;
		private const int TORDENIA_STRING_NEUTRAL_PRIMARY			=	108;
		private const int TORDENIA_STRING_NEUTRAL_SECONDARY			=	109;
		private const int TORDENIA_STRING_HARMONIC_DETAILS			=	110;
		private const int TORDENIA_STRING_HARMONIC_CURRENTS			=	111;
		private const int TORDENIA_STRING_HARM_ABBREV				=	112;
		private const int TORDENIA_STRING_USE_PAGE_UP_DOWN			=	113;
		private const int TORDENIA_STRING_PHASE_A_LOWER_CHAR			=	114;
		private const int TORDENIA_STRING_PHASE_B_LOWER_CHAR			=	115;
		private const int TORDENIA_STRING_PHASE_C_LOWER_CHAR			=	116;
		private const int TORDENIA_STRING_PHASE_N_LOWER_CHAR			=	117;

		// when this changes, the next index should be added at the end of the list, if multiple
		// entries are added, the next unused index is higher than the one that has been added

        private const double MAX_AMPERAGE_ON_CT_TEST_BELOW_1 = 10; // 10 Amps amps(Products 335-1228 and 335-1230)
        /// <summary>
        /// Used only for revisions starting with A or B, and only when the burden magnitude is
        /// above 1.0.
        /// </summary>
        private const double MAX_AMPERAGE_ON_CT_TEST_ABOVE_1 = 8;	// TD32400ComplianceRev A
        /// <summary>
        /// Used for A or B revisions when the burden magnitude is above 0.5 and at most 1.0. The
        /// comparison is &gt;=, so exactly 10 A already counts as exceeded.
        /// </summary>
        private const double MAX_AMPERAGE_ON_CT_TEST_ABOVE_05 = 10;	// TD32400ComplianceRev A

        /// <summary>
        /// Backed by a byte, and GetAcquisitionMode casts the low level's integer straight to it,
        /// so the order of the first eight members must match the low level's numbering.
        /// </summary>
        public enum Mode : byte
        {
            /// <summary>
            /// Started by Start through StartNormalModeAcquire with waveform recording and
            /// hard-disk output both off.
            /// </summary>
            NORMAL_TEST,
            /// <summary>
            /// StartMeterTest reads its revolutions, seconds and demand options from
            /// Program.EditedSiteTestSetup.
            /// </summary>
            METER_TEST,
            RADIAN_CALIBRATION,
            /// <summary>
            /// Start throws NotImplementedException for this mode, but GetAcquisitionMode still
            /// accepts it from the low level.
            /// </summary>
            NIST_CALIBRATION,
            TREND,
            /// <summary>
            /// Start rejects this mode. CT tests run only through DoCtTest, and IsBlocking reports
            /// true for this mode.
            /// </summary>
            CT,
            PT,
            BURDEN_MEASURE,

            // Names the test forms give these modes: the analyzer rests in normal acquisition, and
            // every meter comparison runs as a meter test.
            IDLE = NORMAL_TEST,
            /// <summary>
            /// Each alias below shares METER_TEST's value, so Start sends all of them to
            /// StartMeterTest, and a switch cannot tell them apart from METER_TEST or from one
            /// another.
            /// </summary>
            MidLoadMeterCompare = METER_TEST,
            PeriodicTest = METER_TEST,
            TestDemandPhantomLoad = METER_TEST,
            Registration = METER_TEST,
            Timed = METER_TEST,
            Counted = METER_TEST
        };

        /// <summary>
        /// Result of TORDENIA_LoadBoxCheckConnections: a bit for the voltages and one for the
        /// currents that are not wired as the configuration drives them.
        /// </summary>
        public enum CheckWiringStatusCode
        {
            /// <summary>
            /// Zero means neither the voltage bit nor the current bit is set.
            /// </summary>
            Pass = 0,
            VIncorrectlyWired = 1,
            IIncorrectlyWired = 2,
            /// <summary>
            /// Both bits set: the value equals VIncorrectlyWired combined with IIncorrectlyWired (1
            /// | 2).
            /// </summary>
            VIIncorrectlyWired = 3,
            /// <summary>
            /// Kept apart from the two wiring bits, so it never combines with them into a value
            /// below 4.
            /// </summary>
            UndefinedPhase = 4
        }

        /// <summary>
        /// The same results under the names the boost test uses.
        /// </summary>
        public enum ConfigResult
        {
            /// <summary>
            /// The values are copied from CheckWiringStatusCode, so casting between the two enums
            /// keeps the meaning. Current-wiring results have no name here.
            /// </summary>
            Okay = (int)CheckWiringStatusCode.Pass,
            VoltageConfigError = (int)CheckWiringStatusCode.VIncorrectlyWired,
            UndefinedPhase = (int)CheckWiringStatusCode.UndefinedPhase
        }

		/// <summary>
		/// WfgStatus casts the low level's integer to this enum by position, so reordering these
		/// members would change how each status reads.
		/// </summary>
		public enum WfgStatusCode
        {
            Ready,
            Coarse,
            Fine,
            MeterWarmup,
            SystemStabilization
        }

        #endregion

        #region Properties

        /// <summary>
        /// Read on every access; nothing is cached.
        /// </summary>
        public static string AnalyzerSerialNumber
        {
            get
            {
                // The native call writes the serial number into this caller-allocated buffer; 1000
                // is the capacity handed down.
                StringBuilder analyzerSerialNumberBuffer = new StringBuilder(1000);
                DataDll.TORDENIA_GetAnalyzerSerialNumber(analyzerSerialNumberBuffer);
                return analyzerSerialNumberBuffer.ToString();
            }
        }

        public static bool Is8000Series
        {
            get
            {
                string ser = AnalyzerSerialNumber;
                return !ser.StartsWith("8") || true;
            }
        }

        //
        //  returns the max possible power pairs
        //
        public static int MaxPowerPairEntries
        {
            get { return DataDll.TORDENIA_GetMaxPowerPairEntries(); }
        }

        /// <summary>
        /// Reports whether the low level has acquisition running. Start, Stop and Restart change
        /// what it returns.
        /// </summary>
        public static bool Busy
        {
            get { return DataDll.TORDENIA_IsAcquisitionOn(); }
        }

        /// <summary>
        /// No range check is made here: a code outside the five members still casts and comes back
        /// as an unnamed enum value.
        /// </summary>
        public static WfgStatusCode WfgStatus
        {
            get
            {
                return (WfgStatusCode)DataDll.TORDENIA_GetWfgStatusCode();
            }
        }

        // Load Box Status
        public static bool CanDoLoadBoxTesting
        {
            // True when the low level reports a waveform generator. The CT and PT paths take a
            // separate usingWFG flag and do not read this property.
            get { return DataDll.TORDENIA_HasWfg(); }
        }

        // DC Module for I/PQ Transducer calibration
        public static bool CanDoTransducerTesting
        {
            get { return DataDll.TORDENIA_HasDcMeasurement(); }
        }

        public static bool CanDoDataTrending
        {
            get { return DataDll.TORDENIA_HasDataTrending(); }
        }

        /// <summary>
        /// Only set through TestDataAvailable. Nothing in this class reads or writes it on its own.
        /// </summary>
        static bool m_testDataAvailable = false;
        public static bool TestDataAvailable
        {
            get { return m_testDataAvailable; }
            set { m_testDataAvailable = value; }
        }

        /// <summary>
        /// Returns DateTime.MinValue when there is no date to give, so callers can test for
        /// MinValue instead of catching exceptions.
        /// </summary>
        public static DateTime LastCalibrationDate
        {
            get
            {
                DateTime result = DateTime.MinValue;
                try
                {
                    int lastCalibrationYear, lastCalibrationMonth, lastCalibrationDay;
                    // When the native call returns false the three out values are not used and the
                    // result stays MinValue.
                    if (DataDll.TORDENIA_LastCalibrationDate(out lastCalibrationYear, out lastCalibrationMonth, out lastCalibrationDay))
                    {
                        // A day or month that cannot form a date makes this constructor throw; the
                        // empty catch below swallows that and MinValue is returned.
                        result = new DateTime(lastCalibrationYear, lastCalibrationMonth, lastCalibrationDay);
                    }
                }
                catch
                {
                }
                return result;
            }
        }

        #endregion

        #region Power

        /// <summary>
        /// Written by SetPowerPairConfiguration and read by GetDemandDataPoints as the number of
        /// leading entries to average. It starts at zero until pairs are set.
        /// </summary>
        static int m_lastNumPowerPairs = 0;

        /// <summary>
        /// Use in a using block around work that needs acquisition power. Nested or overlapping
        /// instances share one static depth counter, so power goes on once for the outermost
        /// instance and off only when the count returns to zero.
        /// </summary>
        public sealed class Power : IDisposable
        {

            private bool m_disposed = false;
            /// <summary>
            /// Static, so it counts live instances across the whole process rather than per object.
            /// </summary>
            private static int m_depth = 0;

            public Power()
            {
                // Only the change from zero to one switches power on. Inner instances just raise
                // the count.
                if (++m_depth == 1)
                {
                    ReallyTurnPowerOn();
                }
            }

            /// <summary>
            /// Drops the count to zero without calling the power-off routine. Init calls it before
            /// re-initializing the low level, so instances created before a reset do not keep the
            /// count raised.
            /// </summary>
            public static void Reset()
            {
                m_depth = 0;
            }

            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }

            /// <summary>
            /// An instance that is never disposed still lowers the count when the garbage collector
            /// finalizes it. In that case power can go off later than the caller expected.
            /// </summary>
            ~Power()
            {
                Dispose(false);
            }

            /// <summary>
            /// On a nonzero error the user sees a prompt with the code in hexadecimal, and an
            /// ApplicationException with the decimal code then leaves the constructor.
            /// </summary>
            private void ReallyTurnPowerOn()
            {
                int error = 0;
                error = DataDll.TORDENIA_DataAcquisitionPowerOn();                
                if (error != 0)
                {
                    // ShowDialog blocks until the user dismisses the prompt, and only then is the
                    // exception thrown.
                    new PromptForm("Power On Error", PromptForm.PromptResult.OK, DataDll.TORDENIA_IsSmallScreen()) { Message = string.Format("Low Level Power On Failure[0x{0}]", error.ToString("X")), Options = new PromptForm.PromptOption[]{ new PromptForm.PromptOption(System.Windows.Forms.Keys.F6, Strings.Cancel, null, PromptForm.PromptResult.Cancel, true)}}.ShowDialog();
                    throw new ApplicationException(string.Format("Low Level Power On Failure[{0}]", error));
                }
            }

            private void ReallyTurnPowerOff()
            {
                DataDll.TORDENIA_DataAcquisitionPowerOff();
            }

            // Dispose(bool disposing) executes in two distinct scenarios.
            // If disposing equals true, the method has been called directly
            // or indirectly by a user's code. Managed and unmanaged resources
            // can be disposed.
            // If disposing equals false, the method has been called by the 
            // runtime from inside the finalizer and you should not reference 
            // other objects. Only unmanaged resources can be disposed.
            private void Dispose(bool disposing)
            {
                // The m_disposed flag makes repeated Dispose calls, or a finalize after Dispose,
                // decrement the count only once per instance.
                if (!m_disposed)
                {
                    // This guard keeps the count from going negative when an instance created
                    // before Power.Reset is disposed afterwards.
                    if (m_depth > 0)
                    {
                        // Only the drop to zero switches power off, mirroring the constructor's
                        // check for one.
                        if (--m_depth == 0)
                        {
                            ReallyTurnPowerOff();
                        }
                    }
                    // Marked disposed even when the count was already zero, so this instance never
                    // touches the count again.
                    m_disposed = true;
                }
            }
        }

        #endregion

        #region Setup

        /// <summary>
        /// Needs to run before the other setup calls: it resets the Power nesting count,
        /// initializes the low level and then sets the system frequency from Configuration.
        /// </summary>
        public static void Init()
        {
            // Done first so the power count starts from zero to match the freshly initialized low
            // level.
            DataAcquisition.Power.Reset();
            Program.ExecutionLog("Calling TORDENIA_Init()");
            DataDll.TORDENIA_Init();
            // Sent after TORDENIA_Init, so the frequency is applied to the initialized low level.
            DataDll.TORDENIA_SetFrequency(Configuration.SystemFrequency);
            Program.MemoryStatusLog("Returned from TORDENIA_Init()");
        }

        public static void SetVersionInfo(string programVersion, string databaseVersion)
        {
            DataDll.TORDENIA_SetVersionInfo(programVersion, databaseVersion);
        }

        //
        //  Sets up all configuration changes common to any test mode
        //
        public static void ApplyConfiguration()
        {
            // Each step copies one group of Configuration values into the low level. Call it again
            // after the configuration changes, because the low level keeps only what was last
            // sent.
            Program.ExecutionLog("Calling SetMeasurementDisplayTypes()");
            SetMeasurementDisplayTypes();   // sets the P,Q,S,PF, and V display options
            Program.ExecutionLog("Calling SetHarmonicDataCalculationLimits()");
            SetHarmonicDataCalculationLimits();  // sets the number of bins and the threshold
            Program.ExecutionLog("Calling SetPulseOutputMode()");
            SetPulseOutputModeToDefault();  // configures the pulse output settings
            Program.ExecutionLog("Calling SetOutputKh()/TORDENIA_SetCalculationConstant()");
            SetOutputKh();  // configures the pulse settings
            Program.ExecutionLog("Setting System Calculation Value");
            SetSytemCalculation();  // configures the system calculation setting
            SetVectorClockPosition();
            Program.ExecutionLog("Returning from ApplyConfiguration()");
            SetDisplayPhaseColors();
            SetDisplayPhaseDifference();
            SetLowLevelStrings();
        }

        /// <summary>
        /// channel is passed through unchecked. vi comes back upper-cased from the first character
        /// the native call writes, and probeId is trimmed of surrounding whitespace.
        /// </summary>
        public static bool DetectProbe(int channel, out char vi, out float maxRms, out string probeId)
        {
            // A one-element array lets the native call write a single character back. If the call
            // writes nothing, vi comes back as the null character.
            char[] viLocal = { '\0' };
            StringBuilder mfgInfo = new StringBuilder(500);
            bool rc = DataDll.TORDENIA_DetectProbe(channel, viLocal, out maxRms, mfgInfo);
            vi = Char.ToUpper(viLocal[0]);
            // The 500-character buffer is the capacity the native call may fill with manufacturer
            // information.
            probeId = mfgInfo.ToString().Trim();
            return rc;
        }

        public static void SetAdbConfiguration(byte[] basCh, byte[] refCh, string labels)
        {
            DataDll.TORDENIA_SetAdbConfiguration(basCh, refCh, labels);
        }

        /// <summary>
        /// Writes one log line per pair for the first count entries to the power-pairs log. Every
        /// array passed must hold at least count elements, or the index fails and surfaces as an
        /// ApplicationException.
        /// </summary>
        public static void DumpMeasurementPairs(byte[] vCh, byte[] iCh, float[] mul, float[] vVal, float[] vAng, float[] iVal, float[] iAng, int count, string label, MeasurementPairList.PairId type)
        {
            try
            {
                QuickFile.LogFile log = Program.PowerPairsLog;
                // A null mul is how display-pair calls are told apart: SetDisplayPairConfiguration
                // passes null for all five float arrays.
                string what = (mul == null ? "DISPLAY" : "POWER");
                log.WriteLine("");
                log.WriteLine(string.Format("Setting {0} {1} pairs for {2} ({3}):", count, what, label, type.ToString()));
                for (int i = 0; i < count; i++)
                {
                    int v = vCh[i];
                    // A channel byte of 0xFF is logged as -1, so an unused channel reads as a
                    // negative number in the log. For example, vCh 0xFF and iCh 2 log as "vCh=-1,
                    // iCh=2".
                    v = (v == 0xFF) ? -1 : v;
                    int ip = iCh[i];
                    ip = (ip == 0xFF) ? -1 : ip;
                    if (mul == null)
                    {
                        log.WriteLine(string.Format("vCh={0}, iCh={1}", v, ip));
                    }
                    else
                    {
                        log.WriteLine(string.Format("vCh={0}, iCh={1}, mul={2}, vVal={3}, vAng={4}, iVal={5}, iAng={6}",v, ip, mul[i], vVal[i], vAng[i],iVal[i],iAng[i]));
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure while logging, including a short array, is wrapped with the method
                // name, and the original is kept as the inner exception.
                throw new ApplicationException("Error in DumpMeasurementPairs(): " + e.Message, e);
            }
        }

        /// <summary>
        /// Logs and then configures the pairs. The count is stored first, so a later
        /// GetDemandDataPoints averages over exactly these pairs even if the native call fails.
        /// </summary>
        public static void SetPowerPairConfiguration(byte[] vCh, byte[] iCh, float[] mul, float[] vVal, float[] vAng, float[] iVal, float[] iAng, int count, string label, MeasurementPairList.PairId type)
        {
            // This is the only place m_lastNumPowerPairs is written. Display-pair configuration
            // leaves it unchanged.
            m_lastNumPowerPairs = count;
            DumpMeasurementPairs(vCh, iCh, mul, vVal, vAng, iVal, iAng, count, label, type);
            DataDll.TORDENIA_SetPowerPairConfiguration(vCh, iCh, mul, vVal, vAng, iVal, iAng, count, label, (int)type);
        }

        /// <summary>
        /// Passing null for the multiplier and value arrays makes the dump write the shorter
        /// display-pair lines.
        /// </summary>
        public static void SetDisplayPairConfiguration(byte[] vCh, byte[] iCh, int count, string label, MeasurementPairList.PairId type)
        {
            DumpMeasurementPairs(vCh, iCh, null, null, null, null, null, count, label, type);
            DataDll.TORDENIA_SetDisplayPairConfiguration(vCh, iCh, count, label, (int)type);
        }

        /// <summary>
        /// Returns the native call's result, which ApplyConfiguration, StartNormalModeAcquire,
        /// StartBurdenMeasureAcquire and StartRadianCalibration all ignore.
        /// </summary>
        public static bool SetMeasurementDisplayTypes()
        {
            return DataDll.TORDENIA_SetMeasurementDisplayTypes(Configuration.P_ActivePowerMeasurement, Configuration.Q_ReactivePowerMeasurement,
                Configuration.S_ApparentPowerMeasurement, Configuration.PF_PowerFactorMeasurement, Configuration.V_VoltageMeasurement, Configuration.I_CurrentMeasurement);
        }

        public static void SetHarmonicDataCalculationLimits()
        {
            int numBins;
            float threshold;
            // Reads the limits for the CALCULATE harmonic type and sends both the bin count and
            // the threshold down together.
            Configuration.GetHarmonicLimits(Configuration.HarmonicType.CALCULATE, out numBins, out threshold);
            DataDll.TORDENIA_SetHarmonicDataLimits(numBins, threshold);
        }

        public static void SetPulseOutputModeToDefault()
        {
            // The six modes go in a fixed order (outputs 1 to 3, then inputs 1 to 3), and the low
            // level reads them by position.
            DataDll.TORDENIA_SetPulseOutputMode(
                new TestConst.EnergyTestMode[] { Configuration.Mode1Output, Configuration.Mode2Output, Configuration.Mode3Output,
                                                  Configuration.Mode1Input, Configuration.Mode2Input,  Configuration.Mode3Input});
        }

        public static void SetSytemCalculation()
        {
            DataDll.TORDENIA_SetSystemCalculation(Configuration.SystemCalculation);
        }

        public static void SetVectorClockPosition()
        {
            DataDll.TORDENIA_SetVectorClockPosition(Configuration.VectorClockPosition);
        }

        public static void SetDisplayPhaseColors()
        {
            DataDll.TORDENIA_SetPhaseColors(Configuration.PhaseAColor, Configuration.PhaseBColor, Configuration.PhaseCColor);
        }

        public static void SetDisplayPhaseDifference()
        {
            DataDll.TORDENIA_SetPhaseDifference(Configuration.PhaseDifference);
        }

        /// <summary>
        /// Takes the same six-element layout as SetPulseOutputModeToDefault. Calling
        /// SetPulseOutputModeToDefault or ApplyConfiguration afterwards replaces these modes.
        /// </summary>
        public static void SetPulseOutputModeForTest(TestConst.EnergyTestMode[] modes)
        {
            DataDll.TORDENIA_SetPulseOutputMode(modes);
        }
        
        public static void SetOutputKh()
        {
            // Same positional order as the pulse modes: output constants 1 to 3, then input
            // constants 1 to 3.
            DataDll.TORDENIA_SetCalculationConstant(
                new ushort[] {Configuration.Kh1Output , Configuration.Kh2Output,
                                  Configuration.Kh3Output, Configuration.Kh1Input,
                                  Configuration.Kh2Input, Configuration.Kh3Input});
        }

        /// <summary>
        /// Registers each index constant with its text for the current language. Since
        /// ApplyConfiguration ends with this call, re-applying the configuration after a language
        /// change resends every string.
        /// </summary>
        public static void SetLowLevelStrings()
        {
        // these strings have to match the array used in displaysubs.c 
            DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_ARIAL, Strings.Arial);
            DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_TAHOMA, Strings.Tahoma);
            DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_COURIER_NEW, Strings.CourierNew);
            DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_ACTIVE_SITE_ID, Strings.ActiveSiteID);
            DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_CUSTOMER, Strings.Customer);
            DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_SERVICE_TYPE, Strings.ServiceType);
            DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_DATE_TIME, Strings.DateTime);
            DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_GPS_LONGITUDE, Strings.GPSLongitude);
            DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_GPS_LATITUDE, Strings.GPSLatitude);
            DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_GPS_ACTIVE_MEASUREMENTS, Strings.ActiveMeasurements);
            DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_PHASE_A_CHAR, Strings.PhaseAChar);
            DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_PHASE_B_CHAR, Strings.PhaseBChar);
            DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_PHASE_C_CHAR, Strings.PhaseCChar);
            DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_PHASE_N_CHAR, Strings.PhaseNChar);
            DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_PRIMARY_ABBREV, Strings.PrimaryAbbrev);
            DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_SECONDARY_ABBREV, Strings.SecondaryAbbrev);
            // Unlike its neighbours, the voltage character comes from Configuration rather than
            // the resource strings.
            DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_VOLTAGE_CHAR, Configuration.VoltageChar);
            DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_CURRENT_CHAR, Strings.CurrentChar);
            DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_BATTERY, Strings.Battery);
            DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_CHARGER_READY, Strings.ChargerReady);
            DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_CHARGING, Strings.Charging);
            DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_TOP_OFF_MODE, Strings.TopOffMode);
            DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_PAUSED, Strings.Paused);
            DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_FAULT, Strings.Fault);
            DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_POWER_STATUS, Strings.PowerStatus);
            DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_AUXILIARY_AC, Strings.AuxiliaryAC);
            DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_AUXILIARY_12V, Strings.Auxiliary12V);
            DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_LCD_POWER, Strings.LCDPower);
            DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_ANALOG_POWER, Strings.AnalogPower);
            DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_DIGITAL_POWER, Strings.DigitalPower);
            DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_INTERNAL_VOLTAGES, Strings.InternalVoltages);
            DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_AUXILIARY_POWER, Strings.AuxiliaryPower);
            DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_AUXILIARY_POWER_OFF, Strings.AuxiliaryPowerOff);
            DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_BATTERY_CHARGER, Strings.BatteryCharger);
            DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_ANALOG_13_V, Strings.Analog13V);
            DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_DIGITAL_3_3_V, Strings.Digital3_3V);
            DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_ANALOG_5_V, Strings.Analog5V);
            DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_VREF, Strings.VREF);
            DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_INTERNAL_TEMPERATURES, Strings.InternalTemperatures);
            DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_WAVEFORM_ANALYZER, Strings.WaveformAnalyzer);
            DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_GPS, Strings.GPS);
            DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_TRENDING, Strings.Trending);
            DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_DC_MEASUREMENT, Strings.DCMeasurement);
            DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_WFG, Strings.WFG);
            DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_50_AMP, Strings.FiftyAmp);
            DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_V_DRIVE, Strings.VDrive);
            DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_ETHERNET, Strings.Ethernet);
            DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_INTERNAL_SD, Strings.InternalSD);
            DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_EXTERNAL_SD, Strings.ExternalSD);
            DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_DEAD_SITE_CT, Strings.DeadSiteCT);
            DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_BENCH_TOP_CT, Strings.BenchTopCT);
            DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_PT_TESTING, Strings.PtTesting);
            DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_BAR_CODE, Strings.BarCode);
			// lower index numbers are the in usb menus
			DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_INSTALLED_OPTIONS, Strings.InstalledOptions);
			DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_NA, Strings.NA);
			DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_SOFTWARE_REVISIONS, Strings.SoftwareRevisions);
			DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_SYSTEM_CONFIGURATION, Strings.SystemConfiguration);
			DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_CALIBRATION_HISTORY, Strings.CalibrationHistory);
			DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_DCO_HISTORY, Strings.DCOHistory);
			DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_DCO, Strings.DCO);
			DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_INSTALL_DATE, Strings.InstallDate);
			DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_POWER_FACTOR_ABBREV, Strings.PowerFactorAbbrev);
			DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_VSYS_ABBREV, Strings.VSysAbbrev);
			DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_ISYS_ABBREV, Strings.ISysAbbrev);
			DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_SYS_ABBREV, Strings.SystemAbbrev);
			DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_VECTOR_DIAGRAM, Strings.VectorDiagram);
			DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_LEAD, Strings.Lead);
			DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_LAG, Strings.Lag);
			DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_ROT_EQUALS_ABC, Strings.RotEqualsABC);
			DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_ROT_EQUALS_CBA, Strings.RotEqualsCBA);
			DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_FDRMS, Strings.FDRMS);
			DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_FUND, Strings.Fund);
			DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_TDRMS, Strings.TDRMS);
			DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_PF1A, Strings.PF1A);
			DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_PFT, Strings.PFT);
			DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_PFA, Strings.PFA);
			DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_PT, Strings.PT);
			DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_P1, Strings.P1);
			DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_PA, Strings.PA);
			DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_ST, Strings.ST);
			DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_S1, Strings.S1);
			DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_S1PQ, Strings.S1PQ);
			DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_SA, Strings.SA);
			DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_QT, Strings.QT);
			DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_Q1, Strings.Q1);
			DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_QA, Strings.QA);
			DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_SYSTEM_OVERALL_SUMMARY, Strings.SystemOverallSummary);
			DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_SYSTEM, Strings.System);
			DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_THD, Strings.THD);
			DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_MEGA_CHAR, Strings.MegaChar);
			DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_AMP_CHAR, Strings.AmpChar);
			DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_PWR_ABBREV, Strings.PWRAbbrev);
			DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_FREQ_ABBREV, Strings.FREQAbbrev);
			DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_WATT_CHAR, Strings.WattChar);
			DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_VA_ABBREV, Strings.VaAbbrev);
			DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_VAR_ABBREV, Strings.VarAbbrev);
			DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_WATT_HOUR_ABBREV, Strings.WattHourAbbrev);
			DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_VA_HOUR_ABBREV, Strings.VaHourAbbrev);
			DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_VAR_HOUR_ABBREV, Strings.VarHourAbbrev);
			DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_MEASUREMENT_COLON, Strings.MeasurementColon);
			DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_LIVE_TEST, Strings.LiveTest);
			DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_LAST_TEST, Strings.LastTest);
			DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_INSTANTANEOUS, Strings.Instantaneous);
			DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_INTERVAL, Strings.Interval);
			DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_TEST_DATA, Strings.TestData);
			DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_UNKNOWN, Strings.Unknown);
			DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_IT_RATIOS_APPLIED, Strings.ITRatiosApplied);
			DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_NEUTRAL_PRIMARY, Strings.NeutralPrimary);
			DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_NEUTRAL_SECONDARY, Strings.NeutralSecondary);
			DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_HARMONIC_DETAILS, Strings.HarmonicDetails);
			DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_HARMONIC_CURRENTS, Strings.PhaseCurrents);
			DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_HARM_ABBREV, Strings.HarmAbbrev);
			DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_USE_PAGE_UP_DOWN, Strings.UsePageUpDown);
			DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_PHASE_A_LOWER_CHAR, Strings.PhaseALowerChar);
			DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_PHASE_B_LOWER_CHAR, Strings.PhaseBLowerChar);
			DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_PHASE_C_LOWER_CHAR, Strings.PhaseCLowerChar);
			DataDll.TORDENIA_AddLocalizedString(TORDENIA_STRING_PHASE_N_LOWER_CHAR, Strings.PhaseNLowerChar);
        }

        /// <summary>
        /// Invariant format lets the low level's time text parse the same way whatever the device
        /// culture is.
        /// </summary>
        private static DateTimeFormatInfo m_invariantDateTimeFormatInfo = CultureInfo.InvariantCulture.DateTimeFormat;

        // voltage and current must then have enough space for liveVector.Count + 1 elements
        // time isn't returned on interval data
        public static bool GetDemandDataPoints(int index, out DateTime time, double[] voltage, double[] current, double[] vphase, double[] iphase, double[] p, double[] s, double[] q, double[] f, out float meterPulseCount)
        {
            int maxPowerPairs = MaxPowerPairEntries;
            StringBuilder timeBuffer = new StringBuilder(50);
            // Fills the caller's arrays with the data point at index, while the time comes back as
            // text in a 50-character buffer.
            bool result = DataDll.TORDENIA_GetDemandDataPoints(index, timeBuffer, voltage, current, vphase, iphase, p, s, q, f, out meterPulseCount);
            try
            {
                // A text that cannot be parsed throws FormatException out of this method after the
                // arrays have already been filled.
                time = DateTime.Parse(timeBuffer.ToString(), m_invariantDateTimeFormatInfo);
            }
            catch
            {
                throw; // although this should not happen, little can be done about it
            }
            // after the data has been calculated, it won't contain the extra data point for the overall average
            // that would be need for a vector with extra elements to do calculations.
            // this loop calculates the extra average point and drops it into those arrays
            int arrayIndex = voltage.GetLength(0) - 1;
            double sum;
            int i;
            // Only voltage and current get the average. The phase, power and frequency arrays are
            // left as the low level filled them.
            foreach (double[] array in new double[][] { voltage, current })
            {
                sum = 0.0;
                // Averages the first m_lastNumPowerPairs entries. For example, with three pairs
                // reading 120, 121 and 122 V and a voltage array of length 4, element 3 becomes
                // 121. current must be at least as long as voltage, because the same last index is
                // written in both.
                for (i = 0; i < m_lastNumPowerPairs; i++)
                {
                    sum += array[i];
                }
                // With no power pairs configured the count is zero, and 0.0 / 0.0 stores NaN in
                // the last slot.
                array[arrayIndex] = sum / (double)m_lastNumPowerPairs;
            }
            return result;
        }

		/// <summary>
		/// Forwards directly to the low level, with no power or acquisition check here.
		/// </summary>
		public static void SaveLowLevelData()
		{
			DataDll.TORDENIA_SaveLowLevelData();
		}

        #endregion

        #region Test Control

        /// <summary>
        /// Dispatches one mode to its start routine. It does not call Stop first; Restart and
        /// StartRecordingWaveforms do that before starting.
        /// </summary>
        public static void Start(Mode m)
        {
            switch (m)
            {
            case Mode.NORMAL_TEST:
                StartNormalModeAcquire(false, false);
                break;
            // Like normal mode, this reconfigures the current service type's acquisition and the
            // display types before starting.
            case Mode.BURDEN_MEASURE:
                StartBurdenMeasureAcquire();
                break;
            case Mode.METER_TEST:
                StartMeterTest();
                break;
            case Mode.RADIAN_CALIBRATION:
                StartRadianCalibration();
                break;
            case Mode.NIST_CALIBRATION:
                // NIST and trend are named in Mode but cannot be started here; asking for either
                // throws.
                throw new NotImplementedException("NIST calibration not implemented");
            case Mode.TREND:
                throw new NotImplementedException("Data Trending not implemented");
            // CT and PT are blocking tests and run only through DoCtTest and DoPtTest, so Start
            // refuses them.
            case Mode.CT:
                throw new ApplicationException("You must call DoCtTest() instead");
            case Mode.PT:
                throw new ApplicationException("You must call DoPtTest() instead");
            default:
                throw new ApplicationException("Unknown data acquisition mode");
            }
        }

        /// <summary>
        /// Returns only the eight base modes. Any other number from the low level throws instead of
        /// coming back as an unnamed Mode value.
        /// </summary>
        public static Mode GetAcquisitionMode()
        {
            // Because the aliases share values, a meter test always comes back as METER_TEST and
            // never as a specific alias such as Timed.
            Mode dao = (Mode)DataDll.TORDENIA_GetAcquisitionMode();
            switch (dao)
            {
            case Mode.NORMAL_TEST:
            case Mode.METER_TEST:
            case Mode.RADIAN_CALIBRATION:
            case Mode.NIST_CALIBRATION:
            case Mode.TREND:
            case Mode.CT:
            case Mode.PT:
            case Mode.BURDEN_MEASURE:
                return dao;
            default:
                throw new ApplicationException("Low level returned unkown data acquisition mode");
            }
        }

        /// <summary>
        /// True only for CT and PT, which are the modes whose test calls hold the caller until they
        /// finish.
        /// </summary>
        public static bool IsBlocking(Mode m)
        {
            switch (m)
            {
            case Mode.CT:
            case Mode.PT:
                return true;
            default:
                return false;
            }
        }

		/// <summary>
		/// Stops any running acquisition and restarts normal mode with waveform recording on;
		/// useHardDisk chooses whether the files also go to hard disk.
		/// </summary>
		public static void StartRecordingWaveforms(bool useHardDisk)
		{
			// Stopped first because StartNormalModeAcquire does not stop a running acquisition on
			// its own.
			Stop();
			StartNormalModeAcquire(true, useHardDisk);
		}

        /// <summary>
        /// The mode is read before Stop so that the same mode is started again. A CT or PT mode
        /// read here makes Start throw after acquisition has already stopped.
        /// </summary>
        public static void Restart()
        {
            Mode dao = GetAcquisitionMode();
            Stop();
            Start(dao);
        }

        /// <summary>
        /// The only stop routine here. It is called whatever the current mode is.
        /// </summary>
        public static void Stop()
        {
            DataDll.TORDENIA_StopAcquisition();
        }

        /// Side effects: Turns on analog and digital power, initializes the WFG (but does not perform WFG test)
        /// Configures DSP and causes it to "wake up" at the top of the second.
        public static void StartMeterTest()
        {
            // Revolutions, seconds and demand options come from the setup being edited, not from a
            // saved site.
            SiteTestSetupInfo ts = Program.EditedSiteTestSetup;
            // The fourth argument is always 0 on this path, and the demand interval count comes
            // from Configuration.
            DataDll.TORDENIA_SetMeterTestConfiguration(
                    ts.TestRevs,
                    ts.TestSeconds,
                    ts.DoCustomerLoadWithDemand,
                    0,
                    ts.SyncDemandToRealTime,
                    Configuration.DemandTestIntervals);
            // The boolean pulser setting is converted to 0 or 1 for the native call.
            DataDll.TORDENIA_StartMeterTest(Convert.ToInt32(Configuration.MeterTestUseInternalPulser));
        }

        /// Side effects: turns on analog and digital power, if recordWaveForms is true the
        /// waveform output will be enabled. If useHardDisk is true the output files (both data
        /// and waveforms) will be written to hard disk as well as the RAM disk
        /// Configures the DSP to start collecting data at the next second boundary, performs
        /// the integration cycles (in addition to collection interval) as required for min/max
        /// and for interval data.
        public static void StartNormalModeAcquire(bool recordWaveForms, bool useHardDisk)
        {
            // Passing false configures acquisition for a test that is not a phantom-load meter
            // test; TestforValidSignals passes its own flag to this same call.
            Program.Current.ServiceType.ConfigureDataAcquisition(false);
            SetMeasurementDisplayTypes();
            DataDll.TORDENIA_StartNormalTest(recordWaveForms, useHardDisk);
        }

        /// Side effects: Turns on analog and digital power,
        /// Configures the DSP to start collecting just the minimum amount of meter information
        /// needed during the next sample interval. Also collect vector and harmonic data if
        /// the appropriate bits are set in the active session's display options
        public static void StartBurdenMeasureAcquire()
        {
            // Uses the same acquisition and display configuration as normal mode, so both modes
            // start from identical channel settings.
            Program.Current.ServiceType.ConfigureDataAcquisition(false);
            SetMeasurementDisplayTypes();
            DataDll.TORDENIA_StartBurdenMeasurementTest();
        }

        /// Side effects: Turns on analog and digital power, Configures the DSP to start collecting
        /// the data in the background.
        /// Then configures DSP for 5 minute radian calibration, and starts it as soon as possible.
        public static void StartRadianCalibration()
        {
            // Display types are set before the meter test configuration, as in the other start
            // routines.
            SetMeasurementDisplayTypes();
            SiteTestSetupInfo ts = Program.EditedSiteTestSetup;
			// Uses the edited setup's revolutions and seconds, turns both demand options off, and
			// passes 5 as the last argument instead of Configuration.DemandTestIntervals.
			DataDll.TORDENIA_SetMeterTestConfiguration(
                ts.TestRevs,
                ts.TestSeconds,
				false, 0, false,
				5 );
            DataDll.TORDENIA_StartRadianCalibration();
        }

        //
        //  This function should be called when there is no test data available TestforValidSignals
        //  will`wait until at least one collection cycle is available before it tries to get any data
        //   Give the loop at least 3x the collection interval + 5 seconds to acquire the data
        //
        public static void TestforValidSignals(out double[] fdrms, out double[] phase, bool isPhantomLoadMeterTest)
        {
            // Configures acquisition and the predefined pairs before measuring, so the signals
            // checked match the current service type.
            ServiceType st = Program.Current.ServiceType;
            // The phantom-load flag is passed through here. This is the only caller in this class
            // that can pass true.
            st.ConfigureDataAcquisition(isPhantomLoadMeterTest);
            st.SetPredefinedPowerAndDisplayPairs();
            // Sixteen slots each for the fundamental readings and the phases; the native call
            // fills them in place.
            fdrms = new double[16];
            phase = new double[16];
            DataDll.TORDENIA_TestForValidSignals(fdrms, phase);
        }


        /// DoCtTest runs the CT tests and monitors the input signals for the expected status. It does
        /// not return until the tests have completed (about 7 minutes)
        public static bool DoCtTest(int ctIx, int secondaryChannel, int primaryChannel, int numBurdens, int numOfDivWraps, int numOfMulWraps, bool usingWFG, out bool excededAmperage)
        {
  			// Fourteen test points per array. maxChecks below must not exceed this length or the
  			// loop indexes past the end.
  			double[] sM = new double[14];
            double[] sP = new double[14];
            double[] pM = new double[14];
            double[] pP = new double[14];
            SiteTestSetupInfo ts = Program.EditedSiteTestSetup;
            // Only the RADIAN transformer test mode counts as a primary loop. It turns off the
            // angle checks and the low-primary check below.
            TestConst.TransformerTestMode testMode = ts.GetTransformerTestMode(true);
            bool primaryRadianIsLoop = false;
            if (testMode == TestConst.TransformerTestMode.RADIAN)
            {
                primaryRadianIsLoop = true;
            }
            float magBurden;
            // numBurdens from 1 to 6 picks a value from BurdenArray by position, so 1 reads
            // element 0. A value of zero or less would index before the start and throw.
            if (numBurdens <= 6)
            {
                magBurden = TestConst.BurdenArray()[numBurdens - 1];  // Convert from VA to magnitude of current
            }
            else // must be the five amp burden
            {
                // Any count above 6, for example 7, uses a fixed magnitude of 6.0.
                magBurden = 6.0f;
            }
            // Starts true and turns false when any stored point has non-finite input. That is the
            // retry condition and the return value.
            bool validSensorInputFound = true;
            excededAmperage = false;
            StringBuilder wfgSN = new StringBuilder(100);
            // The revision text fills this buffer, and its first character chooses the amperage
            // rules in the loop below.
            DataDll.TORDENIA_GetCMUXRevision(wfgSN);  // Determines if installed WFG is 335-0991 rev A
            TestData td = Program.TestData;
            // These four flags decide which warning prompts appear once the test loop ends. Each
            // one is set when any checked point meets its condition.
            bool possiblePolarityReversal = false;
            bool suspectXphConnection = false;
            bool lowSecondaryInput = false;
            bool lowPrimaryInput = false;

            // A call that returns false stores nothing and leaves HasCtTests unchanged; the loop
            // simply moves on to the next try.
            for (int ntries = 0; ntries < TRANSFORMER_TEST_MAX_RETRIES; ntries++)
            {
                if (DataDll.TORDENIA_DoIntegratedTransformerTest(ctIx, secondaryChannel, primaryChannel,
                                numBurdens, numOfDivWraps, numOfMulWraps, sM, sP, pM, pP,
                                usingWFG))
                {
                    // The three-series count is used when the low level reports a three-series
                    // unit; all others use the standard count.
                    int maxChecks = (DataDll.TORDENIA_IsThreeSeries()) ? TestConst.MAX_CT_BURDEN_TEST_RESULTS_FOR_THREE_SERIES : TestConst.MAX_CT_BURDEN_TEST_RESULTS;
                    ItTestPoint[,] tp = td.CtTests;
                    // Every point up to maxChecks is stored and checked for amperage, but only the
                    // first numBurdens points get the angle and low-input checks.
                    for (int i = 0; i < maxChecks; i++)
                    {
                        // The first character of the revision picks the amperage rules. A revision
                        // starting with A or B uses the 8 A limit above a burden of 1.0, and a 10
                        // A limit for burdens from 0.5 to 1.0. All others use a 10 A limit from a
                        // burden of 1.0. An empty revision buffer makes this index throw.
                        if ((wfgSN[0] == 'A') || (wfgSN[0] == 'B'))
                        {
                            // Strictly greater than 8 A: a reading of exactly 8 A does not set the
                            // flag.
                            if (magBurden > 1.0 && sM[i] > MAX_AMPERAGE_ON_CT_TEST_ABOVE_1)
                            {

                                excededAmperage = true;
                            }
 
                            if ((magBurden > 0.5) && (magBurden <= 1.0) && (sM[i] >= MAX_AMPERAGE_ON_CT_TEST_ABOVE_05))
                            {
                                 excededAmperage = true;
                            }
                        }
                        else if ((magBurden >= 1.0) && (sM[i] >= MAX_AMPERAGE_ON_CT_TEST_BELOW_1))
                        {
                            // For example, with a burden magnitude of 1.0 and a secondary reading
                            // of 10 A, the flag is set; at 9.9 A it is not.
                            excededAmperage = true;
                        }
                        
                        // only expecting up to 5 burdens  
                        if (i < numBurdens)
                        {
                            // The absolute difference keeps the angle in 0 to 360 only when both
                            // phases already lie in that range. For example, primary 181 and
                            // secondary 3 give 178.
                            double angle = Math.Abs(pP[i] - sP[i]);
							// For products LT 5, for LT 3 series R[1-5] has a polarity that the burdens cause to read reversed.
							if (!primaryRadianIsLoop && (angle <= 190.0) && (angle >= 170.0))
							{
								// An angle from 170 to 190 degrees inclusive, roughly opposite
								// phase, flags a possible polarity reversal.
								possiblePolarityReversal = true;
							}
							// Two bands, 100 to 160 and 200 to 260 degrees, flag a possible
							// cross-phase connection. An angle of 130, for example, sets the flag;
							// 165 sets neither flag.
							if (!primaryRadianIsLoop && ((angle <= 160.0 && angle >= 100.0) || (angle <= 260.0 && angle >= 200.0)))
							{
								suspectXphConnection = true;
							}
                            // AM335-982 - check for secondary current too low
                            if (sM[i] < 0.1f)
                            {
                                // The threshold is 0.1 in the units the low level reports. This
                                // check also runs in RADIAN loop mode.
                                lowSecondaryInput = true;
                            }
                            // AM335-982 - check for primary current too low
                            if (!primaryRadianIsLoop && (pM[i] < 0.1f))
                            {
                                lowPrimaryInput = true;
                            }
                        }
                        CtTestPoint ctp;
                        try
                        {
                            // The CT phase is primary minus secondary. Non-finite inputs make the
                            // constructor throw NotFiniteNumberException, which the catch below
                            // turns into a zero point.
                            ctp = new CtTestPoint(sM[i], pM[i], (pP[i] - sP[i]));
                        }
                        catch (NotFiniteNumberException)
                        {
                            // A zeroed point is stored so that the table slot is never left from
                            // an earlier test, and the attempt is marked invalid.
                            ctp = new CtTestPoint(0, 0, 0);
                            validSensorInputFound = false;
                        }
                        tp[ctIx, i] = ctp;
                    }
                    // Records per transformer index whether this attempt produced all finite
                    // points. It is written on every successful native call, not only the last
                    // one.
                    td.HasCtTests[ctIx] = validSensorInputFound;
					if (validSensorInputFound)
					{
						// Stops after the first attempt in which every point was finite. The flags
						// set by the checks remain for the prompts below.
						break; // no need to retry if we got it right the first time
					}
                }
            }
			// The prompts appear one after another in a fixed order (polarity, cross-phase, low
			// secondary, low primary), each waiting for the user. Exceeded amperage gets no prompt
			// here; it is returned to the caller through excededAmperage.
			if (possiblePolarityReversal)
			{
				using (PromptForm prompt = new PromptForm(Product.Resources.Strings.PossiblePolarityReversal, PromptForm.PromptResult.Cancel, DataDll.TORDENIA_IsSmallScreen()))		// TD32400ComplianceRev A    
				{
					prompt.Message = Product.Resources.Strings.Problem + ": " + Product.Resources.Strings.PossiblePolarityReversal;
					// The only option is F1 Continue, and the dialog result is not read, so
					// dismissing a warning never changes the returned value.
					prompt.Options = new PromptForm.PromptOption[] { new PromptForm.PromptOption(System.Windows.Forms.Keys.F1, Product.Resources.Strings.Continue, null, PromptForm.PromptResult.Cancel, false) };
                    prompt.ShowDialog();
				}
			}
			if (suspectXphConnection)
			{
				using (PromptForm prompt = new PromptForm(Product.Resources.Strings.PossibleCrossPhaseConnection, PromptForm.PromptResult.Cancel, DataDll.TORDENIA_IsSmallScreen()))
				{
					prompt.Message = Product.Resources.Strings.Problem + ": " + Product.Resources.Strings.PossibleCrossPhaseConnection;
					prompt.Options = new PromptForm.PromptOption[] { new PromptForm.PromptOption(System.Windows.Forms.Keys.F1, Product.Resources.Strings.Continue, null, PromptForm.PromptResult.Cancel, false) };
                    prompt.ShowDialog();
				}
			}
			if (lowSecondaryInput)
			{
				using (PromptForm prompt = new PromptForm(Product.Resources.Strings.LowSecondaryInput, PromptForm.PromptResult.Cancel, DataDll.TORDENIA_IsSmallScreen()))		// TD32400ComplianceRev A    
				{
					prompt.Message = Product.Resources.Strings.Problem + ": " + Product.Resources.Strings.LowSecondaryInput;
					prompt.Options = new PromptForm.PromptOption[] { new PromptForm.PromptOption(System.Windows.Forms.Keys.F1, Product.Resources.Strings.Continue, null, PromptForm.PromptResult.Cancel, false) };
                    prompt.ShowDialog();
				}
			}
			if (lowPrimaryInput)
			{
				using (PromptForm prompt = new PromptForm(Product.Resources.Strings.LowPrimaryInput, PromptForm.PromptResult.Cancel, DataDll.TORDENIA_IsSmallScreen()))		// TD32400ComplianceRev A    
				{
					prompt.Message = Product.Resources.Strings.Problem + ": " + Product.Resources.Strings.LowPrimaryInput;
					prompt.Options = new PromptForm.PromptOption[] { new PromptForm.PromptOption(System.Windows.Forms.Keys.F1, Product.Resources.Strings.Continue, null, PromptForm.PromptResult.Cancel, false) };
                    prompt.ShowDialog();
				}
			}
            // The value reports finite sensor input only; warnings and exceeded amperage do not
            // make it false.
            return validSensorInputFound;
        }

        //
        //  gets a pt testpoint value and fill the ptTest table with correct data
        //
        public static bool DoPtTest(int ptIx, int secondaryChannel, int primaryChannel, int numBurdens, bool usingWFG)
        {
            // All four arrays are sized by CT_TEST_SIZE, and the loop below reads exactly that
            // many points.
            double[] sM = new double[CT_TEST_SIZE];
            double[] sP = new double[CT_TEST_SIZE];
            double[] pM = new double[CT_TEST_SIZE];
            double[] pP = new double[CT_TEST_SIZE];
            bool validSensorInputFound = true;
            TestData td = Program.TestData;

            // Here "tries" means probe input is check OK.
            for (int tries = 0; tries < TRANSFORMER_TEST_MAX_RETRIES; tries++)
            {
                // Both wrap counts are fixed at 1 for PT tests, unlike DoCtTest, which passes the
                // caller's values.
                if (DataDll.TORDENIA_DoIntegratedTransformerTest(ptIx, secondaryChannel,
                                primaryChannel, numBurdens, 1, 1, sM, sP,
                                pM, pP, usingWFG))
                {
                    ItTestPoint[,] tp = td.PtTests;
                    // Read the test points "sM"/"sP", "pM"/"pP".
                    for (int i = 0; i < CT_TEST_SIZE; i++)
                    {
                        PtTestPoint ptp;
                        try
                        {
                            // The PT phase is secondary minus primary, the reverse sign of the CT
                            // path. PtTestPoint rejects non-finite inputs the same way CtTestPoint
                            // does.
                            ptp = new PtTestPoint(sM[i], pM[i], (sP[i] - pP[i]));
                        }
                        // If there are NOT found signal. 
                        // Ex. WFG disable, or Probe connection are bad.
                        catch (NotFiniteNumberException)
                        {
                            // Stored as a zero point so the slot is overwritten, and the attempt
                            // counts as invalid.
                            ptp = new PtTestPoint(0, 0, 0);
                            validSensorInputFound = false;
                        }
                        tp[ptIx, i] = ptp;
                    }
                    // Written for this index on every successful native call, so it reflects the
                    // latest attempt.
                    td.HasPtTests[ptIx] = validSensorInputFound;
                    
					if (validSensorInputFound)
					{
						break;
					}
                }
            } // retry

            return validSensorInputFound;
        }

        /// Side effects: Turns on analog and digital power,
        /// initializes the WFG (but does not perform WFG test) and
        /// Configures DSP and it will begin collecting data after the current swing interval has elapsed.
        public static void DoDataTrending(DataTrendSetup setup)
        {
            // The directory of the trend file is created before the low level is called, so the
            // file can be opened in a folder that did not exist yet.
            string filePath = setup.DataTrendFileSpec;
            string folder = Path.GetDirectoryName(filePath);
            FileSystem.CreateDirectoryStructure(folder);
            // The file spec is read from setup again, not from filePath, so both refer to the same
            // property value.
            DataDll.TORDENIA_DoDataTrending(setup.DataTrendFileSpec, setup.PulseMode,
                setup.IntervalLength, setup.Hours, setup.Minutes, setup.Seconds, setup.ConfigurationString);
        }

        public static void GetDataTrendPoint(out DataTrendInterval dataStruct)
        {
            dataStruct = new DataTrendInterval();
        }
        #endregion

        #region Test Status
        /// The max amperage (depending on the sensor) is used when doing an analog wound test
        /// This is the value that's tested against when Do CT test calculates it's  values
        /// If the connected sensor exceeds this amperage the CT test will NOT run.
        public static double GetWfgMaxAmps(bool prettyNumber)
        {
            // Exactly one of the three constants is chosen, checked in order: a 50 A option first,
            // then a four-series unit, then the default low range.
            double maxAmps = 0.0;
            // The 50 A check comes before the series check, so a four-series unit with the 50 A
            // option reports the high-current limit.
            if (DataDll.TORDENIA_WfgHas50Amp())
            {
                maxAmps = TestConst.MAX_WFG_HI_CURRENT_AMPS;
            }
            else if (DataDll.TORDENIA_IsFourSeries())
            {
                maxAmps = TestConst.MAX_WFG_4100_LO_CURRENT_AMPS;
            }
            else
            {
                maxAmps = TestConst.MAX_WFG_LO_CURRENT_AMPS;
            }
            // With "prettyNumber = true" the exact nominal range is returned.
            // Otherwise an extra .99A is added to the range.
            if (!prettyNumber)
            {
                // For a nominal 10 A range this returns 10.99, giving room above the nominal value
                // when readings are compared against the limit.
                maxAmps = maxAmps + 0.99;
            }
                return maxAmps;
        }

        #endregion
    }
}
