// Stand-in for SQL Server Compact (System.Data.SqlServerCe), which exists only on Windows: the
// work is handed on to SQLite through Mono.Data.Sqlite. This file: the connection to a database
// file.
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// A connection to one database file, named by the connection string's Data Source (the other
    /// SQL Server Compact keys, such as File Mode or Max Database Size, are accepted and have no
    /// effect). The file is a SQLite database; a Windows path such as
    /// \Flash\PowerMaster\PowerMasterDatabase.sdf is taken with its backslashes as slashes.
    /// </summary>
    public sealed class SqlCeConnection : DbConnection
    {
        private string m_connectionString = "";
        private SqliteConnection m_connection;

        public SqlCeConnection()
        {
        }

        public SqlCeConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public override string ConnectionString
        {
            get { return m_connectionString; }
            set
            {
                if (State != ConnectionState.Closed)
                {
                    throw new InvalidOperationException("The connection string cannot be changed while the connection is open.");
                }
                m_connectionString = value ?? "";
            }
        }

        public override string Database
        {
            get { return DataSource; }
        }

        public override string DataSource
        {
            get { return DataSourceOf(m_connectionString); }
        }

        public override string ServerVersion
        {
            get { return Sqlite("ServerVersion").ServerVersion; }
        }

        public override ConnectionState State
        {
            get { return m_connection == null ? ConnectionState.Closed : m_connection.State; }
        }

        /// <summary>
        /// Opens the file, which must exist and be a database; a file that is not gives
        /// SqlCeInvalidDatabaseFormatException.
        /// </summary>
        public override void Open()
        {
            if (State == ConnectionState.Open)
            {
                throw new InvalidOperationException("The connection is already open.");
            }
            Close();
            string path = FilePathOf(m_connectionString);
            if (!File.Exists(path))
            {
                throw new SqlCeException("The database file cannot be found. Check the path to the database. [ Data Source = " + DataSource + " ]");
            }
            SqliteConnection connection = CreateSqliteConnection(path, true);
            try
            {
                connection.Open();
                // SQLite reads the file header only at the first statement, so the format is
                // checked here as SQL Server Compact checks it on opening.
                using (SqliteCommand check = new SqliteCommand("PRAGMA schema_version", connection))
                {
                    check.ExecuteScalar();
                }
            }
            catch (SqliteException x)
            {
                connection.Dispose();
                throw SqlCeException.From(x);
            }
            m_connection = connection;
        }

        public override void Close()
        {
            if (m_connection != null)
            {
                m_connection.Dispose();
                m_connection = null;
            }
        }

        public new SqlCeCommand CreateCommand()
        {
            return new SqlCeCommand(null, this);
        }

        protected override DbCommand CreateDbCommand()
        {
            return CreateCommand();
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            return Sqlite("BeginTransaction").BeginTransaction(isolationLevel);
        }

        public override void ChangeDatabase(string databaseName)
        {
            throw new NotSupportedException("SQL Server Compact has one database per file; open another connection.");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Close();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The open SQLite connection a command runs on; the error names the method that needed
        /// it, as SQL Server Compact's does.
        /// </summary>
        internal SqliteConnection Sqlite(string method)
        {
            if (State != ConnectionState.Open)
            {
                throw new InvalidOperationException(method + " requires an open and available Connection. The connection's current state is " + State + ".");
            }
            return m_connection;
        }

        internal static string DataSourceOf(string connectionString)
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            builder.ConnectionString = connectionString;
            object source;
            return builder.TryGetValue("Data Source", out source) ? Convert.ToString(source).Trim() : "";
        }

        /// <summary>
        /// The file the Data Source names, as a path of this machine.
        /// </summary>
        internal static string FilePathOf(string connectionString)
        {
            return DataSourceOf(connectionString).Replace('\\', '/');
        }

        internal static SqliteConnection CreateSqliteConnection(string path, bool failIfMissing)
        {
            SqliteConnectionStringBuilder builder = new SqliteConnectionStringBuilder();
            builder.DataSource = path;
            builder.FailIfMissing = failIfMissing;
            // Another connection to the same file may hold a lock for a moment; SQL Server
            // Compact waits for locks too.
            builder.DefaultTimeout = 30;
            return new SqliteConnection(builder.ConnectionString);
        }
    }
}
