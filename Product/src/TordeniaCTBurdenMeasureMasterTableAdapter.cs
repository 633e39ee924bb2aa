/*
 * Fills a typed CTBurdenMeasureMaster table by formatting a SELECT string and handing it to the
 * inherited PerformFill, matching rows either on their parent master test record key or on their
 * own key.
 */
using System;
using System.Data.SqlServerCe;

namespace Product

{

    public class TordeniaCTBurdenMeasureMasterTableAdapter : TordeniaTableAdapter<Product.PowerMasterDataSetTableAdapters.CTBurdenMeasureMasterTableAdapter>

    {

        public TordeniaCTBurdenMeasureMasterTableAdapter()
            : base()
        {

        }
        public int FillByMasterTestRecord(PowerMasterDataSet.CTBurdenMeasureMasterDataTable dt, DatabaseKey masterTestRecordKey)
        {
            // The key is placed in the WHERE clause through its String.Format text, and the count
            // PerformFill returns is passed back unchanged.
            return PerformFill(dt, String.Format("SELECT * FROM CTBurdenMeasureMaster  where (MasterTestRecord_Key = {0})", masterTestRecordKey));
        }
        public int FillByCTBurdenMeasureTestMaster(PowerMasterDataSet.CTBurdenMeasureMasterDataTable dt, DatabaseKey CTBurdenMeasureRecordKey)
        {
            return PerformFill(dt, String.Format("SELECT * FROM CTBurdenMeasureMaster where (CTBurdenMeasureMaster_Key = {0})", CTBurdenMeasureRecordKey));
        }
    }

}
