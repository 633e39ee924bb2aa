using System;
using Utility;

namespace Product
{
    /// <summary>
    /// Running statistic of one column of a demand test table: the latest value, the sum, the
    /// average, the minimum and the maximum of the values recorded. Every value read back is in
    /// the scale chosen by DetermineScale (units, kilo or mega), whose prefix is ScalePrefix; for
    /// example, after DetermineScale(12500) a recorded 12500 reads back as 12.5 with prefix "k".
    /// Without DetermineScale the values read back unscaled.
    /// </summary>
    public sealed class DemandTestStatistic
    {
        private const float KILO = 1000f;
        private const float MEGA = 1000000f;

        private float m_scale = 1f;
        private string m_scalePrefix = string.Empty;
        private int m_count;
        private float m_sum;
        private float m_recent;
        private MinMaxKeeper<float> m_minMax = new MinMaxKeeper<float>();

        /// <summary>
        /// Chooses the scale from the size of a typical value: mega from a million, kilo from a
        /// thousand, else units. The sign of the value does not matter.
        /// </summary>
        public void DetermineScale(float typicalValue)
        {
            float size = Math.Abs(typicalValue);
            if (size >= MEGA)
            {
                m_scale = MEGA;
                m_scalePrefix = "M";
            }
            else if (size >= KILO)
            {
                m_scale = KILO;
                m_scalePrefix = "k";
            }
            else
            {
                m_scale = 1f;
                m_scalePrefix = string.Empty;
            }
        }

        public void Record(float value)
        {
            m_count++;
            m_sum += value;
            m_recent = value;
            m_minMax.Record(value);
        }

        public string ScalePrefix { get { return m_scalePrefix; } }

        public float Recent { get { return m_recent / m_scale; } }

        public float Sum { get { return m_sum / m_scale; } }

        /// <summary>
        /// Zero before any value is recorded.
        /// </summary>
        public float Average { get { return (m_count == 0) ? 0f : m_sum / m_count / m_scale; } }

        public float Min { get { return m_minMax.Min / m_scale; } }

        public float Max { get { return m_minMax.Max / m_scale; } }
    }
}
