/*
 * Declares the managed entry points into one native library, with no managed logic of its own:
 * each member is an extern P/Invoke, so a call goes straight into native code and the marshalling
 * attributes decide how values cross. The calls cover logging, device identity and capability
 * queries, power-supply readings, waveform-generator control, starting and stopping acquisition
 * and tests, measurement readback, harmonic and trend data, and configuration setters. Nothing is
 * cached here; any state that links one call to a later one is held by the native library. Several
 * fill calls take caller-allocated arrays or StringBuilders with no length argument. Those buffers
 * must be sized before the call, and some of the fill calls have matching count calls to size them
 * from.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Resources;
using System.Windows.Forms;
using Ui;
using System.Security.Cryptography;

namespace Product.LowLevel {
  /// <summary>
  /// The library is loaded, and each export looked up, on the first call to that member rather than
  /// at startup. A missing library therefore surfaces as DllNotFoundException, and a mismatched
  /// export name as EntryPointNotFoundException, only when that member is first called.
  /// </summary>
  public static class DataDll {
    /// <summary>
    /// Every DllImport in this class names this constant, so changing it rebinds all of the imports
    /// at once. The runtime resolves the name through its normal library search.
    /// </summary>
    private const string DATA_DLL = "RenderTest.dll";

    /// <summary>
    /// Message sent through Renderer.Message when a graph viewport closes, so the renderer drops
    /// its instance for that window (WM_DESTROY).
    /// </summary>
    public const int TORDENIA_FormViewportClosed = 0x0002;

    #region Logging Utilities
    /// <summary>
    /// This takes no arguments and returns nothing, so the managed side receives no signal if
    /// logger setup fails.
    /// </summary>
    [DllImport(DATA_DLL)]
    public static extern void TORDENIA_InitLogger();

    /// <summary>
    /// There is no CharSet, so msg is marshalled with the default ANSI setting: a null-terminated
    /// single-byte copy that is valid only for the duration of the call.
    /// </summary>
    [DllImport(DATA_DLL)]
    public static extern void TORDENIA_debug_log(string msg);
		#endregion

    /// <summary>
    /// A bool with no MarshalAs is marshalled by default as a 4-byte Win32 BOOL, where any nonzero
    /// value reads as true. This holds for every bool return, parameter and out parameter in this
    /// class.
    /// </summary>
    [DllImport(DATA_DLL)]
    public static extern bool TORDENIA_Init();

    /// <summary>
    /// CharSet.Unicode and LPWStr make this a UTF-16 buffer. Set the StringBuilder's capacity
    /// before the call, because the native side gets no length and writes in place.
    /// </summary>
    [DllImport(DATA_DLL, CharSet = CharSet.Unicode)]
    public static extern void TORDENIA_GetAnalyzerSerialNumber( [MarshalAs( UnmanagedType.LPWStr )] StringBuilder serialNo );

    /// <summary>
    /// Both strings go across as ANSI copies, because this import does not set CharSet.
    /// </summary>
    [DllImport(DATA_DLL)]
    public static extern void TORDENIA_SetVersionInfo( string programVersion, string databaseVersion );

    /// <summary>
    /// The result is an int rather than a bool, so the native value reaches the caller unchanged
    /// and the caller decides how to read it. Both strings are marshalled as ANSI.
    /// </summary>
    [DllImport(DATA_DLL)]
		public static extern int TORDENIA_HasZifMeterForm( string meterForm, string servicetypefilename );

    /// <summary>
    /// Each date part is written through its own int pointer, and the bool result comes back
    /// alongside them.
    /// </summary>
    [DllImport(DATA_DLL)]
    public static extern bool TORDENIA_LastCalibrationDate( out int year, out int month, out int day );

    /// <summary>
    /// The int array is blittable, so it is pinned and passed as a pointer with no length. Native
    /// writes land directly in it, and it must be at least as long as what the native side writes.
    /// </summary>
    [DllImport(DATA_DLL)]
    public static extern void TORDENIA_GetPulseInputValues(int[] values);

    [DllImport(DATA_DLL)]
    public static extern void TORDENIA_SetIntervalTimeBase(int value);

    [DllImport(DATA_DLL)]
    public static extern bool TORDENIA_IsNeutrals();

    [DllImport(DATA_DLL)]
    public static extern int TORDENIA_GetNumOfGraphs();

    /// <summary>
    /// shift is a 16-bit short. Widening it to int would change the argument layout and stop it
    /// matching the export.
    /// </summary>
    [DllImport(DATA_DLL)]
    public static extern int TORDENIA_GetFPGAVal(int reg, short shift);

    /// <summary>
    /// pin is marshalled as an unsigned 32-bit value.
    /// </summary>
    [DllImport(DATA_DLL)]
    public static extern int TORDENIA_GetGPIOVal(uint pin);

    /// <summary>
    /// The result is a plain int code. TORDENIA_WFGGetLastResult further down returns a uint
    /// instead.
    /// </summary>
    [DllImport(DATA_DLL)]
    public static extern int TORDENIA_WFGGetLastError();

    [DllImport(DATA_DLL)]
    public static extern int TORDENIA_GetBatteryPercentValue();

    /// <summary>
    /// The three outputs come back in one call. Both bools use the 4-byte BOOL form through
    /// pointers, and percent is an int, unlike TORDENIA_GetBatteryPercentValue, which returns its
    /// value directly.
    /// </summary>
    [DllImport(DATA_DLL)]
    public static extern void TORDENIA_PIC16ChargingAndFaultAndBatteryPercent(out bool charging, out bool fault, out int percent);

#region Power Supply Utilities
    /// <summary>
    /// Each voltage reading in this group writes one double through a pointer and returns void, so
    /// none of them reports a failed read to the caller.
    /// </summary>
    [DllImport(DATA_DLL)]
    public static extern void TORDENIA_GetMainVoltage(out double val);
    
    [DllImport(DATA_DLL)]
    public static extern void TORDENIA_GetBatteryVoltage(out double val);
    
    [DllImport(DATA_DLL)]
    public static extern void TORDENIA_Get13Voltage(out double val);

    [DllImport(DATA_DLL)]
    public static extern void TORDENIA_Get3Point3Voltage(out double val);
    
    [DllImport(DATA_DLL)]
    public static extern void TORDENIA_Get5Voltage(out double val);

    [DllImport(DATA_DLL)]
    public static extern void TORDENIA_VREFVoltage(out double val);

    /// <summary>
    /// The temperature is delivered as a double through an out pointer, like the voltage readings
    /// above it.
    /// </summary>
    [DllImport(DATA_DLL)]
    public static extern void TORDENIA_I2CTemperatureSensorGetTemperature(out double val);
#endregion

#region WFG Functions
    /// <summary>
    /// The stop and restart calls take no arguments, so they act on whatever generator state the
    /// native library holds.
    /// </summary>
    [DllImport( DATA_DLL )]
    public static extern void TORDENIA_WFGStopCurrents();
    [DllImport( DATA_DLL )]
    public static extern void TORDENIA_WFGRestartCurrents();

    /// <summary>
    /// Like the stop and restart calls, this takes nothing and returns nothing.
    /// </summary>
    [DllImport( DATA_DLL )]
    public static extern void TORDENIA_WFGTemporarilyOpenCurrents();

    /// <summary>
    /// This import has no CharSet, but the explicit LPWStr makes the version buffer UTF-16 anyway.
    /// The capacity must be set before the call.
    /// </summary>
    [DllImport( DATA_DLL )]
    public static extern bool TORDENIA_WFGGetVersion( [MarshalAs( UnmanagedType.LPWStr )]StringBuilder version );

    /// <summary>
    /// Like the version call above, this returns a bool and fills a UTF-16 buffer whose capacity
    /// the caller sets.
    /// </summary>
    [DllImport( DATA_DLL )]
    public static extern bool TORDENIA_WFGGetVSWVersion( [MarshalAs( UnmanagedType.LPWStr )]StringBuilder vswVersion );
#endregion

    /// <summary>
    /// This export has no TORDENIA_ prefix, and the managed name must match it exactly, because no
    /// EntryPoint is given. isCT is passed as a 4-byte BOOL.
    /// </summary>
    [DllImport(DATA_DLL)]
    public static extern void SetupGainRangeForBurdenMeasurement(bool isCT);

    /// <summary>
    /// prefix and channel are marshalled as ANSI strings, and the colour comes back as a plain int.
    /// </summary>
    [DllImport(DATA_DLL)]
    public static extern int TORDENIA_GetColorForActiveMeasurement(string prefix, string channel);

    /// <summary>
    /// This StringBuilder has no MarshalAs and the import has no CharSet, so it uses the default
    /// ANSI setting: the native side fills a single-byte buffer that is converted back on return.
    /// </summary>
    [DllImport(DATA_DLL)]
    public static extern void TORDENIA_GetFPGARevisionStr(StringBuilder fpgastr);

    /// <summary>
    /// All six buffers are ANSI and are filled in place with no length argument. Give each one
    /// enough capacity before the call.
    /// </summary>
    [DllImport(DATA_DLL)]
    public static extern void TORDENIA_GetSoftwareVersions(StringBuilder dbver, StringBuilder bspver,
		StringBuilder pmapiver, StringBuilder renderttestver, StringBuilder pmglobaldataver, StringBuilder wfgver);

    /// <summary>
    /// options is pinned and filled in place, and num reports how many entries were written. The
    /// array has to be allocated large enough beforehand, since its length is not passed.
    /// </summary>
    [DllImport(DATA_DLL)]
    public static extern void TORDENIA_GetInstalledOptions( out int num, int[] options );

    /// <summary>
    /// index picks the entry, and name and date are UTF-16 buffers filled in place. The int result
    /// is passed back as-is.
    /// </summary>
    [DllImport(DATA_DLL)]
    public static extern int TORDENIA_GetDCOAtIndex(
			int index, [MarshalAs(UnmanagedType.LPWStr)]StringBuilder name, [MarshalAs(UnmanagedType.LPWStr)]StringBuilder date );

    /// <summary>
    /// Same shape as the previous call, with a single UTF-16 date buffer.
    /// </summary>
    [DllImport(DATA_DLL)]
    public static extern int TORDENIA_GetCalibrationDateAtIndex(int index, [MarshalAs(UnmanagedType.LPWStr)]StringBuilder date );

    /// <summary>
    /// This returns 21 values through out pointers: six per phase for A, B and C, then three system
    /// values. The power factors are double while all the other outputs are float, so each type and
    /// position must mirror the export exactly.
    /// </summary>
    [DllImport(DATA_DLL)]
    public static extern void TORDENIA_GetVectorData(
      out float Va, out float ThetaVa, out float Ia, out float ThetaIa, out double PFa, out float ThetaPFa, 
      out float Vb, out float ThetaVb, out float Ib, out float ThetaIb, out double PFb, out float ThetaPFb, 
      out float Vc, out float ThetaVc, out float Ic, out float ThetaIc, out double PFc, out float ThetaPFc,
      out float VSys, out float ISys, out double PFSys, int numgraphs, bool enablePtRatio, bool enableCtRatio, int mode);

    /// <summary>
    /// Twelve float outputs, four per phase, with no power-factor outputs. numgraphs and
    /// powerFactorValue are ordinary int inputs placed after the outputs.
    /// </summary>
    [DllImport(DATA_DLL)]
    public static extern void TORDENIA_GetReferenceVectorData(
      out float Va, out float ThetaVa, out float Ia, out float ThetaIa,
      out float Vb, out float ThetaVb, out float Ib, out float ThetaIb,
      out float Vc, out float ThetaVc, out float Ic, out float ThetaIc, int numgraphs, int powerFactorValue);

    /// <summary>
    /// Twenty-three UTF-16 buffers are filled in one call. Each one needs enough capacity set
    /// beforehand, because no lengths travel with them. Their order must match the export, since
    /// the parameters are positional.
    /// </summary>
    [DllImport(DATA_DLL)]
    public static extern void TORDENIA_GetSystemConfigurationStrings(
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder sysSerNo, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder SysModel, // line 1
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder WFASerNo, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder WFARev, // line 2
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder FourPortSerNo, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder FourPortRev, // line 3
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder CMUXSerNo, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder CMUXRev, // line 4
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder WFGSerNo, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder WFGRev, // line 5
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder VSMSerNo, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder VSMRev, // line 6
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder PowerSupplyModel, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder PowerSupplySerNo, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder PowerSupplyRev, // line 7
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder LCDModel, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder LCDSerNo, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder LCDRev, // line 8
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder InverterModel, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder InverterSerNo, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder InverterRev, // line 9
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder MfgDate, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder CalDate); // line 10

    /// <summary>
    /// This and the following model and capability queries take no arguments, and each returns a
    /// 4-byte BOOL.
    /// </summary>
    [DllImport(DATA_DLL)]
    public static extern bool TORDENIA_IsSmallScreen();

    [DllImport(DATA_DLL)]
    public static extern bool TORDENIA_IsFourSeries();

    [DllImport(DATA_DLL)]
    public static extern bool TORDENIA_Is3301();

    [DllImport(DATA_DLL)]
    public static extern bool TORDENIA_Is3302();

    [DllImport(DATA_DLL)]
    public static extern bool TORDENIA_IsThreeSeries();

    [DllImport(DATA_DLL)]
    public static extern bool TORDENIA_Is4004Series();

    [DllImport(DATA_DLL)]
    public static extern bool TORDENIA_IsOriginalPowerMaster();

    [DllImport(DATA_DLL)]
    public static extern bool TORDENIA_IsEightSeries();

    [DllImport(DATA_DLL)]
    public static extern bool TORDENIA_HasMTA15ZConnected();

    /// <summary>
    /// siteId and customerName are marshalled as ANSI strings.
    /// </summary>
    [DllImport(DATA_DLL)]
    public static extern void TORDENIA_SetSiteInfo( string siteId, string customerName );

    /// <summary>
    /// The revision text is written into a UTF-16 buffer whose capacity the caller sets.
    /// </summary>
    [DllImport(DATA_DLL)]
    public static extern void TORDENIA_GetCMUXRevision( [MarshalAs( UnmanagedType.LPWStr )]StringBuilder revision );

    /// <summary>
    /// Binds to the export TORDENIA_ADS1217SetMode. The managed name differs only in case, but the
    /// export name must stay as given.
    /// </summary>
    [DllImport(DATA_DLL, EntryPoint="TORDENIA_ADS1217SetMode")]
    public static extern void TORDENIA_Ads1217SetMode( bool readAll );

    /// <summary>
    /// Binds to TORDENIA_ADS1217Select. mask is passed as an unsigned 32-bit value.
    /// </summary>
    [DllImport(DATA_DLL, EntryPoint="TORDENIA_ADS1217Select")]
    public static extern void TORDENIA_ADS1217Select( UInt32 mask );

    /// <summary>
    /// Like the other capability queries, this takes no arguments and returns a 4-byte BOOL.
    /// </summary>
    [DllImport(DATA_DLL)]
    public static extern bool TORDENIA_HasDcMeasurement();

    /// <summary>
    /// Six UTF-16 designator buffers are filled in place, in the order va, vb, vc, ia, ib, ic.
    /// </summary>
    [DllImport( DATA_DLL )]
    public static extern void TORDENIA_GetVectorLabels(
			[MarshalAs( UnmanagedType.LPWStr )]StringBuilder vaDesignator, [MarshalAs( UnmanagedType.LPWStr )]StringBuilder vbDesignator, [MarshalAs( UnmanagedType.LPWStr )]StringBuilder vcDesignator,
			[MarshalAs( UnmanagedType.LPWStr )]StringBuilder iaDesignator, [MarshalAs( UnmanagedType.LPWStr )]StringBuilder ibDesignator, [MarshalAs( UnmanagedType.LPWStr )]StringBuilder icDesignator );

    /// <summary>
    /// Sixty doubles come back through out pointers, fifteen each for phase A, phase B, phase C and
    /// the system, in the same per-group order. The four inputs follow, and the DataMode enum is
    /// passed as its underlying integer type.
    /// </summary>
    [DllImport(DATA_DLL)]
    public static extern void TORDENIA_GetMultimeterData(
      out double Va, out double ThetaVa, out double Ia, out double ThetaIa, out double PFa, out double ThetaPFa, out double VFunda, out double IFunda, 
      out double Watta, out double VAa, out double VARa, out double THDVa ,out double THDIa ,out double THDPWRa ,out double freqa, 
      out double Vb, out double ThetaVb, out double Ib, out double ThetaIb, out double PFb, out double ThetaPFb, out double VFundb, out double IFundb, 
      out double Wattb, out double VAb, out double VARb, out double THDVb ,out double THDIb ,out double THDPWRb ,out double freqb,
      out double Vc, out double ThetaVc, out double Ic, out double ThetaIc, out double PFc, out double ThetaPFc, out double VFundc, out double IFundc, 
      out double Wattc, out double VAc, out double VARc, out double THDVc ,out double THDIc ,out double THDPWRc ,out double freqc,
      out double Vsys, out double ThetaVsys, out double Isys, out double ThetaIsys, out double PFsys, out double ThetaPFsys, out double VFundsys, out double IFundsys,
      out double Wattsys, out double VAsys, out double VARsys, out double THDVsys ,out double THDIsys ,out double THDPWRsys ,out double freqsys,
      int numgraphs, GraphConst.DataMode dataMode, bool enablePTRatios, bool enableCTRatios
      );

    /// <summary>
    /// This is one more argument-free capability query returning a 4-byte BOOL.
    /// </summary>
    [DllImport( DATA_DLL )]
    public static extern bool TORDENIA_CanDoLoadBoxTransducerTesting();

    [DllImport( DATA_DLL )]
    public static extern bool TORDENIA_HasDataTrending();

    /// <summary>
    /// Power-on returns an int result, while power-off further down returns nothing, so only
    /// switching on can report a problem to the caller.
    /// </summary>
    [DllImport( DATA_DLL )]
    public static extern int TORDENIA_DataAcquisitionPowerOn();

    [DllImport( DATA_DLL )]
    public static extern void TORDENIA_DataAcquisitionPowerOff();

    /// <summary>
    /// This reports the auxiliary power state as a 4-byte BOOL.
    /// </summary>
    [DllImport( DATA_DLL )]
    public static extern bool TORDENIA_AuxPowerIsOn();

    /// <summary>
    /// The 60 Hz and 50 Hz calibration checks are separate exports, so both may be queried.
    /// </summary>
    [DllImport( DATA_DLL )]
    public static extern bool TORDENIA_Has60HzCalibration();

    [DllImport( DATA_DLL )]
    public static extern bool TORDENIA_Has50HzCalibration();

    /// <summary>
    /// maxHarmonics is a 32-bit int, and minThresholdRatio is a 4-byte float.
    /// </summary>
    [DllImport( DATA_DLL )]
    public static extern void TORDENIA_SetHarmonicDataLimits( int maxHarmonics, float minThresholdRatio );

    /// <summary>
    /// An array of enums is blittable, so it is pinned and passed as a pointer to the underlying
    /// integer values with no length. The array must therefore have the element count the native
    /// side reads.
    /// </summary>
    [DllImport( DATA_DLL )]
    public static extern void TORDENIA_SetPulseOutputMode( TestConst.EnergyTestMode[] mode );

    /// <summary>
    /// This passes a pinned pointer to enum values in the same way as the pulse-output mode call,
    /// again with no length.
    /// </summary>
    [DllImport( DATA_DLL )]
    public static extern void TORDENIA_SetPhaseOutputTypes( TestConst.PhaseValues[] phases );

    /// <summary>
    /// The value goes over as a plain 32-bit int.
    /// </summary>
    [DllImport( DATA_DLL )]
    public static extern void TORDENIA_SetSystemCalculation( int value );

    /// <summary>
    /// The UInt16 array is passed as a pointer to 16-bit values, and [In] means nothing is copied
    /// back. The int result is returned unchanged.
    /// </summary>
    [DllImport( DATA_DLL )]
    public static extern int TORDENIA_SetCalculationConstant( [In] UInt16[] value );

    /// <summary>
    /// All three strings are UTF-16, set both by CharSet.Unicode and by the explicit LPWStr.
    /// </summary>
    [DllImport( DATA_DLL, CharSet = CharSet.Unicode )]
    public static extern void TORDENIA_SetServiceType( [MarshalAs( UnmanagedType.LPWStr )] string description,
			[MarshalAs( UnmanagedType.LPWStr )] string meterForm, [MarshalAs( UnmanagedType.LPWStr )] string fileName );

    /// <summary>
    /// This is the setter counterpart of TORDENIA_GetWiringDiagram below. fileSpec goes across as
    /// UTF-16.
    /// </summary>
    [DllImport( DATA_DLL, CharSet = CharSet.Unicode )]
    public static extern void TORDENIA_SetWiringDiagram( [MarshalAs( UnmanagedType.LPWStr )]string fileSpec );

    /// <summary>
    /// The file spec comes back into a UTF-16 buffer whose capacity the caller must set, since no
    /// length is passed.
    /// </summary>
    [DllImport( DATA_DLL, CharSet = CharSet.Unicode )]
    public static extern void TORDENIA_GetWiringDiagram( [MarshalAs( UnmanagedType.LPWStr )]StringBuilder fileSpecBuilder );

    /// <summary>
    /// Both start-position queries return plain ints, and the Unicode CharSet has no strings to act
    /// on here.
    /// </summary>
    [DllImport( DATA_DLL, CharSet = CharSet.Unicode )]
    public static extern int TORDENIA_GetTDStartWholePoint();

    [DllImport( DATA_DLL, CharSet = CharSet.Unicode )]
    public static extern int TORDENIA_GetDRTStartIndex();

    /// <summary>
    /// points is pinned and filled for channel ch, with no length, so it must be large enough for
    /// what the native side writes.
    /// </summary>
    [DllImport( DATA_DLL, CharSet = CharSet.Unicode )]
    public static extern void TORDENIA_PowerMasterGlobalDataGetADBChannel( Int32 ch, Int32[] points );

    /// <summary>
    /// With CharSet.Unicode, the three-element char array travels as 2-byte chars and is copied
    /// both ways because of [In, Out]. maxRms is written as a float, and name comes back into a
    /// UTF-16 buffer.
    /// </summary>
    [DllImport( DATA_DLL, CharSet = CharSet.Unicode )]
    public static extern bool TORDENIA_DetectProbe( int channel, [In, Out, MarshalAs( UnmanagedType.LPArray, SizeConst = 3 )] char[] vi, out float maxRms, [MarshalAs( UnmanagedType.LPWStr )][Out]StringBuilder name );

    /// <summary>
    /// Each byte array is marshalled as a fixed count of 3 one-byte elements, so it must hold at
    /// least 3 entries. labels goes across as UTF-16.
    /// </summary>
    [DllImport( DATA_DLL, CharSet = CharSet.Unicode )]
    public static extern void TORDENIA_SetAdbConfiguration(
			[MarshalAs( UnmanagedType.LPArray, ArraySubType = UnmanagedType.I1, SizeConst = 3 )][In] byte[] basCh,
			[MarshalAs( UnmanagedType.LPArray, ArraySubType = UnmanagedType.I1, SizeConst = 3 )][In] byte[] refCh,
			[MarshalAs( UnmanagedType.LPWStr )] string labels );

    /// <summary>
    /// This mirrors the setter above: both channel arrays are 3 bytes, copied in and back. The
    /// labels buffer is filled in place and needs its capacity set first.
    /// </summary>
    [DllImport( DATA_DLL, CharSet = CharSet.Unicode )]
    public static extern void TORDENIA_GetAdbConfiguration(
			[In, Out, MarshalAs( UnmanagedType.LPArray, ArraySubType = UnmanagedType.I1, SizeConst = 3 )] byte[] basCh,
			[In, Out, MarshalAs( UnmanagedType.LPArray, ArraySubType = UnmanagedType.I1, SizeConst = 3 )] byte[] refCh,
			[MarshalAs( UnmanagedType.LPWStr )][Out]StringBuilder labels );

    /// <summary>
    /// chcorr is written as a double and phcorr as a float. Keep these widths as declared so each
    /// value lands in the right slot.
    /// </summary>
    [DllImport( DATA_DLL, CharSet = CharSet.Unicode )]
    public static extern void TORDENIA_GetFullCorrctions( int maxPowerPairVoltage, int voltGraphScale, out double chcorr, out float phcorr );

    /// <summary>
    /// intervalMilliseconds and count are both plain ints, and there is no result to check.
    /// </summary>
    [DllImport( DATA_DLL )]
    public static extern void TORDENIA_TriggerMeterPulse( int intervalMilliseconds, int count );

    /// <summary>
    /// voltage and current come back as doubles through pointers, and useConverter goes in as a
    /// 4-byte BOOL.
    /// </summary>
    [DllImport( DATA_DLL )]
    public static extern void TORDENIA_GetAuxVoltageAndCurrent( out double voltage, out double current, bool useConverter );

    /// <summary>
    /// The count returns as a plain int.
    /// </summary>
    [DllImport( DATA_DLL )]
    public static extern int TORDENIA_GetMaxPowerPairEntries();

    /// <summary>
    /// Seven parallel arrays, two of bytes and five of floats, are pinned and passed without
    /// lengths. count tells the native side how many entries to read, so every array must hold at
    /// least count elements.
    /// </summary>
    [DllImport( DATA_DLL, CharSet = CharSet.Unicode )]
    public static extern void TORDENIA_SetPowerPairConfiguration(
      [In] byte[] vCh, [In] byte[] iCh, [In] float[] mul, [In] float[] vVal, [In] float[] vAng, [In] float[] iVal, [In] float[] iAng, int count,
			[MarshalAs( UnmanagedType.LPWStr )] string label, int pairId );

    /// <summary>
    /// count is passed by reference, so the value set by the caller goes in and the native value is
    /// read back. The seven [In, Out] arrays must be allocated large enough beforehand, and label
    /// and pairId come back as well.
    /// </summary>
    [DllImport( DATA_DLL, CharSet = CharSet.Unicode )]
    public static extern void TORDENIA_GetPowerPairConfiguration(
      [In, Out]byte[] vCh, [In, Out]byte[] iCh, [In, Out]float[] mul, [In, Out]float[] vVal, [In, Out]float[] vAng, [In, Out]float[] iVal, [In, Out]float[] iAng, ref int count,
			[MarshalAs( UnmanagedType.LPWStr )][Out]StringBuilder label, out int pairId );

    /// <summary>
    /// The channel arrays are byte arrays, and count says how many entries of each the native side
    /// reads.
    /// </summary>
    [DllImport( DATA_DLL, CharSet = CharSet.Unicode )]
    public static extern void TORDENIA_SetDisplayPairConfiguration(
      [In] byte[] vCh, [In] byte[] iCh, int count, [MarshalAs( UnmanagedType.LPWStr )] string label, int pairId );

    /// <summary>
    /// Unlike the display-pair setter, the channel arrays here are int arrays, so each entry is 32
    /// bits wide. count is passed by reference in both directions.
    /// </summary>
    [DllImport( DATA_DLL, CharSet = CharSet.Unicode )]
    public static extern void TORDENIA_GetDisplayPairConfiguration(
      [In, Out]int[] vCh, [In, Out]int[] iCh, ref int count, [MarshalAs( UnmanagedType.LPWStr )][Out]StringBuilder label, out int pairId );

    /// <summary>
    /// The float list is pinned and passed as a pointer with no length, so its size must match what
    /// the native side reads.
    /// </summary>
    [DllImport( DATA_DLL )]
    public static extern void TORDENIA_SetCtRatios( [In] float[] ratioList );

    /// <summary>
    /// This is the PT counterpart of the CT ratio call, with the same pointer-only array passing.
    /// </summary>
    [DllImport( DATA_DLL )]
    public static extern void TORDENIA_SetPtRatios( [In] float[] ratioList );

    /// <summary>
    /// All six display-type strings go across as UTF-16. The bool result reports the native
    /// outcome.
    /// </summary>
    [DllImport( DATA_DLL, CharSet = CharSet.Unicode )]
    public static extern bool TORDENIA_SetMeasurementDisplayTypes(
			[MarshalAs( UnmanagedType.LPWStr )] string activePower,
			[MarshalAs( UnmanagedType.LPWStr )] string reactivePower,
			[MarshalAs( UnmanagedType.LPWStr )] string apparentPower,
			[MarshalAs( UnmanagedType.LPWStr )] string powerFactor,
			[MarshalAs( UnmanagedType.LPWStr )] string voltage,
			[MarshalAs( UnmanagedType.LPWStr )] string current);

    /// <summary>
    /// The ints and bools are positional, so their order must match the export. Each bool is a
    /// 4-byte BOOL.
    /// </summary>
    [DllImport( DATA_DLL )]
    public static extern void TORDENIA_SetMeterTestConfiguration( int testRevs, int testSeconds, bool doDemandTest,
      int unused, bool syncToClock, int intervals );

    /// <summary>
    /// fname and testmode are marshalled as ANSI strings, and pulseConst as a 4-byte float.
    /// </summary>
    [DllImport( DATA_DLL )]
    public static extern void TORDENIA_WriteCalibrationCheckData( string fname, int testnum, string testmode, float pulseConst, int testtime);

    /// <summary>
    /// time is an ANSI StringBuilder, because there is no CharSet or MarshalAs. The eight double
    /// arrays are pinned and filled with no lengths. meterPulseCount is written as a float.
    /// </summary>
    [DllImport( DATA_DLL )]
    public static extern bool TORDENIA_GetDemandDataPoints( int index, StringBuilder time, double[] voltage, double[] current,
      double[] vphase, double[] iphase, double[] p, double[] s, double[] q, double[] f, out float meterPulseCount );

    /// <summary>
    /// Six channel indexes come back as ints, but isNeutrals is a single byte rather than a 4-byte
    /// BOOL.
    /// </summary>
    [DllImport( DATA_DLL )]
    public static extern void TORDENIA_GetPowerPairsIndexes(
			out int l_vaindex, out int l_iaindex, out int l_vbindex, out int l_ibindex, out int l_vcindex, out int l_icindex,
			out byte isNeutrals );

    // Find out what the clock position of ther vectors is. (0, 1, 2, 3, 4, or 5 o'clock)
    [DllImport( DATA_DLL )]
    public static extern int TORDENIA_VectorClockPosition();

    //
    // InterruptHandler functions
    //
    [DllImport( DATA_DLL )]
    public static extern void TORDENIA_SaveLowLevelData();

    /// <summary>
    /// Both flags are 4-byte BOOLs, and the bool result reports whether the start was accepted
    /// natively.
    /// </summary>
    [DllImport( DATA_DLL )]
    public static extern bool TORDENIA_StartNormalTest( bool recordWaveForms, bool useHardDisk );

    [DllImport( DATA_DLL )]
    public static extern bool TORDENIA_StartBurdenMeasurementTest();

    /// <summary>
    /// The flag goes in as a 32-bit int rather than a bool, so the caller passes a number.
    /// </summary>
    [DllImport( DATA_DLL )]
    public static extern bool TORDENIA_StartMeterTest( Int32 useInternalMeterPulsers );

    [DllImport( DATA_DLL )]
    public static extern bool TORDENIA_StartRadianCalibration();

    /// <summary>
    /// The duration goes in as a 32-bit int.
    /// </summary>
    [DllImport( DATA_DLL )]
    public static extern bool TORDENIA_StartNistCalibration( Int32 seconds);

    /// <summary>
    /// The mode is carried as a single byte, the same width the setter below takes, so a value read
    /// here can be passed straight back.
    /// </summary>
    [DllImport( DATA_DLL )]
    public static extern byte TORDENIA_GetAcquisitionMode();

    [DllImport( DATA_DLL )]
    public static extern void TORDENIA_SetAcquisitionMode( byte state );

    /// <summary>
    /// This stops acquisition with no arguments and no result. TORDENIA_IsAcquisitionOn below
    /// reports the state afterwards.
    /// </summary>
    [DllImport( DATA_DLL )]
    public static extern void TORDENIA_StopAcquisition();

    [DllImport( DATA_DLL )]
    public static extern bool TORDENIA_IsAcquisitionOn();

    /// <summary>
    /// Four double arrays are passed for the secondary and primary magnitudes and phases. The six
    /// ints and usingWFG come first and last, in the order the export expects.
    /// </summary>
    [DllImport( DATA_DLL )]
    public static extern bool TORDENIA_DoIntegratedTransformerTest( int phase, int secondaryChannel, int primaryChannel, int maxBurden, int numOfDivWraps, int numOfMulWraps,
			[MarshalAs( UnmanagedType.LPArray, ArraySubType = UnmanagedType.R8, SizeParamIndex = 9 )] double[] srms, [MarshalAs( UnmanagedType.LPArray, ArraySubType = UnmanagedType.R8, SizeParamIndex = 9 )] double[] sphase,
			[MarshalAs( UnmanagedType.LPArray, ArraySubType = UnmanagedType.R8, SizeParamIndex = 9 )] double[] prms, [MarshalAs( UnmanagedType.LPArray, ArraySubType = UnmanagedType.R8, SizeParamIndex = 9 )] double[] pphase,
      bool usingWFG);

    /// <summary>
    /// on is passed as a 4-byte BOOL, and the bool result comes back the same way.
    /// </summary>
    [DllImport( DATA_DLL )]
    public static extern bool TORDENIA_MonitorDataReady( bool on );

    /// <summary>
    /// Both flags are 4-byte BOOLs.
    /// </summary>
    [DllImport( DATA_DLL )]
    public static extern bool TORDENIA_MonitorMeterPulses( bool on, bool needExternalPulse );

    /// <summary>
    /// Each of the eight double arrays is marshalled as a fixed MAX_PHASES count, so each one must
    /// hold at least MAX_PHASES elements.
    /// </summary>
    [DllImport( DATA_DLL )]
    public static extern bool TORDENIA_GetTestPowerData(
			[MarshalAs( UnmanagedType.LPArray, ArraySubType = UnmanagedType.R8, SizeConst = TORDENIA_ApplicationLogic.MAX_PHASES )] [Out] double[] v,
			[MarshalAs( UnmanagedType.LPArray, ArraySubType = UnmanagedType.R8, SizeConst = TORDENIA_ApplicationLogic.MAX_PHASES )] [Out] double[] i,
			[MarshalAs( UnmanagedType.LPArray, ArraySubType = UnmanagedType.R8, SizeConst = TORDENIA_ApplicationLogic.MAX_PHASES )] [Out] double[] vphase,
			[MarshalAs( UnmanagedType.LPArray, ArraySubType = UnmanagedType.R8, SizeConst = TORDENIA_ApplicationLogic.MAX_PHASES )] [Out] double[] iphase,
			[MarshalAs( UnmanagedType.LPArray, ArraySubType = UnmanagedType.R8, SizeConst = TORDENIA_ApplicationLogic.MAX_PHASES )] [Out] double[] wh,
			[MarshalAs( UnmanagedType.LPArray, ArraySubType = UnmanagedType.R8, SizeConst = TORDENIA_ApplicationLogic.MAX_PHASES )] [Out] double[] vah,
			[MarshalAs( UnmanagedType.LPArray, ArraySubType = UnmanagedType.R8, SizeConst = TORDENIA_ApplicationLogic.MAX_PHASES )] [Out] double[] varh,
			[MarshalAs( UnmanagedType.LPArray, ArraySubType = UnmanagedType.R8, SizeConst = TORDENIA_ApplicationLogic.MAX_PHASES )] [Out] double[] pf );

    /// <summary>
    /// Three values come back through pointers: two int counts and a float duration.
    /// </summary>
    [DllImport(DATA_DLL)]
    public static extern bool TORDENIA_GetMeterPulses(out int meterPulsesCounted, out float seconds, out int externalPulsesCounted);

    /// <summary>
    /// qtyPerPulse is a double written through a pointer, alongside the bool result.
    /// </summary>
    [DllImport(DATA_DLL)]
    public static extern bool TORDENIA_GetMeterQtyPerPulse(out double qtyPerPulse);

    /// <summary>
    /// Both arrays are input-only with a fixed MAX_PHASES count, so each must have at least that
    /// many elements.
    /// </summary>
    [DllImport(DATA_DLL)]
    public static extern bool TORDENIA_TestForValidSignals(
			[MarshalAs( UnmanagedType.LPArray, ArraySubType = UnmanagedType.R8, SizeConst = TORDENIA_ApplicationLogic.MAX_PHASES ), In]double[] fdrms,
			[MarshalAs( UnmanagedType.LPArray, ArraySubType = UnmanagedType.R8, SizeConst = TORDENIA_ApplicationLogic.MAX_PHASES ), In]double[] phase );

    /// <summary>
    /// Each StringBuilder is filled by native code in place. Its Capacity must be large enough for
    /// the text written, since the native side is given no buffer length. Each double array is an
    /// output of MAX_PHASES elements. The arrays carry no [Out]: being blittable they are pinned,
    /// so the native writes land in them, and Mono refuses [Out] arrays in this signature.
    /// </summary>
    [DllImport( DATA_DLL, CharSet = CharSet.Unicode )]
    public static extern bool TORDENIA_GetBasicTestData(
					out double frequency,
					[MarshalAs( UnmanagedType.LPWStr )][Out]StringBuilder vDesignator_a, [MarshalAs( UnmanagedType.LPWStr )][Out]StringBuilder vDesignator_b, [MarshalAs( UnmanagedType.LPWStr )][Out]StringBuilder vDesignator_c,
					[MarshalAs( UnmanagedType.LPWStr )][Out]StringBuilder iDesignator_a, [MarshalAs( UnmanagedType.LPWStr )][Out]StringBuilder iDesignator_b, [MarshalAs( UnmanagedType.LPWStr )][Out]StringBuilder iDesignator_c,
					[MarshalAs( UnmanagedType.LPArray, ArraySubType = UnmanagedType.R8, SizeConst = TORDENIA_ApplicationLogic.MAX_PHASES )]double[] vRms,
					[MarshalAs( UnmanagedType.LPArray, ArraySubType = UnmanagedType.R8, SizeConst = TORDENIA_ApplicationLogic.MAX_PHASES )]double[] iRms,
					[MarshalAs( UnmanagedType.LPArray, ArraySubType = UnmanagedType.R8, SizeConst = TORDENIA_ApplicationLogic.MAX_PHASES )]double[] vPhase,
					[MarshalAs( UnmanagedType.LPArray, ArraySubType = UnmanagedType.R8, SizeConst = TORDENIA_ApplicationLogic.MAX_PHASES )]double[] iPhase,
					[MarshalAs( UnmanagedType.LPArray, ArraySubType = UnmanagedType.R8, SizeConst = TORDENIA_ApplicationLogic.MAX_PHASES )]double[] pf,
					[MarshalAs( UnmanagedType.LPArray, ArraySubType = UnmanagedType.R8, SizeConst = TORDENIA_ApplicationLogic.MAX_PHASES )]double[] watts,
					[MarshalAs( UnmanagedType.LPArray, ArraySubType = UnmanagedType.R8, SizeConst = TORDENIA_ApplicationLogic.MAX_PHASES )]double[] va,
					[MarshalAs( UnmanagedType.LPArray, ArraySubType = UnmanagedType.R8, SizeConst = TORDENIA_ApplicationLogic.MAX_PHASES )]double[] var,
					[MarshalAs( UnmanagedType.LPArray, ArraySubType = UnmanagedType.R8, SizeConst = TORDENIA_ApplicationLogic.MAX_PHASES )]double[] vThd,
					[MarshalAs( UnmanagedType.LPArray, ArraySubType = UnmanagedType.R8, SizeConst = TORDENIA_ApplicationLogic.MAX_PHASES )]double[] iThd,
					out double vSys, out double iSys,
					out double wattsSys,
					out double vaSys,
					out double varSys,
					[MarshalAs( UnmanagedType.LPWStr )][Out]StringBuilder vMode,
					[MarshalAs( UnmanagedType.LPWStr )][Out]StringBuilder iMode,
					[MarshalAs( UnmanagedType.LPWStr )][Out]StringBuilder wMode,
					[MarshalAs( UnmanagedType.LPWStr )][Out]StringBuilder vaMode,
					[MarshalAs( UnmanagedType.LPWStr )][Out]StringBuilder varMode,
					[MarshalAs( UnmanagedType.LPWStr )][Out]StringBuilder varSysMode,
					[MarshalAs( UnmanagedType.LPWStr )][Out]StringBuilder pfMode,
					GraphConst.DataMode dataMode );

    /// <summary>
    /// This has the same parameter order as TORDENIA_GetBasicTestData, but the designator and mode
    /// strings are sent as UTF-16 inputs. The ref doubles pass values in and read the native values
    /// back. Each double array is sent with a fixed count of MAX_PHASES.
    /// </summary>
    [DllImport( DATA_DLL, CharSet = CharSet.Unicode )]
    public static extern bool TORDENIA_SetBasicTestData(
				ref double frequency,
				[MarshalAs( UnmanagedType.LPWStr )]string vDesignator_a, [MarshalAs( UnmanagedType.LPWStr )]string vDesignator_b, [MarshalAs( UnmanagedType.LPWStr )]string vDesignator_c,
				[MarshalAs( UnmanagedType.LPWStr )]string iDesignator_a, [MarshalAs( UnmanagedType.LPWStr )]string iDesignator_b, [MarshalAs( UnmanagedType.LPWStr )]string iDesignator_c,
				[MarshalAs( UnmanagedType.LPArray, ArraySubType = UnmanagedType.R8, SizeConst = TORDENIA_ApplicationLogic.MAX_PHASES )]double[] vRms,
				[MarshalAs( UnmanagedType.LPArray, ArraySubType = UnmanagedType.R8, SizeConst = TORDENIA_ApplicationLogic.MAX_PHASES )]double[] iRms,
				[MarshalAs( UnmanagedType.LPArray, ArraySubType = UnmanagedType.R8, SizeConst = TORDENIA_ApplicationLogic.MAX_PHASES )]double[] vPhase,
				[MarshalAs( UnmanagedType.LPArray, ArraySubType = UnmanagedType.R8, SizeConst = TORDENIA_ApplicationLogic.MAX_PHASES )]double[] iPhase,
				[MarshalAs( UnmanagedType.LPArray, ArraySubType = UnmanagedType.R8, SizeConst = TORDENIA_ApplicationLogic.MAX_PHASES )]double[] pf,
				[MarshalAs( UnmanagedType.LPArray, ArraySubType = UnmanagedType.R8, SizeConst = TORDENIA_ApplicationLogic.MAX_PHASES )]double[] watts,
				[MarshalAs( UnmanagedType.LPArray, ArraySubType = UnmanagedType.R8, SizeConst = TORDENIA_ApplicationLogic.MAX_PHASES )]double[] va,
				[MarshalAs( UnmanagedType.LPArray, ArraySubType = UnmanagedType.R8, SizeConst = TORDENIA_ApplicationLogic.MAX_PHASES )]double[] var,
				[MarshalAs( UnmanagedType.LPArray, ArraySubType = UnmanagedType.R8, SizeConst = TORDENIA_ApplicationLogic.MAX_PHASES )]double[] vThd,
				[MarshalAs( UnmanagedType.LPArray, ArraySubType = UnmanagedType.R8, SizeConst = TORDENIA_ApplicationLogic.MAX_PHASES )]double[] iTnd,
				ref double vSys, ref double iSys,
				ref double wattsSys,
				ref double vaSys,
				ref double varSys,
				[MarshalAs( UnmanagedType.LPWStr )] string vMode,
				[MarshalAs( UnmanagedType.LPWStr )] string iMode,
				[MarshalAs( UnmanagedType.LPWStr )] string wMode,
				[MarshalAs( UnmanagedType.LPWStr )] string vaMode,
				[MarshalAs( UnmanagedType.LPWStr )] string varMode,
				[MarshalAs( UnmanagedType.LPWStr )] string varSysMode,
				[MarshalAs( UnmanagedType.LPWStr )] string pfMode,
				GraphConst.DataMode dataMode );

    /// <summary>
    /// The count returns as a 32-bit int.
    /// </summary>
    [DllImport( DATA_DLL )]
    public static extern Int32 TORDENIA_GetNumMeterTrendDataPoints();

    /// <summary>
    /// The three arrays receive trend points. Size them from TORDENIA_GetNumMeterTrendDataPoints before
    /// the call.
    /// </summary>
    [DllImport( DATA_DLL )]
    public static extern bool TORDENIA_GetMeterTrendDataPoints            ( Char curveChar, double[] phaseA, double[] phaseB, double[] phaseC);

    /// <summary>
    /// Both strings are UTF-16 because of the explicit LPWStr, even though the import sets no
    /// CharSet. The four Int32 values and pulseMode go across positionally.
    /// </summary>
    [DllImport( DATA_DLL )]
    public static extern void TORDENIA_DoDataTrending( [MarshalAs( UnmanagedType.LPWStr )]String destinationFileSpec, bool pulseMode, Int32 intervalLength, Int32 hours, Int32 minutes, Int32 seconds, [MarshalAs( UnmanagedType.LPWStr )]String selectorStatusString );

    // Create a data block for harmonic analysis of current and voltage data.
    [DllImport(DATA_DLL)]
    public static extern void TORDENIA_CreateHarmonicData(float[] vData, float[] cData, Int32 vindex, Int32 iindex, out Double vTHD, out Double iTHD, GraphConst.DataMode config, GraphConst.HarmonicsRepresentation harmonicsRepresentation);
    
    /// <summary>
    /// The seven arrays are pinned and written without lengths. numHarmonics reports how many
    /// entries were produced, and the two enum arguments pass as their underlying integers.
    /// </summary>
    [DllImport(DATA_DLL)]
    public static extern void TORDENIA_GetHarmonicDetailData(int[] indexes, float[] vaData, float[] vbData, float[] vcData, float[] iaData, float[] ibData, float[] icData, out int numHarmonics, 
                                                        GraphConst.DataMode config, GraphConst.HarmonicsRepresentation harmonicsRepresentation);

    /// <summary>
    /// This argument-free capability check returns a 4-byte BOOL.
    /// </summary>
    [DllImport(DATA_DLL)]
    public static extern bool TORDENIA_HasWfg();

    [DllImport(DATA_DLL)]
    public static extern bool TORDENIA_HasPtTesting();

    [DllImport(DATA_DLL)]
    public static extern bool TORDENIA_PluggedIntoAC();

    /// <summary>
    /// The generator hardware checks in this group take no arguments and return 4-byte BOOLs.
    /// </summary>
    [DllImport(DATA_DLL)]
    public static extern bool TORDENIA_WfgHas50Amp();

    [DllImport(DATA_DLL)]
    public static extern bool TORDENIA_WfgHasVoltage();

    [DllImport(DATA_DLL)]
    public static extern bool TORDENIA_WFGAmplifierOverheated();

    /// <summary>
    /// The tick count comes back as an unsigned 64-bit value through a pointer.
    /// </summary>
    [DllImport(DATA_DLL)]
    public static extern void TORDENIA_GetDataTrendFpgaStartTicks( out UInt64 fpgaStartTicks );

    /// <summary>
    /// The struct is passed by pointer and filled in place, so DataTrendInterval's field layout
    /// must match the native one exactly.
    /// </summary>
    [DllImport(DATA_DLL)]
    public static extern void TORDENIA_GetDataTrendPoint( out DataTrendInterval dataStruct );

    /// <summary>
    /// Binds to the export TORDENIA_LBCheckConnections under a longer managed name.
    /// </summary>
    [DllImport(DATA_DLL, EntryPoint="TORDENIA_LBCheckConnections")]
    public static extern int TORDENIA_LoadBoxCheckConnections(bool checkVoltage, bool checkCurrent);

    /// <summary>
    /// The managed name differs from the exported name TORDENIA_WFGSetWaveform. The managed method can
    /// be renamed freely, but EntryPoint must keep matching the export. All three arrays are
    /// marshalled with a fixed count of MAX_HARMONICS - 1 elements, so each must be at least that
    /// long whatever numHarmonics is.
    /// </summary>
    [DllImport(DATA_DLL, EntryPoint="TORDENIA_WFGSetWaveform")]
    public static extern bool TORDENIA_SetWfgWaveform(short channel, short numHarmonics, 
      [MarshalAs( UnmanagedType.LPArray, ArraySubType = UnmanagedType.I2, SizeConst = TORDENIA_ApplicationLogic.MAX_HARMONICS - 1)][In]short[] indexArray, 
      [MarshalAs( UnmanagedType.LPArray, ArraySubType = UnmanagedType.U2, SizeConst = TORDENIA_ApplicationLogic.MAX_HARMONICS - 1)][In]ushort[] amplitudeArray, 
      [MarshalAs( UnmanagedType.LPArray, ArraySubType = UnmanagedType.U2, SizeConst = TORDENIA_ApplicationLogic.MAX_HARMONICS - 1)][In]ushort[] phaseArray);

    /// <summary>
    /// wfgRunning is written as a 4-byte BOOL, separately from the bool result.
    /// </summary>
    [DllImport(DATA_DLL)]
    public static extern bool TORDENIA_WFGGetRunState(out bool wfgRunning);

    /// <summary>
    /// Binds to the export TORDENIA_WFGSetup. The four float arrays carry per-channel values and angles,
    /// and the native side reads them with no length argument. Pass arrays at least as long as the
    /// channel count it expects.
    /// </summary>
    [DllImport(DATA_DLL, EntryPoint="TORDENIA_WFGSetup")]
    public static extern bool TORDENIA_SetupWfg(float[] voltageValues, float[] voltageAngles, float[] currentValues, float[] currentAngles, int meterWarmupSeconds, 
      int syncMode, float baseFrequency, int systemStabilizationSeconds, string rotation, bool stabilizePhases, bool usePrimary, bool coarseOnly, int thdThreshold );
    /// <summary>
    /// Binds to TORDENIA_WFGUpdate. It takes the same array shapes as the setup call, but without
    /// warm-up, sync mode, frequency or the threshold arguments.
    /// </summary>
    [DllImport(DATA_DLL, EntryPoint="TORDENIA_WFGUpdate")]
    public static extern bool TORDENIA_UpdateWfg(float[] voltageValues, float[] voltageAngles, float[] currentValues, float[] currentAngles, 
      int systemStabilizationSeconds, string rotation, bool stabilizePhases);

    /// <summary>
    /// The code returns as an unsigned 32-bit value.
    /// </summary>
    [DllImport(DATA_DLL)]
    public static extern uint TORDENIA_WFGGetLastResult();

    [DllImport(DATA_DLL)]
    public static extern string TORDENIA_WFGGetLastResultDesc();
    
    /// <summary>
    /// voltageAngles is pinned and passed as a pointer with no length.
    /// </summary>
    [DllImport(DATA_DLL)]
    public static extern void TORDENIA_WFGTestForVoltagePhaseValues(double[] voltageAngles);

    /// <summary>
    /// Binds to the export TORDENIA_WFGStop.
    /// </summary>
    [DllImport(DATA_DLL, EntryPoint="TORDENIA_WFGStop")]
    public static extern bool TORDENIA_StopWfg();

    /// <summary>
    /// Binds to the export TORDENIA_WFGPauseCurrents, so pausing here acts on the generator's currents.
    /// </summary>
    [DllImport(DATA_DLL, EntryPoint="TORDENIA_WFGPauseCurrents")]
    public static extern bool TORDENIA_PauseWfg();

    /// <summary>
    /// The status code returns as a plain int.
    /// </summary>
    [DllImport(DATA_DLL)]
    public static extern int TORDENIA_GetWfgStatusCode();

    [DllImport(DATA_DLL)]
    public static extern Int32 TORDENIA_GetFrequency();

    /// <summary>
    /// The frequency is set as an int and read back as an int by TORDENIA_GetFrequency above.
    /// </summary>
    [DllImport(DATA_DLL)]
    public static extern void TORDENIA_SetFrequency(int freq);

    /// <summary>
    /// This is another argument-free capability query returning a 4-byte BOOL.
    /// </summary>
    [DllImport(DATA_DLL)]
    public static extern bool TORDENIA_HasCtDemagnetization();

    /// <summary>
    /// maxcount is passed in and the result is an int count. Use it to size the arrays for
    /// TORDENIA_GetHarmonicData.
    /// </summary>
    [DllImport(DATA_DLL)]
    public static extern int TORDENIA_GetHarmonicDataCount( int maxcount );

    /// <summary>
    /// SizeParamIndex 6 refers to the length argument, so each of the six double arrays is
    /// marshalled as length elements. Each array must therefore hold at least length entries.
    /// </summary>
    [DllImport(DATA_DLL)]
    public static extern bool TORDENIA_GetHarmonicData( [Out][MarshalAs( UnmanagedType.LPArray, ArraySubType = UnmanagedType.R8, SizeParamIndex = 6 )] double[] va,
			[Out][MarshalAs( UnmanagedType.LPArray, ArraySubType = UnmanagedType.R8, SizeParamIndex = 6 )]double[] ia,
			[Out][MarshalAs( UnmanagedType.LPArray, ArraySubType = UnmanagedType.R8, SizeParamIndex = 6 )]double[] vb,
			[Out][MarshalAs( UnmanagedType.LPArray, ArraySubType = UnmanagedType.R8, SizeParamIndex = 6 )]double[] ib,
			[Out][MarshalAs( UnmanagedType.LPArray, ArraySubType = UnmanagedType.R8, SizeParamIndex = 6 )]double[] vc,
			[Out][MarshalAs( UnmanagedType.LPArray, ArraySubType = UnmanagedType.R8, SizeParamIndex = 6 )]double[] ic, Int32 length );

    /// <summary>
    /// ipaddr is marshalled as an ANSI string, and length is passed alongside it as a separate int.
    /// </summary>
    [DllImport( DATA_DLL )]
    public static extern int TORDENIA_TcpSendReset( string ipaddr, int length );

    /// <summary>
    /// Each of the six float arrays is marshalled as exactly 8 elements, so each must have at least
    /// 8. ipaddr and timestamp are ANSI strings with their lengths passed separately.
    /// </summary>
    [DllImport( DATA_DLL )]
    public static extern int TORDENIA_TcpSendMultimeterData( string ipaddr, int length,
      string timestamp, int ts_len, float PulsesMeasured,
      [MarshalAs( UnmanagedType.LPArray, ArraySubType = UnmanagedType.R4, SizeConst = 8 )] [In]float[] voltage,
      [MarshalAs( UnmanagedType.LPArray, ArraySubType = UnmanagedType.R4, SizeConst = 8 )] [In]float[] current,
      [MarshalAs( UnmanagedType.LPArray, ArraySubType = UnmanagedType.R4, SizeConst = 8 )] [In]float[] pf,
      [MarshalAs( UnmanagedType.LPArray, ArraySubType = UnmanagedType.R4, SizeConst = 8 )] [In]float[] w,
      [MarshalAs( UnmanagedType.LPArray, ArraySubType = UnmanagedType.R4, SizeConst = 8 )] [In]float[] va,
      [MarshalAs( UnmanagedType.LPArray, ArraySubType = UnmanagedType.R4, SizeConst = 8 )] [In]float[] var,
         float pctRegistrationStat);

    /// <summary>
    /// This is the input counterpart of TORDENIA_GetHarmonicData. Each array is sent as length
    /// elements, taken from the seventh argument, and none is copied back.
    /// </summary>
    [DllImport(DATA_DLL)]
    public static extern bool TORDENIA_SetHarmonicData(
			[MarshalAs(UnmanagedType.LPArray, ArraySubType=UnmanagedType.R8, SizeParamIndex = 6), In]double[] va, [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.R8, SizeParamIndex = 6), In]double[] ia,
			[MarshalAs(UnmanagedType.LPArray, ArraySubType=UnmanagedType.R8, SizeParamIndex = 6), In]double[] vb, [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.R8, SizeParamIndex = 6), In]double[] ib,
			[MarshalAs(UnmanagedType.LPArray, ArraySubType=UnmanagedType.R8, SizeParamIndex = 6), In]double[] vc, [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.R8, SizeParamIndex = 6), In]double[] ic, Int32 length);

    /// <summary>
    /// path goes across as UTF-16.
    /// </summary>
    [DllImport(DATA_DLL, CharSet=CharSet.Unicode)]
    public static extern bool TORDENIA_SaveWaveformData( [MarshalAs( UnmanagedType.LPWStr )]string path );

    /// <summary>
    /// This loads from a UTF-16 path and returns a 4-byte BOOL.
    /// </summary>
    [DllImport(DATA_DLL, CharSet=CharSet.Unicode)]
    public static extern bool TORDENIA_LoadWaveformData( [MarshalAs( UnmanagedType.LPWStr )]string path );

    // Parameter is addition of WAVE_MODE and HARMONICS_MODE, either one can be absent
    [DllImport(DATA_DLL, CharSet = CharSet.Unicode)]
    public static extern bool TORDENIA_SaveHarmonicData( [MarshalAs( UnmanagedType.LPWStr )]string path, Int32 dataMode );

    /// <summary>
    /// dataMode comes back in the same combined form that TORDENIA_SaveHarmonicData accepts.
    /// </summary>
    [DllImport(DATA_DLL, CharSet = CharSet.Unicode)]
    public static extern bool TORDENIA_LoadHarmonicData( [MarshalAs( UnmanagedType.LPWStr )]string path, [Out]out int dataMode );

    /// <summary>
    /// The clock position goes in as a 32-bit int, and the bool result reports the native outcome.
    /// </summary>
    [DllImport(DATA_DLL, CharSet=CharSet.Unicode)]
    public static extern bool TORDENIA_SetVectorClockPosition( Int32 clockPosition );

    /// <summary>
    /// The three phase colours are plain ints.
    /// </summary>
    [DllImport(DATA_DLL, CharSet = CharSet.Unicode)]
    public static extern void TORDENIA_SetPhaseColors( int phaseA, int phaseB, int phaseC );

    [DllImport(DATA_DLL, CharSet = CharSet.Unicode)]
    public static extern void TORDENIA_SetPhaseDifference( int value );

    /// <summary>
    /// The channel is passed as an int, and the int result comes back unchanged.
    /// </summary>
    [DllImport(DATA_DLL, CharSet = CharSet.Unicode)]
    public static extern int TORDENIA_SetMuxChannel( int channel );

    //
    // Function that adds a translation into the localization table.
    //

    [DllImport(DATA_DLL, CharSet=CharSet.Unicode)]
    public static extern int TORDENIA_AddLocalizedString( int token, [MarshalAs( UnmanagedType.LPWStr )] string value );

    /// <summary>
    /// The time is written through a pointer as an int count of seconds.
    /// </summary>
    [DllImport(DATA_DLL, CharSet=CharSet.Unicode)]
    public static extern void TORDENIA_PIC16TimeInSeconds( [Out]out int timeinseconds );

    /// <summary>
    /// The three strings are ANSI, zifPickup is an int, and ignoreCurrents is a 4-byte BOOL. The
    /// int result is returned as-is.
    /// </summary>
    [DllImport(DATA_DLL)]
    public static extern int TORDENIA_WFGSetMTAToMeterForm( string meterForm, string serviceTypeFileName, string service, int zifPickup, bool ignoreCurrents );

		/// <summary>
		/// This takes the same ANSI string trio as the previous call, with a pickup int in place of
		/// the flag.
		/// </summary>
		[DllImport(DATA_DLL)]
		public static extern int TORDENIA_ApplyShuntedZifSocket(string meterform, string servicetypefilename, string service, int whichPickup);

    /// <summary>
    /// This reads the generator serial number through an int pointer, and
    /// TORDENIA_WFGSetSerialNumber below writes one.
    /// </summary>
    [DllImport(DATA_DLL)]
    public static extern void TORDENIA_WFGGetSerialNumber(out int sn);

    [DllImport(DATA_DLL)]
    public static extern void TORDENIA_WFGClearZifCurrents();

    [DllImport(DATA_DLL)]
    public static extern void TORDENIA_WFGSetSerialNumber(int sn);

    /// <summary>
    /// The ZIF socket calls return int results, which pass through unchanged.
    /// </summary>
    [DllImport(DATA_DLL)]
    public static extern int TORDENIA_WFGZifSocketOpen();

    [DllImport(DATA_DLL)]
    public static extern int TORDENIA_WFGApplyZifSocketForSingleElement(int phasenum);

    /// <summary>
    /// The array is passed with no length, so it must be at least as large as what the native side
    /// writes. TORDENIA_GetAuthorizationTokenLength returns an int that it can be sized from.
    /// </summary>
    [DllImport(DATA_DLL)]
    public static extern void TORDENIA_GetAuthorizationToken(byte[] token);

    /// <summary>
    /// The length returns as a plain int.
    /// </summary>
    [DllImport(DATA_DLL)]
    public static extern int TORDENIA_GetAuthorizationTokenLength();
  }
}
