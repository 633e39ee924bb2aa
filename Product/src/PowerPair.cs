namespace Product
{
	/// <summary>
	/// Measurement pair carrying the values and angles of its voltage and current.
	/// </summary>
	public class PowerPair : MeasurementPair
	{
		/// <summary>Multiplier applied to this voltage/current pair</summary>
		public float Multiplier;

		/// <summary>Voltage value</summary>
		public float VoltageValue;

		/// <summary>Voltage angle</summary>
		public float VoltageAngle;

		/// <summary>Current value</summary>
		public float CurrentValue;

		/// <summary>Current angle</summary>
		public float CurrentAngle;


		/// <summary>
		/// Construct from unique meter inputs.
		/// </summary>
		/// <param name="vLabel">Meter input 'V***'</param>
		/// <param name="iLabel">Meter input 'I***'</param>
		/// <param name="mul">Multiplier</param>
		public PowerPair(InputLabel vLabel, InputLabel iLabel
			, float mul, float vvl, float vag, float ivl, float iag)
			: base(vLabel, iLabel)
		{
			// Values, angles and multiplier are stored exactly as given; no unit conversion or
			// range check is made here.
			this.Multiplier = mul;
			this.VoltageValue = vvl;
			this.VoltageAngle = vag;
			this.CurrentValue = ivl;
			this.CurrentAngle = iag;
		}


		/// <summary>
		/// Make a copy of this pair.
		/// </summary>
		/// <returns>The copy</returns>
		public override object Clone()
		{
			// The labels go through the base constructor, which builds new InputLabel objects from
			// their canonical names, so the copy shares no label objects with this pair.
			return new PowerPair(this.VoltageLabel, this.CurrentLabel
				, this.Multiplier
				, this.VoltageValue, this.VoltageAngle
				, this.CurrentValue, this.CurrentAngle);
		}


		public override string ToString()
		{
			return string.Format("Voltage = {0}, Val = {1}, Angle {2}; Multiplier = {3}; Current = {4}, Val = {5}, Angle = {6}"
				, this.VoltageLabel.Canon, this.VoltageValue, this.VoltageAngle
				, this.Multiplier
				, this.CurrentLabel.Canon, this.CurrentValue, this.CurrentAngle);
		}
	}
}
