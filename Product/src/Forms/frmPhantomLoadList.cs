using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Ui;
using Utility;

namespace Product.Forms
{
    /// <summary>
    /// This form displays a list of all available phantom load setups, sorted alphabetically.
    /// The default phantom load setups are listed first.
    /// </summary>
    public partial class frmPhantomLoadList : FullScreenForm
    {
        #region Construction and Destruction

        public frmPhantomLoadList()
            : base(Resources.Strings.PhantomLoadList, LowLevel.DataDll.TORDENIA_IsSmallScreen())
        {
            //
            // Required for Windows Form Designer support.
            //
            InitializeComponent();
            // The list view's bottom edge is captured right after layout, before any later
            // resizing changes it.
            m_listViewBottom = lv.Bottom;

            //
            // Create the soft key panel groups.
            //
            {
                SoftKeyPanel skp = this.SoftKeys;

                // The groups in which each key appears.
                int[] groupsWithNew =    { SK_DEFAULT_GROUP, SK_CUSTOM_GROUP, SK_EMPTY_GROUP };
                // Select never appears in the empty group, because activating requires a setup.
                int[] groupsWithSelect = { SK_DEFAULT_GROUP, SK_CUSTOM_GROUP };

                // Small-screen units use different function keys for the same softkeys.
                skp.CreateKey(groupsWithSelect, SK_ACTIVATE, Resources.Strings.Select, LowLevel.DataDll.TORDENIA_IsSmallScreen() ? Keys.F4 : Keys.F6, skSelect_Press, NamedColors.SOFTKEY_LEGEND_BRIGHT_COLORS);
                skp.CreateKey(groupsWithNew,    SK_NEW,      Resources.Strings.New, LowLevel.DataDll.TORDENIA_IsSmallScreen() ? Keys.F2 : Keys.F3, skNew_Press);

                // Only custom setups can be deleted.
                skp.CreateKey(SK_CUSTOM_GROUP,  SK_DELETE,   Resources.Strings.Delete, LowLevel.DataDll.TORDENIA_IsSmallScreen() ? Keys.F3 : Keys.F5, skDelete_Press);
            }


            m_plsTable = new PowerMasterDataSet.PhantomLoadSetupDataTable();

            // Configure the list view used to display the setups.
            {
                // The single column is 2 pixels narrower than the list so it fits inside the
                // border without a horizontal scrollbar.
                int colWidth = lv.Width - 2;
                HorizontalAlignment colAlign = HorizontalAlignment.Left;
                lv.Columns.Add("PHANTOM LOAD SETUP NAME", colWidth, colAlign);

                // This replaces the designer's Tahoma 12 font with the shared menu font.
                lv.Font = NamedFonts.MENU_FONT;
            }
        }

        #endregion



        #region Event Handlers

        private void frmPhantomLoadList_Load(object sender, EventArgs e)
        {
            // The list is filled on Load rather than in the constructor, so the database is read
            // only when the form is shown.
            FillListView();
        }


        #endregion



        #region Utility Methods

        private void AdjustForSmallScreen()
        {
            if (LowLevel.DataDll.TORDENIA_IsSmallScreen())
            {
                Width = 480;
                Height = 272;
                // Vertical values scale by 272/480 and the width by 480/540. For example, a top of
                // 28 becomes 28*272/480 = 15 in integer division.
                lv.Top = (lv.Top * 272) / 480;
                lv.Height = (lv.Height * 272) / 480;
                lv.Width = (lv.Width * 480) / 540;
            }
        }

        /// <summary>
        /// Returns the ListViewItem for the specified row.
        /// </summary>
        private ListViewItem GetListViewItemFromRow(PowerMasterDataSet.PhantomLoadSetupRow row)
        {
            ListViewItem lvi = new ListViewItem(new string[] { row.Name });

            // The row is kept in Tag so the selection can be mapped back to its setup key without
            // a lookup.
            lvi.Tag = row;

            return lvi;
        }

        /// <summary>
        /// Returns the phantom load setup row that's associated with a given ListViewItem.
        /// </summary>
        private PowerMasterDataSet.PhantomLoadSetupRow GetAssociatedRow(ListViewItem lvi)
        {
            // A null item maps to a null row, which callers treat as "no selection".
            return (lvi != null) ? (PowerMasterDataSet.PhantomLoadSetupRow)lvi.Tag : null;
        }

        /// <summary>
        /// Returns the phantom load setup key that's associated with a given ListViewItem, if any.
        /// </summary>
        private DatabaseKey GetAssociatedSetupKey(ListViewItem lvi)
        {
            PowerMasterDataSet.PhantomLoadSetupRow row = GetAssociatedRow(lvi);
            return (row != null) ? row.SetupKey : DatabaseKey.Empty;
        }


