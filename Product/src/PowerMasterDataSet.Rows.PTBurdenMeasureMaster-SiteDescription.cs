/*
 * Gives typed, named access to the columns of several DataRow classes in an in-memory DataSet, so
 * callers read and write fields as int, long, short, float, double, string or DateTime instead of
 * indexing by column and casting object. Every accessor indexes the base DataRow with a DataColumn
 * taken from a typed table reference the row holds; the rows that declare a constructor here set
 * that reference once, by casting Table. Columns that may be empty get paired IsXNull and SetXNull
 * methods, and their getters turn the InvalidCastException from unboxing DBNull into a
 * StrongTypingException. Getters without that wrapper let the InvalidCastException escape, so
 * callers test IsXNull before reading any column that may hold DBNull.
 */
namespace Product {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class PowerMasterDataSet : global::System.Data.DataSet {

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class PTBurdenMeasureMasterRow : global::System.Data.DataRow {

            /// <summary>
            /// Typed accessors for PTBurdenMeasureMaster rows: integer unit codes, double length
            /// and diameter values under suffixes A, B and C, and null tests and setters that also
            /// cover the DateTime and WireResistance columns. Each member selects its column
            /// through tablePTBurdenMeasureMaster, and DataRow rejects a column from another table
            /// with an exception, so that reference must be this row's own table before any member
            /// runs.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int WireLengthUnits {
                get {
                    // The cast is an unboxing conversion, so it succeeds only when the cell holds
                    // a boxed int. A DBNull cell makes it throw InvalidCastException, which the
                    // catch below rethrows as StrongTypingException.
                    try {
                        return ((int)(this[this.tablePTBurdenMeasureMaster.WireLengthUnitsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // Any InvalidCastException from the cast ends up here with this DBNull
                        // text, and the original exception stays available as InnerException for
                        // the real cause.
                        throw new global::System.Data.StrongTypingException("The value for column \'WireLengthUnits\' in table \'PTBurdenMeasureMaster\' is D" +
                                "BNull.", e);
                    }
                }
                // The parameter is a non-nullable int, so this setter cannot store DBNull;
                // SetWireLengthUnitsNull does that. DataRow checks the value against the column
                // and raises its column-change events during the assignment.
                set {
                    this[this.tablePTBurdenMeasureMaster.WireLengthUnitsColumn] = value;
                }
            }
            /// <summary>
            /// Same guarded read as WireLengthUnits, for the diameter unit code. A stored 3 reads
            /// back as 3, and a cell cleared with SetWireDiameterUnitsNull throws
            /// StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int WireDiameterUnits {
                get {
                    try {
                        return ((int)(this[this.tablePTBurdenMeasureMaster.WireDiameterUnitsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WireDiameterUnits\' in table \'PTBurdenMeasureMaster\' is" +
                                " DBNull.", e);
                    }
                }
                set {
                    this[this.tablePTBurdenMeasureMaster.WireDiameterUnitsColumn] = value;
                }
            }
            /// <summary>
            /// Unboxes a double, so the cell must hold a boxed double. For example, a stored 12.5
            /// returns 12.5, while a DBNull cell raises StrongTypingException with the
            /// InvalidCastException inside it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double WireLengthA {
                get {
                    try {
                        return ((double)(this[this.tablePTBurdenMeasureMaster.WireLengthAColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WireLengthA\' in table \'PTBurdenMeasureMaster\' is DBNull" +
                                ".", e);
                    }
                }
                // An argument such as 12.5 is boxed and handed to the DataRow indexer, which
                // stores it in the current version of the row. Until AcceptChanges, RowState shows
                // the row as changed.
                set {
                    this[this.tablePTBurdenMeasureMaster.WireLengthAColumn] = value;
                }
            }
            /// <summary>
            /// Diameter counterpart of WireLengthA. It uses the same double unboxing and DBNull
            /// wrapping, so check IsWireDiameterANull when the value may be absent.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double WireDiameterA {
                get {
                    try {
                        return ((double)(this[this.tablePTBurdenMeasureMaster.WireDiameterAColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WireDiameterA\' in table \'PTBurdenMeasureMaster\' is DBNu" +
                                "ll.", e);
                    }
                }
                set {
                    this[this.tablePTBurdenMeasureMaster.WireDiameterAColumn] = value;
                }
            }
            /// <summary>
            /// Length value for suffix B, read the same way as WireLengthA. Reading after
            /// SetWireLengthBNull throws rather than returning 0.0.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double WireLengthB {
                get {
                    try {
                        return ((double)(this[this.tablePTBurdenMeasureMaster.WireLengthBColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WireLengthB\' in table \'PTBurdenMeasureMaster\' is DBNull" +
                                ".", e);
                    }
                }
                set {
                    this[this.tablePTBurdenMeasureMaster.WireLengthBColumn] = value;
                }
            }
            /// <summary>
            /// Diameter value for suffix B. A DBNull cell raises StrongTypingException naming the
            /// WireDiameterB column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double WireDiameterB {
                get {
                    try {
                        return ((double)(this[this.tablePTBurdenMeasureMaster.WireDiameterBColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WireDiameterB\' in table \'PTBurdenMeasureMaster\' is DBNu" +
                                "ll.", e);
                    }
                }
                set {
                    this[this.tablePTBurdenMeasureMaster.WireDiameterBColumn] = value;
                }
            }
            /// <summary>
            /// Length value for suffix C, read through the same guarded double unboxing as the A
            /// and B lengths.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double WireLengthC {
                get {
                    try {
                        return ((double)(this[this.tablePTBurdenMeasureMaster.WireLengthCColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WireLengthC\' in table \'PTBurdenMeasureMaster\' is DBNull" +
                                ".", e);
                    }
                }
                set {
                    this[this.tablePTBurdenMeasureMaster.WireLengthCColumn] = value;
                }
            }
            /// <summary>
            /// Diameter value for suffix C. Pair reads with IsWireDiameterCNull, because the getter
            /// has no fallback value for an empty cell.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double WireDiameterC {
                get {
                    try {
                        return ((double)(this[this.tablePTBurdenMeasureMaster.WireDiameterCColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WireDiameterC\' in table \'PTBurdenMeasureMaster\' is DBNu" +
                                "ll.", e);
                    }
                }
                set {
                    this[this.tablePTBurdenMeasureMaster.WireDiameterCColumn] = value;
                }
            }
            /// <summary>
            /// DataRow.IsNull returns true for a DBNull cell instead of throwing, which makes it
            /// the way to probe the DateTime column before any typed read.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateTimeNull() {
                return this.IsNull(this.tablePTBurdenMeasureMaster.DateTimeColumn);
            }

            /// <summary>
            /// Convert.DBNull is the same object as DBNull.Value. After this call IsDateTimeNull
            /// returns true until a value is assigned again. If the column disallows DBNull,
            /// DataRow rejects the assignment with an exception.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateTimeNull() {
                this[this.tablePTBurdenMeasureMaster.DateTimeColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a DBNull WireResistanceA cell apart from a stored value such as 0.0, which
            /// IsNull reports as false.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWireResistanceANull() {
                return this.IsNull(this.tablePTBurdenMeasureMaster.WireResistanceAColumn);
            }

            /// <summary>
            /// Empties WireResistanceA, so a following IsWireResistanceANull call returns true.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWireResistanceANull() {
                this[this.tablePTBurdenMeasureMaster.WireResistanceAColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// DBNull test for the B resistance column, using the same DataRow.IsNull check as the
            /// A column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWireResistanceBNull() {
                return this.IsNull(this.tablePTBurdenMeasureMaster.WireResistanceBColumn);
            }

            /// <summary>
            /// Writes DBNull into WireResistanceB. The assignment goes through the DataRow indexer
            /// like any other value, so the row is marked modified.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWireResistanceBNull() {
                this[this.tablePTBurdenMeasureMaster.WireResistanceBColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// DBNull test for the C resistance column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWireResistanceCNull() {
                return this.IsNull(this.tablePTBurdenMeasureMaster.WireResistanceCColumn);
            }

            /// <summary>
            /// Writes DBNull into WireResistanceC.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWireResistanceCNull() {
                this[this.tablePTBurdenMeasureMaster.WireResistanceCColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Returns true when WireLengthUnits holds DBNull, which is exactly the case in which
            /// the WireLengthUnits getter would throw.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWireLengthUnitsNull() {
                return this.IsNull(this.tablePTBurdenMeasureMaster.WireLengthUnitsColumn);
            }

            /// <summary>
            /// After this call, reading WireLengthUnits throws StrongTypingException until an int
            /// is assigned again.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWireLengthUnitsNull() {
                this[this.tablePTBurdenMeasureMaster.WireLengthUnitsColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Guard for the WireDiameterUnits getter: false means the getter's unboxing can
            /// proceed.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWireDiameterUnitsNull() {
                return this.IsNull(this.tablePTBurdenMeasureMaster.WireDiameterUnitsColumn);
            }

            /// <summary>
            /// Empties WireDiameterUnits. Assigning any int through the property, for example 2,
            /// makes IsWireDiameterUnitsNull return false again.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWireDiameterUnitsNull() {
                this[this.tablePTBurdenMeasureMaster.WireDiameterUnitsColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Guard for the WireLengthA getter.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWireLengthANull() {
                return this.IsNull(this.tablePTBurdenMeasureMaster.WireLengthAColumn);
            }

            /// <summary>
            /// Empties WireLengthA. A later read of WireLengthA then throws, so readers must check
            /// IsWireLengthANull first.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWireLengthANull() {
                this[this.tablePTBurdenMeasureMaster.WireLengthAColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Guard for the WireDiameterA getter.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWireDiameterANull() {
                return this.IsNull(this.tablePTBurdenMeasureMaster.WireDiameterAColumn);
            }

            /// <summary>
            /// Empties WireDiameterA.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWireDiameterANull() {
                this[this.tablePTBurdenMeasureMaster.WireDiameterAColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Guard for the WireLengthB getter.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWireLengthBNull() {
                return this.IsNull(this.tablePTBurdenMeasureMaster.WireLengthBColumn);
            }

            /// <summary>
            /// Empties WireLengthB.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWireLengthBNull() {
                this[this.tablePTBurdenMeasureMaster.WireLengthBColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Guard for the WireDiameterB getter.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWireDiameterBNull() {
                return this.IsNull(this.tablePTBurdenMeasureMaster.WireDiameterBColumn);
            }

            /// <summary>
            /// Empties WireDiameterB.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWireDiameterBNull() {
                this[this.tablePTBurdenMeasureMaster.WireDiameterBColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Guard for the WireLengthC getter.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWireLengthCNull() {
                return this.IsNull(this.tablePTBurdenMeasureMaster.WireLengthCColumn);
            }

            /// <summary>
            /// Empties WireLengthC.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWireLengthCNull() {
                this[this.tablePTBurdenMeasureMaster.WireLengthCColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Guard for the WireDiameterC getter.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWireDiameterCNull() {
                return this.IsNull(this.tablePTBurdenMeasureMaster.WireDiameterCColumn);
            }

            /// <summary>
            /// Empties WireDiameterC, the last of the six length and diameter columns that have
            /// matching null helpers.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWireDiameterCNull() {
                this[this.tablePTBurdenMeasureMaster.WireDiameterCColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class PTManufacturerRow : global::System.Data.DataRow {

            /// <summary>
            /// Typed row for PTManufacturer. Manufacturer is read with no null guard. The address,
            /// contact, country, LastModified and WebSite columns have guarded getters and
            /// IsXNull/SetXNull pairs. This field holds Table already cast to
            /// PTManufacturerDataTable, so accessors reach its column objects without recasting on
            /// every call.
            /// </summary>
            private PTManufacturerDataTable tablePTManufacturer;

            /// <summary>
            /// DataRowBuilder has no public constructor, so rows of this type come from the table's
            /// row-creation path and not from direct calls. The cast below throws
            /// InvalidCastException if the owning table is not a PTManufacturerDataTable, and it
            /// must run before any accessor reads the field.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal PTManufacturerRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablePTManufacturer = ((PTManufacturerDataTable)(this.Table));
            }

            /// <summary>
            /// There is no try block here: a DBNull Manufacturer makes the string cast throw
            /// InvalidCastException directly, and this class offers no IsManufacturerNull check.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Manufacturer {
                get {
                    return ((string)(this[this.tablePTManufacturer.ManufacturerColumn]));
                }
                set {
                    this[this.tablePTManufacturer.ManufacturerColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Address1 {
                get {
                    // Casting object to string is a reference conversion that fails on DBNull, and
                    // the catch turns that failure into StrongTypingException. Any stored string
                    // comes back as the same value.
                    try {
                        return ((string)(this[this.tablePTManufacturer.Address1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Address1\' in table \'PTManufacturer\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePTManufacturer.Address1Column] = value;
                }
            }

            /// <summary>
            /// Second address line, with the same guarded string read as Address1. Test
            /// IsAddress2Null before reading.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Address2 {
                get {
                    try {
                        return ((string)(this[this.tablePTManufacturer.Address2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Address2\' in table \'PTManufacturer\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePTManufacturer.Address2Column] = value;
                }
            }

            /// <summary>
            /// Guarded string read of City. An emptied cell throws StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string City {
                get {
                    try {
                        return ((string)(this[this.tablePTManufacturer.CityColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'City\' in table \'PTManufacturer\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePTManufacturer.CityColumn] = value;
                }
            }

            /// <summary>
            /// Guarded string read of State.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string State {
                get {
                    try {
                        return ((string)(this[this.tablePTManufacturer.StateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'State\' in table \'PTManufacturer\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePTManufacturer.StateColumn] = value;
                }
            }

            /// <summary>
            /// Guarded string read of Zip. The value is kept as a string, so this code neither
            /// parses it nor checks its format.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Zip {
                get {
                    try {
                        return ((string)(this[this.tablePTManufacturer.ZipColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Zip\' in table \'PTManufacturer\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePTManufacturer.ZipColumn] = value;
                }
            }

            /// <summary>
            /// Guarded string read of Contact.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Contact {
                get {
                    try {
                        return ((string)(this[this.tablePTManufacturer.ContactColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Contact\' in table \'PTManufacturer\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePTManufacturer.ContactColumn] = value;
                }
            }

            /// <summary>
            /// Guarded string read of ContactPhone, kept as stored text with no number parsing.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ContactPhone {
                get {
                    try {
                        return ((string)(this[this.tablePTManufacturer.ContactPhoneColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ContactPhone\' in table \'PTManufacturer\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePTManufacturer.ContactPhoneColumn] = value;
                }
            }

            /// <summary>
            /// Guarded string read of Country.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Country {
                get {
                    try {
                        return ((string)(this[this.tablePTManufacturer.CountryColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Country\' in table \'PTManufacturer\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePTManufacturer.CountryColumn] = value;
                }
            }
            /// <summary>
            /// Unboxes a DateTime. A row whose LastModified was cleared with SetLastModifiedNull
            /// throws StrongTypingException here, so check IsLastModifiedNull first.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime LastModified {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tablePTManufacturer.LastModifiedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LastModified\' in table \'PTManufacturer\' is DBNull.", e);
                    }
                }
                // This setter stores whatever DateTime it receives. Nothing here stamps the
                // current time, so callers supply the LastModified value themselves.
                set {
                    this[this.tablePTManufacturer.LastModifiedColumn] = value;
                }
            }
            /// <summary>
            /// Guarded string read of WebSite. The text is returned as stored, without any parsing
            /// or validation.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WebSite {
                get {
                    try {
                        return ((string)(this[this.tablePTManufacturer.WebSiteColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WebSite\' in table \'PTManufacturer\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePTManufacturer.WebSiteColumn] = value;
                }
            }

            /// <summary>
            /// True when Address1 holds DBNull. Call it before the Address1 getter to avoid the
            /// StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAddress1Null() {
                return this.IsNull(this.tablePTManufacturer.Address1Column);
            }

            /// <summary>
            /// Empties Address1. DataRow raises the same column-change events as for an ordinary
            /// value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAddress1Null() {
                this[this.tablePTManufacturer.Address1Column] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Guard for the Address2 getter.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAddress2Null() {
                return this.IsNull(this.tablePTManufacturer.Address2Column);
            }

            /// <summary>
            /// Empties Address2.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAddress2Null() {
                this[this.tablePTManufacturer.Address2Column] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Guard for the City getter.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCityNull() {
                return this.IsNull(this.tablePTManufacturer.CityColumn);
            }

            /// <summary>
            /// Empties City.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCityNull() {
                this[this.tablePTManufacturer.CityColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Guard for the State getter.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStateNull() {
                return this.IsNull(this.tablePTManufacturer.StateColumn);
            }

            /// <summary>
            /// Empties State.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStateNull() {
                this[this.tablePTManufacturer.StateColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Guard for the Zip getter.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsZipNull() {
                return this.IsNull(this.tablePTManufacturer.ZipColumn);
            }

            /// <summary>
            /// Empties Zip.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetZipNull() {
                this[this.tablePTManufacturer.ZipColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Guard for the Contact getter.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsContactNull() {
                return this.IsNull(this.tablePTManufacturer.ContactColumn);
            }

            /// <summary>
            /// Empties Contact.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetContactNull() {
                this[this.tablePTManufacturer.ContactColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Guard for the ContactPhone getter.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsContactPhoneNull() {
                return this.IsNull(this.tablePTManufacturer.ContactPhoneColumn);
            }

            /// <summary>
            /// Empties ContactPhone.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetContactPhoneNull() {
                this[this.tablePTManufacturer.ContactPhoneColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Guard for the Country getter.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCountryNull() {
                return this.IsNull(this.tablePTManufacturer.CountryColumn);
            }

            /// <summary>
            /// Empties Country.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCountryNull() {
                this[this.tablePTManufacturer.CountryColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Guard for the LastModified getter. It is the only DateTime column on this row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLastModifiedNull() {
                return this.IsNull(this.tablePTManufacturer.LastModifiedColumn);
            }

            /// <summary>
            /// Empties LastModified. Reading it afterwards throws until a DateTime is assigned
            /// again.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLastModifiedNull() {
                this[this.tablePTManufacturer.LastModifiedColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Guard for the WebSite getter.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWebSiteNull() {
                return this.IsNull(this.tablePTManufacturer.WebSiteColumn);
            }

            /// <summary>
            /// Empties WebSite.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWebSiteNull() {
                this[this.tablePTManufacturer.WebSiteColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class PTTestDetailRow : global::System.Data.DataRow {

            /// <summary>
            /// Typed row for PTTestDetail: a long PTTestMaster_Key column, with the same name and
            /// type as the key on PTTestMasterRow, plus four float measurements. None of these
            /// getters catches anything and the class has no null helpers, so each column needs a
            /// value before it is read.
            /// </summary>
            private PTTestDetailDataTable tablePTTestDetail;

            /// <summary>
            /// Casts the owning table once and keeps it in tablePTTestDetail, so later accessors
            /// can read the column objects without recasting. A table of any other type fails the
            /// cast with InvalidCastException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal PTTestDetailRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablePTTestDetail = ((PTTestDetailDataTable)(this.Table));
            }

            /// <summary>
            /// Unguarded unboxing to long. A DBNull key surfaces as a bare InvalidCastException,
            /// not StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long PTTestMaster_Key {
                get {
                    return ((long)(this[this.tablePTTestDetail.PTTestMaster_KeyColumn]));
                }
                set {
                    this[this.tablePTTestDetail.PTTestMaster_KeyColumn] = value;
                }
            }

            /// <summary>
            /// The value is single precision, so a decimal such as 0.1 is stored as the nearest
            /// float, about 0.100000001. Callers passing a double must cast it to float explicitly.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Burden {
                get {
                    return ((float)(this[this.tablePTTestDetail.BurdenColumn]));
                }
                set {
                    this[this.tablePTTestDetail.BurdenColumn] = value;
                }
            }

            /// <summary>
            /// Unguarded float read. An empty cell throws InvalidCastException from the unboxing.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float PrimaryVoltage {
                get {
                    return ((float)(this[this.tablePTTestDetail.PrimaryVoltageColumn]));
                }
                set {
                    this[this.tablePTTestDetail.PrimaryVoltageColumn] = value;
                }
            }

            /// <summary>
            /// Unguarded float read, with the same single-precision storage as the other
            /// measurements on this row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float SecondaryVoltage {
                get {
                    return ((float)(this[this.tablePTTestDetail.SecondaryVoltageColumn]));
                }
                set {
                    this[this.tablePTTestDetail.SecondaryVoltageColumn] = value;
                }
            }

            /// <summary>
            /// Unguarded float read. The code gives the number no unit or range; it returns
            /// whatever was stored.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float PhaseShift {
                get {
                    return ((float)(this[this.tablePTTestDetail.PhaseShiftColumn]));
                }
                set {
                    this[this.tablePTTestDetail.PhaseShiftColumn] = value;
                }
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class PTTestMasterRow : global::System.Data.DataRow {

            /// <summary>
            /// Typed row for PTTestMaster: two long keys, a DateTime, three strings and a short
            /// mode value. Like PTTestDetailRow it has no null guards or helpers, so every column
            /// needs a value before it is read.
            /// </summary>
            private PTTestMasterDataTable tablePTTestMaster;

            /// <summary>
            /// Stores the owning table, cast to PTTestMasterDataTable, for the accessors below. The
            /// cast throws InvalidCastException if the row was built for another table type.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal PTTestMasterRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablePTTestMaster = ((PTTestMasterDataTable)(this.Table));
            }

            /// <summary>
            /// Unguarded long read. Its name and type match the PTTestMaster_Key column of
            /// PTTestDetailRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long PTTestMaster_Key {
                get {
                    return ((long)(this[this.tablePTTestMaster.PTTestMaster_KeyColumn]));
                }
                set {
                    this[this.tablePTTestMaster.PTTestMaster_KeyColumn] = value;
                }
            }

            /// <summary>
            /// Unguarded long read of a column whose name and type also appear on
            /// RegisterTestMasterRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long MasterTestRecord_Key {
                get {
                    return ((long)(this[this.tablePTTestMaster.MasterTestRecord_KeyColumn]));
                }
                set {
                    this[this.tablePTTestMaster.MasterTestRecord_KeyColumn] = value;
                }
            }

            /// <summary>
            /// Inside this class the property name matches the type name, and the global::
            /// qualification in the cast keeps the cast bound to System.DateTime. A DBNull cell
            /// throws InvalidCastException without being wrapped.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateTime {
                get {
                    return ((global::System.DateTime)(this[this.tablePTTestMaster.DateTimeColumn]));
                }
                set {
                    this[this.tablePTTestMaster.DateTimeColumn] = value;
                }
            }

            /// <summary>
            /// Unguarded string read. The text is returned exactly as stored.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Phase {
                get {
                    return ((string)(this[this.tablePTTestMaster.PhaseColumn]));
                }
                set {
                    this[this.tablePTTestMaster.PhaseColumn] = value;
                }
            }

            /// <summary>
            /// Unguarded string read of PrimaryProbe.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PrimaryProbe {
                get {
                    return ((string)(this[this.tablePTTestMaster.PrimaryProbeColumn]));
                }
                set {
                    this[this.tablePTTestMaster.PrimaryProbeColumn] = value;
                }
            }

            /// <summary>
            /// Unguarded string read of PrimaryProbeSN.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PrimaryProbeSN {
                get {
                    return ((string)(this[this.tablePTTestMaster.PrimaryProbeSNColumn]));
                }
                set {
                    this[this.tablePTTestMaster.PrimaryProbeSNColumn] = value;
                }
            }

            /// <summary>
            /// Unboxes an Int16 and returns it as is. This code attaches no meaning to particular
            /// mode numbers.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short PTTestMode {
                get {
                    return ((short)(this[this.tablePTTestMaster.PTTestModeColumn]));
                }
                set {
                    this[this.tablePTTestMaster.PTTestModeColumn] = value;
                }
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class RegisterTestMasterRow : global::System.Data.DataRow {

            /// <summary>
            /// Typed row for RegisterTestMaster. Most columns are read unguarded. DateTime,
            /// MeterAccumulation, CTRatio and PTRatio have StrongTypingException wrapping and
            /// IsXNull/SetXNull pairs, so those four columns are the ones callers should expect to
            /// find empty.
            /// </summary>
            private RegisterTestMasterDataTable tableRegisterTestMaster;

            /// <summary>
            /// Caches the owning table cast to RegisterTestMasterDataTable. A mismatched table type
            /// throws InvalidCastException here, before any accessor can be used.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal RegisterTestMasterRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableRegisterTestMaster = ((RegisterTestMasterDataTable)(this.Table));
            }

            /// <summary>
            /// Unguarded long read of this row's own key.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long RegisterTestMaster_Key {
                get {
                    return ((long)(this[this.tableRegisterTestMaster.RegisterTestMaster_KeyColumn]));
                }
                set {
                    this[this.tableRegisterTestMaster.RegisterTestMaster_KeyColumn] = value;
                }
            }

            /// <summary>
            /// Unguarded long read of MasterTestRecord_Key.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long MasterTestRecord_Key {
                get {
                    return ((long)(this[this.tableRegisterTestMaster.MasterTestRecord_KeyColumn]));
                }
                set {
                    this[this.tableRegisterTestMaster.MasterTestRecord_KeyColumn] = value;
                }
            }

            /// <summary>
            /// Unguarded int read. The code gives no meaning to particular Mode values.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Mode {
                get {
                    return ((int)(this[this.tableRegisterTestMaster.ModeColumn]));
                }
                set {
                    this[this.tableRegisterTestMaster.ModeColumn] = value;
                }
            }

            /// <summary>
            /// Unguarded float read of TestAmps.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float TestAmps {
                get {
                    return ((float)(this[this.tableRegisterTestMaster.TestAmpsColumn]));
                }
                set {
                    this[this.tableRegisterTestMaster.TestAmpsColumn] = value;
                }
            }

            /// <summary>
            /// Unguarded float read of MeterRegister.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float MeterRegister {
                get {
                    return ((float)(this[this.tableRegisterTestMaster.MeterRegisterColumn]));
                }
                set {
                    this[this.tableRegisterTestMaster.MeterRegisterColumn] = value;
                }
            }

            /// <summary>
            /// Unguarded float read. This code does not compare MeasuredRegister with MeterRegister
            /// or with the error limit; any such calculation is left to callers.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float MeasuredRegister {
                get {
                    return ((float)(this[this.tableRegisterTestMaster.MeasuredRegisterColumn]));
                }
                set {
                    this[this.tableRegisterTestMaster.MeasuredRegisterColumn] = value;
                }
            }

            /// <summary>
            /// One of the four guarded columns on this row: a DBNull cell yields
            /// StrongTypingException naming DateTime in RegisterTestMaster.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateTime {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableRegisterTestMaster.DateTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateTime\' in table \'RegisterTestMaster\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRegisterTestMaster.DateTimeColumn] = value;
                }
            }

            /// <summary>
            /// Unboxes an Int16. The code defines no mapping of particular numbers to pass or fail;
            /// it returns the stored number unchanged.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short Passed {
                get {
                    return ((short)(this[this.tableRegisterTestMaster.PassedColumn]));
                }
                set {
                    this[this.tableRegisterTestMaster.PassedColumn] = value;
                }
            }

            /// <summary>
            /// Unguarded int read. The code attaches no unit to the value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int TestTimeLength {
                get {
                    return ((int)(this[this.tableRegisterTestMaster.TestTimeLengthColumn]));
                }
                set {
                    this[this.tableRegisterTestMaster.TestTimeLengthColumn] = value;
                }
            }

            /// <summary>
            /// Unguarded float read of RegisterTestErrorLimits.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float RegisterTestErrorLimits {
                get {
                    return ((float)(this[this.tableRegisterTestMaster.RegisterTestErrorLimitsColumn]));
                }
                set {
                    this[this.tableRegisterTestMaster.RegisterTestErrorLimitsColumn] = value;
                }
            }

            /// <summary>
            /// Guarded double read. Check IsMeterAccumulationNull first, because an empty cell
            /// raises StrongTypingException instead of returning 0.0.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double MeterAccumulation {
                get {
                    try {
                        return ((double)(this[this.tableRegisterTestMaster.MeterAccumulationColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MeterAccumulation\' in table \'RegisterTestMaster\' is DBNul" +
                                "l.", e);
                    }
                }
                set {
                    this[this.tableRegisterTestMaster.MeterAccumulationColumn] = value;
                }
            }

            /// <summary>
            /// Guarded double read of CTRatio. A stored 200.0 comes back as 200.0, and DBNull
            /// throws.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double CTRatio {
                get {
                    try {
                        return ((double)(this[this.tableRegisterTestMaster.CTRatioColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CTRatio\' in table \'RegisterTestMaster\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRegisterTestMaster.CTRatioColumn] = value;
                }
            }

            /// <summary>
            /// Guarded double read of PTRatio, with the same DBNull handling as CTRatio.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double PTRatio {
                get {
                    try {
                        return ((double)(this[this.tableRegisterTestMaster.PTRatioColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PTRatio\' in table \'RegisterTestMaster\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRegisterTestMaster.PTRatioColumn] = value;
                }
            }

            /// <summary>
            /// True when the DateTime column is DBNull, which is the only case in which the
            /// DateTime getter throws for an empty cell.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateTimeNull() {
                return this.IsNull(this.tableRegisterTestMaster.DateTimeColumn);
            }

            /// <summary>
            /// Empties the DateTime column. The same row can then report IsDateTimeNull as true
            /// while its other columns keep their values.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateTimeNull() {
                this[this.tableRegisterTestMaster.DateTimeColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Guard for the MeterAccumulation getter.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMeterAccumulationNull() {
                return this.IsNull(this.tableRegisterTestMaster.MeterAccumulationColumn);
            }

            /// <summary>
            /// Empties MeterAccumulation.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMeterAccumulationNull() {
                this[this.tableRegisterTestMaster.MeterAccumulationColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Guard for the CTRatio getter.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCTRatioNull() {
                return this.IsNull(this.tableRegisterTestMaster.CTRatioColumn);
            }

            /// <summary>
            /// Empties CTRatio.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCTRatioNull() {
                this[this.tableRegisterTestMaster.CTRatioColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Guard for the PTRatio getter.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPTRatioNull() {
                return this.IsNull(this.tableRegisterTestMaster.PTRatioColumn);
            }

            /// <summary>
            /// Empties PTRatio. If the column disallows DBNull, the DataRow indexer rejects the
            /// assignment with an exception.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPTRatioNull() {
                this[this.tableRegisterTestMaster.PTRatioColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class SiteDescriptionRow : global::System.Data.DataRow {

            /// <summary>
            /// Typed row for SiteDescription. SiteID and SiteDescription_Key are read unguarded.
            /// Locator, TestDate, PercentRegistration and Customer wrap the DBNull cast failure in
            /// StrongTypingException.
            /// </summary>
            private SiteDescriptionDataTable tableSiteDescription;

            /// <summary>
            /// Keeps the owning table, cast to SiteDescriptionDataTable, in tableSiteDescription
            /// for the accessors. The cast throws InvalidCastException if the row's table is of
            /// another type.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal SiteDescriptionRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableSiteDescription = ((SiteDescriptionDataTable)(this.Table));
            }

            /// <summary>
            /// Unguarded string read. A DBNull SiteID throws InvalidCastException directly.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SiteID {
                get {
                    return ((string)(this[this.tableSiteDescription.SiteIDColumn]));
                }
                set {
                    this[this.tableSiteDescription.SiteIDColumn] = value;
                }
            }

            /// <summary>
            /// Unguarded long read of the row key.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long SiteDescription_Key {
                get {
                    return ((long)(this[this.tableSiteDescription.SiteDescription_KeyColumn]));
                }
                set {
                    this[this.tableSiteDescription.SiteDescription_KeyColumn] = value;
                }
            }

            /// <summary>
            /// Guarded string read. An empty Locator cell throws StrongTypingException rather than
            /// returning null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Locator {
                get {
                    try {
                        return ((string)(this[this.tableSiteDescription.LocatorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Locator\' in table \'SiteDescription\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSiteDescription.LocatorColumn] = value;
                }
            }

            /// <summary>
            /// Guarded DateTime unboxing. An empty cell throws StrongTypingException with the
            /// InvalidCastException as its inner exception.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime TestDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableSiteDescription.TestDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TestDate\' in table \'SiteDescription\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSiteDescription.TestDateColumn] = value;
                }
            }

            /// <summary>
            /// Guarded float read. The value is returned exactly as stored, with no scaling or
            /// percent conversion applied here.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float PercentRegistration {
                get {
                    try {
                        return ((float)(this[this.tableSiteDescription.PercentRegistrationColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PercentRegistration\' in table \'SiteDescription\' is DBNul" +
                                "l.", e);
                    }
                }
                set {
                    this[this.tableSiteDescription.PercentRegistrationColumn] = value;
                }
            }

            /// <summary>
            /// Guarded string read of Customer. It is the last typed accessor on this row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Customer {
                get {
                    try {
                        return ((string)(this[this.tableSiteDescription.CustomerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Customer\' in table \'SiteDescription\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSiteDescription.CustomerColumn] = value;
                }
            }
        }
    }
}
#pragma warning restore 1591
