/*
 * Declares typed DataTable and DataRow classes nested in PowerMasterDataSet, so that table
 * schemas, keys and not-null rules live in code and rows come out already typed. A table built
 * with its public constructor names itself and then creates its columns and constraints in
 * InitClass. A table built from an existing DataTable copies only the name and the settings that
 * differ from its DataSet, and InitVars fills its column fields afterwards by looking the columns
 * up by name. Rows reach their cells through the column objects the tables expose. Row-change
 * delegates and event-argument classes, each holding a row and a DataRowAction, come last.
 */
namespace Product {

    // The typed tables, rows and row-change handlers that the other PowerMasterDataSet files name
    // but do not hold, and the members of the partly present ones that they lack.
    public partial class PowerMasterDataSet : global::System.Data.DataSet {

        public partial class AMRDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            /// <summary>
            /// DataTable cannot be enumerated by itself, so this gives foreach a way over the
            /// table's rows. It returns the DataRowCollection's own enumerator, whose items are
            /// typed as object. A loop that names AMRRow as its variable casts each item, and that
            /// cast holds because NewRowFromBuilder makes every row this table creates an AMRRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// Fills the six column fields from columns the table already holds, looked up by name;
            /// it serves a table whose columns were not made by InitClass. DataColumnCollection's
            /// string indexer returns null for a name it lacks. So if the schema has no "Enabled"
            /// column, that field stays null and nothing fails until code uses it. The names here
            /// must match the ones InitClass uses, or the two ways of building the table disagree.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnAMR_Key = base.Columns["AMR_Key"];
                this.columnManufacturer = base.Columns["Manufacturer"];
                this.columnModel = base.Columns["Model"];
                this.columnCatalogNumber = base.Columns["CatalogNumber"];
                this.columnEnabled = base.Columns["Enabled"];
                this.columnLastModified = base.Columns["LastModified"];
            }

