/*
 * Editor dialog for site test setups. A combo box lists the setups, view mode shows the selected
 * setup's test flags and customer-load parameters, and modify and create modes make the fields
 * editable and switch the soft keys to Save and Cancel. On the first load, LoadFormData fills the
 * combo and picks a mode. After that, the soft-key handlers route through SetEditMode, which sets
 * m_formMode, swaps the name field between combo and text box, enables fields and refreshes the
 * keys. Save validates, writes one row through the table adapter, stores its key in
 * NextSelectedSiteTestSetup and returns to view mode, which reselects that key. Delete repoints
 * referencing site descriptions to key 1 before removing the row, and closing with changed fields
 * offers to save first.
 */
namespace Product.Forms
{
    using System;
    using System.Windows.Forms;

    using Ui;
    using Utility;

    using Renvaren.Controls.SmartGrid;

    using Product;
    using Product.LowLevel;
    using Product.Resources;

    /// <summary>
    /// Public members expose the chosen setup key, the three test checkboxes and DatabaseChanged to
    /// whoever opens this dialog.
    /// </summary>
    public class frmIntegratedSiteTestSetup3Series : frmIntegratedSiteTestEditor3Series
    {
        #region Constructor

        /// <summary>
        /// kh and rs are not read here, and canSelect only picks the Select or Done legend of the
        /// view-mode F4/F6 key. An Empty initialTestSetupKey makes LoadFormData open straight into
        /// create mode.
        /// </summary>
        public frmIntegratedSiteTestSetup3Series(DatabaseKey initialTestSetupKey, float kh, float rs, bool canSelect)
            : base(Strings.IntegratedSiteTestSetup)
        {
            this.SetServiceTypeVisibility(false, string.Empty);
            this.NextSelectedSiteTestSetup = initialTestSetupKey;
            this.lblMeterKt.Visible = false;
            this.txtKt.Visible = false;

            this.EnableField(txtSiteTestSetup, true);

            SoftKeyPanel kp = this.SoftKeys;

            // F3 is assigned in both groups, as Delete in the view group and Cancel in the modify
            // group; UpdateSoftKeys enables one group per mode.
            kp.CreateKey(SK_EDITOR_VIEW_GROUP, SK_EDIT_IST, Strings.EditSetup, Keys.F1, this.skEditSiteTestSetup_Press);
            kp.CreateKey(SK_EDITOR_VIEW_GROUP, SK_NEW_IST, Strings.NewSetup, Keys.F2, this.skNewSiteTestSetup_Press);
            kp.CreateKey(SK_EDITOR_VIEW_GROUP, SK_DELETE_IST, Strings.DeleteSetup, Keys.F3, this.skDeleteSiteTestSetupSetup_Press);

            // Save and the Select/Done key share F4 when TORDENIA_IsSmallScreen returns true and
            // F6 otherwise, split across the modify and view groups in the same way.
            kp.CreateKey(SK_EDITOR_MODIFY_GROUP, SK_SAVE, Strings.Save, DataDll.TORDENIA_IsSmallScreen() ? Keys.F4 : Keys.F6, this.skSaveSiteTestSetup_Press, NamedColors.SOFTKEY_LEGEND_BRIGHT_COLORS);
            kp.CreateKey(SK_EDITOR_MODIFY_GROUP, SK_CANCEL, Strings.Cancel, Keys.F3, this.skCancelEdit_Press);

            kp.CreateKey(SK_EDITOR_VIEW_GROUP, SK_SELECT, canSelect ? Strings.Select : Strings.Done, DataDll.TORDENIA_IsSmallScreen() ? Keys.F4 : Keys.F6, this.skSelect_Press, NamedColors.SOFTKEY_LEGEND_BRIGHT_COLORS);

            // Lets a close with changed fields prompt to save; Dispose removes this handler.
            this.Closing += new System.ComponentModel.CancelEventHandler(this.EditorClosing);
        }

        #endregion

