using System;
using System.Data.SqlServerCe;
using System.Windows.Forms;

namespace Product
{
	/// <summary>
	/// A voltage input paired with a current input.
	/// </summary>
	public class MeasurementPair
	{
		/// <summary>Measurement of voltage; the input spot (like "V12") and its Instantaneous value</summary>
		public InputLabel VoltageLabel;

		/// <summary>Measurement of current; the input spot (like "I5") and its Instantaneous value</summary>
		public InputLabel CurrentLabel;


		/// <summary>
		/// Construct from unique canonical names.
		/// </summary>
		/// <param name="v">Canonical name of voltage (like "Va")</param>
		/// <param name="i">Canonical name of current (like "Ib")</param>
		public MeasurementPair(string v, string i)
		{
			// Each pair builds its own InputLabel objects from the names; nothing of a passed
			// label but its canonical name is kept.
			VoltageLabel = new InputLabel(v);
			CurrentLabel = new InputLabel(i);
		}


		/// <summary>
		/// Construct from the canonical names of two input labels.
		/// </summary>
		/// <param name="vLabel">Voltage input label</param>
		/// <param name="iLabel">Current input label</param>
		public MeasurementPair(InputLabel vLabel, InputLabel iLabel)
			: this(vLabel.Canon, iLabel.Canon)
		{ }


		/// <summary>
		/// Copies only the two canonical names; PowerPair overrides this to carry its values and
		/// angles too.
		/// </summary>
		public virtual object Clone()
		{
			return new MeasurementPair(VoltageLabel.Canon, CurrentLabel.Canon);
		}


		public override string ToString()
		{
			return String.Format("Voltage = {0}, Current = {1}"
				, this.VoltageLabel.Canon, this.CurrentLabel.Canon);
		}
	} // class MeasurementPair
} // namespace
