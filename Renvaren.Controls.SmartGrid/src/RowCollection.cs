using System;
using System.Collections;

namespace Renvaren.Controls.SmartGrid
{
	/// <summary>
	/// Represents collection of rows of SmartGrid control.
	/// </summary>
	public class RowCollection : System.Collections.CollectionBase
	{
		private SmartGrid Parent;
		private Row m_HeaderRow;

		internal RowCollection(SmartGrid parent) 
		{
			this.Parent = parent;
			// The header row is built from parent.Columns, so the grid's column collection must
			// exist before this one.
			m_HeaderRow = new Row(parent.Columns);
			m_HeaderRow.Height = 20;
		}

		/// <summary>
		/// Gets header row. 
		/// </summary>
		public Row HeaderRow
		{
			get {return m_HeaderRow;}
		}

		/// <summary>
		/// Sets height of row on specified index.
		/// </summary>
		/// <param name="index">Index of row which height will be changed. For header row index is -1.</param>
		/// <param name="height">New height for specified row.</param>
		public void SetHeight(int index, int height)
		{
			Row row;
			// Index -1 reaches the header row only while column headers are visible. Otherwise -1
			// is looked up in the list like any other index.
			if(index == -1 && Parent.ColumnHeadersVisible)
				row = Parent.Rows.HeaderRow;
			else
				row = InnerList[index] as Row;
			int prevHeight = row.Height;
			row.Height = height;
			// The resize event carries the previous height and is raised before the layout update.
			Parent.OnRowResize(new RowResizeEventArgs(row, prevHeight));
			Parent.UpdateLayout();
		}

		/// <summary>
		/// Sets height of all rows.
		/// </summary>
		/// <param name="height">New height for all rows.</param>
		public void SetHeight(int height)
		{
			// Unlike SetHeight(index, height), this raises no resize event and leaves the header
			// row unchanged.
			foreach(Row r in InnerList)
				r.Height = height;
			Parent.UpdateLayout();
		}

		/// <summary>
		/// Add row to collection.
		/// </summary>
		/// <param name="row">GridRow to add.</param>
		public int Add(Row row)
		{
			return List.Add(row);
		}

		/// <summary>
		/// Removes row from collection.
		/// </summary>
		/// <param name="row">Row to remove.</param>
		public void Remove(Row row)
		{
			List.Remove(row);
		}

		/// <summary>
		/// Returns row on specified index. This is C# indexer.
		/// </summary>
		public Row this [int index]
		{
			get 
			{ 
				// Any negative index returns the header row.
				if(index < 0)
					return m_HeaderRow;
				else
					return ((Row) InnerList[index]); 
			}
			set { List[index] = value; }
		}

		/// <summary>
		/// Returns index of specified row in collection
		/// </summary>
		/// <param name="row">Row which index to return.</param>
		/// <returns>Index of specified row.</returns>
		public int IndexOf(Row row)
		{
			return InnerList.IndexOf(row);
		}

		/// <summary>
		/// Inserts row at the specified index.
		/// </summary>
		/// <param name="index">Index of row to insert.</param>
		/// <param name="row">Row to insert.</param>
		public void Insert(int index, Row row)
		{
			List.Insert(index, row);
		}

		/// <summary>
		/// OnClearComplete override to perform internal operations after items in collection are removed.
		/// </summary>
		protected override void OnClearComplete()
		{
			base.OnClearComplete();
			// -1 stands for the whole list.
			Parent.OnRowsChanged(-1, ChangeType.Clear);
		}

		/// <summary>
		/// OnInsertComplete override to perform internal operations after columns is inserted to collection.
		/// </summary>
		/// <param name="index">Index of the item inserted.</param>
		/// <param name="value">Inserted value.</param>
		protected override void OnInsertComplete(int index, object value)
		{
			// In design mode an inserted row takes the grid's RowHeight. It is set before
			// listeners are told of the insert.
			if ((Parent.Site != null) && Parent.Site.DesignMode)
			{
				this[index].Height = Parent.RowHeight;
			}
			base.OnInsertComplete(index, value);
			Parent.OnRowsChanged(index, ChangeType.Insert);
		}

		/// <summary>
		/// OnRemoveComplete override to perform internal operations after remove of item is completed.
		/// </summary>
		/// <param name="index">Index of item in collection that is removed.</param>
		/// <param name="value">Value of an item that is removed.</param>
		protected override void OnRemoveComplete(int index, object value)
		{
			base.OnRemoveComplete(index, value);
			Parent.OnRowsChanged(index, ChangeType.Remove);
		}

		/// <summary>
		/// OnSetComplete override to perform internal operations after specified item in collection is set.
		/// </summary>
		/// <param name="index">The index of item in set.</param>
		/// <param name="oldValue">Old value.</param>
		/// <param name="newValue">New value.</param>
		protected override void OnSetComplete(int index, object oldValue, object newValue)
		{
			base.OnSetComplete(index, oldValue, newValue);
			Parent.OnRowsChanged(index, ChangeType.Other);
		}

		/// <summary>
		/// Scales row height according to specified scale factor.
		/// </summary>
		/// <param name="scaleFactor">Scale factor to apply.</param>
		internal void Scale(float scaleFactor)
		{
			foreach (Row r in InnerList)
			{
				// Heights are truncated: 25 at a factor of 1.5 becomes 37, and the header row is
				// scaled the same way.
				r.Height = (int)(r.Height * scaleFactor);
			}
			m_HeaderRow.Height = (int)(m_HeaderRow.Height * scaleFactor);
			Parent.UpdateLayout();
		}
	}
}
