/*
 * Displays the result of a customer-load meter test as header/value rows in three list views: one
 * registration row, five test readings and five system readings. The constructor works out the
 * pass/fail error limit from the meter's accuracy class and builds the rows in a fixed order. It
 * also creates soft keys for trend graphs, basic-test graphs and exit, and rescales the layout on
 * the small screen. On Load, UpdateDisplay fills the value cells from the last test interval or
 * from one phase of the basic test data, then posts the test timestamp as a black or red
 * notification.
 */
namespace Product.Forms
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using System.ComponentModel;
    using Ui;

    /// <summary>Summary description for DisplayCustomerLoad.</summary>
    public class DisplayCustomerLoad : FullScreenForm
    {
        /// <summary>
        /// Soft key identifiers, passed as the second argument to SoftKeys.CreateKey.
        /// </summary>
        const int SK_DEMAND = 1;
        const int SK_METER_TREND = 2;
        const int SK_BASIC_TEST_DATA = 3;
        const int SK_CONTINUE = 6;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblFormSubtitle;
        private System.Windows.Forms.Label lblFormTitle;
        private System.Windows.Forms.ListView lvTestInfo;
        private System.Windows.Forms.ListView lvSysInfo;
        private System.Windows.Forms.Label lblTestInfo;
        private System.Windows.Forms.Label lblSysInfo;
        private System.Windows.Forms.ListView lvRegistration;

        private bool m_disposed;
        private Context m_testContext;
        /// <summary>
        /// Worked example: an accuracy class of 0.5 and a limit factor of 2 give 1.0. An interval
        /// with an undecided pass flag and a RegistrationError above 1.0 is then flagged as a
        /// possible error.
        /// </summary>
        private double m_errorLimit;       // Percent error above which the meter test is considered to have failed.

        /// <summary>
        /// Chooses the data source in UpdateDisplay: "All" uses the last test interval, and "A",
        /// "B" or "C" use phase index 0, 1 or 2 of the basic test data. Any other value leaves
        /// every reading at zero.
        /// </summary>
        private string m_phaseString;

        protected override void Dispose(bool disposing)
        {
            if (!m_disposed)
            {
                try
                {
                    if (disposing)
                    {
                        if (components != null)
                        {
                            components.Dispose();
                        }

                        // Throw away managed resources.
                        m_testContext = null;

                        lblFormSubtitle = null;
                        lblFormTitle = null;
                        lvTestInfo = null;
                        lvSysInfo = null;
                        lblTestInfo = null;
                        lblSysInfo = null;
                        lvRegistration = null;
                    }

                    // The flag is set only after managed cleanup finishes, but the base Dispose in
                    // finally still runs if that cleanup throws.
                    m_disposed = true;
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
        }

        #region Windows Form Designer generated code

        /// <summary>Required method for Designer support - do not modify the contents of this method with the code editor.</summary>
        private void InitializeComponent()
        {
            this.lblFormSubtitle = new System.Windows.Forms.Label();
            this.lblFormTitle = new System.Windows.Forms.Label();
            this.lvTestInfo = new System.Windows.Forms.ListView();
            this.lvSysInfo = new System.Windows.Forms.ListView();
            this.lblTestInfo = new System.Windows.Forms.Label();
            this.lblSysInfo = new System.Windows.Forms.Label();
            this.lvRegistration = new System.Windows.Forms.ListView();
            this.SuspendLayout();
            // 
            // lblFormSubtitle
            // 
            this.lblFormSubtitle.Font = new System.Drawing.Font("Tahoma", 17F, System.Drawing.FontStyle.Bold);
            this.lblFormSubtitle.Location = new System.Drawing.Point(223, 62);
            this.lblFormSubtitle.Name = "lblFormSubtitle";
            this.lblFormSubtitle.Size = new System.Drawing.Size(192, 28);
            this.lblFormSubtitle.Text = "Registration";
            this.lblFormSubtitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblFormTitle
            // 
            this.lblFormTitle.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.lblFormTitle.Location = new System.Drawing.Point(123, 30);
            this.lblFormTitle.Name = "lblFormTitle";
            this.lblFormTitle.Size = new System.Drawing.Size(392, 32);
            this.lblFormTitle.Text = "Customer Load Meter Test";
            this.lblFormTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lvTestInfo
            // 
            this.lvTestInfo.Font = new System.Drawing.Font("Tahoma", 19F, System.Drawing.FontStyle.Bold);
            this.lvTestInfo.FullRowSelect = true;
            this.lvTestInfo.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvTestInfo.Location = new System.Drawing.Point(13, 226);
            this.lvTestInfo.Name = "lvTestInfo";
            this.lvTestInfo.Size = new System.Drawing.Size(300, 160);
            this.lvTestInfo.TabIndex = 1;
            this.lvTestInfo.View = System.Windows.Forms.View.Details;
            // 
            // lvSysInfo
            // 
            this.lvSysInfo.Font = new System.Drawing.Font("Tahoma", 19F, System.Drawing.FontStyle.Bold);
            this.lvSysInfo.FullRowSelect = true;
            this.lvSysInfo.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvSysInfo.Location = new System.Drawing.Point(325, 226);
            this.lvSysInfo.Name = "lvSysInfo";
            this.lvSysInfo.Size = new System.Drawing.Size(300, 160);
            this.lvSysInfo.TabIndex = 2;
            this.lvSysInfo.View = System.Windows.Forms.View.Details;
            // 
            // lblTestInfo
            // 
            this.lblTestInfo.Font = new System.Drawing.Font("Tahoma", 19F, System.Drawing.FontStyle.Bold);
            this.lblTestInfo.Location = new System.Drawing.Point(13, 194);
            this.lblTestInfo.Name = "lblTestInfo";
            this.lblTestInfo.Size = new System.Drawing.Size(300, 32);
            this.lblTestInfo.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblSysInfo
            // 
            this.lblSysInfo.Font = new System.Drawing.Font("Tahoma", 19F, System.Drawing.FontStyle.Bold);
            this.lblSysInfo.Location = new System.Drawing.Point(325, 194);
            this.lblSysInfo.Name = "lblSysInfo";
            this.lblSysInfo.Size = new System.Drawing.Size(300, 32);
            this.lblSysInfo.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lvRegistration
            // 
            this.lvRegistration.Font = new System.Drawing.Font("Tahoma", 30F, System.Drawing.FontStyle.Bold);
            this.lvRegistration.FullRowSelect = true;
            this.lvRegistration.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvRegistration.Location = new System.Drawing.Point(48, 114);
            this.lvRegistration.Name = "lvRegistration";
            this.lvRegistration.Size = new System.Drawing.Size(496, 60);
            this.lvRegistration.TabIndex = 0;
            this.lvRegistration.View = System.Windows.Forms.View.Details;
            // 
            // DisplayCustomerLoad
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Controls.Add(this.lvRegistration);
            this.Controls.Add(this.lblSysInfo);
            this.Controls.Add(this.lblTestInfo);
            this.Controls.Add(this.lvSysInfo);
            this.Controls.Add(this.lvTestInfo);
            this.Controls.Add(this.lblFormTitle);
            this.Controls.Add(this.lblFormSubtitle);
            this.KeyPreview = true;
            this.Name = "DisplayCustomerLoad";
            this.Text = "DisplayCustomerLoad";
            this.Load += new System.EventHandler(this.Form_Load);
            this.ResumeLayout(false);
        }

        #endregion

        public DisplayCustomerLoad(
            Context testContext,
            string caption,
            string testDesc,
            string phaseString,
            float meterTestErrorLimits)
            : base(caption, Product.LowLevel.DataDll.TORDENIA_IsSmallScreen())
        {
            // Stored before the controls exist because only UpdateDisplay reads it, and that runs
            // later, from Load.
            m_phaseString = phaseString;

            this.InitializeComponent();

            this.ShowNotifications(true);

            float errorLimits = meterTestErrorLimits;
            {
                // Don't allow a 0% limit.
                if (errorLimits == 0.0)
                {
                    // A passed limit of exactly zero falls back to the configured default, so the
                    // computed limit cannot be zero just because the caller passed zero.
                    errorLimits = Configuration.MeterTestErrorLimits;
                }

                m_testContext = testContext;

                // The site meter's accuracy class is used when present. Otherwise the component's
                // class is used, so a context without a site needs a non-null Component.
                if (m_testContext.Site != null && m_testContext.Site.Meter != null)
                {
                    m_errorLimit = m_testContext.Site.Meter.AccuracyClass * errorLimits;
                }
                else
                {
                    m_errorLimit = m_testContext.Component.MeterAccuracyClass() * errorLimits;
                }
            }

            // The title and subtitle set here are replaced at the end of the constructor by
            // caption and the Registration string.
            lblFormTitle.Text = string.IsNullOrEmpty(testDesc) ? Resources.Strings.CustomerLoadMeterTest : testDesc;

            lblFormSubtitle.Text = string.Format("{0} Test", Program.EditedSiteTestSetup.EnergyTestModeString);
            lblTestInfo.Text = Resources.Strings.TestInfo;

            lblSysInfo.Text = Product.Resources.Formatter.SystemItemAbbrev(Resources.Strings.InformationAbbrev);

            // On the large screen the widths total 488, which fits the 496-pixel registration
            // list. The small-screen widths total 333, which fits its scaled width of 372.
            int lvcWidth = 300;
            int lvsWidth = 188;

            if (Product.LowLevel.DataDll.TORDENIA_IsSmallScreen())
            {
                lvcWidth = 205;
                lvsWidth = 128;
            }

            lvRegistration.Columns.Add("", lvcWidth, HorizontalAlignment.Center);
            lvRegistration.Columns.Add("", lvsWidth, HorizontalAlignment.Center);

            // A setting of 1 labels the single registration row as percent registration. Any other
            // value labels it as percent error.
            if (Configuration.PercentErrorOrRegistration == 1)
            {
                this.AddListViewItem(this.lvRegistration.Items, Resources.Strings.PercentRegistration);
            }
            else
            {
                this.AddListViewItem(this.lvRegistration.Items, Resources.Strings.PercentError);
            }

            lvcWidth = 146;
            lvsWidth = 150;

            if (Product.LowLevel.DataDll.TORDENIA_IsSmallScreen())
            {
                // This scales by 460/640 rather than 480/640, so 146 becomes 104 and 150 becomes
                // 107. Together they fit inside the 225-pixel width these lists get after
                // AdjustForSmallScreen.
                lvcWidth = (int)(lvcWidth * 460.0 / 640.0);
                lvsWidth = (int)(lvsWidth * 460.0 / 640.0);
            }

            lvTestInfo.Columns.Add("", lvcWidth, HorizontalAlignment.Center);
            lvTestInfo.Columns.Add("", lvsWidth, HorizontalAlignment.Right);

            {
                // UpdateDisplay writes the value cells by row index 0 to 4, so the row order here
                // must match the order of assignments there. The same applies to the system info
                // rows below.
                ListView.ListViewItemCollection x = this.lvTestInfo.Items;
                this.AddListViewItem(x, Resources.Strings.TimeSec);
                this.AddListViewItem(x, Resources.Strings.TimeLeft);
                this.AddListViewItem(x, Resources.Strings.PulsesExpectedAbbrev);
                this.AddListViewItem(x, Resources.Strings.PulsesActualAbbrev);
                this.AddListViewItem(x, Resources.Strings.MeterPowerFactorAbbrev);
            }

            lvSysInfo.Columns.Add("", lvcWidth, HorizontalAlignment.Center);
            lvSysInfo.Columns.Add("", lvsWidth, HorizontalAlignment.Right);

            {
                ListView.ListViewItemCollection x = this.lvSysInfo.Items;
                this.AddListViewItem(x, Resources.Strings.WattHourAbbrev);
                this.AddListViewItem(x, Resources.Strings.VaHourAbbrev);
                this.AddListViewItem(x, Resources.Strings.VarHourAbbrev);
                this.AddListViewItem(x, Configuration.VoltageChar);
                this.AddListViewItem(x, Resources.Strings.CurrentChar);
            }

            {
                SoftKeyPanel sk = this.SoftKeys;
                // The trend key appears only when trend data exists and the screen is large, so
                // its ternary always resolves to F5. The basic-test-data key likewise always gets
                // F3.
                if (Program.TestData.MeterTrendData != null)
                {
                    if (!Product.LowLevel.DataDll.TORDENIA_IsSmallScreen())
                    {
                        sk.CreateKey(0, SK_METER_TREND, Resources.Strings.ViewTrend, (Product.LowLevel.DataDll.TORDENIA_IsSmallScreen() ? Keys.F3 : Keys.F5), skMeterTrend_Press);
                    }
                }
                // The basic-test-data key is offered only when the context passed in is the very
                // same object as Program.Old, compared by reference.
                if (object.ReferenceEquals(testContext, Program.Old))
                {
                    if (!Product.LowLevel.DataDll.TORDENIA_IsSmallScreen())
                    {
                        sk.CreateKey(0, SK_BASIC_TEST_DATA, Resources.Strings.BasicTestData, (Product.LowLevel.DataDll.TORDENIA_IsSmallScreen() ? Keys.F1 : Keys.F3), skBasicTestData_Press);
                    }
                }
                // The exit key is always created, on F4 for the small screen and F6 otherwise.
                sk.CreateKey(0, SK_CONTINUE, Resources.Strings.Exit, (Product.LowLevel.DataDll.TORDENIA_IsSmallScreen() ? Keys.F4 : Keys.F6), skContinue_Press, NamedColors.SOFTKEY_LEGEND_BRIGHT_COLORS);
            }

            lblFormSubtitle.Text = Resources.Strings.Registration;
            lblFormTitle.Text = caption;

            // This must run last: it rescales positions and sizes set by InitializeComponent and
            // chains each control's Top off the one above it.
            this.AdjustForSmallScreen();
        }

        private void AdjustForSmallScreen()
        {
            // Horizontal values scale by 480/640. Label heights scale by 272/480 and list heights
            // by 272/400. Example: lvRegistration goes from 496×60 to 372×40, and the title height
            // goes from 32 to 18. Tops are rebuilt from a 5-pixel spacer and the previous
            // control's Bottom.
            if (Product.LowLevel.DataDll.TORDENIA_IsSmallScreen())
            {
                this.Width = 480;
                this.Height = 272;

                int spacer = 5;

                // lblFormTitle
                this.lblFormTitle.Top = spacer * 3;
                this.lblFormTitle.Left = (int)(this.lblFormTitle.Left * 480.0 / 640.0);
                this.lblFormTitle.Width = (int)(this.lblFormTitle.Width * 480.0 / 640.0);
                this.lblFormTitle.Height = (int)(this.lblFormTitle.Height * 272.0 / 480.0);
                this.lblFormTitle.Font = new Font("Tahoma", 13, FontStyle.Bold);

                // lblFormSubtitle
                this.lblFormSubtitle.Top = this.lblFormTitle.Bottom;
                this.lblFormSubtitle.Left = (int)(this.lblFormSubtitle.Left * 480.0 / 640.0);
                this.lblFormSubtitle.Width = (int)(this.lblFormSubtitle.Width * 480.0 / 640.0);
                this.lblFormSubtitle.Height = (int)(this.lblFormSubtitle.Height * 272.0 / 480.0);
                this.lblFormSubtitle.Font = new Font("Tahoma", 10, FontStyle.Bold);

                // lvRegistration.
                this.lvRegistration.Top = this.lblFormSubtitle.Bottom + spacer;
                this.lvRegistration.Left = (int)(this.lvRegistration.Left * 480.0 / 640.0);
                this.lvRegistration.Width = (int)(this.lvRegistration.Width * 480.0 / 640.0);
                this.lvRegistration.Height = (int)(this.lvRegistration.Height * 272.0 / 400.0);
                this.lvRegistration.Font = new Font("Tahoma", 17, FontStyle.Bold);

                // lblTestInfo.
                this.lblTestInfo.Top = this.lvRegistration.Bottom + spacer;
                this.lblTestInfo.Left = (int)(this.lblTestInfo.Left * 480.0 / 640.0);
                this.lblTestInfo.Width = (int)(this.lblTestInfo.Width * 480.0 / 640.0);
                this.lblTestInfo.Height = (int)(this.lblTestInfo.Height * 272.0 / 480.0);
                this.lblTestInfo.Font = new Font("Tahoma", 12, FontStyle.Bold);

                // lblSysInfo
                this.lblSysInfo.Top = this.lvRegistration.Bottom + spacer;
                this.lblSysInfo.Left = (int)(this.lblSysInfo.Left * 480.0 / 640.0);
                this.lblSysInfo.Width = (int)(this.lblSysInfo.Width * 480.0 / 640.0);
                this.lblSysInfo.Height = (int)(this.lblSysInfo.Height * 272.0 / 480.0);
                this.lblSysInfo.Font = new Font("Tahoma", 12, FontStyle.Bold);

                // lvTestInfo
                this.lvTestInfo.Top = this.lblTestInfo.Bottom;
                this.lvTestInfo.Left = (int)(this.lvTestInfo.Left * 480.0 / 640.0);
                this.lvTestInfo.Width = (int)(this.lvTestInfo.Width * 480.0 / 640.0);
                this.lvTestInfo.Height = (int)(this.lvTestInfo.Height * 272.0 / 400.0);
                this.lvTestInfo.Font = new Font("Tahoma", 10, FontStyle.Bold);

                // lvSysInfo
                this.lvSysInfo.Top = this.lblTestInfo.Bottom;
                this.lvSysInfo.Left = (int)(this.lvSysInfo.Left * 480.0 / 640.0);
                this.lvSysInfo.Width = (int)(this.lvSysInfo.Width * 480.0 / 640.0);
                this.lvSysInfo.Height = (int)(this.lvSysInfo.Height * 272.0 / 400.0);
                this.lvSysInfo.Font = new Font("Tahoma", 10, FontStyle.Bold);
            }
        }

        private void AddListViewItem(ListView.ListViewItemCollection items, string rowHeader)
        {
            // The empty second cell creates SubItems[1], which UpdateDisplay overwrites. Without
            // it, those writes would index past the row's sub-items.
            items.Add(new ListViewItem(new string[] { rowHeader, string.Empty }));
        }

        private void Form_Load(object sender, EventArgs e)
        {
            // Values are filled on Load, after the constructor has created every row that
            // UpdateDisplay indexes.
            this.UpdateDisplay();
        }

        private void skMeterTrend_Press(object sender, EventArgs e)
        {
            // Opens the trend graphs modally, and the using block disposes that form once it
            // closes.
            using (DisplayMeterTrendGraphs formDisplay = new DisplayMeterTrendGraphs(m_testContext, Program.TestData))
            {
                formDisplay.ShowDialog();
            }
        }

        private void skBasicTestData_Press(object sender, EventArgs e)
        {
            SiteInfo siteInfo = m_testContext.Site;
            GraphDisplayForm.GraphDisplayPossibilities graphs = new GraphDisplayForm.GraphDisplayPossibilities();

            // The power meter and vector graphs are always offered with an empty key. The harmonic
            // and waveform graphs are added only when the site has that data, and a null site
            // skips both.
            graphs.Add(GraphConst.GraphType.PMGT_POWER_METER, DatabaseKey.Empty);
            graphs.Add(GraphConst.GraphType.PMGT_VECTOR, DatabaseKey.Empty);

            if (null != siteInfo && siteInfo.HasHarmonicData)
            {
                graphs.Add(GraphConst.GraphType.PMGT_HARMONICS, siteInfo.HarmonicKey);
            }
            if (null != siteInfo && siteInfo.HasWaveformData)
            {
                graphs.Add(GraphConst.GraphType.PMGT_WAVEFORM, siteInfo.WaveformKey);
            }
            using (GraphDisplayForm formGraph = new GraphDisplayForm(GraphConst.GraphType.PMGT_POWER_METER, graphs))
            {
                formGraph.ShowDialog();
            }
        }

        private void skContinue_Press(object sender, EventArgs e)
        {
            // Setting DialogResult closes this form when it is shown modally and returns OK to the
            // caller.
            this.DialogResult = DialogResult.OK;
        }

        private void UpdateDisplay()
        {
            SiteTestSetupInfo siteTestSetupInfo = Program.EditedSiteTestSetup;
            TestData testData = Program.TestData;
            List<MeterTestInterval> allMeterTestIntervals = testData.MeterTestIntervals;
            // Always shows the most recent interval. The list must hold at least one interval, or
            // this index becomes -1 and throws.
            MeterTestInterval meterTestInterval = allMeterTestIntervals[allMeterTestIntervals.Count - 1];

            float wattHour = 0;
            float vaHour = 0;
            float varHour = 0;
            float pf = 0;
            float voltage = 0;
            float current = 0;


            BasicTestData basicTestData = Program.TestData.BasicTestData;

            // The phase checks are independent ifs on exact, case-sensitive strings, so at most
            // one branch matches.
            if (m_phaseString == "All")
            {
                wattHour = meterTestInterval.W;
                vaHour = meterTestInterval.Va;
                varHour = meterTestInterval.Var;
                pf = meterTestInterval.Pf;
                voltage = meterTestInterval.Voltage;
                current = meterTestInterval.Current;
            }
            if (m_phaseString == "A")
            {
                wattHour = basicTestData.Watts[0];
                vaHour = basicTestData.Va[0];
                varHour = basicTestData.Var[0];
                pf = basicTestData.Pf[0];
                voltage = basicTestData.VRms[0];
                current = basicTestData.IRms[0];
            }
            if (m_phaseString == "B")
            {
                wattHour = basicTestData.Watts[1];
                vaHour = basicTestData.Va[1];
                varHour = basicTestData.Var[1];
                pf = basicTestData.Pf[1];
                voltage = basicTestData.VRms[1];
                current = basicTestData.IRms[1];
            }
            if (m_phaseString == "C")
            {
                // When the third phase has an empty current designator, phase C shows the phase B
                // values at index 1.
                if (basicTestData.IDesignator[2].Length == 0)
                {
                    wattHour = basicTestData.Watts[1];
                    vaHour = basicTestData.Va[1];
                    varHour = basicTestData.Var[1];
                    pf = basicTestData.Pf[1];
                    voltage = basicTestData.VRms[1];
                    current = basicTestData.IRms[1];
                }
                else
                {
                    wattHour = basicTestData.Watts[2];
                    vaHour = basicTestData.Va[2];
                    varHour = basicTestData.Var[2];
                    pf = basicTestData.Pf[2];
                    voltage = basicTestData.VRms[2];
                    current = basicTestData.IRms[2];
                }
            }

            this.lvRegistration.Items[0].SubItems[1].Text = meterTestInterval.RegistrationString;

            // The setup picks the measured quantity from the watt, VA and VAR values, and the
            // expected pulse count is derived from it and the test data's Kt.
            double pulsesExpected = TestData.CalcPulsesExpected(siteTestSetupInfo.GetMeasuredQuantity(wattHour, vaHour, varHour), testData.Kt);

            {
                ListView.ListViewItemCollection x = this.lvTestInfo.Items;

                // Times use three decimals. Pulse counts and the power factor use four.
                x[0].SubItems[1].Text = meterTestInterval.TimeSeconds.ToString("N3");
                x[1].SubItems[1].Text = meterTestInterval.TimeRemaining.ToString("N3");
                x[2].SubItems[1].Text = pulsesExpected.ToString("N4");
                x[3].SubItems[1].Text = meterTestInterval.PulsesMeasured.ToString("N4");
                x[4].SubItems[1].Text = pf.ToString("N4");
            }

            {
                ListView.ListViewItemCollection x = this.lvSysInfo.Items;

                x[0].SubItems[1].Text = wattHour.ToString("N4");
                x[1].SubItems[1].Text = vaHour.ToString("N4");
                x[2].SubItems[1].Text = varHour.ToString("N4");
                // Voltage uses three decimals. The other system values use four.
                x[3].SubItems[1].Text = voltage.ToString("N3");
                x[4].SubItems[1].Text = current.ToString("N4");
            }

            string timestamp = null;
            // The timestamp comes from the site when there is one, otherwise from the component,
            // which matches the fallback used for the accuracy class.
            if (m_testContext.Site != null)
            {
                timestamp = m_testContext.Site.TestTimestampString;
            }
            else
            {
                timestamp = m_testContext.Component.TestTimestampString;
            }

            bool passed = true;

            // && binds tighter than ||, so the test fails when the pass flag is 0, or when it is
            // -1 and the registration error exceeds m_errorLimit. Any other flag value passes.
            // Example: flag -1, error 1.2 and limit 1.0 give a red notification.
            if (0 == meterTestInterval.passed || -1 == meterTestInterval.passed && meterTestInterval.RegistrationError > m_errorLimit)
            {
                passed = false;
            }

            if (passed)
            {
                // A passing test shows the bare timestamp in black. A failing test appends the
                // possible-error text and shows it in red.
                this.Notify(timestamp, Color.Black);
            }
            else
            {
                this.Notify(timestamp + " - " + Resources.Strings.PossibleError, Color.Red);
            }
        }
    }
}
