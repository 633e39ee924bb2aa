/*
 * Multi-page form for editing user preferences across three pages, the last of which edits load
 * type codes in a grid. The constructor creates the soft keys in two groups, adds each page to the
 * form, gathers the pages' numeric-only text boxes and section heads, and maps each page to its
 * soft-key group. Whenever a page is activated, that page's group is enabled and the notification
 * line shows the page number. Saving validates every page before any is written, copies each
 * page's values into the in-memory configuration, writes it and applies it to data acquisition.
 * Closing with unsaved changes asks whether to save, discard or cancel, and the field snapshot
 * taken at load decides what counts as changed.
 */
namespace Product.SmallForms
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Product.Resources;
    using Ui;
    using Product.CustomControls;
    using Product.Forms;
    using Product.LowLevel;

    /// <summary>
    /// Represents the user preferences page.
    /// </summary>
    public class frmUserPreferences : Ui.MultiPageForm
    {
        /// <summary>
        /// Group enabled for the first two pages; group 2 belongs to the load type codes page and
        /// adds the row keys.
        /// </summary>
        private const int SK_DEFAULT_GROUP = 0;
        private const int SK_LOAD_TYPE_CODES_GROUP = 2;

        private const int SK_SECTION = 10;

        private const int SK_PAGE = 20;

        private const int SK_DELETE_ROW = 41;

        private const int SK_NEW_ROW = 51;
       

        private const int SK_SAVE = 66;

        private bool m_disposed;
        private SmallPreferencePage[] m_preferencePageArray;
        private SmallPreferencePage6 m_loadTypeCodesPage;
        private Dictionary<Control, int> m_softKeyGroupDict;
        private IContainer components;

        public frmUserPreferences()
            : base(Strings.UserPreferences, Strings.LoadingUserPreferencesForm, DataDll.TORDENIA_IsSmallScreen())
        {

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            base.ShowNotifications(true);
            // notification is set to red if there's a form validation problem
            
            // create the soft keys
            SoftKeyPanel sk = base.SoftKeys;
            // Next Page and Save belong to both groups so they are present on every page, while
            // Section and Delete Row share F1 in different groups, so the group enabled for the
            // active page decides which one F1 triggers.
            int[] preferencePageGroups = new int[] { SK_DEFAULT_GROUP, SK_LOAD_TYPE_CODES_GROUP };
            sk.CreateKey(SK_DEFAULT_GROUP, SK_SECTION, Strings.Section, Keys.F1, skNextSection_Press);
            sk.CreateKey(preferencePageGroups, SK_PAGE, Strings.NextPage, Keys.F2, skNextPage_Press);
            sk.CreateKey(SK_LOAD_TYPE_CODES_GROUP, SK_DELETE_ROW, Strings.DeleteRow, Keys.F1, skDelete_Press);
            sk.CreateKey(SK_LOAD_TYPE_CODES_GROUP, SK_NEW_ROW, Strings.NewRow, Keys.F3, skNew_Press);

            sk.CreateKey(preferencePageGroups, SK_SAVE, Strings.Save, Keys.F4, skSave_Press, NamedColors.SOFTKEY_LEGEND_BRIGHT_COLORS);

			//load type codes

			m_loadTypeCodesPage = new SmallPreferencePage6();

            // create preference page array
            m_preferencePageArray = new SmallPreferencePage[] 
			{ 
				new SmallPreferencePage1(),
				new SmallPreferencePage4(),
				m_loadTypeCodesPage
			};

			int pagesLength = m_preferencePageArray.GetLength(0);

			// Only the load type codes page is hooked, so the Delete Row key and the empty-grid
			// warning can be refreshed while that page stays active.
			m_loadTypeCodesPage.NeedFunctionKeyUpdate += new EventHandler(PreferencePage_NeedFunctionKeyUpdate);

            // initialize user input related stuff
            int[] groupNumberArray = new int[] { SK_DEFAULT_GROUP, SK_DEFAULT_GROUP, SK_LOAD_TYPE_CODES_GROUP };
			{
				List<Control> numericOnlyTextBoxes = new List<Control>();
				List<Control> sectionHeads = new List<Control>();
				Dictionary<Control, int> groupDict = new Dictionary<Control, int>(pagesLength);

				// iterate through pages and initialize
				for (int i = 0; i < pagesLength; i++)
				{
					SmallPreferencePage page = m_preferencePageArray[i];

					page.BackColor = Color.White;
					Controls.Add(page);
					// Every page must implement IPreferencePanel; otherwise the as cast gives null
					// and the next line throws.
					SmallPreferencePage.IPreferencePanel iMsmtPage = ( page as SmallPreferencePage.IPreferencePanel );
					numericOnlyTextBoxes.AddRange(iMsmtPage.NumericOnlyTextBoxes);
					sectionHeads.AddRange(iMsmtPage.SectionHeads);

					// add this page to our group mappings so we can ask for the right
					// set of soft keys when this control comes to the front
					groupDict.Add(page, groupNumberArray[i]);
				}
				base.NumericOnlyTextBoxes = numericOnlyTextBoxes.ToArray();
				m_softKeyGroupDict = groupDict;

				// The first page's bounds serve as the initial page area; OnLoad recomputes it
				// once the working area is known.
				Setup(m_preferencePageArray, m_preferencePageArray[0].Bounds, sectionHeads.ToArray());
			}
        }

        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);
            Rectangle refRect = base.WorkingArea;
            SmallPreferencePage page = m_preferencePageArray[0];
            // Centres the pages horizontally at the top of the working area; for example, a
            // 480-wide working area and a 440-wide page give deltaX 20.
            int deltaX = (refRect.Width - page.Width)/2;
            Rectangle bounds = new Rectangle(refRect.Left + deltaX, refRect.Top, page.Width, page.Height);
            base.SetMultiPageBounds(bounds);
        }

        private void PreferencePage_NeedFunctionKeyUpdate(object sender, EventArgs e)
        {
            // we expect this routine to be called when the window has focus and one of its
            // soft keys has been pressed
            UpdateActivePageDisplay();
        }

        private void UpdateActivePageDisplay()
        {
            Control activePage = ActivePageControl;
            bool isLoadTypesPage = (activePage == m_loadTypeCodesPage);
            // Only the load type codes page can count as empty, so other pages never get the
            // warning or a disabled Delete Row key.
            bool isLoadTypesPageEmpty = (isLoadTypesPage && m_loadTypeCodesPage.Grid.Rows.Count < 1);

            SoftKeyPanel sk = SoftKeys;
            // Throws KeyNotFoundException if the active page is not one of the three pages mapped
            // in the constructor.
            sk.EnableGroup(m_softKeyGroupDict[activePage]);
            // Runs after EnableGroup so the whole group is enabled first and only Delete Row is
            // then turned off.
            if (isLoadTypesPageEmpty) sk.DisableKey(SK_DELETE_ROW);

            Color notificationColor = Color.Black;
            // With the second of three pages active, this gives the PageDown text followed by 2 of
            // 3.
            string pageInfo = string.Format( "{0} {1} of {2}", Strings.PageDown, ActivePageIndex + 1, PageCount );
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
            UpdateActivePageDisplay();
        }

        private void frmUserPreferences_Load(object sender, EventArgs e)
        {
            // This snapshot is the baseline that FieldDataChanged compares against.
            SnapshotFieldData();
        }

        private void frmUserPreferences_Closing(object sender, CancelEventArgs e)
        {
            if (FieldDataChanged)
            {
                PromptForm.PromptResult res = Forms.PromptFormEx.ExecuteSavePrompt(true, true);
                switch (res)
                {
                    case PromptForm.PromptResult.DISCARD_RESULT:
                        break;
                    case PromptForm.PromptResult.SAVE_RESULT:
                        if(! SaveSettings())
                            e.Cancel = true;
                        break;
                    // Exit attempts a save and keeps the form open whether or not the save
                    // succeeded.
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

        private bool SaveSettings()
        {
            try
            {
                foreach (SmallPreferencePage page in m_preferencePageArray)
                {
                    // All pages are validated before any is copied into the configuration, so an
                    // invalid field leaves the configuration untouched and brings the first
                    // failing page to the front.
                    if (!page.ValidateFields())
                    {
                        ActivatePage(page);

                        return false;
                    }
                }

                foreach (SmallPreferencePage page in m_preferencePageArray)
                {
                    ((SmallPreferencePage.IPreferencePanel)page).UpdateConfigurationInMemory();
                }

                // The configuration is written before it is applied, so the written values stay
                // even if applying throws below.
                Configuration.Write();

                // this also validates configuration
                try
                {
                    DataAcquisition.ApplyConfiguration();
                }
                catch (Exception)
                {
                    return true;
                }

                // Refreshing the snapshot means a later Closing finds no unsaved changes and does
                // not prompt again.
                SnapshotFieldData();  // reset information about what "dirty" means

                return true;
            }
            catch (Exception)
            {
            }

            // Any exception from validating, copying or writing ends here as failure, so the Save
            // key and the save prompt keep the form open.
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
            bool ok = true;
            // With nothing changed, Save closes with OK without writing anything.
            if (FieldDataChanged)
            {
                if (!SaveSettings())
                {
                    ok = false;
                };
            }

            if (ok)
            {
                // Setting DialogResult before Close lets the caller of ShowDialog see OK.
                this.DialogResult = DialogResult.OK;
                Close();
            }
        }

        #endregion

        private void OnKeyUp(object sender, KeyEventArgs e)
        {
        }

        #region Dispose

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

                        if (m_softKeyGroupDict != null)
                        {
                            m_softKeyGroupDict.Clear();
                            m_softKeyGroupDict = null;
                        }
                        m_preferencePageArray = null;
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

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmUserPreferences
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(478, 247);
            this.Name = "frmUserPreferences";
            this.Text = "frmUserPreferences";
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnKeyUp);
            this.Load += new System.EventHandler(this.frmUserPreferences_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmUserPreferences_Closing);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
