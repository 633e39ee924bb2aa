using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static Product.Tests.FormHelpers;
using static Product.Tests.Keypad;

namespace Product.Tests
{
    /// <summary>
    /// The instrument transformer tests through the program's own menu and forms, on the device
    /// stand-in's readings: CT and PT tests at the customer's load, CT and PT burden measurement,
    /// CT boost and bench-top load box tests and CT demagnetization. Each test works on a database
    /// of its own with a transformer-rated site (service type S000F09, 400:5 CTs and 60:1 PTs of
    /// accuracy class 0.3) and device settings of its own.
    /// </summary>
    public class TransformerTestTests : IDisposable
    {
        /// <summary>
        /// The test data is made once for the analyzer the program runs on (its number of burden
        /// results depends on the series); each test's analyzer gets its own.
        /// </summary>
        private static readonly FieldInfo TestDataField = typeof(Program).GetField("m_currentTestData", BindingFlags.NonPublic | BindingFlags.Static);

        /// <summary>
        /// The stand-in's transformer: the primary is TransformerRatio times the secondary it
        /// measures at the inputs, and each burden step lowers the secondary by the ratio error in
        /// percent and delays it by the phase error in degrees. The primary probes sit on inputs
        /// 7 to 12 (primary current a to c, primary voltage a to c).
        /// </summary>
        private const string Readings =
            "TransformerTestSeconds=0\nTimeScale=1\n" +
            "VoltageA=120\nVoltageB=120\nVoltageC=120\nCurrentA=4\nCurrentB=4\nCurrentC=4\n" +
            "Probe7=I,1000,Primary clamp a\nProbe8=I,1000,Primary clamp b\nProbe9=I,1000,Primary clamp c\n" +
            "Probe10=V,15000,Primary voltage a\nProbe11=V,15000,Primary voltage b\nProbe12=V,15000,Primary voltage c\n";

        private readonly string m_folder;
        private readonly object m_programDatabase;
        private readonly TordeniaDatabase m_database;
        private readonly string m_settingsFile;
        private readonly string m_savedSettings;

