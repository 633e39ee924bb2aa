using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Utility
{
    /// <summary>
    /// Builds each regular expression once and hands out the same Regex for the same pattern
    /// afterwards. Safe to use from any thread.
    /// </summary>
    public static class RegexCollection
    {
        private static readonly Dictionary<string, Regex> m_regexes = new Dictionary<string, Regex>();

        public static Regex Get(string pattern)
        {
            lock (m_regexes)
            {
                Regex regex;
                if (!m_regexes.TryGetValue(pattern, out regex))
                {
                    regex = new Regex(pattern);
                    m_regexes.Add(pattern, regex);
                }
                return regex;
            }
        }
    }
}
