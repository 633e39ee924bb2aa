/*
 * Builds the Configuration menu and wires each entry to a handler that opens a dialog or submenu,
 * exits the program with a code, or exchanges data with the web host. Which entries appear depends
 * on the current site in Program.Current and on the model checks from DataDll. The download and
 * upload handlers work the same way: a ProbeDetectionForm shows progress, an HttpProtocol is built
 * from configuration and the analyzer serial number, and the handler stops with a message unless
 * the connection is authenticated with response 200. Downloading replaces the local site,
 * component and test data with the chosen work queue, and uploading sends an XML dump that the
 * user may then delete. The nested PowerCheck class holds a wait dialog open until main power is
 * reported.
 */
using System;
using System.Windows.Forms;
using System.Xml;

using Product;
using Product.LowLevel;
using Product.Forms;
using Product.SmallForms;
using Product.Resources;

using Utility;

using Ui;
using static Ui.Constants;

using Menu = Ui.Menu;

namespace Product
{
    //================================================================================
    #region Configuration Menu
    //================================================================================

    /// <summary>
    /// Configuration Menu
    /// </summary>
    public class MnuConfiguration : Menu
    {
        //============================================================================
        #region Public Calculated Properties
        //============================================================================
        #endregion


        //============================================================================
        #region Public Methods
        //============================================================================
        #endregion


        //============================================================================
        #region Protected Methods
        //============================================================================
        #endregion


        //============================================================================
        #region Constructors
        //============================================================================

        /// <summary>
        /// MnuConfiguration
        /// </summary>
        public MnuConfiguration()
            :
            base(Strings.Configuration)
        {
            // The site is read once, when the menu is built, so the entries reflect the site state
            // at that moment.
            SiteInfo site = Program.Current.Site;
            bool haveSite = (site != null) && site.IsValid;
            // haveCompTest is true only when the site is non-null, valid and has a master test
            // record. It controls whether Edit Test Session Notes is offered.
            bool haveCompTest = haveSite && site.HasMasterTestRecord;

            bool is840 = DataDll.TORDENIA_IsEightSeries();
            bool is440 = DataDll.TORDENIA_IsFourSeries();
            DataDll.TORDENIA_IsThreeSeries();

            bool bUsingPocketPCStyle = true;

            // Entries are listed in the order they are added. Every menu has the three web host
            // entries first and User Preferences last.
            AddItem(Strings.ConnecttoMeterSiteManager, null, null, new EventHandler<Ui.Menu.MenuItemEventArgs>(Communicate_Choose));
            AddItem(Strings.DownloadWorkQueue, null, null, new EventHandler<Ui.Menu.MenuItemEventArgs>(DownloadWorkQueueFromMeterSiteManager_Choose));
            AddItem(Strings.UploadToMeterSiteManager, null, null, new EventHandler<Ui.Menu.MenuItemEventArgs>(UploadTestDataToMeterSiteManager_Choose));
            // Manual load box control needs load-box testing support and is hidden on both is440
            // and is840 models.
            if (DataAcquisition.CanDoLoadBoxTesting && !is440 && !is840)
                AddItem(Strings.ManualLoadBoxControl, null, null, new EventHandler<Ui.Menu.MenuItemEventArgs>(ManualLoadBoxControl_Choose));
            // Calibration verification is hidden only on is840 models.
            if (!is840)
                AddItem(Strings.CalibrationVerification, null, null, new EventHandler<Ui.Menu.MenuItemEventArgs>(CalibrationCheck_Choose));
            if (!bUsingPocketPCStyle)
            {
                AddItem(Strings.SaveDatabaseSnapshotBackup, null, null, new EventHandler<Ui.Menu.MenuItemEventArgs>(SaveDatabaseSnapshot_Choose));
                AddItem(Strings.InstallaSystemUpgrade, null, null, new EventHandler<Ui.Menu.MenuItemEventArgs>(UpgradeAnalyzer_Choose));
            }
            if (!is840)
            {
                // Quick Edit is also hidden on is840 models, so an is840 menu has neither this
                // entry nor calibration verification.
                AddItem(Strings.QuickEdit, null, null, new EventHandler<Ui.Menu.MenuItemEventArgs>(QuickEdit_Choose));
            }
            if (!bUsingPocketPCStyle)
                AddItem(Strings.SetSystemTime, null, null, new EventHandler<Ui.Menu.MenuItemEventArgs>(SetSystemTime_Choose));

            // bUsingPocketPCStyle is set true above, so the System submenu is always listed.
            if (bUsingPocketPCStyle)
            {
                AddItem(Strings.System, null, null, new EventHandler<Ui.Menu.MenuItemEventArgs>(System_Choose));
            }
            if (haveCompTest)
            {
                AddItem(Strings.EditTestSessionNotes, null, null, new EventHandler<Ui.Menu.MenuItemEventArgs>(EditTestSessionNotes_Choose));
            }
            AddItem(Strings.UserPreferences, null, null, new EventHandler<Ui.Menu.MenuItemEventArgs>(UserPreferences_Choose));
        }
        #endregion

