/*
 * Fills a typed MeterTestMaster table by parent master test record, by test group, or by its own
 * key, each through a formatted SELECT string passed to the inherited PerformFill.
 */
using System;
using System.Data.SqlServerCe;

namespace Product

{

    public class TordeniaMeterTestMasterTableAdapter : TordeniaTableAdapter<Product.PowerMasterDataSetTableAdapters.MeterTestMasterTableAdapter>

    {

        public TordeniaMeterTestMasterTableAdapter()
            : base()
        {

        }

        public int FillByMasterTestRecord(PowerMasterDataSet.MeterTestMasterDataTable dt, DatabaseKey masterTestRecordKey)
        {
            // Rows come grouped by MeterTestGroup_Key and then ordered by TestIndex within each
            // group, for example group 1 tests 0 and 1 followed by group 2 tests 0 and 1.
            return PerformFill(dt, String.Format("SELECT * FROM MeterTestMaster where (MasterTestRecord_Key = {0}) ORDER BY MeterTestGroup_Key, TestIndex", masterTestRecordKey));
        }
        public int FillByMeterTestGroup(PowerMasterDataSet.MeterTestMasterDataTable dt, DatabaseKey testGroupKey)
        {
            // Within a single group, TestIndex alone sets the order.
            return PerformFill(dt, String.Format("SELECT * FROM MeterTestMaster where (MeterTestGroup_Key = {0}) ORDER BY TestIndex", testGroupKey));
        }

        public int FillByMeterTestMaster(PowerMasterDataSet.MeterTestMasterDataTable dt, DatabaseKey meterTestRecordKey)
        {
            // At most one row is expected, since the match is on the row's own key.
            return PerformFill(dt, String.Format("SELECT * FROM MeterTestMaster where (MeterTestMaster_Key = {0})", meterTestRecordKey));
        }
    }

}
