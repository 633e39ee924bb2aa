/*
 * Reads TransducerTestMaster rows into a data table through the inherited PerformFill, selecting
 * every row, one row by its own key, or the rows tied to one master test record.
 */
namespace Product
{
    public class TordeniaTransducerTestMasterTableAdapter : TordeniaTableAdapter<PowerMasterDataSetTableAdapters.TransducerTestMasterTableAdapter>
    {
        public TordeniaTransducerTestMasterTableAdapter()
            : base()
        {

        }

        public int FillByTransducerTestMasterKey(PowerMasterDataSet.TransducerTestMasterDataTable dt, DatabaseKey transducerKey)
        {
            return PerformFill(dt, string.Format("SELECT * FROM TransducerTestMaster WHERE (TransducerTestMaster_Key = {0})", transducerKey));
        }

        /// <summary>
        /// The match is on MasterTestRecord_Key, so one call can return several rows for the same
        /// record.
        /// </summary>
        public int FillByMasterTestRecord(PowerMasterDataSet.TransducerTestMasterDataTable dt, DatabaseKey masterTestRecordKey)
        {
            return PerformFill(dt, string.Format("SELECT * FROM TransducerTestMaster  where (MasterTestRecord_Key = {0})", masterTestRecordKey));
        }

        public int FillAll(PowerMasterDataSet.TransducerTestMasterDataTable dt)
        {
            return PerformFill(dt, string.Format("SELECT * FROM TransducerTestMaster"));
        }
    }
}
