/*
 * Loads phantom load setups and their ordered test lists from the PhantomLoadSetup and
 * PhantomLoadTest tables. PhantomLoadSetupInfo.Load reads one setup row by key and, only when it
 * exists, calls PhantomLoadTestInfo.Load to fill TestArray with the tests sharing that
 * PhantomLoadSetup_Key. Both classes count as valid only when their key is non-empty. Both reset
 * to defaults through Clear, and both deep-copy through Clone and a private copy constructor, with
 * the setup cloning each of its tests.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;

using WinApi;

namespace Product
{
	/// <summary>
	/// One test step of a phantom load setup; ParentKey links it to the owning PhantomLoadSetup
	/// row.
	/// </summary>
	public sealed class PhantomLoadTestInfo
	{
		public DatabaseKey ParentKey;

		/// <summary>
		/// Used to order these from first to last test as user sees them in UI.
		/// </summary>
		public short TestIndex;
		public string Phase; // x, a, b, c
		public string Label;
		public string Voltage; // LL, LN, Lx(in case of only one phase connected)
		public float Current;
		public float CurrentPf;
		public string LeadLag;
		public short Pulses;
		public float Time;
		public string Rotation;
		public string Harmonic;

		public DateTime LastModified;

		public short EnergyTestMode;
		public string EnergyDeliveredOrReceived;

		public string ComplexTestFile;

		public float MeterTestErrorLimits;

		/// <summary>
		/// True once ParentKey has been set, as Load does from its argument.
		/// </summary>
		public bool IsValid
		{ get { return !this.ParentKey.IsEmpty;} }

		public PhantomLoadTestInfo()
		{
			this.Clear();
		}

		public object Clone()
		{
			return new PhantomLoadTestInfo(this);
		}

		/// <summary>
		/// Resets to blank defaults, with empty strings rather than null and LastModified set to
		/// the current local time.
		/// </summary>
		public void Clear()
		{
			this.ParentKey = DatabaseKey.Empty;
			this.TestIndex = 0;
			this.Phase = "";
			this.Label = "";
			this.Voltage = "";
			this.Current = 0;
			this.CurrentPf = 0;
			this.LeadLag = "";
			this.Pulses = 0;
			this.Time = 0;
			this.Rotation = "";
			this.Harmonic = "";
			this.LastModified = SystemTime.GetLocalTime();
			this.EnergyTestMode = 0;
			this.EnergyDeliveredOrReceived = "";
			this.ComplexTestFile = "";
			this.MeterTestErrorLimits = 0;
		} // Clear

		/// <summary>
		/// Returns a new list, empty if no rows match. Records keep the query's TestIndex order,
		/// and each gets the passed key as ParentKey, so their IsValid follows that key.
		/// </summary>
		public static List<PhantomLoadTestInfo> Load(DatabaseKey parentPhantomLoadSetupKey)
		{
			string sqlCommand = string.Format(
				"SELECT * FROM PhantomLoadTest WHERE (PhantomLoadSetup_Key = {0}) ORDER BY TestIndex"
				, parentPhantomLoadSetupKey.Value);

			List<PhantomLoadTestInfo> testList = new List<PhantomLoadTestInfo>();

			using (TordeniaPhantomLoadTestTableAdapter adapter = Program.Database.PhantomLoadTestTableAdapter)
			using (DbDataReaderManager drm = adapter.GetDataReaderManager(sqlCommand))
			{
				SqlCeDataReader dr = drm.DataReader as SqlCeDataReader;
				while (dr.Read())
				{
					PhantomLoadTestInfo rec = new PhantomLoadTestInfo();
					rec.ParentKey = parentPhantomLoadSetupKey;
					rec.TestIndex = SiteInfo.DBint16(dr["TestIndex"]);
					rec.Phase = SiteInfo.DBstring(dr["Phase"]);
					rec.Label = SiteInfo.DBstring(dr["Label"]);
					rec.Voltage = SiteInfo.DBstring(dr["Voltage"]);
					rec.Current = SiteInfo.DBfloat(dr["Current"]);
					rec.CurrentPf = SiteInfo.DBfloat(dr["CurrentPF"]);
					rec.LeadLag = SiteInfo.DBstring(dr["LeadLag"]);
					rec.Pulses = SiteInfo.DBint16(dr["Pulses"]);
					rec.Time = SiteInfo.DBfloat(dr["Time"]);
					rec.Rotation = SiteInfo.DBstring(dr["Rotation"]);
					rec.LastModified = SiteInfo.DBdatetime(dr["LastModified"]);
					rec.EnergyTestMode = SiteInfo.DBint16(dr["EnergyTestMode"]);
					rec.EnergyDeliveredOrReceived = SiteInfo.DBstring(dr["EnergyDeliveredOrReceived"]);
					rec.ComplexTestFile = SiteInfo.DBstring(dr["ComplexTestFile"]);
					rec.MeterTestErrorLimits = SiteInfo.DBfloat(dr["MeterTestErrorLimits"]);

					testList.Add(rec);
				} // while dr.Read
			} // using adapter and drm

			return testList;
		} // PhantomLoadTestInfo.Load

		/// <summary>
		/// Field-by-field copy used by Clone; every field is a value type, DateTime, DatabaseKey or
		/// string.
		/// </summary>
		private PhantomLoadTestInfo(PhantomLoadTestInfo other)
		{
			this.TestIndex = other.TestIndex;
			this.ParentKey = other.ParentKey;
			this.Phase = other.Phase;
			this.Label = other.Label;
			this.Voltage = other.Voltage;
			this.Current = other.Current;
			this.CurrentPf = other.CurrentPf;
			this.LeadLag = other.LeadLag;
			this.Pulses = other.Pulses;
			this.Time = other.Time;
			this.Rotation = other.Rotation;
			this.Harmonic = other.Harmonic;
			this.LastModified = other.LastModified;
			this.EnergyTestMode = other.EnergyTestMode;
			this.EnergyDeliveredOrReceived = other.EnergyDeliveredOrReceived;
			this.ComplexTestFile = other.ComplexTestFile;
			this.MeterTestErrorLimits = other.MeterTestErrorLimits;
		}// PhantomLoadTestInfo.ctor
	} // class PhantomLoadTestInfo


	/// <summary>
	/// A named setup owning an ordered list of PhantomLoadTestInfo records.
	/// </summary>
	public sealed class PhantomLoadSetupInfo
	{
		public string Name;
		public DateTime CreationDate;

		/// <summary>
		/// True if this contains custom test data entered by operator
		/// </summary>
		private bool IsCustom;
		public DateTime LastModified;
		public DatabaseKey Key;

		/// <summary>
		/// Null when the setup was not found or is freshly cleared; an empty list when the setup
		/// exists but has no tests.
		/// </summary>
		public List<PhantomLoadTestInfo> TestArray;

		public bool IsValid
		{
			get { return !this.Key.IsEmpty; }
		}

		public PhantomLoadSetupInfo()
		{
			this.Clear();
		}

		public object Clone()
		{
			return new PhantomLoadSetupInfo(this);
		}

		/// <summary>
		/// Also drops the test list and empties Key, so IsValid becomes false.
		/// </summary>
		public void Clear()
		{
			this.Name = "";
			this.CreationDate = SystemTime.GetLocalTime();
			this.IsCustom = true;
			this.LastModified = SystemTime.GetLocalTime();
			this.Key = DatabaseKey.Empty;
			this.TestArray = null;
		}// PhantomLoadSetupInfo.Clear

		/// <summary>
		/// An empty key skips the query. A missing row and an empty key both yield a cleared
		/// record, with IsValid false and TestArray null.
		/// </summary>
		public static PhantomLoadSetupInfo Load(DatabaseKey dbk)
		{
			PhantomLoadSetupInfo rec = new PhantomLoadSetupInfo();
			bool recordFound = false;

			if (!dbk.IsEmpty)
			{
				string sqlCommand = string.Format(
					"SELECT * FROM PhantomLoadSetup WHERE (PhantomLoadSetup_Key = {0})", dbk.Value);

				using (TordeniaPhantomLoadSetupTableAdapter adapter = Program.Database.PhantomLoadSetupTableAdapter)
				using (DbDataReaderManager drm = adapter.GetDataReaderManager(sqlCommand))
				{
					SqlCeDataReader dr = drm.DataReader as SqlCeDataReader;
					if (dr.Read())
					{
						rec.Key = dbk;
						rec.Name = SiteInfo.DBstring(dr["Name"]);
						rec.CreationDate = SiteInfo.DBdatetime(dr["CreationDate"]);
						rec.IsCustom = SiteInfo.DBbool(dr["CustomSetup"]);
						rec.LastModified = SiteInfo.DBdatetime(dr["LastModified"]);
						recordFound = true;
					}
				} // using adapter and drm

				// Tests are loaded only after the setup's reader is disposed and only for a found
				// row.
				if (recordFound)
					rec.TestArray = PhantomLoadTestInfo.Load(dbk);
			}// if !dbk.IsEmpty

			// Clears any partly set state so a miss always looks like a fresh record.
			if (!recordFound)
				rec.Clear();

			return rec;
		} // PhantomLoadSetupInfo.Load

		/// <summary>
		/// Deep copy: the list and each test in it are cloned, so editing the copy's tests leaves
		/// the original untouched. A null list stays null.
		/// </summary>
		private PhantomLoadSetupInfo(PhantomLoadSetupInfo other)
		{
			this.Name = other.Name;
			this.CreationDate = other.CreationDate;
			this.IsCustom = other.IsCustom;
			this.LastModified = other.LastModified;
			this.Key = other.Key;

			List<PhantomLoadTestInfo> otherTestArray = other.TestArray;
			if (otherTestArray != null)
			{
				this.TestArray = new List<PhantomLoadTestInfo>(otherTestArray.Count);
				foreach (PhantomLoadTestInfo testInfo in otherTestArray)
					this.TestArray.Add((PhantomLoadTestInfo)testInfo.Clone());
			}
			else
				this.TestArray = null;
		}// PhantomLoadSetupInfo.ctor
	} // class PhantomLoadSetupInfo
}
