using System;
using System.Collections;
using System.Data;

namespace Renvaren.Controls.SmartGrid
{
	/// <summary>
	/// The grid's own connector: reads the records of a database command one at a time. Open
	/// runs the command, opening its connection for the time of the read if it is closed.
	/// Without a command, or inside a designer, Open fails and the grid stays empty.
	/// </summary>
	public class DataConnector : IDataConnector
	{
		private IDbCommand m_command;
		private IDataReader m_reader;
		private object[] m_current;
		private Mapping m_mapping;
		private bool m_bDesignTime;

		/// <summary>
		/// The command whose records the grid loads.
		/// </summary>
		public IDbCommand Command
		{
			get
			{
				return m_command;
			}
			set
			{
				m_command = value;
			}
		}

		/// <summary>
		/// Set by the grid while it sits in a designer, where no database is reached.
		/// </summary>
		public bool IsDesignTime
		{
			get
			{
				return m_bDesignTime;
			}
			set
			{
				m_bDesignTime = value;
			}
		}

		public bool Open()
		{
			Close();
			if (m_bDesignTime || m_command == null)
			{
				return false;
			}
			CommandBehavior behavior = CommandBehavior.Default;
			if (m_command.Connection != null && m_command.Connection.State == ConnectionState.Closed)
			{
				m_command.Connection.Open();
				behavior = CommandBehavior.CloseConnection;
			}
			m_reader = m_command.ExecuteReader(behavior);
			string[] names = new string[m_reader.FieldCount];
			for (int i = 0; i < names.Length; i++)
			{
				names[i] = m_reader.GetName(i);
			}
			m_mapping = new Mapping(names);
			return true;
		}

		public bool IsOpen
		{
			get
			{
				return m_reader != null;
			}
		}

		public void Close()
		{
			if (m_reader != null)
			{
				m_reader.Close();
				m_reader = null;
			}
			m_current = null;
		}

		/// <summary>
		/// Each record gets a new value array, because the grid keeps it as the row's data.
		/// </summary>
		public bool MoveNext()
		{
			if (!m_reader.Read())
			{
				m_current = null;
				return false;
			}
			m_current = new object[m_reader.FieldCount];
			m_reader.GetValues(m_current);
			return true;
		}

		public IList Current
		{
			get
			{
				return m_current;
			}
		}

		public Mapping Mapping
		{
			get
			{
				return m_mapping;
			}
		}

		public void Dispose()
		{
			Close();
		}
	}
}