        #region Public/Protected Properties
        /// <summary>
        /// True only when a key is selected and the database returns exactly one row for it. It
        /// queries twice, once for the count and once for the row, and throws if the fetched row
        /// carries a different key. The delete handler uses it as a guard.
        /// </summary>
        private bool GotCurrentSiteTestSetupRow
        {
            get
            {
                DatabaseKey setupKey = this.SelectedSiteTestSetup;
                if (setupKey == DatabaseKey.Empty)
                {
                    return false;
                }
                int rowCount = this.CurrentSiteTestSetupCount;
                if (rowCount != 1)
                {
                    return false;
                }

                PowerMasterDataSet.TestSetupRow row = this.CurrentSiteTestSetupRow;
                if (row.TestSetup_Key != setupKey.Value)
                {
                    throw new ApplicationException("Loaded Site Test Setup is not in sync with the Selected Site Test Setup");
                }

                return true;
            }
        }

        /// <summary>
        /// Fills a new table by the selected key and returns its first row. Any exception,
        /// including an empty result indexing Rows[0], ends in null.
        /// </summary>
        private PowerMasterDataSet.TestSetupRow CurrentSiteTestSetupRow
        {
            get
            {
                try
                {
                    using (PowerMasterDataSet.TestSetupDataTable tbl = new PowerMasterDataSet.TestSetupDataTable())
                    {
                        using (TordeniaTestSetupTableAdapter ta = Program.Database.TestSetupTableAdapter)
                        {
                            ta.FillByTestSetupKey(tbl, this.SelectedSiteTestSetup);
                        }

                        return (PowerMasterDataSet.TestSetupRow)tbl.Rows[0];
                    }
                }
                catch
                {
                    // Do nothing
                }

                return null;
            }
        }

        /// <summary>
        /// Returns what FillByTestSetupKey reports for the selected key, which callers treat as a
        /// row count. Any exception yields 0, so a failed query reads the same as a setup that was
        /// not found.
        /// </summary>
        private int CurrentSiteTestSetupCount
        {
            get
            {
                try
                {
                    using (PowerMasterDataSet.TestSetupDataTable tbl = new PowerMasterDataSet.TestSetupDataTable())
                    {
                        using (TordeniaTestSetupTableAdapter ta = Program.Database.TestSetupTableAdapter)
                        {
                            return ta.FillByTestSetupKey(tbl, this.SelectedSiteTestSetup);
                        }
                    }
                }
                catch
                {
                    // Do nothing - return 0 below
                }

                return 0;
            }
        }

        /// <summary>
        /// m_siteTestSetupList is assigned only in FillSiteTestSetupComboBox, so the combo must be
        /// filled before this property is read or set. With no selection the getter returns
        /// DatabaseKey.Empty.
        /// </summary>
        public DatabaseKey SelectedSiteTestSetup
        {
            get
            {
                return m_siteTestSetupList.GetSelectedValue(this.cboSiteTestSetup, DatabaseKey.Empty);
            }
            set
            {
                m_siteTestSetupList.SetSelectedValue(this.cboSiteTestSetup, value);
            }
        }

        /// <summary>
        /// These read the checkboxes directly, so they reflect what is on screen, which may differ
        /// from the saved row while editing.
        /// </summary>
        public bool HasCustomerLoadTest
        {
            get
            {
                return this.chkCustomerLoad.Checked;
            }
        }

        public bool HasCtTest
        {
            get
            {
                return this.chkCt.Checked;
            }
        }

        public bool HasPtTest
        {
            get
            {
                return this.chkPt.Checked;
            }
        }
        #endregion

        #region Protected Methods

        /// <summary>
        /// In create and modify modes every test group is editable, and in view mode all are
        /// read-only. The condition guarding chkDoubleWrap reduces to "not view mode", because
        /// create mode is never view mode. The setup name text box is editable only when m_formMode
        /// is create.
        /// </summary>
        protected override void EnableAppropriateFields()
        {
            bool isEditorCreateMode = (this.m_formMode == FormModeOptions.EditorCreate);
            bool isEditorViewMode = (this.m_formMode == FormModeOptions.EditorView);

            this.EnableGroup(this.m_customerLoadControls, this.chkCustomerLoad, !isEditorViewMode);

            this.EnableGroup(this.m_ctControls, this.chkCt, !isEditorViewMode);
            if (isEditorCreateMode || !isEditorViewMode)
            {
                this.chkDoubleWrap.Visible = false;
            }

            this.EnableGroup(this.m_ptControls, this.chkPt, !isEditorViewMode);

            this.EnableGroup(this.m_ctBurdenControls, this.chkCTBurden, !isEditorViewMode);
            this.EnableGroup(this.m_ptBurdenControls, this.chkPTBurden, !isEditorViewMode);

            this.EnableField(txtSiteTestSetup, isEditorCreateMode);
        }

