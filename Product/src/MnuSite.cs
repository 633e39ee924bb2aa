/*
 * Builds the site menu: a fixed list of actions on the current site, each tied to a handler that
 * opens a modal form or sub-menu. The menu rebuilds its items on refresh or after the site is
 * deselected. After an edit is saved, ActivateSite reloads the site by key and puts the previous
 * site back if the reload has no master test record. The meter test runs in a fixed order: pretest
 * form, ZIF socket check, phantom load setup form, applying the socket, running the test, then
 * clearing the socket.
 */
using Product.Forms;
using Product.SmallForms;
using System;
using Ui;

using System.Windows.Forms;
using frmSiteEditor = Product.Forms.frmSiteEditor;
using TestSessionInfoForm = Product.Forms.TestSessionInfoForm;

namespace Product
{
	public class MnuSite : Ui.Menu
	{
        public bool CanDoDataTrending
        {
            // Reads DataAcquisition.CanDoDataTrending on every access; nothing is cached here.
            get { return DataAcquisition.CanDoDataTrending; }
        }

        //---------------------------------------------------------------------
        public override void RefreshMenu()
        {
            // ClearItems drops the items, so the index is saved first and restored afterwards.
            // LoadMenu adds the same items in the same order, so the restored index points at the
            // same action.
            int selectedIndex = SelectedIndex;

            ClearItems();
            LoadMenu();

            SelectedIndex = selectedIndex;
        }

        //---------------------------------------------------------------------

        public MnuSite() : base(Resources.Strings.SiteMenu)
        {
            // The items are loaded once at construction; RefreshMenu and DeselectSite_Choose clear
            // and reload them later.
            LoadMenu();
        }

        //---------------------------------------------------------------------

        private void LoadMenu()
        {
            // The order of these calls fixes each item's position, and RefreshMenu restores the
            // selection by position. Reordering them changes which action stays highlighted after
            // a refresh.
            AddItem( Resources.Strings.TestMeter, null, null, TestMeter_Choose );
            AddItem( Resources.Strings.EditSite, null, null, EditSite_Choose );
            AddItem( Resources.Strings.DeselectSite, null, null, DeselectSite_Choose );
            AddItem( Resources.Strings.QuickEdit, null, null, QuickEdit_Choose );
            AddItem( Resources.Strings.Utilities, null, null, Utilities_Choose );
            AddItem( Resources.Strings.RecallData, null, null, RecallData_Choose );
            AddItem( Resources.Strings.EditTestSessionNotes, null, null, EditTestSessionNotes_Choose );

        }

        //---------------------------------------------------------------------

        private void QuickEdit_Choose(Object sender, MenuItemEventArgs e)
        {
            try
            {
                using (MnuQuickEdit mnuQuickEdit = new MnuQuickEdit())
                {
                    // The small-screen flag from the low-level library is passed to the sub-menu's
                    // ShowDialog.
                    mnuQuickEdit.ShowDialog(LowLevel.DataDll.TORDENIA_IsSmallScreen());
                }
            }
            catch(Exception ex)
            {
                // An exception from the sub-menu is shown in a prompt instead of leaving this
                // handler.
                PromptFormEx.ExecuteExceptionPrompt(ex);
            }
        }

