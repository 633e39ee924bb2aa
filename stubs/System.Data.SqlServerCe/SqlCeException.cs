// Stand-in for SQL Server Compact (System.Data.SqlServerCe), which exists only on Windows: the
// work is handed on to SQLite through Mono.Data.Sqlite. This file: the error a statement raises.
using System;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// An error raised by the database engine. NativeError is SQL Server Compact's 25016 for a
    /// duplicate value (the program checks that one); for any other failure it is SQLite's result
    /// code.
    /// </summary>
    [Serializable]
    public class SqlCeException : DbException
    {
        /// <summary>SQL Server Compact's number for a value that breaks a unique index.</summary>
        internal const int DuplicateValue = 25016;

        private readonly int m_nativeError;

        public SqlCeException(string message)
            : this(message, 0, null)
        {
        }

        public SqlCeException(string message, int nativeError, Exception innerException)
            : base(message, innerException)
        {
            m_nativeError = nativeError;
        }

        public int NativeError
        {
            get { return m_nativeError; }
        }

        /// <summary>
        /// Turns SQLite's error into the one SQL Server Compact raises: a file that is not a
        /// database gives SqlCeInvalidDatabaseFormatException, a broken UNIQUE or PRIMARY KEY
        /// gives NativeError 25016.
        /// </summary>
        internal static SqlCeException From(SqliteException x)
        {
            string message = x.Message.Replace(Environment.NewLine, " ").Replace('\n', ' ');
            if (x.ErrorCode == SQLiteErrorCode.NotADatabase)
            {
                return new SqlCeInvalidDatabaseFormatException(message, x);
            }
            if (x.ErrorCode == SQLiteErrorCode.Constraint &&
                (message.Contains("UNIQUE") || message.Contains("PRIMARY KEY")))
            {
                return new SqlCeException(message, DuplicateValue, x);
            }
            return new SqlCeException(message, (int)x.ErrorCode, x);
        }
    }
}
