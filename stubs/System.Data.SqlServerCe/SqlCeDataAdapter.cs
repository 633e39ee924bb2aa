// Stand-in for SQL Server Compact (System.Data.SqlServerCe), which exists only on Windows: the
// work is handed on to SQLite through Mono.Data.Sqlite. This file: fills DataTables and writes
// their changed rows back.
using System;
using System.Data;
using System.Data.Common;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// Fill runs SelectCommand; Update runs InsertCommand, UpdateCommand or DeleteCommand for each
    /// added, changed or deleted row, taking parameter values from the row by their SourceColumn
    /// and SourceVersion. The work is the general DbDataAdapter's, over SqlCeCommand.
    /// </summary>
    public sealed class SqlCeDataAdapter : DbDataAdapter
    {
        public SqlCeDataAdapter()
        {
        }

        public SqlCeDataAdapter(string selectCommandText, SqlCeConnection selectConnection)
        {
            SelectCommand = new SqlCeCommand(selectCommandText, selectConnection);
        }

        public new SqlCeCommand SelectCommand
        {
            get { return (SqlCeCommand)base.SelectCommand; }
            set { base.SelectCommand = value; }
        }

        public new SqlCeCommand InsertCommand
        {
            get { return (SqlCeCommand)base.InsertCommand; }
            set { base.InsertCommand = value; }
        }

        public new SqlCeCommand UpdateCommand
        {
            get { return (SqlCeCommand)base.UpdateCommand; }
            set { base.UpdateCommand = value; }
        }

        public new SqlCeCommand DeleteCommand
        {
            get { return (SqlCeCommand)base.DeleteCommand; }
            set { base.DeleteCommand = value; }
        }
    }
}
