namespace Product {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class PowerMasterDataSet : global::System.Data.DataSet {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class AMRRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CatalogNumber {
                get {
                    return ((string)(this[this.tableAMR.CatalogNumberColumn]));
                }
                set {
                    this[this.tableAMR.CatalogNumberColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Enabled {
                get {
                    try {
                        return ((bool)(this[this.tableAMR.EnabledColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Enabled\' in table \'AMR\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAMR.EnabledColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime LastModified {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableAMR.LastModifiedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LastModified\' in table \'AMR\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAMR.LastModifiedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsManufacturerNull() {
                return this.IsNull(this.tableAMR.ManufacturerColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetManufacturerNull() {
                this[this.tableAMR.ManufacturerColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsModelNull() {
                return this.IsNull(this.tableAMR.ModelColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetModelNull() {
                this[this.tableAMR.ModelColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEnabledNull() {
                return this.IsNull(this.tableAMR.EnabledColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEnabledNull() {
                this[this.tableAMR.EnabledColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLastModifiedNull() {
                return this.IsNull(this.tableAMR.LastModifiedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLastModifiedNull() {
                this[this.tableAMR.LastModifiedColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class WaveformRow : global::System.Data.DataRow {
            
            private WaveformDataTable tableWaveform;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal WaveformRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableWaveform = ((WaveformDataTable)(this.Table));
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long Waveform_Key {
                get {
                    return ((long)(this[this.tableWaveform.Waveform_KeyColumn]));
                }
                set {
                    this[this.tableWaveform.Waveform_KeyColumn] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long MasterTestRecord_Key {
                get {
                    return ((long)(this[this.tableWaveform.MasterTestRecord_KeyColumn]));
                }
                set {
                    this[this.tableWaveform.MasterTestRecord_KeyColumn] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long MeterTestMaster_Key {
                get {
                    return ((long)(this[this.tableWaveform.MeterTestMaster_KeyColumn]));
                }
                set {
                    this[this.tableWaveform.MeterTestMaster_KeyColumn] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateTime {
                get {
                    return ((global::System.DateTime)(this[this.tableWaveform.DateTimeColumn]));
                }
                set {
                    this[this.tableWaveform.DateTimeColumn] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string FileName {
                get {
                    return ((string)(this[this.tableWaveform.FileNameColumn]));
                }
                set {
                    this[this.tableWaveform.FileNameColumn] = value;
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class AMRManufacturerRow : global::System.Data.DataRow {
            
            private AMRManufacturerDataTable tableAMRManufacturer;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal AMRManufacturerRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableAMRManufacturer = ((AMRManufacturerDataTable)(this.Table));
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Manufacturer {
                get {
                    return ((string)(this[this.tableAMRManufacturer.ManufacturerColumn]));
                }
                set {
                    this[this.tableAMRManufacturer.ManufacturerColumn] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Address1 {
                get {
                    try {
                        return ((string)(this[this.tableAMRManufacturer.Address1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Address1\' in table \'AMRManufacturer\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAMRManufacturer.Address1Column] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Address2 {
                get {
                    try {
                        return ((string)(this[this.tableAMRManufacturer.Address2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Address2\' in table \'AMRManufacturer\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAMRManufacturer.Address2Column] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string City {
                get {
                    try {
                        return ((string)(this[this.tableAMRManufacturer.CityColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'City\' in table \'AMRManufacturer\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAMRManufacturer.CityColumn] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string State {
                get {
                    try {
                        return ((string)(this[this.tableAMRManufacturer.StateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'State\' in table \'AMRManufacturer\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAMRManufacturer.StateColumn] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Zip {
                get {
                    try {
                        return ((string)(this[this.tableAMRManufacturer.ZipColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Zip\' in table \'AMRManufacturer\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAMRManufacturer.ZipColumn] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Contact {
                get {
                    try {
                        return ((string)(this[this.tableAMRManufacturer.ContactColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Contact\' in table \'AMRManufacturer\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAMRManufacturer.ContactColumn] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ContactPhone {
                get {
                    try {
                        return ((string)(this[this.tableAMRManufacturer.ContactPhoneColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ContactPhone\' in table \'AMRManufacturer\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAMRManufacturer.ContactPhoneColumn] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Country {
                get {
                    try {
                        return ((string)(this[this.tableAMRManufacturer.CountryColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Country\' in table \'AMRManufacturer\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAMRManufacturer.CountryColumn] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime LastModified {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableAMRManufacturer.LastModifiedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LastModified\' in table \'AMRManufacturer\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAMRManufacturer.LastModifiedColumn] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WebSite {
                get {
                    try {
                        return ((string)(this[this.tableAMRManufacturer.WebSiteColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WebSite\' in table \'AMRManufacturer\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAMRManufacturer.WebSiteColumn] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAddress1Null() {
                return this.IsNull(this.tableAMRManufacturer.Address1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAddress1Null() {
                this[this.tableAMRManufacturer.Address1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAddress2Null() {
                return this.IsNull(this.tableAMRManufacturer.Address2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAddress2Null() {
                this[this.tableAMRManufacturer.Address2Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCityNull() {
                return this.IsNull(this.tableAMRManufacturer.CityColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCityNull() {
                this[this.tableAMRManufacturer.CityColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStateNull() {
                return this.IsNull(this.tableAMRManufacturer.StateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStateNull() {
                this[this.tableAMRManufacturer.StateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsZipNull() {
                return this.IsNull(this.tableAMRManufacturer.ZipColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetZipNull() {
                this[this.tableAMRManufacturer.ZipColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsContactNull() {
                return this.IsNull(this.tableAMRManufacturer.ContactColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetContactNull() {
                this[this.tableAMRManufacturer.ContactColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsContactPhoneNull() {
                return this.IsNull(this.tableAMRManufacturer.ContactPhoneColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetContactPhoneNull() {
                this[this.tableAMRManufacturer.ContactPhoneColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCountryNull() {
                return this.IsNull(this.tableAMRManufacturer.CountryColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCountryNull() {
                this[this.tableAMRManufacturer.CountryColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLastModifiedNull() {
                return this.IsNull(this.tableAMRManufacturer.LastModifiedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLastModifiedNull() {
                this[this.tableAMRManufacturer.LastModifiedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWebSiteNull() {
                return this.IsNull(this.tableAMRManufacturer.WebSiteColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWebSiteNull() {
                this[this.tableAMRManufacturer.WebSiteColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class BasicTestDataRow : global::System.Data.DataRow {
            
            private BasicTestDataDataTable tableBasicTestData;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal BasicTestDataRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableBasicTestData = ((BasicTestDataDataTable)(this.Table));
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long BasicTestData_Key {
                get {
                    return ((long)(this[this.tableBasicTestData.BasicTestData_KeyColumn]));
                }
                set {
                    this[this.tableBasicTestData.BasicTestData_KeyColumn] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long MasterTestRecord_Key {
                get {
                    return ((long)(this[this.tableBasicTestData.MasterTestRecord_KeyColumn]));
                }
                set {
                    this[this.tableBasicTestData.MasterTestRecord_KeyColumn] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long MeterTestMaster_Key {
                get {
                    return ((long)(this[this.tableBasicTestData.MeterTestMaster_KeyColumn]));
                }
                set {
                    this[this.tableBasicTestData.MeterTestMaster_KeyColumn] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime RecordDateTime {
                get {
                    return ((global::System.DateTime)(this[this.tableBasicTestData.RecordDateTimeColumn]));
                }
                set {
                    this[this.tableBasicTestData.RecordDateTimeColumn] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Frequency {
                get {
                    return ((float)(this[this.tableBasicTestData.FrequencyColumn]));
                }
                set {
                    this[this.tableBasicTestData.FrequencyColumn] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string VDesignator_A {
                get {
                    try {
                        return ((string)(this[this.tableBasicTestData.VDesignator_AColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'VDesignator_A\' in table \'BasicTestData\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBasicTestData.VDesignator_AColumn] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string VDesignator_B {
                get {
                    try {
                        return ((string)(this[this.tableBasicTestData.VDesignator_BColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'VDesignator_B\' in table \'BasicTestData\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBasicTestData.VDesignator_BColumn] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string VDesignator_C {
                get {
                    try {
                        return ((string)(this[this.tableBasicTestData.VDesignator_CColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'VDesignator_C\' in table \'BasicTestData\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBasicTestData.VDesignator_CColumn] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string IDesignator_A {
                get {
                    try {
                        return ((string)(this[this.tableBasicTestData.IDesignator_AColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IDesignator_A\' in table \'BasicTestData\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBasicTestData.IDesignator_AColumn] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string IDesignator_B {
                get {
                    try {
                        return ((string)(this[this.tableBasicTestData.IDesignator_BColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IDesignator_B\' in table \'BasicTestData\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBasicTestData.IDesignator_BColumn] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string IDesignator_C {
                get {
                    try {
                        return ((string)(this[this.tableBasicTestData.IDesignator_CColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IDesignator_C\' in table \'BasicTestData\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBasicTestData.IDesignator_CColumn] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float VRMS_A {
                get {
                    try {
                        return ((float)(this[this.tableBasicTestData.VRMS_AColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'VRMS_A\' in table \'BasicTestData\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBasicTestData.VRMS_AColumn] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float VRMS_B {
                get {
                    try {
                        return ((float)(this[this.tableBasicTestData.VRMS_BColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'VRMS_B\' in table \'BasicTestData\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBasicTestData.VRMS_BColumn] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float VRMS_C {
                get {
                    try {
                        return ((float)(this[this.tableBasicTestData.VRMS_CColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'VRMS_C\' in table \'BasicTestData\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBasicTestData.VRMS_CColumn] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float VRMS_N {
                get {
                    try {
                        return ((float)(this[this.tableBasicTestData.VRMS_NColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'VRMS_N\' in table \'BasicTestData\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBasicTestData.VRMS_NColumn] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float IRMS_A {
                get {
                    try {
                        return ((float)(this[this.tableBasicTestData.IRMS_AColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IRMS_A\' in table \'BasicTestData\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBasicTestData.IRMS_AColumn] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float IRMS_B {
                get {
                    try {
                        return ((float)(this[this.tableBasicTestData.IRMS_BColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IRMS_B\' in table \'BasicTestData\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBasicTestData.IRMS_BColumn] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float IRMS_C {
                get {
                    try {
                        return ((float)(this[this.tableBasicTestData.IRMS_CColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IRMS_C\' in table \'BasicTestData\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBasicTestData.IRMS_CColumn] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float IRMS_N {
                get {
                    try {
                        return ((float)(this[this.tableBasicTestData.IRMS_NColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IRMS_N\' in table \'BasicTestData\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBasicTestData.IRMS_NColumn] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float VPhase_A {
                get {
                    try {
                        return ((float)(this[this.tableBasicTestData.VPhase_AColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'VPhase_A\' in table \'BasicTestData\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBasicTestData.VPhase_AColumn] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float VPhase_B {
                get {
                    try {
                        return ((float)(this[this.tableBasicTestData.VPhase_BColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'VPhase_B\' in table \'BasicTestData\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBasicTestData.VPhase_BColumn] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float VPhase_C {
                get {
                    try {
                        return ((float)(this[this.tableBasicTestData.VPhase_CColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'VPhase_C\' in table \'BasicTestData\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBasicTestData.VPhase_CColumn] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float IPhase_A {
                get {
                    try {
                        return ((float)(this[this.tableBasicTestData.IPhase_AColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IPhase_A\' in table \'BasicTestData\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBasicTestData.IPhase_AColumn] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float IPhase_B {
                get {
                    try {
                        return ((float)(this[this.tableBasicTestData.IPhase_BColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IPhase_B\' in table \'BasicTestData\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBasicTestData.IPhase_BColumn] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float IPhase_C {
                get {
                    try {
                        return ((float)(this[this.tableBasicTestData.IPhase_CColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IPhase_C\' in table \'BasicTestData\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBasicTestData.IPhase_CColumn] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float PF_A {
                get {
                    try {
                        return ((float)(this[this.tableBasicTestData.PF_AColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PF_A\' in table \'BasicTestData\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBasicTestData.PF_AColumn] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float PF_B {
                get {
                    try {
                        return ((float)(this[this.tableBasicTestData.PF_BColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PF_B\' in table \'BasicTestData\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBasicTestData.PF_BColumn] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float PF_C {
                get {
                    try {
                        return ((float)(this[this.tableBasicTestData.PF_CColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PF_C\' in table \'BasicTestData\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBasicTestData.PF_CColumn] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Watts_A {
                get {
                    try {
                        return ((float)(this[this.tableBasicTestData.Watts_AColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Watts_A\' in table \'BasicTestData\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBasicTestData.Watts_AColumn] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Watts_B {
                get {
                    try {
                        return ((float)(this[this.tableBasicTestData.Watts_BColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Watts_B\' in table \'BasicTestData\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBasicTestData.Watts_BColumn] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Watts_C {
                get {
                    try {
                        return ((float)(this[this.tableBasicTestData.Watts_CColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Watts_C\' in table \'BasicTestData\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBasicTestData.Watts_CColumn] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float VA_A {
                get {
                    try {
                        return ((float)(this[this.tableBasicTestData.VA_AColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'VA_A\' in table \'BasicTestData\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBasicTestData.VA_AColumn] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float VA_B {
                get {
                    try {
                        return ((float)(this[this.tableBasicTestData.VA_BColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'VA_B\' in table \'BasicTestData\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBasicTestData.VA_BColumn] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float VA_C {
                get {
                    try {
                        return ((float)(this[this.tableBasicTestData.VA_CColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'VA_C\' in table \'BasicTestData\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBasicTestData.VA_CColumn] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float VAR_A {
                get {
                    try {
                        return ((float)(this[this.tableBasicTestData.VAR_AColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'VAR_A\' in table \'BasicTestData\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBasicTestData.VAR_AColumn] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float VAR_B {
                get {
                    try {
                        return ((float)(this[this.tableBasicTestData.VAR_BColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'VAR_B\' in table \'BasicTestData\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBasicTestData.VAR_BColumn] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float VAR_C {
                get {
                    try {
                        return ((float)(this[this.tableBasicTestData.VAR_CColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'VAR_C\' in table \'BasicTestData\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBasicTestData.VAR_CColumn] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Q_A {
                get {
                    try {
                        return ((float)(this[this.tableBasicTestData.Q_AColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Q_A\' in table \'BasicTestData\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBasicTestData.Q_AColumn] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Q_B {
                get {
                    try {
                        return ((float)(this[this.tableBasicTestData.Q_BColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Q_B\' in table \'BasicTestData\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBasicTestData.Q_BColumn] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Q_C {
                get {
                    try {
                        return ((float)(this[this.tableBasicTestData.Q_CColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Q_C\' in table \'BasicTestData\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBasicTestData.Q_CColumn] = value;
                }
            }
        }
    }
}

#pragma warning restore 1591
