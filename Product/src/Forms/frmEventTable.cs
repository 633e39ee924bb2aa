/*
 * Scans a data trend file for periods in which any chosen signal leaves a band around its first
 * recorded value, and fills a four-column list with one row per period. The constructor stores the
 * file name, signal ids and labels, the record count and the two band fractions. The form's Load
 * event then calls findEvents, which reads the records in one pass and tracks for each signal
 * whether a period is open. It adds a row when a period closes, or when the file ends with one
 * still open.
 */
using Product.LowLevel;
using Product.Resources;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Ui;
namespace Product.Forms
{
    /// <summary>
    /// Lists every out-of-band event of the given signals in a data trend file (read with
    /// DataTrendFileReader, times in seconds from the start); the first record sets the
    /// reference for each signal's band.
    /// </summary>
    public class frmEventTable : FullScreenForm
    {
        readonly TestConst.MeasurementId[] m_signalIds;
        readonly string[] m_signalLabels;
        readonly long m_dataEnd;
        readonly float m_minFlag;
        readonly float m_maxFlag;
        readonly string m_filename;
        /// <summary>
        /// dataEndCopy is the number of records to read, including the first, reference record.
        /// minFlagCopy and maxFlagCopy are fractions of the reference's size that widen the band
        /// below and above it.
        /// </summary>
        public frmEventTable(string fileNameCopy, SelectedSignalList signalsCopy,
                                       long dataEndCopy, float minFlagCopy, float maxFlagCopy)
            : base(Strings.EventTable, DataDll.TORDENIA_IsSmallScreen())
        {
            InitializeComponent();
            m_filename = fileNameCopy;
            m_signalIds = signalsCopy.MeasurementIds;
            // findEvents indexes the labels with the same position j as the ids and each record,
            // so the two lists must be in the same order.
            m_signalLabels = new List<string>(signalsCopy.Values).ToArray();
            m_dataEnd = dataEndCopy;
            m_minFlag = minFlagCopy;
            m_maxFlag = maxFlagCopy;
            // Each of the first three columns is 154 pixels wide; the signal column is 137.
            int newWidth = 150 + 4;
            HorizontalAlignment align = HorizontalAlignment.Center;
            lvEventTable.Columns.Add(Strings.EventNo, newWidth, align);
            lvEventTable.Columns.Add(Strings.TimeStart, newWidth, align);
            lvEventTable.Columns.Add(Strings.TimeStop, newWidth, align);
            lvEventTable.Columns.Add(Strings.Signal, newWidth - 17, align);
        }
        /// <summary>
        /// Load is raised before the form is first shown, so the whole scan finishes before the
        /// list appears.
        /// </summary>
        private void frmEventTable_Load(object sender, EventArgs e)
        {
            findEvents();
        }

        private void findEvents()
        {
            DataTrendFileReader r = new DataTrendFileReader(new DataTrendSetup(m_filename));
            int numSignals = m_signalIds.Length;
            float[] sigMin = new float[numSignals];
            float[] sigMax = new float[numSignals];
            bool[] sigActive = new bool[numSignals];
            float[] sigStart = new float[numSignals];
            // One counter is shared by all signals. A number is taken when a period opens, but
            // rows are added when periods close, so rows can appear out of number order.
            long eventNum = 0;
            long[] eventNumArray = new long[numSignals];
            long i;
            long j;
            float dataPointValue = 0;
            // Holds the time of the record before the current one, which is used as the stop time
            // so that a period ends at its last out-of-band sample.
            float lastTime = 0;
            float time = 0;
            float[] record;
            string[] lvSubItems = new string[4];
            // Record 0 only sets the reference values; its time is not used.
            record = r.ReadSignalsFromStream(m_signalIds, out time);
            for (j = 0; j < numSignals; j++)
            {
                dataPointValue = record[j];
                // The band is scaled by the size of the reference value, so a negative reference
                // still gives a min below its max.
                sigMin[j] = dataPointValue - (Math.Abs(dataPointValue) * m_minFlag);
                // Example: a reference of 10 with minFlag 0.1 and maxFlag 0.2 gives a band of 9 to
                // 12. A reference of 0 gives a band of 0 to 0, so any nonzero later value opens a
                // period.
                sigMax[j] = dataPointValue + (Math.Abs(dataPointValue) * m_maxFlag);
            }
            for (i = 0; i < numSignals; i++)
            {
                sigActive[i] = false;
            }
            // Starts at 1 because record 0 was already read. If m_dataEnd is 1 or less, nothing
            // past the reference is read and no rows appear.
            for (i = 1; i < m_dataEnd; i++)
            {
                record = r.ReadSignalsFromStream(m_signalIds, out time);
                for (j = 0; j < numSignals; j++)
                {
                    dataPointValue = record[j];
                    // Values exactly on sigMin or sigMax count as inside the band.
                    if (dataPointValue > sigMax[j] || dataPointValue < sigMin[j])
                    {
                        if (!sigActive[j])
                        {
                            sigActive[j] = true;
                            eventNum = eventNum + 1;
                            sigStart[j] = time;
                            eventNumArray[j] = eventNum;
                        }
                    }
                    else
                    {
                        if (sigActive[j])
                        {
                            sigActive[j] = false;
                            lvSubItems[0] = eventNumArray[j].ToString();
                            lvSubItems[1] = sigStart[j].ToString();
                            // Example: a signal out of band at 2.0 s and 2.5 s and back inside at
                            // 3.0 s gives a start of 2.0 and a stop of 2.5.
                            lvSubItems[2] = lastTime.ToString();
                            lvSubItems[3] = m_signalLabels[j];
                            lvEventTable.Items.Add(new ListViewItem(lvSubItems));
                        }
                    }
                }
                lastTime = time;
            }
            // Periods still open after the last record close with that record's time as their stop
            // time.
            for (j = 0; j < numSignals; j++)
            {
                if (sigActive[j])
                {
                    lvSubItems[0] = eventNumArray[j].ToString();
                    lvSubItems[1] = sigStart[j].ToString();
                    lvSubItems[2] = lastTime.ToString();
                    lvSubItems[3] = m_signalLabels[j];
                    lvEventTable.Items.Add(new ListViewItem(lvSubItems));
                }
            }
            r.Dispose();
        }

        #region Dispose / Vanilla InitializeComponent

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        bool m_disposed = false; //to detect redundant calls
        protected override void Dispose(bool disposing)
        {
            // m_disposed makes repeated calls do nothing. base.Dispose sits in the finally block,
            // so it still runs if disposing the components throws.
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
                        lvEventTable = null;
                    }
                    m_disposed = true;
                }
                finally
                {
                    // call the Dispose of the base class
                    base.Dispose(disposing);
                }
            }
        }

        private System.Windows.Forms.ListView lvEventTable;

        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            lvEventTable = new System.Windows.Forms.ListView();
            this.SuspendLayout();
            // 
            // lvEventTable
            // 
            lvEventTable.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            lvEventTable.FullRowSelect = true;
            lvEventTable.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            lvEventTable.Location = new System.Drawing.Point(8, 28);
            lvEventTable.Name = "lvEventTable";
            lvEventTable.Size = new System.Drawing.Size(620, 420);
            lvEventTable.TabIndex = 0;
            lvEventTable.View = System.Windows.Forms.View.Details;
            // 
            // frmEventTable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Controls.Add(lvEventTable);
            this.KeyPreview = true;
            this.Name = "frmEventTable";
            this.Text = "frmEventTable";
            this.Load += new System.EventHandler(this.frmEventTable_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }

}
