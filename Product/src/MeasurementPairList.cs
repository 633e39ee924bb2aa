/*
 * Holds a list of MeasurementPair entries tagged with a PairId, and builds a display label from
 * that tag. Clone uses the private copy constructor, which clones each entry, so the copy shares
 * no entries with the source.
 */
using System.Collections.Generic;

namespace Product {
	#region ----- MeasurementPairList -----
	public sealed class MeasurementPairList {
		#region ----- Enums -----

		public enum PairId {
			SVSI,
			SVPI,
			PVPI,
			PVSI,
			NEUTRALS,
			USER,
			EMPTY,
			SVSIorS
		}
		#endregion

		#region ----- Non-Static Fields -----
		public PairId Pair;
		#endregion

		#region ----- Non-Static Properties -----
		/// <summary>
		/// Returns the live list, so any change made through it changes this object.
		/// </summary>
		public List<MeasurementPair> Items {
			get {
				return m_list;
			}
		}

		public int Count {
			get {
				return (m_list.Count);
			}
		}

		public string Label {
			get {
				return (GetLabel(Pair));
			}
		}
		#endregion

		#region ----- Non-Static Methods -----

		#region ----- Ctor -----

		public MeasurementPairList(PairId pair) {
			this.Pair = pair;
			m_list = new List<MeasurementPair>();
		}
		#endregion

		#region ----- Public Non-Static Methods -----

		public void Add(MeasurementPair entry) {
			m_list.Add(entry);
		}

		public void Clear() {
			m_list.Clear();
		}

		/// <summary>
		/// Returns object, so callers must cast the result.
		/// </summary>
		public object Clone() {
			return (new MeasurementPairList(this));
		}
		#endregion
		#endregion

		#region ----- Private Fields -----
		private List<MeasurementPair> m_list = new List<MeasurementPair>();
		#endregion

		#region ----- Static Methods -----

		/// <summary>
		/// Each voltage/current pair joins the configured voltage name and the current text with a
		/// slash. Any id without its own case, SVSIorS included, gets the unknown text.
		/// </summary>
		public static string GetLabel(PairId pair) {
			switch (pair) {
				case PairId.SVPI: return (Configuration.SecV + "/" + Resources.Strings.PriI);
				case PairId.SVSI: return (Configuration.SecV + "/" + Resources.Strings.SecI);
				case PairId.PVPI: return (Configuration.PriV + "/" + Resources.Strings.PriI);
				case PairId.PVSI: return (Configuration.PriV + "/" + Resources.Strings.SecI);
				case PairId.NEUTRALS: return (Resources.Strings.Neutrals);
				case PairId.USER: return (Resources.Strings.User);
				case PairId.EMPTY: return (Resources.Strings.Empty);
				default: return (Resources.Strings.Unknown);
			}
		}
		#endregion

		#region --- Private Methods ---

		#region --- Ctor ---
		private MeasurementPairList(MeasurementPairList other) {
			this.Pair = other.Pair;
			var items = other.Items;
			// Capacity is preset to the source count, so the list does not regrow while copying.
			m_list = new List<MeasurementPair>(items.Count);
			foreach (var entry in items) {
				m_list.Add((MeasurementPair)entry.Clone());
			}
		}
		#endregion
		#endregion
	}
	#endregion
}
