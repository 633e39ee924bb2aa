/*
 * Event argument types raised by the grid, each carrying the cell, column, row or indexes
 * involved; the types based on CancelEventArgs let a handler veto the edit or selection change
 * through Cancel. Their internal parameterless constructors leave the references null.
 */
using System;

namespace Renvaren.Controls.SmartGrid
{
	public class CustomizeCellEventArgs : EventArgs
	{
		private Cell m_Cell;
		
		/// <summary>
		/// The handler receives a CustomCell wrapping the given cell, not the cell itself, and may
		/// replace it through the setter.
		/// </summary>
		public CustomizeCellEventArgs(Cell cell)
		{
			m_Cell = new CustomCell(cell);
		}
		
		internal CustomizeCellEventArgs()
		{
			m_Cell = null;
		}

		public Cell Cell
		{
			get
			{
				return m_Cell;
			}
			set
			{
				m_Cell = value;
			}
		}
	}

	public class CellEventArgs : EventArgs
	{
		internal Cell m_Cell;

		public CellEventArgs(Cell cell)
		{
			m_Cell = cell;
		}

		internal CellEventArgs()
		{
			m_Cell = null;
		}

		public Cell Cell
		{
			get
			{
				return m_Cell;
			}
		}
	}
	
	public class ColumnResizeEventArgs : EventArgs
	{
		internal Column m_Column;
		internal int m_oldWidth;

		/// <summary>
		/// Column.Width passes the width held before the change, and the column already has its new
		/// width when handlers run.
		/// </summary>
		public ColumnResizeEventArgs(Column c, int nOldWidth)
		{
			m_Column = c;
			m_oldWidth = nOldWidth;
		}

		internal ColumnResizeEventArgs()
		{
			m_Column = null;
		}

		public Column Column
		{
			get
			{
				return m_Column;
			}
		}

		public int OldWidth
		{
			get
			{
				return m_oldWidth;
			}
		}
	}
	
	public class RowResizeEventArgs : EventArgs
	{
		internal Row m_Row;
		internal int m_oldHeight;

		/// <summary>
		/// Carries the height before a resize, as ColumnResizeEventArgs does for width.
		/// </summary>
		public RowResizeEventArgs(Row r, int nOldHeight)
		{
			m_Row = r;
			m_oldHeight = nOldHeight;
		}

		internal RowResizeEventArgs()
		{
			m_Row = null;
		}

		public Row Row
		{
			get
			{
				return m_Row;
			}
		}
		
		public int OldHeight
		{
			get
			{
				return m_oldHeight;
			}
		}
	}
	
	/// <summary>
	/// Handlers see the text before and after a text box edit; NewText is writable, so a handler
	/// can replace the proposed text, or set Cancel to reject it.
	/// </summary>
	public class TextBoxEditEventArgs : System.ComponentModel.CancelEventArgs
	{
		private string m_sOldText;
		private string m_sNewText;
		private Cell m_Cell;

		internal TextBoxEditEventArgs()
		{
			m_sOldText = m_sNewText = null;
		}

		internal TextBoxEditEventArgs(string sOldText, string sNewText, Cell cell)
		{
			m_sOldText = sOldText;
			m_sNewText = sNewText;
			m_Cell = cell;
		}

		public string OldText
		{
			get
			{
				return m_sOldText;
			}
		}

		public string NewText
		{
			get
			{
				return m_sNewText;
			}
			set
			{
				m_sNewText = value;
			}
		}
		
		public Cell Cell
		{
			get
			{
				return m_Cell;
			}
		}
	}

	/// <summary>
	/// Carries only the state before the toggle.
	/// </summary>
	public class CheckBoxEditEventArgs : System.ComponentModel.CancelEventArgs
	{
		private bool m_bOldState;

		internal CheckBoxEditEventArgs()
		{
			m_bOldState = false;
		}

		internal CheckBoxEditEventArgs(bool bOldState)
		{
			m_bOldState = bOldState;
		}

		public bool OldState
		{
			get
			{
				return m_bOldState;
			}
		}
	}

	public class SelectionChangingEventArgs : System.ComponentModel.CancelEventArgs
	{
		private int m_iOldActiveRowIndex;
		private int m_iNewActiveRowIndex;
		private int m_iOldActiveColumnIndex;
		private int m_iNewActiveColumnIndex;

		/// <summary>
		/// Parameters come as old row, old column, new row, new column, which differs from the
		/// order of the fields.
		/// </summary>
		internal SelectionChangingEventArgs(int oldActiveRowIndex, int oldActiveColumnIndex, int newActiveRowIndex, int newActiveColumnIndex)
		{
			m_iOldActiveRowIndex = oldActiveRowIndex;
			m_iNewActiveRowIndex = newActiveRowIndex;
			m_iOldActiveColumnIndex = oldActiveColumnIndex;
			m_iNewActiveColumnIndex = newActiveColumnIndex;
		}

		public int OldActiveRowIndex
		{
			get
			{
				return m_iOldActiveRowIndex;
			}
		}

		public int NewActiveRowIndex
		{
			get
			{
				return m_iNewActiveRowIndex;
			}
		}

		public int OldActiveColumnIndex
		{
			get
			{
				return m_iOldActiveColumnIndex;
			}
		}

		public int NewActiveColumnIndex
		{
			get
			{
				return m_iNewActiveColumnIndex;
			}
		}
	}

	/// <summary>
	/// Pairs a cell with the control used to edit it.
	/// </summary>
	public class CustomEditEventArgs : System.EventArgs
	{
        private System.Windows.Forms.Control m_Control;
		private Cell m_cell;

		internal CustomEditEventArgs()
		{
			m_Control = null;
		}

		internal CustomEditEventArgs(Cell cell, System.Windows.Forms.Control control)
		{
			m_Control = control;
			m_cell = cell;
		}

		public System.Windows.Forms.Control Control
		{
			get
			{
				return m_Control;
			}
		}

		public Cell Cell
		{
			get
			{
				return m_cell;
			}
		}
	}	
}
