namespace Product {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class PowerMasterDataSet : global::System.Data.DataSet {

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class DataTrendFileRow : global::System.Data.DataRow {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string FileName {
                get {
                    return ((string)(this[this.tableDataTrendFile.FileNameColumn]));
                }
                set {
                    this[this.tableDataTrendFile.FileNameColumn] = value;
                }
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class HarmonicRow : global::System.Data.DataRow {

            private HarmonicDataTable tableHarmonic;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal HarmonicRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableHarmonic = ((global::Product.PowerMasterDataSet.HarmonicDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long Harmonic_Key {
                get {
                    return ((long)(this[this.tableHarmonic.Harmonic_KeyColumn]));
                }
                set {
                    this[this.tableHarmonic.Harmonic_KeyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long MasterTestRecord_Key {
                get {
                    return ((long)(this[this.tableHarmonic.MasterTestRecord_KeyColumn]));
                }
                set {
                    this[this.tableHarmonic.MasterTestRecord_KeyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long MeterTestMaster_Key {
                get {
                    return ((long)(this[this.tableHarmonic.MeterTestMaster_KeyColumn]));
                }
                set {
                    this[this.tableHarmonic.MeterTestMaster_KeyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateTime {
                get {
                    return ((global::System.DateTime)(this[this.tableHarmonic.DateTimeColumn]));
                }
                set {
                    this[this.tableHarmonic.DateTimeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string FileName {
                get {
                    return ((string)(this[this.tableHarmonic.FileNameColumn]));
                }
                set {
                    this[this.tableHarmonic.FileNameColumn] = value;
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class IECMeterServiceDefinitionRow : global::System.Data.DataRow {
            
            private IECMeterServiceDefinitionDataTable tableIECMeterServiceDefinition;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal IECMeterServiceDefinitionRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableIECMeterServiceDefinition = ((IECMeterServiceDefinitionDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long IECMeterServiceDefinition_Key {
                get {
                    return ((long)(this[this.tableIECMeterServiceDefinition.IECMeterServiceDefinition_KeyColumn]));
                }
                set {
                    this[this.tableIECMeterServiceDefinition.IECMeterServiceDefinition_KeyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Service {
                get {
                    return ((string)(this[this.tableIECMeterServiceDefinition.ServiceColumn]));
                }
                set {
                    this[this.tableIECMeterServiceDefinition.ServiceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string FileName {
                get {
                    return ((string)(this[this.tableIECMeterServiceDefinition.FileNameColumn]));
                }
                set {
                    this[this.tableIECMeterServiceDefinition.FileNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MeterForm {
                get {
                    try {
                        return ((string)(this[this.tableIECMeterServiceDefinition.MeterFormColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MeterForm\' in table \'IECMeterServiceDefinition\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIECMeterServiceDefinition.MeterFormColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMeterFormNull() {
                return this.IsNull(this.tableIECMeterServiceDefinition.MeterFormColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMeterFormNull() {
                this[this.tableIECMeterServiceDefinition.MeterFormColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class LoadTypeCodesRow : global::System.Data.DataRow {
            
            private LoadTypeCodesDataTable tableLoadTypeCodes;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal LoadTypeCodesRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableLoadTypeCodes = ((LoadTypeCodesDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Code {
                get {
                    return ((string)(this[this.tableLoadTypeCodes.CodeColumn]));
                }
                set {
                    this[this.tableLoadTypeCodes.CodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Description {
                get {
                    return ((string)(this[this.tableLoadTypeCodes.DescriptionColumn]));
                }
                set {
                    this[this.tableLoadTypeCodes.DescriptionColumn] = value;
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class MasterTestRecordRow : global::System.Data.DataRow {
            
            private MasterTestRecordDataTable tableMasterTestRecord;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal MasterTestRecordRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableMasterTestRecord = ((MasterTestRecordDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long MasterTestRecord_Key {
                get {
                    return ((long)(this[this.tableMasterTestRecord.MasterTestRecord_KeyColumn]));
                }
                set {
                    this[this.tableMasterTestRecord.MasterTestRecord_KeyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SiteID {
                get {
                    return ((string)(this[this.tableMasterTestRecord.SiteIDColumn]));
                }
                set {
                    this[this.tableMasterTestRecord.SiteIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TechName1 {
                get {
                    return ((string)(this[this.tableMasterTestRecord.TechName1Column]));
                }
                set {
                    this[this.tableMasterTestRecord.TechName1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TechName2 {
                get {
                    return ((string)(this[this.tableMasterTestRecord.TechName2Column]));
                }
                set {
                    this[this.tableMasterTestRecord.TechName2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Comment {
                get {
                    try {
                        return ((string)(this[this.tableMasterTestRecord.CommentColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Comment\' in table \'MasterTestRecord\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMasterTestRecord.CommentColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DataFile {
                get {
                    try {
                        return ((string)(this[this.tableMasterTestRecord.DataFileColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DataFile\' in table \'MasterTestRecord\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMasterTestRecord.DataFileColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AnalyzerSN {
                get {
                    return ((string)(this[this.tableMasterTestRecord.AnalyzerSNColumn]));
                }
                set {
                    this[this.tableMasterTestRecord.AnalyzerSNColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime CalibrationDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableMasterTestRecord.CalibrationDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CalibrationDate\' in table \'MasterTestRecord\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMasterTestRecord.CalibrationDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime Created {
                get {
                    return ((global::System.DateTime)(this[this.tableMasterTestRecord.CreatedColumn]));
                }
                set {
                    this[this.tableMasterTestRecord.CreatedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime LastModified {
                get {
                    return ((global::System.DateTime)(this[this.tableMasterTestRecord.LastModifiedColumn]));
                }
                set {
                    this[this.tableMasterTestRecord.LastModifiedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int TimeZoneBiasMinutes {
                get {
                    return ((int)(this[this.tableMasterTestRecord.TimeZoneBiasMinutesColumn]));
                }
                set {
                    this[this.tableMasterTestRecord.TimeZoneBiasMinutesColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long SiteDescription_Key {
                get {
                    return ((long)(this[this.tableMasterTestRecord.SiteDescription_KeyColumn]));
                }
                set {
                    this[this.tableMasterTestRecord.SiteDescription_KeyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UTS11 {
                get {
                    try {
                        return ((string)(this[this.tableMasterTestRecord.UTS11Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'UTS11\' in table \'MasterTestRecord\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMasterTestRecord.UTS11Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UTS12 {
                get {
                    try {
                        return ((string)(this[this.tableMasterTestRecord.UTS12Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'UTS12\' in table \'MasterTestRecord\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMasterTestRecord.UTS12Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UTS13 {
                get {
                    try {
                        return ((string)(this[this.tableMasterTestRecord.UTS13Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'UTS13\' in table \'MasterTestRecord\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMasterTestRecord.UTS13Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UTS21 {
                get {
                    try {
                        return ((string)(this[this.tableMasterTestRecord.UTS21Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'UTS21\' in table \'MasterTestRecord\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMasterTestRecord.UTS21Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UTS22 {
                get {
                    try {
                        return ((string)(this[this.tableMasterTestRecord.UTS22Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'UTS22\' in table \'MasterTestRecord\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMasterTestRecord.UTS22Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UTS23 {
                get {
                    try {
                        return ((string)(this[this.tableMasterTestRecord.UTS23Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'UTS23\' in table \'MasterTestRecord\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMasterTestRecord.UTS23Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UTS31 {
                get {
                    try {
                        return ((string)(this[this.tableMasterTestRecord.UTS31Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'UTS31\' in table \'MasterTestRecord\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMasterTestRecord.UTS31Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UTS32 {
                get {
                    try {
                        return ((string)(this[this.tableMasterTestRecord.UTS32Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'UTS32\' in table \'MasterTestRecord\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMasterTestRecord.UTS32Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UTS33 {
                get {
                    try {
                        return ((string)(this[this.tableMasterTestRecord.UTS33Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'UTS33\' in table \'MasterTestRecord\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMasterTestRecord.UTS33Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UTS41 {
                get {
                    try {
                        return ((string)(this[this.tableMasterTestRecord.UTS41Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'UTS41\' in table \'MasterTestRecord\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMasterTestRecord.UTS41Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UTS42 {
                get {
                    try {
                        return ((string)(this[this.tableMasterTestRecord.UTS42Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'UTS42\' in table \'MasterTestRecord\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMasterTestRecord.UTS42Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UTS43 {
                get {
                    try {
                        return ((string)(this[this.tableMasterTestRecord.UTS43Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'UTS43\' in table \'MasterTestRecord\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMasterTestRecord.UTS43Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UTS51 {
                get {
                    try {
                        return ((string)(this[this.tableMasterTestRecord.UTS51Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'UTS51\' in table \'MasterTestRecord\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMasterTestRecord.UTS51Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UTS52 {
                get {
                    try {
                        return ((string)(this[this.tableMasterTestRecord.UTS52Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'UTS52\' in table \'MasterTestRecord\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMasterTestRecord.UTS52Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UTS53 {
                get {
                    try {
                        return ((string)(this[this.tableMasterTestRecord.UTS53Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'UTS53\' in table \'MasterTestRecord\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMasterTestRecord.UTS53Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UTS61 {
                get {
                    return ((string)(this[this.tableMasterTestRecord.UTS61Column]));
                }
                set {
                    this[this.tableMasterTestRecord.UTS61Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UTS62 {
                get {
                    return ((string)(this[this.tableMasterTestRecord.UTS62Column]));
                }
                set {
                    this[this.tableMasterTestRecord.UTS62Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UTS63 {
                get {
                    return ((string)(this[this.tableMasterTestRecord.UTS63Column]));
                }
                set {
                    this[this.tableMasterTestRecord.UTS63Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UTS71 {
                get {
                    return ((string)(this[this.tableMasterTestRecord.UTS71Column]));
                }
                set {
                    this[this.tableMasterTestRecord.UTS71Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UTS72 {
                get {
                    return ((string)(this[this.tableMasterTestRecord.UTS72Column]));
                }
                set {
                    this[this.tableMasterTestRecord.UTS72Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UTS73 {
                get {
                    return ((string)(this[this.tableMasterTestRecord.UTS73Column]));
                }
                set {
                    this[this.tableMasterTestRecord.UTS73Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UTS81 {
                get {
                    return ((string)(this[this.tableMasterTestRecord.UTS81Column]));
                }
                set {
                    this[this.tableMasterTestRecord.UTS81Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UTS82 {
                get {
                    return ((string)(this[this.tableMasterTestRecord.UTS82Column]));
                }
                set {
                    this[this.tableMasterTestRecord.UTS82Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UTS83 {
                get {
                    return ((string)(this[this.tableMasterTestRecord.UTS83Column]));
                }
                set {
                    this[this.tableMasterTestRecord.UTS83Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UTS91 {
                get {
                    return ((string)(this[this.tableMasterTestRecord.UTS91Column]));
                }
                set {
                    this[this.tableMasterTestRecord.UTS91Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UTS92 {
                get {
                    return ((string)(this[this.tableMasterTestRecord.UTS92Column]));
                }
                set {
                    this[this.tableMasterTestRecord.UTS92Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UTS93 {
                get {
                    return ((string)(this[this.tableMasterTestRecord.UTS93Column]));
                }
                set {
                    this[this.tableMasterTestRecord.UTS93Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UTS101 {
                get {
                    return ((string)(this[this.tableMasterTestRecord.UTS101Column]));
                }
                set {
                    this[this.tableMasterTestRecord.UTS101Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UTS102 {
                get {
                    return ((string)(this[this.tableMasterTestRecord.UTS102Column]));
                }
                set {
                    this[this.tableMasterTestRecord.UTS102Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UTS103 {
                get {
                    return ((string)(this[this.tableMasterTestRecord.UTS103Column]));
                }
                set {
                    this[this.tableMasterTestRecord.UTS103Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UTS111 {
                get {
                    return ((string)(this[this.tableMasterTestRecord.UTS111Column]));
                }
                set {
                    this[this.tableMasterTestRecord.UTS111Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UTS112 {
                get {
                    return ((string)(this[this.tableMasterTestRecord.UTS112Column]));
                }
                set {
                    this[this.tableMasterTestRecord.UTS112Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UTS113 {
                get {
                    return ((string)(this[this.tableMasterTestRecord.UTS113Column]));
                }
                set {
                    this[this.tableMasterTestRecord.UTS113Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UTS121 {
                get {
                    return ((string)(this[this.tableMasterTestRecord.UTS121Column]));
                }
                set {
                    this[this.tableMasterTestRecord.UTS121Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UTS122 {
                get {
                    return ((string)(this[this.tableMasterTestRecord.UTS122Column]));
                }
                set {
                    this[this.tableMasterTestRecord.UTS122Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UTS123 {
                get {
                    return ((string)(this[this.tableMasterTestRecord.UTS123Column]));
                }
                set {
                    this[this.tableMasterTestRecord.UTS123Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UTS131 {
                get {
                    return ((string)(this[this.tableMasterTestRecord.UTS131Column]));
                }
                set {
                    this[this.tableMasterTestRecord.UTS131Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UTS132 {
                get {
                    return ((string)(this[this.tableMasterTestRecord.UTS132Column]));
                }
                set {
                    this[this.tableMasterTestRecord.UTS132Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UTS133 {
                get {
                    return ((string)(this[this.tableMasterTestRecord.UTS133Column]));
                }
                set {
                    this[this.tableMasterTestRecord.UTS133Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UTS141 {
                get {
                    return ((string)(this[this.tableMasterTestRecord.UTS141Column]));
                }
                set {
                    this[this.tableMasterTestRecord.UTS141Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UTS142 {
                get {
                    return ((string)(this[this.tableMasterTestRecord.UTS142Column]));
                }
                set {
                    this[this.tableMasterTestRecord.UTS142Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UTS143 {
                get {
                    return ((string)(this[this.tableMasterTestRecord.UTS143Column]));
                }
                set {
                    this[this.tableMasterTestRecord.UTS143Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UTS151 {
                get {
                    return ((string)(this[this.tableMasterTestRecord.UTS151Column]));
                }
                set {
                    this[this.tableMasterTestRecord.UTS151Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UTS152 {
                get {
                    return ((string)(this[this.tableMasterTestRecord.UTS152Column]));
                }
                set {
                    this[this.tableMasterTestRecord.UTS152Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UTS153 {
                get {
                    return ((string)(this[this.tableMasterTestRecord.UTS153Column]));
                }
                set {
                    this[this.tableMasterTestRecord.UTS153Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UTS161 {
                get {
                    return ((string)(this[this.tableMasterTestRecord.UTS161Column]));
                }
                set {
                    this[this.tableMasterTestRecord.UTS161Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UTS162 {
                get {
                    return ((string)(this[this.tableMasterTestRecord.UTS162Column]));
                }
                set {
                    this[this.tableMasterTestRecord.UTS162Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UTS163 {
                get {
                    return ((string)(this[this.tableMasterTestRecord.UTS163Column]));
                }
                set {
                    this[this.tableMasterTestRecord.UTS163Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UTS171 {
                get {
                    return ((string)(this[this.tableMasterTestRecord.UTS171Column]));
                }
                set {
                    this[this.tableMasterTestRecord.UTS171Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UTS172 {
                get {
                    return ((string)(this[this.tableMasterTestRecord.UTS172Column]));
                }
                set {
                    this[this.tableMasterTestRecord.UTS172Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UTS173 {
                get {
                    return ((string)(this[this.tableMasterTestRecord.UTS173Column]));
                }
                set {
                    this[this.tableMasterTestRecord.UTS173Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UTS181 {
                get {
                    return ((string)(this[this.tableMasterTestRecord.UTS181Column]));
                }
                set {
                    this[this.tableMasterTestRecord.UTS181Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UTS182 {
                get {
                    return ((string)(this[this.tableMasterTestRecord.UTS182Column]));
                }
                set {
                    this[this.tableMasterTestRecord.UTS182Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UTS183 {
                get {
                    return ((string)(this[this.tableMasterTestRecord.UTS183Column]));
                }
                set {
                    this[this.tableMasterTestRecord.UTS183Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UTS191 {
                get {
                    return ((string)(this[this.tableMasterTestRecord.UTS191Column]));
                }
                set {
                    this[this.tableMasterTestRecord.UTS191Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UTS192 {
                get {
                    return ((string)(this[this.tableMasterTestRecord.UTS192Column]));
                }
                set {
                    this[this.tableMasterTestRecord.UTS192Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UTS193 {
                get {
                    return ((string)(this[this.tableMasterTestRecord.UTS193Column]));
                }
                set {
                    this[this.tableMasterTestRecord.UTS193Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UTS201 {
                get {
                    return ((string)(this[this.tableMasterTestRecord.UTS201Column]));
                }
                set {
                    this[this.tableMasterTestRecord.UTS201Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UTS202 {
                get {
                    return ((string)(this[this.tableMasterTestRecord.UTS202Column]));
                }
                set {
                    this[this.tableMasterTestRecord.UTS202Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UTS203 {
                get {
                    return ((string)(this[this.tableMasterTestRecord.UTS203Column]));
                }
                set {
                    this[this.tableMasterTestRecord.UTS203Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCommentNull() {
                return this.IsNull(this.tableMasterTestRecord.CommentColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCommentNull() {
                this[this.tableMasterTestRecord.CommentColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDataFileNull() {
                return this.IsNull(this.tableMasterTestRecord.DataFileColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDataFileNull() {
                this[this.tableMasterTestRecord.DataFileColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCalibrationDateNull() {
                return this.IsNull(this.tableMasterTestRecord.CalibrationDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCalibrationDateNull() {
                this[this.tableMasterTestRecord.CalibrationDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUTS11Null() {
                return this.IsNull(this.tableMasterTestRecord.UTS11Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUTS11Null() {
                this[this.tableMasterTestRecord.UTS11Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUTS12Null() {
                return this.IsNull(this.tableMasterTestRecord.UTS12Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUTS12Null() {
                this[this.tableMasterTestRecord.UTS12Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUTS13Null() {
                return this.IsNull(this.tableMasterTestRecord.UTS13Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUTS13Null() {
                this[this.tableMasterTestRecord.UTS13Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUTS21Null() {
                return this.IsNull(this.tableMasterTestRecord.UTS21Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUTS21Null() {
                this[this.tableMasterTestRecord.UTS21Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUTS22Null() {
                return this.IsNull(this.tableMasterTestRecord.UTS22Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUTS22Null() {
                this[this.tableMasterTestRecord.UTS22Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUTS23Null() {
                return this.IsNull(this.tableMasterTestRecord.UTS23Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUTS23Null() {
                this[this.tableMasterTestRecord.UTS23Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUTS31Null() {
                return this.IsNull(this.tableMasterTestRecord.UTS31Column);
            }
        }
    }
}
