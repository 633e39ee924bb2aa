/*
 * Builds text lines for a key list, padding or cutting each value so the columns line up, joined
 * by " | ". Columns are declared first with AddColumn. Each row added through AddRow or
 * AddRowsFrom raises each column's longest seen length. GetList, GetMeterList, GetCTList and
 * GetCaption format the header and all stored rows to those widths, so they must run after every
 * row is added. Each list item pairs its text with the row's DatabaseKey, optionally after a
 * leading None entry.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Text;
using System.Windows.Forms;

using Product;
using Product.Resources;


namespace Product
{
    /// <summary>
    /// Help format database query results that need to be displayed.
    /// 
    /// Keeps track of lengths of columns included
    /// </summary>
    /// 
    class DatabaseKeyListFormatter
    {
        /// <summary>
        /// One display column: its SQL source name, its alignment, an optional width cap and the
        /// longest value seen so far.
        /// </summary>
        private class FormatterColumn
        {
            /// <summary>
            /// Starts at 0 and only grows, and ForgetRows does not reset it.
            /// </summary>
            public int LengthFound;
            public string SqlName;
            public bool RightAlign;
            private int m_lengthLimit;
            private string m_captionName;
            public int LengthLimit { get { return m_lengthLimit; } }
            /// <summary>
            /// The constructor turns a limit of 0 or less into int.MaxValue, so Min always applies.
            /// With a limit of 10, a found length of 14 gives 10 and a found length of 6 gives 6.
            /// </summary>
            public int LengthDesired { get { return (m_lengthLimit > 0) ? Math.Min(LengthFound, m_lengthLimit) : LengthFound; } }

            /// <summary>
            /// The caption is fitted to the data width, so a caption longer than every value is
            /// cut; with no rows the width is 0 and the caption comes out empty.
            /// </summary>
            public string CaptionName
            {
                get
                {
                    return Format(m_captionName);
                }
                set
                {
                    m_captionName = value;
                }
            }
            public FormatterColumn(string sqlName, string captionName, bool rightAlign, int lengthLimit)
            {
                SqlName = sqlName;
                m_captionName = captionName;
                RightAlign = rightAlign;
                m_lengthLimit = (lengthLimit > 0) ? lengthLimit : int.MaxValue;
                LengthFound = 0;
            }
            /// <summary>
            /// Pads on the left when right-aligned, otherwise on the right, and cuts longer text.
            /// With width 5, right-aligned "abc" gives "  abc" and "abcdefg" gives "abcde".
            /// </summary>
            public string Format(string s)
            {
                int actual = s.Length;
                int wanted = LengthDesired;
                if (actual < wanted)
                {
                    return RightAlign ? s.PadLeft(wanted)
                                      : s.PadRight(wanted);
                }
                return (actual > wanted) ? s.Substring(0, wanted) : s;
            }
        }

        private class FormatterRow
        {
            private DatabaseKey m_key;
            private string[] m_data;
            private DatabaseKeyListFormatter m_parent;
            public DatabaseKey Key { get { return m_key; } }
            public string[] Data { get { return m_data; } }
            public FormatterRow(DatabaseKeyListFormatter parent, DatabaseKey key, string[] data)
            {
                m_parent = parent;
                m_key = key;
                m_data = data;
            }

            /// <summary>
            /// Element i of the data goes to column i, so a row may not hold more values than there
            /// are columns. Null or empty values leave the width unchanged.
            /// </summary>
            public void RecordLengths()
            {
                int N = m_data.GetLength(0);
                List<FormatterColumn> columns = m_parent.m_columns;
                for (int i = 0; i < N; i++)
                {
                    if (!string.IsNullOrEmpty(m_data[i]))
                    {
                        FormatterColumn fc = columns[i];
                        fc.LengthFound = Math.Max(fc.LengthFound, m_data[i].Length);
                    }
                }
            }
        }

        private List<FormatterColumn> m_columns;
        private List<FormatterRow> m_rows;
        private string m_keyFieldName;

        public DatabaseKeyListFormatter(string keyFieldName)
        {
            m_keyFieldName = keyFieldName;

            m_columns = new List<FormatterColumn>();
            m_rows = new List<FormatterRow>();
        }

        public void AddColumn(string sqlName, string captionName, bool rightAlign, int lengthLimit)
        {
            m_columns.Add(new FormatterColumn(sqlName, captionName, rightAlign, lengthLimit));
        }

        public void AddRow(DatabaseKey key, string[] data)
        {
            FormatterRow row = new FormatterRow(this, key, data);
            m_rows.Add(row);
            row.RecordLengths();
        }

        /// <summary>
        /// Reads every remaining record, taking each column by its SqlName and the key by the key
        /// field name; a null value is stored as "". Columns must be added before this is called.
        /// </summary>
        public void AddRowsFrom(SqlCeDataReader dr)
        {
            int columnCount = m_columns.Count;
            while (dr.Read())
            {
                List<string> data = new List<string>(columnCount);
                for (int i = 0; i < columnCount; i++)
                {
                    object dbr = dr[m_columns[i].SqlName];
                    data.Add((dbr == null) ? "" : dbr.ToString());
                }
                AddRow(new DatabaseKey(dr[m_keyFieldName]),
                        data.ToArray());
            }
        }

        /// <summary>
        /// With allowNone, the localized None entry with DatabaseKey.Empty comes first; each row's
        /// values are then fitted to their column widths.
        /// </summary>
        public DatabaseKeyList GetList(bool allowNone)
        {
            DatabaseKeyList l = new DatabaseKeyList();
            if (allowNone)
            {
                l.Add(Product.Resources.Strings.None, DatabaseKey.Empty);
            }
            int columnCount = m_columns.Count;
            int n = m_rows.Count;
            for (int i = 0; i < n; i++)
            {
                FormatterRow row = m_rows[i];
                StringBuilder sb = new StringBuilder();
                for (int j = 0; j < columnCount; j++)
                {
                    FormatterColumn col = m_columns[j];
                    sb.Append(string.Format("{0}{1}", (j == 0) ? "" : " | ", col.Format(row.Data[j])));
                }

                l.Add(sb.ToString(), row.Key);
            }
            return l;
        }

        public DatabaseKeyList GetMeterList(bool allowNone)
        {
            DatabaseKeyList l = new DatabaseKeyList();
            if (allowNone)
            {
                l.Add(Product.Resources.Strings.None, DatabaseKey.Empty);
            }
            int columnCount = m_columns.Count;
            int n = m_rows.Count;
            for (int i = 0; i < n; i++)
            {
                FormatterRow row = m_rows[i];
                StringBuilder sb = new StringBuilder();

                for (int j = 0; j < columnCount; j++)
                {
                    FormatterColumn col = m_columns[j];
                    // Column 5 goes through Convert.ToSingle, which throws unless the text is a
                    // number. It is shown through the configuration conversion without being
                    // fitted to the column width.
                    if (j == 5)
                    {
                        float temp = Convert.ToSingle(row.Data[j]);
                        string s = Configuration.ConvertKtToImpPerKWH_DISPLAYSTRING_IfNeeded(temp);
                        sb.Append(string.Format(" | {0}", s));
                    }
                    else
                    {
                        sb.Append(string.Format("{0}{1}", (j == 0) ? "" : " | ", col.Format(row.Data[j])));
                    }
                }

                l.Add(sb.ToString(), row.Key);
            }
            return l;
        }

        public DatabaseKeyList GetCTList(bool allowNone)
        {
            DatabaseKeyList l = new DatabaseKeyList();
            if (allowNone)
            {
                l.Add(Product.Resources.Strings.None, DatabaseKey.Empty);
            }

            int columnCount = m_columns.Count;
            int rowCount = m_rows.Count;
            // Read once, before the loop, so every row uses the same setting.
            int nameplateRatioDivisor = Configuration.NameplateRatioDivisor;

            for (int i = 0; i < rowCount; i++)
            {
                FormatterRow row = m_rows[i];
                StringBuilder sb = new StringBuilder();
                for (int j = 0; j < columnCount; j++)
                {
                    FormatterColumn col = m_columns[j];
                    // Column 3 is formatted here, after its leading " | ".
                    if (j == 3)
                    {
                        sb.Append(" | ");
                        // When the divisor is 1, the stored ratio is divided by 5 with integer
                        // truncation, so 600 shows as 120 and 12 as 2. The value must fit in Int16
                        // or the conversion throws. Otherwise the stored text is shown unchanged.
                        if (nameplateRatioDivisor == 1)
                        {
                            Int16 ratio = Convert.ToInt16(row.Data[j]);
                            ratio /= 5;
                            sb.Append(col.Format(ratio.ToString()));
                        }
                        else
                        {
                            sb.Append(col.Format(row.Data[j]));
                        }
                    }
                    else
                    {
                        sb.Append(string.Format("{0}{1}", (j == 0) ? "" : " | ", col.Format(row.Data[j])));
                    }
                }
                l.Add(sb.ToString(), row.Key);
            }
            return l;
        }

        /// <summary>
        /// Builds the header line with the same widths and separators as the rows, so it lines up
        /// over a list built from the same rows.
        /// </summary>
        public string GetCaption()
        {
            int columnCount = m_columns.Count;
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < columnCount; i++)
            {
                FormatterColumn col = m_columns[i];
                sb.Append(string.Format("{0}{1}", (i == 0) ? "" : " | ", col.CaptionName));
            }
            return sb.ToString();
        }

        /// <summary>
        /// Drops the stored rows but keeps each column's LengthFound, so later lists still use
        /// widths that include rows added before.
        /// </summary>
        public void ForgetRows()
        {

            m_rows.Clear();
        }
    }
}
