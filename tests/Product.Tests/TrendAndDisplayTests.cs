using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Product.CustomControls;
using Product.Forms;
using Xunit;
using static Product.Tests.FormHelpers;

namespace Product.Tests
{
    /// <summary>
    /// Data trending, transducer testing and the display modes, on readings given to the device
    /// stand-in.
    /// </summary>
    public class TrendAndDisplayTests
    {
        /// <summary>
        /// Runs action on an analyzer whose readings are the given settings of the device
        /// stand-in.
        /// </summary>
        private static void OnDevice(string settings, Action action)
        {
            string file = Path.Combine(Path.GetTempPath(), "TrendAndDisplayTests." + Guid.NewGuid().ToString("N") + ".settings");
            string saved = Environment.GetEnvironmentVariable("ANALYZER_DEVICE_SETTINGS");
            File.WriteAllText(file, settings);
            Environment.SetEnvironmentVariable("ANALYZER_DEVICE_SETTINGS", file);
            try
            {
                Configuration.Read();
                DataAcquisition.Init();
                action();
            }
            finally
            {
                Environment.SetEnvironmentVariable("ANALYZER_DEVICE_SETTINGS", saved);
                File.Delete(file);
            }
        }

        /// <summary>
        /// What to do on a form of the named class once it has been in front for the given
        /// milliseconds.
        /// </summary>
        private sealed class Step
        {
            public readonly string FormName;
            public readonly int After;
            public readonly Action<Form> Act;

            public Step(string formName, int after, Action<Form> act)
            {
                FormName = formName;
                After = after;
                Act = act;
            }
        }

        /// <summary>
        /// Runs show (which opens a dialog and waits for it) while the steps are taken in turn,
        /// each posted to the form in front once it is of the class the step names and has been
        /// there long enough. Forms still open 20 s after the last step (or a step whose form
        /// never comes) are closed, so the test fails instead of hanging.
        /// </summary>
        private static void WhileShown(Action show, params Step[] steps)
        {
            Form front = null;
            DateTime shownAt = DateTime.MinValue;
            int next = 0;
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer())
            {
                timer.Interval = 100;
                timer.Tick += delegate
                {
                    FormCollection open = Application.OpenForms;
                    Form now = (open.Count > 0) ? open[open.Count - 1] : null;
                    if (now != front)
                    {
                        front = now;
                        shownAt = DateTime.Now;
                    }
                    int elapsed = (int)(DateTime.Now - shownAt).TotalMilliseconds;
                    if (next < steps.Length && front != null && front.Visible && front.GetType().Name == steps[next].FormName
                        && elapsed >= steps[next].After)
                    {
                        // Posted, so a dialog the step opens runs its loop outside this tick.
                        Action<Form> act = steps[next++].Act;
                        Form on = front;
                        on.BeginInvoke((MethodInvoker)delegate { act(on); });
                    }
                    else if (elapsed > 20000)
                    {
                        timer.Stop();
                        for (int i = open.Count - 1; i >= 0; i--)
                        {
                            open[i].Close();
                        }
                    }
                };
                timer.Start();
                show();
            }
            Assert.Equal(steps.Length, next);
        }

