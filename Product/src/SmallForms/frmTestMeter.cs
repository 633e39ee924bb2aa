/*
 * Collects the meter details for a test in one of two modes fixed at construction. In read-only
 * mode the form, meter and Kt come from Program.Current.Site, and Next writes back only a changed
 * Kt, as a new site row through UpdateSite. In editable mode the user picks a form and then a
 * model from a list filtered by that form. Next then saves a component test record and writes the
 * choices to Configuration, which Load restores on the next editable open. The socket adapter box
 * switches between Z and non-Z forms and caps the test current that OnMeterChange stores in
 * m_meterCurrent.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Ui;

using Product.Forms;
using Product.LowLevel;

using Product.Resources;

using Utility;
using WinApi;
namespace Product.SmallForms
{
    /// <summary>
    /// Captures the test meter details. In read-only mode the fields come from the current site and
    /// only Kt can change the site. Otherwise a component test record is saved and the choices are
    /// kept in Configuration for next time.
    /// </summary>
    public class frmTestMeter : FullScreenForm
    {
        /// <summary>
        /// Soft key ids passed to CreateKey and EnableKey. SK_NEXT is the key that is enabled and
        /// disabled as the fields change.
        /// </summary>
        private const int SK_SITEEDITOR = 0;
      
        private const int SK_NEXT = 1;
        /// <summary>
        /// Caps in amps that OnMeterChange applies only while the adapter box is checked. The
        /// self-contained cap is for meter type "SC", and the other cap is for every other type.
        /// </summary>
        const float MAX_SOCKET_ADAPTER_SELF_CONTAINED_CURRENT = 30;
        const float MAX_SOCKET_ADAPTER_TRANSFOMER_RATED_CURRENT = 5;

        /// <summary>
        /// Set once from the constructor argument; Load, Next and every change handler branch on
        /// it.
        /// </summary>
        private bool m_isReadOnly;
        /// <summary>
        /// Set only by FillMeterComboBox. It maps the model combo's selection back to a database
        /// key, and it stays null until a model list is loaded.
        /// </summary>
        private DatabaseKeyList m_meterList;
        /// <summary>
        /// Rebuilt by FillMeterFormComboBox, which first runs in the constructor.
        /// </summary>
        private DatabaseKeyList m_meterFormList;
        /// <summary>
        /// Test current limit in amps, worked out again by OnMeterChange after a model change, a
        /// meter editor OK or an adapter change in read-only mode.
        /// </summary>
        public float m_meterCurrent;
        /// <summary>
        /// Supplies the IR pickup choices; the combo's index is what Configuration.ZifPickup
        /// stores.
        /// </summary>
        private StringAndValueList<string> m_zifPickupList;

        /// <summary>
        /// Builds the layout and lists for the chosen mode; the field values arrive later, in Load.
        /// </summary>
        public frmTestMeter(bool isReadOnly)
            : base(Strings.TestMeter, DataDll.TORDENIA_IsSmallScreen())
        {
            InitializeComponent();

            IsReadOnly = isReadOnly;
            // Cleared before FillMeterFormComboBox runs, so the first form list holds the non-Z
            // forms and no "z" is added to the empty form text.
            UsingSocketAdapter = false;

            // Each combo box sits exactly over its text box. Visibility then decides which one the
            // user sees in each mode.
            cboMeterModel.Width = txtMeterModel.Width;
            cboMeterModel.Height = txtMeterModel.Height;
            cboMeterModel.Left = txtMeterModel.Left;
            cboMeterModel.Top = txtMeterModel.Top;

            cboForm.Width = txtForm.Width;
            cboForm.Height = txtForm.Height;
            cboForm.Left = txtForm.Left;
            cboForm.Top = txtForm.Top;

            // Read-only mode shows the site values in text boxes and editable mode shows the pick
            // lists. The pickup combo is visible in both modes, but its label only in editable
            // mode.
            if (isReadOnly)
            {
                cboMeterModel.Visible = false;
                txtMeterModel.Visible = true;
                cboForm.Visible = false;
                txtForm.Visible = true;
                lblIRPickup.Visible = false;
                cboIRPickup.Visible = true;
            }
            else
            {
                cboMeterModel.Visible = true;
                txtMeterModel.Visible = false;
                cboForm.Visible = true;
                txtForm.Visible = false;
                lblIRPickup.Visible = true;
                cboIRPickup.Visible = true;
            }

            // txtKt is the only box registered with the base form as numeric-only.
            NumericOnlyTextBoxes = new TextBox[]
            {
                txtKt
            };

            SoftKeyPanel keys = SoftKeys;

            // F3 opens the meter editor and F4 runs Next, which uses the bright legend colours.
            keys.CreateKey(0, SK_SITEEDITOR, Strings.MeterEditor,
                Keys.F3, skMeterEditor_Press);

            keys.CreateKey(0, SK_NEXT, Strings.Next, Keys.F4, skNext_Press,
                NamedColors.SOFTKEY_LEGEND_BRIGHT_COLORS);

            //make fields read only if test meter selected from site
            txtForm.Enabled = !isReadOnly;
            // The form, serial, number and model boxes cannot be edited in read-only mode, so Kt,
            // the adapter box and the pickup combo are what stays editable there.
            txtMeterNo.Enabled = !isReadOnly;
            txtMeterModel.Enabled = !isReadOnly;
            txtMfgSn.Enabled = !isReadOnly;

            lblMeterModel.Text = Strings.MeterModel;
            lblMfgSn.Text = Strings.ManufacturerSerialNoAbbrev;
            lblMeterNo.Text = Strings.MeterNoAbbrev;
            lblKt.Text = Configuration.GetKtOrImpPerKWHString();
            lblForm.Text = Strings.Form;
            chkUseAdapter.Text = Strings.UsingUniversalSocketAdapter;

            FillMeterFormComboBox();
            m_zifPickupList = new StringAndValueList<string>(TestConst.ZIF_PICKUP_TYPES);
            m_zifPickupList.FillComboBox(cboIRPickup);
            // Restores the saved pickup index through the IRPickup setter.
            IRPickup = Configuration.ZifPickup;
        }

        /// <summary>
        /// Fills the field values, from the current site in read-only mode or from the defaults
        /// saved by the last editable Next.
        /// </summary>
        private void frmTestMeter_Load(object sender, EventArgs e)
        {
            if (IsReadOnly)
            {
                //make fields read only to prevent overwriting site test
                //settings
                SiteInfo site = Program.Current.Site;

                txtForm.Text = site.MeterForm;
                MeterNo = site.MeterNumber;
                txtMeterModel.Text = site.Meter.Model;
                MfgSn = site.Meter.MeterSN;
                txtKt.Text = Configuration.ConvertKtToImpPerKWH_DISPLAYSTRING_IfNeeded(site.Kt);

                // Read-only values come from an existing site, so Next is enabled without the
                // serial and model check that editable mode applies.
                SoftKeys.EnableKey(SK_NEXT);

                // The adapter option is offered only when the site's form has a "z" variant.
                chkUseAdapter.Visible = HasZMeterForm(site.MeterForm);
            }
            else
            {
                // Restores the form chosen at the last editable Next. The model index is restored
                // after it, against whatever the model combo then holds.
                cboForm.Text = Configuration.ComponentTestMeterForm;
                int iMeterModel = Configuration.ComponentTestMeterModel;
                try
                {
                    // A stored index beyond the current model list falls back to the first entry.
                    // An empty list throws, and the empty catch swallows that.
                    if (iMeterModel < cboMeterModel.Items.Count)
                    {
                        // A stored -1 passes the check and leaves no model selected.
                        cboMeterModel.SelectedIndex = iMeterModel;
                    }
                    else
                    {
                        cboMeterModel.SelectedIndex = 0;
                    }
                }
                catch
                {
                }
                // Sets the field colour and the Next key once, since no text change has fired yet.
                OnMfgSnChanged(null, null);
            }
        }

        /// <summary>
        /// Set once in the constructor; every mode branch reads it.
        /// </summary>
        public bool IsReadOnly
        {
            get
            {
                return m_isReadOnly;
            }
            set
            {
                m_isReadOnly = value;
            }
        }

        /// <summary>
        /// Returns the combo text even in read-only mode, where the visible form is shown in
        /// txtForm.
        /// </summary>
        public string MeterForm
        {
            get
            {
                return cboForm.Text;
            }
        }

        /// <summary>
        /// Backed directly by the check box, so setting it raises CheckStateChanged whenever the
        /// state changes.
        /// </summary>
        public bool UsingSocketAdapter
        {
            set
            {
                chkUseAdapter.Checked = value;
            }
            get
            {
                return chkUseAdapter.Checked;
            }
        }

        /// <summary>
        /// False shades the serial box goldenrod and disables Next; true makes it white and enables
        /// Next.
        /// </summary>
        void UpdateFieldColorAndSoftKey(bool enabled)
        {
            txtMfgSn.BackColor = enabled ? Color.White : Color.Goldenrod;
            SoftKeys.EnableKey(SK_NEXT, enabled);
        }

        public string MfgSn
        {
            get
            {
                return txtMfgSn.Text;
            }
            set
            {
                txtMfgSn.Text = value;
            }
        }

        public string MeterNo
        {
            get
            {
                return txtMeterNo.Text;
            }
            set
            {
                txtMeterNo.Text = value;
            }
        }

        /// <summary>
        /// With an empty list this reads as index 0, so an index is always saved to Configuration.
        /// </summary>
        int IRPickup
        {
            get
            {
                if (cboIRPickup.Items.Count > 0)
                {
                    return cboIRPickup.SelectedIndex;
                }

                return 0;
            }
            set
            {
                // Passed straight to the combo, so an index outside the list throws
                // ArgumentOutOfRangeException.
                cboIRPickup.SelectedIndex = value;
            }
        }

        /// <summary>
        /// Loads the models that match the current form text. The list is kept so that
        /// OnMeterChange and Next can turn the model combo's selection back into a key.
        /// </summary>
        private void FillMeterComboBox()
        {
            using (TordeniaMeterTableAdapter taMeter = Program.Database.MeterTableAdapter)
            {
                m_meterList = taMeter.GetMeterListWithMeterForm(true, false, cboForm.Text);
                m_meterList.FillComboBox(cboMeterModel);
            }
        }

        /// <summary>
        /// True only when the form with "z" appended is present in the Z-form list. A missing key
        /// throws, and that is taken as false.
        /// </summary>
        private bool HasZMeterForm(string meterform)
        {
            using (TordeniaMeterServiceDefinitionTableAdapter taMSD = Program.Database.MeterServiceDefinitionTableAdapter)
            {
                DatabaseKeyList zMeterForms = taMSD.GetUniqueMeterFormList(true, TordeniaMeterServiceDefinitionTableAdapter.WhichMeterForms.Z_FORMS_ONLY);
                // For example, a site form of "9" is looked up as "9z".
                String desiredZMeterForm = meterform + "z";
                try
                {
                    zMeterForms.GetEntryByKey(desiredZMeterForm);
                }
                catch
                {
                    // The lookup throws on a missing key, and this is the only path that returns
                    // false.
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// The list holds either the Z forms or the non-Z forms, depending on the adapter box. The
        /// current form text is moved to match: "z" is added when the adapter is on. When it is
        /// off, the last character is removed even if it is not "z".
        /// </summary>
        private void FillMeterFormComboBox()
        {
            string formString = cboForm.Text;
            TordeniaMeterServiceDefinitionTableAdapter.WhichMeterForms whichMeterForms =
                TordeniaMeterServiceDefinitionTableAdapter.WhichMeterForms.NON_Z_FORMS_ONLY;

            // With the adapter on, "9" becomes "9z" and the Z list is loaded.
            if (UsingSocketAdapter)
            {
                whichMeterForms = TordeniaMeterServiceDefinitionTableAdapter.WhichMeterForms.Z_FORMS_ONLY;
                formString += "z";
            }
            else if (formString.Length > 0)
            {
                // With it off, "9z" becomes "9", but a plain "9" also loses its last character and
                // becomes empty. An empty text stays empty.
                formString = formString.Substring(0, formString.Length - 1);
            }

            using (TordeniaMeterServiceDefinitionTableAdapter taMSD = Program.Database.MeterServiceDefinitionTableAdapter)
            {
                // The table adapter is disposed once the query returns; only the returned list is
                // kept.
                m_meterFormList = taMSD.GetUniqueMeterFormList(true, whichMeterForms);
            }

            m_meterFormList.FillComboBox(cboForm);

            try
            {
                // If the adjusted form is not in the new list, the selection is left as the list
                // set it.
                cboForm.SelectedItem = formString;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Editable mode saves a component test record and the component test defaults. Read-only
        /// mode writes only a changed Kt back to the site. Both modes store the IR pickup choice
        /// and close the form with OK.
        /// </summary>
        void skNext_Press(object sender, EventArgs e)
        {
            // The cable warning comes in both modes and before any value is checked, so it shows
            // even when a Kt that does not parse then keeps the form open.
            if (UsingSocketAdapter)
            {
                PromptForm.ExecuteMessagePrompt(Strings.WARNING, Strings.MakeSureAllVoltageAndCurrentCablesOnTheSocketAdapter, true, Strings.Continue, DataDll.TORDENIA_IsSmallScreen());
            }
            if (!IsReadOnly)
            {
                // Editable mode sets these options on the site test setup being edited and turns
                // off the internal pulser before the component record is built.
                SiteTestSetupInfo siteTestSetupToBeCreated = Program.EditedSiteTestSetup;
                siteTestSetupToBeCreated.UsingWFG = true;
                siteTestSetupToBeCreated.DoCustomerLoadWithDemand = false;
                siteTestSetupToBeCreated.SyncDemandToRealTime = false;
                Configuration.MeterTestUseInternalPulser = false;

                ComponentTestRecordInfo component = Program.Current.Component;
                // With no current component a new record is made and its creation time is set
                // once. An existing record keeps its creation time and gets only a new test date.
                if (component == null)
                {
                    component = ComponentTestRecordInfo.Create();
                    component.Created = DateTime.Now;
                }
                component.TestDate = DateTime.Now;
                component.CompCustSN = MeterNo;

                if (txtKt.Text.Length != 0)
                {
                    try
                    {
                        // Kt text that does not parse is stored as 0 rather than stopping the
                        // save.
                        component.Kt = Configuration.ConvertToInternalValueIfNeeded(Convert.ToSingle(txtKt.Text));
                    }
                    catch
                    {
                        component.Kt = 0;
                    }
                }
                else
                {
                    // An empty Kt box takes the selected model's Kt instead.
                    DatabaseKey meterKey = m_meterList.GetSelectedValue(cboMeterModel, DatabaseKey.Empty);
                    // Loads the selected model only to read its Kt. With no selection, the key
                    // passed is DatabaseKey.Empty.
                    MeterInfo meter = MeterInfo.Load(meterKey);
                    component.Kt = meter.Kt;
                }

                component.CompSN = MfgSn;
                // The same model selection gives the record's component key.
                component.ComponentKey = m_meterList.GetSelectedValue(cboMeterModel, DatabaseKey.Empty);
                component.ComponentType = 1;
                string meterForm = cboForm.Text;
                // "5z" keeps its suffix in the service file name, while other Z forms drop it. For
                // example, "9z" gives "F9.SRV" and "5z" gives "F5z.SRV".
                if (meterForm.EndsWith("z") && meterForm != "5z")
                {
                    meterForm = meterForm.Substring(0, meterForm.Length - 1);
                }
                component.ServiceTypeFileName = "F" + meterForm + ".SRV";
                // Saved before it becomes the current component and before the defaults are
                // written.
                component.Save();
                Program.Current.Component = component;
                // Load restores these on the next editable open: the model as a list index and the
                // form as text.
                Configuration.ComponentTestMeterModel = cboMeterModel.SelectedIndex;
                Configuration.ComponentTestMfgSN = MfgSn;
                Configuration.ComponentTestMeterNumber = MeterNo;
                Configuration.ComponentTestKt = Configuration.ConvertToInternalValueIfNeeded(txtKt.Text);
                Configuration.ComponentTestMeterForm = cboForm.Text;
                // Persists the Configuration values set above. ZifPickup is assigned after this
                // call, in both modes.
                Configuration.Write();
            }
            else
            {
                // Read-only mode changes nothing on the site but its Kt.
                SiteInfo site = Program.Current.Site;
                // Kt text that does not parse is reported and the form stays open.
                float kt;
                try
                {
                    kt = Configuration.ConvertToInternalValueIfNeeded(Convert.ToSingle(txtKt.Text));
                }
                catch (Exception exception)
                {
                    PromptFormEx.ExecuteExceptionPrompt(exception);
                    return;
                }
                // An exact float compare, so a Kt equal to the site's adds no site row.
                if (site.Kt != kt)
                {
                    site.Kt = kt;
                    UpdateSite(site.SiteId, kt);
                }
            }
            // Stored in both modes, after the mode branch.
            Configuration.ZifPickup = IRPickup;

            // Setting DialogResult on the modal form closes it and returns OK to the caller.
            DialogResult = DialogResult.OK;
        }

        #region Meter Editor

        /// <summary>
        /// Opens the meter editor with an empty key. Only an OK result reloads the model list for
        /// the current form and reruns OnMeterChange, so Kt and the current limit follow the
        /// selection. Any exception is shown in a prompt instead of leaving the key handler.
        /// </summary>
        void skMeterEditor_Press(object sender, EventArgs e)
        {
            try
            {
                using (frmMeterEditor meterEditor = new frmMeterEditor(DatabaseKey.Empty, false, Strings.LoadingDataPleaseWait))
                {
                    DialogResult result = meterEditor.ShowDialog();

                    if (result == DialogResult.OK)
                    {
                        FillMeterComboBox();
                        OnMeterChange(null, null);
                    }
                }
            }
            catch (Exception exception)
            {
                PromptFormEx.ExecuteExceptionPrompt(exception);
            }
        }
        #endregion

        #region Site Editor

        /// <summary>
        /// A Kt change is saved as a new row copied from the last row found for the site, with a
        /// fresh key, the new Kt and the current time. The current site is then reloaded from that
        /// key. If the load returns null, the previous site stays current.
        /// </summary>
        void UpdateSite(string siteName, float kt)
        {
            DatabaseKey newKey = DatabaseKey.Empty;

            using (PowerMasterDataSet.SiteDescriptionDataTable siteDescription = new PowerMasterDataSet.SiteDescriptionDataTable())
            {
                //merges the current key to the newly added site
                using (TordeniaSiteDescriptionTableAdapter taSite = Program.Database.SiteDescriptionTableAdapter)
                {
                    // Fills every row for this site id; the last row returned is the one copied.
                    taSite.FillBySiteId(siteDescription, siteName,
                        true);
                }

                // A site with no rows gives -1 here, and the row lookup throws.
                int index = siteDescription.Rows.Count - 1;
                PowerMasterDataSet.SiteDescriptionRow oldRow = (PowerMasterDataSet.SiteDescriptionRow)(object)siteDescription.Rows[index];
                PowerMasterDataSet.SiteDescriptionRow newRow = (PowerMasterDataSet.SiteDescriptionRow)(object)siteDescription.NewRow();

                // Copies every column, including the old key, which the next lines replace.
                newRow.ItemArray = oldRow.ItemArray;
                newKey = DatabaseKey.Generate();
                newRow.SiteDescription_Key = newKey.Value;
                newRow.Kt = kt;
                newRow.LastModified = SystemTime.GetLocalTime();
                // The new row is in the Added state, so the adapter's Update inserts it.
                siteDescription.Rows.Add(newRow);

                using (TordeniaSiteDescriptionTableAdapter taSite = Program.Database.SiteDescriptionTableAdapter)
                {
                    taSite.AdoTableAdapter.Update(siteDescription);
                }
            }

            // Kept so that the current site can be put back if the new key does not load.
            SiteInfo oldSite = Program.Current.Site;
            SiteInfo selectedSite = SiteInfo.Load(newKey, null);

            if (selectedSite != null)
            {
                Program.Current.Site = selectedSite;
            }
            else
            {
                Program.Current.Site = oldSite;
            }
        }

        #endregion

        /// <summary>
        /// Runs on a form selection. The model list is reloaded for the new form and Next is
        /// checked again, since the model text may now be blank.
        /// </summary>
        void OnMeterFormChange(object sender, EventArgs e)
        {
            FillMeterComboBox();
            OnMfgSnChanged(null, null);
        }

        /// <summary>
        /// Sets the test current limit. It is the device's WFG maximum reduced by the meter class,
        /// and on the site path a transformer-rated site first resets the value to 20. With the
        /// adapter, a further cap of 30 A applies to "SC" meters and 5 A to every other type. For
        /// example, class 200 with the adapter and an "SC" meter gives min(WFG maximum, 30).
        /// </summary>
        void OnMeterChange(object sender, EventArgs e)
        {
            string meterType = null;

            if (IsReadOnly)
            {
                // Read-only path: the limit starts from the device's WFG maximum, and the type
                // comes from the site's meter.
                m_meterCurrent = (float)DataAcquisition.GetWfgMaxAmps(true);
                SiteInfo site = Program.Current.Site;
                meterType = site.Meter.Type;
                
                if(site.IsTransformerRated)
                {
                    // Replaces the WFG value outright, even when that value is below 20.
                    m_meterCurrent = 20;
                }

                // A class of 0 or less, or a site without a meter, leaves the limit as it is. For
                // example, a transformer-rated site with class 10 gives min(10, 20) = 10.
                if (site.HasMeter && site.Meter.Class > 0)
                {
                    m_meterCurrent = Math.Min((float)site.Meter.Class, m_meterCurrent);
                }
            }
            else
            {
                // Editable path: the selected model supplies the Kt, type and class.
                DatabaseKey key = m_meterList.GetSelectedValue(cboMeterModel, DatabaseKey.Empty);
                MeterInfo meter = MeterInfo.Load(key);
                // Overwrites any Kt the user typed with the model's value.
                txtKt.Text = Configuration.ConvertKtToImpPerKWH_DISPLAYSTRING_IfNeeded(meter.Kt);
                meterType = meter.Type;
                // There is no class check on this path, so a class of 0 gives a limit of 0.
                m_meterCurrent = Math.Min((float)meter.Class, (float)DataAcquisition.GetWfgMaxAmps(true));
            }

            if (UsingSocketAdapter)
            {
                // Exact, case-sensitive match; null or any other type gets the 5 A cap. Continuing
                // the example above, 10 A with the adapter and a non-"SC" meter becomes 5 A.
                if (meterType == "SC")
                {
                    m_meterCurrent = Math.Min(m_meterCurrent, MAX_SOCKET_ADAPTER_SELF_CONTAINED_CURRENT);
                }
                else    // transformer rated
                {
                    m_meterCurrent = Math.Min(m_meterCurrent, MAX_SOCKET_ADAPTER_TRANSFOMER_RATED_CURRENT);
                }
            }
            // Checks Next again, since a model change can fill or clear the model text.
            OnMfgSnChanged(null, null);
        }

        void OnMeterNumberKeyPress(object sender, KeyPressEventArgs e)
        {
        }

        void OnMeterNumberTextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Next stays disabled and the serial field is shaded while the serial or the model is
        /// blank, but only in editable mode.
        /// </summary>
        public void OnMfgSnChanged(object sender, EventArgs e)
        {
            if (!IsReadOnly)
            {
                if ((MfgSn.Length <= 0) || (cboMeterModel.Text.Length <= 0))
                {
                    UpdateFieldColorAndSoftKey(false);
                    return;
                }
            }
            UpdateFieldColorAndSoftKey(true);
        }

        /// <summary>
        /// Same check as OnMfgSnChanged, but KeyPress is raised before the typed character reaches
        /// the text, so this sees the old text. The TextChanged handler then settles the state.
        /// </summary>
        void OnMfgSnKeyPress(object sender, KeyPressEventArgs e)
        {
            if (!IsReadOnly)
            {
                if ((MfgSn.Length <= 0) || (cboMeterModel.Text.Length <= 0))
                {
                    UpdateFieldColorAndSoftKey(false);
                    return;
                }
            }
            UpdateFieldColorAndSoftKey(true);
        }

        /// <summary>
        /// In read-only mode the displayed form text gets "z" added or removed and the test
        /// current limit is worked out again. In editable mode the form list is rebuilt.
        /// </summary>
        private void chkUseAdapter_CheckStateChanged(object sender, EventArgs e)
        {
            // Read-only mode has no form list, so only the displayed text changes. Unlike
            // FillMeterFormComboBox, a "z" is removed only when it is present. For example,
            // checking turns "9" into "9z" and unchecking turns "9z" back into "9".
            if (IsReadOnly)
            {
                // Add or remove the z from the meter form for
                // meter tests, if ReadOnly is true
                string meterform = txtForm.Text;
                if (UsingSocketAdapter)
                {
                    if (!meterform.EndsWith("z"))
                    {
                        meterform = meterform + "z";
                    }
                }
                else if (meterform.EndsWith("z"))
                {
                    meterform = meterform.Substring(0, meterform.Length - 1);
                }
                txtForm.Text = meterform;
                // Worked out again because the adapter caps depend on the box.
                OnMeterChange(null, null);
            }
            else
            {
                // Editable mode loads the other set of forms and carries the current form text
                // across.
                FillMeterFormComboBox();
            }

        }

        #region Readonly overrides

        /// <summary>
        /// Lets a second Dispose call skip the cleanup and the base Dispose.
        /// </summary>
        bool m_disposed = false;

        protected override void Dispose(bool disposing)
        {
            if (!m_disposed)
            {
                try
                {
                    if (disposing)
                    {
                        if (components != null)
                        {
                            components.Dispose();
                        }

                        // m_meterFormList is set in the constructor, while m_meterList is set only
                        // once a model list has loaded, so only m_meterList is checked for null.
                        m_meterFormList.Clear();
                        m_meterFormList = null;

                        if (m_meterList != null)
                        {
                            m_meterList.Clear();
                        }
                        m_meterList = null;

                        txtForm = null;
                        txtKt = null;
                        lblMeterModel = null;
                        txtMfgSn = null;
                        lblMfgSn = null;
                        txtMeterNo = null;
                        lblMeterNo = null;
                        lblKt = null;
                        lblForm = null;
                        txtMeterModel = null;
                        cboMeterModel = null;
                        cboForm = null;
                        chkUseAdapter = null;
                        m_zifPickupList = null;
                        cboIRPickup = null;
                        lblIRPickup = null;
                    }
                    // Set only after the cleanup completes; if the cleanup throws, the finally
                    // still runs the base Dispose.
                    m_disposed = true;
                }
                finally
                {
                    // call the Dispose of the base class
                    base.Dispose(disposing);
                }
            }
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox txtKt;
        private System.Windows.Forms.Label lblMeterModel;
        private System.Windows.Forms.TextBox txtMfgSn;
        private System.Windows.Forms.Label lblMfgSn;
        private System.Windows.Forms.TextBox txtMeterNo;
        private System.Windows.Forms.Label lblMeterNo;
        private System.Windows.Forms.TextBox txtMeterModel;
        private System.Windows.Forms.Label lblKt;
        private System.Windows.Forms.Label lblForm;
        private System.Windows.Forms.TextBox txtForm;
        private System.Windows.Forms.ComboBox cboMeterModel;
        private System.Windows.Forms.ComboBox cboForm;
        private System.Windows.Forms.CheckBox chkUseAdapter;
        private System.Windows.Forms.ComboBox cboIRPickup;
        private System.Windows.Forms.Label lblIRPickup;

        /// <summary>
        /// Designer layout. It wires the serial box, model combo, form combo and adapter box to the
        /// handlers above. cboMeterModel and cboForm are placed here, but the constructor moves
        /// them over their text boxes. txtKt keeps its design text "1.8" unless Load or
        /// OnMeterChange replaces it.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtKt = new System.Windows.Forms.TextBox();
            this.lblMeterModel = new System.Windows.Forms.Label();
            this.txtMfgSn = new System.Windows.Forms.TextBox();
            this.lblMfgSn = new System.Windows.Forms.Label();
            this.txtMeterNo = new System.Windows.Forms.TextBox();
            this.lblMeterNo = new System.Windows.Forms.Label();
            this.txtMeterModel = new System.Windows.Forms.TextBox();
            this.lblKt = new System.Windows.Forms.Label();
            this.lblForm = new System.Windows.Forms.Label();
            this.txtForm = new System.Windows.Forms.TextBox();
            this.cboMeterModel = new System.Windows.Forms.ComboBox();
            this.cboForm = new System.Windows.Forms.ComboBox();
            this.chkUseAdapter = new System.Windows.Forms.CheckBox();
            this.cboIRPickup = new System.Windows.Forms.ComboBox();
            this.lblIRPickup = new System.Windows.Forms.Label();
            this.SuspendLayout();
            //  
            // txtKt
            //  
            this.txtKt.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.txtKt.Location = new System.Drawing.Point(129, 199);
            this.txtKt.Name = "txtKt";
            this.txtKt.Size = new System.Drawing.Size(55, 29);
            this.txtKt.TabIndex = 7;
            this.txtKt.Text = "1.8";
            //  
            // lblMeterModel
            //  
            this.lblMeterModel.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.lblMeterModel.Location = new System.Drawing.Point(7, 98);
            this.lblMeterModel.Name = "lblMeterModel";
            this.lblMeterModel.Size = new System.Drawing.Size(114, 29);
            this.lblMeterModel.Text = "Meter Model";
            this.lblMeterModel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            //  
            // txtMfgSn
            //  
            this.txtMfgSn.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.txtMfgSn.Location = new System.Drawing.Point(129, 130);
            this.txtMfgSn.Name = "txtMfgSn";
            this.txtMfgSn.Size = new System.Drawing.Size(321, 29);
            this.txtMfgSn.TabIndex = 5;
            this.txtMfgSn.TextChanged += new System.EventHandler(this.OnMfgSnChanged);
            this.txtMfgSn.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnMfgSnKeyPress);
            //  
            // lblMfgSn
            //  
            this.lblMfgSn.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.lblMfgSn.Location = new System.Drawing.Point(7, 133);
            this.lblMfgSn.Name = "lblMfgSn";
            this.lblMfgSn.Size = new System.Drawing.Size(114, 29);
            this.lblMfgSn.Text = "Mfg SN";
            this.lblMfgSn.TextAlign = System.Drawing.ContentAlignment.TopRight;
            //  
            // txtMeterNo
            //  
            this.txtMeterNo.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.txtMeterNo.Location = new System.Drawing.Point(129, 164);
            this.txtMeterNo.Name = "txtMeterNo";
            this.txtMeterNo.Size = new System.Drawing.Size(321, 29);
            this.txtMeterNo.TabIndex = 6;
            this.txtMeterNo.TextChanged += new System.EventHandler(this.OnMeterNumberTextChanged);
            this.txtMeterNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnMeterNumberKeyPress);
            //  
            // lblMeterNo
            //  
            this.lblMeterNo.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.lblMeterNo.Location = new System.Drawing.Point(7, 167);
            this.lblMeterNo.Name = "lblMeterNo";
            this.lblMeterNo.Size = new System.Drawing.Size(114, 29);
            this.lblMeterNo.Text = "Meter No";
            this.lblMeterNo.TextAlign = System.Drawing.ContentAlignment.TopRight;
            //  
            // txtMeterModel
            //  
            this.txtMeterModel.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.txtMeterModel.Location = new System.Drawing.Point(129, 95);
            this.txtMeterModel.Name = "txtMeterModel";
            this.txtMeterModel.Size = new System.Drawing.Size(321, 29);
            this.txtMeterModel.TabIndex = 3;
            //  
            // lblKt
            //  
            this.lblKt.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.lblKt.Location = new System.Drawing.Point(29, 199);
            this.lblKt.Name = "lblKt";
            this.lblKt.Size = new System.Drawing.Size(94, 29);
            this.lblKt.Text = "Kt";
            this.lblKt.TextAlign = System.Drawing.ContentAlignment.TopRight;
            //  
            // lblForm
            //  
            this.lblForm.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.lblForm.Location = new System.Drawing.Point(29, 62);
            this.lblForm.Name = "lblForm";
            this.lblForm.Size = new System.Drawing.Size(94, 29);
            this.lblForm.Text = "Form";
            this.lblForm.TextAlign = System.Drawing.ContentAlignment.TopRight;
            //  
            // txtForm
            //  
            this.txtForm.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.txtForm.Location = new System.Drawing.Point(129, 60);
            this.txtForm.Name = "txtForm";
            this.txtForm.ReadOnly = true;
            this.txtForm.Size = new System.Drawing.Size(77, 29);
            this.txtForm.TabIndex = 1;
            this.txtForm.Text = "1.8";
            //  
            // cboMeterModel
            //  
            this.cboMeterModel.Location = new System.Drawing.Point(158, 3);
            this.cboMeterModel.Name = "cboMeterModel";
            this.cboMeterModel.Size = new System.Drawing.Size(320, 23);
            this.cboMeterModel.TabIndex = 4;
            this.cboMeterModel.SelectedIndexChanged += new System.EventHandler(this.OnMeterChange);
            //  
            // cboForm
            //  
            this.cboForm.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.cboForm.Location = new System.Drawing.Point(235, 62);
            this.cboForm.Name = "cboForm";
            this.cboForm.Size = new System.Drawing.Size(76, 29);
            this.cboForm.TabIndex = 2;
            this.cboForm.SelectedIndexChanged += new System.EventHandler(this.OnMeterFormChange);
            //  
            // chkUseAdapter
            //  
            this.chkUseAdapter.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.chkUseAdapter.Location = new System.Drawing.Point(128, 27);
            this.chkUseAdapter.Name = "chkUseAdapter";
            this.chkUseAdapter.Size = new System.Drawing.Size(322, 29);
            this.chkUseAdapter.TabIndex = 0;
            this.chkUseAdapter.Text = "checkBox1";
            this.chkUseAdapter.CheckStateChanged += new System.EventHandler(this.chkUseAdapter_CheckStateChanged);
            //  
            // cboIRPickup
            //  
            this.cboIRPickup.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.cboIRPickup.Location = new System.Drawing.Point(306, 200);
            this.cboIRPickup.Name = "cboIRPickup";
            this.cboIRPickup.Size = new System.Drawing.Size(144, 29);
            this.cboIRPickup.TabIndex = 11;
            //  
            // lblIRPickup
            //  
            this.lblIRPickup.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.lblIRPickup.Location = new System.Drawing.Point(193, 199);
            this.lblIRPickup.Name = "lblIRPickup";
            this.lblIRPickup.Size = new System.Drawing.Size(107, 29);
            this.lblIRPickup.Text = "IR Pickup";
            this.lblIRPickup.TextAlign = System.Drawing.ContentAlignment.TopRight;
            //  
            // frmTestMeter
            //  
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(478, 247);
            this.Controls.Add(this.cboIRPickup);
            this.Controls.Add(this.lblIRPickup);
            this.Controls.Add(this.chkUseAdapter);
            this.Controls.Add(this.cboForm);
            this.Controls.Add(this.cboMeterModel);
            this.Controls.Add(this.lblForm);
            this.Controls.Add(this.txtForm);
            this.Controls.Add(this.lblKt);
            this.Controls.Add(this.txtMeterModel);
            this.Controls.Add(this.txtMeterNo);
            this.Controls.Add(this.lblMeterNo);
            this.Controls.Add(this.txtMfgSn);
            this.Controls.Add(this.lblMfgSn);
            this.Controls.Add(this.lblMeterModel);
            this.Controls.Add(this.txtKt);
            this.KeyPreview = true;
            this.Name = "frmTestMeter";
            this.Text = "frmTestMeter";
            this.Load += new System.EventHandler(this.frmTestMeter_Load);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
