/*
 * Defines two strongly typed DataTable classes nested in PowerMasterDataSet. The manufacturer
 * table builds its columns, primary key and length limits, creates typed rows, passes row change
 * and delete notifications on, and adds its dataset's XML schema to a schema set. The test-data
 * table keeps one private DataColumn field per column, with read-only accessors, typed row access
 * by position, four row events and an add method. Construction sets TableName, then calls
 * BeginInit, InitClass and EndInit, so the columns exist before any row is created. New rows go
 * from NewRow into NewRowFromBuilder, and each row notification runs the base DataTable logic
 * before the typed one.
 */
namespace Product {
    using System;
    using System.Data;
    using System.Xml.Serialization;


    public partial class PowerMasterDataSet : System.Data.DataSet {
        
        public partial class AMRManufacturerDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            /// <summary>
            /// Builds the columns in a fixed order, which becomes their ordinal order in Columns
            /// and the element order when the table is written as XML. Each column is created with
            /// a null expression and MappingType.Element, so every value is stored directly rather
            /// than computed, and is serialized as a child element rather than an attribute.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                // Every column except LastModified is typed as string, so any numeric or format
                // checking of values such as Zip or ContactPhone is left to callers.
                this.columnManufacturer = new global::System.Data.DataColumn("Manufacturer", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnManufacturer);
                this.columnAddress1 = new global::System.Data.DataColumn("Address1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAddress1);
                this.columnAddress2 = new global::System.Data.DataColumn("Address2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAddress2);
                this.columnCity = new global::System.Data.DataColumn("City", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCity);
                this.columnState = new global::System.Data.DataColumn("State", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnState);
                this.columnZip = new global::System.Data.DataColumn("Zip", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnZip);
                this.columnContact = new global::System.Data.DataColumn("Contact", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnContact);
                this.columnContactPhone = new global::System.Data.DataColumn("ContactPhone", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnContactPhone);
                this.columnCountry = new global::System.Data.DataColumn("Country", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCountry);
                // LastModified is the only non-string column; a value that cannot be converted to
                // DateTime is rejected by the column's type conversion rather than being stored as
                // text.
                this.columnLastModified = new global::System.Data.DataColumn("LastModified", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLastModified);
                this.columnWebSite = new global::System.Data.DataColumn("WebSite", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWebSite);
                // The final true argument makes this unique constraint the table's primary key, so
                // PrimaryKey becomes the Manufacturer column and Rows.Find can look rows up by
                // manufacturer. While constraints are enforced, adding a second row with an equal
                // name throws ConstraintException. Equality follows the table's CaseSensitive
                // setting, which defaults to false, so "Abc" and "abc" collide under the default.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnManufacturer}, true));
                // With AllowDBNull false and no default value, a row whose Manufacturer is never
                // set, or is set to DBNull, is rejected with NoNullAllowedException when it is
                // added or when it is edited while already in the table.
                this.columnManufacturer.AllowDBNull = false;
                this.columnManufacturer.Unique = true;
                // MaxLength is checked each time a string is assigned. A 32-character manufacturer
                // name is accepted, and a 33-character one throws ArgumentException.
                this.columnManufacturer.MaxLength = 32;
                this.columnAddress1.MaxLength = 64;
                this.columnAddress2.MaxLength = 64;
                this.columnCity.MaxLength = 50;
                // The limits below work the same way: State takes at most 2 characters and Zip at
                // most 10, so a nine-digit code written with a dash fits exactly.
                this.columnState.MaxLength = 2;
                this.columnZip.MaxLength = 10;
                this.columnContact.MaxLength = 32;
                this.columnContactPhone.MaxLength = 16;
                this.columnCountry.MaxLength = 6;
                this.columnWebSite.MaxLength = 536870911;
            }
            
            /// <summary>
            /// Returns a detached row that has this table's schema. It does not count in Rows until
            /// it is passed to Rows.Add, so the required Manufacturer value and the unique key are
            /// only checked then. The cast holds because NewRowFromBuilder below builds every row
            /// as an AMRManufacturerRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public AMRManufacturerRow NewAMRManufacturerRow() {
                return ((AMRManufacturerRow)(this.NewRow()));
            }
            
            /// <summary>
            /// DataTable calls this factory whenever it needs a new row object. Returning the typed
            /// row here is what lets the casts in NewAMRManufacturerRow and in the notification
            /// overrides succeed.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new AMRManufacturerRow(builder);
            }
            
