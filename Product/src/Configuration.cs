/*
 * Keeps device settings as text in one dictionary that is loaded from the configuration file on
 * first use and saved only when Write is called. The typed properties convert through the private
 * GetString, GetBool, GetInt, GetDouble and GetByte helpers. Those helpers insert the default into
 * the dictionary whenever a key is missing, so reading a setting also decides what the next Write
 * saves. A few getters return fixed values on four-series hardware or cap values on three-series
 * hardware, and a few setters also send the new value straight to the hardware library. The
 * remaining methods build on these properties: harmonic limits, phase colours, conversion between
 * Kt and impulses per kWh, and web host addresses built from stored URI templates.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using Ui;
using Utility;
using System.Windows.Forms;
using Product.LowLevel;

namespace Product
{
   /// <summary>
   /// A single process-wide store of settings as key to text pairs. Every typed property converts
   /// to and from text on each access, and nothing is saved until Write is called.
   /// </summary>
   public static class Configuration
   {
      /// <summary>
      /// The meter warm-up range in seconds runs from 1 up to 1800, which is thirty minutes. Unlike
      /// the calibration range below, zero falls outside it.
      /// </summary>
      public const int METER_WARMUP_SECONDS_MINIMUM = 1;
      public const int METER_WARMUP_SECONDS_MAXIMUM = 1800;
      /// <summary>
      /// The calibration warm-up range starts at 0, so no warm-up at all is within range, and tops
      /// out at 60. Changing the top value also changes what a fresh store reports for
      /// MeterWarmupSeconds, because that property uses it as its default.
      /// </summary>
      public const int CAL_WARMUP_SECONDS_MINIMUM   = 0;
      public const int CAL_WARMUP_SECONDS_MAXIMUM   = 60;

      /// <summary>
      /// These are the values for SystemCalculation, stored as the text "0" or "1" through SetInt.
      /// Any other stored number passes through the getter unchanged on series other than four.
      /// </summary>
      public const int SYS_CALCULATE_ARITHMETIC  = 0;
      public const int SYS_CALCULATE_VECTOR      = 1;

      //Display less than this value as 0 in Harmonics view
      private const double DEFAULT_HARMONICS_MIN_PERCENT         = 0.01;

      /// <summary>
      /// Read and Write both hand this same absolute path to ConfigurationSettings, so changing it
      /// moves loading and saving at once.
      /// </summary>
      internal const string CONFIG_FILE                           = @"\Flash\PowerMaster\PowerMasterConfig.xml";
      /// <summary>
      /// This prefix is unused in the shown code.
      /// </summary>
      private const string REGISTRY_EXPORT_KEY                    = "REG-EXP-KEY:";
      /// <summary>
      /// Each key string below is the exact name saved in the file. If one is renamed, its property
      /// stops finding the old entry, reads its default, and GetString adds that default under the
      /// new name.
      /// </summary>
      private const string SYSTEM_FREQUENCY                       = "SystemFrequency";
      private const string CT_TEST_ERROR_LIMITS                   = "CtTestErrorLimits";
      private const string ENABLE_AUDIO_FEEDBACK                  = "EnableAudioFeedback";
      private const string HARMONICS_MIN_THRESHOLD_RATIO          = "HarmonicsMinThreshold";
      private const string HARMONICS_SAVE_MAX_COUNT               = "HarmonicsSaveMaxCount";
      private const string HARMONICS_VIEW_MAX_COUNT               = "HarmonicsViewMaxCount";
      private const string I_CURRENT_MEASUREMENT                  = "I_MeasureMode";
      private const string LANGUAGE                               = "Language";
      private const string METER_TEST_ERROR_LIMITS                = "MeterTestErrorLimits";
      private const string OUTPUT_KH                              = "OutputKh";
      private const string P_ACTIVE_POWER_MEASUREMENT             = "P_MeasureMode";
      private const string PAUSE_AFTER_EACH_STEP                  = "PauseAfterEachStep";
      private const string PF_POWER_FACTOR_MEASUREMENT            = "PF_MeasureMode";
      private const string PT_TEST_ERROR_LIMITS                   = "PtTestErrorLimits";
      private const string PULSE_OUTPUT_MODE                      = "PulseOutputMode";
      private const string Q_REACTIVE_POWER_MEASUREMENT           = "Q_MeasureMode";
      private const string S_APPARENT_POWER_MEASUREMENT           = "S_MeasureMode";
      private const string SAVE_WAVEFORMS_AFTER_METER_TEST        = "SaveWaveformsAfterMeterTest";
      /// <summary>
      /// The stored key repeats the word "Save". It has to stay exactly as written for values
      /// already saved to keep matching.
      /// </summary>
      private const string SAVE_METER_TREND_AFTER_METER_TEST      = "SaveSaveMeterTrendAfterMeterTest";
      private const string SAVE_HARMONICS_AFTER_METER_TEST        = "SaveHarmonicsAfterMeterTest";
      private const string SYSTEM_TIME_ZONE                       = "SystemTimeZone";
      private const string TECH_NAME_1                            = "TechName1";
      private const string TECH_NAME_2                            = "TechName2";
      /// <summary>
      /// There are sixty user field keys, each backing a UserFieldN property whose label default is
      /// "User N". That default is shown when the stored text is empty, and it is also what a first
      /// read of a missing key stores.
      /// </summary>
      private const string USER_FIELD_1                           = "UserField1";
      private const string USER_FIELD_2                           = "UserField2";
      private const string USER_FIELD_3                           = "UserField3";
      private const string USER_FIELD_4                           = "UserField4";
      private const string USER_FIELD_5                           = "UserField5";
      private const string USER_FIELD_6                           = "UserField6";
      private const string USER_FIELD_7                           = "UserField7";
      private const string USER_FIELD_8                           = "UserField8";
      private const string USER_FIELD_9                           = "UserField9";
      private const string USER_FIELD_10                          = "UserField10";
      private const string USER_FIELD_11                          = "UserField11";
      private const string USER_FIELD_12                          = "UserField12";
      private const string USER_FIELD_13                          = "UserField13";
      private const string USER_FIELD_14                          = "UserField14";
      private const string USER_FIELD_15                          = "UserField15";
      private const string USER_FIELD_16                          = "UserField16";
      private const string USER_FIELD_17                          = "UserField17";
      private const string USER_FIELD_18                          = "UserField18";
      private const string USER_FIELD_19                          = "UserField19";
      private const string USER_FIELD_20                          = "UserField20";
      private const string USER_FIELD_21                          = "UserField21";
      private const string USER_FIELD_22                          = "UserField22";
      private const string USER_FIELD_23                          = "UserField23";
      private const string USER_FIELD_24                          = "UserField24";
      private const string USER_FIELD_25                          = "UserField25";
      private const string USER_FIELD_26                          = "UserField26";
      private const string USER_FIELD_27                          = "UserField27";
      private const string USER_FIELD_28                          = "UserField28";
      private const string USER_FIELD_29                          = "UserField29";
      private const string USER_FIELD_30                          = "UserField30";
      private const string USER_FIELD_31                          = "UserField31";
      private const string USER_FIELD_32                          = "UserField32";
      private const string USER_FIELD_33                          = "UserField33";
      private const string USER_FIELD_34                          = "UserField34";
      private const string USER_FIELD_35                          = "UserField35";
      private const string USER_FIELD_36                          = "UserField36";
      private const string USER_FIELD_37                          = "UserField37";
      private const string USER_FIELD_38                          = "UserField38";
      private const string USER_FIELD_39                          = "UserField39";
      private const string USER_FIELD_40                          = "UserField40";
      private const string USER_FIELD_41                          = "UserField41";
      private const string USER_FIELD_42                          = "UserField42";
      private const string USER_FIELD_43                          = "UserField43";
      private const string USER_FIELD_44                          = "UserField44";
      private const string USER_FIELD_45                          = "UserField45";
      private const string USER_FIELD_46                          = "UserField46";
      private const string USER_FIELD_47                          = "UserField47";
      private const string USER_FIELD_48                          = "UserField48";
      private const string USER_FIELD_49                          = "UserField49";
      private const string USER_FIELD_50                          = "UserField50";
      private const string USER_FIELD_51                          = "UserField51";
      private const string USER_FIELD_52                          = "UserField52";
      private const string USER_FIELD_53                          = "UserField53";
      private const string USER_FIELD_54                          = "UserField54";
      private const string USER_FIELD_55                          = "UserField55";
      private const string USER_FIELD_56                          = "UserField56";
      private const string USER_FIELD_57                          = "UserField57";
      private const string USER_FIELD_58                          = "UserField58";
      private const string USER_FIELD_59                          = "UserField59";
      private const string USER_FIELD_60                          = "UserField60";
      /// <summary>
      /// There are sixty keys in twenty groups of three. Each matching UtsNN property uses the key
      /// text itself as its label default, so an unset Uts11 reads as "UTS11".
      /// </summary>
      private const string UTS11                                  = "UTS11";
      private const string UTS12                                  = "UTS12";
      private const string UTS13                                  = "UTS13";
      private const string UTS21                                  = "UTS21";
      private const string UTS22                                  = "UTS22";
      private const string UTS23                                  = "UTS23";
      private const string UTS31                                  = "UTS31";
      private const string UTS32                                  = "UTS32";
      private const string UTS33                                  = "UTS33";
      private const string UTS41                                  = "UTS41";
      private const string UTS42                                  = "UTS42";
      private const string UTS43                                  = "UTS43";
      private const string UTS51                                  = "UTS51";
      private const string UTS52                                  = "UTS52";
      private const string UTS53                                  = "UTS53";
      private const string UTS61                                  = "UTS61";
      private const string UTS62                                  = "UTS62";
      private const string UTS63                                  = "UTS63";
      private const string UTS71                                  = "UTS71";
      private const string UTS72                                  = "UTS72";
      private const string UTS73                                  = "UTS73";
      private const string UTS81                                  = "UTS81";
      private const string UTS82                                  = "UTS82";
      private const string UTS83                                  = "UTS83";
      private const string UTS91                                  = "UTS91";
      private const string UTS92                                  = "UTS92";
      private const string UTS93                                  = "UTS93";
      private const string UTS101                                 = "UTS101";
      private const string UTS102                                 = "UTS102";
      private const string UTS103                                 = "UTS103";
      private const string UTS111                                 = "UTS111";
      private const string UTS112                                 = "UTS112";
      private const string UTS113                                 = "UTS113";
      private const string UTS121                                 = "UTS121";
      private const string UTS122                                 = "UTS122";
      private const string UTS123                                 = "UTS123";
      private const string UTS131                                 = "UTS131";
      private const string UTS132                                 = "UTS132";
      private const string UTS133                                 = "UTS133";
      private const string UTS141                                 = "UTS141";
      private const string UTS142                                 = "UTS142";
      private const string UTS143                                 = "UTS143";
      private const string UTS151                                 = "UTS151";
      private const string UTS152                                 = "UTS152";
      private const string UTS153                                 = "UTS153";
      private const string UTS161                                 = "UTS161";
      private const string UTS162                                 = "UTS162";
      private const string UTS163                                 = "UTS163";
      private const string UTS171                                 = "UTS171";
      private const string UTS172                                 = "UTS172";
      private const string UTS173                                 = "UTS173";
      private const string UTS181                                 = "UTS181";
      private const string UTS182                                 = "UTS182";
      private const string UTS183                                 = "UTS183";
      private const string UTS191                                 = "UTS191";
      private const string UTS192                                 = "UTS192";
      private const string UTS193                                 = "UTS193";
      private const string UTS201                                 = "UTS201";
      private const string UTS202                                 = "UTS202";
      private const string UTS203                                 = "UTS203";
      /// <summary>
      /// V_VoltageMeasurement reads this key only on hardware that is not four-series. On
      /// four-series the getter never touches it, so a read there does not add the key to the
      /// dictionary.
      /// </summary>
      private const string V_VOLTAGE_MEASUREMENT                  = "V_MeasureMode";
      private const string METER_WARMUP_SECONDS                   = "MeterWarmupSeconds";
      private const string GENERAL_VOLUME                         = "GeneralVolume";
      private const string BACKLIGHT                              = "Backlight";
      private const string METER_BEEP_VOLUME                      = "MeterBeepVolume";
      /// <summary>
      /// The property that uses this key is named MeterTestUseInternalPulser, which differs from
      /// the key text.
      /// </summary>
      private const string METER_TEST_PULSE_SOURCE                = "MeterTestPulseSource";
      private const string DEMAND_TEST_POWER_VALUE_DISPLAY        = "DemandTestPowerDisplay";
      private const string DEMAND_TEST_METER_INTERVAL             = "DemandTestMeterInterval";
      private const string SYS_CALCULATION_TYPE                   = "SysCalculationType";
      private const string VECTOR_CLOCK_POSITION                  = "VectorClockPosition";
      /// <summary>
      /// CtSetAbsoluteData uses this key, and its name differs from the key text.
      /// </summary>
      private const string CT_DISPLAY_ABSOLUTE_DATA               = "CtDisplayAbsoluteData";
      private const string DEMAND_TEST_VIEW                       = "DemandTestView";
      private const string SERVICE_TYPE                           = "ServiceType";
      /// <summary>
      /// These eight keys back the MultipleMeterN properties. Those properties use an empty
      /// default, so an unset entry reads as an empty string and is stored as one.
      /// </summary>
      private const string MULTIPLE_METER_1                       = "MultipleMeter1";
      private const string MULTIPLE_METER_2                       = "MultipleMeter2";
      private const string MULTIPLE_METER_3                       = "MultipleMeter3";
      private const string MULTIPLE_METER_4                       = "MultipleMeter4";
      private const string MULTIPLE_METER_5                       = "MultipleMeter5";
      private const string MULTIPLE_METER_6                       = "MultipleMeter6";
      private const string MULTIPLE_METER_7                       = "MultipleMeter7";
      private const string MULTIPLE_METER_8                       = "MultipleMeter8";
      /// <summary>
      /// These keys hold the web host settings. Host type, company name and host name are read by
      /// their own properties. The two URI templates are read by GetWebHostString through
      /// WebLocalURI and WebCloudURI.
      /// </summary>
      private const string WEB_HOST_COMPANY_NAME                  = "WebHostCompanyName";
      private const string WEB_HOST_TYPE                          = "WebHostType";
      private const string WEB_HOST_NAME                          = "WebHostName";
      private const string WEB_CLOUD_URI                          = "WebCloudURI";
      private const string WEB_LOCAL_URI                          = "WebLocalURI";
      /// <summary>
      /// DemandTestView returns these numbers, but the file holds the words "SUM", "AVG" or
      /// "ENERGY" instead. Renumbering them therefore leaves saved data alone, except for the
      /// getter's literal check for "1", which equals the current average value.
      /// </summary>
      public  const int    DEMAND_TEST_VIEW_SUM                   = 0;
      public const int     DEMAND_TEST_VIEW_AVG                   = 1;
      public const int     DEMAND_TEST_VIEW_ENERGY                = 2;
      private const string ACCURACY_PARALLELOGRAM                 = "AccuracyParallelogram";
      /// <summary>
      /// The address is stored as text with an empty default and returned as is. Nothing here
      /// parses or checks it.
      /// </summary>
      private const string BROADCAST_IP_ADDR                      = "BroadcastIpAddr";

      /// <summary>
      /// These phase colour keys are read both by the PhaseAColor, PhaseBColor and PhaseCColor
      /// properties and directly by GetColor, with the same defaults in both places.
      /// </summary>
      private const string GRAPH_COLOR_PHASE_A                 = "GraphicColorPhaseA";
      private const string GRAPH_COLOR_PHASE_B                 = "GraphicColorPhaseB";
      private const string GRAPH_COLOR_PHASE_C                 = "GraphicColorPhaseC";
      /// <summary>
      /// These codes are stored in the file as integers. Renumbering them would change the colours
      /// already saved on devices.
      /// </summary>
      public const int GRAPH_COLOR_RED                   = 0;
      /// <summary>
      /// GetColor maps each code to a colour. Red, yellow and blue give the phase A, B and C
      /// colours, green gives the green LED colour, black gives plain black and orange gives the
      /// named orange.
      /// </summary>
      public const int GRAPH_COLOR_YELLOW                = 1;
      public const int GRAPH_COLOR_BLUE                  = 2;
      public const int GRAPH_COLOR_GREEN                 = 3;
      public const int GRAPH_COLOR_BLACK                 = 4;
      public const int GRAPH_COLOR_ORANGE                = 5;

      /// <summary>
      /// PhaseDifference stores one of these as 0 or 1, with I_MINUS_V as the default. Nothing here
      /// converts between the two conventions; the choice is only stored and returned.
      /// </summary>
      private const string PHASE_DIFFERENCE                    = "PhaseDifference";
      public const int I_MINUS_V                         = 0;
      public const int V_MINUS_I                         = 1;
      /// <summary>
      /// MeteringType stores one of these values as an integer and defaults to ANSI.
      /// </summary>
      private const string METERING_TYPE                   = "MeteringType";
      public const int METERING_TYPE_ANSI                = 0;
      public const int METERING_TYPE_IEC                 = 1;

      /// <summary>
      /// Names other files give the standard (ANSI watt-hour, non-AMI) metering type.
      /// </summary>
      public static class Metering_Types          { public const int NONAMI = METERING_TYPE_ANSI; }
      /// <summary>
      /// Both nested constants resolve to METERING_TYPE_ANSI, which is 0, so comparing either
      /// against MeteringType gives the same result.
      /// </summary>
      public static class WHv_MeteringType_Values { public const int wattHour = METERING_TYPE_ANSI; }
      private const string STABILIZE_PHASES                    = "StabilizePhases";
      /// <summary>
      /// Per-phase CT ratios default to 5 and PT ratios to 1. They are stored through SetInt, so
      /// only whole numbers survive, and a stored "2.5" reads back as 2.
      /// </summary>
      private const string CTA_RATIO                           = "CTA_Ratio";
      private const string CTB_RATIO                           = "CTB_Ratio";
      private const string CTC_RATIO                           = "CTC_Ratio";
      private const string PTA_RATIO                           = "PTA_Ratio";
      private const string PTB_RATIO                           = "PTB_Ratio";
      private const string PTC_RATIO                           = "PTC_Ratio";
      /// <summary>
      /// Phase, mode and Kh keys come in sets of three for outputs and three for inputs. In the
      /// mode and Kh sets only the first output falls back to an older key, PulseOutputMode or
      /// OutputKh, and this class only ever reads those older keys.
      /// </summary>
      private const string PHASE_1_OUTPUT                      = "Phase_1_Output";
      private const string PHASE_2_OUTPUT                      = "Phase_2_Output";
      private const string PHASE_3_OUTPUT                      = "Phase_3_Output";
      private const string PHASE_1_INPUT                       = "Phase_1_Input";
      private const string PHASE_2_INPUT                       = "Phase_2_Input";
      private const string PHASE_3_INPUT                       = "Phase_3_Input";
      private const string MODE_1_OUTPUT                       = "Mode_1_Output";
      private const string MODE_2_OUTPUT                       = "Mode_2_Output";
      private const string MODE_3_OUTPUT                       = "Mode_3_Output";
      private const string MODE_1_INPUT                        = "Mode_1_Input";
      private const string MODE_2_INPUT                        = "Mode_2_Input";
      private const string MODE_3_INPUT                        = "Mode_3_Input";
      private const string KH_1_OUTPUT                         = "Kh_1_Output";
      private const string KH_2_OUTPUT                         = "Kh_2_Output";
      private const string KH_3_OUTPUT                         = "Kh_3_Output";
      private const string KH_1_INPUT                          = "Kh_1_Input";
      private const string KH_2_INPUT                          = "Kh_2_Input";
      private const string KH_3_INPUT                          = "Kh_3_Input";
      private const string INTERVAL_TIME_BASE                  = "IntervalTimeBase";
      /// <summary>
      /// Meter model, service type and test mode are stored as integers that default to 1. The
      /// other component test values are kept as text, including numeric-looking ones such as Kt
      /// "1.8" and test time "10", and nothing here parses them.
      /// </summary>
      private const string COMPONENT_TEST_METER_MODEL          = "ComponentTestMeterModel";
      private const string COMPONENT_TEST_SERVICE_TYPE         = "ComponentTestServiceType";
      private const string COMPONENT_TEST_MFG_SN               = "ComponentTestMfgSN";
      private const string COMPONENT_TEST_METER_NUMBER         = "ComponentTestMeterNumber";
      private const string COMPONENT_TEST_TEST_MODE            = "ComponentTestTestMode";
      private const string COMPONENT_TEST_KT                   = "ComponentTestKt";
      private const string COMPONENT_TEST_METER_FORM           = "ComponentTestMeterForm";
      private const string COMPONENT_TEST_TEST_TIME            = "ComponentTestTestTime";
      private const string COMPONENT_TEST_TEST_REVS            = "ComponentTestTestRevs";
      private const string ZIF_PICKUP                          = "ZifPickup";
      private const string CALIBRATION_WARM_UP                 = "CalibrationWarmup";
      /// <summary>
      /// Test, service type and both values are integers that default to 0, and the amp-cable flag
      /// defaults to false. The four low and high limits are kept as text with an empty default.
      /// </summary>
      private const string TRANSDUCER_TEST                     = "TransducerTest";
      private const string TRANSDUCER_SERVICETYPE              = "TransducerServiceType";
      private const string TRANSDUCER_INPUT_LOW                = "TransducerInputLow";
      private const string TRANSDUCER_INPUT_HIGH               = "TransducerInputHigh";
      private const string TRANSDUCER_INPUT_VALUE              = "TransducerInputValue";
      private const string TRANSDUCER_OUTPUT_LOW               = "TransducerOutputLow";
      private const string TRANSDUCER_OUTPUT_HIGH              = "TransducerOutputHigh";
      private const string TRANSDUCER_OUTPUT_VALUE             = "TransducerOutputValue";
      private const string TRANSDUCER_USING_AMP_CABLE          = "TransducerUsingAmpCable";
      private const string REGISTER_TEST_ERROR_LIMIT           = "RegisterTestErrorLimit";
      private const string ENABLE_CT_PT_PASS_FAIL              = "EnableCTPTPassFail";
      /// <summary>
      /// These are the codes for BurdenClassType. A fresh store reads BURDEN_CLASS_OHM.
      /// </summary>
      private const string BURDEN_CLASS_TYPE                   = "BurdenClassType";
      public const int     BURDEN_CLASS_OHM                    = 0;
      public const int     BURDEN_CLASS_VA                     = 1;
      private const string NAMEPLATE_RATIO_DIVISOR             = "NameplateRatioDivisor";
      /// <summary>
      /// KtOrImpPerKwh holds one of these codes. The conversion methods below act only when it
      /// equals IMP_PER_KWH_VALUE.
      /// </summary>
      private const string KT_OR_IMP_PER_KWH                   = "KtOrImpPerKwh";
      public const int     KT_VALUE                            = 0;
      public const int     IMP_PER_KWH_VALUE                   = 1;
      /// <summary>
      /// PercentErrorOrRegistration defaults to REGISTRATION_ERROR, so MeteringTypeLabel gives
      /// "%REG" until another value is stored.
      /// </summary>
      private const string PERCENT_ERROR_OR_REGISTRATION       = "PercentErrorOrRegistration";
      public const int     PERCENT_ERROR                       = 0;
      public const int     REGISTRATION_ERROR                  = 1;
      /// <summary>
      /// Burden lengths default to feet and diameters to AWG. The per-phase diameter settings store
      /// an index, not a measurement.
      /// </summary>
      private const string BURDEN_MEASURE_LENGTH_UNITS         = "BurdenMeasureLengthUnits";
      public const int     BURDEN_MEASURE_FEET                 = 0;
      public const int     BURDEN_MEASURE_METERS               = 1;
      private const string BURDEN_MEASURE_DIAMETER_UNITS       = "BurdenMeasureDiameterUnits";
      public const int     BURDEN_MEASURE_AWG                  = 0;
      public const int     BURDEN_MEASURE_MM2                  = 1;
      /// <summary>
      /// The per-phase CT diameter index keys all default to 0, and the PT set further down mirrors
      /// them.
      /// </summary>
      private const string CT_BURDEN_MEASURE_DIAMETER_A        = "CTBurdenMeasureDiameterA";
      private const string CT_BURDEN_MEASURE_DIAMETER_B        = "CTBurdenMeasureDiameterB";
      private const string CT_BURDEN_MEASURE_DIAMETER_C        = "CTBurdenMeasureDiameterC";
      private const string CT_BURDEN_MEASURE_LENGTH_A          = "CTBurdenMeasureLengthA";
      private const string CT_BURDEN_MEASURE_LENGTH_B          = "CTBurdenMeasureLengthB";
      private const string CT_BURDEN_MEASURE_LENGTH_C          = "CTBurdenMeasureLengthC";
      private const string BURDEN_MEASURE_SIMULTANEOUS         = "BurdenMeasureSimultaneous";
      private const string PT_BURDEN_MEASURE_DIAMETER_A        = "PTBurdenMeasureDiameterA";
      private const string PT_BURDEN_MEASURE_DIAMETER_B        = "PTBurdenMeasureDiameterB";
      private const string PT_BURDEN_MEASURE_DIAMETER_C        = "PTBurdenMeasureDiameterC";
      private const string PT_BURDEN_MEASURE_LENGTH_A          = "PTBurdenMeasureLengthA";
      private const string PT_BURDEN_MEASURE_LENGTH_B          = "PTBurdenMeasureLengthB";
      private const string PT_BURDEN_MEASURE_LENGTH_C          = "PTBurdenMeasureLengthC";
      private const string WFG_THD_STABILIZATION_THRESHOLD_IN_PERCENT = "WfgTHDStabilizationThresholdInPercent";
      private const string LOAD_BOX_LOGGING = "LoadBoxLogging";

      /// <summary>
      /// BACKLIGHT_HIGH is both the default level and the top of the scale passed to the hardware
      /// with each backlight change.
      /// </summary>
      public const int     BACKLIGHT_LOW                       = 1;
      public const int     BACKLIGHT_HIGH                      = 10;
      /// <summary>
      /// HarmonicsViewMaxCount applies this cap on three-series hardware, in both its getter and
      /// its setter. The save count has no such cap.
      /// </summary>
      public const int     HARMONIC_MAX_FOR_3100               = 50;

      private const string LOCAL_HOST_STRING                   = "localhost";

      /// <summary>
      /// This is loaded lazily on first access through Dict. Read replaces the whole dictionary,
      /// discarding any changes not yet written. There is no locking, so concurrent first access
      /// from two threads could call Read twice.
      /// </summary>
      static Dictionary <string, string> m_dict;
      /// <summary>
      /// GetString and SetString both reach the dictionary through this property. Unless Read was
      /// called first, the first setting read or written anywhere is what triggers the load from
      /// the file.
      /// </summary>
      private static Dictionary <string, string> Dict
      {
         get
         {
            if (m_dict == null)
            {
              // Read calls MeterTestUseInternalPulser's setter, which goes back through Dict. That
              // only works because m_dict is already assigned by the time the setter runs.
              Read();
            }

            return m_dict;
         }
      }

      /// <summary>
      /// GetLabelString first calls GetString, which stores the default when the key is missing.
      /// Just reading an unset user field therefore puts "User 1" into the dictionary, and the next
      /// Write saves that text as if it had been entered.
      /// </summary>
      public static string UserField1
      {
         get { return GetLabelString( USER_FIELD_1, "User 1"   ); }
         set { SetString( USER_FIELD_1, value ); }
      }

      public static string UserField2
      {
         get { return GetLabelString( USER_FIELD_2, "User 2" ); }
         set { SetString( USER_FIELD_2, value ); }
      }

      public static string UserField3
      {
         get { return GetLabelString( USER_FIELD_3, "User 3" ); }
         set { SetString( USER_FIELD_3, value ); }
      }

      public static string UserField4
      {
         get { return GetLabelString( USER_FIELD_4, "User 4" ); }
         set { SetString( USER_FIELD_4, value ); }
      }

      public static string UserField5
      {
         get { return GetLabelString( USER_FIELD_5, "User 5" ); }
         set { SetString( USER_FIELD_5, value ); }
      }

      public static string UserField6
      {
         get { return GetLabelString( USER_FIELD_6, "User 6" ); }
         set { SetString( USER_FIELD_6, value ); }
      }

      public static string UserField7
      {
         get { return GetLabelString( USER_FIELD_7, "User 7" ); }
         set { SetString( USER_FIELD_7, value ); }
      }

      public static string UserField8
      {
         get { return GetLabelString( USER_FIELD_8, "User 8" ); }
         set { SetString( USER_FIELD_8, value ); }
      }

      public static string UserField9
      {
         get { return GetLabelString( USER_FIELD_9, "User 9" ); }
         set { SetString( USER_FIELD_9, value ); }
      }

      public static string UserField10
      {
         get { return GetLabelString( USER_FIELD_10, "User 10" ); }
         set { SetString( USER_FIELD_10, value ); }
      }

      public static string UserField11
      {
         get { return GetLabelString( USER_FIELD_11, "User 11" ); }
         set { SetString( USER_FIELD_11, value ); }
      }

      public static string UserField12
      {
         get { return GetLabelString( USER_FIELD_12, "User 12" ); }
         set { SetString( USER_FIELD_12, value ); }
      }

      public static string UserField13
      {
         get { return GetLabelString( USER_FIELD_13, "User 13" ); }
         set { SetString( USER_FIELD_13, value ); }
      }

      public static string UserField14
      {
         get { return GetLabelString( USER_FIELD_14, "User 14" ); }
         set { SetString( USER_FIELD_14, value ); }
      }

      public static string UserField15
      {
         get { return GetLabelString( USER_FIELD_15, "User 15" ); }
         set { SetString( USER_FIELD_15, value ); }
      }

      public static string UserField16
      {
         get { return GetLabelString( USER_FIELD_16, "User 16" ); }
         set { SetString( USER_FIELD_16, value ); }
      }

      public static string UserField17
      {
         get { return GetLabelString( USER_FIELD_17, "User 17" ); }
         set { SetString( USER_FIELD_17, value ); }
      }

      public static string UserField18
      {
         get { return GetLabelString( USER_FIELD_18, "User 18" ); }
         set { SetString( USER_FIELD_18, value ); }
      }

      public static string UserField19
      {
         get { return GetLabelString( USER_FIELD_19, "User 19" ); }
         set { SetString( USER_FIELD_19, value ); }
      }

      public static string UserField20
      {
         get { return GetLabelString( USER_FIELD_20, "User 20" ); }
         set { SetString( USER_FIELD_20, value ); }
      }

      public static string UserField21
      {
         get { return GetLabelString( USER_FIELD_21, "User 21" ); }
         set { SetString( USER_FIELD_21, value ); }
      }

      public static string UserField22
      {
         get { return GetLabelString( USER_FIELD_22, "User 22" ); }
         set { SetString( USER_FIELD_22, value ); }
      }

      public static string UserField23
      {
         get { return GetLabelString( USER_FIELD_23, "User 23" ); }
         set { SetString( USER_FIELD_23, value ); }
      }

      public static string UserField24
      {
         get { return GetLabelString( USER_FIELD_24, "User 24" ); }
         set { SetString( USER_FIELD_24, value ); }
      }

      public static string UserField25
      {
         get { return GetLabelString( USER_FIELD_25, "User 25" ); }
         set { SetString( USER_FIELD_25, value ); }
      }

      public static string UserField26
      {
         get { return GetLabelString( USER_FIELD_26, "User 26" ); }
         set { SetString( USER_FIELD_26, value ); }
      }

      public static string UserField27   
      {
         get { return GetLabelString( USER_FIELD_27, "User 27" ); }
         set { SetString( USER_FIELD_27, value ); }
      }

      public static string UserField28
      {
         get { return GetLabelString( USER_FIELD_28, "User 28" ); }
         set { SetString( USER_FIELD_28, value ); }
      }

      public static string UserField29
      {
         get { return GetLabelString( USER_FIELD_29, "User 29" ); }
         set { SetString( USER_FIELD_29, value ); }
      }

      public static string UserField30
      {
         get { return GetLabelString( USER_FIELD_30, "User 30" ); }
         set { SetString( USER_FIELD_30, value ); }
      }

      public static string UserField31
      {
         get { return GetLabelString( USER_FIELD_31, "User 31" ); }
         set { SetString( USER_FIELD_31, value ); }
      }

      public static string UserField32
      {
         get { return GetLabelString( USER_FIELD_32, "User 32" ); }
         set { SetString( USER_FIELD_32, value ); }
      }

      public static string UserField33
      {
         get { return GetLabelString( USER_FIELD_33, "User 33" ); }
         set { SetString( USER_FIELD_33, value ); }
      }

      public static string UserField34
      {
         get { return GetLabelString( USER_FIELD_34, "User 34" ); }
         set { SetString( USER_FIELD_34, value ); }
      }

      public static string UserField35
      {
         get { return GetLabelString( USER_FIELD_35, "User 35" ); }
         set { SetString( USER_FIELD_35, value ); }
      }

      public static string UserField36
      {
         get { return GetLabelString( USER_FIELD_36, "User 36" ); }
         set { SetString( USER_FIELD_36, value ); }
      }

      public static string UserField37
      {
         get { return GetLabelString( USER_FIELD_37, "User 37" ); }
         set { SetString( USER_FIELD_37, value ); }
      }

      public static string UserField38
      {
         get { return GetLabelString( USER_FIELD_38, "User 38" ); }
         set { SetString( USER_FIELD_38, value ); }
      }

      public static string UserField39
      {
         get { return GetLabelString( USER_FIELD_39, "User 39" ); }
         set { SetString( USER_FIELD_39, value ); }
      }

      public static string UserField40
      {
         get { return GetLabelString( USER_FIELD_40, "User 40" ); }
         set { SetString( USER_FIELD_40, value ); }
      }

      public static string UserField41   
      {
         get { return GetLabelString( USER_FIELD_41, "User 41" ); }
         set { SetString( USER_FIELD_41, value ); }
      }

      public static string UserField42
      {
         get { return GetLabelString( USER_FIELD_42, "User 42" ); }
         set { SetString( USER_FIELD_42, value ); }
      }

      public static string UserField43
      {
         get { return GetLabelString( USER_FIELD_43, "User 43" ); }
         set { SetString( USER_FIELD_43, value ); }
      }

      public static string UserField44
      {
         get { return GetLabelString( USER_FIELD_44, "User 44" ); }
         set { SetString( USER_FIELD_44, value ); }
      }

      public static string UserField45
      {
         get { return GetLabelString( USER_FIELD_45, "User 45" ); }
         set { SetString( USER_FIELD_45, value ); }
      }

      public static string UserField46
      {
         get { return GetLabelString( USER_FIELD_46, "User 46" ); }
         set { SetString( USER_FIELD_46, value ); }
      }

      public static string UserField47
      {
         get { return GetLabelString( USER_FIELD_47, "User 47" ); }
         set { SetString( USER_FIELD_47, value ); }
      }

      public static string UserField48
      {
         get { return GetLabelString( USER_FIELD_48, "User 48" ); }
         set { SetString( USER_FIELD_48, value ); }
      }

      public static string UserField49
      {
         get { return GetLabelString( USER_FIELD_49, "User 49" ); }
         set { SetString( USER_FIELD_49, value ); }
      }

      public static string UserField50
      {
         get { return GetLabelString( USER_FIELD_50, "User 50" ); }
         set { SetString( USER_FIELD_50, value ); }
      }

      public static string UserField51
      {
         get { return GetLabelString( USER_FIELD_51, "User 51" ); }
         set { SetString( USER_FIELD_51, value ); }
      }

      public static string UserField52
      {
         get { return GetLabelString( USER_FIELD_52, "User 52" ); }
         set { SetString( USER_FIELD_52, value ); }
      }

      public static string UserField53
      {
         get { return GetLabelString( USER_FIELD_53, "User 53" ); }
         set { SetString( USER_FIELD_53, value ); }
      }

      public static string UserField54
      {
         get { return GetLabelString( USER_FIELD_54, "User 54" ); }
         set { SetString( USER_FIELD_54, value ); }
      }

      public static string UserField55
      {
         get { return GetLabelString( USER_FIELD_55, "User 55" ); }
         set { SetString( USER_FIELD_55, value ); }
      }

      public static string UserField56
      {
         get { return GetLabelString( USER_FIELD_56, "User 56" ); }
         set { SetString( USER_FIELD_56, value ); }
      }

      public static string UserField57
      {
         get { return GetLabelString( USER_FIELD_57, "User 57" ); }
         set { SetString( USER_FIELD_57, value ); }
      }

      public static string UserField58
      {
         get { return GetLabelString( USER_FIELD_58, "User 58" ); }
         set { SetString( USER_FIELD_58, value ); }
      }

      public static string UserField59
      {
         get { return GetLabelString( USER_FIELD_59, "User 59" ); }
         set { SetString( USER_FIELD_59, value ); }
      }

      public static string UserField60
      {
         get { return GetLabelString( USER_FIELD_60, "User 60" ); }
         set { SetString( USER_FIELD_60, value ); }
      }

      /// <summary>
      /// The default label is the key itself, so an unset Uts11 reads "UTS11". As with the user
      /// fields, a first read stores that text for the next Write.
      /// </summary>
      public static string Uts11
      {
         get { return GetLabelString( UTS11, UTS11 ); }
         set { SetString( UTS11, value ); }
      }

      public static string Uts12
      {
         get { return GetLabelString( UTS12, UTS12 ); }
         set { SetString( UTS12, value ); }
      }

      public static string Uts13
      {
         get { return GetLabelString( UTS13, UTS13 ); }
         set { SetString( UTS13, value ); }
      }

      public static string Uts21   
      {
         get { return GetLabelString( UTS21, UTS21 ); }
         set { SetString( UTS21, value ); }
      }

      public static string Uts22
      {
         get { return GetLabelString( UTS22, UTS22 ); }
         set { SetString( UTS22, value ); }
      }

      public static string Uts23
      {
         get { return GetLabelString( UTS23, UTS23 ); }
         set { SetString( UTS23, value ); }
      }

      public static string Uts31
      {
         get { return GetLabelString( UTS31, UTS31 ); }
         set { SetString( UTS31, value ); }
      }

      public static string Uts32
      {
         get { return GetLabelString( UTS32, UTS32 ); }
         set { SetString( UTS32, value ); }
      }

      public static string Uts33
      {
         get { return GetLabelString( UTS33, UTS33 ); }
         set { SetString( UTS33, value ); }
      }

      public static string Uts41
      {
         get { return GetLabelString( UTS41, UTS41 ); }
         set { SetString( UTS41, value ); }
      }

      public static string Uts42
      {
         get { return GetLabelString( UTS42, UTS42 ); }
         set { SetString( UTS42, value ); }
      }

      public static string Uts43
      {
         get { return GetLabelString( UTS43, UTS43 ); }
         set { SetString( UTS43, value ); }
      }

      public static string Uts51  
      {
         get { return GetLabelString( UTS51, UTS51 ); }
         set { SetString( UTS51, value ); }
      }

      public static string Uts52
      {
         get { return GetLabelString( UTS52, UTS52 ); }
         set { SetString( UTS52, value ); }
      }

      public static string Uts53
      {
         get { return GetLabelString( UTS53, UTS53 ); }
         set { SetString( UTS53, value ); }
      }

      public static string Uts61
      {
         get { return GetLabelString( UTS61, UTS61 ); }
         set { SetString( UTS61, value ); }
      }

      public static string Uts62
      {
         get { return GetLabelString( UTS62, UTS62 ); }
         set { SetString( UTS62, value ); }
      }

      public static string Uts63
      {
         get { return GetLabelString( UTS63, UTS63 ); }
         set { SetString( UTS63, value ); }
      }

      public static string Uts71
      {
         get { return GetLabelString( UTS71, UTS71 ); }
         set { SetString( UTS71, value ); }
      }

      public static string Uts72
      {
         get { return GetLabelString( UTS72, UTS72 ); }
         set { SetString( UTS72, value ); }
      }

      public static string Uts73
      {
         get { return GetLabelString( UTS73, UTS73 ); }
         set { SetString( UTS73, value ); }
      }

      public static string Uts81
      {
         get { return GetLabelString( UTS81, UTS81 ); }
         set { SetString( UTS81, value ); }
      }

      public static string Uts82
      {
         get { return GetLabelString( UTS82, UTS82 ); }
         set { SetString( UTS82, value ); }
      }

      public static string Uts83
      {
         get { return GetLabelString( UTS83, UTS83 ); }
         set { SetString( UTS83, value ); }
      }

      public static string Uts91
      {
         get { return GetLabelString( UTS91, UTS91 ); }
         set { SetString( UTS91, value ); }
      }

      public static string Uts92
      {
         get { return GetLabelString( UTS92, UTS92 ); }
         set { SetString( UTS92, value ); }
      }

      public static string Uts93
      {
         get { return GetLabelString( UTS93, UTS93 ); }
         set { SetString( UTS93, value ); }
      }

      public static string Uts101
      {
         get { return GetLabelString( UTS101, UTS101 ); }
         set { SetString( UTS101, value ); }
      }

      public static string Uts102
      {
         get { return GetLabelString( UTS102, UTS102 ); }
         set { SetString( UTS102, value ); }
      }

      public static string Uts103
      {
         get { return GetLabelString( UTS103, UTS103 ); }
         set { SetString( UTS103, value ); }
      }

      public static string Uts111
      {
         get { return GetLabelString( UTS111, UTS111 ); }
         set { SetString( UTS111, value ); }
      }

      public static string Uts112
      {
         get { return GetLabelString( UTS112, UTS112 ); }
         set { SetString( UTS112, value ); }
      }

      public static string Uts113
      {
         get { return GetLabelString( UTS113, UTS113 ); }
         set { SetString( UTS113, value ); }
      }

      public static string Uts121
      {
         get { return GetLabelString( UTS121, UTS121 ); }
         set { SetString( UTS121, value ); }
      }

      public static string Uts122
      {
         get { return GetLabelString( UTS122, UTS122 ); }
         set { SetString( UTS122, value ); }
      }

      public static string Uts123
      {
         get { return GetLabelString( UTS123, UTS123 ); }
         set { SetString( UTS123, value ); }
      }

      public static string Uts131
      {
         get { return GetLabelString( UTS131, UTS131 ); }
         set { SetString( UTS131, value ); }
      }

      public static string Uts132
      {
         get { return GetLabelString( UTS132, UTS132 ); }
         set { SetString( UTS132, value ); }
      }

      public static string Uts133
      {
         get { return GetLabelString( UTS133, UTS133 ); }
         set { SetString( UTS133, value ); }
      }

      public static string Uts141
      {
         get { return GetLabelString( UTS141, UTS141 ); }
         set { SetString( UTS141, value ); }
      }

      public static string Uts142
      {
         get { return GetLabelString( UTS142, UTS142 ); }
         set { SetString( UTS142, value ); }
      }

      public static string Uts143
      {
         get { return GetLabelString( UTS143, UTS143 ); }
         set { SetString( UTS143, value ); }
      }

      public static string Uts151
      {
         get { return GetLabelString( UTS151, UTS151 ); }
         set { SetString( UTS151, value ); }
      }

      public static string Uts152
      {
         get { return GetLabelString( UTS152, UTS152 ); }
         set { SetString( UTS152, value ); }
      }

      public static string Uts153
      {
         get { return GetLabelString( UTS153, UTS153 ); }
         set { SetString( UTS153, value ); }
      }

      public static string Uts161
      {
         get { return GetLabelString( UTS161, UTS161 ); }
         set { SetString( UTS161, value ); }
      }

      public static string Uts162
      {
         get { return GetLabelString( UTS162, UTS162 ); }
         set { SetString( UTS162, value ); }
      }

      public static string Uts163
      {
         get { return GetLabelString( UTS163, UTS163 ); }
         set { SetString( UTS163, value ); }
      }

      public static string Uts171
      {
         get { return GetLabelString( UTS171, UTS171 ); }
         set { SetString( UTS171, value ); }
      }

      public static string Uts172
      {
         get { return GetLabelString( UTS172, UTS172 ); }
         set { SetString( UTS172, value ); }
      }

      public static string Uts173
      {
         get { return GetLabelString( UTS173, UTS173 ); }
         set { SetString( UTS173, value ); }
      }

      public static string Uts181
      {
         get { return GetLabelString( UTS181, UTS181 ); }
         set { SetString( UTS181, value ); }
      }

      public static string Uts182
      {
         get { return GetLabelString( UTS182, UTS182 ); }
         set { SetString( UTS182, value ); }
      }

      public static string Uts183
      {
         get { return GetLabelString( UTS183, UTS183 ); }
         set { SetString( UTS183, value ); }
      }

      public static string Uts191
      {
         get { return GetLabelString( UTS191, UTS191 ); }
         set { SetString( UTS191, value ); }
      }

      public static string Uts192
      {
         get { return GetLabelString( UTS192, UTS192 ); }
         set { SetString( UTS192, value ); }
      }

      public static string Uts193
      {
         get { return GetLabelString( UTS193, UTS193 ); }
         set { SetString( UTS193, value ); }
      }

      public static string Uts201
      {
         get { return GetLabelString( UTS201, UTS201 ); }
         set { SetString( UTS201, value ); }
      }

      public static string Uts202
      {
         get { return GetLabelString( UTS202, UTS202 ); }
         set { SetString( UTS202, value ); }
      }

      public static string Uts203
      {
         get { return GetLabelString( UTS203, UTS203 ); }
         set { SetString( UTS203, value ); }
      }

      /// <summary>
      /// With an empty default, GetLabelString has nothing else to fall back to, so an empty or
      /// null stored value comes back as an empty string.
      /// </summary>
      public static string MultipleMeter1
      {
          get { return GetLabelString(MULTIPLE_METER_1, ""); }
          set { SetString(MULTIPLE_METER_1, value); }
      }

      public static string MultipleMeter2
      {
          get { return GetLabelString(MULTIPLE_METER_2, ""); }
          set { SetString(MULTIPLE_METER_2, value); }
      }

      public static string MultipleMeter3
      {  
          get { return GetLabelString(MULTIPLE_METER_3, ""); }
          set { SetString(MULTIPLE_METER_3, value); }
      }

      public static string MultipleMeter4
      {
          get { return GetLabelString(MULTIPLE_METER_4, ""); }
          set { SetString(MULTIPLE_METER_4, value); }
      }

      public static string MultipleMeter5
      {
          get { return GetLabelString(MULTIPLE_METER_5, ""); }
          set { SetString(MULTIPLE_METER_5, value); }
      }

      public static string MultipleMeter6
      {
          get { return GetLabelString(MULTIPLE_METER_6, ""); }
          set { SetString(MULTIPLE_METER_6, value); }
      }

      public static string MultipleMeter7
      {
          get { return GetLabelString(MULTIPLE_METER_7, ""); }
          set { SetString(MULTIPLE_METER_7, value); }
      }

      public static string MultipleMeter8
      {
          get { return GetLabelString(MULTIPLE_METER_8, ""); }
          set { SetString(MULTIPLE_METER_8, value); }
      }

      public static string V_VoltageMeasurement
      {
         get
         {
            // On four-series hardware the mode is fixed, and the stored value is ignored but kept.
            // Setting it still saves a value that only matters on other hardware. This applies to
            // each measurement getter below that returns a fixed string first.
            if (DataDll.TORDENIA_IsFourSeries())
            {
               return "FDrms";
            }

            return GetString( V_VOLTAGE_MEASUREMENT, "FDrms" );
         }
         set { SetString( V_VOLTAGE_MEASUREMENT, value ); }
      }

      /// <summary>
      /// Current uses the same code, "FDrms", on both paths. On four-series hardware the only
      /// difference is that the stored value is bypassed.
      /// </summary>
      public static string I_CurrentMeasurement
      {
         get
         {
            if (DataDll.TORDENIA_IsFourSeries())
            {
               return "FDrms";
            }

            return GetString(I_CURRENT_MEASUREMENT, "FDrms");
         }
         set { SetString ( I_CURRENT_MEASUREMENT, value ); }
      }

      /// <summary>
      /// Unlike voltage and current, the power modes use different fixed and default codes:
      /// four-series gives "Pt", while other series default to "P1". The same split holds for Q, S
      /// and PF below.
      /// </summary>
      public static string P_ActivePowerMeasurement
      {
         get
         {
            if (DataDll.TORDENIA_IsFourSeries())
            {
               return "Pt";
            }

            return GetString(P_ACTIVE_POWER_MEASUREMENT, "P1");
         }
         set { SetString(P_ACTIVE_POWER_MEASUREMENT, value); }
      }

      public static string Q_ReactivePowerMeasurement
      {
         get
         {
            if (DataDll.TORDENIA_IsFourSeries())
            {
               return "Qt";
            }

            return GetString(Q_REACTIVE_POWER_MEASUREMENT, "Q1");
         }
         set { SetString(Q_REACTIVE_POWER_MEASUREMENT, value); }
      }


      public static string S_ApparentPowerMeasurement
      {
         get
         {
            if (DataDll.TORDENIA_IsFourSeries())
            {
               return "S1pq";
            }

            return GetString(S_APPARENT_POWER_MEASUREMENT, "S1");
         }
         set { SetString(S_APPARENT_POWER_MEASUREMENT, value); }
      }


      public static string PF_PowerFactorMeasurement
      {
         get
         {
            if (DataDll.TORDENIA_IsFourSeries())
            {
               return "PFt";
            }

            return GetString(PF_POWER_FACTOR_MEASUREMENT, "PF1");
         }
         set { SetString(PF_POWER_FACTOR_MEASUREMENT, value); }
      }


      /// <summary>
      /// All three save-after-test flags default to false and are stored as "TRUE" or "FALSE".
      /// </summary>
      public static bool SaveWaveformsAfterMeterTest
      {
         get { return GetBool( SAVE_WAVEFORMS_AFTER_METER_TEST, false ); }
         set { SetBool( SAVE_WAVEFORMS_AFTER_METER_TEST, value ); }
      }

      public static bool SaveMeterTrendAfterMeterTest
      {
         get { return GetBool( SAVE_METER_TREND_AFTER_METER_TEST, false ); }
         set { SetBool( SAVE_METER_TREND_AFTER_METER_TEST, value ); }
      }

      public static bool SaveHarmonicsAfterMeterTest
      {
         get { return GetBool( SAVE_HARMONICS_AFTER_METER_TEST, false ); }
         set { SetBool( SAVE_HARMONICS_AFTER_METER_TEST, value ); }
      }

      /// <summary>
      /// The default of 20 is below the three-series cap, so a fresh store gives 20 on every
      /// series.
      /// </summary>
      public static int HarmonicsViewMaxCount
      {
        get
        {
            // On three-series hardware the count is capped at HARMONIC_MAX_FOR_3100 both on read
            // and on write. A file value of 63 reads as 50 there, while other series keep 63.
            // Nothing sets a lower limit, so zero or negative values pass through.
            int rslt = GetInt(HARMONICS_VIEW_MAX_COUNT, 20);
            if (DataDll.TORDENIA_IsThreeSeries())
            {
                rslt = Math.Min(rslt, Configuration.HARMONIC_MAX_FOR_3100);
            }
            return rslt;
        }
        set 
        {
            if (DataDll.TORDENIA_IsThreeSeries())
            {
                value = Math.Min(value, Configuration.HARMONIC_MAX_FOR_3100);
            }
            SetInt(HARMONICS_VIEW_MAX_COUNT, value); 
        }
      }

      /// <summary>
      /// The ratio is kept in the file as double text. GetHarmonicLimits narrows it to float, so
      /// 0.0001 becomes the nearest float value.
      /// </summary>
      public static double HarmonicsMinThresholdRatio
      {
        // The default is stored as a ratio rather than a percent: 0.01 percent divided by 100
        // gives 0.0001.
        get { return GetDouble(HARMONICS_MIN_THRESHOLD_RATIO, DEFAULT_HARMONICS_MIN_PERCENT / 100); }
        set { SetDouble(HARMONICS_MIN_THRESHOLD_RATIO, value); }
      }

      /// <summary>
      /// The default is 20, and unlike HarmonicsViewMaxCount there is no three-series cap. On
      /// three-series hardware, a stored view count of 63 and save count of 63 read as 50 and 63,
      /// and the calculation count in GetHarmonicLimits becomes 63.
      /// </summary>
      public static int HarmonicsSaveMaxCount
      {
        get { return GetInt(HARMONICS_SAVE_MAX_COUNT, 20); }
        set { SetInt(HARMONICS_SAVE_MAX_COUNT, value); }
      }

      /// <summary>
      /// This defaults to true, as does EnableAudioFeedback below.
      /// </summary>
      public static bool PauseAfterEachStep
      {
         get { return GetBool(PAUSE_AFTER_EACH_STEP, true); }
         set { SetBool(PAUSE_AFTER_EACH_STEP, value); }
      }

      public static bool EnableAudioFeedback
      {
         get { return GetBool(ENABLE_AUDIO_FEEDBACK, true); }
         set { SetBool(ENABLE_AUDIO_FEEDBACK, value); }
      }

      /// <summary>
      /// The getter only reads the flag and does not start the logger; only the setter does.
      /// </summary>
      public static bool LoadBoxLogging
      {
         get { return GetBool(LOAD_BOX_LOGGING, false); }
         set 
         {
            // The value is saved before the logger starts, so it is persisted even if logger
            // start-up fails. Turning logging off only updates the setting and calls nothing in
            // the hardware.
            SetBool(LOAD_BOX_LOGGING, value);
            if (value)
            {
               Product.LowLevel.DataDll.TORDENIA_InitLogger();
            }
         }
      }

    /// <summary>
    /// Read and Write both set this flag to false, so a true value lasts only until the next Read
    /// or Write. For the same reason, a Write always saves "FALSE" under its key. Setting it calls
    /// nothing in the hardware.
    /// </summary>
    public static bool MeterTestUseInternalPulser
    {
        get { return GetBool(METER_TEST_PULSE_SOURCE, false); }
        set { SetBool(METER_TEST_PULSE_SOURCE, value); }
    }

    /// <summary>
    /// This is stored under DemandTestPowerDisplay and defaults to true.
    /// </summary>
    public static bool DemandTestDisplayPowerInHours
    {
        get { return GetBool(DEMAND_TEST_POWER_VALUE_DISPLAY, true); }
        set { SetBool(DEMAND_TEST_POWER_VALUE_DISPLAY, value); }
    }

    public static int DemandTestIntervals
    {
        get 
        { 
            // The interval used to be stored as text "TRUE" or "FALSE". Those still map to 5 and 3
            // intervals, and anything else is read as a number with a default of 5. The setter
            // always writes a number, so an old boolean entry is replaced on the first set. If the
            // key is absent, the first GetString stores "NOSTRING", so GetInt then parses
            // "NOSTRING", fails, and returns 5 while "NOSTRING" stays in the dictionary.
            if( Configuration.GetString( DEMAND_TEST_METER_INTERVAL, "NOSTRING" ) == "TRUE" )
            {
                return 5;
            }
            else if( Configuration.GetString( DEMAND_TEST_METER_INTERVAL, "NOSTRING" ) == "FALSE" )
            {
                return 3;
            }
            else
            {
                // For example, a stored "3" returns 3, and a stored "5.9" returns 5 through
                // GetInt's truncation.
                return GetInt( DEMAND_TEST_METER_INTERVAL, 5 );
            }
        }
        set 
        {
            SetInt(DEMAND_TEST_METER_INTERVAL, value); 
        }
    }

    /// <summary>
    /// Transducer test and service type are plain integers that default to 0, with no range
    /// enforced.
    /// </summary>
    public static int TransducerTest
    {
        get { return GetInt(TRANSDUCER_TEST, 0); }
        set { SetInt(TRANSDUCER_TEST, value); }
    }

    public static int TransducerServiceType
    {
        get { return GetInt(TRANSDUCER_SERVICETYPE, 0); }
        set { SetInt(TRANSDUCER_SERVICETYPE, value); }
    }

    /// <summary>
    /// The low and high limits are held as text, so the value is returned exactly as it was set and
    /// never parsed here.
    /// </summary>
    public static string TransducerInputLow
    {
        get { return GetString(TRANSDUCER_INPUT_LOW, ""); }
        set { SetString(TRANSDUCER_INPUT_LOW, value); }
    }

    public static string TransducerInputHigh
    {
        // Entries read here are added to the dictionary with empty values, so they appear in the
        // file after the next Write even if they were never set.
        get { return GetString(TRANSDUCER_INPUT_HIGH, ""); }
        set { SetString(TRANSDUCER_INPUT_HIGH, value); }
    }

    public static int TransducerInputValue
    {
        get { return GetInt(TRANSDUCER_INPUT_VALUE, 0); }
        set { SetInt(TRANSDUCER_INPUT_VALUE, value); }
    }

    public static string TransducerOutputLow
    {
        get { return GetString(TRANSDUCER_OUTPUT_LOW, ""); }
        set { SetString(TRANSDUCER_OUTPUT_LOW, value); }
    }

    public static string TransducerOutputHigh
    {
        get { return GetString(TRANSDUCER_OUTPUT_HIGH, ""); }
        set { SetString(TRANSDUCER_OUTPUT_HIGH, value); }
    }

    public static int TransducerOutputValue
    {
        get { return GetInt(TRANSDUCER_OUTPUT_VALUE, 0); }
        set { SetInt(TRANSDUCER_OUTPUT_VALUE, value); }
    }

    public static bool TransducerUsingAmpCable
    {
        get { return GetBool(TRANSDUCER_USING_AMP_CABLE, false); }
        set { SetBool(TRANSDUCER_USING_AMP_CABLE, value); }
    }

    public static int DemandTestView
    {
        get 
        {
            // Accepted stored forms are "TRUE" or "SUM" for the sum view, and "1" or "AVG" for the
            // average view. Every other text, including "FALSE" and "0", means the energy view.
            // The default "TRUE" gives the sum view.
            string str = GetString(DEMAND_TEST_VIEW, "TRUE");
            // A round trip keeps the view: setting SUM writes "SUM", which reads back as SUM, and
            // AVG and ENERGY likewise map back to themselves.
            if (str == "TRUE") return DEMAND_TEST_VIEW_SUM;
            if (str == "SUM") return DEMAND_TEST_VIEW_SUM;
            if (str == "1") return DEMAND_TEST_VIEW_AVG;
            if (str == "AVG") return DEMAND_TEST_VIEW_AVG;
            return DEMAND_TEST_VIEW_ENERGY;
        }
        set
        {
            // Any value other than SUM or AVG is saved as "ENERGY", so out-of-range integers
            // become the energy view.
            string val = "ENERGY";
            if (value == DEMAND_TEST_VIEW_SUM)
            {
                val = "SUM";
            }
            else if (value == DEMAND_TEST_VIEW_AVG)
            {
                val = "AVG";
            }
            SetString(DEMAND_TEST_VIEW, val);
        }
    }

    /// <summary>
    /// The default is a fixed service file name. The value is stored and returned as text, and
    /// nothing here checks it.
    /// </summary>
    public static string ServiceType
    {
        get { return GetString(SERVICE_TYPE, "S000F09.SRV"); }
        set { SetString(SERVICE_TYPE, value); }
    }

    /// <summary>
    /// This is stored as an integer with a default of 0 and no range check.
    /// </summary>
    public static int   AccuracyParallelogram 
    { 
       get { return GetInt( ACCURACY_PARALLELOGRAM, 0 ); }
       set { SetInt( ACCURACY_PARALLELOGRAM, value ); }
    }

    /// <summary>
    /// A fresh store reads vector on every series. Arithmetic needs a stored 0 on hardware that is
    /// not four-series.
    /// </summary>
    public static int SystemCalculation
    {
        get
        {
            // Four-series hardware always uses vector calculation. The stored value applies only
            // to other series.
            if (DataDll.TORDENIA_IsFourSeries())
            {
                return SYS_CALCULATE_VECTOR;
            }

            return GetInt(SYS_CALCULATION_TYPE, SYS_CALCULATE_VECTOR);
        }
        set { SetInt(SYS_CALCULATION_TYPE, value); }
    }

    /// <summary>
    /// The vector clock position defaults to 3 and is not bounded.
    /// </summary>
    public static int   VectorClockPosition    { get { return GetInt( VECTOR_CLOCK_POSITION, 3);                                  } set { SetInt   ( VECTOR_CLOCK_POSITION, value                   ); } }
    /// <summary>
    /// The property name differs from its key, CtDisplayAbsoluteData. The default is true.
    /// </summary>
    public static bool  CtSetAbsoluteData      { get { return GetBool( CT_DISPLAY_ABSOLUTE_DATA, true );                          } set { SetBool   ( CT_DISPLAY_ABSOLUTE_DATA, value       ); } }
    /// <summary>
    /// Language defaults to "en" and is returned exactly as stored, with no check of the code.
    /// </summary>
    public static string Language              { get { return GetString( LANGUAGE, "en" );                                        } set { SetString ( LANGUAGE, value );                       } }
    public static string BroadcastIpAddr       { get { return GetString(BROADCAST_IP_ADDR, "");                                   } set { SetString(BROADCAST_IP_ADDR, value);               } }
    /// <summary>
    /// The float limit is widened to double before it is formatted, so a value such as 0.1 is saved
    /// with extra digits rather than as "0.1".
    /// </summary>
    public static float MeterTestErrorLimits   { get { return (float)GetDouble( METER_TEST_ERROR_LIMITS, 1.0 );                   } set { SetDouble( METER_TEST_ERROR_LIMITS, value ); } }

    public static int SystemFrequency
    {
        get { return GetInt(SYSTEM_FREQUENCY, 60); }
        set 
        {
           // The setting is saved and also pushed to the hardware immediately. Reading it never
           // pushes anything, so at start-up some other code must apply the loaded value.
           SetInt(SYSTEM_FREQUENCY, value);
           // The hardware is updated after the store, so the new value is already in the
           // dictionary even if the hardware call throws.
           DataDll.TORDENIA_SetFrequency(value);
        }
    }

    /// <summary>
    /// CT and PT limits default to 3.0 and go through the same float-to-double widening as
    /// MeterTestErrorLimits.
    /// </summary>
    public static float CtTestErrorLimits { get { return (float)GetDouble(CT_TEST_ERROR_LIMITS, 3.0); } set { SetDouble(CT_TEST_ERROR_LIMITS, value); } }
    public static float PtTestErrorLimits { get { return (float)GetDouble(PT_TEST_ERROR_LIMITS, 3.0); } set { SetDouble(PT_TEST_ERROR_LIMITS, value); } }
    /// <summary>
    /// Technician names use plain GetString rather than GetLabelString, so an empty name stays
    /// empty instead of falling back to a label.
    /// </summary>
    public static string TechName1        { get { return GetString(TECH_NAME_1, string.Empty); }        set { SetString(TECH_NAME_1, value); } }
    public static string TechName2        { get { return GetString(TECH_NAME_2, string.Empty); }        set { SetString(TECH_NAME_2, value); } }

    /// <summary>
    /// The time zone text defaults to empty, and nothing here applies it to the clock.
    /// </summary>
    public static string SystemTimeZone   { get { return GetString( SYSTEM_TIME_ZONE, "" );             } set { SetString ( SYSTEM_TIME_ZONE, value ); } } 

    #region Hardware Configuration

        /// <summary>
        /// The default is CAL_WARMUP_SECONDS_MAXIMUM, which is 60, rather than a meter warm-up
        /// constant. Nothing here enforces the METER_WARMUP_SECONDS limits.
        /// </summary>
        public static int   MeterWarmupSeconds          { get { return GetInt ( METER_WARMUP_SECONDS,  CAL_WARMUP_SECONDS_MAXIMUM ); } set { SetInt( METER_WARMUP_SECONDS, value ); } }
        /// <summary>
        /// Both volume defaults come from SystemSounds constants. Any byte value is accepted, with
        /// no clamp.
        /// </summary>
        public static byte  GeneralVolumeSetting        { get { return GetByte( GENERAL_VOLUME,        SystemSounds.DEFAULT_AUDIO_FILE_VOLUME_LEVEL ); } set { SetByte( GENERAL_VOLUME, value ); } }
        /// <summary>
        /// The setter changes the hardware backlight straight away, with BACKLIGHT_HIGH as the top
        /// of the scale. The byte type keeps the value within 0 to 255, but nothing here clamps it
        /// to BACKLIGHT_LOW through BACKLIGHT_HIGH.
        /// </summary>
        public static byte  Backlight                   { get { return GetByte( BACKLIGHT,             BACKLIGHT_HIGH ); }                              set { SetByte( BACKLIGHT, value ); Product.LowLevel.ObraTecApiDll.SetBackLightLevel( value, Configuration.BACKLIGHT_HIGH ); } }
        public static byte  MeterBeepVolumeSetting      { get { return GetByte( METER_BEEP_VOLUME,     SystemSounds.DEFAULT_HARDWARE_BEEP_VOLUME_LEVEL ); } set { SetByte( METER_BEEP_VOLUME, value ); } }

        /// <summary>
        /// Phase colours default to red, yellow and blue for A, B and C, which match the fallbacks
        /// GetColor uses when it reads the same keys.
        /// </summary>
        public static int PhaseAColor { get { return GetInt(GRAPH_COLOR_PHASE_A, GRAPH_COLOR_RED); } set { SetInt(GRAPH_COLOR_PHASE_A, value); } }
        public static int PhaseBColor { get { return GetInt(GRAPH_COLOR_PHASE_B, GRAPH_COLOR_YELLOW); } set { SetInt(GRAPH_COLOR_PHASE_B, value); } }
        public static int PhaseCColor { get { return GetInt(GRAPH_COLOR_PHASE_C, GRAPH_COLOR_BLUE); } set { SetInt(GRAPH_COLOR_PHASE_C, value); } }

        public static int PhaseDifference { get { return GetInt( PHASE_DIFFERENCE, I_MINUS_V ); }        set { SetInt ( PHASE_DIFFERENCE, value);   }}
        /// <summary>
        /// The metering type is an integer that defaults to ANSI. VoltageChar, PriV and SecV each
        /// read it afresh on every call.
        /// </summary>
        public static int MeteringType { get { return GetInt(METERING_TYPE, METERING_TYPE_ANSI); } set { SetInt(METERING_TYPE, value); } }
        /// <summary>
        /// StabilizeWFGPhases is stored under StabilizePhases and defaults to true.
        /// EnableCTPTPassFail also defaults to true.
        /// </summary>
        public static bool StabilizeWFGPhases     { get { return GetBool( STABILIZE_PHASES, true );     } set { SetBool ( STABILIZE_PHASES, value);   }}
        public static bool EnableCTPTPassFail     { get { return GetBool( ENABLE_CT_PT_PASS_FAIL, true ); } set { SetBool ( ENABLE_CT_PT_PASS_FAIL, value); } }

        public static string VoltageChar
        {
            get
            {
                // Only METERING_TYPE_IEC selects the IEC strings. Any other stored value is
                // treated as ANSI, and the same holds for PriV and SecV.
                if (Configuration.MeteringType == Configuration.METERING_TYPE_IEC)
                {
                    return Product.Resources.Strings.IECVoltageChar;
                }
                else
                {
                    return Product.Resources.Strings.VoltageChar;
                }
            }
        }

        public static string PriV
        {
            get
            {
                if (Configuration.MeteringType == Configuration.METERING_TYPE_IEC)
                {
                    return Product.Resources.Strings.PriU;
                }
                else
                {
                    return Product.Resources.Strings.PriV;
                }
            }
        }

        public static string SecV
        {
            get
            {
                if (Configuration.MeteringType == Configuration.METERING_TYPE_IEC)
                {
                    return Product.Resources.Strings.SecU;
                }
                else
                {
                    return Product.Resources.Strings.SecV;
                }
            }
        }

        /// <summary>
        /// The label depends only on PercentErrorOrRegistration; MeteringType plays no part in it.
        /// </summary>
        public static string MeteringTypeLabel
        {
            get
            {
                string label;
                // Only REGISTRATION_ERROR gives "%REG". Any other stored value, not just
                // PERCENT_ERROR, gives "ERROR".
                if (Configuration.PercentErrorOrRegistration == Configuration.REGISTRATION_ERROR)
                {
                    label = "%REG";
                }
                else
                {
                    label = "ERROR";
                }
                return label;
            }
        }


        public static int CTARatio { get { return GetInt(CTA_RATIO, 5); } set { SetInt(CTA_RATIO, value); } }
        public static int CTBRatio { get { return GetInt(CTB_RATIO, 5); } set { SetInt(CTB_RATIO, value); } }
        public static int CTCRatio { get { return GetInt(CTC_RATIO, 5); } set { SetInt(CTC_RATIO, value); } }
        public static int PTARatio { get { return GetInt(PTA_RATIO, 1); } set { SetInt(PTA_RATIO, value); } }
        public static int PTBRatio { get { return GetInt(PTB_RATIO, 1); } set { SetInt(PTB_RATIO, value); } }
        public static int PTCRatio { get { return GetInt(PTC_RATIO, 1); } set { SetInt(PTC_RATIO, value); } }

        /// <summary>
        /// The stored integer is cast to the enum without checking, so an unknown number produces
        /// an enum value with no name.
        /// </summary>
        public static TestConst.PhaseValues Phase1Output    { get { return (TestConst.PhaseValues)GetInt(PHASE_1_OUTPUT,    (int)TestConst.PhaseValues.All);              } set { SetInt(PHASE_1_OUTPUT,    (int)value); } }
        /// <summary>
        /// All six phase selections default to TestConst.PhaseValues.All and are saved as the
        /// enum's integer value. Reordering that enum would change what already saved numbers mean.
        /// </summary>
        public static TestConst.PhaseValues Phase2Output    { get { return (TestConst.PhaseValues)GetInt(PHASE_2_OUTPUT,    (int)TestConst.PhaseValues.All);              } set { SetInt(PHASE_2_OUTPUT,    (int)value); } }
        public static TestConst.PhaseValues Phase3Output    { get { return (TestConst.PhaseValues)GetInt(PHASE_3_OUTPUT,    (int)TestConst.PhaseValues.All);              } set { SetInt(PHASE_3_OUTPUT,    (int)value); } }
        public static TestConst.PhaseValues Phase1Input     { get { return (TestConst.PhaseValues)GetInt(PHASE_1_INPUT,     (int)TestConst.PhaseValues.All);              } set { SetInt(PHASE_1_INPUT,     (int)value); } }
        public static TestConst.PhaseValues Phase2Input     { get { return (TestConst.PhaseValues)GetInt(PHASE_2_INPUT,     (int)TestConst.PhaseValues.All);              } set { SetInt(PHASE_2_INPUT,     (int)value); } }
        public static TestConst.PhaseValues Phase3Input     { get { return (TestConst.PhaseValues)GetInt(PHASE_3_INPUT,     (int)TestConst.PhaseValues.All);              } set { SetInt(PHASE_3_INPUT,     (int)value); } }
        /// <summary>
        /// If Mode_1_Output has never been saved, it falls back to the value under
        /// "PulseOutputMode", and only then to Wh. The other modes have no such fallback.
        /// </summary>
        public static TestConst.EnergyTestMode Mode1Output  { get { return (TestConst.EnergyTestMode)GetInt(MODE_1_OUTPUT, GetInt(PULSE_OUTPUT_MODE, (int)TestConst.EnergyTestMode.Wh)); } set { SetInt(MODE_1_OUTPUT,  (int)value); } }
        /// <summary>
        /// Mode2Output onward default straight to Wh. The energy test modes are also saved as
        /// integers, so the same caution about enum order applies.
        /// </summary>
        public static TestConst.EnergyTestMode Mode2Output  { get { return (TestConst.EnergyTestMode)GetInt(MODE_2_OUTPUT,  (int)TestConst.EnergyTestMode.Wh);  } set { SetInt(MODE_2_OUTPUT,  (int)value); } }
        public static TestConst.EnergyTestMode Mode3Output  { get { return (TestConst.EnergyTestMode)GetInt(MODE_3_OUTPUT,  (int)TestConst.EnergyTestMode.Wh);  } set { SetInt(MODE_3_OUTPUT,  (int)value); } }
        public static TestConst.EnergyTestMode Mode1Input   { get { return (TestConst.EnergyTestMode)GetInt(MODE_1_INPUT,   (int)TestConst.EnergyTestMode.Wh);  } set { SetInt(MODE_1_INPUT,   (int)value); } }
        public static TestConst.EnergyTestMode Mode2Input   { get { return (TestConst.EnergyTestMode)GetInt(MODE_2_INPUT,   (int)TestConst.EnergyTestMode.Wh);  } set { SetInt(MODE_2_INPUT,   (int)value); } }
        public static TestConst.EnergyTestMode Mode3Input   { get { return (TestConst.EnergyTestMode)GetInt(MODE_3_INPUT,   (int)TestConst.EnergyTestMode.Wh);  } set { SetInt(MODE_3_INPUT,   (int)value); } }

        /// <summary>
        /// If Kh_1_Output is absent it falls back to "OutputKh", then to 10. All the Kh defaults
        /// here are 10. The ushort cast truncates out-of-range stored values silently.
        /// </summary>
        public static ushort Kh1Output { get { return (ushort)GetInt(KH_1_OUTPUT, (ushort)GetInt(OUTPUT_KH, 10)); } set { SetInt(KH_1_OUTPUT, value); } }
        /// <summary>
        /// Kh2Output onward default to 10. The setters widen the ushort to int, so the stored text
        /// is a whole number from 0 to 65535.
        /// </summary>
        public static ushort Kh2Output { get { return (ushort)GetInt(KH_2_OUTPUT, 10); } set { SetInt(KH_2_OUTPUT, value); } }
        public static ushort Kh3Output { get { return (ushort)GetInt(KH_3_OUTPUT, 10); } set { SetInt(KH_3_OUTPUT, value); } }
        public static ushort Kh1Input  { get { return (ushort)GetInt(KH_1_INPUT, 10); }  set { SetInt(KH_1_INPUT, value);  } }
        public static ushort Kh2Input  { get { return (ushort)GetInt(KH_2_INPUT, 10); }  set { SetInt(KH_2_INPUT, value);  } }
        public static ushort Kh3Input  { get { return (ushort)GetInt(KH_3_INPUT, 10); }  set { SetInt(KH_3_INPUT, value);  } }

        /// <summary>
        /// The time base defaults to 1 and is not bounded here.
        /// </summary>
        public static int MeasurementIntervalTimeBase 
        { 
           get { return GetInt ( INTERVAL_TIME_BASE, 1 );  } 
           set 
           { 
              SetInt( INTERVAL_TIME_BASE, value );
              // Like SystemFrequency, this pushes the new value to the hardware only when it is
              // set.
              DataDll.TORDENIA_SetIntervalTimeBase( value );
           } 
        }

        /// <summary>
        /// Meter model, service type and test mode default to 1 and are stored as integers.
        /// </summary>
        public static int ComponentTestMeterModel { get { return GetInt(COMPONENT_TEST_METER_MODEL, 1); } set { SetInt(COMPONENT_TEST_METER_MODEL, value); } }
        public static int ComponentTestServiceType { get { return GetInt(COMPONENT_TEST_SERVICE_TYPE, 1); } set { SetInt(COMPONENT_TEST_SERVICE_TYPE, value); } }
        public static int ComponentTestTestMode { get { return GetInt(COMPONENT_TEST_TEST_MODE, 1); } set { SetInt(COMPONENT_TEST_TEST_MODE, value); } }
        /// <summary>
        /// Serial number and meter number default to empty and are kept exactly as set.
        /// </summary>
        public static string ComponentTestMfgSN { get { return GetString(COMPONENT_TEST_MFG_SN, ""); } set { SetString(COMPONENT_TEST_MFG_SN, value); } }
        public static string ComponentTestMeterNumber { get { return GetString(COMPONENT_TEST_METER_NUMBER, ""); } set { SetString(COMPONENT_TEST_METER_NUMBER, value); } }
        /// <summary>
        /// Kt, meter form, test time and revolutions are kept as text, so "1.8" stays as it was
        /// set, and any caller needing a number parses it itself.
        /// </summary>
        public static string ComponentTestKt { get { return GetString(COMPONENT_TEST_KT, "1.8"); } set { SetString(COMPONENT_TEST_KT, value); } }
        public static string ComponentTestMeterForm { get { return GetString(COMPONENT_TEST_METER_FORM, "1"); } set { SetString(COMPONENT_TEST_METER_FORM, value); } }
        public static string ComponentTestTestTime { get { return GetString(COMPONENT_TEST_TEST_TIME, "10"); } set { SetString(COMPONENT_TEST_TEST_TIME, value); } }
        public static string ComponentTestTestRevs { get { return GetString(COMPONENT_TEST_TEST_REVS, "10"); } set { SetString(COMPONENT_TEST_TEST_REVS, value); } }


        /// <summary>
        /// Both this limit and CalibrationWarmupTime below (in minutes) default to 10.
        /// </summary>
        public static int RegisterTestErrorLimit { get { return GetInt(REGISTER_TEST_ERROR_LIMIT, 10); } set { SetInt(REGISTER_TEST_ERROR_LIMIT, value); } }
        /// <summary>
        /// The pickup setting is stored as an integer with a default of 0.
        /// </summary>
        public static int ZifPickup              { get { return GetInt(ZIF_PICKUP, 0);           } set { SetInt(ZIF_PICKUP, value); } }
        public static int CalibrationWarmupTime  { get { return GetInt(CALIBRATION_WARM_UP, 10); } set { SetInt(CALIBRATION_WARM_UP, value); } }

    #endregion

    #region Burden Configuration

        /// <summary>
        /// A fresh store reports ohm as the burden class.
        /// </summary>
        public static int      BurdenClassType                { get { return GetInt(BURDEN_CLASS_TYPE, BURDEN_CLASS_OHM);  } set { SetInt(BURDEN_CLASS_TYPE, value); } }
        /// <summary>
        /// The divisor defaults to 5 and is an integer, with no range check.
        /// </summary>
        public static int      NameplateRatioDivisor          { get { return GetInt(NAMEPLATE_RATIO_DIVISOR, 5);           } set { SetInt(NAMEPLATE_RATIO_DIVISOR, value); } }
        /// <summary>
        /// A fresh store reads KT_VALUE, so the conversion methods below pass values through until
        /// IMP_PER_KWH_VALUE is stored.
        /// </summary>
        public static int      KtOrImpPerKwh                 { get { return GetInt(KT_OR_IMP_PER_KWH, KT_VALUE);       } set { SetInt(KT_OR_IMP_PER_KWH, value); } }
        public static int      PercentErrorOrRegistration     { get { return GetInt(PERCENT_ERROR_OR_REGISTRATION, REGISTRATION_ERROR);      } set { SetInt(PERCENT_ERROR_OR_REGISTRATION, value); } }
        public static int      BurdenMeasureLengthUnits       { get { return GetInt(BURDEN_MEASURE_LENGTH_UNITS, BURDEN_MEASURE_FEET);    } set { SetInt(BURDEN_MEASURE_LENGTH_UNITS, value); } }
        public static int      BurdenMeasureDiameterUnits     { get { return GetInt(BURDEN_MEASURE_DIAMETER_UNITS, BURDEN_MEASURE_AWG);   } set { SetInt(BURDEN_MEASURE_DIAMETER_UNITS, value); } }
        /// <summary>
        /// Simultaneous burden measurement defaults to true.
        /// </summary>
        public static bool     BurdenMeasureSimultaneous      { get { return GetBool(BURDEN_MEASURE_SIMULTANEOUS, true);   } set { SetBool(BURDEN_MEASURE_SIMULTANEOUS, value); } }
        /// <summary>
        /// Diameter selections are stored as integer indexes that default to 0.
        /// </summary>
        public static int      CTBurdenMeasureDiameterAIndex  { get { return GetInt(CT_BURDEN_MEASURE_DIAMETER_A, 0);      } set { SetInt(CT_BURDEN_MEASURE_DIAMETER_A, value); } }
        public static int      CTBurdenMeasureDiameterBIndex  { get { return GetInt(CT_BURDEN_MEASURE_DIAMETER_B, 0);      } set { SetInt(CT_BURDEN_MEASURE_DIAMETER_B, value); } }
        public static int      CTBurdenMeasureDiameterCIndex  { get { return GetInt(CT_BURDEN_MEASURE_DIAMETER_C, 0);      } set { SetInt(CT_BURDEN_MEASURE_DIAMETER_C, value); } }
        /// <summary>
        /// Cable lengths are doubles that default to 0. Nothing here rescales them when
        /// BurdenMeasureLengthUnits changes.
        /// </summary>
        public static double   CTBurdenMeasureLengthA         { get { return GetDouble(CT_BURDEN_MEASURE_LENGTH_A, 0);     } set { SetDouble(CT_BURDEN_MEASURE_LENGTH_A, value); } }
        public static double   CTBurdenMeasureLengthB         { get { return GetDouble(CT_BURDEN_MEASURE_LENGTH_B, 0);     } set { SetDouble(CT_BURDEN_MEASURE_LENGTH_B, value); } }
        public static double   CTBurdenMeasureLengthC         { get { return GetDouble(CT_BURDEN_MEASURE_LENGTH_C, 0);     } set { SetDouble(CT_BURDEN_MEASURE_LENGTH_C, value); } }
        /// <summary>
        /// The PT diameter indexes mirror the CT set and also default to 0.
        /// </summary>
        public static int      PTBurdenMeasureDiameterAIndex  { get { return GetInt(PT_BURDEN_MEASURE_DIAMETER_A, 0);      } set { SetInt(PT_BURDEN_MEASURE_DIAMETER_A, value); } }
        public static int      PTBurdenMeasureDiameterBIndex  { get { return GetInt(PT_BURDEN_MEASURE_DIAMETER_B, 0);      } set { SetInt(PT_BURDEN_MEASURE_DIAMETER_B, value); } }
        public static int      PTBurdenMeasureDiameterCIndex  { get { return GetInt(PT_BURDEN_MEASURE_DIAMETER_C, 0);      } set { SetInt(PT_BURDEN_MEASURE_DIAMETER_C, value); } }
        public static double   PTBurdenMeasureLengthA         { get { return GetDouble(PT_BURDEN_MEASURE_LENGTH_A, 0);     } set { SetDouble(PT_BURDEN_MEASURE_LENGTH_A, value); } }
        public static double   PTBurdenMeasureLengthB         { get { return GetDouble(PT_BURDEN_MEASURE_LENGTH_B, 0);     } set { SetDouble(PT_BURDEN_MEASURE_LENGTH_B, value); } }
        public static double   PTBurdenMeasureLengthC         { get { return GetDouble(PT_BURDEN_MEASURE_LENGTH_C, 0);     } set { SetDouble(PT_BURDEN_MEASURE_LENGTH_C, value); } }

        public static int WfgTHDStabilizationThresholdInPercent
        {
            get
            {
                // For example, a missing key gives 5, a stored 3 gives 5 and a stored 8 gives 8.
                int thresholdInPercent = GetInt(WFG_THD_STABILIZATION_THRESHOLD_IN_PERCENT, 5);
                // Values below 5, including zero and negatives, read as 5, so the threshold is
                // never under 5 percent. The setter saves any value unchanged.
                if (thresholdInPercent < 5) return 5;
                return thresholdInPercent;
            }
            set { SetInt(WFG_THD_STABILIZATION_THRESHOLD_IN_PERCENT, value); }
        }

    #endregion

      /// <summary>
      /// Writes the whole dictionary, including every default that has been read so far.
      /// </summary>
      public static void Write()
      {
         // Make sure software test pulser is off
         MeterTestUseInternalPulser = false;

         // Setting the pulser flag goes through Dict. If nothing has been loaded yet, that
         // triggers Read first, and Write then saves the freshly loaded settings back with the
         // flag off.
         ConfigurationSettings.Write( CONFIG_FILE, Dict );
      }

      /// <summary>
      /// Reloads from the file and replaces all settings held in memory, dropping unsaved changes.
      /// </summary>
      public static void Read()
      {
         // m_dict must be assigned before the pulser flag is set below, because that setter
         // reaches the dictionary through Dict and would otherwise call Read again.
         m_dict = ConfigurationSettings.Read( CONFIG_FILE );
         // The pulser flag is forced off after every load, whatever the file holds.
         MeterTestUseInternalPulser = false;
      }

      /// <summary>
      /// CALCULATE is handled by the default case of GetHarmonicLimits.
      /// </summary>
      public enum HarmonicType { CALCULATE, VIEW, SAVE };

      /// <summary>
      /// count holds a maximum number of harmonics, and minThresholdRatio is a fraction, not a
      /// percent.
      /// </summary>
      public static void GetHarmonicLimits(HarmonicType type, out int count, out float minThresholdRatio)
      {
        // Each branch reads the counts through their properties, so three-series capping and
        // defaults apply, and each read parses the stored text again.
        switch (type)
        {
          case HarmonicType.VIEW:
            count = HarmonicsViewMaxCount;
            break;
          case HarmonicType.SAVE:
            count = HarmonicsSaveMaxCount;
            break;
          default:
            // The calculation count is the larger of the view and save counts, so both uses are
            // covered. For example, a view count of 20 and a save count of 40 give 40.
            count = Math.Max(HarmonicsViewMaxCount, HarmonicsSaveMaxCount);
            break;
        }
        // The threshold is the same for every type; only the count depends on the switch.
        minThresholdRatio = (float)HarmonicsMinThresholdRatio;
      } // GetHarmonicLimits

      /// <summary>
      /// Indexes 0, 1 and 2 stand for phases A, B and C. For example, phase index 1 with a stored 3
      /// returns the green LED colour, and with nothing stored it returns the phase B colour.
      /// </summary>
      public static Color GetColor(int phaseIndex)
      {
          // Indexes outside 0 to 2 get the neutral colour.
          if (phaseIndex > 2 || phaseIndex < 0)
          {
              return NamedColors.PHASE_N_COLOR;
          }

          // Each phase colour is read straight from the store rather than through the PhaseXColor
          // properties, but with the same defaults.
          int colorInt = GRAPH_COLOR_BLACK ;
          // Once the range check has passed, exactly one of these three tests matches, so the
          // black starting value is always replaced.
          if (phaseIndex == 0)
              colorInt = Configuration.GetInt ( GRAPH_COLOR_PHASE_A, GRAPH_COLOR_RED);
          if (phaseIndex == 1)
              colorInt = Configuration.GetInt ( GRAPH_COLOR_PHASE_B, GRAPH_COLOR_YELLOW);
          if (phaseIndex == 2)
              colorInt = Configuration.GetInt ( GRAPH_COLOR_PHASE_C, GRAPH_COLOR_BLUE);

          switch (colorInt)
          {
              case GRAPH_COLOR_RED: return NamedColors.PHASE_A_COLOR;
              case GRAPH_COLOR_YELLOW: return NamedColors.PHASE_B_COLOR;
              case GRAPH_COLOR_BLUE: return NamedColors.PHASE_C_COLOR;
              case GRAPH_COLOR_GREEN: return NamedColors.GREEN_LED;
              case GRAPH_COLOR_BLACK: return Color.Black;
              case GRAPH_COLOR_ORANGE: return NamedColors.ORANGE;
              // An unknown colour code shows as the red phase colour rather than failing.
              default: return NamedColors.PHASE_A_COLOR;
          }
      }
      
      /// <summary>
      /// Any value other than KT_VALUE picks the imp/kWh label, while the conversion methods act
      /// only on IMP_PER_KWH_VALUE. A stored 2 therefore shows the imp/kWh label with no
      /// conversion.
      /// </summary>
      public static string GetKtOrImpPerKWHString()
      {
          if (KtOrImpPerKwh == KT_VALUE)
          {
              return Product.Resources.Strings.Kt;
          }
          else
          {
              return Product.Resources.Strings.ImpPerKwh;
          }
      }

      public static float ConvertKtToImpPerKWHIfDisplayIsImpPerKWH(float value)
      {
          // The sign is always dropped, so negative constants convert the same as positive ones.
          // Zero stays zero to avoid dividing by zero. In imp/kWh mode, 1000 divided by Kt gives
          // impulses: Kt 1.8 becomes about 555.56.
          value = Math.Abs( value );
          if (KtOrImpPerKwh == IMP_PER_KWH_VALUE)
          {
              if(value == 0)
              {
                 return 0;
              }
              else
              {
                 // For example, Kt 0.5 gives 2000 impulses per kWh, and Kt 2 gives 500.
                 float constant    = 1000f / value;  // convert from Kt to Constant
                 return constant;
              }
          }
          else
          {
              return value;
          }
      }

      public static string ConvertKtToImpPerKWH_DISPLAYSTRING_IfNeeded(float value)
      {
          float display;
          // When converting is not needed, the raw value keeps its sign. Only the imp/kWh branch
          // passes through Math.Abs.
          if (KtOrImpPerKwh == IMP_PER_KWH_VALUE)
          {
              // This call checks KtOrImpPerKwh again, so on this branch the conversion and sign
              // drop always happen. For example, Kt 2.5 shows as "400.00", while in Kt mode -2.5
              // shows as "-2.50".
              display = ConvertKtToImpPerKWHIfDisplayIsImpPerKWH(value);
          }
          else
          {
              display = value;
          }
          // "F2" rounds to two decimals in the current culture, so 555.555 shows as "555.56".
          return display.ToString("F2");
      }
      
      /// <summary>
      /// For example, an entered 2000 impulses per kWh is stored as Kt 0.5, and an entry of -500
      /// gives -2.
      /// </summary>
      public static float ConvertToInternalValueIfNeeded(float value)
      {
          // This is the inverse of the display conversion, since 1000 divided by the constant
          // gives Kt, so 555.56 becomes about 1.8. Unlike the display path, it keeps the sign.
          // Zero returns zero.
          if (KtOrImpPerKwh == IMP_PER_KWH_VALUE)
          {
              if(value == 0)
              {
                 return 0;
              }
              else
              {
                 // Convert Constant to Kt for storage 
                 return 1000f / value;
              }
          }
          else
          {
              return value;
          }
      }
      
      /// <summary>
      /// The float result is formatted with the default float format rather than "F2", so
      /// converting 555.56 gives a value close to 1.8 with several decimal places instead of a
      /// rounded figure.
      /// </summary>
      public static string ConvertToInternalValueIfNeeded(string value)
      {
          if (KtOrImpPerKwh == IMP_PER_KWH_VALUE)
          {
              // Convert.ToSingle uses the current culture and throws on empty or non-numeric text.
              // In Kt mode the text is returned unparsed.
              return ConvertToInternalValueIfNeeded( Convert.ToSingle( value ) ).ToString();
          }
          else
          {
              return value;
          }
      }

      /// <summary>
      /// When the host type is "minipc", the company name is always "localhost", whatever is
      /// stored.
      /// </summary>
      public static string WebHostCompanyName   { get { if (WebHostType == "minipc") { return LOCAL_HOST_STRING; } return GetString(WEB_HOST_COMPANY_NAME, ""); } set { SetString(WEB_HOST_COMPANY_NAME, value); } }
      /// <summary>
      /// The host name defaults to empty. GetWebHostString receives a host name as a parameter
      /// rather than reading this property.
      /// </summary>
      public static string WebHostName          { get { return GetString(WEB_HOST_NAME, ""); } set { SetString(WEB_HOST_NAME, value); } }
      /// <summary>
      /// The default "minipc" means a fresh store reports "localhost" as the company name. The same
      /// text, when passed to GetWebHostString, selects the local URI template.
      /// </summary>
      public static string WebHostType          { get { return GetString(WEB_HOST_TYPE, "minipc"); } set { SetString(WEB_HOST_TYPE, value); } }
      /// <summary>
      /// "{0}" is filled by string.Format in GetWebHostString. The cloud URI receives the locale
      /// and the local URI receives the host name. A stored template with unbalanced braces makes
      /// Format throw.
      /// </summary>
      public static string WebCloudURI          { get { return GetString(WEB_CLOUD_URI, "http://{0}.api.metercloud.example:80/DEV"); } set { SetString(WEB_CLOUD_URI, value); } }
      /// <summary>
      /// The local template receives the host name in place of {0}.
      /// </summary>
      public static string WebLocalURI          { get { return GetString(WEB_LOCAL_URI, "http://{0}:8080/DEV"); } set { SetString(WEB_LOCAL_URI, value); } }

      /// <summary>
      /// The type, host name and locale all come from the caller rather than from the stored
      /// WebHostType and WebHostName.
      /// </summary>
      public static string GetWebHostString(string type, string hostname, string locale)
      {
        // The type strings must match exactly, including case. Any unknown type falls through to
        // the cloud URI.
        if (type == "minipc")
        {
          // The local template is read from the store on each call, so a changed WebLocalURI takes
          // effect on the next call.
          return string.Format(WebLocalURI, hostname);
        }
        else if (type == "debug")
        {
          // In "debug" mode the host name is used as the whole address, with no template.
          return hostname;
        }
        // Any type other than "minipc" or "debug", including an empty string, formats the cloud
        // template with the locale.
        return string.Format(WebCloudURI, locale);
      } // GetWebHostString

      /// <summary>
      /// The token is never put into the dictionary. It is fetched from the hardware library on
      /// each call, into a new array each time.
      /// </summary>
      public static byte[] SystemAuthToken()
      {
        // The buffer is sized by the hardware library before it is filled. A length of zero gives
        // an empty array.
        byte[] authToken = new byte[DataDll.TORDENIA_GetAuthorizationTokenLength()];
        // The library fills the array in place, and its length is whatever the length call
        // reported just before.
        DataDll.TORDENIA_GetAuthorizationToken(authToken);
        return authToken;
      }

      #region Private Support Functions

      /// <summary>
      /// Looking up a missing key stores the default in the dictionary, so reading a setting also
      /// adds it, and the next Write persists that default to the file. Changing a default later
      /// therefore has no effect on devices that have already written the old default.
      /// </summary>
      private static string GetString( string key, string defaultValue )
      {
         // A key that is present is returned as stored, even if its text is empty; only a missing
         // key takes the default.
         if (!Dict.ContainsKey(key))
         {
            Dict[key] = defaultValue;
         }

         return Dict[key];
      }
      
      /// <summary>
      /// An empty or null stored label falls back to the default, so a label can never be shown
      /// blank. Clearing a user field therefore shows "User N" again, while the empty string is
      /// still what gets saved.
      /// </summary>
      private static string GetLabelString( string key, string defaultValue )
      {
         // On a missing key GetString has already stored the default, so after this call the
         // dictionary holds the label text, not an empty value.
         string rtnStr = GetString( key, defaultValue );

         if (rtnStr != null && rtnStr.Length > 0)
         {
            return rtnStr;
         }

         return defaultValue;
      }

      /// <summary>
      /// There is no validation or range check here, and nothing is written to disk. Callers must
      /// call Write for a change to survive a restart.
      /// </summary>
      private static void SetString( string key, string value )
      {
         // A null value is stored as given. GetLabelString then returns its default for that key,
         // and GetBool reads it as false.
         Dict[key] = value;
      }

      /// <summary>
      /// Only the exact upper-case text "TRUE" counts as true. "true", "1", or an empty string all
      /// read as false, even when the default is true.
      /// </summary>
      private static bool GetBool( string key, bool defaultState )
      {
         // For example, a missing key with a default of true stores "TRUE" and returns true, while
         // a stored "True" returns false.
         return (GetString(key, defaultState ? "TRUE" : "FALSE") == "TRUE");
      }

      private static void SetBool( string key, bool state )
      {
         // SetBool writes the same upper-case words that GetBool compares against, so a value set
         // here always reads back unchanged.
         SetString(key, state ? "TRUE" : "FALSE");
      }

      /// <summary>
      /// If the stored text does not parse, the default is returned but the bad text stays in the
      /// dictionary. A later Write saves the bad text again, so the fallback is applied on every
      /// read rather than repaired.
      /// </summary>
      private static double GetDouble( string key, double defaultValue )
      {
         // The default is formatted with the current culture, and SetDouble does the same.
         // Changing the culture between a write and a read can make the text unreadable, for
         // example 0.0001 written as "0,0001".
         string defaultString = defaultValue.ToString();
         string str = GetString(key, defaultString);

         return ConvertString.ToDouble( str, defaultValue );
      }

      private static void SetDouble( string key, double value )
      {
         SetString( key, value.ToString() );
      }

      /// <summary>
      /// Integers are stored as decimal text and parsed back through GetDouble, so a stored value
      /// such as "2.7" reads back as 2 because the cast truncates toward zero. A value outside the
      /// int range gives an unspecified result from the cast instead of an exception.
      /// </summary>
      private static int GetInt( string key, int defaultValue )
      {
         // The int default is passed on as a double, so a missing key is stored as a whole number;
         // for example, 20 becomes "20".
         return (int)GetDouble(key, defaultValue);
      }

      private static void SetInt( string key, int value )
      {
         // Every int converts to double exactly, so the saved text is the plain integer, such as
         // "5" or "-3".
         SetDouble(key, value);
      }

      /// <summary>
      /// The cast to byte truncates the parsed double. A stored "300" or "-1" does not throw, and
      /// the result depends on how the cast handles values outside 0 to 255.
      /// </summary>
      private static byte GetByte( string key, byte defaultValue )
      {
         // The byte default widens to double, so a missing key is stored as a whole number; for
         // example, 10 becomes "10".
         return (byte)GetDouble(key, defaultValue);
      }

      private static void SetByte( string key, byte value )
      {
         // A byte setting is saved through the same double path, so it appears in the file as
         // decimal text from "0" to "255".
         SetDouble(key, value);
      }
      #endregion
   }
}
