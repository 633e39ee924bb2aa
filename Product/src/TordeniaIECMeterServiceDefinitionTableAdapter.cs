/*
 * Builds SELECT text over the IECMeterServiceDefinition table and fills typed data tables through
 * the base PerformFill, quote-escaping string values and formatting the key in directly. The two
 * list builders load rows and keep one entry per distinct meter form or service. They check the
 * DatabaseKeyList for each value and add it when that check throws. A separate lookup maps a file
 * name to its form and service.
 */
using System;
using System.Data.SqlServerCe;
using Utility;


namespace Product
{
    /// <summary>
    /// Table adapter for international (IEC) meter service definitions. It mirrors
    /// TordeniaMeterServiceDefinitionTableAdapter.
    /// </summary>
    public class TordeniaIECMeterServiceDefinitionTableAdapter : TordeniaTableAdapter<Product.PowerMasterDataSetTableAdapters.IECMeterServiceDefinitionTableAdapter>
    {
        public TordeniaIECMeterServiceDefinitionTableAdapter()
            : base()
        {

        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. a'b
        /// becomes a''b. A null input returns null, which String.Format writes as nothing, so the
        /// query then compares against ''.
        /// </summary>
        static string EscapeSql(string s)
        {
            return s == null ? null : s.Replace("'", "''");
        }

        public int FillByService(PowerMasterDataSet.IECMeterServiceDefinitionDataTable dt, string svc)
        {
            return PerformFill(dt, String.Format("SELECT * FROM IECMeterServiceDefinition where (Service = '{0}' )", EscapeSql(svc)));
        }

        public int FillByFileName(PowerMasterDataSet.IECMeterServiceDefinitionDataTable dt, string fname)
        {
            return PerformFill(dt, String.Format("SELECT * FROM IECMeterServiceDefinition where (FileName = '{0}')", EscapeSql(fname)));
        }

        public int FillByMeterForm(PowerMasterDataSet.IECMeterServiceDefinitionDataTable dt, string mtr)
        {
            return PerformFill(dt, String.Format("SELECT * FROM IECMeterServiceDefinition where (MeterForm = '{0}')", EscapeSql(mtr)));
        }
        public int FillByMeterFormAndService(PowerMasterDataSet.IECMeterServiceDefinitionDataTable dt, string mtr, string service)
        {
            // Both values are escaped separately and joined with AND, so a row must match the form
            // and the service exactly.
            return PerformFill(dt, String.Format("SELECT * FROM IECMeterServiceDefinition where (MeterForm = '{0}' AND Service='{1}')", EscapeSql(mtr), EscapeSql(service)));
        }

        public int FillByMeterFormAndFileName(PowerMasterDataSet.IECMeterServiceDefinitionDataTable dt, string mtr, string filename)
        {
            return PerformFill(dt, String.Format("SELECT * FROM IECMeterServiceDefinition where (MeterForm = '{0}' AND FileName='{1}')", EscapeSql(mtr), EscapeSql(filename)));
        }

        public int FillByKey(PowerMasterDataSet.IECMeterServiceDefinitionDataTable dt, DatabaseKey key)
        {
            // The key is written in by String.Format without quotes or escaping, unlike the string
            // filters above.
            return PerformFill(dt, String.Format("SELECT * FROM IECMeterServiceDefinition where (IECMeterServiceDefinition_Key = {0})", key));
        }

        public int FillAll(PowerMasterDataSet.IECMeterServiceDefinitionDataTable dt)
        {
            // String.Format is given no arguments here, so the text passes through unchanged. The
            // query has no ORDER BY, so rows come back in whatever order the database returns
            // them.
            return PerformFill(dt, String.Format("SELECT * FROM IECMeterServiceDefinition"));
        }// Fill All

        /// <summary>
        /// Lists the distinct meter forms for one service, keyed by the first row found. allowNone
        /// is not read here.
        /// </summary>
        public DatabaseKeyList GetUniqueMeterFormListFromService(string service, bool allowNone)
        {
            DatabaseKeyList ret = new DatabaseKeyList();
            using (PowerMasterDataSet.IECMeterServiceDefinitionDataTable mdt = new PowerMasterDataSet.IECMeterServiceDefinitionDataTable())
            {
                // When no row has this service, the loop does not run and an empty list is
                // returned.
                FillByService(mdt, service);
                foreach (PowerMasterDataSet.IECMeterServiceDefinitionRow row in mdt)
                {
                    try
                    {
                        // A throw from this lookup is treated as "not yet listed".
                        ret.GetEntryByKey(row.MeterForm);
                    }
                    catch
                    {
                        // Not already in list so add it

                        DatabaseKey key = new DatabaseKey(row.IECMeterServiceDefinition_Key);
                        // Later rows with the same form never reach this branch, so each form
                        // keeps the key of the first row read for it.
                        ret.Add(row.MeterForm, key);
                    }
                }
            }
            return ret;
        } //GetUniqueMeterFormListFromService

        /// <summary>
        /// Returns empty strings for form and service when no row matches servicetype or the lookup
        /// fails.
        /// </summary>
        public void GetMeterFormAndServiceFromServiceType(out string mtr, out string service, string servicetype)
        {
            // The out parameters must be assigned before any exit, including the exception path,
            // so the empty defaults are set before the try.
            mtr = "";
            service = "";
            try
            {
                using (PowerMasterDataSet.IECMeterServiceDefinitionDataTable mdt = new PowerMasterDataSet.IECMeterServiceDefinitionDataTable())
                {
                    // The servicetype argument is matched against the FileName column, the same
                    // query FillByFileName builds.
                    PerformFill(mdt, String.Format("SELECT * FROM IECMeterServiceDefinition where (FileName = '{0}')", EscapeSql(servicetype)));
                    // Only the first matching row is used. With no rows, Rows[0] throws, the empty
                    // catch swallows it, and both outputs stay empty.
                    PowerMasterDataSet.IECMeterServiceDefinitionRow row = (PowerMasterDataSet.IECMeterServiceDefinitionRow)mdt.Rows[0];
                    // If reading Service throws after this line, mtr keeps the form already read
                    // while service stays empty.
                    mtr = row.MeterForm;
                    service = row.Service;

                }
            }
            catch { }
        }

        /// <summary>
        /// Lists each distinct service once, in the order the rows are read, keyed by its first
        /// row. allowNone is not read here.
        /// </summary>
        public DatabaseKeyList GetServiceList(bool allowNone)
        {
            DatabaseKeyList ret = new DatabaseKeyList();
            using (PowerMasterDataSet.IECMeterServiceDefinitionDataTable mdt = new PowerMasterDataSet.IECMeterServiceDefinitionDataTable())
            {
                FillAll(mdt);
                foreach (PowerMasterDataSet.IECMeterServiceDefinitionRow row in mdt)
                {
                    // A key is built for every row, but only rows that reach the catch use it.
                    DatabaseKey key = new DatabaseKey(row.IECMeterServiceDefinition_Key);
                    try
                    {
                        ret.GetEntryByKey(row.Service);
                    }
                    catch
                    {
                        // Example: rows (k1, "A"), (k2, "B"), (k3, "A") produce A with k1 and B
                        // with k2. The third row finds "A" already listed and is skipped.
                        ret.Add(row.Service, key);
                    }
                }
            }
            return ret;

        }//GetServiceList
    }//class TordeniaIECMeterServiceDefinitionTableAdapter
}//namespace Product
