/*
 * Builds a multi-page site editor form: the constructor localizes labels, creates the soft keys,
 * lays out six page panels and groups the per-phase CT and PT controls, then hooks focus and
 * data-change handlers into every nested control. LoadFieldData either blanks the form for a new
 * site or copies the first row of m_siteTable into the controls. Edits then flow through
 * ControlDataChanged and UpdateRequiredFields, which decide whether the two save keys are enabled.
 * UpdateCtPtControlLists enables only the phase controls that the chosen service type defines. The
 * closing handler prompts before unsaved changes are lost and can call SaveSite.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;
using System.ComponentModel;
using System.Drawing;

using Product;
using Product.Resources;

namespace Product.Forms
{
    public partial class frmSiteEditor : Ui.MultiPageForm
    {
        public bool SavedSite
        {
            get { return m_savedSite; }
        }

        /// <summary>
        /// Each Selected* property reads and writes its combo box through a list helper, passing
        /// the value the getter returns when nothing usable is selected; for the key-based pickers
        /// that value is DatabaseKey.Empty, which the rest of the form treats as no selection.
        /// </summary>
        private DatabaseKey SelectedMeter
        {
            get { return m_meterList.GetSelectedValue(this.cboMeter, DatabaseKey.Empty); }

            set { m_meterList.SetSelectedValue(this.cboMeter, value); }
        }

        private DatabaseKey SelectedAmr
        {
            get { return m_amrList.GetSelectedValue(this.cboAmr, DatabaseKey.Empty); }

            set { m_amrList.SetSelectedValue(this.cboAmr, value); }
        }

        /// <summary>
        /// The three CT phase properties share m_ctDbkList, so the same helper serves cboCtA,
        /// cboCtB and cboCtC; the PT properties share m_ptDbkList in the same way.
        /// </summary>
        private DatabaseKey SelectedCtA
        {
            get { return m_ctDbkList.GetSelectedValue(this.cboCtA, DatabaseKey.Empty); }

            set { m_ctDbkList.SetSelectedValue(this.cboCtA, value); }
        }

        private DatabaseKey SelectedCtB
        {
            get { return m_ctDbkList.GetSelectedValue(this.cboCtB, DatabaseKey.Empty); }

            set { m_ctDbkList.SetSelectedValue(this.cboCtB, value); }
        }

        private DatabaseKey SelectedCtC
        {
            get { return m_ctDbkList.GetSelectedValue(this.cboCtC, DatabaseKey.Empty); }

            set { m_ctDbkList.SetSelectedValue(this.cboCtC, value); }
        }

        private DatabaseKey SelectedPtA
        {
            get { return m_ptDbkList.GetSelectedValue(this.cboPtA, DatabaseKey.Empty); }

            set { m_ptDbkList.SetSelectedValue(this.cboPtA, value); }
        }

        private DatabaseKey SelectedPtB
        {
            get { return m_ptDbkList.GetSelectedValue(this.cboPtB, DatabaseKey.Empty); }

            set { m_ptDbkList.SetSelectedValue(this.cboPtB, value); }
        }

        private DatabaseKey SelectedPtC
        {
            get { return m_ptDbkList.GetSelectedValue(this.cboPtC, DatabaseKey.Empty); }

            set { m_ptDbkList.SetSelectedValue(this.cboPtC, value); }
        }

        private DatabaseKey SelectedSiteTestSetup
        {
            get { return m_testSetupList.GetSelectedValue(this.cboTestSetup, DatabaseKey.Empty); }

            set { m_testSetupList.SetSelectedValue(this.cboTestSetup, value); }
        }

        /// <summary>
        /// An empty string here means no service type; UpdateRequiredFields marks the combo as
        /// required and UpdateCtPtControlLists makes every CT and PT group unusable in that case.
        /// </summary>
        private string SelectedServiceType
        {
            get { return m_serviceTypeList.GetSelectedValue(this.cboServiceType, String.Empty); }

            set { m_serviceTypeList.SetSelectedValue(this.cboServiceType, value); }
        }

        private DatabaseKey MeterForm
        {
            get { return m_meterFormList.GetSelectedValue(this.cboMeterForm, DatabaseKey.Empty); }

            set { m_meterFormList.SetSelectedValue(this.cboMeterForm, value); }
        }

        /// <summary>
        /// DateTime.MinValue is both the getter's no-selection value and the value passed to
        /// FillNextTestDateComboBox when a new site is loaded.
        /// </summary>
        private DateTime NextTestDate
        {
            get { return m_nextTestDateList.GetSelectedValue(this.cboNextTestDate, DateTime.MinValue); }

            set { m_nextTestDateList.SetSelectedValue(this.cboNextTestDate, value); }
        }

        /// <summary>
        /// Joins the four quad text boxes into a dotted string, with each box's text first passed
        /// through GetNormalizedIpQuad.
        /// </summary>
        private string MeterNetworkAddress
        {
            get
            {
                StringBuilder networkAddress = new StringBuilder(20);
                int i = 0;
                foreach (TextBox txt in m_quadsIp4)
                {
                    // A dot goes before every quad but the first, so four boxes give exactly three
                    // dots.
                    if (i > 0) networkAddress.Append('.');
                    networkAddress.Append(GetNormalizedIpQuad(txt.Text));
                    i++;
                }
                return networkAddress.ToString();
            }
            set
            {
                string[] quads = null;
                if (value != null && value != "0.0.0.0")
                {
                    string[] t = value.Split('.');
                    if (t.GetLength(0) == 4) quads = t;
                }
                int i = 0;
                foreach (TextBox txt in m_quadsIp4)
                {
                    if (quads == null) txt.Text = String.Empty;
                    else txt.Text = GetNormalizedIpQuad(quads[i]);
                    i++;
                }
            }
        }

        /// <summary>
        /// True only when no meter is selected and the Kt text converts to a value below zero; any
        /// selected meter, or a Kt of zero or more, makes it false. UpdateRequiredFields uses it to
        /// mark cboMeter as required.
        /// </summary>
        public bool InvalidKt
        {
            get
            {
                return (SelectedMeter == DatabaseKey.Empty && Utility.ConvertString.ToSingle(this.txtKt.Text, 0) < 0);
            }
        }

        /// <summary>
        /// A null or empty siteId opens the editor for a new site; any other value is the ID of the
        /// site to edit, which LoadFieldData reads from the first row of m_siteTable.
        /// </summary>
        public frmSiteEditor(string siteId, bool isSmallScreen) :
            base(Strings.SiteEditor, Strings.LoadingSiteEditor, isSmallScreen)
        {
            InitializeComponent();

            // Hands these text boxes to the base form's NumericOnlyTextBoxes; the four IP quad
            // boxes are among them.
            NumericOnlyTextBoxes = new Control[] { txtBillingMultiplier, txtIP1, txtIP2, txtIP3, 
                txtIP4, txtKt, txtPhone, txtPrimaryVoltage };

            m_newSite = String.IsNullOrEmpty(siteId);
            m_siteToEdit = m_newSite ? String.Empty : siteId;

            m_quadsIp4 = new TextBox[] { txtIP1, txtIP2, txtIP3, txtIP4 };

            this.lblSiteID.Text = Strings.SiteId;
            this.lblCustomer.Text = Strings.Customer;
            this.lblAccountNo.Text = Strings.AccountNumber;
            this.lblAddress1.Text = Strings.Address1;
            this.lblAddress2.Text = Strings.Address2;
            this.lblCity.Text = Strings.City;
            this.lblStateProv.Text = Strings.StateOrProvince;
            this.lblZip.Text = Strings.ZipCode;
            this.lblCountry.Text = Strings.Country;
            this.lblLocator.Text = Strings.Locator;
            this.lblServiceType.Text = Strings.ServiceType;
            this.lblPhone.Text = Strings.Phone;
            this.lblSubstation.Text = Strings.Substation;
            this.lblPriVoltage.Text = Strings.PrimaryVoltsAbbrev;
            this.lblBillingMult.Text = Strings.BillingMultiplier;
            this.lblNextTest.Text = Strings.NextTest;

            this.lblSameCt.Text = Strings.LinkedValueCaption;
            this.lblCtA.Text = Formatter.AddPhase(Strings.CtSymbol, Formatter.Phase.A);
            this.lblCtB.Text = Formatter.AddPhase(Strings.CtSymbol, Formatter.Phase.B);
            this.lblCtC.Text = Formatter.AddPhase(Strings.CtSymbol, Formatter.Phase.C);
            this.lblCtASn.Text = Formatter.AddPhaseToSerialNoAbbrev(Formatter.Phase.A);
            this.lblCtBSn.Text = Formatter.AddPhaseToSerialNoAbbrev(Formatter.Phase.B);
            this.lblCtCSn.Text = Formatter.AddPhaseToSerialNoAbbrev(Formatter.Phase.C);

            this.lblPtA.Text = Formatter.AddPhase(Strings.PtSymbol, Formatter.Phase.A);
            this.lblPtB.Text = Formatter.AddPhase(Strings.PtSymbol, Formatter.Phase.B);
            this.lblPtC.Text = Formatter.AddPhase(Strings.PtSymbol, Formatter.Phase.C);
            this.lblPtASn.Text = Formatter.AddPhaseToSerialNoAbbrev(Formatter.Phase.A);
            this.lblPtBSn.Text = Formatter.AddPhaseToSerialNoAbbrev(Formatter.Phase.B);
            this.lblPtCSn.Text = Formatter.AddPhaseToSerialNoAbbrev(Formatter.Phase.C);

            this.lblMeter.Text = Strings.Meter;
            this.lblMeterSN.Text = Strings.SerialNoAbbrev;
            this.lblMeterNo.Text = Strings.MeterNoAbbrev;
            this.lblCommID.Text = Strings.CommunicationIdAbbrev;
            this.lblIpAddress.Text = Strings.IpAddressAbbrev;
            this.lblAmr.Text = Strings.AmrAbbrev;
            this.lblAmrSn.Text = Strings.SerialNoAbbrev;
            this.lblEnterKt.Text = Strings.NoteEnterKtHere + "\n" +
                Strings.thevaluefrommeterselection + "\n" + Strings.OnPage2;
            this.lblMeterForm.Text = Strings.MeterForm;
            this.lblService.Text = Strings.Service;
            this.lblKt.Text = Configuration.GetKtOrImpPerKWHString();
            // With MeteringType equal to 1 the meter form label and combo are hidden;
            // LoadFieldData still sets the combo either way.
            if (Configuration.MeteringType == 1)
            {
                this.lblMeterForm.Visible = false;
                this.cboMeterForm.Visible = false;
            }

            // Caps the instructions box at the column's own maximum length so text typed here fits
            // the stored column.
            this.txtInstructions.MaxLength = m_siteTable.InstructionsColumn.MaxLength;

            // frmClosing may cancel the close or call SaveSite when data has changed.
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmClosing);

            #region Soft key setup
            Ui.SoftKeyPanel softKeyPanel = this.SoftKeys;

            // SK_SAVE and SK_SAVE_SELECT are the two save keys; UpdateRequiredFields and
            // ControlDataChanged refer to them by these names.
            softKeyPanel.CreateKey(SK_NORMAL_GROUP, SK_SAVE, Strings.SaveAndExit, Keys.F6, new EventHandler(skSaveExit_Press),
                Ui.NamedColors.SOFTKEY_LEGEND_BRIGHT_COLORS);

            softKeyPanel.CreateKey(SK_NORMAL_GROUP, SK_SAVE_SELECT, Strings.SaveAndSelect, Keys.F5, new EventHandler(skSaveSelect_Press),
                Ui.NamedColors.SOFTKEY_LEGEND_BRIGHT_COLORS);

            softKeyPanel.CreateKey(SK_NORMAL_GROUP, SK_NEXT_PAGE, Strings.PageDown, Keys.F3, new EventHandler(skNextPage_Press));

            softKeyPanel.CreateKey(SK_NORMAL_GROUP, SK_PREV_PAGE, Strings.PageUp, Keys.F2, new EventHandler(skPreviousPage_Press));

            softKeyPanel.CreateKey(SK_NORMAL_GROUP, SK_TAB_SECTION, Strings.Section, Keys.F1, new EventHandler(skTabSection_Press));

            // The five editor keys share F4 but sit in different groups; ControlGotFocus enables
            // one by its key ID and ControlLostFocus disables by the F4 key code, so only the key
            // tied to the focused control is live.
            softKeyPanel.CreateKey(SK_METER_GROUP, SK_METER_EDITOR, Strings.MeterEditor, Keys.F4, new EventHandler(skMeterEditor_Press));

            softKeyPanel.CreateKey(SK_CT_GROUP, SK_CT_EDITOR, Strings.CtEditor, Keys.F4, new EventHandler(skCtEditor_Press));

            softKeyPanel.CreateKey(SK_PT_GROUP, SK_PT_EDITOR, Strings.PtEditor, Keys.F4, new EventHandler(skPtEditor_Press));

            softKeyPanel.CreateKey(SK_AMR_GROUP, SK_AMR_EDITOR, Strings.AmrEditor, Keys.F4, new EventHandler(skAmrEditor_Press));

            softKeyPanel.CreateKey(SK_TEST_GROUP, SK_TEST_EDITOR, Strings.TestEditor, Keys.F4, new EventHandler(skTestEditor_Press));
            #endregion

            // The page rectangle starts 4 pixels in and is 8 pixels narrower than the client area,
            // leaving a 4-pixel margin on each side; its top is 28 and its height is that of
            // pnlPage1.
            Setup(new Panel[] { pnlPage1, pnlPage2, pnlPage3, pnlPage4, pnlPage5, pnlPage6 }, 
                new Rectangle(4, 28, this.ClientRectangle.Width - 8, this.pnlPage1.Height),
                new Control[] { txtSiteID, txtCustomer, cboMeter, cboAmr, cboCtA, cboPtA, txtInstructions, txtUserField1, txtUserField31 });

            // Equipment captions use a bold monospaced 8-point font and the equipment pickers a
            // regular 10-point one, so the picker entries line up in columns.
            Font f_caption = new Font(FontFamily.GenericMonospace, 8, FontStyle.Bold);
            Font f_unit = new Font(FontFamily.GenericMonospace, 10, FontStyle.Regular);

            lblCtCaption.Font = f_caption;
            lblPtCaption.Font = f_caption;
            lblMeterCaption.Font = f_caption;
            lblAmrCaption.Font = f_caption;

            cboCtA.Font = f_unit;
            cboCtB.Font = f_unit;
            cboCtC.Font = f_unit;
            cboPtA.Font = f_unit;
            cboPtB.Font = f_unit;
            cboPtC.Font = f_unit;
            cboMeter.Font = f_unit;
            cboAmr.Font = f_unit;

            // Maps each equipment picker to the soft key ID of its editor; ControlGotFocus looks
            // the focused control up here, and controls not in the map enable no key.
            foreach (KeyValuePair<Control, int> kvp in new KeyValuePair<Control, int> []
                { 
                    new KeyValuePair<Control, int>(cboCtA, SK_CT_EDITOR), 
                    new KeyValuePair<Control, int>(cboCtB, SK_CT_EDITOR),
                    new KeyValuePair<Control, int>(cboCtC, SK_CT_EDITOR), 
                    new KeyValuePair<Control, int>(cboPtA, SK_PT_EDITOR),
                    new KeyValuePair<Control, int>(cboPtB, SK_PT_EDITOR), 
                    new KeyValuePair<Control, int>(cboPtC, SK_PT_EDITOR),
                    new KeyValuePair<Control, int>(cboAmr, SK_AMR_EDITOR), 
                    new KeyValuePair<Control, int>(cboMeter, SK_METER_EDITOR), 
                    new KeyValuePair<Control, int>(cboTestSetup, SK_TEST_EDITOR)
                })
                m_relatedSoftKeyDict.Add(kvp.Key, kvp.Value);

            // Groups are listed in phase order A, B, C; UpdateCtPtControlLists fetches them by
            // TestConst.GetPhaseIndex, so this order must match that index.
            m_allCtControls = new CtPtControlList(new CtPtControlGroup []
                {
                    new CtPtControlGroup(lblCtA, cboCtA, lblCtASn, txtCtASn),
                    new CtPtControlGroup(lblCtB, cboCtB, lblCtBSn, txtCtBSn),
                    new CtPtControlGroup(lblCtC, cboCtC, lblCtCSn, txtCtCSn)
                });

            m_allPtControls = new CtPtControlList(new CtPtControlGroup []
                {
                    new CtPtControlGroup(lblPtA, cboPtA, lblPtASn, txtPtASn),
                    new CtPtControlGroup(lblPtB, cboPtB, lblPtBSn, txtPtBSn),
                    new CtPtControlGroup(lblPtC, cboPtC, lblPtCSn, txtPtCSn)
                });

            // Places each linked-value caption directly above the phase A picker, its bottom edge
            // touching the combo's top.
            lblSameCt.Top = cboCtA.Top - lblSameCt.Height;
            lblSamePt.Top = cboPtA.Top - lblSamePt.Height;

            // Runs last so that every control created and grouped above is already in the control
            // tree when the handlers are hooked.
            AttachCustomHandlers(true);
        }

        /// <summary>
        /// Paints the field with REQUIRED_FIELD_COLOR or white and returns the same flag, so
        /// callers can color and count in one test.
        /// </summary>
        private bool UpdateRequiredFieldColor(Control field, bool needsColor)
        {
            field.BackColor = needsColor ? REQUIRED_FIELD_COLOR : Color.White;
            return needsColor;
        }

        /// <summary>
        /// Four fields are checked: site ID, service type, test setup, and the meter (through
        /// InvalidKt); each one missing adds one to the count.
        /// </summary>
        private void UpdateRequiredFields()
        {
            bool kvalue = this.InvalidKt;
            int reqFieldCount = 0;

            // The site ID is required only for a new site; for an existing site the ID box is
            // disabled and stays white.
            if (this.UpdateRequiredFieldColor(txtSiteID, m_newSite && txtSiteID.Text.Trim().Length < 1))
                reqFieldCount++;
            if (this.UpdateRequiredFieldColor(this.cboServiceType, 
                (this.SelectedServiceType.Trim().Length < 1)))
                reqFieldCount++;
            if (this.UpdateRequiredFieldColor(this.cboTestSetup,
                this.SelectedSiteTestSetup == DatabaseKey.Empty))
                reqFieldCount++;
            if (this.UpdateRequiredFieldColor(this.cboMeter, kvalue))
                reqFieldCount++;
            // Only disables the save keys; enabling them happens in ControlDataChanged according
            // to FieldDataChanged.
            if (reqFieldCount > 0)
            {
                this.SoftKeys.DisableKey(SK_SAVE);
                this.SoftKeys.DisableKey(SK_SAVE_SELECT);
            }
        }

        /// <summary>
        /// Rebuilds m_ctCtlList and m_ptCtlList from scratch on each call, so repeated calls never
        /// leave stale groups behind.
        /// </summary>
        private void UpdateCtPtControlLists()
        {
            string serviceType = this.SelectedServiceType;

            m_ctCtlList.Clear();
            m_ptCtlList.Clear();

            // With no service type every group is marked unusable and the lists stay empty; the
            // linked-value labels and link check boxes are left as they were.
            if (String.IsNullOrEmpty(serviceType))
            {
                m_allCtControls.Usable = false;
                m_allPtControls.Usable = false;
            }
            else
            {
                // Loads the service type by the file name taken from the combo, then asks its CT
                // and PT tables which phases exist.
                ServiceType srvType = new ServiceType();
                srvType.Load(this.SelectedServiceType);
                
                foreach (char phase in "abc")
                {
                    int i = TestConst.GetPhaseIndex(phase);
                    CtPtControlGroup ctCtlGrp = m_allCtControls[i];
                    // A phase counts as usable when the table has an entry for it; for example a
                    // type with CT entries only for 'a' and 'c' puts the A and C groups into
                    // m_ctCtlList and leaves B unusable.
                    bool usable = (srvType.CtTable[phase] != null);
                    ctCtlGrp.Usable = usable;
                    if (usable) m_ctCtlList.Add(ctCtlGrp);

                    CtPtControlGroup ptCtlGrp = m_allPtControls[i];
                    usable = (srvType.PtTable[phase] != null);
                    ptCtlGrp.Usable = usable;
                    if (usable) m_ptCtlList.Add(ptCtlGrp);
                }

                // The linked-value caption shows only when two or more phases are usable, since
                // with a single phase there is nothing to link; in the example above, two CT
                // groups make lblSameCt visible.
                lblSameCt.Visible = (m_ctCtlList.Count > 1);
                lblSamePt.Visible = (m_ptCtlList.Count > 1);

                UpdateLinkCheckBoxes();
            }
        }

        /// <summary>
        /// Called with true from the constructor; false removes the same three handlers from every
        /// control.
        /// </summary>
        private void AttachCustomHandlers(bool attaching)
        {
            AttachCustomHandlers(this.Controls, new EventHandler(this.ControlGotFocus),
                new EventHandler(this.ControlLostFocus), new EventHandler(this.ControlDataChanged),
                attaching);
        }

        /// <summary>
        /// Walks the control tree recursively, so controls placed inside the page panels and any
        /// nested containers are reached too.
        /// </summary>
        private void AttachCustomHandlers(Control.ControlCollection coll, 
            EventHandler gotFocusHandler, EventHandler lostFocusHandler, EventHandler dataChangedHandler,
            bool attaching)
        {
            foreach (Control ctl in coll)
            {
                // Focus handlers go only on tab-stop controls, while the data-change handler below
                // goes on every text box and combo box whether it takes focus or not.
                if (ctl.TabStop)
                {
                    if (gotFocusHandler != null)
                    {
                        // Each handler is removed before it is added, so calling this again does
                        // not subscribe the same handler twice.
                        ctl.GotFocus -= gotFocusHandler;
                        if (attaching) ctl.GotFocus += gotFocusHandler;
                    }

                    if (lostFocusHandler != null)
                    {
                        ctl.LostFocus -= lostFocusHandler;
                        if (attaching) ctl.LostFocus += lostFocusHandler;
                    }
                }

                if (dataChangedHandler != null)
                {
                    TextBox tb = ctl as TextBox;
                    if (tb != null)
                    {
                        tb.TextChanged -= dataChangedHandler;
                        if (attaching) tb.TextChanged += dataChangedHandler;
                    }

                    ComboBox cb = ctl as ComboBox;
                    if (cb != null)
                    {
                        // Combo boxes report changes through SelectedValueChanged rather than
                        // TextChanged.
                        cb.SelectedValueChanged -= dataChangedHandler;
                        if (attaching) cb.SelectedValueChanged += dataChangedHandler;
                    }
                }

                if (ctl.Controls.Count > 0)
                    AttachCustomHandlers(ctl.Controls, gotFocusHandler, lostFocusHandler, dataChangedHandler,
                        attaching);
            }
        }

        /// <summary>
        /// Enables the editor soft key mapped to the focused control in m_relatedSoftKeyDict; a
        /// control without an entry leaves the keys as they are.
        /// </summary>
        private void ControlGotFocus(object sender, EventArgs e)
        {
            Control ctl = sender as Control;
            if (ctl != null)
            {
                if (m_relatedSoftKeyDict.ContainsKey(ctl))
                    this.SoftKeys.EnableKey(m_relatedSoftKeyDict[ctl]);
            }
        }

        private void ControlLostFocus(object sender, EventArgs e)
        {
            // Disables by key code rather than key ID, which turns off whichever F4 editor key is
            // in use.
            this.SoftKeys.DisableKey(Keys.F4);
        }

        private void ControlDataChanged(object sender, EventArgs e)
        {
            // Both save keys follow FieldDataChanged, enabled after a real change and disabled
            // otherwise.
            this.SoftKeys.EnableKey(SK_SAVE, FieldDataChanged);
            this.SoftKeys.EnableKey(SK_SAVE_SELECT, FieldDataChanged);
        }

        private void frmClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Nothing is asked when FieldDataChanged is false, and the form closes.
            if (this.FieldDataChanged)
            {
                Ui.PromptForm.PromptResult result = PromptFormEx.ExecuteSavePrompt(true, true);

                switch (result)
                {
                    case Ui.PromptForm.PromptResult.ExitWithoutSaving:
                        break;
                    case Ui.PromptForm.PromptResult.SaveAndExit:
                        // If the save throws, the close is cancelled so the form stays open with
                        // the edits intact.
                        try { SaveSite(); }
                        catch { e.Cancel = true; }
                        break;
                    case Ui.PromptForm.PromptResult.SaveAndKeepEditing:
                        // The close is always cancelled here; any exception from SaveSite is
                        // ignored and editing goes on.
                        try { SaveSite(); }
                        catch { }
                        e.Cancel = true;
                        break;
                    case Ui.PromptForm.PromptResult.Cancel:
                        e.Cancel = true;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Recursively blanks text boxes and combo boxes and sets every check box to checked, not
        /// unchecked, down through nested containers.
        /// </summary>
        private void ClearAllEntries(Control.ControlCollection coll)
        {
            foreach (Control ctl in coll)
            {
                TextBox tb = ctl as TextBox;
                if (tb != null)
                    tb.Text = String.Empty;
                else
                {
                    ComboBox cb = ctl as ComboBox;
                    if (cb != null)
                        cb.Text = String.Empty;
                    else
                    {
                        CheckBox chk = ctl as CheckBox;
                        if (chk != null)
                            chk.Checked = true;
                    }
                }

                if (ctl.Controls.Count > 0) ClearAllEntries(ctl.Controls);
            }
        }

        private void LoadFieldData()
        {
            // A new site starts from blank controls, no equipment selected, test setup key 1 and
            // no service type.
            if (m_newSite)
            {
                ClearAllEntries(this.Controls);
                this.SelectedMeter = DatabaseKey.Empty;
                this.SelectedAmr = DatabaseKey.Empty;
                this.SelectedCtA = DatabaseKey.Empty;
                this.SelectedCtB = DatabaseKey.Empty;
                this.SelectedCtC = DatabaseKey.Empty;
                this.SelectedPtA = DatabaseKey.Empty;
                this.SelectedPtB = DatabaseKey.Empty;
                this.SelectedPtC = DatabaseKey.Empty;
                this.SelectedSiteTestSetup = new DatabaseKey(1);
                this.SelectedServiceType = String.Empty;
                FillNextTestDateComboBox(DateTime.MinValue);
                // The site ID can only be typed for a new site; the else branch disables it for an
                // existing one.
                txtSiteID.Enabled = true;
            }
            else
            {
                // Requires m_siteTable to hold at least one row; only the first row is read.
                PowerMasterDataSet.SiteDescriptionRow row =
                    (PowerMasterDataSet.SiteDescriptionRow)m_siteTable.Rows[0];

                this.txtSiteID.Text = row.SiteID;
                this.txtCustomer.Text = row.IsCustomerNull() ? String.Empty : row.Customer;
                this.txtAccountNo.Text = row.IsAccountNumberNull() ? String.Empty : row.AccountNumber;
                this.txtAddress1.Text = row.IsAddress1Null() ? String.Empty : row.Address1;
                this.txtAddress2.Text = row.IsAddress2Null() ? String.Empty : row.Address2;
                this.cboCity.Text = row.IsCityNull() ? String.Empty : row.City;
                this.cboState.Text = row.IsStateNull() ? String.Empty : row.State;
                this.cboZip.Text = row.IsZipNull() ? String.Empty : row.Zip;
                this.cboCountry.Text = row.IsCountryNull() ? String.Empty : row.Country;

                // Use the first Service that comes on the list, if the original Service is not found
                // in the list.
                try
                {
                    // Any exception while reading the meter form, or assigning it, falls back to
                    // the combo's first entry.
                    if (row.MeterForm == null || row.MeterForm.Length > 0)
                        this.cboMeterForm.Text = row.MeterForm;
                    else
                        this.cboMeterForm.SelectedIndex = 0;
                }
                catch { this.cboMeterForm.SelectedIndex = 0; }

                try
                {
                    if (row.Service.Length > 0)
                        this.cboService.Text = row.Service;
                    else
                        this.cboService.SelectedIndex = 0;
                }
                catch { this.cboService.SelectedIndex = 0; }

                // Setting the service type here changes the combo selection, which raises its
                // SelectedValueChanged handlers.
                this.SelectedServiceType = row.ServiceTypeFileName;

                this.txtLocator.Text = row.IsLocatorNull() ? String.Empty : row.Locator;
                this.txtPhone.Text = row.Telephone;
                this.txtSubstation.Text = row.IsSubstationNull() ? String.Empty : row.Substation;
                this.txtPrimaryVoltage.Text = row.IsPrimaryVoltageNull() ? String.Empty : row.PrimaryVoltage.ToString();
                this.txtBillingMultiplier.Text = row.IsBillingMultiplierNull() ? String.Empty : 
                    row.BillingMultiplier.ToString();

                this.txtUserField1.Text = row.IsCustomField1Null() ? String.Empty : row.CustomField1;
                this.txtUserField2.Text = row.IsCustomField2Null() ? String.Empty : row.CustomField2;
                this.txtUserField3.Text = row.IsCustomField3Null() ? String.Empty : row.CustomField3;
                this.txtUserField4.Text = row.IsCustomField4Null() ? String.Empty : row.CustomField4;
                this.txtUserField5.Text = row.IsCustomField5Null() ? String.Empty : row.CustomField5;
                this.txtUserField6.Text = row.IsCustomField6Null() ? String.Empty : row.CustomField6;
                this.txtUserField7.Text = row.IsCustomField7Null() ? String.Empty : row.CustomField7;
                this.txtUserField8.Text = row.IsCustomField8Null() ? String.Empty : row.CustomField8;
                this.txtUserField9.Text = row.IsCustomField9Null() ? String.Empty : row.CustomField9;
                this.txtUserField10.Text = row.IsCustomField10Null() ? String.Empty : row.CustomField10;
                this.txtUserField11.Text = row.IsCustomField11Null() ? String.Empty : row.CustomField11;
                this.txtUserField12.Text = row.IsCustomField12Null() ? String.Empty : row.CustomField12;
                this.txtUserField13.Text = row.IsCustomField13Null() ? String.Empty : row.CustomField13;
                this.txtUserField14.Text = row.IsCustomField14Null() ? String.Empty : row.CustomField14;
                this.txtUserField15.Text = row.IsCustomField15Null() ? String.Empty : row.CustomField15;
                this.txtUserField16.Text = row.IsCustomField16Null() ? String.Empty : row.CustomField16;
                this.txtUserField17.Text = row.IsCustomField17Null() ? String.Empty : row.CustomField17;
                this.txtUserField18.Text = row.IsCustomField18Null() ? String.Empty : row.CustomField18;
                this.txtUserField19.Text = row.IsCustomField19Null() ? String.Empty : row.CustomField19;
                this.txtUserField20.Text = row.IsCustomField20Null() ? String.Empty : row.CustomField20;
                this.txtUserField21.Text = row.IsCustomField21Null() ? String.Empty : row.CustomField21;
                this.txtUserField22.Text = row.IsCustomField22Null() ? String.Empty : row.CustomField22;
                this.txtUserField23.Text = row.IsCustomField23Null() ? String.Empty : row.CustomField23;
                this.txtUserField24.Text = row.IsCustomField24Null() ? String.Empty : row.CustomField24;
                this.txtUserField25.Text = row.IsCustomField25Null() ? String.Empty : row.CustomField25;
                this.txtUserField26.Text = row.IsCustomField26Null() ? String.Empty : row.CustomField26;
                this.txtUserField27.Text = row.IsCustomField27Null() ? String.Empty : row.CustomField27;
                this.txtUserField28.Text = row.IsCustomField28Null() ? String.Empty : row.CustomField28;
                this.txtUserField29.Text = row.IsCustomField29Null() ? String.Empty : row.CustomField29;
                this.txtUserField30.Text = row.IsCustomField30Null() ? String.Empty : row.CustomField30;
                this.txtUserField31.Text = row.IsCustomField31Null() ? String.Empty : row.CustomField31;
                this.txtUserField32.Text = row.IsCustomField32Null() ? String.Empty : row.CustomField32;
                this.txtUserField33.Text = row.IsCustomField33Null() ? String.Empty : row.CustomField33;
                this.txtUserField34.Text = row.IsCustomField34Null() ? String.Empty : row.CustomField34;
                this.txtUserField35.Text = row.IsCustomField35Null() ? String.Empty : row.CustomField35;
                this.txtUserField36.Text = row.IsCustomField36Null() ? String.Empty : row.CustomField36;
                this.txtUserField37.Text = row.IsCustomField37Null() ? String.Empty : row.CustomField37;
                this.txtUserField38.Text = row.IsCustomField38Null() ? String.Empty : row.CustomField38;
                this.txtUserField39.Text = row.IsCustomField39Null() ? String.Empty : row.CustomField39;
                this.txtUserField40.Text = row.IsCustomField40Null() ? String.Empty : row.CustomField40;
                this.txtUserField41.Text = row.IsCustomField41Null() ? String.Empty : row.CustomField41;
                this.txtUserField42.Text = row.IsCustomField42Null() ? String.Empty : row.CustomField42;
                this.txtUserField43.Text = row.IsCustomField43Null() ? String.Empty : row.CustomField43;
                this.txtUserField44.Text = row.IsCustomField44Null() ? String.Empty : row.CustomField44;
                this.txtUserField45.Text = row.IsCustomField45Null() ? String.Empty : row.CustomField45;
                this.txtUserField46.Text = row.IsCustomField46Null() ? String.Empty : row.CustomField46;
                this.txtUserField47.Text = row.IsCustomField47Null() ? String.Empty : row.CustomField47;
                this.txtUserField48.Text = row.IsCustomField48Null() ? String.Empty : row.CustomField48;
                this.txtUserField49.Text = row.IsCustomField49Null() ? String.Empty : row.CustomField49;
                this.txtUserField50.Text = row.IsCustomField50Null() ? String.Empty : row.CustomField50;
                this.txtUserField51.Text = row.IsCustomField51Null() ? String.Empty : row.CustomField51;
                this.txtUserField52.Text = row.IsCustomField52Null() ? String.Empty : row.CustomField52;
                this.txtUserField53.Text = row.IsCustomField53Null() ? String.Empty : row.CustomField53;
                this.txtUserField54.Text = row.IsCustomField54Null() ? String.Empty : row.CustomField54;
                this.txtUserField55.Text = row.IsCustomField55Null() ? String.Empty : row.CustomField55;
                this.txtUserField56.Text = row.IsCustomField56Null() ? String.Empty : row.CustomField56;
                this.txtUserField57.Text = row.IsCustomField57Null() ? String.Empty : row.CustomField57;
                this.txtUserField58.Text = row.IsCustomField58Null() ? String.Empty : row.CustomField58;
                this.txtUserField59.Text = row.IsCustomField59Null() ? String.Empty : row.CustomField59;
                this.txtUserField60.Text = row.IsCustomField60Null() ? String.Empty : row.CustomField60;

                this.txtMfgSN.Text = row.IsMeterSNNull() ? string.Empty : row.MeterSN;
                this.txtCommID.Text = row.IsCommunicationIDNull() ? string.Empty : row.CommunicationID;
                this.txtMeterNo.Text = row.IsMeterNumberNull() ? string.Empty : row.MeterNumber;
                // An empty or null stored address clears all four IP boxes through the
                // MeterNetworkAddress setter, because "" splits into only one part.
                this.MeterNetworkAddress = row.IsMeterNetworkAddressNull() ? string.Empty : row.MeterNetworkAddress;
                this.txtAmrSn.Text = row.IsAMR_SNNull() ? string.Empty : row.AMR_SN;
                this.txtCtASn.Text = row.IsCT_A_SNNull() ? String.Empty : row.CT_A_SN;
                this.txtCtBSn.Text = row.IsCT_B_SNNull() ? String.Empty : row.CT_B_SN;
                this.txtCtCSn.Text = row.IsCT_C_SNNull() ? String.Empty : row.CT_C_SN;
                this.txtPtASn.Text = row.IsPT_A_SNNull() ? String.Empty : row.PT_A_SN;
                this.txtPtBSn.Text = row.IsPT_B_SNNull() ? String.Empty : row.PT_B_SN;
                this.txtPtCSn.Text = row.IsPT_C_SNNull() ? String.Empty : row.PT_C_SN;

                // A stored Kt is shown through
                // Configuration.ConvertKtToImpPerKWH_DISPLAYSTRING_IfNeeded, so the box holds
                // whatever unit that method produces for display.
                if (row.IsKtNull())
                    this.txtKt.Text = String.Empty;
                else
                    this.txtKt.Text = Configuration.ConvertKtToImpPerKWH_DISPLAYSTRING_IfNeeded(row.Kt);

                this.txtInstructions.Text = row.IsInstructionsNull() ? String.Empty : row.Instructions;

                // Meter
                this.SelectedMeter = row.MeterKey;

                // AMR
                this.SelectedAmr = row.AmrKey;

                // CTs
                chkIdenticalCts.Checked = false;
                chkIdenticalPts.Checked = false;
                // All three phase keys are loaded before the identical check, because it compares
                // them together.
                this.SelectedCtA = row.CtAKey;
                this.SelectedCtB = row.CtBKey;
                this.SelectedCtC = row.CtCKey;
                // The box is checked only when all three keys are equal; three DatabaseKey.Empty
                // keys are equal too, so a site with no CTs chosen also comes up checked.
                if (this.SelectedCtA == this.SelectedCtB && this.SelectedCtB == this.SelectedCtC)
                {
                    chkIdenticalCts.Checked = true;
                }
                else
                {
                    chkIdenticalCts.Checked = false;
                }

                // PTs
                this.SelectedPtA = row.PtAKey;
                this.SelectedPtB = row.PtBKey;
                this.SelectedPtC = row.PtCKey;
                // Same all-three-equal rule as for the CTs, applied to the PT keys.
                if (this.SelectedPtA == this.SelectedPtB && this.SelectedPtB == this.SelectedPtC)
                {
                    chkIdenticalPts.Checked = true;
                }
                else
                {
                    chkIdenticalPts.Checked = false;
                }

                // Runs after both check boxes are set so the link state matches the loaded keys.
                UpdateLinkCheckBoxes();

                this.SelectedSiteTestSetup = row.TestSetupKey;

                // If NextTest cannot be read, the date list is filled from the current local time
                // and the site is saved at once, so the stored row gets a readable date; a failed
                // save has already shown its error, and the form still opens for correction.
                try
                {
                    FillNextTestDateComboBox(row.NextTest);
                }
                catch
                {
                    FillNextTestDateComboBox(WinApi.SystemTime.GetLocalTime());
                    try { SaveSite(); }
                    catch { }
                }

                // Keeps an existing site's ID read-only; UpdateRequiredFields also skips the ID
                // check for such sites.
                txtSiteID.Enabled = false;
            }
        }
    }
}
