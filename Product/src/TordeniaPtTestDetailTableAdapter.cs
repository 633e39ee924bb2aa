/*
 * Fills a typed PTTestDetail table with the detail rows of one PT test master, sorted by Burden;
 * the two methods run the same query on the same key.
 */
using System;
using System.Data.SqlServerCe;

namespace Product

{


    public class TordeniaPtTestDetailTableAdapter : TordeniaTableAdapter<Product.PowerMasterDataSetTableAdapters.PTTestDetailTableAdapter>

    {

        public TordeniaPtTestDetailTableAdapter()
            : base()
        {

        }

        public int FillByPtTestDetailKey(PowerMasterDataSet.PTTestDetailDataTable dt, DatabaseKey ptTestMasterKey)
        {
            // The ORDER BY Burden clause sets the row order of the filled table.
            return PerformFill(dt, String.Format("SELECT * FROM PTTestDetail where (PTTestMaster_Key = {0}) ORDER BY Burden", ptTestMasterKey));
        }

        public int FillByPtTestMasterKey(PowerMasterDataSet.PTTestDetailDataTable dt, DatabaseKey ptTestMasterKey)
        {
            return PerformFill(dt, String.Format("SELECT * FROM PTTestDetail where (PTTestMaster_Key = {0}) ORDER BY Burden", ptTestMasterKey));
        }
    }

}
