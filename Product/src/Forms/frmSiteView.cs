/*
 * Lets the user browse the stored sites in a list and create, edit, delete or activate one through
 * soft keys. On load, FillListView reads every site description through a table adapter and turns
 * each row into a SiteListRow and then a ListViewItem whose Tag wraps the site's database key. The
 * focused row is remembered before each reload and restored afterwards. The handlers read the
 * focused item's Site ID, customer and key through GetSiteInfo; creating and editing open
 * frmSiteEditor, and activation goes through ActivateSite, which swaps Program.Current.Site and
 * rolls back if the new site has no master test record. ActiveSiteChanged tells the caller whether
 * the active site was replaced or cleared while the form was open.
 */
namespace Product.Forms {
    using Product;
    using Product.LowLevel;
    using Product.Resources;
    using System;
    using System.ComponentModel;
    using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
    using System.Text;
    using System.Windows.Forms;

    using Ui;
    using Utility;
    using WinApi;
    /// <summary>
    /// Full-screen site picker; the caller can read ActiveSiteChanged after the form closes.
    /// </summary>
    public class frmSiteView : FullScreenForm {
        #region SoftKey Constants

        /// <summary>
        /// Soft key group ids passed to CreateKey; EnableSoftKeys switches on the group held in
        /// m_activeSoftKeys.
        /// </summary>
        private const int SK_GROUP_EMPTY = 0;
        private const int SK_GROUP_SITE_VIEW = 1;
        private const int SK_GROUP_INTEGRATED_SITE_TEST = 2;

        /// <summary>
        /// Key ids within the soft key panel, used by CreateKey and by EnableKey(SK_NEW).
        /// </summary>
        const int SK_ACTIVATE = 0;
        const int SK_DIRECTIONS = 1;
        const int SK_TEST = 2;
        const int SK_NEW = 3;
        const int SK_EDIT = 4;
        const int SK_DELETE = 5;
        #endregion

        #region Private Members
        private IContainer components;
        private ListView lv;
        /// <summary>
        /// Set on the first Dispose call so later calls return before touching components or
        /// calling the base again.
        /// </summary>
        private bool m_disposed = false;
        private Label lblTitle;
        /// <summary>
        /// Both layout values are read from the designer-built controls in the constructor, after
        /// InitializeComponent has created them.
        /// </summary>
        private readonly int m_labelTitleHeight;
        private readonly int m_listViewBottom;
        /// <summary>
        /// Set to true by a successful ActivateSite or by deleting the site that is currently
        /// active.
        /// </summary>
        private bool m_activeSiteChanged = false;
        #endregion

        #region Dispose
        /// <summary>
        /// The finally block makes base.Dispose run even if disposing the components throws.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (m_disposed)
                return;

            try {
                if (disposing) {
                    if (components != null)
                        components.Dispose();
                    lv = null;
                    lblTitle = null;
                }
                m_disposed = true;
            } finally {
                base.Dispose(disposing);
            }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// The base form gets the same title string as the label, plus the small-screen flag from
        /// DataDll.
        /// </summary>
        public frmSiteView() : base(Strings.SelectSite, DataDll.TORDENIA_IsSmallScreen()) {
            InitializeComponent();

            // Usual care with the Resources
            lblTitle.Text = Strings.SelectSite;

            m_activeSiteChanged = false;

            // Must come after InitializeComponent, because lblTitle and lv are created there.
            m_labelTitleHeight = lblTitle.Height;
            m_listViewBottom = lv.Bottom;

            SoftKeyPanel sk = SoftKeys;
            
            // New Site is registered in all three groups, so it stays available whichever group is
            // active; EnableSoftKeys also re-enables it after disabling the others.
            sk.CreateKey(new int[] {SK_GROUP_EMPTY, SK_GROUP_INTEGRATED_SITE_TEST, SK_GROUP_SITE_VIEW}, SK_NEW, "New Site", Keys.F2, new EventHandler(skNewSite_Press));
            sk.CreateKey(SK_GROUP_SITE_VIEW, SK_EDIT, "Edit Site", Keys.F3, new EventHandler(skEdit_Press));
            sk.CreateKey(SK_GROUP_SITE_VIEW, SK_DELETE, "Delete Site", Keys.F4, new EventHandler(skDelete_Press));
            // Select is the only key drawn with the bright legend colors.
            sk.CreateKey(SK_GROUP_SITE_VIEW, SK_ACTIVATE, "Select", Keys.F6, new EventHandler(skActivate_Press), NamedColors.SOFTKEY_LEGEND_BRIGHT_COLORS);

            const int colWidth = 120;
            const HorizontalAlignment alignLeft = HorizontalAlignment.Left;
            const HorizontalAlignment alignCenter = HorizontalAlignment.Center;

            // Column order must match the sub-item order built in
            // SiteListRow.GenerateListViewItem, and GetSiteInfo reads columns 0 and 1 by index.
            lv.Columns.Add("SITE ID", colWidth, alignLeft);
            lv.Columns.Add("CUSTOMER", colWidth, alignLeft);
            lv.Columns.Add("ACCOUNT NO", colWidth, alignCenter);
            lv.Columns.Add("MANUF SN", colWidth, alignCenter);
            lv.Columns.Add("LAST TEST", colWidth, alignCenter);
            // Zero width keeps the last-modified text in each item without showing it.
            lv.Columns.Add("SITE UPDATED", 0, alignCenter);
        }
        #endregion

