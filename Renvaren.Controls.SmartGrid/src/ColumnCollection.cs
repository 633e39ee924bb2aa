using System;
using System.Collections;
using System.Windows.Forms;

namespace Renvaren.Controls.SmartGrid
{
	/// <summary>
	/// Represents collection of columns within SmartGrid control.
	/// </summary>
	public class ColumnCollection : System.Collections.CollectionBase
	{
		private SmartGrid Parent;
		private Column m_HeaderColumn;
		internal int [] m_ColumnDistances;

		/// <summary>
		/// Rebuilds the offset table. Entry 0 is where the first column starts: the row header
		/// width, or 0 when row headers are hidden. Entry i is where column i-1 ends. Example:
		/// header 30 and columns 50 and 40 give {30, 80, 120}.
		/// </summary>
		internal void UpdateColumnDistances()
		{
			m_ColumnDistances = new int[Parent.Columns.Count+1];
			if (Parent.RowHeadersVisible)
				m_ColumnDistances[0] = m_HeaderColumn.Width;
			else 
				m_ColumnDistances[0] = 0;
			for(int i = 1; i <= Count; i++)
				m_ColumnDistances[i] = m_ColumnDistances[i-1] + this[i-1].Width;
		}

		internal ColumnCollection(SmartGrid parent)
		{
			Parent = parent;
			m_HeaderColumn = new Column(SmartGrid.DefaultRowHeaderWidth, "", "");
			// With no columns the table holds only the start offset.
			if (Parent.RowHeadersVisible)
				m_ColumnDistances = new int[] {m_HeaderColumn.Width};
			else 
				m_ColumnDistances = new int[] {0};
			m_HeaderColumn.Parent = parent;
		}

		/// <summary>
		/// Gets header coulmn.
		/// </summary>
		/// <value>Returns header column.</value>
		public Column HeaderColumn
		{
			get { return m_HeaderColumn; }
		}

		/// <summary>
		/// Returns index of specified column.
		/// </summary>
		/// <param name="column">The column to get index of.</param>
		/// <returns>The index of specified column.</returns>
		public int IndexOf(Column column)
		{
			return InnerList.IndexOf(column);
		}

		/// <summary>
		/// Removes specified column from collection.
		/// </summary>
		/// <param name="column">The column to remove from collection.</param>
		public void Remove(Column column)
		{
			List.Remove(column);
		}

		/// <summary>
		/// Add specified column to collecion.
		/// </summary>
		/// <param name="column">The column to add to collection.</param>
		/// <returns></returns>
		public int Add(Column column)
		{
			return List.Add(column);
		}

		/// <summary>
		/// Insert specified column to collection on specified index.
		/// </summary>
		/// <param name="index">Index on which to insert specified column.</param>
		/// <param name="column">The column to insert.</param>
		public void Insert(int index, Column column)
		{
			List.Insert(index, column);
		}

		/// <summary>
		/// Returns column on specified index. This is C# indexer.
		/// </summary>
		public Column this[int index]
		{
			get
			{
				// Any negative index returns the header column. Indexes at or beyond Count throw.
				if (index < 0)
					return m_HeaderColumn;
				else 
					return (Column) InnerList[index];
			}
		}

		/// <summary>
		/// OnInsertComplete override to perform internal operations after columns is inserted to collection.
		/// </summary>
		/// <param name="index">Index of the item inserted.</param>
		/// <param name="value">Inserted value.</param>
		protected override void OnInsertComplete(int index, object value)
		{
			base.OnInsertComplete(index, value);
			((Column) value).Parent = Parent;
			UpdateColumnDistances();
			Parent.OnColumnsChanged(index, ChangeType.Insert);
		}

		/// <summary>
		/// OnSetComplete override to perform internal operations after specified item in collection is set.
		/// </summary>
		/// <param name="index">The index of item in set.</param>
		/// <param name="oldValue">Old value.</param>
		/// <param name="newValue">New value.</param>
		protected override void OnSetComplete(int index, object oldValue, object newValue)
		{
			base.OnSetComplete (index, oldValue, newValue);
			((Column) oldValue).Parent = null;
			((Column) newValue).Parent = Parent;
			Parent.OnColumnsChanged(index, ChangeType.Other);
		}

		/// <summary>
		/// Ensures specified column is not editing.
		/// </summary>
		/// <param name="c"></param>
		private void CancelControl(Column c)
		{
			// This reaches the grid through the column's own Parent, so it must run before the
			// column is detached, which happens last.
			if(c != null)
			{
				SmartGrid parent = c.Parent;
				Control ctrl = c.CellEditCustomControl;
				if(ctrl != null)
				{
					ctrl.Hide();
					parent.Controls.Remove(ctrl);
				}
				// The grid's editing text box is dropped whenever a text-box column goes,
				// whichever column it was opened for.
				if(c.CellEdit == CellEditType.TextBox && parent.EditingTextBox != null)
				{
					parent.Controls.Remove(parent.EditingTextBox);
					parent.DeleteEditingTextBox();
				}
				c.Parent = null;
			}
		}
		/// <summary>
		/// OnRemove override to perform internal operations after specified item in collection is removed.
		/// </summary>
		/// <param name="index">Index of item in collection that is removed.</param>
		/// <param name="value">Value of an item that is removed.</param>
		protected override void OnRemove(int index, object value)
		{
			// This runs before the column leaves the list, so its editor is closed while the
			// column is still attached to the grid.
			CancelControl(value as Column);
			base.OnRemove (index,value);
		}

		/// <summary>
		/// OnRemoveComplete override to perform internal operations after remove of item is completed.
		/// </summary>
		/// <param name="index">Index of item in collection that is removed.</param>
		/// <param name="value">Value of an item that is removed.</param>
		protected override void OnRemoveComplete(int index, object value)
		{
			base.OnRemoveComplete (index, value);
			// Listeners run before the offsets are recomputed, so they still see the old table.
			Parent.OnColumnsChanged(index, ChangeType.Remove);
			UpdateColumnDistances();
		}

		/// <summary>
		/// OnClear override to perform internal operations after clear of items in collection is completed.
		/// </summary>
		protected override void OnClear()
		{
			foreach(Column c in InnerList)
				CancelControl(c);
			base.OnClear ();
		}

		/// <summary>
		/// OnClearComplete override to perform internal operations after items in collection are removed.
		/// </summary>
		protected override void OnClearComplete()
		{
			base.OnClearComplete();
			// -1 stands for the whole list.
			Parent.OnColumnsChanged(-1, ChangeType.Clear);
		}

		/// <summary>
		/// Scales column width according to specified scale factor.
		/// </summary>
		/// <param name="scaleFactor">Scale factor to apply.</param>
		internal void Scale(float scaleFactor)
		{
			foreach (Column c in InnerList)
			{
				// Widths are truncated: 45 at a factor of 1.5 becomes 67.
				c.Width = (int)(c.Width * scaleFactor);
			}
			m_HeaderColumn.Width = (int)(m_HeaderColumn.Width * scaleFactor);
			Parent.UpdateLayout();
		}
	}
}
