/*
 * Gives typed access to the rows of a strongly typed DataSet and lets the BasicTestData row
 * exchange values with a BasicTestData object. Most members read or write one column through the
 * DataRow indexer and cast the stored object to the column's CLR type, or test a column for DBNull
 * and set it to DBNull. Each row class stores its typed table in a private field from its
 * constructor, and its accessors use that field to reach their column objects. BasicTestDataRow
 * adds DatabaseKey wrappers around its three key columns. Its FillNewRecord assigns those keys and
 * then calls SetData to copy the measurements in, and GetData copies the same measurements back
 * out, turning null line-to-line values into zero.
 */
namespace Product {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class PowerMasterDataSet : global::System.Data.DataSet {
        public partial class BasicTestDataRow : global::System.Data.DataRow {
            /// <summary>
            /// Stores DBNull in the column, so IsEXTPULSE2PhaseNull returns true afterwards.
            /// DebuggerNonUserCode makes the debugger step over this accessor. Neither SetData nor
            /// GetData below reads or writes any EXTPULSE column, so these helpers and the typed
            /// properties are the only way this document reaches them.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEXTPULSE2PhaseNull() {
                this[this.tableBasicTestData.EXTPULSE2PhaseColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Wraps DataRow.IsNull for the column. Call it before reading the typed property,
            /// because the property's cast cannot turn DBNull into a value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEXTPULSE2ModeNull() {
                return this.IsNull(this.tableBasicTestData.EXTPULSE2ModeColumn);
            }
            