        /// <summary>
        /// On the first call, an Empty starting key goes to create mode. Otherwise the row is
        /// counted, and if none is found the problem prompt and Close run, then loading and view
        /// mode still follow; LoadSelectedSiteTestSetup clears the fields when the count is below
        /// 1. Later calls only reload the selected setup.
        /// </summary>
        protected override void LoadFormData(bool firstTime)
        {
            if (firstTime)
            {
                this.FillSiteTestSetupComboBox(this.NextSelectedSiteTestSetup);

                if (this.NextSelectedSiteTestSetup == DatabaseKey.Empty)
                {
                    this.SetEditMode(FormModeOptions.EditorCreate, false);
                }
                else
                {
                    if (this.CurrentSiteTestSetupCount < 1)
                    {
                        PromptFormEx.ExecuteMessagePrompt(Strings.Problem, Strings.CannotFindTestSetup, true);

                        this.Close();
                    }

                    this.LoadSelectedSiteTestSetup();
                    this.SetEditMode(FormModeOptions.EditorView, false);
                }
            }
            else
            {
                this.LoadSelectedSiteTestSetup();
            }
        }

        /// <summary>
        /// Replaces m_siteTestSetupList with a fresh list from the adapter and selects
        /// desiredSelectedValue by its internal value, so a newly saved or deleted row is
        /// reflected.
        /// </summary>
        protected void FillSiteTestSetupComboBox(DatabaseKey desiredSelectedValue)
        {
            using (TordeniaTestSetupTableAdapter adapter = Program.Database.TestSetupTableAdapter)
            {
                m_siteTestSetupList = adapter.GetTestSetupList(false);
            }

            m_siteTestSetupList.FillComboBoxSelectInternalValue(this.cboSiteTestSetup, desiredSelectedValue);
        }
        #endregion

        #region Private Methods

        #region SetEditMode

        /// <summary>
        /// For modify and create, an empty selection first becomes key 1, so the fields start from
        /// an existing setup. A modify request on a default setup is turned into create, and the
        /// key in use is kept in NextSelectedSiteTestSetup so that leaving the mode can return to
        /// it.
        /// </summary>
        private void SetEditMode(FormModeOptions desiredMode, bool calledFromCancel)
        {
            bool isEditorCreateMode = (desiredMode == FormModeOptions.EditorCreate);
            bool isEditorViewMode = (desiredMode == FormModeOptions.EditorView);

            if (!isEditorViewMode)
            {
                if (this.SelectedSiteTestSetup == DatabaseKey.Empty)
                {
                    this.SelectedSiteTestSetup = new DatabaseKey(1);    // Default Site Test Setup
                }

                if ((desiredMode == FormModeOptions.EditorModify) && this.IsDefaultSiteTestSetup())
                {
                    // isEditorCreateMode was computed before this swap. A converted call therefore
                    // keeps the current setup name as text and takes the modify-style focus
                    // without a new snapshot, while m_formMode and EnableAppropriateFields treat
                    // it as create.
                    desiredMode = FormModeOptions.EditorCreate;   // can't modify or delete default setups
                }

                this.NextSelectedSiteTestSetup = this.SelectedSiteTestSetup;
            }

            // prevMode is needed below to tell a real return to view mode from a repeated view
            // request.
            FormModeOptions prevMode = this.m_formMode;
            this.m_formMode = desiredMode;

            // View mode shows the name as a combo and the other modes as text. Create starts with
            // the placeholder string, which ValidateFields refuses as a name.
            this.SetSiteTestSetupNamePersonality(
                isEditorViewMode ? FieldPersonality.AsComboBox : FieldPersonality.AsText,
                isEditorCreateMode ? Strings.EnterTestSetupNameHere : this.cboSiteTestSetup.Text);

            this.EnableAppropriateFields();

            if (!isEditorViewMode)
            {
                if (isEditorCreateMode)
                {
                    this.txtSiteTestSetup.Focus();
                }
                else
                {
                    this.chkCustomerLoad.Focus();
                }

                // Only create takes a new snapshot; modify keeps the one taken by the last
                // LoadSelectedSiteTestSetup.
                if (isEditorCreateMode)
                {
                    this.SnapshotFieldData();
                }
            }
            else
            {
                // When coming back to view from another mode, the selection is cleared and then
                // set again. Leaving create without Cancel means a new row was just saved, so the
                // combo is refilled to include it and select it. Cancel, or leaving modify,
                // reselects the key in NextSelectedSiteTestSetup. For example, after a new setup
                // is saved, Next holds its generated key and the refill selects it.
                if (prevMode != FormModeOptions.EditorView)
                {
                    if (this.NextSelectedSiteTestSetup == DatabaseKey.Empty)
                    {
                        this.NextSelectedSiteTestSetup = new DatabaseKey(1);    // Default Site Test Setup
                    }
                    this.SelectedSiteTestSetup = DatabaseKey.Empty;
                    bool wasAborted = ((prevMode == FormModeOptions.EditorCreate) && !calledFromCancel);
                    if (wasAborted)
                    {
                        this.FillSiteTestSetupComboBox(this.NextSelectedSiteTestSetup);
                    }
                    else
                    {
                        this.SelectedSiteTestSetup = this.NextSelectedSiteTestSetup;
                    }
                }
            }

            this.UpdateSoftKeys();
        }

