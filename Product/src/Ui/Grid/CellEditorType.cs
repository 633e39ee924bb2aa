namespace Ui.Grid
{
    /// <summary>
    /// How a grid cell is edited. None: not at all. Text, TextBox, Integer and Float: typed into
    /// a text box (checked by the column's validator, if it has one). List and String: chosen from
    /// the column's list when it has one, otherwise typed.
    /// </summary>
    public enum CellEditorType
    {
        None,
        Text,
        TextBox,
        Integer,
        Float,
        String,
        List
    }
}
