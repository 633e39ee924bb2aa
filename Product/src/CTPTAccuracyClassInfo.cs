using System;
using System.Data.SqlServerCe;

using WinApi;

namespace Product
{
	public class CtPtAccuracyClassInfo
	{
		public string Name;
		public float LowEnd;
		public float LowEndAccuracy;
		public float HighEnd;
		public float HighEndAccuracy;

		/// <summary>
		/// True if this is a valid / initialized ACInfo record
		/// </summary>
		public bool IsValid
		{
			get { return !String.IsNullOrEmpty(this.Name); }
		}

		/// <summary>
		/// Read a named accuracy class from the database.
		/// </summary>
		/// <param name="name">Name of this accuracy class</param>
		public static CtPtAccuracyClassInfo Load(string name)
		{
			// A null name becomes an empty string, and single quotes are doubled so the name stays
			// inside the SQL literal.
			string sqlCommand = string.Format(
				"SELECT * FROM CTPTAccuracyClass WHERE (AccuracyClass = '{0}')", (name ?? "").Replace("'", "''"));

			CtPtAccuracyClassInfo rec = new CtPtAccuracyClassInfo();

			using (TordeniaCtPtAccuracyClassTableAdapter adapter = Program.Database.CtPtAccuracyClassTableAdapter)
			using (DbDataReaderManager drm = adapter.GetDataReaderManager(sqlCommand))
			{
				SqlCeDataReader dr = drm.DataReader as SqlCeDataReader;
				// Only the first matching row is read; with none, Name stays null, IsValid is
				// false and every limit is zero.
				if (dr.Read())
				{
					rec.Name = name;
					rec.LowEnd = SiteInfo.DBfloat(dr["LowEnd"]);
					rec.LowEndAccuracy = SiteInfo.DBfloat(dr["LowEndAccuracy"]);
					rec.HighEnd = SiteInfo.DBfloat(dr["HighEnd"]);
					rec.HighEndAccuracy = SiteInfo.DBfloat(dr["HighEndAccuracy"]);
				}
			}

			return rec;
		}
	}
}