        /// <summary>
        /// View mode enables group 0 (Edit, New, Delete, Select), and the other modes enable group
        /// 1 (Save, Cancel). In view mode, Edit and Delete are then disabled when nothing is
        /// selected or a default setup is selected.
        /// </summary>
        private void UpdateSoftKeys()
        {
            bool isEditorViewMode = (this.m_formMode == FormModeOptions.EditorView);

            // Display softkey group 1 in edit/create modes, group 0 otherwise.
            int skGroup = (isEditorViewMode) ? SK_EDITOR_VIEW_GROUP : SK_EDITOR_MODIFY_GROUP;

            SoftKeyPanel sk = this.SoftKeys;
            sk.EnableGroup(skGroup);

            if (skGroup == SK_EDITOR_VIEW_GROUP)
            {
                if ((this.SelectedSiteTestSetup == DatabaseKey.Empty) || this.IsDefaultSiteTestSetup())
                {
                    sk.DisableKey(SK_EDIT_IST);        // All default Site Test Setups are read-only
                    sk.DisableKey(SK_DELETE_IST);
                }
            }
        }

        #endregion

        #region Site Test Setup Handling

        /// <summary>
        /// The count is taken first, so a missing setup leaves every flag false and row null
        /// instead of faulting. The three columns inside try blocks fall back to false when reading
        /// them throws. The setup is then shown in the form.
        /// </summary>
        private void LoadSelectedSiteTestSetup()
        {
            bool customerLoadEnabled = false;
            bool hasPhantomLoadTest = false;
            bool ctTestEnabled = false;
            bool ptTestEnabled = false;
            bool ctBurdenHasMeasurement = false;
            bool ptBurdenHasMeasurement = false;
            bool testRegister = false;

            int cnt = this.CurrentSiteTestSetupCount;
            PowerMasterDataSet.TestSetupRow row;
            if (cnt < 1)
            {
                row = null;
            }
            else
            {
                row = this.CurrentSiteTestSetupRow;
                customerLoadEnabled = row.HasCustomerLoadTest;
                hasPhantomLoadTest = row.HasPhantomLoadTest;
                ctTestEnabled = row.HasCTTest;
                ptTestEnabled = row.HasPTTest;

                // This value may not be available, depending on the db table schema
                try
                {
                    ctBurdenHasMeasurement = row.HasCTBurdenMeasure;
                }
                catch
                {
                    ctBurdenHasMeasurement = false;
                }

                // This value may not be available, depending on the db table schema
                try
                {
                    ptBurdenHasMeasurement = row.HasPTBurdenMeasure;
                }
                catch
                {
                    ptBurdenHasMeasurement = false;
                }

                // This value may not be available, depending on the db table schema
                try
                {
                    testRegister = row.HasRegisterTest;
                }
                catch
                {
                    testRegister = false;
                }

                this.txtSiteTestSetup.Name = row.Name;
            }

            // Customer-load parameters are shown only when that test is enabled; otherwise the
            // text fields are emptied and the combo index and demand minutes are set to -1.
            this.chkCustomerLoad.Checked = customerLoadEnabled;
            if (customerLoadEnabled)
            {
                this.txtTestRevs.Text = row.TestRevs.ToString();
                // The stored int is passed to TestConst.Interpret, with Wh as its fallback
                // argument.
                this.SelectedEnergyTestMode = TestConst.Interpret((int)row.EnergyTestMode, TestConst.EnergyTestMode.Wh);
                this.SelectedDemandTestMinutes = row.DemandInterval;
                this.txtTestTime.Text = row.TestTime.ToString();
            }
            else
            {
                this.txtTestRevs.Text = "";
                this.cboEnergyTestMode.SelectedIndex = -1;
                this.SelectedDemandTestMinutes = -1;
                this.txtTestTime.Text = "";
            }

            this.chkCt.Checked = ctTestEnabled;
            this.chkPt.Checked = ptTestEnabled;

            this.chkCTBurden.Checked = ctBurdenHasMeasurement;
            this.chkPTBurden.Checked = ptBurdenHasMeasurement;

            this.chkRegister.Checked = testRegister;

            // These two are read outside the row-found branch, so each is guarded against a null
            // row.
            this.chkSync.Checked = (row != null) && row.SyncDemandToRealTime;
            this.chkCustomerLoadDemandTest.Checked = (row != null) && row.DoCustomerLoadwithDemand;

            // Refreshing the keys and snapshotting last makes the freshly loaded values the
            // comparison baseline for later change checks.
            this.UpdateSoftKeys();
            this.SnapshotFieldData();
        }

