/*
 * Fills a typed PTTestMaster table by master test record, by its own key, or by master test record
 * together with one exact test time. The time-filtered fill first reads every row of the record,
 * sorted by Phase, into a temporary table. It then copies across only the rows whose DateTime
 * equals the given value.
 */
using System;
using System.Data.SqlServerCe;

namespace Product

{


    public class TordeniaPtTestMasterTableAdapter : TordeniaTableAdapter<Product.PowerMasterDataSetTableAdapters.PTTestMasterTableAdapter>

    {

        public TordeniaPtTestMasterTableAdapter()
            : base()
        {

        }

        public int FillByMasterTestRecord(PowerMasterDataSet.PTTestMasterDataTable dt, DatabaseKey masterTestRecordKey)
        {
            // Rows are sorted by test time and then by phase within each time.
            return PerformFill(dt, String.Format("SELECT * FROM PTTestMaster where (MasterTestRecord_Key = {0}) ORDER BY DateTime, Phase", masterTestRecordKey));
        }


        public int FillByMasterTestRecordAndTime(PowerMasterDataSet.PTTestMasterDataTable dt, DatabaseKey masterTestRecordKey, DateTime testDateTime)
        {
            // Clearing dt first makes the returned count equal to the number of matching rows
            // only.
            dt.Clear();
            using (PowerMasterDataSet.PTTestMasterDataTable ptdt = new PowerMasterDataSet.PTTestMasterDataTable())
            {
                PerformFill(ptdt, String.Format("SELECT * FROM PTTestMaster where (MasterTestRecord_Key = {0}) ORDER BY Phase", masterTestRecordKey));
                foreach (PowerMasterDataSet.PTTestMasterRow row in ptdt)
                {
                    // The comparison is exact, so a time that differs even by a millisecond does
                    // not match.
                    if (row.DateTime == testDateTime)
                    {
                        // ImportRow copies the row's values and row state into dt, keeping the
                        // Phase order of the query.
                        dt.ImportRow(row);
                    }
                }
            }
            return dt.Rows.Count;

        }

        public int FillByPtTestMasterKey(PowerMasterDataSet.PTTestMasterDataTable dt, DatabaseKey ptTestMasterKey)
        {
            return PerformFill(dt, String.Format("SELECT * FROM PTTestMaster where (PTTestMaster_Key = {0}) ORDER BY DateTime, Phase", ptTestMasterKey));
        }
    }

}