        private void ManualLoadBoxControl_Choose(object sender, Menu.MenuItemEventArgs e)
        {
            using (var manualLoadBoxControlForm = new Forms.ManualLoadBoxControl())
            {
                manualLoadBoxControlForm.ShowDialog();
            }

        }

        /// <summary>
        /// The small or full-size preferences form is chosen from Program.SmallScreen, and both
        /// share one dialog result.
        /// </summary>
        private void UserPreferences_Choose(object sender, Menu.MenuItemEventArgs e)
        {
            DialogResult dlgRes;

            if (Program.SmallScreen)
            {
                using (var userPrefForm = new SmallForms.frmUserPreferences())
                {
                    dlgRes = userPrefForm.ShowDialog();
                }
            }
            else
            {
                using (var userPrefForm = new Forms.frmUserPreferences())
                {
                    dlgRes = userPrefForm.ShowDialog();
                }
            }

            // Only an OK result disposes the shared GraphCaptureForm instance. If the dialog is
            // cancelled, that instance is left as it was.
            if (dlgRes == DialogResult.OK)
            {
                GraphCaptureForm.DisposeInstance();
            }
        }

        private void SetSystemTime_Choose(object sender, Menu.MenuItemEventArgs e)
        {
            // The time zone list is fetched before the form is created because the form takes it
            // as a constructor argument.
            WinApi.TimeZoneList timeZoneList = WinApi.SystemTime.GetTimeZoneList();

            using (var systemDateTimeForm = new Forms.SystemDateTimeForm(timeZoneList, false, false))
            {
                systemDateTimeForm.ShowDialog();
            }
        }

        private void QuickEdit_Choose(object sender, Menu.MenuItemEventArgs e)
        {
            // An exception from the Quick Edit submenu is caught and shown in an exception prompt,
            // so it does not escape the menu event handler.
            try
            {
                using (var quickEdit = new MnuQuickEdit())
                {
                    quickEdit.ShowDialog(DataDll.TORDENIA_IsSmallScreen());
                }
            }
            catch (Exception ex)
            {
                PromptFormEx.ExecuteExceptionPrompt(ex);
            }
        }

        private void System_Choose(object sender, Menu.MenuItemEventArgs e)
        {
            try
            {
                // The System submenu is disposed when this block ends. Any failure is reported
                // through the exception prompt.
                using (var system = new MnuSystem())
                {
                    system.ShowDialog(DataDll.TORDENIA_IsSmallScreen());
                }
            }
            catch (Exception ex)
            {
                PromptFormEx.ExecuteExceptionPrompt(ex);
            }
        }

        private void SaveDatabaseSnapshot_Choose(object sender, Menu.MenuItemEventArgs e)
        {
            using (var saveDatabaseSnapshotForm = new Forms.SaveDatabaseSnapshot())
            {
                saveDatabaseSnapshotForm.ShowDialog();
            }
        }

        void UpgradeAnalyzer_Choose(object sender, Menu.MenuItemEventArgs e)
        {
            // Checks are made left to right and stop at the first true one. On four or eight
            // series models, PowerCheck is never consulted, so its wait dialog can only appear on
            // other models.
            if (DataDll.TORDENIA_IsFourSeries() || DataDll.TORDENIA_IsEightSeries() || PowerCheck.UserConnectedMainPower)
            {
                using (var upgradeSelector = new Forms.UpgradeSelector())
                {
                    DialogResult dlgRes = upgradeSelector.ShowDialog();
                    // The reset message is created only when the upgrade selector returns OK.
                    if (dlgRes == DialogResult.OK)
                    {
                        new Forms.ObnoxiousMessage("Please Reset Analyzer. (Do Not Remove the Flash Drive.)");
                    }
                }
            }
        }

