// Stand-in for SQL Server Compact (System.Data.SqlServerCe), which exists only on Windows: the
// work is handed on to SQLite through Mono.Data.Sqlite. This file: the parameters of a command.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// The parameters of a SqlCeCommand, reached by position or by name.
    /// </summary>
    public sealed class SqlCeParameterCollection : DbParameterCollection
    {
        private readonly List<SqlCeParameter> m_parameters = new List<SqlCeParameter>();

        public new SqlCeParameter this[int index]
        {
            get { return m_parameters[index]; }
            set { m_parameters[index] = value; }
        }

        public new SqlCeParameter this[string parameterName]
        {
            get { return (SqlCeParameter)GetParameter(parameterName); }
            set { SetParameter(parameterName, value); }
        }

        public SqlCeParameter Add(SqlCeParameter value)
        {
            m_parameters.Add(value);
            return value;
        }

        public override int Add(object value)
        {
            m_parameters.Add((SqlCeParameter)value);
            return m_parameters.Count - 1;
        }

        public override void AddRange(Array values)
        {
            foreach (object value in values)
            {
                Add(value);
            }
        }

        public override void Clear()
        {
            m_parameters.Clear();
        }

        public override bool Contains(object value)
        {
            return m_parameters.Contains(value as SqlCeParameter);
        }

        public override bool Contains(string value)
        {
            return IndexOf(value) >= 0;
        }

        public override void CopyTo(Array array, int index)
        {
            ((ICollection)m_parameters).CopyTo(array, index);
        }

        public override int Count
        {
            get { return m_parameters.Count; }
        }

        public override IEnumerator GetEnumerator()
        {
            return m_parameters.GetEnumerator();
        }

        protected override DbParameter GetParameter(int index)
        {
            return m_parameters[index];
        }

        protected override DbParameter GetParameter(string parameterName)
        {
            int index = IndexOf(parameterName);
            if (index < 0)
            {
                throw new IndexOutOfRangeException("No parameter named " + parameterName);
            }
            return m_parameters[index];
        }

        public override int IndexOf(object value)
        {
            return m_parameters.IndexOf(value as SqlCeParameter);
        }

        public override int IndexOf(string parameterName)
        {
            return m_parameters.FindIndex(p => String.Equals(p.ParameterName, parameterName, StringComparison.OrdinalIgnoreCase));
        }

        public override void Insert(int index, object value)
        {
            m_parameters.Insert(index, (SqlCeParameter)value);
        }

        public override bool IsFixedSize
        {
            get { return false; }
        }

        public override bool IsReadOnly
        {
            get { return false; }
        }

        public override bool IsSynchronized
        {
            get { return false; }
        }

        public override void Remove(object value)
        {
            m_parameters.Remove((SqlCeParameter)value);
        }

        public override void RemoveAt(int index)
        {
            m_parameters.RemoveAt(index);
        }

        public override void RemoveAt(string parameterName)
        {
            RemoveAt(IndexOf(parameterName));
        }

        protected override void SetParameter(int index, DbParameter value)
        {
            m_parameters[index] = (SqlCeParameter)value;
        }

        protected override void SetParameter(string parameterName, DbParameter value)
        {
            m_parameters[IndexOf(parameterName)] = (SqlCeParameter)value;
        }

        public override object SyncRoot
        {
            get { return ((ICollection)m_parameters).SyncRoot; }
        }
    }
}