            /// <summary>
            /// Tells the DataTable base which row class to use when it allocates row arrays. It has
            /// to agree with the type that NewRowFromBuilder returns, or typed casts on those
            /// arrays fail.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(AMRManufacturerRow);
            }
            
            /// <summary>
            /// Runs the base handler first, which raises the untyped RowChanged event, and only
            /// then raises the typed notification through ao, and only when ao is non-null.
            /// e.Action is passed through unchanged, so subscribers can tell an add from a change,
            /// commit or rollback.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                // The null check means a change made with nothing attached costs only the base
                // event; the typed event object is built only when it will be delivered.
                if ((this.ao != null)) {
                    this.ao(this, new AMRManufacturerRowChangeEvent(((AMRManufacturerRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Fires before a change is applied, base event first. An exception thrown by any
            /// subscriber propagates out of the row edit and cancels that change.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.an != null)) {
                    this.an(this, new AMRManufacturerRowChangeEvent(((AMRManufacturerRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Fires after a row has been marked deleted. At that point reading its current values
            /// throws DeletedRowInaccessibleException, so subscribers must read the Original
            /// version of the row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.aq != null)) {
                    this.aq(this, new AMRManufacturerRowChangeEvent(((AMRManufacturerRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Fires before the deletion, while the row's current values can still be read. Like
            /// the changing notification, the base event is raised before the typed one.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.ap != null)) {
                    this.ap(this, new AMRManufacturerRowChangeEvent(((AMRManufacturerRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Unlike DataRow.Delete, Rows.Remove takes the row out of the collection at once
            /// rather than marking it Deleted. No pending deletion is left for a later update to
            /// write back.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveAMRManufacturerRow(AMRManufacturerRow row) {
                this.Rows.Remove(row);
            }
            
            /// <summary>
            /// Builds the XML schema type for this table. Its sequence allows any number of
            /// elements from the XML Schema namespace, then diffgram elements, all processed laxly,
            /// and it carries fixed namespace and tableTypeName attributes. As a side effect it
            /// makes sure xs holds the PowerMasterDataSet schema, adding it only when no matching
            /// copy is found.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                // This dataset instance is used only to supply the namespace value and the full
                // schema; it is neither returned nor stored.
                PowerMasterDataSet ds = new PowerMasterDataSet();
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                // MinOccurs 0 with MaxOccurs decimal.MaxValue lets the inline schema content be
                // absent or repeated without limit.
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                // MinOccurs 1 with MaxOccurs left at its default of 1 means exactly one element
                // from the diffgram namespace is expected.
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                // FixedValue requires the namespace attribute to carry exactly the dataset's
                // namespace, so a document can be matched to this dataset type.
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "AMRManufacturerDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                // XmlSchemaSet can hold several schemas with the same target namespace. The
                // dataset schema is therefore compared with each schema already there before it is
                // added, so repeated calls do not keep adding copies.
                global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
                if (xs.Contains(dsSchema.TargetNamespace)) {
                    // Both streams are closed in the finally block, including when the method
                    // returns early from inside the loop.
                    global::System.IO.MemoryStream s1 = new global::System.IO.MemoryStream();
                    global::System.IO.MemoryStream s2 = new global::System.IO.MemoryStream();
                    try {
                        global::System.Xml.Schema.XmlSchema schema = null;
                        dsSchema.Write(s1);
                        // s1 holds the dataset schema, written once before the loop. For each
                        // candidate, s2 is truncated to zero length and rewritten so that its
                        // bytes can be compared with s1 from the start.
                        for (global::System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                            schema = ((global::System.Xml.Schema.XmlSchema)(schemas.Current));
                            s2.SetLength(0);
                            schema.Write(s2);
                            // Lengths are compared first, so only serializations of the same size
                            // are scanned byte by byte.
                            if ((s1.Length == s2.Length)) {
                                s1.Position = 0;
                                s2.Position = 0;
                                // The empty loop reads both streams in step. It stops when s1's
                                // position reaches its end or when a pair of bytes read differs.
                                for (; ((s1.Position != s1.Length) 
                                            && (s1.ReadByte() == s2.ReadByte())); ) {
                                    ;
                                }
                                // When the loop ends with s1 at its end, the existing schema is
                                // taken as a match: xs is left untouched and only the type is
                                // returned.
                                if ((s1.Position == s1.Length)) {
                                    return type;
                                }
                            }
                        }
                    }
                    finally {
                        if ((s1 != null)) {
                            s1.Close();
                        }
                        if ((s2 != null)) {
                            s2.Close();
                        }
                    }
                }
                // Reached when xs has nothing under the dataset's target namespace or when no
                // candidate matched. After the add, later calls find the schema there and take the
                // comparison path above.
                xs.Add(dsSchema);
                return type;
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class BasicTestDataDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            /// <summary>
            /// Each column field backs one read-only ...Column property below, which returns it
            /// unchanged. The fields are private, so callers can read the column objects but cannot
            /// replace them.
            /// </summary>
            private global::System.Data.DataColumn columnBasicTestData_Key;
            
            private global::System.Data.DataColumn columnMasterTestRecord_Key;
            
            private global::System.Data.DataColumn columnMeterTestMaster_Key;
            
            private global::System.Data.DataColumn columnRecordDateTime;
            
            private global::System.Data.DataColumn columnFrequency;
            
            private global::System.Data.DataColumn columnVDesignator_A;
            
            private global::System.Data.DataColumn columnVDesignator_B;
            
            private global::System.Data.DataColumn columnVDesignator_C;
            
            private global::System.Data.DataColumn columnIDesignator_A;
            
            private global::System.Data.DataColumn columnIDesignator_B;
            
            private global::System.Data.DataColumn columnIDesignator_C;
            
            private global::System.Data.DataColumn columnVRMS_A;
            
            private global::System.Data.DataColumn columnVRMS_B;
            
            private global::System.Data.DataColumn columnVRMS_C;
            
            private global::System.Data.DataColumn columnVRMS_N;
            
            private global::System.Data.DataColumn columnIRMS_A;
            
            private global::System.Data.DataColumn columnIRMS_B;
            
            private global::System.Data.DataColumn columnIRMS_C;
            
            private global::System.Data.DataColumn columnIRMS_N;
            
            private global::System.Data.DataColumn columnVPhase_A;
            
            private global::System.Data.DataColumn columnVPhase_B;
            
            private global::System.Data.DataColumn columnVPhase_C;
            
            private global::System.Data.DataColumn columnIPhase_A;
            
            private global::System.Data.DataColumn columnIPhase_B;
            
            private global::System.Data.DataColumn columnIPhase_C;
            
            private global::System.Data.DataColumn columnPF_A;
            
            private global::System.Data.DataColumn columnPF_B;
            
            private global::System.Data.DataColumn columnPF_C;
            
            private global::System.Data.DataColumn columnWatts_A;
            
            private global::System.Data.DataColumn columnWatts_B;
            
            private global::System.Data.DataColumn columnWatts_C;
            
            private global::System.Data.DataColumn columnVA_A;
            
            private global::System.Data.DataColumn columnVA_B;
            
            private global::System.Data.DataColumn columnVA_C;
            
            private global::System.Data.DataColumn columnVAR_A;
            
            private global::System.Data.DataColumn columnVAR_B;
            
            private global::System.Data.DataColumn columnVAR_C;
            
            private global::System.Data.DataColumn columnQ_A;
            
            private global::System.Data.DataColumn columnQ_B;
            
            private global::System.Data.DataColumn columnQ_C;
            
            private global::System.Data.DataColumn columnVTHD_A;
            
            private global::System.Data.DataColumn columnVTHD_B;
            
            private global::System.Data.DataColumn columnVTHD_C;
            
            private global::System.Data.DataColumn columnITHD_A;
            
            private global::System.Data.DataColumn columnITHD_B;
            
            private global::System.Data.DataColumn columnITHD_C;
            
            private global::System.Data.DataColumn columnVSys;
            
            private global::System.Data.DataColumn columnISys;
            
            private global::System.Data.DataColumn columnWattsSys;
            
            private global::System.Data.DataColumn columnVASys;
            
            private global::System.Data.DataColumn columnVARSys;
            
            private global::System.Data.DataColumn columnQSys;
            
            private global::System.Data.DataColumn columnVMode;
            
            private global::System.Data.DataColumn columnIMode;
            
            private global::System.Data.DataColumn columnWMode;
            
            private global::System.Data.DataColumn columnVAMode;
            
            private global::System.Data.DataColumn columnVARMode;
            
            private global::System.Data.DataColumn columnVARSysMode;
            
            private global::System.Data.DataColumn columnPFMode;
            
            private global::System.Data.DataColumn columnDataMode;
            
            private global::System.Data.DataColumn columnConnectionView;
            
            private global::System.Data.DataColumn columnEXTPULSE1Phase;
            
            private global::System.Data.DataColumn columnEXTPULSE1Mode;
            
            private global::System.Data.DataColumn columnEXTPULSE1Value;
            
            private global::System.Data.DataColumn columnEXTPULSE2Phase;
            
            private global::System.Data.DataColumn columnEXTPULSE2Mode;
            
            private global::System.Data.DataColumn columnEXTPULSE2Value;
            
            private global::System.Data.DataColumn columnEXTPULSE3Phase;
            
            private global::System.Data.DataColumn columnEXTPULSE3Mode;
            
            private global::System.Data.DataColumn columnEXTPULSE3Value;
            
            private global::System.Data.DataColumn columnVRMS_AB;
            
            private global::System.Data.DataColumn columnVRMS_BC;
            
            private global::System.Data.DataColumn columnVRMS_CA;
            
            private global::System.Data.DataColumn columnVPhase_AB;
            
            private global::System.Data.DataColumn columnVPhase_BC;
            
            private global::System.Data.DataColumn columnVPhase_CA;
            
            private global::System.Data.DataColumn columnIPhase_AB;
            
            private global::System.Data.DataColumn columnIPhase_BC;
            
            private global::System.Data.DataColumn columnIPhase_CA;
            
            /// <summary>
            /// These are the invocation lists for the four typed events. Each event's add and
            /// remove accessors rebuild them with Delegate.Combine and Delegate.Remove, and a field
            /// stays null while no handler is attached.
            /// </summary>
            private BasicTestDataRowChangeEventHandler basicTestDataRowChanging;
            
            private BasicTestDataRowChangeEventHandler basicTestDataRowChanged;
            
            private BasicTestDataRowChangeEventHandler basicTestDataRowDeleting;
            
            private BasicTestDataRowChangeEventHandler basicTestDataRowDeleted;
            
            /// <summary>
            /// TableName is set before InitClass, so the table already has its name when its
            /// columns are built. BeginInit and EndInit bracket InitClass so that column and
            /// constraint setup counts as one initialization, with any deferred work done at
            /// EndInit.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public BasicTestDataDataTable() {
                this.TableName = "BasicTestData";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// Copies only naming and settings from an existing table; no columns or rows are
            /// copied here. The source must belong to a DataSet, because table.DataSet is
            /// dereferenced without a null check.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal BasicTestDataDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                // CaseSensitive, Locale and Namespace are copied only when the source differs from
                // its DataSet. Otherwise this table keeps taking those values from whichever
                // DataSet it is added to.
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                // Locales are compared by their culture names, so two distinct CultureInfo objects
                // for en-US count as equal and nothing is copied.
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                // Prefix and MinimumCapacity are copied without condition. MinimumCapacity only
                // presizes row storage and does not limit how many rows the table can hold.
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            /// <summary>
            /// Each accessor returns the same DataColumn instance on every call. That instance can
            /// be used as a DataRow indexer key, which avoids looking the column up by name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BasicTestData_KeyColumn {
                get {
                    return this.columnBasicTestData_Key;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MasterTestRecord_KeyColumn {
                get {
                    return this.columnMasterTestRecord_Key;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MeterTestMaster_KeyColumn {
                get {
                    return this.columnMeterTestMaster_Key;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RecordDateTimeColumn {
                get {
                    return this.columnRecordDateTime;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FrequencyColumn {
                get {
                    return this.columnFrequency;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VDesignator_AColumn {
                get {
                    return this.columnVDesignator_A;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VDesignator_BColumn {
                get {
                    return this.columnVDesignator_B;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VDesignator_CColumn {
                get {
                    return this.columnVDesignator_C;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDesignator_AColumn {
                get {
                    return this.columnIDesignator_A;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDesignator_BColumn {
                get {
                    return this.columnIDesignator_B;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDesignator_CColumn {
                get {
                    return this.columnIDesignator_C;
                }
            }
            
            /// <summary>
            /// The RMS accessors come in A, B and C sets plus an N set. Each one is a plain field
            /// read with no lookup in Columns, so it keeps returning its field even if Columns is
            /// changed elsewhere.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VRMS_AColumn {
                get {
                    return this.columnVRMS_A;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VRMS_BColumn {
                get {
                    return this.columnVRMS_B;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VRMS_CColumn {
                get {
                    return this.columnVRMS_C;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VRMS_NColumn {
                get {
                    return this.columnVRMS_N;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IRMS_AColumn {
                get {
                    return this.columnIRMS_A;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IRMS_BColumn {
                get {
                    return this.columnIRMS_B;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IRMS_CColumn {
                get {
                    return this.columnIRMS_C;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IRMS_NColumn {
                get {
                    return this.columnIRMS_N;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VPhase_AColumn {
                get {
                    return this.columnVPhase_A;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VPhase_BColumn {
                get {
                    return this.columnVPhase_B;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VPhase_CColumn {
                get {
                    return this.columnVPhase_C;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IPhase_AColumn {
                get {
                    return this.columnIPhase_A;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IPhase_BColumn {
                get {
                    return this.columnIPhase_B;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IPhase_CColumn {
                get {
                    return this.columnIPhase_C;
                }
            }
            
            /// <summary>
            /// Like every accessor here, this getter has no null check: it returns null if its
            /// field was never assigned.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PF_AColumn {
                get {
                    return this.columnPF_A;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PF_BColumn {
                get {
                    return this.columnPF_B;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PF_CColumn {
                get {
                    return this.columnPF_C;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Watts_AColumn {
                get {
                    return this.columnWatts_A;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Watts_BColumn {
                get {
                    return this.columnWatts_B;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Watts_CColumn {
                get {
                    return this.columnWatts_C;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VA_AColumn {
                get {
                    return this.columnVA_A;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VA_BColumn {
                get {
                    return this.columnVA_B;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VA_CColumn {
                get {
                    return this.columnVA_C;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VAR_AColumn {
                get {
                    return this.columnVAR_A;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VAR_BColumn {
                get {
                    return this.columnVAR_B;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VAR_CColumn {
                get {
                    return this.columnVAR_C;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Q_AColumn {
                get {
                    return this.columnQ_A;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Q_BColumn {
                get {
                    return this.columnQ_B;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Q_CColumn {
                get {
                    return this.columnQ_C;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VTHD_AColumn {
                get {
                    return this.columnVTHD_A;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VTHD_BColumn {
                get {
                    return this.columnVTHD_B;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VTHD_CColumn {
                get {
                    return this.columnVTHD_C;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ITHD_AColumn {
                get {
                    return this.columnITHD_A;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ITHD_BColumn {
                get {
                    return this.columnITHD_B;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ITHD_CColumn {
                get {
                    return this.columnITHD_C;
                }
            }
            
            /// <summary>
            /// The system-level columns have no phase suffix. They are exposed the same way as the
            /// per-phase ones, as direct reads of their private fields.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VSysColumn {
                get {
                    return this.columnVSys;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ISysColumn {
                get {
                    return this.columnISys;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WattsSysColumn {
                get {
                    return this.columnWattsSys;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VASysColumn {
                get {
                    return this.columnVASys;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VARSysColumn {
                get {
                    return this.columnVARSys;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn QSysColumn {
                get {
                    return this.columnQSys;
                }
            }
            
            /// <summary>
            /// The mode accessors follow the same pattern: each returns only its column object, and
            /// reading or writing the values goes through the rows.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VModeColumn {
                get {
                    return this.columnVMode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IModeColumn {
                get {
                    return this.columnIMode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WModeColumn {
                get {
                    return this.columnWMode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VAModeColumn {
                get {
                    return this.columnVAMode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VARModeColumn {
                get {
                    return this.columnVARMode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VARSysModeColumn {
                get {
                    return this.columnVARSysMode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PFModeColumn {
                get {
                    return this.columnPFMode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DataModeColumn {
                get {
                    return this.columnDataMode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ConnectionViewColumn {
                get {
                    return this.columnConnectionView;
                }
            }
            
            /// <summary>
            /// Each of the three external pulse groups exposes Phase, Mode and Value columns in the
            /// same order, so code that handles group n can take the matching set of three.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EXTPULSE1PhaseColumn {
                get {
                    return this.columnEXTPULSE1Phase;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EXTPULSE1ModeColumn {
                get {
                    return this.columnEXTPULSE1Mode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EXTPULSE1ValueColumn {
                get {
                    return this.columnEXTPULSE1Value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EXTPULSE2PhaseColumn {
                get {
                    return this.columnEXTPULSE2Phase;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EXTPULSE2ModeColumn {
                get {
                    return this.columnEXTPULSE2Mode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EXTPULSE2ValueColumn {
                get {
                    return this.columnEXTPULSE2Value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EXTPULSE3PhaseColumn {
                get {
                    return this.columnEXTPULSE3Phase;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EXTPULSE3ModeColumn {
                get {
                    return this.columnEXTPULSE3Mode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EXTPULSE3ValueColumn {
                get {
                    return this.columnEXTPULSE3Value;
                }
            }
            
            /// <summary>
            /// The phase-pair accessors use the AB, BC and CA suffixes, one per pairing, alongside
            /// the single-phase accessors above.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VRMS_ABColumn {
                get {
                    return this.columnVRMS_AB;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VRMS_BCColumn {
                get {
                    return this.columnVRMS_BC;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VRMS_CAColumn {
                get {
                    return this.columnVRMS_CA;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VPhase_ABColumn {
                get {
                    return this.columnVPhase_AB;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VPhase_BCColumn {
                get {
                    return this.columnVPhase_BC;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VPhase_CAColumn {
                get {
                    return this.columnVPhase_CA;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IPhase_ABColumn {
                get {
                    return this.columnIPhase_AB;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IPhase_BCColumn {
                get {
                    return this.columnIPhase_BC;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IPhase_CAColumn {
                get {
                    return this.columnIPhase_CA;
                }
            }
            
            /// <summary>
            /// Counts every row in Rows, including rows marked Deleted that have not yet been
            /// accepted. It can therefore be larger than the number of rows shown by a view
            /// filtered on row state.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            /// Gives typed access by position into Rows. An index outside 0 to Count-1 throws
            /// IndexOutOfRangeException, and the cast requires the stored row to be a
            /// BasicTestDataRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public BasicTestDataRow this[int index] {
                get {
                    return ((BasicTestDataRow)(this.Rows[index]));
                }
            }
            
            /// <summary>
            /// MethodImplOptions.Synchronized locks the table instance during each add and remove,
            /// so handlers attached at the same time from different threads are not lost. Removing
            /// a handler that was never added leaves the list unchanged.
            /// </summary>
            public event BasicTestDataRowChangeEventHandler BasicTestDataRowChanging {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.basicTestDataRowChanging = ((BasicTestDataRowChangeEventHandler)(global::System.Delegate.Combine(this.basicTestDataRowChanging, value)));
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.basicTestDataRowChanging = ((BasicTestDataRowChangeEventHandler)(global::System.Delegate.Remove(this.basicTestDataRowChanging, value)));
                }
            }
            
            /// <summary>
            /// Uses the same synchronized accessor pattern, backed by basicTestDataRowChanged. The
            /// field is null while no handler is attached.
            /// </summary>
            public event BasicTestDataRowChangeEventHandler BasicTestDataRowChanged {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.basicTestDataRowChanged = ((BasicTestDataRowChangeEventHandler)(global::System.Delegate.Combine(this.basicTestDataRowChanged, value)));
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.basicTestDataRowChanged = ((BasicTestDataRowChangeEventHandler)(global::System.Delegate.Remove(this.basicTestDataRowChanged, value)));
                }
            }
            
            /// <summary>
            /// Removing the last handler sets basicTestDataRowDeleting back to null, because
            /// Delegate.Remove returns null when the list becomes empty.
            /// </summary>
            public event BasicTestDataRowChangeEventHandler BasicTestDataRowDeleting {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.basicTestDataRowDeleting = ((BasicTestDataRowChangeEventHandler)(global::System.Delegate.Combine(this.basicTestDataRowDeleting, value)));
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.basicTestDataRowDeleting = ((BasicTestDataRowChangeEventHandler)(global::System.Delegate.Remove(this.basicTestDataRowDeleting, value)));
                }
            }
            
            /// <summary>
            /// Subscriptions here are stored in basicTestDataRowDeleted, separate from the other
            /// three events, so attaching to one event never delivers another.
            /// </summary>
            public event BasicTestDataRowChangeEventHandler BasicTestDataRowDeleted {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.basicTestDataRowDeleted = ((BasicTestDataRowChangeEventHandler)(global::System.Delegate.Combine(this.basicTestDataRowDeleted, value)));
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.basicTestDataRowDeleted = ((BasicTestDataRowChangeEventHandler)(global::System.Delegate.Remove(this.basicTestDataRowDeleted, value)));
                }
            }
            
            /// <summary>
            /// Adds a row already created for this table. Rows.Add throws ArgumentException if the
            /// row belongs to another table or is already in this one, and any constraint violation
            /// is raised at this call.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddBasicTestDataRow(BasicTestDataRow row) {
                this.Rows.Add(row);
            }
        }
    }
}
