/*
 * Describes one grid column: its width, header text, the data and image members it reads from a
 * row, the four style names for normal, header, alternating and selected cells, edit settings and
 * an optional image list. Most setters compare before storing and, once the column has a Parent,
 * ask it to redo its layout, so changes made before the column joins a grid only store values.
 * GetImage and GetStyle are called per cell: the first reads the row value and uses it to pick an
 * image by index, the second picks a style name from the cell's state and lets Parent resolve it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Renvaren.Controls.SmartGrid
{
	public class Column : IWidth
	{
		/// <summary>
		/// Width in pixels; the Width setter keeps it at zero or more.
		/// </summary>
		private int m_width;
		private string m_HeaderText;
		private string m_DataMember;
		private string m_ImageMember;
		private ImageList m_ImageList;
		private string m_Style;
		private string m_HeaderStyle;
		private string m_AlternatingStyle;
		private string m_SelectionStyle;
		private bool m_bCustomizeCells;
		private CellEditType m_cellEdit;
		private Control m_EditingControl;

		/// <summary>
		/// Owning grid; while it is null, layout updates are skipped and Index returns -1.
		/// </summary>
		public SmartGrid Parent;
		private EditMode m_editMode;
		private bool m_bGridLine = true;
		private Alignment m_Alignment = Alignment.TopLeft;

		public Column()
		{
			m_width = SmartGrid.DefaultColumnWidth;
			m_HeaderText = "";
			m_DataMember = "";
			m_ImageMember = "";
		}

		public Column(int width, string headerText, string dataMember)
		{
			m_width = width;
			m_HeaderText = headerText;
			m_DataMember = dataMember;
			m_ImageMember = "";
		}

		/// <summary>
		/// Style names go through their setters. Parent is still null here, so no layout update
		/// occurs. Editing settings and Parent are not copied. GridLine and Alignment are
		/// copied.
		/// </summary>
		public Column(Column column)
		{
			m_width = column.m_width;
			m_HeaderText = column.m_HeaderText;
			m_DataMember = column.m_DataMember;
			m_ImageMember = column.m_ImageMember;
			m_ImageList = column.m_ImageList;
			Style = column.Style;
			HeaderStyle = column.HeaderStyle;
			AlternatingStyle = column.AlternatingStyle;
			SelectionStyle = column.SelectionStyle;
			m_bCustomizeCells = column.CustomizeCells;
			m_bGridLine = column.m_bGridLine;
			m_Alignment = column.m_Alignment;
		}
		
		public CellEditType CellEdit
		{
			get
			{
				return m_cellEdit;
			}
			set
			{
				m_cellEdit = value;
			}
		}

		public EditMode EditMode
		{
			get
			{
				return m_editMode;
			}
			set
			{
				m_editMode = value;
			}
		}

		/// <summary>
		/// Following the designer's ShouldSerialize naming pattern, the property is written only
		/// when it differs from its default, here CellEditType.None.
		/// </summary>
		protected virtual bool ShouldSerializeCellEdit() 
		{
			return !(m_cellEdit == CellEditType.None);
		}

		protected virtual bool ShouldSerializeEditMode() 
		{
			return !(m_editMode == Renvaren.Controls.SmartGrid.EditMode.None);
		}
		public Control CellEditCustomControl
		{
			get
			{
				return m_EditingControl;
			}
			set
			{
				// Swapping the custom editor moves it between the Parent's child controls: the old
				// one is removed and the new one is added hidden.
				Control old = m_EditingControl;
				if ((object)old != (object)value)
				{
					m_EditingControl = value;
					if (old != null)
					{
						Parent.Controls.Remove(old);
					}
					if (value != null)
					{
						Parent.Controls.Add(value);
						value.Hide();
					}
				}
			}
		}

		protected virtual bool ShouldSerializeCellEditCustomControl() 
		{
			return !(m_EditingControl == null);
		}

		public string Style
		{
			// Unset style names are stored as null but read as "", so assigning "" to an unset
			// name does nothing, and assigning "" to a set one clears it back to null, which
			// GetStyle then passes on to Parent.
			get
			{
				if (m_Style == null)
				{
					return "";
				}
				return m_Style;
			}
			set
			{
				if (Style != value)
				{
					if (value == "")
					{
						value = null;
					}
					m_Style = value;
					OnColumnChanged();
				}
			}
		}

		public string HeaderStyle
		{
			get
			{
				if (m_HeaderStyle == null)
				{
					return "";
				}
				return m_HeaderStyle;
			}
			set
			{
				if (HeaderStyle != value)
				{
					if (value == "")
					{
						value = null;
					}
					m_HeaderStyle = value;
					OnColumnChanged();
				}
			}
		}

		public string AlternatingStyle
		{
			get
			{
				if (m_AlternatingStyle == null)
				{
					return "";
				}
				return m_AlternatingStyle;
			}
			set
			{
				if (AlternatingStyle != value)
				{
					if (value == "")
					{
						value = null;
					}
					m_AlternatingStyle = value;
					OnColumnChanged();
				}
			}
		}

		public string SelectionStyle
		{
			get
			{
				if (m_SelectionStyle == null)
				{
					return "";
				}
				return m_SelectionStyle;
			}
			set
			{
				if (SelectionStyle != value)
				{
					if (value == "")
					{
						value = null;
					}
					m_SelectionStyle = value;
					OnColumnChanged();
				}
			}
		}

		public int Width
		{
			get 
			{ 
				return m_width; 
			}
			set
			{
				// Negative widths are clamped to 0 after the change test. With a Parent, the
				// resize event carries the previous width, e.g. 80 when going from 80 to 120, and
				// the layout is rebuilt after the event.
				if (m_width != value)
				{
					if (value < 0)
					{
						value = 0;
					}
					int oldWidth = m_width;
					m_width = value;
					if (Parent != null)
					{
						Parent.OnColumnResize(new ColumnResizeEventArgs(this, oldWidth));
						Parent.UpdateLayout();
					}
				}
			}
		}

		public Alignment Alignment
		{
			get 
			{ 
				return m_Alignment; 
			}
			set
			{
				// Default is folded into TopLeft, so the stored value is never Default and
				// ShouldSerializeAlignment compares with TopLeft.
				if (value == Alignment.Default)
				{
					value = Alignment.TopLeft;
				}
				if (value != m_Alignment)
				{
					m_Alignment = value;
					OnColumnChanged();
				}
			}
		}

		public string HeaderText
		{
			get 
			{ 
				return m_HeaderText; 
			}
			set
			{
				if (m_HeaderText != value)
				{
					m_HeaderText = value;
					OnColumnChanged();
				}
			}
		}

		public string DataMember
		{
			get 
			{ 
				return m_DataMember; 
			}
			set
			{
				if (m_DataMember != value)
				{
					m_DataMember = value;
					OnColumnChanged();
				}
			}
		}

		public string ImageMember
		{
			get 
			{ 
				return m_ImageMember; 
			}
			set
			{
				if (m_ImageMember != value)
				{
					m_ImageMember = value;
					OnColumnChanged();
				}
			}
		}

		public ImageList ImageList
		{
			get 
			{ 
				return m_ImageList; 
			}
			set
			{
				// The Disposed handler moves from the old list to the new one; removing a freshly
				// built delegate works because delegates for the same target and method compare
				// equal.
				if ((object)value != (object)m_ImageList)
				{
					EventHandler d = new EventHandler(OnDetachImageList);
					if (m_ImageList != null)
					{
						m_ImageList.Disposed -= d;
					}
					m_ImageList = value;
					if (value != null)
					{
						value.Disposed += d;
					}
				}
				// Runs on every assignment, including one that repeats the current list.
				OnColumnChanged();
			}
		}

		/// <summary>
		/// When the attached image list is disposed, clearing the property unhooks this handler and
		/// refreshes the layout.
		/// </summary>
		private void OnDetachImageList(object sender, EventArgs e)
		{
			ImageList = null;
		}

		protected virtual bool ShouldSerializeImageList() 
		{
			return !(m_ImageList == null);
		}

		public bool CustomizeCells
		{
			get 
			{ 
				return m_bCustomizeCells; 
			}
			set
			{
				if (m_bCustomizeCells != value)
				{
					m_bCustomizeCells = value;
					OnColumnChanged();
				}
			}
		}

		public int Index
		{
			get
			{
				// Position in Parent.Columns, which Row uses to read columns that have no
				// DataMember.
				if (Parent == null)
				{
					return -1;
				}
				return Parent.Columns.IndexOf(this);
			}
		}

		public bool GridLine
		{
			get
			{
				return m_bGridLine;
			}
			set
			{
				if (m_bGridLine != value)
				{
					m_bGridLine = value;
					OnColumnChanged();
				}
			}
		}

		protected virtual bool ShouldSerializeAlignment()
		{
			return !(m_Alignment == Alignment.TopLeft);
		}

		public override string ToString()
		{
			return m_HeaderText;
		}

		public virtual Column Clone() 
		{
			return new Column(this);
		}

		/// <summary>
		/// Reads the row by ImageMember when one is set, otherwise by this column, and treats the
		/// value as an index into ImageList.
		/// </summary>
		internal Image GetImage(Cell cell)
		{
			Image image = null;
			object data = null;
			if (m_ImageMember != "")
			{
				data = cell.Row[m_ImageMember];
			}
			else
			{
				data = cell.Row[this];
			}
			if (m_ImageList != null)
			{
				try
				{
					// Conversion failures are swallowed and yield no image; Convert.ToInt32 turns
					// null into 0, and an index outside the list, e.g. 5 with three images, also
					// gives null.
					int imageIndex = Convert.ToInt32(data);
					if (imageIndex >= 0 && imageIndex < m_ImageList.Images.Count)
					{
						image = m_ImageList.Images[imageIndex];
					}
				}
				catch
				{
				}
			}
			return image;
		}
 
		internal Style GetStyle(Cell cell) 
		{
			string styleID;
			// Header takes priority over selection, which takes priority over alternating; unset
			// names reach Parent.GetStyle as null.
			if (cell.Header)
			{
				styleID = m_HeaderStyle;
			}
			else if (cell.Selected)
			{
				styleID = m_SelectionStyle;
			}
			else if (cell.Alternating)
			{
				styleID = m_AlternatingStyle;
			}
			else
			{
				styleID = m_Style;
			}
			return Parent.GetStyle(styleID, cell);
		}

		private void OnColumnChanged()
		{
			if (Parent != null)
			{
				Parent.UpdateLayout();
			}
		}

		/// <summary>
		/// Through IWidth a column reports its width, as a row reports its height.
		/// </summary>
		int IWidth.GetWidth()
		{
			return m_width; 
		}
	}
}
