// Stand-in for SQL Server Compact (System.Data.SqlServerCe), which exists only on Windows: the
// work is handed on to SQLite through Mono.Data.Sqlite. This file: the rows a query gives.
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// Reads the rows of a query forward only. Each column's CLR type comes from its declared
    /// type, as SQL Server Compact gives it: int Int32, smallint Int16, bigint Int64, tinyint Byte,
    /// bit Boolean, real Single, float Double, money/numeric Decimal, datetime DateTime,
    /// uniqueidentifier Guid, image/varbinary byte[], the character types String. A computed
    /// column (COUNT, MAX...) has no declared type and comes as SQLite holds it.
    /// </summary>
    public sealed class SqlCeDataReader : DbDataReader
    {
        private readonly SqliteCommand m_command;
        private readonly SqliteDataReader m_reader;

        internal SqlCeDataReader(SqliteCommand command, SqliteDataReader reader)
        {
            m_command = command;
            m_reader = reader;
        }

        public override object this[int ordinal]
        {
            get { return GetValue(ordinal); }
        }

        public override object this[string name]
        {
            get { return GetValue(GetOrdinal(name)); }
        }

        public override int Depth
        {
            get { return m_reader.Depth; }
        }

        public override int FieldCount
        {
            get { return m_reader.FieldCount; }
        }

        public override bool HasRows
        {
            get { return m_reader.HasRows; }
        }

        public override bool IsClosed
        {
            get { return m_reader.IsClosed; }
        }

        public override int RecordsAffected
        {
            get { return m_reader.RecordsAffected; }
        }

        public override void Close()
        {
            if (!m_reader.IsClosed)
            {
                m_reader.Close();
                m_command.Dispose();
            }
        }

        public override bool Read()
        {
            try
            {
                return m_reader.Read();
            }
            catch (SqliteException x)
            {
                throw SqlCeException.From(x);
            }
        }

        public override bool NextResult()
        {
            return m_reader.NextResult();
        }

        public override string GetName(int ordinal)
        {
            return m_reader.GetName(ordinal);
        }

        public override int GetOrdinal(string name)
        {
            return m_reader.GetOrdinal(name);
        }

        public override string GetDataTypeName(int ordinal)
        {
            return m_reader.GetDataTypeName(ordinal);
        }

        public override Type GetFieldType(int ordinal)
        {
            return m_reader.GetFieldType(ordinal);
        }

        /// <summary>
        /// A datetime column written as text in a form other than SQLite's own (an INSERT with a
        /// literal such as '1/6/2010 0:00') is read as SQL Server Compact reads such a literal.
        /// </summary>
        public override object GetValue(int ordinal)
        {
            try
            {
                return m_reader.GetValue(ordinal);
            }
            catch (FormatException)
            {
                if (m_reader.GetFieldType(ordinal) != typeof(DateTime))
                {
                    throw;
                }
                return DateTime.Parse(m_reader.GetString(ordinal), CultureInfo.InvariantCulture);
            }
        }

        public override int GetValues(object[] values)
        {
            int count = Math.Min(values.Length, FieldCount);
            for (int i = 0; i < count; i++)
            {
                values[i] = GetValue(i);
            }
            return count;
        }

        public override bool IsDBNull(int ordinal)
        {
            return m_reader.IsDBNull(ordinal);
        }

        public override bool GetBoolean(int ordinal)
        {
            return (bool)GetValue(ordinal);
        }

        public override byte GetByte(int ordinal)
        {
            return (byte)GetValue(ordinal);
        }

        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length)
        {
            return m_reader.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length);
        }

        public override char GetChar(int ordinal)
        {
            return GetString(ordinal)[0];
        }

        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length)
        {
            return m_reader.GetChars(ordinal, dataOffset, buffer, bufferOffset, length);
        }

        public override DateTime GetDateTime(int ordinal)
        {
            return (DateTime)GetValue(ordinal);
        }

        public override decimal GetDecimal(int ordinal)
        {
            return (decimal)GetValue(ordinal);
        }

        public override double GetDouble(int ordinal)
        {
            return (double)GetValue(ordinal);
        }

        public override float GetFloat(int ordinal)
        {
            return (float)GetValue(ordinal);
        }

        public override Guid GetGuid(int ordinal)
        {
            return (Guid)GetValue(ordinal);
        }

        public override short GetInt16(int ordinal)
        {
            return (short)GetValue(ordinal);
        }

        public override int GetInt32(int ordinal)
        {
            return (int)GetValue(ordinal);
        }

        public override long GetInt64(int ordinal)
        {
            return (long)GetValue(ordinal);
        }

        public override string GetString(int ordinal)
        {
            return (string)GetValue(ordinal);
        }

        public override DataTable GetSchemaTable()
        {
            return m_reader.GetSchemaTable();
        }

        public override IEnumerator GetEnumerator()
        {
            return new DbEnumerator(this);
        }
    }
}
