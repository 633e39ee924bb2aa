/*
 * Moves rows of a PT table between a SQL Server Compact database file and a typed
 * PowerMasterDataSet.PTDataTable. The adapter, the connection and the select command are each
 * built lazily on first use, and all of them share one connection, which the Connection setter
 * rewires across every command already built. Fill and GetData run the select-all command. The
 * row-based Update overloads hand changed rows to the adapter, which runs its insert, update or
 * delete command for each row. Insert, Delete and the scalar Update overloads fill those same
 * commands' parameters and execute them directly, opening the connection only when it is not open
 * and closing it again only if it had been closed.
 */
namespace Product.PowerMasterDataSetTableAdapters {
	using System;
	using System.Data;
	using System.Data.Common;
	using System.Data.SqlServerCe;
	using System.Diagnostics;

	[System.ComponentModel.DesignerCategory("code")]
	[System.ComponentModel.DataObject(true)]
	public class PTTableAdapter : System.ComponentModel.Component, ICustomTableAdapter {
		/// <summary>
		/// Null until the Adapter getter first runs InitAdapter; holds the table mapping and the
		/// insert, update and delete commands.
		/// </summary>
		private SqlCeDataAdapter _adapter;

		/// <summary>
		/// Null until InitConnection runs from the getter or a caller assigns a connection through
		/// the setter.
		/// </summary>
		private SqlCeConnection _connection;

		/// <summary>
		/// Index 0 holds the select-all command; null until CommandCollection is first read.
		/// </summary>
		private SqlCeCommand[] _commandCollection;

		/// <summary>
		/// Read only by Fill; GetData always loads into a fresh table, so this flag does not affect
		/// it.
		/// </summary>
		private bool _clearBeforeFill;

		/// <summary>
		/// Reading this forces the lazy adapter build, so the returned adapter always has its
		/// commands set.
		/// </summary>
		public SqlCeDataAdapter AdoDataAdapter {
			get { return this.Adapter; }
		}

		/// <summary>
		/// Assigning here goes through the Connection setter, so every command already built is
		/// moved to the new connection.
		/// </summary>
		public SqlCeConnection AdoConnection {
			get { return this.Connection; }
			set { this.Connection = value; }
		}

		/// <summary>
		/// Returns the raw field rather than the lazy property, so it is null until Fill, GetData
		/// or the Connection setter has caused the select command to be built.
		/// </summary>
		public SqlCeCommand[] AdoCommandCollection {
			get { return _commandCollection; }
		}

		[System.Diagnostics.DebuggerNonUserCode()]
		public PTTableAdapter() {
			// With true as the default, Fill replaces the table's rows instead of adding to them.
			this.ClearBeforeFill = true;
		}

		[System.Diagnostics.DebuggerNonUserCode()]
		private SqlCeDataAdapter Adapter {
			get {
				// Lazy build: InitAdapter reads Connection, so the first adapter access can also
				// create the default connection.
				if ((this._adapter == null)) {
					this.InitAdapter();
				}
				return this._adapter;
			}
		}

		[System.Diagnostics.DebuggerNonUserCode()]
		internal SqlCeConnection Connection {
			get {
				// Lazy build of the default connection to the .sdf file next to the executing
				// assembly.
				if ((this._connection == null)) {
					this.InitConnection();
				}
				return this._connection;
			}
			set {
				// The field is stored before Adapter is touched, so that an adapter first built
				// here by InitAdapter picks up this new connection rather than creating the
				// default one.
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
				// Reading CommandCollection here builds the select command if needed, so it is
				// bound to the new connection too.
				for (int i = 0; (i < this.CommandCollection.Length); i = (i + 1)) {
					if ((this.CommandCollection[i] != null)) {
						((SqlCeCommand)(this.CommandCollection[i])).Connection = value;
					}
				}
			}
		}

		[System.Diagnostics.DebuggerNonUserCode()]
		protected SqlCeCommand[] CommandCollection {
			get {
				// Lazy build; InitCommandCollection reads Connection, so this may also create the
				// default connection.
				if ((this._commandCollection == null)) {
					this.InitCommandCollection();
				}
				return this._commandCollection;
			}
		}

		[System.Diagnostics.DebuggerNonUserCode()]
		public bool ClearBeforeFill {
			get {
				return this._clearBeforeFill;
			}
			set {
				this._clearBeforeFill = value;
			}
		}

