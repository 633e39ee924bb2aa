/*
 * Builds and paints the on-screen part of the parent SmartGrid. Create works out which columns
 * fall inside the horizontal scroll window and which rows fit the height, then fills m_Cells with
 * positioned Cell objects: one row per shown Row, and one column each for the row header, the
 * docked columns and the visible scrolling columns. Drawing, hit testing, selection updates and
 * resizing all read that array, so Create must run again after scrolling, sizing or column changes
 * before those calls see current positions. BeginResize stores the edge being dragged in m_resizex
 * or m_resizey, DrawDragDrop paints a guide line for it, and FinishResize applies the new size and
 * clears it.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Xml.Serialization;

namespace Renvaren.Controls.SmartGrid
{
	#region CellCollection
	public class CellCollection
	{ 
		/// <summary>
		/// Scratch list that Create clears and refills with the rows to show.
		/// </summary>
		private ArrayList m_list = new ArrayList();

		/// <summary>
		/// A single event-args instance reused by every OnCustomizeCell call in Create; a handler
		/// may replace its Cell.
		/// </summary>
		private CustomizeCellEventArgs CustomizeArgs = new CustomizeCellEventArgs();

		/// <summary>
		/// Inclusive range of scrolling column indexes in Parent.Columns that are shown, set by
		/// GetVisibleColumns.
		/// </summary>
		private int iFirstVisibleColumn;
		private int iLastVisibleColumn;

		/// <summary>
		/// Shown rows in display order; m_Rows[i] backs row i of m_Cells.
		/// </summary>
		private Row[] m_Rows;

		/// <summary>
		/// Cells indexed by display row and display column; null before Create and when the grid
		/// has no columns.
		/// </summary>
		private Cell[,] m_Cells;

		private SmartGrid Parent;

		private int m_width;

		/// <summary>
		/// Right edge of the painted columns, never less than the docked area's width; hit tests
		/// and grid lines stop here.
		/// </summary>
		internal int GridWidth;

		private int m_height;

		/// <summary>
		/// Bottom of the last listed row, capped at the control height.
		/// </summary>
		internal int GridHeight;

		/// <summary>
		/// Display column or row whose edge is being dragged between BeginResize and FinishResize;
		/// -1 when none.
		/// </summary>
		private int m_resizex = -1;
		private int m_resizey =-1;

		internal CellCollection(SmartGrid parent)
		{
			this.Parent = parent;
		}

		/// <summary>
		/// Paints only the strips right of GridWidth and below GridHeight, leaving the cell area to
		/// the cells. For example, with m_width 500 and GridWidth 400 it fills x 400 to 499 down to
		/// GridHeight. With no cells the whole control is filled.
		/// </summary>
		private void DrawBackground(Graphics gr)
		{
			SolidBrush brush = (SolidBrush)SmartGrid.GetBrush(Parent.BackgroundColor);

			if (m_Cells == null)
			{
				Rectangle r = new Rectangle(0,0, m_width, m_height);
				gr.FillRectangle(brush, r);
				return;
			}

			if (GridWidth < m_width)
			{
				Rectangle r1 = new Rectangle(GridWidth, 0, m_width - GridWidth, GridHeight);
				gr.FillRectangle(brush, r1);
			}

			if (GridHeight < m_height)
			{
				Rectangle r2 = new Rectangle(0, GridHeight, m_width, m_height - GridHeight);
				gr.FillRectangle(brush, r2);
			}
		}

		/// <summary>
		/// A non-negative iRowIndex repaints display rows from that index to the end. A negative
		/// one repaints the scrolling rows after the header and docked rows, stopping before
		/// display row -iRowIndex; with headers shown, one docked row and -5, rows 2 to 4 are
		/// drawn.
		/// </summary>
		private void DrawCells(Graphics gr, int iRowIndex)
		{

			if (m_Cells != null)
			{
				int rCount,cCount,r,c;
                if (iRowIndex >= 0)
				{ 
					rCount = m_Cells.GetLength(0);
					cCount = m_Cells.GetLength(1);
					for (r = iRowIndex; r<rCount; r++)
					{
						// Columns go last to first, so header and docked cells paint over a
						// scrolled cell whose left edge lies beneath them.
						for (c = cCount -1; c>=0; c--)
						{
							m_Cells[r,c].Draw(gr);
						}
					}
                    return;
				}
				int start = Parent.DockedRows + (Parent.ColumnHeadersVisible?1:0);
				int rows = m_Cells.GetLength(0);
				int columns = m_Cells.GetLength(1);
				// Caps the stop row at the number of display rows.
				rows = -iRowIndex > rows? rows : -iRowIndex;
				for (int row = start; row<rows; row++)
				{
					for (int column = columns -1; column>=0; column--)
					{
						m_Cells[row, column].Draw(gr);
					}
				}
            }
            

        }

		/// <summary>
		/// Draws separators over the cells: black lines under the header row, after the row header
		/// column and after the last docked row and column, and GridLineColor lines elsewhere.
		/// </summary>
		private void DrawGrid(Graphics gr)
		{
			if (m_Cells == null)
				return;

			int cCount = m_Cells.GetLength(1);
			int rCount = m_Rows.Length;

			int dockedCol = Parent.DockedColumns;
			int dockedRow = Parent.DockedRows;

			int columncount = Parent.Columns.Count;

			if (dockedCol > columncount)
				dockedCol = columncount;

			// dcID is the x where scrolling columns begin; a scrolled column whose right edge is
			// not past it sits under the docked columns and gets no vertical line.
			int dcID = Parent.Columns.m_ColumnDistances[dockedCol];

			if (cCount == 0 || rCount == 0)
				return;
			// hh and hw are the display indexes of the header row and header column, or -1 when
			// hidden. scrHeaderHeight and scrHeaderWidth index the last docked row and column;
			// headers shown with two docked rows give hh 0 and scrHeaderHeight 2.
			int hh = Parent.ColumnHeadersVisible?0:-1;
			int hw = Parent.RowHeadersVisible?0:-1;
			int scrHeaderHeight = dockedRow>0 ? hh + dockedRow: -1;
			int scrHeaderWidth = dockedCol>0 ? hw + dockedCol: -1;

			int x = m_Cells[0,0].X;
			int y = m_Cells[0,0].Y;
			int hheight = Parent.ColumnHeadersVisible? m_Cells[0,0].Height -1 :0;
			int hwidth  = Parent.RowHeadersVisible? m_Cells[0,0].Width -1 :0;
			int rcount;

			for (int column=0; column<cCount; column++)
			{
				rcount = m_Cells[0, column].X + m_Cells[0, column].Width - 1;
				// The header column and last docked column are skipped here because they get
				// full-height black lines further down.
				if (column != hw && column != scrHeaderWidth && m_Cells[0,column].Column.GridLine)
				{
					// The stretch of line inside the header row is black.
					if (hheight>0)
					{
						if (column<dockedCol || rcount>dcID)
							gr.DrawLine(SmartGrid.GetPen(Color.Black), rcount, y, rcount, y+hheight); 
					} 
					if (column<Parent.DockedColumns || rcount>dcID)
						gr.DrawLine(SmartGrid.GetPen(Parent.GridLineColor), rcount, y+hheight, rcount, GridHeight-1);
				}
			}

			if (Parent.GridLines)
			{
				for (int row=0; row<rCount; row++)
				{
					int rheight = m_Cells[row, 0].Y + m_Cells[row, 0].Height -1;
					if (row==hh || row == scrHeaderHeight)
					{
						gr.DrawLine(SmartGrid.GetPen(Color.Black), x, rheight, GridWidth-1, rheight);
					}
					else
					{
						if (hwidth>0)
							gr.DrawLine(SmartGrid.GetPen(Color.Black), x, rheight, x+hwidth, rheight);
						gr.DrawLine(SmartGrid.GetPen(Parent.GridLineColor), x+hwidth, rheight, GridWidth-1, rheight);
					}
				}
			}
			else
			{
				// Without GridLines only the header and docked separators are drawn.
				if (hh>=0)
				{
					int rheight = m_Cells[hh, 0].Y + m_Cells[hh, 0].Height -1;
					gr.DrawLine(SmartGrid.GetPen(Color.Black), x, rheight, GridWidth-1, rheight);
				}
				if (scrHeaderHeight>=0)
				{
					int rheight = m_Cells[scrHeaderHeight, 0].Y + m_Cells[scrHeaderHeight, 0].Height -1;
					gr.DrawLine(SmartGrid.GetPen(Color.Black), x, rheight, GridWidth-1, rheight);
				}
			}

			if (hw>=0)
			{
				int rwidth = m_Cells[0, hw].X + m_Cells[0, hw].Width -1;
				gr.DrawLine(SmartGrid.GetPen(Color.Black), rwidth, y, rwidth, GridHeight-1);
			}
			if (scrHeaderWidth>=0)
			{
				int rwidth = m_Cells[0, scrHeaderWidth].X + m_Cells[0, scrHeaderWidth].Width -1;
				gr.DrawLine(SmartGrid.GetPen(Color.Black), rwidth, y, rwidth, GridHeight-1);
			}
		}

		/// <summary>
		/// Grid lines come after cells so they lie on top, and the border is drawn last over
		/// everything.
		/// </summary>
		internal void Draw(Graphics gr, int iRowIndex) 
		{

			DrawBackground(gr);
			DrawCells(gr, iRowIndex);
			DrawGrid(gr);
			if (Parent.Border)
				gr.DrawRectangle(SmartGrid.GetPen(Color.Black), 0, 0, m_width-1, m_height-1);
		}

		/// <summary>
		/// The header row goes first when column headers are shown. Listing starts at scroll when
		/// nothing is docked; otherwise it starts at 0 and jumps over scroll rows after the docked
		/// ones, so docked 2 and scroll 3 list rows 0, 1, 5, 6 and so on. Zero-height rows are
		/// skipped. The row that pushes the offset past height is still listed, so a partly visible
		/// last row is kept. Returns the bottom y.
		/// </summary>
		private int CreateListOfVisibleRows(ArrayList list, RowCollection rows, int docked, int scroll, int offsety, int height)
		{
			int ix;
			int rcount = rows.Count;
			if (Parent.ColumnHeadersVisible)
			{ 
				m_list.Add(Parent.Rows.HeaderRow);
				offsety += Parent.Rows.HeaderRow.Height;
			}

			if (docked==0)
				ix = scroll;
			else
				ix = 0;

			int rheight;
			while (ix < rcount)
			{
				rheight = rows[ix].Height;
				if (rheight > 0)
				{
					list.Add(rows[ix]);
					offsety += rheight;
				}
				if (offsety > height)
					break;
				if (++ix == docked)
					ix += scroll;
			}
			return offsety;

		}

		/// <summary>
		/// Maps a data row index to its display row by matching Row references in column 0; -1 when
		/// that row is not shown or there are no cells.
		/// </summary>
		private int RowToDisplay(int ix)
		{
			Row row = Parent.Rows[ix];

			if (m_Cells == null)
				return -1;
			int iCount = m_Rows.Length;
			for (int i = 0; i <iCount; i++)
			{
				if (m_Cells[i, 0].Row == row)
					return i;
			}
			return -1;
		}

		/// <summary>
		/// Maps a data column index to its display column through display row 0; -1 when not shown.
		/// </summary>
		private int ColumnToDisplay(int ix)
		{
			Column column = Parent.Columns[ix];
			if (m_Cells != null && m_Cells.GetLength(0) > 0)
			{
				int iCount = m_Cells.GetLength(1);
				for (int i = 0; i < iCount; i++)
				{
					if (m_Cells[0, i].Column == column) 
						return i;
				}
			}
			return -1;
		}

		/// <summary>
		/// m_ColumnDistances is read as left x offsets indexed up to Columns.Count. Example with no
		/// docked columns or row header, offsets 0, 100, 200, 300, scroll 150 and width 120: first
		/// becomes 1 and last becomes 2.
		/// </summary>
		private void GetVisibleColumns()
		{
			int columncount = Parent.Columns.Count;
			int [] cols = Parent.Columns.m_ColumnDistances;
			int dockedCols = Parent.DockedColumns;
			if (dockedCols > columncount)
				dockedCols = columncount;
			// Width taken up by the docked columns; cols[0] is removed when row headers are shown.
			int dockedWidth = cols[dockedCols];


			if (Parent.RowHeadersVisible)
				dockedWidth-= cols[0];
			int iScrollPosition = Parent.ScrollHPos;
			int iWidth = Parent.Width;

			iFirstVisibleColumn = dockedCols;

			if (cols[iFirstVisibleColumn]+ dockedWidth <= iScrollPosition)
			{
				// The loop stops at the first column past the scroll position, and the decrement
				// steps back to the column that straddles it.
				while (cols[iFirstVisibleColumn]+ dockedWidth <= iScrollPosition && iFirstVisibleColumn < columncount)
					iFirstVisibleColumn++;
				iFirstVisibleColumn--;
			}
			iLastVisibleColumn = iFirstVisibleColumn;
			// Ends on the last column whose left edge is still left of scroll plus width.
			while (cols[iLastVisibleColumn] < iScrollPosition + iWidth && iLastVisibleColumn < columncount)
				iLastVisibleColumn++;
			iLastVisibleColumn--;

		}

		/// <summary>
		/// Returns true when the rows reach the bottom of the control. Returns false when space is
		/// left below them, or when there are no columns, in which case m_Cells becomes null.
		/// </summary>
		internal bool Create()
		{
			m_width = Parent.Width;
			m_height = Parent.Height;
			int columncount = Parent.Columns.Count;
			if (columncount == 0)
			{
				m_Cells = null;
				return false;
			}
			int[] cols = Parent.Columns.m_ColumnDistances;
			int bordersize  = Parent.Border?1:0;
			bool end = true; 


			int dockedCol = Parent.DockedColumns;
			if (dockedCol > columncount)
				dockedCol = columncount;

			GetVisibleColumns();
			
			// Screen right edge of the last visible column; offset 300, width 80 and scroll 150
			// give 230.
			GridWidth = cols[iLastVisibleColumn] + Parent.Columns[iLastVisibleColumn].Width - Parent.ScrollHPos;
			if (GridWidth < cols[dockedCol])
				GridWidth = cols[dockedCol];

			m_list.Clear(); 
			int iOffsetY = this.CreateListOfVisibleRows(m_list, Parent.Rows, Parent.DockedRows, Parent.ScrollVPos, bordersize, m_height);
			GridHeight = Math.Min(iOffsetY, m_height);
			end = GridHeight >= m_height;
			m_Rows = (Row[])m_list.ToArray(typeof(Row)); 
       
			// Columns are the row header if shown, the docked columns, and the visible scrolling
			// range.
			m_Cells = new Cell [m_Rows.Length, iLastVisibleColumn - iFirstVisibleColumn + 1 + dockedCol + (Parent.RowHeadersVisible?1:0)];

			int j2 = bordersize;
			int ii2,index;
			bool fullrow;

			for (int i = 0; i < m_Rows.Length; i++)
			{
				Row row = m_Rows[i];
				// A CheckBoxCell is built only when this data index is non-negative.
				ii2 = Parent.Rows.IndexOf(row);
				int iOffsetX = bordersize;
				bool selected = false;
				if (Parent.ActiveRowIndex == ii2)
					selected = true;
				// Shift that puts scrolling cells on screen; the first one can start under the
				// docked columns.
				int iScrOffset = cols[iFirstVisibleColumn] - Parent.ScrollHPos;
				int iCell = 0;

				// process row headers
				int j;
				j = 0;
				if (Parent.RowHeadersVisible)
				{
					// The row header uses column index -1, so it is marked fullrow also when
					// ActiveColumnIndex is -1.
					j = -1;
					fullrow = false;
					if (selected)
						fullrow = Parent.FullRowSelect || Parent.ActiveColumnIndex == j;
					m_Cells[i, iCell] = new RowHeaderCell(Parent, ii2, j, iOffsetX, j2, fullrow);
					iCell++;
					j++;
				}

				// process docked columns
				if (Parent.RowHeadersVisible)
					iOffsetX += Parent.RowHeaderWidth;
				for (; j < dockedCol; j++)
				{
					fullrow = false;
					if (selected)
						fullrow = Parent.FullRowSelect || Parent.ActiveColumnIndex == j;
					// The handler may swap the prepared cell; whatever Cell holds afterwards is
					// stored.
					if (Parent.Columns[j].CustomizeCells)
						{
							if (Parent.Columns[j].CellEdit == CellEditType.CheckBox && ii2 >= 0)
								CustomizeArgs.Cell = new CheckBoxCell(Parent, ii2, j, iOffsetX, j2, fullrow);
							else
								CustomizeArgs.Cell = new CustomCell(Parent, ii2, j, iOffsetX, j2, fullrow);
							Parent.OnCustomizeCell(CustomizeArgs);
							m_Cells[i,iCell] = CustomizeArgs.Cell;
						}
						else
					{
						if (ii2 >= 0 && Parent.Columns[j].CellEdit == CellEditType.CheckBox)
							m_Cells[i,iCell] = new CheckBoxCell(Parent, ii2, j, iOffsetX, j2, fullrow);
						else
							m_Cells[i,iCell] = new Cell(Parent, ii2, j, iOffsetX, j2, fullrow);
					}

					iOffsetX += Parent.Columns[j].Width;
					iCell++;
				}

				// Scrolling cells restart from the border, and iScrOffset adds their screen
				// position.
				iOffsetX = bordersize;
				index = iFirstVisibleColumn;
				while (index <= iLastVisibleColumn)
				{
					fullrow = false;
					if (selected)
						fullrow = Parent.FullRowSelect || Parent.ActiveColumnIndex == index;
					if (Parent.Columns[index].CustomizeCells)
					{
						if (Parent.Columns[index].CellEdit == CellEditType.CheckBox && ii2 >= 0)
							CustomizeArgs.Cell = new CheckBoxCell(Parent, ii2, index, iOffsetX + iScrOffset, j2, fullrow);
						else
							CustomizeArgs.Cell = new CustomCell(Parent, ii2, index, iOffsetX + iScrOffset, j2, fullrow);
						Parent.OnCustomizeCell(CustomizeArgs);
						m_Cells[i,iCell] = CustomizeArgs.Cell;
					}
					else
					{
						if (ii2 >= 0 && Parent.Columns[index].CellEdit == CellEditType.CheckBox)
							m_Cells[i,iCell] = new CheckBoxCell(Parent, ii2, index, iOffsetX + iScrOffset, j2, fullrow);
						else
							m_Cells[i,iCell] = new Cell(Parent, ii2, index, iOffsetX + iScrOffset, j2, fullrow);
					}
					iOffsetX += Parent.Columns[index].Width;
					index++;
					iCell++;
				}
				// Next row starts below this one.
				j2 += row.Height;
			}

			return end; 
		}

		/// <summary>
		/// Guide line for the dragged edge. The new size is the current size minus the drag, at
		/// least 2, kept inside the control; X 100, Width 80 and dx -30 put the line at 210.
		/// </summary>
		internal void DrawDragDrop(Graphics gr, int dx, int dy)
		{
			if (m_resizex > -1)
			{
				int x = m_Cells[0,m_resizex].X;
				int w = m_Cells[0,m_resizex].Width - dx;
                if (w <2)
					w = 2;
				x += w;
				if (x >= m_width)
					x = m_width -1;
				gr.DrawLine(SmartGrid.GetPen(Color.Black), x, 0, x, m_height);
				return;
			}
			if (m_resizey > -1)
			{
				int y = m_Cells[m_resizey, 0].Y;
				int h = m_Cells[m_resizey,0].Height - dy;
				if (h <2)
					h = 2;
				y += h;
				if (y >= m_height)
					y = m_height -1;
				gr.DrawLine(SmartGrid.GetPen(Color.Black), 0, y, m_width, y);
			}
		}

		/// <summary>
		/// A press in the header row within 2 pixels of a column's right edge starts a column
		/// resize. Otherwise a press in the row header column is checked against row bottom edges
		/// from the bottom up. Returns false when no edge is hit or there are no cells.
		/// </summary>
		internal bool  BeginResize(int xs, int ys)
		{
			if (m_Cells == null || m_Cells.Length <1)
				return false;
			if (Parent.ColumnHeadersVisible && ys < m_Cells[0,0].Height)
			{
				int cCount = m_Cells.GetLength(1);
				for (int i = 0; i< cCount; i++)
				{
					if (m_Cells[0,i].X+ m_Cells[0,i].Width-2 <= xs && m_Cells[0,i].X+ m_Cells[0,i].Width+2 >= xs)
					{
						m_resizex = i;
						m_resizey = -1;
						return true;
					}
				}
			}
			else if (Parent.RowHeadersVisible && xs < m_Cells[0,0].Width)
			{
				int rCount = m_Rows.Length;
				for (int j = rCount-1; j>=0; j--)
				{
					if (m_Cells[j,0].Y+ m_Cells[j,0].Height-2 <= ys && m_Cells[j,0].Y+ m_Cells[j,0].Height+2 >= ys)
					{
						m_resizex = - 1;
						m_resizey = j; 
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Column width is cut so the edge stays within m_width; row height is cut so the bottom
		/// stays one pixel inside. The drag state is cleared and the method returns true in every
		/// case.
		/// </summary>
		internal bool FinishResize(int dx, int dy)
		{
			if (m_resizex > -1)
			{
				int x = m_Cells[0,m_resizex].X;
				int w = m_Cells[0,m_resizex].Width - dx;
				if (w <2)
					w = 2;
				if (x + w >= m_width)
					w = m_width - x;
				m_Cells[0,m_resizex].Column.Width = w;
			}
			else if (m_resizey > -1)
			{
				int y = m_Cells[m_resizey, 0].Y;
				int h = m_Cells[m_resizey,0].Height - dy;
				if (h <2)
					h = 2;
				if (y + h >= m_height)
					h = m_height - y - 1;
				Row r = m_Cells[m_resizey, 0].Row;
				Parent.Rows.SetHeight(Parent.Rows.IndexOf(r), h);
			}
			m_resizex = -1;
			m_resizey = -1;
			return true;

		}

		/// <summary>
		/// A pending edit is validated before the selection moves. With FullRowSelect every cell of
		/// the old shown row is cleared and the new row set; otherwise only the two cells change.
		/// Rows or columns not on screen are ignored.
		/// </summary>
		internal void ChangeActiveCell(int ixOldRow, int ixOldColumn, int ixNewRow, int ixNewColumn)
		{
			if (Parent.Dirty)
			{ 
				Parent.Validate();
			}

			if (Parent.FullRowSelect)
			{
				ixOldRow = RowToDisplay(ixOldRow);
				if (ixOldRow >= 0)
				{
					for (int i = m_Cells.GetLength(1)-1; i >=0; i--)
						m_Cells[ixOldRow, i].Selected = false;
				}

				ixNewRow = RowToDisplay(ixNewRow);
				if (ixNewRow >= 0)
				{
					for (int i = m_Cells.GetLength(1)-1; i >=0; i--)
						m_Cells[ixNewRow, i].Selected = true;
				}
			}
			else
			{ 
				ixOldRow = RowToDisplay(ixOldRow);
				ixOldColumn = ColumnToDisplay(ixOldColumn);
				if (ixOldRow >=0 && ixOldColumn >=0)
					m_Cells[ixOldRow, ixOldColumn].Selected = false;

				ixNewRow = RowToDisplay(ixNewRow);
				ixNewColumn = ColumnToDisplay(ixNewColumn);
				if (ixNewRow >=0 && ixNewColumn >=0)
					m_Cells[ixNewRow,ixNewColumn].Selected = true;
			}
		}

		/// <summary>
		/// Returns null outside GridWidth and GridHeight. Rows are scanned from the bottom for the
		/// first whose top is at or above y, with row 0 as the fallback. Columns are scanned left
		/// to right, so header and docked cells win over a scrolled cell beneath them, as in
		/// drawing.
		/// </summary>
		public Cell GetCellAtPoint(int x, int y)
		{
			if (m_Cells == null || m_Rows.Length == 0)
				return null;
			if (x >= GridWidth ||y >= GridHeight)
				return null;
			int c, r;
			int cCols = m_Cells.GetLength(1);

			for (r = this.m_Rows.Length -1; r > 0; r--)
				if (this.m_Cells[r,0].Y <=y)
					break;
			for (c = 0; c< cCols; c++)
				if (this.m_Cells[r,c].X <=x && this.m_Cells[r,c].X + this.m_Cells[r,c].Width > x)
					return this.m_Cells[r,c];
			return null;
		}

		/// <summary>
		/// When the grid is dirty or the cell is off screen, returns a new Cell built from the data
		/// indexes rather than the displayed one.
		/// </summary>
		public virtual Cell this[int iRow, int iColumn]
		{
			get
			{ 
				if (!Parent.Dirty) 
				{ 
					int row = this.RowToDisplay(iRow);	
					int col = this.ColumnToDisplay(iColumn);
					if (row >= 0 && col >=0)
						return this.m_Cells[row, col];
				}
				return new Cell(Parent, iRow, iColumn);
			}
		}

		/// <summary>
		/// Data index of the first scrolling row after the header and docked rows; -1 when there is
		/// none.
		/// </summary>
		internal int FirstVisibleRowIndex
		{
			get
			{ 			
				if (m_Cells != null)
				{
					int start = Parent.DockedRows;
					if (Parent.ColumnHeadersVisible)
						start++;
					if (start < m_Cells.GetLength(0))
						return m_Cells[start, 0].RowIndex;				
					return -1;
				}
				return -1;
			}
		}

		/// <summary>
		/// With the horizontal scrollbar shown, walks back while the tracked row top lies below the
		/// area above the bar. With height 300 and bar 20 the limit is 280; a last row at Y 290
		/// after a 20-pixel row gives 270, and that earlier row is returned.
		/// </summary>
		internal int LastVisibleRowIndex
		{
			get
			{ 
				
				if (m_Cells != null)
				{
					if (m_Cells.GetLength(0) > 0)
					{

						Cell row;
						int pos = m_Cells.GetLength(0) -1;
						if (Parent.ScrollHVisible)
						{
							row = m_Cells[pos, 0];
							int rheight = row.Y;
							int totalHeight = Parent.Height - Parent.ScrollHeight;
							while (rheight > totalHeight && pos > 0)
							{
								pos--;
								row = m_Cells[pos, 0];
								rheight-=(row.Height);
							}
						}
						else
							row = m_Cells[pos,0];
						return row.RowIndex;
					}
					return -1;
				}
				return -1;
			}
		}
	}
		#endregion
}
