namespace Product {
    using System;

    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class PowerMasterDataSet : System.Data.DataSet {
        public partial class SiteDescriptionRow : System.Data.DataRow {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AccountNumber {
                get {
                    try {
                        return ((string)(this[this.tableSiteDescription.AccountNumberColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'AccountNumber\' in table \'SiteDescription\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSiteDescription.AccountNumberColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Address1 {
                get {
                    try {
                        return ((string)(this[this.tableSiteDescription.Address1Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'Address1\' in table \'SiteDescription\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSiteDescription.Address1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Address2 {
                get {
                    try {
                        return ((string)(this[this.tableSiteDescription.Address2Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'Address2\' in table \'SiteDescription\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSiteDescription.Address2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string City {
                get {
                    try {
                        return ((string)(this[this.tableSiteDescription.CityColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'City\' in table \'SiteDescription\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSiteDescription.CityColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string State {
                get {
                    try {
                        return ((string)(this[this.tableSiteDescription.StateColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'State\' in table \'SiteDescription\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSiteDescription.StateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Zip {
                get {
                    try {
                        return ((string)(this[this.tableSiteDescription.ZipColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'Zip\' in table \'SiteDescription\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSiteDescription.ZipColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float PrimaryVoltage {
                get {
                    try {
                        return ((float)(this[this.tableSiteDescription.PrimaryVoltageColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'PrimaryVoltage\' in table \'SiteDescription\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSiteDescription.PrimaryVoltageColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float BillingMultiplier {
                get {
                    try {
                        return ((float)(this[this.tableSiteDescription.BillingMultiplierColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'BillingMultiplier\' in table \'SiteDescription\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSiteDescription.BillingMultiplierColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long CT_A_Key {
                get {
                    try {
                        return ((long)(this[this.tableSiteDescription.CT_A_KeyColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'CT_A_Key\' in table \'SiteDescription\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSiteDescription.CT_A_KeyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long CT_B_Key {
                get {
                    try {
                        return ((long)(this[this.tableSiteDescription.CT_B_KeyColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'CT_B_Key\' in table \'SiteDescription\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSiteDescription.CT_B_KeyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long CT_C_Key {
                get {
                    try {
                        return ((long)(this[this.tableSiteDescription.CT_C_KeyColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'CT_C_Key\' in table \'SiteDescription\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSiteDescription.CT_C_KeyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CT_A_SN {
                get {
                    try {
                        return ((string)(this[this.tableSiteDescription.CT_A_SNColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'CT_A_SN\' in table \'SiteDescription\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSiteDescription.CT_A_SNColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CT_B_SN {
                get {
                    try {
                        return ((string)(this[this.tableSiteDescription.CT_B_SNColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'CT_B_SN\' in table \'SiteDescription\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSiteDescription.CT_B_SNColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CT_C_SN {
                get {
                    try {
                        return ((string)(this[this.tableSiteDescription.CT_C_SNColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'CT_C_SN\' in table \'SiteDescription\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSiteDescription.CT_C_SNColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long PT_A_Key {
                get {
                    try {
                        return ((long)(this[this.tableSiteDescription.PT_A_KeyColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'PT_A_Key\' in table \'SiteDescription\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSiteDescription.PT_A_KeyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long PT_B_Key {
                get {
                    try {
                        return ((long)(this[this.tableSiteDescription.PT_B_KeyColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'PT_B_Key\' in table \'SiteDescription\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSiteDescription.PT_B_KeyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long PT_C_Key {
                get {
                    try {
                        return ((long)(this[this.tableSiteDescription.PT_C_KeyColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'PT_C_Key\' in table \'SiteDescription\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSiteDescription.PT_C_KeyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PT_A_SN {
                get {
                    try {
                        return ((string)(this[this.tableSiteDescription.PT_A_SNColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'PT_A_SN\' in table \'SiteDescription\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSiteDescription.PT_A_SNColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PT_B_SN {
                get {
                    try {
                        return ((string)(this[this.tableSiteDescription.PT_B_SNColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'PT_B_SN\' in table \'SiteDescription\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSiteDescription.PT_B_SNColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PT_C_SN {
                get {
                    try {
                        return ((string)(this[this.tableSiteDescription.PT_C_SNColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'PT_C_SN\' in table \'SiteDescription\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSiteDescription.PT_C_SNColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long Meter_Key {
                get {
                    try {
                        return ((long)(this[this.tableSiteDescription.Meter_KeyColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'Meter_Key\' in table \'SiteDescription\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSiteDescription.Meter_KeyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MeterSN {
                get {
                    try {
                        return ((string)(this[this.tableSiteDescription.MeterSNColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'MeterSN\' in table \'SiteDescription\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSiteDescription.MeterSNColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long AMR_Key {
                get {
                    try {
                        return ((long)(this[this.tableSiteDescription.AMR_KeyColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'AMR_Key\' in table \'SiteDescription\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSiteDescription.AMR_KeyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AMR_SN {
                get {
                    try {
                        return ((string)(this[this.tableSiteDescription.AMR_SNColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'AMR_SN\' in table \'SiteDescription\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSiteDescription.AMR_SNColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Enabled {
                get {
                    try {
                        return ((bool)(this[this.tableSiteDescription.EnabledColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'Enabled\' in table \'SiteDescription\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSiteDescription.EnabledColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime LastModified {
                get {
                    try {
                        return ((System.DateTime)(this[this.tableSiteDescription.LastModifiedColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'LastModified\' in table \'SiteDescription\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSiteDescription.LastModifiedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MeterNumber {
                get {
                    try {
                        return ((string)(this[this.tableSiteDescription.MeterNumberColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'MeterNumber\' in table \'SiteDescription\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSiteDescription.MeterNumberColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Country {
                get {
                    try {
                        return ((string)(this[this.tableSiteDescription.CountryColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'Country\' in table \'SiteDescription\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSiteDescription.CountryColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime NextTest {
                get {
                    try {
                        return ((System.DateTime)(this[this.tableSiteDescription.NextTestColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'NextTest\' in table \'SiteDescription\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSiteDescription.NextTestColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Substation {
                get {
                    try {
                        return ((string)(this[this.tableSiteDescription.SubstationColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'Substation\' in table \'SiteDescription\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSiteDescription.SubstationColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CommunicationID {
                get {
                    try {
                        return ((string)(this[this.tableSiteDescription.CommunicationIDColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'CommunicationID\' in table \'SiteDescription\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSiteDescription.CommunicationIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomField1 {
                get {
                    try {
                        return ((string)(this[this.tableSiteDescription.CustomField1Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'CustomField1\' in table \'SiteDescription\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSiteDescription.CustomField1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomField2 {
                get {
                    try {
                        return ((string)(this[this.tableSiteDescription.CustomField2Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'CustomField2\' in table \'SiteDescription\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSiteDescription.CustomField2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long TestSetup_Key {
                get {
                    try {
                        return ((long)(this[this.tableSiteDescription.TestSetup_KeyColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'TestSetup_Key\' in table \'SiteDescription\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSiteDescription.TestSetup_KeyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ServiceTypeFileName {
                get {
                    try {
                        return ((string)(this[this.tableSiteDescription.ServiceTypeFileNameColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'ServiceTypeFileName\' in table \'SiteDescription\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSiteDescription.ServiceTypeFileNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Kt {
                get {
                    try {
                        return ((float)(this[this.tableSiteDescription.KtColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'Kt\' in table \'SiteDescription\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSiteDescription.KtColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MeterNetworkAddress {
                get {
                    try {
                        return ((string)(this[this.tableSiteDescription.MeterNetworkAddressColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'MeterNetworkAddress\' in table \'SiteDescription\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSiteDescription.MeterNetworkAddressColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Instructions {
                get {
                    try {
                        return ((string)(this[this.tableSiteDescription.InstructionsColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'Instructions\' in table \'SiteDescription\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSiteDescription.InstructionsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Telephone {
                get {
                    return ((string)(this[this.tableSiteDescription.TelephoneColumn]));
                }
                set {
                    this[this.tableSiteDescription.TelephoneColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomField3 {
                get {
                    try {
                        return ((string)(this[this.tableSiteDescription.CustomField3Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'CustomField3\' in table \'SiteDescription\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSiteDescription.CustomField3Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomField4 {
                get {
                    try {
                        return ((string)(this[this.tableSiteDescription.CustomField4Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'CustomField4\' in table \'SiteDescription\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSiteDescription.CustomField4Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomField5 {
                get {
                    try {
                        return ((string)(this[this.tableSiteDescription.CustomField5Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'CustomField5\' in table \'SiteDescription\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSiteDescription.CustomField5Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomField6 {
                get {
                    try {
                        return ((string)(this[this.tableSiteDescription.CustomField6Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'CustomField6\' in table \'SiteDescription\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSiteDescription.CustomField6Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomField7 {
                get {
                    try {
                        return ((string)(this[this.tableSiteDescription.CustomField7Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'CustomField7\' in table \'SiteDescription\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSiteDescription.CustomField7Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomField8 {
                get {
                    try {
                        return ((string)(this[this.tableSiteDescription.CustomField8Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'CustomField8\' in table \'SiteDescription\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSiteDescription.CustomField8Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomField9 {
                get {
                    try {
                        return ((string)(this[this.tableSiteDescription.CustomField9Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'CustomField9\' in table \'SiteDescription\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSiteDescription.CustomField9Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomField10 {
                get {
                    try {
                        return ((string)(this[this.tableSiteDescription.CustomField10Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'CustomField10\' in table \'SiteDescription\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSiteDescription.CustomField10Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomField11 {
                get {
                    try {
                        return ((string)(this[this.tableSiteDescription.CustomField11Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'CustomField11\' in table \'SiteDescription\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSiteDescription.CustomField11Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomField12 {
                get {
                    try {
                        return ((string)(this[this.tableSiteDescription.CustomField12Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'CustomField12\' in table \'SiteDescription\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSiteDescription.CustomField12Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomField13 {
                get {
                    try {
                        return ((string)(this[this.tableSiteDescription.CustomField13Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'CustomField13\' in table \'SiteDescription\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSiteDescription.CustomField13Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomField14 {
                get {
                    try {
                        return ((string)(this[this.tableSiteDescription.CustomField14Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'CustomField14\' in table \'SiteDescription\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSiteDescription.CustomField14Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomField15 {
                get {
                    try {
                        return ((string)(this[this.tableSiteDescription.CustomField15Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'CustomField15\' in table \'SiteDescription\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSiteDescription.CustomField15Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomField16 {
                get {
                    try {
                        return ((string)(this[this.tableSiteDescription.CustomField16Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'CustomField16\' in table \'SiteDescription\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSiteDescription.CustomField16Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomField17 {
                get {
                    try {
                        return ((string)(this[this.tableSiteDescription.CustomField17Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'CustomField17\' in table \'SiteDescription\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSiteDescription.CustomField17Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomField18 {
                get {
                    try {
                        return ((string)(this[this.tableSiteDescription.CustomField18Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'CustomField18\' in table \'SiteDescription\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSiteDescription.CustomField18Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomField19 {
                get {
                    try {
                        return ((string)(this[this.tableSiteDescription.CustomField19Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'CustomField19\' in table \'SiteDescription\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSiteDescription.CustomField19Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomField20 {
                get {
                    try {
                        return ((string)(this[this.tableSiteDescription.CustomField20Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'CustomField20\' in table \'SiteDescription\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSiteDescription.CustomField20Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomField21 {
                get {
                    try {
                        return ((string)(this[this.tableSiteDescription.CustomField21Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'CustomField21\' in table \'SiteDescription\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSiteDescription.CustomField21Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomField22 {
                get {
                    try {
                        return ((string)(this[this.tableSiteDescription.CustomField22Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'CustomField22\' in table \'SiteDescription\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSiteDescription.CustomField22Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomField23 {
                get {
                    try {
                        return ((string)(this[this.tableSiteDescription.CustomField23Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'CustomField23\' in table \'SiteDescription\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSiteDescription.CustomField23Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomField24 {
                get {
                    try {
                        return ((string)(this[this.tableSiteDescription.CustomField24Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'CustomField24\' in table \'SiteDescription\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSiteDescription.CustomField24Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomField25 {
                get {
                    try {
                        return ((string)(this[this.tableSiteDescription.CustomField25Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'CustomField25\' in table \'SiteDescription\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSiteDescription.CustomField25Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomField26 {
                get {
                    try {
                        return ((string)(this[this.tableSiteDescription.CustomField26Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'CustomField26\' in table \'SiteDescription\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSiteDescription.CustomField26Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomField27 {
                get {
                    try {
                        return ((string)(this[this.tableSiteDescription.CustomField27Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'CustomField27\' in table \'SiteDescription\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSiteDescription.CustomField27Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomField28 {
                get {
                    try {
                        return ((string)(this[this.tableSiteDescription.CustomField28Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'CustomField28\' in table \'SiteDescription\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSiteDescription.CustomField28Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomField29 {
                get {
                    try {
                        return ((string)(this[this.tableSiteDescription.CustomField29Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'CustomField29\' in table \'SiteDescription\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSiteDescription.CustomField29Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomField30 {
                get {
                    try {
                        return ((string)(this[this.tableSiteDescription.CustomField30Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'CustomField30\' in table \'SiteDescription\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSiteDescription.CustomField30Column] = value;
                }
            }
        }
    }
}
