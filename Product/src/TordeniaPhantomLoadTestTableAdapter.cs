/*
 * Reads and deletes the phantom load test rows that belong to one setup, matched on
 * PhantomLoadSetup_Key. Fills are ordered by TestIndex, and the delete removes every test of that
 * setup.
 */
using System;
using System.Data.SqlServerCe;

namespace Product
{

    public class TordeniaPhantomLoadTestTableAdapter : TordeniaTableAdapter<Product.PowerMasterDataSetTableAdapters.PhantomLoadTestTableAdapter>
    {
        public TordeniaPhantomLoadTestTableAdapter()
            : base()
        {

        }

        public int FillBySetupKey(PowerMasterDataSet.PhantomLoadTestDataTable dt, DatabaseKey setupKey)
        {
            return PerformFill(dt, String.Format("SELECT * FROM PhantomLoadTest WHERE (PhantomLoadSetup_Key = {0}) ORDER BY TestIndex", setupKey.Value));
        }
        public int DeleteBySetupKey(DatabaseKey dbk)
        {
            return PerformNonQuery(String.Format("DELETE FROM PhantomLoadTest WHERE (PhantomLoadSetup_Key = {0})", dbk.Value));
        }
    }

}
