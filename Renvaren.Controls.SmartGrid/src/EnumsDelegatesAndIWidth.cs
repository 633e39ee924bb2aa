/*
 * Declares the grid's shared enumerations, the handler signatures for its events and the IWidth
 * interface; none of it holds logic.
 */
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Resources;
using System.Xml.Serialization;

namespace Renvaren.Controls.SmartGrid
{
	#region Enums
	internal enum ColorDefault
	{
		BackColor,
		AlternatingBackColor,
		SelectionBackColor,
		HeaderBackColor,
		ForeColor,
		AlternatingForeColor,
		SelectionForeColor,
		HeaderForeColor,
		Background,
		GridLineColor,
		/// <summary>
		/// Follows the ten color slots, so its value, 10, equals their number.
		/// </summary>
		_Count
	}

	internal enum ChangeType
	{
		Other,
		Insert,
		Remove,
		Clear
	}

	public enum Alignment
	{
		/// <summary>
		/// Members carry explicit values that do not follow declaration order; Default is -1.
		/// </summary>
		Default = -1,
		TopLeft = 10,
		MiddleLeft = 2,
		BottomLeft = 6,
		TopCenter = 8,
		MiddleCenter= 0,
		BottomCenter= 4,
		TopRight= 9,
		MiddleRight= 1,
		BottomRight= 5
	}

	public enum CellEditType
	{
		None,
		TextBox,
		/// <summary>
		/// CellCollection.Create builds a CheckBoxCell for data rows of a column with this edit
		/// type.
		/// </summary>
		CheckBox,
		Custom
	}

    internal enum VerticalAlignment
    {
		Top,
		Middle,
		Bottom
    }

	public enum ImagePosition
	{
		None,
		Left,
		Right,
		Background,
		Foreground
	}

	public enum EditMode
	{
		None,
		OnEnter,
		Auto
	}


	#endregion

	#region Events
	/// <summary>
	/// Each handler takes the sender and the matching event-args type.
	/// </summary>
	public delegate void SelectionChangingHandler(object sender, SelectionChangingEventArgs e);
	public delegate void CellClickHandler(object sender, CellEventArgs e);  
	public delegate void CustomEditHandler(object sender, CustomEditEventArgs e);  
	public delegate void CustomizeCellHandler(object sender, CustomizeCellEventArgs e);
	public delegate void CheckBoxEditHandler(object sender, CheckBoxEditEventArgs e);
	public delegate void ColumnResizeHandler(object sender, ColumnResizeEventArgs e);  
	public delegate void RowResizeHandler(object sender, RowResizeEventArgs e);  
	public delegate void TextBoxEditHandler(object sender, TextBoxEditEventArgs e);
	#endregion


	#region Interfaces

	/// <summary>
	/// Exposes a single width query through GetWidth.
	/// </summary>
	interface IWidth
	{
		int GetWidth();
	}

	#endregion
}