		[System.Diagnostics.DebuggerNonUserCode()]
		private void InitAdapter() {
			this._adapter = new SqlCeDataAdapter();
			global::System.Data.Common.DataTableMapping tableMapping = new global::System.Data.Common.DataTableMapping();
			// "Table" is the name the adapter gives the first result set; this maps it onto the
			// dataset's PT table with identical column names.
			tableMapping.SourceTable = "Table";
			tableMapping.DataSetTable = "PT";
			tableMapping.ColumnMappings.Add("PT_Key", "PT_Key");
			tableMapping.ColumnMappings.Add("Manufacturer", "Manufacturer");
			tableMapping.ColumnMappings.Add("Model", "Model");
			tableMapping.ColumnMappings.Add("CatalogNumber", "CatalogNumber");
			tableMapping.ColumnMappings.Add("AccuracyClass", "AccuracyClass");
			tableMapping.ColumnMappings.Add("BurdenClass", "BurdenClass");
			tableMapping.ColumnMappings.Add("NameplateRatio", "NameplateRatio");
			tableMapping.ColumnMappings.Add("RatedVoltage", "RatedVoltage");
			tableMapping.ColumnMappings.Add("Enabled", "Enabled");
			tableMapping.ColumnMappings.Add("LastModified", "LastModified");
			this._adapter.TableMappings.Add(tableMapping);
			this._adapter.DeleteCommand = new SqlCeCommand();
			// Reading Connection here creates the default connection if none was set yet.
			this._adapter.DeleteCommand.Connection = this.Connection;
			this._adapter.DeleteCommand.CommandText = @"DELETE FROM [PT] WHERE (([PT_Key] = @p1))";
			this._adapter.DeleteCommand.CommandType = System.Data.CommandType.Text;
			// Uses the Original version of PT_Key, so a row is deleted by the key it was loaded
			// with even if the key was edited locally.
			this._adapter.DeleteCommand.Parameters.Add(new SqlCeParameter("@p1", System.Data.SqlDbType.BigInt, 0, System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "PT_Key", System.Data.DataRowVersion.Original, null));
			this._adapter.InsertCommand = new SqlCeCommand();
			this._adapter.InsertCommand.Connection = this.Connection;
			// PT_Key is written explicitly, so the key value comes from the row or caller.
			this._adapter.InsertCommand.CommandText = "INSERT INTO [PT] ([PT_Key], [Manufacturer], [Model], [CatalogNumber], [AccuracyClass" +
				"], [BurdenClass], [NameplateRatio], [RatedVoltage], [Enabled], [LastModified]) VA" +
				"LUES (@p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10)";
			this._adapter.InsertCommand.CommandType = System.Data.CommandType.Text;
			this._adapter.InsertCommand.Parameters.Add(new SqlCeParameter("@p1", System.Data.SqlDbType.BigInt, 0, System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "PT_Key", System.Data.DataRowVersion.Current, null));
			this._adapter.InsertCommand.Parameters.Add(new SqlCeParameter("@p2", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "Manufacturer", System.Data.DataRowVersion.Current, null));
			this._adapter.InsertCommand.Parameters.Add(new SqlCeParameter("@p3", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "Model", System.Data.DataRowVersion.Current, null));
			this._adapter.InsertCommand.Parameters.Add(new SqlCeParameter("@p4", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "CatalogNumber", System.Data.DataRowVersion.Current, null));
			this._adapter.InsertCommand.Parameters.Add(new SqlCeParameter("@p5", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "AccuracyClass", System.Data.DataRowVersion.Current, null));
			this._adapter.InsertCommand.Parameters.Add(new SqlCeParameter("@p6", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "BurdenClass", System.Data.DataRowVersion.Current, null));
			this._adapter.InsertCommand.Parameters.Add(new SqlCeParameter("@p7", System.Data.SqlDbType.Real, 0, System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "NameplateRatio", System.Data.DataRowVersion.Current, null));
			this._adapter.InsertCommand.Parameters.Add(new SqlCeParameter("@p8", System.Data.SqlDbType.Real, 0, System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "RatedVoltage", System.Data.DataRowVersion.Current, null));
			this._adapter.InsertCommand.Parameters.Add(new SqlCeParameter("@p9", System.Data.SqlDbType.Bit, 0, System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "Enabled", System.Data.DataRowVersion.Current, null));
			this._adapter.InsertCommand.Parameters.Add(new SqlCeParameter("@p10", System.Data.SqlDbType.DateTime, 0, System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "LastModified", System.Data.DataRowVersion.Current, null));
			this._adapter.UpdateCommand = new SqlCeCommand();
			this._adapter.UpdateCommand.Connection = this.Connection;
			// @p1 writes the row's current key and @p11 matches on its original key, so key edits
			// are allowed: a row loaded with key 5 and changed to 7 sends @p1 = 7 and @p11 = 5.
			this._adapter.UpdateCommand.CommandText = @"UPDATE [PT] SET [PT_Key] = @p1, [Manufacturer] = @p2, [Model] = @p3, [CatalogNumber] = @p4, [AccuracyClass] = @p5, [BurdenClass] = @p6, [NameplateRatio] = @p7, [RatedVoltage] = @p8, [Enabled] = @p9, [LastModified] = @p10 WHERE (([PT_Key] = @p11))";
			this._adapter.UpdateCommand.CommandType = System.Data.CommandType.Text;
			this._adapter.UpdateCommand.Parameters.Add(new SqlCeParameter("@p1", System.Data.SqlDbType.BigInt, 0, System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "PT_Key", System.Data.DataRowVersion.Current, null));
			this._adapter.UpdateCommand.Parameters.Add(new SqlCeParameter("@p2", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "Manufacturer", System.Data.DataRowVersion.Current, null));
			this._adapter.UpdateCommand.Parameters.Add(new SqlCeParameter("@p3", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "Model", System.Data.DataRowVersion.Current, null));
			this._adapter.UpdateCommand.Parameters.Add(new SqlCeParameter("@p4", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "CatalogNumber", System.Data.DataRowVersion.Current, null));
			this._adapter.UpdateCommand.Parameters.Add(new SqlCeParameter("@p5", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "AccuracyClass", System.Data.DataRowVersion.Current, null));
			this._adapter.UpdateCommand.Parameters.Add(new SqlCeParameter("@p6", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "BurdenClass", System.Data.DataRowVersion.Current, null));
			this._adapter.UpdateCommand.Parameters.Add(new SqlCeParameter("@p7", System.Data.SqlDbType.Real, 0, System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "NameplateRatio", System.Data.DataRowVersion.Current, null));
			this._adapter.UpdateCommand.Parameters.Add(new SqlCeParameter("@p8", System.Data.SqlDbType.Real, 0, System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "RatedVoltage", System.Data.DataRowVersion.Current, null));
			this._adapter.UpdateCommand.Parameters.Add(new SqlCeParameter("@p9", System.Data.SqlDbType.Bit, 0, System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "Enabled", System.Data.DataRowVersion.Current, null));
			this._adapter.UpdateCommand.Parameters.Add(new SqlCeParameter("@p10", System.Data.SqlDbType.DateTime, 0, System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "LastModified", System.Data.DataRowVersion.Current, null));
			// Original row version: the WHERE clause finds the row by the key it had when loaded.
			this._adapter.UpdateCommand.Parameters.Add(new SqlCeParameter("@p11", System.Data.SqlDbType.BigInt, 0, System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "PT_Key", System.Data.DataRowVersion.Original, null));
		}

