/*
 * Gives a typed DataSet a table of site rows with 106 columns, each held in a private field and
 * exposed through a read-only ...Column property. Callers add rows either as ready-made
 * SiteDescriptionRow objects or by passing all 106 values in one call, which places them by
 * position into the row's ItemArray before adding the row. Lookups go through the table's Rows
 * collection: a single long key for FindBySiteDescription_Key, a zero-based index for the indexer,
 * and a plain enumerator for foreach. Cloning relies on CreateInstance returning this type, so the
 * base DataTable.Clone result can be cast back and re-bound with InitVars.
 */
namespace Product {
    using System;
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class PowerMasterDataSet : global::System.Data.DataSet {

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class SiteDescriptionDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            /// <summary>
            /// Column handle for SiteID; the long AddSiteDescriptionRow overload puts its SiteID
            /// string at index 0 of the value array. Like every column field here, it is only read
            /// in this file, so its property returns null until something assigns it.
            /// </summary>
            private global::System.Data.DataColumn columnSiteID;
            
            /// <summary>
            /// Column handle for the long key that FindBySiteDescription_Key searches on; the value
            /// array puts it at index 1. Rows.Find matches against the table's PrimaryKey, so this
            /// value is only reachable through that method when the key is set up over this one
            /// column.
            /// </summary>
            private global::System.Data.DataColumn columnSiteDescription_Key;
            
            /// <summary>
            /// Locator sits at index 2 of the value array and TestDate, a DateTime, at index 3.
            /// Because DateTime is a value type, the typed add method always supplies a TestDate
            /// and can never leave it at its default.
            /// </summary>
            private global::System.Data.DataColumn columnLocator;
            
            private global::System.Data.DataColumn columnTestDate;
            
            /// <summary>
            /// PercentRegistration is passed as a float and sits at index 4. A float is always
            /// boxed into the array, so this column is always set by the typed add method and never
            /// falls back to its default.
            /// </summary>
            private global::System.Data.DataColumn columnPercentRegistration;
            
            /// <summary>
            /// Customer through Zip (indexes 5 to 11) are all strings in the typed add method.
            /// Passing null for any of them leaves that column at the value NewRow gave it, because
            /// ItemArray skips null entries.
            /// </summary>
            private global::System.Data.DataColumn columnCustomer;
            
            private global::System.Data.DataColumn columnAccountNumber;
            
            private global::System.Data.DataColumn columnAddress1;
            
            private global::System.Data.DataColumn columnAddress2;
            
            private global::System.Data.DataColumn columnCity;
            
            private global::System.Data.DataColumn columnState;
            
            private global::System.Data.DataColumn columnZip;
            
            /// <summary>
            /// PrimaryVoltage (index 12) and BillingMultiplier (index 13) are both floats in the
            /// typed add method, so both are always written when a row is built that way.
            /// </summary>
            private global::System.Data.DataColumn columnPrimaryVoltage;
            
            private global::System.Data.DataColumn columnBillingMultiplier;
            
            /// <summary>
            /// The three CT_*_Key columns take indexes 14, 15 and 16 in A, B, C order. Swapping two
            /// of them in the value array would silently store each key under the other column,
            /// since ItemArray assigns purely by position.
            /// </summary>
            private global::System.Data.DataColumn columnCT_A_Key;
            
            private global::System.Data.DataColumn columnCT_B_Key;
            
            private global::System.Data.DataColumn columnCT_C_Key;
            
            /// <summary>
            /// The CT_*_SN strings follow their keys at indexes 17 to 19, again in A, B, C order.
            /// </summary>
            private global::System.Data.DataColumn columnCT_A_SN;
            
            private global::System.Data.DataColumn columnCT_B_SN;
            
            private global::System.Data.DataColumn columnCT_C_SN;
            
            /// <summary>
            /// PT_A_Key, PT_B_Key and PT_C_Key occupy indexes 20 to 22 as longs, mirroring the CT
            /// block's layout of keys before serial strings.
            /// </summary>
            private global::System.Data.DataColumn columnPT_A_Key;
            
            private global::System.Data.DataColumn columnPT_B_Key;
            
            private global::System.Data.DataColumn columnPT_C_Key;
            
            /// <summary>
            /// PT_A_SN, PT_B_SN and PT_C_SN are strings at indexes 23 to 25; a null here keeps the
            /// column's default rather than storing null.
            /// </summary>
            private global::System.Data.DataColumn columnPT_A_SN;
            
            private global::System.Data.DataColumn columnPT_B_SN;
            
            private global::System.Data.DataColumn columnPT_C_SN;
            
            /// <summary>
            /// Meter_Key is a long at index 26, directly followed by the MeterSN string at index
            /// 27.
            /// </summary>
            private global::System.Data.DataColumn columnMeter_Key;
            
            private global::System.Data.DataColumn columnMeterSN;
            
            /// <summary>
            /// AMR_Key (long) and AMR_SN (string) take indexes 28 and 29 in the value array.
            /// </summary>
            private global::System.Data.DataColumn columnAMR_Key;
            
            private global::System.Data.DataColumn columnAMR_SN;
            
            /// <summary>
            /// Enabled is a bool at index 30, so the typed add method always writes true or false
            /// and never leaves it at its default.
            /// </summary>
            private global::System.Data.DataColumn columnEnabled;
            
            /// <summary>
            /// LastModified (index 31) and NextTest (index 34) are DateTime values; the typed add
            /// method always supplies both, with MeterNumber at 32 and Country at 33 between them.
            /// </summary>
            private global::System.Data.DataColumn columnLastModified;
            
            private global::System.Data.DataColumn columnMeterNumber;
            
            private global::System.Data.DataColumn columnCountry;
            
            private global::System.Data.DataColumn columnNextTest;
            
            /// <summary>
            /// Substation (index 35) and CommunicationID (index 36) are strings that come just
            /// before the first two custom fields.
            /// </summary>
            private global::System.Data.DataColumn columnSubstation;
            
            private global::System.Data.DataColumn columnCommunicationID;
            
            /// <summary>
            /// CustomField1 and CustomField2 sit at indexes 37 and 38, apart from the CustomField3
            /// to CustomField60 run, so a maintainer cannot assume custom field n sits at a fixed
            /// offset from custom field 1.
            /// </summary>
            private global::System.Data.DataColumn columnCustomField1;
            
            private global::System.Data.DataColumn columnCustomField2;
            
            /// <summary>
            /// TestSetup_Key is a long at index 39, with the ServiceTypeFileName string after it at
            /// index 40.
            /// </summary>
            private global::System.Data.DataColumn columnTestSetup_Key;
            
            private global::System.Data.DataColumn columnServiceTypeFileName;
            
            /// <summary>
            /// Kt is a float at index 41, followed by MeterNetworkAddress (42), Instructions (43)
            /// and Telephone (44), which are all strings.
            /// </summary>
            private global::System.Data.DataColumn columnKt;
            
            private global::System.Data.DataColumn columnMeterNetworkAddress;
            
            private global::System.Data.DataColumn columnInstructions;
            
            private global::System.Data.DataColumn columnTelephone;
            
            /// <summary>
            /// CustomField3 starts a contiguous run at index 45; CustomField n for n from 3 to 60
            /// sits at index n + 42, so CustomField60 lands at 102.
            /// </summary>
            private global::System.Data.DataColumn columnCustomField3;
            
            private global::System.Data.DataColumn columnCustomField4;
            
            private global::System.Data.DataColumn columnCustomField5;
            
            private global::System.Data.DataColumn columnCustomField6;
            
            private global::System.Data.DataColumn columnCustomField7;
            
            private global::System.Data.DataColumn columnCustomField8;
            
            private global::System.Data.DataColumn columnCustomField9;
            
            private global::System.Data.DataColumn columnCustomField10;
            
            private global::System.Data.DataColumn columnCustomField11;
            
            private global::System.Data.DataColumn columnCustomField12;
            
            private global::System.Data.DataColumn columnCustomField13;
            
            private global::System.Data.DataColumn columnCustomField14;
            
            private global::System.Data.DataColumn columnCustomField15;
            
            private global::System.Data.DataColumn columnCustomField16;
            
            private global::System.Data.DataColumn columnCustomField17;
            
            private global::System.Data.DataColumn columnCustomField18;
            
            private global::System.Data.DataColumn columnCustomField19;
            
            private global::System.Data.DataColumn columnCustomField20;
            
            private global::System.Data.DataColumn columnCustomField21;
            
            private global::System.Data.DataColumn columnCustomField22;
            
            private global::System.Data.DataColumn columnCustomField23;
            
            private global::System.Data.DataColumn columnCustomField24;
            
            private global::System.Data.DataColumn columnCustomField25;
            
            private global::System.Data.DataColumn columnCustomField26;
            
            private global::System.Data.DataColumn columnCustomField27;
            
            private global::System.Data.DataColumn columnCustomField28;
            
            private global::System.Data.DataColumn columnCustomField29;
            
            private global::System.Data.DataColumn columnCustomField30;
            
            private global::System.Data.DataColumn columnCustomField31;
            
            private global::System.Data.DataColumn columnCustomField32;
            
            private global::System.Data.DataColumn columnCustomField33;
            
            private global::System.Data.DataColumn columnCustomField34;
            
            private global::System.Data.DataColumn columnCustomField35;
            
            private global::System.Data.DataColumn columnCustomField36;
            
            private global::System.Data.DataColumn columnCustomField37;
            
            private global::System.Data.DataColumn columnCustomField38;
            
            private global::System.Data.DataColumn columnCustomField39;
            
            /// <summary>
            /// CustomField40 sits at index 82 by the n + 42 rule, like every field in the 3 to 60
            /// run.
            /// </summary>
            private global::System.Data.DataColumn columnCustomField40;
            
            private global::System.Data.DataColumn columnCustomField41;
            
            private global::System.Data.DataColumn columnCustomField42;
            
            private global::System.Data.DataColumn columnCustomField43;
            
            private global::System.Data.DataColumn columnCustomField44;
            
            private global::System.Data.DataColumn columnCustomField45;
            
            private global::System.Data.DataColumn columnCustomField46;
            
            private global::System.Data.DataColumn columnCustomField47;
            
            private global::System.Data.DataColumn columnCustomField48;
            
            private global::System.Data.DataColumn columnCustomField49;
            
            private global::System.Data.DataColumn columnCustomField50;
            
            private global::System.Data.DataColumn columnCustomField51;
            
            private global::System.Data.DataColumn columnCustomField52;
            
            private global::System.Data.DataColumn columnCustomField53;
            
            private global::System.Data.DataColumn columnCustomField54;
            
            private global::System.Data.DataColumn columnCustomField55;
            
            private global::System.Data.DataColumn columnCustomField56;
            
            private global::System.Data.DataColumn columnCustomField57;
            
            private global::System.Data.DataColumn columnCustomField58;
            
            private global::System.Data.DataColumn columnCustomField59;
            
            /// <summary>
            /// CustomField60 closes the custom run at index 102; any column added between it and
            /// InternallyAltered would shift every later position in the value array.
            /// </summary>
            private global::System.Data.DataColumn columnCustomField60;
            
            /// <summary>
            /// InternallyAltered is a bool at index 103, so the typed add method always writes it
            /// explicitly.
            /// </summary>
            private global::System.Data.DataColumn columnInternallyAltered;
            
            /// <summary>
            /// Service (index 104) and MeterForm (index 105) are the last two strings; MeterForm's
            /// index 105 makes the value array exactly 106 entries long, one per column field.
            /// </summary>
            private global::System.Data.DataColumn columnService;
            
            private global::System.Data.DataColumn columnMeterForm;

            /// <summary>
            /// Builds an empty table named "SiteDescription". InitClass runs between BeginInit and
            /// EndInit, so the table is in its initializing state while its schema is set up, and
            /// deferred initialization work is finished only at EndInit.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SiteDescriptionDataTable() {
                // The name is set before initialization, so the table already has its fixed name
                // while its schema is being built.
                this.TableName = "SiteDescription";
                this.BeginInit();
                this.InitClass();
                // Without EndInit the table would remain in its initializing state, and work that
                // DataTable defers until EndInit would never run.
                this.EndInit();
            }

