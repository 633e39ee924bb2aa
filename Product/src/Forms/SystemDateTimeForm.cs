/*
 * A full-screen form that lets the user pick a local date and time from drop-down lists, toggle
 * automatic daylight saving, and write both to the system clock. Every combo box holds TimeElement
 * items that pair a display label with an integer value. SetTimeElementValue and
 * GetTimeElementValue convert between those integers and the combo selections. The m_synchronizing
 * flag stops the selection-changed handlers from reacting while the code itself is changing
 * selections, such as in the SelectedDateTime setter, which must select year and month before it
 * rebuilds the day list. The Save softkey writes the DST flag and the selected time, then closes
 * the form with OK.
 */
namespace Product.Forms
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.Windows.Forms;
    using Product.LowLevel;
    using Ui;
    using WinApi;

    public class SystemDateTimeForm : FullScreenForm
    {
        /// <summary>
        /// Combo item that shows Label through ToString while carrying the numeric Value that the
        /// form reads back, so month names and zero-padded minutes map to plain integers.
        /// </summary>
        private class TimeElement
        {
            private string m_label;
            private int m_value;

            public string Label
            {
                get
                {
                    return m_label;
                }
            }

            public int Value
            {
                get
                {
                    return m_value;
                }
            }

            public TimeElement(string label, int value)
            {
                m_label = label;
                m_value = value;
            }

            public override string  ToString()
            {
                return Label;
            }
        }

        /// <summary>
        /// Softkey identifiers passed to CreateKey in the constructor.
        /// </summary>
        private const int SK_FORMATS = 1;
        private const int SK_TIME_ZONE = 2;
        private const int SK_SAVE = 6;
        /// <summary>
        /// Inclusive year range for cboYear; a date outside it cannot be selected, and the
        /// constructor falls back to January 1 of MIN_LEGAL_YEAR.
        /// </summary>
        public const int MIN_LEGAL_YEAR = 2009;
        private const int MAX_LEGAL_YEAR = 2050;

        #region Instance Variables ///////////////////////////////////////////////////////////////
        private bool m_disposed;
        /// <summary>
        /// Set while code changes selections, so the SelectedIndexChanged handlers skip their own
        /// updates and do not re-enter.
        /// </summary>
        private bool m_synchronizing;
        /// <summary>
        /// Day selected when the year or month combo gained focus; it is restored, clamped to the
        /// new month length, after the day list is rebuilt.
        /// </summary>
        private int m_oldDay;

        private string[] m_monthNames;
        private string[] m_dayNames;

        /// <summary>
        /// Outlines computed once in the constructor and drawn by SystemDateTimeForm_Paint.
        /// </summary>
        private readonly System.Drawing.Rectangle m_groupBox1;
        private readonly System.Drawing.Rectangle m_groupBox2;

        private WinApi.TimeZoneList m_tzList;

    #endregion Instance Variables
    #region Component Designer generated code ///////////////////////////////////////////////////
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.CheckBox chk24;
        private System.Windows.Forms.CheckBox chkAutoDst;
        private System.Windows.Forms.ComboBox cboAmPm;
        private System.Windows.Forms.ComboBox cboDay;
        private System.Windows.Forms.ComboBox cboHour12;
        private System.Windows.Forms.ComboBox cboHour24;
        private System.Windows.Forms.ComboBox cboMinute;
        private System.Windows.Forms.ComboBox cboMonth;
        private System.Windows.Forms.ComboBox cboSecond;
        private System.Windows.Forms.ComboBox cboYear;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lbl24;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.Label lblDayOfWeek;
        private System.Windows.Forms.Label lblTime;

        private System.Windows.Forms.Label lblSystemTimeZone;
        private System.Windows.Forms.Label lblTimeZoneWarning;
        private System.Windows.Forms.Label lblCurrentTimeZone;
        #endregion Component Designer generated code
    #region Properties ///////////////////////////////////////////////////////////////////////////
        public bool Use24HourClock
        {
            get
            {
                return chk24.Checked;
            }
        }

        public bool Use12HourClock
        {
            get
            {
                return ! chk24.Checked;
            }
        }

        /// <summary>
        /// Any index other than 1 counts as AM, including -1 when nothing is selected.
        /// </summary>
        public bool IsAm
        {
            get
            {
                return cboAmPm.SelectedIndex != 1;
            }
        }

        public bool IsPm
        {
            get
            {
                return cboAmPm.SelectedIndex == 1;
            }
        }

        public int Year
        {
            get
            {
                return GetTimeElementValue( cboYear );
            }
        }

        public int Month
        {
            get
            {
                return GetTimeElementValue( cboMonth );
            }
        }

        public int Day
        {
            get
            {
                return GetTimeElementValue( cboDay );
            }
        }

        /// <summary>
        /// Always read from the 24-hour combo; Hour_SelectedIndexChanged keeps it matched to the
        /// 12-hour pair when that pair is the one in use.
        /// </summary>
        public int Hour
        {
            get
            {
                return GetTimeElementValue( cboHour24 );
            }
        }

        public int Minute
        {
            get
            {
                return GetTimeElementValue( cboMinute );
            }
        }

        public int Second
        {
            get
            {
                return GetTimeElementValue( cboSecond );
            }
        }

        public DateTime SelectedDateTime
        {
            get
            {
                // The DateTime constructor throws for an impossible combination, and
                // GetTimeElementValue throws when a combo has no selection; either way the current
                // local time is returned instead.
                try
                    {
                    return new DateTime(
                                   Year,
                                   Month,
                                   Day,
                                   Hour,
                                   Minute,
                                   Second
                               );
                    }
                catch
                    {
                    return SystemTime.GetLocalTime();
                    }
            }

            set
            {
                int hr = value.Hour;
                int mn = value.Minute;
                int sc = value.Second;
                int yr = value.Year;
                int mo = value.Month;
                int dy = value.Day;

                // A set made while a synchronization is already running is silently ignored.
                if (! m_synchronizing)
                    {
                    try
                        {
                        m_synchronizing = true;

                        // Year and month must be selected before FillDaysCombo, which reads them
                        // to size the day list. SetTimeElementValue throws for a year outside 2009
                        // to 2050, which leaves the later combos untouched.
                        SetTimeElementValue( cboYear, yr );
                        SetTimeElementValue( cboMonth, mo );
                        FillDaysCombo();
                        SetTimeElementValue( cboDay, dy );
                        UpdateDayOfWeek();

                        // Selecting the hour raises Hour_SelectedIndexChanged, but the flag makes
                        // it skip, so the 12-hour widgets are synced here explicitly.
                        SetTimeElementValue( cboHour24, hr );
                        SynchronizeFrom24();

                        SetTimeElementValue( cboMinute, mn );
                        SetTimeElementValue( cboSecond, sc );
                        }
                    finally
                        {
                        // Reset in finally so a throw from SetTimeElementValue cannot leave every
                        // handler disabled.
                        m_synchronizing = false;
                        }
                    }
            }
        }

        private string CurrentTimeZoneDisplayName
            {
            set
                {
                string name = value;

                if (name != null)
                    {
                    // Label controls treat & as a mnemonic prefix, so it is spelled out; the
                    // second Replace collapses the doubled spaces, e.g. "A & B" becomes "A  and
                    // B" and then "A and B".
                    name = name.Trim().Replace( "&", " and " ).Replace( "  ", " " );
                    }

                // Null input, or a name that is empty after trimming, shows a fixed placeholder.
                if (string.IsNullOrEmpty( name ))
                    {
                    name = "*** UNKNOWN ***";
                    }

                lblCurrentTimeZone.Text = name;
                }
            }
    #endregion Properties
    #region Constructor and Destructor ///////////////////////////////////////////////////////////
        public SystemDateTimeForm( TimeZoneList tzList, bool highlightDate, bool highlightTimeZone )
        : base( Resources.Strings.SystemDateandTime, DataDll.TORDENIA_IsSmallScreen() )
        {
            InitializeComponent();

            // Runs right after InitializeComponent, so it scales the designer positions before
            // captions, combos and group outlines are built.
            AdjustForSmallScreen();

            #region BEGIN UI CAPTIONS ......................................
            chk24.Text = Resources.Strings.Use24HourClock;
            lblTime.Text = Resources.Strings.Time;
            label1.Text = Resources.Strings.Hour;
            label2.Text = Resources.Strings.Minute;
            label3.Text = Resources.Strings.Second;
            lblDate.Text = Resources.Strings.Date;
            label4.Text = Resources.Strings.Month;
            label5.Text = Resources.Strings.Day;
            label6.Text = Resources.Strings.Year;
            lblDayOfWeek.Text = Resources.Strings.Day;
            chkAutoDst.Text = Resources.Strings.AutomaticallyAdjustforDaylightSavingTime;
            lblSystemTimeZone.Text = Resources.Strings.TheSystemTimeZoneis;
            lblTimeZoneWarning.Text = Resources.Strings.IMPORTANTIfthetimezoneisincorrectpressF3tocorrectitnow;
            #endregion .......................... END UI CAPTIONS ......

            m_tzList = tzList;
            DateTimeFormatInfo dtfi = DateTimeFormatter.DateTimeFormats;
            m_dayNames = dtfi.DayNames;
            m_monthNames = dtfi.MonthNames;

            // The 12/24 choice is not edited here; the hidden checkbox only stores the mode taken
            // from the time format, and lbl24 takes its place to report it.
            chk24.Visible = false;
            lbl24.Bounds = chk24.Bounds;
            lbl24.Visible = true;

            // chk24_CheckStateChanged is not wired yet, so the visibility change is applied later
            // by UpdateClockStyle inside PrepareComboBoxes.
            TestFor24HourClock();
            chkAutoDst.Checked = SystemTime.GetAutoDst();

            Color warning = NamedColors.ORANGE_PALE;
            if (highlightDate)
                {
                cboYear.BackColor = warning;
                cboMonth.BackColor = warning;
                cboDay.BackColor = warning;
                }

            if (highlightTimeZone)
                {
                // With highlightTimeZone set, the time zone dialog opens modally in required mode
                // before the combos are filled.
                AskUserToSetTimeZone( true );
                }

            PrepareComboBoxes();

            // Looks up the configured zone first, then falls back to matching the operating
            // system's current zone information; if both fail, the label shows the placeholder.
            TimeZoneList.TimeZoneListItem item = m_tzList.FindTimeZone( Configuration.SystemTimeZone );
            if (item == null)
                {
                TimeZoneInformation tzi = WinApi.SystemTime.GetTimeZone();
                item = m_tzList.FindTimeZone( ref tzi );
                }
            CurrentTimeZoneDisplayName = item == null ? null : item.DisplayName;

            m_groupBox1 = Drawing.CalcGroupBoxOutline( lblTime, chkAutoDst );

            Rectangle rcDate = Drawing.CalcGroupBoxOutline( lblDate, cboDay );

            // Uses the time box's X and Width with the date section's vertical extent, so the two
            // outlines line up one above the other.
            m_groupBox2 = new System.Drawing.Rectangle(
                                                m_groupBox1.X,
                                                rcDate.Y,
                                                m_groupBox1.Width,
                                                rcDate.Height
                                          );

            if (DataDll.TORDENIA_IsSmallScreen())
            {
                chkAutoDst.Width -= 25;
                cboDay.Width -= 25;
            }

            // Handlers are attached only after the combos are filled and before the initial
            // selection; that selection runs under m_synchronizing, so they do not act on it.
            cboYear.GotFocus += new EventHandler( YearOrMonth_GotFocus );
            cboMonth.GotFocus += new EventHandler( YearOrMonth_GotFocus );
            chk24.CheckStateChanged += new EventHandler( chk24_CheckStateChanged );

            cboMonth.SelectedIndexChanged += new EventHandler( YearOrMonth_SelectedIndexChanged );

            cboYear.SelectedIndexChanged += new EventHandler( YearOrMonth_SelectedIndexChanged );

            cboHour24.SelectedIndexChanged += new EventHandler( Hour_SelectedIndexChanged );
            cboHour12.SelectedIndexChanged += new EventHandler( Hour_SelectedIndexChanged );
            cboAmPm.SelectedIndexChanged += new EventHandler( Hour_SelectedIndexChanged );

            #region Initial date selection

            // If the clock's year is outside the combo range, SetTimeElementValue throws and the
            // second try keeps today's time of day on January 1 of MIN_LEGAL_YEAR.
            DateTime now = WinApi.SystemTime.GetLocalTime();
            bool initialDateIsLegal = false;

            try
                {
                SelectedDateTime = now;
                initialDateIsLegal = true;
                }
            catch
                {
                // SelectedDateTime is not in range defined by combo items.
                }

            if (! initialDateIsLegal)
                {
                try
                    {
                    SelectedDateTime = new DateTime( MIN_LEGAL_YEAR, 1, 1, now.Hour, now.Minute, now.Second );
                    }
                catch
                    {
                    // ignore
                    }
                }
            #endregion

            #region Softkey bar
            SoftKeyPanel p = SoftKeys;

            p.CreateKey( 0, SK_FORMATS, Resources.Strings.Formats, Keys.F1, skFormats_Press );
            p.CreateKey( 0, SK_TIME_ZONE, Resources.Strings.TimeZone, Keys.F3, skTimeZone_Press );

            // The save key is bound to F4 on the small screen and F6 otherwise.
            p.CreateKey( 0, SK_SAVE, Resources.Strings.SaveSettings, DataDll.TORDENIA_IsSmallScreen() ? Keys.F4 : Keys.F6, skSave_Press, NamedColors.SOFTKEY_LEGEND_BRIGHT_COLORS );
            #endregion

        }
    #endregion Constructor

    #region Event Handlers ///////////////////////////////////////////////////////////////////////

        /// <summary>
        /// For a 24-hour clock, AM and PM become blank.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chk24_CheckStateChanged( object sender, EventArgs e )
            {
            // Shows cboHour24 in 24-hour mode, or cboHour12 with cboAmPm otherwise; the two hour
            // combos share bounds.
            bool use24Hour = Use24HourClock;
            bool use12Hour = ! use24Hour;

            cboHour24.Visible = use24Hour;
            cboHour12.Visible = use12Hour;
            cboAmPm.Visible = use12Hour;
            }

        /// <summary>
        /// Remember the old day in case YearOrMonth_SelectedIndexChanged changes it.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void YearOrMonth_GotFocus( object sender, EventArgs e )
        {
            // Runs before a year or month change so the day can be restored after FillDaysCombo
            // clears the day list.
            m_oldDay = Day;
        }

        /// <summary>
        /// Update the day-of-week display.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void YearOrMonth_SelectedIndexChanged( object sender, EventArgs e )
            {
            // FillDaysCombo returns the new month length, and Math.Min clamps the remembered day.
            // Example: January 31, then switching to February 2011 gives Min(31, 28) = 28.
            if (! m_synchronizing)
                {
                // Update the day-of-month combo because days-per-month may have changed,
                // and try to use the oldest day selected.
                SetTimeElementValue( cboDay, Math.Min( m_oldDay, FillDaysCombo() ) );

                // Update the day-of-week field.
                UpdateDayOfWeek();
                }
            }

        /// <summary>
        /// Change the day-of-week when the date changes.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Day_SelectedIndexChanged( object sender, EventArgs e )
            {
            if (! m_synchronizing)
                {
                UpdateDayOfWeek();
                }
            }

        /// <summary>
        /// Synchronize the 12-hour widgets to the 24-hour widget.
        /// </summary>
        private void SynchronizeFrom24()
            {
            // Maps 24-hour values to 12-hour plus AM/PM: 0 gives 12 AM, 11 gives 11 AM, 12 gives
            // 12 PM, 15 gives 3 PM.
            int selection = GetTimeElementValue( cboHour24 );
            bool pm = false;
            if (selection == 0)
                {
                selection = 12;
                }
            else if (selection >= 12)
                {
                pm = true;
                if (selection > 12)
                    {
                    selection -= 12;
                    }
                }

            cboAmPm.SelectedIndex = pm ? 1 : 0;
            SetTimeElementValue( cboHour12, selection );
            }

        /// <summary>
        /// Synchronize the 24-hour widget to the 12-hour widget.
        /// </summary>
        private void SynchronizeFrom12()
            {
            // Inverse mapping: 12 AM gives 0 and 1 AM gives 1. Index 0 is AM, and any other index
            // takes the PM branch, so 3 PM gives 15 and 12 PM stays 12.
            int selection = GetTimeElementValue( cboHour12 );
            if (cboAmPm.SelectedIndex == 0)
                {
                if (selection == 12)
                    {
                    selection = 0;
                    }
                }
            else if (selection < 12)
                {
                selection += 12;
                }

            SetTimeElementValue( cboHour24, selection );
            }

        /// <summary>
        /// Synchronize the 24-hour and 12-hour clock widgets.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Hour_SelectedIndexChanged( object sender, EventArgs e )
            {
            if (! m_synchronizing)
                {
                try
                    {
                    // Setting the counterpart combo raises this handler again; the flag makes that
                    // nested call return at once.
                    m_synchronizing = true;

                    // In 24-hour mode only cboHour24 is visible, so it is the source; otherwise
                    // the 12-hour pair is the source and cboHour24 follows it.
                    if (Use24HourClock)
                        {
                        SynchronizeFrom24();
                        }
                    else
                        {
                        SynchronizeFrom12();
                        }
                    }
                finally
                    {
                    m_synchronizing = false;
                    }
                }
            }

        private void SystemDateTimeForm_Paint( object sender, PaintEventArgs e )
            {
            Graphics g = e.Graphics;
            using (Pen pen = new Pen( System.Drawing.Color.Black, 1 ))
                {
                g.DrawRectangle( pen, m_groupBox1 );
                g.DrawRectangle( pen, m_groupBox2 );
                }
            }

        /// <summary>
        /// SelectedDateTime falls back to the current local time if the combos do not form a valid
        /// date. Setting DialogResult on the modal form closes it with OK.
        /// </summary>
        private void skSave_Press( object sender, EventArgs e )
            {
            WinApi.SystemTime.SetAutoDst( chkAutoDst.Checked );
            WinApi.SystemTime.SetLocalTime( SelectedDateTime );

            DialogResult = DialogResult.OK;
            }

        private void skFormats_Press( object sender, EventArgs e )
            {
            // A change of format can switch between 12- and 24-hour modes, so the mode is re-read
            // after an OK. If chk24 changes, chk24_CheckStateChanged swaps the visible hour
            // widgets.
            using (SystemDateTimeFormatForm form = new SystemDateTimeFormatForm())
                {
                if (form.ShowDialog() == DialogResult.OK)
                    {
                    TestFor24HourClock();
                    }
                }
            }

        private void skTimeZone_Press( object sender, EventArgs e )
            {
            // Don't require a particular time zone.
            AskUserToSetTimeZone( false );
            }
    #endregion Event Handlers

    #region Private Methods //////////////////////////////////////////////////////////////////////
        /// <summary>
        /// A capital H in the short time pattern means 24-hour hours, e.g. "HH:mm" selects 24-hour
        /// mode and "h:mm tt" selects 12-hour mode. The label is formatted with 24 or 12 to match.
        /// </summary>
        private void TestFor24HourClock()
            {
            DateTimeFormatInfo dtfi = DateTimeFormatter.DateTimeFormats;
            bool use24Hour = (dtfi.ShortTimePattern.IndexOf( 'H' ) > (-1));
            chk24.Checked = use24Hour;
            lbl24.Text = string.Format(
                               Resources.Strings.YourAnalyzerIsConfiguredToUseaHourClock,
                               use24Hour ? 24 : 12
                           );
            }

        private void SetTimeElementValue( ComboBox cbo, int value )
            {
            // Matches by Value, not by position. Selecting an item raises SelectedIndexChanged,
            // which is why callers set m_synchronizing first.
            int ix = 0;
            foreach (TimeElement te in cbo.Items)
                {
                if (te.Value == value)
                    {
                    cbo.SelectedIndex = ix;
                    return;
                    }

                ++ix;
                }

            // Callers rely on this throw: the constructor uses it to detect a year outside the
            // combo range.
            throw new ApplicationException( Resources.Strings.InvalidTimeValue );
            }

        private int GetTimeElementValue( ComboBox cbo )
            {
            // A combo with no selection yields null, and reading Value then throws a
            // NullReferenceException.
            return ((TimeElement)cbo.SelectedItem).Value;
            }

        /// <summary>
        /// Find out if a hypothetical date is legal or not.
        /// </summary>
        /// <param name="yr">desired year</param>
        /// <param name="mo">desired month</param>
        /// <param name="dy">desired day of month</param>
        /// <returns>true if date would be legal</returns>
        private bool IsLegalDate( int yr, int mo, int dy )
        {
            // The DateTime constructor throws for impossible dates, e.g. 2011, 2, 29 returns false
            // while 2012, 2, 29 returns true.
            try
                {
                DateTime dt = new DateTime( yr, mo, dy );
                return true;
                }
            catch( Exception )
                {
                return false;
                }
        }

        /// <summary>
        /// Fill a combo box with sequential numbers.
        /// </summary>
        /// <param name="cbo">combo box in question</param>
        /// <param name="min">starting number</param>
        /// <param name="max">ending number</param>
        /// <param name="format">formatting of display string</param>
        private void FillNumericCombo( ComboBox cbo, int min, int max, string format )
            {
            ComboBox.ObjectCollection items = cbo.Items;
            // Clearing first makes refills, such as the day list on each month change, replace the
            // old items instead of appending to them.
            items.Clear();

            // Inclusive range. "D2" pads to two digits, so 5 shows as "05", while "D" shows "5".
            // The list is left empty when min exceeds max.
            for (int ix = min; ix <= max; ++ix)
                {
                TimeElement te = new TimeElement( ix.ToString( format ), ix );
                items.Add( te );
                }
            }

        /// <summary>
        /// Fill a combo box with sequential items taken from a sequential string array.
        /// </summary>
        /// <param name="cbo">combo box in question</param>
        /// <param name="list">array of strings</param>
        /// <param name="min">starting coded value</param>
        private void FillSequentialStringCombo( ComboBox cbo, int min, string[] list )
            {
            ComboBox.ObjectCollection items = cbo.Items;
            items.Clear();

            int ix = min;
            foreach (string item in list)
                {
                // Empty entries are skipped without using up a value.
                // DateTimeFormatInfo.MonthNames has a thirteenth, empty entry for twelve-month
                // calendars, so the months get values 1 to 12.
                if (item.Length > 0)
                    {
                    TimeElement te = new TimeElement( item, ix );
                    items.Add( te );
                    ++ix;
                    }
                }
            }

        private void AdjustForSmallScreen()
            {

            // Scales each Top by 272/480 with multiplication before the integer division, then
            // adds a staggered multiple of s plus fixed offsets. Example: lblTime at 133 becomes
            // 36176 / 480 = 75, then 75 + 6 - 6 = 75. Widths are scaled by 480/640.
            if (DataDll.TORDENIA_IsSmallScreen())
                {
                Width = 480;
                Height = 272;

                int s = 3;

                lblSystemTimeZone.Top = lblSystemTimeZone.Top * 272 / 480;
                lblCurrentTimeZone.Top = lblCurrentTimeZone.Top * 272 / 480 + s;
                lblTimeZoneWarning.Top = lblTimeZoneWarning.Top * 272 / 480 + s*2;

                lblTime.Top = lblTime.Top * 272 / 480 + s*2 - 6;
                chk24.Top = chk24.Top * 272 / 480 + s*3 - 6;
                lbl24.Top = lbl24.Top * 272 / 480 + s*3 - 6;

                label1.Top = label1.Top * 272 / 480 + s*4 - 6;
                label2.Top = label2.Top * 272 / 480 + s*4 - 6;
                label3.Top = label3.Top * 272 / 480 + s*4 - 6;

                cboAmPm.Top = cboAmPm.Top * 272 / 480 + s*5;
                cboHour12.Top = cboHour12.Top * 272 / 480 + s*5;
                cboHour24.Top = cboHour24.Top * 272 / 480 + s*5;
                cboMinute.Top = cboMinute.Top * 272 / 480 + s*5;
                cboSecond.Top = cboSecond.Top * 272 / 480 + s*5;

                chkAutoDst.Top = chkAutoDst.Top * 272 / 480 + s*6 - 1;
                chkAutoDst.Width = chkAutoDst.Width * 480 / 640;

                lblDate.Top = lblDate.Top * 272 / 480 + s*6;

                label4.Top = label4.Top * 272 / 480 + s*7;
                label5.Top = label5.Top * 272 / 480 + s*7;
                label6.Top = label6.Top * 272 / 480 + s*7;

                cboDay.Top = cboDay.Top * 272 / 480 + s*8 + 4;
                cboMonth.Top = cboMonth.Top * 272 / 480 + s*8 + 4;
                cboYear.Top = cboYear.Top * 272 / 480 + s*8 + 4;

                lblDayOfWeek.Top = lblDayOfWeek.Top * 272 / 480 + s*8;
                lblDayOfWeek.Width = lblDayOfWeek.Width * 480 / 640;
                }
            }

        private void PrepareComboBoxes()
            {
            // 12-hour clock widget is a duplicate of 24-hour clock widget.
            cboHour12.Bounds = cboHour24.Bounds;

            // Applies the visibility implied by chk24, which TestFor24HourClock set before this
            // call.
            UpdateClockStyle();

            // Precompute all possible times.
            FillNumericCombo( cboYear, MIN_LEGAL_YEAR, MAX_LEGAL_YEAR, "D" );
            FillSequentialStringCombo( cboMonth, 1, m_monthNames );
            FillNumericCombo( cboHour24, 0, 23, "D" );
            FillNumericCombo( cboHour12, 1, 12, "D" );
            FillNumericCombo( cboMinute, 0, 59, "D2" );
            FillNumericCombo( cboSecond, 0, 59, "D2" );
            // AM gets value 0 and PM gets value 1, matching the indexes that IsAm, IsPm and the
            // hour sync code test.
            FillSequentialStringCombo( cboAmPm, 0,
                                       new string[] {
                                                    Resources.Strings.AM,
                                                    Resources.Strings.PM
                                                    }  );
            }

        private void AskUserToSetTimeZone( bool required )
            {
            // The dialog's result is ignored, and the time zone label on this form is not
            // refreshed afterwards.
            using (SystemTimeZoneForm form = new SystemTimeZoneForm( m_tzList, required ))
                {
                form.ShowDialog();
                }
            }

        /// <summary>
        /// Select the 24- or 12-hour clock with AM/PM selector.
        /// </summary>
        private void UpdateClockStyle()
        {
            // Same visibility rule as chk24_CheckStateChanged, applied during construction before
            // that handler is attached.
            bool use24Hour = Use24HourClock;
            bool use12Hour = ! use24Hour;

            cboHour24.Visible = use24Hour;
            cboHour12.Visible = use12Hour;
            cboAmPm.Visible = use12Hour;
            }

        /// <summary>
        /// Update the days-per-month dropdown to reflect the selected month.
        /// </summary>
        /// <returns>The new number of days in the new month.</returns>
        private int FillDaysCombo()
        {
            // Days-per-month may change, but the year and month will remain.
            int daysInMonth = System.DateTime.DaysInMonth( Year, Month );
            // Clearing the items drops the day selection, so every caller selects a day
            // afterwards. For example, February 2012 yields 29 items.
            FillNumericCombo( cboDay, 1, daysInMonth, "D" );

            return daysInMonth;
        }

        /// <summary>
        /// Update the day-of-week field of the display to reflect the selected year, month
        /// and day.
        /// </summary>
        private void UpdateDayOfWeek()
        {
            string text;

            // Blank when year, month and day do not form a real date. DayOfWeek counts from Sunday
            // as 0, matching the order of DayNames.
            if (IsLegalDate( Year, Month, Day ))
            {
                text = m_dayNames[(int)SelectedDateTime.DayOfWeek];
            }
            else
            {
                text = "";
            }

            lblDayOfWeek.Text = text;
        }
    #endregion Private Methods
    #region Disposable Members ///////////////////////////////////////////////////////////////////
        protected override void Dispose( bool disposing )
            {
            // Guards against a second Dispose call. base.Dispose runs in finally, so it runs even
            // if the release code throws.
            if (! m_disposed)
                {
                try
                    {
                    if (disposing)
                        {
                        // InitializeComponent never assigns components, so this check covers the
                        // null case.
                        if (components != null)
                            {
                            components.Dispose();
                            }

                        m_monthNames = null;
                        m_dayNames = null;
                        m_tzList = null;

                        #region Release all child controls
                        cboAmPm = null;
                        cboDay = null;
                        cboHour12 = null;
                        cboHour24 = null;
                        cboMinute = null;
                        cboMonth = null;
                        cboSecond = null;
                        cboYear = null;
                        chk24 = null;
                        chkAutoDst = null;
                        label1 = null;
                        label2 = null;
                        label3 = null;
                        label4 = null;
                        label5 = null;
                        label6 = null;
                        lbl24 = null;
                        lblDate = null;
                        lblDayOfWeek = null;
                        lblTime = null;
                        lblSystemTimeZone = null;
                        lblTimeZoneWarning = null;
                        lblCurrentTimeZone = null;
                        #endregion Release all child controls
                        }

                    m_disposed = true;
                    }
                finally
                    {
                    base.Dispose( disposing );
                    }
                }
            }
    #endregion Disposable Members
    #region Component Designer generated code ///////////////////////////////////////////////////
        /// <summary>
        /// Designer layout at a 638 by 455 design size. It places cboHour12 apart from cboHour24,
        /// but PrepareComboBoxes later moves it onto cboHour24's bounds, and the constructor moves
        /// lbl24 onto chk24's bounds. It wires Day_SelectedIndexChanged and the Paint handler; the
        /// constructor attaches the other handlers. Both checkboxes start checked, and the
        /// constructor then overwrites them from the time format and the system DST setting.
        /// </summary>
        private void InitializeComponent()
        {
            this.cboHour24 = new System.Windows.Forms.ComboBox();
            this.cboMinute = new System.Windows.Forms.ComboBox();
            this.cboSecond = new System.Windows.Forms.ComboBox();
            this.cboAmPm = new System.Windows.Forms.ComboBox();
            this.chk24 = new System.Windows.Forms.CheckBox();
            this.cboMonth = new System.Windows.Forms.ComboBox();
            this.cboDay = new System.Windows.Forms.ComboBox();
            this.cboYear = new System.Windows.Forms.ComboBox();
            this.lblTime = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblDate = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.cboHour12 = new System.Windows.Forms.ComboBox();
            this.lbl24 = new System.Windows.Forms.Label();
            this.lblDayOfWeek = new System.Windows.Forms.Label();
            this.chkAutoDst = new System.Windows.Forms.CheckBox();
            this.lblSystemTimeZone = new System.Windows.Forms.Label();
            this.lblTimeZoneWarning = new System.Windows.Forms.Label();
            this.lblCurrentTimeZone = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // cboHour24
            // 
            this.cboHour24.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboHour24.Location = new System.Drawing.Point(40, 202);
            this.cboHour24.Name = "cboHour24";
            this.cboHour24.Size = new System.Drawing.Size(70, 23);
            this.cboHour24.TabIndex = 1;
            // 
            // cboMinute
            // 
            this.cboMinute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMinute.Location = new System.Drawing.Point(116, 202);
            this.cboMinute.Name = "cboMinute";
            this.cboMinute.Size = new System.Drawing.Size(70, 23);
            this.cboMinute.TabIndex = 3;
            // 
            // cboSecond
            // 
            this.cboSecond.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSecond.Location = new System.Drawing.Point(192, 202);
            this.cboSecond.Name = "cboSecond";
            this.cboSecond.Size = new System.Drawing.Size(70, 23);
            this.cboSecond.TabIndex = 4;
            // 
            // cboAmPm
            // 
            this.cboAmPm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAmPm.Location = new System.Drawing.Point(268, 202);
            this.cboAmPm.Name = "cboAmPm";
            this.cboAmPm.Size = new System.Drawing.Size(70, 23);
            this.cboAmPm.TabIndex = 5;
            // 
            // chk24
            // 
            this.chk24.Checked = true;
            this.chk24.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk24.Location = new System.Drawing.Point(40, 156);
            this.chk24.Name = "chk24";
            this.chk24.Size = new System.Drawing.Size(552, 20);
            this.chk24.TabIndex = 0;
            this.chk24.Text = "Use 24-Hour Clock";
            this.chk24.Visible = false;
            // 
            // cboMonth
            // 
            this.cboMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMonth.Location = new System.Drawing.Point(146, 323);
            this.cboMonth.Name = "cboMonth";
            this.cboMonth.Size = new System.Drawing.Size(145, 23);
            this.cboMonth.TabIndex = 8;
            // 
            // cboDay
            // 
            this.cboDay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDay.Location = new System.Drawing.Point(297, 323);
            this.cboDay.Name = "cboDay";
            this.cboDay.Size = new System.Drawing.Size(78, 23);
            this.cboDay.TabIndex = 9;
            this.cboDay.SelectedIndexChanged += new System.EventHandler(this.Day_SelectedIndexChanged);
            // 
            // cboYear
            // 
            this.cboYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboYear.Location = new System.Drawing.Point(40, 323);
            this.cboYear.Name = "cboYear";
            this.cboYear.Size = new System.Drawing.Size(100, 23);
            this.cboYear.TabIndex = 7;
            // 
            // lblTime
            // 
            this.lblTime.Location = new System.Drawing.Point(40, 133);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(100, 20);
            this.lblTime.Text = "Time";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(40, 179);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 20);
            this.label1.Text = "Hour";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(116, 179);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 20);
            this.label2.Text = "Minute";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(192, 179);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(70, 20);
            this.label3.Text = "Second";
            // 
            // lblDate
            // 
            this.lblDate.Location = new System.Drawing.Point(40, 280);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(100, 20);
            this.lblDate.Text = "Date";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(146, 300);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(70, 20);
            this.label4.Text = "Month";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(298, 300);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(70, 20);
            this.label5.Text = "Day";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(40, 300);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(70, 20);
            this.label6.Text = "Year";
            // 
            // cboHour12
            // 
            this.cboHour12.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboHour12.Location = new System.Drawing.Point(453, 202);
            this.cboHour12.Name = "cboHour12";
            this.cboHour12.Size = new System.Drawing.Size(70, 23);
            this.cboHour12.TabIndex = 2;
            // 
            // lbl24
            // 
            this.lbl24.Location = new System.Drawing.Point(529, 205);
            this.lbl24.Name = "lbl24";
            this.lbl24.Size = new System.Drawing.Size(22, 20);
            this.lbl24.Text = ".";
            // 
            // lblDayOfWeek
            // 
            this.lblDayOfWeek.Location = new System.Drawing.Point(381, 326);
            this.lblDayOfWeek.Name = "lblDayOfWeek";
            this.lblDayOfWeek.Size = new System.Drawing.Size(211, 20);
            this.lblDayOfWeek.Text = "Day";
            // 
            // chkAutoDst
            // 
            this.chkAutoDst.Checked = true;
            this.chkAutoDst.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAutoDst.Location = new System.Drawing.Point(40, 231);
            this.chkAutoDst.Name = "chkAutoDst";
            this.chkAutoDst.Size = new System.Drawing.Size(552, 20);
            this.chkAutoDst.TabIndex = 6;
            this.chkAutoDst.Text = "Automatically Adjust for Daylight Saving Time";
            // 
            // lblSystemTimeZone
            // 
            this.lblSystemTimeZone.Location = new System.Drawing.Point(40, 40);
            this.lblSystemTimeZone.Name = "lblSystemTimeZone";
            this.lblSystemTimeZone.Size = new System.Drawing.Size(577, 20);
            this.lblSystemTimeZone.Text = "The System Time Zone is:";
            // 
            // lblTimeZoneWarning
            // 
            this.lblTimeZoneWarning.Location = new System.Drawing.Point(40, 88);
            this.lblTimeZoneWarning.Name = "lblTimeZoneWarning";
            this.lblTimeZoneWarning.Size = new System.Drawing.Size(577, 20);
            this.lblTimeZoneWarning.Text = "IMPORTANT! If the time zone is incorrect, press F3 to correct it now!";
            // 
            // lblCurrentTimeZone
            // 
            this.lblCurrentTimeZone.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblCurrentTimeZone.Location = new System.Drawing.Point(57, 64);
            this.lblCurrentTimeZone.Name = "lblCurrentTimeZone";
            this.lblCurrentTimeZone.Size = new System.Drawing.Size(560, 20);
            this.lblCurrentTimeZone.Text = ".";
            // 
            // SystemDateTimeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Controls.Add(this.lblCurrentTimeZone);
            this.Controls.Add(this.lblTimeZoneWarning);
            this.Controls.Add(this.lblSystemTimeZone);
            this.Controls.Add(this.chkAutoDst);
            this.Controls.Add(this.lblDayOfWeek);
            this.Controls.Add(this.lbl24);
            this.Controls.Add(this.cboHour12);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblTime);
            this.Controls.Add(this.cboYear);
            this.Controls.Add(this.cboDay);
            this.Controls.Add(this.cboMonth);
            this.Controls.Add(this.chk24);
            this.Controls.Add(this.cboAmPm);
            this.Controls.Add(this.cboSecond);
            this.Controls.Add(this.cboMinute);
            this.Controls.Add(this.cboHour24);
            this.Name = "SystemDateTimeForm";
            this.Text = "SetTime";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.SystemDateTimeForm_Paint);
            this.ResumeLayout(false);

        }
    #endregion Component Designer generated code
    }
}
