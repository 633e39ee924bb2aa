/*
 * Builds the Configuration menu and binds each of its seven items to a handler. Most handlers open
 * a modal form; the two delete items instead ask for confirmation, delete stored data and report
 * completion. Forms are created in using blocks, so each is disposed once its dialog closes. The
 * nested PowerCheck gates the system upgrade: on main power it returns at once, otherwise it
 * blocks on a wait dialog until power is detected or the user dismisses it.
 */
namespace Product
{
    using System;

    using WinApi;
    using Product.Forms;
    using Product.CustomControls;
    using Product.Resources;
    using Product.LowLevel;

    using Ui;

    public class MnuSystem : Ui.Menu
    {
        public MnuSystem() : base(Strings.Configuration)
        {
            this.AddItem(Strings.Status, null, null, this.Status_Choose);
            this.AddItem(Strings.InstallaSystemUpgrade, null, null, this.UpgradeAnalyzer_Choose);
            this.AddItem(Strings.SetSystemTime, null, null, this.SetSystemTime_Choose);
            this.AddItem(Strings.SaveDatabaseSnapshotBackup, null, null, this.SaveDatabaseSnapshot_Choose);
            this.AddItem(Strings.DeleteTestData, null, null, this.DeleteTestData_Choose);
            this.AddItem(Strings.DeleteSiteAndTestData, null, null, this.DeleteSiteAndTestData_Choose);
            this.AddItem(Strings.WebHost, null, null, this.WebHost_Choose);
        }

        void SetSystemTime_Choose(object sender, MenuItemEventArgs e)
        {
            var timeZoneList = SystemTime.GetTimeZoneList();
            using (var frm = new SystemDateTimeForm(timeZoneList, false, false))
                frm.ShowDialog();
        }

        void TestCalibrationSetup_Choose(object sender, MenuItemEventArgs e)
        {
            using (var frm = new SmallForms.frmShuntSocket())
                frm.ShowDialog();
        }

        void UpgradeAnalyzer_Choose(object sender, MenuItemEventArgs e)
        {
            // Evaluates a fresh PowerCheck, which may show a modal wait dialog; the upgrade
            // selector opens only if main power is confirmed.
            if (PowerCheck.UserConnectedMainPower)
            {
                using (var frm = new UpgradeSelector())
                {
                    var dialogResult = frm.ShowDialog();
                    // The reset message appears only when the selector closes with OK.
                    if (dialogResult == System.Windows.Forms.DialogResult.OK) new ObnoxiousMessage("Please Reset Analyzer. (Do Not Remove the Flash Drive.)");
                }
            }
        }

        void Status_Choose(object sender, MenuItemEventArgs e)
        {
            // The viewport is handed to the form and outlives it: the form is disposed first, then
            // the viewport.
            var viewport = new GraphViewport();
            using (var frm = Product.Forms.GraphCaptureForm.GetInstance(GraphConst.GraphType.PMGT_STATUS, viewport))
            {
                frm.ShowDialog();
            }
            viewport.Dispose();
            viewport = null;
        }

        void SaveDatabaseSnapshot_Choose(object sender, MenuItemEventArgs e)
        {
            using (var frm = new SaveDatabaseSnapshot())
                frm.ShowDialog();
        }

        void DeleteTestData_Choose(object sender, MenuItemEventArgs e)
        {
            // Only an explicit No aborts; any other result goes on to delete.
            var result = Ui.PromptForm.ExecuteYesNoPrompt(Strings.WARNING, Strings.PleaseConfirmDeleteAllTest, Strings.Continue, Strings.Cancel, false, false, DataDll.TORDENIA_IsFourSeries());
            if (result == Ui.PromptForm.PromptResult.No)
                return;

            TestData.DeleteTestData();
            Ui.PromptForm.ExecuteMessagePrompt(Strings.Done, Strings.DoneDeletingAllTest, true, Strings.Continue, DataDll.TORDENIA_IsFourSeries());
        }

        void DeleteSiteAndTestData_Choose(object sender, MenuItemEventArgs e)
        {
            var result = Ui.PromptForm.ExecuteYesNoPrompt(Strings.WARNING, Strings.PleaseConfirmDeleteAllSiteAndTest, Strings.Continue, Strings.Cancel, false, false, DataDll.TORDENIA_IsFourSeries());
            if (result == Ui.PromptForm.PromptResult.No)
                return;

            // Test data is deleted before site data.
            TestData.DeleteTestData();
            TestData.DeleteSiteData();
            Ui.PromptForm.ExecuteMessagePrompt(Strings.Done, Strings.DoneDeletingAllSiteAndTest, true, Strings.Continue, DataDll.TORDENIA_IsFourSeries());
        }

        void WebHost_Choose(object sender, MenuItemEventArgs e)
        {
            using (var frm = new frmNetworkSettings())
                frm.ShowDialog();
        }

        public class PowerCheck
        {
            /// <summary>
            /// Holds the wait dialog while it is shown so CheckForMainPower can close it.
            /// </summary>
            private AwaitSomethingForm m_waitForMainPower;
            private bool m_runningOnMainPower;

            public static bool UserConnectedMainPower
            {
                get
                {
                    // Each read builds a new instance, so the power state is checked again every
                    // time.
                    var instance = new PowerCheck();
                    return instance.m_runningOnMainPower;
                }
            }

            private PowerCheck()
            {
                this.m_runningOnMainPower = Program.RunningOnMainPower;
                // The wait dialog is shown only when off main power, and its result sets the flag,
                // with OK meaning power arrived.
                if (m_runningOnMainPower == false)
                    using (m_waitForMainPower =
                            new AwaitSomethingForm("Please Connect Main Power", "Please plug your PowerMaster Analyzer into main power\n(an AC outlet) before the upgrade can proceed.",
                                                           500, CheckForMainPower))
                        this.m_runningOnMainPower = (this.m_waitForMainPower.ShowDialog() == System.Windows.Forms.DialogResult.OK);
            }

            /// <summary>
            /// Callback handed to the wait dialog. Once main power is present it sets the dialog's
            /// result to OK, which closes the modal dialog so the constructor reads OK.
            /// </summary>
            private void CheckForMainPower(object sender, EventArgs e)
            {
                if (Program.RunningOnMainPower)
                    m_waitForMainPower.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
        }

    }
}
