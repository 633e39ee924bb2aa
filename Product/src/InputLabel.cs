using System;
using Product.Resources;

namespace Product
{
	/// <summary>
	/// This class represents the "canonical names" of the inputs.
	/// 
	/// Names used within 3-phase elements will have four characters.
	/// 
	/// The first character of the canonical name will be 'S', 'P' or 'x'.
	/// The second character of the canonical name will be 'V' or 'I'.
	/// The third character of the canonical name will be 'a', of 'b', 'c' or 'n'.
	/// The fourth character of the canonical name will be
	///		'a' (if the third is any of 'b', 'c' or 'n')
	///		'b' (if the third is any of 'a', 'c' or 'n'),
	///		'c' (if the third is any of 'a' 'b' or 'n').
	///  Examples:
	///		 Canonical name of the primary A-Phase voltage = PVan
	///		 Canonical name of the secondairy B-Phase current = SIbn
	/// 
	/// Names used within single-module elements will have three characters.
	/// 
	/// The first character of the canonical name will be always be 'x', 'S', or 'P'.
	/// The second character of the canonical name will be 'V' or 'I'.
	/// The third character of the canonical name will be 'a', 'b', 'c' or 'n'.
	/// 
	/// Note that this class has no public constructor.
	/// </summary>
	public sealed class InputLabel : IComparable, IComparable<InputLabel>
	{
		/// <summary>
		/// Every empty label is stored as this exact value, so IsEmpty only needs to test the first
		/// character and two empty labels compare equal.
		/// </summary>
		public const string EMPTY_LABEL = "xxxx";

		/// <summary>
		/// Index of the character in the canonical name that represents the location (primary or secondary).
		/// This is always the 1st character of the name.
		/// </summary>
		public const int LOCATION_CHAR_INDEX = 0;

		/// <summary>
		/// Index of the character in the canonical name that represents the measurement (voltage or current).
		/// This is always the 2nd character of the name.
		/// </summary>
		public const int MEASUREMENT_CHAR_INDEX = 1;

		/// <summary>
		/// Index of the character in the canonical name that represents the base phase of a voltage or current.
		/// This is always the 3rd character of the name.
		/// </summary>
		public const int BASE_PHASE_CHAR_INDEX = 2;

		/// <summary>
		/// Index of the character in the canonical name that represents the reference phase of a voltage or current.
		/// This is always the 4th character of the name
		/// or 'x' if the label refers to a non-three-phase element(e.g. Q-Meter).
		/// </summary>
		public const int REFERENCE_PHASE_CHAR_INDEX = 3;

		string m_value;

		/// <summary>
		/// Returns 'true' if this is a dummy input for a measurement.
		/// </summary>
		internal bool IsEmpty { get { return m_value[LOCATION_CHAR_INDEX] == 'x'; } }

		/// <summary>
		/// Returns 'true' if this input refers to a main phase.
		/// </summary>
		internal bool IsMainPhase { get { return TestConst.IsMainPhase(m_value[BASE_PHASE_CHAR_INDEX]); } }
		
		/// <summary>
		/// Returns the canonical name of the input.
		/// </summary>
		internal string Canon { get { return m_value; } }

		/// <summary>
		/// Returns the display name of the input.
		/// </summary>
		internal string Display
		{
			get {
				if (IsEmpty)
					return m_value;

				// A three-character label is stored padded with 'x' (e.g. "SVa" becomes "SVax"),
				// so trimming restores "SVa" for display while a four-character label is shown
				// unchanged.
				return m_value.TrimEnd(new char[]{'x'});
			}
		}

		internal string Verbose
		{
			get {
				if (IsEmpty)
					return m_value;

				// The fourth character is read unconditionally, which relies on m_value always
				// holding four characters; every constructor guarantees this.
				char location = m_value[LOCATION_CHAR_INDEX];
				char measurement = m_value[MEASUREMENT_CHAR_INDEX];
				char phase = m_value[BASE_PHASE_CHAR_INDEX];
				char gnd_phase = m_value[REFERENCE_PHASE_CHAR_INDEX];

				System.Text.StringBuilder sb = new System.Text.StringBuilder(
					string.Format("{0} {1} {2}",
					(location == 'S') ? Strings.Secondary : Strings.Primary,
					(measurement == 'I') ? Strings.Current : Strings.Voltage,
					(phase == 'n') ? Strings.Neutral : char.ToUpper(phase).ToString()));

				// 'x' here marks a label with no reference phase, so nothing is appended; "PVab"
				// gives the primary voltage text, then "A", then "B".
				if (gnd_phase != 'x')
					sb.Append(char.ToUpper(gnd_phase));

				return sb.ToString();
			}
		}

