#pragma warning disable 1591

namespace Product {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("PowerMasterDataSet")]
    public partial class PowerMasterDataSet : global::System.Data.DataSet {
        
        #region private data member
        private AMRDataTable tableAMR;
        
        private WaveformDataTable tableWaveform;
        
        private AMRManufacturerDataTable tableAMRManufacturer;
        
        private BasicTestDataDataTable tableBasicTestData;
        
        private CalibrationVerificationFileDataTable tableCalibrationVerificationFile;
        
        private ComponentTestRecordDataTable tableComponentTestRecord;
        
        private ComponentTypeCodesDataTable tableComponentTypeCodes;
        
        private CTDataTable tableCT;
        
        private CTBurdenClassDataTable tableCTBurdenClass;
        
        private CTBurdenMeasureMasterDataTable tableCTBurdenMeasureMaster;
        
        private CTManufacturerDataTable tableCTManufacturer;
        
        private CTPTAccuracyClassDataTable tableCTPTAccuracyClass;
        
        private CTTestDetailDataTable tableCTTestDetail;
        
        private CTTestMasterDataTable tableCTTestMaster;
        
        private DatabaseVersionDataTable tableDatabaseVersion;
        
        private DataTrendFileDataTable tableDataTrendFile;

        private HarmonicDataTable tableHarmonic;
        
        private IECMeterServiceDefinitionDataTable tableIECMeterServiceDefinition;
        
        private LoadTypeCodesDataTable tableLoadTypeCodes;
        
        private MasterTestRecordDataTable tableMasterTestRecord;
        
        private MeterDataTable tableMeter;
        
        private MeterAccuracyClassDataTable tableMeterAccuracyClass;
        
        private MeterCurrentClassDataTable tableMeterCurrentClass;
        
        private MeterFormDataTable tableMeterForm;
        
        private MeterManufacturerDataTable tableMeterManufacturer;
        
        private MeterServiceDefinitionDataTable tableMeterServiceDefinition;
        
        private MeterTestIntervalDetailDataTable tableMeterTestIntervalDetail;
        
        private MeterTestMasterDataTable tableMeterTestMaster;
        
        private PhantomLoadDemandTestMasterDataTable tablePhantomLoadDemandTestMaster;
        
        private PhantomLoadSetupDataTable tablePhantomLoadSetup;
        
        private PhantomLoadTestDataTable tablePhantomLoadTest;
        
        private ProbeDataTable tableProbe;
        
        private PTDataTable tablePT;
        
        private PTBurdenClassDataTable tablePTBurdenClass;
        
        private PTBurdenMeasureMasterDataTable tablePTBurdenMeasureMaster;
        
        private PTManufacturerDataTable tablePTManufacturer;

        private PTTestDetailDataTable tablePTTestDetail;
        
        private PTTestMasterDataTable tablePTTestMaster;
        
        private RegisterTestMasterDataTable tableRegisterTestMaster;
        
        private SiteDescriptionDataTable tableSiteDescription;
        
        private StandardDataTable tableStandard;
        
        private StandardTestMasterDataTable tableStandardTestMaster;
        
        private TestSetupDataTable tableTestSetup;
        
        private TransducerDataTable tableTransducer;

        private TransducerTestMasterDataTable tableTransducerTestMaster;
        
        private global::System.Data.SchemaSerializationMode _schemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
        #endregion
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public PowerMasterDataSet() {
            this.BeginInit();
            this.InitClass();
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler1;
            base.Relations.CollectionChanged += schemaChangedHandler1;
            this.EndInit();
        }

        #region properties
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public AMRDataTable AMR {
            get {
                return this.tableAMR;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public WaveformDataTable Waveform {
            get {
                return this.tableWaveform;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public AMRManufacturerDataTable AMRManufacturer {
            get {
                return this.tableAMRManufacturer;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public BasicTestDataDataTable BasicTestData {
            get {
                return this.tableBasicTestData;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public CalibrationVerificationFileDataTable CalibrationVerificationFile {
            get {
                return this.tableCalibrationVerificationFile;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public ComponentTestRecordDataTable ComponentTestRecord {
            get {
                return this.tableComponentTestRecord;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public ComponentTypeCodesDataTable ComponentTypeCodes {
            get {
                return this.tableComponentTypeCodes;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public CTDataTable CT {
            get {
                return this.tableCT;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public CTBurdenClassDataTable CTBurdenClass {
            get {
                return this.tableCTBurdenClass;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public CTBurdenMeasureMasterDataTable CTBurdenMeasureMaster {
            get {
                return this.tableCTBurdenMeasureMaster;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public CTManufacturerDataTable CTManufacturer {
            get {
                return this.tableCTManufacturer;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public CTPTAccuracyClassDataTable CTPTAccuracyClass {
            get {
                return this.tableCTPTAccuracyClass;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public CTTestDetailDataTable CTTestDetail {
            get {
                return this.tableCTTestDetail;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public CTTestMasterDataTable CTTestMaster {
            get {
                return this.tableCTTestMaster;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public DatabaseVersionDataTable DatabaseVersion {
            get {
                return this.tableDatabaseVersion;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public DataTrendFileDataTable DataTrendFile {
            get {
                return this.tableDataTrendFile;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public HarmonicDataTable Harmonic {
            get {
                return this.tableHarmonic;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public IECMeterServiceDefinitionDataTable IECMeterServiceDefinition {
            get {
                return this.tableIECMeterServiceDefinition;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public LoadTypeCodesDataTable LoadTypeCodes {
            get {
                return this.tableLoadTypeCodes;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public MasterTestRecordDataTable MasterTestRecord {
            get {
                return this.tableMasterTestRecord;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public MeterDataTable Meter {
            get {
                return this.tableMeter;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public MeterAccuracyClassDataTable MeterAccuracyClass {
            get {
                return this.tableMeterAccuracyClass;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public MeterCurrentClassDataTable MeterCurrentClass {
            get {
                return this.tableMeterCurrentClass;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public MeterFormDataTable MeterForm {
            get {
                return this.tableMeterForm;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public MeterManufacturerDataTable MeterManufacturer {
            get {
                return this.tableMeterManufacturer;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public MeterServiceDefinitionDataTable MeterServiceDefinition {
            get {
                return this.tableMeterServiceDefinition;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public MeterTestIntervalDetailDataTable MeterTestIntervalDetail {
            get {
                return this.tableMeterTestIntervalDetail;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public MeterTestMasterDataTable MeterTestMaster {
            get {
                return this.tableMeterTestMaster;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public PhantomLoadDemandTestMasterDataTable PhantomLoadDemandTestMaster {
            get {
                return this.tablePhantomLoadDemandTestMaster;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public PhantomLoadSetupDataTable PhantomLoadSetup {
            get {
                return this.tablePhantomLoadSetup;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public PhantomLoadTestDataTable PhantomLoadTest {
            get {
                return this.tablePhantomLoadTest;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public ProbeDataTable Probe {
            get {
                return this.tableProbe;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public PTDataTable PT {
            get {
                return this.tablePT;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public PTBurdenClassDataTable PTBurdenClass {
            get {
                return this.tablePTBurdenClass;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public PTBurdenMeasureMasterDataTable PTBurdenMeasureMaster {
            get {
                return this.tablePTBurdenMeasureMaster;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public PTManufacturerDataTable PTManufacturer {
            get {
                return this.tablePTManufacturer;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public PTTestDetailDataTable PTTestDetail {
            get {
                return this.tablePTTestDetail;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public PTTestMasterDataTable PTTestMaster {
            get {
                return this.tablePTTestMaster;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public RegisterTestMasterDataTable RegisterTestMaster {
            get {
                return this.tableRegisterTestMaster;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public SiteDescriptionDataTable SiteDescription {
            get {
                return this.tableSiteDescription;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public StandardDataTable Standard {
            get {
                return this.tableStandard;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public StandardTestMasterDataTable StandardTestMaster {
            get {
                return this.tableStandardTestMaster;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public TestSetupDataTable TestSetup {
            get {
                return this.tableTestSetup;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public TransducerDataTable Transducer {
            get {
                return this.tableTransducer;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public TransducerTestMasterDataTable TransducerTestMaster {
            get {
                return this.tableTransducerTestMaster;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override global::System.Data.SchemaSerializationMode SchemaSerializationMode {
            get {
                return this._schemaSerializationMode;
            }
            set {
                this._schemaSerializationMode = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public new global::System.Data.DataTableCollection Tables {
            get {
                return base.Tables;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public new global::System.Data.DataRelationCollection Relations {
            get {
                return base.Relations;
            }
        }
        #endregion
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitializeDerivedDataSet() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override global::System.Data.DataSet Clone() {
            PowerMasterDataSet cln = ((PowerMasterDataSet)(base.Clone()));
            cln.InitVars();
            cln.SchemaSerializationMode = this.SchemaSerializationMode;
            return cln;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override bool ShouldSerializeTables() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override bool ShouldSerializeRelations() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void ReadXmlSerializable(global::System.Xml.XmlReader reader) {
            if ((this.DetermineSchemaSerializationMode(reader) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                this.Reset();
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                ds.ReadXml(reader);
                if ((ds.Tables["AMR"] != null)) {
                    base.Tables.Add(new AMRDataTable(ds.Tables["AMR"]));
                }
                if ((ds.Tables["Waveform"] != null)) {
                    base.Tables.Add(new WaveformDataTable(ds.Tables["Waveform"]));
                }
                if ((ds.Tables["AMRManufacturer"] != null)) {
                    base.Tables.Add(new AMRManufacturerDataTable(ds.Tables["AMRManufacturer"]));
                }
                if ((ds.Tables["BasicTestData"] != null)) {
                    base.Tables.Add(new BasicTestDataDataTable(ds.Tables["BasicTestData"]));
                }
                if ((ds.Tables["CalibrationVerificationFile"] != null)) {
                    base.Tables.Add(new CalibrationVerificationFileDataTable(ds.Tables["CalibrationVerificationFile"]));
                }
                if ((ds.Tables["ComponentTestRecord"] != null)) {
                    base.Tables.Add(new ComponentTestRecordDataTable(ds.Tables["ComponentTestRecord"]));
                }
                if ((ds.Tables["ComponentTypeCodes"] != null)) {
                    base.Tables.Add(new ComponentTypeCodesDataTable(ds.Tables["ComponentTypeCodes"]));
                }
                if ((ds.Tables["CT"] != null)) {
                    base.Tables.Add(new CTDataTable(ds.Tables["CT"]));
                }
                if ((ds.Tables["CTBurdenClass"] != null)) {
                    base.Tables.Add(new CTBurdenClassDataTable(ds.Tables["CTBurdenClass"]));
                }
                if ((ds.Tables["CTBurdenMeasureMaster"] != null)) {
                    base.Tables.Add(new CTBurdenMeasureMasterDataTable(ds.Tables["CTBurdenMeasureMaster"]));
                }
                if ((ds.Tables["CTManufacturer"] != null)) {
                    base.Tables.Add(new CTManufacturerDataTable(ds.Tables["CTManufacturer"]));
                }
                if ((ds.Tables["CTPTAccuracyClass"] != null)) {
                    base.Tables.Add(new CTPTAccuracyClassDataTable(ds.Tables["CTPTAccuracyClass"]));
                }
                if ((ds.Tables["CTTestDetail"] != null)) {
                    base.Tables.Add(new CTTestDetailDataTable(ds.Tables["CTTestDetail"]));
                }
                if ((ds.Tables["CTTestMaster"] != null)) {
                    base.Tables.Add(new CTTestMasterDataTable(ds.Tables["CTTestMaster"]));
                }
                if ((ds.Tables["DatabaseVersion"] != null)) {
                    base.Tables.Add(new DatabaseVersionDataTable(ds.Tables["DatabaseVersion"]));
                }
                if ((ds.Tables["DataTrendFile"] != null)) {
                    base.Tables.Add(new DataTrendFileDataTable(ds.Tables["DataTrendFile"]));
                }
                if ((ds.Tables["Harmonic"] != null)) {
                    base.Tables.Add(new HarmonicDataTable(ds.Tables["Harmonic"]));
                }
                if ((ds.Tables["IECMeterServiceDefinition"] != null)) {
                    base.Tables.Add(new IECMeterServiceDefinitionDataTable(ds.Tables["IECMeterServiceDefinition"]));
                }
                if ((ds.Tables["LoadTypeCodes"] != null)) {
                    base.Tables.Add(new LoadTypeCodesDataTable(ds.Tables["LoadTypeCodes"]));
                }
                if ((ds.Tables["MasterTestRecord"] != null)) {
                    base.Tables.Add(new MasterTestRecordDataTable(ds.Tables["MasterTestRecord"]));
                }
                if ((ds.Tables["Meter"] != null)) {
                    base.Tables.Add(new MeterDataTable(ds.Tables["Meter"]));
                }
                if ((ds.Tables["MeterAccuracyClass"] != null)) {
                    base.Tables.Add(new MeterAccuracyClassDataTable(ds.Tables["MeterAccuracyClass"]));
                }
                if ((ds.Tables["MeterCurrentClass"] != null)) {
                    base.Tables.Add(new MeterCurrentClassDataTable(ds.Tables["MeterCurrentClass"]));
                }
                if ((ds.Tables["MeterForm"] != null)) {
                    base.Tables.Add(new MeterFormDataTable(ds.Tables["MeterForm"]));
                }
                if ((ds.Tables["MeterManufacturer"] != null)) {
                    base.Tables.Add(new MeterManufacturerDataTable(ds.Tables["MeterManufacturer"]));
                }
                if ((ds.Tables["MeterServiceDefinition"] != null)) {
                    base.Tables.Add(new MeterServiceDefinitionDataTable(ds.Tables["MeterServiceDefinition"]));
                }
                if ((ds.Tables["MeterTestIntervalDetail"] != null)) {
                    base.Tables.Add(new MeterTestIntervalDetailDataTable(ds.Tables["MeterTestIntervalDetail"]));
                }
                if ((ds.Tables["MeterTestMaster"] != null)) {
                    base.Tables.Add(new MeterTestMasterDataTable(ds.Tables["MeterTestMaster"]));
                }
                if ((ds.Tables["PhantomLoadDemandTestMaster"] != null)) {
                    base.Tables.Add(new PhantomLoadDemandTestMasterDataTable(ds.Tables["PhantomLoadDemandTestMaster"]));
                }
                if ((ds.Tables["PhantomLoadSetup"] != null)) {
                    base.Tables.Add(new PhantomLoadSetupDataTable(ds.Tables["PhantomLoadSetup"]));
                }
                if ((ds.Tables["PhantomLoadTest"] != null)) {
                    base.Tables.Add(new PhantomLoadTestDataTable(ds.Tables["PhantomLoadTest"]));
                }
                if ((ds.Tables["Probe"] != null)) {
                    base.Tables.Add(new ProbeDataTable(ds.Tables["Probe"]));
                }
                if ((ds.Tables["PT"] != null)) {
                    base.Tables.Add(new PTDataTable(ds.Tables["PT"]));
                }
                if ((ds.Tables["PTBurdenClass"] != null)) {
                    base.Tables.Add(new PTBurdenClassDataTable(ds.Tables["PTBurdenClass"]));
                }
                if ((ds.Tables["PTBurdenMeasureMaster"] != null)) {
                    base.Tables.Add(new PTBurdenMeasureMasterDataTable(ds.Tables["PTBurdenMeasureMaster"]));
                }
                if ((ds.Tables["PTManufacturer"] != null)) {
                    base.Tables.Add(new PTManufacturerDataTable(ds.Tables["PTManufacturer"]));
                }
                if ((ds.Tables["PTTestDetail"] != null)) {
                    base.Tables.Add(new PTTestDetailDataTable(ds.Tables["PTTestDetail"]));
                }
                if ((ds.Tables["PTTestMaster"] != null)) {
                    base.Tables.Add(new PTTestMasterDataTable(ds.Tables["PTTestMaster"]));
                }
                if ((ds.Tables["RegisterTestMaster"] != null)) {
                    base.Tables.Add(new RegisterTestMasterDataTable(ds.Tables["RegisterTestMaster"]));
                }
                if ((ds.Tables["SiteDescription"] != null)) {
                    base.Tables.Add(new SiteDescriptionDataTable(ds.Tables["SiteDescription"]));
                }
                if ((ds.Tables["Standard"] != null)) {
                    base.Tables.Add(new StandardDataTable(ds.Tables["Standard"]));
                }
                if ((ds.Tables["StandardTestMaster"] != null)) {
                    base.Tables.Add(new StandardTestMasterDataTable(ds.Tables["StandardTestMaster"]));
                }
                if ((ds.Tables["TestSetup"] != null)) {
                    base.Tables.Add(new TestSetupDataTable(ds.Tables["TestSetup"]));
                }
                if ((ds.Tables["Transducer"] != null)) {
                    base.Tables.Add(new TransducerDataTable(ds.Tables["Transducer"]));
                }
                if ((ds.Tables["TransducerTestMaster"] != null)) {
                    base.Tables.Add(new TransducerTestMasterDataTable(ds.Tables["TransducerTestMaster"]));
                }
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
                this.InitVars();
            }
            else {
                this.ReadXml(reader);
                this.InitVars();
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override global::System.Xml.Schema.XmlSchema GetSchemaSerializable() {
            global::System.IO.MemoryStream stream = new global::System.IO.MemoryStream();
            this.WriteXmlSchema(new global::System.Xml.XmlTextWriter(stream, null));
            stream.Position = 0;
            return global::System.Xml.Schema.XmlSchema.Read(new global::System.Xml.XmlTextReader(stream), null);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars() {
            this.InitVars(true);
        }
    }
}

#pragma warning restore 1591
