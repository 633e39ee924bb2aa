using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Product.CustomControls;
using Product.Forms;
using Xunit;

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

        private const int WM_KEYDOWN = 0x100;

        /// <summary>
        /// Sends a key press to the form the way the message loop hands it over.
        /// </summary>
        private static void Press(Form form, Keys key)
        {
            Message message = Message.Create(form.Handle, WM_KEYDOWN, (IntPtr)(int)key, IntPtr.Zero);
            form.PreProcessMessage(ref message);
        }

        /// <summary>
        /// Runs show (which opens a dialog and waits for it) while step is called every 100 ms
        /// with the form in front and the milliseconds since it appeared; step returns true when
        /// it is done. A dialog still open after 20 s is closed, so the test fails instead of
        /// hanging.
        /// </summary>
        private static void WhileShown(Action show, Func<Form, int, bool> step)
        {
            DateTime shownAt = DateTime.MinValue;
            bool done = false;
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer())
            {
                timer.Interval = 100;
                timer.Tick += delegate
                {
                    FormCollection open = Application.OpenForms;
                    Form front = (open.Count > 0) ? open[open.Count - 1] : null;
                    if (front == null || !front.Visible)
                    {
                        return;
                    }
                    if (shownAt == DateTime.MinValue)
                    {
                        shownAt = DateTime.Now;
                    }
                    int elapsed = (int)(DateTime.Now - shownAt).TotalMilliseconds;
                    if (!done)
                    {
                        done = step(front, elapsed);
                    }
                    else if (elapsed > 20000)
                    {
                        timer.Stop();
                        front.Close();
                    }
                };
                timer.Start();
                show();
            }
            Assert.True(done);
        }

        /// <summary>
        /// The four-wire wye service (form 16) of the stand-in's service type files.
        /// </summary>
        private static ServiceType WyeService()
        {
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
        [Fact]
        public void TransducerTestRegistersTheInputWorkedBackFromItsOutput()
        {
            // 0 to 500 W in gives 4 to 20 mA out, so the 12 mA read stands for 250 W. The analyzer
            // measures 3 x 120 V x 0.7 A = 252 W: the transducer registers 250 / 252 = 99.21 %,
            // an error of -0.79 %.
            OnDevice("VoltageA=120\nVoltageB=120\nVoltageC=120\nCurrentA=0.7\nCurrentB=0.7\nCurrentC=0.7\n"
                + "CurrentAngleA=0\nCurrentAngleB=240\nCurrentAngleC=120\nVoltageHarmonics=\nCurrentHarmonics=\nAuxCurrent=12\n", delegate
            {
                Program.Current.TemporaryServiceType = WyeService();
                string registration = null;
                string error = null;
                try
                {
                    using (TransducerTestForm form = new TransducerTestForm("TX-1", 0, "SN 1", "Form 16", "S000F16.SRV",
                        "0", "500", "4", "20", "W", "mA"))
                    {
                        WhileShown(delegate { form.ShowDialog(); }, delegate(Form front, int elapsed)
                        {
                            // The form reads the transducer once a second while it runs.
                            if (elapsed < 1500)
                            {
                                return false;
                            }
                            Label value = (Label)Field(form, "lblRegValue");
                            if (registration == null)
                            {
                                registration = value.Text;
                                Press(form, Keys.F5);
                                return false;
                            }
                            error = value.Text;
                            form.Close();
                            return true;
                        });
                    }
                }
                finally
                {
                    Program.Current.TemporaryServiceType = null;
                }
                Assert.Equal("99.21%", registration);
                Assert.Equal("-0.79%", error);
                Assert.False(DataAcquisition.Busy);
            });
        }

        [Fact]
        public void F8HotKeyShowsTheVectorDiagramOfTheReadings()
        {
            // Phase A at 0 degrees points to nine o'clock, phase B at 240 degrees to about one
            // o'clock (150 degrees counterclockwise from six).
            OnDevice("VoltageA=120\nVoltageB=120\nVoltageC=120\nVoltageAngleA=0\nVoltageAngleB=240\nVoltageAngleC=120\n"
                + "CurrentA=5\nCurrentB=5\nCurrentC=5\nCurrentAngleA=0\nCurrentAngleB=240\nCurrentAngleC=120\n", delegate
            {
                Program.Current.TemporaryServiceType = WyeService();
                Bitmap drawn = null;
                GraphConst.GraphType shown = GraphConst.GraphType.PMGT_STATUS;
                try
                {
                    using (HotKeyManager hotKeys = new HotKeyManager())
                    {
                        WhileShown(delegate { hotKeys.HotKeyHandler(null, new KeyEventArgs(Keys.F8)); }, delegate(Form front, int elapsed)
                        {
                            GraphViewport viewport = (GraphViewport)Field(front, "m_viewport");
                            shown = viewport.GraphType;
                            drawn = new Bitmap(viewport.Width, viewport.Height);
                            viewport.DrawToBitmap(drawn, new Rectangle(0, 0, viewport.Width, viewport.Height));
                            // The same hot key closes the graph again.
                            Press(front, Keys.F8);
                            return true;
                        });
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
            });
        }
    }
}