		/// <summary>
		/// Indexer for getting the characters making up the input label.
		/// </summary>
		internal char this[int index] { get { return m_value[index]; } }
		
		#region Constructors

		/// <summary>
		/// Default constructor.  Creates an empty label.
		/// </summary>
		internal InputLabel()
		{
			m_value = EMPTY_LABEL;
		}

		/// <summary>
		/// Copy constructor.
		/// </summary>
		/// <param name="other"></param>
		internal InputLabel(InputLabel other)
		{
			m_value = other.m_value;
		}

		/// <summary>
		/// Constructor taking a c# string.
		/// </summary>
		/// <param name="value"></param>
		internal InputLabel(string value)
		{
			// A null value throws here before any checks run.
			int lim = value.Length;

			if (lim < 3) {
				throw new ApplicationException("Too few characters in label");
			}

			// Case is normalized on input: location and measurement are stored uppercase and
			// phases lowercase, so "svAB" is stored as "SVab".
			char ch1 = char.ToUpper(value[0]);
			char ch2 = char.ToUpper(value[1]);
			char ch3 = char.ToLower(value[2]);
			// A three-character input gets 'x' as its reference phase. Characters after the fourth
			// are ignored.
			char ch4 = (lim > 3) ? char.ToLower(value[3]) : 'x';

			// Any 'x' in the first three positions yields the empty label instead of an exception.
			// This check has to come before the S/P, V/I and phase checks, or those would reject
			// it.
			if ((ch1 == 'X') || (ch2 == 'X') || (ch3 == 'x')) {
				m_value = EMPTY_LABEL;
				return;
			}
			if ("SP".IndexOf(ch1) < 0) {
				throw new ApplicationException("InputLabel's first character must be S, P, or x");
			}

			if ("VI".IndexOf(ch2) < 0) {
				throw new ApplicationException("InputLabel's second character must be V or I");
			}

			if ("abcn".IndexOf(ch3) < 0) {
				throw new ApplicationException("InputLabel's third character must be a, b, c, or n");
			}

			if ((ch4 != 'x') && ("abcn".IndexOf(ch4) < 0)) {
				throw new ApplicationException("InputLabel's fourth character must be a, b, c, n, or x");
			}

			// This also rejects "SVaa". A missing reference 'x' can never match here, because a
			// third character of 'x' has already returned above.
			if (ch3 == ch4) {
				throw new ApplicationException("InputLabel's third and fourth characters must not refer to the same phase");
			}

			m_value = string.Format("{0}{1}{2}{3}", ch1, ch2, ch3, ch4);
		}
		
		/// <summary>
		/// Constructor taking a char[].
		/// </summary>
		/// <param name="charlist"></param>
		internal InputLabel(char[] charlist)
			: this(new string(charlist))
		{
		}

		#endregion // Constructors

		#region Comparison

		/// <summary>
		/// Builds a three-character label from location, measurement and base phase, e.g. "SIab"
		/// gives "SIa".
		/// </summary>
		internal InputLabel SplitBase()
		{
			return SplitChannel(2);
		}

		/// <summary>
		/// Same as SplitBase but uses the reference phase, e.g. "SIab" gives "SIb". If the
		/// reference is 'x', the result is the empty label.
		/// </summary>
		internal InputLabel SplitReference()
		{
			return SplitChannel(3);
		}

		private InputLabel SplitChannel(int whichIndex)
		{
			return new InputLabel(new char[]{m_value[0], m_value[1], m_value[whichIndex]});
		}

		public int CompareTo(object obj)
		{
			return CompareTo((InputLabel) obj);
		}

		/// <summary>
		/// Ordering is ordinal over the normalized four-character string, so empty labels ("xxxx")
		/// sort after all real labels.
		/// </summary>
		public int CompareTo(InputLabel other)
		{
			return string.Compare(m_value, other.m_value);
		}
		#endregion //Comparison

		public void Clear()
		{
			m_value = EMPTY_LABEL;
		}

		/// <summary>
		/// Returns the text representation of the input.
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			return Canon;
		}
	}
}
