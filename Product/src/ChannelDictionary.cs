using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Ui;
using Product.LowLevel;

namespace Product
{
    /// <summary>
    /// Provides mappings between input labels and channels, in both
    /// directions.
    /// 
    /// If a channel is selected for a label, the mapping of that channel
    /// to any other label is removed.
    /// </summary>
    internal class ChannelDictionary
    {
        /// <summary>
        /// Set by any call that changes a mapping, copied by Clone, and never cleared by this
        /// class.
        /// </summary>
        public bool Changed;
        /// <summary>
        /// m_forward maps a canonical label to a channel, and -1 there means the label has no
        /// channel. m_reverse holds only channels 0 and up, so a -1 entry in m_forward has no
        /// reverse partner.
        /// </summary>
        Dictionary<string, int> m_forward;
        Dictionary<int, string> m_reverse;

        /// <summary>
        /// Returns a fresh sorted copy of the channels that are mapped, e.g. {3, 0, 2} becomes [0,
        /// 2, 3].
        /// </summary>
        public List<int> ConfiguredChannels
        {
            get
            {
                List<int> channels = new List<int>(m_reverse.Count);
                foreach (int channel in m_reverse.Keys)
                {
                    channels.Add(channel);
                }

                channels.Sort();

                return channels;
            }
        }

        internal ChannelDictionary(int capacity)
        {
            m_forward = new Dictionary<string, int>(capacity);
            m_reverse = new Dictionary<int, string>(capacity);

            Changed = false;
        }
        /// <summary>
        /// Returns -1 for an empty label or one with no mapping, the same value that marks an
        /// unassigned label.
        /// </summary>
        internal int GetChannel(Product.InputLabel l)
        {
            int ret;

            if (!l.IsEmpty
                && this.m_forward.TryGetValue(l.Canon, out ret))
            {
                return ret;
            }
            else
            {
                return -1;
            }
        }
        /// <summary>
        /// Values below -1 are clamped to -1, which records the label as unassigned. If the same
        /// mapping already exists, the call returns early and Changed stays untouched.
        /// </summary>
        internal void SetChannel(
            Product.InputLabel l, int newChannel)
        {
            if (newChannel < -1)
            {
                newChannel = -1;
            }

            string newString = l.Canon;

            // skip if existing mapping is the same
            if (m_forward.ContainsKey(newString)
                && m_forward[newString] == newChannel)
            {
                return;
            }

            // drop the reverse entry of this label's previous channel
            int oldChannel;
            if (m_forward.TryGetValue(newString, out oldChannel) && oldChannel >= 0)
                m_reverse.Remove(oldChannel);

            // remove the other mapping from that channel to another name
            // convenient I've pushed such code into RemoveChannel
            RemoveChannel(newChannel);

            // add the new mapping
            m_forward[newString] = newChannel;
            if (newChannel != -1)
            {
                m_reverse[newChannel] = newString;
            }

            Changed = true;
        }
        /// <summary>
        /// Removes both directions for a channel of 0 or more that is mapped, and does nothing
        /// otherwise.
        /// </summary>
        internal void RemoveChannel(int channel)
        {
            if (channel >= 0 && m_reverse.ContainsKey(channel))
            {
                string oldString = m_reverse[channel];

                if (m_forward.ContainsKey(oldString))
                {
                    m_forward.Remove(oldString);
                }

                m_reverse.Remove(channel);

                Changed = true;
            }
        }

        internal bool Contains(Product.InputLabel l)
        {
            return m_forward.ContainsKey(l.Canon);
        }
        #region Cloning
        public object Clone()
        {
            return new ChannelDictionary(this);
        }
        /// <summary>
        /// Drops m_forward entries whose channel has no reverse entry, which includes every label
        /// set to -1.
        /// </summary>
        internal void RemoveUnusedChannels()
        {
            // expensive way is:
            // each key in forward, look up reverse to see if it is valid
            List<string> unused = new List<string>();
            int channel;

            // Keys are collected first and removed afterwards, because removing from a Dictionary
            // while enumerating it throws.
            foreach (KeyValuePair<string, int> kvp in m_forward)
            {
                channel = kvp.Value;
                if (!m_reverse.ContainsKey(channel))
                {
                    unused.Add(kvp.Key);
                }
            }

            // no enumeration invalidation here!
            foreach (string s in unused)
                m_forward.Remove(s);
        }

        /// <summary>
        /// Formats each mapping as "&lt;display label&gt; = Ch&lt;channel&gt;" and sorts the list
        /// by that text. Unassigned labels show as "Ch-1".
        /// </summary>
        internal List<string> Dump()
        {
            List<string> res = new List<string>(m_forward.Count);
            foreach(KeyValuePair<string, int> kvp in this.m_forward)
            {
                InputLabel il = new InputLabel(kvp.Key);
                res.Add(string.Format("{0} = Ch{1}",
                    il.Display, kvp.Value));
            }

            res.Sort();

            return res;
        }

        /// <summary>
        /// Copies both dictionaries entry by entry, so later edits to the copy leave the original
        /// unchanged.
        /// </summary>
        private ChannelDictionary(ChannelDictionary other)
        {
            int c = other.m_forward.Count;
            this.m_forward = new Dictionary<string, int>(c);
            foreach (KeyValuePair<string, int> kvp in other.m_forward)
            {
                this.m_forward.Add(kvp.Key, kvp.Value);
            }
            c = other.m_reverse.Count;
            this.m_reverse = new Dictionary<int, string>(c);
            foreach (KeyValuePair<int, string> kvp in other.m_reverse)
            {
                this.m_reverse.Add(kvp.Key, kvp.Value);
            }

            this.Changed = other.Changed;
        }

        #endregion
    }
} // end namespace
