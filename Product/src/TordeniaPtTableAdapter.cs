/*
 * Reads and edits the PT table through SQL strings that go to the inherited PerformFill and
 * PerformNonQuery, covering fills, enable flag updates and deletes. GetPtList builds a query,
 * copies its rows from a data reader into a DatabaseKeyListFormatter with four display columns,
 * takes a DatabaseKeyList from it and then has it forget the rows. The formatter is kept in a
 * field that each list call replaces and that the caption method reuses.
 */
using System;
using System.Data.SqlServerCe;

namespace Product

{

    public class TordeniaPtTableAdapter : TordeniaTableAdapter<Product.PowerMasterDataSetTableAdapters.PTTableAdapter>

    {
        /// <summary>
        /// Rebuilt by each GetPtList call and read by GetPtListCaption, so the caption matches the
        /// most recent list.
        /// </summary>
        DatabaseKeyListFormatter m_formatter = null;
        // Create the formatter object
        DatabaseKeyListFormatter GenerateFormatter()
        {
            // PT_Key is the key column. Among the calls, only Manufacturer passes 12 as its last
            // argument, and only NameplateRatio passes true.
            DatabaseKeyListFormatter ret = new DatabaseKeyListFormatter("PT_Key");

            ret.AddColumn("Manufacturer", "Mfr", false, 12);
            ret.AddColumn("Model", "Model", false, 0);
            ret.AddColumn("CatalogNumber", "Cat#", false, 0);
            ret.AddColumn("NameplateRatio", "NPR:1", true, 0);
            return ret;
        }//Generate Formatter

        public TordeniaPtTableAdapter()
            : base()
        {

        } //tordeniaPTtableadapter

        public int FillAll(PowerMasterDataSet.PTDataTable dt)
        {
            return PerformFill(dt, "SELECT * FROM PT ORDER BY Manufacturer, Model");
        }

        public int FillByPtKey(PowerMasterDataSet.PTDataTable dt, DatabaseKey dbk)
        {
            return PerformFill(dt, String.Format("SELECT * FROM PT WHERE (PT_Key = {0})", dbk.Value));
        }

        public int FillByEnabled(PowerMasterDataSet.PTDataTable dt)
        {
            return PerformFill(dt, "SELECT * FROM PT WHERE (Enabled = 1) ORDER BY Manufacturer, Model");
        }

        public int EnableAll()
        {
            return PerformNonQuery("UPDATE PT SET Enabled = 1");
        }

        public int EnableByPtKey(DatabaseKey dbk, bool enable)
        {
            int flag = enable ? 1 : 0;

            // Enabled is written as 1 or 0 for the one PT row with this key.
            return PerformNonQuery(String.Format("UPDATE PT SET Enabled = {0} WHERE (PT_Key = {1})", flag, dbk.Value));
        } //EnableByptKey

        public int DeleteByPtKey(DatabaseKey dbk)
        {
            return PerformNonQuery(String.Format("DELETE FROM PT WHERE (PT_Key = {0})", dbk.Value));
        } // DeleteptKey


        // Get the caption that's associated with the pt list
        public string GetPtListCaption()
        {
            // When no list has been built yet, a new formatter still supplies the caption.
            if (m_formatter == null) m_formatter = GenerateFormatter();
            return m_formatter.GetCaption();
        }

        // Create a DatabaseKeyList that contains the pt's in the database
        public DatabaseKeyList GetPtList(bool enabledOnly, bool allowNone)
        {

            m_formatter = GenerateFormatter();

            // Load the data into the formatter
            System.Text.StringBuilder sb = new System.Text.StringBuilder("SELECT * FROM PT");
            // Without enabledOnly the query reads every PT row, for example SELECT * FROM PT ORDER
            // BY Manufacturer, Model.
            if (enabledOnly) sb.Append(" WHERE (Enabled = 1)");
            sb.Append(" ORDER BY Manufacturer, Model");
            string query = sb.ToString();
            // The reader is disposed when this block ends, so the rows must be copied into the
            // formatter inside it. Afterwards ForgetRows clears them once the list is taken.
            using (DbDataReaderManager mgr = GetDataReaderManager(query))
            {
                m_formatter.AddRowsFrom(mgr.DataReader as SqlCeDataReader);
            }
            {
                // Retrieve the pt list
                DatabaseKeyList ret = m_formatter.GetList(allowNone);
                // Discard the rows read for the pt list - we're done with it
                m_formatter.ForgetRows();
                return ret;
            }
        }
    } //class TordeniaPtTableAdapter

} //namespace Product
