using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.IO;

namespace Product
{
    public class TordeniaSiteDescriptionTableAdapter : TordeniaTableAdapter<PowerMasterDataSetTableAdapters.SiteDescriptionTableAdapter>
    {
        public TordeniaSiteDescriptionTableAdapter()
            : base()
        {

        }

        /// <summary>
        /// Doubles each single quote so a value can sit inside a quoted SQL literal, e.g. O'Hara
        /// becomes O''Hara. A null value stays null.
        /// </summary>
        private static string EscapeSqlString(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Fills a data table with all entries in the SiteDescription table.
        /// </summary>
        /// <param name="dt">SiteDescription data table to fill.</param>
        /// <returns>Number of rows filled.</returns>
        public int FillAll(PowerMasterDataSet.SiteDescriptionDataTable dt, bool includeOldRevisions)
        {
            Utility.QueryStringBuilder sb = new Utility.QueryStringBuilder();
            sb.Append("SELECT * FROM SiteDescription AS my");
            // Without old revisions, each row is joined to the newest LastModified for its SiteID,
            // so only the latest revision of each site is kept. Two revisions with the same newest
            // LastModified both appear.
            if (!includeOldRevisions)
                sb.Append(", ( SELECT SiteID, MAX(LastModified) AS ReallyLastModified FROM SiteDescription GROUP BY SiteID ) AS other",
                    "WHERE my.SiteID = other.SiteID AND my.LastModified = other.ReallyLastModified");
            sb.Append("ORDER BY my.SiteID ASC");

            return PerformFill(dt, sb.ToString());
        }

        /// <summary>
        /// Fills the data table with parameters found in the database for recall data.
        /// </summary>
        /// <param name="dt">SiteDescriptionDataTable to fill.</param>
        /// <returns>Number of rows found.</returns>
        public int FillToRecallData(PowerMasterDataSet.SiteDescriptionDataTable dt)
        {
            Utility.QueryStringBuilder sb = new Utility.QueryStringBuilder();
            // Only sites referenced by at least one MasterTestRecord are returned. DISTINCT
            // collapses sites that several test records share.
            sb.Append("SELECT DISTINCT site.*, mtr.SiteDescription_Key FROM SiteDescription AS site, MasterTestRecord AS mtr",
                "WHERE site.SiteDescription_Key = mtr.SiteDescription_Key",
                "ORDER BY site.SiteID ASC");

            return PerformFill(dt, sb.ToString());
        }

        /// <summary>
        /// Fills a data table with all entries in the SiteDescription table having the given key.
        /// </summary>
        /// <param name="dt">SiteDescription data table to fill.</param>
        /// <param name="siteDescriptionKey">Site description table key used to select entries.</param>
        /// <returns>Number of rows filled.</returns>
        public int FillBySiteDescriptionKey(PowerMasterDataSet.SiteDescriptionDataTable dt, DatabaseKey siteDescriptionKey)
        {
            return PerformFill(dt, string.Format("SELECT * FROM SiteDescription WHERE (SiteDescription_Key = {0})", siteDescriptionKey));
        }

        /// <summary>
        /// Clears dt first and then keeps only rows whose LastModified equals lastModified exactly.
        /// A null LastModified is compared as DateTime.MinValue, so passing MinValue selects those
        /// rows.
        /// </summary>
        public int FillBySiteIdAndDateModified(PowerMasterDataSet.SiteDescriptionDataTable dt, string siteId, DateTime lastModified)
        {
            dt.Clear();
            using (PowerMasterDataSet.SiteDescriptionDataTable tempDt = new PowerMasterDataSet.SiteDescriptionDataTable())
            {
                // Rows are compared in memory after the fill, so the date match does not depend on
                // how the date would be written into SQL text.
                PerformFill(tempDt, string.Format("SELECT * FROM SiteDescription WHERE (SiteID = '{0}')", EscapeSqlString(siteId)));

                foreach (PowerMasterDataSet.SiteDescriptionRow row in tempDt)
                {
                    DateTime dtLastModified = row.IsLastModifiedNull() ? DateTime.MinValue : row.LastModified;
                    if (dtLastModified == lastModified)
                        dt.ImportRow(row);
                }
            }

            return dt.Rows.Count;
        }

        /// <summary>
        /// Fills a data table with all entries in the SiteDescription table having the given site ID.
        /// </summary>
        /// <param name="dt">SiteDescription data table to fill.</param>
        /// <param name="siteId">Site description table site ID used to select entries.</param>
        /// <param name="includeOldRevisions">True if we should include all revisions.</param>
        /// <returns>Number of rows filled.</returns>
        public int FillBySiteId(PowerMasterDataSet.SiteDescriptionDataTable dt, string siteId, bool includeOldRevisions)
        {
            // Select all entries that have this siteId
            int rowsFilled;
            if (includeOldRevisions)
            {
                // Select everything, regardless of revisions.
                rowsFilled = PerformFill(dt, string.Format("SELECT * FROM SiteDescription WHERE (SiteID = '{0}') ORDER BY LastModified DESC", EscapeSqlString(siteId)));
            }
            else
            {
                // Select all entries with this site ID and the latest revision.
                object maxLastModified = PerformScalarQuery(string.Format("SELECT MAX(LastModified) FROM SiteDescription WHERE (SiteID = '{0}')", EscapeSqlString(siteId)));
                // MAX over no rows is tested against null here. An unknown site gives an empty
                // table and zero, and no row lookup is made.
                if (maxLastModified != null && maxLastModified != DBNull.Value)
                {
                    DateTime lastMod = Convert.ToDateTime(maxLastModified);
                    rowsFilled = FillBySiteIdAndDateModified(dt, siteId, lastMod);
                }
                else
                {
                    dt.Clear();
                    rowsFilled = 0;
                }
            }

            // Check if any entries with this SiteID have a blank Service and/or MeterForm. If so, get the information
            // from the meter service definition file.
            PowerMasterDataSet.SiteDescriptionRow siteDescriptionRow = dt.Rows.Count > 0 ? (PowerMasterDataSet.SiteDescriptionRow) dt.Rows[0] : null;
            if (siteDescriptionRow != null)
            {
                bool retrieveFromFile = false;
                // A null MeterForm or Service throws when read through the typed row, so the catch
                // treats a throw the same way as a blank field.
                try
                {
                    if ((siteDescriptionRow.MeterForm.Length == 0) || (siteDescriptionRow.Service.Length == 0))
                        retrieveFromFile = true;
                }
                catch
                {
                    retrieveFromFile = true;
                }

                if (retrieveFromFile)
                {
                    string meterForm = null;
                    string service = null;
                    using (TordeniaMeterServiceDefinitionTableAdapter adapter = Program.Database.MeterServiceDefinitionTableAdapter)
                    {
                        // The service type is looked up by the file name without its folder and
                        // extension, so "C:\x\Form9S.svc" becomes "Form9S".
                        adapter.GetMeterFormAndServiceFromServiceType(out meterForm, out service, Path.GetFileNameWithoutExtension(siteDescriptionRow.ServiceTypeFileName));
                    }
                    // The values are set on the in-memory row only. Nothing here writes them back
                    // to the database.
                    siteDescriptionRow.Service = service;
                    siteDescriptionRow.MeterForm = meterForm;
                }
            }
            return rowsFilled;
        }

        /// <summary>
        /// Sets all site descriptions to enabled.
        /// </summary>
        /// <returns>Number of rows changed.</returns>
        public int EnableAll()
        {
            return PerformNonQuery("UPDATE SiteDescription SET Enabled = 1");
        }

        /// <summary>
        /// An empty key always counts as zero without running a query. queryFormat receives the raw
        /// key value as {0}, and {0} may appear several times.
        /// </summary>
        private int CountDatabaseKeyInstances(string queryFormat, DatabaseKey dbk)
        {
            if (dbk != DatabaseKey.Empty)
            {
                object count = PerformScalarQuery(string.Format(queryFormat, dbk.Value));
                // COUNT may come back as a wider integer type, so it is converted through Int64
                // and then cast down to int.
                return (int) Convert.ToInt64(count);
            }

            return 0;
        }

        /// <summary>
        /// Counts the number of times the amr key is found in the SiteDescriptions table.
        /// </summary>
        /// <param name="dbk">key to count</param>
        /// <returns></returns>
        public int CountAmrInstances(DatabaseKey dbk)
        {
            return CountDatabaseKeyInstances("SELECT COUNT(SiteID) FROM SiteDescription WHERE (AMR_Key = {0})", dbk);
        }

        /// <summary>
        /// Counts the number of times the current transformer key is found in the SiteDescriptions table.
        /// </summary>
        /// <param name="dbk">key to count</param>
        /// <returns></returns>
        public int CountCtInstances(DatabaseKey dbk)
        {
            // A site that uses the key on more than one phase is counted once, because COUNT works
            // per row.
            return CountDatabaseKeyInstances("SELECT COUNT(SiteID) FROM SiteDescription WHERE (CT_A_Key = {0}) OR (CT_B_Key = {0}) OR (CT_C_Key = {0})", dbk);
        }

        /// <summary>
        /// Counts the number of times the meter key is found in the SiteDescriptions table.
        /// </summary>
        /// <param name="dbk">key to count in the set</param>
        /// <returns></returns>
        public int CountMeterInstances(DatabaseKey dbk)
        {
            return CountDatabaseKeyInstances("SELECT COUNT(SiteID) FROM SiteDescription WHERE (Meter_Key = {0})", dbk);
        }

        /// <summary>
        /// Counts the number of times the potential transformer key is found in the SiteDescriptions table.
        /// </summary>
        /// <param name="dbk">key to count in the set</param>
        /// <returns></returns>
        public int CountPtInstances(DatabaseKey dbk)
        {
            return CountDatabaseKeyInstances("SELECT COUNT(SiteID) FROM SiteDescription WHERE (PT_A_Key = {0}) OR (PT_B_Key = {0}) OR (PT_C_Key = {0})", dbk);
        }

        /// <summary>
        /// Counts the number of times the siteId is found in the SiteDescriptions table.
        /// </summary>
        /// <param name="siteId"></param>
        /// <returns></returns>
        public int CountSiteIdInstances(string siteId)
        {
            // Counts every revision row with this SiteID, not just distinct sites.
            object count = PerformScalarQuery(string.Format("SELECT COUNT(SiteID) FROM SiteDescription WHERE (SiteID = '{0}')", EscapeSqlString(siteId)));
            return (int) Convert.ToInt64(count);
        }

        /// <summary>
        /// Counts the number of times a transducer is found in the SiteDescriptions table.
        /// </summary>
        /// <returns></returns>
        public int CountTransducerInstances()
        {
            return 0;
        }

        /// <summary>
        /// Counts the number of times the test setup key is found in the SiteDescriptions table.
        /// </summary>
        /// <param name="dbk">key to count</param>
        /// <returns></returns>
        public int CountTestSetupInstances(DatabaseKey dbk)
        {
            return CountDatabaseKeyInstances("SELECT COUNT(SiteID) FROM SiteDescription WHERE (TestSetup_Key = {0})", dbk);
        }

        /// <summary>
        /// Changes all references to the test setup with the old key to the new key.
        /// </summary>
        /// <param name="newTestSetupKey"></param>
        /// <param name="oldTestSetupKey"></param>
        /// <returns>Number of items changed.</returns>
        public int ChangeTestSetupReference(DatabaseKey newTestSetupKey, DatabaseKey oldTestSetupKey)
        {
            // Every site revision that points at the old setup is repointed, old revisions
            // included.
            return PerformNonQuery(string.Format("UPDATE SiteDescription SET TestSetup_Key = {0} WHERE (TestSetup_Key = {1})", newTestSetupKey.Value, oldTestSetupKey.Value));
        }

        public List<string> GetUniqueStrings(string columnName)
        {
            // Build up a query that will get a unique list of values in the column.
            List<string> uniqueStrings = new List<string>();
            // columnName is put into the SQL as is, so it must be a real column name of
            // SiteDescription.
            string queryText = string.Format("SELECT DISTINCT {0} FROM SiteDescription ORDER BY {0}", columnName);
            using (DbDataReaderManager manager = this.GetDataReaderManager(queryText))
            {
                SqlCeDataReader sqlReader = manager.DataReader as SqlCeDataReader;
                while (sqlReader.Read())
                {
                    string queryString = sqlReader[columnName].ToString();
                    // Null values become empty strings through ToString, so both null and empty
                    // values are dropped from the list.
                    if (!string.IsNullOrEmpty(queryString))
                        uniqueStrings.Add(queryString);
                }
            }

            return uniqueStrings;
        }

        public List<string> GetUniqueCities()
        {
            return GetUniqueStrings("City");
        }

        public List<string> GetUniqueSiteIds()
        {
            return GetUniqueStrings("SiteID");
        }

        public List<string> GetUniqueCountries()
        {
            return GetUniqueStrings("Country");
        }

        public List<string> GetUniqueZip()
        {
            return GetUniqueStrings("Zip");
        }

        public List<string> GetUniqueStates()
        {
            return GetUniqueStrings("State");
        }
    }
}
