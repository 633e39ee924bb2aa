namespace Product {
    using System;
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    public partial class PowerMasterDataSet : global::System.Data.DataSet {

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class MeterTestMasterRow : global::System.Data.DataRow {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short EnergyTestMode {
                get {
                    return ((short)(this[this.tableMeterTestMaster.EnergyTestModeColumn]));
                }
                set {
                    this[this.tableMeterTestMaster.EnergyTestModeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float TestSeconds {
                get {
                    return ((float)(this[this.tableMeterTestMaster.TestSecondsColumn]));
                }
                set {
                    this[this.tableMeterTestMaster.TestSecondsColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int PulseCount {
                get {
                    return ((int)(this[this.tableMeterTestMaster.PulseCountColumn]));
                }
                set {
                    this[this.tableMeterTestMaster.PulseCountColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Kt {
                get {
                    return ((float)(this[this.tableMeterTestMaster.KtColumn]));
                }
                set {
                    this[this.tableMeterTestMaster.KtColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ExternalPulseCount {
                get {
                    return ((int)(this[this.tableMeterTestMaster.ExternalPulseCountColumn]));
                }
                set {
                    this[this.tableMeterTestMaster.ExternalPulseCountColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DemandIntervalInMinutes {
                get {
                    return ((int)(this[this.tableMeterTestMaster.DemandIntervalInMinutesColumn]));
                }
                set {
                    this[this.tableMeterTestMaster.DemandIntervalInMinutesColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int UseInternalPulser {
                get {
                    return ((int)(this[this.tableMeterTestMaster.UseInternalPulserColumn]));
                }
                set {
                    this[this.tableMeterTestMaster.UseInternalPulserColumn] = value;
                }
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class PhantomLoadDemandTestMasterRow : global::System.Data.DataRow {
            
            private PhantomLoadDemandTestMasterDataTable tablePhantomLoadDemandTestMaster;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal PhantomLoadDemandTestMasterRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablePhantomLoadDemandTestMaster = ((PhantomLoadDemandTestMasterDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long PhantomLoadDemandTestMaster_Key {
                get {
                    return ((long)(this[this.tablePhantomLoadDemandTestMaster.PhantomLoadDemandTestMaster_KeyColumn]));
                }
                set {
                    this[this.tablePhantomLoadDemandTestMaster.PhantomLoadDemandTestMaster_KeyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long MasterTestRecord_Key {
                get {
                    return ((long)(this[this.tablePhantomLoadDemandTestMaster.MasterTestRecord_KeyColumn]));
                }
                set {
                    this[this.tablePhantomLoadDemandTestMaster.MasterTestRecord_KeyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Mode {
                get {
                    try {
                        return ((string)(this[this.tablePhantomLoadDemandTestMaster.ModeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Mode\' in table \'PhantomLoadDemandTestMaster\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePhantomLoadDemandTestMaster.ModeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DemandInterval {
                get {
                    try {
                        return ((int)(this[this.tablePhantomLoadDemandTestMaster.DemandIntervalColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DemandInterval\' in table \'PhantomLoadDemandTestMaster\' is DBNul" +
                                "l.", e);
                    }
                }
                set {
                    this[this.tablePhantomLoadDemandTestMaster.DemandIntervalColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double TestAmps {
                get {
                    try {
                        return ((double)(this[this.tablePhantomLoadDemandTestMaster.TestAmpsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TestAmps\' in table \'PhantomLoadDemandTestMaster\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePhantomLoadDemandTestMaster.TestAmpsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double ActualDemand {
                get {
                    try {
                        return ((double)(this[this.tablePhantomLoadDemandTestMaster.ActualDemandColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ActualDemand\' in table \'PhantomLoadDemandTestMaster\' is DBN" +
                                "ull.", e);
                    }
                }
                set {
                    this[this.tablePhantomLoadDemandTestMaster.ActualDemandColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double MeterDemand {
                get {
                    try {
                        return ((double)(this[this.tablePhantomLoadDemandTestMaster.MeterDemandColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MeterDemand\' in table \'PhantomLoadDemandTestMaster\' is DBNu" +
                                "ll.", e);
                    }
                }
                set {
                    this[this.tablePhantomLoadDemandTestMaster.MeterDemandColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateTime {
                get {
                    return ((global::System.DateTime)(this[this.tablePhantomLoadDemandTestMaster.DateTimeColumn]));
                }
                set {
                    this[this.tablePhantomLoadDemandTestMaster.DateTimeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsModeNull() {
                return this.IsNull(this.tablePhantomLoadDemandTestMaster.ModeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetModeNull() {
                this[this.tablePhantomLoadDemandTestMaster.ModeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDemandIntervalNull() {
                return this.IsNull(this.tablePhantomLoadDemandTestMaster.DemandIntervalColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDemandIntervalNull() {
                this[this.tablePhantomLoadDemandTestMaster.DemandIntervalColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTestAmpsNull() {
                return this.IsNull(this.tablePhantomLoadDemandTestMaster.TestAmpsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTestAmpsNull() {
                this[this.tablePhantomLoadDemandTestMaster.TestAmpsColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsActualDemandNull() {
                return this.IsNull(this.tablePhantomLoadDemandTestMaster.ActualDemandColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetActualDemandNull() {
                this[this.tablePhantomLoadDemandTestMaster.ActualDemandColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMeterDemandNull() {
                return this.IsNull(this.tablePhantomLoadDemandTestMaster.MeterDemandColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMeterDemandNull() {
                this[this.tablePhantomLoadDemandTestMaster.MeterDemandColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class PhantomLoadSetupRow : global::System.Data.DataRow {
            
            private PhantomLoadSetupDataTable tablePhantomLoadSetup;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal PhantomLoadSetupRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablePhantomLoadSetup = ((PhantomLoadSetupDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    return ((string)(this[this.tablePhantomLoadSetup.NameColumn]));
                }
                set {
                    this[this.tablePhantomLoadSetup.NameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime CreationDate {
                get {
                    return ((global::System.DateTime)(this[this.tablePhantomLoadSetup.CreationDateColumn]));
                }
                set {
                    this[this.tablePhantomLoadSetup.CreationDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool CustomSetup {
                get {
                    return ((bool)(this[this.tablePhantomLoadSetup.CustomSetupColumn]));
                }
                set {
                    this[this.tablePhantomLoadSetup.CustomSetupColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime LastModified {
                get {
                    return ((global::System.DateTime)(this[this.tablePhantomLoadSetup.LastModifiedColumn]));
                }
                set {
                    this[this.tablePhantomLoadSetup.LastModifiedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long PhantomLoadSetup_Key {
                get {
                    return ((long)(this[this.tablePhantomLoadSetup.PhantomLoadSetup_KeyColumn]));
                }
                set {
                    this[this.tablePhantomLoadSetup.PhantomLoadSetup_KeyColumn] = value;
                }
            }

            public DatabaseKey SetupKey {
                get { 
                    try{
                        return new DatabaseKey(this.PhantomLoadSetup_Key);
                    }
                    catch {
                        return DatabaseKey.Empty;
                    }
                }
                set {
                    this.PhantomLoadSetup_Key = value.Value;
                }
            }

        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class PhantomLoadTestRow : global::System.Data.DataRow {
            
            private PhantomLoadTestDataTable tablePhantomLoadTest;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal PhantomLoadTestRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablePhantomLoadTest = ((PhantomLoadTestDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte TestIndex {
                get {
                    return ((byte)(this[this.tablePhantomLoadTest.TestIndexColumn]));
                }
                set {
                    this[this.tablePhantomLoadTest.TestIndexColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Phase {
                get {
                    return ((string)(this[this.tablePhantomLoadTest.PhaseColumn]));
                }
                set {
                    this[this.tablePhantomLoadTest.PhaseColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Label {
                get {
                    return ((string)(this[this.tablePhantomLoadTest.LabelColumn]));
                }
                set {
                    this[this.tablePhantomLoadTest.LabelColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Voltage {
                get {
                    return ((string)(this[this.tablePhantomLoadTest.VoltageColumn]));
                }
                set {
                    this[this.tablePhantomLoadTest.VoltageColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Current {
                get {
                    return ((float)(this[this.tablePhantomLoadTest.CurrentColumn]));
                }
                set {
                    this[this.tablePhantomLoadTest.CurrentColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float CurrentPF {
                get {
                    return ((float)(this[this.tablePhantomLoadTest.CurrentPFColumn]));
                }
                set {
                    this[this.tablePhantomLoadTest.CurrentPFColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LeadLag {
                get {
                    return ((string)(this[this.tablePhantomLoadTest.LeadLagColumn]));
                }
                set {
                    this[this.tablePhantomLoadTest.LeadLagColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short Pulses {
                get {
                    return ((short)(this[this.tablePhantomLoadTest.PulsesColumn]));
                }
                set {
                    this[this.tablePhantomLoadTest.PulsesColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Time {
                get {
                    return ((float)(this[this.tablePhantomLoadTest.TimeColumn]));
                }
                set {
                    this[this.tablePhantomLoadTest.TimeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Rotation {
                get {
                    return ((string)(this[this.tablePhantomLoadTest.RotationColumn]));
                }
                set {
                    this[this.tablePhantomLoadTest.RotationColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime LastModified {
                get {
                    return ((global::System.DateTime)(this[this.tablePhantomLoadTest.LastModifiedColumn]));
                }
                set {
                    this[this.tablePhantomLoadTest.LastModifiedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short EnergyTestMode {
                get {
                    return ((short)(this[this.tablePhantomLoadTest.EnergyTestModeColumn]));
                }
                set {
                    this[this.tablePhantomLoadTest.EnergyTestModeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long PhantomLoadSetup_Key {
                get {
                    return ((long)(this[this.tablePhantomLoadTest.PhantomLoadSetup_KeyColumn]));
                }
                set {
                    this[this.tablePhantomLoadTest.PhantomLoadSetup_KeyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EnergyDeliveredOrReceived {
                get {
                    return ((string)(this[this.tablePhantomLoadTest.EnergyDeliveredOrReceivedColumn]));
                }
                set {
                    this[this.tablePhantomLoadTest.EnergyDeliveredOrReceivedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ComplexTestFile {
                get {
                    try {
                        return ((string)(this[this.tablePhantomLoadTest.ComplexTestFileColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ComplexTestFile\' in table \'PhantomLoadTest\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePhantomLoadTest.ComplexTestFileColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double MeterTestErrorLimits {
                get {
                    try {
                        return ((double)(this[this.tablePhantomLoadTest.MeterTestErrorLimitsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MeterTestErrorLimits\' in table \'PhantomLoadTest\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePhantomLoadTest.MeterTestErrorLimitsColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsComplexTestFileNull() {
                return this.IsNull(this.tablePhantomLoadTest.ComplexTestFileColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetComplexTestFileNull() {
                this[this.tablePhantomLoadTest.ComplexTestFileColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMeterTestErrorLimitsNull() {
                return this.IsNull(this.tablePhantomLoadTest.MeterTestErrorLimitsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMeterTestErrorLimitsNull() {
                this[this.tablePhantomLoadTest.MeterTestErrorLimitsColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class ProbeRow : global::System.Data.DataRow {
            
            private ProbeDataTable tableProbe;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ProbeRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableProbe = ((ProbeDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long Probe_Key {
                get {
                    return ((long)(this[this.tableProbe.Probe_KeyColumn]));
                }
                set {
                    this[this.tableProbe.Probe_KeyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Manufacturer {
                get {
                    try {
                        return ((string)(this[this.tableProbe.ManufacturerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Manufacturer\' in table \'Probe\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProbe.ManufacturerColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Model {
                get {
                    try {
                        return ((string)(this[this.tableProbe.ModelColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Model\' in table \'Probe\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProbe.ModelColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float AccuracyClass {
                get {
                    try {
                        return ((float)(this[this.tableProbe.AccuracyClassColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AccuracyClass\' in table \'Probe\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProbe.AccuracyClassColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Kt {
                get {
                    try {
                        return ((float)(this[this.tableProbe.KtColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Kt\' in table \'Probe\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProbe.KtColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Enabled {
                get {
                    try {
                        return ((bool)(this[this.tableProbe.EnabledColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Enabled\' in table \'Probe\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProbe.EnabledColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime LastModified {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableProbe.LastModifiedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LastModified\' in table \'Probe\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProbe.LastModifiedColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsManufacturerNull() {
                return this.IsNull(this.tableProbe.ManufacturerColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetManufacturerNull() {
                this[this.tableProbe.ManufacturerColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsModelNull() {
                return this.IsNull(this.tableProbe.ModelColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetModelNull() {
                this[this.tableProbe.ModelColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAccuracyClassNull() {
                return this.IsNull(this.tableProbe.AccuracyClassColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAccuracyClassNull() {
                this[this.tableProbe.AccuracyClassColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsKtNull() {
                return this.IsNull(this.tableProbe.KtColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetKtNull() {
                this[this.tableProbe.KtColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEnabledNull() {
                return this.IsNull(this.tableProbe.EnabledColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEnabledNull() {
                this[this.tableProbe.EnabledColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLastModifiedNull() {
                return this.IsNull(this.tableProbe.LastModifiedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLastModifiedNull() {
                this[this.tableProbe.LastModifiedColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class PTRow : global::System.Data.DataRow {
            
            private PTDataTable tablePT;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal PTRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablePT = ((PTDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long PT_Key {
                get {
                    return ((long)(this[this.tablePT.PT_KeyColumn]));
                }
                set {
                    this[this.tablePT.PT_KeyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Manufacturer {
                get {
                    return ((string)(this[this.tablePT.ManufacturerColumn]));
                }
                set {
                    this[this.tablePT.ManufacturerColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Model {
                get {
                    return ((string)(this[this.tablePT.ModelColumn]));
                }
                set {
                    this[this.tablePT.ModelColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CatalogNumber {
                get {
                    return ((string)(this[this.tablePT.CatalogNumberColumn]));
                }
                set {
                    this[this.tablePT.CatalogNumberColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AccuracyClass {
                get {
                    return ((string)(this[this.tablePT.AccuracyClassColumn]));
                }
                set {
                    this[this.tablePT.AccuracyClassColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BurdenClass {
                get {
                    return ((string)(this[this.tablePT.BurdenClassColumn]));
                }
                set {
                    this[this.tablePT.BurdenClassColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float NameplateRatio {
                get {
                    return ((float)(this[this.tablePT.NameplateRatioColumn]));
                }
                set {
                    this[this.tablePT.NameplateRatioColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float RatedVoltage {
                get {
                    return ((float)(this[this.tablePT.RatedVoltageColumn]));
                }
                set {
                    this[this.tablePT.RatedVoltageColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Enabled {
                get {
                    return ((bool)(this[this.tablePT.EnabledColumn]));
                }
                set {
                    this[this.tablePT.EnabledColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime LastModified {
                get {
                    return ((global::System.DateTime)(this[this.tablePT.LastModifiedColumn]));
                }
                set {
                    this[this.tablePT.LastModifiedColumn] = value;
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class PTBurdenClassRow : global::System.Data.DataRow {
            
            private PTBurdenClassDataTable tablePTBurdenClass;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal PTBurdenClassRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablePTBurdenClass = ((PTBurdenClassDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BurdenClass {
                get {
                    return ((string)(this[this.tablePTBurdenClass.BurdenClassColumn]));
                }
                set {
                    this[this.tablePTBurdenClass.BurdenClassColumn] = value;
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class PTBurdenMeasureMasterRow : global::System.Data.DataRow {
            
            private PTBurdenMeasureMasterDataTable tablePTBurdenMeasureMaster;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal PTBurdenMeasureMasterRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablePTBurdenMeasureMaster = ((PTBurdenMeasureMasterDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long PTBurdenMeasureMaster_Key {
                get {
                    return ((long)(this[this.tablePTBurdenMeasureMaster.PTBurdenMeasureMaster_KeyColumn]));
                }
                set {
                    this[this.tablePTBurdenMeasureMaster.PTBurdenMeasureMaster_KeyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long MasterTestRecord_Key {
                get {
                    return ((long)(this[this.tablePTBurdenMeasureMaster.MasterTestRecord_KeyColumn]));
                }
                set {
                    this[this.tablePTBurdenMeasureMaster.MasterTestRecord_KeyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float VoltageA {
                get {
                    return ((float)(this[this.tablePTBurdenMeasureMaster.VoltageAColumn]));
                }
                set {
                    this[this.tablePTBurdenMeasureMaster.VoltageAColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float CurrentA {
                get {
                    return ((float)(this[this.tablePTBurdenMeasureMaster.CurrentAColumn]));
                }
                set {
                    this[this.tablePTBurdenMeasureMaster.CurrentAColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float BurdenA {
                get {
                    return ((float)(this[this.tablePTBurdenMeasureMaster.BurdenAColumn]));
                }
                set {
                    this[this.tablePTBurdenMeasureMaster.BurdenAColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float VoltageB {
                get {
                    return ((float)(this[this.tablePTBurdenMeasureMaster.VoltageBColumn]));
                }
                set {
                    this[this.tablePTBurdenMeasureMaster.VoltageBColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float CurrentB {
                get {
                    return ((float)(this[this.tablePTBurdenMeasureMaster.CurrentBColumn]));
                }
                set {
                    this[this.tablePTBurdenMeasureMaster.CurrentBColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float BurdenB {
                get {
                    return ((float)(this[this.tablePTBurdenMeasureMaster.BurdenBColumn]));
                }
                set {
                    this[this.tablePTBurdenMeasureMaster.BurdenBColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float VoltageC {
                get {
                    return ((float)(this[this.tablePTBurdenMeasureMaster.VoltageCColumn]));
                }
                set {
                    this[this.tablePTBurdenMeasureMaster.VoltageCColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float CurrentC {
                get {
                    return ((float)(this[this.tablePTBurdenMeasureMaster.CurrentCColumn]));
                }
                set {
                    this[this.tablePTBurdenMeasureMaster.CurrentCColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float BurdenC {
                get {
                    return ((float)(this[this.tablePTBurdenMeasureMaster.BurdenCColumn]));
                }
                set {
                    this[this.tablePTBurdenMeasureMaster.BurdenCColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateTime {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tablePTBurdenMeasureMaster.DateTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateTime\' in table \'PTBurdenMeasureMaster\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePTBurdenMeasureMaster.DateTimeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double WireResistanceA {
                get {
                    try {
                        return ((double)(this[this.tablePTBurdenMeasureMaster.WireResistanceAColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WireResistanceA\' in table \'PTBurdenMeasureMaster\' is DBNull" +
                                ".", e);
                    }
                }
                set {
                    this[this.tablePTBurdenMeasureMaster.WireResistanceAColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double WireResistanceB {
                get {
                    try {
                        return ((double)(this[this.tablePTBurdenMeasureMaster.WireResistanceBColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WireResistanceB\' in table \'PTBurdenMeasureMaster\' is DBNull" +
                                ".", e);
                    }
                }
                set {
                    this[this.tablePTBurdenMeasureMaster.WireResistanceBColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double WireResistanceC {
                get {
                    try {
                        return ((double)(this[this.tablePTBurdenMeasureMaster.WireResistanceCColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WireResistanceC\' in table \'PTBurdenMeasureMaster\' is DBNull" +
                                ".", e);
                    }
                }
                set {
                    this[this.tablePTBurdenMeasureMaster.WireResistanceCColumn] = value;
                }
            }
        }
    }
}

#pragma warning restore 1591
