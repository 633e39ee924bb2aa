using System.Data.SqlServerCe;

namespace Product {
	/// <summary>
	/// Describes common features of a default/table adapter in a typed DataSet, used here to
	/// control connections in an automated manner.
	/// </summary>
	public interface ICustomTableAdapter {
		/// <summary>
		/// Gets the ADODb data adapter instance inside the default/table adapter.
		/// </summary>
		System.Data.SqlServerCe.SqlCeDataAdapter AdoDataAdapter { get; }
		/// <summary>
		/// Gets or sets the database connection of the default/table adapter.
		/// </summary>
		SqlCeConnection AdoConnection { get; set; }
		/// <summary>
		/// Gets an indexable collection containing all database commands within the default/table adapter.
		/// </summary>
		SqlCeCommand[] AdoCommandCollection { get; }
	}
}
