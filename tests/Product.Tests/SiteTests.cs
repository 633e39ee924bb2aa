using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static Product.Tests.FormHelpers;

namespace Product.Tests
{
    /// <summary>
    /// The site screens through the program's own forms and menus: a new site and its edit (service
    /// type, meter, CTs, PTs) in the site editor, selecting and deselecting it, the test session
    /// notes and recalling stored test data. Each test works on its own database, put in place of
    /// Program.Database, with the service type files of Product/ServiceTypes in the folder the
    /// program reads them from.
    /// </summary>
    public class SiteTests : ProgramFixture
    {
        public SiteTests()
        {
            // The start's check of the test setup table puts the default setups (keys 1 and 2) in.
            typeof(Program).GetMethod("CheckDatabaseTables", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
        }

        #region Keypad

        /// <summary>
        /// One step of a user's work: what to do on the form of the given class once it is in
        /// front.
        /// </summary>
        private sealed class Step
        {
            public readonly string FormName;
            public readonly Action<Form> Act;

            public Step(string formName, Action<Form> act)
            {
                FormName = formName;
                Act = act;
            }
        }

        private static Step On(string formName, Action<Form> act)
        {
            return new Step(formName, act);
        }

        private static Step Key(string formName, Keys key)
        {
            // A key that runs its handler at once (a soft key, a menu choice) is handed over
            // after the keypad's tick, as the message loop would, so a dialog it opens does not
            // hold up the keypad; Escape only asks the dialog to close, which the dialog's own
            // loop then does.
            return new Step(formName, delegate(Form form)
            {
                MethodInvoker press = delegate
                {
                    Message message = Message.Create(form.Handle, WinApi.WindowsMessages.WM_KEYDOWN, (IntPtr)(int)key, IntPtr.Zero);
                    form.PreProcessMessage(ref message);
                };
                form.BeginInvoke(press);
            });
        }

        /// <summary>
        /// Runs show (which opens a dialog and waits for it) while the steps are done, one at a
        /// time, each once a form of its class is in front; asserts every step was done. Forms
        /// still open long after the last step (or a step whose form never comes) are disposed,
        /// so the test fails instead of hanging.
        /// </summary>
        private static T Run<T>(Func<T> show, params Step[] steps)
        {
            Queue<Step> queue = new Queue<Step>(steps);
            int idleTicks = 0;
            Form seen = null;
            Exception failure = null;
            string stuckOn = null;
            T result;
            using (Timer keypad = new Timer())
            {
                keypad.Interval = 50;
                keypad.Tick += delegate
                {
                    FormCollection open = Application.OpenForms;
                    Form front = (open.Count > 0) ? open[open.Count - 1] : null;
                    // A form come to the front this tick may still be under the loop of the
                    // dialog that closed: it is acted on from the next tick.
                    bool steady = front == seen;
                    seen = front;
                    if (failure == null && steady && front != null && front.Visible && front.DialogResult == DialogResult.None
                        && queue.Count > 0 && front.GetType().Name == queue.Peek().FormName)
                    {
                        idleTicks = 0;
                        try
                        {
                            queue.Peek().Act(front);
                            queue.Dequeue();
                        }
                        catch (Exception ex)
                        {
                            failure = ex;
                        }
                    }
                    else if (++idleTicks > 100 || failure != null)
                    {
                        // Closing could ask something (a save prompt), so the dialogs are
                        // disposed instead, after the tick.
                        if (front != null)
                        {
                            stuckOn = stuckOn ?? front.GetType().Name;
                            Form stuck = front;
                            stuck.BeginInvoke((MethodInvoker)delegate { stuck.Dispose(); });
                        }
                    }
                };
                keypad.Start();
                result = show();
            }
            if (failure != null)
            {
                throw new InvalidOperationException("Step on " + queue.Peek().FormName + " failed", failure);
            }
            Assert.True(queue.Count == 0 && stuckOn == null, queue.Count == 0 ? "Left open: " + stuckOn : "Waited for " + queue.Peek().FormName + " in front of " + stuckOn);
            return result;
        }

        /// <summary>
        /// Picks the entry of a combo box whose text is part, or else the first that contains it.
        /// </summary>
        private static Action<Form> Pick(string name, string part)
        {
            return delegate(Form form)
            {
                ComboBox cbo = Find<ComboBox>(form, name);
                int exact = cbo.FindStringExact(part);
                if (exact >= 0)
                {
                    cbo.SelectedIndex = exact;
                    return;
                }
                for (int i = 0; i < cbo.Items.Count; i++)
                {
                    if (cbo.GetItemText(cbo.Items[i]).Contains(part))
                    {
                        cbo.SelectedIndex = i;
                        return;
                    }
                }
                throw new InvalidOperationException(part + " is not in " + name);
            };
        }

        private static Keys RightKey
        {
            get { return Program.SmallScreen ? Keys.F4 : Keys.F6; }
        }

        #endregion

        #region Records

        private static DatabaseKey AddCt(string manufacturer, short ratio)
        {
            using (PowerMasterDataSet.CTDataTable table = new PowerMasterDataSet.CTDataTable())
            using (TordeniaCtTableAdapter adapter = Program.Database.CtTableAdapter)
            {
                PowerMasterDataSet.CTRow row = (PowerMasterDataSet.CTRow)table.NewRow();
                DatabaseKey key = DatabaseKey.Generate();
                row.CT_Key = key.Value;
                row.Manufacturer = manufacturer;
                row.Model = "M" + ratio;
                row.CatalogNumber = "C" + ratio;
                row.AccuracyClass = "0.3";
                row.BurdenClass = 0.5f;
                row.NameplateRatio = ratio;
                row.RatingFactor = 1;
                row.Enabled = true;
                row.LastModified = DateTime.Now;
                table.Rows.Add(row);
                adapter.AdoTableAdapter.Update(table);
                return key;
            }
        }

        private static DatabaseKey AddPt(string manufacturer, float ratio)
        {
            using (PowerMasterDataSet.PTDataTable table = new PowerMasterDataSet.PTDataTable())
            using (TordeniaPtTableAdapter adapter = Program.Database.PtTableAdapter)
            {
                PowerMasterDataSet.PTRow row = (PowerMasterDataSet.PTRow)table.NewRow();
                DatabaseKey key = DatabaseKey.Generate();
                row.PT_Key = key.Value;
                row.Manufacturer = manufacturer;
                row.Model = "P" + ratio;
                row.CatalogNumber = "Q" + ratio;
                row.AccuracyClass = "0.3";
                row.BurdenClass = "W";
                row.NameplateRatio = ratio;
                row.RatedVoltage = 120;
                row.Enabled = true;
                row.LastModified = DateTime.Now;
                table.Rows.Add(row);
                adapter.AdoTableAdapter.Update(table);
                return key;
            }
        }

        private static DatabaseKey AddMeter(string manufacturer, string type, float kt)
        {
            using (PowerMasterDataSet.MeterDataTable table = new PowerMasterDataSet.MeterDataTable())
            using (TordeniaMeterTableAdapter adapter = Program.Database.MeterTableAdapter)
            {
                PowerMasterDataSet.MeterRow row = (PowerMasterDataSet.MeterRow)table.NewRow();
                DatabaseKey key = DatabaseKey.Generate();
                row.Meter_Key = key.Value;
                row.Manufacturer = manufacturer;
                row.Model = "Model" + type;
                row.CatalogNumber = "Cat" + type;
                row.AccuracyClass = 0.2f;
                row.Type = type;
                row.Class = 20;
                row.TestAmpsHi = 2.5f;
                row.TestAmpsLo = 0.25f;
                row.MeterForm = "9S";
                row.Voltage = 120;
                row.Frequency = 60;
                row.DemandPeriod = 15;
                row.Enabled = true;
                row.LastModified = DateTime.Now;
                row.Kt = kt;
                row.Imax = 20;
                row.I_n = 2.5f;
                row.Ist = 0.01f;
                row.Style = 0;
                table.Rows.Add(row);
                adapter.AdoTableAdapter.Update(table);
                return key;
            }
        }

        /// <summary>
        /// The newest revision of a site, as the editor and the site list read it.
        /// </summary>
        private static PowerMasterDataSet.SiteDescriptionRow LatestSite(string siteId, out int revisions)
        {
            using (TordeniaSiteDescriptionTableAdapter adapter = Program.Database.SiteDescriptionTableAdapter)
            {
                PowerMasterDataSet.SiteDescriptionDataTable all = new PowerMasterDataSet.SiteDescriptionDataTable();
                revisions = adapter.FillBySiteId(all, siteId, true);
                if (revisions == 0)
                {
                    return null;
                }
                PowerMasterDataSet.SiteDescriptionDataTable latest = new PowerMasterDataSet.SiteDescriptionDataTable();
                adapter.FillBySiteId(latest, siteId, false);
                return latest.Rows.Count == 1 ? (PowerMasterDataSet.SiteDescriptionRow)latest.Rows[0] : null;
            }
        }

        /// <summary>
        /// A new site made in the site editor: the fields typed, then Save and Exit.
        /// </summary>
        private static void CreateSite(string siteId, string customer)
        {
            using (Forms.frmSiteEditor editor = new Forms.frmSiteEditor(null, Program.SmallScreen))
            {
                Run(() => editor.ShowDialog(),
                    On("frmSiteEditor", Write("txtSiteID", siteId)),
                    On("frmSiteEditor", Write("txtCustomer", customer)),
                    On("frmSiteEditor", Pick("cboMeterForm", "9")),
                    On("frmSiteEditor", Pick("cboServiceType", "S000F09")),
                    Key("frmSiteEditor", RightKey));
                Assert.True(editor.SavedSite);
            }
        }

        /// <summary>
        /// A test session made and saved for the newest revision of a site.
        /// </summary>
        private static MasterTestRecordInfo CreateSession(string siteId)
        {
            int revisions;
            MasterTestRecordInfo mtr = MasterTestRecordInfo.Create(SiteInfo.Load(LatestSite(siteId, out revisions).SiteKey, null));
            mtr.Save();
            return mtr;
        }

        #endregion

        [Fact]
        public void NewSiteIsSavedWithItsEquipmentOnlyOnceItHasASiteIdAndEditingKeepsTheOldRevision()
        {
            DatabaseKey ctKey = AddCt("Acme CT", 400);
            AddCt("Other CT", 200);
            DatabaseKey ptKey = AddPt("Acme PT", 60);
            DatabaseKey meterKey = AddMeter("Acme Meter", "T", 1.8f);

            using (Forms.frmSiteEditor editor = new Forms.frmSiteEditor(null, Program.SmallScreen))
            {
                // Saving without a site ID shows what is missing and keeps the editor open; with
                // the ID typed in, the same Save and Exit saves.
                DialogResult result = Run(() => editor.ShowDialog(),
                    On("frmSiteEditor", Write("txtCustomer", "Riverside Substation")),
                    On("frmSiteEditor", Pick("cboMeterForm", "9")),
                    On("frmSiteEditor", Pick("cboServiceType", "S000F09")),
                    On("frmSiteEditor", Pick("cboMeter", "Acme Meter")),
                    On("frmSiteEditor", Pick("cboCtA", "Acme CT")),
                    On("frmSiteEditor", Pick("cboPtA", "Acme PT")),
                    On("frmSiteEditor", Write("txtCtASn", "CT-0001")),
                    Key("frmSiteEditor", RightKey),
                    Key("PromptForm", RightKey),
                    On("frmSiteEditor", Write("txtSiteID", "SITE-100")),
                    Key("frmSiteEditor", RightKey));

                Assert.Equal(DialogResult.OK, result);
                Assert.True(editor.SavedSite);
            }

            int revisions;
            PowerMasterDataSet.SiteDescriptionRow row = LatestSite("SITE-100", out revisions);
            Assert.Equal(1, revisions);
            Assert.Equal("Riverside Substation", row.Customer);
            Assert.Equal("S000F09.SRV", row.ServiceTypeFileName.ToUpperInvariant());
            Assert.Equal(meterKey, row.MeterKey);
            // The CTs and PTs are linked, so phases B and C take phase A's.
            Assert.Equal(new[] { ctKey, ctKey, ctKey }, new[] { row.CtAKey, row.CtBKey, row.CtCKey });
            Assert.Equal(new[] { ptKey, ptKey, ptKey }, new[] { row.PtAKey, row.PtBKey, row.PtCKey });
            Assert.Equal("CT-0001", row.CT_A_SN);

            // Reopened, the editor shows what was saved; an edit is saved as a new revision.
            using (Forms.frmSiteEditor editor = new Forms.frmSiteEditor("SITE-100", Program.SmallScreen))
            {
                string shownCustomer = null, shownCt = null, shownSn = null;
                Run(() => editor.ShowDialog(),
                    On("frmSiteEditor", delegate(Form form)
                    {
                        shownCustomer = Find<TextBox>(form, "txtCustomer").Text;
                        shownCt = Find<ComboBox>(form, "cboCtA").Text;
                        shownSn = Find<TextBox>(form, "txtCtASn").Text;
                        Assert.False(Find<TextBox>(form, "txtSiteID").Enabled);
                    }),
                    On("frmSiteEditor", Write("txtCustomer", "Riverside North")),
                    Key("frmSiteEditor", RightKey));

                Assert.Equal("Riverside Substation", shownCustomer);
                Assert.Contains("Acme CT", shownCt);
                Assert.Equal("CT-0001", shownSn);
            }
            row = LatestSite("SITE-100", out revisions);
            Assert.Equal(2, revisions);
            Assert.Equal("Riverside North", row.Customer);
            Assert.Equal(ctKey, row.CtAKey);
        }

        [Fact]
        public void SiteChosenFromTheListBecomesCurrentAndTheSiteMenuDeselectsIt()
        {
            CreateSite("SITE-A", "Alpha");
            CreateSite("SITE-B", "Bravo");

            // Select site: the list holds both sites; Select takes the focused one, and the test
            // session's technician page is confirmed with Continue.
            using (Forms.frmSiteView view = new Forms.frmSiteView())
            {
                string[] listed = null;
                Run(() => view.ShowDialog(),
                    On("frmSiteView", delegate(Form form)
                    {
                        ListView lv = Find<ListView>(form, "lv");
                        listed = new string[lv.Items.Count];
                        for (int i = 0; i < listed.Length; i++)
                        {
                            listed[i] = lv.Items[i].SubItems[0].Text + "/" + lv.Items[i].SubItems[1].Text;
                        }
                        lv.Items[1].Focused = true;
                        lv.Items[1].Selected = true;
                    }),
                    Key("frmSiteView", Keys.F6),
                    Key("frmMasterTestRecord", RightKey));

                Assert.Equal(new[] { "SITE-A/Alpha", "SITE-B/Bravo" }, listed);
                Assert.True(view.ActiveSiteChanged);
            }
            SiteInfo site = Program.Current.Site;
            Assert.Equal("SITE-B", site.SiteId);
            Assert.Equal("Bravo", site.Customer);
            Assert.Equal("S000F09.SRV", site.ServiceType.FileName.ToUpperInvariant());
            Assert.True(site.HasMasterTestRecord);

            // Deselect site on the site menu.
            using (MnuSite menu = new MnuSite())
            {
                menu.SelectedIndex = IndexOfItem(menu, Text("DeselectSite"));
                Run(() => menu.ShowDialog(Program.SmallScreen), Key("MnuSite", Keys.Return), Key("MnuSite", Keys.Escape));
            }
            // With no site the current context holds an empty one.
            Assert.False(Program.Current.Site.IsValid);
        }

        [Fact]
        public void DeselectSiteOnTheMainMenuRepaintsTheCaptionWithNoSite()
        {
            CreateSite("SITE-1", "Caption Co");
            // As the start does: the stand-in's serial number is good, so Select site is offered,
            // and the selected site is painted on the caption bars by the start's own painter.
            FieldInfo goodSerial = typeof(Program).GetField("m_analyzerHasGoodSerialNumber", BindingFlags.NonPublic | BindingFlags.Static);
            goodSerial.SetValue(null, true);
            PaintEventHandler caption = (PaintEventHandler)Delegate.CreateDelegate(typeof(PaintEventHandler),
                typeof(Program).GetMethod("CaptionBarEnhancedPaint", BindingFlags.NonPublic | BindingFlags.Static));
            Ui.CaptionBar.SystemWidePaintDelegate += caption;
            string painted = null;
            try
            {
                // Select site SITE-1 on the main menu, then Deselect site; Update paints the
                // menu's caption bar only if it is waiting to be painted.
                using (MnuMain menu = new MnuMain())
                {
                    menu.SelectedIndex = IndexOfItem(menu, Text("SelectSite"));
                    Run(() => menu.ShowDialog(Program.SmallScreen),
                        Key("MnuMain", Keys.Return),
                        On("frmSiteView", delegate(Form form) { Find<ListView>(form, "lv").Items[0].Focused = true; }),
                        Key("frmSiteView", Keys.F6),
                        Key("frmMasterTestRecord", RightKey),
                        On("MnuMain", delegate(Form form) { menu.SelectedIndex = IndexOfItem(menu, Text("DeselectSite")); }),
                        Key("MnuMain", Keys.Return),
                        On("MnuMain", delegate(Form form)
                        {
                            menu.CaptionBar.Update();
                            painted = (string)typeof(Program).GetField("m_captionBarEnhancedText", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                            form.Close();
                        }));
                }
            }
            finally
            {
                Ui.CaptionBar.SystemWidePaintDelegate -= caption;
                goodSerial.SetValue(null, false);
            }
            Assert.Equal(Text("SelectedSite") + ": " + Text("None"), painted);
        }

        /// <summary>
        /// The site editor of the large or the small screen, for an existing site.
        /// </summary>
        private static Form SiteEditor(bool small, string siteId, out Func<bool> savedSite)
        {
            if (small)
            {
                SmallForms.frmSiteEditor editor = new SmallForms.frmSiteEditor(siteId, true);
                savedSite = () => editor.SavedSite;
                return editor;
            }
            Forms.frmSiteEditor large = new Forms.frmSiteEditor(siteId, false);
            savedSite = () => large.SavedSite;
            return large;
        }

        [Fact]
        public void ClosingEitherEditorWithEditsSavesOnlyWhenAskedTo()
        {
            CreateSite("SITE-C", "Closing Ltd");
            CreateSite("SITE-U", "Undated");
            string settings = Path.Combine(m_folder, "small.settings");
            File.WriteAllText(settings, "IsSmallScreen=1\n");
            string savedSettings = Environment.GetEnvironmentVariable("ANALYZER_DEVICE_SETTINGS");
            int revisions = 1;

            foreach (bool small in new[] { false, true })
            {
                Environment.SetEnvironmentVariable("ANALYZER_DEVICE_SETTINGS", small ? settings : savedSettings);
                try
                {
                    Keys keepEditing = small ? Keys.F3 : Keys.F5;
                    Keys discard = small ? Keys.F2 : Keys.F3;
                    const string name = "frmSiteEditor";
                    Func<bool> saved;

                    // A site that is not there is reported, and the editor closes.
                    using (Form editor = SiteEditor(small, "SITE-GONE", out saved))
                    {
                        Run(() => editor.ShowDialog(), Key("PromptForm", RightKey));
                    }
                    // A site stored without a next test date is saved on opening; that save is
                    // refused (the small editor wants a Kt, the large one a service type, which
                    // meter form 99Z has none of) and reported, and the editor opens all the same.
                    NonQuery("UPDATE SiteDescription SET NextTest = NULL, MeterForm = '" + (small ? "9" : "99Z") + "' WHERE SiteID = 'SITE-U'");
                    using (Form editor = SiteEditor(small, "SITE-U", out saved))
                    {
                        Run(() => editor.ShowDialog(), Key("PromptForm", RightKey), Key(name, Keys.Escape));
                        Assert.False(saved());
                    }

                    // An edit left with "discard and exit" is dropped.
                    using (Form editor = SiteEditor(small, "SITE-C", out saved))
                    {
                        Run(() => editor.ShowDialog(),
                            On(name, Write("txtCustomer", "Dropped")),
                            Key(name, Keys.Escape),
                            Key("PromptForm", discard));
                        Assert.False(saved());
                    }
                    int count;
                    Assert.NotEqual("Dropped", LatestSite("SITE-C", out count).Customer);
                    Assert.Equal(revisions, count);

                    // "Save and keep editing" saves and leaves the editor open; with nothing
                    // changed since, it closes without asking. The small editor wants a Kt
                    // when the site has no meter: without one the save is refused and the
                    // editor stays open.
                    string kept = small ? "Kept small" : "Kept large";
                    List<Step> steps = new List<Step>();
                    steps.Add(On(name, Write("txtCustomer", kept)));
                    if (small)
                    {
                        steps.Add(Key(name, Keys.Escape));
                        steps.Add(Key("PromptForm", keepEditing));
                        steps.Add(Key("PromptForm", RightKey));
                        steps.Add(On(name, Write("txtKt", "1.8")));
                    }
                    steps.Add(Key(name, Keys.Escape));
                    steps.Add(Key("PromptForm", keepEditing));
                    steps.Add(Key(name, Keys.Escape));
                    using (Form editor = SiteEditor(small, "SITE-C", out saved))
                    {
                        Run(() => editor.ShowDialog(), steps.ToArray());
                        Assert.True(saved());
                    }
                    revisions++;
                    Assert.Equal(kept, LatestSite("SITE-C", out count).Customer);
                    Assert.Equal(revisions, count);
                }
                finally
                {
                    Environment.SetEnvironmentVariable("ANALYZER_DEVICE_SETTINGS", savedSettings);
                }
            }
        }

        /// <summary>
        /// Delete Site on a site list (the large or the small screen's) for the site in the given
        /// row, answered with the given key.
        /// </summary>
        private static void DeleteFromList(Form view, int row, Keys answer)
        {
            string name = view.GetType().Name;
            Keys delete = view is SmallForms.frmSiteView ? Keys.F3 : Keys.F4;
            Run(() => view.ShowDialog(),
                On(name, delegate(Form form)
                {
                    ListView lv = Find<ListView>(form, "lv");
                    lv.Items[row].Focused = true;
                    lv.Items[row].Selected = true;
                }),
                Key(name, delete),
                Key("PromptForm", answer),
                Key(name, Keys.Escape));
        }

        [Fact]
        public void SmallEditorSavesANewSiteAndItsEditKeepsWhatOnlyTheLargeEditorShows()
        {
            DatabaseKey ctKey = AddCt("Acme CT", 400);
            string settings = Path.Combine(m_folder, "small.settings");
            File.WriteAllText(settings, "IsSmallScreen=1\n");
            string savedSettings = Environment.GetEnvironmentVariable("ANALYZER_DEVICE_SETTINGS");
            const string name = "frmSiteEditor";
            try
            {
                // A new site on the small screen: its ID, meter form, service, service type and,
                // having no meter, a Kt.
                Environment.SetEnvironmentVariable("ANALYZER_DEVICE_SETTINGS", settings);
                using (SmallForms.frmSiteEditor editor = new SmallForms.frmSiteEditor(null, true))
                {
                    Run(() => editor.ShowDialog(),
                        On(name, Write("txtSiteID", "SITE-S")),
                        On(name, Pick("cboMeterForm", "9")),
                        On(name, Pick("cboService", "4W-WYE")),
                        On(name, Pick("cboServiceType", "S000F09")),
                        On(name, Write("txtKt", "1.8")),
                        Key(name, Keys.F4));
                    Assert.True(editor.SavedSite);
                }

                // The large editor adds what the small one does not show.
                Environment.SetEnvironmentVariable("ANALYZER_DEVICE_SETTINGS", savedSettings);
                using (Forms.frmSiteEditor editor = new Forms.frmSiteEditor("SITE-S", false))
                {
                    Run(() => editor.ShowDialog(),
                        On(name, Write("txtSubstation", "North")),
                        On(name, Write("txtPrimaryVoltage", "7200")),
                        On(name, Pick("cboCtA", "Acme CT")),
                        On(name, Write("txtCtASn", "CT-0001")),
                        Key(name, RightKey));
                }

                // An edit on the small screen.
                Environment.SetEnvironmentVariable("ANALYZER_DEVICE_SETTINGS", settings);
                using (SmallForms.frmSiteEditor editor = new SmallForms.frmSiteEditor("SITE-S", true))
                {
                    Run(() => editor.ShowDialog(),
                        On(name, Write("txtCustomer", "Small edit")),
                        Key(name, Keys.F4));
                }

                // A site whose meter form the small editor does not list has no service types to
                // choose from: the editor opens all the same, with none chosen.
                NonQuery("UPDATE SiteDescription SET MeterForm = '99Z' WHERE SiteID = 'SITE-S'");
                using (SmallForms.frmSiteEditor editor = new SmallForms.frmSiteEditor("SITE-S", true))
                {
                    Run(() => editor.ShowDialog(),
                        On(name, form => Assert.Equal(-1, Find<ComboBox>(form, "cboServiceType").SelectedIndex)),
                        Key(name, Keys.Escape));
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("ANALYZER_DEVICE_SETTINGS", savedSettings);
            }

            int revisions;
            PowerMasterDataSet.SiteDescriptionRow row = LatestSite("SITE-S", out revisions);
            Assert.Equal(3, revisions);
            Assert.Equal("Small edit", row.Customer);
            Assert.Equal("S000F09.SRV", row.ServiceTypeFileName.ToUpperInvariant());
            Assert.Equal(1.8f, row.Kt);
            Assert.Equal("North", row.Substation);
            Assert.Equal(7200f, row.PrimaryVoltage);
            Assert.Equal(new[] { ctKey, ctKey, ctKey }, new[] { row.CtAKey, row.CtBKey, row.CtCKey });
            Assert.Equal("CT-0001", row.CT_A_SN);
        }

        [Fact]
        public void SiteListsDeleteOnlyOnDeleteSiteAndKeepSitesWithTestSessions()
        {
            CreateSite("SITE-D1", "Tested");
            CreateSite("SITE-D2", "Large");
            CreateSite("SITE-D3", "Small");
            CreateSession("SITE-D1");
            int revisions;
            string settings = Path.Combine(m_folder, "small.settings");
            File.WriteAllText(settings, "IsSmallScreen=1\n");
            string savedSettings = Environment.GetEnvironmentVariable("ANALYZER_DEVICE_SETTINGS");

            // Each list: "Keep Site" keeps the site, "Delete Site" deletes it.
            foreach (bool small in new[] { false, true })
            {
                // The lists are in site ID order, so the site to delete is the second row.
                string siteId = small ? "SITE-D3" : "SITE-D2";
                int row = 1;
                Environment.SetEnvironmentVariable("ANALYZER_DEVICE_SETTINGS", small ? settings : savedSettings);
                try
                {
                    using (Form view = small ? (Form)new SmallForms.frmSiteView() : new Forms.frmSiteView())
                    {
                        DeleteFromList(view, row, Keys.F1);
                    }
                    Assert.NotNull(LatestSite(siteId, out revisions));
                    using (Form view = small ? (Form)new SmallForms.frmSiteView() : new Forms.frmSiteView())
                    {
                        DeleteFromList(view, row, RightKey);
                    }
                    Assert.Null(LatestSite(siteId, out revisions));
                    Assert.Equal(0, revisions);
                }
                finally
                {
                    Environment.SetEnvironmentVariable("ANALYZER_DEVICE_SETTINGS", savedSettings);
                }
            }

            // A site that test sessions depend on is not deleted: the list says so instead.
            using (Forms.frmSiteView view = new Forms.frmSiteView())
            {
                DeleteFromList(view, 0, RightKey);
            }
            Assert.NotNull(LatestSite("SITE-D1", out revisions));
        }

        [Fact]
        public void TestSessionNotesAreSavedWithTheSessionAndShownAgain()
        {
            CreateSite("SITE-N", "Notes Inc");
            MasterTestRecordInfo session = CreateSession("SITE-N");
            Program.Current.Site = SiteInfo.Load(session.SiteKey, session);

            // Edit test session notes on the site menu: the comment typed and saved.
            using (MnuSite menu = new MnuSite())
            {
                menu.SelectedIndex = IndexOfItem(menu, Text("EditTestSessionNotes"));
                Run(() => menu.ShowDialog(Program.SmallScreen),
                    Key("MnuSite", Keys.Return),
                    On("TestSessionInfoForm", Write("txtComment", "Meter seal broken, replaced")),
                    Key("TestSessionInfoForm", RightKey),
                    Key("MnuSite", Keys.Escape));
            }

            MasterTestRecordInfo stored = MasterTestRecordInfo.Load(Program.Current.Site.MasterTestRecord.Key);
            Assert.Equal("Meter seal broken, replaced", stored.Comment);

            // Reopened, the notes form shows the stored comment; leaving it unchanged asks nothing.
            using (Forms.TestSessionInfoForm form = new Forms.TestSessionInfoForm(stored))
            {
                string shown = null;
                Run(() => form.ShowDialog(),
                    On("TestSessionInfoForm", delegate(Form f) { shown = Find<TextBox>(f, "txtComment").Text; }),
                    Key("TestSessionInfoForm", Keys.Escape));
                Assert.Equal("Meter seal broken, replaced", shown);
            }

            // On the small screen the notes of a meter tested without a site are saved with a
            // record of their own.
            string settings = Path.Combine(m_folder, "small.settings");
            File.WriteAllText(settings, "IsSmallScreen=1\n");
            string savedSettings = Environment.GetEnvironmentVariable("ANALYZER_DEVICE_SETTINGS");
            Environment.SetEnvironmentVariable("ANALYZER_DEVICE_SETTINGS", settings);
            try
            {
                using (SmallForms.TestSessionInfoForm form = new SmallForms.TestSessionInfoForm(ComponentTestRecordInfo.Create()))
                {
                    Run(() => form.ShowDialog(),
                        On("TestSessionInfoForm", Write("txtComment", "Bench test, cover cracked")),
                        Key("TestSessionInfoForm", Keys.F4));
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("ANALYZER_DEVICE_SETTINGS", savedSettings);
            }
            using (PowerMasterDataSet.ComponentTestRecordDataTable table = new PowerMasterDataSet.ComponentTestRecordDataTable())
            using (TordeniaComponentTestRecordTableAdapter adapter = Program.Database.ComponentTestRecordTableAdapter)
            {
                adapter.FillAll(table);
                Assert.Equal(1, table.Rows.Count);
                Assert.Equal("Bench test, cover cracked", ((PowerMasterDataSet.ComponentTestRecordRow)table.Rows[0]).Comment);
            }
        }

        [Fact]
        public void RecallDataListsTheStoredTestsAndShowsTheChosenOne()
        {
            CreateSite("SITE-R", "Recall Co");
            DatabaseKey sessionKey = CreateSession("SITE-R").Key;
            // A PT test of phase a, stored as the PT test writes it.
            DateTime when = new DateTime(2025, 3, 4, 10, 30, 0);
            using (PowerMasterDataSet.PTTestMasterDataTable masters = new PowerMasterDataSet.PTTestMasterDataTable())
            using (TordeniaPtTestMasterTableAdapter adapter = Program.Database.PtTestMasterTableAdapter)
            {
                PowerMasterDataSet.PTTestMasterRow row = masters.NewPTTestMasterRow();
                row.PTTestMaster_Key = DatabaseKey.Generate().Value;
                row.MasterTestRecord_Key = sessionKey.Value;
                row.DateTime = when;
                row.Phase = "a";
                row.PrimaryProbe = "P";
                row.PrimaryProbeSN = "1";
                row.PTTestMode = 1;
                masters.Rows.Add(row);
                adapter.AdoTableAdapter.Update(masters);
            }

            using (Forms.RecallDataForm form = new Forms.RecallDataForm())
            {
                string[] listed = null;
                Run(() => form.ShowDialog(),
                    On("RecallDataForm", delegate(Form f)
                    {
                        ListView lv = Find<ListView>(f, "lv");
                        listed = new string[lv.Items.Count];
                        for (int i = 0; i < listed.Length; i++)
                        {
                            listed[i] = lv.Items[i].SubItems[1].Text + "/" + lv.Items[i].SubItems[2].Text;
                        }
                    }),
                    Key("RecallDataForm", RightKey),
                    Key("DisplayCtPtWithRatio", RightKey),
                    Key("RecallDataForm", Keys.Escape));

                Assert.Equal(new[] { "SITE-R/" + Text("PTTest") }, listed);
            }
            // The recalled session is the old context; the current site is left alone.
            Assert.Equal("SITE-R", Program.Old.Site.SiteId);
            Assert.Equal(when, Program.TestData.EndTestTime);
            Assert.Equal(new[] { true, false, false }, Program.TestData.HasPtTests);
            Assert.False(Program.Current.Site.IsValid);
        }

        [Fact]
        public void RecallDataShowsAStoredDataTrendInTheTrendGraphs()
        {
            CreateSite("SITE-T", "Trend Co");
            DatabaseKey sessionKey = CreateSession("SITE-T").Key;
            // A trend of SV A as the analyzer writes it: its header, then five records a second
            // apart, 120 V rising to 126 V from the third; the file's row as the capture stores it.
            string file = Path.Combine(m_folder, "20250304_103000.datatrend");
            DateTime when = new DateTime(2025, 3, 4, 10, 30, 0);
            WriteTrendFile(file, "Site=SITE-T;IntervalLength=1;EventHighRatio=0.03;EventLowRatio=0.03;MeasurementsAvailable=21;MeasurementsSelected=21",
                when, 5, (record, field) => field > 0 ? 0f : record < 2 ? 120f : 126f);
            using (PowerMasterDataSet.DataTrendFileDataTable table = new PowerMasterDataSet.DataTrendFileDataTable())
            using (TordeniaDataTrendFileTableAdapter adapter = Program.Database.DataTrendFileTableAdapter)
            {
                PowerMasterDataSet.DataTrendFileRow row = table.NewDataTrendFileRow();
                row.DataTrendFile_Key = DatabaseKey.FromDateTime(when).Value;
                row.MasterTestRecord_Key = sessionKey.Value;
                row.DateTime = when;
                row.FileName = file;
                table.Rows.Add(row);
                adapter.AdoTableAdapter.Update(table);
            }

            using (Forms.RecallDataForm form = new Forms.RecallDataForm())
            {
                string listed = null;
                float[] shown = null;
                Run(() => form.ShowDialog(),
                    On("RecallDataForm", delegate(Form f) { listed = Find<ListView>(f, "lv").Items[0].SubItems[2].Text; }),
                    Key("RecallDataForm", RightKey),
                    Key("AlterDataTrendSetup", RightKey),
                    On("DisplayDataTrendGraphs", delegate(Form f)
                    {
                        // The graphs read the file when first painted.
                        f.Refresh();
                        DataTrendView view = ((CustomControls.DataTrendDisplayGraph)Field(f, "fullGraph")).View;
                        shown = new float[view.NumPointsInMemory];
                        Array.Copy(view.SignalArray[0].Y, shown, shown.Length);
                    }),
                    Key("DisplayDataTrendGraphs", Keys.Escape),
                    Key("RecallDataForm", Keys.Escape));

                Assert.Equal(Text("DataTrend"), listed);
                // The fifth record falls on the graph's right edge, past its last pixel.
                Assert.Equal(new[] { 120f, 120f, 126f, 126f }, shown);
            }
        }
    }
}
