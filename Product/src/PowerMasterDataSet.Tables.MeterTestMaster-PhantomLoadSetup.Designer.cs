namespace Product {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class PowerMasterDataSet : global::System.Data.DataSet {
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class MeterTestMasterDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Type GetRowType() {
                return typeof(MeterTestMasterRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.meterTestMasterRowChanged != null)) {
                    this.meterTestMasterRowChanged(this, new MeterTestMasterRowChangeEvent(((MeterTestMasterRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.meterTestMasterRowChanging != null)) {
                    this.meterTestMasterRowChanging(this, new MeterTestMasterRowChangeEvent(((MeterTestMasterRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.meterTestMasterRowDeleted != null)) {
                    this.meterTestMasterRowDeleted(this, new MeterTestMasterRowChangeEvent(((MeterTestMasterRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.meterTestMasterRowDeleting != null)) {
                    this.meterTestMasterRowDeleting(this, new MeterTestMasterRowChangeEvent(((MeterTestMasterRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void RemoveMeterTestMasterRow(MeterTestMasterRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                PowerMasterDataSet ds = new PowerMasterDataSet();
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "MeterTestMasterDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
                if (xs.Contains(dsSchema.TargetNamespace)) {
                    global::System.IO.MemoryStream s1 = new global::System.IO.MemoryStream();
                    global::System.IO.MemoryStream s2 = new global::System.IO.MemoryStream();
                    try {
                        global::System.Xml.Schema.XmlSchema schema = null;
                        dsSchema.Write(s1);
                        for (global::System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                            schema = ((global::System.Xml.Schema.XmlSchema)(schemas.Current));
                            s2.SetLength(0);
                            schema.Write(s2);
                            if ((s1.Length == s2.Length)) {
                                s1.Position = 0;
                                s2.Position = 0;
                                for (; ((s1.Position != s1.Length) 
                                            && (s1.ReadByte() == s2.ReadByte())); ) {
                                    ;
                                }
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
                xs.Add(dsSchema);
                return type;
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public class PhantomLoadDemandTestMasterDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnPhantomLoadDemandTestMaster_Key;
            
            private global::System.Data.DataColumn columnMasterTestRecord_Key;
            
            private global::System.Data.DataColumn columnMode;
            
            private global::System.Data.DataColumn columnDemandInterval;
            
            private global::System.Data.DataColumn columnTestAmps;
            
            private global::System.Data.DataColumn columnActualDemand;
            
            private global::System.Data.DataColumn columnMeterDemand;
            
            private global::System.Data.DataColumn columnDateTime;
            
            private PhantomLoadDemandTestMasterRowChangeEventHandler phantomLoadDemandTestMasterRowChangingEvent;
            
            private PhantomLoadDemandTestMasterRowChangeEventHandler phantomLoadDemandTestMasterRowChangedEvent;
            
            private PhantomLoadDemandTestMasterRowChangeEventHandler phantomLoadDemandTestMasterRowDeletingEvent;
            
            private PhantomLoadDemandTestMasterRowChangeEventHandler phantomLoadDemandTestMasterRowDeletedEvent;
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public PhantomLoadDemandTestMasterDataTable() {
                this.TableName = "PhantomLoadDemandTestMaster";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal PhantomLoadDemandTestMasterDataTable(global::System.Data.DataTable table) {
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
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn PhantomLoadDemandTestMaster_KeyColumn {
                get {
                    return this.columnPhantomLoadDemandTestMaster_Key;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn MasterTestRecord_KeyColumn {
                get {
                    return this.columnMasterTestRecord_Key;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn ModeColumn {
                get {
                    return this.columnMode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn DemandIntervalColumn {
                get {
                    return this.columnDemandInterval;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn TestAmpsColumn {
                get {
                    return this.columnTestAmps;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn ActualDemandColumn {
                get {
                    return this.columnActualDemand;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn MeterDemandColumn {
                get {
                    return this.columnMeterDemand;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn DateTimeColumn {
                get {
                    return this.columnDateTime;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public PhantomLoadDemandTestMasterRow this[int index] {
                get {
                    return ((PhantomLoadDemandTestMasterRow)(this.Rows[index]));
                }
            }
            
            public event PhantomLoadDemandTestMasterRowChangeEventHandler PhantomLoadDemandTestMasterRowChanging {
                [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.phantomLoadDemandTestMasterRowChangingEvent = ((PhantomLoadDemandTestMasterRowChangeEventHandler)(global::System.Delegate.Combine(this.phantomLoadDemandTestMasterRowChangingEvent, value)));
                }
                [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.phantomLoadDemandTestMasterRowChangingEvent = ((PhantomLoadDemandTestMasterRowChangeEventHandler)(global::System.Delegate.Remove(this.phantomLoadDemandTestMasterRowChangingEvent, value)));
                }
            }
            
            public event PhantomLoadDemandTestMasterRowChangeEventHandler PhantomLoadDemandTestMasterRowChanged {
                [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.phantomLoadDemandTestMasterRowChangedEvent = ((PhantomLoadDemandTestMasterRowChangeEventHandler)(global::System.Delegate.Combine(this.phantomLoadDemandTestMasterRowChangedEvent, value)));
                }
                [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.phantomLoadDemandTestMasterRowChangedEvent = ((PhantomLoadDemandTestMasterRowChangeEventHandler)(global::System.Delegate.Remove(this.phantomLoadDemandTestMasterRowChangedEvent, value)));
                }
            }
            
            public event PhantomLoadDemandTestMasterRowChangeEventHandler PhantomLoadDemandTestMasterRowDeleting {
                [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.phantomLoadDemandTestMasterRowDeletingEvent = ((PhantomLoadDemandTestMasterRowChangeEventHandler)(global::System.Delegate.Combine(this.phantomLoadDemandTestMasterRowDeletingEvent, value)));
                }
                [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.phantomLoadDemandTestMasterRowDeletingEvent = ((PhantomLoadDemandTestMasterRowChangeEventHandler)(global::System.Delegate.Remove(this.phantomLoadDemandTestMasterRowDeletingEvent, value)));
                }
            }
            
            public event PhantomLoadDemandTestMasterRowChangeEventHandler PhantomLoadDemandTestMasterRowDeleted {
                [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.phantomLoadDemandTestMasterRowDeletedEvent = ((PhantomLoadDemandTestMasterRowChangeEventHandler)(global::System.Delegate.Combine(this.phantomLoadDemandTestMasterRowDeletedEvent, value)));
                }
                [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.phantomLoadDemandTestMasterRowDeletedEvent = ((PhantomLoadDemandTestMasterRowChangeEventHandler)(global::System.Delegate.Remove(this.phantomLoadDemandTestMasterRowDeletedEvent, value)));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void AddPhantomLoadDemandTestMasterRow(PhantomLoadDemandTestMasterRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public PhantomLoadDemandTestMasterRow AddPhantomLoadDemandTestMasterRow(long PhantomLoadDemandTestMaster_Key, long MasterTestRecord_Key, string Mode, int DemandInterval, double TestAmps, double ActualDemand, double MeterDemand, System.DateTime DateTime) {
                PhantomLoadDemandTestMasterRow rowPhantomLoadDemandTestMasterRow = ((PhantomLoadDemandTestMasterRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        PhantomLoadDemandTestMaster_Key,
                        MasterTestRecord_Key,
                        Mode,
                        DemandInterval,
                        TestAmps,
                        ActualDemand,
                        MeterDemand,
                        DateTime};
                rowPhantomLoadDemandTestMasterRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowPhantomLoadDemandTestMasterRow);
                return rowPhantomLoadDemandTestMasterRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public PhantomLoadDemandTestMasterRow FindByPhantomLoadDemandTestMaster_Key(long PhantomLoadDemandTestMaster_Key) {
                return ((PhantomLoadDemandTestMasterRow)(this.Rows.Find(new object[] {
                            PhantomLoadDemandTestMaster_Key})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public override global::System.Data.DataTable Clone() {
                PhantomLoadDemandTestMasterDataTable cln = ((PhantomLoadDemandTestMasterDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new PhantomLoadDemandTestMasterDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal void InitVars() {
                this.columnPhantomLoadDemandTestMaster_Key = base.Columns["PhantomLoadDemandTestMaster_Key"];
                this.columnMasterTestRecord_Key = base.Columns["MasterTestRecord_Key"];
                this.columnMode = base.Columns["Mode"];
                this.columnDemandInterval = base.Columns["DemandInterval"];
                this.columnTestAmps = base.Columns["TestAmps"];
                this.columnActualDemand = base.Columns["ActualDemand"];
                this.columnMeterDemand = base.Columns["MeterDemand"];
                this.columnDateTime = base.Columns["DateTime"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            private void InitClass() {
                this.columnPhantomLoadDemandTestMaster_Key = new global::System.Data.DataColumn("PhantomLoadDemandTestMaster_Key", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPhantomLoadDemandTestMaster_Key);
                this.columnMasterTestRecord_Key = new global::System.Data.DataColumn("MasterTestRecord_Key", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMasterTestRecord_Key);
                this.columnMode = new global::System.Data.DataColumn("Mode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMode);
                this.columnDemandInterval = new global::System.Data.DataColumn("DemandInterval", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDemandInterval);
                this.columnTestAmps = new global::System.Data.DataColumn("TestAmps", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTestAmps);
                this.columnActualDemand = new global::System.Data.DataColumn("ActualDemand", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnActualDemand);
                this.columnMeterDemand = new global::System.Data.DataColumn("MeterDemand", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMeterDemand);
                this.columnDateTime = new global::System.Data.DataColumn("DateTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDateTime);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnPhantomLoadDemandTestMaster_Key}, true));
                this.columnPhantomLoadDemandTestMaster_Key.AllowDBNull = false;
                this.columnPhantomLoadDemandTestMaster_Key.Unique = true;
                this.columnMasterTestRecord_Key.AllowDBNull = false;
                this.columnMode.MaxLength = 5;
                this.columnDateTime.AllowDBNull = false;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public PhantomLoadDemandTestMasterRow NewPhantomLoadDemandTestMasterRow() {
                return ((PhantomLoadDemandTestMasterRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new PhantomLoadDemandTestMasterRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Type GetRowType() {
                return typeof(PhantomLoadDemandTestMasterRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.phantomLoadDemandTestMasterRowChangedEvent != null)) {
                    this.phantomLoadDemandTestMasterRowChangedEvent(this, new PhantomLoadDemandTestMasterRowChangeEvent(((PhantomLoadDemandTestMasterRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.phantomLoadDemandTestMasterRowChangingEvent != null)) {
                    this.phantomLoadDemandTestMasterRowChangingEvent(this, new PhantomLoadDemandTestMasterRowChangeEvent(((PhantomLoadDemandTestMasterRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.phantomLoadDemandTestMasterRowDeletedEvent != null)) {
                    this.phantomLoadDemandTestMasterRowDeletedEvent(this, new PhantomLoadDemandTestMasterRowChangeEvent(((PhantomLoadDemandTestMasterRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.phantomLoadDemandTestMasterRowDeletingEvent != null)) {
                    this.phantomLoadDemandTestMasterRowDeletingEvent(this, new PhantomLoadDemandTestMasterRowChangeEvent(((PhantomLoadDemandTestMasterRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void RemovePhantomLoadDemandTestMasterRow(PhantomLoadDemandTestMasterRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                PowerMasterDataSet ds = new PowerMasterDataSet();
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "PhantomLoadDemandTestMasterDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
                if (xs.Contains(dsSchema.TargetNamespace)) {
                    global::System.IO.MemoryStream s1 = new global::System.IO.MemoryStream();
                    global::System.IO.MemoryStream s2 = new global::System.IO.MemoryStream();
                    try {
                        global::System.Xml.Schema.XmlSchema schema = null;
                        dsSchema.Write(s1);
                        for (global::System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                            schema = ((global::System.Xml.Schema.XmlSchema)(schemas.Current));
                            s2.SetLength(0);
                            schema.Write(s2);
                            if ((s1.Length == s2.Length)) {
                                s1.Position = 0;
                                s2.Position = 0;
                                for (; ((s1.Position != s1.Length) 
                                            && (s1.ReadByte() == s2.ReadByte())); ) {
                                    ;
                                }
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
                xs.Add(dsSchema);
                return type;
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class PhantomLoadSetupDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnName;
            
            private global::System.Data.DataColumn columnCreationDate;
            
            private global::System.Data.DataColumn columnCustomSetup;
            
            private global::System.Data.DataColumn columnLastModified;
            
            private global::System.Data.DataColumn columnPhantomLoadSetup_Key;
            
            private PhantomLoadSetupRowChangeEventHandler phantomLoadSetupRowChangingEvent;
            
            private PhantomLoadSetupRowChangeEventHandler phantomLoadSetupRowChangedEvent;
            
            private PhantomLoadSetupRowChangeEventHandler phantomLoadSetupRowDeletingEvent;
            
            private PhantomLoadSetupRowChangeEventHandler phantomLoadSetupRowDeletedEvent;
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public PhantomLoadSetupDataTable() {
                this.TableName = "PhantomLoadSetup";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal PhantomLoadSetupDataTable(global::System.Data.DataTable table) {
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
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn CreationDateColumn {
                get {
                    return this.columnCreationDate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn CustomSetupColumn {
                get {
                    return this.columnCustomSetup;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn LastModifiedColumn {
                get {
                    return this.columnLastModified;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn PhantomLoadSetup_KeyColumn {
                get {
                    return this.columnPhantomLoadSetup_Key;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public PhantomLoadSetupRow this[int index] {
                get {
                    return ((PhantomLoadSetupRow)(this.Rows[index]));
                }
            }
            
            public event PhantomLoadSetupRowChangeEventHandler PhantomLoadSetupRowChanging {
                [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.phantomLoadSetupRowChangingEvent = ((PhantomLoadSetupRowChangeEventHandler)(global::System.Delegate.Combine(this.phantomLoadSetupRowChangingEvent, value)));
                }
                [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.phantomLoadSetupRowChangingEvent = ((PhantomLoadSetupRowChangeEventHandler)(global::System.Delegate.Remove(this.phantomLoadSetupRowChangingEvent, value)));
                }
            }
            
            public event PhantomLoadSetupRowChangeEventHandler PhantomLoadSetupRowChanged {
                [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.phantomLoadSetupRowChangedEvent = ((PhantomLoadSetupRowChangeEventHandler)(global::System.Delegate.Combine(this.phantomLoadSetupRowChangedEvent, value)));
                }
                [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.phantomLoadSetupRowChangedEvent = ((PhantomLoadSetupRowChangeEventHandler)(global::System.Delegate.Remove(this.phantomLoadSetupRowChangedEvent, value)));
                }
            }
            
            public event PhantomLoadSetupRowChangeEventHandler PhantomLoadSetupRowDeleting {
                [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.phantomLoadSetupRowDeletingEvent = ((PhantomLoadSetupRowChangeEventHandler)(global::System.Delegate.Combine(this.phantomLoadSetupRowDeletingEvent, value)));
                }
                [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.phantomLoadSetupRowDeletingEvent = ((PhantomLoadSetupRowChangeEventHandler)(global::System.Delegate.Remove(this.phantomLoadSetupRowDeletingEvent, value)));
                }
            }
            
            public event PhantomLoadSetupRowChangeEventHandler PhantomLoadSetupRowDeleted {
                [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.phantomLoadSetupRowDeletedEvent = ((PhantomLoadSetupRowChangeEventHandler)(global::System.Delegate.Combine(this.phantomLoadSetupRowDeletedEvent, value)));
                }
                [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.phantomLoadSetupRowDeletedEvent = ((PhantomLoadSetupRowChangeEventHandler)(global::System.Delegate.Remove(this.phantomLoadSetupRowDeletedEvent, value)));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void AddPhantomLoadSetupRow(PhantomLoadSetupRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public PhantomLoadSetupRow AddPhantomLoadSetupRow(string Name, System.DateTime CreationDate, bool CustomSetup, System.DateTime LastModified, long PhantomLoadSetup_Key) {
                PhantomLoadSetupRow rowPhantomLoadSetupRow = ((PhantomLoadSetupRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        Name,
                        CreationDate,
                        CustomSetup,
                        LastModified,
                        PhantomLoadSetup_Key};
                rowPhantomLoadSetupRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowPhantomLoadSetupRow);
                return rowPhantomLoadSetupRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public PhantomLoadSetupRow FindByPhantomLoadSetup_Key(long PhantomLoadSetup_Key) {
                return ((PhantomLoadSetupRow)(this.Rows.Find(new object[] {
                            PhantomLoadSetup_Key})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public override global::System.Data.DataTable Clone() {
                PhantomLoadSetupDataTable cln = ((PhantomLoadSetupDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new PhantomLoadSetupDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal void InitVars() {
                this.columnName = base.Columns["Name"];
                this.columnCreationDate = base.Columns["CreationDate"];
                this.columnCustomSetup = base.Columns["CustomSetup"];
                this.columnLastModified = base.Columns["LastModified"];
                this.columnPhantomLoadSetup_Key = base.Columns["PhantomLoadSetup_Key"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            private void InitClass() {
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnCreationDate = new global::System.Data.DataColumn("CreationDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCreationDate);
                this.columnCustomSetup = new global::System.Data.DataColumn("CustomSetup", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCustomSetup);
                this.columnLastModified = new global::System.Data.DataColumn("LastModified", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLastModified);
                this.columnPhantomLoadSetup_Key = new global::System.Data.DataColumn("PhantomLoadSetup_Key", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPhantomLoadSetup_Key);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnName}, false));
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint2", new global::System.Data.DataColumn[] {
                                this.columnPhantomLoadSetup_Key}, true));
                this.columnName.AllowDBNull = false;
                this.columnName.Unique = true;
                this.columnName.MaxLength = 32;
                this.columnCreationDate.AllowDBNull = false;
                this.columnCustomSetup.AllowDBNull = false;
                this.columnLastModified.AllowDBNull = false;
                this.columnPhantomLoadSetup_Key.AllowDBNull = false;
                this.columnPhantomLoadSetup_Key.Unique = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public PhantomLoadSetupRow NewPhantomLoadSetupRow() {
                return ((PhantomLoadSetupRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new PhantomLoadSetupRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Type GetRowType() {
                return typeof(PhantomLoadSetupRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.phantomLoadSetupRowChangedEvent != null)) {
                    this.phantomLoadSetupRowChangedEvent(this, new PhantomLoadSetupRowChangeEvent(((PhantomLoadSetupRow)(e.Row)), e.Action));
                }
            }
        }
    }
}
