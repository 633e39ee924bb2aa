/*
 * Describes one test setup: its name, which test type it runs, which test portions are enabled,
 * transformer burden limits and the energy quantity measured. Load reads a TestSetup row by key
 * and falls back to a cleared object, which IsValid rejects, when the key is empty or no row
 * matches. TestSeconds is derived from DemandTestMinutes while DoCustomerLoadWithDemand is set,
 * and GetMeasuredQuantity picks one of three measured energies by EnergyTestMode. Clone copies
 * most settings into a new object.
 */
namespace Product {
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Data.SqlServerCe;

    public sealed class SiteTestSetupInfo {
        public enum TestingType {
            MTA15Z,
            MTA15,
            PHANTOM_LOAD
        }
        public const int CT_BURDEN_ONLY = 0;
        public const int CTRATIO_PLUS_BURDEN = 1;
        public const int CTRATIO_ONLY = 2;

        public DatabaseKey TestSetupKey;	// for internal use only
        public DatabaseKey PhantomLoadSetupKey;
        public String Name;				// test setup name
        public Int16 TestRevs;			// number of test revs to run (MTA-15Z only)
        public Int16 DemandTestMinutes;	// test demand interval (MTA-15Z only)
        public Int16 MultipleMeterReportTime; 
        public Int16 MultipleMeterTestTime;     
        /// <summary>
        /// Backing value for TestSeconds; the setter and Load store into it, but the getter ignores
        /// it while DoCustomerLoadWithDemand is true.
        /// </summary>
        private Int16 m_testSeconds;	// test time (MTA-15 only)
        public Int16 TestSeconds {
            get {
                // With demand the test lasts the demand interval, e.g. 15 minutes gives 900
                // seconds. The Int16 cast holds up to 546 minutes (32760 seconds); beyond that the
                // value wraps under default unchecked arithmetic.
                if (DoCustomerLoadWithDemand)
                    return (Int16) ((int)DemandTestMinutes * 60);

                return m_testSeconds;
            }
            set {
                m_testSeconds = value;
            }
        }
        public Boolean HasCTTest;		// has current transformer portion of test (MTA-15Z only)
        public Boolean HasPTTest;		// has potential transformer portion of test (MTA-15Z only)
        public Boolean HasPhantomLoadTest;	// has phantom load portion of test (MTA-15)
        public Boolean HasCustomerLoadTest;	// has customer load portion of test (MTA-15)
        public Boolean DoCustomerLoadWithDemand; // when a customer test setup is selected, do it with or without demand
        public float MaxCtBurden;		// maximum current transformer burden value (MTA-15Z only)
        public float MaxPtBurden;		// maximum potential transformer burden value (MTA-15Z only)
        /// <summary>
        /// Defaults to PHANTOM_LOAD; UsingMTA15Z and UsingMTA15 are views over this one field, so
        /// at most one of them is true.
        /// </summary>
        public TestingType testingType = TestingType.PHANTOM_LOAD;
        public bool UsingMTA15Z {
            get {
                return testingType == TestingType.MTA15Z;
            }
            // Setting false falls back to PHANTOM_LOAD even when the type was the other MTA kind,
            // so UsingMTA15 = true followed by UsingMTA15Z = false leaves PHANTOM_LOAD.
            set {
                if(value)
                    testingType = TestingType.MTA15Z;
                else
                    testingType = TestingType.PHANTOM_LOAD;
            }
        }
        public bool UsingMTA15 {
            get {
                return testingType == TestingType.MTA15;
            }
            set {
                if(value)
                    testingType = TestingType.MTA15;
                else
                    testingType = TestingType.PHANTOM_LOAD;
            }
        }
        public Boolean UsingWFG;			// based on factory coil selection, whether or not to use equipment with WFG
        public Boolean IsIntegratedSiteTest; // if this object corresponds to a "site test" under STARS?
        public Boolean HasCTBurdenMeasure, HasPTBurdenMeasure, HasRegisterTest;
        public TestConst.EnergyTestMode EnergyTestMode = TestConst.EnergyTestMode.Wh;
        public TestConst.TransformerTestMode CtTestMode = TestConst.TransformerTestMode.BurdenOnly;
        public int NumOfCtProbeWraps;
        public int NumOfBenchTopCtProbeWraps;
        public Boolean SyncDemandToRealTime;

