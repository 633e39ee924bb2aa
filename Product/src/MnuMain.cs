/*
 * Builds the instrument's top-level menu and runs the action behind each entry. LoadMenu reads the
 * current site from Program.Current and a set of hardware queries on the low-level data library.
 * From these it decides which entries apply and adds them in a fixed order, each bound to one of
 * the _Choose handlers. RefreshMenu, DeselectSite and the site-picking handlers clear and rebuild
 * the list whenever the site may have changed. Many handlers open a submenu or form inside a using
 * block and pass any exception to the shared exception prompt. The meter, integrated and demand
 * test handlers share global state with the test code: the ZIF socket, Configuration.ZifPickup and
 * the site's Kt are saved and put back, and Program.Current's temporary service type and component
 * are cleared afterward.
 */
using System;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Drawing.Imaging;

using WinApi;

using Ui;

using LowLevel = Product.LowLevel;

using Product.Forms;

using Product.Resources;
using Strings = Product.Resources.Strings;

using ChinesePowerMaster6000 = Product.LowLevel.ObraTecApiDll;
using DataAcquisition = Product.DataAcquisition;
using ElecDll = Product.LowLevel.DataDll;
using LowLevelIo = Product.LowLevel.ObraTecApiDll;
using Util = Utility;

namespace Product
{
    /// <summary>
    /// Top-level menu whose entries depend on the selected site and the connected hardware series.
    /// Its item list is not fixed after construction: it is rebuilt from scratch by LoadMenu each
    /// time the site may have changed.
    /// </summary>
    public class MnuMain : Ui.Menu
    {
        /// <summary>
        /// Reads the flag from DataAcquisition on every access rather than caching it. A rebuild of
        /// the menu therefore picks up its current value.
        /// </summary>
        public bool CanDoDataTrending
        {
            get
            {
                return DataAcquisition.CanDoDataTrending;
            }
        }

		/// <summary>
		/// Rebuilds the item list from the current site and hardware state while keeping the
		/// highlighted position.
		/// </summary>
		public override void RefreshMenu()
		{
            // The index is captured before ClearItems, because clearing the list discards the
            // selection.
            int oldIndex = SelectedIndex;
            ClearItems();
			LoadMenu();
            // Restores the position by index only, not by item. If the rebuild adds or removes
            // entries above it, the same index can land on a different entry.
            SelectedIndex = oldIndex;
		}

		/// <summary>
		/// The base constructor receives the localized main-menu title.
		/// </summary>
		public MnuMain() : base(Strings.MainMenu)
		{
			// Marks the menu as top level before the items are loaded, so the flag is already set
			// when the first entries are added.
			IsTopLevel = true;

			LoadMenu();
		}

