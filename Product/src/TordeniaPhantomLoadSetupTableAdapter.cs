/*
 * Manages phantom load setups. Typed fills, a name count, a CustomSetup check and deletes run as
 * SQL strings through the inherited helpers, and the list methods ask
 * GetUnformattedDatabaseKeyList for key lists labelled by Name. The amperage-limited list starts
 * from the full list and, for each setup, fills that setup's tests through
 * Program.Database.PhantomLoadTestTableAdapter to find the largest Current before deciding whether
 * to keep it.
 */
using System;
using System.Data.SqlServerCe;
using Utility;

namespace Product
{
    public class TordeniaPhantomLoadSetupTableAdapter : TordeniaTableAdapter<Product.PowerMasterDataSetTableAdapters.PhantomLoadSetupTableAdapter>
    {
        public TordeniaPhantomLoadSetupTableAdapter()
            : base()
        {

        }

        static string EscapeSql(string s)
        {
            return s == null ? null : s.Replace("'", "''");
        }

        public int FillAll(PowerMasterDataSet.PhantomLoadSetupDataTable dt)
        {
            return PerformFill(dt, "SELECT * FROM PhantomLoadSetup ORDER BY Name");
        }
        public int FillByPhantomLoadSetupKey(PowerMasterDataSet.PhantomLoadSetupDataTable dt, DatabaseKey dbk)
        {
            return PerformFill(dt, String.Format("SELECT * FROM PhantomLoadSetup WHERE (PhantomLoadSetup_Key = {0})", dbk.Value));
        }
        /// <summary>
        /// COUNT(Name) counts matching rows whose Name is not null, so the result is 0 when no
        /// setup uses the name.
        /// </summary>
        public int CountSetupNameInstances(string name)
        {
            object o = PerformScalarQuery(String.Format("SELECT COUNT(Name) FROM PhantomLoadSetup WHERE (Name = '{0}')", EscapeSql(name)));
            return (int)Convert.ToInt64(o);
        }
        public bool IsCustomSetup(DatabaseKey dbk)
        {
            object o = PerformScalarQuery(String.Format("SELECT CustomSetup FROM PhantomLoadSetup WHERE (PhantomLoadSetup_Key = {0})", dbk.Value));
            // Convert.ToBoolean turns a null scalar into false.
            return Convert.ToBoolean(o);
        }
        public int DeleteByPhantomLoadSetupKey(DatabaseKey dbk)
        {
            return PerformNonQuery(String.Format("DELETE FROM PhantomLoadSetup WHERE (PhantomLoadSetup_Key = '{0}')", dbk.Value));
        }
        public DatabaseKeyList GetPhantomLoadSetupList(bool allowNone)
        {
            return GetUnformattedDatabaseKeyList("SELECT * FROM PhantomLoadSetup ORDER BY Name", "PhantomLoadSetup_Key", new string[] { "Name" }, allowNone);
        }
        /// <summary>
        /// A limit of 2.5 or less returns the full list unchanged. Above that, a setup is kept only
        /// if no test in it draws more than value. For example, with value 10, a setup peaking at 5
        /// is kept and one peaking at 20 is dropped, while a setup with no tests has max 0 and is
        /// kept.
        /// </summary>
        public DatabaseKeyList GetPhantomLoadSetupListWithAmperageNotExceeding(float value, bool allowNone)
        {
            DatabaseKeyList dbkl = GetPhantomLoadSetupList(allowNone);
            if (value <= 2.5) return dbkl;
            DatabaseKeyList ret = new DatabaseKeyList();
            foreach (DatabaseKeyList.Entry ent in dbkl.Entries)
            {
                float max = 0.0f;
                DatabaseKey dbk = ent.InternalValue;
                PowerMasterDataSet.PhantomLoadTestDataTable dt = new Product.PowerMasterDataSet.PhantomLoadTestDataTable();
                // One test fill runs for each setup, so the number of queries grows with the
                // number of setups.
                using(TordeniaPhantomLoadTestTableAdapter mta = Program.Database.PhantomLoadTestTableAdapter)
                {
                    mta.FillBySetupKey(dt, dbk);
                }
                foreach (PowerMasterDataSet.PhantomLoadTestRow row in dt.Rows)
                {
                    if (row.Current > max) max = row.Current;
                }
                // The kept entry is looked up again in the full list by its readable key and then
                // added to the result.
                if(max <= value)ret.Add(dbkl.GetEntryByKey(ent.HumanReadableKey));
            }
            return ret;
        }
        public DatabaseKeyList GetDefaultPhantomLoadSetupList(bool allowNone)
        {
            // Matches one setup by its exact name.
            return GetUnformattedDatabaseKeyList("SELECT * FROM PhantomLoadSetup WHERE (Name = 'ANSI 2.5 AMP FL, PF, LL')", "PhantomLoadSetup_Key", new string[] { "Name" }, allowNone);
        }
    }//PmPhantomLoadSetupTableAdapter
}
