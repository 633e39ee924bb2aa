using System;

namespace Utility
{
    /// <summary>
    /// Keeps the smallest and the largest of the values recorded. Before anything is recorded
    /// both are the type's default (0 for numbers).
    /// </summary>
    public class MinMaxKeeper<T>
        where T : IComparable<T>
    {
        private bool m_hasValue;
        private T m_min;
        private T m_max;

        public T Min
        {
            get { return m_min; }
        }

        public T Max
        {
            get { return m_max; }
        }

        public void Record(params T[] values)
        {
            foreach (T value in values)
            {
                if (!m_hasValue)
                {
                    m_min = value;
                    m_max = value;
                    m_hasValue = true;
                    continue;
                }
                if (value.CompareTo(m_min) < 0)
                {
                    m_min = value;
                }
                if (value.CompareTo(m_max) > 0)
                {
                    m_max = value;
                }
            }
        }
    }
}
