namespace Product {
	using System;
	using System.Data;
	using System.Data.Common;

	/// <summary>
	/// A helper class that opens a DbConnection if needed on construction, and closes it on Dispose
	/// </summary>
	public class DbConnectionManager : System.IDisposable {
		private bool m_shouldClose;
		private DbConnection m_connection;

		/// <summary>
		/// Retrieves the DbConnection object this manager is managing
		/// </summary>
		public DbConnection Connection {
			get {
				return m_connection;
			}
		}

		/// <summary>
		/// Construct a new instance of DbConnectionManager with the given DbConnection
		/// </summary>
		/// <param name="conn"></param>
		public DbConnectionManager(DbConnection conn) {
			m_connection = conn;
			// The manager closes only a connection it opened itself. A connection that was passed
			// in already open stays open for its owner.
			m_shouldClose = Connection.State == ConnectionState.Closed;
			if (m_shouldClose) {
				Connection.Open();
			}
		}
		/// <summary>
		/// Calls Dispose on this DbConnectionManager
		/// </summary>
		public void Dispose() {
			MaybeClose();
			GC.SuppressFinalize(this);
		}
		~DbConnectionManager() {
			MaybeClose();
		}
		private void MaybeClose() {
            if (m_connection != null && m_shouldClose) {
				m_connection.Close();
				m_connection.Dispose();
				m_connection = null;
                m_shouldClose = false;
			}
            // The reference is dropped even when the connection was not closed here, so a second
            // Dispose or the finalizer does nothing.
            m_connection = null;
		}
	}
}