        #region Properties
        public bool ActiveSiteChanged {
            get { return m_activeSiteChanged; }
        }
        #endregion

        /// <summary>
        /// Group that EnableSoftKeys switches on when a row with a non-empty Site ID is focused.
        /// </summary>
        private int m_activeSoftKeys = SK_GROUP_SITE_VIEW;

        #region Form Load, Resize, Activate
        /// <summary>
        /// The list is filled only once the form loads; the handlers refresh it again after a
        /// change.
        /// </summary>
        private void Form_Load(object sender, System.EventArgs e) {
            FillListView();
        }
 
        #endregion


        /// <summary>
        /// Items built by GenerateListViewItem carry a DatabaseKeyWrapper in Tag; any other Tag
        /// gives DatabaseKey.Empty.
        /// </summary>
        private DatabaseKey GetAssociatedSiteKey(ListViewItem lvi) {
            var wrapper = lvi.Tag as DatabaseKeyWrapper;
            return wrapper == null ? DatabaseKey.Empty : wrapper.DatabaseKey;
        }

        /// <summary>
        /// Uses the focused item rather than the selection, matching what SelectItem sets.
        /// </summary>
        private DatabaseKey GetSelectedSiteKey() {
            return GetAssociatedSiteKey(lv.FocusedItem);
        }

        #region ListView Methods

        /// <summary>
        /// Sets both Focused and Selected so the handlers, which read FocusedItem, act on the
        /// highlighted row; a null item leaves the list unselected.
        /// </summary>
        private void SelectItem(ListViewItem item) {
            if (item != null) {
                item.Focused = true;
                item.Selected = true;
            }
        }

        /// <summary>
        /// Read-only copy of one site row, with null database columns already replaced by "" or
        /// DateTime.MinValue.
        /// </summary>
        private class SiteListRow {
            public readonly string SiteId;
            public readonly string Customer;
            public readonly string AccountNumber;
            public readonly string MeterSn;
            public readonly DateTime TestDate;
            public readonly DateTime LastModified;
            public readonly DatabaseKey SiteKey;

            public SiteListRow(string siteId, string customer,
                string accountNumber, string meterSn,
                DateTime testDate, DateTime lastModified,
                DatabaseKey siteKey) {
                this.SiteId = siteId;
                this.Customer = customer;
                this.AccountNumber = accountNumber;
                this.MeterSn = meterSn;
                this.TestDate = testDate;
                this.LastModified = lastModified;
                this.SiteKey = siteKey;
            }

            public ListViewItem GenerateListViewItem() {
                string testDateText;
                // DateTime.MinValue marks a null test date from FillListView, shown as "None"; a
                // null LastModified also becomes MinValue but is formatted as a date.
                if (TestDate == DateTime.MinValue) {
                    testDateText = "None";
                } else {
                    testDateText = DateTimeFormatter.ToShortDateTimeString(TestDate);
                }

                // Sub-items follow the column order added in the constructor: Site ID, customer,
                // account, serial, last test, last modified.
                var lvi = new ListViewItem(new string[] {
                    SiteId,
                    Customer,
                    AccountNumber,
                    MeterSn,
                    testDateText,
                    DateTimeFormatter.ToShortDateTimeString(LastModified),
                });

                // The key travels in Tag, so lookups by key do not depend on the displayed text.
                lvi.Tag = new DatabaseKeyWrapper(SiteKey);

                return lvi;
            }
        }
        #endregion

