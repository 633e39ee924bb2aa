/*
 * Holds one component test record in memory and moves it to and from the ComponentTestRecord
 * table. Instances come from Create, which fills blank defaults and records the current analyzer
 * serial, calibration date and time zone bias. They also come from the Load overloads, which copy
 * a fetched row. Save writes every field back: it inserts a row with a newly generated key when
 * the key is still empty, and otherwise updates the fetched row. Reading Key on a new record
 * triggers that first save. The meter helpers look up ComponentKey in the meter data when
 * ComponentType is METER.
 */
using System;
using Product.Forms;
using WinApi;

namespace Product
{
	/// <summary>
	/// Summary description for ComponentTestRecord.
	/// </summary>
	public sealed class ComponentTestRecordInfo
	{
		/// <summary>
		/// Empty until the record is first saved. Save generates it and IsNewlyCreated tests it, so
		/// a record loaded from a row never counts as new.
		/// </summary>
		private DatabaseKey m_key;
		/// <summary>
		/// These three analyzer fields are set only by UpdateAnalyzerInfo or when loading a row,
		/// and Save writes them back unchanged. The getters below expose them read-only.
		/// </summary>
		private string m_analyzerSn;
		private DateTime m_calibrationDate;
		private int m_timeZoneBiasMinutes;

		public string TechName;
		public string Comment;
		public string Uts11;
		public string Uts12;
		public string Uts13;
		public string Uts21;
		public string Uts22;
		public string Uts23;
		public string Uts31;
		public string Uts32;
		public string Uts33;
		public string Uts41;
		public string Uts42;
		public string Uts43;
		public DateTime Created;			// date and time record was created
		public DateTime TestDate;			// test date (component may be tested at a later date, not today)
		public string CompCustSN;
		public float Kt;
		public string CompSN;
		public DatabaseKey ComponentKey;
		public int ComponentType;			// component types defined below constants
		public string ServiceTypeFileName;

		// component types
		public const int METER = 1;			// meter
		public const int CT = 2;			// current transformer
		public const int PT = 3;			// potential transformer
		public const int STANDARD = 4;		// three-phase standard
		public const int PROBE = 5;			// true power probe
		public const int MEASUREMENT = 6;	// measurements group
		public const int DEMAND = 7;		// demand test
		public const int TRANSDUCER = 8;	// transducer test

		// returns true if the database key is empty
		public bool IsNewlyCreated
		{
			get { return m_key == DatabaseKey.Empty; }
		}

		// a newly created record is saved first so that it gets its key
		public DatabaseKey Key
		{
			// Reading Key on a record not yet saved writes it to the database as a side effect, so
			// callers get a generated key rather than DatabaseKey.Empty.
			get
			{
				if (IsNewlyCreated)
				{
					Save();
				}
				return m_key;
			}
		}

		public string AnalyzerSn
		{
			get { return m_analyzerSn; }
		}

		public int TimeZoneBiasMinutes
		{
			get { return m_timeZoneBiasMinutes; }
		}

		public DateTime CalibrationDate
		{
			get { return m_calibrationDate; }
		}

		public void UpdateAnalyzerInfo()
		{
			// Captures the analyzer state at call time. Create calls it once, so a later analyzer
			// change is not recorded unless this is called again before Save.
			m_analyzerSn = DataAcquisition.AnalyzerSerialNumber;
			m_calibrationDate = DataAcquisition.LastCalibrationDate;
			m_timeZoneBiasMinutes = SystemTime.GetTimeZone().Bias;
		}

		/// <summary>
		/// If this instance is of type METER, returns true if the related meter is transformer-rated.
		/// </summary>
		public bool IsTransformerRated()
		{
			if (ComponentType == METER)
			{
				// The meter is loaded from the database on every call. A missing meter yields
				// false rather than a null dereference.
				MeterInfo meter= MeterInfo.Load(ComponentKey);
				return (meter != null) && meter.IsTranformerRated;
			}
			return false;
		}

