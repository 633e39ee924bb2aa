/*
 * Collects IDisposable objects and disposes all of them when it is itself disposed. Add returns
 * its argument, so an object can be registered and used in one expression.
 */
using System;
using System.Collections.Generic;

namespace Product
{
    public sealed class Janitor : IDisposable
    {
        private List<IDisposable> m_bin = new List<IDisposable>();
        public T Add<T>(T item)
            where T : IDisposable
        {
            // Contains uses the item's equality, so an item already present is not added again and
            // is disposed only once.
            if (!m_bin.Contains(item))
                m_bin.Add(item);
            return item;
        }
        public void Add<T>(IEnumerable<T> itemList)
            where T : IDisposable
        {
            foreach (var item in itemList)
                Add(item);
        }

        #region IDisposable
        private bool m_disposed;
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
        ~Janitor()
        {
            Dispose(false);
        }
        private void Dispose(bool disposing)
        {
            if (!m_disposed)
            {
                if (disposing)
                {
                    foreach (var d in m_bin)
                    {
                        d.Dispose();
                    }
                    m_bin.Clear();
                }
            }
            m_disposed = true;
        }
        #endregion
    }
}