        /// <summary>
        /// Returns the one phantom load setup row that's selected. If there's no focus in the list view, null is returned.
        /// </summary>
        private PowerMasterDataSet.PhantomLoadSetupRow GetSelectedRow()
        {
            // The focused item is used, not SelectedItems, so this follows the highlighted row.
            return GetAssociatedRow(lv.FocusedItem);
        }


        /// <summary>
        /// Returns the phantom load setup key of the selected ListViewItem.
        /// Returns DatabaseKey.Empty if no setup is selected.
        /// </summary>
        private DatabaseKey GetSelectedSiteKey()
        {
            return GetAssociatedSetupKey(lv.FocusedItem);
        }


        private void SelectItem(ListViewItem item)
        {
            item.Focused = true;
            item.Selected = true;
        }


        /// <summary>
        /// This helper function is often used in conjunction with RestoreFocusedRow to preserve the focus in a listview that we change.
        /// </summary>
        private void RememberFocusedRow(out DatabaseKey selectedKey, out int selectedIndex)
        {
            var lvi = lv.FocusedItem;

            // With no focus, index 0 is remembered so that the first row is picked on restore.
            if (lvi == null)
            {
                selectedKey = DatabaseKey.Empty;
                selectedIndex = 0;
            }
            else
            {
                selectedKey = GetAssociatedSetupKey(lvi);
                selectedIndex = lvi.Index;
            }
        }


        /// <summary>
        /// This helper function is often used in conjunction with RememberFocusedRow to preserve the focus in a listview that we change.
        /// </summary>
        private void RestoreFocusedRow(DatabaseKey selectedKey, int selectedIndex)
        {
            Predicate<ListViewItem> predicate = null;

            // An empty key means nothing was focused, so no predicate is passed and the item is
            // chosen by index alone.
            if (!selectedKey.IsEmpty)
            {
                predicate = item => GetAssociatedSetupKey(item) == selectedKey;
            }

            SelectItem(ListViewHelper.PickItemBy(lv, selectedIndex, predicate));
        }



        /// <summary>
        /// Populates the ListView with all the rows.
        /// </summary>
        private void FillListView()
        {
            DatabaseKey selectedKey;
            int selectedIndex;

            // The focus is captured before the table is refilled, because clearing the list view
            // below discards the focused item.
            RememberFocusedRow(out selectedKey, out selectedIndex);

            using (var adapter = Program.Database.PhantomLoadSetupTableAdapter)
                adapter.FillAll(Table);

            var rows = Table.Rows;
            {
                int count = rows.Count;

                if (count > 0)
                {
                    SortedList<string, PowerMasterDataSet.PhantomLoadSetupRow> standard = new SortedList<string, PowerMasterDataSet.PhantomLoadSetupRow>();
                    SortedList<string, PowerMasterDataSet.PhantomLoadSetupRow> custom = new SortedList<string, PowerMasterDataSet.PhantomLoadSetupRow>();
                    foreach (PowerMasterDataSet.PhantomLoadSetupRow row in rows)
                    {
                        // SortedList.Add throws if two setups of the same kind share a name;
                        // built-in and custom names are kept in separate lists, so a custom setup
                        // may reuse a built-in name.
                        if (row.CustomSetup)
                            custom.Add(row.Name, row);
                        else
                            standard.Add(row.Name, row);
                    }

                    // Built-in setups fill the front of m_items and custom ones follow, each run
                    // already in name order from its SortedList. For example, 3 built-in and 2
                    // custom rows fill indexes 0 to 2, then 3 and 4.
                    int j = 0;
                    m_items = new PowerMasterDataSet.PhantomLoadSetupRow[count];
                    foreach (PowerMasterDataSet.PhantomLoadSetupRow row in standard.Values)
                        m_items[j++] = row;
                    foreach (PowerMasterDataSet.PhantomLoadSetupRow row in custom.Values)
                        m_items[j++] = row;
                }
                else
                {
                    m_items = new PowerMasterDataSet.PhantomLoadSetupRow[0];
                }

                // Hiding the list as well as suspending updates keeps the control from repainting
                // while it is cleared and refilled.
                lv.BeginUpdate();
                lv.Visible = false;

                var items = lv.Items;
                items.Clear();

                {
                    foreach (PowerMasterDataSet.PhantomLoadSetupRow row in m_items)
                        items.Add(GetListViewItemFromRow(row));
                }


                lv.EndUpdate();
                lv.Visible = true;

                // The focus goes back to the same setup by key if it still exists; otherwise the
                // remembered index is used, for example after the focused setup was deleted.
                RestoreFocusedRow(selectedKey, selectedIndex);
                // The softkeys are refreshed explicitly because the focus may have changed without
                // a SelectedIndexChanged event.
                UpdateSoftKeys();
            }
        }