        private void skEditSiteTestSetup_Press(object sender, EventArgs e)
        {
            this.SetEditMode(FormModeOptions.EditorModify, false);
        }

        private void skNewSiteTestSetup_Press(object sender, EventArgs e)
        {
            this.SetEditMode(FormModeOptions.EditorCreate, false);
        }

        /// <summary>
        /// Deletion needs a selection with exactly one matching row and is refused for default
        /// setups. The confirmation text depends on whether any site description uses the setup,
        /// and only a Cancel answer stops it.
        /// </summary>
        private void skDeleteSiteTestSetupSetup_Press(object sender, EventArgs e)
        {
            DatabaseKey oldSetupKey = this.SelectedSiteTestSetup;
            if ((oldSetupKey == DatabaseKey.Empty) || !this.GotCurrentSiteTestSetupRow)
            {
                return;
            }

            if (IsDefaultSiteTestSetup())
            {
                PromptFormEx.ExecuteMessagePrompt(Strings.CannotDelete, Strings.CannotDeleteDefaultSetups, true);
                return;
            }

            int cntLiveInstances;
            using (TordeniaSiteDescriptionTableAdapter ta = Program.Database.SiteDescriptionTableAdapter)
            {
                cntLiveInstances = ta.CountTestSetupInstances(oldSetupKey);
            }

            bool liveInstances = (cntLiveInstances > 0);
            string msg = string.Format(liveInstances ? Strings.DeleteLiveTestSetup : Strings.DeleteUnusedTestSetup, this.cboSiteTestSetup.Text);
            Ui.PromptForm.PromptResult res = Ui.PromptForm.ExecuteOkCancelPrompt(Strings.DeletePromptCaption, msg, Strings.Delete, Strings.Cancel, Ui.PromptForm.PromptResult.OK, Ui.PromptForm.PromptResult.Cancel, DataDll.TORDENIA_IsSmallScreen());
            if (res == Ui.PromptForm.PromptResult.Cancel)
            {
                return;
            }

            // Replace the setup used in any site descriptions using this setup with the default
            DatabaseKey key = new DatabaseKey(1);
            // Referencing site descriptions are pointed at key 1 before the row is removed, so
            // none is left naming a deleted setup. ChangeTestSetupReference takes the new key
            // first and the old key second.
            if (liveInstances)
            {
                using (TordeniaSiteDescriptionTableAdapter ta = Program.Database.SiteDescriptionTableAdapter)
                {
                    ta.ChangeTestSetupReference(key, oldSetupKey);
                }
            }

            // Next delete the row
            using (PowerMasterDataSet.TestSetupDataTable tbl = new PowerMasterDataSet.TestSetupDataTable())
            {
                using (TordeniaTestSetupTableAdapter ta = Program.Database.TestSetupTableAdapter)
                {
                    // The row is fetched again so that Delete marks it and Update sends the
                    // deletion; AcceptChanges then clears the table's pending state.
                    ta.FillByTestSetupKey(tbl, this.SelectedSiteTestSetup);

                    PowerMasterDataSet.TestSetupRow row = (PowerMasterDataSet.TestSetupRow)tbl.Rows[0];
                    row.Delete();

                    ta.AdoTableAdapter.Update(tbl);
                }
                tbl.AcceptChanges();
            }

            // Afterwards the combo is rebuilt with the default key selected, and DatabaseChanged
            // records that the database was written.
            this.FillSiteTestSetupComboBox(key);
            this.DatabaseChanged = true;
        }

