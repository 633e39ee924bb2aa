/*
 * Edits a single site description record across three paged panels: site, meter form, service and
 * Kt on the first, customer and address on the second, and meter details on the third. Load fills
 * the lookup combo boxes, reads the existing row when a site ID was given, copies it into the
 * controls, and takes a snapshot so later edits can be detected. Choosing a meter form cascades
 * into the service list, then the service type list, then the meter list. A save validates the
 * fields, builds a new row from the controls on top of the last row in the table, and writes the
 * table through the site description adapter.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Product.Resources;
using Ui;
using Utility;
using WinApi;

#endregion

namespace Product.SmallForms {
    /// <summary>
    /// Multi-page site editor. m_siteTable holds the loaded row at index 0 for an existing site,
    /// and every successful save appends another row to it.
    /// </summary>
    public class frmSiteEditor : MultiPageForm {
        /********************************************************************/
        private const int SK_NORMAL_GROUP = 0;
        private const int SK_METER_GROUP = 1; // only affects Setup tests
        private const int SK_TEST_GROUP = 2; // the group when testing

        /// <summary>
        /// Soft key slot identifiers, used both to create keys and to enable or disable them
        /// afterwards.
        /// </summary>
        private const int SK_SWITCH_PAGE = 0;
        private const int SK_TAB_SECTION = 1;
        private const int SK_METER_EDITOR = 2;
        private const int SK_TEST_EDITOR = 3;
        private const int SK_SAVE = 4;
        /********************************************************************/

        private const int TEST_SOON_WARNING_DAYS = 10;
        /// <summary>
        /// Background colours for required fields that are empty or invalid, and foreground colours
        /// for the three states of the next test date.
        /// </summary>
        private readonly Color REQUIRED_FIELD_COLOR = Color.FromArgb(200, 255, 255);
        private readonly Color ERROR_FIELD_COLOR = Color.FromArgb(255, 192, 192);
        private readonly Color PAST_DATE_COLOR = Color.DarkRed;
        private readonly Color SOON_DATE_COLOR = Color.DarkOrange;
        private readonly Color OK_DATE_COLOR = Color.ForestGreen;
        /// <summary>
        /// Rebuilt on every call to FillNextTestDateComboBox, and backs NextTestDate.
        /// </summary>
        private StringAndValueList<DateTime> m_nextTestDateList = null;
        private bool m_disposed = false;
        /// <summary>
        /// Maps a control to the soft key that ControlGotFocus enables while that control has
        /// focus.
        /// </summary>
        private Dictionary<Control, int> m_relatedSoftKeyDict = new Dictionary<Control, int>();
        private PowerMasterDataSet.SiteDescriptionDataTable m_siteTable = new PowerMasterDataSet.SiteDescriptionDataTable();
        /// <summary>
        /// True when the constructor received a null or empty site ID, meaning that saving creates
        /// a new site rather than loading one.
        /// </summary>
        private bool m_newSite = false;
        private bool m_savedSite = false;
        private String m_siteToEdit = null;
        /// <summary>
        /// Keyed value lists that back the meter, meter form and service combo boxes, and that map
        /// each visible item to its database key.
        /// </summary>
        private DatabaseKeyList m_meterList = null;
        private DatabaseKeyList m_testSetupList = null;
        private DatabaseKeyList m_meterFormList = null;
        private DatabaseKeyList m_serviceList = null;
        /// <summary>
        /// File names listed in the same order as cboServiceType.Items, so that a combo box index
        /// also selects the matching file name.
        /// </summary>
        private List<String> m_serviceTypeList = new List<String>();
        private IContainer components;

        /// <summary>
        /// If true, the site was saved.
        /// </summary>
        public bool SavedSite {
            get { return m_savedSite; }
        }

        private Label lblSiteID;
        private TextBox txtSiteID;
        private TextBox txtCustomer;
        private Label lblCustomer;
        private TextBox txtAccountNo;
        private Label lblAccountNo;
        private TextBox txtAddress1;
        private Label lblAddress1;
        private TextBox txtAddress2;
        private Label lblAddress2;
        private ComboBox cboCity;
        private Label lblCity;
        private ComboBox cboState;
        private Label lblStateProv;
        private Label lblZip;
        private Label lblCountry;
        private ComboBox cboCountry;
        private Label lblServiceType;
        private TextBox txtBillingMultiplier;
        private Label lblBillingMult;
        private Panel pnlPage1;
        private Panel pnlPage2;
        private ComboBox cboServiceType;
        private ComboBox cboMeter;
        private Label lblKtMeter;
        private Label lblMeter;
        private Label lblMeterCaption;
        private Label lblMeterNo;
        private Label lblMeterSN;
        private TextBox txtKtMeter;
        private TextBox txtMeterNo;
        private TextBox txtMfgSN;
        private Label lblMeter1;
        private Label lblPhone;
        private TextBox txtPhone;
        private Label label8;
        private Panel pnlPage3;
        private ComboBox cboZip;
        private ComboBox cboMeterForm;
        private Label lblMeterForm;

        /// <summary>
        /// Each of these wrappers reads the key of the selected item, falling back to
        /// DatabaseKey.Empty when nothing matches. Each one also selects an item by key through its
        /// list, so the list has to be refilled before a key from the database can be selected.
        /// </summary>
        private DatabaseKey MeterForm { get { return m_meterFormList.GetSelectedValue(cboMeterForm, DatabaseKey.Empty); } set { m_meterFormList.SetSelectedValue(cboMeterForm, value); } }

        private DatabaseKey SelectedMeter { get { return m_meterList.GetSelectedValue(cboMeter, DatabaseKey.Empty); } set { m_meterList.SetSelectedValue(cboMeter, value); } }

        /// <summary>
        /// Gets the file name of the selected service type.
        /// </summary>
        /// <value>The file name.</value>
        private String SelectedServiceType { get { return m_serviceTypeList[cboServiceType.SelectedIndex]; } set { int newIndex = 0; foreach (var type in m_serviceTypeList) { var hackFileName = type + ".SRV"; if (hackFileName == value) break; newIndex++; } if (newIndex < m_serviceTypeList.Count) cboServiceType.SelectedIndex = newIndex; else if (m_serviceTypeList.Count > 0) cboServiceType.SelectedIndex = 0; } }

        /// <summary>
        /// True when no meter is chosen and the Kt text parses to zero or less. Text that cannot be
        /// parsed also counts as 0. For example, "abc" or "0" with no meter is invalid, while "1.5"
        /// is valid.
        /// </summary>
        public bool InvalidKt { get { return (


        SelectedMeter == DatabaseKey.Empty

        &&
        ConvertString.ToSingle(txtKt.Text, 0) <= 0
        )


        ;} }

        /// <summary>
        /// Returns the same fixed key on every call, so every save writes that value into
        /// TestSetupKey.
        /// </summary>
        private DatabaseKey SelectedSiteTestSetup {
            get { return new DatabaseKey(1L); }
        }

        /// <summary>
        /// Returns DateTime.MinValue when no date is selected.
        /// </summary>
        private DateTime NextTestDate { get { return m_nextTestDateList.GetSelectedValue(cboNextTestDate, DateTime.MinValue); } set { m_nextTestDateList.SetSelectedValue(cboNextTestDate, value); } }
        private DatabaseKey SelectedService { get { return m_serviceList.GetSelectedValue(cboService, DatabaseKey.Empty); } set { m_serviceList.SetSelectedValue(cboService, value); } }
        private ComboBox cboService;
        private Label lblService;
        private Label lblEnterKt;
        private Label lblKt;
        private TextBox txtKt;
        private TextBox txtMeterFormMeter;
        private Label lblMeterFormMeter;
        private ComboBox cboNextTestDate;
        private Label lblNextTest;
        /// <summary>
        /// Set to the generated key of the row written by the last successful save.
        /// </summary>
        public DatabaseKey savedSiteKey;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="siteId">site id of site to edit if it is an existing site; null or "" if this is to be a new site</param>
        /// <param name="isSmallScreen">if true, use small screen form size</param>
        public frmSiteEditor(String siteId, bool isSmallScreen)
            : base(Strings.SiteEditor, Strings.LoadingSiteEditor, isSmallScreen) {
            InitializeComponent();
            // Registers these boxes with the base form for numeric-only input.
            NumericOnlyTextBoxes = new TextBox[] { txtBillingMultiplier, txtKtMeter, txtKt, txtPhone };
            // These two boxes only show values copied from other selections: the chosen meter's Kt
            // and the chosen meter form.
            txtKtMeter.ReadOnly = true;
            txtKtMeter.Enabled = false;

            txtMeterFormMeter.ReadOnly = true;
            txtMeterFormMeter.Enabled = false;

            // A null or empty ID means a new site. m_siteToEdit is then kept as "" so that it is
            // never null.
            m_newSite = String.IsNullOrEmpty(siteId);
            m_siteToEdit = m_newSite ? "" : siteId;

            lblSiteID.Text = Strings.SiteId;
            lblCustomer.Text = Product.Resources.Strings.Customer;
            lblAccountNo.Text = Strings.AccountNumber;
            lblAddress1.Text = Strings.Address1;
            lblAddress2.Text = Strings.Address2;
            lblCity.Text = Strings.City;
            lblStateProv.Text = Strings.StateOrProvince;
            lblZip.Text = Strings.ZipCode;
            lblCountry.Text = Strings.Country;
            lblServiceType.Text = Strings.ServiceType;
            lblPhone.Text = Strings.Phone;
            lblBillingMult.Text = Strings.BillingMultiplier;
            lblMeter.Text = Strings.Meter;
            lblMeterSN.Text = Strings.SerialNoAbbrev;
            lblMeterNo.Text = Strings.MeterNoAbbrev;
            // The note is built from three resource strings, one per line.
            lblEnterKt.Text = Strings.NoteEnterKtHere + "\n" + Strings.thevaluefrommeterselection + "\n" + Strings.onPage3;
            lblMeterForm.Text = Strings.MeterForm;
            lblService.Text = Strings.Service;
            lblNextTest.Text = Strings.NextTest; 

            // Both Kt labels take their wording from the configuration, because the value may be
            // shown either as Kt or as impulses per kWh.
            lblKt.Text = Configuration.GetKtOrImpPerKWHString();
            lblKtMeter.Text = Configuration.GetKtOrImpPerKWHString();


            // Gives the user a chance to save, keep editing or cancel before unsaved changes are
            // lost.
            Closing += new CancelEventHandler(frmClosing);

            SoftKeyPanel skp = SoftKeys;

            

            // Save-and-exit is created in the normal group. Load disables it until a field
            // changes.
            skp.CreateKey(SK_NORMAL_GROUP, SK_SAVE, Strings.SaveAndExit, Keys.F4, skSaveExit_Press, NamedColors.SOFTKEY_LEGEND_BRIGHT_COLORS);

            skp.CreateKey(SK_NORMAL_GROUP, SK_SWITCH_PAGE, Strings.PageDown, Keys.F2, skSwitchPage_Press);
            skp.CreateKey(SK_NORMAL_GROUP, SK_TAB_SECTION, Strings.Section, Keys.F1, skTabSection_Press);



            // The meter editor key is in its own group. It is turned on and off by page switching
            // and by focus on cboMeter.
            skp.CreateKey(SK_METER_GROUP, SK_METER_EDITOR, Strings.MeterEditor, Keys.F3, skMeterEditor_Press);



            Control[] pages = new Control[] { pnlPage1, pnlPage2, pnlPage3 };
            // Hands the three panels to the base form as pages inside a rectangle below the
            // toolbar, along with three controls that the base form also takes.
            Setup(pages, new Rectangle(4, TOOLBAR_HEIGHT, ClientRectangle.Width - 8, pnlPage1.Height), txtSiteID, txtCustomer, txtMeterFormMeter);


            Font fntBigCaptionFont = new Font(FontFamily.GenericMonospace, 8, FontStyle.Bold);
            Font fntBigFont = new Font(FontFamily.GenericMonospace, 10, FontStyle.Regular);
            cboMeter.Font = fntBigFont;
            // setup the "on any results page, select a meter" dictionary
            KeyValuePair<Control, int>[] pairs = new KeyValuePair<Control, int>[] {
				new KeyValuePair<Control, int>(cboMeter, SK_METER_EDITOR)
			};
            // Focus on cboMeter enables the meter editor key through ControlGotFocus.
            foreach (KeyValuePair<Control, int> pair in pairs)
                m_relatedSoftKeyDict.Add(pair.Key, pair.Value);

            // Must run after InitializeComponent so that every designer control, including
            // controls nested in the panels, gets the focus and change handlers.
            AttachCustomHandlers(true);
        }

        /// <summary>
        /// Paints the field to show whether it is still required and returns the same flag, so
        /// callers can count the failures.
        /// </summary>
        private bool UpdateRequiredFieldColor(Control field, bool needsColor) {
            field.BackColor = needsColor ? REQUIRED_FIELD_COLOR : Color.White;
            return needsColor;
        }

        /// <summary>
        /// Only disables save when a required field fails. Enabling save is left to
        /// ControlDataChanged. Site ID is required only for a new site, because an existing site's
        /// ID box is read-only.
        /// </summary>
        private void UpdateRequiredFields() {

            var invalidKt = InvalidKt;
            int requiredFieldErrorCount = 0;
            if (UpdateRequiredFieldColor(txtSiteID, m_newSite && (txtSiteID.Text.Trim().Length < 1)))
                ++requiredFieldErrorCount;
            if (UpdateRequiredFieldColor(cboMeter, invalidKt))
            {
                Debug.Assert(invalidKt);
                ++requiredFieldErrorCount;
            }
            if (requiredFieldErrorCount > 0) {
                SoftKeys.DisableKey(SK_SAVE);
            }
        }

        /// <summary>
        /// Wires the focus and change handlers to every control on the form. Passing false removes
        /// them instead.
        /// </summary>
        private void AttachCustomHandlers(bool attaching) {
            AttachCustomHandlers(Controls, ControlGotFocus, ControlLostFocus, ControlDataChanged, attaching);
        }

        /// <summary>
        /// Each handler is removed before it is added, so calling this again never subscribes a
        /// handler twice. Focus handlers go only on tab-stop controls, while the change handler
        /// goes on every TextBox and ComboBox. The method recurses into child collections so that
        /// controls inside the panels are reached.
        /// </summary>
        private void AttachCustomHandlers(Control.ControlCollection coll, EventHandler gotFocusHandler, EventHandler lostFocusHandler, EventHandler dataChangedHandler, bool attaching) {
            foreach (Control ctrl in coll) {
                // only attach focus handlers if tabstop
                if (ctrl.TabStop) {
                    if (gotFocusHandler != null) {
                        ctrl.GotFocus -= gotFocusHandler;
                        if (attaching)
                            ctrl.GotFocus += gotFocusHandler;
                    }

                    if (lostFocusHandler != null) {
                        ctrl.LostFocus -= lostFocusHandler;
                        if (attaching)
                            ctrl.LostFocus += lostFocusHandler;
                    }

                }

                if (dataChangedHandler != null) {
                    TextBox txtBox = ctrl as TextBox;
                    if (txtBox != null) {
                        txtBox.TextChanged -= dataChangedHandler;
                        if (attaching)
                            txtBox.TextChanged += dataChangedHandler;
                    }
                    ComboBox cboBox = ctrl as ComboBox;
                    if (cboBox != null) {
                        cboBox.SelectedValueChanged -= dataChangedHandler;
                        if (attaching)
                            cboBox.SelectedValueChanged += dataChangedHandler;
                    }
                }

                if (ctrl.Controls.Count > 0)
                    AttachCustomHandlers(ctrl.Controls, gotFocusHandler, lostFocusHandler, dataChangedHandler, attaching);
            }
        }

        /// <summary>
        /// Enables the soft key mapped to the focused control, if it has one. Controls without a
        /// mapping are ignored.
        /// </summary>
        private void ControlGotFocus(Object sender, EventArgs e) {
            Control ctrl = sender as Control;
            if (ctrl != null && m_relatedSoftKeyDict.ContainsKey(ctrl))
                SoftKeys.EnableKey(m_relatedSoftKeyDict[ctrl]);
        }

        /// <summary>
        /// Disables the F3 key whenever any tab-stop control loses focus, so the meter editor key
        /// stays live only while a mapped control has focus.
        /// </summary>
        private void ControlLostFocus(Object sender, EventArgs e) {
            SoftKeys.DisableKey(Keys.F3);
        }

        /// <summary>
        /// Called when unsaved data has been changed, so that it enables the save key and associates it with the save operation.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ControlDataChanged(Object sender, EventArgs e) {
            // Passes the base form's FieldDataChanged flag along with the save key.
            SoftKeys.EnableKey(SK_SAVE, FieldDataChanged);
        }

        /// <summary>
        /// Prompts only when the fields differ from the last snapshot. SaveSite reports its own
        /// errors, so these branches swallow its exception. Save-and-exit cancels the close only
        /// when the save fails.
        /// </summary>
        private void frmClosing(object sender, CancelEventArgs e) {
            if (FieldDataChanged) {
                PromptForm.PromptResult result = Forms.PromptFormEx.ExecuteSavePrompt(true, true);

                switch (result) {
                    /* ON EXIT - Save the data... and continue the close operation*/
                    case PromptForm.PromptResult.SaveAndExit:
                        try {
                            SaveSite();
                        } catch {
                            e.Cancel = true;
                        }
                        break;

                    /* ON EXIT - Save the data... but cancel the close operation */
                    case PromptForm.PromptResult.SaveAndKeepEditing:
                        try {
                            SaveSite();
                        } catch { }
                        e.Cancel = true;
                        break;

                    /* ON EXIT - Don't save the data, but cancel the close operation */
                    case PromptForm.PromptResult.Cancel:
                        e.Cancel = true;
                        break;

                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Iterates through a control collection to zero out all TextBoxes, and deselect comboboxes.
        /// </summary>
        /// <param name="coll"></param>
        private void ClearAllEntries(Control.ControlCollection coll) {
            // Text boxes and combo boxes are blanked, but check boxes are set to checked rather
            // than cleared. The method recurses into nested containers.
            foreach (Control ctrl in coll) {
                TextBox txtBox = ctrl as TextBox;
                if (txtBox != null)
                    txtBox.Text = "";
                else {
                    ComboBox cboBox = ctrl as ComboBox;
                    if (cboBox != null)
                        cboBox.Text = "";
                    else {
                        CheckBox chkBox = ctrl as CheckBox;
                        if (chkBox != null)
                            chkBox.Checked = true;
                    }
                }

                if (ctrl.Controls.Count > 0)
                    ClearAllEntries(ctrl.Controls);
            }
        }

        /// <summary>
        /// For an existing site this relies on Load having filled at least one row, because Load
        /// returns before reaching this point when the table is empty. The site ID box is enabled
        /// only for a new site, so an existing site's ID cannot be edited.
        /// </summary>
        private void LoadFieldData() {
            if (m_newSite) {
                ClearAllEntries(Controls);
                SelectedMeter = DatabaseKey.Empty;
                FillNextTestDateComboBox(DateTime.MinValue);
                txtSiteID.Enabled = true;
            } else {
                // Reads the first row, which is the one FillBySiteId loaded.
                PowerMasterDataSet.SiteDescriptionRow row = (PowerMasterDataSet.SiteDescriptionRow) m_siteTable.Rows[0];
                txtSiteID.Text = row.SiteID;
                txtCustomer.Text = row.IsCustomerNull() ? "" : row.Customer;
                txtAccountNo.Text = (row.IsAccountNumberNull() ? "" : row.AccountNumber);
                txtAddress1.Text = (row.IsAddress1Null() ? "" : row.Address1);
                txtAddress2.Text = (row.IsAddress2Null() ? "" : row.Address2);
                cboCity.Text = (row.IsCityNull() ? "" : row.City);
                cboState.Text = (row.IsStateNull() ? "" : row.State);
                cboZip.Text = (row.IsZipNull() ? "" : row.Zip);
                cboCountry.Text = (row.IsCountryNull() ? "" : row.Country);
                txtPhone.Text = (row.Telephone);
                txtBillingMultiplier.Text = (row.IsBillingMultiplierNull() ? "" : row.BillingMultiplier.ToString());
                txtMfgSN.Text = (row.IsMeterSNNull() ? "" : row.MeterSN);
                txtMeterNo.Text = (row.IsMeterNumberNull() ? "" : row.MeterNumber);
                if (row.IsKtNull()) {
                    txtKt.Text = "";
                } else {
                    // Converts the stored Kt into the display unit chosen in the configuration.
                    txtKt.Text = Configuration.ConvertKtToImpPerKWH_DISPLAYSTRING_IfNeeded(row.Kt);
                }

                /***********************************************************/
                txtSiteID.Enabled = false;
                
                
                try {
                    // A null or non-empty value is written to the combo box text. An empty string,
                    // or a typed accessor that throws because the column is null, falls back to
                    // the first item.
                    if ( row.MeterForm == null || row.MeterForm.Length != 0 ) {
                        cboMeterForm.Text = row.MeterForm;
                    } else {
                        cboMeterForm.SelectedIndex = 0;
                    }
                } catch {
                    cboMeterForm.SelectedIndex = 0;
                }

                try {
                    if ( row.Service == null || row.Service.Length != 0 ) {
                        cboService.Text = row.Service;
                    } else {
                        cboService.SelectedIndex = 0;
                    }
                } catch {
                    cboService.SelectedIndex = 0;
                }

                

                // These assignments must come after the service combo boxes are set, because those
                // selections refill the service type and meter lists that these setters search.
                SelectedServiceType = row.ServiceTypeFileName;
                SelectedMeter = row.MeterKey;
                // If NextTest cannot be read, for example because the column is null, the list is
                // rebuilt around today's date and the site is saved at once. A failed save has
                // already shown its error, so the form still opens for the fields to be corrected.
                try {
                    FillNextTestDateComboBox(row.NextTest);
                } catch {
                    FillNextTestDateComboBox(SystemTime.GetLocalTime());
                    try { SaveSite(); } catch { }
                }
                
            }
        }

        /// <summary>
        /// Adjusts the position of a label to be displayed easily on top of the first row of a panel.
        /// </summary>
        /// <param name="ctrl">control to caption</param>
        /// <param name="lbl">a label that will be captioning it</param>
        /// <param name="caption">the text for the caption.</param>
        private void SetCaption(Control ctrl, Label lbl, string caption) {
            // Sizes the label to its text and places it just above the control. For example, a
            // control at Top 97 with a 14 pixel label puts the label at 97 - (14 + 2) = 81.
            lbl.Text = caption;
            Ui.Drawing.AutoSizeSingleLine(lbl);
            lbl.Location = new Point(ctrl.Left, ctrl.Top - (lbl.Height + 2 /* to make the text higher up so not to overlay the rectangle */));
        }

        /// <summary>
        /// Runs in this order: fill the lookup lists, colour the required fields, attach the live
        /// required-field handlers, load the row if one is being edited, copy it into the controls,
        /// and snapshot the fields. Because the snapshot is taken after loading, the loaded values
        /// count as unchanged, and save stays disabled until the user edits something.
        /// </summary>
        private void frmSiteEditor_Load(object sender, EventArgs e) {

            // The meter list is filtered by whatever the meter form combo box shows at this point.
            FillMeterComboBox();
            FillAddressComboBoxes();
            FillMeterFormComboBox();

            UpdateRequiredFields();

            // show immediately which fields are critically required
            txtSiteID.TextChanged += new EventHandler(RequiredTextFieldChanged);
            cboServiceType.SelectedIndexChanged += new EventHandler(RequiredComboBoxFieldChanged);
            cboMeter.SelectedIndexChanged += new EventHandler(RequiredComboBoxFieldChanged);
            txtKt.TextChanged += new EventHandler(RequiredTextFieldChanged);


            if (!m_newSite) {

                // Fills m_siteTable with the rows whose site ID matches the requested one.
                using (TordeniaSiteDescriptionTableAdapter tbl = Product.Program.Database.SiteDescriptionTableAdapter) {
                    tbl.FillBySiteId(m_siteTable, m_siteToEdit, false);
                }

                // Close() does not stop this method, so it returns here instead of loading the
                // fields from the empty table.
                if (m_siteTable.Rows.Count < 1) {
                    Forms.PromptFormEx.ExecuteMessagePrompt(Product.Resources.Strings.CannotFindSite, String.Format(Product.Resources.Strings.CannotFindSite, m_siteToEdit), true);
                    Close();
                    return;
                }

            }
            LoadFieldData();
            // Marks the loaded state as the baseline that FieldDataChanged compares against.
            SnapshotFieldData();


            SoftKeys.DisableKey(SK_SAVE);

        }

        /// <summary>
        /// Fills a combobox with a simple list of items.
        /// </summary>
        /// <param name="cbo">combobox</param>
        /// <param name="valueList">values</param>
        private void FillPlainOldStringComboBox(ComboBox cbo, List<String> valueList) {
            // Replaces every item with the given strings, in order.
            ComboBox.ObjectCollection items = cbo.Items;
            items.Clear();
            foreach (String str in valueList)
                items.Add(str);
        }

        /// <summary>
        /// Builds the choices from today plus 0.5, 1, 2, 3, 4, 5, 6 and 8 years, and adds firstDate
        /// when it is set. Entries are keyed by ticks in a SortedList, so the list comes out in
        /// ascending date order, and a repeated date is dropped when Add throws ArgumentException
        /// on the duplicate key. At most 9 entries are possible, which is the capacity.
        /// </summary>
        private void FillNextTestDateComboBox(DateTime firstDate){
            Double[] testYearsArray = {0.5, 1,2,3,4,5, 6, 8};
            int MAX_NUM_TEST_OPTIONS = testYearsArray.GetLength(0) + 1;
            SortedList<Int64, DateTime> dateList = new SortedList<Int64, DateTime>(MAX_NUM_TEST_OPTIONS);

            // DateTime.MinValue means no stored date. The date to select then becomes the current
            // time, and nothing extra is added to the list.
            if (firstDate > DateTime.MinValue)
                dateList.Add(firstDate.Ticks, firstDate);
            else
                firstDate = SystemTime.GetLocalTime();

            DateTime today = SystemTime.GetLocalTime();
            foreach (Double testYears in testYearsArray) {
                DateTime testYearsLater = FutureDate(today, testYears);
                try {
                    dateList.Add(testYearsLater.Ticks, testYearsLater);
                } catch (ArgumentException) {
                    //duplicate Key
                }
            }

            m_nextTestDateList = new StringAndValueList<DateTime>(dateList.Count);
            foreach (KeyValuePair<Int64, DateTime> pair in dateList) {
                DateTime date = pair.Value;
                m_nextTestDateList.Add(new StringAndValueList<DateTime>.Entry(date.ToString("yyy MMM dd"), date));
            }

            // Fills the combo box and selects the entry whose value is firstDate.
            m_nextTestDateList.FillComboBoxSelectInternalValue(cboNextTestDate, firstDate);
        }

        /// <summary>
        /// Fills the cities and states combo boxes.
        /// </summary>
        private void FillAddressComboBoxes() {
            // Each query gets its own adapter. Any failure ends the whole method quietly, so the
            // combo boxes after the failing one stay unfilled.
            try {
                using (TordeniaSiteDescriptionTableAdapter adapter = Program.Database.SiteDescriptionTableAdapter) {
                    FillPlainOldStringComboBox(cboCity, adapter.GetUniqueCities());
                }
                using (TordeniaSiteDescriptionTableAdapter adapter = Program.Database.SiteDescriptionTableAdapter) {
                    FillPlainOldStringComboBox(cboState, adapter.GetUniqueStates());
                }
                using (TordeniaSiteDescriptionTableAdapter adapter = Program.Database.SiteDescriptionTableAdapter) {
                    FillPlainOldStringComboBox(cboCountry, adapter.GetUniqueCountries());
                }
                using (TordeniaSiteDescriptionTableAdapter adapter = Program.Database.SiteDescriptionTableAdapter) {
                    FillPlainOldStringComboBox(cboZip, adapter.GetUniqueZip());
                }
            } catch { 
            }
        }

        /// <summary>
        /// Whole-year steps keep the same month and day in the target year. When that date does not
        /// exist, as with a leap day landing in a non-leap year, the constructor throws and the
        /// method falls back to adding days. Fractional steps always add 365.25 days per year, so
        /// 0.5 years adds 182.625 days, which gives a result half a day off midnight.
        /// </summary>
        private DateTime FutureDate(DateTime date, double yearsLater) {
            if (yearsLater == (Int32)yearsLater)
                try {
                    return new DateTime((Int32) (date.Year + yearsLater), date.Month, date.Day);
                } catch {
                    //maybe it's a leap day
                }
            return date + TimeSpan.FromDays(365.25 * yearsLater);
        }

        /// <summary>
        /// Populates the service type combobox according to the type of the selected meter.
        /// </summary>
        private void FillServiceTypeComboBox() {
            string meterForm = cboMeterForm.Text;
            String service = cboService.Text;
            

            List<String> choices = new List<String>();

            // Getting Service Type of empty string
            if ( meterForm.Length == 0 || service.Length == 0 ) {
                return;
            }

            // Both collections are cleared together to keep their indexes aligned for
            // SelectedServiceType.
            cboServiceType.Items.Clear();
            m_serviceTypeList.Clear();

            using ( PowerMasterDataSet.MeterServiceDefinitionDataTable defs = new PowerMasterDataSet.MeterServiceDefinitionDataTable() ) {
                using ( TordeniaMeterServiceDefinitionTableAdapter defsAdapter = Program.Database.MeterServiceDefinitionTableAdapter ) {
                    //no reason to store names in a seperate array, each row given
                    //in the loop will have FileName as one of its object items
                    defsAdapter.FillByMeterFormAndService( defs, meterForm, service );
                }

                foreach ( PowerMasterDataSet.MeterServiceDefinitionRow def in defs ) {
                    // Definitions whose file name ends in "M" are left out. Each item shows the
                    // service and file name, while the parallel list keeps only the file name.
                    if ( !def.FileName.EndsWith( "M" ) ) {
                        string itemName = def.Service + " - " +def.FileName;
                        cboServiceType.Items.Add( itemName );
                        m_serviceTypeList.Add( def.FileName );
                    }
                }
            }

            // Selecting the first item raises SelectedIndexChanged, which refills the meter list.
            if ( cboServiceType.Items.Count > 0 )
                cboServiceType.SelectedIndex = 0;
        }

        private void FillMeterComboBox() {

            using (TordeniaMeterTableAdapter adapter = Program.Database.MeterTableAdapter) {
                
                // Replaces m_meterList, so SelectedMeter afterwards resolves against the new list
                // filtered by the current meter form text.
                m_meterList = adapter.GetMeterListWithMeterForm(true, true, cboMeterForm.Text);
                SetCaption(cboMeter, lblMeterCaption, adapter.GetMeterListCaption());   
            }

            m_meterList.FillComboBox(cboMeter);
        }


        /// <summary>
        /// Once the meter forms are listed, the service and service type lists are rebuilt to
        /// follow the selected form.
        /// </summary>
        private void FillMeterFormComboBox(){
            using ( TordeniaMeterServiceDefinitionTableAdapter adapter = Program.Database.MeterServiceDefinitionTableAdapter )
                m_meterFormList = adapter.GetUniqueMeterFormList(true, TordeniaMeterServiceDefinitionTableAdapter.WhichMeterForms.NON_Z_FORMS_ONLY);

                
            m_meterFormList.FillComboBox( cboMeterForm );
            FillServiceComboBox();
            FillServiceTypeComboBox();

        }

        private void FillServiceComboBox(){
            String metForm = cboMeterForm.Text;
            using ( TordeniaMeterServiceDefinitionTableAdapter adapter = Program.Database.MeterServiceDefinitionTableAdapter ) {
                // Loads the services defined for the selected meter form.
                m_serviceList = adapter.GetServiceFromMeterForm( metForm, true ); 
            }

            m_serviceList.FillComboBox( cboService );
        }


        /// <summary>
        /// Creates a new site (if applicable) and sets the saved site flag.
        /// </summary>
        private void SaveSite() {
            // Validation failures and database errors both end in the catch block. It shows one
            // message listing the problem, clears the table for a new site, and rethrows, so
            // callers only need to stop.
            try {
                ValidateFields(); //valid site check

                String accountNumber = txtAccountNo.Text.Trim();
                float billingMultiplier = ConvertString.ToSingle(txtBillingMultiplier.Text, 0);

                float kt_f = 0;
                bool ktHasBeenEntered = false;
                // Kt stays null when the box is empty or cannot be parsed. Otherwise the displayed
                // value is converted back to the internal unit before it is stored.
                try {
                    if (!String.IsNullOrEmpty(txtKt.Text)) {
                        kt_f = Configuration.ConvertToInternalValueIfNeeded(Convert.ToSingle(txtKt.Text));
                        ktHasBeenEntered = true;
                    }
                } catch {
                    //if txtKt cannot be converted to a float, Kt will be NULL.
                }


                PowerMasterDataSet.SiteDescriptionRow row = m_siteTable.NewSiteDescriptionRow();
                // The new row starts as a copy of the loaded one, so the fields this form does not
                // show (primary voltage, substation, CTs, PTs, AMR, IP address...) keep their values.
                if (m_siteTable.Rows.Count > 0)
                    row.ItemArray = m_siteTable.Rows[0].ItemArray;
                // Every save gives the row a freshly generated key, so the copied key is
                // overwritten and the update inserts a new row instead of changing the one it was
                // copied from.
                DatabaseKey newKey = DatabaseKey.Generate();
                row.SiteDescription_Key = newKey.Value;
                row.SiteID = (txtSiteID.Text);
                row.Customer = (txtCustomer.Text.Trim());
                row.AccountNumber = (accountNumber);
                row.Address1 = (txtAddress1.Text.Trim());
                row.Address2 = (txtAddress2.Text.Trim());
                row.City = (cboCity.Text.Trim());
                row.State = (cboState.Text.Trim());
                row.Zip = (cboZip.Text.Trim());
                row.Country = (cboCountry.Text.Trim());
                row.Telephone = (txtPhone.Text.Trim());
                row.BillingMultiplier = (billingMultiplier);
                row.MeterSN = (txtMfgSN.Text.Trim());
                row.MeterNumber = (txtMeterNo.Text.Trim());
                row.MeterForm = (cboMeterForm.Text);
                row.Service = (cboService.Text);
                row.InternallyAltered = false;
                // NextTestDate is DateTime.MinValue if no date is selected.
                row.NextTest = NextTestDate;
                
                row.Meter_Key = SelectedMeter.Value;
                row.TestSetupKey = SelectedSiteTestSetup;
                // Stored with the ".SRV" extension, which is the same form the SelectedServiceType
                // setter matches when the site is loaded again.
                row.ServiceTypeFileName = (SelectedServiceType + ".SRV");
                if (ktHasBeenEntered)
                    row.Kt = kt_f;
                else
                    row.SetKtNull();
                row.LastModified = SystemTime.GetLocalTime();
                // The previous row's TestDate is carried over, because no control on this form
                // edits it.
                if (m_siteTable.Rows.Count > 0) {
                    PowerMasterDataSet.SiteDescriptionRow previouslySavedRow = (PowerMasterDataSet.SiteDescriptionRow) m_siteTable.Rows[0];
                    try {
                        row.TestDate = previouslySavedRow.TestDate;
                    } catch {
                        //testdate might not exist in the table, leave it.
                    }
                }


                // The row is added to the table before the error check, because GetColumnsInError
                // reads errors set on the row.
                m_siteTable.Rows.Add(row);

                bool hasError = row.HasErrors;

                if (hasError) {
                    StringBuilder sb = new StringBuilder();
                    if (hasError)
                        foreach (DataColumn column in row.GetColumnsInError())
                            sb.Append(String.Format("\n{0}", row.GetColumnError(column)));
                    throw new ApplicationException(sb.ToString());
                }

                using (TordeniaSiteDescriptionTableAdapter adapter = Program.Database.SiteDescriptionTableAdapter) {
                    adapter.AdoTableAdapter.Update(m_siteTable);
                }
                // After the first save of a new site, its ID is locked like an existing site's.
                // This also stops ValidateFields from running the duplicate-ID check on later
                // saves.
                if (m_newSite && txtSiteID.Enabled)
                    txtSiteID.Enabled = false;

                m_savedSite = true;
                savedSiteKey = newKey;
                // Takes a new snapshot so the saved values are no longer counted as changes.
                SnapshotFieldData();
            } catch (Exception ex) {
                PromptForm.ExecuteMessagePrompt(Strings.Problem, String.Format("{0}:\n{1}", Strings.CouldNotSaveDataPleaseCorrectTheFollowingProblems, ex.Message), false, Strings.Continue, Product.LowLevel.DataDll.TORDENIA_IsSmallScreen());
                // For a new site the whole table is emptied so that the failed row is not carried
                // into a later save.
                if (m_newSite)
                    m_siteTable.Clear();
                throw;
            }
        }

        /// <summary>
        /// Handler to execute when the save and exit key is pressed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void skSaveExit_Press(object sender, EventArgs e) {
            // A failed save shows its own message and leaves the form open. When nothing has
            // changed, the form closes without saving.
            if (FieldDataChanged)
                try { SaveSite(); } catch { return; }
            DialogResult = DialogResult.OK;
        }

        private void skMeterEditor_Press(Object sender, EventArgs e) {
            // Opens the meter editor on the current meter. The list is refilled before the
            // returned key is selected, so a newly created meter can be found in it.
            using (Forms.frmMeterEditor frm = new Forms.frmMeterEditor(SelectedMeter, false, null)) {
                DialogResult result = frm.ShowDialog();
                if (frm.DatabaseChanged) {
                    FillMeterComboBox();
                }
                if (result == DialogResult.OK) {
                    SelectedMeter = frm.SelectedKey;
                }
            }
        }

        private void skSwitchPage_Press(Object sender, EventArgs e) {
            // ok - change the page index
            ActivateNextPage();

            // the meter editor key is only available on the meter page
            if (CurrentPageNumber() == 2)
                SoftKeys.EnableKey(SK_METER_EDITOR);
            else
                SoftKeys.DisableKey(SK_METER_EDITOR);
        }

        /// <summary>
        /// Moves focus to the next section of the current page through the base form.
        /// </summary>
        private void skTabSection_Press(Object sender, EventArgs e) {
            ActivateNextSection();
        }

        /// <summary>
        /// Adds an error to a stringbuilder with added checks to prevent erroneous formatting.
        /// </summary>
        /// <param name="sb"></param>
        /// <param name="format"></param>
        /// <param name="items"></param>
        private void ValidationError(StringBuilder sb, String format, params Object[] items) {
            // When items is null, the format string is appended as it is and never passed to
            // String.Format. This is how the Kt message is added.
            String str = items == null ? format : String.Format(format, items);
            sb.Append("\n" + str);
        }

        /// <summary>
        /// Adds an error naming the field and its limit when the text is longer than the column's
        /// MaxLength.
        /// </summary>
        private void ValidateFieldLength(StringBuilder sb, String fieldName, String fieldData, Int32 maxLength) {
            if (fieldData.Length > maxLength)
                ValidationError(sb, Product.Resources.Strings.FieldCharacterLimit, maxLength, fieldName);
        }

        private void ValidateFields() {

            /*
             
             ServiceType must be selected
             SiteId must be supplied and not conflict with existing SiteId's
             Meter must be selected or Kt must be specified

             */




            String siteId = txtSiteID.Text;
            // Reads the visible text, so any service type text counts as chosen.
            String serviceType = cboServiceType.Text;


            string reqFieldTemplate = Strings.PleaseEnterValueForItem;
            StringBuilder sb = new StringBuilder();
            if (String.IsNullOrEmpty(siteId))
                ValidationError(sb, reqFieldTemplate, Strings.SiteId);
            else
                if (m_newSite && txtSiteID.Enabled)
                    using (TordeniaSiteDescriptionTableAdapter adapter = Program.Database.SiteDescriptionTableAdapter) {
                        if (adapter.CountSiteIdInstances(siteId) > 0) {
                            string dupFieldTemplate = siteId + " " + Strings.ItemNameAlreadyExists;
                            ValidationError(sb, dupFieldTemplate, Strings.SiteId, siteId);
                        }
                    }
            if (String.IsNullOrEmpty(serviceType))
                ValidationError(sb, reqFieldTemplate, Strings.ServiceType);

            if (InvalidKt)
                ValidationError(sb, 
                    Strings.IfNoMeterisSelectedYouMustEnteraValueGreaterThan0ForKt,
                    null
                );


            ValidateFieldLength(sb, Strings.City, cboCity.Text, m_siteTable.CityColumn.MaxLength);
            ValidateFieldLength(sb, Strings.StateOrProvince, cboState.Text, m_siteTable.StateColumn.MaxLength);
            ValidateFieldLength(sb, Strings.Country, cboCountry.Text, m_siteTable.CountryColumn.MaxLength);

            // All the problems found are reported together in a single exception message, one per
            // line.
            if (sb.Length > 0)
                throw new ApplicationException(sb.ToString());
        }

        /// <summary>
        /// Gives the focus to the specified control if it is enabled.
        /// </summary>
        /// <param name="ctrl"></param>
        private void MaybeFocus(Control ctrl) {
            // Focus is given only to enabled controls.
            if (ctrl.Enabled)
                ctrl.Focus();
        }

        /// <summary>
        /// Changing the service type refreshes the meter list.
        /// </summary>
        private void cboServiceType_SelectedIndexChanged(object sender, EventArgs e) {
            FillMeterComboBox();
        }

        private string GetNormalizedIpQuad(string val) {
            try {
                byte val_b = Convert.ToByte(val);
                return val_b.ToString();
            } catch {
                return "0";
            }
        }

        private void RequiredTextFieldChanged(Object sender, EventArgs e) {
            UpdateRequiredFields();
        }


        private void RequiredComboBoxFieldChanged(Object sender, EventArgs e) {
            UpdateRequiredFields();
        }

        /// <summary>
        /// Refills in dependency order (service, then service type, then meter) and mirrors the
        /// meter form onto the read-only box on the meter page.
        /// </summary>
        private void OnMeterFormChanged(object sender, EventArgs e) {

            FillServiceComboBox();
            FillServiceTypeComboBox();
            FillMeterComboBox();

            txtMeterFormMeter.Text = cboMeterForm.Text;
        }

        /// <summary>
        /// A service change rebuilds only the lists that depend on the service.
        /// </summary>
        private void OnServiceChanged(object sender, EventArgs e) {
            FillServiceTypeComboBox();
            FillMeterComboBox();
        }

        /// <summary>
        /// Shows the selected meter's Kt in the read-only box, converted to the display unit.
        /// </summary>
        private void OnMeterChange(object sender, EventArgs e) {
            DatabaseKey meter = m_meterList.GetSelectedValue(cboMeter, DatabaseKey.Empty);
            MeterInfo mi = MeterInfo.Load(meter);
            txtKtMeter.Text = Configuration.ConvertKtToImpPerKWH_DISPLAYSTRING_IfNeeded(mi.Kt);            
        }

        /// <summary>
        /// Colours the date red when it is in the past, orange when it is within
        /// TEST_SOON_WARNING_DAYS, and green otherwise. For example, a date 5 days ahead falls
        /// before now + 10 days and is shown in orange.
        /// </summary>
        private void cboNextTestDate_SelectedIndexChanged(object sender, EventArgs e) {
            DateTime nextTestDate = NextTestDate;
            DateTime now = SystemTime.GetLocalTime();
            DateTime doItSoonDate = now + TimeSpan.FromDays(TEST_SOON_WARNING_DAYS);

            Color color;

            if(nextTestDate < now)
                color = PAST_DATE_COLOR;

            else if(nextTestDate < doItSoonDate)
                color = SOON_DATE_COLOR;

            else
                color = OK_DATE_COLOR;

            cboNextTestDate.ForeColor = color;
        }

        private void OnKeyUp(object sender, KeyEventArgs e) {
        }

        /// <summary>
        /// Dispose of resources previously used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing) {
            // The m_disposed flag makes repeat calls do nothing, and base.Dispose runs in finally
            // even if scrubbing throws. Managed members are scrubbed and released only when
            // disposing is true.
            if (!m_disposed) {
                try {
                    if (disposing) {
                        if (components != null) {
                            components.Dispose();
                        }
                        Disposal.Scrub(m_siteTable);
                        Disposal.Scrub(m_relatedSoftKeyDict);
                        Disposal.Scrub(m_testSetupList);
                        Disposal.Scrub(m_serviceTypeList);
                        Disposal.Scrub(m_meterList);
                        m_siteTable = null;
                        m_relatedSoftKeyDict = null;
                        m_meterList = null;
                        m_serviceTypeList = null;
                        m_siteToEdit = null;
                        m_meterFormList = null;
                        m_serviceList = null;
                        m_testSetupList = null;
                        this.cboCity = null;
                        this.cboCountry = null;
                        this.cboMeter = null;
                        this.cboServiceType = null;
                        this.cboState = null;
                        this.cboMeterForm = null;
                        this.cboService = null;
                        this.lblAccountNo = null;
                        this.lblAddress1 = null;
                        this.lblAddress2 = null;
                        this.lblBillingMult = null;
                        this.lblCity = null;
                        this.lblCountry = null;
                        this.lblCustomer = null;
                        this.lblKtMeter = null;
                        this.lblMeter = null;
                        this.lblMeter1 = null;
                        this.lblMeterCaption = null;
                        this.lblMeterNo = null;
                        this.lblMeterSN = null;
                        this.lblServiceType = null;
                        this.lblSiteID = null;
                        this.lblStateProv = null;
                        this.lblPhone = null;
                        this.lblEnterKt = null;
                        this.lblKt = null;
                        this.label8 = null;
                        this.lblZip = null;
                        this.lblMeterForm = null;
                        this.lblService = null;
                        this.lblMeterFormMeter = null;
                        this.pnlPage1 = null;
                        this.pnlPage2 = null;
                        this.pnlPage3 = null;
                        this.txtAccountNo = null;
                        this.txtAddress1 = null;
                        this.txtAddress2 = null;
                        this.txtBillingMultiplier = null;
                        this.txtCustomer = null;
                        this.txtKtMeter = null;
                        this.txtMeterNo = null;
                        this.txtMfgSN = null;
                        this.txtSiteID = null;
                        this.txtPhone = null;
                        this.txtKt = null;
                        this.txtMeterFormMeter = null;
                        this.cboZip = null;
                        this.cboNextTestDate = null;
                        this.lblNextTest = null;
                        this.m_nextTestDateList = null;
                    }
                    m_disposed = true;
                } finally {
                    base.Dispose(disposing);
                }
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.pnlPage1 = new System.Windows.Forms.Panel();
            this.cboNextTestDate = new System.Windows.Forms.ComboBox();
            this.lblNextTest = new System.Windows.Forms.Label();
            this.cboMeterForm = new System.Windows.Forms.ComboBox();
            this.lblMeterForm = new System.Windows.Forms.Label();
            this.cboService = new System.Windows.Forms.ComboBox();
            this.lblService = new System.Windows.Forms.Label();
            this.lblEnterKt = new System.Windows.Forms.Label();
            this.lblKt = new System.Windows.Forms.Label();
            this.txtKt = new System.Windows.Forms.TextBox();
            this.cboServiceType = new System.Windows.Forms.ComboBox();
            this.lblServiceType = new System.Windows.Forms.Label();
            this.lblSiteID = new System.Windows.Forms.Label();
            this.txtSiteID = new System.Windows.Forms.TextBox();
            this.lblAccountNo = new System.Windows.Forms.Label();
            this.lblAddress1 = new System.Windows.Forms.Label();
            this.lblAddress2 = new System.Windows.Forms.Label();
            this.lblCustomer = new System.Windows.Forms.Label();
            this.txtAccountNo = new System.Windows.Forms.TextBox();
            this.txtAddress1 = new System.Windows.Forms.TextBox();
            this.txtAddress2 = new System.Windows.Forms.TextBox();
            this.txtCustomer = new System.Windows.Forms.TextBox();
            this.lblPhone = new System.Windows.Forms.Label();
            this.txtPhone = new System.Windows.Forms.TextBox();
            this.cboCity = new System.Windows.Forms.ComboBox();
            this.cboCountry = new System.Windows.Forms.ComboBox();
            this.cboMeter = new System.Windows.Forms.ComboBox();
            this.cboState = new System.Windows.Forms.ComboBox();
            this.lblBillingMult = new System.Windows.Forms.Label();
            this.lblCity = new System.Windows.Forms.Label();
            this.lblCountry = new System.Windows.Forms.Label();
            this.lblKtMeter = new System.Windows.Forms.Label();
            this.lblMeter = new System.Windows.Forms.Label();
            this.lblMeter1 = new System.Windows.Forms.Label();
            this.lblMeterCaption = new System.Windows.Forms.Label();
            this.lblMeterNo = new System.Windows.Forms.Label();
            this.lblMeterSN = new System.Windows.Forms.Label();
            this.lblStateProv = new System.Windows.Forms.Label();
            this.lblZip = new System.Windows.Forms.Label();
            this.txtBillingMultiplier = new System.Windows.Forms.TextBox();
            this.txtKtMeter = new System.Windows.Forms.TextBox();
            this.txtMeterNo = new System.Windows.Forms.TextBox();
            this.txtMfgSN = new System.Windows.Forms.TextBox();
            this.pnlPage2 = new System.Windows.Forms.Panel();
            this.cboZip = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.pnlPage3 = new System.Windows.Forms.Panel();
            this.txtMeterFormMeter = new System.Windows.Forms.TextBox();
            this.lblMeterFormMeter = new System.Windows.Forms.Label();
            this.pnlPage1.SuspendLayout();
            this.pnlPage2.SuspendLayout();
            this.pnlPage3.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlPage1
            // 
            this.pnlPage1.Controls.Add(this.cboNextTestDate);
            this.pnlPage1.Controls.Add(this.lblNextTest);
            this.pnlPage1.Controls.Add(this.cboMeterForm);
            this.pnlPage1.Controls.Add(this.lblMeterForm);
            this.pnlPage1.Controls.Add(this.cboService);
            this.pnlPage1.Controls.Add(this.lblService);
            this.pnlPage1.Controls.Add(this.lblEnterKt);
            this.pnlPage1.Controls.Add(this.lblKt);
            this.pnlPage1.Controls.Add(this.txtKt);
            this.pnlPage1.Controls.Add(this.cboServiceType);
            this.pnlPage1.Controls.Add(this.lblServiceType);
            this.pnlPage1.Controls.Add(this.lblSiteID);
            this.pnlPage1.Controls.Add(this.txtSiteID);
            this.pnlPage1.Location = new System.Drawing.Point(3, 24);
            this.pnlPage1.Name = "pnlPage1";
            this.pnlPage1.Size = new System.Drawing.Size(480, 252);
            // 
            // cboNextTestDate
            // 
            this.cboNextTestDate.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.cboNextTestDate.Location = new System.Drawing.Point(104, 163);
            this.cboNextTestDate.Name = "cboNextTestDate";
            this.cboNextTestDate.Size = new System.Drawing.Size(175, 23);
            this.cboNextTestDate.TabIndex = 21;
            // 
            // lblNextTest
            // 
            this.lblNextTest.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblNextTest.Location = new System.Drawing.Point(3, 166);
            this.lblNextTest.Name = "lblNextTest";
            this.lblNextTest.Size = new System.Drawing.Size(95, 20);
            this.lblNextTest.Text = "Next Test";
            this.lblNextTest.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cboMeterForm
            // 
            this.cboMeterForm.Items.Add(((object) ("0")));
            this.cboMeterForm.Items.Add(((object) ("1")));
            this.cboMeterForm.Items.Add(((object) ("2")));
            this.cboMeterForm.Items.Add(((object) ("3")));
            this.cboMeterForm.Items.Add(((object) ("4")));
            this.cboMeterForm.Items.Add(((object) ("5")));
            this.cboMeterForm.Items.Add(((object) ("6")));
            this.cboMeterForm.Items.Add(((object) ("7")));
            this.cboMeterForm.Items.Add(((object) ("8")));
            this.cboMeterForm.Items.Add(((object) ("9")));
            this.cboMeterForm.Items.Add(((object) ("10")));
            this.cboMeterForm.Location = new System.Drawing.Point(104, 64);
            this.cboMeterForm.Name = "cboMeterForm";
            this.cboMeterForm.Size = new System.Drawing.Size(150, 23);
            this.cboMeterForm.TabIndex = 2;
            this.cboMeterForm.SelectedIndexChanged += new System.EventHandler(this.OnMeterFormChanged);
            // 
            // lblMeterForm
            // 
            this.lblMeterForm.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblMeterForm.Location = new System.Drawing.Point(8, 64);
            this.lblMeterForm.Name = "lblMeterForm";
            this.lblMeterForm.Size = new System.Drawing.Size(89, 20);
            this.lblMeterForm.Text = "Meter Form";
            this.lblMeterForm.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cboService
            // 
            this.cboService.Items.Add(((object) ("0")));
            this.cboService.Items.Add(((object) ("1")));
            this.cboService.Items.Add(((object) ("2")));
            this.cboService.Items.Add(((object) ("3")));
            this.cboService.Items.Add(((object) ("4")));
            this.cboService.Items.Add(((object) ("5")));
            this.cboService.Items.Add(((object) ("6")));
            this.cboService.Items.Add(((object) ("7")));
            this.cboService.Items.Add(((object) ("8")));
            this.cboService.Items.Add(((object) ("9")));
            this.cboService.Items.Add(((object) ("10")));
            this.cboService.Location = new System.Drawing.Point(104, 101);
            this.cboService.Name = "cboService";
            this.cboService.Size = new System.Drawing.Size(302, 23);
            this.cboService.TabIndex = 3;
            this.cboService.SelectedIndexChanged += new System.EventHandler(this.OnServiceChanged);
            // 
            // lblService
            // 
            this.lblService.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblService.Location = new System.Drawing.Point(8, 101);
            this.lblService.Name = "lblService";
            this.lblService.Size = new System.Drawing.Size(84, 20);
            this.lblService.Text = "Service";
            this.lblService.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblEnterKt
            // 
            this.lblEnterKt.Location = new System.Drawing.Point(269, 37);
            this.lblEnterKt.Name = "lblEnterKt";
            this.lblEnterKt.Size = new System.Drawing.Size(205, 50);
            this.lblEnterKt.Text = "Note: Enter Kt here";
            // 
            // lblKt
            // 
            this.lblKt.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblKt.Location = new System.Drawing.Point(346, 15);
            this.lblKt.Name = "lblKt";
            this.lblKt.Size = new System.Drawing.Size(39, 20);
            this.lblKt.Text = "Kt";
            this.lblKt.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtKt
            // 
            this.txtKt.Location = new System.Drawing.Point(391, 11);
            this.txtKt.MaxLength = 20;
            this.txtKt.Name = "txtKt";
            this.txtKt.Size = new System.Drawing.Size(58, 23);
            this.txtKt.TabIndex = 1;
            // 
            // cboServiceType
            // 
            this.cboServiceType.Location = new System.Drawing.Point(104, 134);
            this.cboServiceType.Name = "cboServiceType";
            this.cboServiceType.Size = new System.Drawing.Size(302, 23);
            this.cboServiceType.TabIndex = 4;
            this.cboServiceType.SelectedIndexChanged += new System.EventHandler(this.cboServiceType_SelectedIndexChanged);
            // 
            // lblServiceType
            // 
            this.lblServiceType.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblServiceType.Location = new System.Drawing.Point(3, 134);
            this.lblServiceType.Name = "lblServiceType";
            this.lblServiceType.Size = new System.Drawing.Size(94, 20);
            this.lblServiceType.Text = "Service Type";
            this.lblServiceType.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblSiteID
            // 
            this.lblSiteID.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblSiteID.Location = new System.Drawing.Point(3, 11);
            this.lblSiteID.Name = "lblSiteID";
            this.lblSiteID.Size = new System.Drawing.Size(94, 20);
            this.lblSiteID.Text = "Site ID";
            this.lblSiteID.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtSiteID
            // 
            this.txtSiteID.Location = new System.Drawing.Point(104, 10);
            this.txtSiteID.MaxLength = 32;
            this.txtSiteID.Name = "txtSiteID";
            this.txtSiteID.Size = new System.Drawing.Size(212, 23);
            this.txtSiteID.TabIndex = 0;
            // 
            // lblAccountNo
            // 
            this.lblAccountNo.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblAccountNo.Location = new System.Drawing.Point(19, 35);
            this.lblAccountNo.Name = "lblAccountNo";
            this.lblAccountNo.Size = new System.Drawing.Size(94, 20);
            this.lblAccountNo.Text = "Account No";
            this.lblAccountNo.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblAddress1
            // 
            this.lblAddress1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblAddress1.Location = new System.Drawing.Point(19, 63);
            this.lblAddress1.Name = "lblAddress1";
            this.lblAddress1.Size = new System.Drawing.Size(94, 20);
            this.lblAddress1.Text = "Address 1";
            this.lblAddress1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblAddress2
            // 
            this.lblAddress2.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblAddress2.Location = new System.Drawing.Point(19, 91);
            this.lblAddress2.Name = "lblAddress2";
            this.lblAddress2.Size = new System.Drawing.Size(94, 20);
            this.lblAddress2.Text = "Address 2";
            this.lblAddress2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblCustomer
            // 
            this.lblCustomer.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblCustomer.Location = new System.Drawing.Point(19, 3);
            this.lblCustomer.Name = "lblCustomer";
            this.lblCustomer.Size = new System.Drawing.Size(94, 20);
            this.lblCustomer.Text = "Customer";
            this.lblCustomer.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtAccountNo
            // 
            this.txtAccountNo.Location = new System.Drawing.Point(120, 35);
            this.txtAccountNo.MaxLength = 20;
            this.txtAccountNo.Name = "txtAccountNo";
            this.txtAccountNo.Size = new System.Drawing.Size(334, 23);
            this.txtAccountNo.TabIndex = 1;
            // 
            // txtAddress1
            // 
            this.txtAddress1.Location = new System.Drawing.Point(120, 63);
            this.txtAddress1.MaxLength = 50;
            this.txtAddress1.Name = "txtAddress1";
            this.txtAddress1.Size = new System.Drawing.Size(334, 23);
            this.txtAddress1.TabIndex = 2;
            // 
            // txtAddress2
            // 
            this.txtAddress2.Location = new System.Drawing.Point(120, 91);
            this.txtAddress2.MaxLength = 50;
            this.txtAddress2.Name = "txtAddress2";
            this.txtAddress2.Size = new System.Drawing.Size(334, 23);
            this.txtAddress2.TabIndex = 3;
            // 
            // txtCustomer
            // 
            this.txtCustomer.Location = new System.Drawing.Point(120, 3);
            this.txtCustomer.MaxLength = 50;
            this.txtCustomer.Name = "txtCustomer";
            this.txtCustomer.Size = new System.Drawing.Size(334, 23);
            this.txtCustomer.TabIndex = 0;
            // 
            // lblPhone
            // 
            this.lblPhone.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblPhone.Location = new System.Drawing.Point(25, 207);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Size = new System.Drawing.Size(89, 20);
            this.lblPhone.Text = "Phone";
            this.lblPhone.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtPhone
            // 
            this.txtPhone.Location = new System.Drawing.Point(120, 204);
            this.txtPhone.MaxLength = 32;
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new System.Drawing.Size(129, 23);
            this.txtPhone.TabIndex = 8;
            // 
            // cboCity
            // 
            this.cboCity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cboCity.Location = new System.Drawing.Point(120, 120);
            this.cboCity.Name = "cboCity";
            this.cboCity.Size = new System.Drawing.Size(334, 23);
            this.cboCity.TabIndex = 4;
            // 
            // cboCountry
            // 
            this.cboCountry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cboCountry.Location = new System.Drawing.Point(119, 175);
            this.cboCountry.Name = "cboCountry";
            this.cboCountry.Size = new System.Drawing.Size(212, 23);
            this.cboCountry.TabIndex = 7;
            // 
            // cboMeter
            // 
            this.cboMeter.Location = new System.Drawing.Point(96, 97);
            this.cboMeter.Name = "cboMeter";
            this.cboMeter.Size = new System.Drawing.Size(374, 23);
            this.cboMeter.TabIndex = 1;
            this.cboMeter.SelectedIndexChanged += new System.EventHandler(this.OnMeterChange);
            // 
            // cboState
            // 
            this.cboState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cboState.Location = new System.Drawing.Point(119, 149);
            this.cboState.Name = "cboState";
            this.cboState.Size = new System.Drawing.Size(78, 23);
            this.cboState.TabIndex = 5;
            // 
            // lblBillingMult
            // 
            this.lblBillingMult.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblBillingMult.Location = new System.Drawing.Point(273, 207);
            this.lblBillingMult.Name = "lblBillingMult";
            this.lblBillingMult.Size = new System.Drawing.Size(94, 20);
            this.lblBillingMult.Text = "Billing Mult";
            this.lblBillingMult.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblCity
            // 
            this.lblCity.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblCity.Location = new System.Drawing.Point(37, 123);
            this.lblCity.Name = "lblCity";
            this.lblCity.Size = new System.Drawing.Size(77, 20);
            this.lblCity.Text = "City";
            this.lblCity.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblCountry
            // 
            this.lblCountry.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblCountry.Location = new System.Drawing.Point(28, 178);
            this.lblCountry.Name = "lblCountry";
            this.lblCountry.Size = new System.Drawing.Size(84, 20);
            this.lblCountry.Text = "Country";
            this.lblCountry.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblKtMeter
            // 
            this.lblKtMeter.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblKtMeter.Location = new System.Drawing.Point(51, 188);
            this.lblKtMeter.Name = "lblKtMeter";
            this.lblKtMeter.Size = new System.Drawing.Size(39, 20);
            this.lblKtMeter.Text = "Kt";
            this.lblKtMeter.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblMeter
            // 
            this.lblMeter.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblMeter.Location = new System.Drawing.Point(5, 100);
            this.lblMeter.Name = "lblMeter";
            this.lblMeter.Size = new System.Drawing.Size(84, 20);
            this.lblMeter.Text = "Meter";
            this.lblMeter.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblMeter1
            // 
            this.lblMeter1.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.lblMeter1.Location = new System.Drawing.Point(3, 13);
            this.lblMeter1.Name = "lblMeter1";
            this.lblMeter1.Size = new System.Drawing.Size(61, 20);
            this.lblMeter1.Text = "Meter";
            this.lblMeter1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblMeterCaption
            // 
            this.lblMeterCaption.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.lblMeterCaption.Location = new System.Drawing.Point(96, 80);
            this.lblMeterCaption.Name = "lblMeterCaption";
            this.lblMeterCaption.Size = new System.Drawing.Size(374, 14);
            this.lblMeterCaption.Text = "Meter Caption";
            // 
            // lblMeterNo
            // 
            this.lblMeterNo.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblMeterNo.Location = new System.Drawing.Point(5, 156);
            this.lblMeterNo.Name = "lblMeterNo";
            this.lblMeterNo.Size = new System.Drawing.Size(84, 20);
            this.lblMeterNo.Text = "Meter No";
            this.lblMeterNo.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblMeterSN
            // 
            this.lblMeterSN.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblMeterSN.Location = new System.Drawing.Point(5, 131);
            this.lblMeterSN.Name = "lblMeterSN";
            this.lblMeterSN.Size = new System.Drawing.Size(84, 20);
            this.lblMeterSN.Text = "SN";
            this.lblMeterSN.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblStateProv
            // 
            this.lblStateProv.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblStateProv.Location = new System.Drawing.Point(29, 152);
            this.lblStateProv.Name = "lblStateProv";
            this.lblStateProv.Size = new System.Drawing.Size(84, 20);
            this.lblStateProv.Text = "State/Prov";
            this.lblStateProv.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblZip
            // 
            this.lblZip.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblZip.Location = new System.Drawing.Point(200, 148);
            this.lblZip.Name = "lblZip";
            this.lblZip.Size = new System.Drawing.Size(64, 20);
            this.lblZip.Text = "Zip";
            this.lblZip.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtBillingMultiplier
            // 
            this.txtBillingMultiplier.Location = new System.Drawing.Point(374, 204);
            this.txtBillingMultiplier.Name = "txtBillingMultiplier";
            this.txtBillingMultiplier.Size = new System.Drawing.Size(80, 23);
            this.txtBillingMultiplier.TabIndex = 9;
            // 
            // txtKtMeter
            // 
            this.txtKtMeter.Location = new System.Drawing.Point(96, 184);
            this.txtKtMeter.MaxLength = 20;
            this.txtKtMeter.Name = "txtKtMeter";
            this.txtKtMeter.Size = new System.Drawing.Size(58, 23);
            this.txtKtMeter.TabIndex = 4;
            // 
            // txtMeterNo
            // 
            this.txtMeterNo.Location = new System.Drawing.Point(96, 155);
            this.txtMeterNo.MaxLength = 20;
            this.txtMeterNo.Name = "txtMeterNo";
            this.txtMeterNo.Size = new System.Drawing.Size(204, 23);
            this.txtMeterNo.TabIndex = 3;
            // 
            // txtMfgSN
            // 
            this.txtMfgSN.Location = new System.Drawing.Point(96, 127);
            this.txtMfgSN.MaxLength = 50;
            this.txtMfgSN.Name = "txtMfgSN";
            this.txtMfgSN.Size = new System.Drawing.Size(204, 23);
            this.txtMfgSN.TabIndex = 2;
            // 
            // pnlPage2
            // 
            this.pnlPage2.Controls.Add(this.cboZip);
            this.pnlPage2.Controls.Add(this.lblPhone);
            this.pnlPage2.Controls.Add(this.lblAccountNo);
            this.pnlPage2.Controls.Add(this.lblBillingMult);
            this.pnlPage2.Controls.Add(this.lblAddress1);
            this.pnlPage2.Controls.Add(this.txtPhone);
            this.pnlPage2.Controls.Add(this.lblAddress2);
            this.pnlPage2.Controls.Add(this.cboCity);
            this.pnlPage2.Controls.Add(this.lblCustomer);
            this.pnlPage2.Controls.Add(this.cboCountry);
            this.pnlPage2.Controls.Add(this.txtBillingMultiplier);
            this.pnlPage2.Controls.Add(this.lblZip);
            this.pnlPage2.Controls.Add(this.cboState);
            this.pnlPage2.Controls.Add(this.txtAccountNo);
            this.pnlPage2.Controls.Add(this.lblStateProv);
            this.pnlPage2.Controls.Add(this.txtAddress1);
            this.pnlPage2.Controls.Add(this.lblCountry);
            this.pnlPage2.Controls.Add(this.txtAddress2);
            this.pnlPage2.Controls.Add(this.lblCity);
            this.pnlPage2.Controls.Add(this.txtCustomer);
            this.pnlPage2.Location = new System.Drawing.Point(526, 25);
            this.pnlPage2.Name = "pnlPage2";
            this.pnlPage2.Size = new System.Drawing.Size(480, 252);
            this.pnlPage2.Visible = false;
            // 
            // cboZip
            // 
            this.cboZip.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cboZip.Location = new System.Drawing.Point(270, 149);
            this.cboZip.Name = "cboZip";
            this.cboZip.Size = new System.Drawing.Size(91, 23);
            this.cboZip.TabIndex = 6;
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label8.Location = new System.Drawing.Point(8, 439);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(48, 20);
            this.label8.Text = "USR2";
            this.label8.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // pnlPage3
            // 
            this.pnlPage3.Controls.Add(this.txtMeterFormMeter);
            this.pnlPage3.Controls.Add(this.lblMeterFormMeter);
            this.pnlPage3.Controls.Add(this.lblMeter1);
            this.pnlPage3.Controls.Add(this.txtMfgSN);
            this.pnlPage3.Controls.Add(this.txtMeterNo);
            this.pnlPage3.Controls.Add(this.txtKtMeter);
            this.pnlPage3.Controls.Add(this.lblKtMeter);
            this.pnlPage3.Controls.Add(this.cboMeter);
            this.pnlPage3.Controls.Add(this.lblMeter);
            this.pnlPage3.Controls.Add(this.lblMeterCaption);
            this.pnlPage3.Controls.Add(this.lblMeterNo);
            this.pnlPage3.Controls.Add(this.lblMeterSN);
            this.pnlPage3.Location = new System.Drawing.Point(1036, 24);
            this.pnlPage3.Name = "pnlPage3";
            this.pnlPage3.Size = new System.Drawing.Size(480, 252);
            this.pnlPage3.Visible = false;
            // 
            // txtMeterFormMeter
            // 
            this.txtMeterFormMeter.Location = new System.Drawing.Point(96, 36);
            this.txtMeterFormMeter.MaxLength = 50;
            this.txtMeterFormMeter.Name = "txtMeterFormMeter";
            this.txtMeterFormMeter.Size = new System.Drawing.Size(204, 23);
            this.txtMeterFormMeter.TabIndex = 0;
            // 
            // lblMeterFormMeter
            // 
            this.lblMeterFormMeter.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblMeterFormMeter.Location = new System.Drawing.Point(3, 39);
            this.lblMeterFormMeter.Name = "lblMeterFormMeter";
            this.lblMeterFormMeter.Size = new System.Drawing.Size(87, 20);
            this.lblMeterFormMeter.Text = "Meter Form";
            this.lblMeterFormMeter.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // frmSiteEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1612, 503);
            this.Controls.Add(this.pnlPage3);
            this.Controls.Add(this.pnlPage1);
            this.Controls.Add(this.pnlPage2);
            this.KeyPreview = true;
            this.Name = "frmSiteEditor";
            this.Text = "frmSiteEditor";
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnKeyUp);
            this.Load += new System.EventHandler(this.frmSiteEditor_Load);
            this.pnlPage1.ResumeLayout(false);
            this.pnlPage2.ResumeLayout(false);
            this.pnlPage3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
