namespace Product {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class PowerMasterDataSet : global::System.Data.DataSet {
        public class CTTestMasterRow : global::System.Data.DataRow {
            private CTTestMasterDataTable tableCTTestMaster;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal CTTestMasterRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableCTTestMaster = ((CTTestMasterDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long CTTestMaster_Key {
                get {
                    return ((long)(this[this.tableCTTestMaster.CTTestMaster_KeyColumn]));
                }
                set {
                    this[this.tableCTTestMaster.CTTestMaster_KeyColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long MasterTestRecord_Key {
                get {
                    return ((long)(this[this.tableCTTestMaster.MasterTestRecord_KeyColumn]));
                }
                set {
                    this[this.tableCTTestMaster.MasterTestRecord_KeyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateTime {
                get {
                    return ((System.DateTime)(this[this.tableCTTestMaster.DateTimeColumn]));
                }
                set {
                    this[this.tableCTTestMaster.DateTimeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Phase {
                get {
                    return ((string)(this[this.tableCTTestMaster.PhaseColumn]));
                }
                set {
                    this[this.tableCTTestMaster.PhaseColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PrimaryProbe {
                get {
                    return ((string)(this[this.tableCTTestMaster.PrimaryProbeColumn]));
                }
                set {
                    this[this.tableCTTestMaster.PrimaryProbeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PrimaryProbeSN {
                get {
                    return ((string)(this[this.tableCTTestMaster.PrimaryProbeSNColumn]));
                }
                set {
                    this[this.tableCTTestMaster.PrimaryProbeSNColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SecondaryProbe {
                get {
                    return ((string)(this[this.tableCTTestMaster.SecondaryProbeColumn]));
                }
                set {
                    this[this.tableCTTestMaster.SecondaryProbeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SecondaryProbeSN {
                get {
                    return ((string)(this[this.tableCTTestMaster.SecondaryProbeSNColumn]));
                }
                set {
                    this[this.tableCTTestMaster.SecondaryProbeSNColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short CTTestMode {
                get {
                    return ((short)(this[this.tableCTTestMaster.CTTestModeColumn]));
                }
                set {
                    this[this.tableCTTestMaster.CTTestModeColumn] = value;
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class CTTestDetailRow : global::System.Data.DataRow {
            private CTTestDetailDataTable tableCTTestDetail;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal CTTestDetailRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableCTTestDetail = ((CTTestDetailDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long CTTestMaster_Key {
                get {
                    return ((long)(this[this.tableCTTestDetail.CTTestMaster_KeyColumn]));
                }
                set {
                    this[this.tableCTTestDetail.CTTestMaster_KeyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Burden {
                get {
                    return ((float)(this[this.tableCTTestDetail.BurdenColumn]));
                }
                set {
                    this[this.tableCTTestDetail.BurdenColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float PrimaryAmps {
                get {
                    return ((float)(this[this.tableCTTestDetail.PrimaryAmpsColumn]));
                }
                set {
                    this[this.tableCTTestDetail.PrimaryAmpsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float SecondaryAmps {
                get {
                    return ((float)(this[this.tableCTTestDetail.SecondaryAmpsColumn]));
                }
                set {
                    this[this.tableCTTestDetail.SecondaryAmpsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float PhaseShift {
                get {
                    return ((float)(this[this.tableCTTestDetail.PhaseShiftColumn]));
                }
                set {
                    this[this.tableCTTestDetail.PhaseShiftColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Ohms {
                get {
                    try {
                        return ((double)(this[this.tableCTTestDetail.OhmsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Ohms\' in table \'CTTestDetail\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCTTestDetail.OhmsColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOhmsNull() {
                return this.IsNull(this.tableCTTestDetail.OhmsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOhmsNull() {
                this[this.tableCTTestDetail.OhmsColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class CTManufacturerRow : global::System.Data.DataRow {
            private CTManufacturerDataTable tableCTManufacturer;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal CTManufacturerRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableCTManufacturer = ((CTManufacturerDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Manufacturer {
                get {
                    return ((string)(this[this.tableCTManufacturer.ManufacturerColumn]));
                }
                set {
                    this[this.tableCTManufacturer.ManufacturerColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Address1 {
                get {
                    try {
                        return ((string)(this[this.tableCTManufacturer.Address1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Address1\' in table \'CTManufacturer\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCTManufacturer.Address1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Address2 {
                get {
                    try {
                        return ((string)(this[this.tableCTManufacturer.Address2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Address2\' in table \'CTManufacturer\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCTManufacturer.Address2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string City {
                get {
                    try {
                        return ((string)(this[this.tableCTManufacturer.CityColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'City\' in table \'CTManufacturer\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCTManufacturer.CityColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string State {
                get {
                    try {
                        return ((string)(this[this.tableCTManufacturer.StateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'State\' in table \'CTManufacturer\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCTManufacturer.StateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Zip {
                get {
                    try {
                        return ((string)(this[this.tableCTManufacturer.ZipColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Zip\' in table \'CTManufacturer\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCTManufacturer.ZipColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Contact {
                get {
                    try {
                        return ((string)(this[this.tableCTManufacturer.ContactColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Contact\' in table \'CTManufacturer\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCTManufacturer.ContactColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ContactPhone {
                get {
                    try {
                        return ((string)(this[this.tableCTManufacturer.ContactPhoneColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ContactPhone\' in table \'CTManufacturer\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCTManufacturer.ContactPhoneColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Country {
                get {
                    try {
                        return ((string)(this[this.tableCTManufacturer.CountryColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Country\' in table \'CTManufacturer\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCTManufacturer.CountryColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime LastModified {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableCTManufacturer.LastModifiedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LastModified\' in table \'CTManufacturer\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCTManufacturer.LastModifiedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WebSite {
                get {
                    try {
                        return ((string)(this[this.tableCTManufacturer.WebSiteColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WebSite\' in table \'CTManufacturer\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCTManufacturer.WebSiteColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAddress1Null() {
                return this.IsNull(this.tableCTManufacturer.Address1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAddress1Null() {
                this[this.tableCTManufacturer.Address1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAddress2Null() {
                return this.IsNull(this.tableCTManufacturer.Address2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAddress2Null() {
                this[this.tableCTManufacturer.Address2Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCityNull() {
                return this.IsNull(this.tableCTManufacturer.CityColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCityNull() {
                this[this.tableCTManufacturer.CityColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStateNull() {
                return this.IsNull(this.tableCTManufacturer.StateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStateNull() {
                this[this.tableCTManufacturer.StateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsZipNull() {
                return this.IsNull(this.tableCTManufacturer.ZipColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetZipNull() {
                this[this.tableCTManufacturer.ZipColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsContactNull() {
                return this.IsNull(this.tableCTManufacturer.ContactColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetContactNull() {
                this[this.tableCTManufacturer.ContactColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsContactPhoneNull() {
                return this.IsNull(this.tableCTManufacturer.ContactPhoneColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetContactPhoneNull() {
                this[this.tableCTManufacturer.ContactPhoneColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCountryNull() {
                return this.IsNull(this.tableCTManufacturer.CountryColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCountryNull() {
                this[this.tableCTManufacturer.CountryColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLastModifiedNull() {
                return this.IsNull(this.tableCTManufacturer.LastModifiedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLastModifiedNull() {
                this[this.tableCTManufacturer.LastModifiedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWebSiteNull() {
                return this.IsNull(this.tableCTManufacturer.WebSiteColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWebSiteNull() {
                this[this.tableCTManufacturer.WebSiteColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class CTPTAccuracyClassRow : global::System.Data.DataRow {
            private CTPTAccuracyClassDataTable tableCTPTAccuracyClass;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal CTPTAccuracyClassRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableCTPTAccuracyClass = ((CTPTAccuracyClassDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AccuracyClass {
                get {
                    return ((string)(this[this.tableCTPTAccuracyClass.AccuracyClassColumn]));
                }
                set {
                    this[this.tableCTPTAccuracyClass.AccuracyClassColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float HighEnd {
                get {
                    return ((float)(this[this.tableCTPTAccuracyClass.HighEndColumn]));
                }
                set {
                    this[this.tableCTPTAccuracyClass.HighEndColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float HighEndAccuracy {
                get {
                    return ((float)(this[this.tableCTPTAccuracyClass.HighEndAccuracyColumn]));
                }
                set {
                    this[this.tableCTPTAccuracyClass.HighEndAccuracyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float LowEnd {
                get {
                    return ((float)(this[this.tableCTPTAccuracyClass.LowEndColumn]));
                }
                set {
                    this[this.tableCTPTAccuracyClass.LowEndColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float LowEndAccuracy {
                get {
                    return ((float)(this[this.tableCTPTAccuracyClass.LowEndAccuracyColumn]));
                }
                set {
                    this[this.tableCTPTAccuracyClass.LowEndAccuracyColumn] = value;
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class CTBurdenMeasureMasterRow : global::System.Data.DataRow {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float VoltageB {
                get {
                    return ((float)(this[this.tableCTBurdenMeasureMaster.VoltageBColumn]));
                }
                set {
                    this[this.tableCTBurdenMeasureMaster.VoltageBColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float CurrentB {
                get {
                    return ((float)(this[this.tableCTBurdenMeasureMaster.CurrentBColumn]));
                }
                set {
                    this[this.tableCTBurdenMeasureMaster.CurrentBColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float BurdenB {
                get {
                    return ((float)(this[this.tableCTBurdenMeasureMaster.BurdenBColumn]));
                }
                set {
                    this[this.tableCTBurdenMeasureMaster.BurdenBColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float VoltageC {
                get {
                    return ((float)(this[this.tableCTBurdenMeasureMaster.VoltageCColumn]));
                }
                set {
                    this[this.tableCTBurdenMeasureMaster.VoltageCColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float CurrentC {
                get {
                    return ((float)(this[this.tableCTBurdenMeasureMaster.CurrentCColumn]));
                }
                set {
                    this[this.tableCTBurdenMeasureMaster.CurrentCColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float BurdenC {
                get {
                    return ((float)(this[this.tableCTBurdenMeasureMaster.BurdenCColumn]));
                }
                set {
                    this[this.tableCTBurdenMeasureMaster.BurdenCColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateTime {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableCTBurdenMeasureMaster.DateTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateTime\' in table \'CTBurdenMeasureMaster\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCTBurdenMeasureMaster.DateTimeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double WireResistanceA {
                get {
                    try {
                        return ((double)(this[this.tableCTBurdenMeasureMaster.WireResistanceAColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WireResistanceA\' in table \'CTBurdenMeasureMaster\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCTBurdenMeasureMaster.WireResistanceAColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double WireResistanceB {
                get {
                    try {
                        return ((double)(this[this.tableCTBurdenMeasureMaster.WireResistanceBColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WireResistanceB\' in table \'CTBurdenMeasureMaster\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCTBurdenMeasureMaster.WireResistanceBColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double WireResistanceC {
                get {
                    try {
                        return ((double)(this[this.tableCTBurdenMeasureMaster.WireResistanceCColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WireResistanceC\' in table \'CTBurdenMeasureMaster\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCTBurdenMeasureMaster.WireResistanceCColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int WireLengthUnits {
                get {
                    try {
                        return ((int)(this[this.tableCTBurdenMeasureMaster.WireLengthUnitsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WireLengthUnits\' in table \'CTBurdenMeasureMaster\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCTBurdenMeasureMaster.WireLengthUnitsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int WireDiameterUnits {
                get {
                    try {
                        return ((int)(this[this.tableCTBurdenMeasureMaster.WireDiameterUnitsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WireDiameterUnits\' in table \'CTBurdenMeasureMaster\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCTBurdenMeasureMaster.WireDiameterUnitsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double WireLengthA {
                get {
                    try {
                        return ((double)(this[this.tableCTBurdenMeasureMaster.WireLengthAColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WireLengthA\' in table \'CTBurdenMeasureMaster\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCTBurdenMeasureMaster.WireLengthAColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double WireDiameterA {
                get {
                    try {
                        return ((double)(this[this.tableCTBurdenMeasureMaster.WireDiameterAColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WireDiameterA\' in table \'CTBurdenMeasureMaster\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCTBurdenMeasureMaster.WireDiameterAColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double WireLengthB {
                get {
                    try {
                        return ((double)(this[this.tableCTBurdenMeasureMaster.WireLengthBColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WireLengthB\' in table \'CTBurdenMeasureMaster\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCTBurdenMeasureMaster.WireLengthBColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double WireDiameterB {
                get {
                    try {
                        return ((double)(this[this.tableCTBurdenMeasureMaster.WireDiameterBColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WireDiameterB\' in table \'CTBurdenMeasureMaster\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCTBurdenMeasureMaster.WireDiameterBColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double WireLengthC {
                get {
                    try {
                        return ((double)(this[this.tableCTBurdenMeasureMaster.WireLengthCColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WireLengthC\' in table \'CTBurdenMeasureMaster\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCTBurdenMeasureMaster.WireLengthCColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double WireDiameterC {
                get {
                    try {
                        return ((double)(this[this.tableCTBurdenMeasureMaster.WireDiameterCColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WireDiameterC\' in table \'CTBurdenMeasureMaster\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCTBurdenMeasureMaster.WireDiameterCColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateTimeNull() {
                return this.IsNull(this.tableCTBurdenMeasureMaster.DateTimeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateTimeNull() {
                this[this.tableCTBurdenMeasureMaster.DateTimeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWireResistanceANull() {
                return this.IsNull(this.tableCTBurdenMeasureMaster.WireResistanceAColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWireResistanceANull() {
                this[this.tableCTBurdenMeasureMaster.WireResistanceAColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWireResistanceBNull() {
                return this.IsNull(this.tableCTBurdenMeasureMaster.WireResistanceBColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWireResistanceBNull() {
                this[this.tableCTBurdenMeasureMaster.WireResistanceBColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWireResistanceCNull() {
                return this.IsNull(this.tableCTBurdenMeasureMaster.WireResistanceCColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWireResistanceCNull() {
                this[this.tableCTBurdenMeasureMaster.WireResistanceCColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWireLengthUnitsNull() {
                return this.IsNull(this.tableCTBurdenMeasureMaster.WireLengthUnitsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWireLengthUnitsNull() {
                this[this.tableCTBurdenMeasureMaster.WireLengthUnitsColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWireDiameterUnitsNull() {
                return this.IsNull(this.tableCTBurdenMeasureMaster.WireDiameterUnitsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWireDiameterUnitsNull() {
                this[this.tableCTBurdenMeasureMaster.WireDiameterUnitsColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWireLengthANull() {
                return this.IsNull(this.tableCTBurdenMeasureMaster.WireLengthAColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWireLengthANull() {
                this[this.tableCTBurdenMeasureMaster.WireLengthAColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWireDiameterANull() {
                return this.IsNull(this.tableCTBurdenMeasureMaster.WireDiameterAColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWireDiameterANull() {
                this[this.tableCTBurdenMeasureMaster.WireDiameterAColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWireLengthBNull() {
                return this.IsNull(this.tableCTBurdenMeasureMaster.WireLengthBColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWireLengthBNull() {
                this[this.tableCTBurdenMeasureMaster.WireLengthBColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWireDiameterBNull() {
                return this.IsNull(this.tableCTBurdenMeasureMaster.WireDiameterBColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWireDiameterBNull() {
                this[this.tableCTBurdenMeasureMaster.WireDiameterBColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWireLengthCNull() {
                return this.IsNull(this.tableCTBurdenMeasureMaster.WireLengthCColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWireLengthCNull() {
                this[this.tableCTBurdenMeasureMaster.WireLengthCColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWireDiameterCNull() {
                return this.IsNull(this.tableCTBurdenMeasureMaster.WireDiameterCColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWireDiameterCNull() {
                this[this.tableCTBurdenMeasureMaster.WireDiameterCColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class DatabaseVersionRow : global::System.Data.DataRow {
            private DatabaseVersionDataTable tableDatabaseVersion;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DatabaseVersionRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDatabaseVersion = ((DatabaseVersionDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Major {
                get {
                    return ((int)(this[this.tableDatabaseVersion.MajorColumn]));
                }
                set {
                    this[this.tableDatabaseVersion.MajorColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Minor {
                get {
                    return ((int)(this[this.tableDatabaseVersion.MinorColumn]));
                }
                set {
                    this[this.tableDatabaseVersion.MinorColumn] = value;
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class DataTrendFileRow : global::System.Data.DataRow {
            private DataTrendFileDataTable tableDataTrendFile;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DataTrendFileRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDataTrendFile = ((DataTrendFileDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long DataTrendFile_Key {
                get {
                    return ((long)(this[this.tableDataTrendFile.DataTrendFile_KeyColumn]));
                }
                set {
                    this[this.tableDataTrendFile.DataTrendFile_KeyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long MasterTestRecord_Key {
                get {
                    return ((long)(this[this.tableDataTrendFile.MasterTestRecord_KeyColumn]));
                }
                set {
                    this[this.tableDataTrendFile.MasterTestRecord_KeyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateTime {
                get {
                    return ((global::System.DateTime)(this[this.tableDataTrendFile.DateTimeColumn]));
                }
                set {
                    this[this.tableDataTrendFile.DateTimeColumn] = value;
                }
            }
        }
    }
}

#pragma warning restore 1591
