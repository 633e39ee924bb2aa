using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Utility
{
    /// <summary>
    /// Helpers for list views in details view.
    /// </summary>
    public static class ListViewHelper
    {
        /// <summary>
        /// An item's sub-items by the caption of their column.
        /// </summary>
        public class SubItemDictionary : Dictionary<string, ListViewItem.ListViewSubItem>
        {
        }

        /// <summary>
        /// Maps each column caption of the list view to the item's sub-item in that column. An
        /// item with fewer sub-items than the view has columns (a new item) gets empty ones first,
        /// so every column can be filled. Of two columns with the same caption the first counts.
        /// </summary>
        public static SubItemDictionary GenerateSubItemDictionary(ListView listView, ListViewItem item)
        {
            int columnCount = listView.Columns.Count;
            while (item.SubItems.Count < columnCount)
            {
                item.SubItems.Add(string.Empty);
            }

            SubItemDictionary subItems = new SubItemDictionary();
            for (int i = 0; i < columnCount; i++)
            {
                string caption = listView.Columns[i].Text;
                if (!subItems.ContainsKey(caption))
                {
                    subItems.Add(caption, item.SubItems[i]);
                }
            }
            return subItems;
        }

        /// <summary>
        /// The first item that predicate accepts; without a predicate, or when it accepts none,
        /// the item at index, an index past the end meaning the last item. Null when the list view
        /// is empty.
        /// </summary>
        public static ListViewItem PickItemBy(ListView listView, int index, Predicate<ListViewItem> predicate)
        {
            if (predicate != null)
            {
                foreach (ListViewItem item in listView.Items)
                {
                    if (predicate(item))
                    {
                        return item;
                    }
                }
            }
            int count = listView.Items.Count;
            if (count == 0)
            {
                return null;
            }
            return listView.Items[Math.Max(0, Math.Min(index, count - 1))];
        }
    }
}
