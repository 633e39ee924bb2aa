namespace Product {
    using System;
    
    
    public partial class PowerMasterDataSet : System.Data.DataSet {
        
        public partial class MeterTestIntervalDetailDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal MeterTestIntervalDetailDataTable(global::System.Data.DataTable table) {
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

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MeterTestMaster_KeyColumn {
                get {
                    return this.columnMeterTestMaster_Key;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IndexColumn {
                get {
                    return this.columnIndex;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DateTimeColumn {
                get {
                    return this.columnDateTime;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TimeSecondsColumn {
                get {
                    return this.columnTimeSeconds;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MeasuredPulsesColumn {
                get {
                    return this.columnMeasuredPulses;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VoltageColumn {
                get {
                    return this.columnVoltage;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CurrentColumn {
                get {
                    return this.columnCurrent;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WColumn {
                get {
                    return this.columnW;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VAColumn {
                get {
                    return this.columnVA;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VARColumn {
                get {
                    return this.columnVAR;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PFColumn {
                get {
                    return this.columnPF;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PercentRegistrationColumn {
                get {
                    return this.columnPercentRegistration;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LabelColumn {
                get {
                    return this.columnLabel;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PassedColumn {
                get {
                    return this.columnPassed;
                }
            }

            public event MeterTestIntervalDetailRowChangeEventHandler MeterTestIntervalDetailRowChanging {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.ep += value;
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.ep -= value;
                }
            }

            public event MeterTestIntervalDetailRowChangeEventHandler MeterTestIntervalDetailRowChanged {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.eq += value;
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.eq -= value;
                }
            }

            public event MeterTestIntervalDetailRowChangeEventHandler MeterTestIntervalDetailRowDeleting {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.er += value;
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.er -= value;
                }
            }

            public event MeterTestIntervalDetailRowChangeEventHandler MeterTestIntervalDetailRowDeleted {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.es += value;
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.es -= value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MeterTestIntervalDetailRow this[int index] {
                get {
                    return ((MeterTestIntervalDetailRow)(this.Rows[index]));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddMeterTestIntervalDetailRow(MeterTestIntervalDetailRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MeterTestIntervalDetailRow AddMeterTestIntervalDetailRow(long MeterTestMaster_Key, short Index, System.DateTime DateTime, float TimeSeconds, float MeasuredPulses, float Voltage, float Current, float W, float VA, float VAR, float PF, float PercentRegistration, string Label, short Passed) {
                MeterTestIntervalDetailRow rowMeterTestIntervalDetailRow = ((MeterTestIntervalDetailRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        MeterTestMaster_Key,
                        Index,
                        DateTime,
                        TimeSeconds,
                        MeasuredPulses,
                        Voltage,
                        Current,
                        W,
                        VA,
                        VAR,
                        PF,
                        PercentRegistration,
                        Label,
                        Passed};
                rowMeterTestIntervalDetailRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowMeterTestIntervalDetailRow);
                return rowMeterTestIntervalDetailRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MeterTestIntervalDetailRow FindByMeterTestMaster_KeyIndex(long MeterTestMaster_Key, short Index) {
                return ((MeterTestIntervalDetailRow)(this.Rows.Find(new object[] {
                            MeterTestMaster_Key,
                            Index})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                MeterTestIntervalDetailDataTable cln = ((MeterTestIntervalDetailDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new MeterTestIntervalDetailDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnMeterTestMaster_Key = base.Columns["MeterTestMaster_Key"];
                this.columnIndex = base.Columns["Index"];
                this.columnDateTime = base.Columns["DateTime"];
                this.columnTimeSeconds = base.Columns["TimeSeconds"];
                this.columnMeasuredPulses = base.Columns["MeasuredPulses"];
                this.columnVoltage = base.Columns["Voltage"];
                this.columnCurrent = base.Columns["Current"];
                this.columnW = base.Columns["W"];
                this.columnVA = base.Columns["VA"];
                this.columnVAR = base.Columns["VAR"];
                this.columnPF = base.Columns["PF"];
                this.columnPercentRegistration = base.Columns["PercentRegistration"];
                this.columnLabel = base.Columns["Label"];
                this.columnPassed = base.Columns["Passed"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnMeterTestMaster_Key = new global::System.Data.DataColumn("MeterTestMaster_Key", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMeterTestMaster_Key);
                this.columnIndex = new global::System.Data.DataColumn("Index", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIndex);
                this.columnDateTime = new global::System.Data.DataColumn("DateTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDateTime);
                this.columnTimeSeconds = new global::System.Data.DataColumn("TimeSeconds", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTimeSeconds);
                this.columnMeasuredPulses = new global::System.Data.DataColumn("MeasuredPulses", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMeasuredPulses);
                this.columnVoltage = new global::System.Data.DataColumn("Voltage", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVoltage);
                this.columnCurrent = new global::System.Data.DataColumn("Current", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCurrent);
                this.columnW = new global::System.Data.DataColumn("W", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnW);
                this.columnVA = new global::System.Data.DataColumn("VA", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVA);
                this.columnVAR = new global::System.Data.DataColumn("VAR", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVAR);
                this.columnPF = new global::System.Data.DataColumn("PF", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPF);
                this.columnPercentRegistration = new global::System.Data.DataColumn("PercentRegistration", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPercentRegistration);
                this.columnLabel = new global::System.Data.DataColumn("Label", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLabel);
                this.columnPassed = new global::System.Data.DataColumn("Passed", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPassed);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnMeterTestMaster_Key,
                                this.columnIndex}, true));
                this.columnMeterTestMaster_Key.AllowDBNull = false;
                this.columnIndex.AllowDBNull = false;
                this.columnDateTime.AllowDBNull = false;
                this.columnTimeSeconds.AllowDBNull = false;
                this.columnMeasuredPulses.AllowDBNull = false;
                this.columnVoltage.AllowDBNull = false;
                this.columnCurrent.AllowDBNull = false;
                this.columnW.AllowDBNull = false;
                this.columnVA.AllowDBNull = false;
                this.columnVAR.AllowDBNull = false;
                this.columnPF.AllowDBNull = false;
                this.columnPercentRegistration.AllowDBNull = false;
                this.columnLabel.AllowDBNull = false;
                this.columnLabel.MaxLength = 100;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MeterTestIntervalDetailRow NewMeterTestIntervalDetailRow() {
                return ((MeterTestIntervalDetailRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new MeterTestIntervalDetailRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(MeterTestIntervalDetailRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.eq != null)) {
                    this.eq(this, new MeterTestIntervalDetailRowChangeEvent(((MeterTestIntervalDetailRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.ep != null)) {
                    this.ep(this, new MeterTestIntervalDetailRowChangeEvent(((MeterTestIntervalDetailRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.es != null)) {
                    this.es(this, new MeterTestIntervalDetailRowChangeEvent(((MeterTestIntervalDetailRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.er != null)) {
                    this.er(this, new MeterTestIntervalDetailRowChangeEvent(((MeterTestIntervalDetailRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveMeterTestIntervalDetailRow(MeterTestIntervalDetailRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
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
                attribute2.FixedValue = "MeterTestIntervalDetailDataTable";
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
        public partial class MeterTestMasterDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnMasterTestRecord_Key;

            private global::System.Data.DataColumn columnMeterTestGroup_Key;

            private global::System.Data.DataColumn columnTestIndex;

            private global::System.Data.DataColumn columnMeterTestMaster_Key;

            private global::System.Data.DataColumn columnTimeTestBegan;

            private global::System.Data.DataColumn columnTimeTestSaved;

            private global::System.Data.DataColumn columnPhantomLoadSetup_Key;

            private global::System.Data.DataColumn columnEnergyTestMode;

            private global::System.Data.DataColumn columnTestSeconds;

            private global::System.Data.DataColumn columnPulseCount;

            private global::System.Data.DataColumn columnKt;

            private global::System.Data.DataColumn columnExternalPulseCount;

            private global::System.Data.DataColumn columnDemandIntervalInMinutes;

            private global::System.Data.DataColumn columnUseInternalPulser;

            private MeterTestMasterRowChangeEventHandler meterTestMasterRowChanging;

            private MeterTestMasterRowChangeEventHandler meterTestMasterRowChanged;

            private MeterTestMasterRowChangeEventHandler meterTestMasterRowDeleting;

            private MeterTestMasterRowChangeEventHandler meterTestMasterRowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MeterTestMasterDataTable() {
                this.TableName = "MeterTestMaster";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal MeterTestMasterDataTable(global::System.Data.DataTable table) {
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

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MasterTestRecord_KeyColumn {
                get {
                    return this.columnMasterTestRecord_Key;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MeterTestGroup_KeyColumn {
                get {
                    return this.columnMeterTestGroup_Key;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TestIndexColumn {
                get {
                    return this.columnTestIndex;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MeterTestMaster_KeyColumn {
                get {
                    return this.columnMeterTestMaster_Key;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TimeTestBeganColumn {
                get {
                    return this.columnTimeTestBegan;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TimeTestSavedColumn {
                get {
                    return this.columnTimeTestSaved;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PhantomLoadSetup_KeyColumn {
                get {
                    return this.columnPhantomLoadSetup_Key;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EnergyTestModeColumn {
                get {
                    return this.columnEnergyTestMode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TestSecondsColumn {
                get {
                    return this.columnTestSeconds;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PulseCountColumn {
                get {
                    return this.columnPulseCount;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn KtColumn {
                get {
                    return this.columnKt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ExternalPulseCountColumn {
                get {
                    return this.columnExternalPulseCount;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DemandIntervalInMinutesColumn {
                get {
                    return this.columnDemandIntervalInMinutes;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UseInternalPulserColumn {
                get {
                    return this.columnUseInternalPulser;
                }
            }

            public event MeterTestMasterRowChangeEventHandler MeterTestMasterRowChanging {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.meterTestMasterRowChanging += value;
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.meterTestMasterRowChanging -= value;
                }
            }

            public event MeterTestMasterRowChangeEventHandler MeterTestMasterRowChanged {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.meterTestMasterRowChanged += value;
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.meterTestMasterRowChanged -= value;
                }
            }

            public event MeterTestMasterRowChangeEventHandler MeterTestMasterRowDeleting {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.meterTestMasterRowDeleting += value;
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.meterTestMasterRowDeleting -= value;
                }
            }

            public event MeterTestMasterRowChangeEventHandler MeterTestMasterRowDeleted {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.meterTestMasterRowDeleted += value;
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.meterTestMasterRowDeleted -= value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MeterTestMasterRow this[int index] {
                get {
                    return ((MeterTestMasterRow)(this.Rows[index]));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddMeterTestMasterRow(MeterTestMasterRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MeterTestMasterRow AddMeterTestMasterRow(long MasterTestRecord_Key, long MeterTestGroup_Key, short TestIndex, long MeterTestMaster_Key, System.DateTime TimeTestBegan, System.DateTime TimeTestSaved, long PhantomLoadSetup_Key, short EnergyTestMode, float TestSeconds, int PulseCount, float Kt, int ExternalPulseCount, int DemandIntervalInMinutes, int UseInternalPulser) {
                MeterTestMasterRow rowMeterTestMasterRow = ((MeterTestMasterRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        MasterTestRecord_Key,
                        MeterTestGroup_Key,
                        TestIndex,
                        MeterTestMaster_Key,
                        TimeTestBegan,
                        TimeTestSaved,
                        PhantomLoadSetup_Key,
                        EnergyTestMode,
                        TestSeconds,
                        PulseCount,
                        Kt,
                        ExternalPulseCount,
                        DemandIntervalInMinutes,
                        UseInternalPulser};
                rowMeterTestMasterRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowMeterTestMasterRow);
                return rowMeterTestMasterRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MeterTestMasterRow FindByMeterTestMaster_Key(long MeterTestMaster_Key) {
                return ((MeterTestMasterRow)(this.Rows.Find(new object[] {
                            MeterTestMaster_Key})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                MeterTestMasterDataTable cln = ((MeterTestMasterDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new MeterTestMasterDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnMasterTestRecord_Key = base.Columns["MasterTestRecord_Key"];
                this.columnMeterTestGroup_Key = base.Columns["MeterTestGroup_Key"];
                this.columnTestIndex = base.Columns["TestIndex"];
                this.columnMeterTestMaster_Key = base.Columns["MeterTestMaster_Key"];
                this.columnTimeTestBegan = base.Columns["TimeTestBegan"];
                this.columnTimeTestSaved = base.Columns["TimeTestSaved"];
                this.columnPhantomLoadSetup_Key = base.Columns["PhantomLoadSetup_Key"];
                this.columnEnergyTestMode = base.Columns["EnergyTestMode"];
                this.columnTestSeconds = base.Columns["TestSeconds"];
                this.columnPulseCount = base.Columns["PulseCount"];
                this.columnKt = base.Columns["Kt"];
                this.columnExternalPulseCount = base.Columns["ExternalPulseCount"];
                this.columnDemandIntervalInMinutes = base.Columns["DemandIntervalInMinutes"];
                this.columnUseInternalPulser = base.Columns["UseInternalPulser"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnMasterTestRecord_Key = new global::System.Data.DataColumn("MasterTestRecord_Key", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMasterTestRecord_Key);
                this.columnMeterTestGroup_Key = new global::System.Data.DataColumn("MeterTestGroup_Key", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMeterTestGroup_Key);
                this.columnTestIndex = new global::System.Data.DataColumn("TestIndex", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTestIndex);
                this.columnMeterTestMaster_Key = new global::System.Data.DataColumn("MeterTestMaster_Key", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMeterTestMaster_Key);
                this.columnTimeTestBegan = new global::System.Data.DataColumn("TimeTestBegan", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTimeTestBegan);
                this.columnTimeTestSaved = new global::System.Data.DataColumn("TimeTestSaved", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTimeTestSaved);
                this.columnPhantomLoadSetup_Key = new global::System.Data.DataColumn("PhantomLoadSetup_Key", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPhantomLoadSetup_Key);
                this.columnEnergyTestMode = new global::System.Data.DataColumn("EnergyTestMode", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEnergyTestMode);
                this.columnTestSeconds = new global::System.Data.DataColumn("TestSeconds", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTestSeconds);
                this.columnPulseCount = new global::System.Data.DataColumn("PulseCount", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPulseCount);
                this.columnKt = new global::System.Data.DataColumn("Kt", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKt);
                this.columnExternalPulseCount = new global::System.Data.DataColumn("ExternalPulseCount", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnExternalPulseCount);
                this.columnDemandIntervalInMinutes = new global::System.Data.DataColumn("DemandIntervalInMinutes", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDemandIntervalInMinutes);
                this.columnUseInternalPulser = new global::System.Data.DataColumn("UseInternalPulser", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUseInternalPulser);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnMeterTestMaster_Key}, true));
                this.columnMasterTestRecord_Key.AllowDBNull = false;
                this.columnMeterTestGroup_Key.AllowDBNull = false;
                this.columnTestIndex.AllowDBNull = false;
                this.columnMeterTestMaster_Key.AllowDBNull = false;
                this.columnMeterTestMaster_Key.Unique = true;
                this.columnTimeTestBegan.AllowDBNull = false;
                this.columnTimeTestSaved.AllowDBNull = false;
                this.columnPhantomLoadSetup_Key.AllowDBNull = false;
                this.columnEnergyTestMode.AllowDBNull = false;
                this.columnTestSeconds.AllowDBNull = false;
                this.columnPulseCount.AllowDBNull = false;
                this.columnKt.AllowDBNull = false;
                this.columnExternalPulseCount.AllowDBNull = false;
                this.columnDemandIntervalInMinutes.AllowDBNull = false;
                this.columnUseInternalPulser.AllowDBNull = false;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MeterTestMasterRow NewMeterTestMasterRow() {
                return ((MeterTestMasterRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new MeterTestMasterRow(builder);
            }
        }
    }
}
