// Stand-in for SQL Server Compact (System.Data.SqlServerCe), which exists only on Windows: the
// work is handed on to SQLite through Mono.Data.Sqlite. This file: a statement run on a
// connection.
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// One SQL statement with its @name parameters. The text is written for SQL Server Compact;
    /// what SQLite lacks or reads differently is translated before it runs (see SqlCeSyntax), and
    /// SQLite's errors come out as SqlCeException.
    /// </summary>
    public sealed class SqlCeCommand : DbCommand
    {
        /// <summary>
        /// Each Execute method gets the open SQLite connection through SqliteConnection, which
        /// first checks that a connection is set and the command type is Text. It then runs the
        /// text as translated by SqlCeSyntax, with each parameter turned into a SQLite one by
        /// CreateSqliteParameter, and rethrows SqliteException as SqlCeException. Text that
        /// SqlCeSyntax.IsAlterTable accepts goes to SqlCeSyntax.AlterTable instead.
        /// </summary>
        private string m_commandText = "";
        private CommandType m_commandType = CommandType.Text;
        private int m_commandTimeout;
        private SqlCeConnection m_connection;
        private DbTransaction m_transaction;
        private readonly SqlCeParameterCollection m_parameters = new SqlCeParameterCollection();
        private UpdateRowSource m_updatedRowSource = UpdateRowSource.None;
        private bool m_designTimeVisible = true;

        public SqlCeCommand()
        {
        }

        public SqlCeCommand(string commandText, SqlCeConnection connection)
        {
            CommandText = commandText;
            m_connection = connection;
        }

        public override string CommandText
        {
            get { return m_commandText; }
            set { m_commandText = value ?? ""; }
        }

        public override int CommandTimeout
        {
            get { return m_commandTimeout; }
            set { m_commandTimeout = value; }
        }

        public override CommandType CommandType
        {
            get { return m_commandType; }
            set { m_commandType = value; }
        }

        public new SqlCeConnection Connection
        {
            get { return m_connection; }
            set { m_connection = value; }
        }

        protected override DbConnection DbConnection
        {
            get { return m_connection; }
            set { m_connection = (SqlCeConnection)value; }
        }

        public new SqlCeParameterCollection Parameters
        {
            get { return m_parameters; }
        }

        protected override DbParameterCollection DbParameterCollection
        {
            get { return m_parameters; }
        }

        protected override DbTransaction DbTransaction
        {
            get { return m_transaction; }
            set { m_transaction = value; }
        }

        [Browsable(false)]
        public override bool DesignTimeVisible
        {
            get { return m_designTimeVisible; }
            set { m_designTimeVisible = value; }
        }

        public override UpdateRowSource UpdatedRowSource
        {
            get { return m_updatedRowSource; }
            set { m_updatedRowSource = value; }
        }

        public override void Cancel()
        {
        }

        public override void Prepare()
        {
        }

        public new SqlCeParameter CreateParameter()
        {
            return new SqlCeParameter();
        }

        protected override DbParameter CreateDbParameter()
        {
            return CreateParameter();
        }

        public override int ExecuteNonQuery()
        {
            SqliteConnection connection = SqliteConnection("ExecuteNonQuery");
            try
            {
                if (SqlCeSyntax.IsAlterTable(m_commandText))
                {
                    SqlCeSyntax.AlterTable(connection, m_commandText);
                    return -1;
                }
                using (SqliteCommand command = CreateSqliteCommand(connection))
                {
                    return command.ExecuteNonQuery();
                }
            }
            catch (SqliteException x)
            {
                throw SqlCeException.From(x);
            }
        }

        /// <summary>
        /// The first column of the first row, or null when there is no row; a statement that
        /// gives no rows (the upgrader runs ALTER TABLE this way) just runs.
        /// </summary>
        public override object ExecuteScalar()
        {
            if (SqlCeSyntax.IsAlterTable(m_commandText))
            {
                ExecuteNonQuery();
                return null;
            }
            using (SqlCeDataReader reader = ExecuteReader())
            {
                return reader.Read() ? reader.GetValue(0) : null;
            }
        }

        public new SqlCeDataReader ExecuteReader()
        {
            return ExecuteReader(CommandBehavior.Default);
        }

        public new SqlCeDataReader ExecuteReader(CommandBehavior behavior)
        {
            SqliteCommand command = CreateSqliteCommand(SqliteConnection("ExecuteReader"));
            try
            {
                return new SqlCeDataReader(command, command.ExecuteReader(behavior));
            }
            catch (SqliteException x)
            {
                command.Dispose();
                throw SqlCeException.From(x);
            }
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            return ExecuteReader(behavior);
        }

        private SqliteConnection SqliteConnection(string method)
        {
            if (m_connection == null)
            {
                throw new InvalidOperationException(method + ": Connection property has not been initialized.");
            }
            // Only Text runs in this stub and any other command type throws here, unlike SQL
            // Server Compact, which also runs CommandType.TableDirect.
            if (m_commandType != CommandType.Text)
            {
                throw new NotSupportedException("SQL Server Compact runs only text commands.");
            }
            return m_connection.Sqlite(method);
        }

        private SqliteCommand CreateSqliteCommand(SqliteConnection connection)
        {
            SqliteCommand command = connection.CreateCommand();
            command.CommandText = SqlCeSyntax.Translate(m_commandText);
            foreach (SqlCeParameter parameter in m_parameters)
            {
                command.Parameters.Add(parameter.CreateSqliteParameter());
            }
            return command;
        }
    }
}