        /// <summary>
        /// Only a non-empty selection sets DialogResult OK, which closes the modal form and so also
        /// runs EditorClosing.
        /// </summary>
        private void skSelect_Press(object sender, EventArgs e)
        {
            if (this.SelectedSiteTestSetup != DatabaseKey.Empty)
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// If validation or saving fails, the form stays in its editing mode with the user's input
        /// intact.
        /// </summary>
        private void skSaveSiteTestSetup_Press(object sender, EventArgs e)
        {
            if (!this.SaveSiteTestSetup())
            {
                return;
            }

            this.SetEditMode(FormModeOptions.EditorView, false);
        }

        /// <summary>
        /// Create builds a new row with a generated key and the typed name, while other modes
        /// reload the selected row. Both then copy the same UI values, with phantom load false,
        /// MaxPTBurden 0.1 and PTTestMode 0 fixed. One Update call inserts or updates the row. The
        /// caller must switch back to view mode afterwards, which reads NextSelectedSiteTestSetup.
        /// </summary>
        private bool SaveSiteTestSetup()
        {
            if (!this.ValidateFields())
            {
                return false;
            }

            PowerMasterDataSet.TestSetupRow row = null;
            DatabaseKey setupKey;
            bool isEditorCreateMode = (this.m_formMode == FormModeOptions.EditorCreate);
            using (PowerMasterDataSet.TestSetupDataTable tbl = new PowerMasterDataSet.TestSetupDataTable())
            {

                if (isEditorCreateMode)
                {
                    tbl.Clear();

                    row = (PowerMasterDataSet.TestSetupRow)tbl.NewRow();
                    row.TestSetup_Key = DatabaseKey.Generate().Value;
                    row.Name = this.txtSiteTestSetup.Text;
                }
                else
                {
                    using (TordeniaTestSetupTableAdapter ta = Program.Database.TestSetupTableAdapter)
                    {
                        ta.FillByTestSetupKey(tbl, this.SelectedSiteTestSetup);
                    }

                    row = (PowerMasterDataSet.TestSetupRow)tbl.Rows[0];
                }

                setupKey = new DatabaseKey(row.TestSetup_Key);
                row.DemandInterval = (short)this.SelectedDemandTestMinutes;
                row.DoCustomerLoadwithDemand = this.chkCustomerLoadDemandTest.Checked;
                row.EnergyTestMode = (short)this.SelectedEnergyTestMode;
                row.HasCustomerLoadTest = this.HasCustomerLoadTest;
                row.HasPhantomLoadTest = false;
                row.HasCTTest = this.HasCtTest;
                row.HasPTTest = this.HasPtTest;
                row.LastModified = WinApi.SystemTime.GetLocalTime();
                row.MaxPTBurden = 0.1f;
                row.PTTestMode = 0;

                // These values may not be available, depending on the db table schema
                row.HasCTBurdenMeasure = this.chkCTBurden.Checked;
                row.HasPTBurdenMeasure = this.chkPTBurden.Checked;
                row.HasRegisterTest = this.chkRegister.Checked;

                row.SyncDemandToRealTime = this.chkSync.Checked;
                // The two text fields are converted with 2 and 0 passed as the conversion's second
                // argument.
                row.TestRevs = ConvertString.ToInt16(this.txtTestRevs.Text, 2);
                row.TestTime = ConvertString.ToInt16(this.txtTestTime.Text, 0);

                // Only a new row needs adding, because a fetched row already belongs to tbl.
                if (isEditorCreateMode)
                {
                    tbl.Rows.Add(row);
                }

                using (TordeniaTestSetupTableAdapter ta = Program.Database.TestSetupTableAdapter)
                {
                    ta.AdoTableAdapter.Update(tbl);
                }
            }

            this.NextSelectedSiteTestSetup = setupKey;
            this.DatabaseChanged = true;

            return true;
        }

        /// <summary>
        /// In create mode, the name must be non-empty, differ from the placeholder and not match
        /// any existing setup name. In every mode, at least customer load or CT must be checked.
        /// For example, PT alone fails with the CannotSaveTestSetup prompt.
        /// </summary>
        private bool ValidateFields()
        {
            if (this.m_formMode == FormModeOptions.EditorCreate)
            {
                // New setup name
                string newSetupName = this.txtSiteTestSetup.Text;

                //  verify not blank
                if (string.IsNullOrEmpty(newSetupName) || (newSetupName == Strings.EnterTestSetupNameHere))
                {
                    PromptFormEx.ExecuteMessagePrompt(Strings.MissingInformation, string.Format(Strings.PleaseEnterValueForItem, Strings.SetupName), true);
                    return false;
                }

                // And not duplicate
                using (TordeniaTestSetupTableAdapter ta = Program.Database.TestSetupTableAdapter)
                {
                    if (ta.CountSetupNameInstances(newSetupName) > 0)
                    {
                        PromptFormEx.ExecuteMessagePrompt(Strings.UniqueNameRequired, string.Format(Strings.ItemNameAlreadyExists, Strings.SetupName, newSetupName), true);
                        return false;
                    }
                }
            }

            // Test Setup is valid if either 
            //      the CustomerLoad test or CT test is selected. - no more PL test
            bool validSetup = this.HasCustomerLoadTest || this.HasCtTest;
            if (!validSetup)
            {
                PromptFormEx.ExecuteMessagePrompt(Strings.Problem, Strings.CannotSaveTestSetup, true);
                return false;
            }

            return true;
        }

        /// <summary>
        /// calledFromCancel makes SetEditMode reselect the key stored when editing began instead of
        /// refilling the combo, even when leaving create mode.
        /// </summary>
        private void skCancelEdit_Press(object sender, EventArgs e)
        {
            this.SetEditMode(FormModeOptions.EditorView, true);
        }
        #endregion

        #region Other Private Methods
        private void EditorClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Only unsaved field changes prompt; a keep-editing or Cancel answer keeps the form open.
            if (this.FieldDataChanged)
            {
                // PromptToSave turns a failed save-and-exit into Cancel, so a save that fails
                // validation also keeps the form open.
                Ui.PromptForm.PromptResult res = this.PromptToSave();
                switch (res)
                {
                    case Ui.PromptForm.PromptResult.Cancel:
                    case Ui.PromptForm.PromptResult.SaveAndKeepEditing:
                        e.Cancel = true;
                        break;
                }
            }
        }

