namespace Product.LowLevel
{
    /// <summary>
    /// Array sizes shared with the analyzer's low level (RenderTest.dll); the DataDll imports
    /// size their marshalled arrays by them.
    /// </summary>
    public static class TORDENIA_ApplicationLogic
    {
        /// <summary>
        /// Phases a, b and c plus the system (total) entry: every per-phase array the low level
        /// fills holds four values, the system one last.
        /// </summary>
        public const int MAX_PHASES = 4;

        /// <summary>
        /// The fundamental and harmonics 2 to 63; the waveform generator takes MAX_HARMONICS - 1
        /// harmonic entries per channel.
        /// </summary>
        public const int MAX_HARMONICS = 64;
    }
}
