using System.Windows.Forms;

namespace Ui.Grid
{
    /// <summary>
    /// What a form tells its GridManager about editing its grid.
    /// </summary>
    public interface IGridEditAdapter
    {
        /// <summary>
        /// The editor for the cell; suggestion is the one its column was defined with. Returning
        /// CellEditorType.None keeps the user out of the cell.
        /// </summary>
        CellEditorType GetCellEditorType(int rowIndex, int columnIndex, CellEditorType suggestion);

        /// <summary>
        /// Called as the editor opens on the cell, to adjust it.
        /// </summary>
        void ConfigureCellEditor(Control editor, int rowIndex, int columnIndex);

        /// <summary>
        /// Called with the value the user entered in the selected cell, already checked and of the
        /// column's data type. The usual answer is GridManager.TypicalCellDataChanged.
        /// </summary>
        void CellDataChanged(object newData);
    }
}