        /// <summary>
        /// Remembers the currently focused site (if any) before the ListView is reloaded,
        /// so when you republish the Site ID (or whatever), the position of the selected row stays the same.
        /// </summary>
        private void RememberFocusedRow(out DatabaseKey selectedKey, out int selectedIndex) {
            var item = lv.FocusedItem;
            // With nothing focused, index 0 and an empty key are returned, so the restore is
            // driven by index 0 alone.
            if (item == null) {
                selectedKey = DatabaseKey.Empty;
                selectedIndex = 0;
                return;
            } else {
                selectedKey = GetAssociatedSiteKey(item);
                selectedIndex = item.Index;
            }
        }

        /// <summary>
        /// Reselects the row that selectedKey is keying (or else the row that selectedIndex is referencing).
        /// </summary>
        private void RestoreFocusedRow(DatabaseKey selectedKey, int selectedIndex) {
            // The predicate stays null for an empty key, so only selectedIndex is given to
            // PickItemBy.
            Predicate<ListViewItem> predicate = null;
            if (!selectedKey.IsEmpty) {
                predicate = (ListViewItem item) => GetAssociatedSiteKey(item) == selectedKey;
            }
            SelectItem(ListViewHelper.PickItemBy(lv, selectedIndex, predicate));
        }

        /// <summary>
        /// Rebuilds the whole list from the SiteDescription table, keeping the user's place across
        /// the reload.
        /// </summary>
        private void FillListView() {
            DatabaseKey selectedKey;
            int selectedIndex;
            // Must run before Items.Clear, which removes the focused item.
            RememberFocusedRow(out selectedKey, out selectedIndex);
            lv.BeginUpdate();
            {
                // The list is hidden as well as held in BeginUpdate while it is rebuilt, and shown
                // again after EndUpdate.
                lv.Visible = false;
                var items = lv.Items;
                items.Clear();        
                SiteListRow row;

                // The adapter and table are disposed as soon as the rows have been copied into
                // list items.
                using (var tableAdapter = Program.Database.SiteDescriptionTableAdapter) {
                    using (var table = new PowerMasterDataSet.SiteDescriptionDataTable()) {
                        tableAdapter.FillAll(table, false);

                        foreach (DataRow rawRow in table.Rows) {
                            var descriptionRow = (PowerMasterDataSet.SiteDescriptionRow)rawRow;
                            // SiteID and SiteKey are read directly; the nullable columns are
                            // checked first and given "" or DateTime.MinValue.
                            row = new SiteListRow(descriptionRow.SiteID,
                                descriptionRow.IsCustomerNull() ? "" : descriptionRow.Customer,
                                descriptionRow.IsAccountNumberNull() ? "" : descriptionRow.AccountNumber,
                                descriptionRow.IsMeterSNNull() ? "" : descriptionRow.MeterSN,
                                descriptionRow.IsTestDateNull() ? DateTime.MinValue : descriptionRow.TestDate,
                                descriptionRow.IsLastModifiedNull() ? DateTime.MinValue : descriptionRow.LastModified,
                                descriptionRow.SiteKey);
                            items.Add(row.GenerateListViewItem());
                        }
                    }
                }
            }

            lv.EndUpdate();
            lv.Visible = true;

            // Runs after the rebuild so the new items exist; for example, a row focused at index 3
            // with key K is reselected wherever K now sits, or by index 3 if K is gone.
            RestoreFocusedRow(selectedKey, selectedIndex);
        }
        #region Softkeys

        // Gets the Site Id and Customer of the site that's selected in the lstView
        private void GetSiteInfo(ListViewItem lvi, out string siteId, out string customer, out DatabaseKey siteKey) {
            // Indexes 0 and 1 are the SITE ID and CUSTOMER columns.
            siteId = lvi.SubItems[0].Text;
            customer = lvi.SubItems[1].Text;
            siteKey = GetAssociatedSiteKey(lvi);
        }

