/*
 * Reads and writes the AMRManufacturer table of a SQL Server Compact database for a typed data
 * set. The connection, the data adapter and the SELECT command are each built on first use, and
 * all of them share one connection. Fill and GetData run the SELECT through the adapter. The
 * Update overloads that take tables or rows push pending changes through the adapter's INSERT,
 * UPDATE and DELETE commands. The Insert, Update and Delete overloads that take values set command
 * parameters directly and run the command, opening the connection only when it is closed.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.SqlServerCe;
using System.Diagnostics;
using System.IO;
using System.Reflection;

namespace Product.PowerMasterDataSetTableAdapters
{
    [DesignerCategory("code")]
    [DataObject(true)]
    public class AMRManufacturerTableAdapter : Component, ICustomTableAdapter
    {
        private static readonly string[] ColumnNames = new string[]
        {
            "Manufacturer", "Address1", "Address2", "City", "State", "Zip",
            "Contact", "ContactPhone", "Country", "LastModified", "WebSite"
        };

        private SqlCeDataAdapter _adapter;
        private SqlCeConnection _connection;
        private SqlCeCommand[] _commandCollection;
        /// <summary>
        /// Only Fill reads this flag. GetData always fills a new table.
        /// </summary>
        private bool _clearBeforeFill;

        [DebuggerNonUserCode]
        public AMRManufacturerTableAdapter()
        {
            // With the default of true, Fill replaces the table's rows instead of merging into
            // them.
            ClearBeforeFill = true;
        }

        public SqlCeDataAdapter AdoDataAdapter
        {
            get { return Adapter; }
        }

        public SqlCeConnection AdoConnection
        {
            get { return Connection; }
            set { Connection = value; }
        }

        /// <summary>
        /// Returns the raw field, so this is null until the command collection is built by
        /// CommandCollection, Fill, GetData or the Connection setter.
        /// </summary>
        public SqlCeCommand[] AdoCommandCollection
        {
            get { return _commandCollection; }
        }

        [DebuggerNonUserCode]
        private SqlCeDataAdapter Adapter
        {
            get
            {
                if (_adapter == null)
                {
                    InitAdapter();
                }
                return _adapter;
            }
        }

        [DebuggerNonUserCode]
        internal SqlCeConnection Connection
        {
            get
            {
                if (_connection == null)
                {
                    InitConnection();
                }
                return _connection;
            }
            set
            {
                // The field is stored before Adapter is read, so that an adapter built by that
                // read picks up this new connection through the Connection getter.
                _connection = value;
                if (Adapter.InsertCommand != null)
                {
                    Adapter.InsertCommand.Connection = value;
                }
                if (Adapter.DeleteCommand != null)
                {
                    Adapter.DeleteCommand.Connection = value;
                }
                if (Adapter.UpdateCommand != null)
                {
                    Adapter.UpdateCommand.Connection = value;
                }
                // Reading CommandCollection builds the SELECT command if it is absent, and that
                // command also takes the connection set above.
                foreach (SqlCeCommand command in CommandCollection)
                {
                    if (command != null)
                    {
                        command.Connection = value;
                    }
                }
            }
        }

        [DebuggerNonUserCode]
        protected SqlCeCommand[] CommandCollection
        {
            get
            {
                if (_commandCollection == null)
                {
                    InitCommandCollection();
                }
                return _commandCollection;
            }
        }

        [DebuggerNonUserCode]
        public bool ClearBeforeFill
        {
            get { return _clearBeforeFill; }
            set { _clearBeforeFill = value; }
        }

        private static SqlCeParameter CreateParameter(string name, SqlDbType type, string sourceColumn, DataRowVersion version)
        {
            // Size, precision and scale are 0 and the parameter is nullable. The source column and
            // row version let the adapter's Update read each row's own value.
            return new SqlCeParameter(name, type, 0, ParameterDirection.Input, true, 0, 0, sourceColumn, version, null);
        }

        /// <summary>
        /// LastModified maps to DateTime and WebSite to NText. Every other column is NVarChar.
        /// </summary>
        private static SqlDbType ColumnType(string column)
        {
            if (column == "LastModified")
            {
                return SqlDbType.DateTime;
            }
            if (column == "WebSite")
            {
                return SqlDbType.NText;
            }
            return SqlDbType.NVarChar;
        }

        [DebuggerNonUserCode]
        private void InitAdapter()
        {
            _adapter = new SqlCeDataAdapter();

            DataTableMapping tableMapping = new DataTableMapping();
            // "Table" is the default source name that DataAdapter.Fill gives a result set, and
            // this mapping sends it to the AMRManufacturer table of the data set.
            tableMapping.SourceTable = "Table";
            tableMapping.DataSetTable = "AMRManufacturer";
            foreach (string column in ColumnNames)
            {
                tableMapping.ColumnMappings.Add(column, column);
            }
            _adapter.TableMappings.Add(tableMapping);

            _adapter.DeleteCommand = new SqlCeCommand();
            _adapter.DeleteCommand.Connection = Connection;
            _adapter.DeleteCommand.CommandText = "DELETE FROM [AMRManufacturer] WHERE (([Manufacturer] = @p1))";
            _adapter.DeleteCommand.CommandType = CommandType.Text;
            // The Original version is bound here, so a row whose key was edited in memory still
            // deletes the row stored under its old key.
            _adapter.DeleteCommand.Parameters.Add(CreateParameter("@p1", SqlDbType.NVarChar, "Manufacturer", DataRowVersion.Original));

            _adapter.InsertCommand = new SqlCeCommand();
            _adapter.InsertCommand.Connection = Connection;
            _adapter.InsertCommand.CommandText = "INSERT INTO [AMRManufacturer] ([Manufacturer], [Address1], [Address2], [City], [State], [Zip], [Contact], [ContactPhone], [Country], [LastModified], [WebSite]) VALUES (@p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11)";
            _adapter.InsertCommand.CommandType = CommandType.Text;
            // Parameter i maps to @p(i+1). For example, i = 9 gives @p10 for LastModified as
            // DateTime, and i = 10 gives @p11 for WebSite as NText.
            for (int i = 0; i < ColumnNames.Length; i++)
            {
                _adapter.InsertCommand.Parameters.Add(CreateParameter("@p" + (i + 1), ColumnType(ColumnNames[i]), ColumnNames[i], DataRowVersion.Current));
            }

            _adapter.UpdateCommand = new SqlCeCommand();
            _adapter.UpdateCommand.Connection = Connection;
            _adapter.UpdateCommand.CommandText = "UPDATE [AMRManufacturer] SET [Manufacturer] = @p1, [Address1] = @p2, [Address2] = @p3, [City] = @p4, [State] = @p5, [Zip] = @p6, [Contact] = @p7, [ContactPhone] = @p8, [Country] = @p9, [LastModified] = @p10, [WebSite] = @p11 WHERE (([Manufacturer] = @p12))";
            _adapter.UpdateCommand.CommandType = CommandType.Text;
            for (int i = 0; i < ColumnNames.Length; i++)
            {
                _adapter.UpdateCommand.Parameters.Add(CreateParameter("@p" + (i + 1), ColumnType(ColumnNames[i]), ColumnNames[i], DataRowVersion.Current));
            }
            // @p12 takes the Original Manufacturer, so the key can change. A row read as "A" and
            // edited to "B" runs SET [Manufacturer] = 'B' WHERE [Manufacturer] = 'A'.
            _adapter.UpdateCommand.Parameters.Add(CreateParameter("@p12", SqlDbType.NVarChar, "Manufacturer", DataRowVersion.Original));
        }

        [DebuggerNonUserCode]
        private void InitConnection()
        {
            _connection = new SqlCeConnection();
            // The data source is the directory from the executing assembly's CodeBase with the
            // file name appended. Nothing here opens the connection or checks that the file
            // exists.
            _connection.ConnectionString = "Data Source =" +
                Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase) +
                "\\PowerMasterDatabase.sdf;";
        }

        [DebuggerNonUserCode]
        private void InitCommandCollection()
        {
            // The array has one slot. Index 0 is the SELECT command that Fill and GetData both
            // use.
            _commandCollection = new SqlCeCommand[1];
            _commandCollection[0] = new SqlCeCommand();
            _commandCollection[0].Connection = Connection;
            _commandCollection[0].CommandText = "SELECT [Manufacturer], [Address1], [Address2], [City], [State], [Zip], [Contact], [ContactPhone], [Country], [LastModified], [WebSite] FROM [AMRManufacturer]";
            _commandCollection[0].CommandType = CommandType.Text;
        }

        [DataObjectMethod(DataObjectMethodType.Fill, true)]
        [DebuggerNonUserCode]
        public virtual int Fill(PowerMasterDataSet.AMRManufacturerDataTable dataTable)
        {
            // The adapter has no SelectCommand until one is assigned, so each call sets it before
            // filling.
            Adapter.SelectCommand = CommandCollection[0];
            if (ClearBeforeFill)
            {
                dataTable.Clear();
            }
            // Returns the number of rows added or refreshed. The adapter opens and closes the
            // connection itself if it was closed.
            return Adapter.Fill(dataTable);
        }

        [DataObjectMethod(DataObjectMethodType.Select, true)]
        [DebuggerNonUserCode]
        public virtual PowerMasterDataSet.AMRManufacturerDataTable GetData()
        {
            Adapter.SelectCommand = CommandCollection[0];
            // The table is new, so ClearBeforeFill does not matter here.
            PowerMasterDataSet.AMRManufacturerDataTable dataTable = new PowerMasterDataSet.AMRManufacturerDataTable();
            Adapter.Fill(dataTable);
            return dataTable;
        }

        [DebuggerNonUserCode]
        public virtual int Update(PowerMasterDataSet.AMRManufacturerDataTable dataTable)
        {
            // The adapter picks the INSERT, UPDATE or DELETE command from each row's state and
            // returns the total number of rows affected.
            return Adapter.Update(dataTable);
        }

        [DebuggerNonUserCode]
        public virtual int Update(PowerMasterDataSet dataSet)
        {
            return Adapter.Update(dataSet, "AMRManufacturer");
        }

        [DebuggerNonUserCode]
        public virtual int Update(DataRow dataRow)
        {
            // Wraps the single row so that it goes through the array overload of the adapter.
            return Adapter.Update(new DataRow[] { dataRow });
        }

        [DebuggerNonUserCode]
        public virtual int Update(DataRow[] dataRows)
        {
            return Adapter.Update(dataRows);
        }

        private static int ExecuteWithConnection(SqlCeCommand command)
        {
            // The state is saved so that the finally block closes only a connection this method
            // opened. A connection the caller opened stays open.
            ConnectionState previousState = command.Connection.State;
            // Tests only the Open flag of the state value.
            if ((command.Connection.State & ConnectionState.Open) != ConnectionState.Open)
            {
                command.Connection.Open();
            }
            try
            {
                return command.ExecuteNonQuery();
            }
            finally
            {
                if (previousState == ConnectionState.Closed)
                {
                    command.Connection.Close();
                }
            }
        }

        /// <summary>
        /// ADO.NET parameters need DBNull.Value to send SQL NULL, so a null string is swapped for
        /// it.
        /// </summary>
        private static object ValueOrNull(string value)
        {
            return (value == null) ? (object)DBNull.Value : value;
        }

        /// <summary>
        /// A date without a value becomes DBNull.Value, which is stored as NULL.
        /// </summary>
        private static object ValueOrNull(Nullable<DateTime> value)
        {
            return value.HasValue ? (object)value.Value : DBNull.Value;
        }

        [DebuggerNonUserCode]
        [DataObjectMethod(DataObjectMethodType.Delete, true)]
        public virtual int Delete(string p1)
        {
            // Manufacturer is the key, so null is rejected before the command is touched.
            if (p1 == null)
            {
                throw new ArgumentNullException("p1");
            }
            // Writes into the parameter of the shared DeleteCommand. The value stays on it until
            // the next Delete or adapter Update replaces it.
            Adapter.DeleteCommand.Parameters[0].Value = p1;
            // Returns the number of rows deleted, which is 0 when no manufacturer matches.
            return ExecuteWithConnection(Adapter.DeleteCommand);
        }

        [DataObjectMethod(DataObjectMethodType.Insert, true)]
        [DebuggerNonUserCode]
        public virtual int Insert(string p1, string p2, string p3, string p4, string p5, string p6, string p7, string p8, string p9, Nullable<DateTime> p10, string p11)
        {
            // Only the key is required. Every other argument may be null and is stored as NULL.
            if (p1 == null)
            {
                throw new ArgumentNullException("p1");
            }
            SqlCeParameterCollection parameters = Adapter.InsertCommand.Parameters;
            // Index k holds @p(k+1) in ColumnNames order, so index 9 is LastModified.
            parameters[0].Value = p1;
            parameters[1].Value = ValueOrNull(p2);
            parameters[2].Value = ValueOrNull(p3);
            parameters[3].Value = ValueOrNull(p4);
            parameters[4].Value = ValueOrNull(p5);
            parameters[5].Value = ValueOrNull(p6);
            parameters[6].Value = ValueOrNull(p7);
            parameters[7].Value = ValueOrNull(p8);
            parameters[8].Value = ValueOrNull(p9);
            parameters[9].Value = ValueOrNull(p10);
            parameters[10].Value = ValueOrNull(p11);
            return ExecuteWithConnection(Adapter.InsertCommand);
        }

        [DebuggerNonUserCode]
        [DataObjectMethod(DataObjectMethodType.Update, true)]
        public virtual int Update(string p1, string p2, string p3, string p4, string p5, string p6, string p7, string p8, string p9, Nullable<DateTime> p10, string p11, string p12)
        {
            if (p1 == null)
            {
                throw new ArgumentNullException("p1");
            }
            SqlCeParameterCollection parameters = Adapter.UpdateCommand.Parameters;
            parameters[0].Value = p1;
            parameters[1].Value = ValueOrNull(p2);
            parameters[2].Value = ValueOrNull(p3);
            parameters[3].Value = ValueOrNull(p4);
            parameters[4].Value = ValueOrNull(p5);
            parameters[5].Value = ValueOrNull(p6);
            parameters[6].Value = ValueOrNull(p7);
            parameters[7].Value = ValueOrNull(p8);
            parameters[8].Value = ValueOrNull(p9);
            parameters[9].Value = ValueOrNull(p10);
            parameters[10].Value = ValueOrNull(p11);
            // This check runs after parameters 0 to 10 are written. When it throws, those values
            // stay on the shared UpdateCommand, but nothing is executed.
            if (p12 == null)
            {
                throw new ArgumentNullException("p12");
            }
            // @p12 is the key of the existing row that the WHERE clause matches, while p1 becomes
            // its new key.
            parameters[11].Value = p12;
            return ExecuteWithConnection(Adapter.UpdateCommand);
        }

        [DataObjectMethod(DataObjectMethodType.Update, true)]
        [DebuggerNonUserCode]
        public virtual int Update(string p2, string p3, string p4, string p5, string p6, string p7, string p8, string p9, Nullable<DateTime> p10, string p11, string p12)
        {
            // Passes p12 as both the new key and the key in the WHERE clause, so the key does not
            // change. For example, p12 = "X" updates the fields of row X and keeps its
            // Manufacturer as "X". A null p12 reaches the first check and throws for "p1".
            return Update(p12, p2, p3, p4, p5, p6, p7, p8, p9, p10, p11, p12);
        }
    }
}
