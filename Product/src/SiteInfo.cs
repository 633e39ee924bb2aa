/*
 * Holds one site's description in memory: customer and address data, the meter, the service type,
 * per-phase CT and PT details and the original test setup. Load builds an instance through
 * LoadSite. LoadSite reads the SiteDescription row and loads the meter and service type, then uses
 * the service type's per-phase tables to choose which CT and PT records to load, so that order
 * matters. LoadSite also points the shared Program.EditedSiteTestSetup at the original setup, and
 * ResetSharedStructures additionally clears Program.TestData. The master test record is kept here
 * and created on demand through a dialog, and the static DB helpers turn nullable database values
 * into defaults.
 */
using System;
using System.Data.SqlServerCe;
using System.IO;
using System.Windows.Forms;
using Product.Forms;
using Renvaren.Controls.SmartGrid;
using WinApi;

namespace Product
{
	/// <summary>
	/// Summary description for SiteInfo.
	/// </summary>
	public class SiteInfo
	{
		#region Variable declarations

		/// <summary>
		/// Phases a, b and c index the CT and PT arrays and the ratio arrays built from them.
		/// </summary>
		private const int NUM_MAIN_PHASES = 3;	// a A V N for now
		/// <summary>
		/// CtRatios divides a CT nameplate ratio by this value. Missing ratios fall back to 1.
		/// </summary>
		private const float DEFAULT_CT_RATIO = 5.0f;
		private const float DEFAULT_PT_RATIO = 1.0f;

		public const short CT_BURDEN_ONLY = 0;
		public const short CT_BURDEN_RATIO = 1;
		public const short CT_RATIO_ONLY = 2;

		public string SiteId;
		public DatabaseKey Key;
		public ServiceType ServiceType;
		public string Locator;
		public DateTime LastTestDateTime;
		public float PercentRegistration;
		public string Customer;
		public string AccountNumber;
		public string Address1;
		public string Address2;
		public string City;
		public string State;
		public string Country;
		public string Zip;
		public float PrimaryVoltage;
		public float BillingMultiplier;
		public string MeterNumber;
		public DateTime NextTest;
		public string SubStation;
		public float Kt;
		public string Instructions;
		public SiteTestSetupInfo OriginalSiteTestSetup;
		public PhantomLoadSetupInfo PhantomLoadSetup;
		public MeterInfo Meter;
		public string MeterForm;
		public string Service;
		/// <summary>
		/// The constructor fills every slot with a placeholder, so these arrays hold no null
		/// entries after construction.
		/// </summary>
		public CtInfo[] CT = new CtInfo[NUM_MAIN_PHASES];
		public PtInfo[] PT = new PtInfo[NUM_MAIN_PHASES];
		public DatabaseKey WaveformKey;
		public DatabaseKey HarmonicKey;
		// MTR is needed by Harmonic print, also site may have meter in database but no Customer Meter record
		// Thus it is convenient to keep it here since records are managed at higher level
		private MasterTestRecordInfo m_masterTestRecord;

		#endregion

		#region Public properties

		public bool HasMasterTestRecord
		{
			get { return m_masterTestRecord != null; }
		}

		public MasterTestRecordInfo MasterTestRecord
		{
			// Created lazily: when none is held, a new record is shown in a dialog together with
			// the site instructions, and it is kept only when the dialog returns OK. After a
			// cancel the getter returns null, and the dialog appears again on the next read.
			get
			{
				if (m_masterTestRecord == null)
				{
					var mtr = MasterTestRecordInfo.Create(this);

					using (var frmMtr = new frmMasterTestRecord(mtr, Instructions))
					{
						if (frmMtr.ShowDialog() == DialogResult.OK)
						{
							m_masterTestRecord = frmMtr.MasterTestRecord;
						}
					}
				}

				return m_masterTestRecord;
			}
		}

		/// <summary>
		/// Returns true if called on a valid instance.
		/// </summary>
		public bool IsValid
		{
			get
			{
				var isValid = (string.IsNullOrEmpty(SiteId) == false);

				return isValid;
			}
		}

		public bool HasNPR
		{
			get
			{
				// True as soon as any phase's CT has a nameplate ratio above zero.
				foreach (var ct in CT)
				{
					if (ct.NameplateRatio > 0)
					{
						return true;
					}
				}

				return false;
			}
		}

