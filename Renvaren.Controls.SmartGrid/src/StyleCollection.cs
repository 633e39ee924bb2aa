using System;
using System.Collections;

namespace Renvaren.Controls.SmartGrid
{
	/// <summary>
	/// Represents collection of styles within SmartGrid control.
	/// </summary>
	public class StyleCollection: System.Collections.CollectionBase
	{
		private SmartGrid Parent;

		internal StyleCollection (SmartGrid parent)
		{
			this.Parent = parent;
		}

		/// <summary>
		/// The name is the runtime type name plus a counter. The counter starts at Count + 1 and
		/// steps up until no held style has that name. With two styles held, a plain Style first
		/// tries "Style3", then "Style4" if that is taken.
		/// </summary>
		private string CreateStyleName(Style style)
		{
			int num = InnerList.Count + 1;
			string name = "";
			do
			{
				name = style.GetType().Name + num.ToString();
				num++;
			} while (Contains(name));
			return name;
		}

		/// <summary>
		/// Determines whether collection contains a style with specified name.
		/// </summary>
		/// <param name="styleName">String that specifies style name to look for.</param>
		/// <returns>True if collection contains a style with specified name.</returns>
		public bool Contains(string styleName)
		{
			return IndexOf(styleName) >= 0;
		}

		/// <summary>
		/// Returns index of style with specified name.
		/// </summary>
		/// <param name="styleName">String that specifies style name to look for.</param>
		/// <returns>Zero based integer value that represents index of style with specified name, or -1 if collection doesn't contain that style.</returns>
		public int IndexOf(string styleName)
		{
			int index;
			// The scan runs from the end, so when two styles share a name the later one is found.
			// It returns -1 when nothing matches.
			for (index = InnerList.Count - 1; index >= 0 && ((Style) InnerList[index]).Name != styleName; index--) ;
			return index;
		}

		/// <summary>
		/// Gets the index of specified style.
		/// </summary>
		/// <param name="style">Style to get index of.</param>
		/// <returns>Zero based integer value that represents index of the style or -1 if specified style is not in collection.</returns>
		public int IndexOf(Style style)
		{
			return InnerList.IndexOf(style);
		}

		/// <summary>
		/// Removes specified style from collection.
		/// </summary>
		/// <param name="style">Style to remove.</param>
		public void Remove(Style style)
		{
			// A style that is not in the collection is ignored rather than reported.
			int index = IndexOf(style);
			if(index >= 0)
				List.RemoveAt(index);
		}

		/// <summary>
		/// Removes style with specified name from collection.
		/// </summary>
		/// <param name="name">The name of the style to remove.</param>
		public void Remove(string name)
		{
			int index = IndexOf(name);
			if(index >= 0)
				List.RemoveAt(index);
		}

		/// <summary>
		/// Adds new style to collection.
		/// </summary>
		/// <param name="style">Style to add to collection.</param>
		/// <returns>Zero based integer that represents index of new style.</returns>
		public int Add(Style style)
		{
			// A null style is rejected before its Name is read.
			if (style == null) 
				throw new System.NullReferenceException();
			// The duplicate check runs before an empty name is replaced. The generated name is
			// unique because CreateStyleName loops until no style has it.
			if (Contains(style.Name))
				throw new System.ArgumentException("Duplicate style name: " + style.Name);
			if (style.Name == "") 
				style.Name = CreateStyleName(style);
			return List.Add(style);
		}

		/// <summary>
		/// Inserts specified style at specified position.
		/// </summary>
		/// <param name="index">Zero based integer that represents position of the inserted style.</param>
		/// <param name="style">Style to insert.</param>
		public void Insert(int index, Style style)
		{
			// Unlike Add, this neither checks nor generates a name.
			List.Insert(index, style);
		}


		/// <summary>
		/// Gets or sets style on specified index. This is C# indexer.
		/// </summary>
		public Style this [int index]
		{
			get { return (Style) InnerList[index]; }
			set { List[index] = value; }
		}

		/// <summary>
		/// Gets style by name. This is C# indexer.
		/// </summary>
		public Style this [string name]
		{
			get 
			{ 
				int index = IndexOf(name);
				if(index >= 0)
					return (Style) InnerList[index]; 
				// A missing name yields null rather than an exception.
				return null;
			}
		}

		/// <summary>
		/// OnClear override to perform internal operations after clear of items in collection is completed.
		/// </summary>
		protected override void OnClear()
		{
			// Handlers are detached before the list empties, so cleared styles no longer trigger
			// layout updates.
			foreach (Style cur in InnerList)
				cur.Changed -= new EventHandler(this.OnStyleChanged);
			base.OnClear();
		}

		/// <summary>
		/// OnInsertComplete override to perform internal operations after columns is inserted to collection.
		/// </summary>
		/// <param name="index">Index of the item inserted.</param>
		/// <param name="value">Inserted value.</param>
		protected override void OnInsertComplete(int index, object value)
		{
			base.OnInsertComplete(index, value);
			((Style) value).Changed += new EventHandler(this.OnStyleChanged);
		}

		/// <summary>
		/// OnRemove override to perform internal operations after specified item in collection is removed.
		/// </summary>
		/// <param name="index">Index of item in collection that is removed.</param>
		/// <param name="value">Value of an item that is removed.</param>
		protected override void OnRemove(int index, object value)
		{
			((Style) value).Changed -= new EventHandler(this.OnStyleChanged);
			base.OnRemove(index, value);
		}

		/// <summary>
		/// OnSetComplete override to perform internal operations after specified item in collection is set.
		/// </summary>
		/// <param name="index">The index of item in set.</param>
		/// <param name="oldValue">Old value.</param>
		/// <param name="newValue">New value.</param>
		protected override void OnSetComplete(int index, object oldValue, object newValue)
		{
			((Style) oldValue).Changed -= new EventHandler(this.OnStyleChanged);
			base.OnSetComplete(index, oldValue, newValue);
			((Style) newValue).Changed += new EventHandler(this.OnStyleChanged);
		}

		/// <summary>
		/// Any change to a held style relayouts the grid.
		/// </summary>
		private void OnStyleChanged(object sender, EventArgs e)
		{
			if(Parent != null)
				Parent.UpdateLayout();
		}
	}
}
