/*
 * Runs a customer-load meter test on a full-screen form. The constructor derives the error limit
 * from the meter's accuracy class, builds the display rows and registers the soft keys. Form_Load
 * starts watching the data-ready event through an Updater and opens an acquisition session. Each
 * signal is marshalled to the UI thread, where the rows are refreshed from the overall test
 * interval. Unless acquisition is busy, that same pass grades the result, stops monitoring and
 * enables the after-test keys. Closing with OK saves the latest interval, and closing with no
 * result becomes Cancel.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Ui;
using Utility;

namespace Product.Forms
{
	public class CaptureCustomerLoad : FullScreenForm
	{
		#region Constants

		/// <summary>
		/// Soft key groups: only Restart is in the default group, so the other keys stay
		/// unavailable until UpdateDisplay enables the after-test group.
		/// </summary>
		const int SK_DEFAULT_GROUP = 0;
		const int SK_AFTER_TEST_GROUP = 1;

		// default soft keys
		const int SK_RESTART = 0;
		const int SK_DEMAND = 1;
        const int SK_METER_TREND = 2;
        const int SK_EDIT_NOTES = 3;
		const int SK_CONTINUE = 6;

		#endregion

		#region Member Variables
		System.ComponentModel.IContainer components = null;
		Label lblFormSubtitle;
		Label lblFormTitle;
		ListView lvTestInfo;
		ListView lvSysInfo;
		Label lblTestInfo;
		Label lblSysInfo;
		ListView lvRegistration;

		bool m_disposed = false;
		/// <summary>
		/// Registration error above this fails the test; for example, accuracy class 0.5 times a
		/// configured factor of 2 gives 1.0, so an error of 1.2 fails.
		/// </summary>
		double m_errorLimit;

		/// <summary>
		/// Set while a display update runs and guarded by m_lock, so overlapping triggers are
		/// dropped instead of queued.
		/// </summary>
		bool m_updatingDisplay = false;
		object m_lock = new object();

		Updater m_updater;
		/// <summary>
		/// Its handle drives the Updater; it is reset only after a display update has actually run.
		/// </summary>
		NamedEvent m_dataEvent = NamedEvent.CreateDataReadyEvent();
		DataAcquisitionSession m_session;

		/// <summary>
		/// Last overall interval shown; Form_Closing saves it on OK, and while it is null nothing
		/// is written.
		/// </summary>
		MeterTestInterval m_latestInterval = null;

		#endregion

		#region Constructor and Destructor

		/// <summary>
		/// lastInSequence only chooses whether the continue key reads Done or Next Test.
		/// </summary>
		public CaptureCustomerLoad(bool lastInSequence) : base(Resources.Strings.CustomerLoadTestResults,
                                                                LowLevel.DataDll.TORDENIA_IsSmallScreen())
		{
			InitializeComponent();

			this.ShowNotifications(true);

            if (Program.Current.Site != null && Program.Current.Site.Meter != null)
            {
                m_errorLimit = Program.Current.Site.Meter.AccuracyClass * Configuration.MeterTestErrorLimits;
            }
            else
            {
                // With no site meter, the accuracy class comes from the meter row for the current
                // component; Rows[0] requires the query to return at least one row.
                DatabaseKey componentKey = Program.Current.Component.ComponentKey;
                using (TordeniaMeterTableAdapter meterTableAdapter = Program.Database.MeterTableAdapter)
                using (PowerMasterDataSet.MeterDataTable meterDataTable = new PowerMasterDataSet.MeterDataTable())
                {
                    meterTableAdapter.FillByMeterKey(meterDataTable, componentKey);
                    PowerMasterDataSet.MeterRow meterRow = (PowerMasterDataSet.MeterRow)meterDataTable.Rows[0];
                    m_errorLimit = meterRow.AccuracyClass * Configuration.MeterTestErrorLimits;
                }
            }

			lblFormTitle.Text = Resources.Strings.CustomerLoadMeterTest;
			lblFormSubtitle.Text = string.Format("{0} {1}", Program.EditedSiteTestSetup.EnergyTestModeString, Resources.Strings.Test);
			
			lblTestInfo.Text = Resources.Strings.TestInfo;
			lblSysInfo.Text = Resources.Formatter.SystemItemAbbrev(Resources.Strings.InformationAbbrev);

			// One row whose label depends on the configuration flag; UpdateDisplay writes its
			// value into item 0, column 1.
			lvRegistration.Columns.Add("", 300, HorizontalAlignment.Center);
			lvRegistration.Columns.Add("", 188, HorizontalAlignment.Center);
            if (Configuration.PercentErrorOrRegistration == 1)
                AddListViewItem(lvRegistration.Items, Resources.Strings.PercentRegistration);
            else
                AddListViewItem(lvRegistration.Items, Resources.Strings.PercentError);

			lvTestInfo.Columns.Add("", 146, HorizontalAlignment.Center);
			lvTestInfo.Columns.Add("", 150, HorizontalAlignment.Right);
			// Row order matters: UpdateDisplay writes these values by index 0 to 4 in this exact
			// order.
			ListView.ListViewItemCollection items = lvTestInfo.Items;
			AddListViewItem(items, Resources.Strings.TimeSec);
			AddListViewItem(items, Resources.Strings.TimeLeft);
			AddListViewItem(items, Resources.Strings.PulsesExpectedAbbrev);
			AddListViewItem(items, Resources.Strings.PulsesActualAbbrev);
            AddListViewItem(items, Resources.Strings.MeterPowerFactorAbbrev);

			lvSysInfo.Columns.Add("", 146, HorizontalAlignment.Center);
			lvSysInfo.Columns.Add("", 150, HorizontalAlignment.Right);
			// Same index contract as the test rows: watt-hours, VA-hours, VAR-hours, voltage,
			// current.
			ListView.ListViewItemCollection sysItems = lvSysInfo.Items;
			AddListViewItem(sysItems, Resources.Strings.WattHourAbbrev);
			AddListViewItem(sysItems, Resources.Strings.VaHourAbbrev);
			AddListViewItem(sysItems, Resources.Strings.VarHourAbbrev);
			AddListViewItem(sysItems, Configuration.VoltageChar);
			AddListViewItem(sysItems, Resources.Strings.CurrentChar);

            SoftKeyPanel p = SoftKeys;
            // Restart is registered in both groups, so it stays available during and after the
            // test.
            p.CreateKey(new int[] { SK_DEFAULT_GROUP, SK_AFTER_TEST_GROUP }, SK_RESTART, Resources.Strings.Restart, Keys.F1, skRestart_Press);
            p.CreateKey(SK_AFTER_TEST_GROUP, SK_EDIT_NOTES, Resources.Strings.EditTestNotes, Keys.F3, skEditTestSessionNotes_Press);
            p.CreateKey(SK_AFTER_TEST_GROUP, SK_METER_TREND, Resources.Strings.ViewTrend, Keys.F5, skMeterTrend_Press);
            p.CreateKey(SK_AFTER_TEST_GROUP, SK_CONTINUE, lastInSequence ? Resources.Strings.Done : Resources.Strings.NextTest, Keys.F6, skContinue_Press, NamedColors.SOFTKEY_LEGEND_BRIGHT_COLORS);

            lblFormSubtitle.Text = Resources.Strings.Registration;
            lblFormTitle.Text = Resources.Strings.CustomerLoadMeterTest;
		}

		/// <summary>
		/// The second column starts empty as the slot UpdateDisplay fills in.
		/// </summary>
		void AddListViewItem(ListView.ListViewItemCollection items, string rowHeader)
		{
            items.Add(new ListViewItem(new string[] { rowHeader, string.Empty }));
		}

        /// <summary>
        /// The m_disposed flag makes repeat calls no-ops, and base.Dispose runs in finally even if
        /// releasing a member throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!m_disposed)
            {
                try
                {
                    if (disposing)
                    {
                        if (components != null) components.Dispose();
						if (m_updater != null)
                        {
                            m_updater.Dispose();
                            m_updater = null;
                        }
						if (m_dataEvent != null)
                        {
                            m_dataEvent.Dispose();
                            m_dataEvent = null;
                        }
						if (m_session != null)
                        {
                            m_session.Dispose();
                            m_session = null;
                        }

						m_lock = null;
                        m_latestInterval = null;
						lblFormSubtitle = null;
						lblFormTitle = null;
						lvTestInfo = null;
						lvSysInfo = null;
						lblTestInfo = null;
						lblSysInfo = null;
						lvRegistration = null;
                    }
                    m_disposed = true;
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
        }
		#endregion

		#region Component Designer generated code

		void InitializeComponent()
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
			// CaptureCustomerLoad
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
			this.Name = "CaptureCustomerLoad";
			this.Text = "CaptureCustomerLoad";
			this.Closed += new System.EventHandler(this.Form_Closed);
			this.Load += new System.EventHandler(this.Form_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.Form_Closing);
			this.ResumeLayout(false);
		}

		#endregion

		#region Properties

		/// <summary>
		/// Setting true enables the native data-ready monitoring, begins the test and creates an
		/// Updater that calls TriggerUpdateDisplay when the event fires; setting false makes the
		/// native call and, only if an Updater exists, disposes it and ends the test.
		/// </summary>
		bool MonitorDataReady
		{
			set
			{
                TestData testData = Program.TestData;

				LowLevel.DataDll.TORDENIA_MonitorDataReady(value);

				if (value)
				{
					// Monitor the test data...
					testData.BeginTest();
					m_updater = new Updater(TriggerUpdateDisplay, m_dataEvent.Handle);
					m_updater.Enabled = true;
				}
				else
				{
					// This guard means EndTest runs once even though both UpdateDisplay and
					// Form_Closing turn monitoring off.
					if (m_updater != null)
					{
						// Stop monitoring meter data...
						m_updater.Enabled = false;
						m_updater.Dispose();
						m_updater = null;
						testData.EndTest();
					}
				}
			}
		}

		#endregion

		#region Private Methods

		#region Form Events

		/// <summary>
		/// Monitoring starts before the acquisition session is created, and the status notice shows
		/// until grading replaces it.
		/// </summary>
		void Form_Load(object sender, System.EventArgs e)
		{
			MonitorDataReady = true;
            m_session = new DataAcquisitionSession(DataAcquisition.Mode.MidLoadMeterCompare, null, false, false, false);
            Notify("Test in Progress", NamedColors.ORANGE);
        }

		void Form_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
            // Monitoring stops first so no update can run while the result is saved.
            MonitorDataReady = false;

			switch (this.DialogResult)
			{
				case DialogResult.OK:
                    // Make a final snapshot of any test data that hasn't already been saved...
                    if (DataAcquisition.TestDataAvailable && m_latestInterval != null)
                    {
                        try
                        {
                            TestData testData = Program.TestData;
                            testData.BasicTestData = BasicTestData.CreateWithSnapshot(GraphConst.DataMode.PMDM_TEST_PERIOD, false);
                            List<MeterTestInterval> meterTestIntervals = testData.MeterTestIntervals;
                            meterTestIntervals.Clear();
                            meterTestIntervals.Add(m_latestInterval);
					        TestData.WriteCustomerLoadMeterTest();
                        }
                        catch (Exception ex)
                        {
                            // Shows the failure to the user; the form still closes.
                            PromptFormEx.ExecuteExceptionPrompt(ex);
                        }
                    }
					break;

                // A close without any soft key result, such as from the window itself, is reported
                // as Cancel.
                case DialogResult.None:
                    this.DialogResult = DialogResult.Cancel;
                    break;

				default:
                    break;
			}
		}

        void Form_Closed(object sender, EventArgs e)
        {
            // Clears the flag set on grading, so the next test starts without a saved result
            // marked available.
            DataAcquisition.TestDataAvailable = false;
        }

		#endregion

		#region Soft Key Menu

		void skRestart_Press(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Retry;
		}

        void skEditTestSessionNotes_Press(object sender, System.EventArgs e)
        {
            // On eight-series hardware or an invalid site, notes go to the component's record;
            // otherwise they go to the site's master test record.
            if (LowLevel.DataDll.TORDENIA_IsEightSeries() || !Program.Current.Site.IsValid)
            {
                ComponentTestRecordInfo testRecord = Program.Current.Component;
                if (testRecord != null)
                {
                    using (TestSessionInfoForm form = new TestSessionInfoForm(testRecord))
                        form.ShowDialog();
                }
            }
            else
            {
                SiteInfo site = Program.Current.Site;
                MasterTestRecordInfo masterRecord = site.MasterTestRecord;
                using (TestSessionInfoForm form = new TestSessionInfoForm(masterRecord))
                    form.ShowDialog();
            }
        }

        void skMeterTrend_Press(object sender, EventArgs e)
        {
            using (DisplayMeterTrendGraphs form = new DisplayMeterTrendGraphs(Program.Current, Program.TestData))
                form.ShowDialog();
        }

		void skContinue_Press(object sender, System.EventArgs e)
		{
            this.DialogResult = DialogResult.OK;
		}

		#endregion

		#region Display Update

		/// <summary>
		/// Each call acquires the overall interval from the test data, stores it for saving, and
		/// writes its values into the rows built by the constructor.
		/// </summary>
		private void UpdateDisplay()
		{
            TestData td = Program.TestData;

            SiteTestSetupInfo editedSiteTestSetup = Program.EditedSiteTestSetup;

            MeterTestInterval testOverall = MeterTestInterval.AcquireTestOverall(td, true, null);
            m_latestInterval = testOverall;
            lvRegistration.Items[0].SubItems[1].Text = testOverall.RegistrationString;
            
            ListView.ListViewItemCollection test = lvTestInfo.Items;
            test[0].SubItems[1].Text = testOverall.TimeSeconds.ToString("N3");
            test[1].SubItems[1].Text = testOverall.TimeRemaining.ToString("N3");
            test[2].SubItems[1].Text = testOverall.PulsesExpected.ToString("N4");
            test[3].SubItems[1].Text = testOverall.PulsesMeasured.ToString("N4");
            test[4].SubItems[1].Text = testOverall.Pf.ToString("N4");

            ListView.ListViewItemCollection sys = lvSysInfo.Items;
            sys[0].SubItems[1].Text = testOverall.W.ToString("N4");
            sys[1].SubItems[1].Text = testOverall.Va.ToString("N4");
            sys[2].SubItems[1].Text = testOverall.Var.ToString("N4");
            sys[3].SubItems[1].Text = testOverall.Voltage.ToString("N3");
            sys[4].SubItems[1].Text = testOverall.Current.ToString("N4");

            SystemSounds.PlayMeterPulse();

            // Do nothing if we have a request pending
            if (DataAcquisition.Busy)
                return;

            // Strictly greater fails: with a limit of 1.0, an error of exactly 1.0 passes.
            if (testOverall.RegistrationError > m_errorLimit)
            {
                testOverall.passed = TestPassFailStatus.Fail;
                SystemSounds.PlayErrorSound();
                Notify(Resources.Strings.TestCompleteCheckConnections, Color.Red);
            }
            else
            {
                testOverall.passed = TestPassFailStatus.Pass;
                Notify(Resources.Strings.TestComplete, Color.Black);
                SystemSounds.PlayTestComplete();
            }

            // Stopping monitoring disposes the Updater, so grading happens once; TestDataAvailable
            // is what Form_Closing checks before saving.
            MonitorDataReady = false;
            DataAcquisition.TestDataAvailable = true;
            td.MeterTrendData = MeterTrendData.CreateWithSnapshot();
            // Enables Edit Notes, View Trend and Continue, which until now were only in the
            // after-test group.
            SoftKeys.EnableGroup(SK_AFTER_TEST_GROUP);

		}

		/// <summary>
		/// Called by the Updater, possibly off the UI thread; Invoke re-enters this method on the
		/// UI thread. Any exception is swallowed, so a failed update leaves the form as it was.
		/// </summary>
		void TriggerUpdateDisplay(object sender, System.EventArgs e)
		{
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new EventHandler(TriggerUpdateDisplay), new object[] { sender, e });
                    return;
                }

                // If an update is already running, this trigger is skipped and the event is not
                // reset.
                if (BeginUpdateDisplay())
                {
                    try
                    {
                        UpdateDisplay();
                    }
                    finally
                    {
                        EndUpdateDisplay();
                    }
                    m_dataEvent.Reset();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Test-and-set under m_lock: only the caller that flips the flag from false to true gets
        /// true.
        /// </summary>
        bool BeginUpdateDisplay()
		{
			bool result;
			lock (m_lock)
			{
				// Sometimes the LCD updates can't keep up with the meter port updates,
				// This prevents backups.
				result = !m_updatingDisplay;
				if (result)
					m_updatingDisplay = true;
			}
			return result;
		}

		/// <summary>
		/// Called from finally, so the flag clears even when UpdateDisplay throws.
		/// </summary>
		void EndUpdateDisplay()
		{
			lock (m_lock)
			{
				m_updatingDisplay = false;
			}
		}
		#endregion

		#endregion
	}
}
