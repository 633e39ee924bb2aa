/*
 * Reads Waveform rows into a data table through the inherited PerformFill, selected by master test
 * record key, meter test key or waveform key.
 */
namespace Product
{
    public class TordeniaWaveformTableAdapter : TordeniaTableAdapter<PowerMasterDataSetTableAdapters.WaveformTableAdapter>
    {
        public TordeniaWaveformTableAdapter()
            : base()
        {

        }

        public int FillByMasterTestRecordKey(PowerMasterDataSet.WaveformDataTable dt, DatabaseKey masterTestRecordKey, bool restrictToSnapshots)
        {
            string snapshotText;

            // When restricting, only waveforms whose MeterTestMaster_Key equals DatabaseKey.Empty
            // are kept, and the clause is added inside the parentheses so both conditions must
            // hold.
            if (restrictToSnapshots)
                snapshotText = string.Format(" AND MeterTestMaster_Key = {0}", DatabaseKey.Empty);
            else
                snapshotText = "";

            // With restrictToSnapshots false, snapshotText is empty and every waveform of the
            // record is returned.
            return PerformFill(dt, string.Format("SELECT * FROM Waveform WHERE (MasterTestRecord_Key = {0}{1})", masterTestRecordKey, snapshotText));
        }

        public int FillByMeterTestKey(PowerMasterDataSet.WaveformDataTable dt, DatabaseKey meterTestKey)
        {
            return PerformFill(dt, string.Format("SELECT * FROM Waveform WHERE (MeterTestMaster_Key = {0})", meterTestKey));
        }

        public int FillByWaveformKey(PowerMasterDataSet.WaveformDataTable dt, DatabaseKey waveformKey)
        {
            return PerformFill(dt, string.Format("SELECT * FROM Waveform WHERE (Waveform_Key = {0})", waveformKey));
        }
    }
}
