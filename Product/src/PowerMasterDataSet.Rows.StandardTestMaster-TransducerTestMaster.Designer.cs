namespace Product {
    using System;
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class PowerMasterDataSet : System.Data.DataSet {
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class StandardTestMasterRow : System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double ExternalStandard {
                get {
                    try {
                        return ((double)(this[this.tableStandardTestMaster.ExternalStandardColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ExternalStandard\' in table \'StandardTestMaster\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableStandardTestMaster.ExternalStandardColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double ReferenceStandard {
                get {
                    try {
                        return ((double)(this[this.tableStandardTestMaster.ReferenceStandardColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ReferenceStandard\' in table \'StandardTestMaster\' is DBNull." +
                                "", e);
                    }
                }
                set {
                    this[this.tableStandardTestMaster.ReferenceStandardColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPhaseNull() {
                return this.IsNull(this.tableStandardTestMaster.PhaseColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPhaseNull() {
                this[this.tableStandardTestMaster.PhaseColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTestModeNull() {
                return this.IsNull(this.tableStandardTestMaster.TestModeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTestModeNull() {
                this[this.tableStandardTestMaster.TestModeColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTestTimeNull() {
                return this.IsNull(this.tableStandardTestMaster.TestTimeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTestTimeNull() {
                this[this.tableStandardTestMaster.TestTimeColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsExternalStandardNull() {
                return this.IsNull(this.tableStandardTestMaster.ExternalStandardColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetExternalStandardNull() {
                this[this.tableStandardTestMaster.ExternalStandardColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsReferenceStandardNull() {
                return this.IsNull(this.tableStandardTestMaster.ReferenceStandardColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetReferenceStandardNull() {
                this[this.tableStandardTestMaster.ReferenceStandardColumn] = System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class TestSetupRow : System.Data.DataRow {
            
            private TestSetupDataTable tableTestSetup;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal TestSetupRow(System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableTestSetup = ((TestSetupDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long TestSetup_Key {
                get {
                    return ((long)(this[this.tableTestSetup.TestSetup_KeyColumn]));
                }
                set {
                    this[this.tableTestSetup.TestSetup_KeyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    return ((string)(this[this.tableTestSetup.NameColumn]));
                }
                set {
                    this[this.tableTestSetup.NameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long PhantomLoadSetup_Key {
                get {
                    try {
                        return ((long)(this[this.tableTestSetup.PhantomLoadSetup_KeyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PhantomLoadSetup_Key\' in table \'TestSetup\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTestSetup.PhantomLoadSetup_KeyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short TestRevs {
                get {
                    try {
                        return ((short)(this[this.tableTestSetup.TestRevsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TestRevs\' in table \'TestSetup\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTestSetup.TestRevsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short DemandInterval {
                get {
                    try {
                        return ((short)(this[this.tableTestSetup.DemandIntervalColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DemandInterval\' in table \'TestSetup\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTestSetup.DemandIntervalColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short TestTime {
                get {
                    try {
                        return ((short)(this[this.tableTestSetup.TestTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TestTime\' in table \'TestSetup\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTestSetup.TestTimeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool HasCTTest {
                get {
                    return ((bool)(this[this.tableTestSetup.HasCTTestColumn]));
                }
                set {
                    this[this.tableTestSetup.HasCTTestColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool HasPTTest {
                get {
                    return ((bool)(this[this.tableTestSetup.HasPTTestColumn]));
                }
                set {
                    this[this.tableTestSetup.HasPTTestColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime LastModified {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableTestSetup.LastModifiedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LastModified\' in table \'TestSetup\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTestSetup.LastModifiedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool HasPhantomLoadTest {
                get {
                    return ((bool)(this[this.tableTestSetup.HasPhantomLoadTestColumn]));
                }
                set {
                    this[this.tableTestSetup.HasPhantomLoadTestColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool HasCustomerLoadTest {
                get {
                    return ((bool)(this[this.tableTestSetup.HasCustomerLoadTestColumn]));
                }
                set {
                    this[this.tableTestSetup.HasCustomerLoadTestColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float MaxCTBurden {
                get {
                    try {
                        return ((float)(this[this.tableTestSetup.MaxCTBurdenColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MaxCTBurden\' in table \'TestSetup\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTestSetup.MaxCTBurdenColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float MaxPTBurden {
                get {
                    try {
                        return ((float)(this[this.tableTestSetup.MaxPTBurdenColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MaxPTBurden\' in table \'TestSetup\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTestSetup.MaxPTBurdenColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short CTTestMode {
                get {
                    try {
                        return ((short)(this[this.tableTestSetup.CTTestModeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CTTestMode\' in table \'TestSetup\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTestSetup.CTTestModeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short PTTestMode {
                get {
                    try {
                        return ((short)(this[this.tableTestSetup.PTTestModeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PTTestMode\' in table \'TestSetup\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTestSetup.PTTestModeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool DoCustomerLoadwithDemand {
                get {
                    return ((bool)(this[this.tableTestSetup.DoCustomerLoadwithDemandColumn]));
                }
                set {
                    this[this.tableTestSetup.DoCustomerLoadwithDemandColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool SyncDemandToRealTime {
                get {
                    return ((bool)(this[this.tableTestSetup.SyncDemandToRealTimeColumn]));
                }
                set {
                    this[this.tableTestSetup.SyncDemandToRealTimeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short EnergyTestMode {
                get {
                    try {
                        return ((short)(this[this.tableTestSetup.EnergyTestModeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EnergyTestMode\' in table \'TestSetup\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTestSetup.EnergyTestModeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool HasRegisterTest {
                get {
                    try {
                        return ((bool)(this[this.tableTestSetup.HasRegisterTestColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'HasRegisterTest\' in table \'TestSetup\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTestSetup.HasRegisterTestColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool HasCTBurdenMeasure {
                get {
                    try {
                        return ((bool)(this[this.tableTestSetup.HasCTBurdenMeasureColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'HasCTBurdenMeasure\' in table \'TestSetup\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTestSetup.HasCTBurdenMeasureColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool HasPTBurdenMeasure {
                get {
                    try {
                        return ((bool)(this[this.tableTestSetup.HasPTBurdenMeasureColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'HasPTBurdenMeasure\' in table \'TestSetup\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTestSetup.HasPTBurdenMeasureColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPhantomLoadSetup_KeyNull() {
                return this.IsNull(this.tableTestSetup.PhantomLoadSetup_KeyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPhantomLoadSetup_KeyNull() {
                this[this.tableTestSetup.PhantomLoadSetup_KeyColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTestRevsNull() {
                return this.IsNull(this.tableTestSetup.TestRevsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTestRevsNull() {
                this[this.tableTestSetup.TestRevsColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDemandIntervalNull() {
                return this.IsNull(this.tableTestSetup.DemandIntervalColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDemandIntervalNull() {
                this[this.tableTestSetup.DemandIntervalColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTestTimeNull() {
                return this.IsNull(this.tableTestSetup.TestTimeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTestTimeNull() {
                this[this.tableTestSetup.TestTimeColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLastModifiedNull() {
                return this.IsNull(this.tableTestSetup.LastModifiedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLastModifiedNull() {
                this[this.tableTestSetup.LastModifiedColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMaxCTBurdenNull() {
                return this.IsNull(this.tableTestSetup.MaxCTBurdenColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMaxCTBurdenNull() {
                this[this.tableTestSetup.MaxCTBurdenColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMaxPTBurdenNull() {
                return this.IsNull(this.tableTestSetup.MaxPTBurdenColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMaxPTBurdenNull() {
                this[this.tableTestSetup.MaxPTBurdenColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCTTestModeNull() {
                return this.IsNull(this.tableTestSetup.CTTestModeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCTTestModeNull() {
                this[this.tableTestSetup.CTTestModeColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPTTestModeNull() {
                return this.IsNull(this.tableTestSetup.PTTestModeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPTTestModeNull() {
                this[this.tableTestSetup.PTTestModeColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEnergyTestModeNull() {
                return this.IsNull(this.tableTestSetup.EnergyTestModeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEnergyTestModeNull() {
                this[this.tableTestSetup.EnergyTestModeColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHasRegisterTestNull() {
                return this.IsNull(this.tableTestSetup.HasRegisterTestColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetHasRegisterTestNull() {
                this[this.tableTestSetup.HasRegisterTestColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHasCTBurdenMeasureNull() {
                return this.IsNull(this.tableTestSetup.HasCTBurdenMeasureColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetHasCTBurdenMeasureNull() {
                this[this.tableTestSetup.HasCTBurdenMeasureColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHasPTBurdenMeasureNull() {
                return this.IsNull(this.tableTestSetup.HasPTBurdenMeasureColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetHasPTBurdenMeasureNull() {
                this[this.tableTestSetup.HasPTBurdenMeasureColumn] = System.Convert.DBNull;
            }
        }
        

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class TransducerRow : System.Data.DataRow {
            
            private TransducerDataTable tableTransducer;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal TransducerRow(System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableTransducer = ((TransducerDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long Transducer_Key {
                get {
                    return ((long)(this[this.tableTransducer.Transducer_KeyColumn]));
                }
                set {
                    this[this.tableTransducer.Transducer_KeyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Manufacturer {
                get {
                    try {
                        return ((string)(this[this.tableTransducer.ManufacturerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Manufacturer\' in table \'Transducer\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTransducer.ManufacturerColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ServiceTypeFileName {
                get {
                    try {
                        return ((string)(this[this.tableTransducer.ServiceTypeFileNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ServiceTypeFileName\' in table \'Transducer\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTransducer.ServiceTypeFileNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Model {
                get {
                    try {
                        return ((string)(this[this.tableTransducer.ModelColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Model\' in table \'Transducer\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTransducer.ModelColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InputType {
                get {
                    try {
                        return ((string)(this[this.tableTransducer.InputTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'InputType\' in table \'Transducer\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTransducer.InputTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string OutputType {
                get {
                    try {
                        return ((string)(this[this.tableTransducer.OutputTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'OutputType\' in table \'Transducer\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTransducer.OutputTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float InputMin {
                get {
                    try {
                        return ((float)(this[this.tableTransducer.InputMinColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'InputMin\' in table \'Transducer\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTransducer.InputMinColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float InputMax {
                get {
                    try {
                        return ((float)(this[this.tableTransducer.InputMaxColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'InputMax\' in table \'Transducer\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTransducer.InputMaxColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float OutputMin {
                get {
                    try {
                        return ((float)(this[this.tableTransducer.OutputMinColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'OutputMin\' in table \'Transducer\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTransducer.OutputMinColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float OutputMax {
                get {
                    try {
                        return ((float)(this[this.tableTransducer.OutputMaxColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'OutputMax\' in table \'Transducer\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTransducer.OutputMaxColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float TestVoltage {
                get {
                    try {
                        return ((float)(this[this.tableTransducer.TestVoltageColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TestVoltage\' in table \'Transducer\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTransducer.TestVoltageColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime LastModified {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableTransducer.LastModifiedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LastModified\' in table \'Transducer\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTransducer.LastModifiedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Enabled {
                get {
                    try {
                        return ((bool)(this[this.tableTransducer.EnabledColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Enabled\' in table \'Transducer\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTransducer.EnabledColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsManufacturerNull() {
                return this.IsNull(this.tableTransducer.ManufacturerColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetManufacturerNull() {
                this[this.tableTransducer.ManufacturerColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsServiceTypeFileNameNull() {
                return this.IsNull(this.tableTransducer.ServiceTypeFileNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetServiceTypeFileNameNull() {
                this[this.tableTransducer.ServiceTypeFileNameColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsModelNull() {
                return this.IsNull(this.tableTransducer.ModelColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetModelNull() {
                this[this.tableTransducer.ModelColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInputTypeNull() {
                return this.IsNull(this.tableTransducer.InputTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInputTypeNull() {
                this[this.tableTransducer.InputTypeColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOutputTypeNull() {
                return this.IsNull(this.tableTransducer.OutputTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOutputTypeNull() {
                this[this.tableTransducer.OutputTypeColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInputMinNull() {
                return this.IsNull(this.tableTransducer.InputMinColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInputMinNull() {
                this[this.tableTransducer.InputMinColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInputMaxNull() {
                return this.IsNull(this.tableTransducer.InputMaxColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInputMaxNull() {
                this[this.tableTransducer.InputMaxColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOutputMinNull() {
                return this.IsNull(this.tableTransducer.OutputMinColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOutputMinNull() {
                this[this.tableTransducer.OutputMinColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOutputMaxNull() {
                return this.IsNull(this.tableTransducer.OutputMaxColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOutputMaxNull() {
                this[this.tableTransducer.OutputMaxColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTestVoltageNull() {
                return this.IsNull(this.tableTransducer.TestVoltageColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTestVoltageNull() {
                this[this.tableTransducer.TestVoltageColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLastModifiedNull() {
                return this.IsNull(this.tableTransducer.LastModifiedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLastModifiedNull() {
                this[this.tableTransducer.LastModifiedColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEnabledNull() {
                return this.IsNull(this.tableTransducer.EnabledColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEnabledNull() {
                this[this.tableTransducer.EnabledColumn] = System.Convert.DBNull;
            }
        }
        

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class TransducerTestMasterRow : System.Data.DataRow {
            
            private TransducerTestMasterDataTable tableTransducerTestMaster;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal TransducerTestMasterRow(System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableTransducerTestMaster = ((TransducerTestMasterDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long TransducerTestMaster_Key {
                get {
                    return ((long)(this[this.tableTransducerTestMaster.TransducerTestMaster_KeyColumn]));
                }
                set {
                    this[this.tableTransducerTestMaster.TransducerTestMaster_KeyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long MasterTestRecord_Key {
                get {
                    return ((long)(this[this.tableTransducerTestMaster.MasterTestRecord_KeyColumn]));
                }
                set {
                    this[this.tableTransducerTestMaster.MasterTestRecord_KeyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InputType {
                get {
                    try {
                        return ((string)(this[this.tableTransducerTestMaster.InputTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'InputType\' in table \'TransducerTestMaster\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTransducerTestMaster.InputTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string OutputType {
                get {
                    try {
                        return ((string)(this[this.tableTransducerTestMaster.OutputTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'OutputType\' in table \'TransducerTestMaster\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTransducerTestMaster.OutputTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float InputMin {
                get {
                    try {
                        return ((float)(this[this.tableTransducerTestMaster.InputMinColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'InputMin\' in table \'TransducerTestMaster\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTransducerTestMaster.InputMinColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float InputMax {
                get {
                    try {
                        return ((float)(this[this.tableTransducerTestMaster.InputMaxColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'InputMax\' in table \'TransducerTestMaster\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTransducerTestMaster.InputMaxColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float OutputMin {
                get {
                    try {
                        return ((float)(this[this.tableTransducerTestMaster.OutputMinColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'OutputMin\' in table \'TransducerTestMaster\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTransducerTestMaster.OutputMinColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float OutputMax {
                get {
                    try {
                        return ((float)(this[this.tableTransducerTestMaster.OutputMaxColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'OutputMax\' in table \'TransducerTestMaster\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTransducerTestMaster.OutputMaxColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float TestVoltage {
                get {
                    try {
                        return ((float)(this[this.tableTransducerTestMaster.TestVoltageColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TestVoltage\' in table \'TransducerTestMaster\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTransducerTestMaster.TestVoltageColumn] = value;
                }
            }
        }
    }
}
