using System;

namespace Product
{
    /// <summary>
    /// The set of phases a test or a graph is about, given as a string of phase letters such as
    /// "abc" or "A". Letters are compared without regard to case, so the phase letters of the
    /// service type ('a', 'b', 'c') match the upper-case phases of a phantom load test.
    /// </summary>
    public sealed class PhaseCollection
    {
        private readonly string m_phases;

        public PhaseCollection(string phases)
        {
            m_phases = (phases == null) ? string.Empty : phases.ToLower();
        }

        /// <summary>
        /// True when the given phase letter is one of the phases of this collection.
        /// </summary>
        public bool Contains(char phase)
        {
            return m_phases.IndexOf(Char.ToLower(phase)) > -1;
        }
    }
}