        public TransformerTestTests()
        {
            InstallServiceTypes();
            m_folder = Path.Combine(Path.GetTempPath(), "TransformerTests" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(m_folder);
            m_programDatabase = DatabaseField.GetValue(null);
            m_database = new TordeniaDatabase(Path.Combine(m_folder, "PowerMasterDatabase.sdf"));
            DatabaseField.SetValue(null, m_database);
            m_database.UpgradeSqlCeDatabaseFormatIfNecessary();
            TordeniaDatabaseUpgrader.EnsureDatabaseIsCurrentVersion(m_database, 300, "SN0001");

            m_savedSettings = Environment.GetEnvironmentVariable("ANALYZER_DEVICE_SETTINGS");
            m_settingsFile = Path.Combine(m_folder, "device.settings");
            Device("");
            Environment.SetEnvironmentVariable("ANALYZER_DEVICE_SETTINGS", m_settingsFile);

            Configuration.MeteringType = Configuration.METERING_TYPE_ANSI;
            Configuration.NameplateRatioDivisor = 5;
            Configuration.BurdenClassType = Configuration.BURDEN_CLASS_OHM;
            Configuration.CtTestErrorLimits = 1;
            Configuration.PtTestErrorLimits = 1;
            Configuration.EnableCTPTPassFail = true;
            Configuration.PauseAfterEachStep = false;
            Program.Current.Site = null;
            Program.Current.Component = null;
            TestDataField.SetValue(null, null);
        }

        public void Dispose()
        {
            TestDataField.SetValue(null, null);
            Program.Current.Site = null;
            Program.Current.Component = null;
            Environment.SetEnvironmentVariable("ANALYZER_DEVICE_SETTINGS", m_savedSettings);
            if (File.Exists(m_database.DatabasePath))
            {
                m_database.Close();
            }
            DatabaseField.SetValue(null, m_programDatabase);
            Configuration.Read();
            if (Directory.Exists(m_folder))
            {
                Directory.Delete(m_folder, true);
            }
        }

        /// <summary>
        /// The device stand-in's settings: the readings with the lines given added (a later line
        /// wins).
        /// </summary>
        private void Device(string lines)
        {
            // The stand-in takes a key's first line, so a key given again replaces the reading.
            List<string> keys = new List<string>();
            Dictionary<string, string> values = new Dictionary<string, string>();
            foreach (string line in (Readings + lines).Split('\n'))
            {
                int eq = line.IndexOf('=');
                if (eq > 0)
                {
                    string key = line.Substring(0, eq);
                    if (!values.ContainsKey(key))
                    {
                        keys.Add(key);
                    }
                    values[key] = line.Substring(eq + 1);
                }
            }
            List<string> text = new List<string>();
            foreach (string key in keys)
            {
                text.Add(key + "=" + values[key]);
            }
            File.WriteAllText(m_settingsFile, string.Join("\n", text.ToArray()) + "\n");
            // The stand-in reads the file again when its time stamp changes.
            File.SetLastWriteTime(m_settingsFile, DateTime.Now.AddSeconds(new Random().Next(1, 1000)));
        }

        #region Keypad

        /// <summary>
        /// The texts of the results panel of a phase: measured ratio, nameplate ratio, ratio error,
        /// phase error in degrees, primary and secondary value and pass or fail.
        /// </summary>
        private static string[] PanelTexts(Form form, string panelName)
        {
            Control panel = Find<Control>(form, panelName);
            string[] labels = { "lblMeasuredRatio", "lblNpr", "lblRatioError", "lblPhaseErrorDegrees", "lblPrimaryValue", "lblSecondaryValue", "lblPassFail" };
            string[] texts = new string[labels.Length];
            for (int i = 0; i < labels.Length; i++)
            {
                texts[i] = Find<Label>(panel, labels[i]).Text;
            }
            return texts;
        }

        /// <summary>
        /// Ready once the phase's results panel shows a result.
        /// </summary>
        private static Func<Form, bool> Tested(string panelName)
        {
            return delegate(Form form) { return Find<Label>(Find<Control>(form, panelName), "lblPassFail").Text.Length > 0; };
        }

        /// <summary>
        /// Ready once the demagnetization has come to its end (its stage After).
        /// </summary>
        private static bool Finished(Form form)
        {
            return form.GetType().GetField("m_stage", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form).ToString() == "After";
        }

        /// <summary>
        /// Chooses the item on the transformer testing menu and does the steps in the forms it
        /// opens.
        /// </summary>
        private static void Choose(string item, params Step[] steps)
        {
            using (MnuTransformerTesting menu = new MnuTransformerTesting())
            {
                menu.SelectedIndex = IndexOfItem(menu, Text(item));
                List<Step> all = new List<Step>();
                all.Add(Key("MnuTransformerTesting", Keys.Return));
                all.AddRange(steps);
                Run(() => menu.ShowDialog(Program.SmallScreen), all.ToArray());
            }
        }

        #endregion

        #region Site

        private static DatabaseKey AddCt()
        {
            using (PowerMasterDataSet.CTDataTable table = new PowerMasterDataSet.CTDataTable())
            using (TordeniaCtTableAdapter adapter = Program.Database.CtTableAdapter)
            {
                PowerMasterDataSet.CTRow row = (PowerMasterDataSet.CTRow)table.NewRow();
                DatabaseKey key = DatabaseKey.Generate();
                row.CT_Key = key.Value;
                row.Manufacturer = "Acme CT";
                row.Model = "C400";
                row.CatalogNumber = "400-5";
                row.AccuracyClass = "0.3";
                row.BurdenClass = 0.5f;
                row.NameplateRatio = 400;
                row.RatingFactor = 1;
                row.Enabled = true;
                row.LastModified = DateTime.Now;
                table.Rows.Add(row);
                adapter.AdoTableAdapter.Update(table);
                return key;
            }
        }

        private static DatabaseKey AddPt()
        {
            using (PowerMasterDataSet.PTDataTable table = new PowerMasterDataSet.PTDataTable())
            using (TordeniaPtTableAdapter adapter = Program.Database.PtTableAdapter)
            {
                PowerMasterDataSet.PTRow row = (PowerMasterDataSet.PTRow)table.NewRow();
                DatabaseKey key = DatabaseKey.Generate();
                row.PT_Key = key.Value;
                row.Manufacturer = "Acme PT";
                row.Model = "P60";
                row.CatalogNumber = "7200-120";
                row.AccuracyClass = "0.3";
                row.BurdenClass = "Z 200 VA";
                row.NameplateRatio = 60;
                row.RatedVoltage = 7200;
                row.Enabled = true;
                row.LastModified = DateTime.Now;
                table.Rows.Add(row);
                adapter.AdoTableAdapter.Update(table);
                return key;
            }
        }

        /// <summary>
        /// A transformer-rated site with its CTs and PTs, selected with a test session and a test
        /// setup of the given CT test mode.
        /// </summary>
        private static SiteInfo SelectSite(TestConst.TransformerTestMode ctTestMode)
        {
            DatabaseKey ctKey = AddCt();
            DatabaseKey ptKey = AddPt();
            DatabaseKey siteKey = DatabaseKey.Generate();
            using (PowerMasterDataSet.SiteDescriptionDataTable table = new PowerMasterDataSet.SiteDescriptionDataTable())
            using (TordeniaSiteDescriptionTableAdapter adapter = Program.Database.SiteDescriptionTableAdapter)
            {
                PowerMasterDataSet.SiteDescriptionRow row = table.NewSiteDescriptionRow();
                row.SiteID = "CTPT-1";
                row.SiteKey = siteKey;
                row.Customer = "Transformer Yard";
                row.Telephone = "";
                row.ServiceTypeFileName = "S000F09.SRV";
                row.CtAKey = row.CtBKey = row.CtCKey = ctKey;
                row.PtAKey = row.PtBKey = row.PtCKey = ptKey;
                row.Kt = 1.8f;
                row.Enabled = true;
                row.LastModified = DateTime.Now;
                table.Rows.Add(row);
                adapter.AdoTableAdapter.Update(table);
            }
            SiteInfo site = SiteInfo.Load(siteKey, null);
            MasterTestRecordInfo mtr = MasterTestRecordInfo.Create(site);
            mtr.Save();
            site = SiteInfo.Load(siteKey, mtr);
            site.OriginalSiteTestSetup.Name = "Transformers";
            site.OriginalSiteTestSetup.CtTestMode = ctTestMode;
            Program.Current.Site = site;
            Program.EditedSiteTestSetup = site.OriginalSiteTestSetup;
            return site;
        }

        /// <summary>
        /// The stored detail rows of the session's CT tests: phase, burden, primary, secondary
        /// and phase shift.
        /// </summary>
        private static List<string> StoredCtTests(DatabaseKey sessionKey)
        {
            List<string> rows = new List<string>();
            using (PowerMasterDataSet.CTTestMasterDataTable masters = new PowerMasterDataSet.CTTestMasterDataTable())
            using (PowerMasterDataSet.CTTestDetailDataTable details = new PowerMasterDataSet.CTTestDetailDataTable())
            using (TordeniaCtTestMasterTableAdapter masterAdapter = Program.Database.CtTestMasterTableAdapter)
            using (TordeniaCtTestDetailTableAdapter detailAdapter = Program.Database.CtTestDetailTableAdapter)
            {
                masterAdapter.FillByMasterTestRecord(masters, sessionKey);
                foreach (PowerMasterDataSet.CTTestMasterRow master in masters.Rows)
                {
                    detailAdapter.FillByCtTestMasterKey(details, new DatabaseKey(master.CTTestMaster_Key));
                    foreach (PowerMasterDataSet.CTTestDetailRow detail in details.Rows)
                    {
                        rows.Add(string.Format("{0} {1:0.0} {2:0.000} {3:0.000} {4:0.000}", master.Phase, detail.Burden,
                            detail.PrimaryAmps, detail.SecondaryAmps, detail.PhaseShift));
                    }
                }
            }
            rows.Sort();
            return rows;
        }

        private static List<string> StoredPtTests(DatabaseKey sessionKey)
        {
            List<string> rows = new List<string>();
            using (PowerMasterDataSet.PTTestMasterDataTable masters = new PowerMasterDataSet.PTTestMasterDataTable())
            using (PowerMasterDataSet.PTTestDetailDataTable details = new PowerMasterDataSet.PTTestDetailDataTable())
            using (TordeniaPtTestMasterTableAdapter masterAdapter = Program.Database.PtTestMasterTableAdapter)
            using (TordeniaPtTestDetailTableAdapter detailAdapter = Program.Database.PtTestDetailTableAdapter)
            {
                masterAdapter.FillByMasterTestRecord(masters, sessionKey);
                foreach (PowerMasterDataSet.PTTestMasterRow master in masters.Rows)
                {
                    detailAdapter.FillByPtTestMasterKey(details, new DatabaseKey(master.PTTestMaster_Key));
                    foreach (PowerMasterDataSet.PTTestDetailRow detail in details.Rows)
                    {
                        rows.Add(string.Format("{0} {1:0.0} {2:0.000} {3:0.000} {4:0.000}", master.Phase, detail.Burden,
                            detail.PrimaryVoltage, detail.SecondaryVoltage, detail.PhaseShift));
                    }
                }
            }
            rows.Sort();
            return rows;
        }

        /// <summary>
        /// The texts of a burden measurement panel: total burden, pass or fail, measured burden
        /// and wire burden.
        /// </summary>
        private static string[] BurdenTexts(Form form, string panelName)
        {
            Control panel = Find<Control>(form, panelName);
            string[] labels = { "lblTotalBurden", "lblPassFail", "lblBurden", "lblWireBurden" };
            string[] texts = new string[labels.Length];
            for (int i = 0; i < labels.Length; i++)
            {
                texts[i] = Find<Label>(panel, labels[i]).Text;
            }
            return texts;
        }

        #endregion

        [Fact]
        public void CtTestAtCustomerLoadShowsAndStoresRatioPhaseAndClassResult()
        {
            // 4 A secondary from a ratio of 80 less 0.2 %, 0.1 degree late: 320 A primary over
            // 3.992 A secondary is a measured ratio of 400.80:5, 0.2004 % over the nameplate's
            // 400:5. Class 0.3 allows 0.6 % below rated current and, at that ratio error, a
            // phase error from -10.5 to +21.1 minutes (0.1 degree is 6 minutes): Pass.
            Device("TransformerRatio=80\nTransformerRatioErrorPercent=0.2\nTransformerPhaseErrorDegrees=0.1\n");
            SiteInfo site = SelectSite(TestConst.TransformerTestMode.RatioOnly);
            string[] shown = null;

            Choose("CTTestingCustomerLoad",
                Key("frmCtTesting", Keys.F6),
                // The three phases are tested one after the other once started.
                When("CaptureCtPtWithRatio", Tested("cprPanel3"), delegate(Form form) { shown = PanelTexts(form, "cprPanel1"); }),
                Key("CaptureCtPtWithRatio", Keys.F6));

            Assert.Equal(new[] { "400.80", "400 : 5", "0.20%", "0.100°", "320.00", "3.992", Text("Pass") }, shown);
            Assert.Equal(new[] { "A 0.0 320.000 3.992 0.100", "B 0.0 320.000 3.992 0.100", "C 0.0 320.000 3.992 0.100" },
                StoredCtTests(site.MasterTestRecord.Key));
        }

        [Fact]
        public void CtTestOnARevisionAGeneratorRuns9AUpToABurdenOf1WithoutWaiting()
        {
            // A revision A or B generator holds the secondary under 10 A at burdens above 0.5 up
            // to 1.0, and under 8 A only above 1.0: 9 A up to 1.0 needs no 30 s wait.
            Device("CmuxRevision=A\nCurrentA=9\nCurrentB=9\nCurrentC=9\nTransformerRatio=80\n");
            SiteInfo site = SelectSite(TestConst.TransformerTestMode.BurdenPlusRatio);
            site.OriginalSiteTestSetup.MaxCtBurden = 1.0f;
            bool waited = false;

            // The wait holds up the form's thread, so the forms are looked at from another.
            using (new System.Threading.Timer(delegate
            {
                try
                {
                    for (int i = 0; i < Application.OpenForms.Count; i++)
                    {
                        waited |= Application.OpenForms[i] is Forms.DelayForm;
                    }
                }
                catch (Exception)
                {
                }
            }, null, 0, 100))
            {
                Choose("CTTestingCustomerLoad",
                    Key("frmCtTesting", Keys.F6),
                    When("CaptureCtPtWithRatio", Tested("cprPanel3"), PressKey(Keys.F6)));
            }

            // Five burden steps, from 0 to 1.0.
            Assert.Equal(5, Program.EditedSiteTestSetup.NumCtBurdens);
            Assert.False(waited);
        }

        [Fact]
        public void PtWithoutNameplateIsJudgedAgainstTheRatioOfThePtTable()
        {
            // 240 V over 100 V is 2.4:1, a ratio of the PT table (the CT rounding would give 0).
            ItTestPoint[,] points = new ItTestPoint[4, 1];
            points[0, 0] = new PtTestPoint(100, 240, 0);
            ItTestStatistics.ItTestPhase phase = new ItTestStatistics(points).CreatePhase(0, 0f, 1, new PtInfo('a', DatabaseKey.Empty));
            Assert.Equal(2.4f, phase.NameplateRatio);
        }

        [Fact]
        public void CtWiredBackwardsIsReportedAsPossiblePolarityReversalAndFails()
        {
            // A secondary half a turn from the primary: each phase's test warns, and the phase
            // error of 180 degrees is far outside the class.
            Device("TransformerRatio=80\nTransformerRatioErrorPercent=0.2\nTransformerPhaseErrorDegrees=180\n");
            SelectSite(TestConst.TransformerTestMode.RatioOnly);
            List<string> messages = new List<string>();
            string[] shown = null;
            Action<Form> warning = delegate(Form form) { messages.Add(((Ui.PromptForm)form).Message); };

            Choose("CTTestingCustomerLoad",
                Key("frmCtTesting", Keys.F6),
                On("PromptForm", warning), Key("PromptForm", Keys.F1),
                On("PromptForm", warning), Key("PromptForm", Keys.F1),
                On("PromptForm", warning), Key("PromptForm", Keys.F1),
                When("CaptureCtPtWithRatio", Tested("cprPanel3"), delegate(Form form) { shown = PanelTexts(form, "cprPanel1"); }),
                Key("CaptureCtPtWithRatio", Keys.F6));

            string reversal = Text("Problem") + ": " + Text("PossiblePolarityReversal");
            Assert.Equal(new[] { reversal, reversal, reversal }, messages);
            Assert.Equal(new[] { "180.000°", Text("Fail") }, new[] { shown[3], shown[6] });
        }

        [Fact]
        public void PtTestAtCustomerLoadShowsAndStoresRatioPhaseAndClassResult()
        {
            // 120 V secondary from a ratio of 60 less 0.2 %, 0.1 degree late: 7200 V over 119.76 V
            // is 60.12:1, 0.2004 % over the nameplate's 60:1 and within class 0.3's 0.3 %; the
            // phase error, secondary minus primary, is -0.1 degree, inside -0.217 to +0.043
            // degree at that ratio error: Pass.
            Device("TransformerRatio=60\nTransformerRatioErrorPercent=0.2\nTransformerPhaseErrorDegrees=0.1\n");
            SiteInfo site = SelectSite(TestConst.TransformerTestMode.RatioOnly);
            string[] shown = null;

            // Without primary probes detected the phases are tested one at a time, each started.
            Choose("PTTestingCustomerLoad",
                Key("frmPtTesting", Keys.F6),
                Key("CaptureCtPtWithRatio", Keys.F6),
                When("CaptureCtPtWithRatio", Tested("cprPanel1"), PressKey(Keys.F6)),
                When("CaptureCtPtWithRatio", Tested("cprPanel2"), PressKey(Keys.F6)),
                When("CaptureCtPtWithRatio", Tested("cprPanel3"), delegate(Form form) { shown = PanelTexts(form, "cprPanel2"); }),
                Key("CaptureCtPtWithRatio", Keys.F6));

            Assert.Equal(new[] { "60.12", "60 : 1", "0.20%", "-0.100°", "7200.00", "119.760", Text("Pass") }, shown);
            Assert.Equal(new[] { "A 0.0 7200.000 119.760 -0.100", "B 0.0 7200.000 119.760 -0.100", "C 0.0 7200.000 119.760 -0.100" },
                StoredPtTests(site.MasterTestRecord.Key));
        }

        [Fact]
        public void CtBurdenMeasurementAddsTheWireToTheMeasuredBurdenAndStoresBoth()
        {
            // 0.5 V across a secondary loop carrying 4 A is 0.125 ohm; 100 ft of AWG 10 wire
            // (0.9989 milliohm per foot) adds 0.0999 ohm: 0.225 ohm, within the CT's 0.5 ohm
            // burden class. Phase C's 500 ft add 0.4995 ohm: 0.624 ohm fails.
            Device("IsThreeSeries=true\nVoltageA=0.5\nVoltageB=0.5\nVoltageC=0.5\n");
            SiteInfo site = SelectSite(TestConst.TransformerTestMode.BurdenPlusRatio);
            string[] phaseA = null, phaseC = null;

            Choose("CTBurdenMeasurement",
                On("frmBurdenMeasurementSetup", delegate(Form form)
                {
                    Find<TextBox>(form, "txtWireLengthA").Text = "100";
                    Find<TextBox>(form, "txtWireLengthB").Text = "100";
                    Find<TextBox>(form, "txtWireLengthC").Text = "500";
                    foreach (string gauge in new[] { "cboWireGaugeA", "cboWireGaugeB", "cboWireGaugeC" })
                    {
                        Find<ComboBox>(form, gauge).SelectedIndex = 1;
                    }
                    Find<CheckBox>(form, "chkSimultaneous").Checked = true;
                }),
                Key("frmBurdenMeasurementSetup", Keys.F6),
                When("CaptureBurdenMeasurement", form => BurdenTexts(form, "burdenPanel3")[1].Length > 0, delegate(Form form)
                {
                    phaseA = BurdenTexts(form, "burdenPanel1");
                    phaseC = BurdenTexts(form, "burdenPanel3");
                }),
                Key("CaptureBurdenMeasurement", Keys.F6));

            string ohms = " " + Text("Ohms");
            Assert.Equal(new[] { "0.225" + ohms, Text("Pass"), "0.125" + ohms, "0.100" + ohms }, phaseA);
            Assert.Equal(new[] { "0.624" + ohms, Text("Fail"), "0.125" + ohms, "0.499" + ohms }, phaseC);
            using (PowerMasterDataSet.CTBurdenMeasureMasterDataTable table = new PowerMasterDataSet.CTBurdenMeasureMasterDataTable())
            using (TordeniaCTBurdenMeasureMasterTableAdapter adapter = Program.Database.CTBurdenMeasureMasterTableAdapter)
            {
                adapter.FillByMasterTestRecord(table, site.MasterTestRecord.Key);
                PowerMasterDataSet.CTBurdenMeasureMasterRow row = (PowerMasterDataSet.CTBurdenMeasureMasterRow)table.Rows[0];
                Assert.Equal(new[] { 0.5, 4, 0.125, 100, 10, 0.100, 500, 0.499 },
                    new[] { Math.Round(row.VoltageA, 3), Math.Round(row.CurrentA, 3), Math.Round(row.BurdenA, 3), row.WireLengthA, row.WireDiameterA,
                        Math.Round(row.WireResistanceA, 3), row.WireLengthC, Math.Round(row.WireResistanceC, 3) });
            }
        }

        [Fact]
        public void CtDemagnetizationSucceedsWhenTheBurdenNoLongerMovesTheSecondary()
        {
            // Demagnetization runs only while no secondary current carries over 12 A, and waits 45 s
            // after one from 10 to 12 A: the readings' 4 A (160 A at the primary clamp) run at once. With 0.1 % less secondary per burden
            // step the secondary falls 0.30 % at the CT's 0.5 ohm burden class, inside the 0.6 %
            // its class allows: demagnetized at the first attempt.
            Device("TransformerRatioErrorPercent=0.1\n");
            SelectSite(TestConst.TransformerTestMode.BurdenPlusRatio);
            using (Forms.CaptureCtDemagnetization demag = new Forms.CaptureCtDemagnetization(0))
            {
                string attempt = null;
                Run(() => demag.ShowDialog(),
                    Key("CaptureCtDemagnetization", Keys.F6),
                    When("CaptureCtDemagnetization", Finished, delegate(Form form) { attempt = Find<Label>(form, "lblAttempt").Text; }),
                    Key("CaptureCtDemagnetization", Keys.F6));
                Assert.True(demag.Success);
                Assert.Equal(string.Format(Text("AttemptXOfX"), 1, 5), attempt);
            }

            // With 0.2 % less per step the secondary falls 0.60 % at the burden class, more than
            // 0.6 %: five attempts, then the demagnetization has failed.
            Device("TransformerRatioErrorPercent=0.2\n");
            using (Forms.CaptureCtDemagnetization demag = new Forms.CaptureCtDemagnetization(0))
            {
                string attempt = null;
                Run(() => demag.ShowDialog(),
                    Key("CaptureCtDemagnetization", Keys.F6),
                    When("CaptureCtDemagnetization", Finished, delegate(Form form) { attempt = Find<Label>(form, "lblAttempt").Text; }),
                    Key("CaptureCtDemagnetization", Keys.F6));
                Assert.False(demag.Success);
                Assert.Equal(string.Format(Text("AttemptXOfX"), 5, 5), attempt);
            }
        }

        /// <summary>
        /// An analyzer whose load box drives current only: the 5 A the setup forms start with
        /// flow out of its phase A current output through the primary of the CT under test.
        /// </summary>
        private const string LoadBox = "WfgHasVoltage=false\nTimeScale=30\nTransformerRatio=80\nTransformerRatioErrorPercent=0.2\nTransformerPhaseErrorDegrees=0.1\n";

        [Fact]
        public void CtBoostTestDrivesEachPhaseFromTheLoadBox()
        {
            // Each phase's CT carries the load box's Ia drive in turn: 5 A from a ratio of 80 less
            // 0.4 % is 400 A over 4.98 A, 401.61:5 against 400:5. Each phase is judged by its own
            // CT: 0.40 % is outside phase A's class 0.3 and inside the class 0.6 of B's and C's.
            string loadBox = LoadBox + "TransformerRatioErrorPercent=0.4\n";
            Device(loadBox);
            SiteInfo site = SelectSite(TestConst.TransformerTestMode.BurdenPlusRatio);
            site.CT[1].AccuracyClass = site.CT[2].AccuracyClass = CtPtAccuracyClassInfo.Load("0.6");
            string[][] phases = null;

            Choose("CTBoostTestingLoadBox",
                Key("frmCtBoostTesting", Keys.F6),
                Key("CaptureCtPtWithRatio", Keys.F6),
                // Phase B's check finds no voltage on phase A and is cancelled: B can be started again.
                When("CaptureCtPtWithRatio", Tested("cprPanel1"), delegate(Form form) { Device(loadBox + "VoltageA=0\n"); Press(form, Keys.F6); }),
                Key("PromptForm", Keys.F1),
                On("CaptureCtPtWithRatio", delegate(Form form) { Device(loadBox); Press(form, Keys.F6); }),
                When("CaptureCtPtWithRatio", Tested("cprPanel2"), PressKey(Keys.F6)),
                When("CaptureCtPtWithRatio", Tested("cprPanel3"), delegate(Form form)
                {
                    phases = new[] { PanelTexts(form, "cprPanel1"), PanelTexts(form, "cprPanel2"), PanelTexts(form, "cprPanel3") };
                }),
                Key("CaptureCtPtWithRatio", Keys.F6));

            string[] failed = { "401.61", "400 : 5", "0.40%", "0.100°", "400.00", "4.980", Text("Fail") };
            string[] passed = { "401.61", "400 : 5", "0.40%", "0.100°", "400.00", "4.980", Text("Pass") };
            Assert.Equal(new[] { failed, passed, passed }, phases);
            List<string> stored = StoredCtTests(site.MasterTestRecord.Key);
            Assert.Contains("A 0.0 400.000 4.980 0.100", stored);
            Assert.Contains("B 0.0 400.000 4.980 0.100", stored);
            Assert.Contains("C 0.0 400.000 4.980 0.100", stored);
        }

        [Fact]
        public void BenchTopCtTestMeasuresTheCtChosenFromTheDatabase()
        {
            // The CT on the bench is a 200:5 one: the load box's 5 A through a ratio of 40 less
            // 0.2 % gives 200 A over 4.99 A, 200.40:5, 0.2004 % over its nameplate.
            Device(LoadBox + "TransformerRatio=40\n");
            SiteInfo site = SelectSite(TestConst.TransformerTestMode.BurdenPlusRatio);
            DatabaseKey benchCt = AddCt();
            using (PowerMasterDataSet.CTDataTable table = new PowerMasterDataSet.CTDataTable())
            using (TordeniaCtTableAdapter adapter = Program.Database.CtTableAdapter)
            {
                adapter.FillByCtKey(table, benchCt);
                PowerMasterDataSet.CTRow row = (PowerMasterDataSet.CTRow)table.Rows[0];
                row.Manufacturer = "Bench CT";
                row.NameplateRatio = 200;
                adapter.AdoTableAdapter.Update(table);
            }
            string[] shown = null;

            // The bench-top test is not on the menu: its handler is called as it stands.
            using (MnuTransformerTesting menu = new MnuTransformerTesting())
            {
                Assert.Throws<InvalidOperationException>(() => IndexOfItem(menu, Text("CTBenchTopTestingLoadBox")));
                Run(() => typeof(MnuTransformerTesting).GetMethod("CtLoadBoxTest_Choose", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(menu, new object[] { menu, null }),
                    On("SetUpBenchTopCtTest", delegate(Form form)
                    {
                        ComboBox cts = Find<ComboBox>(form, "cboCt");
                        for (int i = 0; i < cts.Items.Count; i++)
                        {
                            if (cts.GetItemText(cts.Items[i]).Contains("Bench CT"))
                            {
                                cts.SelectedIndex = i;
                            }
                        }
                        Find<TextBox>(form, "txtSN").Text = "BT-0001";
                    }),
                    Key("SetUpBenchTopCtTest", Keys.F6),
                    Key("CaptureCtPtWithRatio", Keys.F6),
                    When("CaptureCtPtWithRatio", Tested("cprPanel1"), delegate(Form form) { shown = PanelTexts(form, "cprPanel1"); }),
                    Key("CaptureCtPtWithRatio", Keys.F6),
                    Key("SetUpBenchTopCtTest", Keys.Escape));
            }

            Assert.Equal(new[] { "200.40", "200 : 5", "0.20%", "0.100°", "200.00", "4.990", Text("Pass") }, shown);
            // The site's phase A CT is its own again.
            Assert.Equal(400, site.CT[0].NameplateRatio);
        }
    }
}
