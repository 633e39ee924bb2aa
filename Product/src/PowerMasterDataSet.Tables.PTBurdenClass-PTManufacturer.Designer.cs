namespace Product {
    using System;
    
    
    public partial class PowerMasterDataSet : global::System.Data.DataSet {
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class PTManufacturerDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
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

            public event PTManufacturerRowChangeEventHandler PTManufacturerRowChanging;
            
            public event PTManufacturerRowChangeEventHandler PTManufacturerRowChanged;
            
            public event PTManufacturerRowChangeEventHandler PTManufacturerRowDeleting;
            
            public event PTManufacturerRowChangeEventHandler PTManufacturerRowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public PTManufacturerDataTable() {
                this.TableName = "PTManufacturer";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal PTManufacturerDataTable(global::System.Data.DataTable table) {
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
            public global::System.Data.DataColumn ManufacturerColumn {
                get {
                    return this.columnManufacturer;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn Address1Column {
                get {
                    return this.columnAddress1;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn Address2Column {
                get {
                    return this.columnAddress2;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn CityColumn {
                get {
                    return this.columnCity;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn StateColumn {
                get {
                    return this.columnState;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn ZipColumn {
                get {
                    return this.columnZip;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn ContactColumn {
                get {
                    return this.columnContact;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn ContactPhoneColumn {
                get {
                    return this.columnContactPhone;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn CountryColumn {
                get {
                    return this.columnCountry;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn LastModifiedColumn {
                get {
                    return this.columnLastModified;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn WebSiteColumn {
                get {
                    return this.columnWebSite;
                }
            }

            public int Count => ((int)(this.Rows.Count));
        }

        public partial class PTBurdenClassDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.PTBurdenClassRowDeleting != null)) {
                    this.PTBurdenClassRowDeleting(this, new PTBurdenClassRowChangeEvent(((PTBurdenClassRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void RemovePTBurdenClassRow(PTBurdenClassRow row) {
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
                attribute2.FixedValue = "PTBurdenClassDataTable";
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

        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public class PTBurdenMeasureMasterDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnPTBurdenMeasureMaster_Key;
            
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
            
            private global::System.Data.DataColumn columnWireResistanceA;
            
            private global::System.Data.DataColumn columnWireResistanceB;
            
            private global::System.Data.DataColumn columnWireResistanceC;
            
            private global::System.Data.DataColumn columnWireLengthUnits;
            
            private global::System.Data.DataColumn columnWireDiameterUnits;
            
            private global::System.Data.DataColumn columnWireLengthA;
            
            private global::System.Data.DataColumn columnWireDiameterA;
            
            private global::System.Data.DataColumn columnWireLengthB;
            
            private global::System.Data.DataColumn columnWireDiameterB;
            
            private global::System.Data.DataColumn columnWireLengthC;
            
            private global::System.Data.DataColumn columnWireDiameterC;

            public event PTBurdenMeasureMasterRowChangeEventHandler PTBurdenMeasureMasterRowChanging;
            
            public event PTBurdenMeasureMasterRowChangeEventHandler PTBurdenMeasureMasterRowChanged;
            
            public event PTBurdenMeasureMasterRowChangeEventHandler PTBurdenMeasureMasterRowDeleting;
            
            public event PTBurdenMeasureMasterRowChangeEventHandler PTBurdenMeasureMasterRowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public PTBurdenMeasureMasterDataTable() {
                this.TableName = "PTBurdenMeasureMaster";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal PTBurdenMeasureMasterDataTable(global::System.Data.DataTable table) {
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
            public global::System.Data.DataColumn PTBurdenMeasureMaster_KeyColumn {
                get {
                    return this.columnPTBurdenMeasureMaster_Key;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn MasterTestRecord_KeyColumn {
                get {
                    return this.columnMasterTestRecord_Key;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn VoltageAColumn {
                get {
                    return this.columnVoltageA;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn CurrentAColumn {
                get {
                    return this.columnCurrentA;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn BurdenAColumn {
                get {
                    return this.columnBurdenA;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn VoltageBColumn {
                get {
                    return this.columnVoltageB;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn CurrentBColumn {
                get {
                    return this.columnCurrentB;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn BurdenBColumn {
                get {
                    return this.columnBurdenB;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn VoltageCColumn {
                get {
                    return this.columnVoltageC;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn CurrentCColumn {
                get {
                    return this.columnCurrentC;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn BurdenCColumn {
                get {
                    return this.columnBurdenC;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn DateTimeColumn {
                get {
                    return this.columnDateTime;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn WireResistanceAColumn {
                get {
                    return this.columnWireResistanceA;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn WireResistanceBColumn {
                get {
                    return this.columnWireResistanceB;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn WireResistanceCColumn {
                get {
                    return this.columnWireResistanceC;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn WireLengthUnitsColumn {
                get {
                    return this.columnWireLengthUnits;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn WireDiameterUnitsColumn {
                get {
                    return this.columnWireDiameterUnits;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn WireLengthAColumn {
                get {
                    return this.columnWireLengthA;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn WireDiameterAColumn {
                get {
                    return this.columnWireDiameterA;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn WireLengthBColumn {
                get {
                    return this.columnWireLengthB;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn WireDiameterBColumn {
                get {
                    return this.columnWireDiameterB;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn WireLengthCColumn {
                get {
                    return this.columnWireLengthC;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn WireDiameterCColumn {
                get {
                    return this.columnWireDiameterC;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public PTBurdenMeasureMasterRow this[int index] {
                get {
                    return ((PTBurdenMeasureMasterRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void AddPTBurdenMeasureMasterRow(PTBurdenMeasureMasterRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public PTBurdenMeasureMasterRow AddPTBurdenMeasureMasterRow(long PTBurdenMeasureMaster_Key, long MasterTestRecord_Key, float VoltageA, float CurrentA, float BurdenA, float VoltageB, float CurrentB, float BurdenB, float VoltageC, float CurrentC, float BurdenC, System.DateTime DateTime, double WireResistanceA, double WireResistanceB, double WireResistanceC, int WireLengthUnits, int WireDiameterUnits, double WireLengthA, double WireDiameterA, double WireLengthB, double WireDiameterB, double WireLengthC, double WireDiameterC) {
                PTBurdenMeasureMasterRow rowPTBurdenMeasureMasterRow = ((PTBurdenMeasureMasterRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        PTBurdenMeasureMaster_Key,
                        MasterTestRecord_Key,
                        VoltageA,
                        CurrentA,
                        BurdenA,
                        VoltageB,
                        CurrentB,
                        BurdenB,
                        VoltageC,
                        CurrentC,
                        BurdenC,
                        DateTime,
                        WireResistanceA,
                        WireResistanceB,
                        WireResistanceC,
                        WireLengthUnits,
                        WireDiameterUnits,
                        WireLengthA,
                        WireDiameterA,
                        WireLengthB,
                        WireDiameterB,
                        WireLengthC,
                        WireDiameterC};
                rowPTBurdenMeasureMasterRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowPTBurdenMeasureMasterRow);
                return rowPTBurdenMeasureMasterRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public PTBurdenMeasureMasterRow FindByPTBurdenMeasureMaster_Key(long PTBurdenMeasureMaster_Key) {
                return ((PTBurdenMeasureMasterRow)(this.Rows.Find(new object[] {
                            PTBurdenMeasureMaster_Key})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public override global::System.Data.DataTable Clone() {
                PTBurdenMeasureMasterDataTable cln = ((PTBurdenMeasureMasterDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new PTBurdenMeasureMasterDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal void InitVars() {
                this.columnPTBurdenMeasureMaster_Key = base.Columns["PTBurdenMeasureMaster_Key"];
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
                this.columnWireResistanceA = base.Columns["WireResistanceA"];
                this.columnWireResistanceB = base.Columns["WireResistanceB"];
                this.columnWireResistanceC = base.Columns["WireResistanceC"];
                this.columnWireLengthUnits = base.Columns["WireLengthUnits"];
                this.columnWireDiameterUnits = base.Columns["WireDiameterUnits"];
                this.columnWireLengthA = base.Columns["WireLengthA"];
                this.columnWireDiameterA = base.Columns["WireDiameterA"];
                this.columnWireLengthB = base.Columns["WireLengthB"];
                this.columnWireDiameterB = base.Columns["WireDiameterB"];
                this.columnWireLengthC = base.Columns["WireLengthC"];
                this.columnWireDiameterC = base.Columns["WireDiameterC"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            private void InitClass() {
                this.columnPTBurdenMeasureMaster_Key = new global::System.Data.DataColumn("PTBurdenMeasureMaster_Key", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPTBurdenMeasureMaster_Key);
                this.columnMasterTestRecord_Key = new global::System.Data.DataColumn("MasterTestRecord_Key", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMasterTestRecord_Key);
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
                this.columnDateTime = new global::System.Data.DataColumn("DateTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDateTime);
                this.columnWireResistanceA = new global::System.Data.DataColumn("WireResistanceA", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWireResistanceA);
                this.columnWireResistanceB = new global::System.Data.DataColumn("WireResistanceB", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWireResistanceB);
                this.columnWireResistanceC = new global::System.Data.DataColumn("WireResistanceC", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWireResistanceC);
                this.columnWireLengthUnits = new global::System.Data.DataColumn("WireLengthUnits", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWireLengthUnits);
                this.columnWireDiameterUnits = new global::System.Data.DataColumn("WireDiameterUnits", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWireDiameterUnits);
                this.columnWireLengthA = new global::System.Data.DataColumn("WireLengthA", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWireLengthA);
                this.columnWireDiameterA = new global::System.Data.DataColumn("WireDiameterA", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWireDiameterA);
                this.columnWireLengthB = new global::System.Data.DataColumn("WireLengthB", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWireLengthB);
                this.columnWireDiameterB = new global::System.Data.DataColumn("WireDiameterB", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWireDiameterB);
                this.columnWireLengthC = new global::System.Data.DataColumn("WireLengthC", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWireLengthC);
                this.columnWireDiameterC = new global::System.Data.DataColumn("WireDiameterC", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWireDiameterC);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnPTBurdenMeasureMaster_Key}, true));
                this.columnPTBurdenMeasureMaster_Key.AllowDBNull = false;
                this.columnPTBurdenMeasureMaster_Key.Unique = true;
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
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public PTBurdenMeasureMasterRow NewPTBurdenMeasureMasterRow() {
                return ((PTBurdenMeasureMasterRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new PTBurdenMeasureMasterRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Type GetRowType() {
                return typeof(PTBurdenMeasureMasterRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.PTBurdenMeasureMasterRowChanged != null)) {
                    this.PTBurdenMeasureMasterRowChanged(this, new PTBurdenMeasureMasterRowChangeEvent(((PTBurdenMeasureMasterRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.PTBurdenMeasureMasterRowChanging != null)) {
                    this.PTBurdenMeasureMasterRowChanging(this, new PTBurdenMeasureMasterRowChangeEvent(((PTBurdenMeasureMasterRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.PTBurdenMeasureMasterRowDeleted != null)) {
                    this.PTBurdenMeasureMasterRowDeleted(this, new PTBurdenMeasureMasterRowChangeEvent(((PTBurdenMeasureMasterRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.PTBurdenMeasureMasterRowDeleting != null)) {
                    this.PTBurdenMeasureMasterRowDeleting(this, new PTBurdenMeasureMasterRowChangeEvent(((PTBurdenMeasureMasterRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void RemovePTBurdenMeasureMasterRow(PTBurdenMeasureMasterRow row) {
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
                attribute2.FixedValue = "PTBurdenMeasureMasterDataTable";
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
    }
}
