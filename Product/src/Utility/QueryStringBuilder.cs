using System;
using System.Text;

namespace Utility
{
    /// <summary>
    /// Builds an SQL statement from pieces written one per line in the source. The pieces are
    /// joined with one space between them; empty pieces are skipped, so a piece left out by a
    /// condition ("") leaves no gap.
    /// </summary>
    public class QueryStringBuilder
    {
        private StringBuilder m_builder = new StringBuilder();

        public QueryStringBuilder(params string[] parts)
        {
            Append(parts);
        }

        public QueryStringBuilder Append(params string[] parts)
        {
            if (parts != null)
            {
                foreach (string part in parts)
                {
                    if (string.IsNullOrEmpty(part))
                    {
                        continue;
                    }
                    if (m_builder.Length > 0)
                    {
                        m_builder.Append(' ');
                    }
                    m_builder.Append(part);
                }
            }
            return this;
        }

        public override string ToString()
        {
            return m_builder.ToString();
        }
    }
}
