/*
 * Gives typed, per-column access to the rows of several tables in PowerMasterDataSet. Each nested
 * row class casts its owning table once in its constructor and then reads and writes cells through
 * that table's DataColumn objects, with no lookup by column name. Getters unbox the stored object
 * straight to the property's type, so a DBNull cell, or a value boxed as a different type, makes
 * the read throw. Some getters catch that failure and rethrow it as a StrongTypingException naming
 * the column and table. Columns that may hold DBNull come with an IsXNull and SetXNull pair, and
 * callers should test IsXNull before reading such a column.
 */
namespace Product {

    public partial class PowerMasterDataSet : global::System.Data.DataSet {
        public partial class MasterTestRecordRow : global::System.Data.DataRow {

            /// <summary>
            /// Clears the UTS31 cell by storing Convert.DBNull, the same singleton as DBNull.Value
            /// and the marker that DataRow.IsNull tests for. The write goes through the DataRow
            /// indexer, so it joins the row's change tracking like any other assignment.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUTS31Null() {
                this[this.tableMasterTestRecord.UTS31Column] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Asks the DataRow whether the UTS32 cell is DBNull, passing the column object rather
            /// than its name. Check this before reading the cell through a typed cast, because a
            /// cast of DBNull to string or a value type throws InvalidCastException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUTS32Null() {
                return this.IsNull(this.tableMasterTestRecord.UTS32Column);
            }

            /// <summary>
            /// Writes the exact marker that IsUTS32Null detects, because both methods use the same
            /// column object. After this call IsUTS32Null returns true until a real value is stored
            /// in the cell again.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUTS32Null() {
                this[this.tableMasterTestRecord.UTS32Column] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Same check as the other UTS pairs, but on its own column. A row can have UTS33 null
            /// while UTS32 holds a value, since each pair touches only its own cell.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUTS33Null() {
                return this.IsNull(this.tableMasterTestRecord.UTS33Column);
            }

