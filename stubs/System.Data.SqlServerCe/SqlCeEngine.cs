// Stand-in for SQL Server Compact (System.Data.SqlServerCe), which exists only on Windows: the
// work is handed on to SQLite through Mono.Data.Sqlite. This file: work on a database file as a
// whole.
using System;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// Creates a database file and brings an existing one to the engine's current file format.
    /// </summary>
    public sealed class SqlCeEngine : IDisposable
    {
        private string m_localConnectionString;

        public SqlCeEngine(string connectionString)
        {
            m_localConnectionString = connectionString;
        }

        public string LocalConnectionString
        {
            get { return m_localConnectionString; }
            set { m_localConnectionString = value; }
        }

        /// <summary>
        /// Makes a new, empty database file; the file must not exist yet.
        /// </summary>
        public void CreateDatabase()
        {
            string path = SqlCeConnection.FilePathOf(m_localConnectionString);
            if (File.Exists(path))
            {
                throw new SqlCeException("The database file already exists. [ Data Source = " + SqlCeConnection.DataSourceOf(m_localConnectionString) + " ]");
            }
            Run(path, false, "PRAGMA user_version = 0");
        }

        /// <summary>
        /// Rewrites the file in the current format (SQLite's VACUUM builds the file anew); a file
        /// that is no database at all stays as it is and gives
        /// SqlCeInvalidDatabaseFormatException.
        /// </summary>
        public void Upgrade()
        {
            string path = SqlCeConnection.FilePathOf(m_localConnectionString);
            if (!File.Exists(path))
            {
                throw new SqlCeException("The database file cannot be found. Check the path to the database. [ Data Source = " + SqlCeConnection.DataSourceOf(m_localConnectionString) + " ]");
            }
            Run(path, true, "VACUUM");
        }

        public void Dispose()
        {
        }

        private static void Run(string path, bool failIfMissing, string statement)
        {
            try
            {
                using (SqliteConnection connection = SqlCeConnection.CreateSqliteConnection(path, failIfMissing))
                {
                    connection.Open();
                    using (SqliteCommand command = new SqliteCommand(statement, connection))
                    {
                        command.ExecuteNonQuery();
                    }
                }
            }
            catch (SqliteException x)
            {
                throw SqlCeException.From(x);
            }
        }
    }
}
