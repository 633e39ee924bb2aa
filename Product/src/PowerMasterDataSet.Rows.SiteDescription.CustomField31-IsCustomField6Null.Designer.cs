#pragma warning disable 1591

namespace Product {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class PowerMasterDataSet : global::System.Data.DataSet {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class SiteDescriptionRow : global::System.Data.DataRow {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomField31 {
                get {
                    try {
                        return ((string)(this[this.tableSiteDescription.CustomField31Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CustomField31\' in table \'SiteDescription\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSiteDescription.CustomField31Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomField32 {
                get {
                    try {
                        return ((string)(this[this.tableSiteDescription.CustomField32Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CustomField32\' in table \'SiteDescription\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSiteDescription.CustomField32Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomField33 {
                get {
                    try {
                        return ((string)(this[this.tableSiteDescription.CustomField33Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CustomField33\' in table \'SiteDescription\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSiteDescription.CustomField33Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomField34 {
                get {
                    try {
                        return ((string)(this[this.tableSiteDescription.CustomField34Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CustomField34\' in table \'SiteDescription\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSiteDescription.CustomField34Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomField35 {
                get {
                    try {
                        return ((string)(this[this.tableSiteDescription.CustomField35Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CustomField35\' in table \'SiteDescription\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSiteDescription.CustomField35Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomField36 {
                get {
                    try {
                        return ((string)(this[this.tableSiteDescription.CustomField36Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CustomField36\' in table \'SiteDescription\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSiteDescription.CustomField36Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomField37 {
                get {
                    try {
                        return ((string)(this[this.tableSiteDescription.CustomField37Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CustomField37\' in table \'SiteDescription\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSiteDescription.CustomField37Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomField38 {
                get {
                    try {
                        return ((string)(this[this.tableSiteDescription.CustomField38Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CustomField38\' in table \'SiteDescription\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSiteDescription.CustomField38Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomField39 {
                get {
                    try {
                        return ((string)(this[this.tableSiteDescription.CustomField39Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CustomField39\' in table \'SiteDescription\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSiteDescription.CustomField39Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomField40 {
                get {
                    try {
                        return ((string)(this[this.tableSiteDescription.CustomField40Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CustomField40\' in table \'SiteDescription\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSiteDescription.CustomField40Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomField41 {
                get {
                    try {
                        return ((string)(this[this.tableSiteDescription.CustomField41Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CustomField41\' in table \'SiteDescription\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSiteDescription.CustomField41Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomField42 {
                get {
                    try {
                        return ((string)(this[this.tableSiteDescription.CustomField42Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CustomField42\' in table \'SiteDescription\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSiteDescription.CustomField42Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomField43 {
                get {
                    try {
                        return ((string)(this[this.tableSiteDescription.CustomField43Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CustomField43\' in table \'SiteDescription\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSiteDescription.CustomField43Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomField44 {
                get {
                    try {
                        return ((string)(this[this.tableSiteDescription.CustomField44Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CustomField44\' in table \'SiteDescription\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSiteDescription.CustomField44Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomField45 {
                get {
                    try {
                        return ((string)(this[this.tableSiteDescription.CustomField45Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CustomField45\' in table \'SiteDescription\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSiteDescription.CustomField45Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomField46 {
                get {
                    try {
                        return ((string)(this[this.tableSiteDescription.CustomField46Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CustomField46\' in table \'SiteDescription\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSiteDescription.CustomField46Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomField47 {
                get {
                    try {
                        return ((string)(this[this.tableSiteDescription.CustomField47Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CustomField47\' in table \'SiteDescription\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSiteDescription.CustomField47Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomField48 {
                get {
                    try {
                        return ((string)(this[this.tableSiteDescription.CustomField48Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CustomField48\' in table \'SiteDescription\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSiteDescription.CustomField48Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomField49 {
                get {
                    try {
                        return ((string)(this[this.tableSiteDescription.CustomField49Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CustomField49\' in table \'SiteDescription\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSiteDescription.CustomField49Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomField50 {
                get {
                    try {
                        return ((string)(this[this.tableSiteDescription.CustomField50Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CustomField50\' in table \'SiteDescription\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSiteDescription.CustomField50Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomField51 {
                get {
                    try {
                        return ((string)(this[this.tableSiteDescription.CustomField51Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CustomField51\' in table \'SiteDescription\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSiteDescription.CustomField51Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomField52 {
                get {
                    try {
                        return ((string)(this[this.tableSiteDescription.CustomField52Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CustomField52\' in table \'SiteDescription\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSiteDescription.CustomField52Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomField53 {
                get {
                    try {
                        return ((string)(this[this.tableSiteDescription.CustomField53Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CustomField53\' in table \'SiteDescription\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSiteDescription.CustomField53Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomField54 {
                get {
                    try {
                        return ((string)(this[this.tableSiteDescription.CustomField54Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CustomField54\' in table \'SiteDescription\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSiteDescription.CustomField54Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomField55 {
                get {
                    try {
                        return ((string)(this[this.tableSiteDescription.CustomField55Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CustomField55\' in table \'SiteDescription\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSiteDescription.CustomField55Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomField56 {
                get {
                    try {
                        return ((string)(this[this.tableSiteDescription.CustomField56Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CustomField56\' in table \'SiteDescription\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSiteDescription.CustomField56Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomField57 {
                get {
                    try {
                        return ((string)(this[this.tableSiteDescription.CustomField57Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CustomField57\' in table \'SiteDescription\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSiteDescription.CustomField57Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomField58 {
                get {
                    try {
                        return ((string)(this[this.tableSiteDescription.CustomField58Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CustomField58\' in table \'SiteDescription\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSiteDescription.CustomField58Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomField59 {
                get {
                    try {
                        return ((string)(this[this.tableSiteDescription.CustomField59Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CustomField59\' in table \'SiteDescription\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSiteDescription.CustomField59Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomField60 {
                get {
                    try {
                        return ((string)(this[this.tableSiteDescription.CustomField60Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CustomField60\' in table \'SiteDescription\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSiteDescription.CustomField60Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool InternallyAltered {
                get {
                    try {
                        return ((bool)(this[this.tableSiteDescription.InternallyAlteredColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'InternallyAltered\' in table \'SiteDescription\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSiteDescription.InternallyAlteredColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Service {
                get {
                    try {
                        return ((string)(this[this.tableSiteDescription.ServiceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Service\' in table \'SiteDescription\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSiteDescription.ServiceColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MeterForm {
                get {
                    try {
                        return ((string)(this[this.tableSiteDescription.MeterFormColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MeterForm\' in table \'SiteDescription\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSiteDescription.MeterFormColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLocatorNull() {
                return this.IsNull(this.tableSiteDescription.LocatorColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLocatorNull() {
                this[this.tableSiteDescription.LocatorColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTestDateNull() {
                return this.IsNull(this.tableSiteDescription.TestDateColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTestDateNull() {
                this[this.tableSiteDescription.TestDateColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPercentRegistrationNull() {
                return this.IsNull(this.tableSiteDescription.PercentRegistrationColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPercentRegistrationNull() {
                this[this.tableSiteDescription.PercentRegistrationColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCustomerNull() {
                return this.IsNull(this.tableSiteDescription.CustomerColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCustomerNull() {
                this[this.tableSiteDescription.CustomerColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAccountNumberNull() {
                return this.IsNull(this.tableSiteDescription.AccountNumberColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAccountNumberNull() {
                this[this.tableSiteDescription.AccountNumberColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAddress1Null() {
                return this.IsNull(this.tableSiteDescription.Address1Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAddress1Null() {
                this[this.tableSiteDescription.Address1Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAddress2Null() {
                return this.IsNull(this.tableSiteDescription.Address2Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAddress2Null() {
                this[this.tableSiteDescription.Address2Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCityNull() {
                return this.IsNull(this.tableSiteDescription.CityColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCityNull() {
                this[this.tableSiteDescription.CityColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStateNull() {
                return this.IsNull(this.tableSiteDescription.StateColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStateNull() {
                this[this.tableSiteDescription.StateColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsZipNull() {
                return this.IsNull(this.tableSiteDescription.ZipColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetZipNull() {
                this[this.tableSiteDescription.ZipColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPrimaryVoltageNull() {
                return this.IsNull(this.tableSiteDescription.PrimaryVoltageColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPrimaryVoltageNull() {
                this[this.tableSiteDescription.PrimaryVoltageColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBillingMultiplierNull() {
                return this.IsNull(this.tableSiteDescription.BillingMultiplierColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBillingMultiplierNull() {
                this[this.tableSiteDescription.BillingMultiplierColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCT_A_KeyNull() {
                return this.IsNull(this.tableSiteDescription.CT_A_KeyColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCT_A_KeyNull() {
                this[this.tableSiteDescription.CT_A_KeyColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCT_B_KeyNull() {
                return this.IsNull(this.tableSiteDescription.CT_B_KeyColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCT_B_KeyNull() {
                this[this.tableSiteDescription.CT_B_KeyColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCT_C_KeyNull() {
                return this.IsNull(this.tableSiteDescription.CT_C_KeyColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCT_C_KeyNull() {
                this[this.tableSiteDescription.CT_C_KeyColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCT_A_SNNull() {
                return this.IsNull(this.tableSiteDescription.CT_A_SNColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCT_A_SNNull() {
                this[this.tableSiteDescription.CT_A_SNColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCT_B_SNNull() {
                return this.IsNull(this.tableSiteDescription.CT_B_SNColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCT_B_SNNull() {
                this[this.tableSiteDescription.CT_B_SNColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCT_C_SNNull() {
                return this.IsNull(this.tableSiteDescription.CT_C_SNColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCT_C_SNNull() {
                this[this.tableSiteDescription.CT_C_SNColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPT_A_KeyNull() {
                return this.IsNull(this.tableSiteDescription.PT_A_KeyColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPT_A_KeyNull() {
                this[this.tableSiteDescription.PT_A_KeyColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPT_B_KeyNull() {
                return this.IsNull(this.tableSiteDescription.PT_B_KeyColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPT_B_KeyNull() {
                this[this.tableSiteDescription.PT_B_KeyColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPT_C_KeyNull() {
                return this.IsNull(this.tableSiteDescription.PT_C_KeyColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPT_C_KeyNull() {
                this[this.tableSiteDescription.PT_C_KeyColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPT_A_SNNull() {
                return this.IsNull(this.tableSiteDescription.PT_A_SNColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPT_A_SNNull() {
                this[this.tableSiteDescription.PT_A_SNColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPT_B_SNNull() {
                return this.IsNull(this.tableSiteDescription.PT_B_SNColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPT_B_SNNull() {
                this[this.tableSiteDescription.PT_B_SNColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPT_C_SNNull() {
                return this.IsNull(this.tableSiteDescription.PT_C_SNColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPT_C_SNNull() {
                this[this.tableSiteDescription.PT_C_SNColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMeter_KeyNull() {
                return this.IsNull(this.tableSiteDescription.Meter_KeyColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMeter_KeyNull() {
                this[this.tableSiteDescription.Meter_KeyColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMeterSNNull() {
                return this.IsNull(this.tableSiteDescription.MeterSNColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMeterSNNull() {
                this[this.tableSiteDescription.MeterSNColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAMR_KeyNull() {
                return this.IsNull(this.tableSiteDescription.AMR_KeyColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAMR_KeyNull() {
                this[this.tableSiteDescription.AMR_KeyColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAMR_SNNull() {
                return this.IsNull(this.tableSiteDescription.AMR_SNColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAMR_SNNull() {
                this[this.tableSiteDescription.AMR_SNColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEnabledNull() {
                return this.IsNull(this.tableSiteDescription.EnabledColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEnabledNull() {
                this[this.tableSiteDescription.EnabledColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLastModifiedNull() {
                return this.IsNull(this.tableSiteDescription.LastModifiedColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLastModifiedNull() {
                this[this.tableSiteDescription.LastModifiedColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMeterNumberNull() {
                return this.IsNull(this.tableSiteDescription.MeterNumberColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMeterNumberNull() {
                this[this.tableSiteDescription.MeterNumberColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCountryNull() {
                return this.IsNull(this.tableSiteDescription.CountryColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCountryNull() {
                this[this.tableSiteDescription.CountryColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNextTestNull() {
                return this.IsNull(this.tableSiteDescription.NextTestColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNextTestNull() {
                this[this.tableSiteDescription.NextTestColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSubstationNull() {
                return this.IsNull(this.tableSiteDescription.SubstationColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSubstationNull() {
                this[this.tableSiteDescription.SubstationColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCommunicationIDNull() {
                return this.IsNull(this.tableSiteDescription.CommunicationIDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCommunicationIDNull() {
                this[this.tableSiteDescription.CommunicationIDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCustomField1Null() {
                return this.IsNull(this.tableSiteDescription.CustomField1Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCustomField1Null() {
                this[this.tableSiteDescription.CustomField1Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCustomField2Null() {
                return this.IsNull(this.tableSiteDescription.CustomField2Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCustomField2Null() {
                this[this.tableSiteDescription.CustomField2Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTestSetup_KeyNull() {
                return this.IsNull(this.tableSiteDescription.TestSetup_KeyColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTestSetup_KeyNull() {
                this[this.tableSiteDescription.TestSetup_KeyColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsServiceTypeFileNameNull() {
                return this.IsNull(this.tableSiteDescription.ServiceTypeFileNameColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetServiceTypeFileNameNull() {
                this[this.tableSiteDescription.ServiceTypeFileNameColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsKtNull() {
                return this.IsNull(this.tableSiteDescription.KtColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetKtNull() {
                this[this.tableSiteDescription.KtColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMeterNetworkAddressNull() {
                return this.IsNull(this.tableSiteDescription.MeterNetworkAddressColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMeterNetworkAddressNull() {
                this[this.tableSiteDescription.MeterNetworkAddressColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInstructionsNull() {
                return this.IsNull(this.tableSiteDescription.InstructionsColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInstructionsNull() {
                this[this.tableSiteDescription.InstructionsColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCustomField3Null() {
                return this.IsNull(this.tableSiteDescription.CustomField3Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCustomField3Null() {
                this[this.tableSiteDescription.CustomField3Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCustomField4Null() {
                return this.IsNull(this.tableSiteDescription.CustomField4Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCustomField4Null() {
                this[this.tableSiteDescription.CustomField4Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCustomField5Null() {
                return this.IsNull(this.tableSiteDescription.CustomField5Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCustomField5Null() {
                this[this.tableSiteDescription.CustomField5Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCustomField6Null() {
                return this.IsNull(this.tableSiteDescription.CustomField6Column);
            }
        }
    }
}

#pragma warning restore 1591
