using System;
using System.Data.SqlServerCe;

using WinApi;

namespace Product
{
	public abstract class TransformerInfo
	{
		public enum InputLevel
		{
			Good,
			Miniscule,
			Excessive
		};

		public string Manufacturer;
		public string Model;
		public string CatalogNumber;
		public string SerialNo;
		public CtPtAccuracyClassInfo AccuracyClass;
		public float NameplateRatio;
		public DatabaseKey DatabaseKey;
		private char m_phase;

		public abstract float MinRatedValue
		{ get; }

		public abstract float MaxRatedValue
		{ get; }

		public char Phase
		{
			get { return this.m_phase; }
		}

		/// <summary>
		/// Return error per accuracy spec for this ct
		/// </summary>
		/// <param name="current">Amps through primary</param>
		/// <param name="npr">Primary wire rated amps</param>
		public abstract float GetRatioErrorLimitAccuracy(float current, float npr);

		public abstract float GetPhaseErrorLimitAccuracy(float current, float errorDegrees, float npr);

		public virtual void Clear()
		{
			this.Manufacturer = "";
			this.Model = "";
			this.CatalogNumber = "";
			this.SerialNo = "";
			// Every Clear, and so every construction, queries the database for class "0.3"; if
			// that row is missing the class is invalid and its limits are zero.
			this.AccuracyClass = CtPtAccuracyClassInfo.Load("0.3");
			this.NameplateRatio = 0;
			this.DatabaseKey = DatabaseKey.Empty;
			this.m_phase = 'x';
		} // CtInfo.Clear

		public TransformerInfo(char phase, DatabaseKey dbk)
		{
			this.DatabaseKey = dbk;
			// Lowercased first; only a, b or c is accepted, neutral is rejected.
			phase = char.ToLower(phase);
			if ("abc".IndexOf(phase) < 0)
				throw new ApplicationException("Not a legal main phase letter");

			// Clear sets the phase to 'x', so the real phase must be assigned after it.
			this.Clear();
			this.m_phase = phase;
		} // TransformerInfo.ctor

		/// <summary>
		/// ValidateInputCurrent screens out a current that's wayyy bigger than amps rating.
		/// </summary>
		public InputLevel ValidateInputCurrent(float current, float npr)
		{
			double minRatedPrimaryCurrent = this.MinRatedValue;
			double maxRatedPrimaryCurrent = this.MaxRatedValue;

			// in case ct record doesn't have rated current values
			if (minRatedPrimaryCurrent <= 0)  // min is 1% of nameplate ratio
				minRatedPrimaryCurrent = npr * 0.01;
			// Without a rating the limit falls back to npr: with npr 400, 401 A is Excessive and
			// 400 A is Good.
			if (maxRatedPrimaryCurrent <= 0)
				maxRatedPrimaryCurrent = npr;

			if (current > maxRatedPrimaryCurrent)
				return InputLevel.Excessive;

			return InputLevel.Good;
		} // ValidateInputCurrent


		/// <summary>
		/// ValidateRatioError screens out a ratio error that's wayyy bigger than accuracy spec.
		/// </summary>
		public InputLevel ValidateRatioError(float current, float ratioError, float npr)
		{
			// Compared by magnitude, so -0.4 against a 0.3 limit is Excessive just as +0.4 is.
			if (Math.Abs(ratioError) > this.GetRatioErrorLimitAccuracy(current, npr))
				return InputLevel.Excessive;

			return InputLevel.Good;
		} // ValidateRatioError

		public abstract InputLevel ValidatePhaseError(float amplitude, float errorDegrees, float ratioError,
					float npr);

	} // class TransformerInfo


	public class CtInfo : TransformerInfo
	{
		/// <summary>
		/// Burden in VA with 0.3 meaning "with 0.3 amps through secondary wire"
		/// </summary>
		public float BurdenClass;
		public float RatingFactor;

		public override float MinRatedValue
		{
			// Scaled by 5, e.g. LowEnd 0.1 gives 0.5.
			get { return this.AccuracyClass.LowEnd * 5f; }
		}

		public override float MaxRatedValue
		{
			// RatingFactor is 0 after Clear, giving 0 here, so ValidateInputCurrent falls back to
			// npr.
			get { return this.RatingFactor * 5f; }
		}

		public override void Clear()
		{
			base.Clear();
			this.BurdenClass = 0.5f;
			this.RatingFactor = 0;
		}

		public CtInfo(char phase, DatabaseKey dbk)
			: base(phase, dbk)
		{ }