		/// <summary>
		/// Adds items only; callers that rebuild must call ClearItems first, or every entry would
		/// appear twice. Each flag below combines the site state with the hardware series queries.
		/// The AddItem calls then run in a fixed order, which sets the on-screen order of the
		/// entries. For example, an eight-series unit gets Measure first, then Test, Remote,
		/// Configure and Recall Data.
		/// </summary>
		private void LoadMenu()
		{
			// The site may be null when none is selected; every flag below that reads it checks
			// for null first.
			SiteInfo site = Program.Current.Site;

            bool isSc = false;
            // A site counts as "SC" only when its service type description ends with those two
            // letters. Such a site hides instrument transformer testing.
            if (site != null && site.ServiceType != null && site.ServiceType.Description.EndsWith("SC")) { isSc = true; }

			bool anaOk = Program.AnalyzerHasGoodSerialNumber;
			// Site-based menus need a valid site and hardware that is neither eight-series nor
			// four-series. For example, a valid site on a four-series unit gives false here, so
			// Meter Testing and Data Trending stay hidden.
			bool siteMenusAllowed = site != null && site.IsValid && !LowLevel.DataDll.TORDENIA_IsEightSeries () && !LowLevel.DataDll.TORDENIA_IsFourSeries ();
            // Four-series units show their own meter and demand test entries in place of the site
            // menus, but only while a valid site is selected.
            bool showSiteMeterTests = site != null && site.IsValid && LowLevel.DataDll.TORDENIA_IsFourSeries();
            // This flag does not depend on the site at all. The entry appears on every unit that
            // is neither four- nor eight-series, and the handler itself asks for a site when none
            // is ready.
            bool showIntegratedSiteTest = !LowLevel.DataDll.TORDENIA_IsFourSeries () && !LowLevel.DataDll.TORDENIA_IsEightSeries ();
			// Requires site menus to be allowed, together with either a waveform generator or a
			// non-empty transformer testing menu. The entry is then also hidden for SC sites,
			// eight-series units and the 3301.
			bool showTransformerTesting = ((LowLevel.DataDll.TORDENIA_HasWfg() && siteMenusAllowed != false) || (siteMenusAllowed && !MnuTransformerTesting.IsEmpty)) && !isSc && !LowLevel.DataDll.TORDENIA_IsEightSeries () && !LowLevel.DataDll.TORDENIA_Is3301();

			bool showRemote = LowLevel.DataDll.TORDENIA_IsEightSeries();
			// On eight-series units the Test entry is always offered. On the older model it is
			// offered only with no site or no service type. It is then added only if a waveform
			// generator is present, labelled Component Test.
			bool showTestItem = showRemote || (LowLevel.DataDll.TORDENIA_IsOriginalPowerMaster() && (site == null || site.ServiceType == null));
			bool hasWfg = LowLevel.DataDll.TORDENIA_HasWfg();
            bool showDeselectSite = site != null && site.ServiceType != null;
            // The no-site test variants appear on four-series units only while no site or no
            // service type is set. They therefore swap places with the site versions as the
            // selection changes.
            bool showNoSiteTests = LowLevel.DataDll.TORDENIA_IsFourSeries () && (site == null || site.ServiceType == null);
            bool showCreepTest = LowLevel.DataDll.TORDENIA_IsFourSeries();

            // Measure is the first entry, and only on eight-series units.
            if (LowLevel.DataDll.TORDENIA_IsEightSeries()){
                AddItem(Strings.Measure, null, null, Measure_Choose);
            }

			// TestMeter and DemandTest come before Select Site, so on four-series units with a
			// site they lead the list.
			if (showSiteMeterTests == true) {
                AddItem(Strings.TestMeter, null, null, TestMeter_Choose);
                AddItem(Strings.DemandTest, null, null, DemandTest_Choose);
            }
			if (anaOk == true) {
				AddItem(Strings.SelectSite, null, null, SelectSite_Choose);
			}
			if (showTestItem == true) {
				if (LowLevel.DataDll.TORDENIA_IsEightSeries())
				{
                    AddItem(Strings.Test, null, null, Test_Choose);
				}
				else
				{
					if (hasWfg == true) {
						AddItem(Strings.ComponentTest, null, null, Test_Choose);
					}
				}
			}
			// Both no-site entries use handlers that cope with a missing site. Demand Test uses
			// the same handler as the site version.
			if (showNoSiteTests == true) {
                AddItem(Strings.TestMeterNoSite, null, null, TestMeterNoSite_Choose);
				AddItem(Strings.DemandTestNoSite, null, null, DemandTest_Choose);
			}
			if (showIntegratedSiteTest == true) {
				AddItem(Strings.IntegratedSiteTest, null, null, IntegratedSiteTest_Choose);
			}
			if (siteMenusAllowed == true) {
				AddItem(Strings.MeterTesting, null, null, MeterTesting_Choose);
			}
			if (showRemote == true) {
				AddItem(Strings.Remote, null, null, RemoteTesting_Choose);
			}
			// The four-series check here repeats a condition the flag already excludes, because
			// siteMenusAllowed is false on four-series units.
			if (showTransformerTesting == true && !LowLevel.DataDll.TORDENIA_IsFourSeries()) {
				AddItem(Strings.InstrumentTransformerTesting, null, null, TransformerTesting_Choose);
			}
			// Data trending also needs DataAcquisition to report that trending is possible.
			if (siteMenusAllowed == true && !LowLevel.DataDll.TORDENIA_IsFourSeries() && CanDoDataTrending == true) {
				AddItem(Strings.DataTrending, null, null, DataTrending_Choose);
			}
            if (showDeselectSite == true)
            {
                AddItem(Strings.DeselectSite, null, null, DeselectSite_Choose);
            }
            if (showCreepTest == true)
            {
                AddItem(Strings.CreepTest, null, null, CreepTest_Choose);
            }
			// Both labels open the same configuration menu. Only the caption differs by hardware
			// series.
			if (LowLevel.DataDll.TORDENIA_IsEightSeries()) {
				AddItem(Strings.Configure, null, null, Utilities_Choose);
			} else {
				AddItem(Strings.Utilities, null, null, Utilities_Choose);
			}
			// Recall Data is added last on every unit, whatever the site or hardware.
			AddItem(Strings.RecallData, null, null, RecallData_Choose);

            // The database cache is cleared after every load or rebuild of the menu.
            Program.Database.ClearCache();
		}