            /// <summary>
            /// Clearing UTS33 leaves every other UTS column as it was. Each Set...Null here writes
            /// exactly one cell.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUTS33Null() {
                this[this.tableMasterTestRecord.UTS33Column] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// IsNull reads the row's current version of the cell. A value cleared by SetUTS41Null
            /// therefore reports true at once, before any AcceptChanges.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUTS41Null() {
                return this.IsNull(this.tableMasterTestRecord.UTS41Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUTS41Null() {
                this[this.tableMasterTestRecord.UTS41Column] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Like the pairs above, these two helpers need no local field of their own. They reach
            /// the column through tableMasterTestRecord, the row's cached table reference.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUTS42Null() {
                return this.IsNull(this.tableMasterTestRecord.UTS42Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUTS42Null() {
                this[this.tableMasterTestRecord.UTS42Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUTS43Null() {
                return this.IsNull(this.tableMasterTestRecord.UTS43Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUTS43Null() {
                this[this.tableMasterTestRecord.UTS43Column] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// The UTS51 to UTS53 pairs repeat the same two-step contract: test with Is...Null,
            /// then either read the value or write DBNull with Set...Null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUTS51Null() {
                return this.IsNull(this.tableMasterTestRecord.UTS51Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUTS51Null() {
                this[this.tableMasterTestRecord.UTS51Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUTS52Null() {
                return this.IsNull(this.tableMasterTestRecord.UTS52Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUTS52Null() {
                this[this.tableMasterTestRecord.UTS52Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUTS53Null() {
                return this.IsNull(this.tableMasterTestRecord.UTS53Column);
            }

            /// <summary>
            /// Only sets the marker and returns. No other column in the row is changed as a side
            /// effect.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUTS53Null() {
                this[this.tableMasterTestRecord.UTS53Column] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        /// Typed row for the Meter table. Every getter here unboxes or casts its cell without a try
        /// block and no Is...Null helper is declared, so a DBNull cell in any column surfaces as a
        /// raw InvalidCastException.
        /// </summary>
        public class MeterRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Typed view of the owning table, set once in the constructor. Each property below
            /// takes its DataColumn from here instead of searching the table's columns by name on
            /// every access.
            /// </summary>
            private MeterDataTable tableMeter;
            
            /// <summary>
            /// Internal, so rows are created by the table through a DataRowBuilder rather than by
            /// outside callers. The base constructor attaches the row to its table first, which is
            /// why this.Table is already set for the cast in the body.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal MeterRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // This cast succeeds only when the builder belongs to a MeterDataTable. Otherwise
                // it throws InvalidCastException as soon as the row is created, rather than on the
                // first property access.
                this.tableMeter = ((MeterDataTable)(this.Table));
            }
			
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long Meter_Key {
                get {
                    // Unboxing to long works only when the boxed value is exactly a long. A boxed
                    // int such as 7 throws InvalidCastException even though 7 fits in a long, and
                    // a DBNull cell fails the same way.
                    return ((long)(this[this.tableMeter.Meter_KeyColumn]));
                }
                set {
                    this[this.tableMeter.Meter_KeyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Manufacturer {
                get {
                    // A string cast of a DBNull cell throws InvalidCastException. With no catch
                    // here, that exception reaches the caller unchanged.
                    return ((string)(this[this.tableMeter.ManufacturerColumn]));
                }
                set {
                    this[this.tableMeter.ManufacturerColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Model {
                get {
                    return ((string)(this[this.tableMeter.ModelColumn]));
                }
                set {
                    this[this.tableMeter.ModelColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CatalogNumber {
                get {
                    return ((string)(this[this.tableMeter.CatalogNumberColumn]));
                }
                set {
                    this[this.tableMeter.CatalogNumberColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float AccuracyClass {
                get {
                    // The cell must hold a boxed Single. A boxed double such as 0.5 fails this
                    // unbox even though the value itself would fit in a float.
                    return ((float)(this[this.tableMeter.AccuracyClassColumn]));
                }
                set {
                    this[this.tableMeter.AccuracyClassColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Type {
                get {
                    return ((string)(this[this.tableMeter.TypeColumn]));
                }
                set {
                    this[this.tableMeter.TypeColumn] = value;
                }
            }
            
            /// <summary>
            /// Class is a short, so its cell must be a boxed Int16.
            /// MeterCurrentClassRow.CurrentClass has the same type, so the two can be compared
            /// without conversion.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short Class {
                get {
                    return ((short)(this[this.tableMeter.ClassColumn]));
                }
                set {
                    this[this.tableMeter.ClassColumn] = value;
                }
            }
            
            /// <summary>
            /// TestAmpsHi and TestAmpsLo are independent columns. Nothing in this row keeps Hi at
            /// or above Lo, so writing either one never checks the other.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float TestAmpsHi {
                get {
                    return ((float)(this[this.tableMeter.TestAmpsHiColumn]));
                }
                set {
                    this[this.tableMeter.TestAmpsHiColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float TestAmpsLo {
                get {
                    return ((float)(this[this.tableMeter.TestAmpsLoColumn]));
                }
                set {
                    this[this.tableMeter.TestAmpsLoColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MeterForm {
                get {
                    return ((string)(this[this.tableMeter.MeterFormColumn]));
                }
                set {
                    this[this.tableMeter.MeterFormColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Voltage {
                get {
                    return ((float)(this[this.tableMeter.VoltageColumn]));
                }
                set {
                    this[this.tableMeter.VoltageColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Frequency {
                get {
                    return ((float)(this[this.tableMeter.FrequencyColumn]));
                }
                set {
                    this[this.tableMeter.FrequencyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float DemandPeriod {
                get {
                    return ((float)(this[this.tableMeter.DemandPeriodColumn]));
                }
                set {
                    this[this.tableMeter.DemandPeriodColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Enabled {
                get {
                    // Unboxes to bool, so a cell holding a number such as 1 throws
                    // InvalidCastException instead of reading as true.
                    return ((bool)(this[this.tableMeter.EnabledColumn]));
                }
                set {
                    this[this.tableMeter.EnabledColumn] = value;
                }
            }
            
            /// <summary>
            /// The other setters on this row never touch LastModified. A caller that wants it to
            /// follow an edit must assign it explicitly.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime LastModified {
                get {
                    return ((System.DateTime)(this[this.tableMeter.LastModifiedColumn]));
                }
                set {
                    this[this.tableMeter.LastModifiedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Kt {
                get {
                    return ((float)(this[this.tableMeter.KtColumn]));
                }
                set {
                    this[this.tableMeter.KtColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Imax {
                get {
                    return ((float)(this[this.tableMeter.ImaxColumn]));
                }
                set {
                    this[this.tableMeter.ImaxColumn] = value;
                }
            }
            
            /// <summary>
            /// The property name I_n matches the I_nColumn member it indexes. Renaming one without
            /// the other stops this accessor from building.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float I_n {
                get {
                    return ((float)(this[this.tableMeter.I_nColumn]));
                }
                set {
                    this[this.tableMeter.I_nColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Ist {
                get {
                    return ((float)(this[this.tableMeter.IstColumn]));
                }
                set {
                    this[this.tableMeter.IstColumn] = value;
                }
            }
            
            /// <summary>
            /// Style is the only int property on MeterRow, while Class is a short. Copying a Style
            /// value into a short-typed property needs an explicit cast, and that cast can change
            /// values outside the short range.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Style {
                get {
                    return ((int)(this[this.tableMeter.StyleColumn]));
                }
                set {
                    this[this.tableMeter.StyleColumn] = value;
                }
            }
        }
        
        /// <summary>
        /// Single-column row holding one float. It shares the name and float type of
        /// MeterRow.AccuracyClass, so values copy between them without conversion, though nothing
        /// here links the two tables.
        /// </summary>
        public class MeterAccuracyClassRow : global::System.Data.DataRow {
            
            private MeterAccuracyClassDataTable tableMeterAccuracyClass;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal MeterAccuracyClassRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // Same caching step as MeterRow: one cast at construction rather than one on every
                // property access.
                this.tableMeterAccuracyClass = ((MeterAccuracyClassDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float AccuracyClass {
                get {
                    return ((float)(this[this.tableMeterAccuracyClass.AccuracyClassColumn]));
                }
                set {
                    this[this.tableMeterAccuracyClass.AccuracyClassColumn] = value;
                }
            }
        }
        
        /// <summary>
        /// One short column per row. A DBNull cell makes the unbox in CurrentClass throw
        /// InvalidCastException, and the getter does not catch it.
        /// </summary>
        public class MeterCurrentClassRow : global::System.Data.DataRow {
            
            private MeterCurrentClassDataTable tableMeterCurrentClass;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal MeterCurrentClassRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableMeterCurrentClass = ((MeterCurrentClassDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short CurrentClass {
                get {
                    return ((short)(this[this.tableMeterCurrentClass.CurrentClassColumn]));
                }
                set {
                    this[this.tableMeterCurrentClass.CurrentClassColumn] = value;
                }
            }
        }
        
        /// <summary>
        /// Only the Comment column is treated as optional here, with a translated exception and an
        /// Is/Set null pair. Every other getter assumes its cell is never DBNull.
        /// </summary>
        public class MeterFormRow : global::System.Data.DataRow {
            
            private MeterFormDataTable tableMeterForm;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal MeterFormRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableMeterForm = ((MeterFormDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MeterForm {
                get {
                    return ((string)(this[this.tableMeterForm.MeterFormColumn]));
                }
                set {
                    this[this.tableMeterForm.MeterFormColumn] = value;
                }
            }
            
            /// <summary>
            /// Elements and CurrentCircuits are separate short counts, and ExternalWires is free
            /// text. This row does no cross-checking among them.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short Elements {
                get {
                    return ((short)(this[this.tableMeterForm.ElementsColumn]));
                }
                set {
                    this[this.tableMeterForm.ElementsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short CurrentCircuits {
                get {
                    return ((short)(this[this.tableMeterForm.CurrentCircuitsColumn]));
                }
                set {
                    this[this.tableMeterForm.CurrentCircuitsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ExternalWires {
                get {
                    return ((string)(this[this.tableMeterForm.ExternalWiresColumn]));
                }
                set {
                    this[this.tableMeterForm.ExternalWiresColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Description {
                get {
                    return ((string)(this[this.tableMeterForm.DescriptionColumn]));
                }
                set {
                    this[this.tableMeterForm.DescriptionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Diagram {
                get {
                    return ((string)(this[this.tableMeterForm.DiagramColumn]));
                }
                set {
                    this[this.tableMeterForm.DiagramColumn] = value;
                }
            }
            
            /// <summary>
            /// Same bool unbox as MeterRow.Enabled, so the cell must hold a boxed Boolean, not a
            /// number.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Enabled {
                get {
                    return ((bool)(this[this.tableMeterForm.EnabledColumn]));
                }
                set {
                    this[this.tableMeterForm.EnabledColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime LastModified {
                get {
                    return ((System.DateTime)(this[this.tableMeterForm.LastModifiedColumn]));
                }
                set {
                    this[this.tableMeterForm.LastModifiedColumn] = value;
                }
            }
            
            /// <summary>
            /// The one optional column of MeterForm, so its getter guards the cast.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Comment {
                get {
                    try {
                        // The try covers only the cast. A DBNull cell makes the string cast fail
                        // with InvalidCastException, which is caught just below.
                        return ((string)(this[this.tableMeterForm.CommentColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // Rethrows as StrongTypingException with column and table named, keeping
                        // the original exception as InnerException. Calling IsCommentNull first
                        // avoids both exceptions.
                        throw new global::System.Data.StrongTypingException("The value for column \'Comment\' in table \'MeterForm\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMeterForm.CommentColumn] = value;
                }
            }
            
            /// <summary>
            /// True exactly when the cell is DBNull, which is the case the Comment getter turns
            /// into StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCommentNull() {
                return this.IsNull(this.tableMeterForm.CommentColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCommentNull() {
                // After this write, reading Comment throws StrongTypingException until a string is
                // stored again through the setter.
                this[this.tableMeterForm.CommentColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        /// Only Manufacturer is read without a guard. Each of the other ten columns has a getter
        /// that turns a failed cast into StrongTypingException, plus an Is/Set null pair. Unlike in
        /// MeterFormRow, LastModified here may also be DBNull.
        /// </summary>
        public class MeterManufacturerRow : global::System.Data.DataRow {
            
            private MeterManufacturerDataTable tableMeterManufacturer;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal MeterManufacturerRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableMeterManufacturer = ((MeterManufacturerDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Manufacturer {
                get {
                    return ((string)(this[this.tableMeterManufacturer.ManufacturerColumn]));
                }
                set {
                    this[this.tableMeterManufacturer.ManufacturerColumn] = value;
                }
            }
            
            /// <summary>
            /// Follows the optional-column pattern: check IsAddress1Null before reading, or catch
            /// StrongTypingException. The message names both Address1 and the MeterManufacturer
            /// table.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Address1 {
                get {
                    try {
                        return ((string)(this[this.tableMeterManufacturer.Address1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // The catch turns every InvalidCastException from the cast into this
                        // message, so a cell holding a non-string value is also reported as
                        // DBNull.
                        throw new global::System.Data.StrongTypingException("The value for column \'Address1\' in table \'MeterManufacturer\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMeterManufacturer.Address1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Address2 {
                get {
                    try {
                        return ((string)(this[this.tableMeterManufacturer.Address2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Address2\' in table \'MeterManufacturer\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMeterManufacturer.Address2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string City {
                get {
                    try {
                        return ((string)(this[this.tableMeterManufacturer.CityColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'City\' in table \'MeterManufacturer\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMeterManufacturer.CityColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string State {
                get {
                    try {
                        return ((string)(this[this.tableMeterManufacturer.StateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'State\' in table \'MeterManufacturer\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMeterManufacturer.StateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Zip {
                get {
                    try {
                        return ((string)(this[this.tableMeterManufacturer.ZipColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Zip\' in table \'MeterManufacturer\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMeterManufacturer.ZipColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Contact {
                get {
                    try {
                        return ((string)(this[this.tableMeterManufacturer.ContactColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Contact\' in table \'MeterManufacturer\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMeterManufacturer.ContactColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ContactPhone {
                get {
                    try {
                        return ((string)(this[this.tableMeterManufacturer.ContactPhoneColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ContactPhone\' in table \'MeterManufacturer\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMeterManufacturer.ContactPhoneColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Country {
                get {
                    try {
                        return ((string)(this[this.tableMeterManufacturer.CountryColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Country\' in table \'MeterManufacturer\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMeterManufacturer.CountryColumn] = value;
                }
            }
            
            /// <summary>
            /// DateTime is a value type, so the getter has no null to return. A DBNull cell fails
            /// the unbox and is reported as StrongTypingException, which leaves IsLastModifiedNull
            /// as the way to learn that no time is stored.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime LastModified {
                get {
                    try {
                        return ((System.DateTime)(this[this.tableMeterManufacturer.LastModifiedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LastModified\' in table \'MeterManufacturer\' is DBNull.", e);
                    }
                }
                set {
                    // Assigning a DateTime always stores a real time. Going back to "no time"
                    // needs SetLastModifiedNull.
                    this[this.tableMeterManufacturer.LastModifiedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WebSite {
                get {
                    try {
                        return ((string)(this[this.tableMeterManufacturer.WebSiteColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WebSite\' in table \'MeterManufacturer\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMeterManufacturer.WebSiteColumn] = value;
                }
            }
            
            /// <summary>
            /// Each Is...Null method below checks a single column object, so the results are
            /// independent per column. For example, City can hold a value while Address1 is DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAddress1Null() {
                return this.IsNull(this.tableMeterManufacturer.Address1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAddress1Null() {
                // Clearing Address1 does not touch Address2. Each setter below writes exactly one
                // cell.
                this[this.tableMeterManufacturer.Address1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAddress2Null() {
                return this.IsNull(this.tableMeterManufacturer.Address2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAddress2Null() {
                this[this.tableMeterManufacturer.Address2Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCityNull() {
                return this.IsNull(this.tableMeterManufacturer.CityColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCityNull() {
                this[this.tableMeterManufacturer.CityColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStateNull() {
                return this.IsNull(this.tableMeterManufacturer.StateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStateNull() {
                this[this.tableMeterManufacturer.StateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsZipNull() {
                return this.IsNull(this.tableMeterManufacturer.ZipColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetZipNull() {
                this[this.tableMeterManufacturer.ZipColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsContactNull() {
                return this.IsNull(this.tableMeterManufacturer.ContactColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetContactNull() {
                this[this.tableMeterManufacturer.ContactColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsContactPhoneNull() {
                return this.IsNull(this.tableMeterManufacturer.ContactPhoneColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetContactPhoneNull() {
                this[this.tableMeterManufacturer.ContactPhoneColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCountryNull() {
                return this.IsNull(this.tableMeterManufacturer.CountryColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCountryNull() {
                this[this.tableMeterManufacturer.CountryColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Pairs with the LastModified getter above. Test this first, because that getter
            /// cannot return a value for a DBNull cell.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLastModifiedNull() {
                return this.IsNull(this.tableMeterManufacturer.LastModifiedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLastModifiedNull() {
                this[this.tableMeterManufacturer.LastModifiedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWebSiteNull() {
                // Same per-column check as the other Is...Null methods, for WebSite.
                return this.IsNull(this.tableMeterManufacturer.WebSiteColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWebSiteNull() {
                this[this.tableMeterManufacturer.WebSiteColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        /// Service and FileName are read without a guard, while MeterForm is optional. When
        /// MeterForm is present, its string has the same type as MeterFormRow.MeterForm, but no
        /// link between the two tables is enforced here.
        /// </summary>
        public class MeterServiceDefinitionRow : global::System.Data.DataRow {
            
            private MeterServiceDefinitionDataTable tableMeterServiceDefinition;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal MeterServiceDefinitionRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableMeterServiceDefinition = ((MeterServiceDefinitionDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long MeterServiceDefinition_Key {
                get {
                    // Unboxed to long without a catch, so a DBNull cell or a boxed int throws
                    // InvalidCastException here.
                    return ((long)(this[this.tableMeterServiceDefinition.MeterServiceDefinition_KeyColumn]));
                }
                set {
                    this[this.tableMeterServiceDefinition.MeterServiceDefinition_KeyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Service {
                get {
                    return ((string)(this[this.tableMeterServiceDefinition.ServiceColumn]));
                }
                set {
                    this[this.tableMeterServiceDefinition.ServiceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string FileName {
                get {
                    return ((string)(this[this.tableMeterServiceDefinition.FileNameColumn]));
                }
                set {
                    this[this.tableMeterServiceDefinition.FileNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MeterForm {
                get {
                    // Guarded like the other optional columns. A DBNull cell becomes
                    // StrongTypingException naming MeterForm and MeterServiceDefinition.
                    try {
                        return ((string)(this[this.tableMeterServiceDefinition.MeterFormColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MeterForm\' in table \'MeterServiceDefinition\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMeterServiceDefinition.MeterFormColumn] = value;
                }
            }
            
            /// <summary>
            /// Check this before reading MeterForm, to avoid the exception the getter raises for
            /// DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMeterFormNull() {
                return this.IsNull(this.tableMeterServiceDefinition.MeterFormColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMeterFormNull() {
                this[this.tableMeterServiceDefinition.MeterFormColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        /// Holds one set of readings per row. MeterTestMaster_Key has the same long type as
        /// MeterTestMasterRow.MeterTestMaster_Key, and Index is a short position. Only the Passed
        /// column has null helpers.
        /// </summary>
        public class MeterTestIntervalDetailRow : global::System.Data.DataRow {
            
            private MeterTestIntervalDetailDataTable tableMeterTestIntervalDetail;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal MeterTestIntervalDetailRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableMeterTestIntervalDetail = ((MeterTestIntervalDetailDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long MeterTestMaster_Key {
                get {
                    return ((long)(this[this.tableMeterTestIntervalDetail.MeterTestMaster_KeyColumn]));
                }
                set {
                    this[this.tableMeterTestIntervalDetail.MeterTestMaster_KeyColumn] = value;
                }
            }
            
            /// <summary>
            /// Index is a short, so it reaches at most 32767. In an unchecked context, an explicit
            /// (short) cast of 40000 wraps to -25536 before it ever reaches this setter.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short Index {
                get {
                    return ((short)(this[this.tableMeterTestIntervalDetail.IndexColumn]));
                }
                set {
                    this[this.tableMeterTestIntervalDetail.IndexColumn] = value;
                }
            }
            
            /// <summary>
            /// The property is named DateTime, so inside this class the type must be written with
            /// its namespace, as System.DateTime. Otherwise the name would resolve to the property
            /// itself.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateTime {
                get {
                    return ((System.DateTime)(this[this.tableMeterTestIntervalDetail.DateTimeColumn]));
                }
                set {
                    this[this.tableMeterTestIntervalDetail.DateTimeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float TimeSeconds {
                get {
                    return ((float)(this[this.tableMeterTestIntervalDetail.TimeSecondsColumn]));
                }
                set {
                    this[this.tableMeterTestIntervalDetail.TimeSecondsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float MeasuredPulses {
                get {
                    return ((float)(this[this.tableMeterTestIntervalDetail.MeasuredPulsesColumn]));
                }
                set {
                    this[this.tableMeterTestIntervalDetail.MeasuredPulsesColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Voltage {
                get {
                    return ((float)(this[this.tableMeterTestIntervalDetail.VoltageColumn]));
                }
                set {
                    this[this.tableMeterTestIntervalDetail.VoltageColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Current {
                get {
                    return ((float)(this[this.tableMeterTestIntervalDetail.CurrentColumn]));
                }
                set {
                    this[this.tableMeterTestIntervalDetail.CurrentColumn] = value;
                }
            }
            
            /// <summary>
            /// W, VA, VAR and PF are stored independently. This row derives none of them from the
            /// others, so each one holds only what a caller wrote.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float W {
                get {
                    return ((float)(this[this.tableMeterTestIntervalDetail.WColumn]));
                }
                set {
                    this[this.tableMeterTestIntervalDetail.WColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float VA {
                get {
                    return ((float)(this[this.tableMeterTestIntervalDetail.VAColumn]));
                }
                set {
                    this[this.tableMeterTestIntervalDetail.VAColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float VAR {
                get {
                    return ((float)(this[this.tableMeterTestIntervalDetail.VARColumn]));
                }
                set {
                    this[this.tableMeterTestIntervalDetail.VARColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float PF {
                get {
                    return ((float)(this[this.tableMeterTestIntervalDetail.PFColumn]));
                }
                set {
                    this[this.tableMeterTestIntervalDetail.PFColumn] = value;
                }
            }
            
            /// <summary>
            /// Stored as given. Nothing here computes it from MeasuredPulses, TimeSeconds or the
            /// other readings.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float PercentRegistration {
                get {
                    return ((float)(this[this.tableMeterTestIntervalDetail.PercentRegistrationColumn]));
                }
                set {
                    this[this.tableMeterTestIntervalDetail.PercentRegistrationColumn] = value;
                }
            }
            
            /// <summary>
            /// Label has no null helpers, so a DBNull cell makes this string cast throw
            /// InvalidCastException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Label {
                get {
                    return ((string)(this[this.tableMeterTestIntervalDetail.LabelColumn]));
                }
                set {
                    this[this.tableMeterTestIntervalDetail.LabelColumn] = value;
                }
            }
            
            /// <summary>
            /// Passed is a short, not a bool, and may also be DBNull. The getter reports DBNull as
            /// StrongTypingException, so call IsPassedNull before reading it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short Passed {
                get {
                    try {
                        return ((short)(this[this.tableMeterTestIntervalDetail.PassedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Passed\' in table \'MeterTestIntervalDetail\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMeterTestIntervalDetail.PassedColumn] = value;
                }
            }
            
            /// <summary>
            /// True when no Passed value is stored, which is the case the Passed getter cannot
            /// return.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPassedNull() {
                return this.IsNull(this.tableMeterTestIntervalDetail.PassedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPassedNull() {
                // Puts Passed back to DBNull. Reading it afterwards throws StrongTypingException
                // until a short is assigned again.
                this[this.tableMeterTestIntervalDetail.PassedColumn] = global::System.Convert.DBNull;
            }
        }
        
        public partial class MeterTestMasterRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Cached typed table, used by every key and time property below to reach its column.
            /// </summary>
            private MeterTestMasterDataTable tableMeterTestMaster;
            
            /// <summary>
            /// Same construction path as the other rows: the builder attaches the row to its table,
            /// and the body casts that table once.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal MeterTestMasterRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableMeterTestMaster = ((MeterTestMasterDataTable)(this.Table));
            }
            
            /// <summary>
            /// Each key on this row is unboxed to long without a catch, so a DBNull cell or a
            /// non-long boxed value throws InvalidCastException here.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long MasterTestRecord_Key {
                get {
                    return ((long)(this[this.tableMeterTestMaster.MasterTestRecord_KeyColumn]));
                }
                set {
                    this[this.tableMeterTestMaster.MasterTestRecord_KeyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long MeterTestGroup_Key {
                get {
                    return ((long)(this[this.tableMeterTestMaster.MeterTestGroup_KeyColumn]));
                }
                set {
                    this[this.tableMeterTestMaster.MeterTestGroup_KeyColumn] = value;
                }
            }
            
            /// <summary>
            /// Same short range as MeterTestIntervalDetailRow.Index, so it has the same 32767
            /// limit.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short TestIndex {
                get {
                    return ((short)(this[this.tableMeterTestMaster.TestIndexColumn]));
                }
                set {
                    this[this.tableMeterTestMaster.TestIndexColumn] = value;
                }
            }
            
            /// <summary>
            /// Holds the key value that MeterTestIntervalDetailRow.MeterTestMaster_Key also carries
            /// as a long. Nothing in this row checks the values against each other.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long MeterTestMaster_Key {
                get {
                    return ((long)(this[this.tableMeterTestMaster.MeterTestMaster_KeyColumn]));
                }
                set {
                    this[this.tableMeterTestMaster.MeterTestMaster_KeyColumn] = value;
                }
            }
            
            /// <summary>
            /// TimeTestBegan and TimeTestSaved are set independently. Nothing here requires the
            /// saved time to come after the start time.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime TimeTestBegan {
                get {
                    return ((System.DateTime)(this[this.tableMeterTestMaster.TimeTestBeganColumn]));
                }
                set {
                    this[this.tableMeterTestMaster.TimeTestBeganColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime TimeTestSaved {
                get {
                    return ((System.DateTime)(this[this.tableMeterTestMaster.TimeTestSavedColumn]));
                }
                set {
                    this[this.tableMeterTestMaster.TimeTestSavedColumn] = value;
                }
            }
            
            /// <summary>
            /// Read without a guard, so a DBNull cell throws InvalidCastException directly rather
            /// than StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long PhantomLoadSetup_Key {
                get {
                    return ((long)(this[this.tableMeterTestMaster.PhantomLoadSetup_KeyColumn]));
                }
                set {
                    this[this.tableMeterTestMaster.PhantomLoadSetup_KeyColumn] = value;
                }
            }
        }
    }
}
