/*
 * Holds one record of the instrument's data-trend log: 44 float readings, four each (phases a, b,
 * c and sys) for 11 quantities, followed by a 64-bit tick count. ReadFromStream fills every field
 * from a BinaryReader in record order. The indexer and PluckSignals pick readings by
 * TestConst.MeasurementId, and CalcSecondsSinceStartTime turns the tick count into seconds after a
 * given start tick. FieldInfoArray, NumberOfMeasurementElements and ToString reach the same fields
 * through reflection, so adding or removing a field changes what they report as well as the record
 * layout.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using System.IO;

//
// Data structures containing data samples used for data trending
//
// The field sequence in the structure must match the sequence
// written to the data logging binary file by the instrument.
//

namespace Product
{
	public struct DataTrendInterval
	{
		/// <summary>
		/// Tick rate of m_fpga_time: 19,660,800 ticks make one second, so a record 39,321,600 ticks
		/// after the start tick is 2.0 s into the recording.
		/// </summary>
		public const UInt64 FPGA_TICKS_PER_SECOND = 19660800;

		/// <summary>
		/// ReadFromStream assigns each field explicitly in record order. A field added here must
		/// also be read there at the matching position, or every later value in the record shifts.
		/// </summary>
		public float m_sv_a;
		public float m_sv_b;
		public float m_sv_c;
		public float m_sv_sys;
		public float m_si_a;
		public float m_si_b;
		public float m_si_c;
		public float m_si_sys;
		public float m_pv_a;
		public float m_pv_b;
		public float m_pv_c;
		public float m_pv_sys;
		public float m_pi_a;
		public float m_pi_b;
		public float m_pi_c;
		public float m_pi_sys;
		public float m_w_a;
		public float m_w_b;
		public float m_w_c;
		public float m_w_sys;
		public float m_va_a;
		public float m_va_b;
		public float m_va_c;
		public float m_va_sys;
		public float m_var_a;
		public float m_var_b;
		public float m_var_c;
		public float m_var_sys;
		public float m_pf_a;
		public float m_pf_b;
		public float m_pf_c;
		public float m_pf_sys;
		public float m_svthd_a;
		public float m_svthd_b;
		public float m_svthd_c;
		public float m_svthd_sys;
		public float m_sithd_a;
		public float m_sithd_b;
		public float m_sithd_c;
		public float m_sithd_sys;
		public float m_frequency_a;
		public float m_frequency_b;
		public float m_frequency_c;
		public float m_frequency_sys;
		/// <summary>
		/// Raw tick count, read last from each record. No MeasurementId maps to it, so the indexer
		/// never returns it, but NumberOfMeasurementElements counts it and ToString prints it.
		/// </summary>
		public UInt64 m_fpga_time;

		/// <summary>
		/// Maps a MeasurementId to its reading. Any id without a case below yields 0.0f rather than
		/// an exception.
		/// </summary>
		public float this[TestConst.MeasurementId id]
		{
			get
			{
				switch (id)
				{
					case TestConst.MeasurementId.PV_A: return m_pv_a;
					case TestConst.MeasurementId.PV_B: return m_pv_b;
					case TestConst.MeasurementId.PV_C: return m_pv_c;
					case TestConst.MeasurementId.PV_SYS: return m_pv_sys;
					case TestConst.MeasurementId.SV_A: return m_sv_a;
					case TestConst.MeasurementId.SV_B: return m_sv_b;
					case TestConst.MeasurementId.SV_C: return m_sv_c;
					case TestConst.MeasurementId.SV_SYS: return m_sv_sys;
					case TestConst.MeasurementId.PI_A: return m_pi_a;
					case TestConst.MeasurementId.PI_B: return m_pi_b;
					case TestConst.MeasurementId.PI_C: return m_pi_c;
					case TestConst.MeasurementId.PI_SYS: return m_pi_sys;
					case TestConst.MeasurementId.SI_A: return m_si_a;
					case TestConst.MeasurementId.SI_B: return m_si_b;
					case TestConst.MeasurementId.SI_C: return m_si_c;
					case TestConst.MeasurementId.SI_SYS: return m_si_sys;
					case TestConst.MeasurementId.W_A: return m_w_a;
					case TestConst.MeasurementId.W_B: return m_w_b;
					case TestConst.MeasurementId.W_C: return m_w_c;
					case TestConst.MeasurementId.W_SYS: return m_w_sys;
					case TestConst.MeasurementId.VA_A: return m_va_a;
					case TestConst.MeasurementId.VA_B: return m_va_b;
					case TestConst.MeasurementId.VA_C: return m_va_c;
					case TestConst.MeasurementId.VA_SYS: return m_va_sys;
					case TestConst.MeasurementId.VAR_A: return m_var_a;
					case TestConst.MeasurementId.VAR_B: return m_var_b;
					case TestConst.MeasurementId.VAR_C: return m_var_c;
					case TestConst.MeasurementId.VAR_SYS: return m_var_sys;
					case TestConst.MeasurementId.PF_A: return m_pf_a;
					case TestConst.MeasurementId.PF_B: return m_pf_b;
					case TestConst.MeasurementId.PF_C: return m_pf_c;
					case TestConst.MeasurementId.PF_SYS: return m_pf_sys;
					case TestConst.MeasurementId.SVTHD_A: return m_svthd_a;
					case TestConst.MeasurementId.SVTHD_B: return m_svthd_b;
					case TestConst.MeasurementId.SVTHD_C: return m_svthd_c;
					case TestConst.MeasurementId.SVTHD_SYS: return m_svthd_sys;
					case TestConst.MeasurementId.SITHD_A: return m_sithd_a;
					case TestConst.MeasurementId.SITHD_B: return m_sithd_b;
					case TestConst.MeasurementId.SITHD_C: return m_sithd_c;
					case TestConst.MeasurementId.SITHD_SYS: return m_sithd_sys;
					case TestConst.MeasurementId.FREQUENCY_A: return m_frequency_a;
					case TestConst.MeasurementId.FREQUENCY_B: return m_frequency_b;
					case TestConst.MeasurementId.FREQUENCY_C: return m_frequency_c;
					case TestConst.MeasurementId.FREQUENCY_SYS: return m_frequency_sys;
				}
				return 0.0f;
			}
		}

		/// <summary>
		/// Reflects the public instance fields declared by this struct. The constant is static, so
		/// BindingFlags.Instance excludes it and the array holds the 44 readings plus m_fpga_time.
		/// </summary>
		public static FieldInfo[] FieldInfoArray
		{
			get
			{
				Type t = typeof(DataTrendInterval);
				BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly;
				return t.GetFields(flags);
			}
		}

		/// <summary>
		/// Counts the reflected fields, 45 with the current declarations, so the tick field is
		/// included along with the float readings.
		/// </summary>
		public static int NumberOfMeasurementElements
		{
			get
			{
				FieldInfo[] fieldInfoArray = DataTrendInterval.FieldInfoArray;
				return fieldInfoArray.GetLength(0);
			}
		}

		////////////////////////////////////////////////////////////
		/// Read one measurement interval.
		///
		/// The names of the fields in this structure correspond to
		/// TestConst.MeasurementId.  Values read from the binary file should
		/// correspond to this structure.  This makes it possible to
		/// use simple file IO to read in this structure exactly as it
		/// is written.
		///
		public void ReadFromStream(BinaryReader reader)
		{
			// A record is 44 four-byte floats and then one eight-byte tick count, 184 bytes in
			// all. The reader must sit at a record start, and a stream that ends early makes
			// BinaryReader throw EndOfStreamException with this struct only partly filled.
			m_sv_a = reader.ReadSingle();
			m_sv_b = reader.ReadSingle();
			m_sv_c = reader.ReadSingle();
			m_sv_sys = reader.ReadSingle();
			m_si_a = reader.ReadSingle();
			m_si_b = reader.ReadSingle();
			m_si_c = reader.ReadSingle();
			m_si_sys = reader.ReadSingle();
			m_pv_a = reader.ReadSingle();
			m_pv_b = reader.ReadSingle();
			m_pv_c = reader.ReadSingle();
			m_pv_sys = reader.ReadSingle();
			m_pi_a = reader.ReadSingle();
			m_pi_b = reader.ReadSingle();
			m_pi_c = reader.ReadSingle();
			m_pi_sys = reader.ReadSingle();
			m_w_a = reader.ReadSingle();
			m_w_b = reader.ReadSingle();
			m_w_c = reader.ReadSingle();
			m_w_sys = reader.ReadSingle();
			m_va_a = reader.ReadSingle();
			m_va_b = reader.ReadSingle();
			m_va_c = reader.ReadSingle();
			m_va_sys = reader.ReadSingle();
			m_var_a = reader.ReadSingle();
			m_var_b = reader.ReadSingle();
			m_var_c = reader.ReadSingle();
			m_var_sys = reader.ReadSingle();
			m_pf_a = reader.ReadSingle();
			m_pf_b = reader.ReadSingle();
			m_pf_c = reader.ReadSingle();
			m_pf_sys = reader.ReadSingle();
			m_svthd_a = reader.ReadSingle();
			m_svthd_b = reader.ReadSingle();
			m_svthd_c = reader.ReadSingle();
			m_svthd_sys = reader.ReadSingle();
			m_sithd_a = reader.ReadSingle();
			m_sithd_b = reader.ReadSingle();
			m_sithd_c = reader.ReadSingle();
			m_sithd_sys = reader.ReadSingle();
			m_frequency_a = reader.ReadSingle();
			m_frequency_b = reader.ReadSingle();
			m_frequency_c = reader.ReadSingle();
			m_frequency_sys = reader.ReadSingle();
			m_fpga_time = reader.ReadUInt64();
		}

		/// <summary>
		/// Reads the next record into this instance, which advances the reader by one record, and
		/// returns that record's time relative to fpgaStartTicks.
		/// </summary>
		public float ReadSecondsSinceStartTimeFromStream(BinaryReader reader, UInt64 fpgaStartTicks)
		{
			ReadFromStream(reader);
			return CalcSecondsSinceStartTime(fpgaStartTicks);
		}

		/// <summary>
		/// Returns one reading per id, in the order of signalArray, taken through the indexer. A
		/// repeated id repeats its value, and an empty array gives an empty result.
		/// </summary>
		public float[] PluckSignals(TestConst.MeasurementId[] signalArray)
		{
			int n = signalArray.GetLength(0);
			float[] valueArray = new float[n];

			for (int i=0; i<n; i++)
			{
				valueArray[i] = this[signalArray[i]];
			}

			return valueArray;
		}

		/// <summary>
		/// Returns the same values as the other overload and also passes out this record's time
		/// relative to fpgaStartTicks.
		/// </summary>
		public float[] PluckSignals(TestConst.MeasurementId[] signalArray, out float secondsSinceStartTime, UInt64 fpgaStartTicks)
		{
			float[] valueArray = PluckSignals(signalArray);
			secondsSinceStartTime = CalcSecondsSinceStartTime(fpgaStartTicks);
			return valueArray;
		}

		/// <summary>
		/// fpgaStartTicks must not exceed m_fpga_time, because the UInt64 subtraction happens
		/// before the cast to double and a smaller tick count would wrap to a huge value. Example:
		/// 9,830,400 ticks after the start gives 0.5 s.
		/// </summary>
		public float CalcSecondsSinceStartTime(UInt64 fpgaStartTicks)
		{
			return (float) ((m_fpga_time - fpgaStartTicks) / (double) FPGA_TICKS_PER_SECOND);
		}

		/// <summary>
		/// Builds a comma-separated name=value list with the fields sorted by name and their m_
		/// prefix removed, so the output begins fpga_time=…,frequency_a=…. A field of a type other
		/// than float or UInt64 would appear as a bare name.
		/// </summary>
		public override string ToString()
		{
			SortedList<string, FieldInfo> list = new SortedList<string, FieldInfo>(100);

			FieldInfo[] fieldArray = FieldInfoArray;
			foreach (FieldInfo field in fieldArray)
			{
				list.Add(field.Name, field);
			}

			StringBuilder sb = new StringBuilder(4000);

			foreach (KeyValuePair<string, FieldInfo> pair in list)
			{
				string str = pair.Key;
				FieldInfo field = pair.Value;

				if (str.StartsWith("m_"))
				{
					str = str.Remove(0, 2);
				}

				if (sb.Length > 0)
				{
					sb.Append(',');
				}

				sb.Append(str);

				object value = field.GetValue(this);
				if (value is float)
				{
					sb.Append(string.Format("={0}", (float) value));
				}
				if (value is UInt64)
				{
					sb.Append(string.Format("={0}", (UInt64) value));
				}
			}

			return sb.ToString();
		}

	}
}