		public static CtInfo Load(char phase, DatabaseKey dbk)
		{
			CtInfo ctInfo = new CtInfo(phase, dbk);
			if (dbk != DatabaseKey.Empty)
			{
				string sqlCommand = "SELECT * FROM CT WHERE CT_Key = " + dbk.ToString();

				using (TordeniaCtTableAdapter adapter = Program.Database.CtTableAdapter)
				using (DbDataReaderManager drm = adapter.GetDataReaderManager(sqlCommand))
				{
					SqlCeDataReader dr = drm.DataReader as SqlCeDataReader;
					// With no row the record keeps Clear's defaults, including class "0.3" and
					// burden 0.5.
					if (dr.Read())
					{
						ctInfo.Manufacturer = SiteInfo.DBstring(dr["Manufacturer"]);
						ctInfo.Model = SiteInfo.DBstring(dr["Model"]);
						ctInfo.CatalogNumber = SiteInfo.DBstring(dr["CatalogNumber"]);
						ctInfo.BurdenClass = SiteInfo.DBfloat(dr["BurdenClass"]);
						ctInfo.NameplateRatio = SiteInfo.DBfloat(dr["NameplateRatio"]);
						ctInfo.RatingFactor = SiteInfo.DBfloat(dr["RatingFactor"]);
						ctInfo.AccuracyClass = CtPtAccuracyClassInfo.Load(SiteInfo.DBstring(dr["AccuracyClass"]));
						ctInfo.DatabaseKey = dbk;
					}
				}
			}
			return ctInfo;
		}

		public override InputLevel ValidatePhaseError(float primarycurrent, float errorDegrees, float ratioError,
					 float npr)
		{
			//
			// Calculate phase error limits
			// Validate CT's TestData phase error with table in IEEE C57.13 - 1993, rev. 2001
			//
			// Get phase error limit spec
			float phase_error_limit = this.GetPhaseErrorLimitAccuracy(primarycurrent, errorDegrees, npr);


			// Get ratio error limit spec
			float e = this.GetRatioErrorLimitAccuracy(primarycurrent, npr);
			// A zero limit, as when the accuracy class row was missing, would divide by zero
			// below.
			if (e == 0)
				e = 1;	// PSL-674 Divide by Zero protection

			// Convert phase error limit to lower limit degrees (cDegreesPhaseError) -
			// Found by using similar triangles with an epsilon

			float lolim_pherr_deg = (50 * phase_error_limit * ((ratioError - e) / 100)) / e;
			float hilim_pherr_deg = (50 * phase_error_limit * ((ratioError + e) / 100)) / e;

			// Convert phase error to minutes
			errorDegrees = errorDegrees * 60;

			// Both sides are in minutes here, unlike PtInfo which compares in degrees.
			if (errorDegrees < lolim_pherr_deg || errorDegrees > hilim_pherr_deg)
				return InputLevel.Excessive;
			else
				return InputLevel.Good;
		} // ValidatePhaseError

		/// <summary>
		/// Return accuracy per ansi spec for this ct
		/// </summary>
		/// <param name="primarycurrent">Amps through primary</param>
		/// <param name="npr">Primary wire rated amps</param>
		public float GetRatedAccuracy(float primarycurrent, float npr)
		{
			// Below npr the low-end accuracy applies; at or above npr, the high end.
			if (primarycurrent < npr)
				return this.AccuracyClass.LowEndAccuracy;
			else
				return this.AccuracyClass.HighEndAccuracy;
		}

		/// <summary>
		/// Return % ratio error limit per ansi spec for this ct.
		/// Qlf files are this limit times Configuration.CtTestErrorLimits
		/// </summary>
		/// <param name="primarycurrent">Amps through primary</param>
		/// <param name="npr">Primary wire rated amps</param>
		public override float GetRatioErrorLimitAccuracy(float primarycurrent, float npr)
		{
			return this.GetRatedAccuracy(primarycurrent, npr) *
				Configuration.CtTestErrorLimits;
		}

		/// <summary>
		/// Return phase error in minutes per ansi spec for this transformer.
		/// Qlf files are this limit times Configuration.CtTestErrorLimits
		/// </summary>
		/// <param name="errorDegrees">not used</param>
		/// <param name="npr">Primary wire rated amps</param>
		public override float GetPhaseErrorLimitAccuracy(float primarycurrent, float errorDegrees, float npr)
		{
			float accuracy = this.GetRatedAccuracy(primarycurrent, npr);
			// Linear in accuracy: 0.3 gives 31.67*0.003/0.006 = 15.835 minutes before scaling by
			// CtTestErrorLimits.
			float low_end_acc = 31.67f * (accuracy * 0.01f) / 0.006f;
			return low_end_acc * Configuration.CtTestErrorLimits;
		}
	} // class CtInfo


	public class PtInfo : TransformerInfo
	{
		/// <summary>
		/// Burden in VA with 0.3 meaning "with 0.3 amps through secondary wire"
		/// </summary>
		public string BurdenClass;
		public float RatedVoltage;