        /// <summary>
        /// Calibration verification opens the calibration submenu, sized by the small-screen check.
        /// Exceptions are reported in a prompt rather than thrown.
        /// </summary>
        private void CalibrationCheck_Choose(object sender, Menu.MenuItemEventArgs e)
        {
            try
            {
                using (var calibration = new MnuCalibration())
                {
                    calibration.ShowDialog(DataDll.TORDENIA_IsSmallScreen());
                }
            }
            catch (Exception ex)
            {
                PromptFormEx.ExecuteExceptionPrompt(ex);
            }
        }

        private void Communicate_Choose(object sender, Menu.MenuItemEventArgs e)
        {
            // Choosing to connect to the site manager ends the program with EXIT_FOR_DATA_TRANSFER
            // rather than opening a dialog.
            Program.ExitWithCode(ExitCodes.EXIT_FOR_DATA_TRANSFER);
        }

        private void RunCalibrationApp_Choose(object sender, Menu.MenuItemEventArgs e)
        {
            Program.ExitWithCode(ExitCodes.EXIT_FOR_CALIBRATION);
        }

        private void EditTestSessionNotes_Choose(object sender, Menu.MenuItemEventArgs e)
        {
            // Both the current site and the current component record are read up front, because
            // which one is edited depends on whether the site is valid.
            SiteInfo site = Program.Current.Site;
            ComponentTestRecordInfo cTest = Program.Current.Component;

            // A valid site means the notes of its master test record are edited. Otherwise the
            // component test record is used.
            if (site.IsValid)
            {
                MasterTestRecordInfo mTest = site.MasterTestRecord;
                if (DataDll.TORDENIA_IsSmallScreen())
                {
                    using (var sessionInfoForm = new SmallForms.TestSessionInfoForm(mTest))
                    {
                        sessionInfoForm.ShowDialog();
                    }
                }
                else
                {
                    using (var sessionInfoForm = new Forms.TestSessionInfoForm(mTest))
                    {
                        sessionInfoForm.ShowDialog();
                    }
                }
            }
            else
            {
                // Create a new test session record if one doesn't exist
                if (cTest == null)
                {
                    // When there is no component record yet, one is created, stamped with the
                    // current time and stored in Program.Current. Later reads then see the same
                    // record the notes were written to.
                    cTest = ComponentTestRecordInfo.Create();
                    cTest.Created = DateTime.Now;
                    Program.Current.Component = cTest;
                }

                // Both branches pick the small-screen or full-size TestSessionInfoForm with the
                // same DataDll check.
                if (DataDll.TORDENIA_IsSmallScreen())
                {
                    using (var sessionInfoForm = new SmallForms.TestSessionInfoForm(cTest))
                    {
                        sessionInfoForm.ShowDialog();
                    }
                }
                else
                {
                    using (var sessionInfoForm = new Forms.TestSessionInfoForm(cTest))
                    {
                        sessionInfoForm.ShowDialog();
                    }
                }
            }
        }

        private void RemoteTesting_Choose(object sender, Menu.MenuItemEventArgs e)
        {
            Program.ExitWithCode(ExitCodes.EXIT_FOR_CALIBRATION);
        }

        private void Status_Choose(object sender, Menu.MenuItemEventArgs e)
        {
            var graphViewport = new Product.CustomControls.GraphViewport();

            using (var graphCaptureForm = GraphCaptureForm.GetInstance(GraphConst.GraphType.PMGT_STATUS, graphViewport))
            {
                graphCaptureForm.ShowDialog();
            }

            graphViewport.Dispose();
            graphViewport = null;
        }

