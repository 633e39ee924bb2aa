using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Utility
{
    /// <summary>
    /// An ordered list of options, each a text shown to the user (the human readable key) and the
    /// value it stands for (the internal value). It fills combo boxes and list boxes and reads
    /// back the chosen value. Keys and values are looked up in list order, so of two equal ones
    /// the first counts.
    /// </summary>
    public class StringAndValueList<T> : IComboBoxFiller<T>
    {
        /// <summary>
        /// One option. A combo box shows it by its human readable key.
        /// </summary>
        public class Entry
        {
            private readonly string m_humanReadableKey;
            private readonly T m_internalValue;

            public Entry(string humanReadableKey, T internalValue)
            {
                m_humanReadableKey = humanReadableKey;
                m_internalValue = internalValue;
            }

            public string HumanReadableKey
            {
                get { return m_humanReadableKey; }
            }

            public T InternalValue
            {
                get { return m_internalValue; }
            }

            public KeyValuePair<string, T> KeyValuePair
            {
                get { return new KeyValuePair<string, T>(m_humanReadableKey, m_internalValue); }
            }

            public override string ToString()
            {
                return m_humanReadableKey;
            }
        }

        // A binding list, so that controls connected to the list itself follow its changes.
        private readonly BindingList<Entry> m_entries;
        private object m_tag;
        private static readonly IEqualityComparer<T> m_comparer = EqualityComparer<T>.Default;

        public StringAndValueList()
        {
            m_entries = new BindingList<Entry>();
        }

        /// <summary>
        /// An empty list with room for capacity entries; it still grows past that.
        /// </summary>
        public StringAndValueList(int capacity)
        {
            m_entries = new BindingList<Entry>(new List<Entry>(capacity));
        }

        public StringAndValueList(params KeyValuePair<string, T>[] pairs)
            : this(pairs.Length)
        {
            foreach (KeyValuePair<string, T> pair in pairs)
            {
                Add(pair.Key, pair.Value);
            }
        }

        /// <summary>
        /// One entry for each value, shown by the value's own text.
        /// </summary>
        public StringAndValueList(IEnumerable<T> values)
            : this()
        {
            foreach (T value in values)
            {
                Add(Convert.ToString(value), value);
            }
        }

        /// <summary>
        /// Whatever the owner wants to keep with the list, as with a control's Tag.
        /// </summary>
        public object Tag
        {
            get { return m_tag; }
            set { m_tag = value; }
        }

        public int Count
        {
            get { return m_entries.Count; }
        }

        /// <summary>
        /// A copy of the entries in list order.
        /// </summary>
        public Entry[] Entries
        {
            get
            {
                Entry[] entries = new Entry[m_entries.Count];
                m_entries.CopyTo(entries, 0);
                return entries;
            }
        }

        public void Add(Entry entry)
        {
            m_entries.Add(entry);
        }

        public void Add(string humanReadableKey, T internalValue)
        {
            m_entries.Add(new Entry(humanReadableKey, internalValue));
        }

        /// <summary>
        /// Puts a new entry at index, moving the entries from there on one place back.
        /// </summary>
        public void Insert(int index, string humanReadableKey, T internalValue)
        {
            m_entries.Insert(index, new Entry(humanReadableKey, internalValue));
        }

        public void Clear()
        {
            m_entries.Clear();
        }

        public Entry GetEntryAt(int index)
        {
            return m_entries[index];
        }

        /// <summary>
        /// The first entry with exactly this text. KeyNotFoundException when there is none.
        /// </summary>
        public Entry GetEntryByKey(string humanReadableKey)
        {
            int index = IndexOfKey(humanReadableKey);
            if (index < 0)
            {
                throw new KeyNotFoundException(humanReadableKey);
            }
            return m_entries[index];
        }

        /// <summary>
        /// The first entry with this value. KeyNotFoundException when there is none.
        /// </summary>
        public Entry GetEntryByValue(T internalValue)
        {
            int index = IndexOfValue(internalValue);
            if (index < 0)
            {
                throw new KeyNotFoundException(Convert.ToString(internalValue));
            }
            return m_entries[index];
        }

        /// <summary>
        /// The text of the first entry with this value, or null.
        /// </summary>
        public string GetKeyByValue(T internalValue)
        {
            int index = IndexOfValue(internalValue);
            return (index < 0) ? null : m_entries[index].HumanReadableKey;
        }

        /// <summary>
        /// The value of the first entry with exactly this text, or the type's default (0 for
        /// numbers, null for text).
        /// </summary>
        public T GetValueByKey(string humanReadableKey)
        {
            int index = IndexOfKey(humanReadableKey);
            return (index < 0) ? default(T) : m_entries[index].InternalValue;
        }

        #region ComboBox

        /// <summary>
        /// Binds the list control to the list itself; see ConnectTo(ListControl, bool).
        /// </summary>
        public void ConnectTo(ListControl listControl)
        {
            ConnectTo(listControl, false);
        }

        /// <summary>
        /// Binds the list control to the entries: it shows the keys, and its SelectedValue is the
        /// chosen entry's internal value. Without clone the control is bound to the list itself
        /// and follows its later changes (a cleared list empties the control); controls of one
        /// form bound to the same list then share one selection. With clone the control gets a
        /// copy of the entries as they are now, and a selection of its own.
        /// </summary>
        public virtual void ConnectTo(ListControl listControl, bool clone)
        {
            listControl.DataSource = null;
            listControl.DisplayMember = "HumanReadableKey";
            listControl.ValueMember = "InternalValue";
            listControl.DataSource = clone ? (object)this.Entries : m_entries;
        }

        /// <summary>
        /// Replaces the combo box's items with the entries; nothing is selected afterwards.
        /// </summary>
        public void FillComboBox(ComboBox cbo)
        {
            cbo.DataSource = null;
            cbo.BeginUpdate();
            try
            {
                cbo.Items.Clear();
                foreach (Entry entry in m_entries)
                {
                    cbo.Items.Add(entry);
                }
            }
            finally
            {
                cbo.EndUpdate();
            }
        }

        /// <summary>
        /// Fills the combo box and selects the entry with internalValue, if there is one.
        /// </summary>
        public void FillComboBoxSelectInternalValue(ComboBox cbo, T internalValue)
        {
            FillComboBox(cbo);
            SetSelectedValue(cbo, internalValue);
        }

        /// <summary>
        /// Fills the combo box and selects the entry shown as humanReadableKey, if there is one.
        /// </summary>
        public void FillComboBoxSelectHumanReadbleKey(ComboBox cbo, string humanReadableKey)
        {
            FillComboBox(cbo);
            int index = IndexOfKey(humanReadableKey);
            if (index >= 0)
            {
                cbo.SelectedIndex = index;
            }
        }

        /// <summary>
        /// The internal value of the entry chosen in the combo box. When no entry is chosen, the
        /// entry whose key is the combo box's text counts; failing that, defaultValue.
        /// </summary>
        public T GetSelectedValue(ComboBox cbo, T defaultValue)
        {
            Entry selected = cbo.SelectedItem as Entry;
            if (selected != null)
            {
                return selected.InternalValue;
            }
            int index = IndexOfKey(cbo.Text);
            return (index < 0) ? defaultValue : m_entries[index].InternalValue;
        }

        /// <summary>
        /// Chooses the combo box item that stands for internalValue. A value that no item stands
        /// for leaves the choice as it was.
        /// </summary>
        public void SetSelectedValue(ComboBox cbo, T internalValue)
        {
            for (int i = 0; i < cbo.Items.Count; i++)
            {
                Entry entry = cbo.Items[i] as Entry;
                if (entry != null && m_comparer.Equals(entry.InternalValue, internalValue))
                {
                    cbo.SelectedIndex = i;
                    return;
                }
            }
        }

        #endregion

        private int IndexOfValue(T internalValue)
        {
            for (int i = 0; i < m_entries.Count; i++)
            {
                if (m_comparer.Equals(m_entries[i].InternalValue, internalValue))
                {
                    return i;
                }
            }
            return -1;
        }

        private int IndexOfKey(string humanReadableKey)
        {
            for (int i = 0; i < m_entries.Count; i++)
            {
                if (m_entries[i].HumanReadableKey == humanReadableKey)
                {
                    return i;
                }
            }
            return -1;
        }
    }
}
