using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Product.Forms;
using Xunit;
using static Product.Tests.FormHelpers;
using Timer = System.Windows.Forms.Timer;

namespace Product.Tests
{
    /// <summary>
    /// The component test (frmComponentMeterTest, the form MnuTestTesting opens) and the
    /// integrated site test review (the form the main menu's Integrated site test opens), each on
    /// its own database put in place of Program.Database.
    /// </summary>
    public class ComponentTestTests : ProgramFixture
    {
        public ComponentTestTests()
        {
            File.Delete(ConfigFile);
            Configuration.Read();
        }

        /// <summary>
        /// A form 9S meter model, the model a component test picks.
        /// </summary>
        private static DatabaseKey AddMeter(string model, float kt)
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
                row.AccuracyClass = 0.2f;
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

        private static T Field<T>(object form, string name)
        {
            for (Type type = form.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (field != null)
                {
                    return (T)field.GetValue(form);
                }
            }
            throw new MissingFieldException(form.GetType().Name, name);
        }

        /// <summary>
        /// Shows the form as a dialog and, once it is up, does act on it; a form still open after
        /// a minute is closed so the test fails instead of hanging.
        /// </summary>
        private static DialogResult ShowAndDo(Form form, Action<Form> act)
        {
            bool done = false;
            int ticks = 0;
            using (Timer timer = new Timer())
            {
                timer.Interval = 100;
                timer.Tick += delegate
                {
                    if (!done && form.Visible)
                    {
                        done = true;
                        act(form);
                    }
                    else if (++ticks > 600)
                    {
                        timer.Stop();
                        form.Close();
                    }
                };
                timer.Start();
                DialogResult result = form.ShowDialog();
                timer.Stop();
                Assert.True(done);
                return result;
            }
        }

        [Fact]
        public void ComponentTestStoresTheMeterEnteredAsTheCurrentComponent()
        {
            DatabaseKey meter = AddMeter("CT-9", 7.2f);
            using (frmComponentMeterTest form = new frmComponentMeterTest(false))
            {
                DialogResult result = ShowAndDo(form, delegate(Form f)
                {
                    ComboBox forms = Field<ComboBox>(f, "cboForm");
                    forms.SelectedIndex = forms.FindStringExact("9");
                    Field<ComboBox>(f, "cboMeterModel").SelectedIndex = 0;
                    // The first change reloads the meter model's Kt, so the Kt is typed after it.
                    Field<TextBox>(f, "txtMfgSn").Text = "MFG-42";
                    Field<TextBox>(f, "txtMeterNo").Text = "M-7";
                    Field<TextBox>(f, "txtKt").Text = "1.8";
                    Field<TextBox>(f, "txtRevs").Text = "3";
                    Field<TextBox>(f, "txtSeconds").Text = "";
                    Press(f, Keys.F6);
                });
                Assert.Equal(DialogResult.OK, result);
            }

            ComponentTestRecordInfo current = Program.Current.Component;
            Assert.NotNull(current);
            ComponentTestRecordInfo stored = ComponentTestRecordInfo.Load(current.Key);
            Assert.Equal("MFG-42", stored.CompSN);
            Assert.Equal("M-7", stored.CompCustSN);
            Assert.Equal(1.8f, stored.Kt, 4);
            Assert.Equal(ComponentTestRecordInfo.METER, stored.ComponentType);
            Assert.Equal(meter, stored.ComponentKey);
            Assert.Equal(3, Program.EditedSiteTestSetup.TestRevs);
            // A blank test time falls back to 0 seconds.
            Assert.Equal(0, Program.EditedSiteTestSetup.TestSeconds);
            Assert.Equal("MFG-42", Configuration.ComponentTestMfgSN);
        }