        /// <summary>
        /// Picks the menu's item of the given text and chooses it.
        /// </summary>
        private static Step Choose(string menuName, string itemText)
        {
            return new Step(menuName, 0, delegate(Form menu)
            {
                int index = 0;
                foreach (object item in (IEnumerable)typeof(Ui.Menu).GetField("m_items", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(menu))
                {
                    if ((string)item.GetType().GetField("Text").GetValue(item) == itemText)
                    {
                        ((Ui.Menu)menu).SelectedIndex = index;
                        Press(menu, Keys.Return);
                        return;
                    }
                    index++;
                }
                throw new InvalidOperationException("No item " + itemText);
            });
        }

        /// <summary>
        /// The four-wire wye service (form 16) of the stand-in's service type files.
        /// </summary>
        private static ServiceType WyeService()
        {
            InstallServiceTypes();
            ServiceType serviceType = new ServiceType();
            serviceType.Load("S000F16.SRV");
            return serviceType;
        }

        private static object Field(object owner, string name)
        {
            return owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        [Fact]
        public void TrendCapturedToItsFileIsReadBackWithItsSignalsAndGraphed()
        {
            // 120 V and 5 A on phase A; the stand-in's clock runs four times fast, so the six
            // one-second intervals take a second and a half.
            OnDevice("VoltageA=120\nCurrentA=5\nTimeScale=4\n", delegate
            {
                string file = Path.Combine(Path.GetTempPath(), "TrendAndDisplayTests." + Guid.NewGuid().ToString("N") + ".datatrend");
                DataTrendSetup setup;
                using (DataTrendSignalSelector selector = new DataTrendSignalSelector())
                {
                    // SV_A is 0x21 and SI_A 0x41 in the selector's status string.
                    selector.StatusString = "MeasurementsAvailable=21,41; MeasurementsSelected=21,41";
                    setup = new DataTrendSetup(file, "SITE 7", false, 1, 0, 0, 6, selector.SelectedSignals, 0.05f, 0.05f, selector.StatusString);
                }
                try
                {
                    DataAcquisition.DoDataTrending(setup);
                    DateTime giveUp = DateTime.Now.AddSeconds(15);
                    while (DataAcquisition.Busy && DateTime.Now < giveUp)
                    {
                        Thread.Sleep(50);
                    }
                    Assert.False(DataAcquisition.Busy);

                    using (DataTrendFileReader reader = new DataTrendFileReader(new DataTrendSetup(file)))
                    {
                        Assert.Equal(6, reader.NumRecords);
                        Assert.InRange(reader.TotalTimeSeconds, 5.9f, 6.5f);
                        Assert.Equal("SITE 7", reader.Setup.SiteId);
                        Assert.Equal(6u, reader.Setup.EstimatedSecondsForTest);
                        Assert.Equal(new[] { TestConst.MeasurementId.SV_A, TestConst.MeasurementId.SI_A }, reader.Setup.Signals.MeasurementIds);
                        float[] reference = reader.GetReferenceMeasurements(reader.Setup.Signals);
                        Assert.Equal(120f, reference[0], 2);
                        Assert.Equal(5f, reference[1], 2);

                        // Six records on a 400 pixel graph are stored one by one, 80 pixels a
                        // second from the first; the last would fall on pixel 400, past the edge.
                        DataTrendView view = new DataTrendView(reader.Setup.Signals, 400);
                        view.LoadFromStream(reader, 0, reader.NumRecords, reader.Setup.EventHighRatio, reader.Setup.EventLowRatio);
                        Assert.Equal(5, view.NumPointsInMemory);
                        Assert.Equal(0, view.DataPointArray[0].PixelOffset);
                        Assert.InRange(view.DataPointArray[1].PixelOffset, 60, 100);
                        Assert.Equal(120f, view.SignalArray[0].Y[4], 2);
                        Assert.Empty(view.SignalArray[0].PowerQualityEvents);
                    }
                }
                finally
                {
                    File.Delete(file);
                }
            });
        }

        [Fact]
        public void ScannedTrendMarksThePeriodsOutsideTheEventLimits()
        {
            // Reference 120 V with 5 % limits: high at 126 V and above, low at 114 V and below.
            SelectedSignalList signals = new SelectedSignalList();
            signals.Add(TestConst.MeasurementId.SV_A, "SVa");
            DataTrendView view = new DataTrendView(signals, 100);
            float[] volts = { 120, 121, 127, 128, 120, 113, 112, 120, 127, 120 };
            view.BeginProcessing(0, volts.Length, 0, volts.Length - 1, 0.05, 0.05, new float[] { 120 });
            for (int x = 0; x < volts.Length; x++)
            {
                view.Process(x, new float[] { volts[x] });
            }
            view.EndProcessing();

            PowerQualityEvent[] events = view.SignalArray[0].PowerQualityEvents.ToArray();
            Assert.Equal(3, events.Length);
            Assert.Equal(new object[] { 2f, 3f, PowerQuality.High }, new object[] { events[0].Start, events[0].End, events[0].Type });
            Assert.Equal(new object[] { 5f, 6f, PowerQuality.Low }, new object[] { events[1].Start, events[1].End, events[1].Type });
            Assert.Equal(new object[] { 8f, 8f, PowerQuality.High }, new object[] { events[2].Start, events[2].End, events[2].Type });
            // 8 V above 120 V is the greatest change: 6.67 %.
            Assert.Equal(6.667f, view.GreatestPercentChange, 2);
        }

        /// <summary>
        /// Writes a trend file of the records given (the setup's configuration string, one record
        /// a second), opens the data trend graphs over it through their setup (F6) and acts on the
        /// graphs once they have read the file, after adjust has acted on the setup if given; the
        /// graphs are closed and the file deleted after.
        /// </summary>
        private static void OnTrendGraphs(string configuration, int records, Func<int, int, float> value, Action<Form> act, Action<Form> adjust = null)
        {
            string file = Path.Combine(Path.GetTempPath(), "TrendAndDisplayTests." + Guid.NewGuid().ToString("N") + ".datatrend");
            WriteTrendFile(file, configuration, new DateTime(2025, 3, 4, 10, 30, 0), records, value);
            try
            {
                // The graphs ask for the setup (AlterDataTrendSetup) as they are made.
                WhileShown(delegate { using (DisplayDataTrendGraphs graphs = new DisplayDataTrendGraphs(new DataTrendSetup(file))) graphs.ShowDialog(); },
                    new Step("AlterDataTrendSetup", 0, delegate(Form setup)
                    {
                        if (adjust != null)
                        {
                            adjust(setup);
                        }
                        Press(setup, Keys.F6);
                    }),
                    new Step("DisplayDataTrendGraphs", 0, delegate(Form f)
                    {
                        // The graphs read the file when first painted.
                        f.Refresh();
                        act(f);
                        f.Close();
                    }));
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void TrendGraphsOpenOnAScaleHoldingTheGreatestPercentChangeOfAllSignals()
        {
            // From the eleventh record on, SV A is up 5 % (6 V), SI B 20 % (1 A) and V THD A 41 %
            // (1.23 %): the greatest change in its own units is SV A's, the greatest in percent
            // THD's.
            double[] scales = null;
            OnTrendGraphs("IntervalLength=1;EventHighRatio=0.03;EventLowRatio=0.03;MeasurementsAvailable=21,42,91;MeasurementsSelected=21,42,91",
                20, (record, field) => (field == 0 ? 120f : field == 5 ? 5f : field == 32 ? 3f : 0f)
                    * (record < 10 ? 1f : field == 0 ? 1.05f : field == 5 ? 1.2f : 1.41f),
                f => scales = new[] { ((DataTrendDisplayGraph)Field(f, "fullGraph")).YScaleMax, ((DataTrendDisplayGraph)Field(f, "partGraph")).YScaleMax });
            // 41 % is shown on the next round scale above it in both graphs.
            Assert.Equal(new[] { 50.0, 50.0 }, scales);
        }

        [Fact]
        public void EventModePlusHalvesTheBottomGraphsWindowAroundTheEventAndMinusDoublesIt()
        {
            // 40 records a second apart; SV A is 10 V over its 120 V reference in records 20 to 25.
            List<long[]> windows = new List<long[]>();
            OnTrendGraphs("IntervalLength=1;EventHighRatio=0.05;EventLowRatio=0.05;MeasurementsAvailable=21;MeasurementsSelected=21",
                40, (record, field) => field > 0 ? 0f : record >= 20 && record <= 25 ? 130f : 120f, delegate(Form f)
                {
                    foreach (Keys key in new[] { Keys.F1, Keys.F3, Keys.F2 })
                    {
                        // Event mode, then "+", then "-"; after each, the first record shown and
                        // the number shown (the last record of the window falls on the graph's
                        // right edge, past its last pixel).
                        Press(f, key);
                        DataTrendView view = ((DataTrendDisplayGraph)Field(f, "partGraph")).View;
                        windows.Add(new long[] { view.StartPointIndex, view.NumPointsInMemory + 1 });
                    }
                });
            // The event's six records with as many again on each side, then the middle half
            // around the event, then twice that again.
            Assert.Equal(new[] { new long[] { 13, 20 }, new long[] { 17, 10 }, new long[] { 12, 20 } }, windows.ToArray());
        }

        [Fact]
        public void TrendGraphsMarkEventsByTheLimitsEditedInTheirSetup()
        {
            // SV A is 10 V (8.3 %) over its 120 V reference in records 20 to 25: an event by the
            // file's 5 % limits, none by the 90 % set in the setup.
            int events = -1;
            OnTrendGraphs("IntervalLength=1;EventHighRatio=0.05;EventLowRatio=0.05;MeasurementsAvailable=21;MeasurementsSelected=21",
                40, (record, field) => field > 0 ? 0f : record >= 20 && record <= 25 ? 130f : 120f,
                f => events = ((DataTrendDisplayGraph)Field(f, "fullGraph")).View.SignalArray[0].PowerQualityEvents.Count
                    + ((DataTrendDisplayGraph)Field(f, "partGraph")).View.SignalArray[0].PowerQualityEvents.Count,
                setup => { Write("txtEventHi", "90")(setup); Write("txtEventLo", "90")(setup); });
            Assert.Equal(0, events);
        }

        [Fact]
        public void TrendFileOfFewerThanFiveRecordsIsReadAndGraphed()
        {
            long records = -1;
            float[] graphed = null;
            OnTrendGraphs("IntervalLength=1;EventHighRatio=0.05;EventLowRatio=0.05;MeasurementsAvailable=21;MeasurementsSelected=21",
                3, (record, field) => field > 0 ? 0f : 120f + record, delegate(Form f)
                {
                    records = ((DataTrendFileReader)Field(f, "m_reader")).NumRecords;
                    DataTrendView view = ((DataTrendDisplayGraph)Field(f, "fullGraph")).View;
                    graphed = new float[view.NumPointsInMemory];
                    Array.Copy(view.SignalArray[0].Y, graphed, graphed.Length);
                });
            Assert.Equal(3, records);
            Assert.Equal(new[] { 120f, 121f }, graphed);
        }

        /// <summary>
        /// Runs action on a database of its own in place of the program's, and puts the
        /// program's configuration file back afterwards.
        /// </summary>
        private static void OnDatabase(Action action)
        {
            string folder = Path.Combine(Path.GetTempPath(), "TrendAndDisplayTests" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string savedConfig = File.Exists(ConfigFile) ? File.ReadAllText(ConfigFile) : null;
            object programDatabase = DatabaseField.GetValue(null);
            TordeniaDatabase database = new TordeniaDatabase(Path.Combine(folder, "PowerMasterDatabase.sdf"));
            DatabaseField.SetValue(null, database);
            try
            {
                database.UpgradeSqlCeDatabaseFormatIfNecessary();
                TordeniaDatabaseUpgrader.EnsureDatabaseIsCurrentVersion(database, 0, "SN0001");
                action();
            }
            finally
            {
                Program.Current.Site = null;
                database.Close();
                DatabaseField.SetValue(null, programDatabase);
                if (savedConfig == null)
                {
                    File.Delete(ConfigFile);
                }
                else
                {
                    File.WriteAllText(ConfigFile, savedConfig);
                }
                Configuration.Read();
                Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// Adds a four-wire wye site to the database and makes it the current one, as the meter
        /// testing menu asks.
        /// </summary>
        private static void SelectSite()
        {
            InstallServiceTypes();
            long siteKey = DatabaseKey.Generate().Value;
            NonQuery(string.Format(CultureInfo.InvariantCulture,
                "INSERT INTO SiteDescription (SiteID, SiteDescription_Key, Customer, MeterForm, Service, ServiceTypeFileName, Enabled, LastModified) "
                + "VALUES ('SITE-TX', {0}, 'Customer', '16', '4W-WYE', 'S000F16.SRV', 1, '2025-01-01 00:00:00')", siteKey));
            Program.Current.Site = SiteInfo.Load(new DatabaseKey(siteKey), null);
        }

        [Theory]
        [InlineData(0, 500, "99.21%", 99.206, -0.794)]
        [InlineData(127, 377, "100.00%", 100.0, 0.0)]
        public void TransducerTestFromTheMainMenuStoresTheRegistrationOfTheInputWorkedBackFromItsOutput(
            int inputLow, int inputHigh, string shown, double registration, double error)
        {
            // 0 to 500 W in gives 4 to 20 mA out, so the 12 mA read stands for 250 W (for 127 to
            // 377 W, 127 + 125 = 252 W). The analyzer measures 3 x 120 V x 0.7 A = 252 W: the
            // transducer registers 250 / 252 = 99.21 %, an error of -0.79 % (or 100 % and 0 %).
            OnDevice("VoltageA=120\nVoltageB=120\nVoltageC=120\nCurrentA=0.7\nCurrentB=0.7\nCurrentC=0.7\n"
                + "CurrentAngleA=0\nCurrentAngleB=240\nCurrentAngleC=120\nVoltageHarmonics=\nCurrentHarmonics=\nAuxCurrent=12\n", delegate
            {
                OnDatabase(delegate
                {
                    SelectSite();
                    long transducerKey = DatabaseKey.Generate().Value;
                    NonQuery(string.Format(CultureInfo.InvariantCulture,
                        "INSERT INTO Transducer (Transducer_Key, Manufacturer, Model, ServiceTypeFileName, InputType, OutputType, InputMin, InputMax, "
                        + "OutputMin, OutputMax, TestVoltage, LastModified, Enabled) VALUES ({0}, 'Acme', 'TX-1', 'S000F16.SRV', 'W', 'mA', {1}, {2}, 4, 20, 0, "
                        + "'2025-01-01 00:00:00', 1)", transducerKey, inputLow, inputHigh));
                    string registrationShown = null;

                    using (MnuMain menu = new MnuMain())
                    {
                        WhileShown(delegate { menu.ShowDialog(false); },
                            Choose("MnuMain", Text("MeterTesting")),
                            Choose("MnuMeterTesting", Text("TransducerTest")),
                            Choose("MnuTransducerTesting", Text("TransducerTest")),
                            new Step("frmTransducerTest", 0, delegate(Form setup)
                            {
                                // The values last used are offered: the user types the transducer's.
                                ((TextBox)Field(setup, "txtSerialNumber")).Text = "SN 1";
                                ((TextBox)Field(setup, "txtInputLow")).Text = inputLow.ToString(CultureInfo.InvariantCulture);
                                ((TextBox)Field(setup, "txtInputHigh")).Text = inputHigh.ToString(CultureInfo.InvariantCulture);
                                ((TextBox)Field(setup, "txtOutputLow")).Text = "4";
                                ((TextBox)Field(setup, "txtOutputHigh")).Text = "20";
                                ((ComboBox)Field(setup, "cboInput")).Text = "W";
                                ((ComboBox)Field(setup, "cboOutput")).Text = "mA";
                                Press(setup, Keys.F6);
                            }),
                            // The form reads the transducer once a second while it runs; F1
                            // stops it and F6 is then Done.
                            new Step("TransducerTestForm", 1500, delegate(Form test)
                            {
                                registrationShown = ((Label)Field(test, "lblRegValue")).Text;
                                Press(test, Keys.F1);
                                Press(test, Keys.F6);
                            }),
                            new Step("MnuMeterTesting", 0, delegate(Form meterTesting) { Press(meterTesting, Keys.Escape); }),
                            new Step("MnuMain", 0, delegate(Form main) { main.Close(); }));
                    }

                    Assert.Equal(shown, registrationShown);
                    DataTable stored = new DataTable();
                    using (System.Data.SqlServerCe.SqlCeDataAdapter adapter = new System.Data.SqlServerCe.SqlCeDataAdapter(
                        "SELECT m.Registration, m.Error, m.TransducerMeasured, m.PowermasterMeasured, m.InputType, c.CompSN, c.ComponentType "
                        + "FROM TransducerTestMaster m JOIN ComponentTestRecord c ON c.ComponentTestRecord_Key = m.MasterTestRecord_Key",
                        Program.Database.OpenConnection))
                    {
                        adapter.Fill(stored);
                    }
                    Program.Database.Close();
                    Assert.Equal(1, stored.Rows.Count);
                    DataRow row = stored.Rows[0];
                    Assert.Equal(registration, Convert.ToDouble(row["Registration"]), 3);
                    Assert.Equal(error, Convert.ToDouble(row["Error"]), 3);
                    Assert.Equal(12.0, Convert.ToDouble(row["TransducerMeasured"]), 3);
                    Assert.Equal(252.0, Convert.ToDouble(row["PowermasterMeasured"]), 3);
                    Assert.Equal(new object[] { "W", "SN 1", 8 }, new object[] { row["InputType"], row["CompSN"], Convert.ToInt32(row["ComponentType"]) });
                    Assert.False(DataAcquisition.Busy);
                });
            });
        }

        [Fact]
        public void TransducerTestStartedWithNoTransducerToChooseAsksForOneAndStaysOpen()
        {
            OnDevice("AuxCurrent=12\n", () => OnDatabase(delegate
            {
                SelectSite();
                // The database's default transducer goes, so there is none to choose.
                NonQuery("DELETE FROM Transducer");
                string[] asked = null;
                using (MnuMain menu = new MnuMain())
                {
                    WhileShown(delegate { menu.ShowDialog(false); },
                        Choose("MnuMain", Text("MeterTesting")),
                        Choose("MnuMeterTesting", Text("TransducerTest")),
                        Choose("MnuTransducerTesting", Text("TransducerTest")),
                        new Step("frmTransducerTest", 0, delegate(Form setup)
                        {
                            ((TextBox)Field(setup, "txtSerialNumber")).Text = "SN 1";
                            ((TextBox)Field(setup, "txtInputLow")).Text = "0";
                            ((TextBox)Field(setup, "txtInputHigh")).Text = "500";
                            ((TextBox)Field(setup, "txtOutputLow")).Text = "4";
                            ((TextBox)Field(setup, "txtOutputHigh")).Text = "20";
                            Press(setup, Keys.F6);
                        }),
                        new Step("PromptForm", 0, delegate(Form prompt)
                        {
                            asked = new[] { prompt.Text, ((Ui.PromptForm)prompt).Message };
                            Press(prompt, Program.SmallScreen ? Keys.F4 : Keys.F6);
                        }),
                        // Answered, the prompt leaves the setup open.
                        new Step("frmTransducerTest", 0, delegate(Form setup) { setup.Close(); }),
                        new Step("MnuMeterTesting", 0, delegate(Form meterTesting) { Press(meterTesting, Keys.Escape); }),
                        new Step("MnuMain", 0, delegate(Form main) { main.Close(); }));
                }
                Assert.Equal(new[] { Text("MissingInformation"), string.Format(Text("PleaseEnterValueForItem"), Text("Transducer")) }, asked);
            }));
        }

        [Fact]
        public void F8HotKeyShowsTheVectorDiagramOfTheReadings()
        {
            // With the vectors' clock position at 3 (the default), phase A at 0 degrees points to
            // nine o'clock, phase B at 240 degrees to about one o'clock (150 degrees
            // counterclockwise from six).
            OnDevice("VoltageA=120\nVoltageB=120\nVoltageC=120\nVoltageAngleA=0\nVoltageAngleB=240\nVoltageAngleC=120\n"
                + "CurrentA=5\nCurrentB=5\nCurrentC=5\nCurrentAngleA=0\nCurrentAngleB=240\nCurrentAngleC=120\n", () => OnDatabase(delegate
            {
                Configuration.VectorClockPosition = 3;
                DataAcquisition.SetVectorClockPosition();
                Program.Current.TemporaryServiceType = WyeService();
                Bitmap drawn = null;
                GraphConst.GraphType shown = GraphConst.GraphType.PMGT_STATUS;
                try
                {
                    using (HotKeyManager hotKeys = new HotKeyManager())
                    {
                        WhileShown(delegate { hotKeys.HotKeyHandler(null, new KeyEventArgs(Keys.F8)); }, new Step("GraphCaptureForm", 0, delegate(Form front)
                        {
                            GraphViewport viewport = (GraphViewport)Field(front, "m_viewport");
                            shown = viewport.GraphType;
                            drawn = new Bitmap(viewport.Width, viewport.Height);
                            viewport.DrawToBitmap(drawn, new Rectangle(0, 0, viewport.Width, viewport.Height));
                            // The same hot key closes the graph again.
                            Press(front, Keys.F8);
                        }));
                    }
                }
                finally
                {
                    Program.Current.TemporaryServiceType = null;
                }

                Assert.Equal(GraphConst.GraphType.PMGT_VECTOR, shown);
                // The diagram's square starts 10 pixels in and 40 down, with a 10 pixel border
                // around the circle.
                int size = Math.Min(drawn.Height - 50, drawn.Width / 2);
                int radius = (size - 20) / 2;
                int originX = 20 + radius;
                int originY = 50 + radius;
                int along = radius * 3 / 4;
                Assert.Equal(Configuration.GetColor(0).ToArgb(), drawn.GetPixel(originX - along, originY).ToArgb());
                Assert.Equal(Configuration.GetColor(1).ToArgb(),
                    drawn.GetPixel(originX + (int)Math.Round(along * 0.5), originY - (int)Math.Round(along * 0.866)).ToArgb());
            }));
        }

        [Fact]
        public void F9HotKeyWithNoSiteAsksForTheProbesOnTheDefaultServiceTypeAndShowsThePowerMeter()
        {
            OnDevice("VoltageA=120\nCurrentA=5\n", () => OnDatabase(delegate
            {
                InstallServiceTypes();
                Program.Current.Site = null;
                Program.Current.TemporaryServiceType = null;
                string asked = null;
                GraphConst.GraphType shown = GraphConst.GraphType.PMGT_STATUS;
                try
                {
                    using (HotKeyManager hotKeys = new HotKeyManager())
                    {
                        WhileShown(delegate { hotKeys.HotKeyHandler(null, new KeyEventArgs(Keys.F9)); },
                            new Step("frmProbeSelectForComponentTest", 0, delegate(Form probes)
                            {
                                asked = ((Forms.frmProbeSelectForComponentTest)probes).ServiceType.FileName;
                                Press(probes, Keys.F6);
                            }),
                            new Step("GraphCaptureForm", 0, delegate(Form front)
                            {
                                shown = ((GraphViewport)Field(front, "m_viewport")).GraphType;
                                Press(front, Keys.F9);
                            }));
                    }
                    // The probes chosen stay with the service type for the next measurement.
                    Assert.Equal(ServiceType.Default.FileName, asked);
                    Assert.Equal(asked, Program.Current.TemporaryServiceType.FileName);
                }
                finally
                {
                    Program.Current.TemporaryServiceType = null;
                }
                Assert.Equal(GraphConst.GraphType.PMGT_POWER_METER, shown);
            }));
        }
    }
}
