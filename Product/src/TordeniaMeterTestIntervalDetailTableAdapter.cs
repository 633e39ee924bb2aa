/*
 * Reads the interval detail rows that belong to one meter test master, either by filling them into
 * a typed table ordered by the Index column or by counting them with a scalar COUNT query.
 */
using System;
using System.Data.SqlServerCe;

namespace Product

{

    public class TordeniaMeterTestIntervalDetailTableAdapter : TordeniaTableAdapter<Product.PowerMasterDataSetTableAdapters.MeterTestIntervalDetailTableAdapter>

    {

        public TordeniaMeterTestIntervalDetailTableAdapter()
            : base()
        {

        }

        public int FillByMeterTestMasterKey(PowerMasterDataSet.MeterTestIntervalDetailDataTable dt, DatabaseKey meterTestRecordKey)
        {
            // Index is bracketed because it is a reserved word in SQL.
            return PerformFill(dt, String.Format("SELECT * FROM MeterTestIntervalDetail WHERE (MeterTestMaster_Key = {0}) ORDER BY [Index]", meterTestRecordKey));
        }
        public int CountIntervalsByMeterTestMasterKey(DatabaseKey meterTestMasterKey)
        {
            object o = PerformScalarQuery(String.Format("SELECT COUNT(MeterTestMaster_Key) FROM MeterTestIntervalDetail WHERE (MeterTestMaster_Key = {0})", meterTestMasterKey.Value));
            // Converting the scalar through Int64 before narrowing accepts whichever numeric type
            // COUNT returns.
            return (int)Convert.ToInt64(o);
        }
    }

}