		[System.Diagnostics.DebuggerNonUserCode()]
		private void InitConnection() {
			this._connection = new SqlCeConnection();
			// The path is only built here; whether PowerMasterDatabase.sdf exists is not checked
			// until the connection is opened.
			this._connection.ConnectionString = ("Data Source =" + (System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase) + "\\PowerMasterDatabase.sdf;"));
		}

		[System.Diagnostics.DebuggerNonUserCode()]
		private void InitCommandCollection() {
			// One command only: a select of all ten mapped columns with no WHERE, so Fill and
			// GetData load every row of PT.
			this._commandCollection = new SqlCeCommand[1];
			this._commandCollection[0] = new SqlCeCommand();
			this._commandCollection[0].Connection = this.Connection;
			this._commandCollection[0].CommandText = "SELECT [PT_Key], [Manufacturer], [Model], [CatalogNumber], [AccuracyClass], [Burden" +
				"Class], [NameplateRatio], [RatedVoltage], [Enabled], [LastModified] FROM [PT]";
			this._commandCollection[0].CommandType = System.Data.CommandType.Text;
		}

		[System.Diagnostics.DebuggerNonUserCode()]
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Fill, true)]
		public virtual int Fill(PowerMasterDataSet.PTDataTable dataTable) {
			// The select command is reassigned on every call, so any SelectCommand set on the
			// adapter from outside is replaced.
			this.Adapter.SelectCommand = this.CommandCollection[0];
			if ((this.ClearBeforeFill == true)) {
				// When ClearBeforeFill is false the table's existing rows are kept and the fetched
				// rows are loaded into the same table.
				dataTable.Clear();
			}
			// The adapter opens and closes the connection itself if it is closed, and returns the
			// number of rows it loaded.
			int returnValue = this.Adapter.Fill(dataTable);
			return returnValue;
		}

		[System.Diagnostics.DebuggerNonUserCode()]
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, true)]
		public virtual PowerMasterDataSet.PTDataTable GetData() {
			// The loaded row count is not returned; callers get only the new table.
			this.Adapter.SelectCommand = this.CommandCollection[0];
			PowerMasterDataSet.PTDataTable dataTable = new PowerMasterDataSet.PTDataTable();
			this.Adapter.Fill(dataTable);
			return dataTable;
		}

		[System.Diagnostics.DebuggerNonUserCode()]
		public virtual int Update(PowerMasterDataSet.PTDataTable dataTable) {
			// The adapter checks each row's RowState: added rows go to InsertCommand, modified
			// rows to UpdateCommand and deleted rows to DeleteCommand; unchanged rows are skipped.
			// Returns the total rows affected.
			return this.Adapter.Update(dataTable);
		}

		[System.Diagnostics.DebuggerNonUserCode()]
		public virtual int Update(PowerMasterDataSet dataSet) {
			// "PT" must match the DataSetTable name set in InitAdapter's mapping for the adapter
			// to find the table.
			return this.Adapter.Update(dataSet, "PT");
		}

		[System.Diagnostics.DebuggerNonUserCode()]
		public virtual int Update(DataRow dataRow) {
			// Wraps the single row so that it takes the same array path as the overload below.
			return this.Adapter.Update(new DataRow[] {
                        dataRow});
		}

		[System.Diagnostics.DebuggerNonUserCode()]
		public virtual int Update(DataRow[] dataRows) {
			return this.Adapter.Update(dataRows);
		}

		[System.Diagnostics.DebuggerNonUserCode()]
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Delete, true)]
		public virtual int Delete(long p1) {
			((SqlCeParameter)(this.Adapter.DeleteCommand.Parameters[0])).Value = ((long)(p1));
			// Saved before any change, so the finally block can restore the caller's connection
			// state.
			ConnectionState previousConnectionState = this.Adapter.DeleteCommand.Connection.State;
			// Tests only the Open flag, so a connection the caller already opened is reused as it
			// is.
			if (((this.Adapter.DeleteCommand.Connection.State & ConnectionState.Open) 
						!= ConnectionState.Open)) {
				this.Adapter.DeleteCommand.Connection.Open();
			}
			try {
				int returnValue = this.Adapter.DeleteCommand.ExecuteNonQuery();
				return returnValue;
			}
			finally {
				// Only a connection opened by this method is closed; a caller holding it open for
				// several calls keeps it open.
				if ((previousConnectionState == ConnectionState.Closed)) {
					this.Adapter.DeleteCommand.Connection.Close();
				}
			}
		}

		[System.Diagnostics.DebuggerNonUserCode()]
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Insert, true)]
		public virtual int Insert(long p1, string p2, string p3, string p4, string p5, string p6, float p7, float p8, bool p9, System.DateTime p10) {
			((SqlCeParameter)(this.Adapter.InsertCommand.Parameters[0])).Value = ((long)(p1));
			// Each null string throws ArgumentNullException naming the parameter before anything
			// runs; value-type arguments cannot be null. Parameters assigned before the throw keep
			// their new values on the shared command.
			if ((p2 == null)) {
				throw new global::System.ArgumentNullException("p2");
			}
			else {
				((SqlCeParameter)(this.Adapter.InsertCommand.Parameters[1])).Value = ((string)(p2));
			}
			if ((p3 == null)) {
				throw new global::System.ArgumentNullException("p3");
			}
			else {
				((SqlCeParameter)(this.Adapter.InsertCommand.Parameters[2])).Value = ((string)(p3));
			}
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
			((SqlCeParameter)(this.Adapter.InsertCommand.Parameters[6])).Value = ((float)(p7));
			((SqlCeParameter)(this.Adapter.InsertCommand.Parameters[7])).Value = ((float)(p8));
			((SqlCeParameter)(this.Adapter.InsertCommand.Parameters[8])).Value = ((bool)(p9));
			((SqlCeParameter)(this.Adapter.InsertCommand.Parameters[9])).Value = ((System.DateTime)(p10));
			// Same open-if-needed and restore pattern as Delete.
			ConnectionState previousConnectionState = this.Adapter.InsertCommand.Connection.State;
			if (((this.Adapter.InsertCommand.Connection.State & ConnectionState.Open) 
						!= ConnectionState.Open)) {
				this.Adapter.InsertCommand.Connection.Open();
			}
			try {
				// Returns the rows affected reported by the database for this single INSERT.
				int returnValue = this.Adapter.InsertCommand.ExecuteNonQuery();
				return returnValue;
			}
			finally {
				if ((previousConnectionState == ConnectionState.Closed)) {
					this.Adapter.InsertCommand.Connection.Close();
				}
			}
		}

		/// <summary>
		/// Runs UpdateCommand directly: p1 to p10 become the new column values, including the key,
		/// and p11 is the key the row is matched on.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode()]
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update, true)]
		public virtual int Update(long p1, string p2, string p3, string p4, string p5, string p6, float p7, float p8, bool p9, System.DateTime p10, long p11) {
			((SqlCeParameter)(this.Adapter.UpdateCommand.Parameters[0])).Value = ((long)(p1));
			// The same null checks as Insert; the UPDATE is not sent if any string argument is
			// null.
			if ((p2 == null)) {
				throw new global::System.ArgumentNullException("p2");
			}
			else {
				((SqlCeParameter)(this.Adapter.UpdateCommand.Parameters[1])).Value = ((string)(p2));
			}
			if ((p3 == null)) {
				throw new global::System.ArgumentNullException("p3");
			}
			else {
				((SqlCeParameter)(this.Adapter.UpdateCommand.Parameters[2])).Value = ((string)(p3));
			}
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
			((SqlCeParameter)(this.Adapter.UpdateCommand.Parameters[6])).Value = ((float)(p7));
			((SqlCeParameter)(this.Adapter.UpdateCommand.Parameters[7])).Value = ((float)(p8));
			((SqlCeParameter)(this.Adapter.UpdateCommand.Parameters[8])).Value = ((bool)(p9));
			((SqlCeParameter)(this.Adapter.UpdateCommand.Parameters[9])).Value = ((System.DateTime)(p10));
			((SqlCeParameter)(this.Adapter.UpdateCommand.Parameters[10])).Value = ((long)(p11));
			// Same open-if-needed and restore pattern as Delete.
			ConnectionState previousConnectionState = this.Adapter.UpdateCommand.Connection.State;
			if (((this.Adapter.UpdateCommand.Connection.State & ConnectionState.Open) 
						!= ConnectionState.Open)) {
				this.Adapter.UpdateCommand.Connection.Open();
			}
			try {
				int returnValue = this.Adapter.UpdateCommand.ExecuteNonQuery();
				return returnValue;
			}
			finally {
				if ((previousConnectionState == ConnectionState.Closed)) {
					this.Adapter.UpdateCommand.Connection.Close();
				}
			}
		}

		/// <summary>
		/// Convenience overload for edits that keep the key unchanged.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode()]
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update, true)]
		public virtual int Update(string p2, string p3, string p4, string p5, string p6, float p7, float p8, bool p9, System.DateTime p10, long p11) {
			// p11 is passed as both the new key and the match key. For example, Update("A", ...,
			// 42) runs SET PT_Key = 42 ... WHERE PT_Key = 42, so the row keeps its key.
			return this.Update(p11, p2, p3, p4, p5, p6, p7, p8, p9, p10, p11);
		}
	}
}
