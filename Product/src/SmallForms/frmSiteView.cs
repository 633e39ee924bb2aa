/*
 * Shows every row of the site description table in a list view and lets the user create, edit,
 * delete or select a site through soft keys. FillListView turns each database row into a
 * SiteListRow and then into a list item, and stores the row's key in the item's Tag. The soft-key
 * handlers read the focused item back through GetSiteInfo, so the column order and the Tag set in
 * GenerateListViewItem must stay in step with it. Selecting or re-reading a site goes through
 * ActivateSite, which replaces Program.Current.Site. Deleting the active site also changes it, and
 * both cases are reported through ActiveSiteChanged. Each reload captures the focused row before
 * clearing the list and restores it afterwards.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Ui;
using Utility;
using WinApi;

using Product.Forms;
using Product.Resources;

namespace Product.SmallForms
{
    /// <summary>
    /// A full-screen form whose base receives the "select site" caption and the small-screen flag
    /// reported by the data DLL.
    /// </summary>
    public class frmSiteView : FullScreenForm
    {
        /// <summary>
        /// Soft-key group IDs passed to CreateKey. EnableSoftKeys enables one group at a time
        /// through m_activeSoftKeys.
        /// </summary>
        private const int SK_GROUP_EMPTY = 0;
        private const int SK_GROUP_SITE_VIEW = 1;
        private const int SK_GROUP_INTEGRATED_SITE_TEST = 2;

        /// <summary>
        /// Key IDs used to create soft keys and, for SK_NEW, to re-enable a single key after a
        /// group is disabled.
        /// </summary>
        private const int SK_ACTIVATE = 0;
        private const int SK_DIRECTIONS = 1;
        private const int SK_TEST = 2;
        private const int SK_NEW = 3;
        private const int SK_EDIT = 4;
        private const int SK_DELETE = 5;

        private bool m_disposed = false;
        /// <summary>
        /// The group that EnableSoftKeys switches on when a row is focused. It starts as the
        /// site-view group and is never reassigned here.
        /// </summary>
        private int m_activeSoftKeys = SK_GROUP_SITE_VIEW;
        private readonly int m_labelTitleHeight;
        private readonly int m_listViewBottom;

        /// <summary>
        /// Starts false. It is set true when the active site is deleted or when ActivateSite
        /// accepts a site, and callers read it through ActiveSiteChanged.
        /// </summary>
        private bool m_activeSiteChanged;
        public bool ActiveSiteChanged { get { return m_activeSiteChanged; } }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ListView lv;
        private System.Windows.Forms.Label lblTitle;

        /// <summary>
        /// The designer controls must exist before the title text, the soft keys and the columns
        /// are set up.
        /// </summary>
        public frmSiteView()
            : base(Strings.SelectSite, LowLevel.DataDll.TORDENIA_IsSmallScreen())
        {
            this.InitializeComponent();

            this.lblTitle.Text = Strings.SelectSite;
            this.m_activeSiteChanged = false;
            this.m_labelTitleHeight = this.lblTitle.Height;
            this.m_listViewBottom = this.lv.Bottom;

            {
                // Each key is bound to a function key and a press handler. Edit, Delete and Select
                // are tied to the site-view group, so EnableSoftKeys can switch them on and off
                // together.
                var skp = this.SoftKeys;
                // "New Site" belongs to every soft-key group, so it is never hidden by a group
                // switch.
                skp.CreateKey(new int[] { SK_GROUP_EMPTY, SK_GROUP_INTEGRATED_SITE_TEST, SK_GROUP_SITE_VIEW }, SK_NEW, "New Site", Keys.F1, this.skNewSite_Press);
                skp.CreateKey(SK_GROUP_SITE_VIEW, SK_EDIT, "Edit Site", Keys.F2, this.skEdit_Press);
                skp.CreateKey(SK_GROUP_SITE_VIEW, SK_DELETE, "Delete Site", Keys.F3, this.skDelete_Press);
                skp.CreateKey(SK_GROUP_SITE_VIEW, SK_ACTIVATE, "Select", Keys.F4, this.skActivate_Press, NamedColors.SOFTKEY_LEGEND_BRIGHT_COLORS);
            }

            {
                // The five visible columns at 85 pixels each take 425 of the list's 447-pixel
                // designer width.
                var width = 85;
                var left = HorizontalAlignment.Left;
                var center = HorizontalAlignment.Center;
                this.lv.Columns.Add("SITE ID", width, left);
                this.lv.Columns.Add("CUSTOMER", width, left);
                this.lv.Columns.Add("ACCOUNT NO", width, center);
                this.lv.Columns.Add("MANUF SN", width, center);
                this.lv.Columns.Add("LAST TEST", width, center);
                // This column has zero width, so it holds the modification date without showing
                // it.
                this.lv.Columns.Add("SITE UPDATED", 0, center); // Hidden column
            }
        }

        /// <summary>
        /// Wired to Load in InitializeComponent, so the first database read happens when the form
        /// loads, not in the constructor.
        /// </summary>
        private void Form_Load(object sender, EventArgs e)
        {
            this.FillListView();
        }

        /// <summary>
        /// A null Tag, or a Tag that is not a DatabaseKeyWrapper, gives DatabaseKey.Empty instead
        /// of a key.
        /// </summary>
        private DatabaseKey GetAssociatedSiteKey(ListViewItem lvi)
        {
            var wrapper = lvi.Tag as DatabaseKeyWrapper;
            return wrapper == null ? DatabaseKey.Empty : wrapper.DatabaseKey;
        }

        /// <summary>
        /// Uses the focused item, not the selection, which is also what every soft-key handler
        /// reads.
        /// </summary>
        private DatabaseKey GetSelectedSiteKey()
        {
            return this.GetAssociatedSiteKey(this.lv.FocusedItem);
        }

        /// <summary>
        /// Setting both Focused and Selected matters, because the handlers read FocusedItem while
        /// the selection is what the user sees highlighted.
        /// </summary>
        private void SelectItem(ListViewItem item)
        {
            if (null != item)
            {
                item.Focused = true;
                item.Selected = true;
            }
        }

        /// <summary>
        /// Produces the key and index that RestoreFocusedRow uses after the list is rebuilt. For
        /// example, a focused row at index 3 with key K yields (K, 3).
        /// </summary>
        private void RememberFocusedRow(out DatabaseKey selectedKey, out int selectedIndex)
        {
            var lvi = this.lv.FocusedItem;
            if (null == lvi)
            {
                // When nothing is focused, the active site is preferred as the row to restore
                // after a reload.
                if (null != Program.Current.Site)
                {
                    selectedKey = Program.Current.Site.Key;
                    selectedIndex = 0;
                    {
                        int i = 0;
                        ListViewItem item = null;
                        // The counter advances by two on each pass, so only items at even indices
                        // are compared. If no match is found, the index stays 0.
                        for (i = 0; i < this.lv.Items.Count; ++i, ++i)
                        {
                            item = this.lv.Items[i];
                            if (selectedKey == this.GetAssociatedSiteKey(item))
                            {
                                selectedIndex = i;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    selectedKey = DatabaseKey.Empty;
                    selectedIndex = 0;
                }
            }
            else
            {
                // A focused row supplies both its own key and its current position.
                selectedKey = this.GetAssociatedSiteKey(lvi);
                selectedIndex = lvi.Index;
            }
        }

        /// <summary>
        /// ListViewHelper.PickItemBy receives the remembered index and, when a key exists, a
        /// predicate that matches that key. Its result goes to SelectItem, which ignores null.
        /// </summary>
        private void RestoreFocusedRow(DatabaseKey selectedKey, int selectedIndex)
        {
            Predicate<ListViewItem> predicate = null;
            if (!selectedKey.IsEmpty)
            {
                // Without a key, no predicate is given, and the row is restored by index alone.
                predicate = item => this.GetAssociatedSiteKey(item) == selectedKey;
            }
            this.SelectItem(ListViewHelper.PickItemBy(
                this.lv,
                selectedIndex,
                predicate));
        }

        /// <summary>
        /// Captures the focused row, clears and refills the list from the database, and then
        /// restores focus. It runs on load and after each change made by a soft key.
        /// </summary>
        private void FillListView()
        {
            DatabaseKey selectedKey;
            int selectedIndex;
            this.RememberFocusedRow(out selectedKey, out selectedIndex);

            // BeginUpdate is paired with the EndUpdate below, so the refill runs between them.
            this.lv.BeginUpdate();
            // The list is hidden during the rebuild to avoid redrawing each row as it is added.
            this.lv.Visible = false;

            SiteListRow lvs;
            var items = this.lv.Items;
            // All rows are cleared before the reload, so the focused row has to be captured
            // beforehand and restored afterwards.
            items.Clear();

            // The adapter and the data table are both disposed once all rows have been copied into
            // list items.
            using (var adapter = Program.Database.SiteDescriptionTableAdapter)
            using (var dt = new PowerMasterDataSet.SiteDescriptionDataTable())
            {
                adapter.FillAll(dt, false);
                PowerMasterDataSet.SiteDescriptionRow sr;
                foreach (DataRow row in dt.Rows)
                {
                    sr = (PowerMasterDataSet.SiteDescriptionRow)row;
                    // Null text columns become "" and null dates become DateTime.MinValue.
                    // GenerateListViewItem later shows a MinValue test date as "None".
                    lvs = new SiteListRow(
                        sr.SiteID,
                        sr.IsCustomerNull() ? "" : sr.Customer,
                        sr.IsAccountNumberNull() ? "" : sr.AccountNumber,
                        sr.IsMeterSNNull() ? "" : sr.MeterSN,
                        sr.IsTestDateNull() ? DateTime.MinValue : sr.TestDate,
                        sr.IsLastModifiedNull() ? DateTime.MinValue : sr.LastModified,
                        sr.SiteKey
                    );
                    items.Add(lvs.GenerateListViewItem());
                }
            }

            // Focus is restored only after the list is visible again and fully repopulated, so the
            // index and key lookups see the new rows.
            this.lv.EndUpdate();
            this.lv.Visible = true;
            this.RestoreFocusedRow(selectedKey, selectedIndex);
        }

        /// <summary>
        /// Column 0 holds the site ID and column 1 the customer, which matches the order of the
        /// array in GenerateListViewItem. The key comes from the Tag.
        /// </summary>
        private void GetSiteInfo(ListViewItem lvi, out string siteId, out string customer, out DatabaseKey siteKey)
        {
            siteId = lvi.SubItems[0].Text;
            customer = lvi.SubItems[1].Text;
            siteKey = this.GetAssociatedSiteKey(lvi);
        }

        /// <summary>
        /// The delete runs in this order: read the focused site, refuse if test records reference
        /// it, confirm with the user, delete by site ID, and clear the active site if it was the
        /// one removed.
        /// </summary>
        private void skDelete_Press(object sender, EventArgs e)
        {
            try
            {
                string siteId, customer;
                DatabaseKey itemSiteKey;
                this.GetSiteInfo(this.lv.FocusedItem, out siteId, out customer, out itemSiteKey);
                int count;
                using (var ma = Program.Database.MasterTestRecordTableAdapter)
                using (var dt = new PowerMasterDataSet.MasterTestRecordDataTable())
                {
                    // Test records are looked up by site ID text, not by database key, and only
                    // their count is used.
                    ma.FillBySiteId(dt, siteId);
                    count = dt.Rows.Count;
                }
                // A site that still has test sessions is not deleted, because those sessions
                // depend upon it.
                if (0 < count)
                {
                    PromptFormEx.ExecuteMessagePrompt(
                        "Unable to Delete",
                        string.Format("We cannot delete the Site '{0}' because the database contains test sessions which depend upon it", siteId),
                        true);
                    return;
                }

                // The prompt names the site and adds the customer in parentheses only when it is
                // non-empty. For example, ID "S7" with customer "North Yard" reads "...Site ID
                // 'S7' (North Yard)?".
                var sb = new System.Text.StringBuilder(string.Format(
                    "Are you sure you want to delete the site with Site ID '{0}'",
                    siteId));
                if (!string.IsNullOrEmpty(customer))
                {
                    sb.Append(string.Format(" ({0})", customer));
                }
                sb.Append("?");
                var result = PromptForm.ExecuteOkCancelPrompt(
                    Strings.DeletePromptCaption,
                    sb.ToString(),
                    "Delete Site",
                    "Keep Site",
                    PromptForm.PromptResult.Yes,
                    PromptForm.PromptResult.No,
                    LowLevel.DataDll.TORDENIA_IsSmallScreen());

                if (result == PromptForm.PromptResult.Yes)
                {
                    // This is decided before the delete so that the current site can be cleared if
                    // it is the one removed.
                    var deletingActiveSite = Program.Current.Site.SiteId == siteId;
                    using (var adapter = Program.Database.SiteDescriptionTableAdapter)
                    {
                        // Single quotes in the site ID are doubled inside the SQL literal, so
                        // "a'b" becomes 'a''b'.
                        adapter.PerformNonQuery(string.Format(
                            "DELETE FROM SiteDescription WHERE (SiteID = '{0}')",
                            siteId == null ? null : siteId.Replace("'", "''")));
                    }
                    if (deletingActiveSite)
                    {
                        Program.Current.Site = null;
                        this.m_activeSiteChanged = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from the lookup, the prompts or the delete is shown to the user
                // instead of leaving the handler.
                PromptFormEx.ExecuteExceptionPrompt(ex);
            }
            // The list is reloaded whether the delete succeeded, was cancelled or failed.
            this.FillListView();
        }

        /// <summary>
        /// Opens the editor for the focused site. On a real save it re-reads the active site if
        /// that was the one edited, and then reloads the list.
        /// </summary>
        private void skEdit_Press(object sender, EventArgs e)
        {
            try
            {
                string siteId, customer;
                DatabaseKey itemSiteKey;
                this.GetSiteInfo(this.lv.FocusedItem, out siteId, out customer, out itemSiteKey);

                var reloadList = false;
                // Passing the existing site ID tells the editor which site to edit.
                using (var frm = new frmSiteEditor(siteId, LowLevel.DataDll.TORDENIA_IsSmallScreen()))
                {
                    frm.ShowDialog();

                    // The list is reloaded only when the editor actually saved a site and returned
                    // a non-empty key.
                    reloadList =
                        frm.SavedSite &&
                        DatabaseKey.Empty != frm.savedSiteKey;

                    if (reloadList)
                    {
                        // If the edited site is the active one, it is reloaded so that the current
                        // session sees the edits.
                        if (siteId == Program.Current.Site.SiteId)
                        {
                            // Passing true for reloading makes ActivateSite reuse the current
                            // site's master test record and show a "Re-Loading" message.
                            this.ActivateSite(frm.savedSiteKey, siteId, true);
                        }
                    }
                }

                // The list is refilled only after the editor dialog has been disposed.
                if (reloadList)
                {
                    this.FillListView();
                }
            }
            catch (Exception ex)
            {
                PromptFormEx.ExecuteExceptionPrompt(ex);
            }
        }

        /// <summary>
        /// The editor is opened with a null site ID here. Unlike an edit, the reload depends only
        /// on SavedSite, with no check of the saved key.
        /// </summary>
        private void skNewSite_Press(object sender, EventArgs e)
        {
            var reloadList = false;
            using (var frm = new frmSiteEditor(null, LowLevel.DataDll.TORDENIA_IsSmallScreen()))
            {
                frm.ShowDialog();
                reloadList = frm.SavedSite;
            }

            if (reloadList)
            {
                this.FillListView();
            }
        }

        /// <summary>
        /// Returns true only when SiteInfo.Load returns a site that has a master test record. A
        /// popup shows the progress, for example "Re-Loading Site S7" when reloading site S7, or
        /// "Loading Site S7" otherwise.
        /// </summary>
        private bool ActivateSite(DatabaseKey siteKey, string siteId, bool reloading)
        {
            using (new PopupMessageForm(string.Format(
                "{0}Loading Site {1}",
                reloading ? "Re-" : "",
                siteId), LowLevel.DataDll.TORDENIA_IsSmallScreen()))
            {
                // The previous site is kept so it can be put back if the loaded site has no master
                // test record.
                var old = Program.Current.Site;
                // On a reload, the existing master test record is passed on. On a first selection,
                // the load runs without one.
                var mtri = reloading && old.HasMasterTestRecord ? old.MasterTestRecord : null;
                var si = SiteInfo.Load(siteKey, mtri);
                if (null != si)
                {
                    // The new site is installed before the checks, so the mismatch test and
                    // NotifyLowLevel below both act on it through Program.Current.
                    Program.Current.Site = si;
                    // A site without a master test record is not accepted. The previous site is
                    // restored and false is returned.
                    if (null != si.MasterTestRecord)
                    {
                        // A mismatch produces only a warning. The site is still accepted.
                        if (Program.Current.Site.DetectServiceTypeAndMeterTypeMismatch())
                        {
                            PromptFormEx.ExecuteMessagePrompt(
                                Strings.WARNING,
                                Strings.ThisSitesSelectedServiceTypeAndMeterType,
                                true);
                        }
                        // The low level is notified of the new site's service type before the
                        // caller is told that the site changed.
                        Program.Current.ServiceType.NotifyLowLevel();
                        this.m_activeSiteChanged = true;
                        return true;
                    }
                    else
                    {
                        Program.Current.Site = old;
                    }
                }
            }
            // Reached when Load returns null or the site lacks a master test record.
            // Program.Current.Site then holds the previous site, or was never changed.
            return false;
        }

        /// <summary>
        /// Loads the focused site as a first selection, not a reload. The form closes only if
        /// ActivateSite accepts the site.
        /// </summary>
        private void skActivate_Press(object sender, EventArgs e)
        {
            string siteId, customer;
            DatabaseKey siteKey;
            this.GetSiteInfo(
                this.lv.FocusedItem,
                out siteId,
                out customer,
                out siteKey);
            if (this.ActivateSite(siteKey, siteId, false))
            {
                // After a new site is selected, the current component is cleared before the form
                // closes.
                Program.Current.Component = null;
                this.Close();
            }
        }

        private void skDirections_Press(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Every selection change re-evaluates which soft keys can be used.
        /// </summary>
        private void lv_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.EnableSoftKeys();
        }

        /// <summary>
        /// With a usable row, the whole active group is enabled. Otherwise every group key is
        /// disabled, and then "New Site" is switched back on.
        /// </summary>
        private void EnableSoftKeys()
        {
            // The site keys are enabled only when a row is focused and has a non-empty site ID.
            bool focused = (this.lv.FocusedItem != null && !String.IsNullOrEmpty(this.lv.FocusedItem.SubItems[0].Text));

            var ssk = this.SoftKeys;
            if (focused)
            {
                ssk.EnableGroup(this.m_activeSoftKeys);
            }
            else
            {
                ssk.DisableGroup();
            }
            // "New Site" stays available even when no row is focused.
            ssk.EnableKey(SK_NEW);
        }

        /// <summary>
        /// Holds one site row's display values and key between the database read and the creation
        /// of the list item.
        /// </summary>
        private class SiteListRow
        {
            public readonly string SiteId;
            public readonly string Customer;
            public readonly string AccountNumber;
            public readonly string MeterSn;
            public readonly DateTime TestDate;
            public readonly DateTime LastModified;
            public readonly DatabaseKey SiteKey;
            public SiteListRow(
                string siteId,
                string customer,
                string accountNumber,
                string meterSn,
                DateTime testDate,
                DateTime lastModified,
                DatabaseKey siteKey)
            {
                SiteId = siteId;
                Customer = customer;
                AccountNumber = accountNumber;
                MeterSn = meterSn;
                TestDate = testDate;
                LastModified = lastModified;
                SiteKey = siteKey;
            }

            /// <summary>
            /// Builds six subitems in the column order set in the constructor. The key goes into
            /// Tag, where GetAssociatedSiteKey later finds it.
            /// </summary>
            public ListViewItem GenerateListViewItem()
            {
                string testDateText;
                if (TestDate == DateTime.MinValue)
                {
                    testDateText = "None";
                }
                else
                {
                    // Only the test date gets the "None" substitute. LastModified is formatted
                    // even when it is DateTime.MinValue.
                    testDateText = DateTimeFormatter.ToShortDateTimeString(TestDate);
                }

                var lvi =
                        new ListViewItem(new string[]{
                        this.SiteId,
                        this.Customer,
                        this.AccountNumber,
                        this.MeterSn,
                        testDateText,
                        DateTimeFormatter.ToShortDateTimeString(this.LastModified)});
                // The database key is stored in the item's Tag, because the visible columns do not
                // include it.
                lvi.Tag = new DatabaseKeyWrapper(this.SiteKey);
                return lvi;
            }
        }

        /// <summary>
        /// The m_disposed flag makes a second call do nothing. The managed parts are released only
        /// when disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!this.m_disposed)
            {
                try
                {
                    if (disposing)
                    {
                        if (this.components != null)
                        {
                            this.components.Dispose();
                        }
                        // Clearing the control fields drops the form's references to them once
                        // they are disposed.
                        this.lv = null;
                        this.lblTitle = null;
                    }
                    // The flag makes later Dispose calls skip the release. The base class is still
                    // disposed through the finally block.
                    this.m_disposed = true;
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
        }

        /// <summary>
        /// Lays out the title at (13, 15), 36 pixels high, with the list below it at (13, 53).
        /// KeyPreview lets the form receive key presses before the focused list does. The title
        /// text set here is overwritten by Strings.SelectSite in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lv = new System.Windows.Forms.ListView();
            this.lblTitle = new System.Windows.Forms.Label();
            this.SuspendLayout();

            // 
            // lv
            // 
            this.lv.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lv.FullRowSelect = true;
            this.lv.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lv.Location = new System.Drawing.Point(13, 53);
            this.lv.Name = "lv";
            this.lv.Size = new System.Drawing.Size(
                447, 191);
            this.lv.TabIndex = 139;
            this.lv.View = System.Windows.Forms.View.Details;
            this.lv.SelectedIndexChanged += new System.EventHandler(this.lv_SelectedIndexChanged);

            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Regular);
            this.lblTitle.Location = new System.Drawing.Point(13, 15);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(435, 36);
            this.lblTitle.Text = "Select Site";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;

            // 
            // frmSiteView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(478, 247);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lv);
            this.KeyPreview = true;
            this.Name = "frmSiteView";
            this.Text = "frmSiteView";
            this.Load += new System.EventHandler(this.Form_Load);
            this.ResumeLayout(false);

        }
    }
}
