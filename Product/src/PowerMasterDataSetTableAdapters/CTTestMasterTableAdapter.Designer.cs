#pragma warning disable 1591

namespace Product.PowerMasterDataSetTableAdapters {
    using System;
    using System.Data;
    using System.Data.SqlServerCe;
    
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class CTTestMasterTableAdapter : global::System.ComponentModel.Component, ICustomTableAdapter {
        
        private SqlCeDataAdapter _adapter;
        
        private SqlCeConnection _connection;
        
        private SqlCeCommand[] _commandCollection;
        
        private bool _clearBeforeFill;

        //create property so that data adapter can be accessed outside of class
        public System.Data.SqlServerCe.SqlCeDataAdapter AdoDataAdapter
        {
            get { return Adapter; }
        }

        public System.Data.SqlServerCe.SqlCeConnection AdoConnection
        {
            get { return Connection; }
            set { Connection = value; }
        }

        public SqlCeCommand[] AdoCommandCollection
        {
            get { return _commandCollection; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public CTTestMasterTableAdapter() {
            this.ClearBeforeFill = true;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private SqlCeDataAdapter Adapter {
            get {
                if ((this._adapter == null)) {
                    this.InitAdapter();
                }
                return this._adapter;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal SqlCeConnection Connection {
            get {
                if ((this._connection == null)) {
                    this.InitConnection();
                }
                return this._connection;
            }
            set {
                this._connection = value;
                if ((this.Adapter.InsertCommand != null)) {
                    this.Adapter.InsertCommand.Connection = value;
                }
                if ((this.Adapter.DeleteCommand != null)) {
                    this.Adapter.DeleteCommand.Connection = value;
                }
                if ((this.Adapter.UpdateCommand != null)) {
                    this.Adapter.UpdateCommand.Connection = value;
                }
                for (int i = 0; (i < this.CommandCollection.Length); i = (i + 1)) {
                    if (((this.CommandCollection[i] != null) 
                                && (this.CommandCollection[i] != null))) {
                        this.CommandCollection[i].Connection = value;
                    }
                }
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected SqlCeCommand[] CommandCollection {
            get {
                if ((this._commandCollection == null)) {
                    this.InitCommandCollection();
                }
                return this._commandCollection;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool ClearBeforeFill {
            get {
                return this._clearBeforeFill;
            }
            set {
                this._clearBeforeFill = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitAdapter() {
            this._adapter = new SqlCeDataAdapter();
            System.Data.Common.DataTableMapping tableMapping = new System.Data.Common.DataTableMapping();
            tableMapping.SourceTable = "Table";
            tableMapping.DataSetTable = "CTTestMaster";
            tableMapping.ColumnMappings.Add("CTTestMaster_Key", "CTTestMaster_Key");
            tableMapping.ColumnMappings.Add("MasterTestRecord_Key", "MasterTestRecord_Key");
            tableMapping.ColumnMappings.Add("DateTime", "DateTime");
            tableMapping.ColumnMappings.Add("Phase", "Phase");
            tableMapping.ColumnMappings.Add("PrimaryProbe", "PrimaryProbe");
            tableMapping.ColumnMappings.Add("PrimaryProbeSN", "PrimaryProbeSN");
            tableMapping.ColumnMappings.Add("SecondaryProbe", "SecondaryProbe");
            tableMapping.ColumnMappings.Add("SecondaryProbeSN", "SecondaryProbeSN");
            tableMapping.ColumnMappings.Add("CTTestMode", "CTTestMode");
            this._adapter.TableMappings.Add(tableMapping);
            #region DeleteCommand
            this._adapter.DeleteCommand = new SqlCeCommand();
            this._adapter.DeleteCommand.Connection = this.Connection;
            this._adapter.DeleteCommand.CommandText = "DELETE FROM [CTTestMaster] WHERE (([CTTestMaster_Key] = @p1))";
            this._adapter.DeleteCommand.CommandType = CommandType.Text;
            this._adapter.DeleteCommand.Parameters.Add(new SqlCeParameter("@p1", SqlDbType.BigInt, 0, ParameterDirection.Input, true, 0, 0, "CTTestMaster_Key", System.Data.DataRowVersion.Original, null));
            #endregion

            #region InsertCommand
            this._adapter.InsertCommand = new SqlCeCommand();
            this._adapter.InsertCommand.Connection = this.Connection;
            this._adapter.InsertCommand.CommandText = "INSERT INTO [CTTestMaster] ([CTTestMaster_Key], [MasterTestRecord_Key], [DateTime]" +
                ", [Phase], [PrimaryProbe], [PrimaryProbeSN], [SecondaryProbe], [SecondaryProbeSN" +
                "], [CTTestMode]) VALUES (@p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9)";
            this._adapter.InsertCommand.CommandType = CommandType.Text;
            this._adapter.InsertCommand.Parameters.Add(new SqlCeParameter("@p1", SqlDbType.BigInt, 0, ParameterDirection.Input, true, 0, 0, "CTTestMaster_Key", System.Data.DataRowVersion.Current, null));
            this._adapter.InsertCommand.Parameters.Add(new SqlCeParameter("@p2", SqlDbType.BigInt, 0, ParameterDirection.Input, true, 0, 0, "MasterTestRecord_Key", System.Data.DataRowVersion.Current, null));
            this._adapter.InsertCommand.Parameters.Add(new SqlCeParameter("@p3", SqlDbType.DateTime, 0, ParameterDirection.Input, true, 0, 0, "DateTime", System.Data.DataRowVersion.Current, null));
            this._adapter.InsertCommand.Parameters.Add(new SqlCeParameter("@p4", SqlDbType.NChar, 0, ParameterDirection.Input, true, 0, 0, "Phase", System.Data.DataRowVersion.Current, null));
            this._adapter.InsertCommand.Parameters.Add(new SqlCeParameter("@p5", SqlDbType.NVarChar, 0, ParameterDirection.Input, true, 0, 0, "PrimaryProbe", System.Data.DataRowVersion.Current, null));
            this._adapter.InsertCommand.Parameters.Add(new SqlCeParameter("@p6", SqlDbType.NVarChar, 0, ParameterDirection.Input, true, 0, 0, "PrimaryProbeSN", System.Data.DataRowVersion.Current, null));
            this._adapter.InsertCommand.Parameters.Add(new SqlCeParameter("@p7", SqlDbType.NVarChar, 0, ParameterDirection.Input, true, 0, 0, "SecondaryProbe", System.Data.DataRowVersion.Current, null));
            this._adapter.InsertCommand.Parameters.Add(new SqlCeParameter("@p8", SqlDbType.NVarChar, 0, ParameterDirection.Input, true, 0, 0, "SecondaryProbeSN", System.Data.DataRowVersion.Current, null));
            this._adapter.InsertCommand.Parameters.Add(new SqlCeParameter("@p9", SqlDbType.SmallInt, 0, ParameterDirection.Input, true, 0, 0, "CTTestMode", System.Data.DataRowVersion.Current, null));
            #endregion

            #region UpdateCommand
            this._adapter.UpdateCommand = new SqlCeCommand();
            this._adapter.UpdateCommand.Connection = this.Connection;
            this._adapter.UpdateCommand.CommandText = "UPDATE [CTTestMaster] SET [CTTestMaster_Key] = @p1, [MasterTestRecord_Key] = @p2, " +
                "[DateTime] = @p3, [Phase] = @p4, [PrimaryProbe] = @p5, [PrimaryProbeSN] = @p6, [" +
                "SecondaryProbe] = @p7, [SecondaryProbeSN] = @p8, [CTTestMode] = @p9 WHERE (([CTT" +
                "estMaster_Key] = @p10))";
            this._adapter.UpdateCommand.CommandType = CommandType.Text;
            this._adapter.UpdateCommand.Parameters.Add(new SqlCeParameter("@p1", SqlDbType.BigInt, 0, ParameterDirection.Input, true, 0, 0, "CTTestMaster_Key", System.Data.DataRowVersion.Current, null));
            this._adapter.UpdateCommand.Parameters.Add(new SqlCeParameter("@p2", SqlDbType.BigInt, 0, ParameterDirection.Input, true, 0, 0, "MasterTestRecord_Key", System.Data.DataRowVersion.Current, null));
            this._adapter.UpdateCommand.Parameters.Add(new SqlCeParameter("@p3", SqlDbType.DateTime, 0, ParameterDirection.Input, true, 0, 0, "DateTime", System.Data.DataRowVersion.Current, null));
            this._adapter.UpdateCommand.Parameters.Add(new SqlCeParameter("@p4", SqlDbType.NChar, 0, ParameterDirection.Input, true, 0, 0, "Phase", System.Data.DataRowVersion.Current, null));
            this._adapter.UpdateCommand.Parameters.Add(new SqlCeParameter("@p5", SqlDbType.NVarChar, 0, ParameterDirection.Input, true, 0, 0, "PrimaryProbe", System.Data.DataRowVersion.Current, null));
            this._adapter.UpdateCommand.Parameters.Add(new SqlCeParameter("@p6", SqlDbType.NVarChar, 0, ParameterDirection.Input, true, 0, 0, "PrimaryProbeSN", System.Data.DataRowVersion.Current, null));
            this._adapter.UpdateCommand.Parameters.Add(new SqlCeParameter("@p7", SqlDbType.NVarChar, 0, ParameterDirection.Input, true, 0, 0, "SecondaryProbe", System.Data.DataRowVersion.Current, null));
            this._adapter.UpdateCommand.Parameters.Add(new SqlCeParameter("@p8", SqlDbType.NVarChar, 0, ParameterDirection.Input, true, 0, 0, "SecondaryProbeSN", System.Data.DataRowVersion.Current, null));
            this._adapter.UpdateCommand.Parameters.Add(new SqlCeParameter("@p9", SqlDbType.SmallInt, 0, ParameterDirection.Input, true, 0, 0, "CTTestMode", System.Data.DataRowVersion.Current, null));
            this._adapter.UpdateCommand.Parameters.Add(new SqlCeParameter("@p10", SqlDbType.BigInt, 0, ParameterDirection.Input, true, 0, 0, "CTTestMaster_Key", System.Data.DataRowVersion.Original, null));
            #endregion
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitConnection() {
            this._connection = new SqlCeConnection();
            this._connection.ConnectionString =
                "Data Source =" + System.IO.Path.GetDirectoryName(
                    System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase)
                + "\\PowerMasterDatabase.sdf;";
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitCommandCollection() {
            this._commandCollection = new SqlCeCommand[1];
            this._commandCollection[0] = new SqlCeCommand();
            this._commandCollection[0].Connection = this.Connection;
            this._commandCollection[0].CommandText = "SELECT [CTTestMaster_Key], [MasterTestRecord_Key], [DateTime], [Phase], [Primar" +
                "yProbe], [PrimaryProbeSN], [SecondaryProbe], [SecondaryProbeSN], [CTTestMode] FR" +
                "OM [CTTestMaster]";
            this._commandCollection[0].CommandType = System.Data.CommandType.Text;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(PowerMasterDataSet.CTTestMasterDataTable dataTable) {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }
        
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual PowerMasterDataSet.CTTestMasterDataTable GetData() {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            PowerMasterDataSet.CTTestMasterDataTable dataTable = new PowerMasterDataSet.CTTestMasterDataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(PowerMasterDataSet.CTTestMasterDataTable dataTable) {
            return this.Adapter.Update(dataTable);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(PowerMasterDataSet dataSet) {
            return this.Adapter.Update(dataSet, "CTTestMaster");
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(DataRow dataRow) {
            return this.Adapter.Update(new DataRow[] {
                        dataRow});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(DataRow[] dataRows) {
            return this.Adapter.Update(dataRows);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Delete, true)]
        public virtual int Delete(long p1) {
            ((SqlCeParameter)(this.Adapter.DeleteCommand.Parameters[0])).Value = ((long)(p1));
            System.Data.ConnectionState previousConnectionState = this.Adapter.DeleteCommand.Connection.State;
            if (((this.Adapter.DeleteCommand.Connection.State & System.Data.ConnectionState.Open) 
                        != System.Data.ConnectionState.Open)) {
                this.Adapter.DeleteCommand.Connection.Open();
            }
            int returnValue;
            try {
                returnValue = this.Adapter.DeleteCommand.ExecuteNonQuery();
            }
            finally {
                if ((previousConnectionState == System.Data.ConnectionState.Closed)) {
                    this.Adapter.DeleteCommand.Connection.Close();
                }
            }
            return returnValue;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Insert, true)]
        public virtual int Insert(long p1, long p2, System.DateTime p3, string p4, string p5, string p6, string p7, string p8, short p9) {
            ((SqlCeParameter)(this.Adapter.InsertCommand.Parameters[0])).Value = ((long)(p1));
            ((SqlCeParameter)(this.Adapter.InsertCommand.Parameters[1])).Value = ((long)(p2));
            ((SqlCeParameter)(this.Adapter.InsertCommand.Parameters[2])).Value = ((System.DateTime)(p3));
            if ((p4 == null)) {
                throw new global::System.ArgumentNullException("p4");
            }
            else {
                ((SqlCeParameter)(this.Adapter.InsertCommand.Parameters[3])).Value = ((string)(p4));
            }
            if ((p5 == null)) {
                throw new global::System.ArgumentNullException("p5");
            }
            else {
                ((SqlCeParameter)(this.Adapter.InsertCommand.Parameters[4])).Value = ((string)(p5));
            }
            if ((p6 == null)) {
                throw new global::System.ArgumentNullException("p6");
            }
            else {
                ((SqlCeParameter)(this.Adapter.InsertCommand.Parameters[5])).Value = ((string)(p6));
            }
            if ((p7 == null)) {
                throw new global::System.ArgumentNullException("p7");
            }
            else {
                ((SqlCeParameter)(this.Adapter.InsertCommand.Parameters[6])).Value = ((string)(p7));
            }
            if ((p8 == null)) {
                throw new global::System.ArgumentNullException("p8");
            }
            else {
                ((SqlCeParameter)(this.Adapter.InsertCommand.Parameters[7])).Value = ((string)(p8));
            }
            ((SqlCeParameter)(this.Adapter.InsertCommand.Parameters[8])).Value = ((short)(p9));
            System.Data.ConnectionState previousConnectionState = this.Adapter.InsertCommand.Connection.State;
            if (((this.Adapter.InsertCommand.Connection.State & System.Data.ConnectionState.Open) 
                        != System.Data.ConnectionState.Open)) {
                this.Adapter.InsertCommand.Connection.Open();
            }
            int returnValue;
            try {
                returnValue = this.Adapter.InsertCommand.ExecuteNonQuery();
            }
            finally {
                if ((previousConnectionState == System.Data.ConnectionState.Closed)) {
                    this.Adapter.InsertCommand.Connection.Close();
                }
            }
            return returnValue;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Update, true)]
        public virtual int Update(
                    long p1, 
                    long p2, 
                    System.DateTime p3, 
                    string p4, 
                    string p5, 
                    string p6, 
                    string p7, 
                    string p8, 
                    short p9, 
                    long p10) {
            ((SqlCeParameter)(this.Adapter.UpdateCommand.Parameters[0])).Value = ((long)(p1));
            ((SqlCeParameter)(this.Adapter.UpdateCommand.Parameters[1])).Value = ((long)(p2));
            ((SqlCeParameter)(this.Adapter.UpdateCommand.Parameters[2])).Value = ((System.DateTime)(p3));
            if ((p4 == null)) {
                throw new global::System.ArgumentNullException("p4");
            }
            else {
                ((SqlCeParameter)(this.Adapter.UpdateCommand.Parameters[3])).Value = ((string)(p4));
            }
            if ((p5 == null)) {
                throw new global::System.ArgumentNullException("p5");
            }
            else {
                ((SqlCeParameter)(this.Adapter.UpdateCommand.Parameters[4])).Value = ((string)(p5));
            }
            if ((p6 == null)) {
                throw new global::System.ArgumentNullException("p6");
            }
            else {
                ((SqlCeParameter)(this.Adapter.UpdateCommand.Parameters[5])).Value = ((string)(p6));
            }
            if ((p7 == null)) {
                throw new global::System.ArgumentNullException("p7");
            }
            else {
                ((SqlCeParameter)(this.Adapter.UpdateCommand.Parameters[6])).Value = ((string)(p7));
            }
            if ((p8 == null)) {
                throw new global::System.ArgumentNullException("p8");
            }
            else {
                ((SqlCeParameter)(this.Adapter.UpdateCommand.Parameters[7])).Value = ((string)(p8));
            }
            ((SqlCeParameter)(this.Adapter.UpdateCommand.Parameters[8])).Value = ((short)(p9));
            ((SqlCeParameter)(this.Adapter.UpdateCommand.Parameters[9])).Value = ((long)(p10));
            System.Data.ConnectionState previousConnectionState = this.Adapter.UpdateCommand.Connection.State;
            if (((this.Adapter.UpdateCommand.Connection.State & System.Data.ConnectionState.Open) 
                        != System.Data.ConnectionState.Open)) {
                this.Adapter.UpdateCommand.Connection.Open();
            }
            int returnValue;
            try {
                returnValue = this.Adapter.UpdateCommand.ExecuteNonQuery();
            }
            finally {
                if ((previousConnectionState == System.Data.ConnectionState.Closed)) {
                    this.Adapter.UpdateCommand.Connection.Close();
                }
            }
            return returnValue;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Update, true)]
        public virtual int Update(
                    long p2, 
                    System.DateTime p3, 
                    string p4, 
                    string p5, 
                    string p6, 
                    string p7, 
                    string p8, 
                    short p9, 
                    long p10) {
            return this.Update(p10, p2, p3, p4, p5, p6, p7, p8, p9, p10);
        }
    }
}

#pragma warning restore 1591
