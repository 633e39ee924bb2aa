using System;
using System.Collections;

namespace Utility
{
    /// <summary>
    /// Releases an object the owner is done with, together with whatever it holds.
    /// </summary>
    public static class Disposal
    {
        /// <summary>
        /// A collection (a list, a dictionary, an array...) has each item scrubbed, keys and
        /// values of a dictionary alike, and is then emptied when it can be. Anything disposable is
        /// then disposed. Null and other objects are left alone, and a string is not treated as a
        /// collection.
        /// </summary>
        public static void Scrub(object item)
        {
            if (item == null || item is string)
            {
                return;
            }

            IDictionary dictionary = item as IDictionary;
            if (dictionary != null)
            {
                foreach (DictionaryEntry entry in dictionary)
                {
                    Scrub(entry.Key);
                    Scrub(entry.Value);
                }
                if (!dictionary.IsReadOnly)
                {
                    dictionary.Clear();
                }
            }
            else if (item is IEnumerable)
            {
                // The items are copied first, since a disposed item may take itself out of its
                // collection.
                ArrayList items = new ArrayList();
                foreach (object o in (IEnumerable)item)
                {
                    items.Add(o);
                }
                foreach (object o in items)
                {
                    Scrub(o);
                }
                IList list = item as IList;
                if (list != null && !list.IsFixedSize && !list.IsReadOnly)
                {
                    list.Clear();
                }
            }

            IDisposable disposable = item as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
        }
    }
}
