namespace Product {
	using System;
	using Utility;

	/// <summary>
	/// A class for converting floating point voltage values to human-readable
	/// strings and vice versa.
	/// </summary>
	public static class VoltageConversion {
		/// <summary>
		/// Convert a floating point voltage value to a string of the format xxxV
		/// </summary>
		/// <param name="voltageValue">a voltage value in floating point space</param>
		/// <returns>a formatted voltage string in 0.1 resolution i.e. "123.5V", or "277.0V"</returns>
		public static string ToString(double voltageValue) {
			// "F1" gives exactly one decimal, e.g. 277 -> "277.0V" and 123.45 -> "123.5V".
			return string.Format("{0}V", voltageValue.ToString("F1"));
		}
		/// <summary>
		/// Convert a voltage string into a floating point voltage value. Will remove preceeding and trailing 
		/// whitespace, remove a trailing 'V', and treat LINE as 0
		/// </summary>
		/// <param name="voltageString">a voltage string, possibly having a leading V, trailing V, any preceeding 
		/// or trailing whitespace, or containing "LINE"</param>
		/// <returns>a floating point number representing the string's value in volts</returns>
		public static double FromString(string voltageString) {
			// Upper-casing first lets a lowercase 'v' be trimmed. Trim only strips 'V', space and
			// tab at the ends, so " 120v " -> "120" and " line " -> "LINE".
			voltageString = voltageString.ToUpper().Trim(new char[] { 'V', ' ', '\t' });
			if (voltageString == "LINE") {
				voltageString = "0";
			}
			return ConvertString.ToSingle(voltageString, 0);
		}
		/// <summary>
		/// Test whether the voltageString is a valid voltage string and return a normalized interpretation of it
		/// </summary>
		/// <param name="voltageString">the voltage string to check</param>
		/// <returns>the normalized voltage string i.e. "27.2", "0", or "416"</returns>
		public static string ValidateString(string voltageString) {
			// Only the exact text "LINE" returns "0". Variants such as "line" or " LINE " go
			// through FromString and come back as "0.0".
			if (voltageString == "LINE") {
				voltageString = "0";
				return voltageString;
			}
			double voltage = FromString(voltageString);
			// At 100 V and above the fraction is truncated, e.g. 416.7 -> "416". Below that one
			// decimal is kept, e.g. 27.2 -> "27.2" and 5 -> "5.0".
			if (voltage >= 100.0) {
				voltageString = ((int)voltage).ToString();
			}
			else {
				voltageString = voltage.ToString("F1");
			}
			return voltageString;
		}
	}
}
