// Stand-in for SQL Server Compact (System.Data.SqlServerCe), which exists only on Windows: the
// work is handed on to SQLite through Mono.Data.Sqlite. This file: the error for a file that is
// not a database in the engine's format.
using System;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// Raised on opening a file that is not a database in the current format; SqlCeEngine.Upgrade
    /// is the way out.
    /// </summary>
    [Serializable]
    public class SqlCeInvalidDatabaseFormatException : SqlCeException
    {
        public SqlCeInvalidDatabaseFormatException(string message, Exception innerException)
            : base(message, (int)Mono.Data.Sqlite.SQLiteErrorCode.NotADatabase, innerException)
        {
        }
    }
}
