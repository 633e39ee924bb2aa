/*
 * Looks up meter service definitions, where each row pairs a meter form with a service and a file
 * name, by formatting SELECT strings and filling typed tables through the inherited PerformFill.
 * String arguments go through EscapeSql, which doubles any embedded single quote so the value
 * stays inside its quoted SQL literal. The two list builders fill a temporary table and walk its
 * rows. When GetEntryByKey throws for a value, it is treated as absent, so each distinct meter
 * form or service is added once, keyed by the first row that carries it.
 */
using System;
using System.Data.SqlServerCe;
using Utility;


namespace Product
{
    public class TordeniaMeterServiceDefinitionTableAdapter : TordeniaTableAdapter<Product.PowerMasterDataSetTableAdapters.MeterServiceDefinitionTableAdapter>
    {
        /// <summary>
        /// Chooses which meter forms GetUniqueMeterFormList keeps; a Z form is one whose MeterForm
        /// ends in a lowercase z, and the EndsWith test is case-sensitive.
        /// </summary>
        public enum WhichMeterForms { ALL_FORMS = 1, NON_Z_FORMS_ONLY = 2, Z_FORMS_ONLY = 3 }; 
        
        public TordeniaMeterServiceDefinitionTableAdapter()
            : base()
        {

        }

        /// <summary>
        /// Doubles each single quote, so a'b becomes a''b. A null input stays null, and
        /// String.Format writes null as empty text, which leaves an empty literal ''.
        /// </summary>
        static string EscapeSql(string s)
        {
            return s == null ? null : s.Replace("'", "''");
        }

        public int FillByService(PowerMasterDataSet.MeterServiceDefinitionDataTable dt, string svc)
        {
            return PerformFill(dt, String.Format("SELECT * FROM MeterServiceDefinition where (Service = '{0}' )", EscapeSql(svc)));
        }

        public int FillByFileName(PowerMasterDataSet.MeterServiceDefinitionDataTable dt, string fname)
        {
            return PerformFill(dt, String.Format("SELECT * FROM MeterServiceDefinition where (FileName = '{0}')", EscapeSql(fname)));
        }

        public int FillByMeterForm(PowerMasterDataSet.MeterServiceDefinitionDataTable dt, string mtr)
        {
            return PerformFill(dt, String.Format("SELECT * FROM MeterServiceDefinition where (MeterForm = '{0}')", EscapeSql(mtr)));
        }
        public int FillByMeterFormAndService(PowerMasterDataSet.MeterServiceDefinitionDataTable dt, string mtr, string service)
        {
            return PerformFill(dt, String.Format("SELECT * FROM MeterServiceDefinition where (MeterForm = '{0}' AND Service='{1}')", EscapeSql(mtr), EscapeSql(service)));
        }

        public int FillByMeterFormAndFileName(PowerMasterDataSet.MeterServiceDefinitionDataTable dt, string mtr, string filename)
        {
            return PerformFill(dt, String.Format("SELECT * FROM MeterServiceDefinition where (MeterForm = '{0}' AND FileName='{1}')", EscapeSql(mtr), EscapeSql(filename)));
        }

        public int FillByKey(PowerMasterDataSet.MeterServiceDefinitionDataTable dt, DatabaseKey key)
        {
            return PerformFill(dt, String.Format("SELECT * FROM MeterServiceDefinition where (MeterServiceDefinition_Key = {0})", key));
        }

        public int FillAll(PowerMasterDataSet.MeterServiceDefinitionDataTable dt)
        {
            return PerformFill(dt, String.Format("SELECT * FROM MeterServiceDefinition"));
        }// Fill All

        /// <summary>
        /// Rows are visited in the order FillAll returns them. For example, with NON_Z_FORMS_ONLY
        /// and rows 9s, 9sz, 9s, the result holds 9s once, with the first row's key, and leaves out
        /// 9sz.
        /// </summary>
        public DatabaseKeyList GetUniqueMeterFormList(bool allowNone, TordeniaMeterServiceDefinitionTableAdapter.WhichMeterForms which)
        {

            DatabaseKeyList ret = new DatabaseKeyList();
            using (PowerMasterDataSet.MeterServiceDefinitionDataTable mdt = new PowerMasterDataSet.MeterServiceDefinitionDataTable())
            {
                FillAll(mdt);
                foreach (PowerMasterDataSet.MeterServiceDefinitionRow row in mdt)
                {
                    try
                    {
                        // The lookup result is discarded and the call is only a presence test: if
                        // it returns, the form is already listed and the row is skipped.
                        ret.GetEntryByKey(row.MeterForm);
                    }
                    catch
                    {
                        // Not already in list so add it

                        DatabaseKey key = new DatabaseKey(row.MeterServiceDefinition_Key);
                      
                        // Any value other than the two filters, ALL_FORMS included, adds every new
                        // form.
                        switch (which)
                        {
                            case WhichMeterForms.NON_Z_FORMS_ONLY:
                                if (!row.MeterForm.EndsWith("z")) ret.Add(row.MeterForm, key);
                                break;
                            case WhichMeterForms.Z_FORMS_ONLY:
                                if (row.MeterForm.EndsWith("z")) ret.Add(row.MeterForm, key);
                                break;
                            default: // ALL_FORMS
                                ret.Add(row.MeterForm, key);
                                break;
                        }
                    }
                }
            }
            return ret;
        } //GetUniqueMeterFormList

        /// <summary>
        /// Finds the row whose FileName equals servicetype and copies its MeterForm and Service.
        /// Both outputs start as empty strings and stay empty when nothing matches, because any
        /// exception is swallowed by the catch.
        /// </summary>
        public void GetMeterFormAndServiceFromServiceType(out string mtr, out string service,string servicetype)
        {
            mtr = "";
            service = "";
            try
            {
                using (PowerMasterDataSet.MeterServiceDefinitionDataTable mdt = new PowerMasterDataSet.MeterServiceDefinitionDataTable())
                {
                    PerformFill(mdt, String.Format("SELECT * FROM MeterServiceDefinition where (FileName = '{0}')", EscapeSql(servicetype)));
                    // Only the first filled row is read; an empty result makes Rows[0] throw, and
                    // the catch then leaves the empty defaults.
                    PowerMasterDataSet.MeterServiceDefinitionRow row = (PowerMasterDataSet.MeterServiceDefinitionRow)mdt.Rows[0];
                    mtr = row.MeterForm;
                    service = row.Service;

                }
            }
            catch{}
        }
        /// <summary>
        /// Collects the distinct services for one meter form, each keyed by the first row that
        /// carries that service.
        /// </summary>
        public DatabaseKeyList GetServiceFromMeterForm(string meterform, bool allowNone)
        {

            DatabaseKeyList ret = new DatabaseKeyList();
            using (PowerMasterDataSet.MeterServiceDefinitionDataTable mdt = new PowerMasterDataSet.MeterServiceDefinitionDataTable())
            {
                FillByMeterForm(mdt, meterform);
                foreach (PowerMasterDataSet.MeterServiceDefinitionRow row in mdt)
                {
                    DatabaseKey key = new DatabaseKey(row.MeterServiceDefinition_Key);
                    try
                    {
                        ret.GetEntryByKey(row.Service);
                    }
                    catch
                    {
                        // For meter form 9, the 4W-WYE service is inserted at the front of the
                        // list, while every other service is appended in fill order.
                        if (meterform == "9" && row.Service == "4W-WYE") ret.Insert(0, row.Service, key);
                        else ret.Add(row.Service, key);
                    }
                }
            }
            return ret;

        }
    }//class TordeniaMeterServiceDefinitionTableAdapter
}//namespace Product
