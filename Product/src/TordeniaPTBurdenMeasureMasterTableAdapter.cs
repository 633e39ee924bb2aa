/*
 * Fills a typed PTBurdenMeasureMaster table by formatting a SELECT string for the inherited
 * PerformFill, matching rows either on their parent master test record key or on their own key.
 */
using System;
using System.Data.SqlServerCe;

namespace Product

{

    public class TordeniaPTBurdenMeasureMasterTableAdapter : TordeniaTableAdapter<Product.PowerMasterDataSetTableAdapters.PTBurdenMeasureMasterTableAdapter>

    {

        public TordeniaPTBurdenMeasureMasterTableAdapter()
            : base()
        {

        }
        public int FillByMasterTestRecord(PowerMasterDataSet.PTBurdenMeasureMasterDataTable dt, DatabaseKey masterTestRecordKey)
        {
            // The key goes into the WHERE clause through its String.Format text, and PerformFill's
            // count is returned as is.
            return PerformFill(dt, String.Format("SELECT * FROM PTBurdenMeasureMaster  where (MasterTestRecord_Key = {0})", masterTestRecordKey));
        }
        public int FillByPTBurdenMeasureTestMaster(PowerMasterDataSet.PTBurdenMeasureMasterDataTable dt, DatabaseKey PTBurdenMeasureRecordKey)
        {
            return PerformFill(dt, String.Format("SELECT * FROM PTBurdenMeasureMaster where (PTBurdenMeasureMaster_Key = {0})", PTBurdenMeasureRecordKey));
        }
    }

}