        /// <summary>
        /// Deletes the focused site only when no master test records refer to its Site ID and the
        /// user confirms, then reloads the list.
        /// </summary>
        private void skDelete_Press(object sender, EventArgs e) {
            try {
                string siteId;
                string customerName;
                DatabaseKey siteKey;
                GetSiteInfo(lv.FocusedItem, out siteId, out customerName, out siteKey);

                int testRecordCount;
                // Records are counted by Site ID; any count above zero blocks the delete with a
                // message.
                using (var tableAdapter = Program.Database.MasterTestRecordTableAdapter) {
                    using (var table = new PowerMasterDataSet.MasterTestRecordDataTable()) {
                        tableAdapter.FillBySiteId(table, siteId);
                        testRecordCount = table.Rows.Count;
                    }
                }

                if (testRecordCount > 0) {
                    PromptFormEx.ExecuteMessagePrompt("Unable to Delete", String.Format("We cannot delete the Site '{0}' because the database contains test sessions which depend upon it", siteId), true);
                    return;
                } else {
                    StringBuilder sb = new StringBuilder(String.Format(
                        "Are you sure you want to delete the site with Site ID '{0}'", siteId));
                    // The customer name is added in parentheses only when it is non-empty, e.g.
                    // "...Site ID 'S1' (Acme)?".
                    if (!String.IsNullOrEmpty(customerName)) {
                        sb.Append(String.Format(" ({0})", customerName));
                    }
                    sb.Append("?");
                    // Only a Yes result from the prompt leads to the delete.
                    const PromptForm.PromptResult primaryButton = PromptForm.PromptResult.No;
                    const PromptForm.PromptResult tertiaryButton = PromptForm.PromptResult.Yes;
                    string msg = sb.ToString();

                    if (PromptForm.ExecuteOkCancelPrompt(
                        Strings.DeletePromptCaption, msg,
                        "Delete Site", "Keep Site",
                        tertiaryButton, primaryButton,
                        DataDll.TORDENIA_IsSmallScreen())
                        == PromptForm.PromptResult.Yes) {

                        // Compared before the row is removed, so the form knows whether to clear
                        // the active site afterwards.
                        bool currentSiteBeingDeleted = (Program.Current.Site.SiteId == siteId);

                        using (var deleteAdapter = Program.Database.SiteDescriptionTableAdapter) {
                            // Single quotes in the ID are doubled for the SQL literal, so O'Brien
                            // becomes O''Brien.
                            deleteAdapter.PerformNonQuery(string.Format("DELETE FROM SiteDescription WHERE (SiteID = '{0}')", siteId == null ? null : siteId.Replace("'", "''")));
                        }

                        if (currentSiteBeingDeleted) {
                            // The active site is cleared and flagged so the caller can react
                            // through ActiveSiteChanged.
                            Program.Current.Site = null;
                            m_activeSiteChanged = true;
                        }
                    }
                }
            } catch (Exception ex) {
                PromptFormEx.ExecuteExceptionPrompt(ex);
            }

            // Outside the try, so the list is reloaded after a cancel, a refusal or an exception
            // as well.
            FillListView();
        }
        /// <summary>
        /// Opens the editor for the focused site and, depending on the result, reactivates the site
        /// and closes this form.
        /// </summary>
        private void skEdit_Press(object sender, EventArgs e) {
            try {
                string siteID;
                string customer;
                DatabaseKey siteKey;

                GetSiteInfo(lv.FocusedItem, out siteID, out customer, out siteKey);
                DialogResult dr;
                bool savedSite = false;
                using (frmSiteEditor frm = new frmSiteEditor(siteID, DataDll.TORDENIA_IsSmallScreen())) {
                    dr = frm.ShowDialog();
                    // A save counts only when the editor reports one and returned a non-empty key.
                    savedSite = frm.SavedSite && frm.savedSiteKey != DatabaseKey.Empty;
                    // If it was the active site, and we changed it (we could change it to be the empty site, or to be something else).
                    if (savedSite && (siteID == Program.Current.Site.SiteId)  // We're editing the selected site
                        || dr == DialogResult.Yes) {                          // We're done editing

                        // Activate
                        ActivateSite(frm.savedSiteKey, siteID, false);

                        // Yes from the editor means the user is done, so this form closes after
                        // activating.
                        if (dr == DialogResult.Yes) {
                            // We're done editing
                            Close();
                        }
                    }
                }
                // Runs after the editor is disposed, so the list shows the saved changes.
                if (savedSite) {
                    FillListView();
                }
            } catch (Exception ex) {
                PromptFormEx.ExecuteExceptionPrompt(ex);
            }
        }
        /// <summary>
        /// Opens the editor with no site ID; Yes activates the new site, using the editor's
        /// m_siteToEdit as its ID, and closes this form.
        /// </summary>
        private void skNewSite_Press(object sender, EventArgs e) {
            bool savedSite = false;

            DialogResult dr;
            using (frmSiteEditor frm = new frmSiteEditor(null, DataDll.TORDENIA_IsSmallScreen())) {
                dr = frm.ShowDialog();
                savedSite = frm.SavedSite;
                if (dr == DialogResult.Yes) {
                    // The user hit Done in the editor, so activate the new site and close.
                    ActivateSite(frm.savedSiteKey, frm.m_siteToEdit, false);
                    Close();
                }
            }
            // The list is reloaded only when the editor saved something.
            if (savedSite) {
                FillListView();
            }
        }

