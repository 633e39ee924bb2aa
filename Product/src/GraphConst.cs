/*
 * Enumerations for graph display state: data modes, measurement pairs, graph types, harmonics
 * options, status pages, vector types, waveform views, measurement views, and numeric Messages
 * codes for getting and setting them.
 */
namespace Product {
	public static class GraphConst {
		public enum DataMode {
			/// <summary>
			/// Members without explicit values number from zero in declaration order, so reordering
			/// or inserting members changes their numeric values.
			/// </summary>
			PMDM_INSTANTANEOUS,
			PMDM_INTERVAL,
			PMDM_TEST_PERIOD,
		}
		public enum DisplayPairs {
			PMDP_SVSI,
			PMDP_SVPI,
			PMDP_PVPI,
			PMDP_NEUTRALS,
			PMDP_USER,
		}
		public enum GraphType {
			PMGT_WAVEFORM,
			PMGT_VECTOR,
			PMGT_POWER_METER,
			PMGT_HARMONICS,
			PMGT_FULL_ANALYSIS,
			PMGT_STATUS,
			PMGT_CONNECTIONS,
		}
		public enum HarmonicsDisplay {
			PMHD_GRAPHS,
			PMHD_DETAILS,
		}
		public enum HarmonicsRepresentation {
			PMHR_AMPLITUDE,
			PMHR_PERCENT,
		}
		public enum Messages {
			/// <summary>
			/// Codes come in blocks of ten per feature, usually with GET equal to SET plus one, but
			/// status display and measurement view put GET first, so never derive one code from the
			/// other.
			/// </summary>
			PM_SET_GRAPH = 400,
			PM_GET_GRAPH = 401,

			PM_SET_CURRENT_DATA_MODE = 410,
			PM_GET_CURRENT_DATA_MODE = 411,
			PM_GET_NEXT_DATA_MODE = 412,
			
			PM_SET_VECTOR_TYPE	= 420,
			PM_GET_VECTOR_TYPE	= 421,

			PM_SET_WAVEFORM_DISPLAY = 430,
			PM_GET_WAVEFORM_DISPLAY = 431,

			PM_SET_HARMONICS_DISPLAY = 460,
			PM_GET_HARMONICS_DISPLAY = 461,

			PM_SET_HARMONICS_REPRESENTATION = 490,
			PM_GET_HARMONICS_REPRESENTATION = 491,

			PM_POWER_FACTOR_RESET = 500,
			PM_POWER_FACTOR_INCREASE = 501,
			PM_POWER_FACTOR_DECREASE = 502,

			PM_SET_RATIO_DISPLAY = 510,
			PM_GET_RATIO_DISPLAY = 511,

			/// <summary>
			/// This code has no GET partner, and 521 is already taken by the status display block.
			/// </summary>
			PM_SET_WIRING_DIAGRAM = 520,

			PM_GET_STATUS_DISPLAY = 521,
			PM_SET_STATUS_DISPLAY = 522,

			PM_GET_MEASUREMENT_VIEW = 530,
			PM_SET_MEASUREMENT_VIEW = 531,
		}
		public enum StatusDisplay {
			PMSD_MAIN,
			PMSD_INTERNALS,
			PMSD_SOFTWARE,
			PMSD_CONFIG,
			PMSD_DCO_HISTORY,
			PMSD_CALIBRATION_HISTORY,
		}
		public enum VectorType {
			PMVT_MEASURED,
			PMVT_REFERENCE,
			PMVT_REFERENCE_WIRING,
		}
		public enum WaveformDisplay {
			PMWD_SINGLE,
			PMWD_PAIRS,
			PMWD_ZOOM,
		}
		/// <summary>
		/// Stroke widths, in pixels, of the voltage and current traces of the single waveform
		/// view; current is drawn twice as thick as voltage.
		/// </summary>
		public enum WaveformColors {
			PWSC_POWER = 2,
			PWSC_PEM_CURR = 4,
		}
		public enum MeasurementView {
			PMMV_METER_VIEW,
			PMMV_CONNECTION_VIEW,
		}
	}
}
