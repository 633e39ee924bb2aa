using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Xunit;
using static Product.Tests.FormHelpers;
using static Product.Tests.Keypad;

namespace Product.Tests
{
    /// <summary>
    /// The meter tests through the program's own forms: test meter with a site and without one
    /// (phantom load), demand test, creep test, and the meter testing menu's customer load and
    /// multiple meter tests, and the event table. The analyzer is the device stand-in, on
    /// settings each test writes: its meter under test gives a pulse per MeterKt Wh, MeterErrorPercent
    /// fast. Each test works on its own database, put in place of Program.Database, with the
    /// service type files of Product/ServiceTypes where the program reads them.
    /// </summary>
    public class MeterTestTests : ProgramFixture
    {
        #region Analyzer, database and records

        /// <summary>
        /// The analyzer the device stand-in plays, from the default configuration: a large screen
        /// analyzer with a load box, its clock five times as fast, and a meter under test with the
        /// given constant (Wh per pulse) and error. The meters warm up for five seconds.
        /// </summary>
        private void StartAnalyzer(float meterKt, float meterErrorPercent, string more)
        {
            string file = Path.Combine(m_folder, "device.settings");
            // The settings given first count: more goes before the defaults here.
            File.WriteAllText(file, string.Format(CultureInfo.InvariantCulture,
                "{2}IsFourSeries=false\nIsEightSeries=false\nIsSmallScreen=false\nHasWfg=true\nWfgHasVoltage=true\n" +
                "VoltageHarmonics=\nCurrentHarmonics=\nTimeScale=5\nDataReadySeconds=1\n" +
                "MeterKt={0}\nMeterErrorPercent={1}\n", meterKt, meterErrorPercent, more));
            Environment.SetEnvironmentVariable("ANALYZER_DEVICE_SETTINGS", file);
            File.Delete(ConfigFile);
            Configuration.Read();
            Configuration.MeterWarmupSeconds = 5;
            DataAcquisition.Init();
        }

        /// <summary>
        /// A phantom load setup of two tests at 2.5 A on all phases, at unity and at 0.5 lagging
        /// power factor, each of 5 meter pulses or 30 seconds.
        /// </summary>
        private static DatabaseKey AddPhantomLoadSetup(string name)
        {
            long key = DatabaseKey.Generate().Value;
            NonQuery(string.Format(CultureInfo.InvariantCulture,
                "INSERT INTO PhantomLoadSetup (Name, CreationDate, CustomSetup, LastModified, PhantomLoadSetup_Key) " +
                "VALUES ('{0}', '2025-01-01 00:00:00', 1, '2025-01-01 00:00:00', {1})", name, key));
            string test = "INSERT INTO PhantomLoadTest (TestIndex, Phase, Label, Voltage, [Current], CurrentPF, LeadLag, Pulses, [Time], Rotation, " +
                "LastModified, EnergyTestMode, PhantomLoadSetup_Key, EnergyDeliveredOrReceived) VALUES ({0}, 'All', '{1}', '120', 2.5, {2}, 'Lag', 5, 30, " +
                "'ABC', '2025-01-01 00:00:00', 2, {3}, 'DLV')";
            NonQuery(string.Format(CultureInfo.InvariantCulture, test, 0, "FL", 1.0, key));
            NonQuery(string.Format(CultureInfo.InvariantCulture, test, 1, "PF", 0.5, key));
            return new DatabaseKey(key);
        }

