/*
 * Holds the fixed tables, enum values and small helpers that the test screens share for phases,
 * burdens, measurements and wire sizes. Several enums take their numbers from Configuration and
 * GraphConst constants, so casting between the two keeps the same value. The CT burden list is
 * chosen at each call from LowLevel.DataDll.TORDENIA_IsThreeSeries(), and the index search runs
 * over whichever list is returned. The wire tables are parallel arrays matched by position, and
 * the Interpret methods turn stored integers back into enum values or a caller-given default.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Product.Resources;

namespace Product
{
   public static class TestConst
   {
      public const string LEGAL_LOCATIONS = "SP";
      public const string LEGAL_MEAUREMENTS = "VI";

      /// <summary>
      /// The position of a letter here is its phase index: a=0, b=1, c=2, n=3, which GetPhaseIndex
      /// returns.
      /// </summary>
      public const string LEGAL_PHASES = "abcn";
      public const string MAIN_PHASES = "abc";
      public const string MAIN_PHASES_IEC = "123";
      /// <summary>
      /// Equals the seven entries that each wire gauge and resistance table holds.
      /// </summary>
      public const int MAX_GAUGE_VALUES = 7;
      
      public const int NUM_MAIN_PHASES = 3;
      public const int NUM_LEGAL_PHASES = 4;

      /// <summary>
      /// Indexes of the main phases in per-phase arrays; MAX_PHASE_INDEX stands for all of them.
      /// </summary>
      public const int PHASE_INDEX_A = 0;
      public const int PHASE_INDEX_B = 1;
      public const int PHASE_INDEX_C = 2;
      /// <summary>
      /// Equals 3, the same number as PhaseValues.All, so it can stand for every phase after the
      /// three single-phase indexes.
      /// </summary>
      public const int MAX_PHASE_INDEX = NUM_MAIN_PHASES;

      public const int MAX_WFG_HI_CURRENT_AMPS = 50;
      public const int MAX_WFG_LO_CURRENT_AMPS = 20;
      public const int MAX_WFG_4100_LO_CURRENT_AMPS = 30;

      public const int MAX_CT_TESTS = 3;
      public const int MAX_PT_TESTS = 3;

      public const int MAX_PT_BURDEN_TEST_RESULTS = 8;

      public const float METERS_TO_FEET = 3.28084f;
      /// <summary>
      /// Close to the inverse of METERS_TO_FEET: 1 / 3.28084 ≈ 0.3048.
      /// </summary>
      public const float FEET_TO_METERS = 0.3048f;

      /// <summary>
      /// Ascending, seven entries; it is reached only through BurdenArray, and FindMaxBurdenIndex
      /// relies on the ascending order.
      /// </summary>
      private static float[] CT_BURDEN_ARRAY
         = { 0, 0.1f, 0.3f, 0.5f, 1.0f, 2.0f, 4.0f };
      /// <summary>
      /// The same values as CT_BURDEN_ARRAY without the final 4.0, so it has six entries.
      /// </summary>
      private static float[] CT_BURDEN_FOR_THREE_SERIES_ARRAY
         = { 0, 0.1f, 0.3f, 0.5f, 1.0f, 2.0f};
      /// <summary>
      /// A single zero entry, so GetPtBurdenIndex always returns 0. MAX_PT_BURDENS reads this
      /// length once at type initialization and keeps 1 even if another array is stored here later.
      /// </summary>
      public static float[] PT_BURDEN_ARRAY = new float[1];
      public static float[] STANDARD_METER_VOLTAGES
         = {57.7f, 69, 120, 139, 208, 220, 240, 277, 347, 480, 600};

      /// <summary>
      /// The resource texts are fetched once, when the static fields initialize, and are not
      /// re-read afterwards.
      /// </summary>
      public static string[] ZIF_PICKUP_TYPES = new string[]{ Resources.Strings.Internal,
         Resources.Strings.AuxDigital, Resources.Strings.KYZ };

      public static float[] AWG_WIRE_GAUGES = { 8, 10, 12, 14, 16, 18, 20 };
      /// <summary>
      /// Parallel to AWG_WIRE_GAUGES: gauge 12 at index 2 has 1.588 milliohms per foot.
      /// </summary>
      public static float[] AWG_RESISTANCE_VALUES_M_OHMS_PER_FOOT
         ={0.6282f, 0.9989f, 1.588f, 2.525f,4.016f,6.385f, 10.15f};

      public static float[] METRIC_WIRE_SIZES = { 6, 4, 2.5f, 1.5f, 1, 0.75f, 0.5f };
      /// <summary>
      /// Parallel to METRIC_WIRE_SIZES: 2.5 at index 2 has 7.41 milliohms per meter.
      /// </summary>
      public static float[] METRIC_RESISTANCE_VALUES_M_OHMS_PER_METER
         ={3.08f, 4.61f, 7.41f, 12.1f, 18.1f, 24.5f, 36.0f};

      public enum EnergyTestMode
      {
         /// <summary>
         /// Numbered 0 to 2 in this order, which is the range Interpret accepts.
         /// </summary>
         VARh, VAh, Wh
      };

      public enum MeasurementId
      {
         FPGA_CLOCK_TIME = 0,
         METER_REGISTRATION = 1,

         /// <summary>
         /// Each quantity takes a block of 16: A, B, C, N and SYS are its base plus 1 to 5. PV_A is
         /// 17 = 16 + 1 and PV_SYS is 21.
         /// </summary>
         PV_A = 17, PV_B = 18, PV_C = 19, PV_N = 20, PV_SYS = 21,

         SV_A = 33, SV_B = 34, SV_C = 35, SV_N = 36, SV_SYS = 37,

         PI_A = 49, PI_B = 50, PI_C = 51, PI_N = 52, PI_SYS = 53,

         SI_A = 65, SI_B = 66, SI_C = 67, SI_N = 68, SI_SYS = 69,

         /// <summary>
         /// From here on there is no neutral entry, so the base + 4 slot is skipped: W_C is 83 and
         /// W_SYS is 85.
         /// </summary>
         W_A = 81, W_B = 82, W_C = 83, W_SYS = 85,

         VA_A = 97, VA_B = 98, VA_C = 99, VA_SYS = 101,

         VAR_A = 113, VAR_B = 114, VAR_C = 115, VAR_SYS = 117,

         PF_A = 129, PF_B = 130, PF_C = 131, PF_SYS = 133,

         SVTHD_A = 145, SVTHD_B = 146, SVTHD_C = 147, SVTHD_SYS = 149,

         SITHD_A = 161, SITHD_B = 162, SITHD_C = 163, SITHD_SYS = 165,

         FREQUENCY_A = 177, FREQUENCY_B = 178, FREQUENCY_C = 179,
         FREQUENCY_SYS = 181,

      }

      public enum PhaseValues
      {
         /// <summary>
         /// A to C are 0 to 2, matching PHASE_INDEX_A to PHASE_INDEX_C, and All is 3, matching
         /// MAX_PHASE_INDEX.
         /// </summary>
         A, B, C, All
      }

      /// <summary>
      /// The phase values under the name the option lists use.
      /// </summary>
      public enum Phase
      {
         A = (int)PhaseValues.A, B = (int)PhaseValues.B, C = (int)PhaseValues.C, All = (int)PhaseValues.All
      }

      public enum TransformerTestMode
      {
         /// <summary>
         /// BurdenOnly is 0, BurdenPlusRatio is 1, RatioOnly is 2 and RADIAN is 3. The aliases
         /// below reuse these numbers and add no new values.
         /// </summary>
         BurdenOnly, BurdenPlusRatio, RatioOnly,
         // The primary is measured through a Radian loop.
         RADIAN,
         // Names the option list and the integrated site test editor give these modes.
         Burden = BurdenOnly,
         BurdenIphase = BurdenOnly,
         Ratio = RatioOnly,
         Burden_Plus_Ratio = BurdenPlusRatio
      }

      public enum TransformerRatioTestMethod
      {
         Unavailable, Stepped, Automatic
      }

      public enum PowerPhase
      {
         /// <summary>
         /// Tied to the phase index constants so that a cast gives the array index directly.
         /// </summary>
         A = PHASE_INDEX_A, B = PHASE_INDEX_B, C = PHASE_INDEX_C
      }

      /// <summary>
      /// The option lists' values of the Configuration settings of the same meaning.
      /// </summary>
      public enum MeterStandard
      {
         /// <summary>
         /// Casting a member to int gives the Configuration setting of the same meaning, and
         /// casting the setting back gives the member.
         /// </summary>
         ANSI = Configuration.METERING_TYPE_ANSI, IEC = Configuration.METERING_TYPE_IEC
      }

      public enum BurdenClass
      {
         Ohms = Configuration.BURDEN_CLASS_OHM, VoltAmps = Configuration.BURDEN_CLASS_VA
      }

      public enum MeterPulseMode
      {
         Kt = Configuration.KT_VALUE, ImpPerKwh = Configuration.IMP_PER_KWH_VALUE
      }

      public enum PercentAccuracyMode
      {
         Error = Configuration.PERCENT_ERROR, Register = Configuration.REGISTRATION_ERROR
      }

      public enum DataMode
      {
         /// <summary>
         /// GraphConst.DataMode is itself an enum, so each value is cast to int to become this
         /// enum's number.
         /// </summary>
         Instant = (int)GraphConst.DataMode.PMDM_INSTANTANEOUS,
         Integrated = (int)GraphConst.DataMode.PMDM_INTERVAL,
         Test = (int)GraphConst.DataMode.PMDM_TEST_PERIOD
      }

      /// <summary>
      /// Error limits as multiples of the specification accuracy.
      /// </summary>
      public static class ErrorLimitOption
      {
         /// <summary>
         /// A limit is this multiplier times the accuracy, e.g. x1_5 with a 0.2 accuracy gives 0.3.
         /// </summary>
         public const float x1 = 1.0f;
         public const float x1_5 = 1.5f;
         public const float x2 = 2.0f;
         public const float x3 = 3.0f;
      }

      public static string GetString(EnergyTestMode m)
      {
         switch (m)
         {
            case EnergyTestMode.VARh:
               return Strings.VarHourAbbrev;
            case EnergyTestMode.VAh:
               return Strings.VaHourAbbrev;
            case EnergyTestMode.Wh:
               return Strings.Wh;
            default:
               // Reached by any number that is not a member, e.g. (EnergyTestMode)5.
               throw new ArgumentOutOfRangeException("Not a valid Energy Test Mode");
         }
      }

      public static string GetString(PhaseValues m)
      {
         switch (m)
         {
            case PhaseValues.A:
               return Strings.PhaseAChar;
            case PhaseValues.B:
               return Strings.PhaseBChar;
            case PhaseValues.C:
               return Strings.PhaseCChar;
            case PhaseValues.All:
               return Strings.All;
            default:
               throw new ArgumentOutOfRangeException("Not a valid Phase Value");
         }
      }

      public static string GetString(TransformerTestMode m)
      {
         switch (m)
         {
            case TransformerTestMode.BurdenOnly:
               return Strings.BurdenOnly;
            case TransformerTestMode.RatioOnly:
               return Strings.RatioOnly;
            case TransformerTestMode.BurdenPlusRatio:
               return Strings.BurdenPlusRatio;
            default:
               throw new ArgumentOutOfRangeException("Not a valid TransformerTestMode");
         }
      }

      public static EnergyTestMode Interpret(int valueToInterpret, EnergyTestMode valueKnownGood)
      {
         try
         {
            // Casting an int to an enum accepts any number, so membership is checked by IsDefined
            // below. For example, 1 gives VAh and 7 gives valueKnownGood.
            EnergyTestMode result = (EnergyTestMode)valueToInterpret;
            if( Enum.IsDefined(typeof(EnergyTestMode), result) )
            {
               return result;
            }
         }
         catch
         {
         }

         return valueKnownGood;
      }

      public static TransformerTestMode Interpret(int valueToInterpret, TransformerTestMode valueKnownGood)
      {
         try
         {
            TransformerTestMode result = (TransformerTestMode)valueToInterpret;
            // Because the aliases share values, 0 to 3 are accepted and 4 returns the fallback.
            if( Enum.IsDefined(typeof(TransformerTestMode), result) )
            {
               return result;
            }
         }
         catch
         {
         }

         return valueKnownGood;
      }

      public static bool IsLegalPhase(char phaseLetter)
      {
         // Lowercases first, so 'N' and 'n' are both legal and 'x' is not.
         return (LEGAL_PHASES.IndexOf(Char.ToLower(phaseLetter)) > -1);
      }

      public static bool IsMainPhase(char phaseLetter)
      {
         // Excludes the neutral, so 'n' gives false.
         return (MAIN_PHASES.IndexOf(Char.ToLower(phaseLetter)) > -1);
      }

      public static int GetPhaseIndex(char phaseLetter)
      {
         // Gives 0 to 3 for a, b, c and n in either case, and -1 for any other letter. For
         // example, 'C' gives 2.
         return (LEGAL_PHASES.IndexOf(Char.ToLower(phaseLetter)));
      }

      /// <summary>
      /// Returns the first index whose burden is at least maxBurden. The loop stops before the last
      /// entry, so when nothing matches it returns the last index. On CT_BURDEN_ARRAY, 0.4 gives 3
      /// (0.5) and 10 gives 6. With one entry it always returns 0, and with an empty array it
      /// returns 0.
      /// </summary>
      private static int FindMaxBurdenIndex(float[] burdenArray, float maxBurden)
      {
         int maxBurdenIndex;
         int lastIndex = burdenArray.GetLength(0) - 1;
         for( maxBurdenIndex = 0; maxBurdenIndex < lastIndex; maxBurdenIndex++ )
         {
            if( burdenArray[maxBurdenIndex] >= maxBurden )
            {
               break;
            }
         }
         return maxBurdenIndex;
      }
      public static float[] BurdenArray()
      {
         // The answer is taken from the hardware call on every use, so callers should not keep the
         // array or its length across a configuration change.
         if( LowLevel.DataDll.TORDENIA_IsThreeSeries() )
         {
            return CT_BURDEN_FOR_THREE_SERIES_ARRAY;
         }
         // Returns the stored array itself, so a caller that writes into it changes the table for
         // everyone.
         return CT_BURDEN_ARRAY;
      }
      /// <summary>
      /// Static initializers run in text order, and these read arrays declared above them. Moving
      /// them before the arrays would read null and throw.
      /// </summary>
      public static readonly int MAX_CT_BURDENS = CT_BURDEN_ARRAY.GetLength(0);
      /// <summary>
      /// Holds one more slot than there are burdens: 7 + 1 = 8, or 6 + 1 = 7 for the three-series
      /// list.
      /// </summary>
      public static readonly int MAX_CT_BURDEN_TEST_RESULTS = MAX_CT_BURDENS + 1;
      public static readonly int MAX_CT_BURDENS_FOR_THREE_SERIES = CT_BURDEN_FOR_THREE_SERIES_ARRAY.GetLength(0);
      public static readonly int MAX_CT_BURDEN_TEST_RESULTS_FOR_THREE_SERIES = MAX_CT_BURDENS_FOR_THREE_SERIES + 1;
      public static readonly int MAX_PT_BURDENS = PT_BURDEN_ARRAY.GetLength(0);
      
      public static int GetCtBurdenIndex(float maxBurden)
      {
         // In the three-series case, 4.0 is above every entry, so it gives the last index, 5.
         return FindMaxBurdenIndex(BurdenArray(), maxBurden);
      }

      public static int GetPtBurdenIndex(float maxBurden)
      {
         return FindMaxBurdenIndex(PT_BURDEN_ARRAY, maxBurden);
      }

      public static Dictionary<MeasurementId, string> GetMeasurementNameDict(bool translated)
      {
         // Each name is built by joining short localized pieces; the voltage letter comes from
         // Configuration, not from the string resources.
         string secondary = Resources.Strings.SecondaryAbbrev;
         string primary = Resources.Strings.PrimaryAbbrev;
         string V = Configuration.VoltageChar;
         string I = Resources.Strings.CurrentChar;
         string W = Resources.Strings.WattChar;
         string VA = Resources.Strings.VaAbbrev;
         string VAR = Resources.Strings.VarAbbrev;
         string PF = Resources.Strings.PowerFactorAbbrev;

         string sTHD = Resources.Strings.PercentTotalHarmonicDistortionAbbrev;

         string A = Resources.Strings.PhaseALowerChar;
         string B = Resources.Strings.PhaseBLowerChar;
         string C = Resources.Strings.PhaseCLowerChar;
         string N = Resources.Strings.PhaseNChar;
         string SYS = Resources.Strings.SystemAbbrev;
         string freq = Resources.Strings.Frequency;
         string FpgaTime = Resources.Strings.FPGAClockTime;
         string Registration = Resources.Strings.Registration;
         //
         // Assemble the complete names of a few oft-needed measurements
         //
         string PVnn = primary + V;
         string SVnn = secondary + V;

         string PI = primary + I;
         string SI = secondary + I;

         // The THD names put the abbreviation after the secondary quantity, so SVTHD_B is
         // secondary + V + THD + b.
         string SsTHD = SVnn + sTHD;
         string SIsTHD = SI + sTHD;
         // A new dictionary is made on every call, so callers may change it freely. It receives
         // exactly 50 entries: 2 + 4 × 5 + 7 × 4.
         var result = new Dictionary<MeasurementId, string>(TestConst.MAX_WFG_HI_CURRENT_AMPS);
         // Create dictionary containing dictionary code / measurement name as strings.
         result[MeasurementId.FPGA_CLOCK_TIME] = FpgaTime;
         result[MeasurementId.METER_REGISTRATION] = Registration;
         result[MeasurementId.PV_A] = PVnn + A;
         result[MeasurementId.PV_B] = PVnn + B;
         result[MeasurementId.PV_C] = PVnn + C;
         result[MeasurementId.PV_N] = PVnn + N;
         result[MeasurementId.PV_SYS] = PVnn + SYS;

         result[MeasurementId.SV_A] = SVnn + A;
         result[MeasurementId.SV_B] = SVnn + B;
         result[MeasurementId.SV_C] = SVnn + C;
         result[MeasurementId.SV_N] = SVnn + N;
         result[MeasurementId.SV_SYS] = SVnn + SYS;

         result[MeasurementId.PI_A] = PI + A;
         result[MeasurementId.PI_B] = PI + B;
         result[MeasurementId.PI_C] = PI + C;
         result[MeasurementId.PI_N] = PI + N;
         result[MeasurementId.PI_SYS] = PI + SYS;

         result[MeasurementId.SI_A] = SI + A;
         result[MeasurementId.SI_B] = SI + B;
         result[MeasurementId.SI_C] = SI + C;
         result[MeasurementId.SI_N] = SI + N;
         result[MeasurementId.SI_SYS] = SI + SYS;

         result[MeasurementId.W_A] = W + A;
         result[MeasurementId.W_B] = W + B;
         result[MeasurementId.W_C] = W + C;
         result[MeasurementId.W_SYS] = W + SYS;

         result[MeasurementId.VA_A] = VA + A;
         result[MeasurementId.VA_B] = VA + B;
         result[MeasurementId.VA_C] = VA + C;
         result[MeasurementId.VA_SYS] = VA + SYS;

         result[MeasurementId.VAR_A] = VAR + A;
         result[MeasurementId.VAR_B] = VAR + B;
         result[MeasurementId.VAR_C] = VAR + C;
         result[MeasurementId.VAR_SYS] = VAR + SYS;

         result[MeasurementId.PF_A] = PF + A;
         result[MeasurementId.PF_B] = PF + B;
         result[MeasurementId.PF_C] = PF + C;
         result[MeasurementId.PF_SYS] = PF + SYS;

         result[MeasurementId.SVTHD_A] = SsTHD + A;
         result[MeasurementId.SVTHD_B] = SsTHD + B;
         result[MeasurementId.SVTHD_C] = SsTHD + C;
         result[MeasurementId.SVTHD_SYS] = SsTHD + SYS;

         result[MeasurementId.SITHD_A] = SIsTHD + A;
         result[MeasurementId.SITHD_B] = SIsTHD + B;
         result[MeasurementId.SITHD_C] = SIsTHD + C;
         result[MeasurementId.SITHD_SYS] = SIsTHD + SYS;

         result[MeasurementId.FREQUENCY_A] = freq + A;
         result[MeasurementId.FREQUENCY_B] = freq + B;
         result[MeasurementId.FREQUENCY_C] = freq + C;
         result[MeasurementId.FREQUENCY_SYS] = freq + SYS;

  
         return result;
      }

      /// <summary>
      ///   Converts value in AWG Gauges to value in metric gauges
      /// </summary>
      public static float Convert_AWG_TO_MM2(float value)
      {
         // Finds the AWG position by exact float equality and returns the metric size at the same
         // position. For example, 12 gives 2.5 and 11 gives 0.
         int index = 0;
         foreach( float lookUpVal in AWG_WIRE_GAUGES )
         {
            if( value == (float)lookUpVal )
            {
               return METRIC_WIRE_SIZES[index];
            }
            else
            {
               index++;
            }
         }
         // 0 is not a table size, so it tells the caller that no gauge matched.
         return 0;
      }

      /// <summary>
      ///   finds index into wire gauge arrays for value
      /// </summary>
      /// <param name="diameterType">0 for AWG, 1 for Metric</param>
      /// <param name="value"></param>
      /// <returns></returns>
      public static int IndexOfWireDiameter(int diameterType, float value)
      {
         // Any value other than 0 searches the metric table.
         if( diameterType == 0 )
         {
            int Index = 0;
            foreach( float lookUpVal in AWG_WIRE_GAUGES )
            {
               if( (float)lookUpVal == value )
               {
                  return Index;
               }
               else
               {
                  Index++;
               }
            }
         }
         else
         {
            int Index = 0;
            foreach( float lookUpVal in METRIC_WIRE_SIZES )
            {
               if( (float)lookUpVal == value )
               {
                  return Index;
               }
               else
               {
                  Index++;
               }
            }
         }
         // An unmatched value also returns 0, the same result as the first entry (8 AWG or 6
         // metric).
         return 0;
      }
   }
}
