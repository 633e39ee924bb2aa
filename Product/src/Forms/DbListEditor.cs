/*
 * A full-screen form base that lists database records in a ListView and switches between that list
 * and an edit panel for creating or editing one record. A subclass wires in its controls with
 * AttachControls, then calls PrepareInitialDisplay, and fills in the virtual hooks that load
 * items, prepare the editor, save, delete, enable and count record uses. Each list item carries
 * its record key in its Tag, so selection and the Select key work through GetDatabaseKey. Soft
 * keys are arranged in groups, and UpdateSoftKeys turns on the group that fits the mode and
 * whether an item is focused. While the editor is open, closing the form is cancelled and turned
 * into a save prompt or a return to the list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Renvaren.Controls.SmartGrid;
using Ui;
using Utility;

namespace Product.Forms
{
	#region DbListEditor class
	public class DbListEditor : FullScreenForm
	{
		/// <summary>
		/// New differs from Edit only in that it drops the remembered list item, so returning to
		/// the list does not reselect it.
		/// </summary>
		public enum ViewMode { List, Edit, New };

		/// <summary>
		/// Gap in pixels between the list's bottom and either the working area's bottom or the edit
		/// panel's top.
		/// </summary>
		const int LISTVIEW_BOTTOM_MARGIN = 8;

		/// <summary>
		/// UpdateSoftKeys enables SK_EMPTY_GROUP when no item is focused, SK_EXISTING_GROUP when
		/// one is, and SK_EDITOR_GROUP outside list mode.
		/// </summary>
		protected const int SK_EMPTY_GROUP = 0;
		protected const int SK_EXISTING_GROUP = 1;
		protected const int SK_EDITOR_GROUP = 2;
		protected const int SK_ENABLER_GROUP = 3;
		protected const int SK_DISABLER_GROUP = 4;

		/// <summary>
		/// Key ids used with CreateKey and EnableKey; Save and Select sit on the same function key
		/// but in different groups.
		/// </summary>
		protected const int SK_NEW = 0;
		protected const int SK_EDIT = 1;
		protected const int SK_DELETE = 2;
		protected const int SK_ENABLE = 3;
		protected const int SK_DISABLE = 4;
		protected const int SK_SHOW_ALL = 5;
		protected const int SK_SHOW_ENABLED = 6;
		protected const int SK_SAVE = 7;
		protected const int SK_SELECT = 9;

		protected const string TRUE = "True";

		/// <summary>
		/// Set by the Select key for the caller to read, and reset to Empty by the New key.
		/// </summary>
		public DatabaseKey SelectedKey;
		public bool DatabaseChanged;
		/// <summary>
		/// Record to select on first display, and on returning to the list when no item was
		/// remembered.
		/// </summary>
		public DatabaseKey InitialSelectedKey = DatabaseKey.Empty;

		readonly string m_yes;
		readonly string m_no;
		readonly string m_enabled;

		string m_itemAbbrev;
		string m_baseCaption;
		string m_showingAllString;
		string m_showingEnabledString;

		ViewMode m_mode = ViewMode.List;
		bool m_includeDisabledItems;
		ListView m_listView;
		ListViewItem m_lastFocusedItem;
		Panel m_editPanel;
		Control m_editFirstFocus;
		ComboBox m_enablerCombo;

		public ViewMode Mode { get { return m_mode; } }

		/// <summary>
		/// The setter reloads the list at once, which drops the current selection, so callers
		/// reselect afterwards.
		/// </summary>
		public bool IncludeDisabledItems
		{
			get { return m_includeDisabledItems; }
			set
			{
				m_includeDisabledItems = value;
				FillListView();
			}
		}

		public ListViewItem LastFocusedItem { get { return m_lastFocusedItem; } }
		public int LastFocusedItemIndex { get { return m_lastFocusedItem != null ? m_lastFocusedItem.Index : -1; } }

		public string YesString { get { return m_yes; } }
		public string NoString { get { return m_no; } }
		public string EnabledString { get { return m_enabled; } }

		DbListEditor()
            :
            base(null, false)
		{ }

		/// <summary>
		/// Small screens get only New, Edit, Select/Done and Save, on F1, F2 and F4; larger screens
		/// use F3, F4 and F6 and add the enable and show keys.
		/// </summary>
		public DbListEditor(string waitmsg, bool selectValue)
            :
			base(null, waitmsg, LowLevel.DataDll.TORDENIA_IsSmallScreen())
		{
			m_yes = Resources.Strings.Yes;
			m_no = Resources.Strings.No;
			m_enabled = Resources.Strings.Enabled;

			DatabaseChanged = false;

			SoftKeyPanel sk = SoftKeys;

			// New is in both the empty and existing groups, so it is offered whether or not an
			// item is focused.
			sk.CreateKey(new int[] { SK_EMPTY_GROUP, SK_EXISTING_GROUP }, SK_NEW, Resources.Strings.New, (m_isSmallScreen) ? Keys.F1 : Keys.F3, skNew_Press);
			sk.CreateKey(SK_EXISTING_GROUP, SK_EDIT, Resources.Strings.Edit, (m_isSmallScreen) ? Keys.F2 : Keys.F4, skEdit_Press);
			if (!m_isSmallScreen)
			{
				// Enable and Disable share F1, and Show all and Show enabled share F2;
				// UpdateSoftKeys turns one of each pair on by key id.
				sk.CreateKey(SK_ENABLER_GROUP, SK_ENABLE, Resources.Strings.Enable, Keys.F1, skEnable_Press);
				sk.CreateKey(SK_DISABLER_GROUP, SK_DISABLE, Resources.Strings.Disable, Keys.F1, skDisable_Press);
				sk.CreateKey(SK_DISABLER_GROUP, SK_SHOW_ALL, Resources.Strings.ShowAll, Keys.F2, skShowAll_Press);
				sk.CreateKey(SK_ENABLER_GROUP, SK_SHOW_ENABLED, Resources.Strings.ShowEnabled, Keys.F2, skShowEnabled_Press);
			}
			sk.CreateKey(SK_EXISTING_GROUP, SK_SELECT, selectValue ? Resources.Strings.Select : Resources.Strings.Done, (m_isSmallScreen) ? Keys.F4 : Keys.F6, skSelect_Press, NamedColors.SOFTKEY_LEGEND_BRIGHT_COLORS);
			sk.CreateKey(SK_EDITOR_GROUP, SK_SAVE, Resources.Strings.Save, (m_isSmallScreen) ? Keys.F4 : Keys.F6, skSave_Press, NamedColors.SOFTKEY_LEGEND_BRIGHT_COLORS);

			Closing += DbListEditor_Closing;
			Resize += DbListEditor_Resize;
		}

		/// <summary>
		/// Overrides should call this first, then add items made with CreateListViewItem so that
		/// each Tag holds its key.
		/// </summary>
		protected virtual void FillListView()
		{
			m_listView.Items.Clear();
			// implementor adds the items here
		}

		/// <summary>
		/// The Disable key marks the database changed only when this returns true.
		/// </summary>
		protected virtual bool EnableListViewItem(ListViewItem lvItem, bool enable)
		{
			// implementor enables/disables the list view item here
			return false; // if unable to enable/disable (ie: last one enabled) return false 
		}

		/// <summary>
		/// Receives true from the Save key and from the save-and-exit prompt, and false from
		/// save-and-keep-editing, where a true result takes a fresh snapshot.
		/// </summary>
		protected virtual bool SaveChanges(bool returnToListView)
		{
			// implementor updates (or inserts) the record and dispatches the event
			// must place clicked item in m_lastFocusedItem
			return false;
		}

		/// <summary>
		/// Returning false leaves the form in list mode.
		/// </summary>
		protected virtual bool PrepareEditor()
		{
			// implementor will check to see if the record is editable here
			return false;
		}

		protected virtual bool DeleteItem(ListViewItem lvItem)
		{
			// implementor will check if the record is deletable, delete it, and remove the list item here
			return false;
		}

		/// <summary>
		/// The base reports no uses, so IsRecordModifiable is true for every record unless this is
		/// overridden.
		/// </summary>
		protected virtual int CountRecordUses(DatabaseKey dbk)
		{
			return 0;
		}

		/// <summary>
		/// Must run before PrepareInitialDisplay and before any key press, because every later step
		/// uses these fields.
		/// </summary>
		protected void AttachControls(ListView listView, Panel editPanel, ComboBox enablerCombo, string itemAbbrev, string baseCaption)
		{
			m_baseCaption = baseCaption;
			m_itemAbbrev = itemAbbrev;
			m_showingAllString = string.Format(Resources.Strings.ShowingAllItems, m_itemAbbrev);
			m_showingEnabledString = string.Format(Resources.Strings.ShowingEnabledItems, m_itemAbbrev);

			m_listView = listView;
			m_listView.SelectedIndexChanged += SelectedIndexChanged;

			m_enablerCombo = enablerCombo;
			if (m_enablerCombo != null)
				m_enablerCombo.SelectedIndexChanged += EnablerCombo_SelectedIndexChanged;

			m_editPanel = editPanel;
			// Picks the tab-stop control with the lowest TabIndex as first focus; on a tie the
			// earlier control wins, e.g. indices 3, 1, 1 pick the first 1.
			int minTab = int.MaxValue;
			int tab;
			foreach (Control c in m_editPanel.Controls)
			{
				tab = c.TabIndex;
				if (c.TabStop && tab < minTab)
				{
					m_editFirstFocus = c;
					minTab = tab;
				}
			}

			if (enablerCombo != null)
			{
				// Yes maps to true and No to false, which is why the enabler handler can cast
				// SelectedValue to bool.
				StringAndValueList<bool> yesno = new StringAndValueList<bool>(new KeyValuePair<string, bool>(YesString, true), new KeyValuePair<string, bool>(NoString, false));
				yesno.ConnectTo(enablerCombo);
			}
		}

		protected void PrepareInitialDisplay()
		{
			// Columns are required because CreateListViewItem sizes each item by the column count.
			if (m_listView == null || m_listView.Columns.Count < 1)
				throw new ApplicationException("You must attach the a ListView and add columns before calling PrepareInitialDisplay()");

			// Shows enabled items first and falls back to all items when none are enabled.
			IncludeDisabledItems = false;
			if (m_listView.Items.Count < 1)
				IncludeDisabledItems = true;

			if (InitialSelectedKey != DatabaseKey.Empty)
				SelectItem(InitialSelectedKey);

			SetViewMode(ViewMode.List);
		}

		protected ListViewItem SetDatabaseKey(ListViewItem lvItem, DatabaseKey dbk)
		{
			lvItem.Tag = new DatabaseKeyWrapper(dbk);
			return lvItem;
		}

		protected DatabaseKey GetDatabaseKey(ListViewItem lvItem)
		{
			DatabaseKeyWrapper wrapper = lvItem.Tag as DatabaseKeyWrapper;
			return (wrapper != null) ? wrapper.DatabaseKey : DatabaseKey.Empty;
		}

		protected ListViewItem CreateListViewItem(DatabaseKey dbk)
		{
			// One empty string per column, so each column has a sub-item the subclass can set.
			return SetDatabaseKey(new ListViewItem(new string[m_listView.Columns.Count]), dbk);
		}

		protected void EnsureItemVisible()
		{
			if (m_listView != null)
			{
				ListViewItem lvi = m_listView.FocusedItem;
				if (lvi != null)
					m_listView.EnsureVisible(lvi.Index);
			}
		}

		/// <summary>
		/// Resize calls this again with the current mode, which redoes the layout and the
		/// selection.
		/// </summary>
		protected virtual void SetViewMode(ViewMode mode)
		{
			m_mode = mode;
			if (m_mode == ViewMode.List)
			{
				m_editPanel.Visible = false;
				m_editPanel.Enabled = false;
				m_listView.Enabled = true;
				Rectangle r = WorkingArea;
				// For example, a working area with top 20 and height 300 and a list at top 40
				// gives 300 - (40 - 20 + 8) = 272.
				m_listView.Height = r.Height - (m_listView.Top - r.Top + LISTVIEW_BOTTOM_MARGIN);
				
				m_listView.Left = (r.Width - m_listView.Width) / 2;
				
				// Order of choice: the item remembered on entering Edit, then InitialSelectedKey,
				// then the first row.
				if (LastFocusedItemIndex >= 0)
					SelectIndex(LastFocusedItemIndex);
				else if (InitialSelectedKey != DatabaseKey.Empty)
					SelectItem(InitialSelectedKey);
				else
					SelectIndex(0); // will select first item or update the softkeys, if necessary

				m_listView.Focus();
			}
			else
			{
				// Edit remembers the focused item so that going back to the list restores it.
				if (mode == ViewMode.New)
					m_lastFocusedItem = null; // break link if just hitting the new button, as opposed to editing
				else
					m_lastFocusedItem = m_listView.FocusedItem;

				// For example, a panel at top 200 and a list at top 40 give a height of 200 - (40
				// + 8) = 152.
				m_listView.Height = m_editPanel.Top - (m_listView.Top + LISTVIEW_BOTTOM_MARGIN);
				m_editPanel.Enabled = true;
				m_editPanel.Visible = true;
				m_listView.Enabled = false;
				m_editFirstFocus.Focus();
			}
			UpdateSoftKeys();
		}

		protected void UpdateCaption()
		{
			CaptionBar.Title = string.Format("{0} - {1}", m_baseCaption, (IncludeDisabledItems) ? m_showingAllString : m_showingEnabledString);
		}

		protected void UpdateSoftKeys()
		{
			ListViewItem lvi = (m_listView != null) ? m_listView.FocusedItem : null;
			bool enableExisting = (lvi != null);
			int group;

			switch (Mode)
			{
				case ViewMode.List: group = (enableExisting) ? SK_EXISTING_GROUP : SK_EMPTY_GROUP; break;
				default: group = SK_EDITOR_GROUP; break;
			}

			SoftKeyPanel sk = SoftKeys;
			sk.EnableGroup(group);
			if (!m_isSmallScreen && group == SK_EXISTING_GROUP)
			{
				sk.EnableKey((IncludeDisabledItems) ? SK_SHOW_ENABLED : SK_SHOW_ALL);
				// Finds the focused row's cell under the column headed EnabledString; without such
				// a column neither Enable nor Disable is turned on here.
				ListViewHelper.SubItemDictionary lviSubItems = ListViewHelper.GenerateSubItemDictionary(m_listView, lvi);
				ListViewItem.ListViewSubItem lvsiIsEnabled;
				if (lviSubItems.TryGetValue(EnabledString, out lvsiIsEnabled))
					sk.EnableKey((lvsiIsEnabled.Text == YesString) ? SK_DISABLE : SK_ENABLE);
			}
		}

		protected bool IsRecordModifiable(DatabaseKey dbk)
		{
			return CountRecordUses(dbk) == 0;
		}

		protected void SelectItem(ListViewItem item)
		{
			if (item != null)
			{
				item.Focused = true;
				item.Selected = true;
				EnsureItemVisible();
			}
			UpdateSoftKeys();
		}

		/// <summary>
		/// Clamps the index into range, e.g. 7 with three items selects index 2 and -1 selects 0;
		/// an empty list only refreshes the keys.
		/// </summary>
		protected void SelectIndex(int index)
		{
			if (m_listView != null)
			{
				ListView.ListViewItemCollection lvsic = m_listView.Items;
				int count = lvsic.Count;
				if (count > 0)
				{
					SelectItem(lvsic[Math.Max(0, Math.Min(index, count - 1))]);
					return;
				}
			}
			UpdateSoftKeys();
		}

		/// <summary>
		/// Linear scan that selects the first match; when nothing matches, the selection and keys
		/// stay as they were.
		/// </summary>
		protected bool SelectItem(DatabaseKey dbk)
		{
			foreach (ListViewItem lvi in m_listView.Items)
			{
				if (GetDatabaseKey(lvi) == dbk)
				{
					SelectItem(lvi);
					return true;
				}
			}
			return false;
		}

		void SelectedIndexChanged(object sender, EventArgs e)
		{
			UpdateSoftKeys();
		}

		/// <summary>
		/// Text boxes are emptied, the enabler combo is set to Yes, and other combos go to their
		/// first entry, or -1 when empty.
		/// </summary>
		void skNew_Press(object sender, EventArgs e)
		{
			// clear edit fields, enter new mode
			foreach (Control c in m_editPanel.Controls)
			{
				TextBox tb = c as TextBox;
				if (tb != null)
				{
					tb.Text = string.Empty;
					continue;
				}
				ComboBox co = c as ComboBox;
				if (co != null)
				{
					if (object.ReferenceEquals(co, m_enablerCombo))
						co.SelectedValue = true;
					else
					{
						co.SelectedIndex = (co.Items.Count > 0) ? 0 : -1;
					}
				}
			}
			SelectedKey = DatabaseKey.Empty;
			SetViewMode(ViewMode.New);
			// The snapshot is taken after clearing, so FieldDataChanged compares later edits
			// against the blank form.
			SnapshotFieldData();
		}

		void skEdit_Press(object sender, EventArgs e)
		{
			// record is editable, enter edit mode
			if (m_listView.FocusedItem != null && PrepareEditor())
			{
				SetViewMode(ViewMode.Edit);
				SnapshotFieldData();
			}
		}

		void skEnable_Press(object sender, EventArgs e)
		{
			// enable the item
			EnableListViewItem(m_listView.FocusedItem, true);
			// Marks the database changed whatever EnableListViewItem returns.
			DatabaseChanged = true; // do not snapshot
		}

		void skDisable_Press(object sender, EventArgs e)
		{
			// disable the item
			if (EnableListViewItem(m_listView.FocusedItem, false))
				DatabaseChanged = true;
		}

		void skShowAll_Press(object sender, EventArgs e)
		{
			IncludeDisabledItems = true;
			SelectIndex(0);
		}

		void skShowEnabled_Press(object sender, EventArgs e)
		{
			IncludeDisabledItems = false;
			SelectIndex(0);
		}

		void skSave_Press(object sender, EventArgs e)
		{
			SaveChanges(true);
		}

		/// <summary>
		/// Items without a key are ignored; setting DialogResult closes the form, which the Closing
		/// handler allows in list mode.
		/// </summary>
		void skSelect_Press(object sender, EventArgs e)
		{
			ListViewItem lvi = m_listView.FocusedItem;
			if (lvi != null)
			{
				DatabaseKey dbk = GetDatabaseKey(lvi);
				if (!dbk.IsEmpty)
				{
					SelectedKey = dbk;
					DialogResult = DialogResult.OK;
				}
			}
		}

		void EnablerCombo_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Only in Edit mode, switching to No on a record with uses is refused and put back to
			// Yes; putting it back raises this event again, but with true it passes.
			if (Mode == ViewMode.Edit && !(bool)m_enablerCombo.SelectedValue && !IsRecordModifiable(SelectedKey))
			{
				PromptFormEx.ExecuteMessagePrompt(Resources.Strings.CannotDisableItem, string.Format(Resources.Strings.CannotDisableItemUsedInSite, m_itemAbbrev), true);
				m_enablerCombo.SelectedValue = true;
			}
		}

		void DbListEditor_Load(object sender, EventArgs e)
		{
			DatabaseChanged = false;
		}

		void DbListEditor_Resize(object sender, EventArgs e)
		{
			// Guarded because the list is null until AttachControls runs.
			if (m_listView != null)
				SetViewMode(m_mode);
		}

		void DbListEditor_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Outside list mode the close is always cancelled, even after a save, so a further
			// close from the list is needed to shut the form.
			if (Mode != ViewMode.List)
			{
				e.Cancel = true;
				if (FieldDataChanged)
				{
					switch (PromptFormEx.ExecuteSavePrompt(false, true))
					{
						case PromptForm.PromptResult.Cancel: break;
						case PromptForm.PromptResult.SaveAndExit: SaveChanges(true); break;
						case PromptForm.PromptResult.SaveAndKeepEditing:
							if (SaveChanges(false))
								SnapshotFieldData(); // avoids second prompt for save
							break;
						case PromptForm.PromptResult.ExitWithoutSaving: SetViewMode(ViewMode.List); break;
						default: break;
					}
				}
				else
					SetViewMode(ViewMode.List);
			}
		}
	}
	#endregion
}
