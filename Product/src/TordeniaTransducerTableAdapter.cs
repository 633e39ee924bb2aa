/*
 * Builds SQL text for the Transducer table and passes it to the inherited PerformFill or
 * PerformNonQuery helpers, to read rows into a data table, switch a row's Enabled flag, or delete
 * a row by key.
 */
namespace Product
{
    public class TordeniaTransducerTableAdapter : TordeniaTableAdapter<PowerMasterDataSetTableAdapters.TransducerTableAdapter>
    {
        public TordeniaTransducerTableAdapter()
            : base()
        {

        }

        public int FillByTransducerKey(PowerMasterDataSet.TransducerDataTable dt, DatabaseKey transducerKey)
        {
            return PerformFill(dt, string.Format("SELECT * FROM Transducer WHERE (Transducer_Key = {0})", transducerKey));
        }

        public int FillAll(PowerMasterDataSet.TransducerDataTable dt)
        {
            return PerformFill(dt, string.Format("SELECT * FROM Transducer"));
        }
        /// <summary>
        /// Only rows whose Enabled column holds 1 are read, which is the value
        /// EnableByTransducerKey writes when enable is true.
        /// </summary>
        public int FillByEnabled(PowerMasterDataSet.TransducerDataTable dt)
        {
            return PerformFill(dt, string.Format("SELECT * FROM Transducer WHERE (Enabled = 1)"));
        }
        /// <summary>
        /// The bool is written into the SQL as 1 or 0, and the row is matched on dbk.Value.
        /// </summary>
        public int EnableByTransducerKey(DatabaseKey dbk, bool enable)
        {
            return PerformNonQuery(string.Format("UPDATE Transducer SET Enabled = {0} WHERE (Transducer_Key = {1})", enable ? 1 : 0, dbk.Value));
        }
        public int DeleteByTransducerKey(DatabaseKey dbk)
        {
            return PerformNonQuery(string.Format("DELETE FROM Transducer WHERE (Transducer_Key = {0})", dbk.Value));
        }
    }
}