        public Boolean IsValid {
            get {
                return !(String.IsNullOrEmpty(this.Name));
            }
        }
        public String EnergyTestModeString
        {
            get {
                return TestConst.GetString(this.EnergyTestMode);
            }
        }
        public int NumCtBurdens {
            get {
                // Turns the zero-based index that TestConst gives for MaxCtBurden into a count, so
                // index 2 means three CT burdens; NumPtBurdens does the same for MaxPtBurden.
                return TestConst.GetCtBurdenIndex(this.MaxCtBurden) + 1; 
                
            }
        }
        public int NumPtBurdens {
            get {
                return TestConst.GetPtBurdenIndex(this.MaxPtBurden) + 1; 
            }
        }

        public TestConst.TransformerTestMode GetTransformerTestMode(Boolean forCt) {
            return (forCt) ? CtTestMode : TestConst.TransformerTestMode.RatioOnly; // CtTestMode is only applicable to CT.  PT can only do ratio test as per requirement.
        }
        public String GetTransformerTestModeString(Boolean forCt) {
            return TestConst.GetString(this.GetTransformerTestMode(forCt));
        }


        /// <summary>
        /// Clear leaves Name empty, so a freshly built object is not valid until a name is set.
        /// </summary>
        public SiteTestSetupInfo() {
            this.Clear();
        }
        /// <summary>
        /// The copy leaves out UsingWFG, IsIntegratedSiteTest and HasRegisterTest.
        /// </summary>
        private SiteTestSetupInfo(SiteTestSetupInfo other) {
            this.TestSetupKey = other.TestSetupKey;
            this.testingType = other.testingType;
            this.NumOfCtProbeWraps = other.NumOfCtProbeWraps;
            this.NumOfBenchTopCtProbeWraps = other.NumOfBenchTopCtProbeWraps;
            this.SyncDemandToRealTime = other.SyncDemandToRealTime;
            this.Name = other.Name;
            this.PhantomLoadSetupKey = other.PhantomLoadSetupKey;
            this.TestRevs = other.TestRevs;
            this.DemandTestMinutes = other.DemandTestMinutes;
            // Copied through the property, so when the source has DoCustomerLoadWithDemand set,
            // the copy stores the derived seconds (demand minutes × 60) rather than the source's
            // own stored seconds.
            this.TestSeconds = other.TestSeconds;
            this.HasCTTest = other.HasCTTest;
            this.HasPTTest = other.HasPTTest;
            this.HasPTBurdenMeasure = other.HasPTBurdenMeasure;
            this.HasCTBurdenMeasure = other.HasCTBurdenMeasure;
            this.HasPhantomLoadTest = other.HasPhantomLoadTest;
            this.HasCustomerLoadTest = other.HasCustomerLoadTest;
            this.DoCustomerLoadWithDemand = other.DoCustomerLoadWithDemand;
            this.MaxCtBurden = other.MaxCtBurden;
            this.MaxPtBurden = other.MaxPtBurden;
            this.EnergyTestMode = other.EnergyTestMode;
            this.CtTestMode = other.CtTestMode;
            this.MultipleMeterTestTime = other.MultipleMeterTestTime;
            this.MultipleMeterReportTime = other.MultipleMeterReportTime;
        }
        /// <summary>
        /// Returns object, so callers must cast the result back to SiteTestSetupInfo.
        /// </summary>
        public object Clone() {
            return new SiteTestSetupInfo(this);
        }
        /// <summary>
        /// Resets only Name and EnergyTestMode; every other field keeps its value, so a cleared
        /// object is marked invalid through its empty Name rather than emptied.
        /// </summary>
        public void Clear() {
            this.Name = "";
            this.EnergyTestMode = TestConst.EnergyTestMode.Wh;
        }
        public static SiteTestSetupInfo Load(DatabaseKey dbk) {
            SiteTestSetupInfo si = new SiteTestSetupInfo();

            Boolean result = false;

            if (!dbk.IsEmpty) {
                // The key's Value is formatted straight into the query text.
                String whereCondition = String.Format("(TestSetup_Key = {0})", dbk.Value);
                String query = String.Format("SELECT * FROM TestSetup WHERE {0}", whereCondition);

                using (TordeniaTestSetupTableAdapter adapter = Program.Database.TestSetupTableAdapter)
                using (DbDataReaderManager mgr = adapter.GetDataReaderManager(query)) {
                    SqlCeDataReader reader = mgr.DataReader as SqlCeDataReader;
                    // TestSetupKey is set only when a row is found; otherwise it keeps its
                    // default.
                    if (reader.Read()) {
                        si.TestSetupKey = dbk;
                        si.Name = SiteInfo.DBstring(reader["Name"]);
                        si.PhantomLoadSetupKey = SiteInfo.DBkey(reader["PhantomLoadSetup_Key"]);
                        si.TestRevs = SiteInfo.DBint16(reader["TestRevs"]);
                        si.DemandTestMinutes = SiteInfo.DBint16(reader["DemandInterval"]);
                        // Goes through the setter into m_testSeconds; the getter may still report
                        // the demand-derived value once DoCustomerLoadWithDemand is read below.
                        si.TestSeconds = SiteInfo.DBint16(reader["TestTime"]);
                        si.HasCTTest = SiteInfo.DBbool(reader["HasCTTest"]);
                        si.HasPTTest = SiteInfo.DBbool(reader["HasPTTest"]);
                        si.HasPTBurdenMeasure = SiteInfo.DBbool(reader["HasPTBurdenMeasure"]);
                        si.HasCTBurdenMeasure = SiteInfo.DBbool(reader["HasCTBurdenMeasure"]);
                        si.HasCustomerLoadTest = SiteInfo.DBbool(reader["HasCustomerLoadTest"]);
                        si.HasPhantomLoadTest = SiteInfo.DBbool(reader["HasPhantomLoadTest"]);

                        si.DoCustomerLoadWithDemand = SiteInfo.DBbool(reader["DoCustomerLoadwithDemand"]);
                        si.MaxCtBurden = SiteInfo.DBfloat(reader["MaxCTBurden"]);
                        si.MaxPtBurden = SiteInfo.DBfloat(reader["MaxPTBurden"]);
                        si.EnergyTestMode = TestConst.Interpret(SiteInfo.DBint16(reader["EnergyTestMode"]), TestConst.EnergyTestMode.Wh); // must provide default!
                        si.CtTestMode = TestConst.Interpret(SiteInfo.DBint16(reader["CTTestMode"]), TestConst.TransformerTestMode.BurdenOnly); // must provide default!
                        si.SyncDemandToRealTime = SiteInfo.DBbool(reader["SyncDemandToRealTime"]);

                        result = true;
                        // The multiple-meter times are not read from the row and always start at
                        // zero after a successful Load.
                        si.MultipleMeterReportTime = 0;
                        si.MultipleMeterTestTime = 0;
                    }
                }
            }

            // On an empty key or no matching row, Clear empties Name, so the returned object fails
            // IsValid; callers get an object, never null, and check IsValid instead.
            if (!result) {
                si.Clear();
            }

            return si;
        }

        public double GetMeasuredQuantity(double measuredWh, double measuredVah, double measuredVarh) {
            // Wh and any mode value not listed fall to the default branch and return the Wh
            // measurement.
            switch (this.EnergyTestMode) {
                case TestConst.EnergyTestMode.VARh: return measuredVarh;
                case TestConst.EnergyTestMode.VAh: return measuredVah;
                case TestConst.EnergyTestMode.Wh:
                default:
                    return measuredWh;
            }
        }
    }
}
