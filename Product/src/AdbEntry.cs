/*
 * Holds one slot of an AdbTable: a label whose parts are mapped to input channels stored in the
 * parent table, not in the entry. Configure trims the label and either keeps it whole as the base
 * label or splits it into base and reference parts, then writes the given channels to the parent
 * under those labels. The channel properties read them back from the parent.
 */
using System;

namespace Product
{
    public class AdbEntry
    {
        private AdbTable m_parent;

        private int m_index;

        private InputLabel m_fullLabel;

        private InputLabel m_baseLabel;

        private InputLabel m_referenceLabel;

        internal bool IsConfigured
        {
            get { return !m_fullLabel.IsEmpty; }
        }

        internal int Index
        {
            get { return m_index; }
        }

        internal int BaseChannel
        {
            get
            {
                if (!m_baseLabel.IsEmpty)
                    return m_parent.GetInputChannel(m_baseLabel);
                else
                    return -1;
            }
            set
            {
                // With no base label the assigned value is silently dropped.
                if (!m_baseLabel.IsEmpty)
                    m_parent.SetInputChannel(m_baseLabel, value);
            }
        }

        internal int ReferenceChannel
        {
            get
            {
                // Returns -1 whenever the base channel is missing, even if a reference label
                // exists.
                if (BaseChannel >= 0 && !m_referenceLabel.IsEmpty)
                    return m_parent.GetInputChannel(m_referenceLabel);
                else
                    return -1;
            }
        }

        internal InputLabel FullLabel
        {
            get { return m_fullLabel; }
        }

        internal InputLabel BaseLabel
        {
            get { return m_baseLabel; }
        }

        internal InputLabel ReferenceLabel
        {
            get { return m_referenceLabel; }
        }

        internal AdbEntry(int slotIndex, AdbTable parent)
        {
            m_index = slotIndex;
            m_parent = parent;
            // All three labels start as one shared empty InputLabel, so a new entry is
            // unconfigured and both channel getters return -1.
            m_fullLabel = m_referenceLabel = m_baseLabel = new InputLabel();
        }

        internal void Configure(string label, int baseChannel, int referenceChannel)
        {
            try
            {
                if (label == null)
                    m_fullLabel = new InputLabel();
                else
                    m_fullLabel = new InputLabel(label.Trim());
                m_referenceLabel = new InputLabel();
                // A base channel without a reference channel keeps the whole label as the base:
                // Configure("X", 3, -1) maps X to 3 and leaves the reference empty.
                if (baseChannel >= 0 && referenceChannel < 0)
                {
                    m_baseLabel = m_fullLabel;
                }
                else
                {
                    m_baseLabel = m_fullLabel.SplitBase();
                    m_referenceLabel = m_fullLabel.SplitReference();
                }
            }
            catch
            {
                // Any exception while building or splitting labels leaves the entry unconfigured,
                // so the checks below set no channel.
                m_fullLabel = m_baseLabel = m_referenceLabel = new InputLabel();
            }
            if (!m_baseLabel.IsEmpty)
                m_parent.SetInputChannel(m_baseLabel, baseChannel);
            if (!m_referenceLabel.IsEmpty)
                m_parent.SetInputChannel(m_referenceLabel, referenceChannel);
        }

        public override string ToString()
        {
            System.Text.StringBuilder output = new System.Text.StringBuilder(Index.ToString() + ". ");
            if (IsConfigured)
            {
                // For slot 2 with only a base channel 3, this yields "2. <canon>, 3, -1".
                output.Append(string.Format("{0}, {1}, {2}", FullLabel.Canon, BaseChannel, ReferenceChannel));
            }
            else
            {
                output.Append("Unconfigured");
            }
            return output.ToString();
        }
    }
}
