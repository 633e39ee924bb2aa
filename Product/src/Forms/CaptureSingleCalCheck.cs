using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using Product.LowLevel;
using Product.Resources;

using Ui;

using Utility;

namespace Product.Forms
{
    /// <summary>
    /// Form containing the single calibration check results.
    /// </summary>
    public class CaptureSingleCalCheck : FullScreenForm
    {
        /// <summary>
        /// Shows live registration results for one calibration check. The caller learns the outcome
        /// from DialogResult: Retry for restart, OK for continue, Cancel when the form is closed
        /// any other way.
        /// </summary>
        public CaptureSingleCalCheck(bool lastInSequence)
            : base(Strings.SingleCalibrationCheck + " " + Strings.Results, DataDll.TORDENIA_IsSmallScreen())
        {
            //
            // Required for Windows Form Designer support
            //
            this.InitializeComponent();

            this.ShowNotifications(true);

            // Registration error limit in percent: 2%, raised to 5% on three series units.
            // Readings above it get the red "check connections" notice.
            m_errorLimit = 2.0;
            if (DataDll.TORDENIA_IsThreeSeries())
            {
                m_errorLimit = 5.0;
            }

            //
            // Do non window designer additional constructor initialization here.
            //
            lblFormTitle.Text = Strings.SingleCalibrationCheck;
            // This subtitle is replaced with Strings.Registration further down, so only the later
            // assignment is ever seen.
            lblFormSubtitle.Text = String.Format("{0} {1}", Program.EditedSiteTestSetup.EnergyTestModeString, Strings.Test);
            lblTestInfo.Text = Strings.TestInfo;
            lblSysInfo.Text = Formatter.SystemItemAbbrev(Strings.InformationAbbrev);

            // Column widths are laid out for the large screen. On the small screen they shrink by
            // 480/600, so 300 becomes 240 and 188 becomes 150. Integer division truncates.
            int columnWidth = (300);
            int columnText = (188);
            if (DataDll.TORDENIA_IsSmallScreen())
            {
                columnWidth = (columnWidth * 480) / (600);
                columnText = (columnText * 480) / (600);
            }
            // Row 0 of this list is written by UpdateDisplay through a fixed index, so the row
            // order set up here is part of its contract.
            lvRegistration.Columns.Add("", columnWidth, HorizontalAlignment.Center);
            lvRegistration.Columns.Add("", columnText, HorizontalAlignment.Center);
            this.AddListViewItem(lvRegistration.Items, Strings.PercentRegistration);

            columnWidth = (146);
            columnText = (150);
            if (DataDll.TORDENIA_IsSmallScreen())
            {
                columnWidth = (columnWidth * 480) / (600);
                columnText = (columnText * 480) / (600);
            }
            lvTestInfo.Columns.Add("", columnWidth, HorizontalAlignment.Center);
            lvTestInfo.Columns.Add("", columnText, HorizontalAlignment.Right);
            // UpdateDisplay fills rows 0 to 4 by position: time, time left, expected pulses,
            // actual pulses, power factor. Adding or reordering rows here means changing those
            // indexes too.
            ListView.ListViewItemCollection items = lvTestInfo.Items;
            this.AddListViewItem(items, Strings.TimeSec);
            this.AddListViewItem(items, Strings.TimeLeft);
            this.AddListViewItem(items, Strings.PulsesExpectedAbbrev);
            this.AddListViewItem(items, Strings.PulsesActualAbbrev);
            this.AddListViewItem(items, Strings.MeasPF);

            columnWidth = (146);
            columnText = (150);
            if (DataDll.TORDENIA_IsSmallScreen())
            {
                // This list uses 680 as the divisor, not 600, so 146 becomes 103 and 150 becomes
                // 105 on the small screen.
                columnWidth = (columnWidth * 480) / (680);
                columnText = (columnText * 480) / (680);
            }
            lvSysInfo.Columns.Add("", columnWidth, HorizontalAlignment.Center);
            lvSysInfo.Columns.Add("", columnText, HorizontalAlignment.Right);
            // Rows 0 to 4 map to W, VA, VAR, voltage and current in UpdateDisplay, again by fixed
            // index.
            ListView.ListViewItemCollection items2 = lvSysInfo.Items;
            this.AddListViewItem(items2, Strings.WattHourAbbrev);
            this.AddListViewItem(items2, Strings.VaHourAbbrev);
            this.AddListViewItem(items2, Strings.VarHourAbbrev);
            this.AddListViewItem(items2, Configuration.VoltageChar);
            this.AddListViewItem(items2, Strings.CurrentChar);

            SoftKeyPanel softKeys = this.SoftKeys;
            // Restart belongs to both groups, so it stays available while the test runs and after
            // it ends. Trend and continue are only in the after-test group, which UpdateDisplay
            // enables once acquisition is no longer busy.
            softKeys.CreateKey(new Int32[2] { SK_DEFAULT_GROUP, SK_AFTER_TEST_GROUP }, SK_RESTART, Strings.Restart, Keys.F1, new System.EventHandler(this.skRestart_Press));
            softKeys.CreateKey(SK_AFTER_TEST_GROUP, SK_METER_TREND, Strings.ViewTrend, Keys.F5, new System.EventHandler(this.skMeterTrend_Press));
            // The continue key reads Done on the last test in a sequence and Next Test otherwise.
            // Either way it closes with OK.
            softKeys.CreateKey(SK_AFTER_TEST_GROUP, SK_CONTINUE, (lastInSequence)
                                                                    ?
                                                                 (Strings.Done)
                                                                    :
                                                                 (Strings.NextTest), Keys.F6, new System.EventHandler(this.skContinue_Press), NamedColors.SOFTKEY_LEGEND_BRIGHT_COLORS);

            lblFormSubtitle.Text = Strings.Registration;
            lblFormTitle.Text = Strings.SingleCalibrationCheck;

            // Adjust for small screen.
            this.AdjustForSmallScreen();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(Boolean disposing)
        {
            // Check to see if Dispose has already been called.
            if (!this.m_disposed)
            {
                try
                {
                    // If disposing is true, dispose all managed and unmanaged resources.
                    if (disposing)
                    {
                        //
                        // Required for Windows Form Designer support
                        //
                        if (components != null)
                        {
                            components.Dispose();
                        }

                        // Dispose objects.  Also, stop any threads.
                        if (m_updater != null)
                        {
                            // The updater is disposed before the data event because the updater
                            // was built on that event's handle.
                            m_updater.Dispose();
                            m_updater = null;
                        }
                        if (m_dataEvent != null)
                        {
                            m_dataEvent.Dispose();
                            m_dataEvent = null;
                        }
                        // Disposing the session ends the acquisition started in Form_Load.
                        if (null != m_session)
                        {
                            m_session.Dispose();
                            m_session = null;
                        }

                        // Clear out rest of stuff.
                        m_lock = null;
                        m_latestInterval = null;

                        this.lblFormSubtitle = null;
                        this.lblFormTitle = null;
                        this.lvTestInfo = null;
                        this.lvSysInfo = null;
                        this.lblTestInfo = null;
                        this.lblSysInfo = null;
                        this.lvRegistration = null;
                    }

                    // Set the state.
                    this.m_disposed = true;
                }
                finally
                {
                    // Call Dispose on your base class.
                    base.Dispose(disposing);
                }
            }
        }

        #region InitializeComponent

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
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
            this.lblFormSubtitle.Font = new System.Drawing.Font("Tahoma", 17.00F, System.Drawing.FontStyle.Bold);
            this.lblFormSubtitle.Location = new System.Drawing.Point(223, 62);
            this.lblFormSubtitle.Name = "lblFormSubtitle";
            this.lblFormSubtitle.Size = new System.Drawing.Size(192, 28);
            this.lblFormSubtitle.Text = "Registration";
            this.lblFormSubtitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblFormTitle
            // 
            this.lblFormTitle.Font = new System.Drawing.Font("Tahoma", 20.00F, System.Drawing.FontStyle.Bold);
            this.lblFormTitle.Location = new System.Drawing.Point(123, 30);
            this.lblFormTitle.Name = "lblFormTitle";
            this.lblFormTitle.Size = new System.Drawing.Size(392, 32);
            this.lblFormTitle.Text = "Customer Load Meter Test";
            this.lblFormTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lvTestInfo
            // 
            this.lvTestInfo.Font = new System.Drawing.Font("Tahoma", 19.00F, System.Drawing.FontStyle.Bold);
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
            this.lvSysInfo.Font = new System.Drawing.Font("Tahoma", 19.00F, System.Drawing.FontStyle.Bold);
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
            this.lblTestInfo.Font = new System.Drawing.Font("Tahoma", 19.00F, System.Drawing.FontStyle.Bold);
            this.lblTestInfo.Location = new System.Drawing.Point(13, 194);
            this.lblTestInfo.Name = "lblTestInfo";
            this.lblTestInfo.Size = new System.Drawing.Size(300, 32);
            this.lblTestInfo.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblSysInfo
            // 
            this.lblSysInfo.Font = new System.Drawing.Font("Tahoma", 19.00F, System.Drawing.FontStyle.Bold);
            this.lblSysInfo.Location = new System.Drawing.Point(325, 194);
            this.lblSysInfo.Name = "lblSysInfo";
            this.lblSysInfo.Size = new System.Drawing.Size(300, 32);
            this.lblSysInfo.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lvRegistration
            // 
            this.lvRegistration.Font = new System.Drawing.Font("Tahoma", 30.00F, System.Drawing.FontStyle.Bold);
            this.lvRegistration.FullRowSelect = true;
            this.lvRegistration.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvRegistration.Location = new System.Drawing.Point(48, 114);
            this.lvRegistration.Name = "lvRegistration";
            this.lvRegistration.Size = new System.Drawing.Size(496, 60);
            this.lvRegistration.TabIndex = 0;
            this.lvRegistration.View = System.Windows.Forms.View.Details;
            // 
            // CaptureSingleCalCheck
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
            this.Name = "CaptureSingleCalCheck";
            this.Text = "CaptureSingleCalCheck";
            this.Closed += new System.EventHandler(Form_Closed);
            this.Load += new System.EventHandler(Form_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(Form_Closing);
            this.ResumeLayout(false);

        }
        #endregion

        #region adjustForSmallScreen
        /// <summary>
        /// Rescale and reposition the controls when running on a small screen.
        /// </summary>
        private void AdjustForSmallScreen()
        {
            if (DataDll.TORDENIA_IsSmallScreen())
            {
                // Small-screen layout. The designer layout is 640 by 480 and the target is 480 by
                // 272.
                this.Width = 480;
                this.Height = 272;

                // Stack the controls from the top down.
                ScaleForSmallScreen(lblFormTitle, 35, 12f);
                // Each control is placed under the Bottom of the one above, so the order of these
                // calls matters. Both info labels share one row, and so do both info lists.
                ScaleForSmallScreen(lblFormSubtitle, lblFormTitle.Bottom, 10f);
                ScaleForSmallScreen(lvRegistration, lblFormSubtitle.Bottom, 16f);
                ScaleForSmallScreen(lblTestInfo, lvRegistration.Bottom, 11f);
                ScaleForSmallScreen(lblSysInfo, lvRegistration.Bottom, 11f);
                ScaleForSmallScreen(lvTestInfo, lblTestInfo.Bottom, 10f);
                ScaleForSmallScreen(lvSysInfo, lblTestInfo.Bottom, 10f);
            }
        }

        /// <summary>
        /// Scale a single control from the large screen to the small screen.
        /// </summary>
        /// <param name="control">The control to scale.</param>
        /// <param name="top">The new top position.</param>
        /// <param name="fontSize">The new font size.</param>
        private static void ScaleForSmallScreen(Control control, int top, float fontSize)
        {
            control.Top = top;
            // Width and Left scale by 480/640, which is 3/4. Height scales by 272/480. For
            // example, a 300 wide, 160 high list becomes 225 by 90.
            control.Width = (control.Width * 480) / (640);
            control.Height = (control.Height * 272) / (480);
            control.Left = (control.Left * 480) / (640);
            control.Font = new System.Drawing.Font("Tahoma", fontSize, System.Drawing.FontStyle.Bold);
        }
        #endregion

        #region addListViewItem
        /// <summary>
        /// Add a row with a header and an empty value to a list view.
        /// </summary>
        /// <param name="items">The list view items.</param>
        /// <param name="rowHeader">The text of the row header.</param>
        private void AddListViewItem(ListView.ListViewItemCollection items, String rowHeader)
        {
            items.Add(new ListViewItem(new String[] { rowHeader, String.Empty }));
        }
        #endregion

        #region Event Handlers

        #region form_load
        /// <summary>
        /// Summary description for the event handler, Form_Load.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs">System.EventArgs</see> event arguments.</param>
        private void Form_Load(Object sender, System.EventArgs e)
        {
            // Start the monitoring of data and the acquisition.
            this.MonitorDataReady = true;
            // The acquisition session must exist while the updater runs. It is created after
            // monitoring starts and is released in Dispose.
            m_session = new DataAcquisitionSession(DataAcquisition.Mode.Registration, null, false, false, false);
            this.Notify(Strings.TestInProcess, NamedColors.ORANGE);
        }
        #endregion

        #region form_closing

        /// <summary>
        /// Summary description for the event handler, Form_Closing.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">The <see cref="System.ComponentModel.CancelEventHandler">System.ComponentModel.CancelEventHandler</see> event arguments.</param>
        private void Form_Closing(Object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Stop the monitoring of data.
            this.MonitorDataReady = false;

            // Only if okay via done is the add data.
            switch (this.DialogResult)
            {
                // Closing without a soft key, for example through the form's close box, is
                // reported as Cancel.
                case DialogResult.None:
                    this.DialogResult = DialogResult.Cancel;
                    break;
                case DialogResult.OK:
                    // If we have a single mt interval, copy to the program.  If not, the
                    // user never finished due to e.g. an error.  In this case, we don't
                    // want to save overall to the program because it's only a partial test.
                    if (DataAcquisition.TestDataAvailable && (null != m_latestInterval))
                    {
                        try
                        {
                            TestData td = Program.TestData;
                            List<MeterTestInterval> lstInterval = td.MeterTestIntervals;
                            lstInterval.Clear();    // Safety precaution
                            lstInterval.Add(m_latestInterval);
                        }
                        catch (Exception x)
                        {
                            PromptFormEx.ExecuteExceptionPrompt(x);
                        }
                    }
                    break;
            }
        }

        #endregion

        #region form_closed
        /// <summary>
        /// Summary description for the event handler, Form_Closed.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs">System.EventArgs</see> event arguments.</param>
        private void Form_Closed(Object sender, System.EventArgs e)
        {
            // In case the test was not completed properly.
            DataAcquisition.TestDataAvailable = false;
        }
        #endregion

        #region skRestart_Press
        /// <summary>
        /// Summary description for the event handler, skRestart_Press.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs">System.EventArgs</see> event arguments.</param>
        private void skRestart_Press(System.Object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Retry;
        }
        #endregion

        #region skMeterTrend_Press
        /// <summary>
        /// Summary description for the event handler, skMeterTrend_Press.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs">System.EventArgs</see> event arguments.</param>
        private void skMeterTrend_Press(System.Object sender, System.EventArgs e)
        {
            // The graph is modal and shows the trend snapshot that was taken when the test
            // completed.
            using (DisplayMeterTrendGraphs dmtg = new DisplayMeterTrendGraphs(Program.Current, Program.TestData))
            {
                dmtg.ShowDialog();
            }
        }
        #endregion

        #region skContinue_Press
        /// <summary>
        /// Summary description for the event handler, skContinue_Press.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs">System.EventArgs</see> event arguments.</param>
        private void skContinue_Press(System.Object sender, System.EventArgs e)
		{
            // Continue.
            this.DialogResult = DialogResult.OK;
        }
        #endregion

        #endregion

        /// <summary>
        /// This functions keeps data flowing to or from the meter.
        /// </summary>
        /// <version>    V3.60     01/27/2009</version>
        private bool MonitorDataReady
        {
            // Setting true starts a test and an updater that is signalled by the data-ready event.
            // Setting false ends the test only if an updater was running, so a second false does
            // nothing.
            set
            {
                TestData td = Program.TestData;
                DataDll.TORDENIA_MonitorDataReady(value);
                if (value)
                {
                    td.BeginTest();
                    m_updater = new Updater(new System.EventHandler(this.TriggerUpdateDisplay), m_dataEvent.Handle);
                    m_updater.Enabled = true;
                }
                else
                {
                    // Turn off the updater.
                    if (m_updater != null)
                    {
                        m_updater.Enabled = false;
                        m_updater.Dispose();
                        m_updater = null;

                        // Indicate complete.
                        td.EndTest();
                    }
                }
            }
        }

        /// <summary>
        /// Update the overall data - screen will be updated from a data-ready event.
        /// </summary>
        /// <version>    V3.60     01/28/2009</version>
        private void UpdateDisplay()
        {
            // Acquire the data - don't detect anomalies here.
            TestData td = Program.TestData;
            SiteTestSetupInfo sts = Program.EditedSiteTestSetup;
            // The interval is re-acquired on every data-ready signal. The latest one is kept so
            // that closing with OK can store it.
            MeterTestInterval mti = MeterTestInterval.AcquireTestOverall(td, false, null);
            m_latestInterval = mti;

            // Display.
            lvRegistration.Items[0].SubItems[1].Text = mti.RegistrationString;
            ListView.ListViewItemCollection tiItems = lvTestInfo.Items;
            tiItems[0].SubItems[1].Text = mti.TimeSeconds.ToString("N3");
            tiItems[1].SubItems[1].Text = mti.TimeRemaining.ToString("N3");
            tiItems[2].SubItems[1].Text = ((int)(mti.PulsesExpected)).ToString();
            tiItems[3].SubItems[1].Text = ((int)(mti.PulsesMeasured)).ToString();
            tiItems[4].SubItems[1].Text = mti.Pf.ToString("N3");
            ListView.ListViewItemCollection siItems = lvSysInfo.Items;
            siItems[0].SubItems[1].Text = mti.W.ToString("N4");
            siItems[1].SubItems[1].Text = mti.Va.ToString("N4");
            siItems[2].SubItems[1].Text = mti.Var.ToString("N4");
            siItems[3].SubItems[1].Text = mti.Voltage.ToString("N3");
            siItems[4].SubItems[1].Text = mti.Current.ToString("N4");
            // Once acquisition is no longer busy, the test is complete. This branch runs once: it
            // stops monitoring, which removes the updater, flags the data as available and
            // captures the trend snapshot.
            if (!DataAcquisition.Busy)
            {
                // The error is compared with the limit in percent. With a 2% limit, an error of
                // 2.1% turns the message red.
                if (mti.RegistrationError > m_errorLimit)
                {
                    this.Notify(string.Format("{0} - {1}", Strings.TestComplete, Strings.PossibleErrorPleaseCheckConnections), System.Drawing.Color.Red);
                }
                else
                {
                    this.Notify(Strings.TestComplete, System.Drawing.Color.Black);
                }
                this.MonitorDataReady = false;
                DataAcquisition.TestDataAvailable = true;
                td.MeterTrendData = MeterTrendData.CreateWithSnapshot();

                // Add softkey for meter trend.
                this.SoftKeys.EnableGroup(SK_AFTER_TEST_GROUP);
            }
        }

        #region update triggering functions
        #region triggerUpdateDisplay
        /// <summary>
        /// Trigger the updating the display in a synchronized manner.
        /// </summary>
        /// <remarks>The wrapper function for updating the display will continue to ignore
        /// errors for displaying.
        /// </remarks>
        private void TriggerUpdateDisplay(System.Object sender, System.EventArgs e)
        {
            // Display errors are swallowed so that an update from the updater thread cannot fault
            // the form.
            try
            {
                // Check against an invoke.
                if (this.InvokeRequired)
                {
                    if (null != this.IsHandleCreated)
                    {
                        // The call is marshalled to the UI thread and re-enters this method, which
                        // then takes the else branch.
                        this.Invoke(new System.EventHandler(this.TriggerUpdateDisplay), new Object[] { sender, e });
                    }
                }
                else
                {
                    // If an update is already in progress, the signal is dropped. The event is
                    // reset only after a completed update.
                    if (this.BeginUpdateDisplay())
                    {
                        try
                        {
                            this.UpdateDisplay();
                        }
                        finally
                        {
                            this.EndUpdateDisplay();
                        }
                        m_dataEvent.Reset();
                    }
                }
            }
            catch
            {
            }
        }
        #endregion

        #region beginUpdateDisplay
        /// <summary>
        /// Function to check whether or not to begin updating - part of the thread locking.
        /// </summary>
        /// <returns>True if updating may begin.</returns>
        private bool BeginUpdateDisplay()
        {
            bool retval;
            // Test and set happen under one lock, so only one caller can enter UpdateDisplay at a
            // time.
            lock (m_lock)
            {
                retval = !m_updatingDisplay;
                if (retval)
                {
                    m_updatingDisplay = true;
                }
            }

            return retval;
        }
        #endregion

        #region endUpdateDisplay
        /// <summary>
        /// Function to end updating - part of the thread locking.
        /// </summary>
        private void EndUpdateDisplay()
        {
            lock (m_lock)
            {
                m_updatingDisplay = false;
            }
        }
        #endregion
        #endregion

        private const Int32 SK_DEFAULT_GROUP = 0;
        private const Int32 SK_AFTER_TEST_GROUP = 1;

        private const Int32 SK_RESTART = 0x00;
        private const Int32 SK_DEMAND = 0x01;
        private const Int32 SK_METER_TREND = 0x02;
        private const Int32 SK_CONTINUE = 0x06;

        private Object m_lock = new Object();
        private double m_errorLimit;
        private bool m_updatingDisplay = false;
        private NamedEvent m_dataEvent = NamedEvent.CreateDataReadyEvent();
        private Updater m_updater;
        private DataAcquisitionSession m_session = null;
        private MeterTestInterval m_latestInterval;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblFormSubtitle;
        private System.Windows.Forms.Label lblFormTitle;
        private System.Windows.Forms.ListView lvTestInfo;
        private System.Windows.Forms.ListView lvSysInfo;
        private System.Windows.Forms.Label lblTestInfo;
        private System.Windows.Forms.Label lblSysInfo;
        private System.Windows.Forms.ListView lvRegistration;
        private bool m_disposed = false;
    }
}
