namespace Product {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class PowerMasterDataSet : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class BasicTestDataDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public BasicTestDataRow AddBasicTestDataRow(long BasicTestData_Key, long MasterTestRecord_Key, long MeterTestMaster_Key, System.DateTime RecordDateTime, float Frequency, string VDesignator_A, string VDesignator_B, string VDesignator_C, string IDesignator_A, string IDesignator_B, string IDesignator_C, float VRMS_A, float VRMS_B, float VRMS_C, float VRMS_N, float IRMS_A, float IRMS_B, float IRMS_C, float IRMS_N, float VPhase_A, float VPhase_B, float VPhase_C, float IPhase_A, float IPhase_B, float IPhase_C, float PF_A, float PF_B, float PF_C, float Watts_A, float Watts_B, float Watts_C, float VA_A, float VA_B, float VA_C, float VAR_A, float VAR_B, float VAR_C, float Q_A, float Q_B, float Q_C, float VTHD_A, float VTHD_B, float VTHD_C, float ITHD_A, float ITHD_B, float ITHD_C, float VSys, float ISys, float WattsSys, float VASys, float VARSys, float QSys, string VMode, string IMode, string WMode, string VAMode, string VARMode, string VARSysMode, string PFMode, string DataMode, bool ConnectionView, int EXTPULSE1Phase, int EXTPULSE1Mode, double EXTPULSE1Value, int EXTPULSE2Phase, int EXTPULSE2Mode, double EXTPULSE2Value, int EXTPULSE3Phase, int EXTPULSE3Mode, double EXTPULSE3Value, double VRMS_AB, double VRMS_BC, double VRMS_CA, double VPhase_AB, double VPhase_BC, double VPhase_CA, double IPhase_AB, double IPhase_BC, double IPhase_CA) {
                BasicTestDataRow rowBasicTestDataRow = ((BasicTestDataRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        BasicTestData_Key,
                        MasterTestRecord_Key,
                        MeterTestMaster_Key,
                        RecordDateTime,
                        Frequency,
                        VDesignator_A,
                        VDesignator_B,
                        VDesignator_C,
                        IDesignator_A,
                        IDesignator_B,
                        IDesignator_C,
                        VRMS_A,
                        VRMS_B,
                        VRMS_C,
                        VRMS_N,
                        IRMS_A,
                        IRMS_B,
                        IRMS_C,
                        IRMS_N,
                        VPhase_A,
                        VPhase_B,
                        VPhase_C,
                        IPhase_A,
                        IPhase_B,
                        IPhase_C,
                        PF_A,
                        PF_B,
                        PF_C,
                        Watts_A,
                        Watts_B,
                        Watts_C,
                        VA_A,
                        VA_B,
                        VA_C,
                        VAR_A,
                        VAR_B,
                        VAR_C,
                        Q_A,
                        Q_B,
                        Q_C,
                        VTHD_A,
                        VTHD_B,
                        VTHD_C,
                        ITHD_A,
                        ITHD_B,
                        ITHD_C,
                        VSys,
                        ISys,
                        WattsSys,
                        VASys,
                        VARSys,
                        QSys,
                        VMode,
                        IMode,
                        WMode,
                        VAMode,
                        VARMode,
                        VARSysMode,
                        PFMode,
                        DataMode,
                        ConnectionView,
                        EXTPULSE1Phase,
                        EXTPULSE1Mode,
                        EXTPULSE1Value,
                        EXTPULSE2Phase,
                        EXTPULSE2Mode,
                        EXTPULSE2Value,
                        EXTPULSE3Phase,
                        EXTPULSE3Mode,
                        EXTPULSE3Value,
                        VRMS_AB,
                        VRMS_BC,
                        VRMS_CA,
                        VPhase_AB,
                        VPhase_BC,
                        VPhase_CA,
                        IPhase_AB,
                        IPhase_BC,
                        IPhase_CA};
                rowBasicTestDataRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowBasicTestDataRow);
                return rowBasicTestDataRow;
            }
            
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public BasicTestDataRow FindByBasicTestData_Key(long BasicTestData_Key) {
                return ((BasicTestDataRow)(this.Rows.Find(new object[] {
                            BasicTestData_Key})));
            }
            
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
			
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                BasicTestDataDataTable cln = ((BasicTestDataDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new BasicTestDataDataTable();
            }
            
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnBasicTestData_Key = base.Columns["BasicTestData_Key"];
                this.columnMasterTestRecord_Key = base.Columns["MasterTestRecord_Key"];
                this.columnMeterTestMaster_Key = base.Columns["MeterTestMaster_Key"];
                this.columnRecordDateTime = base.Columns["RecordDateTime"];
                this.columnFrequency = base.Columns["Frequency"];
                this.columnVDesignator_A = base.Columns["VDesignator_A"];
                this.columnVDesignator_B = base.Columns["VDesignator_B"];
                this.columnVDesignator_C = base.Columns["VDesignator_C"];
                this.columnIDesignator_A = base.Columns["IDesignator_A"];
                this.columnIDesignator_B = base.Columns["IDesignator_B"];
                this.columnIDesignator_C = base.Columns["IDesignator_C"];
                this.columnVRMS_A = base.Columns["VRMS_A"];
                this.columnVRMS_B = base.Columns["VRMS_B"];
                this.columnVRMS_C = base.Columns["VRMS_C"];
                this.columnVRMS_N = base.Columns["VRMS_N"];
                this.columnIRMS_A = base.Columns["IRMS_A"];
                this.columnIRMS_B = base.Columns["IRMS_B"];
                this.columnIRMS_C = base.Columns["IRMS_C"];
                this.columnIRMS_N = base.Columns["IRMS_N"];
                this.columnVPhase_A = base.Columns["VPhase_A"];
                this.columnVPhase_B = base.Columns["VPhase_B"];
                this.columnVPhase_C = base.Columns["VPhase_C"];
                this.columnIPhase_A = base.Columns["IPhase_A"];
                this.columnIPhase_B = base.Columns["IPhase_B"];
                this.columnIPhase_C = base.Columns["IPhase_C"];
                this.columnPF_A = base.Columns["PF_A"];
                this.columnPF_B = base.Columns["PF_B"];
                this.columnPF_C = base.Columns["PF_C"];
                this.columnWatts_A = base.Columns["Watts_A"];
                this.columnWatts_B = base.Columns["Watts_B"];
                this.columnWatts_C = base.Columns["Watts_C"];
                this.columnVA_A = base.Columns["VA_A"];
                this.columnVA_B = base.Columns["VA_B"];
                this.columnVA_C = base.Columns["VA_C"];
                this.columnVAR_A = base.Columns["VAR_A"];
                this.columnVAR_B = base.Columns["VAR_B"];
                this.columnVAR_C = base.Columns["VAR_C"];
                this.columnQ_A = base.Columns["Q_A"];
                this.columnQ_B = base.Columns["Q_B"];
                this.columnQ_C = base.Columns["Q_C"];
                this.columnVTHD_A = base.Columns["VTHD_A"];
                this.columnVTHD_B = base.Columns["VTHD_B"];
                this.columnVTHD_C = base.Columns["VTHD_C"];
                this.columnITHD_A = base.Columns["ITHD_A"];
                this.columnITHD_B = base.Columns["ITHD_B"];
                this.columnITHD_C = base.Columns["ITHD_C"];
                this.columnVSys = base.Columns["VSys"];
                this.columnISys = base.Columns["ISys"];
                this.columnWattsSys = base.Columns["WattsSys"];
                this.columnVASys = base.Columns["VASys"];
                this.columnVARSys = base.Columns["VARSys"];
                this.columnQSys = base.Columns["QSys"];
                this.columnVMode = base.Columns["VMode"];
                this.columnIMode = base.Columns["IMode"];
                this.columnWMode = base.Columns["WMode"];
                this.columnVAMode = base.Columns["VAMode"];
                this.columnVARMode = base.Columns["VARMode"];
                this.columnVARSysMode = base.Columns["VARSysMode"];
                this.columnPFMode = base.Columns["PFMode"];
                this.columnDataMode = base.Columns["DataMode"];
                this.columnConnectionView = base.Columns["ConnectionView"];
                this.columnEXTPULSE1Phase = base.Columns["EXTPULSE1Phase"];
                this.columnEXTPULSE1Mode = base.Columns["EXTPULSE1Mode"];
                this.columnEXTPULSE1Value = base.Columns["EXTPULSE1Value"];
                this.columnEXTPULSE2Phase = base.Columns["EXTPULSE2Phase"];
                this.columnEXTPULSE2Mode = base.Columns["EXTPULSE2Mode"];
                this.columnEXTPULSE2Value = base.Columns["EXTPULSE2Value"];
                this.columnEXTPULSE3Phase = base.Columns["EXTPULSE3Phase"];
                this.columnEXTPULSE3Mode = base.Columns["EXTPULSE3Mode"];
                this.columnEXTPULSE3Value = base.Columns["EXTPULSE3Value"];
                this.columnVRMS_AB = base.Columns["VRMS_AB"];
                this.columnVRMS_BC = base.Columns["VRMS_BC"];
                this.columnVRMS_CA = base.Columns["VRMS_CA"];
                this.columnVPhase_AB = base.Columns["VPhase_AB"];
                this.columnVPhase_BC = base.Columns["VPhase_BC"];
                this.columnVPhase_CA = base.Columns["VPhase_CA"];
                this.columnIPhase_AB = base.Columns["IPhase_AB"];
                this.columnIPhase_BC = base.Columns["IPhase_BC"];
                this.columnIPhase_CA = base.Columns["IPhase_CA"];
            }
            
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnBasicTestData_Key = new global::System.Data.DataColumn("BasicTestData_Key", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBasicTestData_Key);
                this.columnMasterTestRecord_Key = new global::System.Data.DataColumn("MasterTestRecord_Key", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMasterTestRecord_Key);
                this.columnMeterTestMaster_Key = new global::System.Data.DataColumn("MeterTestMaster_Key", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMeterTestMaster_Key);
                this.columnRecordDateTime = new global::System.Data.DataColumn("RecordDateTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRecordDateTime);
                this.columnFrequency = new global::System.Data.DataColumn("Frequency", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFrequency);
                this.columnVDesignator_A = new global::System.Data.DataColumn("VDesignator_A", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVDesignator_A);
                this.columnVDesignator_B = new global::System.Data.DataColumn("VDesignator_B", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVDesignator_B);
                this.columnVDesignator_C = new global::System.Data.DataColumn("VDesignator_C", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVDesignator_C);
                this.columnIDesignator_A = new global::System.Data.DataColumn("IDesignator_A", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDesignator_A);
                this.columnIDesignator_B = new global::System.Data.DataColumn("IDesignator_B", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDesignator_B);
                this.columnIDesignator_C = new global::System.Data.DataColumn("IDesignator_C", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDesignator_C);
                this.columnVRMS_A = new global::System.Data.DataColumn("VRMS_A", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVRMS_A);
                this.columnVRMS_B = new global::System.Data.DataColumn("VRMS_B", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVRMS_B);
                this.columnVRMS_C = new global::System.Data.DataColumn("VRMS_C", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVRMS_C);
                this.columnVRMS_N = new global::System.Data.DataColumn("VRMS_N", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVRMS_N);
                this.columnIRMS_A = new global::System.Data.DataColumn("IRMS_A", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIRMS_A);
                this.columnIRMS_B = new global::System.Data.DataColumn("IRMS_B", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIRMS_B);
                this.columnIRMS_C = new global::System.Data.DataColumn("IRMS_C", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIRMS_C);
                this.columnIRMS_N = new global::System.Data.DataColumn("IRMS_N", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIRMS_N);
                this.columnVPhase_A = new global::System.Data.DataColumn("VPhase_A", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVPhase_A);
                this.columnVPhase_B = new global::System.Data.DataColumn("VPhase_B", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVPhase_B);
                this.columnVPhase_C = new global::System.Data.DataColumn("VPhase_C", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVPhase_C);
                this.columnIPhase_A = new global::System.Data.DataColumn("IPhase_A", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIPhase_A);
                this.columnIPhase_B = new global::System.Data.DataColumn("IPhase_B", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIPhase_B);
                this.columnIPhase_C = new global::System.Data.DataColumn("IPhase_C", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIPhase_C);
                this.columnPF_A = new global::System.Data.DataColumn("PF_A", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPF_A);
                this.columnPF_B = new global::System.Data.DataColumn("PF_B", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPF_B);
                this.columnPF_C = new global::System.Data.DataColumn("PF_C", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPF_C);
                this.columnWatts_A = new global::System.Data.DataColumn("Watts_A", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWatts_A);
                this.columnWatts_B = new global::System.Data.DataColumn("Watts_B", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWatts_B);
                this.columnWatts_C = new global::System.Data.DataColumn("Watts_C", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWatts_C);
                this.columnVA_A = new global::System.Data.DataColumn("VA_A", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVA_A);
                this.columnVA_B = new global::System.Data.DataColumn("VA_B", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVA_B);
                this.columnVA_C = new global::System.Data.DataColumn("VA_C", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVA_C);
                this.columnVAR_A = new global::System.Data.DataColumn("VAR_A", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVAR_A);
                this.columnVAR_B = new global::System.Data.DataColumn("VAR_B", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVAR_B);
                this.columnVAR_C = new global::System.Data.DataColumn("VAR_C", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVAR_C);
                this.columnQ_A = new global::System.Data.DataColumn("Q_A", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQ_A);
                this.columnQ_B = new global::System.Data.DataColumn("Q_B", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQ_B);
                this.columnQ_C = new global::System.Data.DataColumn("Q_C", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQ_C);
                this.columnVTHD_A = new global::System.Data.DataColumn("VTHD_A", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVTHD_A);
                this.columnVTHD_B = new global::System.Data.DataColumn("VTHD_B", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVTHD_B);
                this.columnVTHD_C = new global::System.Data.DataColumn("VTHD_C", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVTHD_C);
                this.columnITHD_A = new global::System.Data.DataColumn("ITHD_A", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnITHD_A);
                this.columnITHD_B = new global::System.Data.DataColumn("ITHD_B", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnITHD_B);
                this.columnITHD_C = new global::System.Data.DataColumn("ITHD_C", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnITHD_C);
                this.columnVSys = new global::System.Data.DataColumn("VSys", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVSys);
                this.columnISys = new global::System.Data.DataColumn("ISys", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnISys);
                this.columnWattsSys = new global::System.Data.DataColumn("WattsSys", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWattsSys);
                this.columnVASys = new global::System.Data.DataColumn("VASys", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVASys);
                this.columnVARSys = new global::System.Data.DataColumn("VARSys", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVARSys);
                this.columnQSys = new global::System.Data.DataColumn("QSys", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQSys);
                this.columnVMode = new global::System.Data.DataColumn("VMode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVMode);
                this.columnIMode = new global::System.Data.DataColumn("IMode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIMode);
                this.columnWMode = new global::System.Data.DataColumn("WMode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWMode);
                this.columnVAMode = new global::System.Data.DataColumn("VAMode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVAMode);
                this.columnVARMode = new global::System.Data.DataColumn("VARMode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVARMode);
                this.columnVARSysMode = new global::System.Data.DataColumn("VARSysMode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVARSysMode);
                this.columnPFMode = new global::System.Data.DataColumn("PFMode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPFMode);
                this.columnDataMode = new global::System.Data.DataColumn("DataMode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDataMode);
                this.columnConnectionView = new global::System.Data.DataColumn("ConnectionView", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnConnectionView);
                this.columnEXTPULSE1Phase = new global::System.Data.DataColumn("EXTPULSE1Phase", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEXTPULSE1Phase);
                this.columnEXTPULSE1Mode = new global::System.Data.DataColumn("EXTPULSE1Mode", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEXTPULSE1Mode);
                this.columnEXTPULSE1Value = new global::System.Data.DataColumn("EXTPULSE1Value", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEXTPULSE1Value);
                this.columnEXTPULSE2Phase = new global::System.Data.DataColumn("EXTPULSE2Phase", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEXTPULSE2Phase);
                this.columnEXTPULSE2Mode = new global::System.Data.DataColumn("EXTPULSE2Mode", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEXTPULSE2Mode);
                this.columnEXTPULSE2Value = new global::System.Data.DataColumn("EXTPULSE2Value", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEXTPULSE2Value);
                this.columnEXTPULSE3Phase = new global::System.Data.DataColumn("EXTPULSE3Phase", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEXTPULSE3Phase);
                this.columnEXTPULSE3Mode = new global::System.Data.DataColumn("EXTPULSE3Mode", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEXTPULSE3Mode);
                this.columnEXTPULSE3Value = new global::System.Data.DataColumn("EXTPULSE3Value", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEXTPULSE3Value);
                this.columnVRMS_AB = new global::System.Data.DataColumn("VRMS_AB", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVRMS_AB);
                this.columnVRMS_BC = new global::System.Data.DataColumn("VRMS_BC", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVRMS_BC);
                this.columnVRMS_CA = new global::System.Data.DataColumn("VRMS_CA", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVRMS_CA);
                this.columnVPhase_AB = new global::System.Data.DataColumn("VPhase_AB", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVPhase_AB);
                this.columnVPhase_BC = new global::System.Data.DataColumn("VPhase_BC", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVPhase_BC);
                this.columnVPhase_CA = new global::System.Data.DataColumn("VPhase_CA", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVPhase_CA);
                this.columnIPhase_AB = new global::System.Data.DataColumn("IPhase_AB", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIPhase_AB);
                this.columnIPhase_BC = new global::System.Data.DataColumn("IPhase_BC", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIPhase_BC);
                this.columnIPhase_CA = new global::System.Data.DataColumn("IPhase_CA", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIPhase_CA);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnBasicTestData_Key}, true));
                this.columnBasicTestData_Key.AllowDBNull = false;
                this.columnBasicTestData_Key.Unique = true;
                this.columnMasterTestRecord_Key.AllowDBNull = false;
                this.columnMeterTestMaster_Key.AllowDBNull = false;
                this.columnRecordDateTime.AllowDBNull = false;
                this.columnFrequency.AllowDBNull = false;
                this.columnVDesignator_A.MaxLength = 4;
                this.columnVDesignator_B.MaxLength = 4;
                this.columnVDesignator_C.MaxLength = 4;
                this.columnIDesignator_A.MaxLength = 4;
                this.columnIDesignator_B.MaxLength = 4;
                this.columnIDesignator_C.MaxLength = 4;
                this.columnVSys.AllowDBNull = false;
                this.columnISys.AllowDBNull = false;
                this.columnWattsSys.AllowDBNull = false;
                this.columnVASys.AllowDBNull = false;
                this.columnVARSys.AllowDBNull = false;
                this.columnQSys.AllowDBNull = false;
                this.columnVMode.AllowDBNull = false;
                this.columnVMode.MaxLength = 6;
                this.columnIMode.AllowDBNull = false;
                this.columnIMode.MaxLength = 6;
                this.columnWMode.AllowDBNull = false;
                this.columnWMode.MaxLength = 6;
                this.columnVAMode.AllowDBNull = false;
                this.columnVAMode.MaxLength = 6;
                this.columnVARMode.AllowDBNull = false;
                this.columnVARMode.MaxLength = 6;
                this.columnVARSysMode.AllowDBNull = false;
                this.columnVARSysMode.MaxLength = 6;
                this.columnPFMode.AllowDBNull = false;
                this.columnPFMode.MaxLength = 6;
                this.columnDataMode.AllowDBNull = false;
                this.columnDataMode.MaxLength = 6;
                this.columnConnectionView.AllowDBNull = false;
            }
            
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public BasicTestDataRow NewBasicTestDataRow() {
                return ((BasicTestDataRow)(this.NewRow()));
            }
            
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new BasicTestDataRow(builder);
            }
            
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(BasicTestDataRow);
            }
            
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.basicTestDataRowChanged != null)) {
                    this.basicTestDataRowChanged(this, new BasicTestDataRowChangeEvent(((BasicTestDataRow)(e.Row)), e.Action));
                }
            }
            
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.basicTestDataRowChanging != null)) {
                    this.basicTestDataRowChanging(this, new BasicTestDataRowChangeEvent(((BasicTestDataRow)(e.Row)), e.Action));
                }
            }
            
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.basicTestDataRowDeleted != null)) {
                    this.basicTestDataRowDeleted(this, new BasicTestDataRowChangeEvent(((BasicTestDataRow)(e.Row)), e.Action));
                }
            }
            
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.basicTestDataRowDeleting != null)) {
                    this.basicTestDataRowDeleting(this, new BasicTestDataRowChangeEvent(((BasicTestDataRow)(e.Row)), e.Action));
                }
            }
            
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveBasicTestDataRow(BasicTestDataRow row) {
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
                attribute2.FixedValue = "BasicTestDataDataTable";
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
        public partial class CalibrationVerificationFileDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnCalibrationVerificationFile_Key;

            private global::System.Data.DataColumn columnDateTime;

            private global::System.Data.DataColumn columnTestMode;

            private global::System.Data.DataColumn columnFileName;

            private CalibrationVerificationFileRowChangeEventHandler CalibrationVerificationFileRowChanging;

            private CalibrationVerificationFileRowChangeEventHandler CalibrationVerificationFileRowChanged;

            private CalibrationVerificationFileRowChangeEventHandler CalibrationVerificationFileRowDeleting;

            private CalibrationVerificationFileRowChangeEventHandler CalibrationVerificationFileRowDeleted;

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CalibrationVerificationFileDataTable() {
                this.TableName = "CalibrationVerificationFile";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
        }
    }
}
