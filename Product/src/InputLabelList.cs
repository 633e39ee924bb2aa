/*
 * Holds InputLabel items and finds them by the leading characters of each label's Canon string.
 * Items are identified by CompareTo, not by reference.
 */
using System;
using System.Collections.Generic;

namespace Product {
	public class InputLabelList : IEnumerable<InputLabel> {
		List<InputLabel> m_list;
		internal int Count { get { return m_list.Count; } }
		public InputLabel this[int index] { get { return m_list[index]; } }

		internal InputLabelList(int capacity) {
			m_list = new List<InputLabel>(capacity);
		}
		internal void Add(InputLabel l) { m_list.Add(l); }
		internal bool Remove(InputLabel l) {
			int index = IndexOf(l);
			if (index < 0) {
				return false;
			}
			else {
				m_list.RemoveAt(index);
				return true;
			}
		}
		internal InputLabelList FindMatchingCollection(char location, char measurement) {
			// Location and measurement are upper-cased, so ('s','v') becomes "SV", and the prefix
			// test is case-sensitive.
			string match = new string(new char[] { char.ToUpper(location), char.ToUpper(measurement) });
			// Capacity is the whole count, but the result may be empty.
			InputLabelList list = new InputLabelList(this.Count);
			foreach (InputLabel l in m_list)
				if (l.Canon.StartsWith(match))
					list.Add(l);
			return list;
		}
		internal InputLabel FindMatching(char location, char measurement, char phase) {
			// Phase is lower-cased, so ('s','v','a') becomes "SVa"; the first match in list order
			// wins.
			string match = new string(new char[] { char.ToUpper(location), char.ToUpper(measurement), char.ToLower(phase) });
			foreach (InputLabel l in m_list)
				if (l.Canon.StartsWith(match))
					return l;
			return null;
		}

		internal int IndexOf(InputLabel l) {
			int i = 0;
			foreach (InputLabel item in m_list) {
				// Only the first label that compares equal is found, so Remove deletes just one of
				// several equal labels.
				if (item.CompareTo(l) == 0)
					return i;
				i++;
			}
			return -1;
		}
		internal bool Contains(InputLabel l) {
			return IndexOf(l) >= 0;
		}

		public IEnumerator<InputLabel> GetEnumerator() {
			return m_list.GetEnumerator();
		}
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
			return m_list.GetEnumerator();
		}
	}
}
