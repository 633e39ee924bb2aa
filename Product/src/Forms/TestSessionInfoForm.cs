/*
 * Edits the test notes of either a master test record, shown on two pages, or a component test
 * record, shown on one page, inside a MultiPageForm. Setup creates the pages, adds them to the
 * form and collects their numeric-only text boxes and section heads for the base class. It also
 * maps each page to the soft key group enabled while that page is active. To save, each page's
 * fields are pushed into the record in memory, the field snapshot is refreshed and the record's
 * Save is called. Closing with unsaved changes asks whether to save first.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;

using Ui;
using Product.Resources;
using Product.CustomControls;

namespace Product.Forms
{
    public class TestSessionInfoForm : MultiPageForm
    {
        /// <summary>
        /// Soft key ids. Every key belongs to group 0, which UpdateActivePageDisplay enables for
        /// each page.
        /// </summary>
        private const int SK_DEFAULT_GROUP = 0;
        private const int SK_SECTION = 1;
        private const int SK_PREV_PAGE = 2;
        private const int SK_NEXT_PAGE = 3;
        private const int SK_SAVE = 6;
        private System.ComponentModel.IContainer components;
        private bool m_disposed = false;

        /// <summary>
        /// Pages in display order. The first page's bounds set the layout of the multi-page area.
        /// </summary>
        private TestSessionInfoPage[] m_testSessionInfoPageArray;
        
        /// <summary>
        /// Kept apart from the array so SelectTextUponEntry can recognise the first page of each
        /// record type.
        /// </summary>
        private TestSessionInfoPage1 m_testSessionInfoPage1;
        private ComponentTestSessionInfoPage1 m_componentTestSessionInfoPage1;
        private Dictionary<Control, int> m_softKeyGroupDict;
        /// <summary>
        /// Each constructor sets one of these two records and clears the other, which decides the
        /// pages and what Save writes.
        /// </summary>
        private MasterTestRecordInfo m_mtr;
        private ComponentTestRecordInfo m_ctr;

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

                        m_testSessionInfoPageArray = null;
                        m_testSessionInfoPage1 = null;
                        m_componentTestSessionInfoPage1 = null;
                        m_softKeyGroupDict = null;
                        m_ctr = null;
                        m_mtr = null;
                    }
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
            this.SuspendLayout();
            // 
            // TestSessionInfoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "TestSessionInfoForm";
            this.Text = "Test Notes";
            this.KeyUp +=new KeyEventHandler(OnKeyUp);
            this.Load += new EventHandler(TestSessionInfoForm_Load);
            this.Closing += new CancelEventHandler(TestSessionInfoForm_Closing);
            this.ResumeLayout(false);

        }

        public TestSessionInfoForm(MasterTestRecordInfo mtr) 
            :base(Resources.Strings.TestSessionInfo, Resources.Strings.LoadingTestSessionInfoFormDotDotDot, LowLevel.DataDll.TORDENIA_IsSmallScreen())
        {
            m_mtr = mtr;
            m_ctr = null;
            InitTestSessionForm();
        }

        public TestSessionInfoForm(ComponentTestRecordInfo ctr)
            : base(Resources.Strings.TestSessionInfo, Resources.Strings.LoadingTestSessionInfoFormDotDotDot, LowLevel.DataDll.TORDENIA_IsSmallScreen())
        {
            m_ctr = ctr;
            m_mtr = null;
            InitTestSessionForm();
        }

        /// <summary>
        /// The record fields must be set before this runs, because they choose the pages. If both
        /// were set, the component page would replace the master pages.
        /// </summary>
        public void InitTestSessionForm()
        {
            InitializeComponent();

            this.Text = Strings.TestNotes;
            this.ShowNotifications(true);

            SoftKeyPanel sk = this.SoftKeys;
            sk.CreateKey(SK_DEFAULT_GROUP, SK_SECTION, Strings.Section, Keys.F1, new EventHandler(this.skNextSection_Press));
            sk.CreateKey(SK_DEFAULT_GROUP, SK_PREV_PAGE, Strings.PageUp, Keys.F2, new EventHandler(this.skPrevPage_Press));
            sk.CreateKey(SK_DEFAULT_GROUP, SK_NEXT_PAGE, Strings.PageDown, Keys.F3, new EventHandler(this.skNextPage_Press));
            sk.CreateKey(SK_DEFAULT_GROUP, SK_SAVE, Strings.Save, LowLevel.DataDll.TORDENIA_IsSmallScreen() ? Keys.F4 : Keys.F6, new EventHandler(this.skSave_Press));

            int numPages = 0;

            if (m_mtr != null)
            {
                m_testSessionInfoPage1 = new TestSessionInfoPage1(m_mtr);
                m_testSessionInfoPageArray = 
                    new TestSessionInfoPage[] { 
                        m_testSessionInfoPage1, 
                        new TestSessionInfoPage2(m_mtr) };
            }

            if (m_ctr != null)
            {
                m_componentTestSessionInfoPage1 = new ComponentTestSessionInfoPage1(m_ctr);
                m_testSessionInfoPageArray =
                    new TestSessionInfoPage[] { 
                        m_componentTestSessionInfoPage1 };
            }

            numPages = m_testSessionInfoPageArray.GetLength(0);

            // Soft key group for each page, indexed by page position. It covers at most two pages,
            // so a third page would need another entry here.
            int[] softGroups = new int[] { SK_DEFAULT_GROUP, SK_DEFAULT_GROUP };

            List<Control> txtMasterCodesList = new List<Control>();
            List<Control> cboxList = new List<Control>();

            Dictionary<Control, int> softGroupDict = new Dictionary<Control, int>(numPages);
            for (int i = 0; i < numPages; i++)
            {
                TestSessionInfoPage tsip = m_testSessionInfoPageArray[i];
                tsip.BackColor = Color.White;
                this.Controls.Add(tsip);
                // Every page must implement ITestSessionInfoPanel. Its text boxes and section
                // heads are gathered across all pages for the base form.
                TestSessionInfoPage.ITestSessionInfoPanel idp = tsip as TestSessionInfoPage.ITestSessionInfoPanel;
                txtMasterCodesList.AddRange(idp.NumericOnlyTextBoxes);
                cboxList.AddRange(idp.SectionHeads);
                softGroupDict.Add(tsip, softGroups[i]);
            }

            this.NumericOnlyTextBoxes = txtMasterCodesList.ToArray();
            this.m_softKeyGroupDict = softGroupDict;

            base.Setup(m_testSessionInfoPageArray, m_testSessionInfoPageArray[0].Bounds, cboxList.ToArray());

        }

        /// <summary>
        /// Centres the first page across the working area and uses the same horizontal margin as
        /// the top offset. For example, a width of 638 and a page of 600 give an offset of 19 on
        /// both axes.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            Rectangle WorkingArea = this.WorkingArea;

            UserControl control = m_testSessionInfoPageArray[0];
            int left = (WorkingArea.Width - control.Width) / 2;

            Rectangle bounds = new Rectangle(WorkingArea.Left + left, WorkingArea.Top + left, control.Width, control.Height);
            this.SetMultiPageBounds(bounds);
        }



        private void PreferencePage_NeedFunctionKeyUpdate(object sender, EventArgs e)
        {
            this.UpdateActivePageDisplay();
        }


        /// <summary>
        /// Enables the active page's soft key group and shows a one-based page count, so index 0 of
        /// 2 pages reads as page 1 of 2.
        /// </summary>
        private void UpdateActivePageDisplay()
        {
            Control ctrl = this.ActivePageControl;
            SoftKeyPanel sk = this.SoftKeys;
            sk.EnableGroup(m_softKeyGroupDict[ctrl]);

            Color color = Color.Black;
            string message = string.Format("{0} {1} of {2}", Strings.Page, this.ActivePageIndex + 1, this.PageCount);
            this.Notify(message, color);

        }

        protected override void OnActivatePage(Control activePageControl)
        {
            base.OnActivatePage(activePageControl);
            this.UpdateActivePageDisplay();
        }

        /// <summary>
        /// Takes the baseline snapshot that FieldDataChanged is compared against.
        /// </summary>
        private void TestSessionInfoForm_Load(object sender, EventArgs e)
        {
            SnapshotFieldData();
        }

        /// <summary>
        /// Prompts only when fields have changed. Save and exit closes only if UpdateSettings
        /// succeeds. Save and keep editing saves but always keeps the form open, and Cancel keeps
        /// it open too. Any other answer lets the form close without saving.
        /// </summary>
        private void TestSessionInfoForm_Closing(object sender, CancelEventArgs e)
        {

            if (FieldDataChanged)
            {
                PromptForm.PromptResult result = PromptFormEx.ExecuteSavePrompt(true, true);
                switch (result)
                {
                    case PromptForm.PromptResult.SaveAndExit:
                        if (this.UpdateSettings())
                        {
                            if (m_mtr != null)
                                m_mtr.Save();
                            if (m_ctr != null)
                                m_ctr.Save();
                        }
                        else
                        {
                            e.Cancel = true;
                        }
                        break;

                    case PromptForm.PromptResult.SaveAndKeepEditing:
                        if (this.UpdateSettings())
                        {
                            if (m_mtr != null)
                                m_mtr.Save();
                            if (m_ctr != null)
                                m_ctr.Save();
                        }
                        e.Cancel = true;
                        break;

                    case PromptForm.PromptResult.Cancel:
                        e.Cancel = true;
                        break;
                }
            }
        }

        #region Softkeys
        private void skNextPage_Press(object sender, EventArgs e)
        {
            ActivateNextPage();
        }

        private void skPrevPage_Press(object sender, EventArgs e)
        {
            ActivatePreviousPage();
        }

        private void skNextSection_Press(object sender, EventArgs e)
        {
            ActivateNextSection();
        }

        /// <summary>
        /// Saves the record even when nothing changed. If pushing the fields into memory fails,
        /// nothing is saved and the form stays open.
        /// </summary>
        private void skSave_Press(object sender, EventArgs e)
        {
            bool save = true;
            if (FieldDataChanged)
            {
                if (!UpdateSettings())
                    save = false;
            }

            if (save)
            {
                if (m_mtr != null)
                    m_mtr.Save();
                if (m_ctr != null)
                    m_ctr.Save();
                this.Close();
            }
        }
        #endregion

        /// <summary>
        /// Returns false if any page throws. Pages handled before the failing one have already
        /// written into the record in memory, and the snapshot is refreshed only on success.
        /// </summary>
        private bool UpdateSettings()
        {
            bool success;
            try
            {
                foreach (TestSessionInfoPage tsip in this.m_testSessionInfoPageArray)
                {
                    (tsip as TestSessionInfoPage.ITestSessionInfoPanel).UpdateMasterTestRecordInfoInMemory();
                }
                SnapshotFieldData();
                success = true;
            }
            catch
            {
                success = false;
            }
            return success;
        }

        /// <summary>
        /// Only the first page of either record type places the cursor on entry. Text boxes on the
        /// other pages get no special handling here.
        /// </summary>
        protected override void SelectTextUponEntry(TextBox txt)
        {
            Control ctrl = this.ActivePageControl;
            if (ctrl == m_testSessionInfoPage1)
                m_testSessionInfoPage1.SelectCursorLocationUponTextBoxEntry();

            if (ctrl == m_componentTestSessionInfoPage1)
                m_componentTestSessionInfoPage1.SelectCursorLocationUponTextBoxEntry();
        }

        private void OnKeyUp(object sender, KeyEventArgs e)
        {
            
        }
    }
}
