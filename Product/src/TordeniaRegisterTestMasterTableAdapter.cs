/*
 * Fills a typed RegisterTestMaster table through the inherited PerformFill, using a formatted
 * SELECT that matches rows either on their parent master test record key or on their own key.
 */
using System;
using System.Data.SqlServerCe;

namespace Product

{

    public class TordeniaRegisterTestMasterTableAdapter : TordeniaTableAdapter<Product.PowerMasterDataSetTableAdapters.RegisterTestMasterTableAdapter>

    {

        public TordeniaRegisterTestMasterTableAdapter()
            : base()
        {

        }
        public int FillByMasterTestRecord(PowerMasterDataSet.RegisterTestMasterDataTable dt, DatabaseKey masterTestRecordKey)
        {
            // The query has no ORDER BY, so the rows come back in no set order.
            return PerformFill(dt, String.Format("SELECT * FROM RegisterTestMaster  where (MasterTestRecord_Key = {0})", masterTestRecordKey));
        }
        public int FillByRegisterTestMaster(PowerMasterDataSet.RegisterTestMasterDataTable dt, DatabaseKey phantomLoadDemandTestRecordKey)
        {
            return PerformFill(dt, String.Format("SELECT * FROM RegisterTestMaster where (RegisterTestMaster_Key = {0})", phantomLoadDemandTestRecordKey));
        }
    }

}
