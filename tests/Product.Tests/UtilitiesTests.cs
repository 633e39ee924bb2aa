/*
 * Runs the program's utility menus and forms end to end, with the analyzer configured by a
 * settings file that StartAnalyzer writes and with an HttpListener on the loopback address
 * answering the web host calls. Each test first calls StartAnalyzer, then drives menus and forms
 * through ordered steps. It then checks the outcome through direct SqlCe queries, the
 * configuration file, the registry, files on disk or the system clock. The direct queries close
 * Program.Database after each fill, so program code running afterwards does not meet a connection
 * left open by the test. Tests that move the time zone or the clock put them back in finally
 * blocks. Folders and files made outside the test folder go into m_removeAfter for Dispose.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;
using static Product.Tests.FormHelpers;
using static Product.Tests.Keypad;

namespace Product.Tests
{
    /// <summary>
    /// The utilities through the program's own menus and forms: user preferences, time zone and
    /// date format, the system menu (delete data, network settings), database snapshot, system
    /// upgrade, calibration verification, manual load box control and the Meter Site Manager
    /// transfers (against a small HttpListener on this machine). The analyzer is the device
    /// stand-in on settings each test writes; each test works on its own database.
    /// </summary>
    public class UtilitiesTests : ProgramFixture
    {
        /// <summary>
        /// Paths such as the storage card, the USB folder, the calibration folder and the update
        /// file. Dispose deletes each one after the base cleanup: as a directory tree if it is a
        /// directory, otherwise as a file.
        /// </summary>
        private readonly List<string> m_removeAfter = new List<string>();

        /// <summary>
        /// The session's ActiveConfig is cleared before base.Dispose runs, and the listed paths are
        /// removed only after it.
        /// </summary>
        public override void Dispose()
        {
            // Guarded because Program.WfgSession can be null at this point.
            if (Program.WfgSession != null)
            {
                Program.WfgSession.ActiveConfig = null;
            }
            base.Dispose();
            // A path that exists as neither a directory nor a file, for example because a test
            // failed before creating it, is skipped.
            foreach (string path in m_removeAfter)
            {
                if (Directory.Exists(path))
                {
                    // Recursive, since the storage card and USB folders hold subfolders such as
                    // upgrades and the backup folder.
                    Directory.Delete(path, true);
                }
                else if (File.Exists(path))
                {
                    File.Delete(path);
                }
            }
        }

        #region Analyzer, database and records

        /// <summary>
        /// The analyzer the device stand-in plays: large screen with a load box unless more says
        /// otherwise, its clock running fast, from the default configuration.
        /// </summary>
        private void StartAnalyzer(string more)
        {
            // The file lives in m_folder, so no test reads settings that another test wrote.
            string file = Path.Combine(m_folder, "device.settings");
            // The first line of a key counts, so the test's own lines come first.
            File.WriteAllText(file, more + "IsFourSeries=false\nIsEightSeries=false\nIsSmallScreen=false\nHasWfg=true\nWfgHasVoltage=true\n" +
                "VoltageHarmonics=\nCurrentHarmonics=\nTimeScale=30\nDataReadySeconds=0.2\nSerialNumber=8350-000123\n");
            // The environment variable names the file and is set before the configuration is read
            // and acquisition starts below.
            Environment.SetEnvironmentVariable("ANALYZER_DEVICE_SETTINGS", file);
            // With the old configuration file gone, Read starts from the defaults instead of
            // values an earlier test saved.
            File.Delete(ConfigFile);
            Configuration.Read();
            // Comes last, after the settings and the configuration are in place.
            DataAcquisition.Init();
        }

        /// <summary>
        /// The table name is concatenated into the SQL text, so it must be a plain table name such
        /// as MasterTestRecord.
        /// </summary>
        private static int Count(string table)
        {
            DataTable result = new DataTable();
            using (System.Data.SqlServerCe.SqlCeDataAdapter adapter = new System.Data.SqlServerCe.SqlCeDataAdapter("SELECT COUNT(*) FROM " + table, Program.Database.OpenConnection))
            {
                adapter.Fill(result);
            }
            // Closed after each query because the tests interleave these reads with program code
            // using the same Program.Database.
            Program.Database.Close();
            // COUNT(*) gives one row with one column; Convert accepts whatever integer type the
            // provider returns for it.
            return Convert.ToInt32(result.Rows[0][0]);
        }

        /// <summary>
        /// A site row as the work queue and the site editor hold it.
        /// </summary>
        private static void AddSiteRow(PowerMasterDataSet.SiteDescriptionDataTable table, string siteId, long key)
        {
            // Every column is filled, most of them from siteId: "X" gives customer "Customer X",
            // meter serial "SN-X" and meter number "M-X". The upload test later compares Customer
            // against this pattern.
            PowerMasterDataSet.SiteDescriptionRow row = (PowerMasterDataSet.SiteDescriptionRow)table.NewRow();
            row.SiteID = siteId;
            row.SiteDescription_Key = key;
            row.Customer = "Customer " + siteId;
            row.MeterSN = "SN-" + siteId;
            row.MeterNumber = "M-" + siteId;
            row.MeterForm = "9S";
            row.Service = "4W-WYE";
            row.ServiceTypeFileName = "S000F09.SRV";
            row.Kt = 1.8f;
            row.Telephone = "";
            row.Enabled = true;
            row.LastModified = new DateTime(2025, 1, 1);
            row.TestSetup_Key = 1;
            // Only added to the in-memory table. AddSite sends it to the database, and the work
            // queue test serialises it as XML instead.
            table.Rows.Add(row);
        }

        private static void AddSite(string siteId)
        {
            using (PowerMasterDataSet.SiteDescriptionDataTable table = new PowerMasterDataSet.SiteDescriptionDataTable())
            using (TordeniaSiteDescriptionTableAdapter adapter = Program.Database.SiteDescriptionTableAdapter)
            {
                // Each call takes its key from DatabaseKey.Generate, so the caller never supplies
                // one.
                AddSiteRow(table, siteId, DatabaseKey.Generate().Value);
                // Update inserts the added row; the table and the adapter are disposed when the
                // using blocks end.
                adapter.AdoTableAdapter.Update(table);
            }
        }

        /// <summary>
        /// A site with a test session, as a test of it leaves them.
        /// </summary>
        private static void AddSiteWithSession(string siteId)
        {
            AddSite(siteId);
            // Reads back the key of the first SiteDescription row. This is the site just added
            // only when the table held no other row, as in the tests that call this.
            DataTable keys = new DataTable();
            using (System.Data.SqlServerCe.SqlCeDataAdapter adapter = new System.Data.SqlServerCe.SqlCeDataAdapter("SELECT SiteDescription_Key FROM SiteDescription", Program.Database.OpenConnection))
            {
                adapter.Fill(keys);
            }
            Program.Database.Close();
            // The key arrives as an object; Convert.ToInt64 turns it into the long that
            // DatabaseKey takes.
            SiteInfo site = SiteInfo.Load(new DatabaseKey(Convert.ToInt64(keys.Rows[0][0])), null);
            // One master test record is saved for the site; the system menu test then expects
            // exactly one MasterTestRecord row.
            MasterTestRecordInfo.Create(site).Save();
        }

        #endregion

        #region Keypad

        /// <summary>
        /// A prompt in front whose message holds the text; the answer is the key.
        /// </summary>
        private static Step Prompt(string text, Keys key)
        {
            // The condition casts the front form to Ui.PromptForm and requires its Message to
            // contain text, so a prompt with other wording does not match.
            return When("PromptForm", f => ((Ui.PromptForm)f).Message.Contains(text), PressKey(key));
        }

        private static Step CloseForm(string formName)
        {
            // Closes the named form directly rather than with a key, for message forms and screens
            // whose keys the test does not exercise.
            return On(formName, f => f.Close());
        }

        /// <summary>
        /// Chooses the menu's item with the text, as its key does.
        /// </summary>
        private static void Choose(Ui.Menu menu, string text)
        {
            // m_items is private, so the list is read by reflection. The matching item's position
            // is then passed to the menu's private Choose, which runs the item's action without
            // showing the menu.
            IEnumerable items = (IEnumerable)typeof(Ui.Menu).GetField("m_items", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(menu);
            int index = 0;
            foreach (object item in items)
            {
                // Each item exposes a public Text field. The comparison is exact ordinal string
                // equality, and the first equal item wins.
                if ((string)item.GetType().GetField("Text").GetValue(item) == text)
                {
                    // index counts every item before the match, so it is the item's position in
                    // m_items.
                    typeof(Ui.Menu).GetMethod("Choose", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(menu, new object[] { index });
                    return;
                }
                index++;
            }
            // Reached only when no item's text is equal to text; the test fails here.
            Assert.Fail("no menu item " + text);
        }

        private static void ChooseIn<TMenu>(string text) where TMenu : Ui.Menu, new()
        {
            // A new menu is made for each call and disposed only after the chosen action returns,
            // so any dialog the action opens must close first.
            using (TMenu menu = new TMenu())
            {
                Choose(menu, text);
            }
        }

        #endregion

        #region Meter Site Manager on this machine

        /// <summary>
        /// A Meter Site Manager stand-in on 127.0.0.1: answers each request with the status and
        /// body the answer function gives for its path, and records the requests and the bodies
        /// posted.
        /// </summary>
        private sealed class SiteManager : IDisposable
        {
            /// <summary>
            /// Each entry is the HTTP method and the path after /MSM, for example "GET /Hello"; the
            /// tests compare the whole list in order.
            /// </summary>
            public readonly List<string> Requests = new List<string>();
            /// <summary>
            /// Bodies of POST requests only, in the order they arrived.
            /// </summary>
            public readonly List<string> Posted = new List<string>();
            /// <summary>
            /// The X-Analyzer-Serial header of each request, null when a request lacks it; it stays
            /// index for index with Requests.
            /// </summary>
            public readonly List<string> SerialNumbers = new List<string>();
            public readonly string Url;
            private readonly HttpListener m_listener = new HttpListener();
            private readonly Func<string, KeyValuePair<int, string>> m_answer;

            public SiteManager(Func<string, KeyValuePair<int, string>> answer)
            {
                m_answer = answer;
                int port = 41000 + new Random().Next(2000);
                Url = "http://127.0.0.1:" + port + "/MSM";
                m_listener.Prefixes.Add(Url + "/");
                m_listener.Start();
                // Only one request is awaited here; Serve queues the next wait as soon as it takes
                // the current request.
                m_listener.BeginGetContext(Serve, null);
            }

            private void Serve(IAsyncResult ar)
            {
                HttpListenerContext context;
                // EndGetContext throws once Dispose has closed the listener. The catch then
                // returns without queueing another wait, which ends the serving chain.
                try
                {
                    context = m_listener.EndGetContext(ar);
                    // Queued before this request is handled, so a request that arrives while the
                    // answer function runs is still accepted.
                    m_listener.BeginGetContext(Serve, null);
                }
                catch (Exception)
                {
                    return;
                }
                // RawUrl keeps the query string, so /MSM/SiteData/?siteId=12&siteId=40 becomes
                // /SiteData/?siteId=12&siteId=40.
                string path = context.Request.RawUrl.Substring("/MSM".Length);
                // Callbacks can run on thread-pool threads, so all three lists are updated under
                // one lock on Requests.
                lock (Requests)
                {
                    Requests.Add(context.Request.HttpMethod + " " + path);
                    SerialNumbers.Add(context.Request.Headers["X-Analyzer-Serial"]);
                    if (context.Request.HttpMethod == "POST")
                    {
                        Posted.Add(new StreamReader(context.Request.InputStream).ReadToEnd());
                    }
                }
                // Called outside the lock. The function reads variables that a test changes
                // between runs, such as authorized or uploadStatus.
                KeyValuePair<int, string> answer = m_answer(path);
                // A null body, as the round-trip test gives before it sets uploaded, is sent as an
                // empty body.
                byte[] bytes = Encoding.UTF8.GetBytes(answer.Value ?? "");
                context.Response.StatusCode = answer.Key;
                // The length is set before the body is written.
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }

            public void Dispose()
            {
                // Closing the listener completes the pending BeginGetContext, and Serve then
                // returns through its catch.
                m_listener.Close();
            }
        }

        private static KeyValuePair<int, string> Answer(int status, string body)
        {
            return new KeyValuePair<int, string>(status, body);
        }

        /// <summary>
        /// Points the configuration at the site manager (the "debug" host type takes the whole
        /// address).
        /// </summary>
        private static void UseWebHost(string url)
        {
            Configuration.WebHostType = "debug";
            Configuration.WebHostName = url;
            // Written to the configuration file as well as set in memory.
            Configuration.Write();
        }

        #endregion

        [Fact]
        public void UserPreferencesAreSavedToTheConfigurationFileAndSurviveARestart()
        {
            StartAnalyzer("");
            // Confirms the default is not already 0.015, so the equality after the restart shows
            // the form changed it.
            Assert.NotEqual(0.015f, Configuration.HarmonicsMinThresholdRatio);
            // Two values are set outside the form and written now, so the test can show that
            // saving the preferences keeps them.
            Configuration.LoadBoxLogging = true;
            Configuration.MeterTestErrorLimits = 0.25f;
            Configuration.Write();

            Run(() => ChooseIn<MnuConfiguration>(Text("UserPreferences")),
                On("frmUserPreferences", Write("txtHarmMinPercent", "1.5")),
                Key("frmUserPreferences", Keys.F6));

            // A restart reads the file again: the threshold is kept as a ratio of the percent.
            Configuration.Read();
            // 1.5 typed as a percent reads back as the ratio 0.015, that is 1.5 / 100, compared to
            // five decimals.
            Assert.Equal(0.015f, Configuration.HarmonicsMinThresholdRatio, 5);
            // The key's name is in the file itself, so the value came back from disk and not only
            // from memory.
            Assert.Contains("HarmonicsMinThreshold", File.ReadAllText(ConfigFile));
            // What the user left alone is saved as it was.
            Assert.True(Configuration.LoadBoxLogging);
            Assert.Equal(0.25f, Configuration.MeterTestErrorLimits, 5);
        }

        [Fact]
        public void SmallScreenPreferencesKeepTheWarmupTimeInItsRange()
        {
            // Small screen, where Save is F4 instead of F6.
            StartAnalyzer("IsSmallScreen=true\n");
            Configuration.LoadBoxLogging = true;
            Configuration.MeterTestErrorLimits = 0.25f;
            Configuration.Write();

            Run(() => ChooseIn<MnuConfiguration>(Text("UserPreferences")),
                On("frmUserPreferences", Write("txtMeterWarmupSeconds", "5000")),
                Key("frmUserPreferences", Keys.F4));

            // More than the 1800 seconds allowed is saved as 1800; what the user left alone is
            // saved as it was.
            Configuration.Read();
            // 5000 typed, 1800 stored: an overlong warmup is clamped to the top of its range, not
            // refused.
            Assert.Equal(1800, Configuration.MeterWarmupSeconds);
            Assert.True(Configuration.LoadBoxLogging);
            Assert.Equal(0.25f, Configuration.MeterTestErrorLimits, 5);
        }

        [Theory]
        [InlineData("", 5, Keys.F6, Keys.F3)]
        [InlineData("IsSmallScreen=true\n", 2, Keys.F4, Keys.F2)]
        public void PreferencesAreNotSavedWithoutALoadTypeCode(string screen, int pagesToCodes, Keys save, Keys discard)
        {
            // Runs once per screen size. The large screen needs five F2 presses to reach the load
            // type page, saves with F6 and discards with F3; the small screen needs two presses,
            // F4 and F2.
            StartAnalyzer(screen);
            int codes = Count("LoadTypeCodes");
            // The fresh database must already hold codes, or removing them all would show nothing.
            Assert.True(codes > 0);

            // With every code removed from the list, Save asks for one and keeps them.
            Run(() => ChooseIn<MnuConfiguration>(Text("UserPreferences")),
                On("frmUserPreferences", f =>
                    {
                        // A valid warmup time, so the missing load type code is what stops the
                        // save.
                        Find<TextBox>(f, "txtMeterWarmupSeconds").Text = "30";
                        for (int i = 0; i < pagesToCodes; i++)
                        {
                            Press(f, Keys.F2);
                        }
                        Renvaren.Controls.SmartGrid.SmartGrid grid = Find<Renvaren.Controls.SmartGrid.SmartGrid>(f, "grdLoadTypes");
                        // Each F1 acts on the row at cell (0, 0), the current first row, so
                        // `codes` presses clear a list of any length.
                        for (int i = 0; i < codes; i++)
                        {
                            grid.ActivateCell(0, 0);
                            Press(f, Keys.F1);
                        }
                        Press(f, save);
                    }),
                Prompt(Text("YouMustDefine"), save),
                CloseForm("frmUserPreferences"),
                Prompt(Text("SavePromptMessage"), discard));

            // Unchanged, because the edits were discarded at the save prompt.
            Assert.Equal(codes, Count("LoadTypeCodes"));
        }

        [Fact]
        public void TimeZoneAndDateFormatAreSetAndKept()
        {
            StartAnalyzer("");
            // The zone list and the current zone are read before any change; the finally block
            // sets `before` back even when an assertion fails.
            WinApi.TimeZoneList zones = WinApi.SystemTime.GetTimeZoneList();
            WinApi.TimeZoneInformation before = WinApi.SystemTime.GetTimeZone();
            string chosen = null;
            try
            {
                Run(() =>
                    {
                        using (Forms.SystemTimeZoneForm form = new Forms.SystemTimeZoneForm(zones, false))
                        {
                            form.ShowDialog();
                        }
                    },
                    On("SystemTimeZoneForm", f =>
                        {
                            ComboBox zone = Find<ComboBox>(f, "cboTimeZone");
                            // Moves to the next zone and wraps from the last to the first: with
                            // three zones and index 2 selected, index 0 becomes selected.
                            zone.SelectedIndex = (zone.SelectedIndex + 1) % zone.Items.Count;
                            chosen = zone.SelectedItem.ToString();
                            Press(f, Keys.F6);
                        }),
                    CloseForm("ObnoxiousMessage"),
                    CloseForm("SystemTimeZoneForm"));

                // The choice is kept in two places: in the configuration, and as the system zone
                // whose StandardName matches.
                Assert.Equal(chosen, Configuration.SystemTimeZone);
                Assert.Equal(zones.FindTimeZone(chosen).Info.StandardName, WinApi.SystemTime.GetTimeZone().StandardName);
            }
            finally
            {
                WinApi.SystemTime.SetTimeZone(before);
            }

            // The date format goes to the system's overrides, which the form shows the next time.
            bool hadOverrides = Registry.LocalMachine.OpenSubKey(@"nls\overrides") != null;
            // Remembers whether the key existed, so the cleanup deletes it only when this test
            // created it.
            using (RegistryKey overrides = Registry.LocalMachine.CreateSubKey(@"nls\overrides"))
            {
                // Both values start at 0, so SetAndShowDateFormat can see the form change IDate to
                // 1.
                overrides.SetValue("IDate", 0);
                overrides.SetValue("ITime", 0);
            }
            try
            {
                SetAndShowDateFormat();
            }
            finally
            {
                if (!hadOverrides)
                {
                    Registry.LocalMachine.DeleteSubKeyTree(@"nls\overrides");
                }
            }
        }

        [Fact]
        public void SystemTimePickedFromTheOpenListsIsSet()
        {
            StartAnalyzer("");
            // Setting a known time makes each Down press give a predictable value. The stopwatch
            // lets the finally block restore the real time plus the time the test took.
            DateTime before = WinApi.SystemTime.GetLocalTime();
            System.Diagnostics.Stopwatch elapsed = System.Diagnostics.Stopwatch.StartNew();
            WinApi.SystemTime.SetLocalTime(new DateTime(2030, 3, 10, 10, 20, 30));
            // Control.WndProc is protected, so it is invoked by reflection to hand each box raw
            // key messages as the message loop would.
            MethodInfo wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic);
            try
            {
                // Each box in turn takes the focus and gets the keys as the message loop hands
                // them on: Down picks the next item, as in the open list, and Enter ends the pick.
                Run(() => ChooseIn<MnuSystem>(Text("SetSystemTime")),
                    On("SystemDateTimeForm", f =>
                        {
                            foreach (string name in new[] { "cboMonth", "cboDay", "cboYear", "cboHour12", "cboMinute" })
                            {
                                ComboBox box = Find<ComboBox>(f, name);
                                box.Focus();
                                // Down moves the box to its next item; Enter and then the
                                // carriage-return WM_CHAR end the pick. Each box therefore ends
                                // one step past its starting value.
                                wndProc.Invoke(box, new object[] { Message.Create(box.Handle, WinApi.WindowsMessages.WM_KEYDOWN, (IntPtr)Keys.Down, IntPtr.Zero) });
                                wndProc.Invoke(box, new object[] { Message.Create(box.Handle, WinApi.WindowsMessages.WM_KEYDOWN, (IntPtr)Keys.Enter, IntPtr.Zero) });
                                wndProc.Invoke(box, new object[] { Message.Create(box.Handle, WinApi.WindowsMessages.WM_CHAR, (IntPtr)'\r', IntPtr.Zero) });
                            }
                            Press(f, Keys.F6);
                        }));

                // The clock runs on from the time the boxes showed at Save.
                TimeSpan off = WinApi.SystemTime.GetLocalTime() - new DateTime(2031, 4, 11, 11, 21, 30);
                // Expected time: one step on in month, day, year, hour and minute, with seconds
                // unchanged. The clock may have run up to a minute since Save, but never back.
                Assert.InRange(off.TotalSeconds, 0, 60);
            }
            finally
            {
                // Restored from the earlier reading plus the stopwatch, since real time moved on
                // while the test held the clock.
                WinApi.SystemTime.SetLocalTime(before + elapsed.Elapsed);
            }
        }

        /// <summary>
        /// Saves the last short date pattern through the form and checks the registry overrides. It
        /// then opens the form again to check that it shows the saved pattern.
        /// </summary>
        private static void SetAndShowDateFormat()
        {
            string pattern = null;
            Run(() =>
                {
                    using (Forms.SystemDateTimeFormatForm form = new Forms.SystemDateTimeFormatForm())
                    {
                        form.ShowDialog();
                    }
                },
                On("SystemDateTimeFormatForm", f =>
                    {
                        ComboBox shortDate = Find<ComboBox>(f, "cboShortDatePattern");
                        shortDate.SelectedIndex = shortDate.Items.Count - 1;
                        pattern = (string)shortDate.SelectedValue;
                        Press(f, Keys.F6);
                    }),
                Prompt(Text("TheSelectedTimeFormatsWillNotTakeEffectUntilYourResetYourAnalyzer"), Keys.F6));
            using (RegistryKey overrides = Registry.LocalMachine.OpenSubKey(@"nls\overrides"))
            {
                Assert.Equal(pattern, overrides.GetValue("SSDte"));
                // The caller wrote 0 here, so 1 shows the form wrote it.
                Assert.Equal(1, overrides.GetValue("IDate"));
            }
            string shown = null;
            Run(() =>
                {
                    using (Forms.SystemDateTimeFormatForm form = new Forms.SystemDateTimeFormatForm())
                    {
                        form.ShowDialog();
                    }
                },
                On("SystemDateTimeFormatForm", f =>
                    {
                        shown = (string)Find<ComboBox>(f, "cboShortDatePattern").SelectedValue;
                        // Setting DialogResult on a modal form closes it, here without saving.
                        f.DialogResult = DialogResult.Cancel;
                    }),
                Prompt(Text("TheSelectedTimeFormatsWillNotTakeEffectUntilYourResetYourAnalyzer"), Keys.F6));
            Assert.Equal(pattern, shown);
        }

        [Fact]
        public void SystemMenuDeletesTestDataThenSitesOnlyWhenConfirmed()
        {
            StartAnalyzer("");
            AddSiteWithSession("SITE-1");
            Assert.Equal(1, Count("MasterTestRecord"));
            // One CT test row and one transducer test row are tied to the master record, so the
            // delete must clear these tables too.
            NonQuery("INSERT INTO CTTestMaster (CTTestMaster_Key, MasterTestRecord_Key, DateTime, Phase, PrimaryProbe, PrimaryProbeSN, SecondaryProbe, SecondaryProbeSN, CTTestMode) " +
                "SELECT 2, MasterTestRecord_Key, '2025-01-01', 'A', '', '', '', '', 0 FROM MasterTestRecord");
            NonQuery("INSERT INTO TransducerTestMaster (TransducerTestMaster_Key, MasterTestRecord_Key) SELECT 3, MasterTestRecord_Key FROM MasterTestRecord");

            // Cancel keeps everything.
            Run(() => ChooseIn<MnuSystem>(Text("DeleteTestData")),
                Prompt(Text("PleaseConfirmDeleteAllTest"), Keys.F1));
            Assert.Equal(1, Count("MasterTestRecord"));

            Run(() => ChooseIn<MnuSystem>(Text("DeleteTestData")),
                Prompt(Text("PleaseConfirmDeleteAllTest"), Keys.F6),
                Prompt(Text("DoneDeletingAllTest"), Keys.F6));
            Assert.Equal(0, Count("MasterTestRecord"));
            Assert.Equal(0, Count("CTTestMaster"));
            Assert.Equal(0, Count("TransducerTestMaster"));
            // Deleting test data leaves the site in place; only the second menu item removes
            // sites.
            Assert.Equal(1, Count("SiteDescription"));

            Run(() => ChooseIn<MnuSystem>(Text("DeleteSiteAndTestData")),
                Prompt(Text("PleaseConfirmDeleteAllSiteAndTest"), Keys.F6),
                Prompt(Text("DoneDeletingAllSiteAndTest"), Keys.F6));
            Assert.Equal(0, Count("SiteDescription"));
        }

        [Fact]
        public void NetworkSettingsAreSavedAndTestedAgainstTheWebHost()
        {
            StartAnalyzer("");
            // Read by the answer function on every request, so changing it changes what the second
            // run gets.
            bool authorized = true;
            using (SiteManager server = new SiteManager(path => Answer(authorized ? 200 : 401, "MeterSiteManager")))
            {
                Run(() => ChooseIn<MnuSystem>(Text("WebHost")),
                    On("frmNetworkSettings", f =>
                        {
                            ComboBox type = (ComboBox)Field(f, "cboWebHostType");
                            type.SelectedIndex = type.Items.Count - 1;   // Debug: the address in whole
                            ((TextBox)Field(f, "txtWebHostname")).Text = server.Url;
                            // F1 runs the connection test with the type and address now on the
                            // form.
                            Press(f, Keys.F1);
                        }),
                    Prompt(Text("SuccessfullyConnectedToWebHost"), Keys.F6),
                    Key("frmNetworkSettings", Keys.F6));

                // Exactly two requests, Authenticate and then Hello.
                Assert.Equal(new[] { "GET /Authenticate", "GET /Hello" }, server.Requests.ToArray());
                // The first request carries the serial number from the settings file in its
                // header.
                Assert.Equal("8350-000123", server.SerialNumbers[0]);
                Configuration.Read();
                Assert.Equal("debug", Configuration.WebHostType);
                Assert.Equal(server.Url, Configuration.WebHostName);

                // A server that does not know the analyzer turns it away with its serial number.
                authorized = false;
                // The form reopens with the saved address, so only F1 is needed to test again.
                Run(() => ChooseIn<MnuSystem>(Text("WebHost")),
                    Key("frmNetworkSettings", Keys.F1),
                    Prompt(Text("NoUser") + ": " + Text("SerialNo") + " 8350-000123", Keys.F6),
                    CloseForm("frmNetworkSettings"));
            }
        }

        [Fact]
        public void DatabaseSnapshotIsSavedToTheStorageCardAndOpens()
        {
            StartAnalyzer("");
            // A rooted path, which the snapshot form offers as a device only after the folder
            // exists.
            string card = @"/Storage Card";
            // Must be absent at the start, so that the first run sees no device; Dispose removes
            // it afterwards.
            Assert.False(Directory.Exists(card));
            m_removeAfter.Add(card);
            // The program's own database, where the snapshot takes it from.
            DatabaseField.SetValue(null, m_programDatabase);
            Program.Database.UpgradeSqlCeDatabaseFormatIfNecessary();
            // The database is brought to its current version before any rows are written.
            TordeniaDatabaseUpgrader.EnsureDatabaseIsCurrentVersion(Program.Database, 300, "SN0001");
            NonQuery("DELETE FROM SiteDescription");
            // Exactly one site, so the snapshot must hold exactly one as well.
            AddSite("SNAP-1");

            // Without a storage device there is nowhere to save.
            Run(() => ChooseIn<MnuSystem>(Text("SaveDatabaseSnapshotBackup")),
                Key("SaveDatabaseSnapshot", Keys.F3),
                When("SaveDatabaseSnapshot", f => ((Label)Field(f, "lblInstruction")).Text.StartsWith(Text("CouldNotFindaMemoryDeviceWithSufficientFreeSpace")),
                    PressKey(Keys.F1)));

            Directory.CreateDirectory(card);
            Run(() => ChooseIn<MnuSystem>(Text("SaveDatabaseSnapshotBackup")),
                Key("SaveDatabaseSnapshot", Keys.F3),
                On("SaveDatabaseSnapshot", f =>
                    {
                        ListBox devices = (ListBox)Field(f, "listBox1");
                        // F6 is pressed only when the selected device is the SD card; otherwise
                        // the form stays open.
                        if (devices.GetItemText(devices.SelectedItem) == Text("SDMemoryCard"))
                        {
                            Press(f, Keys.F6);
                        }
                    }));

            string[] copies = Directory.GetFiles(card, "PowerMasterDatabase.sdf", SearchOption.AllDirectories);
            Assert.Single(copies);
            // The copy sits in the backup folder under a folder named for the analyzer's serial
            // number.
            Assert.Contains(Path.Combine(Text("PowerMasterBackup"), DataAcquisition.AnalyzerSerialNumber), copies[0]);
            // The copy is opened as a database of its own and swapped in so Count reads from it.
            // The finally block closes it and puts m_database back.
            TordeniaDatabase snapshot = new TordeniaDatabase(copies[0]);
            DatabaseField.SetValue(null, snapshot);
            try
            {
                Assert.Equal(1, Count("SiteDescription"));
            }
            finally
            {
                snapshot.Close();
                DatabaseField.SetValue(null, m_database);
            }
        }

        [Fact]
        public void SystemUpgradeCopiesTheChosenFileOnlyOnMainPower()
        {
            // The settings report the analyzer on battery.
            StartAnalyzer("PluggedIntoAC=false\n");
            string usb = @"/Hard Disk";
            Assert.False(Directory.Exists(usb));
            m_removeAfter.Add(usb);
            m_removeAfter.Add(@"/Flash/Update.1");
            Directory.CreateDirectory(Path.Combine(usb, "upgrades"));
            // The package's contents are compared later with what Update.1 points to.
            File.WriteAllText(Path.Combine(usb, "upgrades/Analyzer 9.1.TORDENIA"), "upgrade package 9.1");

            // On battery the upgrade waits for main power; giving up installs nothing.
            Run(() => ChooseIn<MnuSystem>(Text("InstallaSystemUpgrade")),
                Key("AwaitSomethingForm", Keys.F1));
            // Giving up at the wait screen writes no Update.1.
            Assert.False(File.Exists(@"/Flash/Update.1"));

            // Restarting with main power also reloads the configuration and acquisition.
            StartAnalyzer("PluggedIntoAC=true\n");
            string listed = null;
            Run(() => ChooseIn<MnuSystem>(Text("InstallaSystemUpgrade")),
                Key("UpgradeSelector", Keys.F3),
                On("UpgradeSelector", f =>
                    {
                        ListBox files = (ListBox)Field(f, "listBox1");
                        listed = files.GetItemText(files.SelectedItem);
                        Press(f, Keys.F6);
                    }),
                CloseForm("ObnoxiousMessage"));

            // Contains rather than Equal, since the list's text may hold more than the file name.
            Assert.Contains("Analyzer 9.1.TORDENIA", listed);
            // Update.1 names the package, which the analyzer installs from the drive on reset.
            string[] update = File.ReadAllLines(@"/Flash/Update.1");
            // One line, a path to the package, read next to check it points at the file written
            // above.
            Assert.Single(update);
            Assert.Equal("upgrade package 9.1", File.ReadAllText(update[0]));
        }

        [Fact]
        public void ManualCalibrationCheckShowsTheRegistrationAgainstTheStandard()
        {
            // The standard's pulses come from the stand-in's meter input, 0.5 % fast.
            StartAnalyzer("MeterKt=0.001\nMeterErrorPercent=0.5\n");
            string[] registration = null;
            string notice = null;

            // The setup form appears twice: first with an invalid test time, then with a valid
            // one.
            Run(() => ChooseIn<MnuCalibration>(Text("ManualCalibrationCheck")),
                On("SetupSingleCalCheck", f =>
                    {
                        Find<TextBox>(f, "txtStandardKt").Text = "0.001";
                        // x30 is no number, so the next step expects the setup form again.
                        Find<TextBox>(f, "txtTestSeconds").Text = "x30";
                        Press(f, Keys.F6);
                    }),
                // Text that is no number keeps the setup open.
                On("SetupSingleCalCheck", f =>
                    {
                        Find<TextBox>(f, "txtTestSeconds").Text = "30";
                        Press(f, Keys.F6);
                    }),
                When("CaptureSingleCalCheck", Done, f =>
                    {
                        ListView info = (ListView)Field(f, "lvTestInfo");
                        ListView sys = (ListView)Field(f, "lvSysInfo");
                        // Each value comes from column 1: the registration percent, the pulse
                        // count in the fourth test info row and the Wh in the first system info
                        // row.
                        registration = new[]
                        {
                            ((ListView)Field(f, "lvRegistration")).Items[0].SubItems[1].Text,
                            info.Items[3].SubItems[1].Text,
                            sys.Items[0].SubItems[1].Text
                        };
                        notice = NotificationOf(f);
                        Press(f, Keys.F6);
                    }));

            // My arithmetic: pulses times the standard's Kt over the Wh measured.
            double pulses = double.Parse(registration[1], CultureInfo.InvariantCulture);
            // NumberStyles.Any allows group separators and signs in the Wh text.
            double wh = double.Parse(registration[2], NumberStyles.Any, CultureInfo.InvariantCulture);
            Assert.True(pulses > 0);
            // Compared to one decimal. For example, 1000 pulses at 0.001 over 1 Wh gives 1000 ×
            // 0.001 / 1 × 100 = 100.0.
            Assert.Equal(pulses * 0.001 / wh * 100.0, double.Parse(registration[0], CultureInfo.InvariantCulture), 1);
            // 0.5 % is inside the analyzer's 2 %: the connections are not called in question.
            Assert.Equal(Text("TestComplete"), notice);
        }

        [Fact]
        public void LoadBoxCalibrationCheckListsTheTestsInTheCalibrationFolder()
        {
            StartAnalyzer("");
            // The folder the setup form reads its tests from; it must not exist before the test,
            // and Dispose removes it afterwards.
            string tests = Forms.SetupSingleCalCheck.CALIBRATION_TESTS_DIRECTORY;
            Assert.False(Directory.Exists(tests));
            m_removeAfter.Add(tests);
            Directory.CreateDirectory(tests);
            // A header line naming the test, then one row of values; only the header, ABC, is
            // expected in the list.
            File.WriteAllText(Path.Combine(tests, "abc.csv"), "ABC\n120,120,120,0,240,120,2,2,2,0,240,120,5\n");
            // An empty file, which must not appear in the list.
            File.WriteAllText(Path.Combine(tests, "empty.csv"), "");
            List<string> listed = new List<string>();

            // The empty file is left out.
            Run(() => ChooseIn<MnuCalibration>(Text("AutoCalibrationCheckLoadBox")),
                On("SetupSingleCalCheck", f =>
                    {
                        foreach (object item in Find<ComboBox>(f, "wfgTestSetup").Items)
                        {
                            listed.Add(item.ToString());
                        }
                        f.Close();
                    }));

            Assert.Equal(new[] { "ABC" }, listed.ToArray());
        }

        [Fact]
        public void LoadBoxCalibrationCheckOnTheThirdPanelKeepsTheScreenResponsive()
        {
            StartAnalyzer("");
            string file = Path.Combine(m_folder, "abc.csv");
            string test = "120,120,120,0,240,120,2,2,2,0,240,120,5\n";
            // Three identical rows, so index 2 is the third and last test.
            File.WriteAllText(file, "ABC\n" + test + test + test);
            Forms.SetupSingleCalCheck.SingleCalCheckConfig config = new Forms.SetupSingleCalCheck.SingleCalCheckConfig(
                TestConst.EnergyTestMode.Wh, 30, 1f, true, true, file, "ABC", 2);
            using (Forms.CapturePhantomCalCheck capture = new Forms.CapturePhantomCalCheck(config))
            {
                // With the third test current and none running, a tick of the driver is quick.
                typeof(Forms.CapturePhantomCalCheck).GetField("m_currentTestIndex", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(capture, 2);
                System.Diagnostics.Stopwatch tick = System.Diagnostics.Stopwatch.StartNew();
                // The timer handler is invoked directly with a null sender, so one tick is timed
                // on its own, outside any timer.
                typeof(Forms.CapturePhantomCalCheck).GetMethod("tmrDriver_Tick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(capture, new object[] { null, EventArgs.Empty });
                // A single tick must finish within a second.
                Assert.InRange(tick.ElapsedMilliseconds, 0, 1000);
            }
        }

        private static bool Done(Form f)
        {
            // StartsWith, so a notice with more text after the completion wording also counts as
            // done.
            return NotificationOf(f).StartsWith(Text("TestComplete"));
        }

        private static string NotificationOf(Form f)
        {
            // m_notification is private to Ui.FullScreenForm. GetValue throws when f is not such a
            // form.
            return ((Label)typeof(Ui.FullScreenForm).GetField("m_notification", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f)).Text;
        }

        [Fact]
        public void ManualLoadBoxControlDrivesTheOutputsWithinTheRating()
        {
            StartAnalyzer("");
            // Four slots per quantity. Index 0 is phase A and index 1 is phase B in the assertions
            // below.
            double[] volts = new double[4], amps = new double[4], vph = new double[4], iph = new double[4];
            double[] w = new double[4], va = new double[4], var = new double[4], pf = new double[4];

            Run(() => ChooseIn<MnuConfiguration>(Text("ManualLoadBoxControl")),
                On("ManualLoadBoxControl", f =>
                    {
                        // An overrange current first; the rating prompt must refuse it.
                        Find<TextBox>(f, "txtAmps0").Text = "500";
                        Press(f, Keys.F1);
                    }),
                // More than the load box is rated for starts nothing.
                Prompt(Text("CurrentExceedsMaxRatedValue"), Keys.F6),
                On("ManualLoadBoxControl", f =>
                    {
                        // After the refusal the load box still reports Ready.
                        Assert.Equal(Text("LoadBoxStatus") + ": " + Text("Ready"), Find<Label>(f, "lblStatus").Text);
                        Find<TextBox>(f, "txtVolts0").Text = "100";
                        Find<TextBox>(f, "txtAmps0").Text = "2";
                        Find<TextBox>(f, "txtAmpAngle0").Text = "60";
                        Press(f, Keys.F1);
                    }),
                When("ManualLoadBoxControl", f => Find<Label>(f, "lblStatus").Text.EndsWith(Text("Enabled")), f =>
                    {
                        // A half-second wait once the status reads Enabled, before the outputs are
                        // read.
                        System.Threading.Thread.Sleep(500);
                        LowLevel.DataDll.TORDENIA_GetTestPowerData(volts, amps, vph, iph, w, va, var, pf);
                        f.Close();
                    }));

            // Phase A as set: 100 V, and 2 A at 60 degrees from it; B as it was, 120 V and 5 A.
            Assert.Equal(100.0, volts[0], 1);
            Assert.Equal(2.0, amps[0], 2);
            // Adding 360 before the modulo keeps the angle positive: current at 30 and voltage at
            // 330 give (30 - 330 + 360) % 360 = 60.
            Assert.Equal(60.0, (iph[0] - vph[0] + 360.0) % 360.0, 1);
            Assert.Equal(120.0, volts[1], 1);
            Assert.Equal(5.0, amps[1], 2);
            // Closing the form stops the load box.
            Assert.Null(Program.WfgSession.ActiveConfig);
        }

        [Fact]
        public void WorkQueueIsDownloadedFromTheMeterSiteManager()
        {
            StartAnalyzer("");
            // A stored site that the download must replace.
            AddSite("OLD-SITE");
            PowerMasterDataSet queue = new PowerMasterDataSet();
            AddSiteRow(queue.SiteDescription, "QUEUE-12", 12);
            // One site with key 12, serialised and sent for every SiteData request.
            string siteData = queue.GetXml();
            // The queue lists two sites, 12 and 40, while the site data holds only 12.
            string sites = "<WorkQueue><Sites><SiteId>12</SiteId><SiteName>QUEUE-12</SiteName></Sites>" +
                "<Sites><SiteId>40</SiteId><SiteName>QUEUE-40</SiteName></Sites></WorkQueue>";
            // Preferences in appSettings form, setting the warmup to 42, which is checked at the
            // end.
            string preferences = "<configuration><appSettings><add key=\"MeterWarmupSeconds\" value=\"42\" /></appSettings></configuration>";
            using (SiteManager server = new SiteManager(path =>
                    path == "/UserPreferences" ? Answer(200, preferences)
                    : path == "/WorkQueue" ? Answer(200, sites)
                    : path.StartsWith("/SiteData") ? Answer(200, siteData)
                    : Answer(200, "")))
            {
                UseWebHost(server.Url);
                Run(() => ChooseIn<MnuConfiguration>(Text("DownloadWorkQueue")),
                    Prompt(Text("ThisProcessWillDeleteAllSiteAndTestData"), Keys.F6),
                    On("frmSelectWorkQueue", f =>
                        {
                            ListView list = (ListView)Field(f, "lvWorkQueue");
                            Assert.Equal(2, list.Items.Count);
                            Press(f, Keys.F6);
                        }));

                // The chosen sites are fetched in one request, with each id repeated as a query
                // parameter.
                Assert.Equal(new[] { "GET /Authenticate", "GET /UserPreferences", "GET /WorkQueue", "GET /SiteData/?siteId=12&siteId=40" },
                    server.Requests.ToArray());

                // Site data that cannot be read is reported, and what is stored stays.
                siteData = "<WorkQueue";
                Run(() => ChooseIn<MnuConfiguration>(Text("DownloadWorkQueue")),
                    Prompt(Text("ThisProcessWillDeleteAllSiteAndTestData"), Keys.F6),
                    Key("frmSelectWorkQueue", Keys.F6),
                    Prompt("XmlException", Keys.F6));
            }
            // The queue's site replaced the old one, and the server's preferences were taken.
            DataTable stored = new DataTable();
            using (System.Data.SqlServerCe.SqlCeDataAdapter adapter = new System.Data.SqlServerCe.SqlCeDataAdapter("SELECT SiteID FROM SiteDescription", Program.Database.OpenConnection))
            {
                adapter.Fill(stored);
            }
            Program.Database.Close();
            // The second, failed download left the first download's single site in place.
            Assert.Single(stored.Rows);
            Assert.Equal("QUEUE-12", stored.Rows[0][0]);
            Assert.Equal(42, Configuration.MeterWarmupSeconds);
        }

        [Fact]
        public void TestDataIsUploadedAndThenDeletedOnRequest()
        {
            StartAnalyzer("");
            AddSiteWithSession("UP-1");
            // A server error for the first run; the variable is set to 200 before the second.
            int uploadStatus = 500;
            using (SiteManager server = new SiteManager(path => path == "/SiteData" ? Answer(uploadStatus, "") : Answer(200, "")))
            {
                UseWebHost(server.Url);
                // A server failing the upload is reported, and nothing is deleted.
                Run(() => ChooseIn<MnuConfiguration>(Text("UploadToMeterSiteManager")),
                    Prompt(Text("QueryFailed"), Keys.F6));
                // The failed upload leaves the test record.
                Assert.Equal(1, Count("MasterTestRecord"));

                uploadStatus = 200;
                Run(() => ChooseIn<MnuConfiguration>(Text("UploadToMeterSiteManager")),
                    Prompt(Text("DoneUploadingData"), Keys.F6),
                    Prompt(Text("DoYouWantToDeleteTestDataCurrentlyOnTheAnalyzer"), Keys.F6),
                    Prompt(Text("DoneDeletingAllTest"), Keys.F6));

                // The data travels in the last request, a POST.
                Assert.Equal("POST /SiteData", server.Requests[server.Requests.Count - 1]);
                Assert.Equal("8350-000123", server.SerialNumbers[server.SerialNumbers.Count - 1]);
            }
            Assert.Equal(0, Count("MasterTestRecord"));
            // Only test data is deleted; the site stays.
            Assert.Equal(1, Count("SiteDescription"));
        }

        [Fact]
        public void UploadedSitesAndTestsAreWhatTheWorkQueueDownloadReadsBack()
        {
            StartAnalyzer("");
            AddSiteWithSession("UP-2");
            string uploaded = null;
            string sites = "<WorkQueue><Sites><SiteId>1</SiteId><SiteName>UP-2</SiteName></Sites></WorkQueue>";
            using (SiteManager server = new SiteManager(path => path == "/WorkQueue" ? Answer(200, sites)
                    : path.StartsWith("/SiteData/") ? Answer(200, uploaded) : Answer(200, "")))
            {
                UseWebHost(server.Url);
                Run(() => ChooseIn<MnuConfiguration>(Text("UploadToMeterSiteManager")),
                    Prompt(Text("DoneUploadingData"), Keys.F6),
                    Prompt(Text("DoYouWantToDeleteTestDataCurrentlyOnTheAnalyzer"), Keys.F1));
                // The last posted body is kept and served back later as the site data.
                uploaded = server.Posted[server.Posted.Count - 1];
                Assert.Contains("<MasterTestRecord>", uploaded);

                // The site is gone from the analyzer; the download gets it back from the upload.
                NonQuery("DELETE FROM SiteDescription");
                Run(() => ChooseIn<MnuConfiguration>(Text("DownloadWorkQueue")),
                    Prompt(Text("ThisProcessWillDeleteAllSiteAndTestData"), Keys.F6),
                    On("frmSelectWorkQueue", f => Press(f, Keys.F6)));
            }
            DataTable stored = new DataTable();
            using (System.Data.SqlServerCe.SqlCeDataAdapter adapter = new System.Data.SqlServerCe.SqlCeDataAdapter("SELECT SiteID, Customer FROM SiteDescription", Program.Database.OpenConnection))
            {
                adapter.Fill(stored);
            }
            Program.Database.Close();
            Assert.Single(stored.Rows);
            // Both values come back as AddSiteRow wrote them, with Customer as "Customer UP-2".
            Assert.Equal(new object[] { "UP-2", "Customer UP-2" }, stored.Rows[0].ItemArray);
        }
    }
}
