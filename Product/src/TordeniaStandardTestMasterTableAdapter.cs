/*
 * Fills a typed table with StandardTestMaster rows, matched either on the master test record key
 * or on the row's own key, through SELECT strings passed to the inherited PerformFill.
 */
using System;
using System.Data.SqlServerCe;

namespace Product

{

    public class TordeniaStandardTestMasterTableAdapter : TordeniaTableAdapter<Product.PowerMasterDataSetTableAdapters.StandardTestMasterTableAdapter>

    {

        public TordeniaStandardTestMasterTableAdapter()
            : base()
        {

        }
        public int FillByMasterTestRecord(PowerMasterDataSet.StandardTestMasterDataTable dt, DatabaseKey standardTestRecordKey)
        {
            return PerformFill(dt, String.Format("SELECT * FROM StandardTestMaster where (MasterTestRecord_Key = {0})", standardTestRecordKey));
        }
        public int FillByMeterTestMaster(PowerMasterDataSet.MeterTestMasterDataTable dt, DatabaseKey standardTestRecordKey)
        {
            return PerformFill(dt, String.Format("SELECT * FROM StandardTestMaster where (StandardTestMaster_Key = {0})", standardTestRecordKey));
        }
    }

}
