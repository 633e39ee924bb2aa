/*
 * Provides a dialog for viewing, creating, modifying and deleting integrated site test setups in
 * the database, with keys to create or edit phantom load setups. The form is in one of three
 * modes. SetEditMode switches between them, picks the active soft-key group, and keeps the site
 * setup combo box selection in step through NextSelectedSiteTestSetup. The selected key is read
 * from the combo box through a DatabaseKeyList, and the matching row is fetched fresh from the
 * test setup table adapter each time it is needed. Saves and deletes are written to the database
 * at once and set DatabaseChanged. Closing with unsaved field changes brings up a save prompt that
 * can keep the form open.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using Renvaren.Controls.SmartGrid;

using Ui;
using Product.LowLevel;
using Utility;
using WinApi;

namespace Product.Forms
{
    public class frmIntegratedSiteTestSetup : frmIntegratedSiteTestEditor
	{
		// Soft-keys used by this dialog
        private const int SK_EDITOR_VIEW_GROUP = 0;
        /// <summary>
        /// UpdateSoftKeys enables the modify group while editing and the view group otherwise. The
        /// phantom load keys are switched one by one in UpdatePhantomLoadSetupSoftKeys.
        /// </summary>
        private const int SK_EDITOR_MODIFY_GROUP = 1;
        private const int SK_PLS_GROUP = 2;
        
        /// <summary>
        /// Delete and Cancel both use F3, and Select and Save share F6 (F4 on a small screen). Each
        /// pair is split across the view and modify groups.
        /// </summary>
        private const int SK_EDIT_IST = 0;
        private const int SK_NEW_IST = 1;
        private const int SK_DELETE_IST = 2;
        
        private const int SK_NEW_PLS = 3;
        private const int SK_EDIT_PLS = 4;
        
        private const int SK_SAVE = 5;
        private const int SK_CANCEL = 6;
        
        private const int SK_SELECT = 7;

		/// <summary>
		/// Key to select when the combo box is refilled or the form returns to view mode. It is set
		/// on entering an edit mode and after a successful save.
		/// </summary>
		private DatabaseKey NextSelectedSiteTestSetup;
		/// <summary>
		/// Set after a save or a delete so the caller can tell the database was written.
		/// </summary>
		public bool DatabaseChanged = false;
		#region Construction/Destruction
        /// <summary>
        /// An empty initialTestSetupKey makes LoadFormData open the form in create mode. canSelect
        /// only changes the legend of the select key.
        /// </summary>
        public frmIntegratedSiteTestSetup(DatabaseKey initialTestSetupKey, float kh, float rs, bool canSelect)
            : base(Product.Resources.Strings.IntegratedSiteTestSetup)
        {
            chkUseMTA15Z.Hide();	// Not implemented
            
            SetServiceTypeVisibility(false, string.Empty);
            SetPhantomLoadSetupPersonality(FieldPersonality.AsComboBox, string.Empty);

            NextSelectedSiteTestSetup = initialTestSetupKey;

            // ISE meters are speed controlled at a fixed ratio.  The "Kt" field won't be used for ISE.
            lblMeterKt.Visible = false;
            txtKt.Visible = false;
			EnableField(this.txtSiteTestSetup, true);

			// Soft-key initialization
            Ui.SoftKeyPanel skp = this.SoftKeys;

            skp.CreateKey(SK_EDITOR_VIEW_GROUP, SK_EDIT_IST, Product.Resources.Strings.EditSetup,
				Keys.F1, skEditSiteTestSetup_Press);

            skp.CreateKey(SK_EDITOR_VIEW_GROUP, SK_NEW_IST, Product.Resources.Strings.NewSetup,
				Keys.F2, skNewSiteTestSetup_Press);

            skp.CreateKey(SK_EDITOR_VIEW_GROUP, SK_DELETE_IST, Product.Resources.Strings.DeleteSetup,
				Keys.F3, skDeleteSiteTestSetupSetup_Press);

            // Save and Cancel are in the modify group, so they are live only while creating or
            // modifying.
            skp.CreateKey(SK_EDITOR_MODIFY_GROUP, SK_SAVE, Product.Resources.Strings.Save,
				DataDll.TORDENIA_IsSmallScreen() ? Keys.F4 : Keys.F6, skSaveSiteTestSetup_Press, Ui.NamedColors.SOFTKEY_LEGEND_BRIGHT_COLORS);

            skp.CreateKey(SK_EDITOR_MODIFY_GROUP, SK_CANCEL, Product.Resources.Strings.Cancel,
				Keys.F3, skCancelEdit_Press);

            // Phantom load setup keys are created only when load box testing is available and the
            // screen is not small.
            if (DataAcquisition.CanDoLoadBoxTesting && !DataDll.TORDENIA_IsSmallScreen())
            {
                skp.CreateKey(SK_PLS_GROUP, SK_NEW_PLS, Product.Resources.Strings.NewPLS,
					Keys.F4, skNewPhantomLoadSetup_Press);

                skp.CreateKey(SK_PLS_GROUP, SK_EDIT_PLS, Product.Resources.Strings.EditPLS,
				    Keys.F5, skEditPhantomLoadSetup_Press);
            }

            skp.CreateKey(SK_EDITOR_VIEW_GROUP, SK_SELECT, canSelect ? Product.Resources.Strings.Select : Product.Resources.Strings.Done,
				DataDll.TORDENIA_IsSmallScreen() ? Keys.F4 : Keys.F6, skSelect_Press, Ui.NamedColors.SOFTKEY_LEGEND_BRIGHT_COLORS);
			
			// Unsaved changes are checked through EditorClosing before the form closes.
			this.Closing +=new CancelEventHandler(EditorClosing);

            // The phantom load keys follow focus on the phantom load combo box, so they are
            // refreshed on focus changes and on each new selection.
            AttachFocusHandlers(cboPhantomLoadSetup, 
                new EventHandler(cboPhantomLoadSetup_GotFocus),
                new EventHandler(cboPhantomLoadSetup_LostFocus),
                true);

            cboPhantomLoadSetup.SelectedIndexChanged += new EventHandler(cboPhantomLoadSetup_SelectedIndexChanged);
        }

        #endregion

		#region Form Load Helpers
        /// <summary>
        /// Test groups are editable in modify and create modes. The setup name is editable only in
        /// create mode. Create also counts as a non-view mode, so double wrap is hidden in both
        /// edit modes, and its visibility is left unchanged in view mode.
        /// </summary>
        protected override void EnableAppropriateFields()
        {
            bool creatingSite = m_formMode == FormModeOptions.EditorCreate;
            bool notViewMode = m_formMode != FormModeOptions.EditorView;

            EnableGroup(m_customerLoadControls, chkCustomerLoad, notViewMode);
            EnableGroup(m_phantomLoadControls, chkPhantomLoad, notViewMode);
            EnableGroup(m_ctControls, chkCt, notViewMode);
			if (creatingSite || notViewMode)
			{
				chkDoubleWrap.Visible = false;
			}
            EnableGroup(m_ptControls, chkPt, notViewMode);

            EnableField(this.txtSiteTestSetup, creatingSite);
        }

        /// <summary>
        /// On the first load, both combo boxes are filled. The form then enters create mode if
        /// there is no initial key, or view mode with that setup loaded. Later loads only reload
        /// the selected setup.
        /// </summary>
        protected override void LoadFormData(bool firstTime)
        {
            if (firstTime)
            {
                FillPhantomLoadSetupComboBox();
                FillSiteTestSetupComboBox(this.NextSelectedSiteTestSetup);

                if (NextSelectedSiteTestSetup == DatabaseKey.Empty)
                {
                    SetEditMode(FormModeOptions.EditorCreate, false);
                }
                else
                {
                    if (CurrentSiteTestSetupCount < 1)
                    {
                        // Close is requested, but the load below still runs. With no matching row,
                        // LoadSelectedSiteTestSetup clears the fields.
                        PromptFormEx.ExecuteMessagePrompt(Product.Resources.Strings.Problem,
                            Product.Resources.Strings.CannotFindTestSetup, true);
                        Close();
                    }
                    
                    LoadSelectedSiteTestSetup();
                    SetEditMode(FormModeOptions.EditorView, false);
                }
            }
            else
            {
                LoadSelectedSiteTestSetup();
            }
        }

        /// <summary>
        /// The fetched list is kept in m_phantomLoadSetupList so SelectedPhantomLoadTestSetup can
        /// map between combo box entries and keys.
        /// </summary>
        private void FillPhantomLoadSetupComboBox()
        {
            using (TordeniaPhantomLoadSetupTableAdapter adapter = Program.Database.PhantomLoadSetupTableAdapter)
            {
				m_phantomLoadSetupList = adapter.GetPhantomLoadSetupList(true);
            }

            m_phantomLoadSetupList.FillComboBox(this.cboPhantomLoadSetup);
        }
        
        /// <summary>
        /// Rebuilds the site setup list from the database and selects desiredSelectedValue in the
        /// combo box.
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
        #region Editor Control
        private enum FormModeOptions
        {
            EditorView,
            EditorModify,
            EditorCreate
        }

        /// <summary>
        /// Switches the form mode, swaps the name field between text box and combo box, enables
        /// fields and soft keys, and restores the combo box selection when leaving an edit mode.
        /// calledFromCancel marks a cancelled create, so its record is not treated as newly stored.
        /// </summary>
        private void SetEditMode(FormModeOptions desiredMode, bool calledFromCancel)
        {
            bool creatingSite = desiredMode == FormModeOptions.EditorCreate;
            bool notViewMode = desiredMode != FormModeOptions.EditorView;

            if (notViewMode)
            {
                // If nothing is selected, key 1 is selected so that editing starts from an
                // existing record.
                if (SelectedSiteTestSetup == DatabaseKey.Empty)
                {
                    SelectedSiteTestSetup = new DatabaseKey(1);
                }

                // A modify of the default setup becomes a create, so the default row is never
                // overwritten.
                if (desiredMode == FormModeOptions.EditorModify && this.IsDefaultSiteTestSetup())
                {
                    // If the user somehow gets to a point of attempting to modify the default system test setup, then serve them a
                    // dish of create new despair instead. :)
                    desiredMode = FormModeOptions.EditorCreate;
                }

                // Remembers the setup that was showing, so leaving the edit mode can reselect it.
                NextSelectedSiteTestSetup = SelectedSiteTestSetup;
            }

            FormModeOptions priorEditMode = m_formMode;
            m_formMode = desiredMode;

            // Edit modes show a text box holding either a prompt (create) or the current name
            // (modify). View mode shows the combo box.
            SetSiteTestSetupNamePersonality(notViewMode ? 
					FieldPersonality.AsText : FieldPersonality.AsComboBox,
					creatingSite ? Product.Resources.Strings.EnterTestSetupNameHere : cboSiteTestSetup.Text);

            EnableAppropriateFields();

            // Finish up
            if (notViewMode)
            {
                if (creatingSite)
                {
                    this.txtSiteTestSetup.Focus();
                }
                else
                {
                    this.chkCustomerLoad.Focus();
                }

                // Create takes a fresh baseline for change detection. Modify keeps the baseline
                // taken when the setup was loaded.
                if (creatingSite)
                {
                    SnapshotFieldData();
                }
            }
            else
            {
                if (priorEditMode != FormModeOptions.EditorView)
                {
                    // We are moving from modify or create into view mode. The record was either created or modified,
                    // but may have not been saved, yet. The choice of records in the drop down list must include
                    // NextSelectedSiteTestSetup, and the selection in the list should be NextSelectedSiteTestSetup.
                    if (NextSelectedSiteTestSetup == DatabaseKey.Empty)
                    {
                        NextSelectedSiteTestSetup = new DatabaseKey(1);
                    }

                    SelectedSiteTestSetup = DatabaseKey.Empty;

                    // Example: viewing setup K and pressing New stores K as next; Cancel passes
                    // calledFromCancel, so K is simply reselected. After a save from create,
                    // SaveSiteTestSetup has stored the new key, and the refill below brings it
                    // into the list and selects it.
                    bool weCreatedTheRecord = priorEditMode == FormModeOptions.EditorCreate && !calledFromCancel;
                    
                    if (weCreatedTheRecord)
                    {
                        FillSiteTestSetupComboBox(this.NextSelectedSiteTestSetup);
                    }
                    else
                    {
                        // the combo box already has the proper set of test setups in it.
                        SelectedSiteTestSetup = NextSelectedSiteTestSetup;
                    }
                }
            }

            UpdateSoftKeys();
        }

        /// <summary>
        /// In view mode, Edit and Delete are turned off when no setup is selected or the selection
        /// is the default setup.
        /// </summary>
        private void UpdateSoftKeys()
        {
            bool fieldsAvailable = m_formMode != FormModeOptions.EditorView;
            int desiredGroup = fieldsAvailable ? SK_EDITOR_MODIFY_GROUP : SK_EDITOR_VIEW_GROUP;

            SoftKeyPanel skp = this.SoftKeys;

            skp.EnableGroup(desiredGroup);

            if (desiredGroup == SK_EDITOR_VIEW_GROUP)
            {
                // Some edit-related soft-keys are required to be grouped here, but are wanted in the view mode, too. Being grouped means
                // to need explicit control to turn them off.
                if (SelectedSiteTestSetup == DatabaseKey.Empty || IsDefaultSiteTestSetup())
                {
                    skp.DisableKey(SK_EDIT_IST);
                    skp.DisableKey(SK_DELETE_IST);
                }
            }
        }

        /// <summary>
        /// Fills every field from the selected row. Each test's fields are cleared when its test is
        /// off or no row exists. Ends by updating soft keys and snapshotting the fields as the
        /// unchanged baseline.
        /// </summary>
        private void LoadSelectedSiteTestSetup()
        {
            bool loadCustomerLoad = false;
            bool loadPhantomLoad = false;
            bool loadCt = false;
            bool loadPt = false;

            // Manage a few of the checkbox states independent of the other controls for the test that they control
            int setupCount = CurrentSiteTestSetupCount;
            PowerMasterDataSet.TestSetupRow row;
            
            // With zero rows, row stays null and every flag stays false. Each branch below then
            // takes its clearing path, and the last two checkboxes test for null.
            if (setupCount < 1)
            {
                row = null;
            }
            else
            {
                row = CurrentSiteTestSetupRow;

                loadCustomerLoad = row.HasCustomerLoadTest;
                loadPhantomLoad = row.HasPhantomLoadTest;
                loadCt = row.HasCTTest;
                loadPt = row.HasPTTest;

                this.txtSiteTestSetup.Name = row.Name;
                SelectedPhantomLoadTestSetup = new DatabaseKey(row.PhantomLoadSetup_Key);
            }

            this.chkCustomerLoad.Checked = loadCustomerLoad;
            
            if (loadCustomerLoad)
            {
                txtTestRevs.Text = row.TestRevs.ToString();
                this.SelectedEnergyTestMode = TestConst.Interpret(row.EnergyTestMode, TestConst.EnergyTestMode.Wh);
                this.SelectedDemandTestMinutes = row.DemandInterval;
                txtTestTime.Text = row.TestTime.ToString();
            }
            else
            {
                txtTestRevs.Text = string.Empty;
                cboEnergyTestMode.SelectedIndex = -1;
                this.SelectedDemandTestMinutes = -1;
                txtTestTime.Text = string.Empty;
            }

            // Phantom load is shown as checked only when a phantom load setup key is also
            // selected.
            chkPhantomLoad.Checked = loadPhantomLoad && SelectedPhantomLoadTestSetup != DatabaseKey.Empty;

            this.chkCt.Checked = loadCt;
            if (loadCt)
            {
                this.SelectedCtTestMode = TestConst.Interpret(row.CTTestMode, TestConst.TransformerTestMode.BurdenOnly);
                this.SelectedCtMaxBurden = row.MaxCTBurden;
            }
            else
            {
                cboCtMode.SelectedIndex = -1;
                cboCtMaxBurden.SelectedIndex = -1;
            }

            this.chkPt.Checked = loadPt;
            this.chkSync.Checked = (row != null) && row.SyncDemandToRealTime;
            this.chkCustomerLoadDemandTest.Checked = (row != null) && row.DoCustomerLoadwithDemand;

            UpdateSoftKeys();
            SnapshotFieldData();
        }

        #endregion
		#region Soft-Keys
        #region Edit Buttons
        private void skEditSiteTestSetup_Press(object sender, EventArgs e)
        {
			SetEditMode(FormModeOptions.EditorModify, false);
		}

        private void skNewSiteTestSetup_Press(object sender, EventArgs e)
        {
            SetEditMode(FormModeOptions.EditorCreate, false);
        }

        /// <summary>
        /// Opens an empty phantom load editor. Only if a setup was added is the list reloaded and
        /// the new setup selected.
        /// </summary>
        private void skNewPhantomLoadSetup_Press(object sender, EventArgs e)
        {
			using (frmPhantomLoadSetup editor = new frmPhantomLoadSetup(DatabaseKey.Empty, false, false, 0))
			{
				editor.ShowDialog();
				bool addedSetup = editor.m_addedChangedSetup;
				if (addedSetup)
				{
					FillPhantomLoadSetupComboBox();
					SelectedPhantomLoadTestSetup = editor.SelectedPhantomLoadTestSetup;
				}
			}
		}

        /// <summary>
        /// Edits the selected phantom load setup. The list is reloaded only when that setup was
        /// deleted.
        /// </summary>
        private void skEditPhantomLoadSetup_Press(object sender, EventArgs e)
        {
			using (frmPhantomLoadSetup editor = new frmPhantomLoadSetup(SelectedPhantomLoadTestSetup, false, false, 0))
			{
				editor.ShowDialog();
				if (editor.m_deletedSetup)
				{
					FillPhantomLoadSetupComboBox();
				}
			}
        }

        /// <summary>
        /// Deletes the selected setup after a confirmation. Sites that reference it are first
        /// pointed at key 1, and the combo box then selects key 1.
        /// </summary>
        private void skDeleteSiteTestSetupSetup_Press(object sender, EventArgs e)
        {
            DatabaseKey selectedValue = this.SelectedSiteTestSetup;
            
            // Requires exactly one stored row whose key matches the selection; see
            // GotCurrentSiteTestSetupRow.
            if (selectedValue == DatabaseKey.Empty || !GotCurrentSiteTestSetupRow)
            {
                return;
            }

            if (IsDefaultSiteTestSetup())
			{
				PromptFormEx.ExecuteMessagePrompt(
					Product.Resources.Strings.CannotDelete, Product.Resources.Strings.CannotDeleteDefaultSetups, true);
				return;
			}

            // Since there are foreign key references to the test setup table, the easiest thing to do in this case is to update
            // any sites in the site description that reference this test setup to use the default test setup.  Since not having
            // a test setup attached to a site also isn't tang, go ahead and select the default system setup.
            int numInstances;

            using (TordeniaSiteDescriptionTableAdapter adapter = Program.Database.SiteDescriptionTableAdapter)
            {
                numInstances = adapter.CountTestSetupInstances(selectedValue);
            }

            bool any = numInstances > 0;
            // The prompt text differs when sites still use this setup.
            string message = string.Format(
				any ? Product.Resources.Strings.DeleteLiveTestSetup : Product.Resources.Strings.DeleteUnusedTestSetup,
					this.cboSiteTestSetup.Text);

            if (Ui.PromptForm.ExecuteOkCancelPrompt(Product.Resources.Strings.DeletePromptCaption, message,
                Product.Resources.Strings.Delete, Product.Resources.Strings.Cancel,
                PromptForm.PromptResult.Ok, PromptForm.PromptResult.Cancel, DataDll.TORDENIA_IsSmallScreen())
                    == PromptForm.PromptResult.Cancel)
            {
                return;
            }

            // Referencing sites are repointed before the row is deleted, so no site is left
            // referencing the removed key.
            DatabaseKey defaultTestSetup = new DatabaseKey(1);
            if (any)
            {
                using (TordeniaSiteDescriptionTableAdapter adapter = Program.Database.SiteDescriptionTableAdapter)
                {
                    adapter.ChangeTestSetupReference(defaultTestSetup, selectedValue);
                }
            }

			// Reloads the row by key, marks it deleted, and writes the deletion through the
			// adapter.
			using (PowerMasterDataSet.TestSetupDataTable table = new PowerMasterDataSet.TestSetupDataTable())
			using (TordeniaTestSetupTableAdapter adapter = Program.Database.TestSetupTableAdapter)
            {
				adapter.FillByTestSetupKey(table, SelectedSiteTestSetup);

	            PowerMasterDataSet.TestSetupRow row = (PowerMasterDataSet.TestSetupRow)table.Rows[0];
	            row.Delete();
				adapter.AdoTableAdapter.Update(table);
				
				table.AcceptChanges();
            }

            FillSiteTestSetupComboBox(defaultTestSetup);

            DatabaseChanged = true;
		}
		#endregion
		#region Select & Save
        /// <summary>
        /// Accepts the dialog only when a setup is selected. Closing still goes through
        /// EditorClosing.
        /// </summary>
        private void skSelect_Press(object sender, EventArgs e)
        {

            if (this.SelectedSiteTestSetup != DatabaseKey.Empty)
			{
				DialogResult = DialogResult.OK;
			}
        }

        /// <summary>
        /// A failed validation or save leaves the form in its edit mode.
        /// </summary>
        private void skSaveSiteTestSetup_Press(object sender, EventArgs e)
        {
			if (!SaveSiteTestSetup())
			{
				return;
			}

			SetEditMode(FormModeOptions.EditorView, false);
		}

		/// <summary>
		/// Validates, then writes the form's values into a new row (create) or the stored row
		/// (modify), and records the saved key as the next selection. Returns false only when
		/// validation fails.
		/// </summary>
		private bool SaveSiteTestSetup()
		{
            if (!ValidateFields())
            {
                return false;
            }

            PowerMasterDataSet.TestSetupRow row = null;

            DatabaseKey myNextSelectedTestSetup;
            bool creatingLikeSite = m_formMode == FormModeOptions.EditorCreate;

            using (PowerMasterDataSet.TestSetupDataTable table = new PowerMasterDataSet.TestSetupDataTable())
            {
                // A new row gets a newly generated key and the name typed in the text box.
                if (creatingLikeSite)
                {
                    table.Clear();
                    
                    row = (PowerMasterDataSet.TestSetupRow)table.NewRow();
                    row.TestSetup_Key = DatabaseKey.Generate().Value;
                    row.Name = this.txtSiteTestSetup.Text;
                }
                else
                {
                    using (TordeniaTestSetupTableAdapter adapter = Program.Database.TestSetupTableAdapter)
                    {
                        adapter.FillByTestSetupKey(table, SelectedSiteTestSetup);
                    }

                    row = (PowerMasterDataSet.TestSetupRow)table.Rows[0];
                }

                // The saved key is captured here so view mode can reselect it after the table is
                // disposed.
                myNextSelectedTestSetup = new DatabaseKey(row.TestSetup_Key);

                row.CTTestMode = (short)SelectedCtTestMode;
                row.DemandInterval = (short)SelectedDemandTestMinutes;
                row.DoCustomerLoadwithDemand = chkCustomerLoadDemandTest.Checked;
                row.EnergyTestMode = (short)SelectedEnergyTestMode;
                row.HasCustomerLoadTest = HasCustomerLoadTest;
                row.HasPhantomLoadTest = HasPhantomLoadTest;
                row.HasCTTest = HasCtTest;
                row.HasPTTest = HasPtTest;
                row.LastModified = SystemTime.GetLocalTime();
                row.MaxCTBurden = SelectedCtMaxBurden;
                // PT burden and mode are always written as fixed values, and burden measurement is
                // always off.
                row.MaxPTBurden = 0.1f;
                row.PhantomLoadSetup_Key = SelectedPhantomLoadTestSetup.Value;
                row.PTTestMode = 0;
                row.SyncDemandToRealTime = chkSync.Checked;
                row.TestRevs = ConvertString.ToInt16(txtTestRevs.Text, 2);
                row.TestTime = ConvertString.ToInt16(txtTestTime.Text, 0);
                row.HasCTBurdenMeasure = false;
                row.HasPTBurdenMeasure = false;

                // Only a new row is added. A loaded row is already in the table, and its edits are
                // written by Update.
                if (creatingLikeSite)
                {
                    table.Rows.Add(row);
                }
                
                using (TordeniaTestSetupTableAdapter adapter = Program.Database.TestSetupTableAdapter)
				{
                    adapter.AdoTableAdapter.Update(table);
				}
            }

            // Only a successful write reaches here, so the next selection always points to a
            // stored row.
            NextSelectedSiteTestSetup = myNextSelectedTestSetup;
            DatabaseChanged = true;
            return true;
        }

		/// <summary>
		/// In create mode, the name must be non-empty, differ from the prompt text, and not already
		/// exist. In every mode, at least one test must be chosen.
		/// </summary>
		private bool ValidateFields()
		{
            if (m_formMode == FormModeOptions.EditorCreate)
            {
                string name = this.txtSiteTestSetup.Text;

                if (string.IsNullOrEmpty(name) || name == Product.Resources.Strings.EnterTestSetupNameHere)
			    {
                    PromptFormEx.ExecuteMessagePrompt(Product.Resources.Strings.MissingInformation,
                        string.Format(Product.Resources.Strings.PleaseEnterValueForItem, Product.Resources.Strings.SetupName),
					    true);
				    return false;
			    }

                // Prevent duplicate names.
                using (TordeniaTestSetupTableAdapter adapter = Program.Database.TestSetupTableAdapter)
                {
                    if (adapter.CountSetupNameInstances(name) > 0)
                    {
                        PromptFormEx.ExecuteMessagePrompt(Product.Resources.Strings.UniqueNameRequired,
                            string.Format(Product.Resources.Strings.ItemNameAlreadyExists, Product.Resources.Strings.SetupName, name), true);

                        return false;
                    }
                }
            }

			// PT does not count here: a setup with only PT checked is rejected. Phantom load
			// counts only if a phantom load setup is selected.
			bool somethingSelected = this.HasCustomerLoadTest || this.HasPhantomLoadTest || this.HasCtTest;
			if (!somethingSelected)
			{
				PromptFormEx.ExecuteMessagePrompt(Product.Resources.Strings.Problem,
					Product.Resources.Strings.CannotSaveTestSetup, true);
				return false;
			}
            
            return true;
		}

		#endregion
        #region Cancel
        private void skCancelEdit_Press(object sender, EventArgs e)
		{
            SetEditMode(FormModeOptions.EditorView, true);
		}

		#endregion
        #endregion

        #region Edit Focus Hijacking
        /// <summary>
        /// Removes both handlers first, so repeated calls never subscribe twice. With attaching
        /// false the call only detaches. Null handlers are not added.
        /// </summary>
        private void AttachFocusHandlers(Control ctrl,
            EventHandler gotFocusHandler,
            EventHandler lostFocusHandler, bool attaching)
        {
            try
            {
                ctrl.GotFocus -= gotFocusHandler;
            }
            catch
            { }

            try
            {
                ctrl.LostFocus -= lostFocusHandler;
            }
            catch
            { }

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

        /// <summary>
        /// New is enabled only in an edit mode while the phantom load combo box has focus. Edit
        /// also requires the selected setup to be a custom one, as reported by the adapter.
        /// </summary>
        private void UpdatePhantomLoadSetupSoftKeys()
        {
            if (DataAcquisition.CanDoLoadBoxTesting)
            {
                bool newEnabled = m_formMode != FormModeOptions.EditorView &&
                    cboPhantomLoadSetup.Focused;

                this.SoftKeys.EnableKey(SK_NEW_PLS, newEnabled);

                // Enable Edit if a custom setup is selected
                bool editEnabled = false;

                if (newEnabled)
                {
                    DatabaseKey selValue = SelectedPhantomLoadTestSetup;
                    if (selValue != DatabaseKey.Empty)
                    {
                        using (TordeniaPhantomLoadSetupTableAdapter adapter = Program.Database.PhantomLoadSetupTableAdapter)
                        {
                            editEnabled = adapter.IsCustomSetup(selValue);
                        }
                    }
                }

                this.SoftKeys.EnableKey(SK_EDIT_PLS, editEnabled);
            }
        }

        private void cboPhantomLoadSetup_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdatePhantomLoadSetupSoftKeys();
        }

        private void cboPhantomLoadSetup_GotFocus(object sender, EventArgs e)
        {
            UpdatePhantomLoadSetupSoftKeys();
        }

        private void cboPhantomLoadSetup_LostFocus(object sender, EventArgs e)
        {
            UpdatePhantomLoadSetupSoftKeys();
        }
        #endregion
		#region Edit Monitors
        /// <summary>
        /// Cancel or save and keep editing from the prompt keeps the form open.
        /// </summary>
        private void EditorClosing(object sender, CancelEventArgs e)
        {
            // The prompt appears only when field data differs from the last snapshot. Cancel, or
            // save and keep editing, stops the close.
            if (FieldDataChanged)
            {
                PromptForm.PromptResult result = PromptToSave();
                switch (result)
                {
                    case PromptForm.PromptResult.Cancel:
                    case PromptForm.PromptResult.SaveAndKeepEditing:
                        e.Cancel = true;
                        break;
                }
            }
        }

        /// <summary>
        /// A failed save during save and exit becomes Cancel, which keeps the form open. A result
        /// from save and keep editing ignores whether the save worked. Any unlisted result counts
        /// as Cancel.
        /// </summary>
        private PromptForm.PromptResult PromptToSave()
        {
            PromptForm.PromptResult result = PromptFormEx.ExecuteSavePrompt(false, true);
            switch (result)
            {
                case PromptForm.PromptResult.SaveAndExit:
                    if (!SaveSiteTestSetup())
                    {
                        result = PromptForm.PromptResult.Cancel;
                    }
                    break;

                case PromptForm.PromptResult.SaveAndKeepEditing:
                    SaveSiteTestSetup();
                    break;

                case PromptForm.PromptResult.ExitWithoutSaving:
                    break;

                default:
                    result = PromptForm.PromptResult.Cancel;
                    break;
            }

            return result;
        }

        /// <summary>
        /// True only when a setup is selected and exactly one row matches it. Throws if that row's
        /// key differs from the selection.
        /// </summary>
        private bool GotCurrentSiteTestSetupRow
        {
            get
            {
                DatabaseKey selectedValue = this.SelectedSiteTestSetup;
                if (selectedValue == DatabaseKey.Empty)
                {
                    return false;
                }

                int instances = this.CurrentSiteTestSetupCount;
                if (instances != 1)
                {
                    return false;
                }

                PowerMasterDataSet.TestSetupRow row = this.CurrentSiteTestSetupRow;
                if (row.TestSetup_Key != selectedValue.Value)
                {
                    throw new ApplicationException("Loaded Site Test Setup is not in sync with the Selected Site Test Setup");
                }

                return true;
            }
        }

        /// <summary>
        /// Queries the database on every access. Any exception, including indexing an empty table
        /// when no row matches, gives null.
        /// </summary>
        private PowerMasterDataSet.TestSetupRow CurrentSiteTestSetupRow
        {
            get
            {
                try
                {
                    using (PowerMasterDataSet.TestSetupDataTable table = new PowerMasterDataSet.TestSetupDataTable())
                    {
                        using (TordeniaTestSetupTableAdapter adapter = Program.Database.TestSetupTableAdapter)
                        {
                            adapter.FillByTestSetupKey(table, SelectedSiteTestSetup);
                        }

                        return (PowerMasterDataSet.TestSetupRow)table.Rows[0];
                    }
                }
                catch
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Uses the value returned by FillByTestSetupKey as the match count. Any exception gives 0.
        /// </summary>
        private int CurrentSiteTestSetupCount
        {
            get
            {
                try
                {
                    using (PowerMasterDataSet.TestSetupDataTable table = new PowerMasterDataSet.TestSetupDataTable())
                    {
                        using (TordeniaTestSetupTableAdapter adapter = Program.Database.TestSetupTableAdapter)
                        {
                            return adapter.FillByTestSetupKey(table, SelectedSiteTestSetup);
                        }
                    }
                }
                catch
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// DatabaseKey.Empty is the fallback when nothing is selected.
        /// </summary>
        protected DatabaseKey SelectedPhantomLoadTestSetup
        {
            get
            {
                return m_phantomLoadSetupList.GetSelectedValue(this.cboPhantomLoadSetup, DatabaseKey.Empty);
            }

            set
            {
                m_phantomLoadSetupList.SetSelectedValue(this.cboPhantomLoadSetup, value);
            }
        }

        /// <summary>
        /// DatabaseKey.Empty is the fallback when nothing is selected. Setting a key selects the
        /// matching combo box entry.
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

		public bool HasCustomerLoadTest
		{
			get { return this.chkCustomerLoad.Checked; }
		}

		/// <summary>
		/// Counts as a phantom load test only when a phantom load setup is also selected.
		/// </summary>
		public bool HasPhantomLoadTest
		{
			get { return this.chkPhantomLoad.Checked && this.SelectedPhantomLoadTestSetup != DatabaseKey.Empty; }
		}

		public bool HasCtTest
		{
			get { return this.chkCt.Checked; }
		}

		public bool HasPtTest
		{
			get { return this.chkPt.Checked; }
		}
		#endregion

		#region Disposal Management

        /// <summary>
        /// Detaches the closing handler and scrubs both key lists once. base.Dispose runs in the
        /// finally block, so it runs even if scrubbing throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!m_disposed)
            {
                try
                {
                    if (disposing)
                    {
                        this.Closing -= new CancelEventHandler(EditorClosing);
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

		#region Non-user Data
		private bool m_disposed;
        /// <summary>
        /// Starts as EditorView, the enum's zero value, until SetEditMode is first called.
        /// </summary>
        private FormModeOptions m_formMode;
		private DatabaseKeyList m_phantomLoadSetupList;
		private DatabaseKeyList m_siteTestSetupList;
		#endregion
    }
}