            /// <summary>
            /// Creates the AMR schema in column order: AMR_Key as long; Manufacturer, Model and
            /// CatalogNumber as string; Enabled as bool; and LastModified as DateTime. Each column
            /// is mapped as MappingType.Element, so in XML every value is a child element of the
            /// row element, not an attribute. This order is also the order ItemArray uses when a
            /// row's values are read or set as an array.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnAMR_Key = new global::System.Data.DataColumn("AMR_Key", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAMR_Key);
                this.columnManufacturer = new global::System.Data.DataColumn("Manufacturer", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnManufacturer);
                this.columnModel = new global::System.Data.DataColumn("Model", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnModel);
                this.columnCatalogNumber = new global::System.Data.DataColumn("CatalogNumber", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCatalogNumber);
                this.columnEnabled = new global::System.Data.DataColumn("Enabled", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEnabled);
                this.columnLastModified = new global::System.Data.DataColumn("LastModified", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLastModified);
                // The last argument, true, makes this unique constraint the primary key, so
                // AMR_Key also becomes PrimaryKey. Rows.Find can then look rows up by it. While
                // EnforceConstraints is on, adding a second row with AMR_Key 12 when one already
                // holds 12 throws ConstraintException.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                            this.columnAMR_Key}, true));
                // Only AMR_Key and CatalogNumber refuse DBNull; Manufacturer, Model, Enabled and
                // LastModified may be left empty. That split is why AMRRow reads AMR_Key with a
                // bare cast, while its Manufacturer and Model getters catch the cast failure that
                // DBNull causes.
                this.columnAMR_Key.AllowDBNull = false;
                this.columnCatalogNumber.AllowDBNull = false;
            }

            /// <summary>
            /// DataTable calls this override each time it makes a row, so the rows it hands out are
            /// AMRRow objects rather than plain DataRow objects. Every typed cast of this table's
            /// rows depends on it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new AMRRow(builder);
            }

            /// <summary>
            /// Tells DataTable which element type to use when it creates arrays of rows, such as
            /// the array Select returns. Such an array can then be cast to AMRRow[] without
            /// copying.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(AMRRow);
            }
        }

        public partial class AMRRow : global::System.Data.DataRow {
            /// <summary>
            /// The owning table, cast once when the row is built, so every property reaches its
            /// column object without casting Table on each access.
            /// </summary>
            private AMRDataTable tableAMR;

            /// <summary>
            /// Rows are made only through the DataRowBuilder that DataTable passes to
            /// NewRowFromBuilder. The base constructor binds the row to that table. The cast that
            /// follows throws InvalidCastException if the table is anything other than an
            /// AMRDataTable.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal AMRRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableAMR = ((AMRDataTable)(this.Table));
            }

            /// <summary>
            /// Reads the key through the column object rather than its name. The column refuses
            /// DBNull, so a row already in the table always holds a long and the bare cast needs no
            /// guard. A detached row whose key was never set still holds DBNull, and reading it
            /// then throws a plain InvalidCastException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long AMR_Key {
                get {
                    return ((long)(this[this.tableAMR.AMR_KeyColumn]));
                }
                set {
                    // The indexer converts and checks the value against the column. Once the row
                    // is in the table, writing a key another row already has breaks the primary
                    // key and throws ConstraintException.
                    this[this.tableAMR.AMR_KeyColumn] = value;
                }
            }

            /// <summary>
            /// Manufacturer allows DBNull, and DBNull cannot be cast to string. The getter
            /// therefore catches that InvalidCastException and throws StrongTypingException
            /// instead, naming the column and table and keeping the original as inner exception.
            /// Code that may meet a missing manufacturer should test IsNull on ManufacturerColumn
            /// before reading.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Manufacturer {
                get {
                    try {
                        return ((string)(this[this.tableAMR.ManufacturerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Manufacturer\' in table \'AMR\' is DBNull.", e);
                    }
                }
                set {
                    // InitClass sets no MaxLength on this column, so text of any length is stored
                    // as given.
                    this[this.tableAMR.ManufacturerColumn] = value;
                }
            }

            /// <summary>
            /// Model gets the same guard as Manufacturer: it allows DBNull, and reading a DBNull
            /// model throws StrongTypingException rather than returning null or an empty string.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Model {
                get {
                    try {
                        return ((string)(this[this.tableAMR.ModelColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Model\' in table \'AMR\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAMR.ModelColumn] = value;
                }
            }
        }

        public partial class AMRManufacturerDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            private AMRManufacturerRowChangeEventHandler an;
            private AMRManufacturerRowChangeEventHandler ao;
            private AMRManufacturerRowChangeEventHandler ap;
            private AMRManufacturerRowChangeEventHandler aq;

            /// <summary>
            /// Eleven columns, one field each: Manufacturer, Address1, Address2, City, State, Zip,
            /// Contact, ContactPhone, Country, LastModified and WebSite. The public constructor
            /// sets these fields when it builds the schema. InitVars sets them when the table takes
            /// over columns that already exist.
            /// </summary>
            private global::System.Data.DataColumn columnManufacturer;
            private global::System.Data.DataColumn columnAddress1;
            private global::System.Data.DataColumn columnAddress2;
            private global::System.Data.DataColumn columnCity;
            private global::System.Data.DataColumn columnState;
            private global::System.Data.DataColumn columnZip;
            private global::System.Data.DataColumn columnContact;
            private global::System.Data.DataColumn columnContactPhone;
            private global::System.Data.DataColumn columnCountry;
            private global::System.Data.DataColumn columnLastModified;
            private global::System.Data.DataColumn columnWebSite;

            /// <summary>
            /// Sets TableName first, then builds the schema between BeginInit and EndInit,
            /// DataTable's ISupportInitialize pair, so the columns and constraints InitClass adds
            /// are finished as one initialization. The name matters elsewhere: DataSet.Tables finds
            /// the table by it, and XML reading and writing use it as the element name of each row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public AMRManufacturerDataTable() {
                this.TableName = "AMRManufacturer";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Takes over an existing table's settings instead of building a schema. No columns are
            /// created here, and the column fields stay null until InitVars runs. The source table
            /// must belong to a DataSet, because table.DataSet is read without a null test; a
            /// free-standing table makes this constructor throw NullReferenceException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal AMRManufacturerDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                // CaseSensitive is copied only when the source overrides its DataSet. A table that
                // just followed the DataSet keeps following whichever DataSet this one joins,
                // instead of fixing the current value.
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                // Locales are compared by name through ToString. Two CultureInfo instances for the
                // same culture, for example both "en-US", count as equal and nothing is copied.
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                // Namespace follows the same rule: it is copied only when the source set one
                // different from its DataSet's, which keeps the XML namespace of the rows as it
                // was.
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                // Prefix and MinimumCapacity are copied as they are, with no comparison against
                // the DataSet.
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            /// <summary>
            /// Read-only handles on the column objects. Indexing a row with a DataColumn skips the
            /// name lookup and keeps working if the column is renamed. Each handle is null until
            /// InitClass or InitVars has set its field.
            /// </summary>
            public global::System.Data.DataColumn ManufacturerColumn => this.columnManufacturer;
            public global::System.Data.DataColumn Address1Column => this.columnAddress1;
            public global::System.Data.DataColumn Address2Column => this.columnAddress2;
            public global::System.Data.DataColumn CityColumn => this.columnCity;
            public global::System.Data.DataColumn StateColumn => this.columnState;
            public global::System.Data.DataColumn ZipColumn => this.columnZip;
            public global::System.Data.DataColumn ContactColumn => this.columnContact;
            public global::System.Data.DataColumn ContactPhoneColumn => this.columnContactPhone;
            public global::System.Data.DataColumn CountryColumn => this.columnCountry;
            public global::System.Data.DataColumn LastModifiedColumn => this.columnLastModified;
            public global::System.Data.DataColumn WebSiteColumn => this.columnWebSite;

            /// <summary>
            /// Lets foreach run over the table's rows. Each item arrives typed as object, and the
            /// loop casts it to the row type this table creates.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// Rebinds all eleven fields to the columns found by name in Columns. A column missing
            /// from the schema leaves its field, and so its Column property, null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnManufacturer = base.Columns["Manufacturer"];
                this.columnAddress1 = base.Columns["Address1"];
                this.columnAddress2 = base.Columns["Address2"];
                this.columnCity = base.Columns["City"];
                this.columnState = base.Columns["State"];
                this.columnZip = base.Columns["Zip"];
                this.columnContact = base.Columns["Contact"];
                this.columnContactPhone = base.Columns["ContactPhone"];
                this.columnCountry = base.Columns["Country"];
                this.columnLastModified = base.Columns["LastModified"];
                this.columnWebSite = base.Columns["WebSite"];
            }
        }

        public partial class CalibrationVerificationFileDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            /// <summary>
            /// Copies the name, prefix and capacity of an existing table. Case rule, locale and
            /// namespace are copied only where they differ from the source DataSet's. Columns come
            /// later, through InitVars.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal CalibrationVerificationFileDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            /// <summary>
            /// Handles on the four columns of a calibration verification file record, for code that
            /// reads or writes cells or builds expressions with them.
            /// </summary>
            public global::System.Data.DataColumn CalibrationVerificationFile_KeyColumn => this.columnCalibrationVerificationFile_Key;
            public global::System.Data.DataColumn DateTimeColumn => this.columnDateTime;
            public global::System.Data.DataColumn TestModeColumn => this.columnTestMode;
            public global::System.Data.DataColumn FileNameColumn => this.columnFileName;

            /// <summary>
            /// Walks Rows with its own enumerator; the items are the CalibrationVerificationFileRow
            /// objects NewRowFromBuilder made, typed as object.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// Finds the four columns by name. A column missing from the schema leaves its handle
            /// null, even though InitClass makes all four required.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnCalibrationVerificationFile_Key = base.Columns["CalibrationVerificationFile_Key"];
                this.columnDateTime = base.Columns["DateTime"];
                this.columnTestMode = base.Columns["TestMode"];
                this.columnFileName = base.Columns["FileName"];
            }

            /// <summary>
            /// Builds four columns, each written to XML as an element: the long key, a DateTime
            /// stamp, and TestMode and FileName as text.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnCalibrationVerificationFile_Key = new global::System.Data.DataColumn("CalibrationVerificationFile_Key", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCalibrationVerificationFile_Key);
                this.columnDateTime = new global::System.Data.DataColumn("DateTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDateTime);
                this.columnTestMode = new global::System.Data.DataColumn("TestMode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTestMode);
                this.columnFileName = new global::System.Data.DataColumn("FileName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFileName);
                // Makes CalibrationVerificationFile_Key the primary key, so each row needs a key
                // no other row has; key 7, for example, cannot be added twice.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                            this.columnCalibrationVerificationFile_Key}, true));
                // Every column here refuses DBNull, so a row is accepted only once all four cells
                // are set. Rows.Add of a row whose FileName was left empty throws
                // NoNullAllowedException.
                this.columnCalibrationVerificationFile_Key.AllowDBNull = false;
                this.columnDateTime.AllowDBNull = false;
                this.columnTestMode.AllowDBNull = false;
                this.columnFileName.AllowDBNull = false;
            }

            /// <summary>
            /// Returns a new detached row of this schema, already typed by NewRowFromBuilder, so
            /// the cast cannot fail. The row is not in the table until the caller adds it, and the
            /// key and null rules are checked only then. All four cells should therefore be filled
            /// before adding.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CalibrationVerificationFileRow NewCalibrationVerificationFileRow() {
                return ((CalibrationVerificationFileRow)(this.NewRow()));
            }

            /// <summary>
            /// Every row this table makes comes from here as a CalibrationVerificationFileRow,
            /// which is what the cast in NewCalibrationVerificationFileRow relies on.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new CalibrationVerificationFileRow(builder);
            }

            /// <summary>
            /// The element type DataTable gives the row arrays it returns, such as the result of
            /// Select.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(CalibrationVerificationFileRow);
            }
        }

        public partial class ComponentTestRecordDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            /// <summary>
            /// Twenty-six columns: the record key, TechName, Comment, AnalyzerSN, CalibrationDate,
            /// Created, TimeZoneBiasMinutes, twelve UTS columns, TestDate, CompSN, Kt, CompCustSN,
            /// ComponentKey, ComponentType and ServiceTypeFileName.
            /// </summary>
            private global::System.Data.DataColumn columnComponentTestRecord_Key;
            private global::System.Data.DataColumn columnTechName;
            private global::System.Data.DataColumn columnComment;
            private global::System.Data.DataColumn columnAnalyzerSN;
            private global::System.Data.DataColumn columnCalibrationDate;
            private global::System.Data.DataColumn columnCreated;
            private global::System.Data.DataColumn columnTimeZoneBiasMinutes;
            private global::System.Data.DataColumn columnUTS11;
            private global::System.Data.DataColumn columnUTS12;
            private global::System.Data.DataColumn columnUTS13;
            private global::System.Data.DataColumn columnUTS21;
            private global::System.Data.DataColumn columnUTS22;
            private global::System.Data.DataColumn columnUTS23;
            private global::System.Data.DataColumn columnUTS31;
            private global::System.Data.DataColumn columnUTS32;
            private global::System.Data.DataColumn columnUTS33;
            private global::System.Data.DataColumn columnUTS41;
            private global::System.Data.DataColumn columnUTS42;
            private global::System.Data.DataColumn columnUTS43;
            private global::System.Data.DataColumn columnTestDate;
            private global::System.Data.DataColumn columnCompSN;
            private global::System.Data.DataColumn columnKt;
            private global::System.Data.DataColumn columnCompCustSN;
            private global::System.Data.DataColumn columnComponentKey;
            private global::System.Data.DataColumn columnComponentType;
            private global::System.Data.DataColumn columnServiceTypeFileName;

            /// <summary>
            /// Names the table ComponentTestRecord, then builds its 26 columns between BeginInit
            /// and EndInit so the schema is finished as one step.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ComponentTestRecordDataTable() {
                this.TableName = "ComponentTestRecord";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// The takeover constructor. It copies TableName, Prefix and MinimumCapacity, copies
            /// CaseSensitive, Locale and Namespace only when they differ from the source DataSet's,
            /// and creates no columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ComponentTestRecordDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            /// <summary>
            /// Column handles in schema order; the twelve UTS handles run UTS11, UTS12, UTS13,
            /// UTS21 and so on up to UTS43.
            /// </summary>
            public global::System.Data.DataColumn ComponentTestRecord_KeyColumn => this.columnComponentTestRecord_Key;
            public global::System.Data.DataColumn TechNameColumn => this.columnTechName;
            public global::System.Data.DataColumn CommentColumn => this.columnComment;
            public global::System.Data.DataColumn AnalyzerSNColumn => this.columnAnalyzerSN;
            public global::System.Data.DataColumn CalibrationDateColumn => this.columnCalibrationDate;
            public global::System.Data.DataColumn CreatedColumn => this.columnCreated;
            public global::System.Data.DataColumn TimeZoneBiasMinutesColumn => this.columnTimeZoneBiasMinutes;
            public global::System.Data.DataColumn UTS11Column => this.columnUTS11;
            public global::System.Data.DataColumn UTS12Column => this.columnUTS12;
            public global::System.Data.DataColumn UTS13Column => this.columnUTS13;
            public global::System.Data.DataColumn UTS21Column => this.columnUTS21;
            public global::System.Data.DataColumn UTS22Column => this.columnUTS22;
            public global::System.Data.DataColumn UTS23Column => this.columnUTS23;
            public global::System.Data.DataColumn UTS31Column => this.columnUTS31;
            public global::System.Data.DataColumn UTS32Column => this.columnUTS32;
            public global::System.Data.DataColumn UTS33Column => this.columnUTS33;
            public global::System.Data.DataColumn UTS41Column => this.columnUTS41;
            public global::System.Data.DataColumn UTS42Column => this.columnUTS42;
            public global::System.Data.DataColumn UTS43Column => this.columnUTS43;
            public global::System.Data.DataColumn TestDateColumn => this.columnTestDate;
            public global::System.Data.DataColumn CompSNColumn => this.columnCompSN;
            public global::System.Data.DataColumn KtColumn => this.columnKt;
            public global::System.Data.DataColumn CompCustSNColumn => this.columnCompCustSN;
            public global::System.Data.DataColumn ComponentKeyColumn => this.columnComponentKey;
            public global::System.Data.DataColumn ComponentTypeColumn => this.columnComponentType;
            public global::System.Data.DataColumn ServiceTypeFileNameColumn => this.columnServiceTypeFileName;

            /// <summary>
            /// Enumerates Rows for foreach, item by item as object.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// Binds the 26 fields by name. A name that finds no column leaves its field null, and
            /// code using that handle then works with null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnComponentTestRecord_Key = base.Columns["ComponentTestRecord_Key"];
                this.columnTechName = base.Columns["TechName"];
                this.columnComment = base.Columns["Comment"];
                this.columnAnalyzerSN = base.Columns["AnalyzerSN"];
                this.columnCalibrationDate = base.Columns["CalibrationDate"];
                this.columnCreated = base.Columns["Created"];
                this.columnTimeZoneBiasMinutes = base.Columns["TimeZoneBiasMinutes"];
                this.columnUTS11 = base.Columns["UTS11"];
                this.columnUTS12 = base.Columns["UTS12"];
                this.columnUTS13 = base.Columns["UTS13"];
                this.columnUTS21 = base.Columns["UTS21"];
                this.columnUTS22 = base.Columns["UTS22"];
                this.columnUTS23 = base.Columns["UTS23"];
                this.columnUTS31 = base.Columns["UTS31"];
                this.columnUTS32 = base.Columns["UTS32"];
                this.columnUTS33 = base.Columns["UTS33"];
                this.columnUTS41 = base.Columns["UTS41"];
                this.columnUTS42 = base.Columns["UTS42"];
                this.columnUTS43 = base.Columns["UTS43"];
                this.columnTestDate = base.Columns["TestDate"];
                this.columnCompSN = base.Columns["CompSN"];
                this.columnKt = base.Columns["Kt"];
                this.columnCompCustSN = base.Columns["CompCustSN"];
                this.columnComponentKey = base.Columns["ComponentKey"];
                this.columnComponentType = base.Columns["ComponentType"];
                this.columnServiceTypeFileName = base.Columns["ServiceTypeFileName"];
            }

            /// <summary>
            /// Builds the record in column order. Long holds the key and ComponentKey. String holds
            /// TechName, Comment, AnalyzerSN, the UTS values, CompSN, CompCustSN and
            /// ServiceTypeFileName. DateTime holds CalibrationDate, Created and TestDate. Int holds
            /// TimeZoneBiasMinutes and ComponentType, and float holds Kt.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnComponentTestRecord_Key = new global::System.Data.DataColumn("ComponentTestRecord_Key", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnComponentTestRecord_Key);
                this.columnTechName = new global::System.Data.DataColumn("TechName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTechName);
                this.columnComment = new global::System.Data.DataColumn("Comment", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnComment);
                this.columnAnalyzerSN = new global::System.Data.DataColumn("AnalyzerSN", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAnalyzerSN);
                this.columnCalibrationDate = new global::System.Data.DataColumn("CalibrationDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCalibrationDate);
                this.columnCreated = new global::System.Data.DataColumn("Created", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCreated);
                // TimeZoneBiasMinutes is stored as int, so it holds whole minutes only.
                this.columnTimeZoneBiasMinutes = new global::System.Data.DataColumn("TimeZoneBiasMinutes", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTimeZoneBiasMinutes);
                // UTS11 through UTS43, twelve columns in all, are all string columns.
                this.columnUTS11 = new global::System.Data.DataColumn("UTS11", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUTS11);
                this.columnUTS12 = new global::System.Data.DataColumn("UTS12", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUTS12);
                this.columnUTS13 = new global::System.Data.DataColumn("UTS13", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUTS13);
                this.columnUTS21 = new global::System.Data.DataColumn("UTS21", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUTS21);
                this.columnUTS22 = new global::System.Data.DataColumn("UTS22", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUTS22);
                this.columnUTS23 = new global::System.Data.DataColumn("UTS23", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUTS23);
                this.columnUTS31 = new global::System.Data.DataColumn("UTS31", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUTS31);
                this.columnUTS32 = new global::System.Data.DataColumn("UTS32", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUTS32);
                this.columnUTS33 = new global::System.Data.DataColumn("UTS33", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUTS33);
                this.columnUTS41 = new global::System.Data.DataColumn("UTS41", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUTS41);
                this.columnUTS42 = new global::System.Data.DataColumn("UTS42", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUTS42);
                this.columnUTS43 = new global::System.Data.DataColumn("UTS43", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUTS43);
                this.columnTestDate = new global::System.Data.DataColumn("TestDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTestDate);
                this.columnCompSN = new global::System.Data.DataColumn("CompSN", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompSN);
                // Kt is a float, so it keeps about seven significant digits; it is one of the five
                // columns left nullable below.
                this.columnKt = new global::System.Data.DataColumn("Kt", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKt);
                this.columnCompCustSN = new global::System.Data.DataColumn("CompCustSN", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompCustSN);
                this.columnComponentKey = new global::System.Data.DataColumn("ComponentKey", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnComponentKey);
                this.columnComponentType = new global::System.Data.DataColumn("ComponentType", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnComponentType);
                this.columnServiceTypeFileName = new global::System.Data.DataColumn("ServiceTypeFileName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnServiceTypeFileName);
                // ComponentTestRecord_Key becomes the primary key, so no two records in the table
                // may share a key value.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                            this.columnComponentTestRecord_Key}, true));
                // Twenty-one of the 26 columns refuse DBNull, including all twelve UTS columns.
                // Only Comment, TestDate, Kt, CompCustSN and ServiceTypeFileName may be empty when
                // a record is added.
                this.columnComponentTestRecord_Key.AllowDBNull = false;
                this.columnTechName.AllowDBNull = false;
                this.columnAnalyzerSN.AllowDBNull = false;
                this.columnCalibrationDate.AllowDBNull = false;
                this.columnCreated.AllowDBNull = false;
                this.columnTimeZoneBiasMinutes.AllowDBNull = false;
                this.columnUTS11.AllowDBNull = false;
                this.columnUTS12.AllowDBNull = false;
                this.columnUTS13.AllowDBNull = false;
                this.columnUTS21.AllowDBNull = false;
                this.columnUTS22.AllowDBNull = false;
                this.columnUTS23.AllowDBNull = false;
                this.columnUTS31.AllowDBNull = false;
                this.columnUTS32.AllowDBNull = false;
                this.columnUTS33.AllowDBNull = false;
                this.columnUTS41.AllowDBNull = false;
                this.columnUTS42.AllowDBNull = false;
                this.columnUTS43.AllowDBNull = false;
                this.columnCompSN.AllowDBNull = false;
                this.columnComponentKey.AllowDBNull = false;
                this.columnComponentType.AllowDBNull = false;
            }

            /// <summary>
            /// Makes each new row a ComponentTestRecordRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ComponentTestRecordRow(builder);
            }

            /// <summary>
            /// The row type DataTable uses for the typed arrays it returns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ComponentTestRecordRow);
            }
        }

        public partial class ComponentTypeCodesDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            /// <summary>
            /// Two columns: an int Code and its Description text.
            /// </summary>
            private global::System.Data.DataColumn columnCode;
            private global::System.Data.DataColumn columnDescription;

            /// <summary>
            /// Builds the two-column ComponentTypeCodes table inside BeginInit and EndInit.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ComponentTypeCodesDataTable() {
                this.TableName = "ComponentTypeCodes";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Takes over an existing table's name and settings with the same rule as the other
            /// takeover constructors; InitVars binds the two columns afterwards.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ComponentTypeCodesDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            /// <summary>
            /// Handles on Code and Description.
            /// </summary>
            public global::System.Data.DataColumn CodeColumn => this.columnCode;
            public global::System.Data.DataColumn DescriptionColumn => this.columnDescription;

            /// <summary>
            /// Gives foreach the rows of the table as objects.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// Rebinds Code and Description by name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnCode = base.Columns["Code"];
                this.columnDescription = base.Columns["Description"];
            }

            /// <summary>
            /// Creates Code as int and Description as string. No unique constraint is added, so the
            /// table has no primary key. Two rows with Code 3 can both be added, and Rows.Find on
            /// this table throws MissingPrimaryKeyException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnCode = new global::System.Data.DataColumn("Code", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCode);
                this.columnDescription = new global::System.Data.DataColumn("Description", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescription);
                // Both cells are required. A row with a Code but no Description is refused with
                // NoNullAllowedException when it is added.
                this.columnCode.AllowDBNull = false;
                this.columnDescription.AllowDBNull = false;
            }

            /// <summary>
            /// Makes every new row a ComponentTypeCodesRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ComponentTypeCodesRow(builder);
            }

            /// <summary>
            /// Element type for the row arrays DataTable returns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ComponentTypeCodesRow);
            }
        }

        public partial class CTDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            /// <summary>
            /// Ten columns: CT_Key, Manufacturer, Model, CatalogNumber, AccuracyClass, BurdenClass,
            /// NameplateRatio, RatingFactor, Enabled and LastModified.
            /// </summary>
            private global::System.Data.DataColumn columnCT_Key;
            private global::System.Data.DataColumn columnManufacturer;
            private global::System.Data.DataColumn columnModel;
            private global::System.Data.DataColumn columnCatalogNumber;
            private global::System.Data.DataColumn columnAccuracyClass;
            private global::System.Data.DataColumn columnBurdenClass;
            private global::System.Data.DataColumn columnNameplateRatio;
            private global::System.Data.DataColumn columnRatingFactor;
            private global::System.Data.DataColumn columnEnabled;
            private global::System.Data.DataColumn columnLastModified;

            /// <summary>
            /// Names the table CT and builds its ten columns as one initialization.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CTDataTable() {
                this.TableName = "CT";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Takeover constructor: copies name, prefix and capacity, copies the three inherited
            /// settings only when they differ from the DataSet's, and makes no columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal CTDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            /// <summary>
            /// Handles on the ten CT columns.
            /// </summary>
            public global::System.Data.DataColumn CT_KeyColumn => this.columnCT_Key;
            public global::System.Data.DataColumn ManufacturerColumn => this.columnManufacturer;
            public global::System.Data.DataColumn ModelColumn => this.columnModel;
            public global::System.Data.DataColumn CatalogNumberColumn => this.columnCatalogNumber;
            public global::System.Data.DataColumn AccuracyClassColumn => this.columnAccuracyClass;
            public global::System.Data.DataColumn BurdenClassColumn => this.columnBurdenClass;
            public global::System.Data.DataColumn NameplateRatioColumn => this.columnNameplateRatio;
            public global::System.Data.DataColumn RatingFactorColumn => this.columnRatingFactor;
            public global::System.Data.DataColumn EnabledColumn => this.columnEnabled;
            public global::System.Data.DataColumn LastModifiedColumn => this.columnLastModified;

            /// <summary>
            /// Enumerates the table's rows for foreach.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// Rebinds the ten fields by name; a missing name leaves its field null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnCT_Key = base.Columns["CT_Key"];
                this.columnManufacturer = base.Columns["Manufacturer"];
                this.columnModel = base.Columns["Model"];
                this.columnCatalogNumber = base.Columns["CatalogNumber"];
                this.columnAccuracyClass = base.Columns["AccuracyClass"];
                this.columnBurdenClass = base.Columns["BurdenClass"];
                this.columnNameplateRatio = base.Columns["NameplateRatio"];
                this.columnRatingFactor = base.Columns["RatingFactor"];
                this.columnEnabled = base.Columns["Enabled"];
                this.columnLastModified = base.Columns["LastModified"];
            }

            /// <summary>
            /// Builds the ten columns in order, each written to XML as an element.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnCT_Key = new global::System.Data.DataColumn("CT_Key", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCT_Key);
                this.columnManufacturer = new global::System.Data.DataColumn("Manufacturer", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnManufacturer);
                this.columnModel = new global::System.Data.DataColumn("Model", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnModel);
                this.columnCatalogNumber = new global::System.Data.DataColumn("CatalogNumber", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCatalogNumber);
                // AccuracyClass is text here, the same type as the key of CTPTAccuracyClass; the
                // Meter table keeps its AccuracyClass as float.
                this.columnAccuracyClass = new global::System.Data.DataColumn("AccuracyClass", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAccuracyClass);
                // BurdenClass is a float, the same type as the key of CTBurdenClass; the PT table
                // keeps its BurdenClass as text.
                this.columnBurdenClass = new global::System.Data.DataColumn("BurdenClass", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBurdenClass);
                // NameplateRatio is a short, holding whole numbers from -32768 to 32767. Writing
                // 40000 is refused with an ArgumentException, since it cannot be stored as Int16.
                // The PT table uses float for its NameplateRatio.
                this.columnNameplateRatio = new global::System.Data.DataColumn("NameplateRatio", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNameplateRatio);
                // RatingFactor is a float and, like every CT column, required.
                this.columnRatingFactor = new global::System.Data.DataColumn("RatingFactor", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRatingFactor);
                this.columnEnabled = new global::System.Data.DataColumn("Enabled", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEnabled);
                this.columnLastModified = new global::System.Data.DataColumn("LastModified", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLastModified);
                // CT_Key becomes the primary key, so CT rows can be found by key and no key
                // appears twice.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                            this.columnCT_Key}, true));
                // All ten columns refuse DBNull. A CT row is accepted only with every cell filled,
                // Enabled and LastModified included.
                this.columnCT_Key.AllowDBNull = false;
                this.columnManufacturer.AllowDBNull = false;
                this.columnModel.AllowDBNull = false;
                this.columnCatalogNumber.AllowDBNull = false;
                this.columnAccuracyClass.AllowDBNull = false;
                this.columnBurdenClass.AllowDBNull = false;
                this.columnNameplateRatio.AllowDBNull = false;
                this.columnRatingFactor.AllowDBNull = false;
                this.columnEnabled.AllowDBNull = false;
                this.columnLastModified.AllowDBNull = false;
            }

            /// <summary>
            /// Makes each new row a CTRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new CTRow(builder);
            }

            /// <summary>
            /// Element type for typed row arrays such as Select's result.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(CTRow);
            }
        }

        public partial class CTBurdenClassDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            /// <summary>
            /// The one column, which is both the content and the key of this table.
            /// </summary>
            private global::System.Data.DataColumn columnBurdenClass;

            /// <summary>
            /// Names the table CTBurdenClass and builds its single column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CTBurdenClassDataTable() {
                this.TableName = "CTBurdenClass";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Takeover constructor; the column comes later from InitVars.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal CTBurdenClassDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            /// <summary>
            /// Handle on BurdenClass.
            /// </summary>
            public global::System.Data.DataColumn BurdenClassColumn => this.columnBurdenClass;

            /// <summary>
            /// Enumerates the burden class rows.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// Rebinds BurdenClass by name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnBurdenClass = base.Columns["BurdenClass"];
            }

            /// <summary>
            /// One float column, BurdenClass, made primary key and required, so the table is a list
            /// of distinct burden values. 0.5 and 0.50 are the same float and cannot both be added.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnBurdenClass = new global::System.Data.DataColumn("BurdenClass", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBurdenClass);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                            this.columnBurdenClass}, true));
                this.columnBurdenClass.AllowDBNull = false;
            }

            /// <summary>
            /// Makes each new row a CTBurdenClassRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new CTBurdenClassRow(builder);
            }

            /// <summary>
            /// Element type for typed row arrays.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(CTBurdenClassRow);
            }
        }

        public partial class CTBurdenMeasureMasterDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            /// <summary>
            /// Twenty-three columns. They hold this record's key and the MasterTestRecord_Key it
            /// belongs to, and voltage, current and burden for A, B and C. The rest are a DateTime,
            /// wire length, diameter and resistance for A, B and C, and the units of wire length
            /// and of wire diameter.
            /// </summary>
            private global::System.Data.DataColumn columnCTBurdenMeasureMaster_Key;
            private global::System.Data.DataColumn columnMasterTestRecord_Key;
            private global::System.Data.DataColumn columnVoltageA;
            private global::System.Data.DataColumn columnCurrentA;
            private global::System.Data.DataColumn columnBurdenA;
            private global::System.Data.DataColumn columnVoltageB;
            private global::System.Data.DataColumn columnCurrentB;
            private global::System.Data.DataColumn columnBurdenB;
            private global::System.Data.DataColumn columnVoltageC;
            private global::System.Data.DataColumn columnCurrentC;
            private global::System.Data.DataColumn columnBurdenC;
            private global::System.Data.DataColumn columnDateTime;
            private global::System.Data.DataColumn columnWireLengthA;
            private global::System.Data.DataColumn columnWireLengthB;
            private global::System.Data.DataColumn columnWireLengthC;
            private global::System.Data.DataColumn columnWireDiameterA;
            private global::System.Data.DataColumn columnWireDiameterB;
            private global::System.Data.DataColumn columnWireDiameterC;
            private global::System.Data.DataColumn columnWireResistanceA;
            private global::System.Data.DataColumn columnWireResistanceB;
            private global::System.Data.DataColumn columnWireResistanceC;
            private global::System.Data.DataColumn columnWireLengthUnits;
            private global::System.Data.DataColumn columnWireDiameterUnits;

            /// <summary>
            /// Names the table CTBurdenMeasureMaster and builds its columns as one initialization.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CTBurdenMeasureMasterDataTable() {
                this.TableName = "CTBurdenMeasureMaster";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Takeover constructor: settings that differ from the DataSet are copied, other
            /// settings are left to the DataSet, and no columns are made.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal CTBurdenMeasureMasterDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            /// <summary>
            /// Handles on all 23 columns, in schema order.
            /// </summary>
            public global::System.Data.DataColumn CTBurdenMeasureMaster_KeyColumn => this.columnCTBurdenMeasureMaster_Key;
            public global::System.Data.DataColumn MasterTestRecord_KeyColumn => this.columnMasterTestRecord_Key;
            public global::System.Data.DataColumn VoltageAColumn => this.columnVoltageA;
            public global::System.Data.DataColumn CurrentAColumn => this.columnCurrentA;
            public global::System.Data.DataColumn BurdenAColumn => this.columnBurdenA;
            public global::System.Data.DataColumn VoltageBColumn => this.columnVoltageB;
            public global::System.Data.DataColumn CurrentBColumn => this.columnCurrentB;
            public global::System.Data.DataColumn BurdenBColumn => this.columnBurdenB;
            public global::System.Data.DataColumn VoltageCColumn => this.columnVoltageC;
            public global::System.Data.DataColumn CurrentCColumn => this.columnCurrentC;
            public global::System.Data.DataColumn BurdenCColumn => this.columnBurdenC;
            public global::System.Data.DataColumn DateTimeColumn => this.columnDateTime;
            public global::System.Data.DataColumn WireLengthAColumn => this.columnWireLengthA;
            public global::System.Data.DataColumn WireLengthBColumn => this.columnWireLengthB;
            public global::System.Data.DataColumn WireLengthCColumn => this.columnWireLengthC;
            public global::System.Data.DataColumn WireDiameterAColumn => this.columnWireDiameterA;
            public global::System.Data.DataColumn WireDiameterBColumn => this.columnWireDiameterB;
            public global::System.Data.DataColumn WireDiameterCColumn => this.columnWireDiameterC;
            public global::System.Data.DataColumn WireResistanceAColumn => this.columnWireResistanceA;
            public global::System.Data.DataColumn WireResistanceBColumn => this.columnWireResistanceB;
            public global::System.Data.DataColumn WireResistanceCColumn => this.columnWireResistanceC;
            public global::System.Data.DataColumn WireLengthUnitsColumn => this.columnWireLengthUnits;
            public global::System.Data.DataColumn WireDiameterUnitsColumn => this.columnWireDiameterUnits;

            /// <summary>
            /// Enumerates the measurement rows.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// Rebinds the 23 fields by name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnCTBurdenMeasureMaster_Key = base.Columns["CTBurdenMeasureMaster_Key"];
                this.columnMasterTestRecord_Key = base.Columns["MasterTestRecord_Key"];
                this.columnVoltageA = base.Columns["VoltageA"];
                this.columnCurrentA = base.Columns["CurrentA"];
                this.columnBurdenA = base.Columns["BurdenA"];
                this.columnVoltageB = base.Columns["VoltageB"];
                this.columnCurrentB = base.Columns["CurrentB"];
                this.columnBurdenB = base.Columns["BurdenB"];
                this.columnVoltageC = base.Columns["VoltageC"];
                this.columnCurrentC = base.Columns["CurrentC"];
                this.columnBurdenC = base.Columns["BurdenC"];
                this.columnDateTime = base.Columns["DateTime"];
                this.columnWireLengthA = base.Columns["WireLengthA"];
                this.columnWireLengthB = base.Columns["WireLengthB"];
                this.columnWireLengthC = base.Columns["WireLengthC"];
                this.columnWireDiameterA = base.Columns["WireDiameterA"];
                this.columnWireDiameterB = base.Columns["WireDiameterB"];
                this.columnWireDiameterC = base.Columns["WireDiameterC"];
                this.columnWireResistanceA = base.Columns["WireResistanceA"];
                this.columnWireResistanceB = base.Columns["WireResistanceB"];
                this.columnWireResistanceC = base.Columns["WireResistanceC"];
                this.columnWireLengthUnits = base.Columns["WireLengthUnits"];
                this.columnWireDiameterUnits = base.Columns["WireDiameterUnits"];
            }

            /// <summary>
            /// Builds the record in order: two long keys, nine float readings, a DateTime, nine
            /// double wire values and two int unit codes.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnCTBurdenMeasureMaster_Key = new global::System.Data.DataColumn("CTBurdenMeasureMaster_Key", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCTBurdenMeasureMaster_Key);
                this.columnMasterTestRecord_Key = new global::System.Data.DataColumn("MasterTestRecord_Key", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMasterTestRecord_Key);
                // Voltage, current and burden for A, B and C are stored as float, with about seven
                // significant digits each.
                this.columnVoltageA = new global::System.Data.DataColumn("VoltageA", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVoltageA);
                this.columnCurrentA = new global::System.Data.DataColumn("CurrentA", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCurrentA);
                this.columnBurdenA = new global::System.Data.DataColumn("BurdenA", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBurdenA);
                this.columnVoltageB = new global::System.Data.DataColumn("VoltageB", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVoltageB);
                this.columnCurrentB = new global::System.Data.DataColumn("CurrentB", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCurrentB);
                this.columnBurdenB = new global::System.Data.DataColumn("BurdenB", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBurdenB);
                this.columnVoltageC = new global::System.Data.DataColumn("VoltageC", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVoltageC);
                this.columnCurrentC = new global::System.Data.DataColumn("CurrentC", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCurrentC);
                this.columnBurdenC = new global::System.Data.DataColumn("BurdenC", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBurdenC);
                // DateTime is optional here, unlike the readings before it.
                this.columnDateTime = new global::System.Data.DataColumn("DateTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDateTime);
                // Wire lengths, diameters and resistances use double, not float, so they keep
                // about fifteen significant digits.
                this.columnWireLengthA = new global::System.Data.DataColumn("WireLengthA", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWireLengthA);
                this.columnWireLengthB = new global::System.Data.DataColumn("WireLengthB", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWireLengthB);
                this.columnWireLengthC = new global::System.Data.DataColumn("WireLengthC", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWireLengthC);
                this.columnWireDiameterA = new global::System.Data.DataColumn("WireDiameterA", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWireDiameterA);
                this.columnWireDiameterB = new global::System.Data.DataColumn("WireDiameterB", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWireDiameterB);
                this.columnWireDiameterC = new global::System.Data.DataColumn("WireDiameterC", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWireDiameterC);
                this.columnWireResistanceA = new global::System.Data.DataColumn("WireResistanceA", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWireResistanceA);
                this.columnWireResistanceB = new global::System.Data.DataColumn("WireResistanceB", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWireResistanceB);
                this.columnWireResistanceC = new global::System.Data.DataColumn("WireResistanceC", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWireResistanceC);
                // The two unit columns are int codes, one for wire length and one for wire
                // diameter.
                this.columnWireLengthUnits = new global::System.Data.DataColumn("WireLengthUnits", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWireLengthUnits);
                this.columnWireDiameterUnits = new global::System.Data.DataColumn("WireDiameterUnits", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWireDiameterUnits);
                // CTBurdenMeasureMaster_Key becomes the primary key.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                            this.columnCTBurdenMeasureMaster_Key}, true));
                // The first eleven columns, the two keys and the nine A, B and C readings, refuse
                // DBNull. DateTime and all eight wire columns stay optional, so a burden row can
                // be stored without any wire data.
                this.columnCTBurdenMeasureMaster_Key.AllowDBNull = false;
                this.columnMasterTestRecord_Key.AllowDBNull = false;
                this.columnVoltageA.AllowDBNull = false;
                this.columnCurrentA.AllowDBNull = false;
                this.columnBurdenA.AllowDBNull = false;
                this.columnVoltageB.AllowDBNull = false;
                this.columnCurrentB.AllowDBNull = false;
                this.columnBurdenB.AllowDBNull = false;
                this.columnVoltageC.AllowDBNull = false;
                this.columnCurrentC.AllowDBNull = false;
                this.columnBurdenC.AllowDBNull = false;
            }

            /// <summary>
            /// Returns a detached, already typed row. The key, master key and nine readings must be
            /// set before it is added, or Rows.Add throws NoNullAllowedException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CTBurdenMeasureMasterRow NewCTBurdenMeasureMasterRow() {
                return ((CTBurdenMeasureMasterRow)(this.NewRow()));
            }

            /// <summary>
            /// Makes each new row a CTBurdenMeasureMasterRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new CTBurdenMeasureMasterRow(builder);
            }

            /// <summary>
            /// Element type for typed row arrays.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(CTBurdenMeasureMasterRow);
            }
        }

        public partial class CTManufacturerDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            /// <summary>
            /// Eleven columns: Manufacturer, Address1, Address2, City, State, Zip, Contact,
            /// ContactPhone, Country, LastModified and WebSite.
            /// </summary>
            private global::System.Data.DataColumn columnManufacturer;
            private global::System.Data.DataColumn columnAddress1;
            private global::System.Data.DataColumn columnAddress2;
            private global::System.Data.DataColumn columnCity;
            private global::System.Data.DataColumn columnState;
            private global::System.Data.DataColumn columnZip;
            private global::System.Data.DataColumn columnContact;
            private global::System.Data.DataColumn columnContactPhone;
            private global::System.Data.DataColumn columnCountry;
            private global::System.Data.DataColumn columnLastModified;
            private global::System.Data.DataColumn columnWebSite;

            /// <summary>
            /// Names the table CTManufacturer and builds its columns as one initialization.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CTManufacturerDataTable() {
                this.TableName = "CTManufacturer";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Takeover constructor with the usual copy rule; columns come from InitVars.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal CTManufacturerDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            /// <summary>
            /// Handles on the eleven manufacturer columns.
            /// </summary>
            public global::System.Data.DataColumn ManufacturerColumn => this.columnManufacturer;
            public global::System.Data.DataColumn Address1Column => this.columnAddress1;
            public global::System.Data.DataColumn Address2Column => this.columnAddress2;
            public global::System.Data.DataColumn CityColumn => this.columnCity;
            public global::System.Data.DataColumn StateColumn => this.columnState;
            public global::System.Data.DataColumn ZipColumn => this.columnZip;
            public global::System.Data.DataColumn ContactColumn => this.columnContact;
            public global::System.Data.DataColumn ContactPhoneColumn => this.columnContactPhone;
            public global::System.Data.DataColumn CountryColumn => this.columnCountry;
            public global::System.Data.DataColumn LastModifiedColumn => this.columnLastModified;
            public global::System.Data.DataColumn WebSiteColumn => this.columnWebSite;

            /// <summary>
            /// Enumerates the manufacturer rows.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// Rebinds the eleven fields by name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnManufacturer = base.Columns["Manufacturer"];
                this.columnAddress1 = base.Columns["Address1"];
                this.columnAddress2 = base.Columns["Address2"];
                this.columnCity = base.Columns["City"];
                this.columnState = base.Columns["State"];
                this.columnZip = base.Columns["Zip"];
                this.columnContact = base.Columns["Contact"];
                this.columnContactPhone = base.Columns["ContactPhone"];
                this.columnCountry = base.Columns["Country"];
                this.columnLastModified = base.Columns["LastModified"];
                this.columnWebSite = base.Columns["WebSite"];
            }

            /// <summary>
            /// Builds the eleven columns: all text, except LastModified, which is DateTime.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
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
                this.columnLastModified = new global::System.Data.DataColumn("LastModified", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLastModified);
                this.columnWebSite = new global::System.Data.DataColumn("WebSite", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWebSite);
                // Manufacturer itself is the primary key, so each name appears once. With
                // CaseSensitive false, "Acme" and "ACME" count as the same key.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                            this.columnManufacturer}, true));
                // Only Manufacturer is required; the address, contact, country, date and web site
                // columns may all be empty.
                this.columnManufacturer.AllowDBNull = false;
                // Manufacturer is capped at 32 characters. Writing a 33-character name throws
                // ArgumentException.
                this.columnManufacturer.MaxLength = 32;
            }

            /// <summary>
            /// Makes each new row a CTManufacturerRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new CTManufacturerRow(builder);
            }

            /// <summary>
            /// Element type for typed row arrays.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(CTManufacturerRow);
            }
        }

        public partial class CTPTAccuracyClassDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            /// <summary>
            /// Five columns: AccuracyClass and the HighEnd, HighEndAccuracy, LowEnd and
            /// LowEndAccuracy values.
            /// </summary>
            private global::System.Data.DataColumn columnAccuracyClass;
            private global::System.Data.DataColumn columnHighEnd;
            private global::System.Data.DataColumn columnHighEndAccuracy;
            private global::System.Data.DataColumn columnLowEnd;
            private global::System.Data.DataColumn columnLowEndAccuracy;

            /// <summary>
            /// Names the table CTPTAccuracyClass and builds its five columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CTPTAccuracyClassDataTable() {
                this.TableName = "CTPTAccuracyClass";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Takeover constructor; InitVars binds the columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal CTPTAccuracyClassDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            /// <summary>
            /// Handles on the five columns.
            /// </summary>
            public global::System.Data.DataColumn AccuracyClassColumn => this.columnAccuracyClass;
            public global::System.Data.DataColumn HighEndColumn => this.columnHighEnd;
            public global::System.Data.DataColumn HighEndAccuracyColumn => this.columnHighEndAccuracy;
            public global::System.Data.DataColumn LowEndColumn => this.columnLowEnd;
            public global::System.Data.DataColumn LowEndAccuracyColumn => this.columnLowEndAccuracy;

            /// <summary>
            /// Enumerates the accuracy class rows.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// Rebinds the five fields by name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnAccuracyClass = base.Columns["AccuracyClass"];
                this.columnHighEnd = base.Columns["HighEnd"];
                this.columnHighEndAccuracy = base.Columns["HighEndAccuracy"];
                this.columnLowEnd = base.Columns["LowEnd"];
                this.columnLowEndAccuracy = base.Columns["LowEndAccuracy"];
            }

            /// <summary>
            /// AccuracyClass is text; the four High and Low values are float.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnAccuracyClass = new global::System.Data.DataColumn("AccuracyClass", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAccuracyClass);
                this.columnHighEnd = new global::System.Data.DataColumn("HighEnd", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHighEnd);
                this.columnHighEndAccuracy = new global::System.Data.DataColumn("HighEndAccuracy", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHighEndAccuracy);
                this.columnLowEnd = new global::System.Data.DataColumn("LowEnd", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLowEnd);
                this.columnLowEndAccuracy = new global::System.Data.DataColumn("LowEndAccuracy", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLowEndAccuracy);
                // AccuracyClass is the primary key. The key is text, so lookups compare under the
                // table's CaseSensitive setting.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                            this.columnAccuracyClass}, true));
                // All five columns are required, so an accuracy class cannot be stored without
                // both its high and low values.
                this.columnAccuracyClass.AllowDBNull = false;
                this.columnHighEnd.AllowDBNull = false;
                this.columnHighEndAccuracy.AllowDBNull = false;
                this.columnLowEnd.AllowDBNull = false;
                this.columnLowEndAccuracy.AllowDBNull = false;
            }

            /// <summary>
            /// Makes each new row a CTPTAccuracyClassRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new CTPTAccuracyClassRow(builder);
            }

            /// <summary>
            /// Element type for typed row arrays.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(CTPTAccuracyClassRow);
            }
        }

        public partial class CTTestDetailDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            /// <summary>
            /// Six columns: CTTestMaster_Key, Burden, PrimaryAmps, SecondaryAmps, PhaseShift and
            /// Ohms.
            /// </summary>
            private global::System.Data.DataColumn columnCTTestMaster_Key;
            private global::System.Data.DataColumn columnBurden;
            private global::System.Data.DataColumn columnPrimaryAmps;
            private global::System.Data.DataColumn columnSecondaryAmps;
            private global::System.Data.DataColumn columnPhaseShift;
            private global::System.Data.DataColumn columnOhms;

            /// <summary>
            /// Names the table CTTestDetail and builds its columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CTTestDetailDataTable() {
                this.TableName = "CTTestDetail";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Takeover constructor; the columns come later from InitVars.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal CTTestDetailDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            /// <summary>
            /// Handles on the six detail columns.
            /// </summary>
            public global::System.Data.DataColumn CTTestMaster_KeyColumn => this.columnCTTestMaster_Key;
            public global::System.Data.DataColumn BurdenColumn => this.columnBurden;
            public global::System.Data.DataColumn PrimaryAmpsColumn => this.columnPrimaryAmps;
            public global::System.Data.DataColumn SecondaryAmpsColumn => this.columnSecondaryAmps;
            public global::System.Data.DataColumn PhaseShiftColumn => this.columnPhaseShift;
            public global::System.Data.DataColumn OhmsColumn => this.columnOhms;

            /// <summary>
            /// Enumerates the detail rows.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// Rebinds the six fields by name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnCTTestMaster_Key = base.Columns["CTTestMaster_Key"];
                this.columnBurden = base.Columns["Burden"];
                this.columnPrimaryAmps = base.Columns["PrimaryAmps"];
                this.columnSecondaryAmps = base.Columns["SecondaryAmps"];
                this.columnPhaseShift = base.Columns["PhaseShift"];
                this.columnOhms = base.Columns["Ohms"];
            }

            /// <summary>
            /// The long master key comes first, then four float readings, then Ohms.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnCTTestMaster_Key = new global::System.Data.DataColumn("CTTestMaster_Key", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCTTestMaster_Key);
                this.columnBurden = new global::System.Data.DataColumn("Burden", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBurden);
                this.columnPrimaryAmps = new global::System.Data.DataColumn("PrimaryAmps", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPrimaryAmps);
                this.columnSecondaryAmps = new global::System.Data.DataColumn("SecondaryAmps", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSecondaryAmps);
                this.columnPhaseShift = new global::System.Data.DataColumn("PhaseShift", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPhaseShift);
                // Ohms is a double and the only column of this table that may be empty.
                this.columnOhms = new global::System.Data.DataColumn("Ohms", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOhms);
                // The primary key spans two columns, CTTestMaster_Key and Burden. Rows (7, 0.5)
                // and (7, 1.0) can coexist, but adding a second (7, 0.5) throws
                // ConstraintException. Rows.Find must then be given both values.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                            this.columnCTTestMaster_Key,
                            this.columnBurden}, true));
                // The two key columns and the three readings refuse DBNull.
                this.columnCTTestMaster_Key.AllowDBNull = false;
                this.columnBurden.AllowDBNull = false;
                this.columnPrimaryAmps.AllowDBNull = false;
                this.columnSecondaryAmps.AllowDBNull = false;
                this.columnPhaseShift.AllowDBNull = false;
            }

            /// <summary>
            /// Returns a detached, typed detail row, ready to be filled and added.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CTTestDetailRow NewCTTestDetailRow() {
                return ((CTTestDetailRow)(this.NewRow()));
            }

            /// <summary>
            /// Makes each new row a CTTestDetailRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new CTTestDetailRow(builder);
            }

            /// <summary>
            /// Element type for typed row arrays.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(CTTestDetailRow);
            }
        }

        public partial class CTTestMasterDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            /// <summary>
            /// Nine columns: CTTestMaster_Key, MasterTestRecord_Key, DateTime, Phase, PrimaryProbe,
            /// PrimaryProbeSN, SecondaryProbe, SecondaryProbeSN and CTTestMode.
            /// </summary>
            private global::System.Data.DataColumn columnCTTestMaster_Key;
            private global::System.Data.DataColumn columnMasterTestRecord_Key;
            private global::System.Data.DataColumn columnDateTime;
            private global::System.Data.DataColumn columnPhase;
            private global::System.Data.DataColumn columnPrimaryProbe;
            private global::System.Data.DataColumn columnPrimaryProbeSN;
            private global::System.Data.DataColumn columnSecondaryProbe;
            private global::System.Data.DataColumn columnSecondaryProbeSN;
            private global::System.Data.DataColumn columnCTTestMode;

            /// <summary>
            /// Names the table CTTestMaster and builds its columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CTTestMasterDataTable() {
                this.TableName = "CTTestMaster";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Takeover constructor with the usual copy rule.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal CTTestMasterDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            /// <summary>
            /// Handles on the nine columns.
            /// </summary>
            public global::System.Data.DataColumn CTTestMaster_KeyColumn => this.columnCTTestMaster_Key;
            public global::System.Data.DataColumn MasterTestRecord_KeyColumn => this.columnMasterTestRecord_Key;
            public global::System.Data.DataColumn DateTimeColumn => this.columnDateTime;
            public global::System.Data.DataColumn PhaseColumn => this.columnPhase;
            public global::System.Data.DataColumn PrimaryProbeColumn => this.columnPrimaryProbe;
            public global::System.Data.DataColumn PrimaryProbeSNColumn => this.columnPrimaryProbeSN;
            public global::System.Data.DataColumn SecondaryProbeColumn => this.columnSecondaryProbe;
            public global::System.Data.DataColumn SecondaryProbeSNColumn => this.columnSecondaryProbeSN;
            public global::System.Data.DataColumn CTTestModeColumn => this.columnCTTestMode;

            /// <summary>
            /// Enumerates the test master rows.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// Rebinds the nine fields by name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnCTTestMaster_Key = base.Columns["CTTestMaster_Key"];
                this.columnMasterTestRecord_Key = base.Columns["MasterTestRecord_Key"];
                this.columnDateTime = base.Columns["DateTime"];
                this.columnPhase = base.Columns["Phase"];
                this.columnPrimaryProbe = base.Columns["PrimaryProbe"];
                this.columnPrimaryProbeSN = base.Columns["PrimaryProbeSN"];
                this.columnSecondaryProbe = base.Columns["SecondaryProbe"];
                this.columnSecondaryProbeSN = base.Columns["SecondaryProbeSN"];
                this.columnCTTestMode = base.Columns["CTTestMode"];
            }

            /// <summary>
            /// Builds the columns: two long keys, a DateTime, five string columns and a short test
            /// mode.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnCTTestMaster_Key = new global::System.Data.DataColumn("CTTestMaster_Key", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCTTestMaster_Key);
                this.columnMasterTestRecord_Key = new global::System.Data.DataColumn("MasterTestRecord_Key", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMasterTestRecord_Key);
                this.columnDateTime = new global::System.Data.DataColumn("DateTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDateTime);
                // Phase is text here, while StandardTestMaster keeps its Phase as int.
                this.columnPhase = new global::System.Data.DataColumn("Phase", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPhase);
                this.columnPrimaryProbe = new global::System.Data.DataColumn("PrimaryProbe", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPrimaryProbe);
                this.columnPrimaryProbeSN = new global::System.Data.DataColumn("PrimaryProbeSN", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPrimaryProbeSN);
                this.columnSecondaryProbe = new global::System.Data.DataColumn("SecondaryProbe", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSecondaryProbe);
                this.columnSecondaryProbeSN = new global::System.Data.DataColumn("SecondaryProbeSN", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSecondaryProbeSN);
                // CTTestMode is a short.
                this.columnCTTestMode = new global::System.Data.DataColumn("CTTestMode", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCTTestMode);
                // CTTestMaster_Key becomes the primary key.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                            this.columnCTTestMaster_Key}, true));
                // All nine columns refuse DBNull, so a test master row needs both probes and their
                // serial numbers before it can be added.
                this.columnCTTestMaster_Key.AllowDBNull = false;
                this.columnMasterTestRecord_Key.AllowDBNull = false;
                this.columnDateTime.AllowDBNull = false;
                this.columnPhase.AllowDBNull = false;
                this.columnPrimaryProbe.AllowDBNull = false;
                this.columnPrimaryProbeSN.AllowDBNull = false;
                this.columnSecondaryProbe.AllowDBNull = false;
                this.columnSecondaryProbeSN.AllowDBNull = false;
                this.columnCTTestMode.AllowDBNull = false;
            }

            /// <summary>
            /// Returns a detached, typed row for a new test.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CTTestMasterRow NewCTTestMasterRow() {
                return ((CTTestMasterRow)(this.NewRow()));
            }

            /// <summary>
            /// Makes each new row a CTTestMasterRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new CTTestMasterRow(builder);
            }

            /// <summary>
            /// Element type for typed row arrays.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(CTTestMasterRow);
            }
        }

        public partial class DatabaseVersionDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            /// <summary>
            /// Two int columns, Major and Minor.
            /// </summary>
            private global::System.Data.DataColumn columnMajor;
            private global::System.Data.DataColumn columnMinor;

            /// <summary>
            /// Names the table DatabaseVersion and builds its two columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DatabaseVersionDataTable() {
                this.TableName = "DatabaseVersion";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Takeover constructor; InitVars binds Major and Minor.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DatabaseVersionDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            /// <summary>
            /// Handles on Major and Minor.
            /// </summary>
            public global::System.Data.DataColumn MajorColumn => this.columnMajor;
            public global::System.Data.DataColumn MinorColumn => this.columnMinor;

            /// <summary>
            /// Enumerates the version rows.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// Rebinds Major and Minor by name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnMajor = base.Columns["Major"];
                this.columnMinor = base.Columns["Minor"];
            }

            /// <summary>
            /// Creates Major and Minor as int. No key or unique constraint is added, so nothing
            /// here limits the table to one row, and Rows.Find on it throws
            /// MissingPrimaryKeyException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnMajor = new global::System.Data.DataColumn("Major", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMajor);
                this.columnMinor = new global::System.Data.DataColumn("Minor", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMinor);
                // Both parts of the version are required.
                this.columnMajor.AllowDBNull = false;
                this.columnMinor.AllowDBNull = false;
            }

            /// <summary>
            /// Makes each new row a DatabaseVersionRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DatabaseVersionRow(builder);
            }

            /// <summary>
            /// Element type for typed row arrays.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DatabaseVersionRow);
            }
        }

        public partial class DataTrendFileDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            /// <summary>
            /// Four columns: DataTrendFile_Key, MasterTestRecord_Key, DateTime and FileName.
            /// </summary>
            private global::System.Data.DataColumn columnDataTrendFile_Key;
            private global::System.Data.DataColumn columnMasterTestRecord_Key;
            private global::System.Data.DataColumn columnDateTime;
            private global::System.Data.DataColumn columnFileName;

            /// <summary>
            /// Names the table DataTrendFile and builds its columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataTrendFileDataTable() {
                this.TableName = "DataTrendFile";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Takeover constructor with the usual copy rule.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DataTrendFileDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            /// <summary>
            /// Handles on the four columns.
            /// </summary>
            public global::System.Data.DataColumn DataTrendFile_KeyColumn => this.columnDataTrendFile_Key;
            public global::System.Data.DataColumn MasterTestRecord_KeyColumn => this.columnMasterTestRecord_Key;
            public global::System.Data.DataColumn DateTimeColumn => this.columnDateTime;
            public global::System.Data.DataColumn FileNameColumn => this.columnFileName;

            /// <summary>
            /// Enumerates the trend file rows.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// Rebinds the four fields by name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnDataTrendFile_Key = base.Columns["DataTrendFile_Key"];
                this.columnMasterTestRecord_Key = base.Columns["MasterTestRecord_Key"];
                this.columnDateTime = base.Columns["DateTime"];
                this.columnFileName = base.Columns["FileName"];
            }

            /// <summary>
            /// Builds two long keys, a DateTime and the FileName text.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnDataTrendFile_Key = new global::System.Data.DataColumn("DataTrendFile_Key", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDataTrendFile_Key);
                this.columnMasterTestRecord_Key = new global::System.Data.DataColumn("MasterTestRecord_Key", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMasterTestRecord_Key);
                this.columnDateTime = new global::System.Data.DataColumn("DateTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDateTime);
                this.columnFileName = new global::System.Data.DataColumn("FileName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFileName);
                // DataTrendFile_Key becomes the primary key; MasterTestRecord_Key is not unique,
                // so many rows may share it.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                            this.columnDataTrendFile_Key}, true));
                // All four columns are required.
                this.columnDataTrendFile_Key.AllowDBNull = false;
                this.columnMasterTestRecord_Key.AllowDBNull = false;
                this.columnDateTime.AllowDBNull = false;
                this.columnFileName.AllowDBNull = false;
            }

            /// <summary>
            /// Returns a detached, typed row for a new trend file record.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataTrendFileRow NewDataTrendFileRow() {
                return ((DataTrendFileRow)(this.NewRow()));
            }

            /// <summary>
            /// Makes each new row a DataTrendFileRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DataTrendFileRow(builder);
            }

            /// <summary>
            /// Element type for typed row arrays.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DataTrendFileRow);
            }
        }

        public partial class HarmonicDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            /// <summary>
            /// Five columns: Harmonic_Key, MasterTestRecord_Key, MeterTestMaster_Key, DateTime and
            /// FileName.
            /// </summary>
            private global::System.Data.DataColumn columnHarmonic_Key;
            private global::System.Data.DataColumn columnMasterTestRecord_Key;
            private global::System.Data.DataColumn columnMeterTestMaster_Key;
            private global::System.Data.DataColumn columnDateTime;
            private global::System.Data.DataColumn columnFileName;

            /// <summary>
            /// Names the table Harmonic and builds its columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public HarmonicDataTable() {
                this.TableName = "Harmonic";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Takeover constructor; the columns come later from InitVars.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal HarmonicDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            /// <summary>
            /// Handles on the five columns.
            /// </summary>
            public global::System.Data.DataColumn Harmonic_KeyColumn => this.columnHarmonic_Key;
            public global::System.Data.DataColumn MasterTestRecord_KeyColumn => this.columnMasterTestRecord_Key;
            public global::System.Data.DataColumn MeterTestMaster_KeyColumn => this.columnMeterTestMaster_Key;
            public global::System.Data.DataColumn DateTimeColumn => this.columnDateTime;
            public global::System.Data.DataColumn FileNameColumn => this.columnFileName;

            /// <summary>
            /// Enumerates the harmonic rows.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// Rebinds the five fields by name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnHarmonic_Key = base.Columns["Harmonic_Key"];
                this.columnMasterTestRecord_Key = base.Columns["MasterTestRecord_Key"];
                this.columnMeterTestMaster_Key = base.Columns["MeterTestMaster_Key"];
                this.columnDateTime = base.Columns["DateTime"];
                this.columnFileName = base.Columns["FileName"];
            }

            /// <summary>
            /// Builds three long keys, a DateTime and a FileName.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnHarmonic_Key = new global::System.Data.DataColumn("Harmonic_Key", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHarmonic_Key);
                this.columnMasterTestRecord_Key = new global::System.Data.DataColumn("MasterTestRecord_Key", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMasterTestRecord_Key);
                this.columnMeterTestMaster_Key = new global::System.Data.DataColumn("MeterTestMaster_Key", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMeterTestMaster_Key);
                this.columnDateTime = new global::System.Data.DataColumn("DateTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDateTime);
                this.columnFileName = new global::System.Data.DataColumn("FileName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFileName);
                // Only Harmonic_Key is unique; both other keys may repeat across rows.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                            this.columnHarmonic_Key}, true));
                // All five columns refuse DBNull, so a harmonic row needs both the master test
                // record and the meter test master key.
                this.columnHarmonic_Key.AllowDBNull = false;
                this.columnMasterTestRecord_Key.AllowDBNull = false;
                this.columnMeterTestMaster_Key.AllowDBNull = false;
                this.columnDateTime.AllowDBNull = false;
                this.columnFileName.AllowDBNull = false;
            }

            /// <summary>
            /// Returns a detached, typed row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public HarmonicRow NewHarmonicRow() {
                return ((HarmonicRow)(this.NewRow()));
            }

            /// <summary>
            /// Makes each new row a HarmonicRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new HarmonicRow(builder);
            }

            /// <summary>
            /// Element type for typed row arrays.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(HarmonicRow);
            }
        }

        public partial class IECMeterServiceDefinitionDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            /// <summary>
            /// Four columns: IECMeterServiceDefinition_Key, Service, FileName and MeterForm.
            /// </summary>
            private global::System.Data.DataColumn columnIECMeterServiceDefinition_Key;
            private global::System.Data.DataColumn columnService;
            private global::System.Data.DataColumn columnFileName;
            private global::System.Data.DataColumn columnMeterForm;

            /// <summary>
            /// Names the table IECMeterServiceDefinition and builds its columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IECMeterServiceDefinitionDataTable() {
                this.TableName = "IECMeterServiceDefinition";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Takeover constructor with the usual copy rule.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal IECMeterServiceDefinitionDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            /// <summary>
            /// Handles on the four columns.
            /// </summary>
            public global::System.Data.DataColumn IECMeterServiceDefinition_KeyColumn => this.columnIECMeterServiceDefinition_Key;
            public global::System.Data.DataColumn ServiceColumn => this.columnService;
            public global::System.Data.DataColumn FileNameColumn => this.columnFileName;
            public global::System.Data.DataColumn MeterFormColumn => this.columnMeterForm;

            /// <summary>
            /// Unlike most tables here, this enumerator is typed. foreach over the table binds to
            /// this public method, so the loop variable is an IECMeterServiceDefinitionRow without
            /// a cast. It is an iterator, so rows are read one at a time as the loop asks, not
            /// copied first.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Collections.Generic.IEnumerator<IECMeterServiceDefinitionRow> GetEnumerator() {
                // The foreach casts each DataRow to the typed row. The cast holds because
                // NewRowFromBuilder makes every row of this table that type.
                foreach (IECMeterServiceDefinitionRow row in this.Rows) {
                    yield return row;
                }
            }

            /// <summary>
            /// The non-generic IEnumerable member, reached only through the interface, hands back
            /// the same typed iterator, since IEnumerator&lt;T&gt; is also an IEnumerator.
            /// </summary>
            global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
                return this.GetEnumerator();
            }

            /// <summary>
            /// Rebinds the four fields by name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnIECMeterServiceDefinition_Key = base.Columns["IECMeterServiceDefinition_Key"];
                this.columnService = base.Columns["Service"];
                this.columnFileName = base.Columns["FileName"];
                this.columnMeterForm = base.Columns["MeterForm"];
            }

            /// <summary>
            /// Builds a long key and three text columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnIECMeterServiceDefinition_Key = new global::System.Data.DataColumn("IECMeterServiceDefinition_Key", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIECMeterServiceDefinition_Key);
                this.columnService = new global::System.Data.DataColumn("Service", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnService);
                this.columnFileName = new global::System.Data.DataColumn("FileName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFileName);
                this.columnMeterForm = new global::System.Data.DataColumn("MeterForm", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMeterForm);
                // IECMeterServiceDefinition_Key becomes the primary key.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                            this.columnIECMeterServiceDefinition_Key}, true));
                // Key, Service and FileName are required; MeterForm may be left empty.
                this.columnIECMeterServiceDefinition_Key.AllowDBNull = false;
                this.columnService.AllowDBNull = false;
                this.columnFileName.AllowDBNull = false;
            }

            /// <summary>
            /// Makes each new row an IECMeterServiceDefinitionRow, which the typed enumerator
            /// relies on.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new IECMeterServiceDefinitionRow(builder);
            }

            /// <summary>
            /// Element type for typed row arrays.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(IECMeterServiceDefinitionRow);
            }
        }

        public partial class LoadTypeCodesDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            /// <summary>
            /// Two text columns, Code and Description.
            /// </summary>
            private global::System.Data.DataColumn columnCode;
            private global::System.Data.DataColumn columnDescription;

            /// <summary>
            /// Names the table LoadTypeCodes and builds its columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LoadTypeCodesDataTable() {
                this.TableName = "LoadTypeCodes";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Takeover constructor; InitVars binds the two columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal LoadTypeCodesDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            /// <summary>
            /// Handles on Code and Description.
            /// </summary>
            public global::System.Data.DataColumn CodeColumn => this.columnCode;
            public global::System.Data.DataColumn DescriptionColumn => this.columnDescription;

            /// <summary>
            /// Makes a typed row, sets both cells and adds it in one call. AddLoadTypeCodesRow("A",
            /// "x") when a row with Code "A" exists throws ConstraintException. With CaseSensitive
            /// false, "a" collides with "A" too.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LoadTypeCodesRow AddLoadTypeCodesRow(string Code, string Description) {
                LoadTypeCodesRow rowLoadTypeCodesRow = ((LoadTypeCodesRow)(this.NewRow()));
                // The values go in column order, Code then Description, matching InitClass. A null
                // entry leaves that cell at its default, DBNull, and the Add below then throws
                // NoNullAllowedException.
                object[] columnValuesArray = new object[] {
                        Code,
                        Description};
                rowLoadTypeCodesRow.ItemArray = columnValuesArray;
                // The row joins the table here, and the key and null rules are checked at this
                // point.
                this.Rows.Add(rowLoadTypeCodesRow);
                return rowLoadTypeCodesRow;
            }

            /// <summary>
            /// Looks a row up by its primary key through Rows.Find and returns null when no row has
            /// that Code. String comparison follows the table's CaseSensitive setting.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LoadTypeCodesRow FindByCode(string Code) {
                return ((LoadTypeCodesRow)(this.Rows.Find(new object[] {
                            Code})));
            }

            /// <summary>
            /// Enumerates the load type rows.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// Rebinds Code and Description by name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnCode = base.Columns["Code"];
                this.columnDescription = base.Columns["Description"];
            }

            /// <summary>
            /// Creates Code and Description as text, each written as an XML element.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnCode = new global::System.Data.DataColumn("Code", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCode);
                this.columnDescription = new global::System.Data.DataColumn("Description", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescription);
                // Code becomes the primary key, which is what FindByCode relies on.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                            this.columnCode}, true));
                // Both cells are required.
                this.columnCode.AllowDBNull = false;
                this.columnDescription.AllowDBNull = false;
            }

            /// <summary>
            /// Makes each new row a LoadTypeCodesRow, so the casts in AddLoadTypeCodesRow and
            /// FindByCode hold.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new LoadTypeCodesRow(builder);
            }

            /// <summary>
            /// Element type for typed row arrays.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(LoadTypeCodesRow);
            }

            /// <summary>
            /// Removes the row from Rows at once rather than marking it deleted, so no deleted row
            /// is left for a later AcceptChanges. A row that is not in this table is refused with
            /// an exception.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveLoadTypeCodesRow(LoadTypeCodesRow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class MasterTestRecordDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            /// <summary>
            /// Seventy-two column fields: twelve for the record itself and sixty UTS fields.
            /// </summary>
            private global::System.Data.DataColumn columnMasterTestRecord_Key;
            private global::System.Data.DataColumn columnSiteID;
            private global::System.Data.DataColumn columnTechName1;
            private global::System.Data.DataColumn columnTechName2;
            private global::System.Data.DataColumn columnComment;
            private global::System.Data.DataColumn columnDataFile;
            private global::System.Data.DataColumn columnAnalyzerSN;
            private global::System.Data.DataColumn columnCalibrationDate;
            private global::System.Data.DataColumn columnCreated;
            private global::System.Data.DataColumn columnLastModified;
            private global::System.Data.DataColumn columnTimeZoneBiasMinutes;
            private global::System.Data.DataColumn columnSiteDescription_Key;
            /// <summary>
            /// The sixty UTS fields, from UTS11 to UTS203.
            /// </summary>
            private global::System.Data.DataColumn columnUTS11;
            private global::System.Data.DataColumn columnUTS12;
            private global::System.Data.DataColumn columnUTS13;
            private global::System.Data.DataColumn columnUTS21;
            private global::System.Data.DataColumn columnUTS22;
            private global::System.Data.DataColumn columnUTS23;
            private global::System.Data.DataColumn columnUTS31;
            private global::System.Data.DataColumn columnUTS32;
            private global::System.Data.DataColumn columnUTS33;
            private global::System.Data.DataColumn columnUTS41;
            private global::System.Data.DataColumn columnUTS42;
            private global::System.Data.DataColumn columnUTS43;
            private global::System.Data.DataColumn columnUTS51;
            private global::System.Data.DataColumn columnUTS52;
            private global::System.Data.DataColumn columnUTS53;
            private global::System.Data.DataColumn columnUTS61;
            private global::System.Data.DataColumn columnUTS62;
            private global::System.Data.DataColumn columnUTS63;
            private global::System.Data.DataColumn columnUTS71;
            private global::System.Data.DataColumn columnUTS72;
            private global::System.Data.DataColumn columnUTS73;
            private global::System.Data.DataColumn columnUTS81;
            private global::System.Data.DataColumn columnUTS82;
            private global::System.Data.DataColumn columnUTS83;
            private global::System.Data.DataColumn columnUTS91;
            private global::System.Data.DataColumn columnUTS92;
            private global::System.Data.DataColumn columnUTS93;
            private global::System.Data.DataColumn columnUTS101;
            private global::System.Data.DataColumn columnUTS102;
            private global::System.Data.DataColumn columnUTS103;
            private global::System.Data.DataColumn columnUTS111;
            private global::System.Data.DataColumn columnUTS112;
            private global::System.Data.DataColumn columnUTS113;
            private global::System.Data.DataColumn columnUTS121;
            private global::System.Data.DataColumn columnUTS122;
            private global::System.Data.DataColumn columnUTS123;
            private global::System.Data.DataColumn columnUTS131;
            private global::System.Data.DataColumn columnUTS132;
            private global::System.Data.DataColumn columnUTS133;
            private global::System.Data.DataColumn columnUTS141;
            private global::System.Data.DataColumn columnUTS142;
            private global::System.Data.DataColumn columnUTS143;
            private global::System.Data.DataColumn columnUTS151;
            private global::System.Data.DataColumn columnUTS152;
            private global::System.Data.DataColumn columnUTS153;
            private global::System.Data.DataColumn columnUTS161;
            private global::System.Data.DataColumn columnUTS162;
            private global::System.Data.DataColumn columnUTS163;
            private global::System.Data.DataColumn columnUTS171;
            private global::System.Data.DataColumn columnUTS172;
            private global::System.Data.DataColumn columnUTS173;
            private global::System.Data.DataColumn columnUTS181;
            private global::System.Data.DataColumn columnUTS182;
            private global::System.Data.DataColumn columnUTS183;
            private global::System.Data.DataColumn columnUTS191;
            private global::System.Data.DataColumn columnUTS192;
            private global::System.Data.DataColumn columnUTS193;
            private global::System.Data.DataColumn columnUTS201;
            private global::System.Data.DataColumn columnUTS202;
            private global::System.Data.DataColumn columnUTS203;

            /// <summary>
            /// Names the table MasterTestRecord and builds its schema between BeginInit and
            /// EndInit.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MasterTestRecordDataTable() {
                this.TableName = "MasterTestRecord";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Takeover constructor: copies the settings that differ from the DataSet and makes no
            /// columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal MasterTestRecordDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            /// <summary>
            /// Handles on the twelve record columns, SiteID, the two technician names, DataFile and
            /// SiteDescription_Key among them.
            /// </summary>
            public global::System.Data.DataColumn MasterTestRecord_KeyColumn => this.columnMasterTestRecord_Key;
            public global::System.Data.DataColumn SiteIDColumn => this.columnSiteID;
            public global::System.Data.DataColumn TechName1Column => this.columnTechName1;
            public global::System.Data.DataColumn TechName2Column => this.columnTechName2;
            public global::System.Data.DataColumn CommentColumn => this.columnComment;
            public global::System.Data.DataColumn DataFileColumn => this.columnDataFile;
            public global::System.Data.DataColumn AnalyzerSNColumn => this.columnAnalyzerSN;
            public global::System.Data.DataColumn CalibrationDateColumn => this.columnCalibrationDate;
            public global::System.Data.DataColumn CreatedColumn => this.columnCreated;
            public global::System.Data.DataColumn LastModifiedColumn => this.columnLastModified;
            public global::System.Data.DataColumn TimeZoneBiasMinutesColumn => this.columnTimeZoneBiasMinutes;
            public global::System.Data.DataColumn SiteDescription_KeyColumn => this.columnSiteDescription_Key;
            /// <summary>
            /// Sixty UTS handles, three for each number from 1 to 20.
            /// </summary>
            public global::System.Data.DataColumn UTS11Column => this.columnUTS11;
            public global::System.Data.DataColumn UTS12Column => this.columnUTS12;
            public global::System.Data.DataColumn UTS13Column => this.columnUTS13;
            public global::System.Data.DataColumn UTS21Column => this.columnUTS21;
            public global::System.Data.DataColumn UTS22Column => this.columnUTS22;
            public global::System.Data.DataColumn UTS23Column => this.columnUTS23;
            public global::System.Data.DataColumn UTS31Column => this.columnUTS31;
            public global::System.Data.DataColumn UTS32Column => this.columnUTS32;
            public global::System.Data.DataColumn UTS33Column => this.columnUTS33;
            public global::System.Data.DataColumn UTS41Column => this.columnUTS41;
            public global::System.Data.DataColumn UTS42Column => this.columnUTS42;
            public global::System.Data.DataColumn UTS43Column => this.columnUTS43;
            public global::System.Data.DataColumn UTS51Column => this.columnUTS51;
            public global::System.Data.DataColumn UTS52Column => this.columnUTS52;
            public global::System.Data.DataColumn UTS53Column => this.columnUTS53;
            public global::System.Data.DataColumn UTS61Column => this.columnUTS61;
            public global::System.Data.DataColumn UTS62Column => this.columnUTS62;
            public global::System.Data.DataColumn UTS63Column => this.columnUTS63;
            public global::System.Data.DataColumn UTS71Column => this.columnUTS71;
            public global::System.Data.DataColumn UTS72Column => this.columnUTS72;
            public global::System.Data.DataColumn UTS73Column => this.columnUTS73;
            public global::System.Data.DataColumn UTS81Column => this.columnUTS81;
            public global::System.Data.DataColumn UTS82Column => this.columnUTS82;
            public global::System.Data.DataColumn UTS83Column => this.columnUTS83;
            public global::System.Data.DataColumn UTS91Column => this.columnUTS91;
            public global::System.Data.DataColumn UTS92Column => this.columnUTS92;
            public global::System.Data.DataColumn UTS93Column => this.columnUTS93;
            public global::System.Data.DataColumn UTS101Column => this.columnUTS101;
            public global::System.Data.DataColumn UTS102Column => this.columnUTS102;
            public global::System.Data.DataColumn UTS103Column => this.columnUTS103;
            public global::System.Data.DataColumn UTS111Column => this.columnUTS111;
            public global::System.Data.DataColumn UTS112Column => this.columnUTS112;
            public global::System.Data.DataColumn UTS113Column => this.columnUTS113;
            public global::System.Data.DataColumn UTS121Column => this.columnUTS121;
            public global::System.Data.DataColumn UTS122Column => this.columnUTS122;
            public global::System.Data.DataColumn UTS123Column => this.columnUTS123;
            public global::System.Data.DataColumn UTS131Column => this.columnUTS131;
            public global::System.Data.DataColumn UTS132Column => this.columnUTS132;
            public global::System.Data.DataColumn UTS133Column => this.columnUTS133;
            public global::System.Data.DataColumn UTS141Column => this.columnUTS141;
            public global::System.Data.DataColumn UTS142Column => this.columnUTS142;
            public global::System.Data.DataColumn UTS143Column => this.columnUTS143;
            public global::System.Data.DataColumn UTS151Column => this.columnUTS151;
            public global::System.Data.DataColumn UTS152Column => this.columnUTS152;
            public global::System.Data.DataColumn UTS153Column => this.columnUTS153;
            public global::System.Data.DataColumn UTS161Column => this.columnUTS161;
            public global::System.Data.DataColumn UTS162Column => this.columnUTS162;
            public global::System.Data.DataColumn UTS163Column => this.columnUTS163;
            public global::System.Data.DataColumn UTS171Column => this.columnUTS171;
            public global::System.Data.DataColumn UTS172Column => this.columnUTS172;
            public global::System.Data.DataColumn UTS173Column => this.columnUTS173;
            public global::System.Data.DataColumn UTS181Column => this.columnUTS181;
            public global::System.Data.DataColumn UTS182Column => this.columnUTS182;
            public global::System.Data.DataColumn UTS183Column => this.columnUTS183;
            public global::System.Data.DataColumn UTS191Column => this.columnUTS191;
            public global::System.Data.DataColumn UTS192Column => this.columnUTS192;
            public global::System.Data.DataColumn UTS193Column => this.columnUTS193;
            public global::System.Data.DataColumn UTS201Column => this.columnUTS201;
            public global::System.Data.DataColumn UTS202Column => this.columnUTS202;
            public global::System.Data.DataColumn UTS203Column => this.columnUTS203;
        }

        public partial class MeterDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            /// <summary>
            /// Twenty columns describing a meter, from Meter_Key to Style.
            /// </summary>
            private global::System.Data.DataColumn columnMeter_Key;
            private global::System.Data.DataColumn columnManufacturer;
            private global::System.Data.DataColumn columnModel;
            private global::System.Data.DataColumn columnCatalogNumber;
            private global::System.Data.DataColumn columnAccuracyClass;
            private global::System.Data.DataColumn columnType;
            private global::System.Data.DataColumn columnClass;
            private global::System.Data.DataColumn columnTestAmpsHi;
            private global::System.Data.DataColumn columnTestAmpsLo;
            private global::System.Data.DataColumn columnMeterForm;
            private global::System.Data.DataColumn columnVoltage;
            private global::System.Data.DataColumn columnFrequency;
            private global::System.Data.DataColumn columnDemandPeriod;
            private global::System.Data.DataColumn columnEnabled;
            private global::System.Data.DataColumn columnLastModified;
            private global::System.Data.DataColumn columnKt;
            private global::System.Data.DataColumn columnImax;
            private global::System.Data.DataColumn columnI_n;
            private global::System.Data.DataColumn columnIst;
            private global::System.Data.DataColumn columnStyle;

            /// <summary>
            /// Names the table Meter and builds its twenty columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MeterDataTable() {
                this.TableName = "Meter";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Takeover constructor with the usual copy rule.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal MeterDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            /// <summary>
            /// Handles on the twenty meter columns.
            /// </summary>
            public global::System.Data.DataColumn Meter_KeyColumn => this.columnMeter_Key;
            public global::System.Data.DataColumn ManufacturerColumn => this.columnManufacturer;
            public global::System.Data.DataColumn ModelColumn => this.columnModel;
            public global::System.Data.DataColumn CatalogNumberColumn => this.columnCatalogNumber;
            public global::System.Data.DataColumn AccuracyClassColumn => this.columnAccuracyClass;
            public global::System.Data.DataColumn TypeColumn => this.columnType;
            public global::System.Data.DataColumn ClassColumn => this.columnClass;
            public global::System.Data.DataColumn TestAmpsHiColumn => this.columnTestAmpsHi;
            public global::System.Data.DataColumn TestAmpsLoColumn => this.columnTestAmpsLo;
            public global::System.Data.DataColumn MeterFormColumn => this.columnMeterForm;
            public global::System.Data.DataColumn VoltageColumn => this.columnVoltage;
            public global::System.Data.DataColumn FrequencyColumn => this.columnFrequency;
            public global::System.Data.DataColumn DemandPeriodColumn => this.columnDemandPeriod;
            public global::System.Data.DataColumn EnabledColumn => this.columnEnabled;
            public global::System.Data.DataColumn LastModifiedColumn => this.columnLastModified;
            public global::System.Data.DataColumn KtColumn => this.columnKt;
            public global::System.Data.DataColumn ImaxColumn => this.columnImax;
            public global::System.Data.DataColumn I_nColumn => this.columnI_n;
            public global::System.Data.DataColumn IstColumn => this.columnIst;
            public global::System.Data.DataColumn StyleColumn => this.columnStyle;

            /// <summary>
            /// Gives the row at a position, already cast to MeterRow. An index outside 0 to
            /// Rows.Count - 1 throws IndexOutOfRangeException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MeterRow this[int index] {
                get {
                    return ((MeterRow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// Enumerates the meter rows.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// Rebinds the twenty fields by name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnMeter_Key = base.Columns["Meter_Key"];
                this.columnManufacturer = base.Columns["Manufacturer"];
                this.columnModel = base.Columns["Model"];
                this.columnCatalogNumber = base.Columns["CatalogNumber"];
                this.columnAccuracyClass = base.Columns["AccuracyClass"];
                this.columnType = base.Columns["Type"];
                this.columnClass = base.Columns["Class"];
                this.columnTestAmpsHi = base.Columns["TestAmpsHi"];
                this.columnTestAmpsLo = base.Columns["TestAmpsLo"];
                this.columnMeterForm = base.Columns["MeterForm"];
                this.columnVoltage = base.Columns["Voltage"];
                this.columnFrequency = base.Columns["Frequency"];
                this.columnDemandPeriod = base.Columns["DemandPeriod"];
                this.columnEnabled = base.Columns["Enabled"];
                this.columnLastModified = base.Columns["LastModified"];
                this.columnKt = base.Columns["Kt"];
                this.columnImax = base.Columns["Imax"];
                this.columnI_n = base.Columns["I_n"];
                this.columnIst = base.Columns["Ist"];
                this.columnStyle = base.Columns["Style"];
            }

            /// <summary>
            /// Builds the meter schema, each column written to XML as an element.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnMeter_Key = new global::System.Data.DataColumn("Meter_Key", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMeter_Key);
                this.columnManufacturer = new global::System.Data.DataColumn("Manufacturer", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnManufacturer);
                this.columnModel = new global::System.Data.DataColumn("Model", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnModel);
                this.columnCatalogNumber = new global::System.Data.DataColumn("CatalogNumber", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCatalogNumber);
                // AccuracyClass is a float here, the same type as the key of MeterAccuracyClass.
                this.columnAccuracyClass = new global::System.Data.DataColumn("AccuracyClass", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAccuracyClass);
                this.columnType = new global::System.Data.DataColumn("Type", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnType);
                // Class is a short, the same type as the key of MeterCurrentClass.
                this.columnClass = new global::System.Data.DataColumn("Class", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnClass);
                this.columnTestAmpsHi = new global::System.Data.DataColumn("TestAmpsHi", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTestAmpsHi);
                this.columnTestAmpsLo = new global::System.Data.DataColumn("TestAmpsLo", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTestAmpsLo);
                this.columnMeterForm = new global::System.Data.DataColumn("MeterForm", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMeterForm);
                this.columnVoltage = new global::System.Data.DataColumn("Voltage", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVoltage);
                this.columnFrequency = new global::System.Data.DataColumn("Frequency", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFrequency);
                this.columnDemandPeriod = new global::System.Data.DataColumn("DemandPeriod", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDemandPeriod);
                this.columnEnabled = new global::System.Data.DataColumn("Enabled", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEnabled);
                this.columnLastModified = new global::System.Data.DataColumn("LastModified", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLastModified);
                // Kt, Imax, I_n and Ist are floats.
                this.columnKt = new global::System.Data.DataColumn("Kt", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKt);
                this.columnImax = new global::System.Data.DataColumn("Imax", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnImax);
                this.columnI_n = new global::System.Data.DataColumn("I_n", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnI_n);
                this.columnIst = new global::System.Data.DataColumn("Ist", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIst);
                // Style is an int.
                this.columnStyle = new global::System.Data.DataColumn("Style", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStyle);
                // Meter_Key becomes the primary key.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                            this.columnMeter_Key}, true));
                // All twenty columns refuse DBNull.
                this.columnMeter_Key.AllowDBNull = false;
                this.columnManufacturer.AllowDBNull = false;
                this.columnModel.AllowDBNull = false;
                this.columnCatalogNumber.AllowDBNull = false;
                this.columnAccuracyClass.AllowDBNull = false;
                this.columnType.AllowDBNull = false;
                this.columnClass.AllowDBNull = false;
                this.columnTestAmpsHi.AllowDBNull = false;
                this.columnTestAmpsLo.AllowDBNull = false;
                this.columnMeterForm.AllowDBNull = false;
                this.columnVoltage.AllowDBNull = false;
                this.columnFrequency.AllowDBNull = false;
                this.columnDemandPeriod.AllowDBNull = false;
                this.columnEnabled.AllowDBNull = false;
                this.columnLastModified.AllowDBNull = false;
                this.columnKt.AllowDBNull = false;
                this.columnImax.AllowDBNull = false;
                this.columnI_n.AllowDBNull = false;
                this.columnIst.AllowDBNull = false;
                this.columnStyle.AllowDBNull = false;
            }

            /// <summary>
            /// Makes each new row a MeterRow, so the indexer's cast holds.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new MeterRow(builder);
            }

            /// <summary>
            /// Element type for typed row arrays.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(MeterRow);
            }
        }

        public partial class MeterAccuracyClassDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            /// <summary>
            /// The one column, a float that is also the key.
            /// </summary>
            private global::System.Data.DataColumn columnAccuracyClass;

            /// <summary>
            /// Names the table MeterAccuracyClass and builds its column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MeterAccuracyClassDataTable() {
                this.TableName = "MeterAccuracyClass";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Takeover constructor; InitVars binds the column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal MeterAccuracyClassDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            /// <summary>
            /// Handle on AccuracyClass.
            /// </summary>
            public global::System.Data.DataColumn AccuracyClassColumn => this.columnAccuracyClass;

            /// <summary>
            /// Enumerates the accuracy class rows.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// Rebinds AccuracyClass by name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnAccuracyClass = base.Columns["AccuracyClass"];
            }

            /// <summary>
            /// One float column. A value such as 0.2 is stored as the nearest float, so lookups
            /// match only the same float value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnAccuracyClass = new global::System.Data.DataColumn("AccuracyClass", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAccuracyClass);
                // AccuracyClass becomes the primary key, so the table lists each class once.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                            this.columnAccuracyClass}, true));
                this.columnAccuracyClass.AllowDBNull = false;
            }

            /// <summary>
            /// Makes each new row a MeterAccuracyClassRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new MeterAccuracyClassRow(builder);
            }

            /// <summary>
            /// Element type for typed row arrays.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(MeterAccuracyClassRow);
            }
        }

        public partial class MeterCurrentClassDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            /// <summary>
            /// The one column, CurrentClass.
            /// </summary>
            private global::System.Data.DataColumn columnCurrentClass;

            /// <summary>
            /// Names the table MeterCurrentClass and builds its column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MeterCurrentClassDataTable() {
                this.TableName = "MeterCurrentClass";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Takeover constructor with the usual copy rule.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal MeterCurrentClassDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            /// <summary>
            /// Handle on CurrentClass.
            /// </summary>
            public global::System.Data.DataColumn CurrentClassColumn => this.columnCurrentClass;

            /// <summary>
            /// Enumerates the current class rows.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// Rebinds CurrentClass by name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnCurrentClass = base.Columns["CurrentClass"];
            }

            /// <summary>
            /// CurrentClass is a short, from -32768 to 32767.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnCurrentClass = new global::System.Data.DataColumn("CurrentClass", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCurrentClass);
                // CurrentClass becomes the primary key and is required, so the table holds
                // distinct whole-number classes.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                            this.columnCurrentClass}, true));
                this.columnCurrentClass.AllowDBNull = false;
            }

            /// <summary>
            /// Makes each new row a MeterCurrentClassRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new MeterCurrentClassRow(builder);
            }

            /// <summary>
            /// Element type for typed row arrays.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(MeterCurrentClassRow);
            }
        }

        public partial class MeterFormDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            /// <summary>
            /// Nine columns: MeterForm, Elements, CurrentCircuits, ExternalWires, Description,
            /// Diagram, Enabled, LastModified and Comment.
            /// </summary>
            private global::System.Data.DataColumn columnMeterForm;
            private global::System.Data.DataColumn columnElements;
            private global::System.Data.DataColumn columnCurrentCircuits;
            private global::System.Data.DataColumn columnExternalWires;
            private global::System.Data.DataColumn columnDescription;
            private global::System.Data.DataColumn columnDiagram;
            private global::System.Data.DataColumn columnEnabled;
            private global::System.Data.DataColumn columnLastModified;
            private global::System.Data.DataColumn columnComment;

            /// <summary>
            /// Names the table MeterForm and builds its columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MeterFormDataTable() {
                this.TableName = "MeterForm";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Takeover constructor; InitVars binds the columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal MeterFormDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            /// <summary>
            /// Handles on the nine meter form columns.
            /// </summary>
            public global::System.Data.DataColumn MeterFormColumn => this.columnMeterForm;
            public global::System.Data.DataColumn ElementsColumn => this.columnElements;
            public global::System.Data.DataColumn CurrentCircuitsColumn => this.columnCurrentCircuits;
            public global::System.Data.DataColumn ExternalWiresColumn => this.columnExternalWires;
            public global::System.Data.DataColumn DescriptionColumn => this.columnDescription;
            public global::System.Data.DataColumn DiagramColumn => this.columnDiagram;
            public global::System.Data.DataColumn EnabledColumn => this.columnEnabled;
            public global::System.Data.DataColumn LastModifiedColumn => this.columnLastModified;
            public global::System.Data.DataColumn CommentColumn => this.columnComment;

            /// <summary>
            /// Enumerates the meter form rows.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// Rebinds the nine fields by name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnMeterForm = base.Columns["MeterForm"];
                this.columnElements = base.Columns["Elements"];
                this.columnCurrentCircuits = base.Columns["CurrentCircuits"];
                this.columnExternalWires = base.Columns["ExternalWires"];
                this.columnDescription = base.Columns["Description"];
                this.columnDiagram = base.Columns["Diagram"];
                this.columnEnabled = base.Columns["Enabled"];
                this.columnLastModified = base.Columns["LastModified"];
                this.columnComment = base.Columns["Comment"];
            }

            /// <summary>
            /// Builds the columns, with MeterForm first as the text key.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnMeterForm = new global::System.Data.DataColumn("MeterForm", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMeterForm);
                // Elements and CurrentCircuits are shorts; ExternalWires, though named like a
                // count, is text.
                this.columnElements = new global::System.Data.DataColumn("Elements", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnElements);
                this.columnCurrentCircuits = new global::System.Data.DataColumn("CurrentCircuits", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCurrentCircuits);
                this.columnExternalWires = new global::System.Data.DataColumn("ExternalWires", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnExternalWires);
                this.columnDescription = new global::System.Data.DataColumn("Description", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescription);
                this.columnDiagram = new global::System.Data.DataColumn("Diagram", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDiagram);
                this.columnEnabled = new global::System.Data.DataColumn("Enabled", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEnabled);
                this.columnLastModified = new global::System.Data.DataColumn("LastModified", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLastModified);
                this.columnComment = new global::System.Data.DataColumn("Comment", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnComment);
                // MeterForm itself is the primary key, compared as text under the table's case
                // rule.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                            this.columnMeterForm}, true));
                // Every column except Comment refuses DBNull.
                this.columnMeterForm.AllowDBNull = false;
                this.columnElements.AllowDBNull = false;
                this.columnCurrentCircuits.AllowDBNull = false;
                this.columnExternalWires.AllowDBNull = false;
                this.columnDescription.AllowDBNull = false;
                this.columnDiagram.AllowDBNull = false;
                this.columnEnabled.AllowDBNull = false;
                this.columnLastModified.AllowDBNull = false;
            }

            /// <summary>
            /// Makes each new row a MeterFormRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new MeterFormRow(builder);
            }

            /// <summary>
            /// Element type for typed row arrays.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(MeterFormRow);
            }
        }

        public partial class MeterManufacturerDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            /// <summary>
            /// Eleven columns, the same names and types as CTManufacturer's.
            /// </summary>
            private global::System.Data.DataColumn columnManufacturer;
            private global::System.Data.DataColumn columnAddress1;
            private global::System.Data.DataColumn columnAddress2;
            private global::System.Data.DataColumn columnCity;
            private global::System.Data.DataColumn columnState;
            private global::System.Data.DataColumn columnZip;
            private global::System.Data.DataColumn columnContact;
            private global::System.Data.DataColumn columnContactPhone;
            private global::System.Data.DataColumn columnCountry;
            private global::System.Data.DataColumn columnLastModified;
            private global::System.Data.DataColumn columnWebSite;

            /// <summary>
            /// Names the table MeterManufacturer and builds its columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MeterManufacturerDataTable() {
                this.TableName = "MeterManufacturer";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Takeover constructor with the usual copy rule.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal MeterManufacturerDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            /// <summary>
            /// Handles on the eleven columns.
            /// </summary>
            public global::System.Data.DataColumn ManufacturerColumn => this.columnManufacturer;
            public global::System.Data.DataColumn Address1Column => this.columnAddress1;
            public global::System.Data.DataColumn Address2Column => this.columnAddress2;
            public global::System.Data.DataColumn CityColumn => this.columnCity;
            public global::System.Data.DataColumn StateColumn => this.columnState;
            public global::System.Data.DataColumn ZipColumn => this.columnZip;
            public global::System.Data.DataColumn ContactColumn => this.columnContact;
            public global::System.Data.DataColumn ContactPhoneColumn => this.columnContactPhone;
            public global::System.Data.DataColumn CountryColumn => this.columnCountry;
            public global::System.Data.DataColumn LastModifiedColumn => this.columnLastModified;
            public global::System.Data.DataColumn WebSiteColumn => this.columnWebSite;

            /// <summary>
            /// Enumerates the manufacturer rows.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// Rebinds the eleven fields by name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnManufacturer = base.Columns["Manufacturer"];
                this.columnAddress1 = base.Columns["Address1"];
                this.columnAddress2 = base.Columns["Address2"];
                this.columnCity = base.Columns["City"];
                this.columnState = base.Columns["State"];
                this.columnZip = base.Columns["Zip"];
                this.columnContact = base.Columns["Contact"];
                this.columnContactPhone = base.Columns["ContactPhone"];
                this.columnCountry = base.Columns["Country"];
                this.columnLastModified = base.Columns["LastModified"];
                this.columnWebSite = base.Columns["WebSite"];
            }

            /// <summary>
            /// Builds the columns: text throughout, except LastModified, which is DateTime.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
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
                this.columnLastModified = new global::System.Data.DataColumn("LastModified", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLastModified);
                this.columnWebSite = new global::System.Data.DataColumn("WebSite", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWebSite);
                // Manufacturer is the primary key.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                            this.columnManufacturer}, true));
                // Only Manufacturer is required.
                this.columnManufacturer.AllowDBNull = false;
                // As in CTManufacturer, names over 32 characters are refused with an
                // ArgumentException.
                this.columnManufacturer.MaxLength = 32;
            }

            /// <summary>
            /// Makes each new row a MeterManufacturerRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new MeterManufacturerRow(builder);
            }

            /// <summary>
            /// Element type for typed row arrays.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(MeterManufacturerRow);
            }
        }

        public partial class MeterServiceDefinitionDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            /// <summary>
            /// Four columns, the same layout as IECMeterServiceDefinition's: key, Service, FileName
            /// and MeterForm.
            /// </summary>
            private global::System.Data.DataColumn columnMeterServiceDefinition_Key;
            private global::System.Data.DataColumn columnService;
            private global::System.Data.DataColumn columnFileName;
            private global::System.Data.DataColumn columnMeterForm;

            /// <summary>
            /// Names the table MeterServiceDefinition and builds its columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MeterServiceDefinitionDataTable() {
                this.TableName = "MeterServiceDefinition";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Takeover constructor; InitVars binds the columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal MeterServiceDefinitionDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            /// <summary>
            /// Handles on the four columns.
            /// </summary>
            public global::System.Data.DataColumn MeterServiceDefinition_KeyColumn => this.columnMeterServiceDefinition_Key;
            public global::System.Data.DataColumn ServiceColumn => this.columnService;
            public global::System.Data.DataColumn FileNameColumn => this.columnFileName;
            public global::System.Data.DataColumn MeterFormColumn => this.columnMeterForm;

            /// <summary>
            /// A typed iterator, so foreach over the table yields MeterServiceDefinitionRow values
            /// directly, reading rows as the loop goes.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Collections.Generic.IEnumerator<MeterServiceDefinitionRow> GetEnumerator() {
                foreach (MeterServiceDefinitionRow row in this.Rows) {
                    yield return row;
                }
            }

            /// <summary>
            /// Reached only through IEnumerable, this returns the same typed iterator.
            /// </summary>
            global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
                return this.GetEnumerator();
            }

            /// <summary>
            /// Rebinds the four fields by name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnMeterServiceDefinition_Key = base.Columns["MeterServiceDefinition_Key"];
                this.columnService = base.Columns["Service"];
                this.columnFileName = base.Columns["FileName"];
                this.columnMeterForm = base.Columns["MeterForm"];
            }

            /// <summary>
            /// Builds a long key and three text columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnMeterServiceDefinition_Key = new global::System.Data.DataColumn("MeterServiceDefinition_Key", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMeterServiceDefinition_Key);
                this.columnService = new global::System.Data.DataColumn("Service", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnService);
                this.columnFileName = new global::System.Data.DataColumn("FileName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFileName);
                this.columnMeterForm = new global::System.Data.DataColumn("MeterForm", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMeterForm);
                // MeterServiceDefinition_Key becomes the primary key.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                            this.columnMeterServiceDefinition_Key}, true));
                // MeterForm is the only optional column.
                this.columnMeterServiceDefinition_Key.AllowDBNull = false;
                this.columnService.AllowDBNull = false;
                this.columnFileName.AllowDBNull = false;
            }

            /// <summary>
            /// Makes each new row a MeterServiceDefinitionRow, which the iterator's cast relies on.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new MeterServiceDefinitionRow(builder);
            }

            /// <summary>
            /// Element type for typed row arrays.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(MeterServiceDefinitionRow);
            }
        }

        public partial class MeterTestIntervalDetailDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            private MeterTestIntervalDetailRowChangeEventHandler ep;
            private MeterTestIntervalDetailRowChangeEventHandler eq;
            private MeterTestIntervalDetailRowChangeEventHandler er;
            private MeterTestIntervalDetailRowChangeEventHandler es;

            /// <summary>
            /// Fourteen column fields for a meter test interval: MeterTestMaster_Key, Index,
            /// DateTime, TimeSeconds, MeasuredPulses, Voltage, Current, W, VA, VAR, PF,
            /// PercentRegistration, Label and Passed.
            /// </summary>
            private global::System.Data.DataColumn columnMeterTestMaster_Key;
            private global::System.Data.DataColumn columnIndex;
            private global::System.Data.DataColumn columnDateTime;
            private global::System.Data.DataColumn columnTimeSeconds;
            private global::System.Data.DataColumn columnMeasuredPulses;
            private global::System.Data.DataColumn columnVoltage;
            private global::System.Data.DataColumn columnCurrent;
            private global::System.Data.DataColumn columnW;
            private global::System.Data.DataColumn columnVA;
            private global::System.Data.DataColumn columnVAR;
            private global::System.Data.DataColumn columnPF;
            private global::System.Data.DataColumn columnPercentRegistration;
            private global::System.Data.DataColumn columnLabel;
            private global::System.Data.DataColumn columnPassed;

            /// <summary>
            /// Names the table MeterTestIntervalDetail, then runs InitClass between BeginInit and
            /// EndInit.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MeterTestIntervalDetailDataTable() {
                this.TableName = "MeterTestIntervalDetail";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
        }

        public partial class PhantomLoadTestDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            /// <summary>
            /// Sixteen columns, from TestIndex to MeterTestErrorLimits.
            /// </summary>
            private global::System.Data.DataColumn columnTestIndex;
            private global::System.Data.DataColumn columnPhase;
            private global::System.Data.DataColumn columnLabel;
            private global::System.Data.DataColumn columnVoltage;
            private global::System.Data.DataColumn columnCurrent;
            private global::System.Data.DataColumn columnCurrentPF;
            private global::System.Data.DataColumn columnLeadLag;
            private global::System.Data.DataColumn columnPulses;
            private global::System.Data.DataColumn columnTime;
            private global::System.Data.DataColumn columnRotation;
            private global::System.Data.DataColumn columnLastModified;
            private global::System.Data.DataColumn columnEnergyTestMode;
            private global::System.Data.DataColumn columnPhantomLoadSetup_Key;
            private global::System.Data.DataColumn columnEnergyDeliveredOrReceived;
            private global::System.Data.DataColumn columnComplexTestFile;
            private global::System.Data.DataColumn columnMeterTestErrorLimits;

            /// <summary>
            /// Names the table PhantomLoadTest and builds its columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PhantomLoadTestDataTable() {
                this.TableName = "PhantomLoadTest";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Takeover constructor with the usual copy rule.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal PhantomLoadTestDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            /// <summary>
            /// Handles on the sixteen columns.
            /// </summary>
            public global::System.Data.DataColumn TestIndexColumn => this.columnTestIndex;
            public global::System.Data.DataColumn PhaseColumn => this.columnPhase;
            public global::System.Data.DataColumn LabelColumn => this.columnLabel;
            public global::System.Data.DataColumn VoltageColumn => this.columnVoltage;
            public global::System.Data.DataColumn CurrentColumn => this.columnCurrent;
            public global::System.Data.DataColumn CurrentPFColumn => this.columnCurrentPF;
            public global::System.Data.DataColumn LeadLagColumn => this.columnLeadLag;
            public global::System.Data.DataColumn PulsesColumn => this.columnPulses;
            public global::System.Data.DataColumn TimeColumn => this.columnTime;
            public global::System.Data.DataColumn RotationColumn => this.columnRotation;
            public global::System.Data.DataColumn LastModifiedColumn => this.columnLastModified;
            public global::System.Data.DataColumn EnergyTestModeColumn => this.columnEnergyTestMode;
            public global::System.Data.DataColumn PhantomLoadSetup_KeyColumn => this.columnPhantomLoadSetup_Key;
            public global::System.Data.DataColumn EnergyDeliveredOrReceivedColumn => this.columnEnergyDeliveredOrReceived;
            public global::System.Data.DataColumn ComplexTestFileColumn => this.columnComplexTestFile;
            public global::System.Data.DataColumn MeterTestErrorLimitsColumn => this.columnMeterTestErrorLimits;

            /// <summary>
            /// Enumerates the phantom load test rows.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// Rebinds the sixteen fields by name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnTestIndex = base.Columns["TestIndex"];
                this.columnPhase = base.Columns["Phase"];
                this.columnLabel = base.Columns["Label"];
                this.columnVoltage = base.Columns["Voltage"];
                this.columnCurrent = base.Columns["Current"];
                this.columnCurrentPF = base.Columns["CurrentPF"];
                this.columnLeadLag = base.Columns["LeadLag"];
                this.columnPulses = base.Columns["Pulses"];
                this.columnTime = base.Columns["Time"];
                this.columnRotation = base.Columns["Rotation"];
                this.columnLastModified = base.Columns["LastModified"];
                this.columnEnergyTestMode = base.Columns["EnergyTestMode"];
                this.columnPhantomLoadSetup_Key = base.Columns["PhantomLoadSetup_Key"];
                this.columnEnergyDeliveredOrReceived = base.Columns["EnergyDeliveredOrReceived"];
                this.columnComplexTestFile = base.Columns["ComplexTestFile"];
                this.columnMeterTestErrorLimits = base.Columns["MeterTestErrorLimits"];
            }

            /// <summary>
            /// Builds the schema, each column written to XML as an element.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                // TestIndex is a byte, from 0 to 255; writing 256 is refused with an
                // ArgumentException.
                this.columnTestIndex = new global::System.Data.DataColumn("TestIndex", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTestIndex);
                this.columnPhase = new global::System.Data.DataColumn("Phase", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPhase);
                this.columnLabel = new global::System.Data.DataColumn("Label", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLabel);
                // Voltage is text while Current and CurrentPF are floats.
                this.columnVoltage = new global::System.Data.DataColumn("Voltage", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVoltage);
                this.columnCurrent = new global::System.Data.DataColumn("Current", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCurrent);
                this.columnCurrentPF = new global::System.Data.DataColumn("CurrentPF", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCurrentPF);
                this.columnLeadLag = new global::System.Data.DataColumn("LeadLag", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLeadLag);
                // Pulses and EnergyTestMode are shorts and Time is a float.
                this.columnPulses = new global::System.Data.DataColumn("Pulses", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPulses);
                this.columnTime = new global::System.Data.DataColumn("Time", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTime);
                this.columnRotation = new global::System.Data.DataColumn("Rotation", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRotation);
                this.columnLastModified = new global::System.Data.DataColumn("LastModified", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLastModified);
                this.columnEnergyTestMode = new global::System.Data.DataColumn("EnergyTestMode", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEnergyTestMode);
                this.columnPhantomLoadSetup_Key = new global::System.Data.DataColumn("PhantomLoadSetup_Key", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPhantomLoadSetup_Key);
                this.columnEnergyDeliveredOrReceived = new global::System.Data.DataColumn("EnergyDeliveredOrReceived", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEnergyDeliveredOrReceived);
                this.columnComplexTestFile = new global::System.Data.DataColumn("ComplexTestFile", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnComplexTestFile);
                // MeterTestErrorLimits is a double.
                this.columnMeterTestErrorLimits = new global::System.Data.DataColumn("MeterTestErrorLimits", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMeterTestErrorLimits);
                // The primary key spans PhantomLoadSetup_Key and TestIndex, so a setup's tests are
                // told apart by index. Setup 4 can hold tests 0, 1 and 2, but a second test 1 for
                // setup 4 throws ConstraintException.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                            this.columnPhantomLoadSetup_Key,
                            this.columnTestIndex}, true));
                // Every column but ComplexTestFile and MeterTestErrorLimits refuses DBNull.
                this.columnTestIndex.AllowDBNull = false;
                this.columnPhase.AllowDBNull = false;
                this.columnLabel.AllowDBNull = false;
                this.columnVoltage.AllowDBNull = false;
                this.columnCurrent.AllowDBNull = false;
                this.columnCurrentPF.AllowDBNull = false;
                this.columnLeadLag.AllowDBNull = false;
                this.columnPulses.AllowDBNull = false;
                this.columnTime.AllowDBNull = false;
                this.columnRotation.AllowDBNull = false;
                this.columnLastModified.AllowDBNull = false;
                this.columnEnergyTestMode.AllowDBNull = false;
                this.columnPhantomLoadSetup_Key.AllowDBNull = false;
                this.columnEnergyDeliveredOrReceived.AllowDBNull = false;
            }

            /// <summary>
            /// Makes each new row a PhantomLoadTestRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new PhantomLoadTestRow(builder);
            }

            /// <summary>
            /// Element type for typed row arrays.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(PhantomLoadTestRow);
            }
        }

        public partial class ProbeDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            /// <summary>
            /// Seven columns: Probe_Key, Manufacturer, Model, AccuracyClass, Kt, Enabled and
            /// LastModified.
            /// </summary>
            private global::System.Data.DataColumn columnProbe_Key;
            private global::System.Data.DataColumn columnManufacturer;
            private global::System.Data.DataColumn columnModel;
            private global::System.Data.DataColumn columnAccuracyClass;
            private global::System.Data.DataColumn columnKt;
            private global::System.Data.DataColumn columnEnabled;
            private global::System.Data.DataColumn columnLastModified;

            /// <summary>
            /// Names the table Probe and builds its columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProbeDataTable() {
                this.TableName = "Probe";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Takeover constructor; InitVars binds the columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ProbeDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            /// <summary>
            /// Handles on the seven probe columns.
            /// </summary>
            public global::System.Data.DataColumn Probe_KeyColumn => this.columnProbe_Key;
            public global::System.Data.DataColumn ManufacturerColumn => this.columnManufacturer;
            public global::System.Data.DataColumn ModelColumn => this.columnModel;
            public global::System.Data.DataColumn AccuracyClassColumn => this.columnAccuracyClass;
            public global::System.Data.DataColumn KtColumn => this.columnKt;
            public global::System.Data.DataColumn EnabledColumn => this.columnEnabled;
            public global::System.Data.DataColumn LastModifiedColumn => this.columnLastModified;

            /// <summary>
            /// Enumerates the probe rows.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// Rebinds the seven fields by name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnProbe_Key = base.Columns["Probe_Key"];
                this.columnManufacturer = base.Columns["Manufacturer"];
                this.columnModel = base.Columns["Model"];
                this.columnAccuracyClass = base.Columns["AccuracyClass"];
                this.columnKt = base.Columns["Kt"];
                this.columnEnabled = base.Columns["Enabled"];
                this.columnLastModified = base.Columns["LastModified"];
            }

            /// <summary>
            /// Builds a long key, two text columns, two floats, a bool and a DateTime.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnProbe_Key = new global::System.Data.DataColumn("Probe_Key", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProbe_Key);
                this.columnManufacturer = new global::System.Data.DataColumn("Manufacturer", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnManufacturer);
                this.columnModel = new global::System.Data.DataColumn("Model", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnModel);
                this.columnAccuracyClass = new global::System.Data.DataColumn("AccuracyClass", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAccuracyClass);
                this.columnKt = new global::System.Data.DataColumn("Kt", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKt);
                this.columnEnabled = new global::System.Data.DataColumn("Enabled", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEnabled);
                this.columnLastModified = new global::System.Data.DataColumn("LastModified", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLastModified);
                // Probe_Key becomes the primary key.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                            this.columnProbe_Key}, true));
                // Only Probe_Key is required. The other six cells may be DBNull, so typed reads of
                // them need an IsNull test first.
                this.columnProbe_Key.AllowDBNull = false;
            }

            /// <summary>
            /// Makes each new row a ProbeRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ProbeRow(builder);
            }

            /// <summary>
            /// Element type for typed row arrays.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ProbeRow);
            }
        }

        public partial class PTDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            /// <summary>
            /// Ten columns: PT_Key, Manufacturer, Model, CatalogNumber, AccuracyClass, BurdenClass,
            /// NameplateRatio, RatedVoltage, Enabled and LastModified.
            /// </summary>
            private global::System.Data.DataColumn columnPT_Key;
            private global::System.Data.DataColumn columnManufacturer;
            private global::System.Data.DataColumn columnModel;
            private global::System.Data.DataColumn columnCatalogNumber;
            private global::System.Data.DataColumn columnAccuracyClass;
            private global::System.Data.DataColumn columnBurdenClass;
            private global::System.Data.DataColumn columnNameplateRatio;
            private global::System.Data.DataColumn columnRatedVoltage;
            private global::System.Data.DataColumn columnEnabled;
            private global::System.Data.DataColumn columnLastModified;

            /// <summary>
            /// Names the table PT and builds its columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PTDataTable() {
                this.TableName = "PT";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Takeover constructor with the usual copy rule.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal PTDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            /// <summary>
            /// Handles on the ten PT columns.
            /// </summary>
            public global::System.Data.DataColumn PT_KeyColumn => this.columnPT_Key;
            public global::System.Data.DataColumn ManufacturerColumn => this.columnManufacturer;
            public global::System.Data.DataColumn ModelColumn => this.columnModel;
            public global::System.Data.DataColumn CatalogNumberColumn => this.columnCatalogNumber;
            public global::System.Data.DataColumn AccuracyClassColumn => this.columnAccuracyClass;
            public global::System.Data.DataColumn BurdenClassColumn => this.columnBurdenClass;
            public global::System.Data.DataColumn NameplateRatioColumn => this.columnNameplateRatio;
            public global::System.Data.DataColumn RatedVoltageColumn => this.columnRatedVoltage;
            public global::System.Data.DataColumn EnabledColumn => this.columnEnabled;
            public global::System.Data.DataColumn LastModifiedColumn => this.columnLastModified;

            /// <summary>
            /// Enumerates the PT rows.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// Rebinds the ten fields by name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnPT_Key = base.Columns["PT_Key"];
                this.columnManufacturer = base.Columns["Manufacturer"];
                this.columnModel = base.Columns["Model"];
                this.columnCatalogNumber = base.Columns["CatalogNumber"];
                this.columnAccuracyClass = base.Columns["AccuracyClass"];
                this.columnBurdenClass = base.Columns["BurdenClass"];
                this.columnNameplateRatio = base.Columns["NameplateRatio"];
                this.columnRatedVoltage = base.Columns["RatedVoltage"];
                this.columnEnabled = base.Columns["Enabled"];
                this.columnLastModified = base.Columns["LastModified"];
            }

            /// <summary>
            /// Builds the ten columns in order.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnPT_Key = new global::System.Data.DataColumn("PT_Key", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPT_Key);
                this.columnManufacturer = new global::System.Data.DataColumn("Manufacturer", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnManufacturer);
                this.columnModel = new global::System.Data.DataColumn("Model", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnModel);
                this.columnCatalogNumber = new global::System.Data.DataColumn("CatalogNumber", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCatalogNumber);
                // AccuracyClass is text, matching the key type of CTPTAccuracyClass.
                this.columnAccuracyClass = new global::System.Data.DataColumn("AccuracyClass", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAccuracyClass);
                // BurdenClass is text here, matching PTBurdenClass; the CT table keeps BurdenClass
                // as float.
                this.columnBurdenClass = new global::System.Data.DataColumn("BurdenClass", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBurdenClass);
                // NameplateRatio and RatedVoltage are floats, so a ratio such as 2.5 fits here,
                // unlike in the CT table's short.
                this.columnNameplateRatio = new global::System.Data.DataColumn("NameplateRatio", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNameplateRatio);
                this.columnRatedVoltage = new global::System.Data.DataColumn("RatedVoltage", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRatedVoltage);
                this.columnEnabled = new global::System.Data.DataColumn("Enabled", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEnabled);
                this.columnLastModified = new global::System.Data.DataColumn("LastModified", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLastModified);
                // PT_Key becomes the primary key.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                            this.columnPT_Key}, true));
                // All ten columns refuse DBNull.
                this.columnPT_Key.AllowDBNull = false;
                this.columnManufacturer.AllowDBNull = false;
                this.columnModel.AllowDBNull = false;
                this.columnCatalogNumber.AllowDBNull = false;
                this.columnAccuracyClass.AllowDBNull = false;
                this.columnBurdenClass.AllowDBNull = false;
                this.columnNameplateRatio.AllowDBNull = false;
                this.columnRatedVoltage.AllowDBNull = false;
                this.columnEnabled.AllowDBNull = false;
                this.columnLastModified.AllowDBNull = false;
            }

            /// <summary>
            /// Makes each new row a PTRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new PTRow(builder);
            }

            /// <summary>
            /// Element type for typed row arrays.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(PTRow);
            }
        }

        public partial class PTBurdenClassDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            /// <summary>
            /// Handlers take the sender and a PTBurdenClassRowChangeEvent. The event is null while
            /// nobody subscribes.
            /// </summary>
            public event PTBurdenClassRowChangeEventHandler PTBurdenClassRowDeleting;

            /// <summary>
            /// The one column, BurdenClass.
            /// </summary>
            private global::System.Data.DataColumn columnBurdenClass;

            /// <summary>
            /// Names the table PTBurdenClass and builds its column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PTBurdenClassDataTable() {
                this.TableName = "PTBurdenClass";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Takeover constructor; InitVars binds the column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal PTBurdenClassDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            /// <summary>
            /// Handle on BurdenClass.
            /// </summary>
            public global::System.Data.DataColumn BurdenClassColumn => this.columnBurdenClass;

            /// <summary>
            /// Enumerates the burden class rows.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// Rebinds BurdenClass by name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnBurdenClass = base.Columns["BurdenClass"];
            }

            /// <summary>
            /// One text column, unlike CTBurdenClass's float.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnBurdenClass = new global::System.Data.DataColumn("BurdenClass", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBurdenClass);
                // BurdenClass is the key. With CaseSensitive false, "ZZ" and "zz" would collide.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                            this.columnBurdenClass}, true));
                this.columnBurdenClass.AllowDBNull = false;
            }

            /// <summary>
            /// Makes each new row a PTBurdenClassRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new PTBurdenClassRow(builder);
            }

            /// <summary>
            /// Element type for typed row arrays.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(PTBurdenClassRow);
            }
        }

        public partial class PTManufacturerDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            /// <summary>
            /// Enumerates the PT manufacturer rows.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// Rebinds the eleven manufacturer fields by name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnManufacturer = base.Columns["Manufacturer"];
                this.columnAddress1 = base.Columns["Address1"];
                this.columnAddress2 = base.Columns["Address2"];
                this.columnCity = base.Columns["City"];
                this.columnState = base.Columns["State"];
                this.columnZip = base.Columns["Zip"];
                this.columnContact = base.Columns["Contact"];
                this.columnContactPhone = base.Columns["ContactPhone"];
                this.columnCountry = base.Columns["Country"];
                this.columnLastModified = base.Columns["LastModified"];
                this.columnWebSite = base.Columns["WebSite"];
            }

            /// <summary>
            /// Builds the same eleven columns as the other manufacturer tables.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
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
                this.columnLastModified = new global::System.Data.DataColumn("LastModified", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLastModified);
                this.columnWebSite = new global::System.Data.DataColumn("WebSite", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWebSite);
                // Manufacturer is the primary key.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                            this.columnManufacturer}, true));
                // Only Manufacturer is required.
                this.columnManufacturer.AllowDBNull = false;
                // Names over 32 characters are refused.
                this.columnManufacturer.MaxLength = 32;
            }

            /// <summary>
            /// Makes each new row a PTManufacturerRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new PTManufacturerRow(builder);
            }

            /// <summary>
            /// Element type for typed row arrays.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(PTManufacturerRow);
            }
        }

        public partial class PTTestDetailDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            /// <summary>
            /// Five columns: PTTestMaster_Key, Burden, PrimaryVoltage, SecondaryVoltage and
            /// PhaseShift.
            /// </summary>
            private global::System.Data.DataColumn columnPTTestMaster_Key;
            private global::System.Data.DataColumn columnBurden;
            private global::System.Data.DataColumn columnPrimaryVoltage;
            private global::System.Data.DataColumn columnSecondaryVoltage;
            private global::System.Data.DataColumn columnPhaseShift;

            /// <summary>
            /// Names the table PTTestDetail and builds its columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PTTestDetailDataTable() {
                this.TableName = "PTTestDetail";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Takeover constructor with the usual copy rule.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal PTTestDetailDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            /// <summary>
            /// Handles on the five columns.
            /// </summary>
            public global::System.Data.DataColumn PTTestMaster_KeyColumn => this.columnPTTestMaster_Key;
            public global::System.Data.DataColumn BurdenColumn => this.columnBurden;
            public global::System.Data.DataColumn PrimaryVoltageColumn => this.columnPrimaryVoltage;
            public global::System.Data.DataColumn SecondaryVoltageColumn => this.columnSecondaryVoltage;
            public global::System.Data.DataColumn PhaseShiftColumn => this.columnPhaseShift;

            /// <summary>
            /// Enumerates the detail rows.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// Rebinds the five fields by name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnPTTestMaster_Key = base.Columns["PTTestMaster_Key"];
                this.columnBurden = base.Columns["Burden"];
                this.columnPrimaryVoltage = base.Columns["PrimaryVoltage"];
                this.columnSecondaryVoltage = base.Columns["SecondaryVoltage"];
                this.columnPhaseShift = base.Columns["PhaseShift"];
            }

            /// <summary>
            /// Builds a long key and four float readings, with no Ohms column as CTTestDetail has.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnPTTestMaster_Key = new global::System.Data.DataColumn("PTTestMaster_Key", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPTTestMaster_Key);
                this.columnBurden = new global::System.Data.DataColumn("Burden", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBurden);
                this.columnPrimaryVoltage = new global::System.Data.DataColumn("PrimaryVoltage", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPrimaryVoltage);
                this.columnSecondaryVoltage = new global::System.Data.DataColumn("SecondaryVoltage", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSecondaryVoltage);
                this.columnPhaseShift = new global::System.Data.DataColumn("PhaseShift", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPhaseShift);
                // The key pairs PTTestMaster_Key with Burden, so each master holds one row per
                // burden value.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                            this.columnPTTestMaster_Key,
                            this.columnBurden}, true));
                // All five columns refuse DBNull.
                this.columnPTTestMaster_Key.AllowDBNull = false;
                this.columnBurden.AllowDBNull = false;
                this.columnPrimaryVoltage.AllowDBNull = false;
                this.columnSecondaryVoltage.AllowDBNull = false;
                this.columnPhaseShift.AllowDBNull = false;
            }

            /// <summary>
            /// Returns a detached, typed detail row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PTTestDetailRow NewPTTestDetailRow() {
                return ((PTTestDetailRow)(this.NewRow()));
            }

            /// <summary>
            /// Makes each new row a PTTestDetailRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new PTTestDetailRow(builder);
            }

            /// <summary>
            /// Element type for typed row arrays.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(PTTestDetailRow);
            }
        }

        public partial class PTTestMasterDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            /// <summary>
            /// Seven columns; unlike CTTestMaster, there is no secondary probe.
            /// </summary>
            private global::System.Data.DataColumn columnPTTestMaster_Key;
            private global::System.Data.DataColumn columnMasterTestRecord_Key;
            private global::System.Data.DataColumn columnDateTime;
            private global::System.Data.DataColumn columnPhase;
            private global::System.Data.DataColumn columnPrimaryProbe;
            private global::System.Data.DataColumn columnPrimaryProbeSN;
            private global::System.Data.DataColumn columnPTTestMode;

            /// <summary>
            /// Names the table PTTestMaster and builds its columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PTTestMasterDataTable() {
                this.TableName = "PTTestMaster";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Takeover constructor; InitVars binds the columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal PTTestMasterDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            /// <summary>
            /// Handles on the seven columns.
            /// </summary>
            public global::System.Data.DataColumn PTTestMaster_KeyColumn => this.columnPTTestMaster_Key;
            public global::System.Data.DataColumn MasterTestRecord_KeyColumn => this.columnMasterTestRecord_Key;
            public global::System.Data.DataColumn DateTimeColumn => this.columnDateTime;
            public global::System.Data.DataColumn PhaseColumn => this.columnPhase;
            public global::System.Data.DataColumn PrimaryProbeColumn => this.columnPrimaryProbe;
            public global::System.Data.DataColumn PrimaryProbeSNColumn => this.columnPrimaryProbeSN;
            public global::System.Data.DataColumn PTTestModeColumn => this.columnPTTestMode;

            /// <summary>
            /// Enumerates the test master rows.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// Rebinds the seven fields by name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnPTTestMaster_Key = base.Columns["PTTestMaster_Key"];
                this.columnMasterTestRecord_Key = base.Columns["MasterTestRecord_Key"];
                this.columnDateTime = base.Columns["DateTime"];
                this.columnPhase = base.Columns["Phase"];
                this.columnPrimaryProbe = base.Columns["PrimaryProbe"];
                this.columnPrimaryProbeSN = base.Columns["PrimaryProbeSN"];
                this.columnPTTestMode = base.Columns["PTTestMode"];
            }

            /// <summary>
            /// Builds two long keys, a DateTime, three text columns and a short mode.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnPTTestMaster_Key = new global::System.Data.DataColumn("PTTestMaster_Key", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPTTestMaster_Key);
                this.columnMasterTestRecord_Key = new global::System.Data.DataColumn("MasterTestRecord_Key", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMasterTestRecord_Key);
                this.columnDateTime = new global::System.Data.DataColumn("DateTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDateTime);
                this.columnPhase = new global::System.Data.DataColumn("Phase", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPhase);
                this.columnPrimaryProbe = new global::System.Data.DataColumn("PrimaryProbe", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPrimaryProbe);
                this.columnPrimaryProbeSN = new global::System.Data.DataColumn("PrimaryProbeSN", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPrimaryProbeSN);
                // PTTestMode is a short, like CTTestMode.
                this.columnPTTestMode = new global::System.Data.DataColumn("PTTestMode", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPTTestMode);
                // PTTestMaster_Key becomes the primary key.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                            this.columnPTTestMaster_Key}, true));
                // All seven columns are required.
                this.columnPTTestMaster_Key.AllowDBNull = false;
                this.columnMasterTestRecord_Key.AllowDBNull = false;
                this.columnDateTime.AllowDBNull = false;
                this.columnPhase.AllowDBNull = false;
                this.columnPrimaryProbe.AllowDBNull = false;
                this.columnPrimaryProbeSN.AllowDBNull = false;
                this.columnPTTestMode.AllowDBNull = false;
            }

            /// <summary>
            /// Returns a detached, typed row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PTTestMasterRow NewPTTestMasterRow() {
                return ((PTTestMasterRow)(this.NewRow()));
            }

            /// <summary>
            /// Makes each new row a PTTestMasterRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new PTTestMasterRow(builder);
            }

            /// <summary>
            /// Element type for typed row arrays.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(PTTestMasterRow);
            }
        }

        public partial class RegisterTestMasterDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            /// <summary>
            /// Thirteen columns, from RegisterTestMaster_Key to PTRatio.
            /// </summary>
            private global::System.Data.DataColumn columnRegisterTestMaster_Key;
            private global::System.Data.DataColumn columnMasterTestRecord_Key;
            private global::System.Data.DataColumn columnMode;
            private global::System.Data.DataColumn columnTestAmps;
            private global::System.Data.DataColumn columnMeterRegister;
            private global::System.Data.DataColumn columnMeasuredRegister;
            private global::System.Data.DataColumn columnDateTime;
            private global::System.Data.DataColumn columnPassed;
            private global::System.Data.DataColumn columnTestTimeLength;
            private global::System.Data.DataColumn columnRegisterTestErrorLimits;
            private global::System.Data.DataColumn columnMeterAccumulation;
            private global::System.Data.DataColumn columnCTRatio;
            private global::System.Data.DataColumn columnPTRatio;

            /// <summary>
            /// Names the table RegisterTestMaster and builds its columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public RegisterTestMasterDataTable() {
                this.TableName = "RegisterTestMaster";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Takeover constructor with the usual copy rule.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal RegisterTestMasterDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            /// <summary>
            /// Handles on the thirteen columns.
            /// </summary>
            public global::System.Data.DataColumn RegisterTestMaster_KeyColumn => this.columnRegisterTestMaster_Key;
            public global::System.Data.DataColumn MasterTestRecord_KeyColumn => this.columnMasterTestRecord_Key;
            public global::System.Data.DataColumn ModeColumn => this.columnMode;
            public global::System.Data.DataColumn TestAmpsColumn => this.columnTestAmps;
            public global::System.Data.DataColumn MeterRegisterColumn => this.columnMeterRegister;
            public global::System.Data.DataColumn MeasuredRegisterColumn => this.columnMeasuredRegister;
            public global::System.Data.DataColumn DateTimeColumn => this.columnDateTime;
            public global::System.Data.DataColumn PassedColumn => this.columnPassed;
            public global::System.Data.DataColumn TestTimeLengthColumn => this.columnTestTimeLength;
            public global::System.Data.DataColumn RegisterTestErrorLimitsColumn => this.columnRegisterTestErrorLimits;
            public global::System.Data.DataColumn MeterAccumulationColumn => this.columnMeterAccumulation;
            public global::System.Data.DataColumn CTRatioColumn => this.columnCTRatio;
            public global::System.Data.DataColumn PTRatioColumn => this.columnPTRatio;

            /// <summary>
            /// Enumerates the register test rows.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// Rebinds the thirteen fields by name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnRegisterTestMaster_Key = base.Columns["RegisterTestMaster_Key"];
                this.columnMasterTestRecord_Key = base.Columns["MasterTestRecord_Key"];
                this.columnMode = base.Columns["Mode"];
                this.columnTestAmps = base.Columns["TestAmps"];
                this.columnMeterRegister = base.Columns["MeterRegister"];
                this.columnMeasuredRegister = base.Columns["MeasuredRegister"];
                this.columnDateTime = base.Columns["DateTime"];
                this.columnPassed = base.Columns["Passed"];
                this.columnTestTimeLength = base.Columns["TestTimeLength"];
                this.columnRegisterTestErrorLimits = base.Columns["RegisterTestErrorLimits"];
                this.columnMeterAccumulation = base.Columns["MeterAccumulation"];
                this.columnCTRatio = base.Columns["CTRatio"];
                this.columnPTRatio = base.Columns["PTRatio"];
            }

            /// <summary>
            /// Builds the schema in order.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnRegisterTestMaster_Key = new global::System.Data.DataColumn("RegisterTestMaster_Key", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRegisterTestMaster_Key);
                this.columnMasterTestRecord_Key = new global::System.Data.DataColumn("MasterTestRecord_Key", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMasterTestRecord_Key);
                // Mode is an int and TestTimeLength an int; TestAmps, both registers and the error
                // limits are floats.
                this.columnMode = new global::System.Data.DataColumn("Mode", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMode);
                this.columnTestAmps = new global::System.Data.DataColumn("TestAmps", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTestAmps);
                this.columnMeterRegister = new global::System.Data.DataColumn("MeterRegister", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMeterRegister);
                this.columnMeasuredRegister = new global::System.Data.DataColumn("MeasuredRegister", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMeasuredRegister);
                this.columnDateTime = new global::System.Data.DataColumn("DateTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDateTime);
                // Passed is stored as a short, not a bool.
                this.columnPassed = new global::System.Data.DataColumn("Passed", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPassed);
                this.columnTestTimeLength = new global::System.Data.DataColumn("TestTimeLength", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTestTimeLength);
                this.columnRegisterTestErrorLimits = new global::System.Data.DataColumn("RegisterTestErrorLimits", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRegisterTestErrorLimits);
                // MeterAccumulation, CTRatio and PTRatio are doubles.
                this.columnMeterAccumulation = new global::System.Data.DataColumn("MeterAccumulation", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMeterAccumulation);
                this.columnCTRatio = new global::System.Data.DataColumn("CTRatio", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCTRatio);
                this.columnPTRatio = new global::System.Data.DataColumn("PTRatio", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPTRatio);
                // RegisterTestMaster_Key becomes the primary key.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                            this.columnRegisterTestMaster_Key}, true));
                // Nine columns are required; DateTime, MeterAccumulation, CTRatio and PTRatio may
                // be empty.
                this.columnRegisterTestMaster_Key.AllowDBNull = false;
                this.columnMasterTestRecord_Key.AllowDBNull = false;
                this.columnMode.AllowDBNull = false;
                this.columnTestAmps.AllowDBNull = false;
                this.columnMeterRegister.AllowDBNull = false;
                this.columnMeasuredRegister.AllowDBNull = false;
                this.columnPassed.AllowDBNull = false;
                this.columnTestTimeLength.AllowDBNull = false;
                this.columnRegisterTestErrorLimits.AllowDBNull = false;
            }

            /// <summary>
            /// Returns a detached, typed row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public RegisterTestMasterRow NewRegisterTestMasterRow() {
                return ((RegisterTestMasterRow)(this.NewRow()));
            }

            /// <summary>
            /// Makes each new row a RegisterTestMasterRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new RegisterTestMasterRow(builder);
            }

            /// <summary>
            /// Element type for typed row arrays.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(RegisterTestMasterRow);
            }
        }

        public partial class StandardDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            /// <summary>
            /// Seven columns, the same layout as Probe's.
            /// </summary>
            private global::System.Data.DataColumn columnStandard_Key;
            private global::System.Data.DataColumn columnManufacturer;
            private global::System.Data.DataColumn columnModel;
            private global::System.Data.DataColumn columnAccuracyClass;
            private global::System.Data.DataColumn columnKt;
            private global::System.Data.DataColumn columnEnabled;
            private global::System.Data.DataColumn columnLastModified;

            /// <summary>
            /// Names the table Standard and builds its columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public StandardDataTable() {
                this.TableName = "Standard";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Takeover constructor; InitVars binds the columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal StandardDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            /// <summary>
            /// Handles on the seven columns.
            /// </summary>
            public global::System.Data.DataColumn Standard_KeyColumn => this.columnStandard_Key;
            public global::System.Data.DataColumn ManufacturerColumn => this.columnManufacturer;
            public global::System.Data.DataColumn ModelColumn => this.columnModel;
            public global::System.Data.DataColumn AccuracyClassColumn => this.columnAccuracyClass;
            public global::System.Data.DataColumn KtColumn => this.columnKt;
            public global::System.Data.DataColumn EnabledColumn => this.columnEnabled;
            public global::System.Data.DataColumn LastModifiedColumn => this.columnLastModified;

            /// <summary>
            /// Enumerates the standard rows.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// Rebinds the seven fields by name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnStandard_Key = base.Columns["Standard_Key"];
                this.columnManufacturer = base.Columns["Manufacturer"];
                this.columnModel = base.Columns["Model"];
                this.columnAccuracyClass = base.Columns["AccuracyClass"];
                this.columnKt = base.Columns["Kt"];
                this.columnEnabled = base.Columns["Enabled"];
                this.columnLastModified = base.Columns["LastModified"];
            }

            /// <summary>
            /// Builds a long key, two text columns, two floats, a bool and a DateTime.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnStandard_Key = new global::System.Data.DataColumn("Standard_Key", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStandard_Key);
                this.columnManufacturer = new global::System.Data.DataColumn("Manufacturer", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnManufacturer);
                this.columnModel = new global::System.Data.DataColumn("Model", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnModel);
                this.columnAccuracyClass = new global::System.Data.DataColumn("AccuracyClass", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAccuracyClass);
                this.columnKt = new global::System.Data.DataColumn("Kt", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKt);
                this.columnEnabled = new global::System.Data.DataColumn("Enabled", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEnabled);
                this.columnLastModified = new global::System.Data.DataColumn("LastModified", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLastModified);
                // Standard_Key becomes the primary key.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                            this.columnStandard_Key}, true));
                // Only the key is required.
                this.columnStandard_Key.AllowDBNull = false;
            }

            /// <summary>
            /// Makes each new row a StandardRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new StandardRow(builder);
            }

            /// <summary>
            /// Element type for typed row arrays.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(StandardRow);
            }
        }

        public partial class StandardTestMasterDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            /// <summary>
            /// Eight columns: StandardTestMaster_Key, MasterTestRecord_Key, TestDate, Phase,
            /// TestMode, TestTime, ExternalStandard and ReferenceStandard.
            /// </summary>
            private global::System.Data.DataColumn columnStandardTestMaster_Key;
            private global::System.Data.DataColumn columnMasterTestRecord_Key;
            private global::System.Data.DataColumn columnTestDate;
            private global::System.Data.DataColumn columnPhase;
            private global::System.Data.DataColumn columnTestMode;
            private global::System.Data.DataColumn columnTestTime;
            private global::System.Data.DataColumn columnExternalStandard;
            private global::System.Data.DataColumn columnReferenceStandard;

            /// <summary>
            /// Names the table StandardTestMaster and builds its columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public StandardTestMasterDataTable() {
                this.TableName = "StandardTestMaster";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Takeover constructor with the usual copy rule.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal StandardTestMasterDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            /// <summary>
            /// Handles on the eight columns.
            /// </summary>
            public global::System.Data.DataColumn StandardTestMaster_KeyColumn => this.columnStandardTestMaster_Key;
            public global::System.Data.DataColumn MasterTestRecord_KeyColumn => this.columnMasterTestRecord_Key;
            public global::System.Data.DataColumn TestDateColumn => this.columnTestDate;
            public global::System.Data.DataColumn PhaseColumn => this.columnPhase;
            public global::System.Data.DataColumn TestModeColumn => this.columnTestMode;
            public global::System.Data.DataColumn TestTimeColumn => this.columnTestTime;
            public global::System.Data.DataColumn ExternalStandardColumn => this.columnExternalStandard;
            public global::System.Data.DataColumn ReferenceStandardColumn => this.columnReferenceStandard;

            /// <summary>
            /// Enumerates the standard test rows.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// Rebinds the eight fields by name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnStandardTestMaster_Key = base.Columns["StandardTestMaster_Key"];
                this.columnMasterTestRecord_Key = base.Columns["MasterTestRecord_Key"];
                this.columnTestDate = base.Columns["TestDate"];
                this.columnPhase = base.Columns["Phase"];
                this.columnTestMode = base.Columns["TestMode"];
                this.columnTestTime = base.Columns["TestTime"];
                this.columnExternalStandard = base.Columns["ExternalStandard"];
                this.columnReferenceStandard = base.Columns["ReferenceStandard"];
            }

            /// <summary>
            /// Builds two long keys and a DateTime first.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnStandardTestMaster_Key = new global::System.Data.DataColumn("StandardTestMaster_Key", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStandardTestMaster_Key);
                this.columnMasterTestRecord_Key = new global::System.Data.DataColumn("MasterTestRecord_Key", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMasterTestRecord_Key);
                this.columnTestDate = new global::System.Data.DataColumn("TestDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTestDate);
                // Phase and TestMode are ints.
                this.columnPhase = new global::System.Data.DataColumn("Phase", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPhase);
                this.columnTestMode = new global::System.Data.DataColumn("TestMode", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTestMode);
                // TestTime, ExternalStandard and ReferenceStandard are doubles.
                this.columnTestTime = new global::System.Data.DataColumn("TestTime", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTestTime);
                this.columnExternalStandard = new global::System.Data.DataColumn("ExternalStandard", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnExternalStandard);
                this.columnReferenceStandard = new global::System.Data.DataColumn("ReferenceStandard", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReferenceStandard);
                // StandardTestMaster_Key becomes the primary key.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                            this.columnStandardTestMaster_Key}, true));
                // Only the two keys and TestDate are required.
                this.columnStandardTestMaster_Key.AllowDBNull = false;
                this.columnMasterTestRecord_Key.AllowDBNull = false;
                this.columnTestDate.AllowDBNull = false;
            }

            /// <summary>
            /// Returns a detached, typed row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public StandardTestMasterRow NewStandardTestMasterRow() {
                return ((StandardTestMasterRow)(this.NewRow()));
            }

            /// <summary>
            /// Makes each new row a StandardTestMasterRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new StandardTestMasterRow(builder);
            }

            /// <summary>
            /// Element type for typed row arrays.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(StandardTestMasterRow);
            }
        }

        public partial class TestSetupDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            /// <summary>
            /// Twenty-one columns of a test setup, from TestSetup_Key to HasPTBurdenMeasure.
            /// </summary>
            private global::System.Data.DataColumn columnTestSetup_Key;
            private global::System.Data.DataColumn columnName;
            private global::System.Data.DataColumn columnPhantomLoadSetup_Key;
            private global::System.Data.DataColumn columnTestRevs;
            private global::System.Data.DataColumn columnDemandInterval;
            private global::System.Data.DataColumn columnTestTime;
            private global::System.Data.DataColumn columnHasCTTest;
            private global::System.Data.DataColumn columnHasPTTest;
            private global::System.Data.DataColumn columnLastModified;
            private global::System.Data.DataColumn columnHasPhantomLoadTest;
            private global::System.Data.DataColumn columnHasCustomerLoadTest;
            private global::System.Data.DataColumn columnMaxCTBurden;
            private global::System.Data.DataColumn columnMaxPTBurden;
            private global::System.Data.DataColumn columnCTTestMode;
            private global::System.Data.DataColumn columnPTTestMode;
            private global::System.Data.DataColumn columnDoCustomerLoadwithDemand;
            private global::System.Data.DataColumn columnSyncDemandToRealTime;
            private global::System.Data.DataColumn columnEnergyTestMode;
            private global::System.Data.DataColumn columnHasRegisterTest;
            private global::System.Data.DataColumn columnHasCTBurdenMeasure;
            private global::System.Data.DataColumn columnHasPTBurdenMeasure;

            /// <summary>
            /// Names the table TestSetup and builds its columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TestSetupDataTable() {
                this.TableName = "TestSetup";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Takeover constructor; InitVars binds the columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal TestSetupDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            /// <summary>
            /// Handles on the twenty-one columns.
            /// </summary>
            public global::System.Data.DataColumn TestSetup_KeyColumn => this.columnTestSetup_Key;
            public global::System.Data.DataColumn NameColumn => this.columnName;
            public global::System.Data.DataColumn PhantomLoadSetup_KeyColumn => this.columnPhantomLoadSetup_Key;
            public global::System.Data.DataColumn TestRevsColumn => this.columnTestRevs;
            public global::System.Data.DataColumn DemandIntervalColumn => this.columnDemandInterval;
            public global::System.Data.DataColumn TestTimeColumn => this.columnTestTime;
            public global::System.Data.DataColumn HasCTTestColumn => this.columnHasCTTest;
            public global::System.Data.DataColumn HasPTTestColumn => this.columnHasPTTest;
            public global::System.Data.DataColumn LastModifiedColumn => this.columnLastModified;
            public global::System.Data.DataColumn HasPhantomLoadTestColumn => this.columnHasPhantomLoadTest;
            public global::System.Data.DataColumn HasCustomerLoadTestColumn => this.columnHasCustomerLoadTest;
            public global::System.Data.DataColumn MaxCTBurdenColumn => this.columnMaxCTBurden;
            public global::System.Data.DataColumn MaxPTBurdenColumn => this.columnMaxPTBurden;
            public global::System.Data.DataColumn CTTestModeColumn => this.columnCTTestMode;
            public global::System.Data.DataColumn PTTestModeColumn => this.columnPTTestMode;
            public global::System.Data.DataColumn DoCustomerLoadwithDemandColumn => this.columnDoCustomerLoadwithDemand;
            public global::System.Data.DataColumn SyncDemandToRealTimeColumn => this.columnSyncDemandToRealTime;
            public global::System.Data.DataColumn EnergyTestModeColumn => this.columnEnergyTestMode;
            public global::System.Data.DataColumn HasRegisterTestColumn => this.columnHasRegisterTest;
            public global::System.Data.DataColumn HasCTBurdenMeasureColumn => this.columnHasCTBurdenMeasure;
            public global::System.Data.DataColumn HasPTBurdenMeasureColumn => this.columnHasPTBurdenMeasure;

            /// <summary>
            /// Adds a row the caller has already filled. Rows.Add checks the key and the eight
            /// required columns here and throws if they are broken.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddTestSetupRow(TestSetupRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Enumerates the test setup rows.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// Rebinds the twenty-one fields by name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnTestSetup_Key = base.Columns["TestSetup_Key"];
                this.columnName = base.Columns["Name"];
                this.columnPhantomLoadSetup_Key = base.Columns["PhantomLoadSetup_Key"];
                this.columnTestRevs = base.Columns["TestRevs"];
                this.columnDemandInterval = base.Columns["DemandInterval"];
                this.columnTestTime = base.Columns["TestTime"];
                this.columnHasCTTest = base.Columns["HasCTTest"];
                this.columnHasPTTest = base.Columns["HasPTTest"];
                this.columnLastModified = base.Columns["LastModified"];
                this.columnHasPhantomLoadTest = base.Columns["HasPhantomLoadTest"];
                this.columnHasCustomerLoadTest = base.Columns["HasCustomerLoadTest"];
                this.columnMaxCTBurden = base.Columns["MaxCTBurden"];
                this.columnMaxPTBurden = base.Columns["MaxPTBurden"];
                this.columnCTTestMode = base.Columns["CTTestMode"];
                this.columnPTTestMode = base.Columns["PTTestMode"];
                this.columnDoCustomerLoadwithDemand = base.Columns["DoCustomerLoadwithDemand"];
                this.columnSyncDemandToRealTime = base.Columns["SyncDemandToRealTime"];
                this.columnEnergyTestMode = base.Columns["EnergyTestMode"];
                this.columnHasRegisterTest = base.Columns["HasRegisterTest"];
                this.columnHasCTBurdenMeasure = base.Columns["HasCTBurdenMeasure"];
                this.columnHasPTBurdenMeasure = base.Columns["HasPTBurdenMeasure"];
            }

            /// <summary>
            /// Builds the setup schema in order.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnTestSetup_Key = new global::System.Data.DataColumn("TestSetup_Key", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTestSetup_Key);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnPhantomLoadSetup_Key = new global::System.Data.DataColumn("PhantomLoadSetup_Key", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPhantomLoadSetup_Key);
                // TestRevs, DemandInterval and TestTime are shorts.
                this.columnTestRevs = new global::System.Data.DataColumn("TestRevs", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTestRevs);
                this.columnDemandInterval = new global::System.Data.DataColumn("DemandInterval", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDemandInterval);
                this.columnTestTime = new global::System.Data.DataColumn("TestTime", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTestTime);
                this.columnHasCTTest = new global::System.Data.DataColumn("HasCTTest", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHasCTTest);
                this.columnHasPTTest = new global::System.Data.DataColumn("HasPTTest", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHasPTTest);
                this.columnLastModified = new global::System.Data.DataColumn("LastModified", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLastModified);
                this.columnHasPhantomLoadTest = new global::System.Data.DataColumn("HasPhantomLoadTest", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHasPhantomLoadTest);
                this.columnHasCustomerLoadTest = new global::System.Data.DataColumn("HasCustomerLoadTest", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHasCustomerLoadTest);
                // The two burden limits are floats and the three modes are shorts.
                this.columnMaxCTBurden = new global::System.Data.DataColumn("MaxCTBurden", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMaxCTBurden);
                this.columnMaxPTBurden = new global::System.Data.DataColumn("MaxPTBurden", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMaxPTBurden);
                this.columnCTTestMode = new global::System.Data.DataColumn("CTTestMode", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCTTestMode);
                this.columnPTTestMode = new global::System.Data.DataColumn("PTTestMode", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPTTestMode);
                this.columnDoCustomerLoadwithDemand = new global::System.Data.DataColumn("DoCustomerLoadwithDemand", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDoCustomerLoadwithDemand);
                this.columnSyncDemandToRealTime = new global::System.Data.DataColumn("SyncDemandToRealTime", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSyncDemandToRealTime);
                this.columnEnergyTestMode = new global::System.Data.DataColumn("EnergyTestMode", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEnergyTestMode);
                this.columnHasRegisterTest = new global::System.Data.DataColumn("HasRegisterTest", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHasRegisterTest);
                this.columnHasCTBurdenMeasure = new global::System.Data.DataColumn("HasCTBurdenMeasure", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHasCTBurdenMeasure);
                this.columnHasPTBurdenMeasure = new global::System.Data.DataColumn("HasPTBurdenMeasure", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHasPTBurdenMeasure);
                // TestSetup_Key becomes the primary key.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                            this.columnTestSetup_Key}, true));
                // Eight columns are required: the key, Name, four Has flags,
                // DoCustomerLoadwithDemand and SyncDemandToRealTime.
                this.columnTestSetup_Key.AllowDBNull = false;
                this.columnName.AllowDBNull = false;
                this.columnHasCTTest.AllowDBNull = false;
                this.columnHasPTTest.AllowDBNull = false;
                this.columnHasPhantomLoadTest.AllowDBNull = false;
                this.columnHasCustomerLoadTest.AllowDBNull = false;
                this.columnDoCustomerLoadwithDemand.AllowDBNull = false;
                this.columnSyncDemandToRealTime.AllowDBNull = false;
            }

            /// <summary>
            /// Makes each new row a TestSetupRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new TestSetupRow(builder);
            }

            /// <summary>
            /// Element type for typed row arrays.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(TestSetupRow);
            }
        }

        public partial class TransducerDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            /// <summary>
            /// Thirteen columns describing a transducer.
            /// </summary>
            private global::System.Data.DataColumn columnTransducer_Key;
            private global::System.Data.DataColumn columnManufacturer;
            private global::System.Data.DataColumn columnServiceTypeFileName;
            private global::System.Data.DataColumn columnModel;
            private global::System.Data.DataColumn columnInputType;
            private global::System.Data.DataColumn columnOutputType;
            private global::System.Data.DataColumn columnInputMin;
            private global::System.Data.DataColumn columnInputMax;
            private global::System.Data.DataColumn columnOutputMin;
            private global::System.Data.DataColumn columnOutputMax;
            private global::System.Data.DataColumn columnTestVoltage;
            private global::System.Data.DataColumn columnLastModified;
            private global::System.Data.DataColumn columnEnabled;

            /// <summary>
            /// Names the table Transducer and builds its columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TransducerDataTable() {
                this.TableName = "Transducer";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Takeover constructor with the usual copy rule.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal TransducerDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            /// <summary>
            /// Handles on the thirteen columns.
            /// </summary>
            public global::System.Data.DataColumn Transducer_KeyColumn => this.columnTransducer_Key;
            public global::System.Data.DataColumn ManufacturerColumn => this.columnManufacturer;
            public global::System.Data.DataColumn ServiceTypeFileNameColumn => this.columnServiceTypeFileName;
            public global::System.Data.DataColumn ModelColumn => this.columnModel;
            public global::System.Data.DataColumn InputTypeColumn => this.columnInputType;
            public global::System.Data.DataColumn OutputTypeColumn => this.columnOutputType;
            public global::System.Data.DataColumn InputMinColumn => this.columnInputMin;
            public global::System.Data.DataColumn InputMaxColumn => this.columnInputMax;
            public global::System.Data.DataColumn OutputMinColumn => this.columnOutputMin;
            public global::System.Data.DataColumn OutputMaxColumn => this.columnOutputMax;
            public global::System.Data.DataColumn TestVoltageColumn => this.columnTestVoltage;
            public global::System.Data.DataColumn LastModifiedColumn => this.columnLastModified;
            public global::System.Data.DataColumn EnabledColumn => this.columnEnabled;

            /// <summary>
            /// Enumerates the transducer rows.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// Rebinds the thirteen fields by name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnTransducer_Key = base.Columns["Transducer_Key"];
                this.columnManufacturer = base.Columns["Manufacturer"];
                this.columnServiceTypeFileName = base.Columns["ServiceTypeFileName"];
                this.columnModel = base.Columns["Model"];
                this.columnInputType = base.Columns["InputType"];
                this.columnOutputType = base.Columns["OutputType"];
                this.columnInputMin = base.Columns["InputMin"];
                this.columnInputMax = base.Columns["InputMax"];
                this.columnOutputMin = base.Columns["OutputMin"];
                this.columnOutputMax = base.Columns["OutputMax"];
                this.columnTestVoltage = base.Columns["TestVoltage"];
                this.columnLastModified = base.Columns["LastModified"];
                this.columnEnabled = base.Columns["Enabled"];
            }

            /// <summary>
            /// Builds the key, four text columns, five floats, a DateTime and a bool.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnTransducer_Key = new global::System.Data.DataColumn("Transducer_Key", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTransducer_Key);
                this.columnManufacturer = new global::System.Data.DataColumn("Manufacturer", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnManufacturer);
                this.columnServiceTypeFileName = new global::System.Data.DataColumn("ServiceTypeFileName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnServiceTypeFileName);
                this.columnModel = new global::System.Data.DataColumn("Model", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnModel);
                this.columnInputType = new global::System.Data.DataColumn("InputType", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInputType);
                this.columnOutputType = new global::System.Data.DataColumn("OutputType", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOutputType);
                this.columnInputMin = new global::System.Data.DataColumn("InputMin", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInputMin);
                this.columnInputMax = new global::System.Data.DataColumn("InputMax", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInputMax);
                this.columnOutputMin = new global::System.Data.DataColumn("OutputMin", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOutputMin);
                this.columnOutputMax = new global::System.Data.DataColumn("OutputMax", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOutputMax);
                this.columnTestVoltage = new global::System.Data.DataColumn("TestVoltage", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTestVoltage);
                this.columnLastModified = new global::System.Data.DataColumn("LastModified", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLastModified);
                this.columnEnabled = new global::System.Data.DataColumn("Enabled", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEnabled);
                // Transducer_Key becomes the primary key.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                            this.columnTransducer_Key}, true));
                // Only the key is required.
                this.columnTransducer_Key.AllowDBNull = false;
            }

            /// <summary>
            /// Makes each new row a TransducerRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new TransducerRow(builder);
            }

            /// <summary>
            /// Element type for typed row arrays.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(TransducerRow);
            }
        }

        public partial class TransducerTestMasterDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            /// <summary>
            /// Fourteen columns of a transducer test.
            /// </summary>
            private global::System.Data.DataColumn columnTransducerTestMaster_Key;
            private global::System.Data.DataColumn columnMasterTestRecord_Key;
            private global::System.Data.DataColumn columnInputType;
            private global::System.Data.DataColumn columnOutputType;
            private global::System.Data.DataColumn columnInputMin;
            private global::System.Data.DataColumn columnInputMax;
            private global::System.Data.DataColumn columnOutputMin;
            private global::System.Data.DataColumn columnOutputMax;
            private global::System.Data.DataColumn columnTestVoltage;
            private global::System.Data.DataColumn columnDateTime;
            private global::System.Data.DataColumn columnTransducerMeasured;
            private global::System.Data.DataColumn columnPowermasterMeasured;
            private global::System.Data.DataColumn columnRegistration;
            private global::System.Data.DataColumn columnError;

            /// <summary>
            /// Names the table TransducerTestMaster and builds its columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TransducerTestMasterDataTable() {
                this.TableName = "TransducerTestMaster";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Takeover constructor; InitVars binds the columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal TransducerTestMasterDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            /// <summary>
            /// Handles on the fourteen columns.
            /// </summary>
            public global::System.Data.DataColumn TransducerTestMaster_KeyColumn => this.columnTransducerTestMaster_Key;
            public global::System.Data.DataColumn MasterTestRecord_KeyColumn => this.columnMasterTestRecord_Key;
            public global::System.Data.DataColumn InputTypeColumn => this.columnInputType;
            public global::System.Data.DataColumn OutputTypeColumn => this.columnOutputType;
            public global::System.Data.DataColumn InputMinColumn => this.columnInputMin;
            public global::System.Data.DataColumn InputMaxColumn => this.columnInputMax;
            public global::System.Data.DataColumn OutputMinColumn => this.columnOutputMin;
            public global::System.Data.DataColumn OutputMaxColumn => this.columnOutputMax;
            public global::System.Data.DataColumn TestVoltageColumn => this.columnTestVoltage;
            public global::System.Data.DataColumn DateTimeColumn => this.columnDateTime;
            public global::System.Data.DataColumn TransducerMeasuredColumn => this.columnTransducerMeasured;
            public global::System.Data.DataColumn PowermasterMeasuredColumn => this.columnPowermasterMeasured;
            public global::System.Data.DataColumn RegistrationColumn => this.columnRegistration;
            public global::System.Data.DataColumn ErrorColumn => this.columnError;

            /// <summary>
            /// Enumerates the test rows.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// Rebinds the fourteen fields by name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnTransducerTestMaster_Key = base.Columns["TransducerTestMaster_Key"];
                this.columnMasterTestRecord_Key = base.Columns["MasterTestRecord_Key"];
                this.columnInputType = base.Columns["InputType"];
                this.columnOutputType = base.Columns["OutputType"];
                this.columnInputMin = base.Columns["InputMin"];
                this.columnInputMax = base.Columns["InputMax"];
                this.columnOutputMin = base.Columns["OutputMin"];
                this.columnOutputMax = base.Columns["OutputMax"];
                this.columnTestVoltage = base.Columns["TestVoltage"];
                this.columnDateTime = base.Columns["DateTime"];
                this.columnTransducerMeasured = base.Columns["TransducerMeasured"];
                this.columnPowermasterMeasured = base.Columns["PowermasterMeasured"];
                this.columnRegistration = base.Columns["Registration"];
                this.columnError = base.Columns["Error"];
            }

            /// <summary>
            /// Builds two long keys, two text columns, floats and a DateTime.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnTransducerTestMaster_Key = new global::System.Data.DataColumn("TransducerTestMaster_Key", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTransducerTestMaster_Key);
                this.columnMasterTestRecord_Key = new global::System.Data.DataColumn("MasterTestRecord_Key", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMasterTestRecord_Key);
                this.columnInputType = new global::System.Data.DataColumn("InputType", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInputType);
                this.columnOutputType = new global::System.Data.DataColumn("OutputType", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOutputType);
                this.columnInputMin = new global::System.Data.DataColumn("InputMin", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInputMin);
                this.columnInputMax = new global::System.Data.DataColumn("InputMax", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInputMax);
                this.columnOutputMin = new global::System.Data.DataColumn("OutputMin", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOutputMin);
                this.columnOutputMax = new global::System.Data.DataColumn("OutputMax", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOutputMax);
                this.columnTestVoltage = new global::System.Data.DataColumn("TestVoltage", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTestVoltage);
                this.columnDateTime = new global::System.Data.DataColumn("DateTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDateTime);
                this.columnTransducerMeasured = new global::System.Data.DataColumn("TransducerMeasured", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTransducerMeasured);
                this.columnPowermasterMeasured = new global::System.Data.DataColumn("PowermasterMeasured", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPowermasterMeasured);
                this.columnRegistration = new global::System.Data.DataColumn("Registration", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRegistration);
                this.columnError = new global::System.Data.DataColumn("Error", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnError);
                // TransducerTestMaster_Key becomes the primary key.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                            this.columnTransducerTestMaster_Key}, true));
                // Only the two keys are required, which is why the row's getters guard their
                // casts.
                this.columnTransducerTestMaster_Key.AllowDBNull = false;
                this.columnMasterTestRecord_Key.AllowDBNull = false;
            }

            /// <summary>
            /// Returns a detached, typed row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TransducerTestMasterRow NewTransducerTestMasterRow() {
                return ((TransducerTestMasterRow)(this.NewRow()));
            }

            /// <summary>
            /// Makes each new row a TransducerTestMasterRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new TransducerTestMasterRow(builder);
            }

            /// <summary>
            /// Element type for typed row arrays.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(TransducerTestMasterRow);
            }
        }

        public partial class TransducerTestMasterRow : global::System.Data.DataRow {
            /// <summary>
            /// DateTime may be DBNull; reading it then throws StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateTime {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableTransducerTestMaster.DateTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateTime\' in table \'TransducerTestMaster\' is DBNull.", e);
                    }
                }
                // Writes the value through the column.
                set {
                    this[this.tableTransducerTestMaster.DateTimeColumn] = value;
                }
            }

            /// <summary>
            /// The float reading is guarded in the same way.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float TransducerMeasured {
                get {
                    try {
                        return ((float)(this[this.tableTransducerTestMaster.TransducerMeasuredColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TransducerMeasured\' in table \'TransducerTestMaster\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTransducerTestMaster.TransducerMeasuredColumn] = value;
                }
            }

            /// <summary>
            /// PowermasterMeasured is guarded against DBNull in the same way.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float PowermasterMeasured {
                get {
                    try {
                        return ((float)(this[this.tableTransducerTestMaster.PowermasterMeasuredColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PowermasterMeasured\' in table \'TransducerTestMaster\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTransducerTestMaster.PowermasterMeasuredColumn] = value;
                }
            }

            /// <summary>
            /// Registration is guarded in the same way.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Registration {
                get {
                    try {
                        return ((float)(this[this.tableTransducerTestMaster.RegistrationColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Registration\' in table \'TransducerTestMaster\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTransducerTestMaster.RegistrationColumn] = value;
                }
            }

            /// <summary>
            /// Error is guarded in the same way.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Error {
                get {
                    try {
                        return ((float)(this[this.tableTransducerTestMaster.ErrorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Error\' in table \'TransducerTestMaster\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTransducerTestMaster.ErrorColumn] = value;
                }
            }
        }

        public partial class WaveformDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            /// <summary>
            /// Five columns: Waveform_Key, MasterTestRecord_Key, MeterTestMaster_Key, DateTime and
            /// FileName.
            /// </summary>
            private global::System.Data.DataColumn columnWaveform_Key;
            private global::System.Data.DataColumn columnMasterTestRecord_Key;
            private global::System.Data.DataColumn columnMeterTestMaster_Key;
            private global::System.Data.DataColumn columnDateTime;
            private global::System.Data.DataColumn columnFileName;

            /// <summary>
            /// Names the table Waveform and builds its columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public WaveformDataTable() {
                this.TableName = "Waveform";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Takeover constructor with the usual copy rule.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal WaveformDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            /// <summary>
            /// Handles on the five columns.
            /// </summary>
            public global::System.Data.DataColumn Waveform_KeyColumn => this.columnWaveform_Key;
            public global::System.Data.DataColumn MasterTestRecord_KeyColumn => this.columnMasterTestRecord_Key;
            public global::System.Data.DataColumn MeterTestMaster_KeyColumn => this.columnMeterTestMaster_Key;
            public global::System.Data.DataColumn DateTimeColumn => this.columnDateTime;
            public global::System.Data.DataColumn FileNameColumn => this.columnFileName;

            /// <summary>
            /// Enumerates the waveform rows.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// Rebinds the five fields by name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnWaveform_Key = base.Columns["Waveform_Key"];
                this.columnMasterTestRecord_Key = base.Columns["MasterTestRecord_Key"];
                this.columnMeterTestMaster_Key = base.Columns["MeterTestMaster_Key"];
                this.columnDateTime = base.Columns["DateTime"];
                this.columnFileName = base.Columns["FileName"];
            }

            /// <summary>
            /// Builds three long keys, a DateTime and a FileName.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnWaveform_Key = new global::System.Data.DataColumn("Waveform_Key", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWaveform_Key);
                this.columnMasterTestRecord_Key = new global::System.Data.DataColumn("MasterTestRecord_Key", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMasterTestRecord_Key);
                this.columnMeterTestMaster_Key = new global::System.Data.DataColumn("MeterTestMaster_Key", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMeterTestMaster_Key);
                this.columnDateTime = new global::System.Data.DataColumn("DateTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDateTime);
                this.columnFileName = new global::System.Data.DataColumn("FileName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFileName);
                // Waveform_Key becomes the primary key.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                            this.columnWaveform_Key}, true));
                // All five columns are required.
                this.columnWaveform_Key.AllowDBNull = false;
                this.columnMasterTestRecord_Key.AllowDBNull = false;
                this.columnMeterTestMaster_Key.AllowDBNull = false;
                this.columnDateTime.AllowDBNull = false;
                this.columnFileName.AllowDBNull = false;
            }

            /// <summary>
            /// Returns a detached, typed row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public WaveformRow NewWaveformRow() {
                return ((WaveformRow)(this.NewRow()));
            }

            /// <summary>
            /// Makes each new row a WaveformRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new WaveformRow(builder);
            }

            /// <summary>
            /// Element type for typed row arrays.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(WaveformRow);
            }
        }

        /// <summary>
        /// Handler signature for AMR row changes.
        /// </summary>
        public delegate void AMRRowChangeEventHandler(object sender, AMRRowChangeEvent e);

        public class AMRRowChangeEvent : global::System.EventArgs {

            /// <summary>
            /// The row the change concerns.
            /// </summary>
            private AMRRow eventRow;

            /// <summary>
            /// The DataRowAction applied, such as Add, Change or Delete.
            /// </summary>
            private global::System.Data.DataRowAction eventAction;

            /// <summary>
            /// Stores the row and its action.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public AMRRowChangeEvent(AMRRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
        }

        /// <summary>
        /// Handler signature for AMRManufacturer row changes.
        /// </summary>
        public delegate void AMRManufacturerRowChangeEventHandler(object sender, AMRManufacturerRowChangeEvent e);

        public class AMRManufacturerRowChangeEvent : global::System.EventArgs {

            /// <summary>
            /// The row changed.
            /// </summary>
            private AMRManufacturerRow eventRow;

            /// <summary>
            /// The action applied to it.
            /// </summary>
            private global::System.Data.DataRowAction eventAction;

            /// <summary>
            /// Stores the row and its action.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public AMRManufacturerRowChangeEvent(AMRManufacturerRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
        }

        /// <summary>
        /// Handler signature for BasicTestData row changes.
        /// </summary>
        public delegate void BasicTestDataRowChangeEventHandler(object sender, BasicTestDataRowChangeEvent e);

        public class BasicTestDataRowChangeEvent : global::System.EventArgs {

            /// <summary>
            /// The row changed.
            /// </summary>
            private BasicTestDataRow eventRow;

            /// <summary>
            /// The action applied.
            /// </summary>
            private global::System.Data.DataRowAction eventAction;

            /// <summary>
            /// Stores the row and its action.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public BasicTestDataRowChangeEvent(BasicTestDataRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
        }

        /// <summary>
        /// Handler signature for CalibrationVerificationFile row changes.
        /// </summary>
        public delegate void CalibrationVerificationFileRowChangeEventHandler(object sender, CalibrationVerificationFileRowChangeEvent e);

        public class CalibrationVerificationFileRowChangeEvent : global::System.EventArgs {

            /// <summary>
            /// The row changed.
            /// </summary>
            private CalibrationVerificationFileRow eventRow;

            /// <summary>
            /// The action applied.
            /// </summary>
            private global::System.Data.DataRowAction eventAction;

            /// <summary>
            /// Stores the row and its action.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CalibrationVerificationFileRowChangeEvent(CalibrationVerificationFileRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
        }

        /// <summary>
        /// Handler signature for MasterTestRecord row changes.
        /// </summary>
        public delegate void MasterTestRecordRowChangeEventHandler(object sender, MasterTestRecordRowChangeEvent e);

        public class MasterTestRecordRowChangeEvent : global::System.EventArgs {

            /// <summary>
            /// The row changed.
            /// </summary>
            private MasterTestRecordRow eventRow;

            /// <summary>
            /// The action applied.
            /// </summary>
            private global::System.Data.DataRowAction eventAction;

            /// <summary>
            /// Stores the row and its action.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MasterTestRecordRowChangeEvent(MasterTestRecordRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
        }

        /// <summary>
        /// Handler signature for MeterTestIntervalDetail row changes.
        /// </summary>
        public delegate void MeterTestIntervalDetailRowChangeEventHandler(object sender, MeterTestIntervalDetailRowChangeEvent e);

        public class MeterTestIntervalDetailRowChangeEvent : global::System.EventArgs {

            /// <summary>
            /// The row changed.
            /// </summary>
            private MeterTestIntervalDetailRow eventRow;

            /// <summary>
            /// The action applied.
            /// </summary>
            private global::System.Data.DataRowAction eventAction;

            /// <summary>
            /// Stores the row and its action.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MeterTestIntervalDetailRowChangeEvent(MeterTestIntervalDetailRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
        }

        /// <summary>
        /// Handler signature for MeterTestMaster row changes.
        /// </summary>
        public delegate void MeterTestMasterRowChangeEventHandler(object sender, MeterTestMasterRowChangeEvent e);

        public class MeterTestMasterRowChangeEvent : global::System.EventArgs {

            /// <summary>
            /// The row changed.
            /// </summary>
            private MeterTestMasterRow eventRow;

            /// <summary>
            /// The action applied.
            /// </summary>
            private global::System.Data.DataRowAction eventAction;

            /// <summary>
            /// Stores the row and its action.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MeterTestMasterRowChangeEvent(MeterTestMasterRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
        }

        /// <summary>
        /// Handler signature used by PTBurdenClassRowDeleting.
        /// </summary>
        public delegate void PTBurdenClassRowChangeEventHandler(object sender, PTBurdenClassRowChangeEvent e);

        public class PTBurdenClassRowChangeEvent : global::System.EventArgs {

            /// <summary>
            /// The row changed.
            /// </summary>
            private PTBurdenClassRow eventRow;

            /// <summary>
            /// The action applied.
            /// </summary>
            private global::System.Data.DataRowAction eventAction;

            /// <summary>
            /// Stores the row and its action.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PTBurdenClassRowChangeEvent(PTBurdenClassRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
        }

        /// <summary>
        /// Handler signature for PTBurdenMeasureMaster row changes.
        /// </summary>
        public delegate void PTBurdenMeasureMasterRowChangeEventHandler(object sender, PTBurdenMeasureMasterRowChangeEvent e);

        public class PTBurdenMeasureMasterRowChangeEvent : global::System.EventArgs {

            /// <summary>
            /// The row changed.
            /// </summary>
            private PTBurdenMeasureMasterRow eventRow;

            /// <summary>
            /// The action applied.
            /// </summary>
            private global::System.Data.DataRowAction eventAction;

            /// <summary>
            /// Stores the row and its action.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PTBurdenMeasureMasterRowChangeEvent(PTBurdenMeasureMasterRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
        }

        /// <summary>
        /// Handler signature for PTManufacturer row changes.
        /// </summary>
        public delegate void PTManufacturerRowChangeEventHandler(object sender, PTManufacturerRowChangeEvent e);

        public class PTManufacturerRowChangeEvent : global::System.EventArgs {

            /// <summary>
            /// The row changed.
            /// </summary>
            private PTManufacturerRow eventRow;

            /// <summary>
            /// The action applied.
            /// </summary>
            private global::System.Data.DataRowAction eventAction;

            /// <summary>
            /// Stores the row and its action.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PTManufacturerRowChangeEvent(PTManufacturerRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
        }

        /// <summary>
        /// Handler signature for PhantomLoadDemandTestMaster row changes.
        /// </summary>
        public delegate void PhantomLoadDemandTestMasterRowChangeEventHandler(object sender, PhantomLoadDemandTestMasterRowChangeEvent e);

        public class PhantomLoadDemandTestMasterRowChangeEvent : global::System.EventArgs {

            /// <summary>
            /// The row changed.
            /// </summary>
            private PhantomLoadDemandTestMasterRow eventRow;

            /// <summary>
            /// The action applied.
            /// </summary>
            private global::System.Data.DataRowAction eventAction;

            /// <summary>
            /// Stores the row and its action.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PhantomLoadDemandTestMasterRowChangeEvent(PhantomLoadDemandTestMasterRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
        }

        /// <summary>
        /// Handler signature for PhantomLoadSetup row changes.
        /// </summary>
        public delegate void PhantomLoadSetupRowChangeEventHandler(object sender, PhantomLoadSetupRowChangeEvent e);

        public class PhantomLoadSetupRowChangeEvent : global::System.EventArgs {

            /// <summary>
            /// The row changed.
            /// </summary>
            private PhantomLoadSetupRow eventRow;

            /// <summary>
            /// The action applied.
            /// </summary>
            private global::System.Data.DataRowAction eventAction;

            /// <summary>
            /// Stores the row and its action.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PhantomLoadSetupRowChangeEvent(PhantomLoadSetupRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
        }

        /// <summary>
        /// Handler signature for SiteDescription row changes.
        /// </summary>
        public delegate void SiteDescriptionRowChangeEventHandler(object sender, SiteDescriptionRowChangeEvent e);

        public class SiteDescriptionRowChangeEvent : global::System.EventArgs {

            /// <summary>
            /// The row changed.
            /// </summary>
            private SiteDescriptionRow eventRow;

            /// <summary>
            /// The action applied.
            /// </summary>
            private global::System.Data.DataRowAction eventAction;

            /// <summary>
            /// Stores the row and its action.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SiteDescriptionRowChangeEvent(SiteDescriptionRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
        }
    }
}
