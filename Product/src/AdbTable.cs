/*
 * Keeps a fixed table of sixteen AdbEntry slots together with a ChannelDictionary that maps input
 * labels to input channels, and answers lookups from label to slot and from channel to slot.
 * Loading is bracketed by StartReading and FinishReading. While reading, a label that already has
 * a channel may not be moved to a different one. FinishReading snapshots the mapping so Reset can
 * restore it, and it builds the sorted list of base measurements. The Dump methods format the
 * slots and mappings as text lines.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;
using System.Drawing;

using WinApi;
using Ui;

namespace Product
{
    public class AdbTable
    {
        public AdbEntry[] AdbEntries { get { return m_adbEntryArray; } }

        public List<int> ConfiguredChannels { get { return m_curConfig.ConfiguredChannels; } }

        /// <summary>
        /// Null until FinishReading first runs, and the FindMatchingBaseMeasurement methods depend
        /// on it as well.
        /// </summary>
        public InputLabelList BaseMeasurements { get { return m_baseMeasurements; } }

        public const int NUM_ADBS = 16;

        public AdbTable()
        {
            m_adbEntryArray = new AdbEntry[NUM_ADBS];
            for (int i = 0; i < NUM_ADBS; ++i)
            {
                // Each entry gets its slot index and a back reference to this table.
                m_adbEntryArray[i] = new AdbEntry(i, this);
            }
			m_curConfig = new ChannelDictionary(13);
        }

        public InputLabelList FindMatchingBaseMeasurementCollection(char location, char measurement)
        {
            return m_baseMeasurements.FindMatchingCollection(location, measurement);
        }
        public InputLabel FindMatchingBaseMeasurement(char location, char measurement, char phase)
        {
            return m_baseMeasurements.FindMatching(location, measurement, phase);
        }

        public int GetInputChannel(InputLabel l)
        {
            return m_curConfig.GetChannel(l);
        }
		/// <summary>
		/// Linear scan that returns the first slot whose BaseChannel equals the channel, or null
		/// when none does.
		/// </summary>
		public AdbEntry FindAdbEntryFromInputChannel(int channel)
		{
			foreach (AdbEntry e in AdbEntries)
			{
				if (e.BaseChannel == channel)
				{
					return e;
				}
			}
			return null;
		}
        /// <summary>
        /// An exact match is returned only if that slot is configured. Otherwise, when allowed, the
        /// search falls back to the first three characters of the label's Canon, so Canon must then
        /// have at least three characters.
        /// </summary>
        public AdbEntry FindConfiguredAdbSlot(InputLabel label,
            bool allowInexactMatch)
        {
			string canon = label.Canon;
			AdbEntry adbEntry = FindAdbSlot(label);
			if (adbEntry != null && adbEntry.IsConfigured)
			{
				return adbEntry;
			}
            else if (allowInexactMatch)
            {
				return FindConfiguredAdbSlot(canon[0], canon[1], canon[2], true);
			}
			return null;
		}
		/// <summary>
		/// Full labels are searched before base labels, so a slot whose full label matches wins
		/// over an earlier slot that matches only by base label.
		/// </summary>
		private AdbEntry FindAdbSlot(InputLabel label)
		{
			string canon = label.Canon;
			foreach (AdbEntry e in AdbEntries)
			{
				if (e.FullLabel.Canon == canon)
				{
					return e;
				}
			}
			foreach (AdbEntry e in AdbEntries)
			{
				if (e.BaseLabel.Canon == canon)
				{
					return e;
				}
			}
			return null;
		}
		/// <summary>
		/// First looks for a base measurement matching all three characters. If there is none and
		/// the flag is set, it takes the first base measurement matching location and measurement
		/// in any phase, so one input can stand for several phases. The slot is then found by
		/// comparing BaseLabel with == against that match.
		/// </summary>
		private AdbEntry FindConfiguredAdbSlot(char location, char measurement, char phase,
            bool allowOneInputToMultiplePhases)
        {
            InputLabel baseMatch = FindMatchingBaseMeasurement(location, measurement, phase);
            if (baseMatch == null)
            {
                if (allowOneInputToMultiplePhases)
                {
                    InputLabelList matching = FindMatchingBaseMeasurementCollection(location, measurement);
                    if (matching.Count > 0)
                    {
                        baseMatch = matching[0];
                    }
                }
            }
            if (baseMatch != null)
            {
                foreach (AdbEntry e in AdbEntries)
                {
                    if (e.BaseLabel == baseMatch)
                    {
                        return e;
                    }
                }
			}
            return null;
        }
        public void SetInputChannel(InputLabel l, int channel)
        {
            // Ensure that the input reassignments are valid
            if (m_reading)
            {
                // During reading, a label that already has a channel of zero or more may only be
                // given that same channel again: a label on 4 set to 4 returns early, while set to
                // 5 it throws. A negative result counts as unassigned and falls through to
                // SetChannel.
                int oldChannel = m_curConfig.GetChannel(l);
                if (oldChannel >= 0)
                {
                    if (oldChannel == channel)
                    {
                        return; // identical reassignment is ok
                    }
                    throw new ApplicationException("Invalid channel reassignment");
                }
            }

            // Allow unused input reassignments
            m_curConfig.SetChannel(l, channel);
        }
        public void RemoveInputChannel(int channel)
        {
            m_curConfig.RemoveChannel(channel);
        }
        public void StartReading()
        {
            m_reading = true;
        }
        public void FinishReading()
        {
            m_reading = false;
            m_curConfig.Changed = false;
            // The snapshot is taken after clearing Changed, so the clone used by Reset and
            // DumpOriginalSettings starts out unchanged.
            m_oldConfig = (ChannelDictionary)m_curConfig.Clone();

            // Get the base measurements - the first adb from each base-input pair,
            SortedList<string, InputLabel> inputs = new SortedList<string, InputLabel>();
            foreach (AdbEntry e in AdbEntries)
            {
				InputLabel label = e.BaseLabel;
                string display = label.Display;
                // Labels whose display starts with 'x' are left out, and a display seen twice
                // keeps its first label. The SortedList orders the result by display string.
                if (display[0] != 'x')
                {
                    if (!inputs.ContainsKey(display))
                    {
                        inputs.Add(display, label);
                    }
                }
            }
            m_baseMeasurements = new InputLabelList(inputs.Count);
			foreach (InputLabel lbl in inputs.Values)
			{
				m_baseMeasurements.Add(lbl);
			}
        }
        public void Reset()
        {
            if (m_curConfig.Changed)
            {
                // Restores a clone rather than the snapshot itself, so later edits never alter
                // m_oldConfig. This needs FinishReading to have run first.
                m_curConfig = (ChannelDictionary)m_oldConfig.Clone();
            }
        }
        public void RemoveUnusedChannels(InputDescriptor[] inputTable)
        {
            foreach (InputDescriptor d in inputTable)
            {
                // Descriptors drawn in black have their channel removed before the dictionary's
                // own cleanup runs.
                if (d.Color == Color.Black)
                {
                    m_curConfig.RemoveChannel(d.Channel);
                }
            }
            m_curConfig.RemoveUnusedChannels();
        }

		public List<string> DumpOriginalSettings()
		{
			return Dump(m_oldConfig);
		}
        public List<string> DumpCurrentSettings()
        {
            return Dump(m_curConfig);
        }

        public List<string> DumpBaseLabels()
        {
            List<string> output = new List<string>(NUM_ADBS);
            foreach (AdbEntry e in m_adbEntryArray)
            {
                if (e.IsConfigured)
                {
                    output.Add(String.Format("Slot {0}: {1}", e.Index, e.BaseLabel.Display));
                }
            }
            return output;
        }
        public List<string> DumpDictionary()
        {
            return m_curConfig.Dump();
        }

        /// <summary>
        /// Writes one line per slot: the index padded to 2, the base-label and reference-label
        /// channels each padded to 3, then the full canonical label. For slot 3 with channels 12
        /// and -1, the line begins " 3   12   -1  ".
        /// </summary>
        private List<string> Dump(ChannelDictionary dict)
        {
            List<string> output = new List<string>(NUM_ADBS);
            foreach (AdbEntry e in m_adbEntryArray)
            {
                output.Add(String.Format("{0}  {1}  {2}  {3}",
					e.Index.ToString().PadLeft(2),
					dict.GetChannel(e.BaseLabel).ToString().PadLeft(3),
					dict.GetChannel(e.ReferenceLabel).ToString().PadLeft(3),
					e.FullLabel.Canon));
            }
            return output;
        }

        private AdbEntry[] m_adbEntryArray;
        /// <summary>
        /// True between StartReading and FinishReading, when SetInputChannel refuses to move an
        /// assigned label.
        /// </summary>
        private bool m_reading;
        private ChannelDictionary m_oldConfig;
        private ChannelDictionary m_curConfig;
        private InputLabelList m_baseMeasurements;
    }
}
