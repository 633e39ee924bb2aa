namespace Ui.Grid
{
    /// <summary>
    /// An editor open on a grid cell.
    /// </summary>
    public interface ICellEditor
    {
        /// <summary>
        /// Closes the editor: with cancel the entry is dropped, otherwise it goes into the cell
        /// (an entry the column's validator refuses is dropped too).
        /// </summary>
        void CloseEditMode(bool cancel);
    }
}