        void DownloadUserPreferencesFromMeterSiteManager(HttpProtocol hp, ProgressIndicator pi)
        {
            // The progress bar advances once for starting the preferences download and once more
            // only when the response is 200.
            pi.Advance();
            pi.Text = Strings.UserPreferences;
            // Any response other than 200 is not reported. Configuration.Read() still runs
            // afterwards, so the configuration is reloaded whether or not new preferences arrived.
            hp.DownloadUserPreferences();
            if (hp.ResponseCode == 200)
            {
                pi.Advance();
                pi.Text = Strings.Save;
            }
            // ignore other responses
            Configuration.Read();
        }

        /// <summary>
        /// Data moves in three HTTP calls: user preferences, the list of sites in the work queue,
        /// then the full queue for the sites the user picks. Local data is deleted only after the
        /// last reply parses.
        /// </summary>
        private void DownloadWorkQueueFromMeterSiteManager_Choose(object sender, Menu.MenuItemEventArgs e)
        {
            // Get rid of the current site, if any
            Program.Current.Site = null;

            // Create and show the dialog
            using (var probeDetection = new ProbeDetectionForm())
            {
                // The progress form is shown without blocking, so its indicator can be updated
                // between the blocking prompts and HTTP calls below.
                ProgressIndicator pi = probeDetection.ProgressIndicator;
                pi.Text = Strings.DownloadingWorkQueueFromServer;
                probeDetection.Show();

                // The range is 0 to 10, but this path advances at most eight times, so the bar
                // does not reach its end.
                pi.SetRange(0, 10);
                pi.Advance();

                // The current site has already been cleared at this point, so answering No still
                // leaves no current site.
                PromptForm.PromptResult ret = PromptFormEx.ExecuteYesNoPrompt(Strings.DeleteSiteAndTestData, Strings.ThisProcessWillDeleteAllSiteAndTestData, false, false);
                if (ret != PromptForm.PromptResult.Yes)
                {
                    return;
                }
                pi.Advance();

                // The HttpProtocol is built from the serial number, auth token and its length,
                // host string, company name, model number and program version. The result is
                // checked straight away through IsAuthenticated and ResponseCode.
                HttpProtocol hp = HttpProtocol.CreateHttpProtocol(
                    DataAcquisition.AnalyzerSerialNumber,
                    Configuration.SystemAuthToken(),
                    DataDll.TORDENIA_GetAuthorizationTokenLength(),
                    Configuration.GetWebHostString(Configuration.WebHostType, Configuration.WebHostName, Configuration.WebHostType),
                    Configuration.WebHostCompanyName,
                    Program.GetModelNumber(), Program.ProgramVersion.ToString());

                // Any failure to authenticate, or a first response other than 200, ends the
                // download. The message shows the error text, then the numeric code on a new line.
                if (!hp.IsAuthenticated || hp.ResponseCode != 200)
                {
                    PromptFormEx.ExecuteMessagePrompt(
                        Strings.FailedToConnectToWebHost,
                        HttpStatusCode.GetErrorString(hp.ResponseCode, hp.MyException, DataAcquisition.AnalyzerSerialNumber)
                        + "\n" + hp.ResponseCode.ToString(), true);
                    return;
                }

                DownloadUserPreferencesFromMeterSiteManager(hp, pi); //HTTP call 1
                pi.Advance();

                pi.Text = Strings.GettingListOfSitesInWorkQueue;
                System.Data.DataSet setOfJobIds = hp.GetSitesInWorkQueue(); //HTTP call 2
                // A null data set from the site list request is reported as an empty work queue,
                // and nothing is deleted.
                if (setOfJobIds == null)
                {
                    PromptForm.ExecuteMessagePrompt(Strings.Error, Strings.WorkQueueIsEmpty, true,
                        Strings.Continue, DataDll.TORDENIA_IsSmallScreen());
                    return;
                }
                pi.Advance();
                DialogResult dlgRes = DialogResult.Cancel;

                System.Text.StringBuilder jobIDs = new System.Text.StringBuilder();

                using (var frmQueue = new frmSelectWorkQueue(setOfJobIds))
                {
                    dlgRes = frmQueue.ShowDialog();
                    // Cancelling the selection dialog returns before anything is deleted.
                    if (dlgRes != DialogResult.OK) return;

                    // Appending an empty string leaves the builder empty, so the length test below
                    // still recognises the first id.
                    jobIDs.Append("");

                    if (frmQueue.SelectedSites != null && frmQueue.SelectedSites.Count > 0)
                    {
                        foreach (long id in frmQueue.SelectedSites)
                        {
                            // The first id starts the query and the rest are chained. For ids 12
                            // and 40 the builder holds "/?siteId=12&siteId=40".
                            if (jobIDs.Length == 0)
                            {
                                jobIDs.Append("/?siteId=");
                            }
                            else
                            {
                                jobIDs.Append("&siteId=");
                            }
                            jobIDs.Append(id.ToString());
                        }
                    }
                    else
                    {
                        // An OK result with no sites selected also ends the download with local
                        // data untouched.
                        return;     // user didn't select any jobs!
                    }
                }
                // The upload/download path is inserted in front of the query string, giving the
                // path plus "/?siteId=12&siteId=40" for the example above.
                jobIDs.Insert(0, HttpProtocol.UPLOAD_DOWNLOAD_PATH);
                pi.Advance();
                pi.Text = Strings.GettingRequestedWorkQueue;
                string jobQueueXmlStr = hp.DownloadFullWorkQueue(jobIDs.ToString()); //HTTP call 3
                // A reply other than 200 stops the download before any parsing, and the numeric
                // code is shown beneath the error text.
                if (hp.ResponseCode != 200)
                {
                    PromptFormEx.ExecuteMessagePrompt(Strings.Fail,
                        HttpStatusCode.GetErrorString(hp.ResponseCode, hp.MyException, DataAcquisition.AnalyzerSerialNumber)
                        + "\n" + hp.ResponseCode.ToString(), true);
                    return;
                }
                pi.Advance();
                pi.Text = Strings.ApplyingWorkQueue;
                try
                {
                    PowerMasterDataSet ds = new PowerMasterDataSet();
                    // With EnforceConstraints off, the data set does not enforce its constraints
                    // while ReadXml loads rows, so rows can be loaded in whatever order the XML
                    // gives them.
                    ds.EnforceConstraints = false; // Set the EnforceConstraints property to false. 
                    XmlDocument document = new XmlDocument();
                    // A null XmlResolver means external resources referenced by the XML are not
                    // resolved during LoadXml.
                    document.XmlResolver = null;
                    document.LoadXml(jobQueueXmlStr);

                    using (XmlNodeReader reader = new XmlNodeReader(document))
                    {
                        // InferSchema builds any tables and columns not already defined in the
                        // data set from the XML itself.
                        ds.ReadXml(reader, System.Data.XmlReadMode.InferSchema);
                    }
                    if (ds != null)
                    {
                        // Wipe out site and test data
                        TestData.DeleteTestData();
                        // Test, site and component data are deleted only after the XML has been
                        // parsed into the data set. A parse failure jumps to the exception prompt
                        // with the existing data still in place.
                        TestData.DeleteSiteData();
                        TestData.DeleteComponentData();

                        // The new work queue is loaded from the data set after all three
                        // deletions.
                        TestData.LoadWorkQueueDataFromDataSet(ds);
                    }
                }
                catch (Exception ex)
                {
                    PromptFormEx.ExecuteExceptionPrompt(ex);
                }
            }
        }