        /// <summary>
        /// SaveAndExit saves and becomes Cancel if saving fails, SaveAndKeepEditing saves and
        /// ignores the result, and ExitWithoutSaving passes through. Any other answer becomes
        /// Cancel. Saving uses the current m_formMode, so outside create mode it updates the
        /// selected row.
        /// </summary>
        private Ui.PromptForm.PromptResult PromptToSave()
        {
            Ui.PromptForm.PromptResult res = PromptFormEx.ExecuteSavePrompt(false, true);
            switch (res)
            {
                case Ui.PromptForm.PromptResult.SaveAndExit:
                    if (!this.SaveSiteTestSetup())
                    {
                        res = Ui.PromptForm.PromptResult.Cancel;
                    }
                    break;

                case Ui.PromptForm.PromptResult.SaveAndKeepEditing:
                    this.SaveSiteTestSetup();
                    break;

                case Ui.PromptForm.PromptResult.ExitWithoutSaving:
                    break;

                default:
                    res = Ui.PromptForm.PromptResult.Cancel;
                    break;
            }

            return res;
        }

        /// <summary>
        /// Both handlers are removed before any are added, so repeated calls never stack
        /// duplicates. Passing attaching false only detaches, and null handlers are skipped when
        /// attaching.
        /// </summary>
        private void AttachFocusHandlers(Control ctrl, EventHandler gotFocusHandler, EventHandler lostFocusHandler, bool attaching)
        {
            // Detach first
            try { ctrl.GotFocus -= gotFocusHandler; }
            catch { /* do nothing */ }

            try { ctrl.LostFocus -= lostFocusHandler; }
            catch { /* do nothing */ }

            if (attaching)
            {
                if (gotFocusHandler != null)
                {
                    ctrl.GotFocus += gotFocusHandler;
                }

                if (lostFocusHandler != null)
                {
                    ctrl.LostFocus += lostFocusHandler;
                }
            }
        }
        #endregion

