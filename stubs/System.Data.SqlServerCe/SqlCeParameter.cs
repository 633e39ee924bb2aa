// Stand-in for SQL Server Compact (System.Data.SqlServerCe), which exists only on Windows: the
// work is handed on to SQLite through Mono.Data.Sqlite. This file: a named value of a command.
using System;
using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// A parameter such as @p1 of a command's text. SourceColumn and SourceVersion tell a data
    /// adapter which value of a row goes in during Update.
    /// </summary>
    public sealed class SqlCeParameter : DbParameter
    {
        private string m_parameterName = "";
        private object m_value;
        private SqlDbType m_sqlDbType = SqlDbType.NVarChar;
        private bool m_typeSet;
        private ParameterDirection m_direction = ParameterDirection.Input;
        private bool m_isNullable;
        private int m_size;
        private string m_sourceColumn = "";
        private bool m_sourceColumnNullMapping;
        private DataRowVersion m_sourceVersion = DataRowVersion.Current;

        public SqlCeParameter()
        {
        }

        public SqlCeParameter(string parameterName, object value)
        {
            m_parameterName = parameterName;
            m_value = value;
        }

        public SqlCeParameter(string parameterName, SqlDbType dbType, int size, ParameterDirection direction,
            bool isNullable, byte precision, byte scale, string sourceColumn, DataRowVersion sourceVersion, object value)
        {
            m_parameterName = parameterName;
            SqlDbType = dbType;
            m_size = size;
            m_direction = direction;
            m_isNullable = isNullable;
            // Precision and Scale are not overridden in this stub, so these two values go to
            // DbParameter's own properties, which on .NET discard what is set and read back 0; SQL
            // Server Compact's SqlCeParameter keeps both.
            Precision = precision;
            Scale = scale;
            m_sourceColumn = sourceColumn;
            m_sourceVersion = sourceVersion;
            m_value = value;
        }

        public SqlDbType SqlDbType
        {
            get { return m_sqlDbType; }
            set
            {
                m_sqlDbType = value;
                m_typeSet = true;
            }
        }

        /// <summary>
        /// The SQL Server type as the general DbType; the types a SQL Server Compact column can
        /// have are mapped, any other is bound as its value comes.
        /// </summary>
        public override DbType DbType
        {
            get
            {
                switch (m_sqlDbType)
                {
                    case SqlDbType.BigInt: return DbType.Int64;
                    case SqlDbType.Int: return DbType.Int32;
                    case SqlDbType.SmallInt: return DbType.Int16;
                    case SqlDbType.TinyInt: return DbType.Byte;
                    case SqlDbType.Bit: return DbType.Boolean;
                    case SqlDbType.Real: return DbType.Single;
                    case SqlDbType.Float: return DbType.Double;
                    case SqlDbType.Money:
                    case SqlDbType.Decimal: return DbType.Decimal;
                    case SqlDbType.DateTime: return DbType.DateTime;
                    case SqlDbType.UniqueIdentifier: return DbType.Guid;
                    case SqlDbType.Image:
                    case SqlDbType.VarBinary:
                    case SqlDbType.Binary:
                    case SqlDbType.Timestamp: return DbType.Binary;
                    case SqlDbType.NChar:
                    case SqlDbType.NVarChar:
                    case SqlDbType.NText: return DbType.String;
                    default: return DbType.Object;
                }
            }
            set
            {
                switch (value)
                {
                    case DbType.Int64: SqlDbType = SqlDbType.BigInt; break;
                    case DbType.Int32: SqlDbType = SqlDbType.Int; break;
                    case DbType.Int16: SqlDbType = SqlDbType.SmallInt; break;
                    case DbType.Byte: SqlDbType = SqlDbType.TinyInt; break;
                    case DbType.Boolean: SqlDbType = SqlDbType.Bit; break;
                    case DbType.Single: SqlDbType = SqlDbType.Real; break;
                    case DbType.Double: SqlDbType = SqlDbType.Float; break;
                    case DbType.Decimal: SqlDbType = SqlDbType.Decimal; break;
                    case DbType.DateTime: SqlDbType = SqlDbType.DateTime; break;
                    case DbType.Guid: SqlDbType = SqlDbType.UniqueIdentifier; break;
                    case DbType.Binary: SqlDbType = SqlDbType.VarBinary; break;
                    default: SqlDbType = SqlDbType.NVarChar; break;
                }
            }
        }

        public override void ResetDbType()
        {
            m_sqlDbType = SqlDbType.NVarChar;
            m_typeSet = false;
        }

        public override ParameterDirection Direction
        {
            get { return m_direction; }
            set { m_direction = value; }
        }

        public override bool IsNullable
        {
            get { return m_isNullable; }
            set { m_isNullable = value; }
        }

        public override string ParameterName
        {
            get { return m_parameterName; }
            set { m_parameterName = value ?? ""; }
        }

        public override int Size
        {
            get { return m_size; }
            set { m_size = value; }
        }

        public override string SourceColumn
        {
            get { return m_sourceColumn; }
            set { m_sourceColumn = value ?? ""; }
        }

        public override bool SourceColumnNullMapping
        {
            get { return m_sourceColumnNullMapping; }
            set { m_sourceColumnNullMapping = value; }
        }

        public override DataRowVersion SourceVersion
        {
            get { return m_sourceVersion; }
            set { m_sourceVersion = value; }
        }

        public override object Value
        {
            get { return m_value; }
            set { m_value = value; }
        }

        /// <summary>
        /// The SQLite parameter that carries this one's value; a value never set goes in as NULL,
        /// and a declared type makes SQLite convert the value to it.
        /// </summary>
        internal SqliteParameter CreateSqliteParameter()
        {
            SqliteParameter parameter = new SqliteParameter(m_parameterName, m_value ?? DBNull.Value);
            if (m_typeSet && DbType != DbType.Object)
            {
                parameter.DbType = DbType;
            }
            return parameter;
        }

        public override string ToString()
        {
            return m_parameterName;
        }
    }
}
