/*
 * Shows the results of a demand test on customer load as three stacked tables: remaining-time
 * labels, one row per recorded interval, and a summary of average or total, minimum and maximum.
 * The constructor builds the column descriptions, configures the tables, writes the fixed headings
 * and creates the soft keys. Layout sizes and stacks the tables when the form first paints or is
 * resized. On load, UpdateDisplay walks Program.TestData's intervals, records each value into a
 * DemandTestStatistic per quantity, fills the interval rows, and then FillSummaryRow writes the
 * summary. The power columns show energy when ViewEnergy is 2 and demand otherwise, and
 * EnergyDemandPowerValue converts between the two.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Utility;
using WinApi;
using Ui;
using Product.Resources;

namespace Product.Forms
{
    /// <summary>
    /// Displays the interval and summary results of a demand test
    /// performed on customer load.
    /// </summary>
    public class DisplayCustomerLoadWithDemand : FullScreenForm
    {
        // Soft Keys
        private const int SK_RESTART = 1;
        private const int SK_CANCEL = 2;
        private const int SK_STOP = 3;
        private const int SK_BASIC_TEST_DATA = 4;
        private const int SK_CONTINUE = 6;
        private const int SK_ENERGY = 7; //View the interval statistics in energy
        private const int SK_DEMAND = 8; //View the interval statistics in demand
        private const int SK_METER_TREND = 51;
        private const int SK_OVERALL     = 52;

        private const int MARGIN_HORZ = 4;
        private const int MARGIN_VERT = 8;
        /// <summary>
        /// Backing field for ViewEnergy. A value of 2 selects energy headings and unscaled values,
        /// and any other value selects demand, which EnergyDemandPowerValue scales to a per-hour
        /// rate.
        /// </summary>
        private int m_showEnergy = 0;

        private const int INTERVAL_SECONDS = 300;

        /// <summary>
        /// COLUMN SETUP INFO AND METHODS
        /// </summary>
        private enum ColumnId
        {
            /// <summary>
            /// Ids let each table find a column by meaning. The interval and summary collections
            /// hold some of the same ColumnDescription objects, so IndexOf gives the position
            /// within the collection it is called on.
            /// </summary>
            Blank,
            RowHeadings,
            RowData,
            Interval,
            StartTime,
            Pulses,
            Voltage,
            Current,
            Pf,
            Wh,
            Vah,
            Varh,
            PercentRegistration
        }

        /// <summary>
        /// State Variables
        /// </summary>
        private bool m_disposed = false;
        /// <summary>
        /// Default cell colours. Heading cells of the interval table use m_headColors instead.
        /// </summary>
        private ColorPair m_cellColors = new ColorPair(Color.Black, NamedColors.FORM_COLORS.BackColor);
        private ColorPair m_headColors = new ColorPair(Color.Black, NamedColors.BLUE_PALE);
        private Font m_cellFont = new Font("Tahoma", 10F, FontStyle.Regular);
        private Font m_headFont = new Font("Tahoma", 10F, FontStyle.Bold);
        /// <summary>
        /// Supplies the site and meter. These give the error limit computed in the constructor and
        /// the timestamp text used in notifications.
        /// </summary>
        private Context m_testContext;
        /// <summary>
        /// Set only at the end of the constructor. Layout returns at once until then because it
        /// depends on the tables' configured column dimensions.
        /// </summary>
        private bool m_gotTables = false;
        /// <summary>
        /// OnPaint runs Layout while this is true. Layout clears it, so painting lays out the form
        /// only once, and later layouts come from Resize.
        /// </summary>
        private bool m_needLayout = true;
        private const int NUM_SAVED_DATA_COLUMNS = 9;
        /// <summary>
        /// One accumulator per displayed quantity. UpdateDisplay records one value per interval
        /// into each, and FillSummaryRow reads Average, Sum, Min and Max back from them.
        /// </summary>
        DemandTestStatistic m_voltageStat = new DemandTestStatistic();
        DemandTestStatistic m_currentStat = new DemandTestStatistic();
        DemandTestStatistic m_pfStat = new DemandTestStatistic();
        DemandTestStatistic m_wStat = new DemandTestStatistic();
        DemandTestStatistic m_vaStat = new DemandTestStatistic();
        DemandTestStatistic m_varStat = new DemandTestStatistic();
        DemandTestStatistic m_pctRegistrationStat = new DemandTestStatistic();
        /// <summary>
        /// Read by the constructor for the initial headings and by EnergyDemandPowerValue.
        /// skEnergy_Press sets it to 2 and skDemand_Press sets it to 0.
        /// </summary>
        int ViewEnergy { get { return this.m_showEnergy; } set { m_showEnergy = value; } }
        /// <summary>
        /// When true, every interval's registration is shown as 0 and the PossibleError warning is
        /// suppressed.
        /// </summary>
        bool usedInternalMeterPulser = false;
        /// <summary>
        /// Selects the demand interval EnergyDemandPowerValue divides into 60: 5 minutes when true,
        /// 3 minutes when false.
        /// </summary>
        private bool usedFiveMinuteInterval = false;

        /// <summary>
        /// Definitions of Cell Alignment
        /// </summary>
        private const DisplayTable.Cell.TextAlignment CELL_LEFT = DisplayTable.Cell.TextAlignment.Left;
        private const DisplayTable.Cell.TextAlignment CELL_CENTER = DisplayTable.Cell.TextAlignment.Center;
        private const DisplayTable.Cell.TextAlignment CELL_RIGHT = DisplayTable.Cell.TextAlignment.Right;

        /// <summary>
        /// Product of the meter's accuracy class and the configured limit factor. For example, a
        /// class of 0.5 and a factor of 2 give 1.0. UpdateDisplay compares the last interval's
        /// RegistrationError against it.
        /// </summary>
        private double m_errorLimit;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblDemandTestResults;
        private DisplayTable tblTiming;
        private DisplayTable tblInterval;
        private DisplayTable tblSummary;
        private System.Windows.Forms.Timer timerUpdate;

        /// <summary>
        /// Fields are public and mutable. The soft-key handlers rewrite Title on instances shared
        /// by the interval and summary collections, so one change shows in both tables.
        /// </summary>
        private sealed class ColumnDescription
        {
            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="id">Associated identifying code</param>
            /// <param name="charWidth">Size of the column in character units</param>
            /// <param name="title">Title of column</param>
            public ColumnDescription(ColumnId id, int charWidth, string title)
            {
                Id = id; CharWidth = charWidth; Title = title;
            }

            public ColumnId Id;
            public int CharWidth;
            public string Title;
        }

        /// <summary>
        /// Keeps the same descriptions twice: a list for ordinal column order and a dictionary for
        /// lookup by ColumnId.
        /// </summary>
        private sealed class ColumnCollection
        {
            /// <summary>
            /// Number of defined columns
            /// </summary>
            public int Count { get { return m_list.Count; } }

            /// <summary>
            /// Ordinal access to column definitions
            /// </summary>
            public ColumnDescription this[int index] { get { return m_list[index]; } }

            /// <summary>
            /// Access column defition, given the id
            /// </summary>
            public ColumnDescription this[ColumnId id] { get { return m_dict[id]; } }

            /// <summary>
            /// Column index, given id
            /// </summary>
            /// <param name="id">The id to find</param>
            /// <returns>Index of id, or -1 if not found</returns>
            public int IndexOf(ColumnId id)
            {
                // Linear scan in list order that returns the first matching position. Callers such
                // as UpdateDisplay use the result directly as a cell column index.
                int i = 0;
                foreach (ColumnDescription cd in m_list)
                {
                    if (cd.Id == id)
                    {
                        return i;
                    }
                    i++;
                }
                return -1;
            }

            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="columnDescriptionArray">List of column descriptions to use in the collection</param>
            public ColumnCollection(ColumnDescription[] columnDescriptionArray)
            {
                // The array length is used only as the initial capacity of the list and
                // dictionary.
                int n = columnDescriptionArray.GetLength(0);

                // Create a list of the columns, in ordinal order
                m_list = new List<ColumnDescription>(n);

                // Create a dictionary of the columns, supporting access by Id
                m_dict = new Dictionary<ColumnId,ColumnDescription>(n);

                // Populate the list and the dictionary
                foreach (ColumnDescription cd in columnDescriptionArray)
                {
                    m_list.Add(cd);
                    // Dictionary.Add throws ArgumentException on a repeated Id, so each collection
                    // must contain distinct ColumnId values.
                    m_dict.Add(cd.Id, cd);
                }
            }

            private List<ColumnDescription> m_list = null;
            private Dictionary<ColumnId, ColumnDescription> m_dict = null;
        }

        private ColumnCollection m_timingColumns = null;
        private ColumnCollection m_intervalColumns = null;
        private ColumnCollection m_summaryColumns = null;


        /// <summary>
        /// Constructor
        /// </summary>
        public DisplayCustomerLoadWithDemand(Context testContext, bool useFiveMinuteIntervals, bool useInternalPulser)
            : base(Strings.DemandTestResults, LowLevel.DataDll.TORDENIA_IsSmallScreen())
        {
            // Must run first, because every later step uses the table and label controls it
            // creates.
            this.InitializeComponent();

            this.ShowNotifications(true);

            usedFiveMinuteInterval = useFiveMinuteIntervals;
            usedInternalMeterPulser = useInternalPulser;
            m_testContext = testContext;
            // Computed once here. Later changes to the configuration or the meter do not affect
            // this form.
            m_errorLimit = m_testContext.Site.Meter.AccuracyClass * Configuration.MeterTestErrorLimits;
            // Copies the configured view into ViewEnergy, which decides below whether the power
            // columns get hour-based energy titles or demand titles.
            ViewEnergy = Configuration.DemandTestView;
            
            // Column Descriptions
            ColumnDescription cdRowHeadings = new ColumnDescription(ColumnId.RowHeadings, 10, "Heading");
            // Widths are in character units. The interval heading loop widens each column to at
            // least its title length.
            ColumnDescription cdRowData     = new ColumnDescription(ColumnId.RowData, 10, Strings.Data);
            ColumnDescription cdBlank       = new ColumnDescription(ColumnId.Blank, 10, "Blank");
            ColumnDescription cdInterval    = new ColumnDescription(ColumnId.Interval, 2, Strings.IntervalAbbrev);
            ColumnDescription cdStartTime   = new ColumnDescription(ColumnId.StartTime, 5, Strings.StartTime);
            ColumnDescription cdPulses      = new ColumnDescription(ColumnId.Pulses, 6, Strings.Pulses);
            ColumnDescription cdVoltage     = new ColumnDescription(ColumnId.Voltage, 7, Strings.Voltage);
            ColumnDescription cdCurrent     = new ColumnDescription(ColumnId.Current, 6, Strings.Current);
            ColumnDescription cdPf          = new ColumnDescription(ColumnId.Pf, 5, Strings.PowerFactorAbbrev);
            ColumnDescription cdWh = null;
            ColumnDescription cdVah = null;
            ColumnDescription cdVarh= null;
            // A value of 2 gives Wh, VAh and varh titles; any other value gives W, VA and var
            // titles. The same objects later appear in both the interval and the summary
            // collections.
            if(this.ViewEnergy == 2)
                 {
                     cdWh = new ColumnDescription(ColumnId.Wh, 6, Strings.WattHourAbbrev);
                     cdVah = new ColumnDescription(ColumnId.Vah, 6, Strings.VaHourAbbrev);
                     cdVarh = new ColumnDescription(ColumnId.Varh, 6, Strings.VarHourAbbrev);
                 }
            else
            {
                cdWh = new ColumnDescription(ColumnId.Wh, 6, Strings.WattChar);
                cdVah = new ColumnDescription(ColumnId.Vah, 6, Strings.VaAbbrev);
                cdVarh = new ColumnDescription(ColumnId.Varh, 6, Strings.VarAbbrev);
            }
            ColumnDescription cdRegistration = null;
            string itemTitle;
            // A value of 1 titles the column as percent registration. Otherwise it is percent
            // error, and UpdateDisplay then subtracts 100 from each registration.
            if (Configuration.PercentErrorOrRegistration == 1)
            {
                itemTitle = Strings.PercentRegistration;
            }
            else
            {
                itemTitle = Strings.PercentError;
            }
            cdRegistration = new ColumnDescription(ColumnId.PercentRegistration, 6, itemTitle);
            // A separate heading description for the summary table. It shares the RowHeadings id
            // with cdRowHeadings but is a different object, so each table keeps its own width and
            // title.
            ColumnDescription cdSummaryRowHeadings = new ColumnDescription(ColumnId.RowHeadings, 10, "Heading");

            // Column Collection
            m_timingColumns = new ColumnCollection(new ColumnDescription[] {
				cdRowHeadings,
                cdRowData,
                cdBlank});

            // UpdateDisplay writes cells by incrementing a column counter from 0, and the energy
            // and demand handlers write from fixed column 6. This order must therefore stay
            // Interval, StartTime, Pulses, Voltage, Current, Pf, Wh, VAh, varh, registration.
            m_intervalColumns = new ColumnCollection(new ColumnDescription[] {
				cdInterval,
                cdStartTime,
                cdPulses,
                cdVoltage,
                cdCurrent,
                cdPf,
                cdWh,
                cdVah,
                cdVarh,
                cdRegistration });

            // After the heading column, this order must match FillSummaryRow, which writes
            // consecutive columns starting at Voltage.
            m_summaryColumns = new ColumnCollection(new ColumnDescription[] {
				cdSummaryRowHeadings,
				cdVoltage,
				cdCurrent,
				cdPf,
                cdWh,
                cdVah,
                cdVarh,
                cdRegistration });

            // Determine total row height
            int headRowHeight = Drawing.MeasureString("Type", m_cellFont).Height;
            int colCount = m_intervalColumns.Count;
            int rowHeight = 12;
            // The second argument is the row count, as the [column, row] cell indexing below
            // shows. The timing and summary tables have 3 rows. The interval table has a heading
            // row plus 12 interval rows.
            tblTiming.Configure(m_timingColumns.Count, 3, 5, headRowHeight, m_cellColors, m_headFont, CELL_RIGHT, Color.Black, false);
            tblInterval.Configure(m_intervalColumns.Count, rowHeight + 1, 6, headRowHeight, m_cellColors, m_cellFont, CELL_RIGHT, Color.Black, true);
            tblSummary.Configure(m_summaryColumns.Count, 3, 6, headRowHeight, m_cellColors, m_cellFont, CELL_RIGHT, Color.Black, true);
            tblTiming.Height = tblTiming.ContentRectangle.Height;
            tblInterval.Height = tblInterval.ContentRectangle.Height;
            tblSummary.Height = tblInterval.ContentRectangle.Height;

            lblDemandTestResults.Text = Strings.DemandTestResults;
            Drawing.AutoSizeSingleLine(lblDemandTestResults);
            
            DisplayTable.Cell[,] timingCells = tblTiming.Cells;
            // Column 0 of the timing table holds one label per row. The rows are the time left in
            // the interval, the total time left and the intervals left.
            timingCells[0, 0].Text = Strings.TimeRemainingThisInterval;
            timingCells[0, 1].Text = Strings.TotalTimeRemaining;
            timingCells[0, 2].Text = Strings.IntervalsRemaining;


            // Set up the column titles of the interval table
            DisplayTable.Cell[,] intervalCells = tblInterval.Cells;
            // Row 0 of the interval table holds the headings. Each column's character width is the
            // larger of its preset width and its title length; for example, a 6-character column
            // with an 8-character title becomes 8 wide.
            for (int j = 0; j < colCount; j++)
            {
                ColumnDescription cd = m_intervalColumns[j];
                string title = cd.Title;
                intervalCells[j, 0].SetContent(title, m_headColors, m_headFont);
                tblInterval.ColumnWidths[j] = System.Math.Max(cd.CharWidth, title.Length);
            }


            DisplayTable.Cell[,] summaryCells = tblSummary.Cells;
            // Row labels of the summary table, in the row order FillStatisticColumn writes: row 0
            // holds the average or sum, row 1 the minimum and row 2 the maximum.
            summaryCells[0, 0].SetContent(Strings.DemandInterval, CELL_CENTER);
            summaryCells[0, 1].SetContent(Strings.Minimum, CELL_CENTER);
            summaryCells[0, 2].SetContent(Strings.Maximum, CELL_CENTER);
            // From here on Layout is allowed to run, since every table is now configured.
            m_gotTables = true;
            //Description of Softkeys
            SoftKeyPanel sk = SoftKeys;
            // F5 opens the overall meter registration view, F4 the basic test data graphs, and F6
            // closes the form.
            sk.CreateKey(0, SK_OVERALL, Strings.MeterRegAbbrev, Keys.F5, new EventHandler(skOverall_Press));
            sk.CreateKey(0, SK_BASIC_TEST_DATA, Strings.BasicTestData, Keys.F4, new EventHandler(skBasicTestData_Press));
            sk.CreateKey(0, SK_CONTINUE, Strings.Exit, Keys.F6, new EventHandler(skContinue_Press), NamedColors.SOFTKEY_LEGEND_BRIGHT_COLORS);
            lblDemandTestResults.Text = Strings.DemandTestResults;
        }

        /// <summary>
        /// Generates the layout of the form
        /// </summary>
        private void Layout()
        {
            // Resize can fire before the constructor finishes, when the tables have no column
            // layout yet.
            if (!m_gotTables)
            {
                return;
            }

            // Horizontal start and extent
            Rectangle r = this.WorkingArea;

            // All three tables span the working area minus a 4-pixel margin on each side.
            DisplayTable[] twoTables = { tblInterval, tblSummary, tblTiming };
            foreach (DisplayTable dt in twoTables)
            {
                dt.Left = MARGIN_HORZ;
                dt.Width = r.Width - (2 * MARGIN_HORZ);
            }
            // Splits the timing table width. The label gets half, the value gets the width of nine
            // 'M' characters plus 2, and the blank gets the rest. For example, a width of 600 with
            // a value width of 80 gives 300, 80 and 220, which sums to the full 600.
            int halfTableWidth = tblTiming.Width / 2;
            int columnWidth = Ui.Drawing.MeasureString("MMMMMMMMM", m_cellFont).Width + 2; //idvalue width
            int labelWidth = halfTableWidth - columnWidth;

            DisplayTable.Dimension[] dimTiming = {
				tblTiming.ColumnWidths,
				};

            dimTiming[0][0] = halfTableWidth;
            dimTiming[0][1] = columnWidth;
            dimTiming[0][2] = labelWidth;

            // Horizontal placement of tables
            tblTiming.DistributeColumns();
            tblInterval.DistributeColumns();
            // Copy the column widths from the interval table
            DisplayTable.Dimension summaryColumnWidths = tblSummary.ColumnWidths;
            DisplayTable.Dimension intervalColumnWidths = tblInterval.ColumnWidths;
            int colCount = summaryColumnWidths.Count;
            int rowDataIndex = m_intervalColumns.IndexOf(ColumnId.Voltage);
            int startCol = rowDataIndex-1;
            for (int col = 0; col < colCount; col++)
            {
                if (col == 0)
                {
                    // Set column width to data area
                    summaryColumnWidths[0] = tblInterval.InnerSize(intervalColumnWidths, 0, startCol);
                }
                else
                {
                    summaryColumnWidths[col] = intervalColumnWidths[startCol + col];
                }
            }

            // Vertical placement of tables
            lblDemandTestResults.Top = r.Top + MARGIN_VERT;
            lblDemandTestResults.Left = r.Left + ((r.Width - lblDemandTestResults.Width) / 2);
            tblTiming.Top = lblDemandTestResults.Bottom + MARGIN_VERT; ;
            tblInterval.Top = tblTiming.Bottom + MARGIN_VERT;
            tblSummary.Top = tblInterval.Bottom + MARGIN_VERT;

            // Stops OnPaint from laying out again. Later size changes are handled through
            // Form_Resize.
            m_needLayout = false;
        }
       /// <summary>
        /// Handle resizing of form
        /// </summary>
        private void Form_Resize(object sender, EventArgs e)
        {
            // Lays the tables out again for the new working area. Layout itself returns early
            // until the tables are configured.
            Layout();
        }

        /// <summary>
        /// Handle the form paint event
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Lay out the form now, since the form is visible
            if (m_needLayout)
            {
                // Layout is deferred until the first paint, when WorkingArea reflects the shown
                // form.
                Layout();
            }
            base.OnPaint(e); // call the base
        }
        
        /// <summary>
        /// Trims TimeSpan text by dropping leading '0' and ':' characters, but it never removes the
        /// last four, so at least "m:ss" remains. For example, 75 gives "00:01:15", which becomes
        /// "1:15"; 5 gives "00:00:05", which becomes "0:05"; and 3700 gives "01:01:40", which
        /// becomes "1:01:40".
        /// </summary>
        private string FormatSecondsToTime(int seconds)
        {
            string sTime = System.TimeSpan.FromSeconds(seconds).ToString();
            
            int length = sTime.Length - 4;
            int visibleStart = 0;
            while ( visibleStart < length && ( sTime[visibleStart] == '0' || sTime[visibleStart] == ':') )
            {
                visibleStart++;
            }
            return sTime.Substring(visibleStart);
        }
        /// <summary>
        /// Fills the interval rows and the summary from the accumulated test data, then posts a
        /// notification based on the last interval.
        /// </summary>
        private void UpdateDisplay()
        {
            DisplayTable.Cell[,] cells = tblInterval.Cells;

            TestData testData = Program.TestData;
            List<MeterTestInterval> intervals = testData.MeterTestIntervals;

            // The last entry of the list is left out of the rows and is used only for the error
            // check at the end. With fewer than two entries the method returns, leaving the tables
            // empty and posting no notification.
            int numTest = intervals.Count - 1;

            if (numTest < 1)
                return;

            int columnIndex;
            MeterTestInterval i;
            float v;
            float c;
            float pf;
            float w;
            float va;
            float var;
            float pulses;
            float reg;
            int n;

            // One table row per interval, written to row j + 1 because row 0 holds the headings.
            for (int j = 0; j < numTest; j++)
            {
                i = intervals[j];
                v = i.Voltage;
                c = i.Current;
                pf = i.Pf;
                w = this.EnergyDemandPowerValue(i.W);
                va = this.EnergyDemandPowerValue(i.Va);
                var = this.EnergyDemandPowerValue(i.Var);
                pulses = i.PulsesMeasured;
                reg = i.Registration;

                // In percent-error mode, registration is shown as its offset from 100. For
                // example, 100.4 becomes 0.4 and 99.7 becomes -0.3.
                if (Configuration.PercentErrorOrRegistration == 0)
                {
                    reg -= 100;
                }
                if (usedInternalMeterPulser)
                {
                    reg = 0;
                }
                n = j + 1;
                // On the first row only, the power statistics pick a scale from the first
                // interval's values. Their ScalePrefix is prepended to the existing heading text,
                // so the prefix is added once per call.
                if (j == 0)
                {
                    m_wStat.DetermineScale(w);
                    m_vaStat.DetermineScale(va);
                    m_varStat.DetermineScale(var);
                   
                    columnIndex = m_intervalColumns.IndexOf(ColumnId.Wh);
                    cells[columnIndex, 0].Text = m_wStat.ScalePrefix + cells[columnIndex, 0].Text;
                    columnIndex = m_intervalColumns.IndexOf(ColumnId.Vah);
                    cells[columnIndex, 0].Text = m_vaStat.ScalePrefix + cells[columnIndex, 0].Text;
                    columnIndex = m_intervalColumns.IndexOf(ColumnId.Varh);
                    cells[columnIndex, 0].Text = m_varStat.ScalePrefix + cells[columnIndex, 0].Text;
                }

                // Recording comes before the cell writes, because the row shows each statistic's
                // Recent value rather than the raw local.
                m_voltageStat.Record(v);
                m_currentStat.Record(c);
                m_pfStat.Record(pf);
                m_wStat.Record(w);
                m_vaStat.Record(va);
                m_varStat.Record(var);
                m_pctRegistrationStat.Record(reg);
         

                // Columns are written in the order of m_intervalColumns, starting at the interval
                // number in column 0.
                columnIndex = 0;

                cells[columnIndex++, n].Text = n.ToString();
                cells[columnIndex++, n].Text = DateTimeFormatter.ToShortTimeString(intervals[j].DateTime);
                cells[columnIndex++, n].Text = pulses.ToString("F2");
                cells[columnIndex++, n].Text = m_voltageStat.Recent.ToString("F3");
                cells[columnIndex++, n].Text = m_currentStat.Recent.ToString("F3");
                cells[columnIndex++, n].Text = m_pfStat.Recent.ToString("F3");
                cells[columnIndex++, n].Text = m_wStat.Recent.ToString("F2");
                cells[columnIndex++, n].Text = m_vaStat.Recent.ToString("F2");
                cells[columnIndex++, n].Text = m_varStat.Recent.ToString("F2");
                cells[columnIndex++, n].Text = m_pctRegistrationStat.Recent.ToString("F3");
            }

            

            // Runs after every interval has been recorded, so the summary covers all displayed
            // rows.
            FillSummaryRow();

            // The error check uses the final entry, which is not shown as a row. Exceeding
            // m_errorLimit turns the notification red with a possible-error suffix, unless the
            // internal pulser was used.
            MeterTestInterval lastItem = intervals[intervals.Count - 1];
            string sNotification = m_testContext.Site.TestTimestampString;
            if (lastItem.RegistrationError > m_errorLimit)
            {
                if (!this.usedInternalMeterPulser)
                {
                    this.Notify(sNotification + " - " + Strings.PossibleError, Color.Red);
                }
                else
                {
                    this.Notify(sNotification, Color.Black);
                }
            }
            else
            {
                this.Notify(sNotification, Color.Black);
            }
        }

        /// <summary>
        /// Starts at the Voltage column of the summary table and fills consecutive columns in
        /// summary-collection order. The power columns show Sum unless Configuration.DemandTestView
        /// is 1; this depends on the configured value, not on ViewEnergy.
        /// </summary>
        private void FillSummaryRow()
        {
            DisplayTable.Cell[,] cells = tblSummary.Cells;
            int columnIndex = m_summaryColumns.IndexOf(ColumnId.Voltage);
            FillStatisticColumn(cells, columnIndex++, 0, m_voltageStat, false, "F3");
            FillStatisticColumn(cells, columnIndex++, 0, m_currentStat, false, "F3");
            FillStatisticColumn(cells, columnIndex++, 0, m_pfStat, false, "F3");
            FillStatisticColumn(cells, columnIndex++, 0, m_wStat, Configuration.DemandTestView == 1 ? false : true, "F2");
            FillStatisticColumn(cells, columnIndex++, 0, m_vaStat, Configuration.DemandTestView == 1 ? false : true, "F2");
            FillStatisticColumn(cells, columnIndex++, 0, m_varStat, Configuration.DemandTestView == 1 ? false : true, "F2");
            FillStatisticColumn(cells, columnIndex++, 0, m_pctRegistrationStat, false, "F3");
        }

        /// <summary>
        /// Writes three consecutive rows of one column, starting at rowIndex: the sum or average,
        /// then the minimum, then the maximum. Only the first value depends on useSum.
        /// </summary>
        private void FillStatisticColumn(DisplayTable.Cell[,] cells, int columnIndex, int rowIndex, DemandTestStatistic stat, bool useSum, string format)
        {
            float value = 0f;
            float min = 0f;
            float max = 0f;
            if (useSum)
            {
                value = stat.Sum;
                min = stat.Min;
                max = stat.Max;
            }
            else
            {
                value = stat.Average;
                min = stat.Min;
                max = stat.Max;
            }
            cells[columnIndex, rowIndex++].Text = value.ToString(format);
            cells[columnIndex, rowIndex++].Text = min.ToString(format);
            cells[columnIndex, rowIndex++].Text = max.ToString(format);
        }
        /// <summary>
        /// Handle the form loaded event
        /// </summary>
        private void Form_Load(object sender, EventArgs e)
        {
            // Fills the tables as the form loads, before it is first shown.
            UpdateDisplay();
        }

        /// <summary>
        /// Handles meter trend graphs button press
        /// </summary>
        private void skMeterTrend_Press(object sender, EventArgs e)
        {
            // Modal trend-graph dialog over the same context and test data, disposed when it
            // closes.
            using (DisplayMeterTrendGraphs graphs = new DisplayMeterTrendGraphs(m_testContext, Program.TestData))
            {
                graphs.ShowDialog();
            }
        }

        /// <summary>
        /// Builds the list of graphs the graph display can rotate through. The power meter and
        /// vector graphs are always added. Harmonic and waveform graphs are added only when the
        /// site has that data, keyed by the site's stored keys.
        /// </summary>
        private void skBasicTestData_Press(object sender, EventArgs e)
        {
            SiteInfo site = m_testContext.Site;
            GraphDisplayForm.GraphDisplayPossibilities rotation = new GraphDisplayForm.GraphDisplayPossibilities();
            rotation.Add(GraphConst.GraphType.PMGT_POWER_METER, DatabaseKey.Empty);
            rotation.Add(GraphConst.GraphType.PMGT_VECTOR, DatabaseKey.Empty);
            if (site.HasHarmonicData)
            {
                rotation.Add(GraphConst.GraphType.PMGT_HARMONICS, site.HarmonicKey);
            }
            if (site.HasWaveformData)
            {
                rotation.Add(GraphConst.GraphType.PMGT_WAVEFORM, site.WaveformKey);
            }
            using (GraphDisplayForm display = new GraphDisplayForm(GraphConst.GraphType.PMGT_POWER_METER, rotation))
            {
                display.ShowDialog();
            }
        }

        /// <summary>
        /// Opens the overall customer-load result view modally, passing the configured error limit
        /// factor, and disposes it on close.
        /// </summary>
        private void skOverall_Press(object sender, EventArgs e)
        {
            string testType = Strings.CustomerLoadMeterTest;
            using (DisplayCustomerLoad display = new DisplayCustomerLoad(m_testContext, testType, Strings.Overall, "All", Configuration.MeterTestErrorLimits))
            {
                display.ShowDialog();
            }
        }

        /// <summary>
        /// Handles contine button press
        /// </summary>
        private void skContinue_Press(object sender, EventArgs e)
        {
            // Inform parent
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Rewrites the heading row from the current ColumnDescription titles, then refreshes the
        /// table. The energy and demand handlers change those titles through objects shared with
        /// the summary collection, and this is how the change reaches the interval table.
        /// </summary>
        private void UpdateIntervalTableHeadings()
        {
            DisplayTable.Cell[,] intervalCells = tblInterval.Cells;
            int colCount = m_intervalColumns.Count;
            for (int j = 0; j < colCount; j++)
            {
                ColumnDescription cd = m_intervalColumns[j];
                string title = cd.Title;
                intervalCells[j, 0].SetContent(title, m_headColors, m_headFont);
            }

            tblInterval.Update();
        }

        /// <summary>
        /// Energy view (2) returns the value unchanged. Otherwise it multiplies by 60 divided by
        /// the demand interval in minutes to give a per-hour rate. For example, with 5-minute
        /// intervals 0.5 becomes 6.0 (×12), and with 3-minute intervals 0.5 becomes 10.0 (×20).
        /// </summary>
        private float EnergyDemandPowerValue(float value)
        {
            float multiplyer = 1f;
            float demandIntervalMinutes = 5f;

            if (this.ViewEnergy != 2)
            {

                if (this.usedFiveMinuteInterval)
                    demandIntervalMinutes = 5f;
                else
                    demandIntervalMinutes = 3f;

                multiplyer = (60f / demandIntervalMinutes);
                if (multiplyer == 0)
                {
                    multiplyer = 1f;
                }
            }
            return multiplyer * value;
        }

        /// <summary>
        /// Handles View Energy button press
        /// </summary>
        private void skEnergy_Press(object sender, System.EventArgs e)
        {
            //Toggle between view energy and view power
            ViewEnergy = 2;
            // Retitles the shared power descriptions with hour-based names and the scale prefix,
            // so both tables pick them up.
            ColumnDescription w = m_summaryColumns[ColumnId.Wh];
            ColumnDescription va = m_summaryColumns[ColumnId.Vah];
            ColumnDescription var = m_summaryColumns[ColumnId.Varh];
            w.Title = m_wStat.ScalePrefix + Strings.WattHourAbbrev;
            va.Title = m_vaStat.ScalePrefix + Strings.VaHourAbbrev;
            var.Title = m_varStat.ScalePrefix + Strings.VarHourAbbrev;

            TestData testData = Program.TestData;
            DisplayTable.Cell[,] cells = tblInterval.Cells;

            int rowIndex = 1;
            // Column 6 is the Wh position in the interval collection, so each row gets Wh, VAh and
            // varh in columns 6 to 8. Values are taken from element 3 of each interval's m_w, m_va
            // and m_var arrays without conversion.
            int columnIndex = 6;


            List<MeterTestInterval> intervals = testData.MeterTestIntervals;

            // Covers the same rows UpdateDisplay fills: every interval except the last, starting
            // at row 1.
            for (int j = 0, n = intervals.Count - 1; j < n; j++)
            {
                MeterTestInterval i = testData.MeterTestIntervals[j];
                cells[columnIndex++, rowIndex].Text = i.m_w[3].ToString("F2");
                cells[columnIndex++, rowIndex].Text = i.m_va[3].ToString("F2");
                cells[columnIndex++, rowIndex].Text = i.m_var[3].ToString("F2");
                columnIndex = 6;
                rowIndex++;
            }

            // Headings are refreshed from the retitled descriptions, then the summary is rewritten
            // from the already accumulated statistics.
            UpdateIntervalTableHeadings();
            FillSummaryRow();
        }

        /// <summary>
        /// Handles View Demand button press
        /// </summary>
        private void skDemand_Press(object sender, System.EventArgs e)
        {
            //Toggle between view energy and view power
            ViewEnergy = 0;
            // Same as skEnergy_Press, except the titles are demand names.
            ColumnDescription w = m_summaryColumns[ColumnId.Wh];
            ColumnDescription va = m_summaryColumns[ColumnId.Vah];
            ColumnDescription var = m_summaryColumns[ColumnId.Varh];
            w.Title = m_wStat.ScalePrefix + Strings.WattChar;
            va.Title = m_vaStat.ScalePrefix + Strings.VaAbbrev;
            var.Title = m_varStat.ScalePrefix + Strings.VarAbbrev;

            TestData testData = Program.TestData;
            DisplayTable.Cell[,] cells = tblInterval.Cells;


            int rowIndex = 1;
            int columnIndex = 6;
            float value;

            List<MeterTestInterval> intervals = testData.MeterTestIntervals;

            // Each value passes through EnergyDemandPowerValue, which, with ViewEnergy now 0,
            // scales it to a per-hour demand before it is written to columns 6 to 8.
            for (int j = 0, n = intervals.Count - 1; j < n; j++)
            {
                MeterTestInterval i = testData.MeterTestIntervals[j];
                value = this.EnergyDemandPowerValue(i.m_w[3]);
                cells[columnIndex++, rowIndex].Text = value.ToString("F2");
                value = this.EnergyDemandPowerValue(i.m_va[3]);
                cells[columnIndex++, rowIndex].Text = value.ToString("F2");
                value = this.EnergyDemandPowerValue(i.m_var[3]);
                cells[columnIndex++, rowIndex].Text = value.ToString("F2");
                columnIndex = 6;
                rowIndex++;
            }

            UpdateIntervalTableHeadings();
            FillSummaryRow();
        }

        protected override void Dispose(bool disposing)
        {
            // The guard makes only the first call do any work. Later calls skip cleanup and the
            // base call.
            if (!m_disposed)
            {
                try
                {
                    if (disposing)
                    {
                        // Resources to dispose managed objects
                        if (components != null)
                        {
                            components.Dispose();
                        }

                        // The fonts are owned by this form, so they are released here and the
                        // fields nulled.
                        if (m_cellFont != null)
                        { 
                            m_cellFont.Dispose(); m_cellFont = null; 
                        }
                        
                        if (m_headFont != null)
                        { 
                            m_headFont.Dispose(); m_headFont = null; 
                        }
                        
                        Disposal.Scrub(m_timingColumns);
                        Disposal.Scrub(m_intervalColumns);
                        Disposal.Scrub(m_summaryColumns);
                        m_timingColumns = null;
                        m_intervalColumns = null;
                        m_summaryColumns = null;

                        m_voltageStat = null;
                        m_currentStat = null;
                        m_pfStat = null;
                        m_wStat = null;
                        m_vaStat = null;
                        m_varStat = null;
                        m_pctRegistrationStat = null;

                        m_testContext = null;
                        
                        this.lblDemandTestResults = null;
                        this.tblTiming = null;
                        this.tblInterval = null;
                        this.tblSummary = null;
                        this.timerUpdate = null;
                    }
                    // Resources to dispose unmanaged objects
                    m_disposed = true;
                }
                finally
                {
                    // In a finally block, so the base form is disposed even if releasing one of
                    // the resources above throws.
                    base.Dispose(disposing);
                }
            }
        }

        /// <summary>
        /// Creates and places the controls of the form
        /// </summary>
        private void InitializeComponent()
        {
            this.lblDemandTestResults = new System.Windows.Forms.Label();
            this.tblTiming = new DisplayTable();
            this.tblInterval = new DisplayTable();
            this.tblSummary = new DisplayTable();
            this.timerUpdate = new System.Windows.Forms.Timer();
            this.SuspendLayout();
            // 
            // lblDemandTestResults
            // 
            this.lblDemandTestResults.Font = new Font("Tahoma", 12F, FontStyle.Bold);
            this.lblDemandTestResults.Location = new Point(155, 35);
            this.lblDemandTestResults.Name = "lblDemandTestResults";
            this.lblDemandTestResults.Size = new Size(280, 20);
            this.lblDemandTestResults.Text = "Demand Test Results";
            // 
            // tblTiming
            // 
            this.tblTiming.Location = new Point(75, 77);
            this.tblTiming.Name = "tblTiming";
            this.tblTiming.Size = new Size(100, 50);
            // 
            // tblInterval
            // 
            this.tblInterval.Location = new Point(75, 144);
            this.tblInterval.Name = "tblInterval";
            this.tblInterval.Size = new Size(100, 50);
            // 
            // tblSummary
            // 
            this.tblSummary.Location = new Point(75, 211);
            this.tblSummary.Name = "tblSummary";
            this.tblSummary.Size = new Size(100, 50);
            // 
            // timerUpdate
            // 
            this.timerUpdate.Interval = 250;
            // 
            // DisplayCustomerLoadWithDemand
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new Size(638, 455);
            this.Controls.Add(this.tblSummary);
            this.Controls.Add(this.tblInterval);
            this.Controls.Add(this.tblTiming);
            this.Controls.Add(this.lblDemandTestResults);
            this.Name = "DisplayCustomerLoadWithDemand";
            this.Text = "DisplayCustomerLoadWithDemand";
            this.Resize += new EventHandler(this.Form_Resize);
            this.Load += new EventHandler(this.Form_Load);
            this.ResumeLayout(false);
        }
    }
}
