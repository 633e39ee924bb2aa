using System;

namespace Product
{
    /// <summary>
    /// A power quality event with its start, end and type.
    /// </summary>
    public class PowerQualityEvent
    {
        /// <summary>
        /// Start and end are stored as given; the constructor does not check that end is at or
        /// after start.
        /// </summary>
        private float m_start;
        private float m_end;
        private PowerQuality m_type;

        public float Start
        {
            get { return m_start; }
        }

        public float End
        {
            get { return m_end; }
        }

        /// <summary>
        /// The kind of event is fixed at construction; this class has no setters, so an event never
        /// changes once made.
        /// </summary>
        public PowerQuality Type
        {
            get { return m_type; }
        }

        /// <summary>
        /// Initializes a new instance of the PowerQualityEvent class.
        /// </summary>
        /// <param name="start">The start of the event.</param>
        /// <param name="end">The end of the event.</param>
        /// <param name="type">The kind of power quality event.</param>
        public PowerQualityEvent(float start, float end, PowerQuality type)
        {
            m_start = start;
            m_end = end;
            m_type = type;
        }
    }
}