        private static DatabaseKey AddMeter(string model, float accuracyClass, float kt)
        {
            using (PowerMasterDataSet.MeterDataTable table = new PowerMasterDataSet.MeterDataTable())
            using (TordeniaMeterTableAdapter adapter = Program.Database.MeterTableAdapter)
            {
                PowerMasterDataSet.MeterRow row = (PowerMasterDataSet.MeterRow)table.NewRow();
                DatabaseKey key = DatabaseKey.Generate();
                row.Meter_Key = key.Value;
                row.Manufacturer = "Acme";
                row.Model = model;
                row.CatalogNumber = "C-" + model;
                row.AccuracyClass = accuracyClass;
                row.Type = "TR";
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

        private static DataTable Fill(string sql)
        {
            DataTable table = new DataTable();
            using (System.Data.SqlServerCe.SqlCeDataAdapter adapter = new System.Data.SqlServerCe.SqlCeDataAdapter(sql, Program.Database.OpenConnection))
            {
                adapter.Fill(table);
            }
            Program.Database.Close();
            return table;
        }

        /// <summary>
        /// A site of service type S000F09 (4-wire wye) with the given meter, Kt and stored test
        /// setup (0 for none), its test session started, made the current site as Select Site does.
        /// </summary>
        private static SiteInfo SelectSite(string siteId, DatabaseKey meterKey, float kt, long testSetupKey = 0)
        {
            long key = DatabaseKey.Generate().Value;
            NonQuery(string.Format(CultureInfo.InvariantCulture,
                "INSERT INTO SiteDescription (SiteID, SiteDescription_Key, Customer, Meter_Key, MeterSN, MeterNumber, " +
                "MeterForm, Service, ServiceTypeFileName, Kt, Enabled, LastModified, TestSetup_Key) VALUES ('{0}', {1}, 'Customer', {2}, 'SN-1', " +
                "'M-1', '9', '4W-WYE', 'S000F09.SRV', {3}, 1, '2025-01-01 00:00:00', {4})", siteId, key, meterKey.Value, kt, testSetupKey));
            SiteInfo site = SiteInfo.Load(new DatabaseKey(key), null);
            MasterTestRecordInfo session = MasterTestRecordInfo.Create(site);
            session.Save();
            site = SiteInfo.Load(new DatabaseKey(key), session);
            Program.Current.Site = site;
            site.ServiceType.NotifyLowLevel();
            return site;
        }

        #endregion

        #region Keypad

        /// <summary>
        /// Picks the entry of a combo box whose text is text, or else contains it.
        /// </summary>
        private static Action<Form> Pick(string name, string text)
        {
            return delegate(Form form)
            {
                ComboBox cbo = Find<ComboBox>(form, name);
                int found = -1;
                for (int i = cbo.Items.Count - 1; i >= 0; i--)
                {
                    string item = cbo.GetItemText(cbo.Items[i]);
                    if (item == text || (found < 0 && item.Contains(text)))
                    {
                        found = i;
                    }
                }
                if (found < 0)
                {
                    throw new InvalidOperationException(text + " is not in " + name);
                }
                cbo.SelectedIndex = found;
            };
        }

        /// <summary>
        /// The phantom load capture has run every test of its setup: its state machine is idle
        /// with the test data available.
        /// </summary>
        private static bool CaptureIsDone(Form form)
        {
            return Field(form, "m_currentAcquisitionStatus").ToString() == "Idle" && DataAcquisition.TestDataAvailable;
        }

        /// <summary>
        /// The pre-test check has passed its steps and offers Start Test.
        /// </summary>
        private static bool PreTestCheckPassed(Form form)
        {
            return (bool)Field(form, "CanProceed");
        }

        /// <summary>
        /// The demand test setup has the load box running.
        /// </summary>
        private static bool LoadBoxIsOn(Form form)
        {
            return Field(form, "m_condition").ToString() == "On";
        }

        /// <summary>
        /// The form has a soft key on for the given function key.
        /// </summary>
        private static bool KeyIsOn(Form form, Keys key)
        {
            foreach (object softKey in (System.Collections.IEnumerable)Field(((Ui.FullScreenForm)form).SoftKeys, "m_keys"))
            {
                Type type = softKey.GetType();
                if ((Keys)type.GetField("Key").GetValue(softKey) == key && (bool)type.GetField("Enabled").GetValue(softKey))
                {
                    return true;
                }
            }
            return false;
        }

        #endregion

        #region Checks

        /// <summary>
        /// The stored meter test intervals of a session, in the order saved.
        /// </summary>
        private static DataTable StoredIntervals(DatabaseKey sessionKey)
        {
            return Fill(string.Format("SELECT d.Label, d.MeasuredPulses, d.W, d.PercentRegistration, d.Passed, m.Kt, m.TestIndex, m.MeterTestGroup_Key " +
                "FROM MeterTestMaster m INNER JOIN MeterTestIntervalDetail d ON d.MeterTestMaster_Key = m.MeterTestMaster_Key " +
                "WHERE m.MasterTestRecord_Key = {0} ORDER BY m.TestIndex", sessionKey.Value));
        }

        /// <summary>
        /// My own arithmetic of the registration: pulses times Kt (Wh per pulse) over the Wh
        /// measured, in percent.
        /// </summary>
        private static double Registration(DataRow interval, double kt)
        {
            return Convert.ToDouble(interval["MeasuredPulses"]) * kt / Convert.ToDouble(interval["W"]) * 100.0;
        }

        #endregion

        [Fact]
        public void TestMeterWithASiteStoresTheRegistrationOfEachTestOfThePhantomLoadSetup()
        {
            // The meter under test gives a pulse per 0.1 Wh and runs 0.2 % fast.
            StartAnalyzer(0.1f, 0.2f, "");
            DatabaseKey meterKey = AddMeter("A1", 0.5f, 0.1f);
            SiteInfo site = SelectSite("SITE-PL", meterKey, 0.1f);
            DatabaseKey setupKey = AddPhantomLoadSetup("FL and PF");
            string[] shown = new string[2];

            DialogResult result = Run(() => TestAutomation.RunMeterTest(setupKey, true),
                When("PulseForm", PreTestCheckPassed, PressKey(Keys.F6)),
                When("CapturePhantomLoad", CaptureIsDone, PressKey(Keys.F6)),
                On("DisplayPhantomLoad", delegate(Form form)
                {
                    for (int i = 0; i < 2; i++)
                    {
                        shown[i] = Find<Label>(form, "lblReg" + (i + 1)).Text;
                    }
                }),
                Key("DisplayPhantomLoad", Keys.F6));

            Assert.Equal(DialogResult.OK, result);
            DataTable stored = StoredIntervals(site.MasterTestRecord.Key);
            Assert.Equal(2, stored.Rows.Count);
            for (int i = 0; i < 2; i++)
            {
                DataRow interval = stored.Rows[i];
                Assert.Equal(new[] { "FL", "PF" }[i], (string)interval["Label"]);
                // The registration is the meter's pulses against the site's Kt: 0.2 % fast,
                // within its class of 0.5 %, so it passes.
                double registration = Registration(interval, 0.1);
                Assert.Equal(registration, Convert.ToDouble(interval["PercentRegistration"]), 3);
                Assert.InRange(registration, 100.19, 100.21);
                Assert.Equal(0.1, Convert.ToDouble(interval["Kt"]), 5);
                Assert.Equal(TestPassFailStatus.Pass, Convert.ToInt32(interval["Passed"]));
                Assert.Equal(Convert.ToSingle(interval["PercentRegistration"]).ToString("N2"), shown[i]);
            }
        }

        [Fact]
        public void TestMeterWithoutASiteFailsAMeterWhoseKtWasEnteredWrong()
        {
            // A four-series analyzer tests a meter on its own; its constant is 0.1 Wh per pulse
            // but 0.11 is typed in.
            StartAnalyzer(0.1f, 0.0f, "IsFourSeries=true\n");
            // Without a site, the meter form names the service type file: form 9 is F9.SRV.
            AddMeter("B2", 0.5f, 0.1f);
            DatabaseKey setupKey = AddPhantomLoadSetup("FL and PF");

            using (SmallForms.frmTestMeter form = new SmallForms.frmTestMeter(false))
            {
                DialogResult chosen = Run(() => form.ShowDialog(),
                    On("frmTestMeter", Pick("cboForm", "9")),
                    On("frmTestMeter", Pick("cboMeterModel", "B2")),
                    On("frmTestMeter", Write("txtMfgSn", "SN-77")),
                    On("frmTestMeter", Write("txtKt", "0.11")),
                    Key("frmTestMeter", Keys.F4));
                Assert.Equal(DialogResult.OK, chosen);
            }
            ComponentTestRecordInfo component = Program.Current.Component;
            Assert.Equal(0.11f, component.Kt);
            Assert.Equal("F9.SRV", component.ServiceTypeFileName);

            DialogResult result = Run(() => TestAutomation.RunMeterTest(setupKey, true),
                When("PulseForm", PreTestCheckPassed, PressKey(Keys.F6)),
                When("CapturePhantomLoad", CaptureIsDone, PressKey(Keys.F6)),
                Key("DisplayPhantomLoad", Keys.F6));

            Assert.Equal(DialogResult.OK, result);
            DataTable stored = StoredIntervals(component.Key);
            Assert.Equal(2, stored.Rows.Count);
            foreach (DataRow interval in stored.Rows)
            {
                // Against the wrong constant the meter seems 10 % fast: far outside its class of
                // 0.5 %, so every test is stored as failed.
                double registration = Registration(interval, 0.11);
                Assert.Equal(registration, Convert.ToDouble(interval["PercentRegistration"]), 3);
                Assert.InRange(registration, 109.99, 110.01);
                Assert.Equal(TestPassFailStatus.Fail, Convert.ToInt32(interval["Passed"]));
            }
        }

        [Fact]
        public void TestMeterWithASiteOnAFourSeriesAnalyzerGivesTheSiteTheKtTyped()
        {
            // A four-series analyzer shows the site's meter; only its Kt can be changed there.
            StartAnalyzer(0.1f, 0.0f, "IsFourSeries=true\n");
            DatabaseKey meterKey = AddMeter("A1", 0.5f, 0.1f);
            SelectSite("SITE-4S", meterKey, 0.1f);
            string shownModel = null;

            using (SmallForms.frmTestMeter form = new SmallForms.frmTestMeter(true))
            {
                DialogResult chosen = Run(() => form.ShowDialog(),
                    On("frmTestMeter", delegate(Form f) { shownModel = Find<TextBox>(f, "txtMeterModel").Text; }),
                    On("frmTestMeter", Write("txtKt", "0.12")),
                    On("frmTestMeter", delegate(Form f) { Find<CheckBox>(f, "chkUseAdapter").CheckState = CheckState.Checked; }),
                    Key("frmTestMeter", Keys.F4),
                    Key("PromptForm", Keys.F6));
                Assert.Equal(DialogResult.OK, chosen);
                // The site's meter is transformer rated: on the socket adapter its test current
                // is at most 5 A.
                Assert.Equal(5f, form.m_meterCurrent);
            }
            Assert.Equal("A1", shownModel);
            Assert.Equal("SITE-4S", Program.Current.Site.SiteId);
            Assert.Equal(0.12f, Program.Current.Site.Kt);
        }

        [Fact]
        public void DemandTestWithASiteComparesTheMeterDemandWithTheLoadBoxEnergyOverTheInterval()
        {
            // The customer's 120 V on every phase; the load box sends 5 A on each, in phase.
            StartAnalyzer(0.1f, 0.0f, "TimeScale=30\nWfgHasVoltage=false\n");
            SiteInfo site = SelectSite("SITE-DM", AddMeter("D1", 0.5f, 0.1f), 0.1f);
            float amps;
            int interval;

            using (Forms.frmPhantomLoadDemandTest setup = new Forms.frmPhantomLoadDemandTest(Forms.frmPhantomLoadDemandTest.TestType.DEMAND))
            {
                DialogResult chosen = Run(() => setup.ShowDialog(),
                    Key("frmPhantomLoadDemandTest", Keys.F1),
                    When("frmPhantomLoadDemandTest", LoadBoxIsOn, PressKey(Keys.F6)));
                Assert.Equal(DialogResult.OK, chosen);
                amps = setup.Amps;
                interval = setup.DemandInterval;
            }
            Assert.Equal(5.0f, amps);
            Assert.Equal(1, interval);

            string actual = null, registration = null;
            System.Threading.Thread watcher = null;
            using (Forms.CapturePhantomLoadDemandTest capture = new Forms.CapturePhantomLoadDemandTest(amps, interval))
            {
                DialogResult result = Run(() => capture.ShowDialog(),
                    Key("PromptForm", Keys.F6),
                    When("CapturePhantomLoadDemandTest", f => Find<TextBox>(f, "txtMeterDemand").Visible, Write("txtMeterDemand", "1.75")),
                    Key("CapturePhantomLoadDemandTest", Keys.F2),
                    On("CapturePhantomLoadDemandTest", delegate(Form f)
                    {
                        actual = Find<Label>(f, "lblActualDemand").Text;
                        registration = Find<Label>(f, "lblRegistration").Text;
                        watcher = (System.Threading.Thread)Field(f, "th");
                    }),
                    Key("CapturePhantomLoadDemandTest", Keys.F6));
                Assert.Equal(DialogResult.OK, result);
            }
            // The socket watcher of the test ends with it.
            Assert.True(watcher.Join(2000));
            // 3 x 120 V x 5 A = 1.8 kW over the interval; the meter shows 1.75 kW, so it
            // registers 100 x 1.8 / 1.75 = 102.857 %.
            Assert.Equal("1.80000", actual);
            Assert.Equal("102.85714", registration);
            DataTable stored = Fill(string.Format("SELECT ActualDemand, MeterDemand, DemandInterval, TestAmps, Mode FROM PhantomLoadDemandTestMaster " +
                "WHERE MasterTestRecord_Key = {0}", site.MasterTestRecord.Key.Value));
            Assert.Equal(1, stored.Rows.Count);
            Assert.Equal(1.8, Convert.ToDouble(stored.Rows[0]["ActualDemand"]), 3);
            Assert.Equal(1.75, Convert.ToDouble(stored.Rows[0]["MeterDemand"]), 3);
            Assert.Equal(1, Convert.ToInt32(stored.Rows[0]["DemandInterval"]));
            Assert.Equal(5.0, Convert.ToDouble(stored.Rows[0]["TestAmps"]), 3);
            Assert.Equal(Text("KW"), (string)stored.Rows[0]["Mode"]);
        }

        [Fact]
        public void DemandTestWithoutASiteShowsNoRegistrationForAMeterDemandOfZero()
        {
            // The load box could also send voltage; the demand test has it send the currents alone.
            StartAnalyzer(0.1f, 0.0f, "TimeScale=30\n");
            AddMeter("D2", 0.5f, 0.1f);
            // The form the last component test was made on comes up first.
            Configuration.ComponentTestMeterForm = "9";

            using (Forms.frmPhantomLoadDemandTest setup = new Forms.frmPhantomLoadDemandTest(Forms.frmPhantomLoadDemandTest.TestType.DEMAND))
            {
                DialogResult chosen = Run(() => setup.ShowDialog(),
                    On("frmPhantomLoadDemandTest", Pick("cboForm", "9")),
                    On("frmPhantomLoadDemandTest", Pick("cboMeterModel", "D2")),
                    On("frmPhantomLoadDemandTest", Write("txtMfgSn", "SN-9")),
                    On("frmPhantomLoadDemandTest", Write("txtAmps", "2.5")),
                    Key("frmPhantomLoadDemandTest", Keys.F1),
                    When("frmPhantomLoadDemandTest", LoadBoxIsOn, PressKey(Keys.F6)));
                Assert.Equal(DialogResult.OK, chosen);
            }
            // The meter under test is recorded as a component, its service type from its form.
            ComponentTestRecordInfo component = Program.Current.Component;
            Assert.Equal("F9.SRV", component.ServiceTypeFileName);
            Assert.Equal("SN-9", component.CompSN);

            string actual = null, registration = null;
            using (Forms.CapturePhantomLoadDemandTest capture = new Forms.CapturePhantomLoadDemandTest(2.5f, 1))
            {
                Run(() => capture.ShowDialog(),
                    Key("PromptForm", Keys.F6),
                    When("CapturePhantomLoadDemandTest", f => Find<TextBox>(f, "txtMeterDemand").Visible, Write("txtMeterDemand", "0")),
                    Key("CapturePhantomLoadDemandTest", Keys.F2),
                    On("CapturePhantomLoadDemandTest", delegate(Form f)
                    {
                        actual = Find<Label>(f, "lblActualDemand").Text;
                        registration = Find<Label>(f, "lblRegistration").Text;
                    }),
                    Key("CapturePhantomLoadDemandTest", Keys.F6));
            }
            // 3 x 120 V x 2.5 A = 0.9 kW; with no meter demand there is no registration.
            Assert.Equal("0.90000", actual);
            Assert.Equal("0.00000", registration);
            DataTable stored = Fill(string.Format("SELECT ActualDemand, MeterDemand FROM PhantomLoadDemandTestMaster WHERE MasterTestRecord_Key = {0}",
                component.Key.Value));
            Assert.Equal(1, stored.Rows.Count);
            Assert.Equal(0.9, Convert.ToDouble(stored.Rows[0]["ActualDemand"]), 3);
            Assert.Equal(0.0, Convert.ToDouble(stored.Rows[0]["MeterDemand"]), 3);
        }

        [Fact]
        public void CustomerLoadTestOnTheMeterTestingMenuStoresTheRegistrationAgainstTheSiteKt()
        {
            // The customer's load: 120 V and 5 A in phase on each phase; the meter gives a pulse
            // per 0.5 Wh and runs 0.3 % fast.
            StartAnalyzer(0.5f, 0.3f, "");
            // The site's stored setup: 2 revs, and its demand test, not chosen, kept to the clock.
            long setupKey = DatabaseKey.Generate().Value;
            NonQuery(string.Format(CultureInfo.InvariantCulture,
                "INSERT INTO TestSetup (TestSetup_Key, Name, TestRevs, DemandInterval, TestTime, HasCTTest, HasPTTest, LastModified, " +
                "HasPhantomLoadTest, HasCustomerLoadTest, DoCustomerLoadwithDemand, SyncDemandToRealTime, EnergyTestMode) " +
                "VALUES ({0}, 'CL', 2, 15, 0, 0, 0, '2025-01-01 00:00:00', 0, 1, 0, 1, 2)", setupKey));
            SiteInfo site = SelectSite("SITE-CL", AddMeter("C1", 0.5f, 0.5f), 0.5f, setupKey);
            bool changesShown = true, resetOn = true, synchronized = false;
            string testTime = null, units = null;

            using (MnuMeterTesting menu = new MnuMeterTesting())
            {
                menu.SelectedIndex = IndexOfItem(menu, Text("CustomerLoadTest"));
                Run(() => menu.ShowDialog(false),
                    Key("MnuMeterTesting", Keys.Return),
                    On("frmCustomerLoad", delegate(Form f)
                    {
                        changesShown = Find<Label>(f, "lblChanges").Visible;
                        resetOn = KeyIsOn(f, Keys.F3);
                        testTime = Find<Label>(f, "lblTestTime").Text;
                        units = Find<Label>(f, "lblTestTimeUnits").Text;
                        synchronized = Find<CheckBox>(f, "chkSynchronize").Checked;
                    }),
                    On("frmCustomerLoad", Write("txtRevs", "5")),
                    Key("frmCustomerLoad", Keys.F6),
                    When("PulseForm", PreTestCheckPassed, PressKey(Keys.F6)),
                    When("CaptureCustomerLoad", f => DataAcquisition.TestDataAvailable, PressKey(Keys.F6)));
            }

            // Before the revs were typed nothing had changed: no alert, Reset off. The test time
            // is captioned in seconds, and the stored clock setting is kept.
            Assert.False(changesShown);
            Assert.False(resetOn);
            Assert.Equal(Text("TestTime"), testTime);
            Assert.Equal(Text("Seconds"), units);
            Assert.True(synchronized);
            DataTable stored = StoredIntervals(site.MasterTestRecord.Key);
            Assert.Equal(1, stored.Rows.Count);
            DataRow interval = stored.Rows[0];
            // 5 pulses of 0.5 Wh against 2.5 Wh / 1.003 measured: 100.3 %, inside class 0.5.
            Assert.Equal(5.0, Convert.ToDouble(interval["MeasuredPulses"]), 3);
            double registration = Registration(interval, 0.5);
            Assert.Equal(registration, Convert.ToDouble(interval["PercentRegistration"]), 3);
            Assert.InRange(registration, 100.29, 100.31);
            Assert.Equal(TestPassFailStatus.Pass, Convert.ToInt32(interval["Passed"]));
        }

        [Fact]
        public void MultipleMeterTestRunsTheCustomerLoadTestOfTheFirstSiteChosen()
        {
            StartAnalyzer(0.5f, -0.4f, "");
            SelectSite("SITE-M0", AddMeter("M0", 0.5f, 0.5f), 0.5f);
            long firstKey = DatabaseKey.Generate().Value;
            NonQuery(string.Format(CultureInfo.InvariantCulture,
                "INSERT INTO SiteDescription (SiteID, SiteDescription_Key, Customer, Meter_Key, MeterForm, Service, ServiceTypeFileName, Kt, " +
                "Enabled, LastModified) VALUES ('SITE-MM', {0}, 'Second', {1}, '9', '4W-WYE', 'S000F09.SRV', 0.5, 1, '2025-01-01 00:00:00')",
                firstKey, AddMeter("M1", 0.5f, 0.5f).Value));
            Configuration.MultipleMeter1 = "SITE-MM";
            string testTime = null, units = null;

            using (MnuMeterTesting menu = new MnuMeterTesting())
            {
                // The menu names this item itself; the string table has none.
                menu.SelectedIndex = IndexOfItem(menu, "Multiple Meter Test");
                Run(() => menu.ShowDialog(false),
                    Key("MnuMeterTesting", Keys.Return),
                    On("frmMultipleMeter", delegate(Form f)
                    {
                        testTime = Find<Label>(f, "lblTestTime").Text;
                        units = Find<Label>(f, "lblTestTimeUnits").Text;
                    }),
                    On("frmMultipleMeter", Write("txtRevs", "4")),
                    Key("frmMultipleMeter", Keys.F6),
                    When("PulseForm", PreTestCheckPassed, PressKey(Keys.F6)),
                    When("CaptureCustomerLoad", f => DataAcquisition.TestDataAvailable, PressKey(Keys.F6)));
            }

            // The test time is captioned in seconds.
            Assert.Equal(Text("TestTime"), testTime);
            Assert.Equal(Text("Seconds"), units);
            // The first site chosen became the current site and its meter was tested: 4 pulses,
            // the meter 0.4 % slow.
            Assert.Equal("SITE-MM", Program.Current.Site.SiteId);
            Assert.Equal("SITE-MM", Configuration.MultipleMeter1);
            DataTable stored = StoredIntervals(Program.Current.Site.MasterTestRecord.Key);
            Assert.Equal(1, stored.Rows.Count);
            Assert.Equal(4.0, Convert.ToDouble(stored.Rows[0]["MeasuredPulses"]), 3);
            Assert.InRange(Registration(stored.Rows[0], 0.5), 99.59, 99.61);
            Assert.Equal(TestPassFailStatus.Pass, Convert.ToInt32(stored.Rows[0]["Passed"]));
        }

        [Fact]
        public void CreepTestCountsTheTimeTheMeterIsWatchedAndKeepsTheMeterForm()
        {
            // A four-series analyzer with the meter in its socket adapter.
            StartAnalyzer(0.5f, 0.0f, "IsFourSeries=true\nHasMTA15ZConnected=true\n");
            Configuration.ComponentTestMeterForm = "16";
            string elapsed = null;

            using (Forms.frmCreepTest form = new Forms.frmCreepTest())
            {
                Run(() => form.ShowDialog(),
                    On("frmCreepTest", Pick("cboForm", "9")),
                    Key("frmCreepTest", Keys.F6),
                    When("frmCreepTest", f => Find<Label>(f, "lblTime").Text == "00h:00m:02s", delegate(Form f)
                    {
                        elapsed = Find<Label>(f, "lblTime").Text;
                        Press(f, Keys.F6);
                    }));
            }

            Assert.Equal("00h:00m:02s", elapsed);
            Assert.Equal("9", Configuration.ComponentTestMeterForm);
            Assert.Null(Program.Current.Component);
        }

        [Fact]
        public void CreepTestOnAnOriginalPowerMasterOffMainsPowerDoesNotStartWithoutItsGenerator()
        {
            // An original PowerMaster with the meter in its socket adapter drives the meter from
            // its own generator, which needs AC power.
            StartAnalyzer(0.5f, 0.0f, "IsOriginalPowerMaster=true\nHasMTA15ZConnected=true\nPluggedIntoAC=false\n");
            string shown = null;
            bool counting = true, formShown = false;

            using (Forms.frmCreepTest form = new Forms.frmCreepTest())
            {
                Run(() => form.ShowDialog(),
                    On("frmCreepTest", Pick("cboForm", "9")),
                    Key("frmCreepTest", Keys.F6),
                    On("frmCreepTest", delegate(Form f)
                    {
                        shown = Find<Label>(f, "lblTime").Text;
                        counting = ((Timer)Field(f, "tmrCreep")).Enabled;
                        formShown = Find<ComboBox>(f, "cboForm").Visible;
                        f.Close();
                    }));
            }

            // The failure is shown, no time is counted and the meter form can still be chosen.
            Assert.Equal(Text("CommunicationFailure"), shown);
            Assert.False(counting);
            Assert.True(formShown);
        }

        [Fact]
        public void EventTableListsEachSignalLeavingItsBandWithItsStartAndStopTimes()
        {
            StartAnalyzer(0.5f, 0.0f, "");
            // A data trend file: its header, then a reference record and four records a second
            // apart. SV A rises 25 % at 1 s and is back at 3 s; SI B drops 20 % at 2 s for good;
            // W A stays at -100 W, power flowing back.
            string file = Path.Combine(m_folder, "trend.datatrend");
            WriteTrendFile(file, "MeasurementsAvailable=21,42,51;MeasurementsSelected=21,42,51", new DateTime(2025, 5, 1, 10, 0, 0), 5,
                delegate(int record, int field)
                {
                    if (field == 0 && (record == 1 || record == 2)) return 125f;
                    if (field == 5 && record >= 2) return 80f;
                    if (field == 16) return -100f;
                    return 100f;
                });
            SelectedSignalList labels = new SelectedSignalList();
            labels.Add(TestConst.MeasurementId.SV_A, "S0");
            labels.Add(TestConst.MeasurementId.SI_B, "S5");
            labels.Add(TestConst.MeasurementId.W_A, "S16");

            List<string> rows = new List<string>();
            // The band is 10 % below to 20 % above the reference.
            using (Forms.frmEventTable form = new Forms.frmEventTable(file, labels, 5, 0.1f, 0.2f))
            {
                Run(() => form.ShowDialog(),
                    On("frmEventTable", delegate(Form f)
                    {
                        foreach (ListViewItem item in Find<ListView>(f, "lvEventTable").Items)
                        {
                            rows.Add(string.Join("/", new[] { item.SubItems[0].Text, item.SubItems[1].Text, item.SubItems[2].Text, item.SubItems[3].Text }));
                        }
                    }),
                    Key("frmEventTable", Keys.Escape));
            }

            // Signal 0 is out of band from 1 s to 2 s; signal 5 from 2 s to the end, at 4 s;
            // signal 16 never leaves its band.
            Assert.Equal(new[] { "1/1/2/S0", "2/2/4/S5" }, rows.ToArray());
        }

        [Fact]
        public void DemandTestResultsShowEachIntervalAsDemandAndTheAverageMinimumAndMaximum()
        {
            StartAnalyzer(0.5f, 0.0f, "");
            SelectSite("SITE-DR", AddMeter("R1", 0.5f, 0.5f), 0.5f);
            // Three five minute intervals of 150, 160 and 170 Wh, then the test overall.
            List<MeterTestInterval> intervals = Program.TestData.MeterTestIntervals;
            intervals.Clear();
            float[] wh = { 150f, 160f, 170f, 480f };
            float[] registration = { 100.1f, 99.9f, 100.2f, 100.07f };
            for (int i = 0; i < 4; i++)
            {
                float[] v = { 120, 120, 120, 120 + i };
                float[] c = { 5, 5, 5, 5 };
                float[] pf = { 1, 1, 1, 1 };
                float[] w = { 0, 0, 0, wh[i] };
                float[] zero = new float[4];
                intervals.Add(new MeterTestInterval(new DateTime(2025, 5, 1, 10, 5 * (i + 1), 0), 300, 0, 0, 10, v, c, zero, zero, w, w, zero, pf, registration[i], null));
            }

            string[] shown = null;
            using (Forms.DisplayCustomerLoadWithDemand form = new Forms.DisplayCustomerLoadWithDemand(Program.Current, true, false))
            {
                Run(() => form.ShowDialog(),
                    On("DisplayCustomerLoadWithDemand", delegate(Form f)
                    {
                        Ui.DisplayTable.Cell[,] cells = ((Ui.DisplayTable)Field(f, "tblInterval")).Cells;
                        Ui.DisplayTable.Cell[,] summary = ((Ui.DisplayTable)Field(f, "tblSummary")).Cells;
                        shown = new[] { cells[6, 0].Text, cells[6, 1].Text, cells[6, 3].Text, cells[9, 2].Text,
                            summary[4, 0].Text, summary[4, 1].Text, summary[4, 2].Text, summary[7, 0].Text, summary[1, 0].Text };
                    }),
                    Key("DisplayCustomerLoadWithDemand", Keys.F6));
            }

            // Five minute energies are shown as demand, 12 times as much, in kW from the first:
            // 1.80, 1.92, 2.04 kW, summed to 5.76 kW; the registration and the voltage (120, 121,
            // 122 V) are averaged.
            Assert.Equal(new[] { "k" + Text("WattChar"), "1.80", "2.04", "99.900", "5.76", "1.80", "2.04", "100.067", "121.000" }, shown);
        }
    }
}
