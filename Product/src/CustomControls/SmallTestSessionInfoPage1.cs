/*
 * A user control shows twelve labelled text fields and binds them to either a master or a
 * component test record. Each constructor builds the controls and then calls InitPage, which sets
 * the labels from Configuration and loads the record's values into the text boxes;
 * UpdateMasterTestRecordInfoInMemory later copies the edited text back into the same record. Both
 * methods pick the record by testing m_mtr for null, so they always read and write the same one.
 */
using System.Windows.Forms;
using Renvaren.Controls;
using Product;
using Product.Resources;
using Ui;
using Utility;

namespace Product.CustomControls
{
	public partial class SmallTestSessionInfoPage1 : SmallTestSessionInfoPage, SmallTestSessionInfoPage.ITestSessionInfoPanel
	{
		/// <summary>
		/// Builds a new empty array on every call, so this page reports no numeric-only text boxes.
		/// </summary>
		public System.Windows.Forms.Control[] NumericOnlyTextBoxes { get { return new System.Windows.Forms.Control[0]; } }
        /// <summary>
        /// The group box is the page's only section head.
        /// </summary>
        public System.Windows.Forms.Control[] SectionHeads { get { return new System.Windows.Forms.Control[] { grpCustomTestParameters }; } }

        /// <summary>
        /// InitializeComponent must run before InitPage, because InitPage writes to controls that
        /// only exist once InitializeComponent has created them.
        /// </summary>
        public SmallTestSessionInfoPage1(MasterTestRecordInfo m_mtr)
            : base(m_mtr)
        {
            InitializeComponent();
            this.InitPage();
        }

        public SmallTestSessionInfoPage1(ComponentTestRecordInfo m_ctr)
            : base(m_ctr)
        {
            InitializeComponent();
            this.InitPage();
        }

        /// <summary>
        /// Runs once from each constructor. The label and header texts set in the designer are
        /// replaced here.
        /// </summary>
        public void InitPage()
        {
            // *************************************************************
            // Section 1
            // *************************************************************
            grpCustomTestParameters.Label = lblCustomTestParameters;
            // Each label gets the Configuration value with the same suffix as its text box, e.g.
            // lblUts23 above txtUts23.
            lblUts11.Text = Configuration.Uts11;
            lblUts12.Text = Configuration.Uts12;
            lblUts13.Text = Configuration.Uts13;
            lblUts21.Text = Configuration.Uts21;
            lblUts22.Text = Configuration.Uts22;
            lblUts23.Text = Configuration.Uts23;
            lblUts31.Text = Configuration.Uts31;
            lblUts32.Text = Configuration.Uts32;
            lblUts33.Text = Configuration.Uts33;
            lblUts41.Text = Configuration.Uts41;
            lblUts42.Text = Configuration.Uts42;
            lblUts43.Text = Configuration.Uts43;

            // The else branch reads m_ctr with no null check, so m_ctr must be set whenever m_mtr
            // is null.
            if (m_mtr != null)
            {
                txtUts11.Text = m_mtr.Uts11;
                txtUts12.Text = m_mtr.Uts12;
                txtUts13.Text = m_mtr.Uts13;
                txtUts21.Text = m_mtr.Uts21;
                txtUts22.Text = m_mtr.Uts22;
                txtUts23.Text = m_mtr.Uts23;
                txtUts31.Text = m_mtr.Uts31;
                txtUts32.Text = m_mtr.Uts32;
                txtUts33.Text = m_mtr.Uts33;
                txtUts41.Text = m_mtr.Uts41;
                txtUts42.Text = m_mtr.Uts42;
                txtUts43.Text = m_mtr.Uts43;
            }
            else
            {
                txtUts11.Text = m_ctr.Uts11;
                txtUts12.Text = m_ctr.Uts12;
                txtUts13.Text = m_ctr.Uts13;
                txtUts21.Text = m_ctr.Uts21;
                txtUts22.Text = m_ctr.Uts22;
                txtUts23.Text = m_ctr.Uts23;
                txtUts31.Text = m_ctr.Uts31;
                txtUts32.Text = m_ctr.Uts32;
                txtUts33.Text = m_ctr.Uts33;
                txtUts41.Text = m_ctr.Uts41;
                txtUts42.Text = m_ctr.Uts42;
                txtUts43.Text = m_ctr.Uts43;
            }
            lblCustomTestParameters.Text = Strings.CustomTestParameters;
            // The page stays hidden once it is built.
            this.Visible = false;
        }

        /// <summary>
        /// Mirrors InitPage field for field. The text is stored exactly as typed, with no trimming
        /// or validation, and even the component record is written by this method.
        /// </summary>
        public void UpdateMasterTestRecordInfoInMemory()
        {
            if (m_mtr != null)
            {
                m_mtr.Uts11 = txtUts11.Text;
                m_mtr.Uts12 = txtUts12.Text;
                m_mtr.Uts13 = txtUts13.Text;
                m_mtr.Uts21 = txtUts21.Text;
                m_mtr.Uts22 = txtUts22.Text;
                m_mtr.Uts23 = txtUts23.Text;
                m_mtr.Uts31 = txtUts31.Text;
                m_mtr.Uts32 = txtUts32.Text;
                m_mtr.Uts33 = txtUts33.Text;
                m_mtr.Uts41 = txtUts41.Text;
                m_mtr.Uts42 = txtUts42.Text;
                m_mtr.Uts43 = txtUts43.Text;
            }
            else
            {
                m_ctr.Uts11 = txtUts11.Text;
                m_ctr.Uts12 = txtUts12.Text;
                m_ctr.Uts13 = txtUts13.Text;
                m_ctr.Uts21 = txtUts21.Text;
                m_ctr.Uts22 = txtUts22.Text;
                m_ctr.Uts23 = txtUts23.Text;
                m_ctr.Uts31 = txtUts31.Text;
                m_ctr.Uts32 = txtUts32.Text;
                m_ctr.Uts33 = txtUts33.Text;
                m_ctr.Uts41 = txtUts41.Text;
                m_ctr.Uts42 = txtUts42.Text;
                m_ctr.Uts43 = txtUts43.Text;
            }
        }

        /// <summary>
        /// Has an empty body, so calling it has no effect on this page.
        /// </summary>
        public void SelectCursorLocationUponTextBoxEntry()
        {
        }
	}
}
