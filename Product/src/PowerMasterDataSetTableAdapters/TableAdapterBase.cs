namespace Product.PowerMasterDataSetTableAdapters {
    using System;
    using System.Data;
    using System.Data.SqlServerCe;
    using System.Text;

    /// <summary>
    /// The part the generated table adapters of PowerMasterDataSet share: a SqlCeDataAdapter whose
    /// insert, update and delete commands are built from the columns and primary key of the typed
    /// table the adapter serves. Rows are read through the adapter's SelectCommand set by the
    /// caller (TordeniaDatabase.PerformFill), and written back by Update.
    /// </summary>
    public abstract class TableAdapterBase : System.ComponentModel.Component, ICustomTableAdapter {
        private SqlCeDataAdapter _adapter;

        private SqlCeConnection _connection;

        private readonly DataTable m_schema;

        /// <summary>
        /// The schema's TableName names the database table, its columns the database columns, and
        /// its PrimaryKey the columns that find a row again for update and delete.
        /// </summary>
        protected TableAdapterBase(DataTable schema) {
            m_schema = schema;
        }

        public SqlCeDataAdapter AdoDataAdapter {
            get { return this.Adapter; }
        }

        public SqlCeConnection AdoConnection {
            get { return this.Connection; }
            set { this.Connection = value; }
        }

        /// <summary>
        /// Stays null: these adapters hold no select queries of their own.
        /// </summary>
        public SqlCeCommand[] AdoCommandCollection {
            get { return null; }
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private SqlCeDataAdapter Adapter {
            get {
                if ((this._adapter == null)) {
                    this.InitAdapter();
                }
                return this._adapter;
            }
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        internal SqlCeConnection Connection {
            get {
                return this._connection;
            }
            set {
                this._connection = value;
                // Reading Adapter builds the commands first if needed; they then get the new
                // connection.
                if ((this.Adapter.InsertCommand != null)) {
                    this.Adapter.InsertCommand.Connection = value;
                }
                if ((this.Adapter.DeleteCommand != null)) {
                    this.Adapter.DeleteCommand.Connection = value;
                }
                if ((this.Adapter.UpdateCommand != null)) {
                    this.Adapter.UpdateCommand.Connection = value;
                }
            }
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private void InitAdapter() {
            this._adapter = new SqlCeDataAdapter();
            string table = "[" + m_schema.TableName + "]";
            DataColumn[] keys = m_schema.PrimaryKey;
            StringBuilder names = new StringBuilder();
            StringBuilder values = new StringBuilder();
            StringBuilder sets = new StringBuilder();
            StringBuilder where = new StringBuilder();
            StringBuilder deleteWhere = new StringBuilder();
            this._adapter.InsertCommand = NewCommand();
            this._adapter.UpdateCommand = NewCommand();
            this._adapter.DeleteCommand = NewCommand();
            // @p1..@pN take the row's current values, in column order; the key columns after them
            // take the row's original values, so a row whose key was edited is found by the old
            // key.
            for (int i = 0; i < m_schema.Columns.Count; i++) {
                DataColumn column = m_schema.Columns[i];
                string parameter = "@p" + (i + 1);
                names.Append(i > 0 ? ", " : "").Append("[").Append(column.ColumnName).Append("]");
                values.Append(i > 0 ? ", " : "").Append(parameter);
                sets.Append(i > 0 ? ", " : "").Append("[").Append(column.ColumnName).Append("] = ").Append(parameter);
                this._adapter.InsertCommand.Parameters.Add(NewParameter(parameter, column, DataRowVersion.Current));
                this._adapter.UpdateCommand.Parameters.Add(NewParameter(parameter, column, DataRowVersion.Current));
            }
            for (int k = 0; k < keys.Length; k++) {
                string parameter = "@p" + (m_schema.Columns.Count + k + 1);
                where.Append(k > 0 ? " AND " : "").Append("([").Append(keys[k].ColumnName).Append("] = ").Append(parameter).Append(")");
                deleteWhere.Append(k > 0 ? " AND " : "").Append("([").Append(keys[k].ColumnName).Append("] = @p").Append(k + 1).Append(")");
                this._adapter.UpdateCommand.Parameters.Add(NewParameter(parameter, keys[k], DataRowVersion.Original));
                this._adapter.DeleteCommand.Parameters.Add(NewParameter("@p" + (k + 1), keys[k], DataRowVersion.Original));
            }
            this._adapter.InsertCommand.CommandText = "INSERT INTO " + table + " (" + names + ") VALUES (" + values + ")";
            this._adapter.UpdateCommand.CommandText = "UPDATE " + table + " SET " + sets + " WHERE (" + where + ")";
            this._adapter.DeleteCommand.CommandText = "DELETE FROM " + table + " WHERE (" + deleteWhere + ")";
        }

        private SqlCeCommand NewCommand() {
            SqlCeCommand command = new SqlCeCommand();
            command.Connection = this.Connection;
            command.CommandType = CommandType.Text;
            return command;
        }

        private static SqlCeParameter NewParameter(string name, DataColumn column, DataRowVersion version) {
            return new SqlCeParameter(name, SqlDbTypeOf(column.DataType), 0, ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), column.ColumnName, version, null);
        }

        private static SqlDbType SqlDbTypeOf(Type type) {
            if (type == typeof(long)) return SqlDbType.BigInt;
            if (type == typeof(int)) return SqlDbType.Int;
            if (type == typeof(short)) return SqlDbType.SmallInt;
            if (type == typeof(byte)) return SqlDbType.TinyInt;
            if (type == typeof(float)) return SqlDbType.Real;
            if (type == typeof(double)) return SqlDbType.Float;
            if (type == typeof(bool)) return SqlDbType.Bit;
            if (type == typeof(DateTime)) return SqlDbType.DateTime;
            return SqlDbType.NVarChar;
        }

        /// <summary>
        /// Sends the table's added, changed and deleted rows through the insert, update and delete
        /// commands. Returns the number of rows affected.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public virtual int Update(DataTable dataTable) {
            return this.Adapter.Update(dataTable);
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        public virtual int Update(DataRow dataRow) {
            return this.Adapter.Update(new DataRow[] {
                        dataRow});
        }
    }
}
