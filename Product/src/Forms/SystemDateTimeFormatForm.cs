/*
 * Lets the user pick long date, short date and long time patterns and stores them as registry
 * overrides under the local machine key. The constructor loads the current overrides into a cloned
 * DateTimeFormatInfo through DateTimeRegistryAccessor.Load, fills each combo box with the patterns
 * SystemTime reports, and preselects the loaded pattern. Every selection change reformats a fixed
 * sample DateTime into the labels. The Set softkey copies the selections into that same
 * DateTimeFormatInfo, derives the separators, and saves only when the result differs from the
 * running culture. Closing compares again and asks for a reset when the two differ.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Globalization;
using WinApi;
using Ui;
using Product.Resources;
using Utility;

namespace Product.Forms
{
    public class SystemDateTimeFormatForm : FullScreenForm
    {
        private IContainer components;
        private Label lblRegion;
        private ComboBox cboRegion;
        private ComboBox cboLongDatePattern;
        private Label lblLongDatePattern;
        private ComboBox cboShortDatePattern;
        private Label lblShortDatePattern;
        private ComboBox cboLongTimePattern;
        private Label lblLongTimePattern;
        /// <summary>
        /// Set once the first Dispose has run, so later calls stop at the guard and skip both the
        /// cleanup and base.Dispose.
        /// </summary>
        private bool m_disposed = false;
        private StringAndValueList<String> m_longDatePatterns = null;
        private StringAndValueList<String> m_longTimePatterns = null;
        private StringAndValueList<String> m_shortDatePatterns = null;
        /// <summary>
        /// Working copy of the date and time format: filled by Load in the constructor, overwritten
        /// by the Set softkey, and compared with the running culture when the form closes.
        /// </summary>
        private System.Globalization.DateTimeFormatInfo m_dtfi = null;

        private string REGION_FORMAT = Strings.Region;
        private string LD_FORMAT = Strings.LongDatePattern + ": {0}";
        private string LT_FORMAT = Strings.LongTimePattern + ": {0}";
        private string SD_FORMAT = Strings.ShortDatePattern + ": {0}";
        private string ST_FORMAT = Strings.ShortTimePattern + ": {0}";
        /// <summary>
        /// Sample shown in every pattern label. Day 20 cannot be mistaken for a month, and hour 13
        /// shows whether a pattern uses a 12- or 24-hour clock ("h" gives 1, "H" gives 13).
        /// </summary>
        private DateTime m_sample = new DateTime(2009, 1, 20, 13, 30, 0);

        protected override void Dispose(bool disposing)
        {
            // base.Dispose sits in finally, so it still runs if releasing the components throws.
            if (!m_disposed)
            {
                try
                {
                    if (disposing)
                    {
                        if (components != null)
                            components.Dispose();
                        m_longDatePatterns = null;
                        m_longTimePatterns = null;
                        m_shortDatePatterns = null;
                        m_dtfi = null;
                        lblRegion = null;
                        cboRegion = null;
                        cboLongDatePattern = null;
                        lblLongDatePattern = null;
                        cboShortDatePattern = null;
                        lblShortDatePattern = null;
                        cboLongTimePattern = null;
                        lblLongTimePattern = null;
                    }
                    m_disposed = true;
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
        }

        /// <summary>
        /// Lays out four label and combo pairs on a 640-wide grid. The label texts are placeholders
        /// that UpdateExamples replaces, and the region pair stays hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblRegion = new System.Windows.Forms.Label();
            this.cboRegion = new System.Windows.Forms.ComboBox();
            this.cboLongDatePattern = new System.Windows.Forms.ComboBox();
            this.lblLongDatePattern = new System.Windows.Forms.Label();
            this.cboShortDatePattern = new System.Windows.Forms.ComboBox();
            this.lblShortDatePattern = new System.Windows.Forms.Label();
            this.cboLongTimePattern = new System.Windows.Forms.ComboBox();
            this.lblLongTimePattern = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblRegion
            // 
            this.lblRegion.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblRegion.Location = new System.Drawing.Point(3, 38);
            this.lblRegion.Name = "lblRegion";
            this.lblRegion.Size = new System.Drawing.Size(632, 20);
            this.lblRegion.Text = "rg";
            this.lblRegion.Visible = false;
            // 
            // cboRegion
            // 
            this.cboRegion.Location = new System.Drawing.Point(3, 61);
            this.cboRegion.Name = "cboRegion";
            this.cboRegion.Size = new System.Drawing.Size(632, 23);
            this.cboRegion.TabIndex = 0;
            this.cboRegion.Visible = false;
            // 
            // cboLongDatePattern
            // 
            this.cboLongDatePattern.Location = new System.Drawing.Point(3, 120);
            this.cboLongDatePattern.Name = "cboLongDatePattern";
            this.cboLongDatePattern.Size = new System.Drawing.Size(632, 23);
            this.cboLongDatePattern.TabIndex = 1;
            this.cboLongDatePattern.SelectedIndexChanged += new System.EventHandler(this.cboPattern_SelectedIndexChanged);
            // 
            // lblLongDatePattern
            // 
            this.lblLongDatePattern.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblLongDatePattern.Location = new System.Drawing.Point(3, 97);
            this.lblLongDatePattern.Name = "lblLongDatePattern";
            this.lblLongDatePattern.Size = new System.Drawing.Size(632, 20);
            this.lblLongDatePattern.Text = "ldf";
            // 
            // cboShortDatePattern
            // 
            this.cboShortDatePattern.Location = new System.Drawing.Point(3, 179);
            this.cboShortDatePattern.Name = "cboShortDatePattern";
            this.cboShortDatePattern.Size = new System.Drawing.Size(632, 23);
            this.cboShortDatePattern.TabIndex = 2;
            // 
            // lblShortDatePattern
            // 
            this.lblShortDatePattern.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblShortDatePattern.Location = new System.Drawing.Point(3, 156);
            this.lblShortDatePattern.Name = "lblShortDatePattern";
            this.lblShortDatePattern.Size = new System.Drawing.Size(632, 20);
            this.lblShortDatePattern.Text = "sdf";
            // 
            // cboLongTimePattern
            // 
            this.cboLongTimePattern.Location = new System.Drawing.Point(3, 238);
            this.cboLongTimePattern.Name = "cboLongTimePattern";
            this.cboLongTimePattern.Size = new System.Drawing.Size(632, 23);
            this.cboLongTimePattern.TabIndex = 3;
            // 
            // lblLongTimePattern
            // 
            this.lblLongTimePattern.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblLongTimePattern.Location = new System.Drawing.Point(3, 215);
            this.lblLongTimePattern.Name = "lblLongTimePattern";
            this.lblLongTimePattern.Size = new System.Drawing.Size(632, 20);
            this.lblLongTimePattern.Text = "ltf";
            // 
            // SystemDateTimeFormatForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Controls.Add(this.cboLongTimePattern);
            this.Controls.Add(this.lblLongTimePattern);
            this.Controls.Add(this.cboShortDatePattern);
            this.Controls.Add(this.lblShortDatePattern);
            this.Controls.Add(this.cboLongDatePattern);
            this.Controls.Add(this.lblLongDatePattern);
            this.Controls.Add(this.cboRegion);
            this.Controls.Add(this.lblRegion);
            this.Name = "SystemDateTimeFormatForm";
            this.Text = "Region Settings";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.SystemDateTimeFormatForm_Closing);
            this.ResumeLayout(false);
        }

        public SystemDateTimeFormatForm()
            : base(Strings.DateandTimeFormats, Product.LowLevel.DataDll.TORDENIA_IsSmallScreen())
        {
            // Order matters here: the controls must exist before the lists are connected, and
            // m_dtfi must be loaded before SetupPatternComboBox reads its patterns for
            // preselection.
            InitializeComponent();

            // Starts from the running culture and applies any registry values on top, so the
            // preselected items match the overrides currently stored.
            m_dtfi = DateTimeRegistryAccessor.Load();

            // process date formats

            m_longDatePatterns = GeneratePatternList(SystemTime.GetDateFormats(true));
            // The true argument yields the long date list and false the short one, and each list
            // goes through GeneratePatternList.
            m_shortDatePatterns = GeneratePatternList(SystemTime.GetDateFormats(false));

            // process time formats

            List<String> sysTf = SystemTime.GetTimeFormats();
            // Only long time patterns are offered, so the short time pattern is neither shown nor
            // saved.
            m_longTimePatterns = GeneratePatternList(sysTf);

            // attach patterns and setup comboboxes

            SetupPatternComboBox(cboLongDatePattern, m_longDatePatterns, m_dtfi.LongDatePattern);
            SetupPatternComboBox(cboLongTimePattern, m_longTimePatterns, m_dtfi.LongTimePattern);
            SetupPatternComboBox(cboShortDatePattern, m_shortDatePatterns, m_dtfi.ShortDatePattern);

            // Fills all labels once, now that every combo box has its initial selection.
            UpdateExamples();

            // The Set softkey is bound to F4 on small screens and to F6 otherwise, and pressing it
            // runs skSelect_Press.
            SoftKeys.CreateKey(0, 0, Strings.Set, Product.LowLevel.DataDll.TORDENIA_IsSmallScreen()
                ? Keys.F4
                : Keys.F6, new EventHandler(this.skSelect_Press), NamedColors.SOFTKEY_LEGEND_BRIGHT_COLORS);

            // Runs last, so it repositions the controls after InitializeComponent has placed them.
            AdjustForSmallScreen();
        }

        private void AdjustForSmallScreen()
        {
            // On small screens the form becomes 480 by 272 and the controls are restacked from the
            // top. The hidden region pair still takes up space.
            if (Product.LowLevel.DataDll.TORDENIA_IsSmallScreen())
            {
                Width = 480;
                Height = 272;
                int deltaY = 5;

                // Widths are scaled by 480/640 with the multiplication done first, because 632 /
                // 640 alone is 0 in integer arithmetic. A label goes from 632 to 632 * 480 / 640 =
                // 474, and a combo to 474 - 20 = 454.
                lblRegion.Top = deltaY + 10; lblRegion.Width = lblRegion.Width * 480 / 640;
                // Each control is placed below the bottom of the one above it. lblRegion spans 15
                // to 35, so cboRegion starts at 40, and each label starts twice deltaY below the
                // previous combo.
                cboRegion.Top = lblRegion.Bottom + deltaY; cboRegion.Width = cboRegion.Width * 480 / 640 - 20;

                lblLongDatePattern.Top = cboRegion.Bottom + deltaY * 2; lblLongDatePattern.Width = lblLongDatePattern.Width * 480 / 640;
                cboLongDatePattern.Top = lblLongDatePattern.Bottom + deltaY; cboLongDatePattern.Width = cboLongDatePattern.Width * 480 / 640 - 20;

                lblShortDatePattern.Top = cboLongDatePattern.Bottom + deltaY * 2; lblShortDatePattern.Width = lblShortDatePattern.Width * 480 / 640;
                cboShortDatePattern.Top = lblShortDatePattern.Bottom + deltaY; cboShortDatePattern.Width = cboShortDatePattern.Width * 480 / 640 - 20;

                lblLongTimePattern.Top = cboShortDatePattern.Bottom + deltaY * 2; lblLongTimePattern.Width = lblLongTimePattern.Width * 480 / 640;
                cboLongTimePattern.Top = lblLongTimePattern.Bottom + deltaY; cboLongTimePattern.Width = cboLongTimePattern.Width * 480 / 640 - 20;
            }
        }

        private StringAndValueList<String> GeneratePatternList(List<String> items)
        {
            // Each pattern string is passed as both arguments of Add, so the displayed text and
            // SelectedValue carry the same pattern, which UpdateExample and skSelect_Press rely
            // on.
            StringAndValueList<String> patternList = new StringAndValueList<string>(items.Count);
            foreach(string s in items)
                patternList.Add(s, s);
            return patternList;
        }

        /// <summary>
        /// Formats the sample with the combo's current text, and a null combo or no selection
        /// leaves the placeholder empty. For example, with "HH:mm" selected and ':' as the
        /// culture's time separator, the label gets its caption followed by ": 13:30".
        /// </summary>
        private void UpdateExample(Label lbl, string format, ComboBox cbo)
        {
            string str;
            if (cbo == null)
                str = "";
            else
                if (cbo.SelectedIndex < 0)
                    str = "";
                else
                    str = m_sample.ToString(cbo.Text);
            lbl.Text = String.Format(format, str);
        }

        private void UpdateExamples()
        {
            // The region label has no combo, so it always receives the empty string.
            UpdateExample(lblRegion, REGION_FORMAT, null);
            UpdateExample(lblLongDatePattern, LD_FORMAT, cboLongDatePattern);
            UpdateExample(lblShortDatePattern, SD_FORMAT, cboShortDatePattern);
            UpdateExample(lblLongTimePattern, LT_FORMAT, cboLongTimePattern);
        }

        private void SetupPatternComboBox(ComboBox cbo, StringAndValueList<String> patternList, string selectedFormat)
        {
            // Tries to select the loaded pattern by value, and falls back to the first entry when
            // that pattern is not in the list. The change handler is subscribed only afterwards,
            // so this subscription does not fire for the initial selection.
            patternList.ConnectTo(cbo);
            cbo.SelectedValue = selectedFormat;
            if (cbo.SelectedIndex < 0)
                cbo.SelectedIndex = 0;
            cbo.SelectedIndexChanged += new EventHandler(cboPattern_SelectedIndexChanged);
        }
                
        private void cboPattern_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateExamples();
        }

        private void skSelect_Press(object sender, EventArgs e)
        {
            // SelectedValue is null for a combo with nothing selected. In that case nothing is
            // written, but DialogResult is still set to OK.
            string longDateFormat = (string)cboLongDatePattern.SelectedValue;
            string longTimeFormat = (string)cboLongTimePattern.SelectedValue;
            string shortDateFormat = (string)cboShortDatePattern.SelectedValue;

            if ((longDateFormat != null) && (longTimeFormat != null) && (shortDateFormat != null))
            {
                m_dtfi.LongDatePattern = longDateFormat;
                m_dtfi.LongTimePattern = longTimeFormat;
                m_dtfi.ShortDatePattern = shortDateFormat;

                // Separators are derived from the chosen patterns, so the saved DateSeparator and
                // TimeSeparator agree with them.
                DateTimeRegistryAccessor.FixSeparators(m_dtfi);
                // Nothing is written when the result matches the running culture field for field,
                // as judged by the accessor's own Equals.
                bool sameDtfi = DateTimeRegistryAccessor.Equals(m_dtfi, CultureInfo.CurrentCulture.DateTimeFormat);

                if (!sameDtfi)
                    DateTimeRegistryAccessor.Save(m_dtfi);
            }

            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// m_dtfi holds either the loaded overrides or the values just set. The prompt therefore
        /// also appears when overrides saved earlier have not yet taken effect, even if Set was not
        /// pressed.
        /// </summary>
        private void SystemDateTimeFormatForm_Closing(object sender, CancelEventArgs e)
        {
            // the former system settings will be applied until reset occurs

            bool sameDtfi = DateTimeRegistryAccessor.Equals(m_dtfi, CultureInfo.CurrentCulture.DateTimeFormat);
            if(!sameDtfi)
                PromptFormEx.ExecuteMessagePrompt(Strings.PleaseReset,
                    Strings.TheSelectedTimeFormatsWillNotTakeEffectUntilYourResetYourAnalyzer, true);
        }

        /// <summary>
        /// The DUSED and TUSED values act as switches: Load applies each group only when its switch
        /// is non-zero, and Save sets both switches to 1.
        /// </summary>
        internal static class DateTimeRegistryAccessor
        {
            private const string REG_KEY = "nls\\overrides";
            private const string DSHORT = "SSDte";
            private const string DLONG = "SLDte";
            private const string DSEP = "SDate";
            private const string DUSED = "IDate";
            private const string TLONG = "STFmt";
            private const string TSEP = "STime";
            private const string TZEROES = "ITLZr";
            private const string TAM = "S1159";
            private const string TPM = "S2359";
            private const string TUSED = "ITime";

            public static DateTimeFormatInfo Load()
            {
                // Cloned because the running culture's format may be read-only. The clone can be
                // changed and already holds defaults for every field the registry lacks.
                DateTimeFormatInfo dtfi = (DateTimeFormatInfo)CultureInfo.CurrentCulture.DateTimeFormat.Clone();
                try
                {
                    // If the key is missing, OpenSubKey returns null and the next line throws,
                    // which the catch absorbs. A missing switch value throws on the int cast.
                    // Fields assigned before a failure stay assigned.
                    Microsoft.Win32.RegistryKey regkey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(REG_KEY);

                    if (((int)regkey.GetValue(DUSED)) != 0)
                    {
                        // The second argument to GetValue is the fallback, so an absent value
                        // keeps the culture's pattern.
                        dtfi.ShortDatePattern = (string)regkey.GetValue(DSHORT, dtfi.ShortDatePattern);
                        dtfi.LongDatePattern = (string)regkey.GetValue(DLONG, dtfi.LongDatePattern);
                        dtfi.DateSeparator = (string)regkey.GetValue(DSEP, dtfi.DateSeparator);
                    }

                    if (((int)regkey.GetValue(TUSED)) != 0)
                    {
                        dtfi.LongTimePattern = (string)regkey.GetValue(TLONG, dtfi.LongTimePattern);
                        dtfi.TimeSeparator= (string)regkey.GetValue(TSEP, dtfi.TimeSeparator);
                        dtfi.AMDesignator = (string)regkey.GetValue(TAM, dtfi.AMDesignator);
                        dtfi.PMDesignator = (string)regkey.GetValue(TPM, dtfi.PMDesignator);
                    }
                }
                catch { } // if can't determine date and/or time format leave the defaults
                return dtfi;
            }

            public static void FixSeparators(DateTimeFormatInfo dtfi)
            {
                string longDatePattern = dtfi.LongDatePattern;
                string shortDatePattern = dtfi.ShortDatePattern;
                string longTimePattern = dtfi.LongTimePattern;

                // Takes the first matching character: "dd.MM.yyyy" gives '.', "yyyy/MM/dd" gives
                // '/', and a pattern with none of the three falls back to '-'.
                char dateSeparator = FindSeparator(dtfi.ShortDatePattern, new char[] { '-', '/', '.' }, '-');
                char timeSeparator = FindSeparator(dtfi.LongTimePattern, new char[] { ':', '.' }, ':');

                dtfi.DateSeparator = dateSeparator.ToString();
                dtfi.TimeSeparator = timeSeparator.ToString();
            }

            /// <summary>
            /// The key is opened for writing (created when the system has none). The flags are set
            /// to 1 so Load applies these values later.
            /// </summary>
            public static void Save(DateTimeFormatInfo dtfi)
            {
                string longTimePattern = dtfi.LongTimePattern;
                // Leading-zero flag: "HH:mm:ss" and "hh:mm:ss tt" store 1, while "H:mm:ss" and
                // "h:mm:ss tt" store 0.
                bool makeZeroes = (longTimePattern.IndexOf("HH") > -1) || (longTimePattern.IndexOf("hh") > -1);

                // Flush at the end pushes the written values to storage.
                Microsoft.Win32.RegistryKey regkey = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(REG_KEY);

                regkey.SetValue(DSHORT, dtfi.ShortDatePattern);
                regkey.SetValue(DLONG, dtfi.LongDatePattern);
                regkey.SetValue(DSEP, dtfi.DateSeparator);
                regkey.SetValue(DUSED, 1);

                regkey.SetValue(TLONG, longTimePattern);
                regkey.SetValue(TSEP, dtfi.TimeSeparator);
                regkey.SetValue(TZEROES, makeZeroes ? 1 : 0);
                regkey.SetValue(TAM, dtfi.AMDesignator);
                regkey.SetValue(TPM, dtfi.PMDesignator);
                regkey.SetValue(TUSED, 1);

                regkey.Flush();
            }

            public static bool Equals(DateTimeFormatInfo a, DateTimeFormatInfo b)
            {
                // Only the seven fields Load reads are compared, so patterns such as
                // ShortTimePattern do not affect the result.
                if (object.ReferenceEquals(a, b))
                    return true;
                return (
                    (a.LongTimePattern == b.LongTimePattern) &&
                    (a.LongDatePattern == b.LongDatePattern) &&
                    (a.ShortDatePattern == b.ShortDatePattern) &&
                    (a.DateSeparator == b.DateSeparator) &&
                    (a.TimeSeparator == b.TimeSeparator) &&
                    (a.AMDesignator == b.AMDesignator) &&
                    (a.PMDesignator == b.PMDesignator)
                    );
            }

            private static char FindSeparator(string example, char[] sepList, char sepDefault)
            {
                string sl = new string(sepList);
                // Scans the pattern in order and returns the first character found in sepList.
                // sepDefault covers patterns that contain none of them.
                foreach (char c in example)
                    if (sl.IndexOf(c) > -1)
                        return c;
                return sepDefault;
            }
        }
    }
}
