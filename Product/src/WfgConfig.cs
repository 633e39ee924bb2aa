/*
 * Holds a waveform generator setup: three voltage phases, three current phases, frequency and
 * timing. It starts the generator on a separate thread. ConfigurePhase fills one phase slot and
 * loads its waveform file through a cache keyed by file name. Start records which profiles changed
 * and launches StartupThreadFunction, which sends waveforms and values to the low-level calls and
 * stores the returned result code. IsStarting stays true until that thread ends, and
 * StartupErrorText with PhaseFaults turns the code's bits into display text. WfgProfile takes a
 * snapshot of one phase set so two setups can be compared by active phases, waveform CRCs and
 * angles.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using Utility;
namespace Product
{
    public class WfgConfig
    {
        /// <summary>
        /// A default element of this struct has Configured false, InputChannel 0, Value 0 and a
        /// null Waveform. Because it is a value type, GetWaveform hands out copies.
        /// </summary>
        public struct WfgPhase
        {
            public short InputChannel;
            public float Value;
            public float Angle;
            public WfgWaveform Waveform;
            public bool Configured;
            /// <summary>
            /// Any phase built with this constructor is marked Configured, including the zero-value
            /// phases that ConfigurePhase builds when generate is false.
            /// </summary>
            public WfgPhase(short inputChannel, float value, float angle, WfgWaveform waveform)
            {
                InputChannel = inputChannel;
                Value = value;
                Angle = angle;
                Waveform = waveform;
                Configured = true;
            }
            public bool SameRanges(WfgPhase other)
            {
                // Only this phase's channel decides the check. Voltages fall into two ranges split
                // at 240, and exactly 240 counts as the lower range. For example, 230 against 250
                // gives false, while 230 against 120, or 250 against 480, gives true.
                if (InputChannel < 4) // 0 - 3 are voltage
                {
                    if (240 < Value && 240 < other.Value)
                        return true;
                    if (Value <= 240 && other.Value <= 240)
                        return true;
                    return false;
                }
                // currents are the same regardless...
                return true;
            }
            public void ApplyWaveform()
            {
                // Nothing is sent for an unconfigured phase, a null waveform, a Value of zero or
                // less, or a negative channel. Non-generating phases from ConfigurePhase have a
                // null waveform, so they always fall through.
                if (Configured && Waveform != null && 0 < Value && -1 < InputChannel)
                {
                    Waveform.ApplyToChannel(InputChannel);
                }
            }
            public override string ToString()
            {
                if (Configured)
                {
                    // Example: Value 120 and Angle 0 on channel 0 give "120 @ 0° Ch 0".
                    return string.Format("{0} @ {1}° Ch {2}", Value, Angle, InputChannel);
                }
                else
                    return "Not Configured";
            }
        }
        /// <summary>
        /// Each array has three slots, indexed by TestConst.GetPhaseIndex. ConfigurePhase assigns
        /// voltage phases channels 0–2 and current phases channels 4–6.
        /// </summary>
        public WfgPhase[] VoltagePhases;
        public WfgPhase[] CurrentPhases;
        public float Frequency;
        /// <summary>
        /// Frequency and SystemStabilizationSeconds go to the low-level calls as stored.
        /// MeterWarmupSeconds is sent only by the full-setup path, and only in some cases.
        /// </summary>
        public int MeterWarmupSeconds;
        public int SystemStabilizationSeconds;
        private string m_serviceTypeFileName;
        public string ServiceTypeFileName
        {
            get { return m_serviceTypeFileName; }
        }
        public bool GeneratesVoltage
        {
            get
            {
                // Only Value is checked, not Configured, so a slot that was never set (Value 0)
                // counts as not generating.
                for (int i = 0; 3 > i; ++i)
                {
                    if (VoltagePhases[i].Value > 0)
                    {
                        return true;
                    }
                }
                return false;
            }
        }
        public bool GeneratesCurrent
        {
            get
            {
                for (int i = 0; 3 > i; ++i)
                {
                    if (CurrentPhases[i].Value > 0)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Keyed by the file spec as given, with null stored as empty, so phases naming the same
        /// file share one WfgWaveform instance. The 6 is only an initial capacity.
        /// </summary>
        private Dictionary<string, WfgWaveform> m_waveformDict = new Dictionary<string, WfgWaveform>(6);
        /// <summary>
        /// Assigned by Start and set back to null in the startup thread's finally block.
        /// </summary>
        private System.Threading.Thread m_thread;
        #region Construction
        public WfgConfig(float frequency, int meterWarmupSeconds, int systemStabilizationSeconds,
            string serviceTypeFileName, bool usePrimary)
        {
            Frequency = frequency;
            MeterWarmupSeconds = meterWarmupSeconds;
            SystemStabilizationSeconds = systemStabilizationSeconds;
            m_serviceTypeFileName = serviceTypeFileName;
            m_usePrimary = usePrimary;
            // All slots start as default WfgPhase values until ConfigurePhase fills them.
            int count = 3;
            VoltagePhases = new WfgPhase[count];
            CurrentPhases = new WfgPhase[count];
        }

        /// <summary>
        /// One channel's harmonic table: parallel arrays of harmonic index, amplitude and phase,
        /// each of length NumHarmonics.
        /// </summary>
        public sealed class WfgWaveform
        {
            /// <summary>
            /// The text that gets hashed is built from NumHarmonics and the element values of the
            /// three arrays, so waveforms with different harmonics produce different text.
            /// </summary>
            public Crc32.Crc32Result Crc
            {
                get
                {
                    // The CRC is recomputed from the current array contents on every read.
                    // Example: the default single-harmonic waveform hashes the text
                    // "1,1;,32000;,0;".
                    Crc32.Crc32Result crc = Crc32.Crc32Result.Empty;
                    string hash = string.Format("{0},{1},{2},{3}",
                        NumHarmonics, JoinValues(IndexArray), JoinValues(AmplitudeArray), JoinValues(PhaseArray));
                    Crc32.Calc(ref crc, hash);
                    return crc;
                }
            }
            private static string JoinValues<T>(T[] values)
            {
                StringBuilder sb = new StringBuilder();
                foreach (T value in values)
                {
                    // Each value is followed by ';', so {1, 3} gives "1;3;" and an empty array
                    // gives "".
                    sb.Append(value).Append(';');
                }
                return sb.ToString();
            }
            public short NumHarmonics = 0;
            public short[] IndexArray;
            public ushort[] AmplitudeArray;
            public ushort[] PhaseArray;
            public WfgWaveform() : this(null) { }
            public WfgWaveform(string fileSpec)
            {
                // A null, empty or missing file gives a one-harmonic default (index 1, phase 0)
                // instead of an error.
                if (string.IsNullOrEmpty(fileSpec) || !File.Exists(fileSpec))
                {
                    NumHarmonics = 1;
                    IndexArray = new short[] { 1 };
                    AmplitudeArray = new ushort[] { 32000 };
                    PhaseArray = new ushort[] { 0 };
                    return;
                }
                const int LINES_TO_SKIP = 5;
                // If the file has five lines or fewer, ReadLine returns null at the first read of
                // the loop below. NumHarmonics is then 0 and all three arrays are empty.
                System.IO.FileStream file = System.IO.File.OpenRead(fileSpec);
                System.IO.StreamReader reader = new System.IO.StreamReader(file);
                // Skip first five lines.
                for (int i = 0; LINES_TO_SKIP > i; ++i)
                {
                    reader.ReadLine();
                }
                short waveformCount = 0;
                // Regex.Match searches anywhere in the line, so text around the triple is allowed
                // and only the first triple is used. Each separator must be a comma followed by
                // exactly one space. Example: "3, 1200, 90" gives index 3, amplitude 1200 and
                // phase 90.
                string pattern = "([0-9]+), ([0-9]+), ([0-9]+)";
                var phaseList = new List<ushort>();
                var indexList = new List<short>();
                var amplitudeList = new List<ushort>();
                string line;
                while (null != (line = reader.ReadLine()))
                {
                    // The loop stops on the first line that holds no "index, amplitude, phase"
                    // triple.
                    System.Text.RegularExpressions.Match match = System.Text.RegularExpressions.Regex.Match(line, pattern);
                    if (!match.Success) break;

                    // The pattern admits any digit string, but the Convert calls throw
                    // OverflowException for values that don't fit, such as an index above 32767 or
                    // an amplitude above 65535. The exception leaves the constructor.
                    indexList.Add(Convert.ToInt16(match.Groups[1].Value));
                    amplitudeList.Add(Convert.ToUInt16(match.Groups[2].Value));
                    phaseList.Add(Convert.ToUInt16(match.Groups[3].Value));

                    ++waveformCount;
                }
                // NumHarmonics, and the lengths of all three arrays, equal the number of lines
                // accepted.
                NumHarmonics = waveformCount;
                IndexArray = new short[waveformCount];
                AmplitudeArray = new ushort[waveformCount];
                PhaseArray = new ushort[waveformCount];
                // waveformCount is reused here as the copy index, running from 0 to NumHarmonics -
                // 1 over lists and arrays of equal length.
                for (waveformCount = 0; waveformCount < NumHarmonics; ++waveformCount)
                {
                    IndexArray[waveformCount] = indexList[waveformCount];
                    AmplitudeArray[waveformCount] = amplitudeList[waveformCount];
                    PhaseArray[waveformCount] = phaseList[waveformCount];
                }
            }
            public void ApplyToChannel(Int16 ch)
            {
                // The arrays are passed as they stand, so later edits to them take effect on the
                // next apply.
                LowLevel.DataDll.TORDENIA_SetWfgWaveform(ch, NumHarmonics, IndexArray, AmplitudeArray, PhaseArray);
            }
        }

        /// <summary>
        /// which needs at least two characters. A first letter of V in either case selects voltage,
        /// and any other letter selects current. Example: if GetPhaseIndex maps 'B' to 1, "VB" sets
        /// VoltagePhases[1] on channel 1 and "IB" sets CurrentPhases[1] on channel 5. A
        /// one-character string throws IndexOutOfRangeException.
        /// </summary>
        public void ConfigurePhase(
            string which // VA - IC
            , bool generate
            , float value
            , float angle
            , string waveformFileSpec)
        {
            WfgPhase[] phaseArray;
            int channelBase;
            if (char.ToUpper(which[0]) == 'V')
            {
                phaseArray = VoltagePhases;
                channelBase = 0;
            }
            else
            {
                phaseArray = CurrentPhases;
                channelBase = 4;
            }
            int index = TestConst.GetPhaseIndex(which[1]);
            short inputChannel = (short)(channelBase + index);
            if (generate)
            {
                // The waveform comes from the cache, so a given file spec is read only the first
                // time it is used.
                phaseArray[index] = new WfgPhase(inputChannel, value, angle, LoadWaveformFile(waveformFileSpec));
            }
            else
            {
                // The phase still gets its channel and is marked Configured. With Value 0 and no
                // waveform, ApplyWaveform skips it and profiles count it as inactive.
                phaseArray[index] = new WfgPhase(inputChannel, 0, 0, null);
            }
        }
        #endregion

        /// <summary>
        /// Decodes which the same way as ConfigurePhase and returns a copy of the slot, so changes
        /// to the result leave this configuration untouched.
        /// </summary>
        public WfgPhase GetWaveform(string which // VA - IC
            )
        {
            WfgPhase[] phaseArray;
            if (char.ToUpper(which[0]) == 'V')
            {
                phaseArray = VoltagePhases;
            }
            else
            {
                phaseArray = CurrentPhases;
            }
            int index = TestConst.GetPhaseIndex(which[1]);
            return phaseArray[index];
        }

        /// <summary>
        /// The snapshot is taken at construction, CRCs included, so later changes to the phases do
        /// not alter a profile already built.
        /// </summary>
        public class WfgProfile
        {
            private bool[] m_activePhase = new bool[3];
            private Crc32.Crc32Result[] m_waveformCrc = new Crc32.Crc32Result[3];
            private float[] m_angle = new float[3];

            public WfgProfile(WfgPhase[] phaseArray)
            {
                int i = 0;
                // Entries are filled in array order; the phase arrays of WfgConfig always have
                // three slots, matching these arrays.
                foreach (var phase in phaseArray)
                {
                    var waveform = phase.Waveform;
                    m_activePhase[i] = (phase.Value > 0);
                    // A phase without a waveform records the Empty CRC, so two waveform-less
                    // phases compare as equal.
                    m_waveformCrc[i] = (null == waveform) ? Crc32.Crc32Result.Empty : waveform.Crc;
                    m_angle[i] = phase.Angle;
                    ++i;
                }
            }
            /// <summary>
            /// Angles are not part of this check. CRCs are compared even when both phases are
            /// inactive.
            /// </summary>
            public bool SameWaveforms(WfgProfile other)
            {
                for (int phase = 0; phase < 3; ++phase)
                {
                    if (m_activePhase[phase] != other.m_activePhase[phase])
                    {
                        return false;
                    }
                    // Not sure if this can really happen, but default to reloading if they're different
                    // objects 
                    if (!m_waveformCrc[phase].Equals(other.m_waveformCrc[phase]))
                        return false;

                }
                return true;
            }
            public bool SamePhaseAngles(WfgProfile other)
            {
                for (int phase = 0; phase < 3; ++phase)
                {
                    // Floats are compared exactly, so 120.0 against 120.0001 counts as different.
                    if (m_angle[phase] != other.m_angle[phase])
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// A new snapshot is built on each call, so a profile taken before reconfiguring keeps the
        /// old settings for comparison.
        /// </summary>
        public WfgProfile GetVoltageProfile()
        {
            return new WfgProfile(VoltagePhases);
        }
        public WfgProfile GetCurrentProfile()
        {
            return new WfgProfile(CurrentPhases);
        }

        #region WFG ERROR CODES
        private const int WFG_NUM_HARMONICS = 16;
        /// <summary>
        /// The per-phase bits occupy the low twelve positions. The groups below combine them into
        /// angle and amplitude masks and gather the device-level conditions.
        /// </summary>
        public const uint WFG_BIT_ERROR_FLAG = 0x80000000;
        public const uint WFG_BIT_NO_ERROR = 0x0;
        public const uint WFG_BIT_COMM_FAILED = 0x10000000;
        public const uint WFG_BIT_STEPPING_I = 0x0100000;//stepping increased Current
        public const uint WFG_BIT_CMUX_ERROR = 0x080000;
        public const uint WFG_BIT_UNSUPPORTED = 0x040000;
        public const uint WFG_BIT_BAD_CHANNEL = 0x020000;
        public const uint WFG_BIT_NO_AC_POWER = 0x010000;
        public const uint WFG_BIT_FIELD_ERROR_FLAG = 0x008000;
        public const uint WFG_BIT_THD_ERROR_FLAG = 0x004000;
        public const uint WFG_BIT_OVERDRIVE_ERROR_FLAG = 0x002000;
        public const uint WFG_BIT_NO_SIGNAL = 0x001000;
        public const uint WFG_BIT_VA_ANGLE = 0x000001;
        public const uint WFG_BIT_IA_ANGLE = 0x000002;
        public const uint WFG_BIT_VB_ANGLE = 0x000004;
        public const uint WFG_BIT_IB_ANGLE = 0x000008;
        public const uint WFG_BIT_VC_ANGLE = 0x000010;
        public const uint WFG_BIT_IC_ANGLE = 0x000020;
        public const uint WFG_BIT_VA_AMPLITUDE = 0x000040;
        public const uint WFG_BIT_IA_AMPLITUDE = 0x000080;
        public const uint WFG_BIT_VB_AMPLITUDE = 0x000100;
        public const uint WFG_BIT_IB_AMPLITUDE = 0x000200;
        public const uint WFG_BIT_VC_AMPLITUDE = 0x000400;
        public const uint WFG_BIT_IC_AMPLITUDE = 0x000800;
        public const UInt32 WFG_BITS_HAS_VOLTAGE_ANGLE_ERROR = (WFG_BIT_VA_ANGLE | WFG_BIT_VB_ANGLE | WFG_BIT_VC_ANGLE);
        public const UInt32 WFG_BITS_HAS_CURRENT_ANGLE_ERROR = (WFG_BIT_IA_ANGLE | WFG_BIT_IB_ANGLE | WFG_BIT_IC_ANGLE);
        public const UInt32 WFG_BITS_HAS_ANGLE_ERROR = (WFG_BITS_HAS_VOLTAGE_ANGLE_ERROR | WFG_BITS_HAS_CURRENT_ANGLE_ERROR);
        public const UInt32 WFG_BITS_HAS_VOLTAGE_AMPITUDE_ERROR = (WFG_BIT_VA_AMPLITUDE | WFG_BIT_VB_AMPLITUDE | WFG_BIT_VC_AMPLITUDE);
        public const UInt32 WFG_BITS_HAS_CURRENT_AMPITUDE_ERROR = (WFG_BIT_IA_AMPLITUDE | WFG_BIT_IB_AMPLITUDE | WFG_BIT_IC_AMPLITUDE);
        public const UInt32 WFG_BITS_HAS_AMPITUDE_ERROR = (WFG_BITS_HAS_VOLTAGE_AMPITUDE_ERROR | WFG_BITS_HAS_CURRENT_AMPITUDE_ERROR);
        /// <summary>
        /// Any of these bits sends StartupErrorText down its detailed path. A code holding only the
        /// error flag and per-phase bits takes the phase-faults-only path.
        /// </summary>
        public const UInt32 WFG_BITS_CANT_CHECK = (WFG_BIT_COMM_FAILED | WFG_BIT_STEPPING_I | WFG_BIT_CMUX_ERROR | WFG_BIT_UNSUPPORTED | WFG_BIT_BAD_CHANNEL | WFG_BIT_NO_AC_POWER | WFG_BIT_THD_ERROR_FLAG | WFG_BIT_OVERDRIVE_ERROR_FLAG | WFG_BIT_NO_SIGNAL);
        #endregion


        public bool IsStarting
        {
            get
            {
                // True from the moment Start is called until the startup thread's finally block
                // runs, so callers can poll it.
                return m_starting;
            }
        }
        bool m_starting = false;

        /// <summary>
        /// Written by the startup thread after each setup or update call, and also settable from
        /// outside. Start does not reset it, so it keeps the last code until a new run reaches a
        /// result.
        /// </summary>
        public uint StartupErrorCode
        {
            get
            {
                return m_startupErrorCode;
            }
            set
            {
                m_startupErrorCode = value;
            }
        }
        uint m_startupErrorCode = 0;

        public string StartupErrorText
        {
            get
            {
                // Example: a code with only WFG_BIT_VA_AMPLITUDE set has no device-level bit, so
                // the text is the prefix, a newline and an RMS-faults line for voltage phase a.
                if (m_startupErrorCode == WFG_BIT_NO_ERROR) return Resources.Strings.NoError;
                string text = Resources.Strings.WaveformGeneratorError + ": ";
                if ((m_startupErrorCode & WFG_BITS_CANT_CHECK) == 0)
                {
                    return text + "\n" + PhaseFaults;
                }
                // Strips the overall error flag and every per-phase bit, leaving only device-level
                // bits to test.
                uint devErrorFlags = m_startupErrorCode
                    & ~WFG_BIT_ERROR_FLAG
                    & ~WFG_BITS_HAS_AMPITUDE_ERROR
                    & ~WFG_BITS_HAS_ANGLE_ERROR;
                // No signal, THD and overdrive each end the text at once, in that order of
                // precedence, followed by the phase faults. A code with both the no-signal and THD
                // bits reports only no signal.
                if (0 != (devErrorFlags & WFG_BIT_NO_SIGNAL))
                {
                    return text + Resources.Strings.NoSignal + "\n" + PhaseFaults;
                }
                if (0 != (devErrorFlags & WFG_BIT_THD_ERROR_FLAG))
                {
                    return text + Resources.Strings.THD + "\n" + PhaseFaults;
                }
                if (0 != (devErrorFlags & WFG_BIT_OVERDRIVE_ERROR_FLAG))
                {
                    return text + Resources.Strings.Overdrive + "\n" + PhaseFaults;
                }
                // The remaining conditions can combine and are appended one per line after the
                // prefix. Phase faults are not added on this path.
                StringBuilder builder = new StringBuilder(text);
                if (0 != (devErrorFlags & WFG_BIT_NO_AC_POWER))
                {
                    builder.Append(Resources.Strings.AUXPowerisOFF + "\n");
                }
                if (0 != (devErrorFlags & WFG_BIT_BAD_CHANNEL))
                {
                    builder.Append(Resources.Strings.ChannelOutOfRange + "\n");
                }
                if (0 != (devErrorFlags & WFG_BIT_UNSUPPORTED))
                {
                    builder.Append(Resources.Strings.UnsupportedChannel + "\n");
                }
                if (0 != (devErrorFlags & WFG_BIT_CMUX_ERROR))
                {
                    builder.Append(Resources.Strings.CMUXError + "\n");
                }
                if (0 != (devErrorFlags & WFG_BIT_STEPPING_I))
                {
                    builder.Append(Resources.Strings.SteppingI + "\n");
                }

                // This error may be caused by either the secondary source being disconnected,
                // or because of conditions accompanying closing the primary jaw
                if (0 != (devErrorFlags & WFG_BIT_COMM_FAILED))
                {
                    // The bracketed number is read from the low-level last error when this text is
                    // built, not when the run failed.
                    StringBuilder commReport = new StringBuilder(
                        Resources.Strings.CommunicationFailure + " [" + System.Convert.ToString(LowLevel.DataDll.TORDENIA_WFGGetLastError()) + "]");
                    if (!LowLevel.DataDll.TORDENIA_IsFourSeries())
                    {
                        commReport.Append("\n" + Resources.Strings.TurnOffAuxPowerAndContinue);
                    }
                    builder.Append(commReport);
                }
                if (builder.Length == 0)
                {
                    return string.Format("{0} Error code {1}", text, m_startupErrorCode);
                }
                else
                    return builder.ToString();
            }
        }
        private string PhaseFaults
        {
            get
            {
                StringBuilder builder = new StringBuilder(1000);
                if (0 != (m_startupErrorCode & WFG_BITS_HAS_AMPITUDE_ERROR))
                {
                    builder.Append(Resources.Strings.RMSFaults + ": ");
                    if (0 != (m_startupErrorCode & WFG_BITS_HAS_VOLTAGE_AMPITUDE_ERROR))
                    {
                        builder.Append(Configuration.VoltageChar);
                        if (0 != (m_startupErrorCode & WFG_BIT_VA_AMPLITUDE))
                        {
                            builder.Append(Graph.ConvertAnsiPhaseToIECIfNeeded('a'));
                        }
                        if (0 != (m_startupErrorCode & WFG_BIT_VB_AMPLITUDE))
                        {
                            builder.Append(Graph.ConvertAnsiPhaseToIECIfNeeded('b'));
                        }
                        if (0 != (m_startupErrorCode & WFG_BIT_VC_AMPLITUDE))
                        {
                            builder.Append(Graph.ConvertAnsiPhaseToIECIfNeeded('c'));
                        }
                        builder.Append(" ");
                    }
                    if (0 != (m_startupErrorCode & WFG_BITS_HAS_CURRENT_AMPITUDE_ERROR))
                    {
                        builder.Append("I");
                        if (0 != (m_startupErrorCode & WFG_BIT_IA_AMPLITUDE))
                        {
                            builder.Append(Graph.ConvertAnsiPhaseToIECIfNeeded('a'));
                        }
                        if (0 != (m_startupErrorCode & WFG_BIT_IB_AMPLITUDE))
                        {
                            builder.Append(Graph.ConvertAnsiPhaseToIECIfNeeded('b'));
                        }
                        if (0 != (m_startupErrorCode & WFG_BIT_IC_AMPLITUDE))
                        {
                            builder.Append(Graph.ConvertAnsiPhaseToIECIfNeeded('c'));
                        }
                    }
                    builder.Append("\n");
                }
                if (0 != (m_startupErrorCode & WFG_BITS_HAS_ANGLE_ERROR))
                {
                    builder.Append(Resources.Strings.PhaseFaults + ": ");
                    if (0 != (m_startupErrorCode & WFG_BITS_HAS_VOLTAGE_ANGLE_ERROR))
                    {
                        builder.Append(Configuration.VoltageChar);
                        if (0 != (m_startupErrorCode & WFG_BIT_VA_ANGLE))
                        {
                            builder.Append(Graph.ConvertAnsiPhaseToIECIfNeeded('a'));
                        }
                        if (0 != (m_startupErrorCode & WFG_BIT_VB_ANGLE))
                        {
                            builder.Append(Graph.ConvertAnsiPhaseToIECIfNeeded('b'));
                        }
                        if (0 != (m_startupErrorCode & WFG_BIT_VC_ANGLE))
                        {
                            builder.Append(Graph.ConvertAnsiPhaseToIECIfNeeded('c'));
                        }
                        builder.Append(" ");
                    }
                    if (0 != (m_startupErrorCode & WFG_BITS_HAS_CURRENT_ANGLE_ERROR))
                    {
                        builder.Append("I");
                        if (0 != (m_startupErrorCode & WFG_BIT_IA_ANGLE))
                        {
                            builder.Append(Graph.ConvertAnsiPhaseToIECIfNeeded('a'));
                        }
                        if (0 != (m_startupErrorCode & WFG_BIT_IB_ANGLE))
                        {
                            builder.Append(Graph.ConvertAnsiPhaseToIECIfNeeded('b'));
                        }
                        if (0 != (m_startupErrorCode & WFG_BIT_IC_ANGLE))
                        {
                            builder.Append(Graph.ConvertAnsiPhaseToIECIfNeeded('c'));
                        }
                    }
                }
                return builder.ToString();
            }
        }

        /// <summary>
        /// m_starting is set before the thread exists, so IsStarting is already true when Start
        /// returns. The two flags are kept in fields for the thread to read, and the outcome shows
        /// later through IsStarting and StartupErrorCode.
        /// </summary>
        public void Start(bool changeVoltageProfile, bool changeCurrentProfile)
        {
            m_starting = true;
            m_changeVoltageProfile = changeVoltageProfile;
            m_changeCurrentProfile = changeCurrentProfile;
            m_thread = new Thread(StartupThreadFunction);
            m_thread.Start();
        }
        private bool m_changeVoltageProfile = false;
        private bool m_changeCurrentProfile = false;

        /// <summary>
        /// Walks the list in key order and merges consecutive texts that differ only in their last
        /// character. Other entries are separated by ';'. Example: values "VA", "VB", "IC" give
        /// "VA,B;IC".
        /// </summary>
        private string DecodeFaultList(SortedList<string, string> list)
        {
            string lastFault = null;
            StringBuilder sb = new StringBuilder(1000);
            foreach (var fault in list)
            {
                string faultText = fault.Value;
                int faultLength = faultText.Length;
                if (OnlyPhaseChanged(faultText, faultLength, lastFault))
                {
                    sb.Append(string.Format(",{0}", faultText[faultLength - 1]));
                }
                else
                {
                    if (lastFault != null)
                    {
                        sb.Append(';');
                    }
                    sb.Append(faultText);
                }
                lastFault = faultText;
            }
            return sb.ToString();

        }

        /// <summary>
        /// When both strings have the same length, compares all but the last character. For two
        /// one-character strings the prefix is empty, so they always match. Two empty strings in a
        /// row throw ArgumentOutOfRangeException.
        /// </summary>
        private bool OnlyPhaseChanged(string s1, int s1Length, string s2)
        {
            if (null != s2)
                if (s2.Length == s1Length)
                {
                    int prefixSize = s1Length - 1;
                    if (s1.Substring(0, prefixSize) == s2.Substring(0, prefixSize))
                        return true;
                }
            return false;
        }

        /// <summary>
        /// Passed unchanged to both low-level setup calls; this class never assigns it.
        /// </summary>
        public string m_rotation;

        /// <summary>
        /// Null is stored as empty, so both share one cache entry. The path is WaveformDirectory
        /// followed directly by the spec. If reading the file throws, nothing is cached.
        /// </summary>
        private WfgWaveform LoadWaveformFile(string waveformFileSpec)
        {
            if (null == waveformFileSpec) waveformFileSpec = string.Empty;
            if (!m_waveformDict.ContainsKey(waveformFileSpec))
            {
                string filePath = Program.WaveformDirectory + waveformFileSpec;
                m_waveformDict[waveformFileSpec] = new WfgWaveform(filePath);
            }
            return m_waveformDict[waveformFileSpec];
        }

        /// <summary>
        /// Copies values and angles into plain arrays, sends waveforms for changed profiles and
        /// logs the temperature. It then runs either the full setup or the lighter update and
        /// stores the result code. The finally block clears m_thread and m_starting on every exit,
        /// including a return or an exception.
        /// </summary>
        private void StartupThreadFunction()
        {
            try
            {
                m_starting = true;
                int phaseCount = 3;
                float[] voltageValue = new float[phaseCount];
                float[] voltageAngle = new float[phaseCount];
                float[] currentValue = new float[phaseCount];
                float[] currentAngle = new float[phaseCount];
                bool isFourSeries = LowLevel.DataDll.TORDENIA_IsFourSeries();
                bool has_voltage = LowLevel.DataDll.TORDENIA_WfgHasVoltage();

                // Each current value goes through GetValueInRange with bounds 0 and the generator
                // maximum from DataAcquisition. Voltage values are copied as configured.
                float maxCurrent = (float)DataAcquisition.GetWfgMaxAmps(false);
                bool generatesVoltage = false;

                for (int phase = 0; phase < phaseCount; ++phase)
                {
                    // When the low-level call reports no voltage, the voltage arrays stay all zero
                    // and generatesVoltage stays false, whatever VoltagePhases hold.
                    if (has_voltage)
                    {
                        voltageValue[phase] = VoltagePhases[phase].Value;
                        voltageAngle[phase] = VoltagePhases[phase].Angle;
                        if (0 < voltageValue[phase])
                        {
                            generatesVoltage = true;
                        }
                    }
                    currentValue[phase] = Utility.Calculation.GetValueInRange(CurrentPhases[phase].Value, 0, maxCurrent);
                    currentAngle[phase] = CurrentPhases[phase].Angle;
                }
                for (int phase = 0; phase < phaseCount; ++phase)
                {
                    // A voltage waveform is sent only when the voltage profile changed. A current
                    // waveform is sent when either profile changed.
                    if (0 < VoltagePhases[phase].Value && m_changeVoltageProfile)
                    {
                        if (has_voltage)
                        {
                            VoltagePhases[phase].ApplyWaveform();
                        }
                    }
                    // Starting with 550/551 and CTS1, the current channels share the same source, so we only need to send one
                    if (0 == phase || !isFourSeries)
                    {
                        // Example: with IsFourSeries true and all three currents set, only
                        // CurrentPhases[0] gets ApplyWaveform. If phase 0's Value is 0, no current
                        // waveform is sent at all.
                        if (0 < CurrentPhases[phase].Value)
                        {
                            if (m_changeVoltageProfile || m_changeCurrentProfile)
                            {
                                CurrentPhases[phase].ApplyWaveform();
                            }
                        }
                    }
                }
                double temp;
                // The temperature is only logged; it does not affect the setup below.
                LowLevel.DataDll.TORDENIA_I2CTemperatureSensorGetTemperature(out temp);
                Program.ExecutionLog(string.Format("WfgConfig.StartupThreadFunction : {0:F1}degF", temp));
                // A changed profile calls the full SetupWfg. Otherwise UpdateWfg sends only
                // values, angles, stabilization time and rotation, with no warmup, frequency or
                // voltage flag.
                if (m_changeVoltageProfile || m_changeCurrentProfile)
                {
                    int warmup = 0;
                    // Warmup is sent only if some voltage phase is above zero or IsFourSeries is
                    // true; otherwise 0 goes out. The voltage argument is 1 only when voltage
                    // hardware exists and some voltage phase is above zero.
                    if (generatesVoltage || isFourSeries)
                    {
                        warmup = MeterWarmupSeconds;
                    }
                    LowLevel.DataDll.TORDENIA_SetupWfg(
                        voltageValue
                        , voltageAngle
                        , currentValue
                        , currentAngle
                        , warmup
                        , has_voltage && generatesVoltage ? 1 : 0
                        , Frequency
                        , SystemStabilizationSeconds
                        , m_rotation
                        , Configuration.StabilizeWFGPhases
                        , m_usePrimary
                        , false
                        , Configuration.WfgTHDStabilizationThresholdInPercent);
                    // The result is read right after the call, so it belongs to this run.
                    m_startupErrorCode = LowLevel.DataDll.TORDENIA_WFGGetLastResult();
                }
                else
                {
                    LowLevel.DataDll.TORDENIA_UpdateWfg(
                        voltageValue
                        , voltageAngle
                        , currentValue
                        , currentAngle
                        , SystemStabilizationSeconds
                        , m_rotation
                        , Configuration.StabilizeWFGPhases);
                    m_startupErrorCode = LowLevel.DataDll.TORDENIA_WFGGetLastResult();
                }
                // Only a nonzero result is logged, as eight hex digits; the return still passes
                // through the finally block.
                if (WFG_BIT_NO_ERROR != m_startupErrorCode)
                {
                    Program.ExecutionLog(string.Format("WfgConfig.StartupThreadFunction END (ERROR:{0:X8})", m_startupErrorCode));
                    return;
                }
            }
            finally
            {
                m_thread = null;
                m_starting = false;
            }
        }

        private bool m_usePrimary = false;
    }

}