        private void UploadTestDataToMeterSiteManager_Choose(object sender, Menu.MenuItemEventArgs e)
        {
            using (var probeDetection = new ProbeDetectionForm())
            {
                ProgressIndicator pi = probeDetection.ProgressIndicator;
                pi.Text = Strings.UploadingTestData;
                probeDetection.Show();

                // The range is 0 to 5, and the upload advances four times along the full path.
                pi.SetRange(0, 5);
                pi.Advance();

                HttpProtocol hp = HttpProtocol.CreateHttpProtocol(
                    DataAcquisition.AnalyzerSerialNumber,
                    Configuration.SystemAuthToken(),
                    DataDll.TORDENIA_GetAuthorizationTokenLength(),
                    Configuration.GetWebHostString(Configuration.WebHostType, Configuration.WebHostName, Configuration.WebHostType),
                    Configuration.WebHostCompanyName,
                    Program.GetModelNumber(), Program.ProgramVersion.ToString());

                // As with the download, the upload requires both authentication and a 200 response
                // before any data is gathered.
                if (!hp.IsAuthenticated || hp.ResponseCode != 200)
                {
                    PromptFormEx.ExecuteMessagePrompt(
                        Strings.FailedToConnectToWebHost,
                        HttpStatusCode.GetErrorString(hp.ResponseCode, hp.MyException, DataAcquisition.AnalyzerSerialNumber)
                        + "\n" + hp.ResponseCode.ToString(), true);
                    return;
                }
                pi.Advance();

                System.IO.MemoryStream dataStream = new System.IO.MemoryStream();
                // A false return from the dump means there is nothing to upload. The user is told
                // so and no request is sent.
                if (!TestData.DumpSitesAndConfigurationToXML(dataStream))
                {
                    PromptFormEx.ExecuteMessagePrompt("", Strings.NoDataToUpload, true);
                    return;
                }
                pi.Advance();

                // The dumped stream is sent in one call. A non-null result counts as success, and
                // null is reported with the HTTP error text and code.
                string result = hp.WriteOutTestData(dataStream);
                pi.Advance();
                if (result != null)
                {
                    PromptForm.ExecuteMessagePrompt(Strings.Done, Strings.DoneUploadingData, true,
                        Strings.Continue, DataDll.TORDENIA_IsSmallScreen());

                    // After a successful upload, only test data is offered for deletion. Site data
                    // is not touched here.
                    PromptForm.PromptResult ret = PromptFormEx.ExecuteYesNoPrompt(Strings.DeleteTestData, Strings.DoYouWantToDeleteTestDataCurrentlyOnTheAnalyzer, false, false);
                    if (ret == PromptForm.PromptResult.Yes)
                    {
                        TestData.DeleteTestData();

                        PromptForm.ExecuteMessagePrompt(Strings.Done, Strings.DoneDeletingAllTest, true,
                            Strings.Continue, DataDll.TORDENIA_IsSmallScreen());
                    }
                }
                else
                {
                    PromptForm.ExecuteMessagePrompt(Strings.Error,
                        HttpStatusCode.GetErrorString(hp.ResponseCode, hp.MyException, DataAcquisition.AnalyzerSerialNumber)
                        + "\n" + hp.ResponseCode.ToString(), true,
                        Strings.Continue, DataDll.TORDENIA_IsSmallScreen());
                }
            }
        }