            /// <summary>
            /// Stores DBNull rather than a default value, so a reader can tell "never set" apart
            /// from a stored zero or empty mode.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEXTPULSE2ModeNull() {
                this[this.tableBasicTestData.EXTPULSE2ModeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Returns true only when the column holds DBNull. A stored zero counts as a value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEXTPULSE2ValueNull() {
                return this.IsNull(this.tableBasicTestData.EXTPULSE2ValueColumn);
            }
            
            /// <summary>
            /// Clears the column to DBNull. The next read of the typed property needs an
            /// IsEXTPULSE2ValueNull check first.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEXTPULSE2ValueNull() {
                this[this.tableBasicTestData.EXTPULSE2ValueColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks the third pulse channel's phase column, in the same way as the EXTPULSE2
            /// helpers above.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEXTPULSE3PhaseNull() {
                return this.IsNull(this.tableBasicTestData.EXTPULSE3PhaseColumn);
            }
            
            /// <summary>
            /// Stores DBNull in the EXTPULSE3 phase column. No other member in this document writes
            /// it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEXTPULSE3PhaseNull() {
                this[this.tableBasicTestData.EXTPULSE3PhaseColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Returns true when the EXTPULSE3 mode column is DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEXTPULSE3ModeNull() {
                return this.IsNull(this.tableBasicTestData.EXTPULSE3ModeColumn);
            }
            
            /// <summary>
            /// Stores DBNull in the EXTPULSE3 mode column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEXTPULSE3ModeNull() {
                this[this.tableBasicTestData.EXTPULSE3ModeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Returns true when the EXTPULSE3 value column is DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEXTPULSE3ValueNull() {
                return this.IsNull(this.tableBasicTestData.EXTPULSE3ValueColumn);
            }
            
            /// <summary>
            /// Stores DBNull in the EXTPULSE3 value column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEXTPULSE3ValueNull() {
                this[this.tableBasicTestData.EXTPULSE3ValueColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// GetData uses this check and the eight like it below to decide whether to copy the
            /// stored value or zero into the BasicTestData object. Rows can therefore keep these
            /// nine line-to-line columns empty without breaking GetData.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVRMS_ABNull() {
                return this.IsNull(this.tableBasicTestData.VRMS_ABColumn);
            }

            /// <summary>
            /// After this call GetData hands btd.VRMS_AB a zero. A later SetData call overwrites
            /// the DBNull, because SetData assigns the column unconditionally.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVRMS_ABNull() {
                this[this.tableBasicTestData.VRMS_ABColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Read by GetData to pick between the stored VRMS_BC value and zero.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVRMS_BCNull() {
                return this.IsNull(this.tableBasicTestData.VRMS_BCColumn);
            }

            /// <summary>
            /// Clears VRMS_BC. GetData then reports 0 for it until SetData writes a value again.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVRMS_BCNull() {
                this[this.tableBasicTestData.VRMS_BCColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Read by GetData to pick between the stored VRMS_CA value and zero.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVRMS_CANull() {
                return this.IsNull(this.tableBasicTestData.VRMS_CAColumn);
            }

            /// <summary>
            /// Clears VRMS_CA to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVRMS_CANull() {
                this[this.tableBasicTestData.VRMS_CAColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Read by GetData to pick between the stored VPhase_AB value and zero.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVPhase_ABNull() {
                return this.IsNull(this.tableBasicTestData.VPhase_ABColumn);
            }

            /// <summary>
            /// Clears VPhase_AB to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVPhase_ABNull() {
                this[this.tableBasicTestData.VPhase_ABColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Read by GetData to pick between the stored VPhase_BC value and zero.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVPhase_BCNull() {
                return this.IsNull(this.tableBasicTestData.VPhase_BCColumn);
            }

            /// <summary>
            /// Clears VPhase_BC to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVPhase_BCNull() {
                this[this.tableBasicTestData.VPhase_BCColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Read by GetData to pick between the stored VPhase_CA value and zero.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVPhase_CANull() {
                return this.IsNull(this.tableBasicTestData.VPhase_CAColumn);
            }

            /// <summary>
            /// Clears VPhase_CA to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVPhase_CANull() {
                this[this.tableBasicTestData.VPhase_CAColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Read by GetData to pick between the stored IPhase_AB value and zero.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIPhase_ABNull() {
                return this.IsNull(this.tableBasicTestData.IPhase_ABColumn);
            }

            /// <summary>
            /// Clears IPhase_AB to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIPhase_ABNull() {
                this[this.tableBasicTestData.IPhase_ABColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Read by GetData to pick between the stored IPhase_BC value and zero.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIPhase_BCNull() {
                return this.IsNull(this.tableBasicTestData.IPhase_BCColumn);
            }

            /// <summary>
            /// Clears IPhase_BC to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIPhase_BCNull() {
                this[this.tableBasicTestData.IPhase_BCColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Read by GetData to pick between the stored IPhase_CA value and zero, the last of the
            /// nine null-tolerant columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIPhase_CANull() {
                return this.IsNull(this.tableBasicTestData.IPhase_CAColumn);
            }

            /// <summary>
            /// Clears IPhase_CA to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIPhase_CANull() {
                this[this.tableBasicTestData.IPhase_CAColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Exposes the row's BasicTestData_Key column as a DatabaseKey. The getter has a bare
            /// catch, so any exception from reading the column or from the DatabaseKey constructor
            /// yields DatabaseKey.Empty instead of propagating. Callers must compare against Empty
            /// to detect a missing or unreadable key; no exception will reach them. The setter
            /// stores value.Value with no check, so assigning Empty writes whatever Value Empty
            /// carries into the column.
            /// </summary>
            public DatabaseKey BasicTestDataKey {
                get {
                    try {
                        // Builds a new DatabaseKey on every read. Two reads therefore give two
                        // separate key objects that hold the same number.
                        return new DatabaseKey(this.BasicTestData_Key);
                    }
                    catch {
                        // Reached on any exception, not only on a null column. This also hides
                        // errors such as a failed cast.
                        return DatabaseKey.Empty;
                    }
                }
                set {
                    // Writes the raw number from the key. The DataRow indexer still applies the
                    // column's own type and constraint checks.
                    this.BasicTestData_Key=value.Value;
                }
            }

            /// <summary>
            /// Exposes the MasterTestRecord_Key column as a DatabaseKey. It uses the same
            /// swallow-to-Empty getter and unchecked setter as BasicTestDataKey.
            /// </summary>
            public DatabaseKey MasterTestRecordKey {
                get {
                    try {
                        return new DatabaseKey(this.MasterTestRecord_Key);
                    }
                    catch {
                        return DatabaseKey.Empty;
                    }
                }
                set {
                    this.MasterTestRecord_Key=value.Value;
                }
            }

            /// <summary>
            /// Maps to the MeterTestMaster_Key column, although the property is named MeterTestKey.
            /// Any read failure returns DatabaseKey.Empty, as with the other two key wrappers.
            /// </summary>
            public DatabaseKey MeterTestKey {
                get {
                    try {
                        return new DatabaseKey(this.MeterTestMaster_Key);
                    }
                    catch {
                        return DatabaseKey.Empty;
                    }
                }
                set {
                    this.MeterTestMaster_Key=value.Value;
                }
            }

            /// <summary>
            /// Prepares a row in one call. It sets the three keys through the DatabaseKey
            /// properties, so each stores its .Value, and then copies every measurement from btd
            /// with SetData. Nothing here adds the row to its table; that step is the caller's.
            /// </summary>
            public void FillNewRecord(DatabaseKey basicTestDataKey, DatabaseKey masterTestRecordKey, DatabaseKey meterTestKey, BasicTestData btd) {
                this.BasicTestDataKey=basicTestDataKey;
                this.MasterTestRecordKey=masterTestRecordKey;
                this.MeterTestKey=meterTestKey;
                this.SetData(btd);
            }
            /// <summary>
            /// Copies a BasicTestData object into the row's columns, one column per value. Array
            /// slots 0, 1 and 2 map to phases A, B and C. VRms and IRms also use slot 3 for the N
            /// column, so those two arrays need at least four elements and the others at least
            /// three; a shorter array throws IndexOutOfRangeException partway through and leaves
            /// the earlier columns already written. GetData performs the reverse copy.
            /// </summary>
            public void SetData(BasicTestData btd) {
                this.Frequency=btd.Frequency;
                // Slot 0 of each per-phase array becomes the _A column, slot 1 becomes _B and slot
                // 2 becomes _C. For example, VDesignator {"x","y","z"} gives VDesignator_A="x",
                // VDesignator_B="y" and VDesignator_C="z".
                this.VDesignator_A=btd.VDesignator[0];
                this.VDesignator_B=btd.VDesignator[1];
                this.VDesignator_C=btd.VDesignator[2];
                this.IDesignator_A=btd.IDesignator[0];
                this.IDesignator_B=btd.IDesignator[1];
                this.IDesignator_C=btd.IDesignator[2];
                // VRms[3] goes to VRMS_N, the only slot beyond index 2 that SetData reads, apart
                // from IRms[3].
                this.VRMS_A=btd.VRms[0];
                this.VRMS_B=btd.VRms[1];
                this.VRMS_C=btd.VRms[2];
                this.VRMS_N=btd.VRms[3];
                this.IRMS_A=btd.IRms[0];
                this.IRMS_B=btd.IRms[1];
                this.IRMS_C=btd.IRms[2];
                this.IRMS_N=btd.IRms[3];
                this.VPhase_A=btd.VPhase[0];
                this.VPhase_B=btd.VPhase[1];
                this.VPhase_C=btd.VPhase[2];
                this.IPhase_A=btd.IPhase[0];
                this.IPhase_B=btd.IPhase[1];
                this.IPhase_C=btd.IPhase[2];
                this.PF_A=btd.Pf[0];
                this.PF_B=btd.Pf[1];
                this.PF_C=btd.Pf[2];
                this.Watts_A=btd.Watts[0];
                this.Watts_B=btd.Watts[1];
                this.Watts_C=btd.Watts[2];
                this.VA_A=btd.Va[0];
                this.VA_B=btd.Va[1];
                this.VA_C=btd.Va[2];
                this.VAR_A=btd.Var[0];
                this.VAR_B=btd.Var[1];
                this.VAR_C=btd.Var[2];
                // The Q columns are set to a constant 0 instead of being copied from btd, and
                // GetData does not read them back. Changing what these columns hold needs changes
                // in both methods.
                this.Q_A=0;
                this.Q_B=0;
                this.Q_C=0;
                this.VTHD_A=btd.VThd[0];
                this.VTHD_B=btd.VThd[1];
                this.VTHD_C=btd.VThd[2];
                this.ITHD_A=btd.IThd[0];
                this.ITHD_B=btd.IThd[1];
                this.ITHD_C=btd.IThd[2];
                // Assigns the nine line-to-line columns unconditionally. Any DBNull set earlier
                // through SetVRMS_ABNull and its siblings is replaced.
                this.VRMS_AB=btd.VRMS_AB;
                this.VRMS_BC=btd.VRMS_BC;
                this.VRMS_CA=btd.VRMS_CA;
                this.VPhase_AB=btd.VPhase_AB;
                this.VPhase_BC=btd.VPhase_BC;
                this.VPhase_CA=btd.VPhase_CA;
                this.IPhase_AB=btd.IPhase_AB;
                this.IPhase_BC=btd.IPhase_BC;
                this.IPhase_CA=btd.IPhase_CA;
                // Copies the system totals. btd's VaSys and VarSys feed the VASys and VARSys
                // columns, which differ only in letter case.
                this.VSys=btd.VSys;
                this.ISys=btd.ISys;
                this.WattsSys=btd.WattsSys;
                this.VASys=btd.VaSys;
                this.VARSys=btd.VarSys;
                // QSys, like Q_A to Q_C, is always stored as 0 by this method.
                this.QSys=0;
                // Copies the per-quantity mode values one to one. GetData copies them back in the
                // same pairing.
                this.VMode=btd.VMode;
                this.IMode=btd.IMode;
                this.WMode=btd.WMode;
                this.VAMode=btd.VaMode;
                this.VARMode=btd.VarMode;
                this.VARSysMode=btd.VarSysMode;
                this.PFMode=btd.PfMode;
                // Casts the DataMode enum to its number, looks that number up as a value in
                // SpecialLists.DataModeOptions.List, and stores the matching key. The column
                // therefore holds the list's key, not the enum number. GetData reverses this with
                // GetValueByKey.
                this.DataMode=SpecialLists.DataModeOptions.List.GetKeyByValue((int)btd.DataMode);
                // btd.DateTime goes into the RecordDateTime column. The names differ, but GetData
                // maps the two back together.
                this.RecordDateTime=btd.DateTime;
                this.ConnectionView=btd.ConnectionView;
            }
            
            /// <summary>
            /// Fills an existing BasicTestData object from the row. It writes into btd's existing
            /// arrays instead of creating new ones, so the caller must supply arrays of the same
            /// sizes SetData needs: four slots for VRms and IRms, three for the rest. Only the nine
            /// line-to-line values get DBNull handling, and the Q and EXTPULSE columns are not
            /// copied.
            /// </summary>
            public void GetData(BasicTestData btd) {
                // Reads the typed properties directly. A column holding DBNull fails on its cast
                // here, unlike the line-to-line columns handled at the end of this method.
                btd.Frequency=this.Frequency;
                btd.VDesignator[0]=this.VDesignator_A;
                btd.VDesignator[1]=this.VDesignator_B;
                btd.VDesignator[2]=this.VDesignator_C;
                btd.IDesignator[0]=this.IDesignator_A;
                btd.IDesignator[1]=this.IDesignator_B;
                btd.IDesignator[2]=this.IDesignator_C;
                btd.VRms[0]=this.VRMS_A;
                btd.VRms[1]=this.VRMS_B;
                btd.VRms[2]=this.VRMS_C;
                // Fills slot 3 from the N column, so btd.VRms must have at least four elements, as
                // in SetData.
                btd.VRms[3]=this.VRMS_N;
                btd.IRms[0]=this.IRMS_A;
                btd.IRms[1]=this.IRMS_B;
                btd.IRms[2]=this.IRMS_C;
                btd.IRms[3]=this.IRMS_N;
                btd.VPhase[0]=this.VPhase_A;
                btd.VPhase[1]=this.VPhase_B;
                btd.VPhase[2]=this.VPhase_C;
                btd.IPhase[0]=this.IPhase_A;
                btd.IPhase[1]=this.IPhase_B;
                btd.IPhase[2]=this.IPhase_C;
                btd.Pf[0]=this.PF_A;
                btd.Pf[1]=this.PF_B;
                btd.Pf[2]=this.PF_C;
                btd.Watts[0]=this.Watts_A;
                btd.Watts[1]=this.Watts_B;
                btd.Watts[2]=this.Watts_C;
                btd.Va[0]=this.VA_A;
                btd.Va[1]=this.VA_B;
                btd.Va[2]=this.VA_C;
                btd.Var[0]=this.VAR_A;
                btd.Var[1]=this.VAR_B;
                btd.Var[2]=this.VAR_C;
                btd.VThd[0]=this.VTHD_A;
                btd.VThd[1]=this.VTHD_B;
                btd.VThd[2]=this.VTHD_C;
                btd.IThd[0]=this.ITHD_A;
                btd.IThd[1]=this.ITHD_B;
                btd.IThd[2]=this.ITHD_C;
                // Copies the system totals back. VASys and VARSys map to VaSys and VarSys, as in
                // SetData.
                btd.VSys=this.VSys;
                btd.ISys=this.ISys;
                btd.WattsSys=this.WattsSys;
                btd.VaSys=this.VASys;
                btd.VarSys=this.VARSys;
                // Copies the mode values back in the same pairing SetData used.
                btd.VMode=this.VMode;
                btd.IMode=this.IMode;
                btd.WMode=this.WMode;
                btd.VaMode=this.VAMode;
                btd.VarMode=this.VARMode;
                btd.VarSysMode=this.VARSysMode;
                btd.PfMode=this.PFMode;
                // Looks up the stored key in SpecialLists.DataModeOptions.List to get its value,
                // then casts it to GraphConst.DataMode. This undoes the GetKeyByValue mapping done
                // in SetData.
                btd.DataMode=(GraphConst.DataMode)SpecialLists.DataModeOptions.List.GetValueByKey(this.DataMode);
                btd.DateTime=this.RecordDateTime;
                // Uses zero when the column is DBNull, otherwise the stored value, and casts the
                // result to float. For example, a null VRMS_AB gives 0f, while a stored 240.3
                // gives 240.3f. The ternary yields one value on both paths, so the single cast
                // covers either branch.
                btd.VRMS_AB=(float)(this.IsVRMS_ABNull() ? 0 : this.VRMS_AB);
                btd.VRMS_BC=(float)(this.IsVRMS_BCNull() ? 0 : this.VRMS_BC);
                btd.VRMS_CA=(float)(this.IsVRMS_CANull() ? 0 : this.VRMS_CA);
                btd.VPhase_AB=(float)(this.IsVPhase_ABNull() ? 0 : this.VPhase_AB);
                btd.VPhase_BC=(float)(this.IsVPhase_BCNull() ? 0 : this.VPhase_BC);
                btd.VPhase_CA=(float)(this.IsVPhase_CANull() ? 0 : this.VPhase_CA);
                btd.IPhase_AB=(float)(this.IsIPhase_ABNull() ? 0 : this.IPhase_AB);
                btd.IPhase_BC=(float)(this.IsIPhase_BCNull() ? 0 : this.IPhase_BC);
                btd.IPhase_CA=(float)(this.IsIPhase_CANull() ? 0 : this.IPhase_CA);
                // ConnectionView is copied last here and also last in SetData, and it is read with
                // no null check.
                btd.ConnectionView=this.ConnectionView;
            }
        }

        /// <summary>
        /// Typed row with four columns: a long key, a timestamp, a test mode and a file name. None
        /// of them has an IsNull or SetNull helper here. Each getter casts the stored object
        /// directly, so a DBNull value surfaces as an InvalidCastException from the cast.
        /// </summary>
        public class CalibrationVerificationFileRow : global::System.Data.DataRow {
            
            /// <summary>
            /// The row's own table, cast once in the constructor so every accessor can use its
            /// typed column properties.
            /// </summary>
            private CalibrationVerificationFileDataTable tableCalibrationVerificationFile;

            /// <summary>
            /// Runs when the owning table builds a row from a DataRowBuilder. The cast of Table to
            /// CalibrationVerificationFileDataTable has to succeed here, because all the accessors
            /// below depend on the cached field.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal CalibrationVerificationFileRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableCalibrationVerificationFile = ((CalibrationVerificationFileDataTable)(this.Table));
            }
            
            /// <summary>
            /// An unboxing cast to long: it succeeds only when the column stores a boxed Int64.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long CalibrationVerificationFile_Key {
                get {
                    return ((long)(this[this.tableCalibrationVerificationFile.CalibrationVerificationFile_KeyColumn]));
                }
                set {
                    this[this.tableCalibrationVerificationFile.CalibrationVerificationFile_KeyColumn] = value;
                }
            }
            
            /// <summary>
            /// Returns the stored DateTime as is. No time-zone conversion happens here.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateTime {
                get {
                    return ((global::System.DateTime)(this[this.tableCalibrationVerificationFile.DateTimeColumn]));
                }
                set {
                    this[this.tableCalibrationVerificationFile.DateTimeColumn] = value;
                }
            }
            
            /// <summary>
            /// Returns the stored string. DBNull is not turned into null or an empty string.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TestMode {
                get {
                    return ((string)(this[this.tableCalibrationVerificationFile.TestModeColumn]));
                }
                set {
                    this[this.tableCalibrationVerificationFile.TestModeColumn] = value;
                }
            }
            
            /// <summary>
            /// Stores and returns the file name exactly as given. No path checks are made here.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string FileName {
                get {
                    return ((string)(this[this.tableCalibrationVerificationFile.FileNameColumn]));
                }
                set {
                    this[this.tableCalibrationVerificationFile.FileNameColumn] = value;
                }
            }
        }

        /// <summary>
        /// Typed row for component test records. Five columns (Comment, TestDate, Kt, CompCustSN
        /// and ServiceTypeFileName) wrap their cast in a try/catch and have matching IsNull/SetNull
        /// helpers at the end of the class. Every other column is read with a bare cast, so a
        /// DBNull there throws an InvalidCastException without the column name.
        /// </summary>
        public class ComponentTestRecordRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Cached typed table, set by the constructor and used by every accessor to find its
            /// column.
            /// </summary>
            private ComponentTestRecordDataTable tableComponentTestRecord;

            /// <summary>
            /// Runs when the owning table builds the row, and binds the row to its
            /// ComponentTestRecordDataTable for later column lookups.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ComponentTestRecordRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableComponentTestRecord = ((ComponentTestRecordDataTable)(this.Table));
            }
            
            /// <summary>
            /// Unboxes the key as long. DBNull or a differently boxed number throws here.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long ComponentTestRecord_Key {
                get {
                    return ((long)(this[this.tableComponentTestRecord.ComponentTestRecord_KeyColumn]));
                }
                set {
                    this[this.tableComponentTestRecord.ComponentTestRecord_KeyColumn] = value;
                }
            }
            
            /// <summary>
            /// Plain cast with no null handling. A DBNull TechName throws InvalidCastException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TechName {
                get {
                    return ((string)(this[this.tableComponentTestRecord.TechNameColumn]));
                }
                set {
                    this[this.tableComponentTestRecord.TechNameColumn] = value;
                }
            }
            
            /// <summary>
            /// Casting DBNull to string raises InvalidCastException. The catch rethrows it as a
            /// StrongTypingException that names the column and table and keeps the original
            /// exception as the inner one. Call IsCommentNull before reading to avoid the
            /// exception.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Comment {
                get {
                    try {
                        return ((string)(this[this.tableComponentTestRecord.CommentColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Comment\' in table \'ComponentTestRecord\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableComponentTestRecord.CommentColumn] = value;
                }
            }
            
            /// <summary>
            /// Bare cast, and there is no null helper for this column in this class.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AnalyzerSN {
                get {
                    return ((string)(this[this.tableComponentTestRecord.AnalyzerSNColumn]));
                }
                set {
                    this[this.tableComponentTestRecord.AnalyzerSNColumn] = value;
                }
            }
            
            /// <summary>
            /// Unboxes the stored DateTime. A DBNull value throws InvalidCastException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime CalibrationDate {
                get {
                    return ((global::System.DateTime)(this[this.tableComponentTestRecord.CalibrationDateColumn]));
                }
                set {
                    this[this.tableComponentTestRecord.CalibrationDateColumn] = value;
                }
            }
            
            /// <summary>
            /// Returns the Created timestamp as stored. Nothing in this class sets it
            /// automatically.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime Created {
                get {
                    return ((global::System.DateTime)(this[this.tableComponentTestRecord.CreatedColumn]));
                }
                set {
                    this[this.tableComponentTestRecord.CreatedColumn] = value;
                }
            }
            
            /// <summary>
            /// Stored as an int count of minutes. This class applies it to none of the DateTime
            /// columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int TimeZoneBiasMinutes {
                get {
                    return ((int)(this[this.tableComponentTestRecord.TimeZoneBiasMinutesColumn]));
                }
                set {
                    this[this.tableComponentTestRecord.TimeZoneBiasMinutesColumn] = value;
                }
            }
            
            /// <summary>
            /// UTS11 through UTS43 are twelve string columns, numbered 11 to 13, 21 to 23, 31 to 33
            /// and 41 to 43. Each uses the same bare cast as this one, and none has a null helper
            /// here.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UTS11 {
                get {
                    return ((string)(this[this.tableComponentTestRecord.UTS11Column]));
                }
                set {
                    this[this.tableComponentTestRecord.UTS11Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UTS12 {
                get {
                    return ((string)(this[this.tableComponentTestRecord.UTS12Column]));
                }
                set {
                    this[this.tableComponentTestRecord.UTS12Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UTS13 {
                get {
                    return ((string)(this[this.tableComponentTestRecord.UTS13Column]));
                }
                set {
                    this[this.tableComponentTestRecord.UTS13Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UTS21 {
                get {
                    return ((string)(this[this.tableComponentTestRecord.UTS21Column]));
                }
                set {
                    this[this.tableComponentTestRecord.UTS21Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UTS22 {
                get {
                    return ((string)(this[this.tableComponentTestRecord.UTS22Column]));
                }
                set {
                    this[this.tableComponentTestRecord.UTS22Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UTS23 {
                get {
                    return ((string)(this[this.tableComponentTestRecord.UTS23Column]));
                }
                set {
                    this[this.tableComponentTestRecord.UTS23Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UTS31 {
                get {
                    return ((string)(this[this.tableComponentTestRecord.UTS31Column]));
                }
                set {
                    this[this.tableComponentTestRecord.UTS31Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UTS32 {
                get {
                    return ((string)(this[this.tableComponentTestRecord.UTS32Column]));
                }
                set {
                    this[this.tableComponentTestRecord.UTS32Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UTS33 {
                get {
                    return ((string)(this[this.tableComponentTestRecord.UTS33Column]));
                }
                set {
                    this[this.tableComponentTestRecord.UTS33Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UTS41 {
                get {
                    return ((string)(this[this.tableComponentTestRecord.UTS41Column]));
                }
                set {
                    this[this.tableComponentTestRecord.UTS41Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UTS42 {
                get {
                    return ((string)(this[this.tableComponentTestRecord.UTS42Column]));
                }
                set {
                    this[this.tableComponentTestRecord.UTS42Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UTS43 {
                get {
                    return ((string)(this[this.tableComponentTestRecord.UTS43Column]));
                }
                set {
                    this[this.tableComponentTestRecord.UTS43Column] = value;
                }
            }
            
            /// <summary>
            /// Unboxes the DateTime inside a try/catch. A DBNull TestDate gives a
            /// StrongTypingException naming the column, so check IsTestDateNull first.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime TestDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableComponentTestRecord.TestDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TestDate\' in table \'ComponentTestRecord\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableComponentTestRecord.TestDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CompSN {
                get {
                    return ((string)(this[this.tableComponentTestRecord.CompSNColumn]));
                }
                set {
                    this[this.tableComponentTestRecord.CompSNColumn] = value;
                }
            }
            
            /// <summary>
            /// The cast needs a boxed Single in the column. DBNull is reported as a
            /// StrongTypingException, so use IsKtNull to test for it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Kt {
                get {
                    try {
                        return ((float)(this[this.tableComponentTestRecord.KtColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Kt\' in table \'ComponentTestRecord\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableComponentTestRecord.KtColumn] = value;
                }
            }
            
            /// <summary>
            /// Converts the DBNull cast failure into a StrongTypingException. IsCompCustSNNull lets
            /// callers avoid that path.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CompCustSN {
                get {
                    try {
                        return ((string)(this[this.tableComponentTestRecord.CompCustSNColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CompCustSN\' in table \'ComponentTestRecord\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableComponentTestRecord.CompCustSNColumn] = value;
                }
            }
            
            /// <summary>
            /// Unboxes a long with no null handling, unlike the five wrapped columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long ComponentKey {
                get {
                    return ((long)(this[this.tableComponentTestRecord.ComponentKeyColumn]));
                }
                set {
                    this[this.tableComponentTestRecord.ComponentKeyColumn] = value;
                }
            }
            
            /// <summary>
            /// An int column read with a bare unboxing cast.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ComponentType {
                get {
                    return ((int)(this[this.tableComponentTestRecord.ComponentTypeColumn]));
                }
                set {
                    this[this.tableComponentTestRecord.ComponentTypeColumn] = value;
                }
            }
            
            /// <summary>
            /// The StrongTypingException message is built from two string literals joined with +,
            /// so the text reads as one message at run time.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ServiceTypeFileName {
                get {
                    try {
                        return ((string)(this[this.tableComponentTestRecord.ServiceTypeFileNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ServiceTypeFileName\' in table \'ComponentTestRecord\' is DBNu" +
                                "ll.", e);
                    }
                }
                set {
                    this[this.tableComponentTestRecord.ServiceTypeFileNameColumn] = value;
                }
            }

            /// <summary>
            /// Null helpers exist only for the five columns whose getters translate the cast
            /// failure. Testing here first is the way to read those columns without catching
            /// StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCommentNull() {
                return this.IsNull(this.tableComponentTestRecord.CommentColumn);
            }
            
            /// <summary>
            /// Stores DBNull in Comment. A later read of Comment then throws StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCommentNull() {
                this[this.tableComponentTestRecord.CommentColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Returns true when TestDate is DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTestDateNull() {
                return this.IsNull(this.tableComponentTestRecord.TestDateColumn);
            }
            
            /// <summary>
            /// Clears TestDate to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTestDateNull() {
                this[this.tableComponentTestRecord.TestDateColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Returns true when Kt is DBNull. A stored 0 is a value and returns false.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsKtNull() {
                return this.IsNull(this.tableComponentTestRecord.KtColumn);
            }
            
            /// <summary>
            /// Clears Kt to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetKtNull() {
                this[this.tableComponentTestRecord.KtColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Returns true when CompCustSN is DBNull. An empty string counts as a value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCompCustSNNull() {
                return this.IsNull(this.tableComponentTestRecord.CompCustSNColumn);
            }
            
            /// <summary>
            /// Clears CompCustSN to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCompCustSNNull() {
                this[this.tableComponentTestRecord.CompCustSNColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Returns true when ServiceTypeFileName is DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsServiceTypeFileNameNull() {
                return this.IsNull(this.tableComponentTestRecord.ServiceTypeFileNameColumn);
            }
            
            /// <summary>
            /// Clears ServiceTypeFileName to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetServiceTypeFileNameNull() {
                this[this.tableComponentTestRecord.ServiceTypeFileNameColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        /// Typed row pairing an int Code with a string Description. Both are read with bare casts
        /// and there are no null helpers.
        /// </summary>
        public class ComponentTypeCodesRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Cached typed table, set in the constructor.
            /// </summary>
            private ComponentTypeCodesDataTable tableComponentTypeCodes;
            
            /// <summary>
            /// Binds the row to its ComponentTypeCodesDataTable when the table builds it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ComponentTypeCodesRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableComponentTypeCodes = ((ComponentTypeCodesDataTable)(this.Table));
            }
            
            /// <summary>
            /// Unboxes an Int32. DBNull or another boxed type throws InvalidCastException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Code {
                get {
                    return ((int)(this[this.tableComponentTypeCodes.CodeColumn]));
                }
                set {
                    this[this.tableComponentTypeCodes.CodeColumn] = value;
                }
            }
            
            /// <summary>
            /// Returns the description string. A DBNull value throws InvalidCastException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Description {
                get {
                    return ((string)(this[this.tableComponentTypeCodes.DescriptionColumn]));
                }
                set {
                    this[this.tableComponentTypeCodes.DescriptionColumn] = value;
                }
            }
        }

        /// <summary>
        /// Typed row with ten columns, each read through a bare unboxing cast, so every column must
        /// hold a value of exactly its CLR type when read.
        /// </summary>
        public class CTRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Cached typed table, set in the constructor.
            /// </summary>
            private CTDataTable tableCT;
            
            /// <summary>
            /// Binds the row to its CTDataTable when the table builds it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal CTRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableCT = ((CTDataTable)(this.Table));
            }
            
            /// <summary>
            /// Unboxes the long key. DBNull throws.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long CT_Key {
                get {
                    return ((long)(this[this.tableCT.CT_KeyColumn]));
                }
                set {
                    this[this.tableCT.CT_KeyColumn] = value;
                }
            }
            
            /// <summary>
            /// Returns the stored string with no null handling.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Manufacturer {
                get {
                    return ((string)(this[this.tableCT.ManufacturerColumn]));
                }
                set {
                    this[this.tableCT.ManufacturerColumn] = value;
                }
            }
            
            /// <summary>
            /// Returns the stored string with no null handling.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Model {
                get {
                    return ((string)(this[this.tableCT.ModelColumn]));
                }
                set {
                    this[this.tableCT.ModelColumn] = value;
                }
            }
            
            /// <summary>
            /// Returns the stored string with no null handling.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CatalogNumber {
                get {
                    return ((string)(this[this.tableCT.CatalogNumberColumn]));
                }
                set {
                    this[this.tableCT.CatalogNumberColumn] = value;
                }
            }
            
            /// <summary>
            /// Stored as a string, not as a number.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AccuracyClass {
                get {
                    return ((string)(this[this.tableCT.AccuracyClassColumn]));
                }
                set {
                    this[this.tableCT.AccuracyClassColumn] = value;
                }
            }
            
            /// <summary>
            /// Stored as a float, the same CLR type as CTBurdenClassRow.BurdenClass below.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float BurdenClass {
                get {
                    return ((float)(this[this.tableCT.BurdenClassColumn]));
                }
                set {
                    this[this.tableCT.BurdenClassColumn] = value;
                }
            }
            
            /// <summary>
            /// A short, so the column can only hold values from -32768 to 32767. The unboxing cast
            /// succeeds only when the column stores a boxed Int16.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short NameplateRatio {
                get {
                    return ((short)(this[this.tableCT.NameplateRatioColumn]));
                }
                set {
                    this[this.tableCT.NameplateRatioColumn] = value;
                }
            }
            
            /// <summary>
            /// Unboxes a float with no null handling.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float RatingFactor {
                get {
                    return ((float)(this[this.tableCT.RatingFactorColumn]));
                }
                set {
                    this[this.tableCT.RatingFactorColumn] = value;
                }
            }
            
            /// <summary>
            /// Unboxes a bool. DBNull throws InvalidCastException instead of reading as false.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Enabled {
                get {
                    return ((bool)(this[this.tableCT.EnabledColumn]));
                }
                set {
                    this[this.tableCT.EnabledColumn] = value;
                }
            }
            
            /// <summary>
            /// The setter only stores the given value. No member here updates LastModified when
            /// other columns change.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime LastModified {
                get {
                    return ((global::System.DateTime)(this[this.tableCT.LastModifiedColumn]));
                }
                set {
                    this[this.tableCT.LastModifiedColumn] = value;
                }
            }
        }

        /// <summary>
        /// Typed row holding a single float BurdenClass column.
        /// </summary>
        public class CTBurdenClassRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Cached typed table, set in the constructor.
            /// </summary>
            private CTBurdenClassDataTable tableCTBurdenClass;
            
            /// <summary>
            /// Binds the row to its CTBurdenClassDataTable when the table builds it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal CTBurdenClassRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableCTBurdenClass = ((CTBurdenClassDataTable)(this.Table));
            }
            
            /// <summary>
            /// Unboxes the float. DBNull throws InvalidCastException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float BurdenClass {
                get {
                    return ((float)(this[this.tableCTBurdenClass.BurdenClassColumn]));
                }
                set {
                    this[this.tableCTBurdenClass.BurdenClassColumn] = value;
                }
            }
        }

        public partial class CTBurdenMeasureMasterRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Cached typed table, set by the constructor below and used by every property of this
            /// partial class.
            /// </summary>
            private CTBurdenMeasureMasterDataTable tableCTBurdenMeasureMaster;
            
            /// <summary>
            /// Runs when the owning table builds the row. The cast of Table has to succeed before
            /// any accessor is used.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal CTBurdenMeasureMasterRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableCTBurdenMeasureMaster = ((CTBurdenMeasureMasterDataTable)(this.Table));
            }
            
            /// <summary>
            /// Unboxes the row's own long key. DBNull throws.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long CTBurdenMeasureMaster_Key {
                get {
                    return ((long)(this[this.tableCTBurdenMeasureMaster.CTBurdenMeasureMaster_KeyColumn]));
                }
                set {
                    this[this.tableCTBurdenMeasureMaster.CTBurdenMeasureMaster_KeyColumn] = value;
                }
            }
            
            /// <summary>
            /// Holds a MasterTestRecord key as a plain long. BasicTestDataRow, by contrast, offers
            /// a DatabaseKey wrapper for the same column name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long MasterTestRecord_Key {
                get {
                    return ((long)(this[this.tableCTBurdenMeasureMaster.MasterTestRecord_KeyColumn]));
                }
                set {
                    this[this.tableCTBurdenMeasureMaster.MasterTestRecord_KeyColumn] = value;
                }
            }
            
            /// <summary>
            /// Phase A voltage as a float, read with a bare unboxing cast.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float VoltageA {
                get {
                    return ((float)(this[this.tableCTBurdenMeasureMaster.VoltageAColumn]));
                }
                set {
                    this[this.tableCTBurdenMeasureMaster.VoltageAColumn] = value;
                }
            }
            
            /// <summary>
            /// Phase A current as a float, read with a bare unboxing cast.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float CurrentA {
                get {
                    return ((float)(this[this.tableCTBurdenMeasureMaster.CurrentAColumn]));
                }
                set {
                    this[this.tableCTBurdenMeasureMaster.CurrentAColumn] = value;
                }
            }
            
            /// <summary>
            /// Returned as stored. Nothing in this class derives it from VoltageA and CurrentA, so
            /// callers must write all three.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float BurdenA {
                get {
                    return ((float)(this[this.tableCTBurdenMeasureMaster.BurdenAColumn]));
                }
                set {
                    this[this.tableCTBurdenMeasureMaster.BurdenAColumn] = value;
                }
            }
        }
    }
}