		public bool HasPTs
		{
			get
			{
				// True when any phase has a PT record key. LoadSite leaves the key empty for
				// phases whose service type PT table entry is null.
				foreach (var pt in PT)
				{
					if (pt.DatabaseKey != DatabaseKey.Empty)
					{
						return true;
					}
				}

				return false;
			}
		}

		public bool HasTestSetup
		{
			get { return string.IsNullOrEmpty(OriginalSiteTestSetup.Name) == false; }
		}

		public bool HasPhantomLoadTestSetup
		{
			get { return this.PhantomLoadSetup != null && this.PhantomLoadSetup.IsValid; }
		}

		/// <summary>
		/// Returns true if site database had servicetype key
		/// </summary>
		public bool HasServiceType
		{
			get { return this.ServiceType != null; }
		}

		public bool HasMeter
		{
			get { return Meter != null; }
		}

		public bool IsTransformerRated
		{
			get { return this.ServiceType.TransformerRated; }
		}

		public bool HasWaveformData
		{
			get { return (WaveformKey != DatabaseKey.Empty); }
		}

		public bool HasHarmonicData
		{
			get { return (HarmonicKey != DatabaseKey.Empty); }
		}

		public string TestTimestampString
		{
			get { return FormatDateString("Original Test:", Program.TestData.EndTestTime); }
		}

		#endregion

		#region Methods

		public void ResetEditedSiteTestSetup()
		{
			Program.EditedSiteTestSetup = this.OriginalSiteTestSetup;
		}

		public void ResetSharedStructures()
		{
			this.ResetEditedSiteTestSetup();
			// The edited setup is reset first because the test data is cleared against it.
			Program.TestData.Clear(Program.EditedSiteTestSetup);
		}

		#endregion

		public SiteInfo()
		{
			// Placeholders with empty keys for phases a, b and c, which LoadSite replaces.
			for (int i = 0; i < NUM_MAIN_PHASES; i++)
			{
				char phase = "abc"[i];
				CT[i] = new CtInfo(phase, DatabaseKey.Empty);
				PT[i] = new PtInfo(phase, DatabaseKey.Empty);
			}
			ServiceType = null;
			OriginalSiteTestSetup = null;
		}

		public float[] CtRatios
		{
			get
			{
				float[] ctRatios = new float[NUM_MAIN_PHASES];
				for (int i = 0; i < NUM_MAIN_PHASES; i++)
				{
					// Example: a nameplate ratio of 600 gives 600 / 5 = 120. A zero or negative
					// ratio gives 1.
					if (CT[i].NameplateRatio > 0)
					{
						ctRatios[i] = CT[i].NameplateRatio / DEFAULT_CT_RATIO;
					}
					else
					{
						ctRatios[i] = DEFAULT_PT_RATIO;
					}
				}
				return ctRatios;
			}
		}

		public float[] PtRatios
		{
			get
			{
				float[] ptRatios = new float[NUM_MAIN_PHASES];
				for (int i = 0; i < NUM_MAIN_PHASES; i++)
				{
					// PT nameplate ratios are used as they are, and zero or negative ratios give
					// 1.
					if (PT[i].NameplateRatio > 0)
					{
						ptRatios[i] = PT[i].NameplateRatio;
					}
					else
					{
						ptRatios[i] = DEFAULT_PT_RATIO;
					}
				}
				return ptRatios;
			}
		}

		public static SiteInfo Load(DatabaseKey siteKey, MasterTestRecordInfo mtrToKeep)
		{
			try
			{
				// LoadSite clears any held master test record, so a record passed in is attached
				// only after loading. Any exception is shown to the user through the prompt and
				// null is returned.
				SiteInfo info = new SiteInfo();
				info.LoadSite(siteKey);
				if (mtrToKeep != null)
				{
					info.m_masterTestRecord = mtrToKeep;
				}

				return info;
			}
			catch (Exception ex)
			{
				PromptFormEx.ExecuteExceptionPrompt(ex);
				return null;
			}
		}