        #region Items Used To See if the Analyzer is running on main power
        /// <summary>
        /// PowerCheck has a private constructor, so it is used only through UserConnectedMainPower.
        /// </summary>
        public class PowerCheck
        {
            public static bool UserConnectedMainPower
            {
                get
                {
                    // Each read of the property builds a new PowerCheck. The power state is
                    // therefore checked again, and the wait dialog may appear again, every time it
                    // is read.
                    PowerCheck powerCheck = new PowerCheck();
                    return powerCheck.m_runningOnMainPower;
                }
            }
            private PowerCheck()
            {
                // If Program.RunningOnMainPower is already true, no dialog is shown and the check
                // passes at once.
                m_runningOnMainPower = Program.RunningOnMainPower;
                if (!m_runningOnMainPower)
                {
                    // The form is also stored in m_waitForMainPower so that CheckForMainPower,
                    // passed as the form's handler, can reach it to set its result.
                    using (Forms.AwaitSomethingForm waitForMainPower = m_waitForMainPower = new Forms.AwaitSomethingForm(
                        "Please Connect Main Power",
                        "Please plug your PowerMaster Analyzer into main power\n(an AC outlet) before the upgrade can proceed.",
                        500,
                        new EventHandler(CheckForMainPower)))
                    {
                        DialogResult dlgRes = waitForMainPower.ShowDialog();
                        // Only an OK result counts as main power. Closing the dialog any other way
                        // leaves the check false, and the upgrade selector is not opened.
                        m_runningOnMainPower = (dlgRes == DialogResult.OK);
                    }
                }
            }
            private Forms.AwaitSomethingForm m_waitForMainPower;
            private bool m_runningOnMainPower;
            private void CheckForMainPower(object sender, EventArgs e)
            {
                // Setting DialogResult to OK on a form shown modally ends its ShowDialog call,
                // which lets the constructor record success.
                if (Program.RunningOnMainPower)
                {
                    m_waitForMainPower.DialogResult = DialogResult.OK;
                }
            }
        }
        #endregion
    }
    #endregion
}