        /// <summary>
        /// Choose this main menu option to switch the hot key manager to the measurement screen.
        /// </summary>
        /// <param name="sender"></param>
        private void Measure_Choose(object sender, MenuItemEventArgs e)
        {
            // Only sets the hot key manager's form type to the F9 key. The menu does not open any
            // form itself.
            HotKeyManager hk = Program.m_hotKeyManager;
            hk.FormType = Keys.F9;
        }
        /// <summary>
        /// Choose this main menu option to display the test menu.
        /// </summary>
        /// <param name="sender"></param>
        private void Test_Choose(object sender, MenuItemEventArgs e)
        {
            // Test_Choose serves both the eight-series Test entry and the Component Test entry.
            // Both open the same test submenu.
            try
            {
                using (MnuTestTesting c = new MnuTestTesting())
                {
                    // The device's small-screen flag is passed to the submenu's ShowDialog. The
                    // using block disposes the submenu when it closes.
                    c.ShowDialog(LowLevel.DataDll.TORDENIA_IsSmallScreen());
                }
            }
            catch (Exception ex)
            {
                PromptFormEx.ExecuteExceptionPrompt (ex);
            }
        }
        /// <summary>
        /// Choose this main menu option to select a site.
        /// </summary>
        /// <param name="sender"></param>
        private void SelectSite_Choose (object sender, MenuItemEventArgs e)
        {
            try
            {
                // Small-screen devices get the compact site view form; the flow after it is the
                // same in both branches.
                if (Program.SmallScreen)
                {
                    using (SmallForms.frmSiteView frmView = new SmallForms.frmSiteView())
                    {
                        frmView.ShowDialog();
                        // This will cause the main menu to update if a new site has been selected.
                        if (frmView.ActiveSiteChanged)
                        {
                            // The menu is rebuilt only when the site actually changed. A cancelled
                            // or unchanged pick leaves the entries as they were.
                            ClearItems();
                            LoadMenu();
                        }
                    }
                }
                else
                {
                    using (frmSiteView frmView = new frmSiteView())
                    {
                        frmView.ShowDialog();

                        // This will cause the main menu to update if a new site has been selected.
                        if (frmView.ActiveSiteChanged)
                        {
                            ClearItems();
                            LoadMenu();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                PromptFormEx.ExecuteExceptionPrompt (ex);
            }
        }
        /// <summary>
        /// Choose this main menu option to run a component meter test.
        /// </summary>
        /// <param name="sender"></param>
        private void SelectComponent_Choose(object sender, MenuItemEventArgs e)
        {
            // Builds a component meter test from the small-screen forms. Program.Current.Site is
            // read without a null check, and its phantom load setup key, if it has one, is the
            // starting selection.
            SiteInfo site = Program.Current.Site;
            DatabaseKey tgtPLKey = site.HasPhantomLoadTestSetup == true ? site.PhantomLoadSetup.Key : DatabaseKey.Empty;
            DialogResult dr = DialogResult.Cancel;
            string mtrform = null;
            float amps= 0.0f;

            try
            {
                // The meter form, current and phantom load key are gathered only on small screens.
                // In every case the test runs only when dr ends as OK.
                if (Program.SmallScreen)
                {
                    using (SmallForms.frmTestMeter tmfrm = new SmallForms.frmTestMeter(false))
                    {
                        dr = tmfrm.ShowDialog ();
                        mtrform = tmfrm.MeterForm;
                        // The meter current from the first form sizes the phantom load setup
                        // offered next.
                        amps = tmfrm.m_meterCurrent;
                    }
                    if(dr == DialogResult.OK)
                    {
                        using (SmallForms.frmPhantomLoadSetup plfrm = new SmallForms.frmPhantomLoadSetup(tgtPLKey, true, false, amps))
                        {
                            plfrm.ShowInfoPanel = true;
                            dr = plfrm.ShowDialog();
                            tgtPLKey = plfrm.SelectedPhantomLoadTestSetup;
                        }
                    }
                }

                // The ZIF socket must be applied for the chosen meter form before the test. If
                // that fails, the method returns without the MTA15Z clearing step below.
                if (dr == DialogResult.OK)
                {
                    if (ZifSocket.ApplyZifSocket(mtrform, null, null, false) == false)
                    {
                        //User failed to appropriately remove or insert the socket. Back out.
                        return;
                    }

                    dr = TestAutomation.RunMeterTest(tgtPLKey, true);
                }
                // Clear the socket if an MTA15Z is connected.
                if (LowLevel.DataDll.TORDENIA_HasMTA15ZConnected()) {
                    ZifSocket.ClearZifSocket ();
                }
            }
            catch (Exception ex)
            {
                PromptFormEx.ExecuteExceptionPrompt (ex);
            }
        }
        /// <summary>
        /// Choose this main menu option to run an integrated site test.
        /// </summary>
        /// <param name="sender"></param>
        private void IntegratedSiteTest_Choose(object sender, MenuItemEventArgs e)
        {
            // The site is usable here only if it is valid and has an original test setup flagged
            // by HasTestSetup.
            SiteInfo site = Program.Current.Site;
            bool siteIsSelected = site != null && site.IsValid;
            bool siteHasSetup = site != null && site.OriginalSiteTestSetup != null && site.HasTestSetup;

            // Without a usable site the user is sent to the site view first. Leaving it without
            // changing the site ends the command. A changed site rebuilds the menu and goes on to
            // the review form.
            if (!siteIsSelected || !siteHasSetup)
            {
                try
                {
                    if (Program.SmallScreen)
                    {
                        using (SmallForms.frmSiteView frmView = new SmallForms.frmSiteView())
                        {
                            frmView.ShowDialog();

                            // This will cause the main menu to update if a new site has been selected.
                            if (frmView.ActiveSiteChanged)
                            {
                                ClearItems();
                                LoadMenu();
                            }
                            else
                            {
                                // No new site was picked, so there is nothing to test and the
                                // review form is not shown.
                                return;
                            }
                        }
                    }
                    else
                    {
                        using (frmSiteView frmView = new frmSiteView())
                        {
                            frmView.ShowDialog();

                            // This will cause the main menu to update if a new site has been selected.
                            if (frmView.ActiveSiteChanged)
                            {
                                ClearItems();
                                LoadMenu();
                            }
                            else
                            {
                                return;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    PromptFormEx.ExecuteExceptionPrompt (ex);
                    return;
                }
            }

            // Starting at Cancel lets the loop run at least once. When a test returns Cancel, the
            // review form opens again for another try, and any other result ends the loop.
            DialogResult dr = DialogResult.Cancel;

            try
            {
                // The three-series review form and the general one follow the same steps; only the
                // form type differs.
                while (dr == DialogResult.Cancel)
                {
                    if (LowLevel.DataDll.TORDENIA_IsThreeSeries())
                    {
                        using (frmIntegratedSiteTestReview3Series siteRev = new frmIntegratedSiteTestReview3Series())
                        {
                            if (siteRev.ShowDialog() == DialogResult.OK)
                            {
                                // The integrated flag is set on the shared edited setup before the
                                // test reads it. The outer finally clears it again on every exit
                                // path.
                                Program.EditedSiteTestSetup.IsIntegratedSiteTest = true;
                                float backupKT = Program.Current.Site.Kt;
                                // The Kt entered on the review form applies only to this run. The
                                // site's own Kt is saved and put back after the test, also when
                                // the test throws.
                                Program.Current.Site.Kt = Configuration.ConvertToInternalValueIfNeeded(siteRev.KT);

                                try
                                {
                                    dr = TestAutomation.RunIntegratedSiteTest();
                                }
                                finally
                                {
                                    Program.Current.Site.Kt = backupKT;
                                }
                            }
                            else
                            {
                                // Cancelling the review form leaves the loop without running a
                                // test.
                                break;
                            }
                        }
                    }
                    else
                    {
                        using (frmIntegratedSiteTestReview siteRev = new frmIntegratedSiteTestReview())
                        {
                            if (siteRev.ShowDialog() == DialogResult.OK)
                            {
                                Program.EditedSiteTestSetup.IsIntegratedSiteTest = true;
                                float backupKT = Program.Current.Site.Kt;
                                // Same temporary Kt swap as the three-series branch. The review
                                // form's value goes through
                                // Configuration.ConvertToInternalValueIfNeeded before it is
                                // stored.
                                Program.Current.Site.Kt = Configuration.ConvertToInternalValueIfNeeded(siteRev.KT);

                                try
                                {
                                    dr = TestAutomation.RunIntegratedSiteTest();
                                }
                                finally
                                {
                                    Program.Current.Site.Kt = backupKT;
                                }
                            }
                            else
                            {
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                PromptFormEx.ExecuteExceptionPrompt (ex);
            }
            finally
            {
                // Runs on normal exit, on a break and after an exception, so the flag never stays
                // set on the shared setup.
                Program.EditedSiteTestSetup.IsIntegratedSiteTest = false;
            }
        }
        /// <summary>
        /// Choose this meter testing main menu option to display meter testing menu.
        /// </summary>
        /// <param name="sender"></param>
        private void MeterTesting_Choose(object sender, MenuItemEventArgs e)
        {
            try
            {
                // Opens the site-based meter testing submenu and disposes it when it closes.
                using (MnuMeterTesting c = new MnuMeterTesting())
                {
                    c.ShowDialog(LowLevel.DataDll.TORDENIA_IsSmallScreen());
                }
            }
            catch (Exception ex)
            {
                PromptFormEx.ExecuteExceptionPrompt (ex);
            }
        }
        /// <summary>
        /// Choose this main menu option to exit the application for calibration.
        /// </summary>
        /// <param name="sender"></param>
		private void RemoteTesting_Choose (object sender, MenuItemEventArgs e)
		{
            // Ends the program with the calibration exit code instead of opening a form; this is
            // the eight-series Remote entry.
            Program.ExitWithCode(Constants.ExitCodes.EXIT_FOR_CALIBRATION);
		}
        /// <summary>
        /// Choose this main menu option to enter instrument transformer testing.
        /// </summary>
        /// <param name="sender"></param>
		private void TransformerTesting_Choose (object sender, MenuItemEventArgs e)
		{
			try
			{
				// Opens the instrument transformer testing submenu, and any exception is shown in
				// the exception prompt.
				using (MnuTransformerTesting c = new MnuTransformerTesting())
				{
					c.ShowDialog(LowLevel.DataDll.TORDENIA_IsSmallScreen());
				}
			}
			catch (Exception ex)
			{
	            PromptFormEx.ExecuteExceptionPrompt (ex);
			}
		}
        /// <summary>
        /// Choose this main menu option to set up and run data trending.
        /// </summary>
        /// <param name="sender"></param>
        private void DataTrending_Choose(object sender, MenuItemEventArgs e)
        {
            try
            {
                // The setup stays null unless the create form closes with OK.
                DataTrendSetup setup = null;
                using (CreateDataTrendSetup frm = new CreateDataTrendSetup())
                {
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        setup = frm.Setup;
                    }
                }
                // Trending runs only with a setup that names an output file. A cancelled form or
                // an empty file spec does nothing.
                if (setup != null && !String.IsNullOrEmpty(setup.DataTrendFileSpec))
                {
                    TestAutomation.RunDataTrending(setup);
                }
            }
            catch (Exception ex)
            {
                PromptFormEx.ExecuteExceptionPrompt(ex);
            }
        }
        /// <summary>
        /// Choose this main menu option to display Utilities menu.
        /// </summary>
        /// <param name="sender"></param>
        private void Utilities_Choose(object sender, MenuItemEventArgs e)
        {

            try
            {
                // Serves both the Configure and the Utilities entries.
                using (MnuConfiguration c = new MnuConfiguration())
                {
                    c.ShowDialog(LowLevel.DataDll.TORDENIA_IsSmallScreen());
                }
            }
            catch(Exception ex)
            {
                PromptFormEx.ExecuteExceptionPrompt (ex);
            }

        }
        /// <summary>
        /// Choose this main menu option to reset the site.
        /// </summary>
        /// <param name="sender"></param>
        private void DeselectSite_Choose (object sender, MenuItemEventArgs e)
        {
            // Clearing the site and rebuilding the menu removes the site-based entries. On a
            // four-series unit, for example, Test Meter and Demand Test are replaced by their
            // no-site variants.
            Program.Current.Site = null;
            ClearItems();
            LoadMenu();
        }
        /// <summary>
        /// Choose this main menu option to show CreepTestForm.
        /// </summary>
        /// <param name="sender"></param>
        private void CreepTest_Choose(object sender, MenuItemEventArgs e)
        {
            // Opens the creep test form and disposes it when it closes.
            using (frmCreepTest ctestForm = new frmCreepTest())
            {
                ctestForm.ShowDialog();
            }
        }
        /// <summary>
        /// Choose this main menu option to show the recall data form.
        /// </summary>
        /// <param name="sender"></param>
        private void RecallData_Choose(object sender, MenuItemEventArgs e)
        {
            try
            {
                using (RecallDataForm rd = new RecallDataForm())
                {
                    rd.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                PromptFormEx.ExecuteExceptionPrompt (ex);
            }
        }
        /// <summary>
        /// Choose this main menu option to run a meter test for the selected site.
        /// </summary>
        /// <param name="sender"></param>
		private void TestMeter_Choose(object sender, MenuItemEventArgs e)
		{
            // Runs a site-based meter test in a loop that returns to the meter form whenever a
            // later step ends with Cancel. Program.Current.Site is read without a null check; the
            // entry is only offered while a valid site is selected.
            SiteInfo site = Program.Current.Site;
            DatabaseKey tgtPLKey = site.HasPhantomLoadTestSetup == true ? site.PhantomLoadSetup.Key : DatabaseKey.Empty;
            DialogResult dr = DialogResult.Cancel;
            // The service type and site are captured once before the loop. Every pass uses the
            // values they had on entry when applying the socket.
            ServiceType backup = Program.Current.ServiceType;
            SiteInfo backupsite = Program.Current.Site;
            float amps = 0.0f;
            bool socket = false;
            // The ZIF pickup setting is saved so it can be put back on every exit, including the
            // early return.
            int originPu = Configuration.ZifPickup;

            // dr starts at Cancel so the meter form is shown at least once. A Cancel from the
            // phantom load form or from the test leads to another pass; any other result ends the
            // loop.
            while (dr == DialogResult.Cancel)
            {
                using (SmallForms.frmTestMeter tmfrm = new SmallForms.frmTestMeter(true))
                {
                    dr = tmfrm.ShowDialog();
                    // The socket-adapter choice is read before the result check, but it is used
                    // only when the form closed with OK.
                    socket = tmfrm.UsingSocketAdapter;
                    // Leaving the meter form without OK backs out: the socket is cleared, the
                    // pickup is restored and the method returns.
                    if (dr != DialogResult.OK)
                    {
                        ZifSocket.ClearZifSocket ();
                        Configuration.ZifPickup = originPu;
                        return;
                    }
                    amps = tmfrm.m_meterCurrent;
                }

                // When the ZIF socket is already open, nothing else runs. dr is still OK from the
                // meter form, so the loop ends and goes straight to the cleanup.
                if (ZifSocket.ZifSocketOpen() == false)
                {
                    if (Program.SmallScreen)
                    {
                        try
                        {
                            using (SmallForms.frmPhantomLoadSetup plMnu = new SmallForms.frmPhantomLoadSetup(tgtPLKey, true, false, amps))
                            {
                                plMnu.ShowInfoPanel = true;
                                dr = plMnu.ShowDialog();
                                tgtPLKey = plMnu.SelectedPhantomLoadTestSetup;
                            }
                        }
                        catch (Exception ex)
                        {
                            PromptFormEx.ExecuteExceptionPrompt(ex);
                        }
                    }
                    else
                    {
                        using (frmPhantomLoadSetup plMnu = new frmPhantomLoadSetup(tgtPLKey, true, false, amps))
                        {
                            plMnu.ShowInfoPanel = true;
                            dr = plMnu.ShowDialog();
                            tgtPLKey = plMnu.SelectedPhantomLoadTestSetup;
                            Program.ExecutionLog("Selected Phantom Load Setup: " + plMnu.SetupName);
                        }
                    }

                    // Cancel from the phantom load form skips the test and sends the loop back to
                    // the meter form.
                    if (dr != DialogResult.Cancel)
                    {
                        if (dr == DialogResult.OK)
                        {
                            // The meter form comes from the site captured on entry. With the
                            // socket adapter a trailing "z" is added, so "9S" becomes "9Sz".
                            string mtrForm = backupsite.MeterForm;
                            if (socket == true)
                            {
                                mtrForm = mtrForm + "z";
                            }
                            // If the socket cannot be applied, dr is still OK and the loop ends
                            // without running a test.
                            if (ZifSocket.ApplyZifSocket(mtrForm, backup.FileName, backupsite.Service, false)) 
                            {
                                try
                                {

                                    // A test result of Cancel keeps the loop going. An exception
                                    // is shown and leaves dr as OK, which ends the loop.
                                    dr = TestAutomation.RunMeterTest(tgtPLKey, true);
                                }
                                catch (Exception ex)
                                {
                                    PromptFormEx.ExecuteExceptionPrompt(ex);
                                }
                            }
                        }
                    }
                }
            }
            // Cleanup after the loop: the temporary service type is cleared, the socket is reset
            // and the saved pickup is restored.
            Program.Current.TemporaryServiceType = null;
            ZifSocket.ClearZifSocket();
            Configuration.ZifPickup = originPu;
        }
        /// <summary>
        /// Choose this main menu option to run a meter test.
        /// </summary>
        /// <param name="sender"></param>
        private void TestMeterNoSite_Choose(object sender, MenuItemEventArgs e)
        {
            SiteInfo site = Program.Current.Site;
            // Unlike the site version, a null site is allowed here, and then no phantom load setup
            // is preselected.
            DatabaseKey tgtPLKey = site != null && site.HasPhantomLoadTestSetup == true ? site.PhantomLoadSetup.Key : DatabaseKey.Empty;
            DialogResult dr = DialogResult.Cancel;
            string mtrForm;
            float amps = 0.0f;
            int originalPickup = Configuration.ZifPickup;
            // The serial and meter numbers from the last pass are kept between loop passes so the
            // meter form opens pre-filled when the user comes back to it.
            string backupMfgSn = null;
            string backupMetrNo = null;

            // Same Cancel-driven loop as TestMeter_Choose, but the meter form comes from the meter
            // form dialog rather than a site.
            while (dr == DialogResult.Cancel)
            {
                using (SmallForms.frmTestMeter tmfrm = new SmallForms.frmTestMeter(false))
                {
                    if(backupMfgSn != null)
                    {
                        tmfrm.MfgSn = backupMfgSn;
                        // After the serial is set in code, the form's change handler is run with
                        // null arguments so the form reacts as it would to typed input.
                        tmfrm.OnMfgSnChanged(null, null);
                    }
                    if(backupMetrNo != null)
                    {
                        tmfrm.MeterNo = backupMetrNo;
                    }
                    dr = tmfrm.ShowDialog();
                    // Both values are saved before the result check, so what was typed is kept
                    // even after a cancel.
                    backupMfgSn = tmfrm.MfgSn;
                    backupMetrNo = tmfrm.MeterNo;
                    if (dr != DialogResult.OK)
                    {
                        ZifSocket.ClearZifSocket ();
                        Configuration.ZifPickup = originalPickup;
                        return;
                    }
                    mtrForm = tmfrm.MeterForm;
                    amps = tmfrm.m_meterCurrent;
                    // The meter form and current are read before Util.Disposal.Scrub runs on the
                    // form.
                    Util.Disposal.Scrub(tmfrm);
                }

                // An open ZIF socket skips setup and testing. dr is still OK, so the loop ends and
                // goes to the cleanup.
                if (ZifSocket.ZifSocketOpen() == false)
                {
                    if (Program.SmallScreen)
                    {
                        try
                        {
                            using (SmallForms.frmPhantomLoadSetup plfrm = new SmallForms.frmPhantomLoadSetup(tgtPLKey, true, false, amps))
                            {
                                plfrm.ShowInfoPanel = true;
                                dr = plfrm.ShowDialog();
                                tgtPLKey = plfrm.SelectedPhantomLoadTestSetup;
                            }
                        }
                        catch (Exception ex)
                        {
                            PromptFormEx.ExecuteExceptionPrompt(ex);
                        }
                    }
                    else
                    {
                        try
                        {
                            using (frmPhantomLoadSetup plfrm = new frmPhantomLoadSetup(tgtPLKey, true, false, amps))
                            {
                                plfrm.ShowInfoPanel = true;
                                dr = plfrm.ShowDialog();
                                tgtPLKey = plfrm.SelectedPhantomLoadTestSetup;
                                Program.ExecutionLog("Selected Phantom Load Setup: " + plfrm.SetupName);
                            }
                        }
                        catch (Exception ex)
                        {
                            PromptFormEx.ExecuteExceptionPrompt(ex);
                        }
                    }

                    // Cancel here returns to the meter form on the next pass, with the saved
                    // serial and meter numbers.
                    if (dr != DialogResult.Cancel)
                    {
                        if (dr == DialogResult.OK)
                        {
                            try
                            {
                                // Unlike the site version, no service type or service is given
                                // when applying the socket.
                                if (ZifSocket.ApplyZifSocket(mtrForm, null, null, false) == false)
                                {
                                    //User failed to appropriately remove or insert the socket. Break and back out.
                                    Program.Current.Component = null;
                                    // dr is OK at this point, so continue re-checks the loop
                                    // condition, leaves the loop and goes to the cleanup.
                                    continue;
                                }

                                dr = TestAutomation.RunMeterTest(tgtPLKey, true);
                            }
                            catch (Exception ex)
                            {
                                PromptFormEx.ExecuteExceptionPrompt(ex);
                            }
                        }
                    }
                }
            }
            // Besides the socket, pickup and temporary service type, this version also clears the
            // current component.
            Program.Current.TemporaryServiceType = null;
            ZifSocket.ClearZifSocket ();
            Configuration.ZifPickup = originalPickup;
            Program.Current.Component  = null;
        }
        /// <summary>
        /// Choose this main menu option to run a demand test.
        /// </summary>
        /// <param name="sender"></param>
        private void DemandTest_Choose(object sender, MenuItemEventArgs e)
        {
            // On four-series units the demand test does not run while the ZIF socket is open.
            if (LowLevel.DataDll.TORDENIA_IsFourSeries () == true && ZifSocket.ZifSocketOpen() == true)
            {
                return;
            }

            DialogResult dr;
            float amps_dt = 0.0f;
            int dmdIntvl = 0;

            // The form is built for the DEMAND test type; it collects the test current and the
            // demand interval.
            using (frmPhantomLoadDemandTest plfrm = new frmPhantomLoadDemandTest(frmPhantomLoadDemandTest.TestType.DEMAND))
            {
                dr = plfrm.ShowDialog();
                // Both values are read even when the form is cancelled, but they are used only
                // after OK.
                amps_dt = plfrm.Amps;
                dmdIntvl = plfrm.DemandInterval; // getting the demand time from plfrm
            }

            // The capture form runs only after OK. Its result then replaces dr for the checks
            // below.
            if (dr == DialogResult.OK)
            {
                using (CapturePhantomLoadDemandTest dmfrm = new CapturePhantomLoadDemandTest(amps_dt, dmdIntvl))
                {
                    dr = dmfrm.ShowDialog();
                }
            }

            // These are cleared whether the test ran, was cancelled or never got past the first
            // form.
            Program.Current.TemporaryServiceType = null;
            Program.Current.Component = null;
            // A No result from either form is passed on to ZifSocket.TestResultWasSocketOpened.
            // For example, the capture form closing with No triggers it, and so does No from the
            // setup form itself.
            if(dr == DialogResult.No)
            {
                ZifSocket.TestResultWasSocketOpened();
            }
        }
	}
}