		public static string GetMeterServiceFromMeterAndFileName(string mtr, string fname)
		{
			string val = null;

			using ( Janitor j = new Janitor() )
			{
				// The ANSI and IEC branches differ only in which definition table is read. Both
				// compare row.FileName plus ".SRV" with fname exactly, case included.
				if (Configuration.MeteringType == Program.MeteringType.ANSI)
				{
					var ta = j.Add(Program.Database.MeterServiceDefinitionTableAdapter);
					var rows = j.Add(new PowerMasterDataSet.MeterServiceDefinitionDataTable());

					ta.FillByMeterForm(rows, mtr);

					foreach (var r in rows.Rows)
					{
						var row = (PowerMasterDataSet.MeterServiceDefinitionRow)r;

						var x = row.FileName + ".SRV";
						// Every row is checked and the last match wins. With no match the result
						// is null.
						if (x == fname)
						{
							val = row.Service;
						}
					}
				}
				else
				{
					var ta = j.Add(Program.Database.IECMeterServiceDefinitionTableAdapter);
					var rows = j.Add(new PowerMasterDataSet.IECMeterServiceDefinitionDataTable());

					ta.FillByMeterForm(rows, mtr);

					foreach (var r in rows.Rows)
					{
						var row = (PowerMasterDataSet.IECMeterServiceDefinitionRow)r;

						var x = row.FileName + ".SRV";
						if (x == fname)
						{
							val = row.Service;
						}
					}
				}
			}
			
			return val;
		}


