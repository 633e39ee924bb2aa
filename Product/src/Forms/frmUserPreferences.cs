/*
 * Presents ten preference pages as one multi-page form and drives a shared soft key panel from
 * whichever page is active. The constructor adds each page as a child control, collects its
 * numeric-only text boxes and section heads through IPreferencePanel, and records a soft key group
 * for it before passing everything to the base Setup. On each page activation, and whenever the
 * load-type-codes page asks, the form enables that page's group and writes a page-count
 * notification. Load takes a snapshot of field data, and FieldDataChanged is compared against that
 * snapshot. Save and Closing both go through SaveSettings, which takes a new snapshot only after
 * the configuration has been applied.
 */
namespace Product.Forms
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Product.Resources;
    using Ui;
    using Product.CustomControls;
    using Product.LowLevel;

    /// <summary>
    /// Represents the user preferences pages of the large screen (SmallForms.frmUserPreferences
    /// is the small screen's). Save validates every page, writes them all to the configuration,
    /// stores it in the configuration file and applies it.
    /// </summary>
    public class frmUserPreferences : Ui.MultiPageForm
    {
        /// <summary>
        /// Soft key group numbers. Only one group is enabled at a time, chosen by the active page.
        /// </summary>
        private const int SK_DEFAULT_GROUP = 0;
        private const int SK_MEASUREMENT_GROUP = 1;
        private const int SK_LOAD_TYPE_CODES_GROUP = 2;

        /// <summary>
        /// These are key identifiers, not group numbers: CreateKey and DisableKey take them to name
        /// one key, while the group constants choose which keys are enabled.
        /// </summary>
        private const int SK_SECTION = 10;

        private const int SK_PAGE = 20;

        private const int SK_FUNDAMENTAL = 31;
        private const int SK_TIME_DOMAIN = 32;
        private const int SK_FFT = 33;

        private const int SK_DELETE_ROW = 41;

        private const int SK_NEW_ROW = 51;

        private const int SK_SAVE = 66;

        /// <summary>
        /// Guards Dispose so that a second call does nothing at all, the base call included.
        /// </summary>
        private bool m_disposed;
        private PreferencePage[] m_preferencePageArray;
        private PreferencePage2 m_measurementPage;
        private PreferencePage6 m_loadTypeCodesPage;
        /// <summary>
        /// Maps each page control to its group. UpdateActivePageDisplay reads it with the indexer,
        /// so an active control that was never added in the constructor would throw
        /// KeyNotFoundException.
        /// </summary>
        private Dictionary<Control, int> m_softKeyGroupDict;
        private IContainer components;

        public frmUserPreferences()
            : base(Strings.UserPreferences, Strings.LoadingUserPreferencesForm, DataDll.TORDENIA_IsSmallScreen())
        {
            InitializeComponent();
            base.ShowNotifications(true);

            // create the soft keys
            SoftKeyPanel sk = base.SoftKeys;
            // A key created with an array belongs to every group listed. A key created with a
            // single int belongs to that group only.
            int[] allGroups = new int[] { SK_DEFAULT_GROUP, SK_MEASUREMENT_GROUP, SK_LOAD_TYPE_CODES_GROUP };
            int[] sectionGroups = new int[] { SK_DEFAULT_GROUP, SK_MEASUREMENT_GROUP };
            // Section and Delete Row share F1 but live in different groups, so only one of them is
            // active on a given page. Next Page and Save belong to every group.
            sk.CreateKey(sectionGroups, SK_SECTION, Strings.Section, Keys.F1, skNextSection_Press);
            sk.CreateKey(allGroups, SK_PAGE, Strings.NextPage, Keys.F2, skNextPage_Press);
            // The predefined measurement setups of the measurement page.
            sk.CreateKey(SK_MEASUREMENT_GROUP, SK_FUNDAMENTAL, Strings.Fundamental, Keys.F3, skFundamental_Press);
            sk.CreateKey(SK_MEASUREMENT_GROUP, SK_TIME_DOMAIN, Strings.TimeDomain, Keys.F4, skTimeDomain_Press);
            sk.CreateKey(SK_MEASUREMENT_GROUP, SK_FFT, Strings.FFTBased, Keys.F5, skFft_Press);
            sk.CreateKey(SK_LOAD_TYPE_CODES_GROUP, SK_DELETE_ROW, Strings.DeleteRow, Keys.F1, skDelete_Press);
            sk.CreateKey(SK_LOAD_TYPE_CODES_GROUP, SK_NEW_ROW, Strings.NewRow, Keys.F3, skNew_Press);

            sk.CreateKey(allGroups, SK_SAVE, Strings.Save, Keys.F6, skSave_Press, NamedColors.SOFTKEY_LEGEND_BRIGHT_COLORS);

            // These two pages are kept in fields as well as in the array because the soft key
            // handlers call them directly and the group mapping compares against them by
            // reference.
            m_measurementPage = new PreferencePage2();
            m_loadTypeCodesPage = new PreferencePage6();

            // create preference page array
            m_preferencePageArray = new PreferencePage[]
            {
                new PreferencePage1(),
                m_measurementPage,
                new PreferencePage3(),
                new PreferencePage4(),
                new PreferencePage5(),
                m_loadTypeCodesPage,
                new PreferencePage7(),
                new PreferencePage8(),
                new PreferencePage9(),
                new PreferencePage10()
            };

            int pagesLength = m_preferencePageArray.GetLength(0);

            // Only this page's event is subscribed, so the keys and notification can change while
            // it stays active, and not only when the page changes.
            m_loadTypeCodesPage.NeedFunctionKeyUpdate += new EventHandler(PreferencePage_NeedFunctionKeyUpdate);

            List<Control> numericOnlyTextBoxes = new List<Control>();
            List<Control> sectionHeads = new List<Control>();
            Dictionary<Control, int> groupDict = new Dictionary<Control, int>(pagesLength);

            // iterate through pages and initialize
            for (int i = 0; i < pagesLength; i++)
            {
                PreferencePage page = m_preferencePageArray[i];

                page.BackColor = Color.White;
                Controls.Add(page);
                // The cast throws InvalidCastException for a page that does not implement
                // IPreferencePanel, so every entry in the array must implement it.
                PreferencePage.IPreferencePanel iPage = (PreferencePage.IPreferencePanel)page;
                numericOnlyTextBoxes.AddRange(iPage.NumericOnlyTextBoxes);
                sectionHeads.AddRange(iPage.SectionHeads);

                // add this page to our group mappings so we can ask for the right
                // set of soft keys when this control comes to the front
                int group = SK_DEFAULT_GROUP;
                // Reference comparison against the fields. Every other page keeps
                // SK_DEFAULT_GROUP.
                if (page == m_measurementPage)
                {
                    group = SK_MEASUREMENT_GROUP;
                }
                else if (page == m_loadTypeCodesPage)
                {
                    group = SK_LOAD_TYPE_CODES_GROUP;
                }
                // Dictionary.Add throws on a duplicate key, so each page instance may appear in
                // the array only once.
                groupDict.Add(page, group);
            }
            base.NumericOnlyTextBoxes = numericOnlyTextBoxes.ToArray();
            m_softKeyGroupDict = groupDict;

            // The first page's bounds serve as the page rectangle for all pages.
            Setup(m_preferencePageArray, m_preferencePageArray[0].Bounds, sectionHeads.ToArray());
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Rectangle refRect = base.WorkingArea;
            PreferencePage page = m_preferencePageArray[0];
            // Centers the pages horizontally in the working area.
            int deltaX = Math.Max(0, (refRect.Width - page.Width) / 2);
            // For example, a 640-wide working area and a 600-wide page give deltaX 20. A page
            // wider than the area gets 0 rather than a negative offset, so its left edge stays
            // inside the working area.
            Rectangle bounds = new Rectangle(refRect.Left + deltaX, refRect.Top, page.Width, page.Height);
            base.SetMultiPageBounds(bounds);
        }

        private void PreferencePage_NeedFunctionKeyUpdate(object sender, EventArgs e)
        {
            UpdateActivePageDisplay();
        }

        private void UpdateActivePageDisplay()
        {
            Control activePage = ActivePageControl;
            bool isLoadTypesPage = (activePage == m_loadTypeCodesPage);
            // This is false on every other page, so nothing is disabled there and the text stays
            // black.
            bool isLoadTypesPageEmpty = (isLoadTypesPage && m_loadTypeCodesPage.IsEmpty);

            SoftKeyPanel sk = SoftKeys;
            sk.EnableGroup(m_softKeyGroupDict[activePage]);
            // This has to come after EnableGroup, which would otherwise re-enable Delete Row while
            // the grid has no rows.
            if (isLoadTypesPageEmpty) sk.DisableKey(SK_DELETE_ROW);

            Color notificationColor = Color.Black;
            // For example, ActivePageIndex 5 with ten pages gives "Page 6 of 10" (the first word
            // comes from Strings.Page).
            string pageInfo = string.Format("{0} {1} of {2}", Strings.Page, ActivePageIndex + 1, PageCount);
            if (isLoadTypesPageEmpty)
            {
                pageInfo += ": " + Strings.PleaseAddaLoadBoxCode;
                notificationColor = Color.Red;
            }

            Notify(pageInfo, notificationColor);
        }

        protected override void OnActivatePage(Control activePageControl)
        {
            base.OnActivatePage(activePageControl);
            // This runs after the base call, so it reads ActivePageControl and ActivePageIndex
            // only once the base class has handled the activation.
            UpdateActivePageDisplay();
        }

        private void frmUserPreferences_Load(object sender, EventArgs e)
        {
            // This snapshot is the baseline for FieldDataChanged until SaveSettings takes a new
            // one after a successful apply.
            SnapshotFieldData();
        }

        private void frmUserPreferences_Closing(object sender, CancelEventArgs e)
        {
            // No prompt appears and closing proceeds when nothing has changed since the last
            // snapshot.
            if (this.DialogResult != DialogResult.OK && FieldDataChanged)
            {
                PromptForm.PromptResult res = PromptFormEx.ExecuteSavePrompt(true, true);
                // DISCARD lets the close go ahead unsaved. SAVE lets it go ahead only if
                // SaveSettings returns true. EXIT runs SaveSettings, ignores its result and always
                // keeps the form open. CANCEL keeps the form open.
                switch (res)
                {
                    case PromptForm.PromptResult.DISCARD_RESULT:
                        break;
                    case PromptForm.PromptResult.SAVE_RESULT:
                        if (!SaveSettings())
                            e.Cancel = true;
                        break;
                    case PromptForm.PromptResult.EXIT_RESULT:
                        SaveSettings();
                        e.Cancel = true;
                        break;
                    case PromptForm.PromptResult.CANCEL_RESULT:
                        e.Cancel = true;
                        break;
                }
            }
        }

        /// <summary>
        /// All pages are validated before any page writes to configuration, so one invalid page
        /// leaves the configuration untouched and comes to the front.
        /// </summary>
        private bool SaveSettings()
        {
            try
            {
                foreach (PreferencePage page in m_preferencePageArray)
                {
                    // The loop stops at the first page that fails, so later pages are not
                    // validated on that pass.
                    if (!page.ValidateFields())
                    {
                        ActivatePage(page);

                        return false;
                    }
                }

                foreach (PreferencePage page in m_preferencePageArray)
                {
                    ((PreferencePage.IPreferencePanel)page).UpdateConfigurationInMemory();
                }

                Configuration.Write();

                // this also validates configuration
                try
                {
                    // If this throws, the method still returns true but skips SnapshotFieldData,
                    // so FieldDataChanged keeps reporting changes and a later close can prompt
                    // again.
                    DataAcquisition.ApplyConfiguration();
                }
                catch (Exception)
                {
                    return true;
                }

                SnapshotFieldData();  // reset information about what "dirty" means

                return true;
            }
            catch (Exception)
            {
            }

            // Reached when validation, UpdateConfigurationInMemory or Configuration.Write throws.
            // Callers then keep the form open: Closing cancels and the Save key does not close.
            return false;
        }

        #region soft key handlers

        private void skNextPage_Press(object sender, EventArgs e)
        {
            ActivateNextPage();
        }

        private void skNextSection_Press(object sender, EventArgs e)
        {
            ActivateNextSection();
        }

        private void skFundamental_Press(object sender, EventArgs e)
        {
            m_measurementPage.SelectMeasurementSetup(PreferencePage2.MeasurementSetup.Fundamental);
        }

        private void skTimeDomain_Press(object sender, EventArgs e)
        {
            m_measurementPage.SelectMeasurementSetup(PreferencePage2.MeasurementSetup.TimeDomain);
        }

        private void skFft_Press(object sender, EventArgs e)
        {
            m_measurementPage.SelectMeasurementSetup(PreferencePage2.MeasurementSetup.Fft);
        }

        private void skNew_Press(object sender, EventArgs e)
        {
            m_loadTypeCodesPage.AddRow();
        }

        private void skDelete_Press(object sender, EventArgs e)
        {
            m_loadTypeCodesPage.RemoveRow();
        }

        private void skSave_Press(object sender, EventArgs e)
        {
            // With no changes the form closes with OK without saving.
            if (!FieldDataChanged || SaveSettings())
            {
                // DialogResult is set to OK before Close, so the Closing handler skips its prompt.
                this.DialogResult = DialogResult.OK;
                Close();
            }
        }

        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            // The base Dispose sits inside this check, in the finally block. The first call
            // therefore always reaches it, even when the cleanup above throws.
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

                        if (m_softKeyGroupDict != null)
                        {
                            m_softKeyGroupDict.Clear();
                            m_softKeyGroupDict = null;
                        }
                        m_preferencePageArray = null;
                        m_measurementPage = null;
                        m_loadTypeCodesPage = null;
                    }

                    m_disposed = true;
                }
                finally
                {
                    // Call base class implementation to clean up Form's Handle.
                    base.Dispose(disposing);
                }
            }
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Besides sizing the form for DPI scaling at 96, this wires the Load and Closing handlers.
        /// Without them the baseline snapshot and the unsaved-changes prompt would never run.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmUserPreferences
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "frmUserPreferences";
            this.Text = "frmUserPreferences";
            this.Load += new System.EventHandler(this.frmUserPreferences_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmUserPreferences_Closing);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
