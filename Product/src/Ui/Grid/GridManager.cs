using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using Renvaren.Controls.SmartGrid;

namespace Ui.Grid
{
    /// <summary>
    /// Looks after editing a SmartGrid for a form: it makes the grid's columns from their
    /// definitions, opens a text box or a list on the selected cell (when the form's adapter lets
    /// the user into it), checks what is typed with the column's validator, turns it into the
    /// column's data type and hands it to the adapter, which usually stores it with
    /// TypicalCellDataChanged.
    /// </summary>
    public class GridManager : IDisposable
    {
        #region Cell editors

        /// <summary>
        /// The text box or list a column is edited with. It closes by the grid's EndEdit (Enter,
        /// a move to another cell) or by CloseEditMode.
        /// </summary>
        private sealed class CellEditor : ICellEditor
        {
            private readonly GridManager m_manager;
            private readonly Control m_control;

            public CellEditor(GridManager manager, Control control)
            {
                m_manager = manager;
                m_control = control;
            }

            public Control Control
            {
                get { return m_control; }
            }

            public void CloseEditMode(bool cancel)
            {
                m_manager.CloseEditor(cancel);
            }
        }

        #endregion

        #region Data Members

        private readonly SmartGrid m_grid;
        private readonly IGridEditAdapter m_adapter;
        private readonly List<GridColumnDefinition> m_definitions = new List<GridColumnDefinition>();
        private readonly List<CellEditor> m_editors = new List<CellEditor>();
        private CellEditor m_activeEditor;
        private bool m_cancelEdit;
        private bool m_disposed;

        #endregion

        public GridManager(SmartGrid grid, IGridEditAdapter adapter)
        {
            m_grid = grid;
            m_adapter = adapter;
            m_grid.SelectionChanged += Grid_SelectionChanged;
            m_grid.BeforeCustomEdit += Grid_BeforeCustomEdit;
            m_grid.AfterCustomEdit += Grid_AfterCustomEdit;
        }

        #region Public Members

        /// <summary>
        /// The editor open on a cell now, or null.
        /// </summary>
        public ICellEditor ActiveCellEditor
        {
            get { return m_activeEditor; }
        }

        /// <summary>
        /// Adds the column to the grid, with the editor its definition asks for.
        /// </summary>
        public void AddColumnDefinition(GridColumnDefinition definition)
        {
            Column column = new Column(definition.Width, definition.HeaderText, definition.DataMember);
            m_grid.Columns.Add(column);
            m_definitions.Add(definition);

            CellEditor editor = null;
            if (definition.EditorType != CellEditorType.None)
            {
                Control control = CreateEditorControl(definition);
                control.KeyDown += Editor_KeyDown;
                column.CellEditCustomControl = control;
                editor = new CellEditor(this, control);
            }
            m_editors.Add(editor);
            column.EditMode = EditMode.OnEnter;
            column.CellEdit = (editor != null) ? CellEditType.Custom : CellEditType.None;
        }

        /// <summary>
        /// Widens (or narrows) the last column so the columns fill the grid's width.
        /// </summary>
        public void StretchFinalColumn()
        {
            ColumnCollection columns = m_grid.Columns;
            int count = columns.Count;
            if (count == 0)
            {
                return;
            }
            int used = m_grid.RowHeadersVisible ? m_grid.RowHeaderWidth : 0;
            for (int i = 0; i < count - 1; i++)
            {
                used += columns[i].Width;
            }
            int available = m_grid.ClientSize.Width - used - (m_grid.ScrollVVisible ? m_grid.ScrollWidth : 0) - 1;
            columns[count - 1].Width = Math.Max(available, m_definitions[count - 1].Width);
        }

        /// <summary>
        /// Opens the editor on the selected cell, if the user may edit it.
        /// </summary>
        public void OpenEditMode()
        {
            Cell cell = m_grid.SelectedCell;
            if (cell == null || cell.Header)
            {
                return;
            }
            UpdateEditType(cell.RowIndex, cell.ColumnIndex);
            m_grid.EditSelectedCell();
        }

        /// <summary>
        /// Stores the new value in the cell.
        /// </summary>
        public void TypicalCellDataChanged(Cell cell, object newData)
        {
            if (cell != null)
            {
                cell.Data = newData;
            }
        }

        public void Dispose()
        {
            if (!m_disposed)
            {
                m_grid.SelectionChanged -= Grid_SelectionChanged;
                m_grid.BeforeCustomEdit -= Grid_BeforeCustomEdit;
                m_grid.AfterCustomEdit -= Grid_AfterCustomEdit;
                foreach (CellEditor editor in m_editors)
                {
                    if (editor != null)
                    {
                        editor.Control.KeyDown -= Editor_KeyDown;
                    }
                }
                m_activeEditor = null;
                m_disposed = true;
            }
        }

        #endregion

        #region Private Methods