		private void LoadSite(DatabaseKey siteKey)
		{
			// need to clear out m_masterTestRecord opon load in case we had updated the site that is the being
			// reloaded (i.e. 4-series) with Search for Site
			m_masterTestRecord = null;

			// Precondition: siteKey must have a row, since Rows[0] is read without a count check.
			using (var da = Program.Database.SiteDescriptionTableAdapter)
			using (var rows = new PowerMasterDataSet.SiteDescriptionDataTable())
			{
				da.FillBySiteDescriptionKey(rows, siteKey);
				PowerMasterDataSet.SiteDescriptionRow row = (PowerMasterDataSet.SiteDescriptionRow)rows.Rows[0];
				SiteId = row.SiteID;
				Key = row.SiteKey;
				Locator = row.IsLocatorNull() ? "" : row.Locator;
				// Null columns get defaults: empty strings, MinValue dates, zero numbers, a
				// billing multiplier of 1, meter form "9" and service "4W-WYE". A stored service
				// is upper-cased.
				LastTestDateTime = row.IsTestDateNull() ? DateTime.MinValue : row.TestDate;
				PercentRegistration = row.IsPercentRegistrationNull() ? 0 : row.PercentRegistration;
				Customer = row.IsCustomerNull() ? "" : row.Customer;
				AccountNumber = row.IsAccountNumberNull()? "" : row.AccountNumber;
				Address1 = row.IsAddress1Null()? "" : row.Address1;
				Address2 = row.IsAddress2Null()? "" : row.Address2;
				City = row.IsCityNull()? "" : row.City;
				State = row.IsStateNull()? "" : row.State;
				Zip = row.IsZipNull()? "" : row.Zip;
				PrimaryVoltage = row.IsPrimaryVoltageNull()? 0 : row.PrimaryVoltage;
				BillingMultiplier = row.IsBillingMultiplierNull()? 1 : row.BillingMultiplier;
				MeterNumber = row.IsMeterNumberNull()? "" : row.MeterNumber;
				NextTest = row.IsNextTestNull()? DateTime.MinValue : row.NextTest;
				SubStation = row.IsSubstationNull()? "" : row.Substation;
				Kt = row.IsKtNull() ? 0 : row.Kt;
				Instructions = row.IsInstructionsNull() ? "" : row.Instructions;
				MeterForm = row.IsMeterFormNull()? "9" : row.MeterForm;
				Service = row.IsServiceNull()? "4W-WYE" : row.Service.ToUpper();
				{
					DatabaseKey meterKey = row.MeterKey;
					Meter = MeterInfo.Load(meterKey);
					// Kt example: a null site Kt becomes 0. With a loaded meter whose Kt is -7.2
					// the result is 7.2. If the meter Kt is 0, or the meter did not load, the
					// result is 1.
					bool meterInfoLoaded = Meter.IsValid;

					// Resolve Kt
					if (Kt <= 0) // i.e. Kt == 0 or Kt is null
					{
						// default to 'Kh' (for show only)
						if (meterInfoLoaded)
							Kt = Meter.Kt;

						// if we get a negative Kt (typically from a 72 series
						// Analyzer) the value is the entire site Kt as opposed
						// to the traditional meter Kh value thus the required
						// sign inversion
						if (Kt < 0)
						{
							Kt = Math.Abs(Kt);	// yes, this is true, recently confirmed
						}
						else if (Kt == 0)
						{
							Kt = 1;
						}
					}

					// added 28-Aug-2008 for SiteMemo component
					// because SitsMemo no longer returns meter information
					if (meterInfoLoaded == false || Meter.AccuracyClass == 0)
					{
						// A meter that did not load, or that reports class 0, is given 0.2.
						Meter.AccuracyClass = 0.2f;
					}

					// assign ANSI address here
					Meter.MeterNetworkAddress = row.IsMeterNetworkAddressNull()? "" : row.MeterNetworkAddress;
					Meter.MeterSN = row.IsMeterSNNull() ? "" : row.MeterSN;

					var fname = row.IsServiceTypeFileNameNull()? "" : row.ServiceTypeFileName;

					// When TORDENIA_IsFourSeries is true, the stored file name is replaced:
					// "S001F09.SRV" maps to "F9SC.SRV" and any other name is rebuilt from
					// MeterForm, so meter form "16" gives "F16.SRV". The else belongs to the inner
					// if.
					if (Product.LowLevel.DataDll.TORDENIA_IsFourSeries())
						if (fname.Equals("S001F09.SRV"))
							fname = "F9SC.SRV";
						else
							fname = "F" + MeterForm + ".SRV";

					// ServiceType must be loaded here, before the CT and PT loop reads its CtTable
					// and PtTable.
					ServiceType = new ServiceType();
					ServiceType.Load(fname);

					if (row.IsServiceNull())
					{
						// The derived service replaces the "4W-WYE" default only when the column
						// was null. It may itself be null when no definition matches.
						Service = GetMeterServiceFromMeterAndFileName(MeterForm, fname);
					}
				}

				// Keys and serial numbers are paired per phase in the order a, b, c and picked
				// through TestConst.GetPhaseIndex below.
				var _ct =	new[] { new DbkStr(row.CtAKey, row.CtASerialNo), new DbkStr(row.CtBKey, row.CtBSerialNo), new DbkStr(row.CtCKey, row.CtCSerialNo) };
				var _pt = new[] { new DbkStr(row.PtAKey, row.PtASerialNo), new DbkStr(row.PtBKey, row.PtBSerialNo), new DbkStr(row.PtCKey, row.PtCSerialNo) };

				// NOTE:  let the CT and/or PT go to value zero if not specified, such as S2S3W! otherwise before we had
				// single CT and single PT and they were cross phases, CtInfo and PtInfo without phases!
				foreach (char p in "abc")
				{
					var idx = TestConst.GetPhaseIndex(p);

					// (4-wire 3-element and no Service.CtTable) ? CT DBKey = 0 : CT DBkey = value from Site table
					DatabaseKey ctDBKey = this.ServiceType.CtTable[p] != null ? _ct[idx].Dbk : DatabaseKey.Empty;
					CtInfo ct = CtInfo.Load(p, ctDBKey);
					// A CT with an empty key is still loaded but gets a blank serial number, so a
					// phase without a CT table entry never takes the stored serial. PTs below
					// follow the same rule.
					ct.SerialNo = ctDBKey.IsEmpty ? "" : _ct[idx].Str;
					CT[idx] = ct;

					// (4-wire 3-element and no Service.PptTable) ? PT DBKey = 0 : PT DBkey = value from Site table
					DatabaseKey ptDBKey = this.ServiceType.PtTable[p] != null ? _pt[idx].Dbk : DatabaseKey.Empty;
					PtInfo pt = PtInfo.Load(p, ptDBKey);
					pt.SerialNo = ptDBKey.IsEmpty ? "" : _pt[idx].Str;
					PT[idx] = pt;
				}

				DatabaseKey sitetestsetupKey = row.TestSetupKey;
				OriginalSiteTestSetup = SiteTestSetupInfo.Load(sitetestsetupKey);

				// Called after OriginalSiteTestSetup is loaded so that the shared edited setup
				// starts from it.
				this.ResetEditedSiteTestSetup();

				if (OriginalSiteTestSetup.HasPhantomLoadTest)
				{
					// Assigned only when the setup has a phantom load test. Otherwise
					// PhantomLoadSetup keeps its previous value, which is null on a fresh
					// instance.
					PhantomLoadSetup = PhantomLoadSetupInfo.Load(OriginalSiteTestSetup.PhantomLoadSetupKey);
				}
			}
		}

		public string FormatDateString(string prefix, DateTime dt)
		{
			// Same prefix handling as the component record's version, but names the site by
			// SiteId.
			if (string.IsNullOrEmpty(prefix))
			{
				prefix = "";
			}
			else
			{
				prefix = prefix.Trim() + " ";
			}
			return string.Format("{0}Site '{1}' at {2}", prefix, SiteId, DateTimeFormatter.ToShortDateTimeString(dt));
		}

