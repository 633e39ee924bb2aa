/*
 * Fills a typed PhantomLoadDemandTestMaster table through the inherited PerformFill, using a
 * formatted SELECT that matches rows either on their parent master test record key or on their own
 * key.
 */
using System;
using System.Data.SqlServerCe;

namespace Product

{

    public class TordeniaPhantomLoadDemandTestMasterTableAdapter : TordeniaTableAdapter<Product.PowerMasterDataSetTableAdapters.PhantomLoadDemandTestMasterTableAdapter>

    {

        public TordeniaPhantomLoadDemandTestMasterTableAdapter()
            : base()
        {

        }

        public int FillByMasterTestRecord(PowerMasterDataSet.PhantomLoadDemandTestMasterDataTable dt, DatabaseKey masterTestRecordKey)
        {
            // Rows are returned in no set order, because this query has no ORDER BY.
            return PerformFill(dt, String.Format("SELECT * FROM PhantomLoadDemandTestMaster  where (MasterTestRecord_Key = {0})", masterTestRecordKey));
        }
        public int FillByPhantomLoadDemandTestMaster(PowerMasterDataSet.PhantomLoadDemandTestMasterDataTable dt, DatabaseKey phantomLoadDemandTestRecordKey)
        {
            return PerformFill(dt, String.Format("SELECT * FROM PhantomLoadDemandTestMaster where (PhantomLoadDemandTestMaster_Key = {0})", phantomLoadDemandTestRecordKey));
        }
    }

}
