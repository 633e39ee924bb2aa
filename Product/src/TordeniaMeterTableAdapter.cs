/*
 * Reads and edits the Meter table through SQL strings that go to the inherited PerformFill and
 * PerformNonQuery. The list methods work in three steps: they build a query, stream its rows
 * through a data reader into a DatabaseKeyListFormatter set up with display columns, and take a
 * DatabaseKeyList from that formatter before telling it to forget the rows. The formatter lives in
 * a field that each list call replaces, and the caption method creates one only when none exists
 * yet.
 */
using System.Data.SqlServerCe;
using Utility;
using System;

namespace Product
{
    public class TordeniaMeterTableAdapter : TordeniaTableAdapter<Product.PowerMasterDataSetTableAdapters.MeterTableAdapter>
    {
        public TordeniaMeterTableAdapter()
            : base()
        {
        }
        /// <summary>
        /// Doubles single quotes so a value stays inside its quoted literal; null stays null.
        /// </summary>
        static string EscapeSql(string s)
        {
            return s == null ? null : s.Replace("'", "''");
        }
        public int FillAll(PowerMasterDataSet.MeterDataTable dt)
        {
            return PerformFill(dt, "SELECT * FROM Meter ORDER BY Manufacturer, Model");
        }
        public int FillByEnabled(PowerMasterDataSet.MeterDataTable dt)
        {
            return PerformFill(dt, "SELECT * FROM Meter WHERE (Enabled = 1) ORDER BY Manufacturer, Model");
        }
        public int FillByMeterKey(PowerMasterDataSet.MeterDataTable dt, DatabaseKey dbk)
        {
            return PerformFill(dt, String.Format("SELECT * FROM Meter WHERE (Meter_Key = {0})", dbk.Value));
        }
        public int EnableAll()
        {
            return PerformNonQuery("UPDATE Meter SET Enabled = 1");
        }
        public int EnableByMeterKey(DatabaseKey dbk, bool enable)
        {
            // Enabled is stored as 1 or 0.
            int flag = enable ? 1 : 0;

            return PerformNonQuery(String.Format("UPDATE Meter SET Enabled = {0} WHERE (Meter_Key = {1})", flag, dbk.Value));
        } //EnableByMeterKey
        public int DeleteByMeterKey(DatabaseKey dbk)
        {
            return PerformNonQuery(String.Format("DELETE FROM Meter WHERE (Meter_Key = {0})", dbk.Value));
        } // DeleteByMeterKey
        /// <summary>
        /// Rebuilt by each list call and read by GetMeterListCaption, so the caption follows
        /// whichever formatter was built most recently.
        /// </summary>
        DatabaseKeyListFormatter m_formatter = null;
        // Create the formatter object
        DatabaseKeyListFormatter GenerateFormatter()
        {
            // Meter_Key is the key column. Among the calls, only Manufacturer passes 12 as its
            // last argument, and only AccuracyClass and Class pass true.
            DatabaseKeyListFormatter ret = new DatabaseKeyListFormatter("Meter_Key");

            ret.AddColumn("Manufacturer", "Mfr", false, 12);
            ret.AddColumn("Model", "Mdl", false, 0);
            ret.AddColumn("CatalogNumber", "Cat#", false, 0);
            ret.AddColumn("MeterForm", "Frm", false, 0);
            ret.AddColumn("Type", "Type", false, 0);
            ret.AddColumn("Kt", "Kt", false, 0);
            ret.AddColumn("AccuracyClass", "Acc", true, 0);
            ret.AddColumn("Class", "Class", true, 0);
            return ret;
        }//Generate Formatter
        // Get the caption that's associated with the meter list
        public string GetMeterListCaption()
        {
            // Before any list has been requested, a formatter is built here so that a caption is
            // still available.
            if (m_formatter == null) m_formatter = GenerateFormatter();
            return m_formatter.GetCaption();
        }
        // Create a DatabaseKeyList that contains the meters in the database
        public DatabaseKeyList GetMeterList(bool enabledOnly, bool allowNone, int meterStyle)
        {
            // A fresh formatter replaces the field on every call.
            m_formatter = GenerateFormatter();

            // Load the data into the formatter
            System.Text.StringBuilder sb = new System.Text.StringBuilder("SELECT * FROM Meter");
            // A meterStyle of -1 means no Style filter. For example, enabledOnly true with
            // meterStyle 2 yields WHERE (Enabled = 1 AND Style = 2 ) before the ORDER BY.
            if (enabledOnly)
            {
                sb.Append(" WHERE (Enabled = 1 ");
                if (meterStyle != -1) sb.Append(String.Format(" AND Style = {0} ", meterStyle));
                sb.Append(" )");
            }
            else
            {
                if (meterStyle != -1) sb.Append(String.Format(" WHERE (Style = {0}) ", meterStyle));
            }
            sb.Append(" ORDER BY Manufacturer, Model");
            string query = sb.ToString();
            // The reader manager is disposed at the end of this block, so the rows must already be
            // copied into the formatter by then. After the list is taken, ForgetRows drops them so
            // the formatter does not carry rows into the next call.
            using (DbDataReaderManager mgr = GetDataReaderManager(query))
            {
                m_formatter.AddRowsFrom(mgr.DataReader as SqlCeDataReader);
            }
            {
                // Retrieve the meter list
                DatabaseKeyList ret = m_formatter.GetMeterList(allowNone);
                // Discard the rows read for the meter list - we're done with it
                m_formatter.ForgetRows();
                return ret;
            }
        }

        /// <summary>
        /// The form is matched by prefix after the z designation has been removed from it by
        /// ZifSocket.
        /// </summary>
        public DatabaseKeyList GetMeterListWithMeterForm(bool enabledOnly, bool allowNone, string meterform)
        {
            string zmeterform = ZifSocket.MeterFormWithoutZMeterFormDesignation(meterform);  //zmeterform := meterform without the z
          
            m_formatter = GenerateFormatter();

            // Load the data into the formatter
            System.Text.StringBuilder sb = new System.Text.StringBuilder("SELECT * FROM Meter");
            // With enabledOnly set, the pattern form_ matches the form followed by exactly one
            // character, so 9 matches 9S but not 9 itself. Otherwise form% matches the form
            // followed by any text, including none.
            if (enabledOnly) 
                sb.Append(String.Format(" WHERE (Enabled = 1 AND MeterForm LIKE '{0}_')", EscapeSql(zmeterform)));
           else
                sb.Append(String.Format(" WHERE (MeterForm LIKE '{0}%')", EscapeSql(zmeterform)));
        
            sb.Append(" ORDER BY Manufacturer, Model");
            string query = sb.ToString();
            using (DbDataReaderManager mgr = GetDataReaderManager(query))
            {
                m_formatter.AddRowsFrom(mgr.DataReader as SqlCeDataReader);
            }
            {
                // Retrieve the meter list
                DatabaseKeyList ret = m_formatter.GetMeterList(allowNone);
                // Discard the rows read for the meter list - we're done with it
                m_formatter.ForgetRows();
                return ret;
            }
        }
    } //class TordeniaMeterTableAdapter
} //namespace Product