		public bool DetectServiceTypeAndMeterTypeMismatch()
		{
			return SiteInfo.DetectServiceTypeAndMeterTypeMismatch(this.ServiceType, this.Meter);
		}

		public static bool DetectServiceTypeAndMeterTypeMismatch(ServiceType st, MeterInfo meter)
		{
			// Compares the first character of the meter type with the service type's meter type. A
			// missing service type, or a missing or invalid meter, never counts as a mismatch.
			return st != null && meter != null && meter.IsValid && meter.Type[0] != st.MeterType;
		}

		public static bool DetectServiceTypeAndMeterTypeMismatch(string serviceTypeFileName, DatabaseKey meterKey)
		{
			// No check is made without a meter key, without a file name, or for an auto-detect
			// service type file. Otherwise the service type file and the meter are loaded just for
			// this comparison.
			bool doCheck = !meterKey.IsEmpty && !string.IsNullOrEmpty(serviceTypeFileName) && !ServiceType.IsAutoDetectServiceTypeFile(serviceTypeFileName);
			if (!doCheck)
			{
				return false;
			}

			ServiceType st = new ServiceType();
			st.Load(serviceTypeFileName);
			return DetectServiceTypeAndMeterTypeMismatch(st, MeterInfo.Load(meterKey));
		
		}

		public void UpdateLastTestDateTime(DateTime testTime)
		{
			// The in-memory time is set first. A database exception is swallowed, leaving the
			// stored date unchanged while this object holds the new one. The row is written only
			// when exactly one row matches Key.
			LastTestDateTime = testTime;
			try
			{
				using (var da = Program.Database.SiteDescriptionTableAdapter)
				using (var rows = new PowerMasterDataSet.SiteDescriptionDataTable())
				{
					da.FillBySiteDescriptionKey(rows, Key);
					if (rows.Rows.Count == 1)
					{
						PowerMasterDataSet.SiteDescriptionRow row = (PowerMasterDataSet.SiteDescriptionRow)rows.Rows[0];
						row.TestDate = LastTestDateTime;
						da.AdoDataAdapter.Update(rows);
					}
				}
			}
			catch ( Exception )
			{
			}
		}


		#region Schema consistency helpers

		//
		// NOTE katmai CF: SqlCeDataReader.IsNull() is not supported by Compact Framework
		//
		public static DatabaseKey DBkey(object x) { return System.DBNull.Value.Equals(x) ? DatabaseKey.Empty : new DatabaseKey(Convert.ToInt64(x)); }
		public static string DBstring(object x) { return System.DBNull.Value.Equals(x) ? "" : (string)x; }
		public static DateTime DBdatetime(object x)
		{
			// A null value, and a value that fails the DateTime cast, both return the fixed
			// fallback parsed from dummyDT.
			string dummyDT = "1/1/1999 12:00:00";
			if (System.DBNull.Value.Equals(x))
				return DateTime.Parse(dummyDT);
			else
			{
				try
				{
					return (DateTime)x;
				}
				catch
				{
					return DateTime.Parse(dummyDT);
				}
			}
		}
		/// <summary>
		/// DBfloat, DBint16 and DBbigint convert their value, so other numeric column types are
		/// accepted. DBint and DBbool cast directly.
		/// </summary>
		public static float DBfloat(object x) { return (System.DBNull.Value.Equals(x)) ? 0f : Convert.ToSingle(x); }
		public static short DBint16(object x) { return System.DBNull.Value.Equals(x) ? (short)0 : Convert.ToInt16(x); }
		public static bool DBbool(object x) { return System.DBNull.Value.Equals(x) ? false : (bool)x; }
		public static int DBint(object x) { return System.DBNull.Value.Equals(x) ? 0 : (int)x; }
		public static long DBbigint(object x) { return System.DBNull.Value.Equals(x) ? 0L : Convert.ToInt64(x); }

		#endregion

		/// <summary>
		/// Pairs a CT or PT key with its serial number from the site row, one pair per phase.
		/// </summary>
		private struct DbkStr
		{
			public readonly DatabaseKey Dbk;
			public readonly string Str;

			public DbkStr(DatabaseKey dbk, string str)
			{
				this.Dbk = dbk;
				this.Str = str;
			}
		}

	}
}