        private void EditTestSessionNotes_Choose(Object sender, MenuItemEventArgs e)
        {
            // The notes form opens on the current component when one is set, and otherwise on the
            // current site's master test record.
            ComponentTestRecordInfo component = Program.Current.Component;
            if(component != null)
            {
                if(component != null)
                {
                    using (TestSessionInfoForm popup = new TestSessionInfoForm(component))
                    {
                        popup.ShowDialog();
                    }
                }
            }
            else
            {
                SiteInfo site = Program.Current.Site;
                MasterTestRecordInfo masterTestRecord = site.MasterTestRecord;
                using (TestSessionInfoForm popup = new TestSessionInfoForm(masterTestRecord))
                {
                    popup.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Returns true only when SiteInfo.Load gives a site that has a master test record. If Load
        /// returns null, the current site is left as it was. If the loaded site has no master test
        /// record, the previous site is restored. The loading popup stays open until the using
        /// block ends.
        /// </summary>
        private bool ActivateSite( DatabaseKey siteKey, string siteId )
        {
            using (PopupMessageForm popup = new PopupMessageForm(String.Format("Loading Site {0}", siteId), LowLevel.DataDll.TORDENIA_IsSmallScreen()))
            {
                //   Save the current site just in case they change their mind on the
                //   site selection and the loading fails.
                //
                SiteInfo existingSite = Program.Current.Site;
                MasterTestRecordInfo selectedMtr;

                // The existing site's master test record, or null when it has none, is handed to
                // SiteInfo.Load with the key.
                if (existingSite.HasMasterTestRecord)
                {
                    selectedMtr = existingSite.MasterTestRecord;
                }
                else
                {
                    selectedMtr = null;
                }

                SiteInfo site = SiteInfo.Load(siteKey, selectedMtr);

                if (site != null)
                {
                    //   Show the user the results of their effort.
                    //
                    Program.Current.Site = site;

                    if (site.MasterTestRecord != null)
                    {
                        if (Program.Current.Site.DetectServiceTypeAndMeterTypeMismatch())
                        {
                            // The mismatch only produces a warning; activation still goes on and
                            // returns true.
                            PromptFormEx.ExecuteMessagePrompt("Warning", "This site's selected Service Type and Meter Type are not compatible. They do not agree on whether the meter is Transformer Rated or Self-Contained.", true);
                        }
                        // Called only after the new site is in place, so it acts on the newly
                        // activated site.
                        Program.Current.ServiceType.NotifyLowLevel();
                        return true;
                    }
                    else
                    {
                        // Selection cancelled.  Put the original site back.
                        Program.Current.Site = existingSite;
                    }

                }
            }
            return false;
        }
              
        private void EditSite_Choose( Object sender, MenuItemEventArgs e )
        {

            string selectedSiteId = Program.Current.Site.SiteId;

            DatabaseKey siteKey = DatabaseKey.Empty;
            using (TordeniaSiteDescriptionTableAdapter siteAdapter = Program.Database.SiteDescriptionTableAdapter)
            {
                using (PowerMasterDataSet.SiteDescriptionDataTable siteTable = new PowerMasterDataSet.SiteDescriptionDataTable())
                {
                    // The site key is looked up by SiteId before the editor opens, so a saved edit
                    // reloads that same record.
                    siteAdapter.FillBySiteId(siteTable, selectedSiteId, false);
                    // Only the first matching row is used; if the fill returns no rows, Rows[0]
                    // throws and this handler does not catch it.
                    PowerMasterDataSet.SiteDescriptionRow descRow = (PowerMasterDataSet.SiteDescriptionRow)siteTable.Rows[0];
                    siteKey = descRow.SiteKey;
                }
            }

           
            using (frmSiteEditor siteEditorForm = new frmSiteEditor(selectedSiteId, LowLevel.DataDll.TORDENIA_IsSmallScreen()))
            {
                siteEditorForm.ShowDialog();
                // The site is reloaded only when the editor reports a save. The result of
                // ActivateSite is not checked here.
                if (siteEditorForm.SavedSite)
                {
                    ActivateSite(siteKey, selectedSiteId);
                }
            }
            //   When we return here, the site is current (from us having come out
            //   of the site editor) and it needs to loaded because it was just
            //   edited.
        }

        private void Utilities_Choose(Object sender, MenuItemEventArgs e)
        {
            try
            {
                using (MnuConfiguration mnuConfiguration = new MnuConfiguration())
                {
                    mnuConfiguration.ShowDialog(LowLevel.DataDll.TORDENIA_IsSmallScreen());
                }
            }
            catch (Exception ex)
            {
                PromptFormEx.ExecuteExceptionPrompt(ex);
            }
        }

        private void DeselectSite_Choose( Object sender, MenuItemEventArgs e )
        {
            // Unlike RefreshMenu, this rebuild does not restore the selected index.
            Program.Current.Site = null;
            ClearItems();
            LoadMenu();
        }

        //---------------------------------------------------------------------

        private void RecallData_Choose( Object sender, MenuItemEventArgs e )
        {
            try
            {
                using (RecallDataForm form = new RecallDataForm())
                {
                    form.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                PromptFormEx.ExecuteExceptionPrompt(ex);
            }
        }

        //---------------------------------------------------------------------

        private void TestMeter_Choose( Object sender, MenuItemEventArgs e )
        {
            // Here's the plan:
            // System is assumed connected to ZIF socket w/o a meter mounted
            // meter is connected while screen is displayed
            // multiple testing is allowed - with different meter types
            //

            DialogResult result;

            SiteInfo site = Program.Current.Site;

            // The key stays Empty when the site has no phantom load setup, and that Empty key is
            // handed to the setup form as its starting selection.
            DatabaseKey phantomLoadSetupKey = DatabaseKey.Empty;

            if (site.HasPhantomLoadTestSetup)
            {
                phantomLoadSetupKey = site.PhantomLoadSetup.Key;
            }
                //   Pretest the meter before running real reads.
                //
            ServiceType serviceType = Program.Current.ServiceType;
            SiteInfo currSite = Program.Current.Site;
            
            float meterCurrent = 0.0f;
            // If the pretest form returns anything but OK, the handler returns before touching the
            // ZIF socket. The measured current is read only after OK.
            using (frmTestMeter testMeterForm = new frmTestMeter(true))
            {
                result = testMeterForm.ShowDialog();
                if (result == DialogResult.OK)
                {
                    meterCurrent = testMeterForm.m_meterCurrent;
                }
                else
                {
                    return;
                }
            }
            // Returns when the socket is reported open, before the setup form opens and without
            // calling ClearZifSocket.
            if (ZifSocket.ZifSocketOpen() == true)
            {
                return;
            }
            // Program.SmallScreen chooses between the SmallForms and Forms setup dialogs, which
            // take the same arguments. Only the large-screen path logs the chosen setup name.
            if (Program.SmallScreen == true)
            {
                
                //   Display the phantom load setup as a modal dialog window.
                //
                using (SmallForms.frmPhantomLoadSetup phantomLoadSetupForm = new SmallForms.frmPhantomLoadSetup(phantomLoadSetupKey, true, false, meterCurrent))
                {
                    phantomLoadSetupForm.ShowInfoPanel = true;
                    result = phantomLoadSetupForm.ShowDialog();
                    // The key is replaced by the form's selection whatever the dialog result, but
                    // it is used only when the result is OK.
                    phantomLoadSetupKey = phantomLoadSetupForm.SelectedPhantomLoadTestSetup;
                }
            }
            else
            {
                //   Display the phantom load setup as a modal dialog window.
                //
                using (Forms.frmPhantomLoadSetup phantomLoadSetupForm = new Forms.frmPhantomLoadSetup(phantomLoadSetupKey, true, false, meterCurrent))
                {
                    phantomLoadSetupForm.ShowInfoPanel = true;
                    result = phantomLoadSetupForm.ShowDialog();
                    phantomLoadSetupKey = phantomLoadSetupForm.SelectedPhantomLoadTestSetup;
                    Program.ExecutionLog("Selected Phantom Load Setup: " + phantomLoadSetupForm.SetupName);
                }
            }

            // Here result holds the phantom load setup form's result, not the pretest's.
            if (result == DialogResult.OK)
            {
                // If applying the socket for the site's meter form, service type file and service
                // fails, the handler returns without calling ClearZifSocket.
                if (ZifSocket.ApplyZifSocket(currSite.MeterForm, serviceType.FileName, currSite.Service, false) == false)
                {
                    return;
                }

                // Runs the automated meter test with the chosen phantom load setup key.
                result = TestAutomation.RunMeterTest(phantomLoadSetupKey, true);
            }
            // Reached after a completed test or a cancelled setup form, but not after the earlier
            // returns.
            ZifSocket.ClearZifSocket();
        }
    }
}
