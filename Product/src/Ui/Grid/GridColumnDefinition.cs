using System;
using System.Windows.Forms;
using Utility;

namespace Ui.Grid
{
    /// <summary>
    /// One column of a grid a GridManager looks after: how its cells are edited, its width, the
    /// type and name of the data it shows, its heading, and the validator that checks typed
    /// entries or the list entries are chosen from.
    /// </summary>
    public class GridColumnDefinition
    {
        private readonly CellEditorType m_editorType;
        private readonly int m_width;
        private readonly string m_dataType;
        private readonly string m_dataMember;
        private readonly string m_headerText;
        private readonly StringValidator m_validator;
        private readonly IListSource m_list;

        public GridColumnDefinition(CellEditorType editorType, int width, string dataType, string dataMember, string headerText)
        {
            m_editorType = editorType;
            m_width = width;
            m_dataType = dataType;
            m_dataMember = dataMember;
            m_headerText = headerText;
        }

        public GridColumnDefinition(CellEditorType editorType, int width, string dataType, string dataMember, string headerText,
            StringValidator validator)
            : this(editorType, width, dataType, dataMember, headerText)
        {
            m_validator = validator;
        }

        /// <summary>
        /// A column whose entries are chosen from list, a StringAndValueList of strings or
        /// numbers; the chosen entry's internal value goes into the cell.
        /// </summary>
        public GridColumnDefinition(CellEditorType editorType, int width, string dataType, string dataMember, string headerText,
            object list)
            : this(editorType, width, dataType, dataMember, headerText)
        {
            m_list = ListSource.For(list);
        }

        public CellEditorType EditorType
        {
            get { return m_editorType; }
        }

        public int Width
        {
            get { return m_width; }
        }

        /// <summary>The full name of the data's type, for example "System.Single".</summary>
        public string DataType
        {
            get { return m_dataType; }
        }

        /// <summary>The name of the data's column in the grid's data source.</summary>
        public string DataMember
        {
            get { return m_dataMember; }
        }

        public string HeaderText
        {
            get { return m_headerText; }
        }

        public StringValidator Validator
        {
            get { return m_validator; }
        }

        internal IListSource List
        {
            get { return m_list; }
        }

        #region Lists of any entry type

        /// <summary>
        /// A list of entries to choose from, whatever the type of their internal values.
        /// </summary>
        internal interface IListSource
        {
            void Fill(ComboBox comboBox, object selectedValue);

            object GetSelectedValue(ComboBox comboBox, object defaultValue);
        }

        private sealed class ListSource<T> : IListSource
        {
            private readonly IComboBoxFiller<T> m_filler;

            public ListSource(IComboBoxFiller<T> filler)
            {
                m_filler = filler;
            }

            public void Fill(ComboBox comboBox, object selectedValue)
            {
                m_filler.FillComboBox(comboBox);
                if (selectedValue is T)
                {
                    m_filler.SetSelectedValue(comboBox, (T)selectedValue);
                }
            }

            public object GetSelectedValue(ComboBox comboBox, object defaultValue)
            {
                T fallback = (defaultValue is T) ? (T)defaultValue : default(T);
                return m_filler.GetSelectedValue(comboBox, fallback);
            }
        }

        private static class ListSource
        {
            public static IListSource For(object list)
            {
                if (list == null)
                {
                    return null;
                }
                if (list is IComboBoxFiller<string>) return new ListSource<string>((IComboBoxFiller<string>)list);
                if (list is IComboBoxFiller<int>) return new ListSource<int>((IComboBoxFiller<int>)list);
                if (list is IComboBoxFiller<float>) return new ListSource<float>((IComboBoxFiller<float>)list);
                if (list is IComboBoxFiller<double>) return new ListSource<double>((IComboBoxFiller<double>)list);
                if (list is IComboBoxFiller<byte>) return new ListSource<byte>((IComboBoxFiller<byte>)list);
                if (list is IComboBoxFiller<short>) return new ListSource<short>((IComboBoxFiller<short>)list);
                throw new ArgumentException("A grid column's list must be a StringAndValueList.", "list");
            }
        }

        #endregion
    }
}
