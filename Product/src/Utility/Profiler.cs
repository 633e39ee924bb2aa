using System;

namespace Utility
{
    /// <summary>
    /// The program's profiler. The program reaches the one shared instance through
    /// Program.Profiler.
    /// </summary>
    public sealed class Profiler
    {
        private static readonly Profiler m_global = new Profiler();

        private Profiler()
        {
        }

        /// <summary>
        /// The one instance the whole program shares.
        /// </summary>
        public static Profiler Global
        {
            get { return m_global; }
        }
    }
}
