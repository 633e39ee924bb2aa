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
            public void SetCustomField6Null() {
                this[this.tableSiteDescription.CustomField6Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCustomField7Null() {
                return this.IsNull(this.tableSiteDescription.CustomField7Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCustomField7Null() {
                this[this.tableSiteDescription.CustomField7Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCustomField8Null() {
                return this.IsNull(this.tableSiteDescription.CustomField8Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCustomField8Null() {
                this[this.tableSiteDescription.CustomField8Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCustomField9Null() {
                return this.IsNull(this.tableSiteDescription.CustomField9Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCustomField9Null() {
                this[this.tableSiteDescription.CustomField9Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCustomField10Null() {
                return this.IsNull(this.tableSiteDescription.CustomField10Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCustomField10Null() {
                this[this.tableSiteDescription.CustomField10Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCustomField11Null() {
                return this.IsNull(this.tableSiteDescription.CustomField11Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCustomField11Null() {
                this[this.tableSiteDescription.CustomField11Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCustomField12Null() {
                return this.IsNull(this.tableSiteDescription.CustomField12Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCustomField12Null() {
                this[this.tableSiteDescription.CustomField12Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCustomField13Null() {
                return this.IsNull(this.tableSiteDescription.CustomField13Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCustomField13Null() {
                this[this.tableSiteDescription.CustomField13Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCustomField14Null() {
                return this.IsNull(this.tableSiteDescription.CustomField14Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCustomField14Null() {
                this[this.tableSiteDescription.CustomField14Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCustomField15Null() {
                return this.IsNull(this.tableSiteDescription.CustomField15Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCustomField15Null() {
                this[this.tableSiteDescription.CustomField15Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCustomField16Null() {
                return this.IsNull(this.tableSiteDescription.CustomField16Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCustomField16Null() {
                this[this.tableSiteDescription.CustomField16Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCustomField17Null() {
                return this.IsNull(this.tableSiteDescription.CustomField17Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCustomField17Null() {
                this[this.tableSiteDescription.CustomField17Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCustomField18Null() {
                return this.IsNull(this.tableSiteDescription.CustomField18Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCustomField18Null() {
                this[this.tableSiteDescription.CustomField18Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCustomField19Null() {
                return this.IsNull(this.tableSiteDescription.CustomField19Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCustomField19Null() {
                this[this.tableSiteDescription.CustomField19Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCustomField20Null() {
                return this.IsNull(this.tableSiteDescription.CustomField20Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCustomField20Null() {
                this[this.tableSiteDescription.CustomField20Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCustomField21Null() {
                return this.IsNull(this.tableSiteDescription.CustomField21Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCustomField21Null() {
                this[this.tableSiteDescription.CustomField21Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCustomField22Null() {
                return this.IsNull(this.tableSiteDescription.CustomField22Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCustomField22Null() {
                this[this.tableSiteDescription.CustomField22Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCustomField23Null() {
                return this.IsNull(this.tableSiteDescription.CustomField23Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCustomField23Null() {
                this[this.tableSiteDescription.CustomField23Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCustomField24Null() {
                return this.IsNull(this.tableSiteDescription.CustomField24Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCustomField24Null() {
                this[this.tableSiteDescription.CustomField24Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCustomField25Null() {
                return this.IsNull(this.tableSiteDescription.CustomField25Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCustomField25Null() {
                this[this.tableSiteDescription.CustomField25Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCustomField26Null() {
                return this.IsNull(this.tableSiteDescription.CustomField26Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCustomField26Null() {
                this[this.tableSiteDescription.CustomField26Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCustomField27Null() {
                return this.IsNull(this.tableSiteDescription.CustomField27Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCustomField27Null() {
                this[this.tableSiteDescription.CustomField27Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCustomField28Null() {
                return this.IsNull(this.tableSiteDescription.CustomField28Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCustomField28Null() {
                this[this.tableSiteDescription.CustomField28Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCustomField29Null() {
                return this.IsNull(this.tableSiteDescription.CustomField29Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCustomField29Null() {
                this[this.tableSiteDescription.CustomField29Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCustomField30Null() {
                return this.IsNull(this.tableSiteDescription.CustomField30Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCustomField30Null() {
                this[this.tableSiteDescription.CustomField30Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCustomField31Null() {
                return this.IsNull(this.tableSiteDescription.CustomField31Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCustomField31Null() {
                this[this.tableSiteDescription.CustomField31Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCustomField32Null() {
                return this.IsNull(this.tableSiteDescription.CustomField32Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCustomField32Null() {
                this[this.tableSiteDescription.CustomField32Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCustomField33Null() {
                return this.IsNull(this.tableSiteDescription.CustomField33Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCustomField33Null() {
                this[this.tableSiteDescription.CustomField33Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCustomField34Null() {
                return this.IsNull(this.tableSiteDescription.CustomField34Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCustomField34Null() {
                this[this.tableSiteDescription.CustomField34Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCustomField35Null() {
                return this.IsNull(this.tableSiteDescription.CustomField35Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCustomField35Null() {
                this[this.tableSiteDescription.CustomField35Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCustomField36Null() {
                return this.IsNull(this.tableSiteDescription.CustomField36Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCustomField36Null() {
                this[this.tableSiteDescription.CustomField36Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCustomField37Null() {
                return this.IsNull(this.tableSiteDescription.CustomField37Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCustomField37Null() {
                this[this.tableSiteDescription.CustomField37Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCustomField38Null() {
                return this.IsNull(this.tableSiteDescription.CustomField38Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCustomField38Null() {
                this[this.tableSiteDescription.CustomField38Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCustomField39Null() {
                return this.IsNull(this.tableSiteDescription.CustomField39Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCustomField39Null() {
                this[this.tableSiteDescription.CustomField39Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCustomField40Null() {
                return this.IsNull(this.tableSiteDescription.CustomField40Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCustomField40Null() {
                this[this.tableSiteDescription.CustomField40Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCustomField41Null() {
                return this.IsNull(this.tableSiteDescription.CustomField41Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCustomField41Null() {
                this[this.tableSiteDescription.CustomField41Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCustomField42Null() {
                return this.IsNull(this.tableSiteDescription.CustomField42Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCustomField42Null() {
                this[this.tableSiteDescription.CustomField42Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCustomField43Null() {
                return this.IsNull(this.tableSiteDescription.CustomField43Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCustomField43Null() {
                this[this.tableSiteDescription.CustomField43Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCustomField44Null() {
                return this.IsNull(this.tableSiteDescription.CustomField44Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCustomField44Null() {
                this[this.tableSiteDescription.CustomField44Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCustomField45Null() {
                return this.IsNull(this.tableSiteDescription.CustomField45Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCustomField45Null() {
                this[this.tableSiteDescription.CustomField45Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCustomField46Null() {
                return this.IsNull(this.tableSiteDescription.CustomField46Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCustomField46Null() {
                this[this.tableSiteDescription.CustomField46Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCustomField47Null() {
                return this.IsNull(this.tableSiteDescription.CustomField47Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCustomField47Null() {
                this[this.tableSiteDescription.CustomField47Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCustomField48Null() {
                return this.IsNull(this.tableSiteDescription.CustomField48Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCustomField48Null() {
                this[this.tableSiteDescription.CustomField48Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCustomField49Null() {
                return this.IsNull(this.tableSiteDescription.CustomField49Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCustomField49Null() {
                this[this.tableSiteDescription.CustomField49Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCustomField50Null() {
                return this.IsNull(this.tableSiteDescription.CustomField50Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCustomField50Null() {
                this[this.tableSiteDescription.CustomField50Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCustomField51Null() {
                return this.IsNull(this.tableSiteDescription.CustomField51Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCustomField51Null() {
                this[this.tableSiteDescription.CustomField51Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCustomField52Null() {
                return this.IsNull(this.tableSiteDescription.CustomField52Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCustomField52Null() {
                this[this.tableSiteDescription.CustomField52Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCustomField53Null() {
                return this.IsNull(this.tableSiteDescription.CustomField53Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCustomField53Null() {
                this[this.tableSiteDescription.CustomField53Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCustomField54Null() {
                return this.IsNull(this.tableSiteDescription.CustomField54Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCustomField54Null() {
                this[this.tableSiteDescription.CustomField54Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCustomField55Null() {
                return this.IsNull(this.tableSiteDescription.CustomField55Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCustomField55Null() {
                this[this.tableSiteDescription.CustomField55Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCustomField56Null() {
                return this.IsNull(this.tableSiteDescription.CustomField56Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCustomField56Null() {
                this[this.tableSiteDescription.CustomField56Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCustomField57Null() {
                return this.IsNull(this.tableSiteDescription.CustomField57Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCustomField57Null() {
                this[this.tableSiteDescription.CustomField57Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCustomField58Null() {
                return this.IsNull(this.tableSiteDescription.CustomField58Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCustomField58Null() {
                this[this.tableSiteDescription.CustomField58Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCustomField59Null() {
                return this.IsNull(this.tableSiteDescription.CustomField59Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCustomField59Null() {
                this[this.tableSiteDescription.CustomField59Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCustomField60Null() {
                return this.IsNull(this.tableSiteDescription.CustomField60Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCustomField60Null() {
                this[this.tableSiteDescription.CustomField60Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInternallyAlteredNull() {
                return this.IsNull(this.tableSiteDescription.InternallyAlteredColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInternallyAlteredNull() {
                this[this.tableSiteDescription.InternallyAlteredColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsServiceNull() {
                return this.IsNull(this.tableSiteDescription.ServiceColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetServiceNull() {
                this[this.tableSiteDescription.ServiceColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMeterFormNull() {
                return this.IsNull(this.tableSiteDescription.MeterFormColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMeterFormNull() {
                this[this.tableSiteDescription.MeterFormColumn] = global::System.Convert.DBNull;
            }

            public DatabaseKey SiteKey
            {
                get { try { return new DatabaseKey(SiteDescription_Key); } catch { return DatabaseKey.Empty; } }
                set { SiteDescription_Key = value.Value; }
            }
            public DatabaseKey CtAKey
            {
                get { try { return new DatabaseKey(CT_A_Key); } catch { return DatabaseKey.Empty; } }
                set { CT_A_Key = value.Value; }
            }
            public DatabaseKey CtBKey
            {
                get { try { return new DatabaseKey(CT_B_Key); } catch { return DatabaseKey.Empty; } }
                set { CT_B_Key = value.Value; }
            }
            public DatabaseKey CtCKey
            {
                get { try { return new DatabaseKey(CT_C_Key); } catch { return DatabaseKey.Empty; } }
                set { CT_C_Key = value.Value; }
            }
            public DatabaseKey PtAKey
            {
                get { try { return new DatabaseKey(PT_A_Key); } catch { return DatabaseKey.Empty; } }
                set { PT_A_Key = value.Value; }
            }
            public DatabaseKey PtBKey
            {
                get { try { return new DatabaseKey(PT_B_Key); } catch { return DatabaseKey.Empty; } }
                set { PT_B_Key = value.Value; }
            }
            public DatabaseKey PtCKey
            {
                get { try { return new DatabaseKey(PT_C_Key); } catch { return DatabaseKey.Empty; } }
                set { PT_C_Key = value.Value; }
            }

            public string CtASerialNo
            {
                get { return IsCT_A_SNNull() ? "" : CT_A_SN; }
                set { CT_A_SN = value; }
            }
            public string CtBSerialNo
            {
                get { return IsCT_B_SNNull() ? "" : CT_B_SN; }
                set { CT_B_SN = value; }
            }
            public string CtCSerialNo
            {
                get { return IsCT_C_SNNull() ? "" : CT_C_SN; }
                set { CT_C_SN = value; }
            }
            public string PtASerialNo
            {
                get { return IsPT_A_SNNull() ? "" : PT_A_SN; }
                set { PT_A_SN = value; }
            }
            public string PtBSerialNo
            {
                get { return IsPT_B_SNNull() ? "" : PT_B_SN; }
                set { PT_B_SN = value; }
            }
            public string PtCSerialNo
            {
                get { return IsPT_C_SNNull() ? "" : PT_C_SN; }
                set { PT_C_SN = value; }
            }

            public DatabaseKey MeterKey
            {
                get { try { return new DatabaseKey(Meter_Key); } catch { return DatabaseKey.Empty; } }
                set { Meter_Key = value.Value; }
            }
            public DatabaseKey AmrKey
            {
                get { try { return new DatabaseKey(AMR_Key); } catch { return DatabaseKey.Empty; } }
                set { AMR_Key = value.Value; }
            }
            public DatabaseKey TestSetupKey
            {
                get { try { return new DatabaseKey(TestSetup_Key); } catch { return DatabaseKey.Empty; } }
                set { TestSetup_Key = value.Value; }
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class StandardRow : global::System.Data.DataRow {
            
            private StandardDataTable tableStandard;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal StandardRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableStandard = ((StandardDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long Standard_Key {
                get {
                    return ((long)(this[this.tableStandard.Standard_KeyColumn]));
                }
                set {
                    this[this.tableStandard.Standard_KeyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Manufacturer {
                get {
                    try {
                        return ((string)(this[this.tableStandard.ManufacturerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Manufacturer\' in table \'Standard\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableStandard.ManufacturerColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Model {
                get {
                    try {
                        return ((string)(this[this.tableStandard.ModelColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Model\' in table \'Standard\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableStandard.ModelColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float AccuracyClass {
                get {
                    try {
                        return ((float)(this[this.tableStandard.AccuracyClassColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AccuracyClass\' in table \'Standard\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableStandard.AccuracyClassColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Kt {
                get {
                    try {
                        return ((float)(this[this.tableStandard.KtColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Kt\' in table \'Standard\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableStandard.KtColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Enabled {
                get {
                    try {
                        return ((bool)(this[this.tableStandard.EnabledColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Enabled\' in table \'Standard\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableStandard.EnabledColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime LastModified {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableStandard.LastModifiedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LastModified\' in table \'Standard\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableStandard.LastModifiedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsManufacturerNull() {
                return this.IsNull(this.tableStandard.ManufacturerColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetManufacturerNull() {
                this[this.tableStandard.ManufacturerColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsModelNull() {
                return this.IsNull(this.tableStandard.ModelColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetModelNull() {
                this[this.tableStandard.ModelColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAccuracyClassNull() {
                return this.IsNull(this.tableStandard.AccuracyClassColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAccuracyClassNull() {
                this[this.tableStandard.AccuracyClassColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsKtNull() {
                return this.IsNull(this.tableStandard.KtColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetKtNull() {
                this[this.tableStandard.KtColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEnabledNull() {
                return this.IsNull(this.tableStandard.EnabledColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEnabledNull() {
                this[this.tableStandard.EnabledColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLastModifiedNull()
            {
                return this.IsNull(this.tableStandard.LastModifiedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLastModifiedNull()
            {
                this[this.tableStandard.LastModifiedColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class StandardTestMasterRow : global::System.Data.DataRow {
            
            private StandardTestMasterDataTable tableStandardTestMaster;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal StandardTestMasterRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableStandardTestMaster = ((StandardTestMasterDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long StandardTestMaster_Key {
                get {
                    return ((long)(this[this.tableStandardTestMaster.StandardTestMaster_KeyColumn]));
                }
                set {
                    this[this.tableStandardTestMaster.StandardTestMaster_KeyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long MasterTestRecord_Key {
                get {
                    return ((long)(this[this.tableStandardTestMaster.MasterTestRecord_KeyColumn]));
                }
                set {
                    this[this.tableStandardTestMaster.MasterTestRecord_KeyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime TestDate {
                get {
                    return ((global::System.DateTime)(this[this.tableStandardTestMaster.TestDateColumn]));
                }
                set {
                    this[this.tableStandardTestMaster.TestDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Phase {
                get {
                    try {
                        return ((int)(this[this.tableStandardTestMaster.PhaseColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Phase\' in table \'StandardTestMaster\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableStandardTestMaster.PhaseColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int TestMode {
                get {
                    try {
                        return ((int)(this[this.tableStandardTestMaster.TestModeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TestMode\' in table \'StandardTestMaster\' is DBNu" +
                                "ll.", e);
                    }
                }
                set {
                    this[this.tableStandardTestMaster.TestModeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double TestTime {
                get {
                    try {
                        return ((double)(this[this.tableStandardTestMaster.TestTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TestTime\' in table \'StandardTestMaster\' is DBNu" +
                                "ll.", e);
                    }
                }
                set {
                    this[this.tableStandardTestMaster.TestTimeColumn] = value;
                }
            }           
        }
    }
}

#pragma warning restore 1591