        [Fact]
        public void ComponentTestWithoutMeterModelsWaitsForTheKtAndTakesTheDefaultServiceType()
        {
            // No meter model is in the database, so no service type can be chosen either.
            Exception[] thrown = new Exception[2];
            bool keptOpen = false;
            using (frmComponentMeterTest form = new frmComponentMeterTest(false))
            {
                DialogResult result = ShowAndDo(form, delegate(Form f)
                {
                    Field<TextBox>(f, "txtMfgSn").Text = "MFG-43";
                    // Next without a Kt stays on the form for it to be typed.
                    Field<TextBox>(f, "txtKt").Text = "";
                    thrown[0] = Record.Exception(() => Press(f, Keys.F6));
                    keptOpen = f.DialogResult == DialogResult.None;
                    Field<TextBox>(f, "txtKt").Text = "1.8";
                    thrown[1] = Record.Exception(() => Press(f, Keys.F6));
                });
                Assert.Equal(new Exception[2], thrown);
                Assert.True(keptOpen);
                Assert.Equal(DialogResult.OK, result);
            }

            ComponentTestRecordInfo stored = ComponentTestRecordInfo.Load(Program.Current.Component.Key);
            Assert.Equal("MFG-43", stored.CompSN);
            Assert.Equal(1.8f, stored.Kt, 4);
            Assert.Equal(DatabaseKey.Empty, stored.ComponentKey);
            Assert.Equal("S000F09.SRV", stored.ServiceTypeFileName);
        }

        [Fact]
        public void SiteTestReviewHandsTheEditedSetupToTheIntegratedSiteTest()
        {
            // A site of service type S000F09 whose test setup is a customer load test of 5 revs
            // or 60 seconds, selected as Select Site does.
            long setupKey = DatabaseKey.Generate().Value;
            NonQuery(string.Format(CultureInfo.InvariantCulture,
                "INSERT INTO TestSetup (TestSetup_Key, Name, TestRevs, DemandInterval, TestTime, HasCTTest, HasPTTest, LastModified, " +
                "HasPhantomLoadTest, HasCustomerLoadTest, DoCustomerLoadwithDemand, SyncDemandToRealTime, EnergyTestMode) " +
                "VALUES ({0}, 'ST-1', 5, 15, 60, 0, 0, '2025-01-01 00:00:00', 0, 1, 0, 0, 2)", setupKey));
            DatabaseKey meter = AddMeter("CT-9", 7.2f);
            long siteKey = DatabaseKey.Generate().Value;
            NonQuery(string.Format(CultureInfo.InvariantCulture,
                "INSERT INTO SiteDescription (SiteID, SiteDescription_Key, Customer, Meter_Key, MeterSN, MeterNumber, MeterForm, Service, " +
                "ServiceTypeFileName, Kt, Enabled, LastModified, TestSetup_Key) VALUES ('S-1', {0}, 'Customer', {1}, 'SN-1', 'M-1', '9', " +
                "'4W-WYE', 'S000F09.SRV', 7.2, 1, '2025-01-01 00:00:00', {2})", siteKey, meter.Value, setupKey));
            SiteInfo site = SiteInfo.Load(new DatabaseKey(siteKey), null);
            Program.Current.Site = site;
            Assert.True(site.HasTestSetup);

            string shownRevs = null;
            using (frmIntegratedSiteTestReview review = new frmIntegratedSiteTestReview())
            {
                DialogResult result = ShowAndDo(review, delegate(Form f)
                {
                    shownRevs = Field<TextBox>(f, "txtTestRevs").Text;
                    Field<TextBox>(f, "txtTestRevs").Text = "8";
                    Field<CheckBox>(f, "chkCustomerLoad").Checked = false;
                    Press(f, Keys.F6);
                });
                Assert.Equal(DialogResult.OK, result);
            }

            Assert.Equal("5", shownRevs);
            SiteTestSetupInfo edited = Program.EditedSiteTestSetup;
            Assert.Equal(8, edited.TestRevs);
            Assert.Equal(60, edited.TestSeconds);
            Assert.False(edited.HasCustomerLoadTest);
            // The site's stored setup is left as it was.
            Assert.True(site.OriginalSiteTestSetup.HasCustomerLoadTest);
            // With every part unchecked the sequence runs nothing and ends as cancelled.
            Assert.Equal(DialogResult.Cancel, TestAutomation.RunIntegratedSiteTest());
        }
    }
}