		// Create blank component test record
		public static ComponentTestRecordInfo Create()
		{
			ComponentTestRecordInfo info = new ComponentTestRecordInfo();

			info.m_key = DatabaseKey.Empty;
			// MinValue and -1 mark values not yet set, and -1 matches none of the component type
			// constants 1 to 8. Created stays MinValue here because Save stamps the row's Created
			// column, not this field, with the local time.
			info.Created = DateTime.MinValue;
			info.TechName = Configuration.TechName1;	// uts: reuse the first tech's initial information
			info.Uts11 = string.Empty;
			info.Uts12 = string.Empty;
			info.Uts13 = string.Empty;
			info.Uts21 = string.Empty;
			info.Uts22 = string.Empty;
			info.Uts23 = string.Empty;
			info.Uts31 = string.Empty;
			info.Uts32 = string.Empty;
			info.Uts33 = string.Empty;
			info.Uts41 = string.Empty;
			info.Uts42 = string.Empty;
			info.Uts43 = string.Empty;
			info.Comment = string.Empty;
			info.TestDate = DateTime.MinValue;
			info.CompCustSN = string.Empty;
			info.Kt = -1;
			info.CompSN = string.Empty;
			info.ComponentKey = DatabaseKey.Empty;
			info.ComponentType = -1;
			info.ServiceTypeFileName = string.Empty;

			info.UpdateAnalyzerInfo();

			return info;
		}

		public static ComponentTestRecordInfo Load(DatabaseKey ComponentTestRecordKey)
		{
			// The adapter and table are disposed on every path. With no matching row the method
			// falls through to return null.
			using (var da = Program.Database.ComponentTestRecordTableAdapter)
			using (var rows = new PowerMasterDataSet.ComponentTestRecordDataTable())
			{
				int count = da.FillByComponentTestRecordKey(rows, ComponentTestRecordKey);
				if (count > 0)
				{
					PowerMasterDataSet.ComponentTestRecordRow row = (PowerMasterDataSet.ComponentTestRecordRow)rows.Rows[0];
					return Load(row);
				}
			}
			return null;
		}

		// finds the most recent component test record with the specified SN
		public static ComponentTestRecordInfo LoadBySerialNumber(string sn)
		{
			using (var da = Program.Database.ComponentTestRecordTableAdapter)
			using (var rows = new PowerMasterDataSet.ComponentTestRecordDataTable())
			{
				// Only the first returned row is used. Which record is picked for a serial number
				// shared by several records therefore depends on the row order FillBySerialNumber
				// produces.
				int count = da.FillBySerialNumber(rows, sn);
				if (count > 0)
				{
					PowerMasterDataSet.ComponentTestRecordRow row = (PowerMasterDataSet.ComponentTestRecordRow)rows.Rows[0];
					return Load(row);
				}
			}
			return null;
		}

		public static ComponentTestRecordInfo Load(PowerMasterDataSet.ComponentTestRecordRow row)
		{
			ComponentTestRecordInfo info = new ComponentTestRecordInfo();

			info.m_key = new DatabaseKey(row.ComponentTestRecord_Key);
			info.TechName = row.TechName;
			info.Uts11 = row.UTS11;
			info.Uts12 = row.UTS12;
			info.Uts13 = row.UTS13;
			info.Uts21 = row.UTS21;
			info.Uts22 = row.UTS22;
			info.Uts23 = row.UTS23;
			info.Uts31 = row.UTS31;
			info.Uts32 = row.UTS32;
			info.Uts33 = row.UTS33;
			info.Uts41 = row.UTS41;
			info.Uts42 = row.UTS42;
			info.Uts43 = row.UTS43;
			// Comment and ServiceTypeFileName stay null when their columns are null, while a null
			// CompCustSN becomes an empty string. Save turns a null or empty Comment into an empty
			// string and an empty ServiceTypeFileName back into a database null.
			if (!row.IsCommentNull())
			{
				info.Comment = row.Comment;
			}
			info.m_analyzerSn = row.AnalyzerSN;
			info.m_calibrationDate = row.CalibrationDate;
			info.m_timeZoneBiasMinutes = row.TimeZoneBiasMinutes;
			info.Created = row.Created;
			info.TestDate = row.TestDate;
			info.Kt = row.Kt;
			if (row.IsCompCustSNNull())
			{
				info.CompCustSN = "";
			}
			else
			{
				info.CompCustSN = row.CompCustSN;
			}
			info.CompSN = row.CompSN;
			info.ComponentKey.Value = row.ComponentKey;
			info.ComponentType = row.ComponentType;
			if (!row.IsServiceTypeFileNameNull())
			{
				info.ServiceTypeFileName = row.ServiceTypeFileName;
			}

			return info;
		}

		public string FormatDateString(string prefix, DateTime dt)
		{
			// Example: the prefix "  Original Test: " becomes "Original Test: ", giving "Original
			// Test: Component 'C123' at " followed by the short date and time. A null or empty
			// prefix adds nothing.
			if (string.IsNullOrEmpty(prefix))
			{
				prefix = "";
			}
			else
			{
				prefix = prefix.Trim() + " ";
			}
			return string.Format("{0}Component '{1}' at {2}", prefix, CompSN, DateTimeFormatter.ToShortDateTimeString(dt));
		}