            /// <summary>
            /// Copies table-level settings from another table into this one without copying its
            /// columns or rows. The source table must belong to a DataSet, because its DataSet's
            /// settings are read for comparison.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal SiteDescriptionDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                // CaseSensitive is copied only when the source overrides its DataSet's setting.
                // Setting it explicitly would pin the value on this table, so it would stop
                // following whatever DataSet it is later added to.
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                // Locales are compared by culture name, so a source using "en-US" inside a DataSet
                // also using "en-US" leaves this table's Locale unset and still inherited.
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                // Namespace follows the same rule: it is copied only when it differs from the
                // DataSet's, so an inherited namespace stays inherited on the copy.
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                // Prefix and MinimumCapacity are copied unconditionally because they carry no
                // inherited-versus-explicit distinction.
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            /// <summary>
            /// Returns the stored column object rather than looking it up by name, so
            /// row[SiteIDColumn] avoids a search through Columns; it returns null if the field was
            /// never assigned.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SiteIDColumn {
                get {
                    return this.columnSiteID;
                }
            }

            /// <summary>
            /// The column handle used with Rows.Find; FindBySiteDescription_Key depends on this
            /// column being the table's sole primary key column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SiteDescription_KeyColumn {
                get {
                    return this.columnSiteDescription_Key;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LocatorColumn {
                get {
                    return this.columnLocator;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TestDateColumn {
                get {
                    return this.columnTestDate;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PercentRegistrationColumn {
                get {
                    return this.columnPercentRegistration;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomerColumn {
                get {
                    return this.columnCustomer;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AccountNumberColumn {
                get {
                    return this.columnAccountNumber;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Address1Column {
                get {
                    return this.columnAddress1;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Address2Column {
                get {
                    return this.columnAddress2;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CityColumn {
                get {
                    return this.columnCity;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StateColumn {
                get {
                    return this.columnState;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ZipColumn {
                get {
                    return this.columnZip;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PrimaryVoltageColumn {
                get {
                    return this.columnPrimaryVoltage;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BillingMultiplierColumn {
                get {
                    return this.columnBillingMultiplier;
                }
            }

            /// <summary>
            /// The CT, PT, Meter and AMR properties from here to AMR_SNColumn expose the same
            /// fields listed in the value array at indexes 14 to 29, in the same order.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CT_A_KeyColumn {
                get {
                    return this.columnCT_A_Key;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CT_B_KeyColumn {
                get {
                    return this.columnCT_B_Key;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CT_C_KeyColumn {
                get {
                    return this.columnCT_C_Key;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CT_A_SNColumn {
                get {
                    return this.columnCT_A_SN;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CT_B_SNColumn {
                get {
                    return this.columnCT_B_SN;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CT_C_SNColumn {
                get {
                    return this.columnCT_C_SN;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PT_A_KeyColumn {
                get {
                    return this.columnPT_A_Key;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PT_B_KeyColumn {
                get {
                    return this.columnPT_B_Key;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PT_C_KeyColumn {
                get {
                    return this.columnPT_C_Key;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PT_A_SNColumn {
                get {
                    return this.columnPT_A_SN;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PT_B_SNColumn {
                get {
                    return this.columnPT_B_SN;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PT_C_SNColumn {
                get {
                    return this.columnPT_C_SN;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Meter_KeyColumn {
                get {
                    return this.columnMeter_Key;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MeterSNColumn {
                get {
                    return this.columnMeterSN;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AMR_KeyColumn {
                get {
                    return this.columnAMR_Key;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AMR_SNColumn {
                get {
                    return this.columnAMR_SN;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EnabledColumn {
                get {
                    return this.columnEnabled;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LastModifiedColumn {
                get {
                    return this.columnLastModified;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MeterNumberColumn {
                get {
                    return this.columnMeterNumber;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CountryColumn {
                get {
                    return this.columnCountry;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NextTestColumn {
                get {
                    return this.columnNextTest;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SubstationColumn {
                get {
                    return this.columnSubstation;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CommunicationIDColumn {
                get {
                    return this.columnCommunicationID;
                }
            }

            /// <summary>
            /// CustomField1Column and CustomField2Column come before TestSetup_KeyColumn, while
            /// CustomField3Column onward follow TelephoneColumn; the properties keep the same split
            /// as the value array.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomField1Column {
                get {
                    return this.columnCustomField1;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomField2Column {
                get {
                    return this.columnCustomField2;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TestSetup_KeyColumn {
                get {
                    return this.columnTestSetup_Key;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ServiceTypeFileNameColumn {
                get {
                    return this.columnServiceTypeFileName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn KtColumn {
                get {
                    return this.columnKt;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MeterNetworkAddressColumn {
                get {
                    return this.columnMeterNetworkAddress;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InstructionsColumn {
                get {
                    return this.columnInstructions;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TelephoneColumn {
                get {
                    return this.columnTelephone;
                }
            }

            /// <summary>
            /// This property opens the block for CustomField3 to CustomField60, each a plain getter
            /// over its field with no lookup or validation.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomField3Column {
                get {
                    return this.columnCustomField3;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomField4Column {
                get {
                    return this.columnCustomField4;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomField5Column {
                get {
                    return this.columnCustomField5;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomField6Column {
                get {
                    return this.columnCustomField6;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomField7Column {
                get {
                    return this.columnCustomField7;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomField8Column {
                get {
                    return this.columnCustomField8;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomField9Column {
                get {
                    return this.columnCustomField9;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomField10Column {
                get {
                    return this.columnCustomField10;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomField11Column {
                get {
                    return this.columnCustomField11;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomField12Column {
                get {
                    return this.columnCustomField12;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomField13Column {
                get {
                    return this.columnCustomField13;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomField14Column {
                get {
                    return this.columnCustomField14;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomField15Column {
                get {
                    return this.columnCustomField15;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomField16Column {
                get {
                    return this.columnCustomField16;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomField17Column {
                get {
                    return this.columnCustomField17;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomField18Column {
                get {
                    return this.columnCustomField18;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomField19Column {
                get {
                    return this.columnCustomField19;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomField20Column {
                get {
                    return this.columnCustomField20;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomField21Column {
                get {
                    return this.columnCustomField21;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomField22Column {
                get {
                    return this.columnCustomField22;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomField23Column {
                get {
                    return this.columnCustomField23;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomField24Column {
                get {
                    return this.columnCustomField24;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomField25Column {
                get {
                    return this.columnCustomField25;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomField26Column {
                get {
                    return this.columnCustomField26;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomField27Column {
                get {
                    return this.columnCustomField27;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomField28Column {
                get {
                    return this.columnCustomField28;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomField29Column {
                get {
                    return this.columnCustomField29;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomField30Column {
                get {
                    return this.columnCustomField30;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomField31Column {
                get {
                    return this.columnCustomField31;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomField32Column {
                get {
                    return this.columnCustomField32;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomField33Column {
                get {
                    return this.columnCustomField33;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomField34Column {
                get {
                    return this.columnCustomField34;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomField35Column {
                get {
                    return this.columnCustomField35;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomField36Column {
                get {
                    return this.columnCustomField36;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomField37Column {
                get {
                    return this.columnCustomField37;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomField38Column {
                get {
                    return this.columnCustomField38;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomField39Column {
                get {
                    return this.columnCustomField39;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomField40Column {
                get {
                    return this.columnCustomField40;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomField41Column {
                get {
                    return this.columnCustomField41;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomField42Column {
                get {
                    return this.columnCustomField42;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomField43Column {
                get {
                    return this.columnCustomField43;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomField44Column {
                get {
                    return this.columnCustomField44;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomField45Column {
                get {
                    return this.columnCustomField45;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomField46Column {
                get {
                    return this.columnCustomField46;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomField47Column {
                get {
                    return this.columnCustomField47;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomField48Column {
                get {
                    return this.columnCustomField48;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomField49Column {
                get {
                    return this.columnCustomField49;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomField50Column {
                get {
                    return this.columnCustomField50;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomField51Column {
                get {
                    return this.columnCustomField51;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomField52Column {
                get {
                    return this.columnCustomField52;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomField53Column {
                get {
                    return this.columnCustomField53;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomField54Column {
                get {
                    return this.columnCustomField54;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomField55Column {
                get {
                    return this.columnCustomField55;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomField56Column {
                get {
                    return this.columnCustomField56;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomField57Column {
                get {
                    return this.columnCustomField57;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomField58Column {
                get {
                    return this.columnCustomField58;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomField59Column {
                get {
                    return this.columnCustomField59;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomField60Column {
                get {
                    return this.columnCustomField60;
                }
            }

            /// <summary>
            /// InternallyAlteredColumn, ServiceColumn and MeterFormColumn expose the last three
            /// fields, at value-array indexes 103 to 105.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InternallyAlteredColumn {
                get {
                    return this.columnInternallyAltered;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ServiceColumn {
                get {
                    return this.columnService;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MeterFormColumn {
                get {
                    return this.columnMeterForm;
                }
            }

            /// <summary>
            /// Counts every row in Rows, including rows marked deleted but not yet accepted,
            /// because DataRowCollection.Count keeps them until AcceptChanges.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            /// <summary>
            /// Gives typed access by zero-based position. Rows throws IndexOutOfRangeException
            /// outside 0 to Count - 1, and the cast succeeds only for rows the table created as
            /// SiteDescriptionRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SiteDescriptionRow this[int index] {
                get {
                    return ((SiteDescriptionRow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// Each of the four events takes a SiteDescriptionRowChangeEventHandler and is separate
            /// from DataTable's own RowChanging, RowChanged, RowDeleting and RowDeleted events;
            /// nothing in this class raises them.
            /// </summary>
            public event SiteDescriptionRowChangeEventHandler SiteDescriptionRowChanging;
            
            public event SiteDescriptionRowChangeEventHandler SiteDescriptionRowChanged;
            
            public event SiteDescriptionRowChangeEventHandler SiteDescriptionRowDeleting;
            
            public event SiteDescriptionRowChangeEventHandler SiteDescriptionRowDeleted;

            /// <summary>
            /// Adds a row that the caller built, normally from NewRow. Rows.Add throws
            /// ArgumentException if the row already belongs to this or another table, and it
            /// enforces any constraints, such as a duplicate primary key.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddSiteDescriptionRow(SiteDescriptionRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Builds a row from 106 positional values and adds it. ItemArray writes the values in
            /// Columns order, so index 0 goes to the first column, and so on; passing a null string
            /// leaves that column at its NewRow default. If Rows.Add then fails, for example on a
            /// duplicate key, the exception propagates and the filled row is left detached.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SiteDescriptionRow AddSiteDescriptionRow(string SiteID, long SiteDescription_Key, string Locator, System.DateTime TestDate, float PercentRegistration, string Customer, string AccountNumber, string Address1, string Address2, string City, string State, string Zip, float PrimaryVoltage, float BillingMultiplier, long CT_A_Key, long CT_B_Key, long CT_C_Key, string CT_A_SN, string CT_B_SN, string CT_C_SN, long PT_A_Key, long PT_B_Key, long PT_C_Key, string PT_A_SN, string PT_B_SN, string PT_C_SN, long Meter_Key, string MeterSN, long AMR_Key, string AMR_SN, bool Enabled, System.DateTime LastModified, string MeterNumber, string Country, System.DateTime NextTest, string Substation, string CommunicationID, string CustomField1, string CustomField2, long TestSetup_Key, string ServiceTypeFileName, float Kt, string MeterNetworkAddress, string Instructions, string Telephone, string CustomField3, string CustomField4, string CustomField5, string CustomField6, string CustomField7, string CustomField8, string CustomField9, string CustomField10, string CustomField11, string CustomField12, string CustomField13, string CustomField14, string CustomField15, string CustomField16, string CustomField17, string CustomField18, string CustomField19, string CustomField20, string CustomField21, string CustomField22, string CustomField23, string CustomField24, string CustomField25, string CustomField26, string CustomField27, string CustomField28, string CustomField29, string CustomField30, string CustomField31, string CustomField32, string CustomField33, string CustomField34, string CustomField35, string CustomField36, string CustomField37, string CustomField38, string CustomField39, string CustomField40, string CustomField41, string CustomField42, string CustomField43, string CustomField44, string CustomField45, string CustomField46, string CustomField47, string CustomField48, string CustomField49, string CustomField50, string CustomField51, string CustomField52, string CustomField53, string CustomField54, string CustomField55, string CustomField56, string CustomField57, string CustomField58, string CustomField59, string CustomField60, bool InternallyAltered, string Service, string MeterForm) {
                // NewRow creates a detached row that already carries each column's default value,
                // which any null string in the array later preserves.
                SiteDescriptionRow rowSiteDescriptionRow = ((SiteDescriptionRow)(this.NewRow()));
                // Value-type arguments (long, float, DateTime, bool) are boxed here and so are
                // never null; only the string arguments can be skipped by ItemArray.
                object[] columnValuesArray = new object[] {
                        SiteID,
                        SiteDescription_Key,
                        Locator,
                        TestDate,
                        PercentRegistration,
                        Customer,
                        AccountNumber,
                        Address1,
                        Address2,
                        City,
                        State,
                        Zip,
                        PrimaryVoltage,
                        BillingMultiplier,
                        CT_A_Key,
                        CT_B_Key,
                        CT_C_Key,
                        CT_A_SN,
                        CT_B_SN,
                        CT_C_SN,
                        PT_A_Key,
                        PT_B_Key,
                        PT_C_Key,
                        PT_A_SN,
                        PT_B_SN,
                        PT_C_SN,
                        Meter_Key,
                        MeterSN,
                        AMR_Key,
                        AMR_SN,
                        Enabled,
                        LastModified,
                        MeterNumber,
                        Country,
                        NextTest,
                        Substation,
                        CommunicationID,
                        CustomField1,
                        CustomField2,
                        TestSetup_Key,
                        ServiceTypeFileName,
                        Kt,
                        MeterNetworkAddress,
                        Instructions,
                        Telephone,
                        CustomField3,
                        CustomField4,
                        CustomField5,
                        CustomField6,
                        CustomField7,
                        CustomField8,
                        CustomField9,
                        CustomField10,
                        CustomField11,
                        CustomField12,
                        CustomField13,
                        CustomField14,
                        CustomField15,
                        CustomField16,
                        CustomField17,
                        CustomField18,
                        CustomField19,
                        CustomField20,
                        CustomField21,
                        CustomField22,
                        CustomField23,
                        CustomField24,
                        CustomField25,
                        CustomField26,
                        CustomField27,
                        CustomField28,
                        CustomField29,
                        CustomField30,
                        CustomField31,
                        CustomField32,
                        CustomField33,
                        CustomField34,
                        CustomField35,
                        CustomField36,
                        CustomField37,
                        CustomField38,
                        CustomField39,
                        CustomField40,
                        CustomField41,
                        CustomField42,
                        CustomField43,
                        CustomField44,
                        CustomField45,
                        CustomField46,
                        CustomField47,
                        CustomField48,
                        CustomField49,
                        CustomField50,
                        CustomField51,
                        CustomField52,
                        CustomField53,
                        CustomField54,
                        CustomField55,
                        CustomField56,
                        CustomField57,
                        CustomField58,
                        CustomField59,
                        CustomField60,
                        InternallyAltered,
                        Service,
                        MeterForm};
                // Assigning ItemArray converts each value to its column's DataType; a value that
                // cannot be converted, or an array longer than the column count, makes this throw
                // before the row is added.
                rowSiteDescriptionRow.ItemArray = columnValuesArray;
                // The row joins the table only here, so constraint checks and the table's
                // row-added handling happen after every column has its value.
                this.Rows.Add(rowSiteDescriptionRow);
                return rowSiteDescriptionRow;
            }

            /// <summary>
            /// Rows.Find takes a one-element key array matching a single-column primary key; it
            /// returns null when no row has this key and throws MissingPrimaryKeyException when the
            /// table has no primary key.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SiteDescriptionRow FindBySiteDescription_Key(long SiteDescription_Key) {
                return ((SiteDescriptionRow)(this.Rows.Find(new object[] {
                            SiteDescription_Key})));
            }

            /// <summary>
            /// DataTable itself is not enumerable, so this lets foreach walk the table directly; it
            /// yields the rows as object, in Rows order, and each needs casting to
            /// SiteDescriptionRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// base.Clone copies the schema without rows and builds the new instance through
            /// CreateInstance, which is why the cast to SiteDescriptionDataTable holds.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                SiteDescriptionDataTable cln = ((SiteDescriptionDataTable)(base.Clone()));
                // InitVars is called on the copy before it is returned, because the column
                // properties only return fields and the caller may use them right away.
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// DataTable.Clone and Copy use this factory; returning the typed table instead of a
            /// plain DataTable is what lets Clone cast its result.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new SiteDescriptionDataTable();
            }
        }
    }
}
