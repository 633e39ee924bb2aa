/*
 * Runs one data-trend capture on a full-screen form. On load it turns on monitoring of the
 * firmware data-ready event, starts acquisition with the given setup and starts a one-second
 * timer. Each time the event is signalled, UpdateDisplay reads one interval on the UI thread and
 * plots the chosen signals on the partial graph, and on the full graph once the expected interval
 * count is known. The timer polls DataAcquisition.Busy; when acquisition ends, it stops
 * monitoring, ends processing on the full graph and adds a database row linking the trend file to
 * the current master test record. Closing while the timer still runs asks the user to confirm and
 * stops acquisition.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Product.CustomControls;
using Product.LowLevel;
using Product.Resources;
using static Product.TestConst;
using Ui;
using Utility;
using WinApi;

namespace Product.Forms
{
    /// <summary>
    /// State manager for capturing of data trend values.
    /// </summary>
    public class CaptureDataTrend : FullScreenForm
    {
        /// <summary>
        /// Group and key ids for the Exit soft key; timer1_Tick enables this group once the trend
        /// is saved.
        /// </summary>
        private const int SK_AFTER_TEST_GROUP = 1;
        private const int SK_EXIT = 1;

        private bool m_disposed = false;
        private DataTrendSetup m_setup;
        private MeasurementId[] m_signals;
        /// <summary>
        /// Number of intervals handled so far; zero marks the first interval, which records the
        /// start ticks and the reference values.
        /// </summary>
        private long m_recordCount = 0;
        private Updater m_updater = null;
        private DataTrendInterval m_lastDataTrendInterval;
        /// <summary>
        /// FPGA tick count read at the first interval, used as the base for every later
        /// elapsed-seconds value.
        /// </summary>
        private ulong m_fpgaStartTicks;
        /// <summary>
        /// Set once BeginProcessing has been called on the full view; until then, intervals go only
        /// to the partial graph.
        /// </summary>
        private bool m_canUpdateFullGraph = false;
        /// <summary>
        /// Signal values of the first interval, passed to BeginProcessing as the reference.
        /// </summary>
        private float[] m_referenceMeasurements = null;

        private IContainer components;
        private Product.CustomControls.DataTrendCaptureGraph partialGraph;
        private Product.CustomControls.DataTrendDisplayGraph fullGraph;
        private System.Windows.Forms.Timer timer1;
        /// <summary>
        /// The Updater waits on this event's handle, and UpdateDisplay resets it.
        /// </summary>
        private NamedEvent m_dataEvent = NamedEvent.CreateDataReadyEvent();

        /// <summary>
        /// Turns on or off monitoring for the message that data is ready from firmware.
        /// </summary>
        private bool MonitorDataReady
        {
            set
            {
                // The DLL is switched before the updater is created, and switched off before the
                // updater is torn down.
                DataDll.TORDENIA_MonitorDataReady(value);

                if (value)
                {
                    // UpdateDisplay checks InvokeRequired, so a call from the updater on another
                    // thread is marshalled onto the UI thread.
                    m_updater = new Updater(UpdateDisplay, m_dataEvent.Handle);
                    m_updater.Enabled = true;
                }
                else if (m_updater != null)
                {
                    m_updater.Enabled = false;
                    m_updater.Dispose();
                    m_updater = null;
                }
            }
        }

        /// <summary>
        /// Initializes a new instance of the CaptureDataTrend class.
        /// </summary>
        public CaptureDataTrend(DataTrendSetup setup) : base(Strings.DataTrend, DataDll.TORDENIA_IsSmallScreen())
        {
            // The graphs must exist before their SelectedSignals are assigned below.
            InitializeComponent();

            m_setup = setup;
            fullGraph.SelectedSignals = m_setup.Signals;
            partialGraph.SelectedSignals = m_setup.Signals;

            // The order of m_signals follows the enumeration of SelectedSignals, and PluckSignals
            // returns each interval's values in that order.
            int count = partialGraph.SelectedSignals.Count;
            m_signals = new MeasurementId[count];
            int i = 0;            
            foreach (KeyValuePair<MeasurementId, string> pair in partialGraph.SelectedSignals)
            {
                m_signals[i++] = pair.Key;
            }

            ShowNotifications(true);
            Notify(Strings.TestInProcessDoNotRemoveDataStorageDevice, NamedColors.ORANGE);

            // Pressing Exit calls Close, which runs the confirmation in CaptureDataTrend_Closing.
            SoftKeyPanel skp = SoftKeys;
            skp.CreateKey(SK_AFTER_TEST_GROUP, SK_EXIT, Strings.Exit, Keys.F6, skContinue_Press,
                NamedColors.SOFTKEY_LEGEND_BRIGHT_COLORS);
        }

        /// <summary>
        /// Starts taking measurements.
        /// </summary>
        private void CaptureDataTrend_Load(object sender, EventArgs e)
        {
            // Monitoring is turned on before acquisition starts, so the updater is already waiting
            // when the first interval is signalled.
            MonitorDataReady = true;
            try {
                DataAcquisition.DoDataTrending(m_setup);

                // If DoDataTrending throws, the timer never starts, so closing skips the cancel
                // prompt.
                timer1.Interval = 1000;
                timer1.Enabled = true;
            }
            catch (ApplicationException) { Notify(Strings.FailureCouldNotStarDataTrending, Color.Red); }
        }

        /// <summary>
        /// Called when shown a notification to move to the next test.
        /// </summary>
        private void skContinue_Press(object sender, EventArgs e)
        {
            Close();
        }

        private void CaptureDataTrend_Closing(object sender, CancelEventArgs e)
        {
            // An enabled timer means acquisition has not yet been seen to finish.
            if (timer1.Enabled) {
                PromptForm.PromptResult choice = PromptFormEx.ExecuteYesNoPrompt(Strings.CancelDataTrending, Strings.AreYouSureYouWantToCancelTakingThisTrendData, false, false);

                // Any answer other than Yes keeps the form open.
                if (choice != PromptForm.PromptResult.Yes) {
                    e.Cancel = true;
                    return;
                } else {
                    timer1.Enabled = false;
                    Notify(Strings.TestCanceled, Color.Red);

                    DataDll.TORDENIA_StopAcquisition();
                    System.Threading.Thread.Sleep(1000);
                }
            }

            // Reached on every close that is not cancelled, including after a normal finish.
            MonitorDataReady = false;
        }

        private void CaptureDataTrend_Resize(object sender, EventArgs e)
        {
            Rectangle rec = WorkingArea;
            // Example: a 400-pixel-high work area gives the full graph 120 pixels at the top and
            // the partial graph the 280 pixels below it.
            int offDisplayTop = (int)(rec.Height * 0.30);
            int buttomHeight = rec.Height - offDisplayTop;
            int left = rec.Left;
            int width = rec.Width;
            int currentControlY = rec.Top;

            // If the controls were to be stacked vertically one after another. 
            fullGraph.Bounds = new Rectangle(left, currentControlY, width, offDisplayTop);
            currentControlY += offDisplayTop;
            partialGraph.Bounds = new Rectangle(left, currentControlY, width, buttomHeight);
        }

        /// <summary>
        /// Update the UI when a new measurement is ready, and store the reading if requested.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The parameters of the event.</param>
        private void UpdateDisplay(Object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                try
                {
                    Invoke(new EventHandler(UpdateDisplay), new object[] { sender, e });
                }
                catch (System.ObjectDisposedException)
                {
                    //Updater will error when this form closes before firmware calls sendstatus one last time.
                }
            }
            else
            {
                // The data-ready event stays set until reset; reset before reading, so each new
                // interval is handled once and one set while this runs is not lost.
                m_dataEvent.Reset();
                // Reads the newest interval into m_lastDataTrendInterval.
                DataDll.TORDENIA_GetDataTrendPoint(out m_lastDataTrendInterval);
                float[] signalValues = m_lastDataTrendInterval.PluckSignals(m_signals);
                float elapsedSec;
                if (m_recordCount == 0)
                {
                    DataDll.TORDENIA_GetDataTrendFpgaStartTicks(out m_fpgaStartTicks);
                    // for real time graph we don't want any gradual drift in the values so except for this first one we do it a different way depending on whether we are in pulse mode
                    elapsedSec = 0;
                }
                else
                {
                    // Later intervals take their time from the FPGA ticks relative to the first
                    // interval, not from a count of intervals.
                    elapsedSec = m_lastDataTrendInterval.CalcSecondsSinceStartTime(m_fpgaStartTicks);
                }
                // we only want to set the graph view if this is the first interval. 
                // we only want to update it if the graph is not full
                // we only want to initialize flicker if this is an accurate time, i.e. not in pulse
                float estIntervalsForTest = 0;
                // Non-pulse mode knows the spacing up front: a 3600 s test with IntervalLength 10
                // gives 360 intervals. This integer division needs IntervalLength to be non-zero.
                if (m_recordCount == 0)
                {
                    m_referenceMeasurements = signalValues;
                    if (!m_setup.PulseMode)
                    {
                        estIntervalsForTest = (long)m_setup.EstimatedSecondsForTest / m_setup.IntervalLength;
                    }
                } 
                else if (m_recordCount == 1 && m_setup.PulseMode)
                {
                    // Pulse mode takes the spacing from the measured time of the second interval,
                    // with 5% headroom: a 3600 s test and 12 s elapsed give 3600 / 12 * 1.05 =
                    // 315.
                    estIntervalsForTest = (float)(m_setup.EstimatedSecondsForTest / elapsedSec * 1.05);
                }
                DataTrendView fullView = fullGraph.View;
                // BeginProcessing runs at most once (record 0 outside pulse mode, record 1 in
                // pulse mode), and that interval is not also passed to Process. If the estimate
                // truncates to 0, the full graph never begins.
                if (estIntervalsForTest > 0)
                {
                    fullView.BeginProcessing(0, (int)estIntervalsForTest, elapsedSec, m_setup.EstimatedSecondsForTest, m_setup.EventHighRatio, m_setup.EventLowRatio, m_referenceMeasurements);
                    m_canUpdateFullGraph = true;
                }
                else if (m_canUpdateFullGraph && !fullView.IsFull)
                {
                    // Once the view reports full, further intervals are dropped from the full
                    // graph but still reach the partial graph.
                    fullGraph.Process(elapsedSec, signalValues);
                }
                // The partial graph receives every interval, indexed by its record number.
                partialGraph.AddMeasurements(signalValues, m_recordCount);
                partialGraph.Refresh();
                       
                m_recordCount++;
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // First check if there is still data in the queue.
            if (DataAcquisition.Busy == false)
            {
                MonitorDataReady = false;
                timer1.Enabled = false;

                // The full graph is finished before saving, whether or not a master test record
                // exists.
                fullGraph.View.EndProcessing();
                MasterTestRecordInfo masterTestRecord = Program.Current.Site.MasterTestRecord;
                // Without a master test record, nothing is saved, no completion notice is shown
                // and the Exit group is not enabled. The timer is already off, so closing will not
                // prompt.
                if (masterTestRecord == null) {
                    return;
                }

                // The trend file name without its extension is parsed as a date-time, which
                // supplies both the row key and the DateTime column.
                string dataTrendFilenameWithoutExtension = System.IO.Path.GetFileNameWithoutExtension(m_setup.DataTrendFileSpec);
                DateTime dataTrendFileDateTime = DateTimeFormatter.FromFileSystemNameCompatibleFormat(dataTrendFilenameWithoutExtension);

                DatabaseKey masterTestRecordKey = masterTestRecord.Key;
                using (TordeniaDataTrendFileTableAdapter dataTrendFileBiz = Program.Database.DataTrendFileTableAdapter)
                {
                    using (PowerMasterDataSet.DataTrendFileDataTable table = new PowerMasterDataSet.DataTrendFileDataTable())
                    {
                        PowerMasterDataSet.DataTrendFileRow newDataTrendFile = table.NewDataTrendFileRow();
                        newDataTrendFile.DataTrendFile_Key = DatabaseKey.FromDateTime(dataTrendFileDateTime).Value;
                        newDataTrendFile.MasterTestRecord_Key = masterTestRecordKey.Value;
                        newDataTrendFile.DateTime = dataTrendFileDateTime;
                        newDataTrendFile.FileName = m_setup.DataTrendFileSpec;
                        table.Rows.Add(newDataTrendFile);
                        // Writes the one added row through the adapter; the table and adapter are
                        // disposed after this.
                        dataTrendFileBiz.AdoTableAdapter.Update(table);
                    }
                }

                Notify(Strings.DataTrendingCompleteDataSaved, Color.Green);
                SoftKeys.EnableGroup(SK_AFTER_TEST_GROUP);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (!m_disposed)
            {
                try
                {
                    if (disposing)
                    {
                        // Release the managed resources you added in
                        // this derived class here.
                        if (components != null)
                        {
                            components.Dispose();
                        }


                        // Using on the field disposes the object it held on entry, even though the
                        // field is nulled inside the block. A null field is skipped.
                        using (m_dataEvent)
                        {
                            m_dataEvent = null;
                        }
                        using (m_updater)
                        {
                            m_updater = null;
                        }


                        m_signals = null;
                        m_setup = null;
                        m_referenceMeasurements = null;

                        partialGraph = null;
                        fullGraph = null;
                        timer1 = null;
                    }

                    // Set only after the managed cleanup succeeds, while base.Dispose runs
                    // regardless through the finally block.
                    m_disposed = true;
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
        }

        private void InitializeComponent()
        {
            this.partialGraph = new Product.CustomControls.DataTrendCaptureGraph();
            this.fullGraph = new Product.CustomControls.DataTrendDisplayGraph();
            this.timer1 = new System.Windows.Forms.Timer();
            ((System.ComponentModel.ISupportInitialize)(this.partialGraph)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fullGraph)).BeginInit();
            this.SuspendLayout();
            // 
            // partialGraph
            // 
            this.partialGraph.Location = new System.Drawing.Point(55, 145);
            this.partialGraph.Name = "partialGraph";
            this.partialGraph.Size = new System.Drawing.Size(208, 120);
            // 
            // fullGraph
            // 
            this.fullGraph.Location = new System.Drawing.Point(55, 29);
            this.fullGraph.Name = "fullGraph";
            this.fullGraph.Size = new System.Drawing.Size(208, 98);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // CaptureDataTrend
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Controls.Add(this.fullGraph);
            this.Controls.Add(this.partialGraph);
            this.Name = "CaptureDataTrend";
            this.Text = "CaptureDataTrend";
            this.Resize += new System.EventHandler(this.CaptureDataTrend_Resize);
            this.Load += new System.EventHandler(this.CaptureDataTrend_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.CaptureDataTrend_Closing);
            ((System.ComponentModel.ISupportInitialize)(this.partialGraph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fullGraph)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