        #endregion

        #region IDisposable Members

        ///<summary>Dispose of the resources (other than memory) used by the Form.</summary>
        ///<param name="disposing">true: safe to dispose managed objects</param>
        protected override void Dispose(bool disposing)
        {
            // m_disposed makes cleanup run once, and the finally block calls base.Dispose even if
            // the cleanup throws. Managed objects are touched only when disposing is true. The
            // removal works because a new delegate for the same target and method compares equal
            // to the one added in the constructor.
            if (!m_disposed)
            {
                try
                {
                    if (disposing)
                    {
                        this.Closing -= new System.ComponentModel.CancelEventHandler(this.EditorClosing);

                        Disposal.Scrub(m_phantomLoadSetupList);
                        m_phantomLoadSetupList = null;

                        Disposal.Scrub(m_siteTestSetupList);
                        m_siteTestSetupList = null;
                    }

                    m_disposed = true;
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
        }

        #endregion

        #region Private Constants

        /// <summary>
        /// Group ids passed to CreateKey; UpdateSoftKeys switches between view group 0 and modify
        /// group 1.
        /// </summary>
        private const int SK_EDITOR_VIEW_GROUP = 0;
        private const int SK_EDITOR_MODIFY_GROUP = 1;
        private const int SK_PLS_GROUP = 2;

        /// <summary>
        /// Key ids passed to CreateKey, and for Edit and Delete also to DisableKey.
        /// </summary>
        private const int SK_EDIT_IST = 0;      // Site Test Setups
        private const int SK_NEW_IST = 1;
        private const int SK_DELETE_IST = 2;

        private const int SK_NEW_PLS = 3;
        private const int SK_EDIT_PLS = 4;

        private const int SK_SAVE = 5;
        private const int SK_CANCEL = 6;

        private const int SK_SELECT = 7;

        #endregion

        #region Private Data Members

        // Member data
        DatabaseKey NextSelectedSiteTestSetup;

        /// <summary>
        /// Set to true after any successful save or delete and never reset here, so after the
        /// dialog closes it shows whether setups were written.
        /// </summary>
        public bool DatabaseChanged;

        private bool m_disposed = false;

        /// <summary>
        /// Starts as EditorView, value 0, until SetEditMode assigns a mode.
        /// </summary>
        private FormModeOptions m_formMode;
        private DatabaseKeyList m_phantomLoadSetupList;
        /// <summary>
        /// Rebuilt by every FillSiteTestSetupComboBox call and scrubbed in Dispose.
        /// </summary>
        private DatabaseKeyList m_siteTestSetupList;
        #endregion

        #region Private Types

        /// <summary>
        /// EditorView is 0, so a newly constructed form's m_formMode reads as view mode.
        /// </summary>
        private enum FormModeOptions
        {
            EditorView = 0,
            EditorModify,
            EditorCreate,
        }

        #endregion
    }
}