        /// <summary>
        /// Activates the specified site.  Use this to transition to another site, or after 
        /// editing (changing or republishing) the current site.
        /// </summary>
        /// <param name="siteKey">The key to the site to make active</param>
        /// <param name="siteId">The ID of the site to make active</param>
        /// <returns>True if the activation went ok</returns>
        private bool ActivateSite(DatabaseKey siteKey, string siteId, bool reloading) {
            // The popup stays up while the site loads and closes when the using block ends; when
            // reloading, its text reads "Re-Loading Site X".
            using (new PopupMessageForm(
                String.Format("{0}Loading Site {1}", reloading ? "Re-" : "", siteId),
                DataDll.TORDENIA_IsSmallScreen())) {
                SiteInfo oldSite = Program.Current.Site;
                // Load Should Use the same Master Test Record
                MasterTestRecordInfo masterTestRecord = (reloading && oldSite.HasMasterTestRecord)
                    ? oldSite.MasterTestRecord
                    : null;
                // A null result returns false with Program.Current.Site unchanged.
                SiteInfo site = SiteInfo.Load(siteKey, masterTestRecord);
                if (site != null) {

                    // Assigned before the checks so DetectServiceTypeAndMeterTypeMismatch, which
                    // is called through Program.Current.Site, sees the new site.
                    Program.Current.Site = site;
                    // If something went horribly wrong (like, a test record has a specific site without a master
                    // test record attached), we won't have a MasterTestRecord, and LoadSite will fail.
                    if (site.MasterTestRecord != null) {

                        // Warn if database's record of the Service Type doesn't match the Service Type of the active MasterTestRecord
                        if (Program.Current.Site.DetectServiceTypeAndMeterTypeMismatch()) {
                            PromptFormEx.ExecuteMessagePrompt(Strings.WARNING, Strings.ThisSitesSelectedServiceType, true);
                        }

                        // Runs only after the new site has been accepted.
                        Program.Current.ServiceType.NotifyLowLevel();
                        m_activeSiteChanged = true;
                        return true;
                    } else {
                        // LoadSite failed, restore the site to what it was before
                        Program.Current.Site = oldSite;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Closes the form only when activation succeeds; on failure the user stays on the list.
        /// </summary>
        private void skActivate_Press(object sender, EventArgs e) {
            string siteID;
            string customer;
            DatabaseKey siteKey;
            GetSiteInfo(lv.FocusedItem, out siteID, out customer, out siteKey);
            if (ActivateSite(siteKey, siteID, false)) {
                Close();
            }
        }

        private void skDirections_Press(object sender, EventArgs e) {

        }
        #endregion

        #region ListView Events

        /// <summary>
        /// Every selection change recomputes which soft keys are enabled.
        /// </summary>
        private void lv_SelectedIndexChanged(object sender, System.EventArgs e) {
            EnableSoftKeys();
        }

        #endregion

        /// <summary>
        /// Keys are enabled only when the focused row has a non-empty Site ID; New Site is enabled
        /// last so a group disable cannot leave it off.
        /// </summary>
        private void EnableSoftKeys() {
            bool enabled = lv.FocusedItem != null && !String.IsNullOrEmpty(lv.FocusedItem.SubItems[0].Text);

            SoftKeyPanel sk = SoftKeys;
            if (enabled) {
                sk.EnableGroup(m_activeSoftKeys);
            } else {
                sk.DisableGroup();
            }
            sk.EnableKey(SK_NEW);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.lv = new System.Windows.Forms.ListView();
            this.lblTitle = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lv
            // 
            this.lv.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lv.FullRowSelect = true;
            this.lv.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lv.Location = new System.Drawing.Point(16, 63);
            this.lv.Name = "lv";
            this.lv.Size = new System.Drawing.Size(606, 359);
            this.lv.TabIndex = 139;
            this.lv.View = System.Windows.Forms.View.Details;
            this.lv.SelectedIndexChanged += new System.EventHandler(this.lv_SelectedIndexChanged);
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Regular);
            this.lblTitle.Location = new System.Drawing.Point(102, 24);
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
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lv);
            this.KeyPreview = true;
            this.Name = "frmSiteView";
            this.Text = "frmSiteView";
            this.Load += new System.EventHandler(this.Form_Load);
            this.ResumeLayout(false);
        }



        #endregion


    }
}
