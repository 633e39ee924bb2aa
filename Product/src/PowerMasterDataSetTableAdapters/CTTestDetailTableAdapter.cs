/*
 * Moves rows between the CTTestDetail table of a SQL Server Compact database file and a typed
 * CTTestDetailDataTable. The data adapter, the connection and the command collection are each
 * created on first access, and every command shares one connection. Fill and GetData run the
 * single SELECT held at index 0 of the command collection. The Update overloads that take a table,
 * data set or rows let the SqlCeDataAdapter choose the INSERT, UPDATE or DELETE command from each
 * row's state. The parameter-based Insert, Update and Delete run their command directly, and rows
 * are located by the pair CTTestMaster_Key and Burden.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlServerCe;

namespace Product.PowerMasterDataSetTableAdapters {
    
    /// <summary>
    /// DataObjectAttribute(true) marks the class as a data object for design-time data-binding
    /// tools, and the DataObjectMethod attributes below tag which methods fill, select, insert,
    /// update and delete.
    /// </summary>
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class CTTestDetailTableAdapter : global::System.ComponentModel.Component, ICustomTableAdapter {
        /// <summary>
        /// Null until the Adapter property is first read. It then holds the table mapping plus the
        /// insert, update and delete commands, and Fill or GetData set its SelectCommand on each
        /// call.
        /// </summary>
        private SqlCeDataAdapter _adapter;
        
        /// <summary>
        /// Null until Connection is read or assigned. Once set, it is the one connection used by
        /// every command of this adapter.
        /// </summary>
        private SqlCeConnection _connection;
        
        /// <summary>
        /// Holds one SELECT command at index 0 after InitCommandCollection runs.
        /// </summary>
        private SqlCeCommand[] _commandCollection;

        /// <summary>
        /// Read only by Fill, and set to true by the constructor.
        /// </summary>
        private bool _clearBeforeFill;

        /// <summary>
        /// Reading this creates the adapter if needed, and that in turn creates the connection.
        /// </summary>
        public global::System.Data.SqlServerCe.SqlCeDataAdapter AdoDataAdapter {
            get {
                return this.Adapter;
            }
        }

        /// <summary>
        /// Goes through Connection, so assigning here also rewires every command already built.
        /// </summary>
        public SqlCeConnection AdoConnection {
            get {
                return this.Connection;
            }
            set {
                this.Connection = value;
            }
        }

        /// <summary>
        /// Returns the backing field rather than CommandCollection, so it is null until something
        /// has read CommandCollection, such as Fill, GetData or the Connection setter.
        /// </summary>
        public SqlCeCommand[] AdoCommandCollection {
            get {
                return this._commandCollection;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public CTTestDetailTableAdapter() {
            // Defaults to true so that Fill replaces the table's contents instead of adding to
            // them.
            this.ClearBeforeFill = true;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private SqlCeDataAdapter Adapter {
            get {
                // Lazy creation: InitAdapter reads Connection, so the connection is created first
                // if it does not exist yet.
                if ((this._adapter == null)) {
                    this.InitAdapter();
                }
                return this._adapter;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal SqlCeConnection Connection {
            get {
                // Lazy creation of the default connection to the .sdf file next to the assembly.
                if ((this._connection == null)) {
                    this.InitConnection();
                }
                return this._connection;
            }
            // The field is stored before Adapter or CommandCollection is touched. If either is
            // created lazily here, its commands then read Connection and already receive the new
            // value instead of building a default connection.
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
                // This covers the SELECT command, which is not one of the adapter's insert, update
                // or delete commands. Reading CommandCollection here may create it.
                for (int i = 0; (i < this.CommandCollection.Length); i = (i + 1)) {
                    if ((this.CommandCollection[i] != null)) {
                        ((SqlCeCommand)(this.CommandCollection[i])).Connection = value;
                    }
                }
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected SqlCeCommand[] CommandCollection {
            get {
                // Lazy creation of the SELECT command.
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
            // Builds the adapter with a mapping and three write commands. No SelectCommand is set
            // here; Fill and GetData assign it.
            _adapter = new SqlCeDataAdapter();
            DataTableMapping tableMapping = new DataTableMapping();
            // "Table" is the default source table name that DbDataAdapter.Fill gives the first
            // result set. Mapping it to CTTestDetail lets a fill of a data set land in the right
            // table, and each column keeps its own name.
            tableMapping.SourceTable = "Table";
            tableMapping.DataSetTable = "CTTestDetail";
            tableMapping.ColumnMappings.Add("CTTestMaster_Key", "CTTestMaster_Key");
            tableMapping.ColumnMappings.Add("Burden", "Burden");
            tableMapping.ColumnMappings.Add("PrimaryAmps", "PrimaryAmps");
            tableMapping.ColumnMappings.Add("SecondaryAmps", "SecondaryAmps");
            tableMapping.ColumnMappings.Add("PhaseShift", "PhaseShift");
            tableMapping.ColumnMappings.Add("Ohms", "Ohms");
            this._adapter.TableMappings.Add(tableMapping);
            this._adapter.DeleteCommand = new SqlCeCommand();
            this._adapter.DeleteCommand.Connection = this.Connection;
            // Deletes by the pair CTTestMaster_Key and Burden, which together identify a row to
            // this adapter.
            this._adapter.DeleteCommand.CommandText = "DELETE FROM [CTTestDetail] WHERE (([CTTestMaster_Key] = @p1) AND ([Burden] = @p2))";
            this._adapter.DeleteCommand.CommandType = global::System.Data.CommandType.Text;
            // The arguments are size 0, input direction, nullable, precision 0, scale 0, and the
            // source column. DataRowVersion.Original binds the value the row had when it was
            // loaded, so a row edited before it is deleted is still matched.
            this._adapter.DeleteCommand.Parameters.Add(new SqlCeParameter("@p1", global::System.Data.SqlDbType.BigInt, 0, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "CTTestMaster_Key", global::System.Data.DataRowVersion.Original, null));
            this._adapter.DeleteCommand.Parameters.Add(new SqlCeParameter("@p2", global::System.Data.SqlDbType.Real, 0, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "Burden", global::System.Data.DataRowVersion.Original, null));
            this._adapter.InsertCommand = new SqlCeCommand();
            this._adapter.InsertCommand.Connection = this.Connection;
            // Insert binds every column from the row's Current version, in the same order as @p1
            // to @p6.
            this._adapter.InsertCommand.CommandText = "INSERT INTO [CTTestDetail] ([CTTestMaster_Key], [Burden], [PrimaryAmps], [Seconda" +
                "ryAmps], [PhaseShift], [Ohms]) VALUES (@p1, @p2, @p3, @p4, @p5, @p6)";
            this._adapter.InsertCommand.CommandType = global::System.Data.CommandType.Text;
            this._adapter.InsertCommand.Parameters.Add(new SqlCeParameter("@p1", global::System.Data.SqlDbType.BigInt, 0, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "CTTestMaster_Key", global::System.Data.DataRowVersion.Current, null));
            this._adapter.InsertCommand.Parameters.Add(new SqlCeParameter("@p2", global::System.Data.SqlDbType.Real, 0, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "Burden", global::System.Data.DataRowVersion.Current, null));
            this._adapter.InsertCommand.Parameters.Add(new SqlCeParameter("@p3", global::System.Data.SqlDbType.Real, 0, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "PrimaryAmps", global::System.Data.DataRowVersion.Current, null));
            this._adapter.InsertCommand.Parameters.Add(new SqlCeParameter("@p4", global::System.Data.SqlDbType.Real, 0, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "SecondaryAmps", global::System.Data.DataRowVersion.Current, null));
            this._adapter.InsertCommand.Parameters.Add(new SqlCeParameter("@p5", global::System.Data.SqlDbType.Real, 0, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "PhaseShift", global::System.Data.DataRowVersion.Current, null));
            // Ohms is the only column typed as Float (double). The other measurements are Real
            // (single), which matches the nullable double taken by Insert and Update.
            this._adapter.InsertCommand.Parameters.Add(new SqlCeParameter("@p6", global::System.Data.SqlDbType.Float, 0, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "Ohms", global::System.Data.DataRowVersion.Current, null));
            this._adapter.UpdateCommand = new SqlCeCommand();
            this._adapter.UpdateCommand.Connection = this.Connection;
            // Sets all six columns from Current values and finds the row by the Original key and
            // Burden in @p7 and @p8. A row whose key or Burden was edited in memory therefore
            // still updates the stored row it came from.
            this._adapter.UpdateCommand.CommandText = "UPDATE [CTTestDetail] SET [CTTestMaster_Key] = @p1, [Burden] = @p2, [PrimaryAmps" +
                "] = @p3, [SecondaryAmps] = @p4, [PhaseShift] = @p5, [Ohms] = @p6 WHERE (([CTTes" +
                "tMaster_Key] = @p7) AND ([Burden] = @p8))";
            this._adapter.UpdateCommand.CommandType = global::System.Data.CommandType.Text;
            this._adapter.UpdateCommand.Parameters.Add(new SqlCeParameter("@p1", global::System.Data.SqlDbType.BigInt, 0, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "CTTestMaster_Key", global::System.Data.DataRowVersion.Current, null));
            this._adapter.UpdateCommand.Parameters.Add(new SqlCeParameter("@p2", global::System.Data.SqlDbType.Real, 0, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "Burden", global::System.Data.DataRowVersion.Current, null));
            this._adapter.UpdateCommand.Parameters.Add(new SqlCeParameter("@p3", global::System.Data.SqlDbType.Real, 0, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "PrimaryAmps", global::System.Data.DataRowVersion.Current, null));
            this._adapter.UpdateCommand.Parameters.Add(new SqlCeParameter("@p4", global::System.Data.SqlDbType.Real, 0, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "SecondaryAmps", global::System.Data.DataRowVersion.Current, null));
            this._adapter.UpdateCommand.Parameters.Add(new SqlCeParameter("@p5", global::System.Data.SqlDbType.Real, 0, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "PhaseShift", global::System.Data.DataRowVersion.Current, null));
            this._adapter.UpdateCommand.Parameters.Add(new SqlCeParameter("@p6", global::System.Data.SqlDbType.Float, 0, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "Ohms", global::System.Data.DataRowVersion.Current, null));
            // @p7 and @p8 repeat the source columns of @p1 and @p2 but read the Original version.
            this._adapter.UpdateCommand.Parameters.Add(new SqlCeParameter("@p7", global::System.Data.SqlDbType.BigInt, 0, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "CTTestMaster_Key", global::System.Data.DataRowVersion.Original, null));
            this._adapter.UpdateCommand.Parameters.Add(new SqlCeParameter("@p8", global::System.Data.SqlDbType.Real, 0, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "Burden", global::System.Data.DataRowVersion.Original, null));
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitConnection() {
            // The connection is created closed. The Insert, Update and Delete methods open it only
            // for the duration of each call.
            this._connection = new SqlCeConnection();
            // GetDirectoryName drops the file name and the trailing separator, so "\\" is added
            // before the file name. For example, a CodeBase of \App\Prog.exe gives the data source
            // \App\PowerMasterDatabase.sdf.
            this._connection.ConnectionString = "Data Source =" + System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase) + "\\PowerMasterDatabase.sdf;";
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitCommandCollection() {
            // Only one query exists, and both Fill and GetData use index 0.
            this._commandCollection = new SqlCeCommand[1];
            this._commandCollection[0] = new SqlCeCommand();
            this._commandCollection[0].Connection = this.Connection;
            this._commandCollection[0].CommandText = "SELECT [CTTestMaster_Key], [Burden], [PrimaryAmps], [SecondaryAmps], [PhaseShift" +
                "], [Ohms] FROM [CTTestDetail]";
            this._commandCollection[0].CommandType = global::System.Data.CommandType.Text;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(PowerMasterDataSet.CTTestDetailDataTable dataTable) {
            // The SELECT is assigned on every call because InitAdapter never sets one.
            this.Adapter.SelectCommand = this.CommandCollection[0];
            if ((this.ClearBeforeFill == true)) {
                // When ClearBeforeFill is false, the existing rows stay and the fetched rows are
                // loaded alongside them.
                dataTable.Clear();
            }
            // Returns the row count reported by DbDataAdapter.Fill. That method opens the
            // connection itself if it is closed and closes it again afterwards.
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual PowerMasterDataSet.CTTestDetailDataTable GetData() {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            // A new table is filled each time, so the result never contains earlier rows.
            PowerMasterDataSet.CTTestDetailDataTable dataTable = new PowerMasterDataSet.CTTestDetailDataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(PowerMasterDataSet.CTTestDetailDataTable dataTable) {
            // Each changed row runs the INSERT, UPDATE or DELETE command that matches its
            // RowState. The return value is the total number of rows affected.
            return this.Adapter.Update(dataTable);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(PowerMasterDataSet dataSet) {
            // Only the CTTestDetail table of the data set is written. Other tables in the same
            // data set are left pending.
            return this.Adapter.Update(dataSet, "CTTestDetail");
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(DataRow dataRow) {
            // Wraps the single row in a one-element array so it goes through the same path as the
            // array overload.
            return this.Adapter.Update(new DataRow[] {
                        dataRow});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(DataRow[] dataRows) {
            // Each row's RowState selects the command run for it.
            return this.Adapter.Update(dataRows);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Delete, true)]
        public virtual int Delete(long p1, float p2) {
            ((SqlCeParameter)(this.Adapter.DeleteCommand.Parameters[0])).Value = ((long)(p1));
            ((SqlCeParameter)(this.Adapter.DeleteCommand.Parameters[1])).Value = ((float)(p2));
            // The state is captured so the finally block can restore it. A caller who keeps the
            // connection open across several calls finds it still open afterwards.
            ConnectionState previousConnectionState = this.Adapter.DeleteCommand.Connection.State;
            // ConnectionState is a flags enum, so the Open bit is tested. For example, Open
            // combined with Executing counts as already open and is not reopened.
            if (((this.Adapter.DeleteCommand.Connection.State & ConnectionState.Open) 
                        != ConnectionState.Open)) {
                this.Adapter.DeleteCommand.Connection.Open();
            }
            try {
                // Returns the number of deleted rows, which is 0 when no row has this key and
                // Burden.
                int returnValue = this.Adapter.DeleteCommand.ExecuteNonQuery();
                return returnValue;
            }
            finally {
                // Runs even when ExecuteNonQuery throws. The connection is closed only if this
                // call found it Closed and opened it.
                if ((previousConnectionState == ConnectionState.Closed)) {
                    this.Adapter.DeleteCommand.Connection.Close();
                }
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Insert, true)]
        public virtual int Insert(long p1, float p2, float p3, float p4, float p5, System.Nullable<System.Double> p6) {
            ((SqlCeParameter)(this.Adapter.InsertCommand.Parameters[0])).Value = ((long)(p1));
            ((SqlCeParameter)(this.Adapter.InsertCommand.Parameters[1])).Value = ((float)(p2));
            ((SqlCeParameter)(this.Adapter.InsertCommand.Parameters[2])).Value = ((float)(p3));
            ((SqlCeParameter)(this.Adapter.InsertCommand.Parameters[3])).Value = ((float)(p4));
            ((SqlCeParameter)(this.Adapter.InsertCommand.Parameters[4])).Value = ((float)(p5));
            // A null p6 is sent as DBNull, so Ohms is stored as NULL. The Ohms parameter is the
            // only one declared as a nullable type in Insert and Update.
            if ((p6.HasValue == true)) {
                ((SqlCeParameter)(this.Adapter.InsertCommand.Parameters[5])).Value = ((double)(p6.Value));
            }
            else {
                ((SqlCeParameter)(this.Adapter.InsertCommand.Parameters[5])).Value = global::System.DBNull.Value;
            }
            // Uses the same open-if-needed and close-if-opened pattern as Delete.
            ConnectionState previousConnectionState = this.Adapter.InsertCommand.Connection.State;
            if (((this.Adapter.InsertCommand.Connection.State & ConnectionState.Open) 
                        != ConnectionState.Open)) {
                this.Adapter.InsertCommand.Connection.Open();
            }
            try {
                // Returns the number of inserted rows.
                int returnValue = this.Adapter.InsertCommand.ExecuteNonQuery();
                return returnValue;
            }
            finally {
                if ((previousConnectionState == ConnectionState.Closed)) {
                    this.Adapter.InsertCommand.Connection.Close();
                }
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Update, true)]
        public virtual int Update(long p1, float p2, float p3, float p4, float p5, System.Nullable<System.Double> p6, long p7, float p8) {
            ((SqlCeParameter)(this.Adapter.UpdateCommand.Parameters[0])).Value = ((long)(p1));
            ((SqlCeParameter)(this.Adapter.UpdateCommand.Parameters[1])).Value = ((float)(p2));
            ((SqlCeParameter)(this.Adapter.UpdateCommand.Parameters[2])).Value = ((float)(p3));
            ((SqlCeParameter)(this.Adapter.UpdateCommand.Parameters[3])).Value = ((float)(p4));
            ((SqlCeParameter)(this.Adapter.UpdateCommand.Parameters[4])).Value = ((float)(p5));
            // A null p6 writes NULL to Ohms, the same as in Insert.
            if ((p6.HasValue == true)) {
                ((SqlCeParameter)(this.Adapter.UpdateCommand.Parameters[5])).Value = ((double)(p6.Value));
            }
            else {
                ((SqlCeParameter)(this.Adapter.UpdateCommand.Parameters[5])).Value = global::System.DBNull.Value;
            }
            ((SqlCeParameter)(this.Adapter.UpdateCommand.Parameters[6])).Value = ((long)(p7));
            ((SqlCeParameter)(this.Adapter.UpdateCommand.Parameters[7])).Value = ((float)(p8));
            // Uses the same connection handling as Delete. p7 and p8, assigned just above, are the
            // current key and Burden that select the row to change.
            ConnectionState previousConnectionState = this.Adapter.UpdateCommand.Connection.State;
            if (((this.Adapter.UpdateCommand.Connection.State & ConnectionState.Open) 
                        != ConnectionState.Open)) {
                this.Adapter.UpdateCommand.Connection.Open();
            }
            try {
                // Returns the number of updated rows, which is 0 when no row matches p7 and p8.
                int returnValue = this.Adapter.UpdateCommand.ExecuteNonQuery();
                return returnValue;
            }
            finally {
                if ((previousConnectionState == ConnectionState.Closed)) {
                    this.Adapter.UpdateCommand.Connection.Close();
                }
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Update, true)]
        public virtual int Update(float p3, float p4, float p5, System.Nullable<System.Double> p6, long p7, float p8) {
            // Passes p7 and p8 both as the new values and as the WHERE values, so the key and
            // Burden never change. For example, Update(1f, 2f, 3f, null, 42, 5f) sets PrimaryAmps
            // 1, SecondaryAmps 2, PhaseShift 3 and Ohms NULL on the row whose key is 42 and Burden
            // is 5.
            return this.Update(p7, p8, p3, p4, p5, p6, p7, p8);
        }
    }
}
