using System;

namespace Product
{
    public class TordeniaTestSetupTableAdapter : TordeniaTableAdapter<PowerMasterDataSetTableAdapters.TestSetupTableAdapter>
    {
        public TordeniaTestSetupTableAdapter()
            : base()
        {

        }

        /// <summary>
        /// Fills a data table with all of the entries in the TestSetup table.
        /// </summary>
        /// <param name="dt">TestSetup datatable to fill.</param>
        /// <returns>Number of rows filled.</returns>
        public int FillAll(PowerMasterDataSet.TestSetupDataTable dt)
        {
            return PerformFill(dt, "SELECT * FROM TestSetup ORDER BY Name");
        }

        /// <summary>
        /// Fills a data table with all entries in the TestSetup table having the given key.
        /// </summary>
        /// <param name="dt">TestSetup data table to fill.</param>
        /// <param name="dbk">Test setup table key used to select entries.</param>
        /// <returns>Number of rows filled.</returns>
        public int FillByTestSetupKey(PowerMasterDataSet.TestSetupDataTable dt, DatabaseKey dbk)
        {
            return PerformFill(dt, string.Format("SELECT * FROM TestSetup WHERE (TestSetup_Key = {0})", dbk.Value));
        }

        /// <summary>
        /// Quotes are doubled so a name that contains an apostrophe still forms a valid string
        /// literal.
        /// </summary>
        public int CountSetupNameInstances(string name)
        {
            string escapedName = name == null ? null : name.Replace("'", "''");
            object count = PerformScalarQuery(string.Format("SELECT COUNT(Name) FROM TestSetup WHERE (Name = '{0}')", escapedName));
            return (int) Convert.ToInt64(count);
        }

        public int CountPhantomLoadSetupInstances(DatabaseKey phantomLoadSetupKey)
        {
            object count = PerformScalarQuery(string.Format("SELECT COUNT(TestSetup_Key) FROM TestSetup WHERE (PhantomLoadSetup_Key = {0})", phantomLoadSetupKey.Value));
            return (int) Convert.ToInt64(count);
        }

        /// <summary>
        /// Entries are ordered by Name, and only the Name column supplies the display text.
        /// allowNone is passed on to the base list builder as it stands.
        /// </summary>
        public DatabaseKeyList GetTestSetupList(bool allowNone)
        {
            return GetUnformattedDatabaseKeyList("SELECT * FROM TestSetup ORDER BY Name", "TestSetup_Key", new string[] { "Name" }, allowNone);
        }
    }
}
