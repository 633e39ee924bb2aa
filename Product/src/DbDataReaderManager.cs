namespace Product {
	using System;
	using System.Data.Common;

	/// <summary>
	/// A helper class that runs a command's data reader, opening the command's connection if needed
	/// (through DbConnectionManager), and on Dispose closes the reader, disposes the command and
	/// closes the connection only if it opened it
	/// </summary>
	public class DbDataReaderManager : System.IDisposable {
		private DbCommand m_command;
		private DbConnectionManager m_connectionManager;
		private DbDataReader m_dataReader;

		/// <summary>
		/// Retrieves the reader over the command's results
		/// </summary>
		public DbDataReader DataReader {
			get {
				return m_dataReader;
			}
		}

		/// <summary>
		/// Construct a new instance of DbDataReaderManager and execute the given command's reader
		/// </summary>
		/// <param name="command"></param>
		public DbDataReaderManager(DbCommand command) {
			m_command = command;
			m_connectionManager = new DbConnectionManager(command.Connection);
			m_dataReader = command.ExecuteReader();
		}

		/// <summary>
		/// Closes the reader, disposes the command and releases the connection
		/// </summary>
		public void Dispose() {
			if (m_dataReader != null) {
				m_dataReader.Close();
				m_dataReader = null;
			}
			if (m_command != null) {
				m_command.Dispose();
				m_command = null;
			}
			if (m_connectionManager != null) {
				m_connectionManager.Dispose();
				m_connectionManager = null;
			}
		}
	}
}