        private static Control CreateEditorControl(GridColumnDefinition definition)
        {
            if (definition.List != null)
            {
                ComboBox comboBox = new ComboBox();
                comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
                return comboBox;
            }
            TextBox textBox = new TextBox();
            if (definition.Validator != null && definition.Validator.MaxLength < int.MaxValue)
            {
                textBox.MaxLength = definition.Validator.MaxLength;
            }
            return textBox;
        }

        /// <summary>
        /// Lets the grid open the column's editor on the cell only if the adapter allows it.
        /// </summary>
        private void UpdateEditType(int rowIndex, int columnIndex)
        {
            if (columnIndex < 0 || columnIndex >= m_definitions.Count || rowIndex < 0)
            {
                return;
            }
            GridColumnDefinition definition = m_definitions[columnIndex];
            CellEditorType type = m_adapter.GetCellEditorType(rowIndex, columnIndex, definition.EditorType);
            bool editable = (type != CellEditorType.None) && (m_editors[columnIndex] != null);
            m_grid.Columns[columnIndex].CellEdit = editable ? CellEditType.Custom : CellEditType.None;
        }

        private void CloseEditor(bool cancel)
        {
            if (m_activeEditor == null)
            {
                return;
            }
            m_cancelEdit = cancel;
            try
            {
                m_grid.EndEdit();
            }
            finally
            {
                m_cancelEdit = false;
            }
        }

        private void Grid_SelectionChanged(object sender, EventArgs e)
        {
            UpdateEditType(m_grid.ActiveRowIndex, m_grid.ActiveColumnIndex);
        }

        private void Grid_BeforeCustomEdit(object sender, CustomEditEventArgs e)
        {
            Cell cell = e.Cell;
            int columnIndex = cell.ColumnIndex;
            if (columnIndex < 0 || columnIndex >= m_definitions.Count || m_editors[columnIndex] == null)
            {
                return;
            }
            GridColumnDefinition definition = m_definitions[columnIndex];
            CellEditor editor = m_editors[columnIndex];
            if (definition.List != null)
            {
                definition.List.Fill((ComboBox)editor.Control, cell.Data);
            }
            else
            {
                TextBox textBox = (TextBox)editor.Control;
                textBox.Text = (cell.Data == null || cell.Data is DBNull)
                    ? string.Empty : Convert.ToString(cell.Data, CultureInfo.CurrentCulture);
                textBox.SelectAll();
            }
            m_activeEditor = editor;
            m_adapter.ConfigureCellEditor(editor.Control, cell.RowIndex, columnIndex);
        }

        private void Grid_AfterCustomEdit(object sender, CustomEditEventArgs e)
        {
            CellEditor editor = m_activeEditor;
            m_activeEditor = null;
            if (editor == null || m_cancelEdit)
            {
                return;
            }
            Cell cell = e.Cell;
            int columnIndex = m_editors.IndexOf(editor);
            GridColumnDefinition definition = m_definitions[columnIndex];

            object value;
            if (definition.List != null)
            {
                value = definition.List.GetSelectedValue((ComboBox)editor.Control, cell.Data);
            }
            else
            {
                string text = editor.Control.Text;
                string message;
                if (definition.Validator != null && !definition.Validator.IsValid(text, out message))
                {
                    // The entry is refused: the cell keeps what it had, and the user is told why.
                    FullScreenForm form = m_grid.FindForm() as FullScreenForm;
                    PromptForm.ExecuteMessagePrompt(definition.HeaderText, message, true,
                        Product.Resources.Strings.Continue, form != null && form.IsSmallScreen);
                    return;
                }
                if (!TryConvert(text, definition.DataType, out value))
                {
                    return;
                }
            }
            if (!Equals(value, cell.Data))
            {
                m_adapter.CellDataChanged(value);
            }
        }

        private void Editor_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Return:
                    CloseEditor(false);
                    e.Handled = true;
                    break;
                case Keys.Escape:
                    CloseEditor(true);
                    e.Handled = true;
                    break;
            }
        }

        /// <summary>
        /// The text as a value of the named type (culture-dependent numbers); an empty text of a
        /// type other than string is DBNull. False when the text does not convert.
        /// </summary>
        private static bool TryConvert(string text, string dataType, out object value)
        {
            Type type = String.IsNullOrEmpty(dataType) ? typeof(string) : Type.GetType(dataType, false);
            if (type == null || type == typeof(string))
            {
                value = text;
                return true;
            }
            if (String.IsNullOrEmpty(text.Trim()))
            {
                value = DBNull.Value;
                return true;
            }
            try
            {
                value = Convert.ChangeType(text.Trim(), type, CultureInfo.CurrentCulture);
                return true;
            }
            catch (FormatException)
            {
            }
            catch (OverflowException)
            {
            }
            catch (InvalidCastException)
            {
            }
            value = null;
            return false;
        }

        #endregion
    }
}
