/*
 * Holds the results of the test running now and moves test records between that state, the SQL
 * Server Compact database and side files. The held results are CT and PT test points per phase and
 * burden, meter test intervals, pulse counts, times and Kt. Write methods attach to the site's
 * master test record or to a component test record, then insert a master row, its detail rows and
 * a BasicTestData row, clear the database cache and in most cases play the saved sound. Read
 * methods first call LoadOldSiteAndMasterTestRecord to fill Program.Old, then copy stored rows
 * back into Program.TestData and Program.EditedSiteTestSetup, overwriting the test held there.
 * Waveform, harmonic and meter trend data live in files named from a timestamp and the dongle
 * flag, and only the file name goes into the database.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using WinApi;
using File = System.IO.File;
using Product.LowLevel;
using Product.Resources;
using System.Data.SqlServerCe;

namespace Product {
	/// <summary>
	/// A single instance is reached as Program.TestData by the static read and write methods below,
	/// so the instance members hold the results those methods save and fill.
	/// </summary>
	public class TestData {
		// Public data
		public DateTime BeginTestTime;
		/// <summary>
		/// BeginTest sets this to DateTime.MinValue until EndTest stamps it. The read methods fill
		/// it from the stored master row, and WriteCtTest and WritePtTest store it as the DateTime
		/// of every master row they write.
		/// </summary>
		public DateTime EndTestTime;
		public TestConst.EnergyTestMode EnergyTestMode;
		/// <summary>
		/// Stored in and read back from the meter test master row. ReadMeterTest also copies it to
		/// the old site, and WriteCalCheckTest multiplies measured pulses by it to get the
		/// reference standard.
		/// </summary>
		public float Kt;
		/// <summary>
		/// Copied from the test setup by Clear and written as the TestSeconds column of the meter
		/// test master row.
		/// </summary>
		public float ConfiguredTestSeconds;
		/// <summary>
		/// BeginTest resets this counter and the external pulse counter to zero.
		/// </summary>
		public int PulsesCounted;
		public BasicTestData BasicTestData;
		public MeterTrendData MeterTrendData;
		public int ExternalPulsesCounted;
		/// <summary>
		/// Holds one flag per phase, with index 0, 1 and 2 for phases a, b and c. ReadCtTest sets a
		/// phase's flag when it has stored rows, and ClearCtTests resets all of them.
		/// </summary>
		public bool[] m_hasCtTests;
		/// <summary>
		/// Indexed [phase, burden]. From InitCtTests on, every slot holds a point object, so
		/// ClearItTests can call Clear on each slot without a null check.
		/// </summary>
		public ItTestPoint[,] m_ctTests;
		public bool[] m_hasPtTests;
		/// <summary>
		/// Same layout as the CT points, with three phases and eight burden slots built by
		/// InitPtTests.
		/// </summary>
		public ItTestPoint[,] m_ptTests;
		public bool[] HasCtTests { get { return m_hasCtTests; } }
		public ItTestPoint[,] CtTests { get { return m_ctTests; } }
		public bool[] HasPtTests { get { return m_hasPtTests; } }
		public ItTestPoint[,] PtTests { get { return m_ptTests; } }
		/// <summary>
		/// The capacity of 12 is only the starting size, and the list grows past it. WriteMeterTest
		/// stores each interval's list position as its Index column.
		/// </summary>
		public List<MeterTestInterval> m_meterTestIntervals = new List<MeterTestInterval>(12);
		public List<MeterTestInterval> MeterTestIntervals { get { return m_meterTestIntervals; } }
		/// <summary>
		/// Chooses where side files go: true puts them under \Hard Disk\, false under
		/// Program.DatabaseDirectory. It must have the same value when a file is read back as when
		/// it was written, or the generated path differs.
		/// </summary>
		public bool m_useDongle;
		public bool UseDongle { get { return m_useDongle; } set { m_useDongle = value; } }

		/// <summary>
		/// Builds both test point arrays before anything can clear them. ClearCtTests and
		/// ClearPtTests call GetLength on these arrays, which would throw on a null array.
		/// </summary>
		public TestData() {
			InitCtTests();
			InitPtTests();
			ClearDemandTest();
		}

		/// <summary>
		/// Uses the Kt of the open component test when there is one, otherwise the Kt of the
		/// current site, and passes it to Clear(testSetup, kt).
		/// </summary>
		public void Clear(SiteTestSetupInfo testSetup) {
			if (Program.Current.Component != null) {
				Clear(testSetup, Program.Current.Component.Kt);
			} else {
				Clear(testSetup, Program.Current.Site.Kt);
			}
		}
		public void InitCtTests() {
			int phaseCount = 3;
			// The second dimension depends on the low-level library's three-series check and is
			// fixed when this runs. NumCtBurdens in WriteCtTest and the burden indices in
			// ReadCtTest must stay below this count.
			int burdenCount = LowLevel.DataDll.TORDENIA_IsThreeSeries() ? TestConst.MAX_CT_BURDEN_TEST_RESULTS_FOR_THREE_SERIES : TestConst.MAX_CT_BURDEN_TEST_RESULTS;
			m_hasCtTests = new bool[phaseCount];
			m_ctTests = new ItTestPoint[phaseCount,burdenCount];
			for (int iPhase = 0; iPhase < phaseCount; iPhase++) {
				for (int iBurden = 0; iBurden < burdenCount; iBurden++) {
					// Each slot starts as a zeroed point, so every slot is non-null from here on.
					m_ctTests[iPhase, iBurden] = new CtTestPoint(0, 0, 0);
				}
			}
		}
		public void InitPtTests() {
			int phaseCount = 3;
			// PT points get a fixed eight burden slots, although WritePtTest stores only the first
			// slot of each phase.
			int burdenCount = 8;
			m_hasPtTests = new bool[phaseCount];
			m_ptTests = new ItTestPoint[phaseCount,burdenCount];
			for (int iPhase = 0; iPhase < phaseCount; iPhase++) {
				for (int iBurden = 0; iBurden < burdenCount; iBurden++) {
					m_ptTests[iPhase, iBurden] = new PtTestPoint(0, 0, 0);
				}
			}
		}
		public void BeginTest() {
			// EndTestTime goes back to MinValue so it holds no end time until EndTest runs, and
			// both pulse counters restart at zero.
			BeginTestTime = SystemTime.GetLocalTime();
			EndTestTime = DateTime.MinValue;
			PulsesCounted = 0;
			ExternalPulsesCounted = 0;
		}
		public void EndTest() {
			EndTestTime = SystemTime.GetLocalTime();
		}
		/// <summary>
		/// Resets one family of test points in place: each phase's flag goes false and each point's
		/// own Clear runs. The array and the point objects stay the same instances that callers
		/// such as ReadCtTest already hold.
		/// </summary>
		private  void ClearItTests(ItTestPoint[,] testPointArray, bool[] flagArray) {
			int phaseCount = testPointArray.GetLength(0);
			int burdenCount = testPointArray.GetLength(1);
			for (int iPhase = 0; iPhase < phaseCount; iPhase++) {
				flagArray[iPhase] = false;
				for (int iBurden = 0; iBurden < burdenCount; iBurden++) {
					testPointArray[iPhase, iBurden].Clear();
				}
			}
		}
		public void ClearCtTests() { ClearItTests(m_ctTests, m_hasCtTests); }
		public void ClearPtTests() { ClearItTests(m_ptTests, m_hasPtTests); }
		/// <summary>
		/// Only empties the interval list. The list object itself stays the one that
		/// MeterTestIntervals returns.
		/// </summary>
		public void ClearDemandTest() {
			m_meterTestIntervals.Clear();
		}


		// calculations
		public static double CalcPulsesExpected(double measuredPowerQty, double kt) {
			// A zero Kt returns 0 instead of dividing by zero. Otherwise the sign is dropped: a
			// measured quantity of -180 with kt 1.8 gives 100 pulses, the same as +180.
			if (kt == 0.0) { return 0; }
			return Math.Abs(measuredPowerQty / kt);
		}
		// = 100% * meterPulseCount * kt / measuredPowerQty
		public static double CalcPercentRegistration(double measuredPowerQty, double meterPulseCount, double kt) {
			// Example: 100 pulses at kt 1.8 against 180 measured gives 100 * 1.8 = 180, then 180 /
			// 180 * 100 = 100 percent. Ninety-nine pulses give 99 percent.
			double numerator = meterPulseCount * kt;
			double denominator = measuredPowerQty;
			// A zero measured quantity yields 0 percent rather than infinity or NaN. A negative
			// quantity keeps its sign here, unlike in CalcPulsesExpected.
			if (denominator == 0.0) { return 0.0; }
			return numerator / denominator * 100.0;
		}

		// read
		public static void LoadOldSiteAndMasterTestRecord(DatabaseKey masterTestRecordKey) {
			// The key is first tried as a master test record. Only when that finds nothing is it
			// tried as a component test record key, so one key parameter serves both kinds of
			// record.
			MasterTestRecordInfo masterTestRecord = MasterTestRecordInfo.Load(masterTestRecordKey);
			SiteInfo site;
			if (masterTestRecord != null) {
				site = SiteInfo.Load(masterTestRecord.SiteKey, masterTestRecord);
				if (site == null) { throw new ApplicationException("Site Not Found"); }
				// The waveform and harmonic keys start empty here. ReadMeterTest fills them again
				// from the test it loads, and the other readers leave them empty.
				site.HarmonicKey = DatabaseKey.Empty;
				site.WaveformKey = DatabaseKey.Empty;
				// After this branch Program.Old holds a site and no component; the other branch
				// does the reverse.
				Program.Old.Site = site;
				Program.Old.Component = null;
				site.ResetSharedStructures();
			} else {
				ComponentTestRecordInfo comp = ComponentTestRecordInfo.Load(masterTestRecordKey);
				// When neither kind of record is found, the caller gets an ApplicationException
				// and Program.Old keeps its previous contents.
				if (comp == null) {
					throw new ApplicationException("Master Test Record Not Found");
				}
				Program.Old.Component = comp;
				Program.Old.Site = null;
			}
		}
		/// <summary>
		/// Builds a side-file path from a base name that is only an extension, such as .waveform,
		/// and the test time dt. The same dt and useDongle must be used to find the file again, as
		/// ReadMeterTest does with the stored end time that WriteMeterTest also used to name the
		/// meter trend file.
		/// </summary>
		static string GenerateSupplementaryFileSpec(string baseFileNameExt, DateTime dt, bool useDongle) {
			string dir;
			if (useDongle) {
				dir = @"\Hard Disk\";
			} else {
				dir = Program.DatabaseDirectory;
			}
			string fileSpec = Path.Combine(dir, baseFileNameExt);
			fileSpec = DateTimeFormatter.AppendDateTimeToFileName(fileSpec, dt);
			return fileSpec;
		}
		private static string GenerateMeterTrendCsvFileSpec(DateTime dt, bool useDongle) {
			return GenerateSupplementaryFileSpec(".metertrend", dt, useDongle);
		}
		private static string GenerateWaveformFileSpec(DateTime dt, bool useDongle) {
			return GenerateSupplementaryFileSpec(".waveform", dt, useDongle);
		}
		private static string GenerateHarmonicFileSpec(DateTime dt, bool useDongle) {
			return GenerateSupplementaryFileSpec(".harmonic", dt, useDongle);
		}
		public static void DeleteTestData() {
			// Deletes every row of the 18 test tables named here. The site, meter, CT, PT and test
			// setup tables stay; DeleteSiteData and DeleteComponentData clear those.
			List<string> testTableNames = new List<string>() {
					"BasicTestData",
					"ComponentTestRecord",
					"CTBurdenMeasureMaster",
					"CTTestDetail",
					"CTTestMaster",
					"DataTrendFile",
					"Harmonic",
					"MasterTestRecord",
					"MeterTestIntervalDetail",
					"MeterTestMaster",
					"PhantomLoadDemandTestMaster",
					"PTBurdenMeasureMaster",
					"PTTestDetail",
					"PTTestMaster",
					"RegisterTestMaster",
					"StandardTestMaster",
					"TransducerTestMaster",
					"Waveform"
				};
			SqlCeConnection conn = Program.Database.OpenConnection;
			foreach (string table in testTableNames) {
				// Table names come only from the fixed list above, so the concatenated statement
				// contains no outside text.
				string text = "DELETE FROM " + table;
				TordeniaDatabase.PerformNonQuery(conn, text);
			}

			// The connection is closed before any side file is touched, so a file error later
			// cannot leave it open.
			Program.Database.Close();

			List<string> fileTypes = new List<string>() {
				@"*.harmonic",
				@"*.waveform"
			};
			foreach (string filetype in fileTypes) {
				// Only .harmonic and .waveform files in the fixed \Flash\PowerMaster folder are
				// removed. If that folder is missing, Directory.GetFiles throws.
				string[] filepaths = Directory.GetFiles(@"\Flash\PowerMaster", filetype);
				foreach (string filepath in filepaths) {
					File.Delete(filepath);
				}
			}
		}
		public static void DeleteSiteData() {
			SqlCeConnection conn = Program.Database.OpenConnection;
            // Removes all site descriptions in one statement. Rows in the test tables are left
            // until DeleteTestData runs.
            TordeniaDatabase.PerformNonQuery(conn, "DELETE FROM SiteDescription");
			Program.Database.Close();
		}

		/// <summary>
		/// Rebuilds the CT results of one stored test into Program.TestData.CtTests. The test is
		/// chosen by master test record key and by the time stamp WriteCtTest stored. The test mode
		/// and largest burden also go into the edited test setup.
		/// </summary>
		public static void ReadCtTest(DatabaseKey masterTestRecordKey, DateTime ctTestTimeStamp) {
			LoadOldSiteAndMasterTestRecord(masterTestRecordKey);
			SiteTestSetupInfo testSetup = Program.EditedSiteTestSetup;
			using (Janitor janitor = new Janitor()) {
				TordeniaCtTestMasterTableAdapter ctTestMasterTableAdapter = janitor.Add(Program.Database.CtTestMasterTableAdapter);
				TordeniaCtTestDetailTableAdapter ctTestDetailTableAdapter = janitor.Add(Program.Database.CtTestDetailTableAdapter);
				PowerMasterDataSet.CTTestMasterDataTable ctTestMasterTable = janitor.Add(new PowerMasterDataSet.CTTestMasterDataTable());
				PowerMasterDataSet.CTTestDetailDataTable ctTestDetailTable = janitor.Add(new PowerMasterDataSet.CTTestDetailDataTable());
				// The array reference is taken before clearing. ClearCtTests resets that same
				// array in place, so testPoints stays valid, and phases without stored rows are
				// left cleared.
				ItTestPoint[,] testPoints = Program.TestData.CtTests;
				Program.TestData.ClearCtTests();
				bool shouldGetTestMode = true;
				float[] burdenArray = TestConst.BurdenArray();
				int burdenCount = burdenArray.GetLength(0);
				ctTestMasterTableAdapter.FillByMasterTestRecordAndTime(ctTestMasterTable, masterTestRecordKey, ctTestTimeStamp);
				foreach (DataRow row in ctTestMasterTable.Rows) {
					PowerMasterDataSet.CTTestMasterRow testMasterRow = (PowerMasterDataSet.CTTestMasterRow)row;
					// Only the first master row supplies the test mode and end time. WriteCtTest
					// gives every phase of one test the same mode and time.
					if (shouldGetTestMode) {
						shouldGetTestMode = false;
						testSetup.CtTestMode = (TestConst.TransformerTestMode)testMasterRow.CTTestMode;
						Program.TestData.EndTestTime = testMasterRow.DateTime;
					}
					// The phase's first letter is matched case-insensitively against a, b and c to
					// give index 0, 1 or 2. A stored Phase starting with any other character gives
					// -1, and the array access below throws.
					int iPhase = "abc".IndexOf(char.ToLower(testMasterRow.Phase[0]));
					Program.TestData.HasCtTests[iPhase] = true;
					float maxBurden = 0;
					ctTestDetailTableAdapter.FillByCtTestMasterKey(ctTestDetailTable, new DatabaseKey(testMasterRow.CTTestMaster_Key));
					foreach (DataRow detailRow in ctTestDetailTable.Rows) {
						PowerMasterDataSet.CTTestDetailRow row2 = (PowerMasterDataSet.CTTestDetailRow)detailRow;
						float burden = row2.Burden;
						// Each detail row goes to the slot that GetCtBurdenIndex finds for its
						// stored burden. This reverses WriteCtTest, which took each burden from
						// BurdenArray by position.
						int iBurden = TestConst.GetCtBurdenIndex(burden);
						maxBurden = Math.Max(maxBurden, burden);
						// The constructor takes secondary amps first, then primary amps, then
						// phase shift.
						testPoints[iPhase, iBurden] = new CtTestPoint(row2.SecondaryAmps, row2.PrimaryAmps, row2.PhaseShift);
					}
					// maxBurden restarts for every master row, so after the loop MaxCtBurden holds
					// the largest burden of the last phase read.
					testSetup.MaxCtBurden = maxBurden;
				}
			}
		}
		/// <summary>
		/// Saves one CT test per phase that has a CtInfo and ADB probe indices. It saves under the
		/// site's master test record, or under a component test record when the site has none.
		/// </summary>
		public static void WriteCtTest(SiteTestSetupInfo testSetup, ItTestPoint[,] testPoint) {
			Context context = Program.Current;
			SiteInfo site = context.Site;
			ServiceType st = context.ServiceType;
			CtInfo[] ct = site.CT;
			ComponentTestRecordInfo comp = null;
			DatabaseKey mtKey = DatabaseKey.Empty; 
			if(site.HasMasterTestRecord) {
				MasterTestRecordInfo mt = site.MasterTestRecord;
				mtKey = mt.Key; 
			} else {
				// Without a master test record, the open component test record is used, or a new
				// one is made with component type 2 and no serial. It is saved before any CT row
				// carries its key.
				comp = Program.Current.Component;
				if (comp == null) {
					comp = ComponentTestRecordInfo.Create();
					comp.Created = DateTime.Now;
					comp.TestDate = DateTime.Now;
					comp.ComponentType = 2;
					comp.CompCustSN = "";
                    comp.CompSN = "None";					
				}
                mtKey = comp.Key;
                comp.Save();
			}
			DateTime endTime = Program.TestData.EndTestTime;
			
			// Indices 0, 1 and 2 give the stored phase text. ReadCtTest later finds the phase from
			// the first letter of that text, so these symbols need to start with a, b or c in
			// either case.
			string[] phaseCharArray = new string[] { 
				Strings.PhaseASymbol,
				Strings.PhaseBSymbol,
				Strings.PhaseCSymbol
			};
			
			float[] burdenArray = TestConst.BurdenArray();
			bool doRatioOnly = testSetup.CtTestMode == TestConst.TransformerTestMode.RatioOnly;
			bool doBurdenOnly = testSetup.CtTestMode == TestConst.TransformerTestMode.BurdenOnly;
			// Ratio-only tests store only burden index 0. Other modes store NumCtBurdens points,
			// which must not exceed the second dimension of the test point array.
			int burdenCount = doRatioOnly ? 1 : testSetup.NumCtBurdens;
			using (Janitor janitor = new Janitor()) {
				TordeniaCtTestMasterTableAdapter ctTestMasterTableAdapter = janitor.Add(Program.Database.CtTestMasterTableAdapter);
				TordeniaCtTestDetailTableAdapter ctTestDetailTableAdapter = janitor.Add(Program.Database.CtTestDetailTableAdapter);
				PowerMasterDataSet.CTTestMasterDataTable ctTestMasterTable = janitor.Add(new PowerMasterDataSet.CTTestMasterDataTable());
				PowerMasterDataSet.CTTestDetailDataTable ctTestDetailTable = janitor.Add(new PowerMasterDataSet.CTTestDetailDataTable());
				float[] nprArray = new float[3];
				for (int iPhase = 0; iPhase < 3; iPhase++) {
					CtInfo ctInfo = ct[iPhase];
					int iPrimaryAdbEntry, iSecondaryAdbEntry;
					// A phase with no CtInfo, or for which GetAdbIndices returns false, gets no
					// rows at all.
					if (ctInfo != null && st.GetAdbIndices(ctInfo, out iPrimaryAdbEntry, out iSecondaryAdbEntry, doBurdenOnly)) {
						float measuredNpr = ct[iPhase].NameplateRatio;
						// A zero nameplate ratio is replaced by the estimate from the phase's
						// first test point. GetStatistics then uses this one ratio for every
						// burden of the phase.
						if (measuredNpr == 0) { measuredNpr = testPoint[iPhase, 0].EstimatedCtNpr; }
						nprArray[iPhase] = measuredNpr;
						AdbEntry primaryAdbEntry = null;
						int primaryIdb = -1;
						// An ADB index of -1 means no entry; the input index then stays -1 and the
						// probe name is left empty.
						if (iPrimaryAdbEntry > -1) {
							primaryAdbEntry  = st.AdbTable.AdbEntries[iPrimaryAdbEntry];
							primaryIdb = primaryAdbEntry.BaseChannel;
						}
						AdbEntry secondaryAdbEntry = null;
						int secondaryIdb = -1;
						if (iSecondaryAdbEntry > -1) {
							secondaryAdbEntry = st.AdbTable.AdbEntries[iSecondaryAdbEntry];
							secondaryIdb = secondaryAdbEntry.BaseChannel;
						}

						string primaryName;
						// Probe serial numbers are written as empty text for both probes.
						string primarySN = "";
						if (primaryIdb > -1) {
							primaryName = st.InputTable.AllInputs[primaryIdb].Name;
						} else {
							primaryName = "";
						}

						string secondaryName;
						string secondarySN = "";
						if (secondaryIdb > -1) {
							secondaryName = st.InputTable.AllInputs[secondaryIdb].Name;
						} else {
							secondaryName = "";
						}

						// A freshly generated key ties this phase's master row to its detail rows.
						DatabaseKey ctTestKey = DatabaseKey.Generate();
						PowerMasterDataSet.CTTestMasterRow newTestMasterRow = ctTestMasterTable.NewCTTestMasterRow();
						newTestMasterRow.CTTestMaster_Key = ctTestKey.Value;
						newTestMasterRow.MasterTestRecord_Key = mtKey.Value;
						newTestMasterRow.DateTime = endTime;
						newTestMasterRow.Phase = phaseCharArray[iPhase];
						newTestMasterRow.PrimaryProbe = primaryName;
						newTestMasterRow.PrimaryProbeSN = primarySN;
						newTestMasterRow.SecondaryProbe = secondaryName;
						newTestMasterRow.SecondaryProbeSN = secondarySN;
						newTestMasterRow.CTTestMode = (short)testSetup.CtTestMode;
						ctTestMasterTable.Rows.Add(newTestMasterRow);
						// The master row reaches the database before the detail rows that carry
						// its key.
						ctTestMasterTableAdapter.AdoTableAdapter.Update(ctTestMasterTable);
						for (int iBurden = 0; iBurden < burdenCount; iBurden++) {
							float primaryAmps, secondaryAmps, ratio, percentRatioError, phase;
							// Of the statistics, only primary amps, secondary amps and phase shift
							// reach the detail row. The burden is taken by position from
							// BurdenArray.
							testPoint[iPhase, iBurden].GetStatistics(nprArray[iPhase], out primaryAmps, out secondaryAmps, out ratio, out percentRatioError, out phase);
							PowerMasterDataSet.CTTestDetailRow newTestDetailRow = ctTestDetailTable.NewCTTestDetailRow();
							newTestDetailRow.CTTestMaster_Key = ctTestKey.Value;
							newTestDetailRow.Burden = burdenArray[iBurden];
							newTestDetailRow.PrimaryAmps = primaryAmps;
							newTestDetailRow.SecondaryAmps = secondaryAmps;
							newTestDetailRow.PhaseShift = phase;
							ctTestDetailTable.Rows.Add(newTestDetailRow);
						}
						// The detail rows for all burdens of the phase go to the database in one
						// update.
						ctTestDetailTableAdapter.AdoTableAdapter.Update(ctTestDetailTable);
					}
				}
			}
			// After the phase loop, the site's last test time is set to the end time, the cache is
			// cleared and the saved sound plays, even when no phase produced rows.
			site.UpdateLastTestDateTime(endTime);
			Program.Database.ClearCache();
			SystemSounds.PlayDataSaved();
		}

		/// <summary>
		/// Follows the same flow as ReadCtTest for PT results, with burden slots found by
		/// GetPtBurdenIndex and no test mode taken from the row.
		/// </summary>
		public static void ReadPtTest(DatabaseKey masterTestRecordKey, DateTime ptTestTimeStamp) {
			LoadOldSiteAndMasterTestRecord(masterTestRecordKey);
			SiteTestSetupInfo testSetup = Program.EditedSiteTestSetup;
			using (Janitor janitor = new Janitor()) {
				TordeniaPtTestMasterTableAdapter ptTestMasterTableAdapter = janitor.Add(Program.Database.PtTestMasterTableAdapter);
				TordeniaPtTestDetailTableAdapter ptTestDetailTableAdapter = janitor.Add(Program.Database.PtTestDetailTableAdapter);
				PowerMasterDataSet.PTTestMasterDataTable ptTestMasterTable = janitor.Add(new PowerMasterDataSet.PTTestMasterDataTable());
				PowerMasterDataSet.PTTestDetailDataTable ptTestDetailTable = janitor.Add(new PowerMasterDataSet.PTTestDetailDataTable());

				ItTestPoint[,] testPoints = Program.TestData.PtTests;
				Program.TestData.ClearPtTests();
				bool shouldGetTestMode = true;
				float[] burdenArray = TestConst.PT_BURDEN_ARRAY;
				int burdenCount = burdenArray.GetLength(0);
				ptTestMasterTableAdapter.FillByMasterTestRecordAndTime(ptTestMasterTable, masterTestRecordKey, ptTestTimeStamp);
				foreach (DataRow row in ptTestMasterTable.Rows) {
					PowerMasterDataSet.PTTestMasterRow testMasterRow = (PowerMasterDataSet.PTTestMasterRow)row;
					if (shouldGetTestMode) {
						shouldGetTestMode = false;
						Program.TestData.EndTestTime = testMasterRow.DateTime;
					}
					int iPhase = "abc".IndexOf(char.ToLower(testMasterRow.Phase[0]));
					Program.TestData.HasPtTests[iPhase] = true;
					float maxBurden = 0;
					ptTestDetailTableAdapter.FillByPtTestMasterKey(ptTestDetailTable, new DatabaseKey(testMasterRow.PTTestMaster_Key));
					foreach (DataRow detailRow in ptTestDetailTable.Rows) {
						PowerMasterDataSet.PTTestDetailRow row2 = (PowerMasterDataSet.PTTestDetailRow)detailRow;
						float burden = row2.Burden;
						int iBurden = TestConst.GetPtBurdenIndex(burden);
						maxBurden = Math.Max(maxBurden, burden);
						// PtTestPoint takes secondary voltage first, then primary voltage, then
						// phase shift.
						testPoints[iPhase, iBurden] = new PtTestPoint(row2.SecondaryVoltage, row2.PrimaryVoltage, row2.PhaseShift);
					}
					testSetup.MaxCtBurden = maxBurden;
				}
			}
		}
		/// <summary>
		/// Unlike WriteCtTest, a site without a master test record returns at once, with no rows,
		/// no cache clear and no sound.
		/// </summary>
		public static void WritePtTest(SiteTestSetupInfo testSetup, ItTestPoint[,] testPoint) {
			Context context = Program.Current;
			SiteInfo site = context.Site;
			ServiceType st = context.ServiceType;
			PtInfo[] pt = site.PT;
            MasterTestRecordInfo mt = site.MasterTestRecord;
            if (mt == null) return;
            DatabaseKey mtKey = mt.Key;
			DateTime endTime = Program.TestData.EndTestTime;
			
			string[] phaseCharArray = new string[] { 
				Strings.PhaseASymbol,
				Strings.PhaseBSymbol,
				Strings.PhaseCSymbol
			};
			
			float[] burdenArray = TestConst.PT_BURDEN_ARRAY;
			// With doRatioOnly fixed to true, burdenCount is 1, so only burden index 0 of each
			// phase is saved. GetAdbIndices is always asked without the burden-only option.
			bool doRatioOnly = true;
			bool doBurdenOnly = false;
			int burdenCount = doRatioOnly ? 1 : testSetup.NumPtBurdens;
			using (Janitor janitor = new Janitor()) {
				TordeniaPtTestMasterTableAdapter ptTestMasterTableAdapter = janitor.Add(Program.Database.PtTestMasterTableAdapter);
				TordeniaPtTestDetailTableAdapter ptTestDetailTableAdapter = janitor.Add(Program.Database.PtTestDetailTableAdapter);
				PowerMasterDataSet.PTTestMasterDataTable ptTestMasterTable = janitor.Add(new PowerMasterDataSet.PTTestMasterDataTable());
				PowerMasterDataSet.PTTestDetailDataTable ptTestDetailTable = janitor.Add(new PowerMasterDataSet.PTTestDetailDataTable());
				float[] nprArray = new float[3];
				for (int iPhase = 0; iPhase < 3; iPhase++) {
					PtInfo ptInfo = pt[iPhase];
					int iPrimaryAdbEntry, iSecondaryAdbEntry;
					if (ptInfo != null && st.GetAdbIndices(ptInfo, out iPrimaryAdbEntry, out iSecondaryAdbEntry, doBurdenOnly)) {
						float measuredNpr = pt[iPhase].NameplateRatio;
						// A zero nameplate ratio is replaced by the estimate taken from the first
						// test point, from the PT table.
						if (measuredNpr == 0) { measuredNpr = testPoint[iPhase, 0].EstimatedPtNpr; }
						nprArray[iPhase] = measuredNpr;
						AdbEntry primaryAdbEntry = null;
						int primaryIdb = -1;
						if (iPrimaryAdbEntry > -1) {
							primaryAdbEntry = st.AdbTable.AdbEntries[iPrimaryAdbEntry];
							primaryIdb = primaryAdbEntry.BaseChannel;
						}

						// Only a primary probe name is looked up. The PT master row has no
						// secondary probe columns set here.
						string primaryName;
						string primarySN = "";
						if (primaryIdb > -1) {
							primaryName = st.InputTable.AllInputs[primaryIdb].Name;
						} else {
							primaryName = "";
						}

						DatabaseKey ptTestKey = DatabaseKey.Generate();
						PowerMasterDataSet.PTTestMasterRow newTestMasterRow = ptTestMasterTable.NewPTTestMasterRow();
						newTestMasterRow.PTTestMaster_Key = ptTestKey.Value;
						newTestMasterRow.MasterTestRecord_Key = mtKey.Value;
						newTestMasterRow.DateTime = endTime;
						newTestMasterRow.Phase = phaseCharArray[iPhase];
						newTestMasterRow.PrimaryProbe = primaryName;
						newTestMasterRow.PrimaryProbeSN = primarySN;
						// The mode column gets the fixed value 2 instead of a value from the test
						// setup.
						newTestMasterRow.PTTestMode = (short)2;
						ptTestMasterTable.Rows.Add(newTestMasterRow);
						ptTestMasterTableAdapter.AdoTableAdapter.Update(ptTestMasterTable);
						for (int iBurden = 0; iBurden < burdenCount; iBurden++) {
							float primaryVolts, secondaryVolts, ratio, percentRatioError, phase;
							testPoint[iPhase, iBurden].GetStatistics(nprArray[iPhase], out primaryVolts, out secondaryVolts, out ratio, out percentRatioError, out phase);
							PowerMasterDataSet.PTTestDetailRow newTestDetailRow = ptTestDetailTable.NewPTTestDetailRow();
							newTestDetailRow.PTTestMaster_Key = ptTestKey.Value;
							newTestDetailRow.Burden = burdenArray[iBurden];
							newTestDetailRow.PrimaryVoltage = primaryVolts;
							newTestDetailRow.SecondaryVoltage = secondaryVolts;
							newTestDetailRow.PhaseShift = phase;
							ptTestDetailTable.Rows.Add(newTestDetailRow);
						}
						ptTestDetailTableAdapter.AdoTableAdapter.Update(ptTestDetailTable);
					}
				}
			}
			site.UpdateLastTestDateTime(endTime);
			Program.Database.ClearCache();
			SystemSounds.PlayDataSaved();

		}

		/// <summary>
		/// An empty basicTestDataKey switches the lookup to the meter test key. Only the first
		/// matching row is used, and finding none throws ApplicationException. WriteBasicTestData
		/// stores the meter, phantom demand, register or calibration check master key in that slot,
		/// so each reader passes its own master key.
		/// </summary>
		public static void ReadBasicTestData(DatabaseKey basicTestDataKey, DatabaseKey meterTestRecordKey, BasicTestData basicTestData) {
			using (TordeniaBasicTestDataTableAdapter adapter = Program.Database.BasicTestDataTableAdapter) {
				using (PowerMasterDataSet.BasicTestDataDataTable basicTestDataTable = new PowerMasterDataSet.BasicTestDataDataTable()) {
					if (basicTestDataKey != DatabaseKey.Empty) {
						adapter.FillByBasicTestDataKey(basicTestDataTable, basicTestDataKey);
					} else {
						adapter.FillByMeterTestKey(basicTestDataTable, meterTestRecordKey);
					}
					if (basicTestDataTable.Rows.Count > 0) {
						PowerMasterDataSet.BasicTestDataRow row = (PowerMasterDataSet.BasicTestDataRow)basicTestDataTable.Rows[0];
						row.GetData(basicTestData);
					} else {
						throw new ApplicationException("Basic Test Data Record not found");
					}
				}
			}
		}
		/// <summary>
		/// Loads one stored meter test into Program.TestData and the edited test setup, then its
		/// waveform, harmonic and meter trend side data. When no master row is found, the out flags
		/// keep their defaults: five-minute intervals and no internal pulser.
		/// </summary>
		public static void ReadMeterTest(DatabaseKey masterTestRecordKey, DatabaseKey meterTestMasterKey,
				out bool useFiveMinuteIntervals, out bool useInternalPulser) {
			LoadOldSiteAndMasterTestRecord(masterTestRecordKey);

			SiteTestSetupInfo testSetup = Program.EditedSiteTestSetup;
			Context context = Program.Old;
			SiteInfo site = context.Site;
			TestData td = Program.TestData;
			// Intervals are cleared first, so a missing master row leaves an empty list.
			td.ClearDemandTest();

			// defaults
			useFiveMinuteIntervals = true;
			useInternalPulser = false;

			using (Janitor janitor = new Janitor()) {
				TordeniaMeterTestMasterTableAdapter meterTestMasterTableAdapter = janitor.Add(Program.Database.MeterTestMasterTableAdapter);
				janitor.Add(Program.Database.BasicTestDataTableAdapter);
				TordeniaMeterTestIntervalDetailTableAdapter meterTestIntervalDetailAdapter = janitor.Add(Program.Database.MeterTestIntervalDetailAdapter);
				PowerMasterDataSet.MeterTestMasterDataTable meterTestMasterTable = janitor.Add(new PowerMasterDataSet.MeterTestMasterDataTable());
				janitor.Add(new PowerMasterDataSet.BasicTestDataDataTable());
				PowerMasterDataSet.MeterTestIntervalDetailDataTable meterTestIntervalDetailTable = janitor.Add(new PowerMasterDataSet.MeterTestIntervalDetailDataTable());

				meterTestMasterTableAdapter.FillByMeterTestMaster(meterTestMasterTable, meterTestMasterKey);

				if (meterTestMasterTable.Rows.Count > 0) {
					PowerMasterDataSet.MeterTestMasterRow mtRow = (PowerMasterDataSet.MeterTestMasterRow)meterTestMasterTable.Rows[0];
					td.BeginTestTime = mtRow.TimeTestBegan;
					td.EndTestTime = mtRow.TimeTestSaved;
					
					SiteTestSetupInfo ts = Program.EditedSiteTestSetup;
					ts.PhantomLoadSetupKey.Value = mtRow.PhantomLoadSetup_Key;

					td.EnergyTestMode = (TestConst.EnergyTestMode)mtRow.EnergyTestMode;
					td.PulsesCounted = mtRow.PulseCount;
					td.Kt = mtRow.Kt;
					td.ExternalPulsesCounted = mtRow.ExternalPulseCount;

					testSetup.EnergyTestMode  = td.EnergyTestMode;
					testSetup.TestRevs = 0; // not supported on 8-series
					testSetup.TestSeconds = (short)mtRow.TestSeconds; // read from master test record, not test setup

					// Only a stored 5 sets the flag. Three or fifteen minutes both give false.
					if (mtRow.DemandIntervalInMinutes == 5) {
						useFiveMinuteIntervals = true;
					} else {
						useFiveMinuteIntervals = false;
					}
					// Only a stored 1 selects the internal pulser; any other value gives false.
					if (mtRow.UseInternalPulser == 1) {
						useInternalPulser = true;
					} else {
						useInternalPulser = false;
					}

					// The old site's Kt is overwritten with the Kt stored for this test.
					site.Kt = td.Kt;
					BasicTestData btd = BasicTestData.CreateEmpty();
					// A missing BasicTestData row throws from here, after the test fields above
					// have already been set.
					ReadBasicTestData(DatabaseKey.Empty, meterTestMasterKey, btd);
					td.BasicTestData = btd;

					meterTestIntervalDetailAdapter.FillByMeterTestMasterKey(meterTestIntervalDetailTable, meterTestMasterKey);
					int testIntervalCount = meterTestIntervalDetailTable.Rows.Count;
					// More than one interval row marks a demand test: one row gives false, four
					// rows give true.
					bool doDemand = testIntervalCount > 1;
					testSetup.DoCustomerLoadWithDemand = doDemand;
					List<MeterTestInterval> testIntervals = td.MeterTestIntervals;
					testIntervals.Clear();
					// Each array has four slots, but only the last one, index 3, is filled from a
					// row. Slots 0 to 2 and both angle arrays stay zero. The same eight arrays are
					// passed to every interval and refilled for the next row.
					const int num = 4;
						float[] voltage = new float[num];
						float[] current = new float[num];
						float[] voltageAngle = new float[num];
						float[] currentAngle = new float[num];
						float[] pf = new float[num];
						float[] w = new float[num];
						float[] va = new float[num];
						float[] var = new float[num];
					
						foreach (DataRow dataRow in meterTestIntervalDetailTable.Rows) {
							PowerMasterDataSet.MeterTestIntervalDetailRow testIntervalRow = (PowerMasterDataSet.MeterTestIntervalDetailRow)dataRow;
							voltage[num - 1] = testIntervalRow.Voltage;
							current[num - 1] = testIntervalRow.Current;
							w[num - 1] = testIntervalRow.W;
							va[num - 1] = testIntervalRow.VA;
							var[num - 1] = testIntervalRow.VAR;
                            pf[num - 1] = testIntervalRow.PF;
                            MeterTestInterval mti = new MeterTestInterval(
								testIntervalRow.DateTime, testIntervalRow.TimeSeconds, 0f, 0f, testIntervalRow.MeasuredPulses,
								voltage, current, voltageAngle, currentAngle, w, va, var, pf, testIntervalRow.PercentRegistration, testIntervalRow.Label);

                            // A null Passed column becomes -1. WriteMeterTest writes passed back
                            // as a short, so -1 is stored again unchanged.
                            if (testIntervalRow.IsPassedNull()) {
                                mti.passed = -1;
                            } else {
                                mti.passed = testIntervalRow.Passed;
                            }

                            testIntervals.Add(mti);
					}
				}
			}
			// Waveform and harmonic rows are looked up by meter test key. A missing row or a
			// failed low-level load leaves the site's key empty.
			site.WaveformKey = ReadWaveformData(DatabaseKey.Empty, meterTestMasterKey);
			
			GraphConst.DataMode dataMode;
			site.HarmonicKey = ReadHarmonicData(DatabaseKey.Empty, meterTestMasterKey, out dataMode);
			// The service type rebuilds its configuration from low-level data only when at least
			// one of the two files loaded.
			if (site.HasWaveformData || site.HasHarmonicData) {
				site.ServiceType.ReconstructConfigurationFromDataTheLowLevelKnows();
			}

			// The file is found from EndTestTime, which was read from TimeTestSaved, the same time
			// WriteMeterTest used to name it. A missing file leaves MeterTrendData as it was.
			string metertrendFileSpec = GenerateMeterTrendCsvFileSpec(td.EndTestTime, td.m_useDongle);
			if(File.Exists(metertrendFileSpec)) {
				td.MeterTrendData = MeterTrendData.CreateFromCsv(metertrendFileSpec);
			}
		}

		public static void ReadPhantomLoadDemandTest(DatabaseKey masterTestRecordKey, DatabaseKey testMasterKey,
		                                        out int demandInterval, out double actualDemand, out double meterDemand,
		                                        out double testAmps, out string mode) {
			// Outputs get zero and the KW mode text first, so a missing row returns these defaults
			// without error.
			demandInterval = 0;
			testAmps = 0;
			actualDemand = 0;
			meterDemand = 0;
			mode = Strings.KW;
			LoadOldSiteAndMasterTestRecord(masterTestRecordKey);
			SiteTestSetupInfo testSetup = Program.EditedSiteTestSetup;
			Context context = Program.Old;
			SiteInfo site = context.Site;
			TestData td = Program.TestData;
			// The held intervals are emptied even though this test type stores none to read back.
			td.ClearDemandTest();
			using (Janitor janitor = new Janitor()) {
				TordeniaPhantomLoadDemandTestMasterTableAdapter meterTestMasterTableAdapter = janitor.Add(Program.Database.PhantomLoadDemandTestMasterTableAdapter);
				janitor.Add(Program.Database.BasicTestDataTableAdapter);
				PowerMasterDataSet.PhantomLoadDemandTestMasterDataTable meterTestMasterTable = janitor.Add(new PowerMasterDataSet.PhantomLoadDemandTestMasterDataTable());
				janitor.Add(new PowerMasterDataSet.BasicTestDataDataTable());

				meterTestMasterTableAdapter.FillByPhantomLoadDemandTestMaster(meterTestMasterTable, testMasterKey);
				if (meterTestMasterTable.Rows.Count > 0) {
					PowerMasterDataSet.PhantomLoadDemandTestMasterRow mtRow = (PowerMasterDataSet.PhantomLoadDemandTestMasterRow)meterTestMasterTable.Rows[0];
					demandInterval = mtRow.DemandInterval;
					testAmps = mtRow.TestAmps;
					actualDemand = mtRow.ActualDemand;
					meterDemand = mtRow.MeterDemand;
					mode = mtRow.Mode;
					BasicTestData btd = BasicTestData.CreateEmpty();
					// When the demand row exists, its BasicTestData row is required, and a missing
					// one throws.
					ReadBasicTestData(DatabaseKey.Empty, testMasterKey, btd);
					td.BasicTestData = btd;
				}
			}
		}

		/// <summary>
		/// Same shape as ReadPhantomLoadDemandTest: outputs zeroed, old site loaded, the first
		/// register row copied, then BasicTestData read with the register key.
		/// </summary>
		public static void ReadRegisterTest(DatabaseKey masterTestRecordKey, DatabaseKey testMasterKey,
		                                    out float meterRegister, out float meterAccumulation, out int testTime, out int passed, 
		                                    out float testAmps, out int mode, out float errorLimits, out float actualAccumulation, out float CTRatio, out float PTRatio) {
			mode = 0;
			testAmps = 0;
			meterRegister = 0;
			actualAccumulation = 0;
			passed = 0;
			testTime = 0;
			errorLimits = 0;
			meterAccumulation = 0;
			CTRatio = 0;
			PTRatio = 0;
			LoadOldSiteAndMasterTestRecord(masterTestRecordKey);
			SiteTestSetupInfo testSetup = Program.EditedSiteTestSetup;
			Context context = Program.Old;
			SiteInfo site = context.Site;
			TestData td = Program.TestData;
			td.ClearDemandTest();
			using (Janitor janitor = new Janitor()) {
				TordeniaRegisterTestMasterTableAdapter registerTestMasterTableAdapter = janitor.Add(Program.Database.RegisterTestMasterTableAdapter);
				janitor.Add(Program.Database.BasicTestDataTableAdapter);
				PowerMasterDataSet.RegisterTestMasterDataTable registerTestMasterTable = janitor.Add(new PowerMasterDataSet.RegisterTestMasterDataTable());
				janitor.Add(new PowerMasterDataSet.BasicTestDataDataTable());

                registerTestMasterTableAdapter.FillByRegisterTestMaster(registerTestMasterTable, testMasterKey);
				if (registerTestMasterTable.Rows.Count > 0) {
					PowerMasterDataSet.RegisterTestMasterRow mtRow = (PowerMasterDataSet.RegisterTestMasterRow)registerTestMasterTable.Rows[0];
					mode = mtRow.Mode;
					testAmps = mtRow.TestAmps;
					meterRegister = mtRow.MeterRegister;
					// The accumulation, measured register and ratio columns are cast to float for
					// the outputs.
					meterAccumulation = (float)mtRow.MeterAccumulation;
					passed = mtRow.Passed;
					testTime = mtRow.TestTimeLength;
					errorLimits = mtRow.RegisterTestErrorLimits;
					actualAccumulation = (float)mtRow.MeasuredRegister;
					CTRatio = (float)mtRow.CTRatio;
					PTRatio = (float)mtRow.PTRatio;
					BasicTestData btd = BasicTestData.CreateEmpty();
					ReadBasicTestData(DatabaseKey.Empty, testMasterKey, btd);
					td.BasicTestData = btd;
				}
			}
		}

		/// <summary>
		/// Copies the first CT burden measurement row into the per-phase outputs a, b and c, and
		/// leaves everything zero when no row matches. Apart from Program.Old, no held test data or
		/// BasicTestData is touched.
		/// </summary>
		public static void ReadCTBurdenMeasure(DatabaseKey masterTestRecordKey, DatabaseKey testMasterKey,
			out float va, out float vb, out float vc, out float ia, out float ib, out float ic,
			out float burdena, out float burdenb, out float burdenc,
			out float wirelengtha, out float wirelengthb, out float wirelengthc,
			out float wirediametera, out float wirediameterb, out float wirediameterc,
			out float wireburdena, out float wireburdenb, out float wireburdenc,
			out int wirelengthunits, out int wirediameterunits) {
			va = 0; vb = 0; vc = 0;
			ia = 0; ib = 0; ic = 0;
			burdena = 0; burdenb = 0; burdenc = 0;
			wireburdena = wireburdenb = wireburdenc = 0;
			wirediametera = wirediameterb = wirediameterc = 0;
			wirelengtha = wirelengthb = wirelengthc = 0;
			wirelengthunits = wirediameterunits = 0;

			LoadOldSiteAndMasterTestRecord(masterTestRecordKey);
			SiteTestSetupInfo testSetup = Program.EditedSiteTestSetup;
			Context context = Program.Old;
			SiteInfo site = context.Site;

			
			using (Janitor janitor = new Janitor()) {
				TordeniaCTBurdenMeasureMasterTableAdapter CTBurdenMeasureMasterTableAdapter = janitor.Add(Program.Database.CTBurdenMeasureMasterTableAdapter);
				PowerMasterDataSet.CTBurdenMeasureMasterDataTable CTBurdenMeasureMasterTable = janitor.Add(new PowerMasterDataSet.CTBurdenMeasureMasterDataTable());

				CTBurdenMeasureMasterTableAdapter.FillByCTBurdenMeasureTestMaster(CTBurdenMeasureMasterTable, testMasterKey);
				if (CTBurdenMeasureMasterTable.Rows.Count > 0) {
					PowerMasterDataSet.CTBurdenMeasureMasterRow mtRow = (PowerMasterDataSet.CTBurdenMeasureMasterRow)CTBurdenMeasureMasterTable.Rows[0];
					va = mtRow.VoltageA;
					vb = mtRow.VoltageB;
					vc = mtRow.VoltageC;
					ia = mtRow.CurrentA;
					ib = mtRow.CurrentB;
					ic = mtRow.CurrentC;
					burdena = mtRow.BurdenA;
					burdenb = mtRow.BurdenB;
					burdenc = mtRow.BurdenC;
					// The wire burden outputs are taken from the WireResistance columns.
					wireburdena = (float)mtRow.WireResistanceA;
					wireburdenb = (float)mtRow.WireResistanceB;
					wireburdenc = (float)mtRow.WireResistanceC;
					
					wirediametera = (float)mtRow.WireDiameterA;
					wirediameterb = (float)mtRow.WireDiameterB;
					wirediameterc = (float)mtRow.WireDiameterC;
					wirelengtha = (float)mtRow.WireLengthA;
					wirelengthb = (float)mtRow.WireLengthB;
					wirelengthc = (float)mtRow.WireLengthC;				
					wirediameterunits = mtRow.WireDiameterUnits;
					wirelengthunits = mtRow.WireLengthUnits;
				}
			}
		}

		/// <summary>
		/// Maps the PT burden measurement table in the same way ReadCTBurdenMeasure maps the CT
		/// one.
		/// </summary>
		public static void ReadPTBurdenMeasure(DatabaseKey masterTestRecordKey, DatabaseKey testMasterKey,
			out float va, out float vb, out float vc, out float ia, out float ib, out float ic,
			out float burdena, out float burdenb, out float burdenc,
			out float wirelengtha, out float wirelengthb, out float wirelengthc,
			out float wirediametera, out float wirediameterb, out float wirediameterc,
			out float wireburdena, out float wireburdenb, out float wireburdenc,
			out int wirelengthunits, out int wirediameterunits) {
			va = 0; vb = 0; vc = 0;
			ia = 0; ib = 0; ic = 0;
			burdena = 0; burdenb = 0; burdenc = 0;
			wireburdena = wireburdenb = wireburdenc = 0;
			wirediametera = wirediameterb = wirediameterc = 0;
			wirelengtha = wirelengthb = wirelengthc = 0;
			wirelengthunits = wirediameterunits = 0;

			LoadOldSiteAndMasterTestRecord(masterTestRecordKey);
			SiteTestSetupInfo testSetup = Program.EditedSiteTestSetup;
			Context context = Program.Old;
			SiteInfo site = context.Site;


			using (Janitor janitor = new Janitor()) {
				TordeniaPTBurdenMeasureMasterTableAdapter PTBurdenMeasureMasterTableAdapter = janitor.Add(Program.Database.PTBurdenMeasureMasterTableAdapter);
				PowerMasterDataSet.PTBurdenMeasureMasterDataTable PTBurdenMeasureMasterTable = janitor.Add(new PowerMasterDataSet.PTBurdenMeasureMasterDataTable());

				PTBurdenMeasureMasterTableAdapter.FillByPTBurdenMeasureTestMaster(PTBurdenMeasureMasterTable, testMasterKey);
				if (PTBurdenMeasureMasterTable.Rows.Count > 0) {
					PowerMasterDataSet.PTBurdenMeasureMasterRow mtRow = (PowerMasterDataSet.PTBurdenMeasureMasterRow)PTBurdenMeasureMasterTable.Rows[0];
					va = mtRow.VoltageA;
					vb = mtRow.VoltageB;
					vc = mtRow.VoltageC;
					ia = mtRow.CurrentA;
					ib = mtRow.CurrentB;
					ic = mtRow.CurrentC;
					burdena = mtRow.BurdenA;
					burdenb = mtRow.BurdenB;
					burdenc = mtRow.BurdenC;
					wireburdena = (float)mtRow.WireResistanceA;
					wireburdenb = (float)mtRow.WireResistanceB;
					wireburdenc = (float)mtRow.WireResistanceC;
					
					wirediametera = (float)mtRow.WireDiameterA;
					wirediameterb = (float)mtRow.WireDiameterB;
					wirediameterc = (float)mtRow.WireDiameterC;
					wirelengtha = (float)mtRow.WireLengthA;
					wirelengthb = (float)mtRow.WireLengthB;
					wirelengthc = (float)mtRow.WireLengthC;
					wirelengthunits = mtRow.WireLengthUnits;
					wirediameterunits = mtRow.WireDiameterUnits;
				}
			}
		}

		// write
		public static void WriteBasicTestData(DatabaseKey masterTestRecordKey, DatabaseKey meterTestMasterKey, BasicTestData basicTestData) {
			// Inserts one BasicTestData row under a newly generated key, linked both to the test
			// record and to the specific test master key.
			using (TordeniaBasicTestDataTableAdapter adapter = Program.Database.BasicTestDataTableAdapter) {
				using (PowerMasterDataSet.BasicTestDataDataTable basicTestDataTable = new PowerMasterDataSet.BasicTestDataDataTable()) {
					PowerMasterDataSet.BasicTestDataRow row = basicTestDataTable.NewBasicTestDataRow();
					row.FillNewRecord(DatabaseKey.Generate(), masterTestRecordKey, meterTestMasterKey, basicTestData);
					basicTestDataTable.Rows.Add(row);
					adapter.AdoTableAdapter.Update(basicTestDataTable);
					// Cache clear and sound happen here only for a stand-alone snapshot with no
					// meter test key. The test writers pass their own master key and handle these
					// themselves afterward.
					if (meterTestMasterKey.IsEmpty) {
						Program.Database.ClearCache();
						SystemSounds.PlayDataSaved();
					}
				}
			}
		}

		public static void WriteCustomerLoadMeterTest() {
			// Customer-load tests use a group key made from the test end time, with no phantom
			// load setup and index 0.
			DatabaseKey meterTestGroupKey = DatabaseKey.FromDateTime(Program.TestData.EndTestTime);
			WriteMeterTest(meterTestGroupKey, DatabaseKey.Empty, 0);
		}

		/// <summary>
		/// Phantom-load tests pass their own group key, their setup key and their position in the
		/// group.
		/// </summary>
		public static void WritePhantomLoadMeterTest(DatabaseKey testGroup_Key, DatabaseKey phantomLoadSetup_Key, int testIndex) {
			WriteMeterTest(testGroup_Key, phantomLoadSetup_Key, testIndex);
		}

		/// <summary>
		/// Returns without writing when there are no intervals or no record to attach to. The
		/// record is the open component test record when there is one, otherwise the site's master
		/// test record.
		/// </summary>
		static void WriteMeterTest(DatabaseKey testGroupKey, DatabaseKey phantomLoadSetupKey, int testIndex) {
			TestData td = Program.TestData;
			DateTime beginTime = td.BeginTestTime;
			List<MeterTestInterval> mtis = td.MeterTestIntervals;
			if (mtis == null) { return; }
			int intervalCount = mtis.Count;
			if (intervalCount < 1) { return; }
			DatabaseKey mtrKey = DatabaseKey.Empty;
			if (Program.Current.Component != null) {
				ComponentTestRecordInfo comp = Program.Current.Component;
				if (comp == null) { return; }
				mtrKey = comp.Key;
			} else {
				SiteInfo site = Program.Current.Site;
				MasterTestRecordInfo mtr = site.MasterTestRecord;
				if (mtr == null) { return; }
				mtrKey = mtr.Key;
			}
			BasicTestData btd = td.BasicTestData;
			if (btd == null) {
				// Without stored basic data, a test-period snapshot is taken now, and its time
				// becomes the end time of the saved test.
				btd = BasicTestData.CreateWithSnapshot(GraphConst.DataMode.PMDM_TEST_PERIOD, false);
			}
			DateTime endTime = btd.DateTime;
            // This key, made from the end time, links the master row, the interval rows, the basic
            // data and any harmonic and waveform rows.
            DatabaseKey mtKey = DatabaseKey.FromDateTime(endTime);
            using (Janitor janitor = new Janitor()) {
                TordeniaMeterTestMasterTableAdapter meterTestMasterTableAdapter = janitor.Add(Program.Database.MeterTestMasterTableAdapter);
                TordeniaMeterTestIntervalDetailTableAdapter meterTestIntervalDetailAdapter = janitor.Add(Program.Database.MeterTestIntervalDetailAdapter);
                PowerMasterDataSet.MeterTestMasterDataTable meterTestMasterTable = janitor.Add(new PowerMasterDataSet.MeterTestMasterDataTable());
                PowerMasterDataSet.MeterTestIntervalDetailDataTable meterTestIntervalDetailTable = janitor.Add(new PowerMasterDataSet.MeterTestIntervalDetailDataTable());
                PowerMasterDataSet.MeterTestMasterRow newTestMasterRow = meterTestMasterTable.NewMeterTestMasterRow();
                newTestMasterRow.MasterTestRecord_Key = mtrKey.Value;
                newTestMasterRow.MeterTestGroup_Key = testGroupKey.Value;
                newTestMasterRow.TestIndex = (short)testIndex;
                newTestMasterRow.MeterTestMaster_Key = mtKey.Value;
                newTestMasterRow.TimeTestBegan = beginTime;
                newTestMasterRow.TimeTestSaved = endTime;
				newTestMasterRow.PhantomLoadSetup_Key = phantomLoadSetupKey.Value;
				
                newTestMasterRow.EnergyTestMode = (short)td.EnergyTestMode;
                newTestMasterRow.PulseCount = (int)td.PulsesCounted;
                newTestMasterRow.TestSeconds = td.ConfiguredTestSeconds;
                newTestMasterRow.Kt = td.Kt;
                newTestMasterRow.ExternalPulseCount = td.ExternalPulsesCounted;
                // Configured values 5 and 3 are stored as they are. Any other value, such as 15 or
                // 10, is stored as 15.
                if (Configuration.DemandTestIntervals == 5) {
					newTestMasterRow.DemandIntervalInMinutes = 5;
				} else if (Configuration.DemandTestIntervals == 3) {
					newTestMasterRow.DemandIntervalInMinutes = 3;
				} else {
					newTestMasterRow.DemandIntervalInMinutes = 15;
				}
				
				if (Configuration.MeterTestUseInternalPulser) {
					newTestMasterRow.UseInternalPulser = 1;
				} else {
					newTestMasterRow.UseInternalPulser = 0;
				}
                
                meterTestMasterTable.Rows.Add(newTestMasterRow);
                meterTestMasterTableAdapter.AdoTableAdapter.Update(meterTestMasterTable);

                for (int iMti = 0; iMti < intervalCount; iMti++) {
                    MeterTestInterval mti = mtis[iMti];
                    PowerMasterDataSet.MeterTestIntervalDetailRow newTestIntervalRow = meterTestIntervalDetailTable.NewMeterTestIntervalDetailRow();
                    newTestIntervalRow.MeterTestMaster_Key = mtKey.Value;
                    newTestIntervalRow.Index = (short)iMti;
                    newTestIntervalRow.DateTime = mti.DateTime;
                    newTestIntervalRow.TimeSeconds = mti.TimeSeconds;
                    newTestIntervalRow.MeasuredPulses = mti.PulsesMeasured;
                    newTestIntervalRow.Voltage = mti.Voltage;
                    newTestIntervalRow.Current = mti.Current;
                    newTestIntervalRow.PF = mti.Pf;
                    newTestIntervalRow.W = mti.W;
                    newTestIntervalRow.VA = mti.Va;
                    newTestIntervalRow.VAR = mti.Var;
                    newTestIntervalRow.PercentRegistration = mti.Registration;
					newTestIntervalRow.Label = mti.Label;
					newTestIntervalRow.Passed = (short)mti.passed;
                    meterTestIntervalDetailTable.Rows.Add(newTestIntervalRow);
                }
                meterTestIntervalDetailAdapter.AdoTableAdapter.Update(meterTestIntervalDetailTable);
            }
            // Basic data is written last so its row carries mtKey. When mtKey is not empty,
            // WriteBasicTestData leaves cache and sound to the end of this method.
            WriteBasicTestData(mtrKey, mtKey, btd);
			// Harmonics and waveforms are captured only for customer-load tests, each behind its
			// own configuration switch.
			if (phantomLoadSetupKey.IsEmpty) {
				if (Configuration.SaveHarmonicsAfterMeterTest) {
					WriteHarmonicData(mtrKey, mtKey, GraphConst.DataMode.PMDM_TEST_PERIOD, endTime);
				}
				if (Configuration.SaveWaveformsAfterMeterTest) {
					WriteWaveformData(mtrKey, mtKey, endTime);
				}
			}
			if (Configuration.SaveMeterTrendAfterMeterTest && td.MeterTrendData != null) {
				string filespec = GenerateMeterTrendCsvFileSpec(endTime, td.m_useDongle);
				// The trend file is labeled with the component serial on eight-series hardware and
				// with the site id otherwise. The eight-series branch needs
				// Program.Current.Component to be set.
				if (LowLevel.DataDll.TORDENIA_IsEightSeries()) {
					td.MeterTrendData.ExportToCsv(filespec, Program.Current.Component.CompSN, endTime);
				} else {
					td.MeterTrendData.ExportToCsv(filespec, Program.Current.Site.SiteId, endTime);
				}
			}
			// Program.Current.Site must be non-null here, even when the test was saved under a
			// component record.
			Program.Current.Site.UpdateLastTestDateTime(endTime);
			Program.Database.ClearCache();
			// Only customer-load saves play the sound; phantom-load saves stay silent.
			if (phantomLoadSetupKey.IsEmpty) {
				SystemSounds.PlayDataSaved();
			}
		}
		/// <summary>
		/// Stores one phantom-load demand result under the current record, keyed by the basic
		/// data's end time, followed by its BasicTestData row. Nothing is written unless at least
		/// one meter test interval exists, although no interval rows are stored here.
		/// </summary>
		public static void WritePhantomLoadDemandTest(float actualDemand, float meterDemand, int demandInterval, string mode, float testAmps) {
			TestData td = Program.TestData;
			DateTime beginTime = td.BeginTestTime;
			List<MeterTestInterval> mtis = td.MeterTestIntervals;
			if (mtis == null) { return; }
			int intervalCount = mtis.Count;
			if (intervalCount < 1) { return; }
			DatabaseKey mtrKey = DatabaseKey.Empty; 
			if (Program.Current.Component != null) {
				ComponentTestRecordInfo comp = Program.Current.Component;
				if (comp == null) { return; }
				mtrKey = comp.Key;
			} else {
				SiteInfo site = Program.Current.Site;
				MasterTestRecordInfo mtr = site.MasterTestRecord;
				if (mtr == null) { return; }
				mtrKey = mtr.Key; 
			}
			BasicTestData btd = td.BasicTestData;
			if (btd == null) {
				btd = BasicTestData.CreateWithSnapshot(GraphConst.DataMode.PMDM_TEST_PERIOD, false);
			}
			DateTime endTime = btd.DateTime;
			using (Janitor janitor = new Janitor()) {
				TordeniaPhantomLoadDemandTestMasterTableAdapter meterTestMasterTableAdapter = janitor.Add(Program.Database.PhantomLoadDemandTestMasterTableAdapter);
				PowerMasterDataSet.PhantomLoadDemandTestMasterDataTable meterTestMasterTable = janitor.Add(new PowerMasterDataSet.PhantomLoadDemandTestMasterDataTable());
				PowerMasterDataSet.PhantomLoadDemandTestMasterRow newTestMasterRow = meterTestMasterTable.NewPhantomLoadDemandTestMasterRow();
				// The same key links the BasicTestData row, and ReadPhantomLoadDemandTest uses it
				// to find that row again.
				DatabaseKey pldKey = DatabaseKey.FromDateTime(endTime);
				newTestMasterRow.MasterTestRecord_Key = mtrKey.Value;
				newTestMasterRow.PhantomLoadDemandTestMaster_Key = pldKey.Value;
				newTestMasterRow.DemandInterval = demandInterval;
				newTestMasterRow.TestAmps = testAmps;
				newTestMasterRow.ActualDemand = actualDemand;
				newTestMasterRow.MeterDemand = meterDemand;
				newTestMasterRow.Mode = mode;
				newTestMasterRow.DateTime = endTime;
				
				meterTestMasterTable.Rows.Add(newTestMasterRow);
				meterTestMasterTableAdapter.AdoTableAdapter.Update(meterTestMasterTable);
				
				WriteBasicTestData(mtrKey, pldKey, btd);
				
			}
			Program.Current.Site.UpdateLastTestDateTime(endTime);
			Program.Database.ClearCache();
			SystemSounds.PlayDataSaved();
		}

		/// <summary>
		/// Follows the same checks and record choice as WritePhantomLoadDemandTest, but writes a
		/// register test row.
		/// </summary>
		public static void WriteRegisterTest(float meterRegister, float meterAccumulation, float testAmps, int testTimeInSeconds, bool passed, 
		                                     float registerTestErrorLimit, float actualAccumulation, float CTRatio, float PTRatio) {
			TestData td = Program.TestData;
			DateTime beginTime = td.BeginTestTime;
			List<MeterTestInterval> mtis = td.MeterTestIntervals;
			if (mtis == null) { return; }
			int intervalCount = mtis.Count;
			if (intervalCount < 1) { return; }
			DatabaseKey mtrKey = DatabaseKey.Empty; 
			if (Program.Current.Component != null) {
				ComponentTestRecordInfo comp = Program.Current.Component;
				if (comp == null) { return; }
				mtrKey = comp.Key;
			} else {
				SiteInfo site = Program.Current.Site;
				MasterTestRecordInfo mtr = site.MasterTestRecord;
				if (mtr == null) { return; }
				mtrKey = mtr.Key; 
			}
			BasicTestData btd = td.BasicTestData; 
			if (btd == null) {
				btd = BasicTestData.CreateWithSnapshot(GraphConst.DataMode.PMDM_TEST_PERIOD, false);
			}
			DateTime endTime = btd.DateTime;
			using (Janitor janitor = new Janitor()) {
				TordeniaRegisterTestMasterTableAdapter testMasterTableAdapter = janitor.Add(Program.Database.RegisterTestMasterTableAdapter);
				PowerMasterDataSet.RegisterTestMasterDataTable testMasterTable = janitor.Add(new PowerMasterDataSet.RegisterTestMasterDataTable());
				PowerMasterDataSet.RegisterTestMasterRow newTestMasterRow = testMasterTable.NewRegisterTestMasterRow();
				DatabaseKey pldKey = DatabaseKey.FromDateTime(endTime);
				SiteTestSetupInfo testSetup = Program.EditedSiteTestSetup;
				// The mode comes from the edited test setup's energy test mode, not from a
				// parameter.
				int mode = (int)testSetup.EnergyTestMode;
				newTestMasterRow.MasterTestRecord_Key = mtrKey.Value;
				newTestMasterRow.RegisterTestMaster_Key = pldKey.Value;
				newTestMasterRow.Mode = mode;
				newTestMasterRow.TestAmps = testAmps;
				newTestMasterRow.MeasuredRegister = actualAccumulation;	
				newTestMasterRow.MeterRegister = meterRegister;		
				newTestMasterRow.DateTime = endTime;
				// true is stored as 1 and false as 0.
				newTestMasterRow.Passed = Convert.ToInt16(passed);
				newTestMasterRow.TestTimeLength = testTimeInSeconds;
				newTestMasterRow.RegisterTestErrorLimits = registerTestErrorLimit;
				newTestMasterRow.MeterAccumulation = meterAccumulation;
				newTestMasterRow.CTRatio = CTRatio;
				newTestMasterRow.PTRatio = PTRatio;
				
				testMasterTable.Rows.Add(newTestMasterRow);
					testMasterTableAdapter.AdoTableAdapter.Update(testMasterTable);
				
				WriteBasicTestData(mtrKey, pldKey, btd);
				
			}
			Program.Current.Site.UpdateLastTestDateTime(endTime);
			Program.Database.ClearCache();
			SystemSounds.PlayDataSaved();
		}
		
		/// <summary>
		/// Always saves under a component test record: the open one, or a new one of component type
		/// 4. Its ComponentKey is set to key 1, and it is saved before the standard test row links
		/// to it.
		/// </summary>
		public static void WriteCalCheckTest(DatabaseKey phantomLoadSetupKey) {
			DatabaseKey meterTestMasterKey = DatabaseKey.FromDateTime(Program.TestData.EndTestTime);
			TestData td = Program.TestData;
			DateTime beginTime = td.BeginTestTime;
			List<MeterTestInterval> mtis = td.MeterTestIntervals;
			if (mtis == null) { return; }
			int intervalCount = mtis.Count;
			if (intervalCount < 1) { return; }
			DatabaseKey mtrKey = DatabaseKey.Empty; 

			ComponentTestRecordInfo comp = Program.Current.Component;
			if (comp == null) { 
				comp = ComponentTestRecordInfo.Create();
				comp.ComponentType = 4;
			}
			comp.TestDate = DateTime.Now;
			comp.ComponentKey = new DatabaseKey(1);
			comp.Save();
			mtrKey = comp.Key;

			BasicTestData btd = td.BasicTestData; 
			if (btd == null) {
				btd = BasicTestData.CreateWithSnapshot(GraphConst.DataMode.PMDM_TEST_PERIOD, false);
			}
			DateTime endTime = btd.DateTime;

			using (Janitor janitor = new Janitor()) {
				TordeniaStandardTestMasterTableAdapter testMasterTableAdapter = janitor.Add(Program.Database.StandardTestMasterTableAdapter);
				PowerMasterDataSet.StandardTestMasterDataTable testMasterTable = janitor.Add(new PowerMasterDataSet.StandardTestMasterDataTable());
				SiteTestSetupInfo testSetup = Program.EditedSiteTestSetup;
				// The overall figures of the test supply the test time and the measured pulses.
				MeterTestInterval mti = MeterTestInterval.AcquireTestOverall(td, false, null);
				PowerMasterDataSet.StandardTestMasterRow newTestMasterRow = testMasterTable.NewStandardTestMasterRow();
				DatabaseKey pldKey = DatabaseKey.FromDateTime(endTime);
				newTestMasterRow.MasterTestRecord_Key = mtrKey.Value;
				newTestMasterRow.StandardTestMaster_Key = pldKey.Value;
				newTestMasterRow.TestDate = beginTime;
				newTestMasterRow.Phase = (int)Configuration.Phase1Input;
				newTestMasterRow.TestMode = (int)Configuration.Mode1Input;
				newTestMasterRow.TestTime = mti.TimeSeconds;
				// The external standard is external pulses times the configured Kh: 500 pulses at
				// 1.8 gives 900. The reference standard is measured pulses times Kt in the same
				// way.
				newTestMasterRow.ExternalStandard = td.ExternalPulsesCounted * Configuration.Kh1Input;
				newTestMasterRow.ReferenceStandard = mti.PulsesMeasured * td.Kt;
				
				testMasterTable.Rows.Add(newTestMasterRow);
				testMasterTableAdapter.AdoTableAdapter.Update(testMasterTable);
				
				WriteBasicTestData(mtrKey, pldKey, btd);
			}
			Program.Current.Site.UpdateLastTestDateTime(endTime);
			// Cache clear and sound happen only when no phantom load setup key is given.
			if (phantomLoadSetupKey.IsEmpty) {
				Program.Database.ClearCache();
				SystemSounds.PlayDataSaved();
			}
		}

		/// <summary>
		/// The low-level library writes the file first. Only when it reports success is a Waveform
		/// row added pointing at the path, so a failed save leaves no row and raises no error.
		/// </summary>
		public static void WriteWaveformData(DatabaseKey masterTestRecordKey, DatabaseKey meterTestMasterKey, DateTime dateTime) {
			string path = GenerateWaveformFileSpec(dateTime, Program.TestData.m_useDongle);
            bool success = LowLevel.DataDll.TORDENIA_SaveWaveformData(path);
			if (success) {
				using (TordeniaWaveformTableAdapter adapter = Program.Database.WaveformTableAdapter) {
					using (PowerMasterDataSet.WaveformDataTable waveformDataTable = new PowerMasterDataSet.WaveformDataTable()) {
						PowerMasterDataSet.WaveformRow row = waveformDataTable.NewWaveformRow();
						// The row key comes from the same dateTime that named the file.
						row.Waveform_Key = DatabaseKey.FromDateTime(dateTime).Value;
						row.MasterTestRecord_Key = masterTestRecordKey.Value;
						row.MeterTestMaster_Key = meterTestMasterKey.Value;
						row.DateTime = dateTime;
						row.FileName = path;
						waveformDataTable.Rows.Add(row);
						adapter.AdoTableAdapter.Update(waveformDataTable);
						if (meterTestMasterKey.IsEmpty) {
							Program.Database.ClearCache();
							SystemSounds.PlayDataSaved();
						}
					}
				}
			}
		}
		/// <summary>
		/// A non-empty waveformKey selects that row; otherwise the first row of the meter test is
		/// used. The row's key is returned only when the low-level library loads the file, and
		/// DatabaseKey.Empty otherwise.
		/// </summary>
		public static DatabaseKey ReadWaveformData(DatabaseKey waveformKey, DatabaseKey meterTestMasterKey) {
			using (TordeniaWaveformTableAdapter adapter = Program.Database.WaveformTableAdapter) {
				using (PowerMasterDataSet.WaveformDataTable waveformDataTable = new PowerMasterDataSet.WaveformDataTable()) {
					if (waveformKey != DatabaseKey.Empty) {
						adapter.FillByWaveformKey(waveformDataTable, waveformKey);
					} else {
						adapter.FillByMeterTestKey(waveformDataTable, meterTestMasterKey);
					}
					if (waveformDataTable.Rows.Count > 0) {
						PowerMasterDataSet.WaveformRow row = (PowerMasterDataSet.WaveformRow)waveformDataTable.Rows[0];
						string filename = row.FileName;
						if (LowLevel.DataDll.TORDENIA_LoadWaveformData(filename)) {
							return new DatabaseKey(row.Waveform_Key);
						}
					}
				}
			}
			return DatabaseKey.Empty;
		}

		/// <summary>
		/// Works like WriteWaveformData, with the data mode passed to the low-level save as an int.
		/// </summary>
		public static void WriteHarmonicData(DatabaseKey masterTestRecordKey, DatabaseKey meterTestMasterKey, GraphConst.DataMode dataMode, DateTime dateTime) {
			string path = GenerateHarmonicFileSpec(dateTime, Program.TestData.m_useDongle);
            bool success = LowLevel.DataDll.TORDENIA_SaveHarmonicData(path, (int)dataMode);
			if (success) {
				using (TordeniaHarmonicTableAdapter adapter = Program.Database.HarmonicTableAdapter) {
					using (PowerMasterDataSet.HarmonicDataTable harmonicDataTable = new PowerMasterDataSet.HarmonicDataTable()) {
						PowerMasterDataSet.HarmonicRow row = harmonicDataTable.NewHarmonicRow();
						row.Harmonic_Key = DatabaseKey.FromDateTime(dateTime).Value;
						row.MasterTestRecord_Key = masterTestRecordKey.Value;
						row.MeterTestMaster_Key = meterTestMasterKey.Value;
						row.DateTime = dateTime;
						row.FileName = path;
						harmonicDataTable.Rows.Add(row);
						adapter.AdoTableAdapter.Update(harmonicDataTable);
						if (meterTestMasterKey.IsEmpty) {
							Program.Database.ClearCache();
							SystemSounds.PlayDataSaved();
						}
					}
				}
			}
		}
		public static DatabaseKey ReadHarmonicData(DatabaseKey harmonicKey, DatabaseKey meterTestMasterKey, out GraphConst.DataMode dataMode) {
			// dataMode stays instantaneous unless a file loads. On success it takes the mode
			// reported by the low-level load.
			dataMode = GraphConst.DataMode.PMDM_INSTANTANEOUS;
			using (TordeniaHarmonicTableAdapter adapter = Program.Database.HarmonicTableAdapter) {
				using (PowerMasterDataSet.HarmonicDataTable harmonicDataTable = new PowerMasterDataSet.HarmonicDataTable()) {
					if (harmonicKey != DatabaseKey.Empty) {
						adapter.FillByHarmonicKey(harmonicDataTable, harmonicKey);
					} else {
						adapter.FillByMeterTestKey(harmonicDataTable, meterTestMasterKey);
					}
					if (harmonicDataTable.Rows.Count > 0) {
						PowerMasterDataSet.HarmonicRow row = (PowerMasterDataSet.HarmonicRow)harmonicDataTable.Rows[0];
						string filename = row.FileName;
						int dataModeAsInt;
						if (LowLevel.DataDll.TORDENIA_LoadHarmonicData(filename, out dataModeAsInt)) {
							dataMode = (GraphConst.DataMode)dataModeAsInt;
							return new DatabaseKey(row.Harmonic_Key);
						}
					}
				}
			}
			return DatabaseKey.Empty;
		}

		/// <summary>
		/// Imports a work queue DataSet table by table, in this order: site descriptions, meters,
		/// CTs, PTs, test setups. Each table is cast to its typed PowerMasterDataSet table, so the
		/// input must carry those types or the cast throws. Each table is written as soon as it is
		/// adjusted, so a failure part way leaves earlier tables stored; the exception goes to
		/// debug output and is rethrown.
		/// </summary>
		public static void LoadWorkQueueDataFromDataSet(System.Data.DataSet inputDataSet) {
			try {

				System.Data.DataTable inputTable = inputDataSet.Tables["SiteDescription"];
				PowerMasterDataSet.SiteDescriptionDataTable siteDescriptionTable = (PowerMasterDataSet.SiteDescriptionDataTable)inputTable;
				foreach (PowerMasterDataSet.SiteDescriptionRow row in siteDescriptionTable.Rows) {
					// Every imported site is stamped with the import time.
					row.LastModified = DateTime.Now;
					if (row.MeterForm.EndsWith("S")) {
						// store form 2S in the short format (2)
						row.MeterForm = row.MeterForm.Substring(0, row.MeterForm.Length - 1);
					}
					if (row.TestSetupKey.Value == 0) {
						// imported sites carry no test setup key, so use the default one
						row.TestSetupKey = new DatabaseKey(1);
					}
				}

				using (TordeniaSiteDescriptionTableAdapter adapter = Program.Database.SiteDescriptionTableAdapter) {
					adapter.AdoTableAdapter.Update(siteDescriptionTable);
					using (PowerMasterDataSet.SiteDescriptionDataTable updatedSiteDescriptionTable = new PowerMasterDataSet.SiteDescriptionDataTable()) {
						adapter.FillAll(updatedSiteDescriptionTable, false);
					}
				}
				inputTable = inputDataSet.Tables["Meter"];
				PowerMasterDataSet.MeterDataTable meterTable = (PowerMasterDataSet.MeterDataTable)inputTable;
				foreach (PowerMasterDataSet.MeterRow row in meterTable.Rows) {
					// Every imported meter gets a 15 minute demand period.
					row.DemandPeriod = 15;
					
					// A leading F is dropped, so F9S becomes 9S.
					if(row.MeterForm.StartsWith("F")) {
						row.MeterForm = row.MeterForm.Remove(0, 1);
					}
					// Types beginning with T become TR and types beginning with S become SC; other
					// types are kept.
					if (row.Type.StartsWith("T")) {
						row.Type = "TR";
					}
					if (row.Type.StartsWith("S")) {
						row.Type = "SC";
					}
				}
				using (TordeniaMeterTableAdapter adapter = Program.Database.MeterTableAdapter) {
					adapter.AdoTableAdapter.Update(meterTable);
				}
				inputTable = inputDataSet.Tables["CT"];
				PowerMasterDataSet.CTDataTable ctTable = (PowerMasterDataSet.CTDataTable)inputTable;
				using (TordeniaCtTableAdapter adapter = Program.Database.CtTableAdapter) {
					adapter.AdoTableAdapter.Update(ctTable);
				}
				inputTable = inputDataSet.Tables["PT"];
				PowerMasterDataSet.PTDataTable ptTable = (PowerMasterDataSet.PTDataTable)inputTable;
				using (TordeniaPtTableAdapter adapter = Program.Database.PtTableAdapter) {
					adapter.AdoTableAdapter.Update(ptTable);
				}
				inputTable = inputDataSet.Tables["TestSetup"];
				PowerMasterDataSet.TestSetupDataTable testSetupTable = (PowerMasterDataSet.TestSetupDataTable)inputTable;
				using (TordeniaTestSetupTableAdapter adapter = Program.Database.TestSetupTableAdapter) {
					adapter.AdoTableAdapter.Update(testSetupTable);
				}
			} catch (Exception e) {
                Debug.WriteLine(e.Message);
                throw;
            }
		}
		/// <summary>
		/// Clears the meter, CT, PT and test setup tables and leaves sites and tests in place.
		/// </summary>
		public static void DeleteComponentData() {
			SqlCeConnection conn = Program.Database.OpenConnection;
			TordeniaDatabase.PerformNonQuery(conn, "DELETE FROM Meter");
			TordeniaDatabase.PerformNonQuery(conn, "DELETE FROM CT");
			TordeniaDatabase.PerformNonQuery(conn, "DELETE FROM PT");
			TordeniaDatabase.PerformNonQuery(conn, "DELETE FROM TestSetup");
			Program.Database.Close();
		}
		// to/from DataSet and memory

		public void Clear(SiteTestSetupInfo testSetup, float kt) {
			// Resets every held result in place before a new test: CT and PT points, intervals,
			// meter trend and basic data.
			ClearCtTests();
			ClearPtTests();
			ClearDemandTest();
			// Without a test setup, the mode falls back to Wh with zero configured test seconds.
			if (testSetup == null) {
				EnergyTestMode = TestConst.EnergyTestMode.Wh;
				ConfiguredTestSeconds = 0;
			} else {
				EnergyTestMode = testSetup.EnergyTestMode;
				ConfiguredTestSeconds = testSetup.TestSeconds;
			}
			Kt = kt;
			// Also tells DataAcquisition that no test data is available.
			DataAcquisition.TestDataAvailable = false;
			MeterTrendData = null;
			BasicTestData = null;
		}
        /// <summary>
        /// The tables of the sites with their equipment and test setups, and of the test sessions
        /// and the tests stored under them.
        /// </summary>
        static readonly string[] SiteAndTestTables = {
            "SiteDescription", "Meter", "CT", "PT", "AMR", "Transducer", "TestSetup", "PhantomLoadSetup", "PhantomLoadTest",
            "MasterTestRecord", "ComponentTestRecord", "BasicTestData", "MeterTestMaster", "MeterTestIntervalDetail",
            "CTTestMaster", "CTTestDetail", "PTTestMaster", "PTTestDetail", "CTBurdenMeasureMaster", "PTBurdenMeasureMaster",
            "PhantomLoadDemandTestMaster", "RegisterTestMaster", "StandardTestMaster", "TransducerTestMaster",
            "DataTrendFile", "CalibrationVerificationFile", "Harmonic", "Waveform" };
        /// <summary>
        /// Writes the tables of SiteAndTestTables to the stream as the XML of a PowerMasterDataSet,
        /// the form the work queue download reads. The lists of choices (meter forms,
        /// manufacturers, classes) stay out: a MeterForm table beside the sites' MeterForm column
        /// stops the download from reading the XML. Returns false, with nothing written,
        /// when there is neither a site nor a test without one (a component test record).
        /// </summary>
        public static bool DumpSitesAndConfigurationToXML(Stream stream) {
            // Each listed table is filled by name into the typed dataset, whose schema must
            // contain a table of that name.
            PowerMasterDataSet ds = new PowerMasterDataSet();
            SqlCeConnection conn = Program.Database.OpenConnection;
            foreach (string table in SiteAndTestTables) {
                using (SqlCeDataAdapter adapter = new SqlCeDataAdapter("SELECT * FROM " + table, conn)) {
                    adapter.Fill(ds.Tables[table]);
                }
            }
            // The connection is closed before the emptiness check, so the early return also leaves
            // it closed.
            Program.Database.Close();
            if (ds.SiteDescription.Rows.Count == 0 && ds.ComponentTestRecord.Rows.Count == 0) { return false; }
            ds.WriteXml(stream);
            return true;
        }
    }
}