        /// <summary>
        /// Returns the key of the phantom load setup that was selected and confirmed.
        /// Returns DatabaseKey.Empty if no setup was selected.
        /// </summary>
        public DatabaseKey SetupKey
        {
            get { return m_selectedSetupKey; }
        }

        public PowerMasterDataSet.PhantomLoadSetupDataTable Table
        {
            get { return m_plsTable; }
        }

        #endregion




        #region Soft Key Handlers

        private void skDelete_Press(object sender, EventArgs e)
        {
            try
            {
                var row = GetSelectedRow();

                string msg = string.Format("{0}'{1}'?", Resources.Strings.AreYouSureYouWantToDeleteTheSetupNamed, row.Name);

                var result = PromptForm.ExecuteOkCancelPrompt(
                                    Resources.Strings.DeletePromptCaption, msg, 
                                    Resources.Strings.DeleteSetup, Resources.Strings.KeepSetup, PromptForm.PromptResult.Ok, PromptForm.PromptResult.Cancel,
                                    LowLevel.DataDll.TORDENIA_IsSmallScreen());
                // Only an explicit Ok deletes the setup; Cancel and any other result keep it.
                if (result == PromptForm.PromptResult.Ok)
                {
                    var key = new DatabaseKey(row.PhantomLoadSetup_Key);
                    using (var pls = Program.Database.PhantomLoadSetupTableAdapter)
                        pls.DeleteByPhantomLoadSetupKey(key);
                    // After the row is deleted in the database, reloading refocuses by index,
                    // because the removed key can no longer be matched.
                    FillListView();
                }
            }
            catch (Exception ex)
            {
                // Errors are shown in a prompt rather than propagated, so a failing softkey does
                // not close the screen.
                PromptFormEx.ExecuteExceptionPrompt(ex);
            }
        }

        private void skSelect_Press(object sender, EventArgs e)
        {
            // If the user selected an entry, return.
            try
            {
                var row = GetSelectedRow();
                var key = new DatabaseKey(row.PhantomLoadSetup_Key);

                DialogResult result;
                bool deletedSetup;

                // Activate mode is turned on so that confirming the setup form activates the
                // chosen setup, not just edits it.
                using (var form = new frmPhantomLoadSetup(key, /* activateMode: */ true, false, 0f))
                {
                    // Create and show the phantom load form.
                    form.ShowInfoPanel = true;
                    result = form.ShowDialog();

                    // The setup form can delete the setup it shows. That case is checked before
                    // the dialog result so the list is reloaded instead of returning a key that no
                    // longer exists.
                    deletedSetup = form.m_deletedSetup;
                }

                if (deletedSetup)
                {
                    FillListView();
                }
                else if (result == DialogResult.OK)
                {
                    // The key is stored before DialogResult is set, because setting DialogResult
                    // closes this modal form and the caller then reads SetupKey.
                    m_selectedSetupKey = key;
                    DialogResult = DialogResult.OK;
                }
            }
            catch (Exception ex)
            {
                PromptFormEx.ExecuteExceptionPrompt(ex);
            }
        }


        private void skNew_Press(object sender, EventArgs e)
        {
            bool result;

            using (var form = new frmPhantomLoadSetup(DatabaseKey.Empty, /* activateMode: */ false, false, 0f))
            {
                // Create and show the phantom load form.
                form.ShowInfoPanel = true;
                form.ShowDialog();

                // The list is reloaded only when the setup form reports an added or changed setup;
                // a cancelled form leaves the list unchanged.
                result = form.m_addedChangedSetup;
            }

            // Reload the list view.
            if (result)
            {
                FillListView();
            }
        }

        #endregion



        private void lv_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateSoftKeys();
        }


        private void UpdateSoftKeys()
        {
            int item;

            try
            {
                var row = GetSelectedRow();
                // With no focused item the row is null and reading Name throws, so the catch below
                // is what maps "nothing focused" to the New-only group.
                if (string.IsNullOrEmpty(row.Name))
                    item = SK_EMPTY_GROUP;
                else
                    item = (row.CustomSetup) ? SK_CUSTOM_GROUP : SK_DEFAULT_GROUP;
            }
            catch
            {
                // Any failure while inspecting the focused row falls back to the group that offers
                // only [New], so the user can still add a setup.
                item = SK_EMPTY_GROUP;
            }

            // Only one group is shown at a time, so this picks which of Select, New and Delete
            // appear for the current focus.
            SoftKeys.EnableGroup(item);
        }
    }
}