		public override float MinRatedValue
		{
			// Unlike CtInfo, LowEnd is used without the factor of 5.
			get { return this.AccuracyClass.LowEnd; }
		}

		public override float MaxRatedValue
		{
			// RatedVoltage is 0 after Clear, so ValidateInputCurrent falls back to npr.
			get { return this.RatedVoltage; }
		}

		public override void Clear()
		{
			base.Clear();
			this.BurdenClass = "";
			this.RatedVoltage = 0;
		}

		public PtInfo(char phase, DatabaseKey dbk)
			: base(phase, dbk)
		{ }

		public static PtInfo Load(char phase, DatabaseKey dbk)
		{
			PtInfo rec = new PtInfo(phase, dbk);
			if (dbk != DatabaseKey.Empty)
			{
				string sqlCommand = "SELECT * FROM PT WHERE PT_Key = " + dbk.ToString();

				using (TordeniaPtTableAdapter adapter = Program.Database.PtTableAdapter)
				using (DbDataReaderManager drm = adapter.GetDataReaderManager(sqlCommand))
				{
					SqlCeDataReader dr = drm.DataReader as SqlCeDataReader;
					if (dr.Read())
					{
						rec.Manufacturer = SiteInfo.DBstring(dr["Manufacturer"]);
						rec.Model = SiteInfo.DBstring(dr["Model"]);
						rec.CatalogNumber = SiteInfo.DBstring(dr["CatalogNumber"]);
						rec.BurdenClass = SiteInfo.DBstring(dr["BurdenClass"]);
						rec.NameplateRatio = SiteInfo.DBfloat(dr["NameplateRatio"]);
						rec.RatedVoltage = SiteInfo.DBfloat(dr["RatedVoltage"]);
						rec.AccuracyClass = CtPtAccuracyClassInfo.Load(SiteInfo.DBstring(dr["AccuracyClass"]));
						// The base constructor's Clear leaves the key Empty, so it is set again
						// only when the row is found.
						rec.DatabaseKey = dbk;
					}
				}
			}
			return rec;
		}

		/// <summary>
		/// Return accuracy per ansi spec for this pt
		/// </summary>
		/// <param name="dummy">pointless</param>
		public float GetRatedAccuracy(float dummy)
		{
			// The PT limit ignores current; it is always the high-end accuracy.
			return this.AccuracyClass.HighEndAccuracy;
		}

		/// <summary>
		/// Return % ratio error limit per ansi spec for this pt.
		/// Qlf files are this limit times Configuration.PtTestErrorLimits
		/// </summary>
		/// <param name="dummy">pointless</param>
		/// <param name="npr">not used</param>
		public override float GetRatioErrorLimitAccuracy(float dummy, float npr)
		{
			return this.GetRatedAccuracy(dummy) * Configuration.PtTestErrorLimits;
		}

		/// <summary>
		/// Return phase error in minutes per ansi spec for this transformer.
		/// Qlf files are this limit times Configuration.PtTestErrorLimits.
		/// </summary>
		/// <param name="dummy">pointless</param>
		/// <param name="npr">not used</param>
		public override float GetPhaseErrorLimitAccuracy(float dummy, float errorDegrees, float npr)
		{
			// The phase limit is the ratio limit times 5/3, e.g. 0.3 gives 0.5.
			return this.GetRatioErrorLimitAccuracy(dummy, dummy) * 0.5f / 0.3f;
		}

		public override InputLevel ValidatePhaseError(float amplitude, float errorDegrees, float ratioError,
						  float npr)
		{
			//
			// Ratio error and its limit as fractions
			//
			float F1 = ratioError / 100;
			// The first argument is ignored by the PT limit; the limit is made a fraction to match
			// F1.
			float ratioLimit = this.GetRatioErrorLimitAccuracy(ratioError, npr) / 100;

			// In minutes, hi = 2600*(L-F1) and lo = hi - 5200*L = -2600*(L+F1). L 0.003 and F1
			// 0.001 give -10.4 to 5.2 minutes, about -0.173 to 0.087 degrees.
			float hilim_pherr = 2600 * (ratioLimit - F1);
			float width_pherr = 2600 * ratioLimit * 2;

			// Convert minutes to degrees
			width_pherr = width_pherr / 60;
			hilim_pherr = hilim_pherr / 60;

			float lolim_pherr_deg = hilim_pherr - width_pherr;
			float hilim_pherr_deg = hilim_pherr;

			// errorDegrees is compared in degrees here, not converted to minutes as in CtInfo.
			if (errorDegrees < lolim_pherr_deg || errorDegrees > hilim_pherr_deg)
				return InputLevel.Excessive;
			else
				return InputLevel.Good;
		} // ValidatePhaseError
	} // class PtInfo
}
