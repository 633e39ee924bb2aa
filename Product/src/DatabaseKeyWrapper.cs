namespace Product
{
	/// <summary>
	/// Carries a DatabaseKey (a struct) as a class, so it can sit in an object slot such as a
	/// ListViewItem's Tag and be read back with "as".
	/// </summary>
	public class DatabaseKeyWrapper
	{
		private readonly DatabaseKey m_databaseKey;

		public DatabaseKeyWrapper(DatabaseKey databaseKey)
		{
			m_databaseKey = databaseKey;
		}

		public DatabaseKey DatabaseKey
		{
			get { return m_databaseKey; }
		}
	}
}