		public string TestTimestampString
		{
			// Uses the end time of the current shared test data, not this record's TestDate.
			get { return FormatDateString("Original Test:", Program.TestData.EndTestTime); }
		}

		public float MeterAccuracyClass()
		{
			// Non-meter components report class 1. For a meter, the class is read from the first
			// meter row found for ComponentKey.
			if (this.ComponentType != METER) return 1;

			DatabaseKey meterKey = this.ComponentKey;
			using (var ta = Program.Database.MeterTableAdapter)
			using (var rows = new PowerMasterDataSet.MeterDataTable())
			{
				ta.FillByMeterKey(rows, meterKey);
				PowerMasterDataSet.MeterRow row = (PowerMasterDataSet.MeterRow)rows.Rows[0];
				return row.AccuracyClass;
			}
		}

		/// <summary>
		/// Saves the specified component test record. 
		/// If this is a new component test record, generates and assigns a new component test record key.
		/// </summary>
		public void Save()
		{
			// Emptiness of the key decides between insert and update. The key is generated before
			// the row is filled so the new row carries it.
			bool isNew = (m_key == DatabaseKey.Empty);
			using (var dt = new PowerMasterDataSet.ComponentTestRecordDataTable())
			{
				PowerMasterDataSet.ComponentTestRecordRow row;
				if (isNew)
				{
					row = (PowerMasterDataSet.ComponentTestRecordRow)dt.NewRow();
					m_key = DatabaseKey.Generate();
					row.ComponentTestRecord_Key = m_key.Value;
				}
				else
				{
					// An existing record is refetched into the table so that the adapter's Update
					// issues an update on that row rather than an insert.
					using (var da = Program.Database.ComponentTestRecordTableAdapter)
					{
						da.FillByComponentTestRecordKey(dt, m_key);
					}
					row = (PowerMasterDataSet.ComponentTestRecordRow)dt.Rows[0];
				}
				// Created is set only on insert, so later saves keep the original creation time.
				if (isNew)
				{
					row.Created = SystemTime.GetLocalTime();
				}

				row.TechName = this.TechName;
				row.UTS11 = this.Uts11;
				row.UTS12 = this.Uts12;
				row.UTS13 = this.Uts13;
				row.UTS21 = this.Uts21;
				row.UTS22 = this.Uts22;
				row.UTS23 = this.Uts23;
				row.UTS31 = this.Uts31;
				row.UTS32 = this.Uts32;
				row.UTS33 = this.Uts33;
				row.UTS41 = this.Uts41;
				row.UTS42 = this.Uts42;
				row.UTS43 = this.Uts43;
				row.AnalyzerSN = m_analyzerSn;
				row.TimeZoneBiasMinutes = m_timeZoneBiasMinutes;
				row.CalibrationDate = m_calibrationDate;
				if (string.IsNullOrEmpty(this.Comment))
				{
					row.Comment = "";
				}
				else
				{
					row.Comment = this.Comment;
				}
				row.CalibrationDate = m_calibrationDate;
				row.TestDate = this.TestDate;
				if (!string.IsNullOrEmpty(this.CompCustSN))
				{
					row.CompCustSN = this.CompCustSN;
				}
				else
				{
					row.CompCustSN = "";
				}
				row.Kt = this.Kt;
				row.CompSN = this.CompSN;
				row.ComponentKey = this.ComponentKey.Value;
				row.ComponentType = this.ComponentType;
				if (string.IsNullOrEmpty(this.ServiceTypeFileName))
				{
					row.SetServiceTypeFileNameNull();
				}
				else
				{
					row.ServiceTypeFileName = this.ServiceTypeFileName;
				}
				// Only a new row is added to the table. A fetched row is already in it and is
				// marked modified by the assignments above.
				if (isNew)
				{
					dt.Rows.Add(row);
				}
				using (var da2 = Program.Database.ComponentTestRecordTableAdapter)
				{
					da2.AdoTableAdapter.Update(dt);
				}
			}
		}

		/// <summary>
		/// Private so that instances come only from Create or the Load overloads, which set the
		/// fields.
		/// </summary>
		private ComponentTestRecordInfo() { }	// prevent instantiation without passing by one of the static methods defined here
	}
}
