/*
 * Concrete test session page that shows a free-text comment and a 6x3 grid of custom test
 * parameter boxes for a master test record. The constructor builds the controls, titles each grid
 * label from Configuration, loads the boxes from the record, and leaves the page hidden.
 * UpdateMasterTestRecordInfoInMemory later copies the box texts back into whichever record the
 * base holds. The host reaches the two group boxes through SectionHeads and gets no numeric-only
 * boxes. SelectCursorLocationUponTextBoxEntry moves the caret to the end of the comment the first
 * time it is called while that box has focus.
 */
using System.Windows.Forms;
using System.Drawing;
using Ui;
using System.ComponentModel;

namespace Product.CustomControls
{
    public class TestSessionInfoPage1 : TestSessionInfoPage, TestSessionInfoPage.ITestSessionInfoPanel
    {
        /// <summary>
        /// This is separate from the base class's private container of the same name; each Dispose
        /// frees its own.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

            #region Designer-generated code
        private Ui.GroupBox grpComment;
        private Ui.GroupBox grpCustomTestParameters;
        private Label lblComment;
        private TextBox txtComment;
        private Label lblCustomTestParameters;
        private Label lblUts31;
        private Label lblUts41;
        private Label lblUts11;
        private Label lblUts21;
        private Label lblUts63;
        private Label lblUts62;
        private Label lblUts61;
        private Label lblUts33;
        private Label lblUts32;
        private Label lblUts43;
        private Label lblUts42;
        private Label lblUts13;
        private Label lblUts23;
        private Label lblUts12;
        private Label lblUts22;
        private TextBox txtUts41;
        private TextBox txtUts31;
        private TextBox txtUts21;
        private TextBox txtUts11;
        private TextBox txtUts42;
        private TextBox txtUts32;
        private TextBox txtUts22;
        private TextBox txtUts12;
        private TextBox txtUts43;
        private TextBox txtUts33;
        private TextBox txtUts23;
        private TextBox txtUts13;
        private TextBox txtUts53;
        private TextBox txtUts52;
        private TextBox txtUts51;
        private Label lblUts53;
        private Label lblUts52;
        private Label lblUts51;
        private TextBox txtUts63;
        private TextBox txtUts62;
        private TextBox txtUts61;
        /// <summary>
        /// Guards this class's Dispose, so a repeated call skips both the teardown and the base
        /// call.
        /// </summary>
        private bool m_disposed;

        protected override void Dispose(bool disposing)
        {
            if (!m_disposed)
            {
                try
                {
                    // Control references are released only on explicit disposal. On the finalizer
                    // path, with disposing false, only the flag is set, and the base still runs.
                    if (disposing)
                    {
                        if (components != null)
                        {
                            components.Dispose();
                        }

                        // Dropping the field references lets the child controls be collected even
                        // if this page object stays reachable. The controls themselves are
                        // disposed through the Controls collection by the base.
                        grpComment = null;
                        lblComment = null;
                        grpCustomTestParameters = null;
                        lblCustomTestParameters = null;
                        txtComment = null;
                        lblUts11 = null;
                        lblUts12 = null;
                        lblUts13 = null;
                        lblUts21 = null;
                        lblUts22 = null;
                        lblUts23 = null;
                        lblUts31 = null;
                        lblUts32 = null;
                        lblUts33 = null;
                        lblUts41 = null;
                        lblUts42 = null;
                        lblUts43 = null;
                        lblUts51 = null;
                        lblUts52 = null;
                        lblUts53 = null;
                        lblUts61 = null;
                        lblUts62 = null;
                        lblUts63 = null;
                        txtUts11 = null;
                        txtUts12 = null;
                        txtUts13 = null;
                        txtUts21 = null;
                        txtUts22 = null;
                        txtUts23 = null;
                        txtUts31 = null;
                        txtUts32 = null;
                        txtUts33 = null;
                        txtUts41 = null;
                        txtUts42 = null;
                        txtUts43 = null;
                        txtUts51 = null;
                        txtUts52 = null;
                        txtUts53 = null;
                        txtUts61 = null;
                        txtUts62 = null;
                        txtUts63 = null;
                    }

                    m_disposed = true;
                }
                finally
                {
                    // Runs in finally so base disposal happens even if the clearing above throws.
                    base.Dispose(disposing);
                }
            }
        }

        /// <summary>
        /// Lays out two stacked group boxes that fill the fixed 628x412 page: the comment box on
        /// top (y 3, height 204) and the parameter grid below (y 213, height 196). The grid has six
        /// rows 26 px apart starting at y 25, with boxes in three columns at x 100, 301 and 498.
        /// Each box has an 80 px right-aligned label to its left. Tab indexes run row by row, so
        /// txtUts11 is 0 and txtUts63 is 17.
        /// </summary>
        private void InitializeComponent()
        {
            grpComment = new Ui.GroupBox();
            txtComment = new System.Windows.Forms.TextBox();
            lblComment = new System.Windows.Forms.Label();
            grpCustomTestParameters = new Ui.GroupBox();
            txtUts63 = new System.Windows.Forms.TextBox();
            txtUts62 = new System.Windows.Forms.TextBox();
            txtUts53 = new System.Windows.Forms.TextBox();
            txtUts61 = new System.Windows.Forms.TextBox();
            txtUts52 = new System.Windows.Forms.TextBox();
            txtUts51 = new System.Windows.Forms.TextBox();
            txtUts43 = new System.Windows.Forms.TextBox();
            txtUts42 = new System.Windows.Forms.TextBox();
            txtUts41 = new System.Windows.Forms.TextBox();
            txtUts33 = new System.Windows.Forms.TextBox();
            txtUts32 = new System.Windows.Forms.TextBox();
            txtUts31 = new System.Windows.Forms.TextBox();
            txtUts23 = new System.Windows.Forms.TextBox();
            txtUts22 = new System.Windows.Forms.TextBox();
            txtUts21 = new System.Windows.Forms.TextBox();
            txtUts13 = new System.Windows.Forms.TextBox();
            txtUts12 = new System.Windows.Forms.TextBox();
            lblUts53 = new System.Windows.Forms.Label();
            txtUts11 = new System.Windows.Forms.TextBox();
            lblUts52 = new System.Windows.Forms.Label();
            lblUts63 = new System.Windows.Forms.Label();
            lblUts51 = new System.Windows.Forms.Label();
            lblUts62 = new System.Windows.Forms.Label();
            lblUts61 = new System.Windows.Forms.Label();
            lblUts33 = new System.Windows.Forms.Label();
            lblUts32 = new System.Windows.Forms.Label();
            lblUts31 = new System.Windows.Forms.Label();
            lblUts43 = new System.Windows.Forms.Label();
            lblUts42 = new System.Windows.Forms.Label();
            lblUts41 = new System.Windows.Forms.Label();
            lblUts13 = new System.Windows.Forms.Label();
            lblUts23 = new System.Windows.Forms.Label();
            lblUts12 = new System.Windows.Forms.Label();
            lblUts22 = new System.Windows.Forms.Label();
            lblUts11 = new System.Windows.Forms.Label();
            lblUts21 = new System.Windows.Forms.Label();
            lblCustomTestParameters = new System.Windows.Forms.Label();
            this.grpComment.SuspendLayout();
            this.grpCustomTestParameters.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpComment
            // 
            this.grpComment.Controls.Add(this.txtComment);
            this.grpComment.Controls.Add(this.lblComment);
            this.grpComment.Location = new System.Drawing.Point(3, 3);
            this.grpComment.Name = "grpComment";
            this.grpComment.Size = new System.Drawing.Size(622, 204);
            this.grpComment.TabIndex = 0;
            // 
            // txtComment
            // 
            this.txtComment.Location = new System.Drawing.Point(14, 27);
            this.txtComment.Multiline = true;
            this.txtComment.Name = "txtComment";
            this.txtComment.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtComment.Size = new System.Drawing.Size(594, 156);
            this.txtComment.TabIndex = 0;
            // 
            // lblComment
            // 
            this.lblComment.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblComment.Location = new System.Drawing.Point(14, 2);
            this.lblComment.Name = "lblComment";
            this.lblComment.Size = new System.Drawing.Size(594, 20);
            this.lblComment.Text = "Your Comments and Notes Regarding This Testing Session";
            // 
            // grpCustomTestParameters
            // 
            this.grpCustomTestParameters.Controls.Add(this.txtUts63);
            this.grpCustomTestParameters.Controls.Add(this.txtUts62);
            this.grpCustomTestParameters.Controls.Add(this.txtUts53);
            this.grpCustomTestParameters.Controls.Add(this.txtUts61);
            this.grpCustomTestParameters.Controls.Add(this.txtUts52);
            this.grpCustomTestParameters.Controls.Add(this.txtUts51);
            this.grpCustomTestParameters.Controls.Add(this.txtUts43);
            this.grpCustomTestParameters.Controls.Add(this.txtUts42);
            this.grpCustomTestParameters.Controls.Add(this.txtUts41);
            this.grpCustomTestParameters.Controls.Add(this.txtUts33);
            this.grpCustomTestParameters.Controls.Add(this.txtUts32);
            this.grpCustomTestParameters.Controls.Add(this.txtUts31);
            this.grpCustomTestParameters.Controls.Add(this.txtUts23);
            this.grpCustomTestParameters.Controls.Add(this.txtUts22);
            this.grpCustomTestParameters.Controls.Add(this.txtUts21);
            this.grpCustomTestParameters.Controls.Add(this.txtUts13);
            this.grpCustomTestParameters.Controls.Add(this.txtUts12);
            this.grpCustomTestParameters.Controls.Add(this.lblUts53);
            this.grpCustomTestParameters.Controls.Add(this.txtUts11);
            this.grpCustomTestParameters.Controls.Add(this.lblUts52);
            this.grpCustomTestParameters.Controls.Add(this.lblUts63);
            this.grpCustomTestParameters.Controls.Add(this.lblUts51);
            this.grpCustomTestParameters.Controls.Add(this.lblUts62);
            this.grpCustomTestParameters.Controls.Add(this.lblUts61);
            this.grpCustomTestParameters.Controls.Add(this.lblUts33);
            this.grpCustomTestParameters.Controls.Add(this.lblUts32);
            this.grpCustomTestParameters.Controls.Add(this.lblUts31);
            this.grpCustomTestParameters.Controls.Add(this.lblUts43);
            this.grpCustomTestParameters.Controls.Add(this.lblUts42);
            this.grpCustomTestParameters.Controls.Add(this.lblUts41);
            this.grpCustomTestParameters.Controls.Add(this.lblUts13);
            this.grpCustomTestParameters.Controls.Add(this.lblUts23);
            this.grpCustomTestParameters.Controls.Add(this.lblUts12);
            this.grpCustomTestParameters.Controls.Add(this.lblUts22);
            this.grpCustomTestParameters.Controls.Add(this.lblUts11);
            this.grpCustomTestParameters.Controls.Add(this.lblUts21);
            this.grpCustomTestParameters.Controls.Add(this.lblCustomTestParameters);
            this.grpCustomTestParameters.Location = new System.Drawing.Point(3, 213);
            this.grpCustomTestParameters.Name = "grpCustomTestParameters";
            this.grpCustomTestParameters.Size = new System.Drawing.Size(622, 196);
            this.grpCustomTestParameters.TabIndex = 1;
            // 
            // txtUts63
            // 
            this.txtUts63.Location = new System.Drawing.Point(498, 155);
            this.txtUts63.Name = "txtUts63";
            this.txtUts63.Size = new System.Drawing.Size(100, 23);
            this.txtUts63.TabIndex = 17;
            // 
            // txtUts62
            // 
            this.txtUts62.Location = new System.Drawing.Point(301, 155);
            this.txtUts62.Name = "txtUts62";
            this.txtUts62.Size = new System.Drawing.Size(100, 23);
            this.txtUts62.TabIndex = 16;
            // 
            // txtUts53
            // 
            this.txtUts53.Location = new System.Drawing.Point(498, 129);
            this.txtUts53.Name = "txtUts53";
            this.txtUts53.Size = new System.Drawing.Size(100, 23);
            this.txtUts53.TabIndex = 14;
            // 
            // txtUts61
            // 
            this.txtUts61.Location = new System.Drawing.Point(100, 155);
            this.txtUts61.Name = "txtUts61";
            this.txtUts61.Size = new System.Drawing.Size(100, 23);
            this.txtUts61.TabIndex = 15;
            // 
            // txtUts52
            // 
            this.txtUts52.Location = new System.Drawing.Point(301, 129);
            this.txtUts52.Name = "txtUts52";
            this.txtUts52.Size = new System.Drawing.Size(100, 23);
            this.txtUts52.TabIndex = 13;
            // 
            // txtUts51
            // 
            this.txtUts51.Location = new System.Drawing.Point(100, 129);
            this.txtUts51.Name = "txtUts51";
            this.txtUts51.Size = new System.Drawing.Size(100, 23);
            this.txtUts51.TabIndex = 12;
            // 
            // txtUts43
            // 
            this.txtUts43.Location = new System.Drawing.Point(498, 103);
            this.txtUts43.Name = "txtUts43";
            this.txtUts43.Size = new System.Drawing.Size(100, 23);
            this.txtUts43.TabIndex = 11;
            // 
            // txtUts42
            // 
            this.txtUts42.Location = new System.Drawing.Point(301, 103);
            this.txtUts42.Name = "txtUts42";
            this.txtUts42.Size = new System.Drawing.Size(100, 23);
            this.txtUts42.TabIndex = 10;
            // 
            // txtUts41
            // 
            this.txtUts41.Location = new System.Drawing.Point(100, 103);
            this.txtUts41.Name = "txtUts41";
            this.txtUts41.Size = new System.Drawing.Size(100, 23);
            this.txtUts41.TabIndex = 9;
            // 
            // txtUts33
            // 
            this.txtUts33.Location = new System.Drawing.Point(498, 77);
            this.txtUts33.Name = "txtUts33";
            this.txtUts33.Size = new System.Drawing.Size(100, 23);
            this.txtUts33.TabIndex = 8;
            // 
            // txtUts32
            // 
            this.txtUts32.Location = new System.Drawing.Point(301, 77);
            this.txtUts32.Name = "txtUts32";
            this.txtUts32.Size = new System.Drawing.Size(100, 23);
            this.txtUts32.TabIndex = 7;
            // 
            // txtUts31
            // 
            this.txtUts31.Location = new System.Drawing.Point(100, 77);
            this.txtUts31.Name = "txtUts31";
            this.txtUts31.Size = new System.Drawing.Size(100, 23);
            this.txtUts31.TabIndex = 6;
            // 
            // txtUts23
            // 
            this.txtUts23.Location = new System.Drawing.Point(498, 51);
            this.txtUts23.Name = "txtUts23";
            this.txtUts23.Size = new System.Drawing.Size(100, 23);
            this.txtUts23.TabIndex = 5;
            // 
            // txtUts22
            // 
            this.txtUts22.Location = new System.Drawing.Point(301, 51);
            this.txtUts22.Name = "txtUts22";
            this.txtUts22.Size = new System.Drawing.Size(100, 23);
            this.txtUts22.TabIndex = 4;
            // 
            // txtUts21
            // 
            this.txtUts21.Location = new System.Drawing.Point(100, 51);
            this.txtUts21.Name = "txtUts21";
            this.txtUts21.Size = new System.Drawing.Size(100, 23);
            this.txtUts21.TabIndex = 3;
            // 
            // txtUts13
            // 
            this.txtUts13.Location = new System.Drawing.Point(498, 25);
            this.txtUts13.Name = "txtUts13";
            this.txtUts13.Size = new System.Drawing.Size(100, 23);
            this.txtUts13.TabIndex = 2;
            // 
            // txtUts12
            // 
            this.txtUts12.Location = new System.Drawing.Point(301, 25);
            this.txtUts12.Name = "txtUts12";
            this.txtUts12.Size = new System.Drawing.Size(100, 23);
            this.txtUts12.TabIndex = 1;
            // 
            // lblUts53
            // 
            this.lblUts53.Location = new System.Drawing.Point(412, 132);
            this.lblUts53.Name = "lblUts53";
            this.lblUts53.Size = new System.Drawing.Size(80, 20);
            this.lblUts53.Text = "53";
            this.lblUts53.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtUts11
            // 
            this.txtUts11.Location = new System.Drawing.Point(100, 25);
            this.txtUts11.Name = "txtUts11";
            this.txtUts11.Size = new System.Drawing.Size(100, 23);
            this.txtUts11.TabIndex = 0;
            // 
            // lblUts52
            // 
            this.lblUts52.Location = new System.Drawing.Point(215, 132);
            this.lblUts52.Name = "lblUts52";
            this.lblUts52.Size = new System.Drawing.Size(80, 20);
            this.lblUts52.Text = "52";
            this.lblUts52.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblUts63
            // 
            this.lblUts63.Location = new System.Drawing.Point(412, 158);
            this.lblUts63.Name = "lblUts63";
            this.lblUts63.Size = new System.Drawing.Size(80, 20);
            this.lblUts63.Text = "63";
            this.lblUts63.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblUts51
            // 
            this.lblUts51.Location = new System.Drawing.Point(12, 132);
            this.lblUts51.Name = "lblUts51";
            this.lblUts51.Size = new System.Drawing.Size(80, 20);
            this.lblUts51.Text = "51";
            this.lblUts51.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblUts62
            // 
            this.lblUts62.Location = new System.Drawing.Point(215, 158);
            this.lblUts62.Name = "lblUts62";
            this.lblUts62.Size = new System.Drawing.Size(80, 20);
            this.lblUts62.Text = "62";
            this.lblUts62.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblUts61
            // 
            this.lblUts61.Location = new System.Drawing.Point(12, 158);
            this.lblUts61.Name = "lblUts61";
            this.lblUts61.Size = new System.Drawing.Size(80, 20);
            this.lblUts61.Text = "61";
            this.lblUts61.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblUts33
            // 
            this.lblUts33.Location = new System.Drawing.Point(412, 80);
            this.lblUts33.Name = "lblUts33";
            this.lblUts33.Size = new System.Drawing.Size(80, 20);
            this.lblUts33.Text = "33";
            this.lblUts33.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblUts32
            // 
            this.lblUts32.Location = new System.Drawing.Point(215, 80);
            this.lblUts32.Name = "lblUts32";
            this.lblUts32.Size = new System.Drawing.Size(80, 20);
            this.lblUts32.Text = "32";
            this.lblUts32.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblUts31
            // 
            this.lblUts31.Location = new System.Drawing.Point(12, 80);
            this.lblUts31.Name = "lblUts31";
            this.lblUts31.Size = new System.Drawing.Size(80, 20);
            this.lblUts31.Text = "31";
            this.lblUts31.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblUts43
            // 
            this.lblUts43.Location = new System.Drawing.Point(412, 106);
            this.lblUts43.Name = "lblUts43";
            this.lblUts43.Size = new System.Drawing.Size(80, 20);
            this.lblUts43.Text = "43";
            this.lblUts43.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblUts42
            // 
            this.lblUts42.Location = new System.Drawing.Point(215, 106);
            this.lblUts42.Name = "lblUts42";
            this.lblUts42.Size = new System.Drawing.Size(80, 20);
            this.lblUts42.Text = "42";
            this.lblUts42.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblUts41
            // 
            this.lblUts41.Location = new System.Drawing.Point(12, 106);
            this.lblUts41.Name = "lblUts41";
            this.lblUts41.Size = new System.Drawing.Size(80, 20);
            this.lblUts41.Text = "41";
            this.lblUts41.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblUts13
            // 
            this.lblUts13.Location = new System.Drawing.Point(412, 28);
            this.lblUts13.Name = "lblUts13";
            this.lblUts13.Size = new System.Drawing.Size(80, 20);
            this.lblUts13.Text = "13";
            this.lblUts13.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblUts23
            // 
            this.lblUts23.Location = new System.Drawing.Point(412, 54);
            this.lblUts23.Name = "lblUts23";
            this.lblUts23.Size = new System.Drawing.Size(80, 20);
            this.lblUts23.Text = "23";
            this.lblUts23.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblUts12
            // 
            this.lblUts12.Location = new System.Drawing.Point(215, 28);
            this.lblUts12.Name = "lblUts12";
            this.lblUts12.Size = new System.Drawing.Size(80, 20);
            this.lblUts12.Text = "12";
            this.lblUts12.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblUts22
            // 
            this.lblUts22.Location = new System.Drawing.Point(215, 54);
            this.lblUts22.Name = "lblUts22";
            this.lblUts22.Size = new System.Drawing.Size(80, 20);
            this.lblUts22.Text = "22";
            this.lblUts22.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblUts11
            // 
            this.lblUts11.Location = new System.Drawing.Point(12, 28);
            this.lblUts11.Name = "lblUts11";
            this.lblUts11.Size = new System.Drawing.Size(80, 20);
            this.lblUts11.Text = "11";
            this.lblUts11.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblUts21
            // 
            this.lblUts21.Location = new System.Drawing.Point(12, 54);
            this.lblUts21.Name = "lblUts21";
            this.lblUts21.Size = new System.Drawing.Size(80, 20);
            this.lblUts21.Text = "21";
            this.lblUts21.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblCustomTestParameters
            // 
            this.lblCustomTestParameters.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblCustomTestParameters.Location = new System.Drawing.Point(14, 2);
            this.lblCustomTestParameters.Name = "lblCustomTestParameters";
            this.lblCustomTestParameters.Size = new System.Drawing.Size(582, 20);
            this.lblCustomTestParameters.Text = "Custom Test Parameters";
            // 
            // TestSessionInfoPage1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.grpComment);
            this.Controls.Add(this.grpCustomTestParameters);
            this.Name = "TestSessionInfoPage1";
            this.Size = new System.Drawing.Size(628, 412);
            this.grpComment.ResumeLayout(false);
            this.grpCustomTestParameters.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        #region ITestSessionInfoPanel members
        /// <summary>
        /// No box on this page is restricted to digits, so the getter returns an empty array, newly
        /// created on each call.
        /// </summary>
        public Control[] NumericOnlyTextBoxes
        {
            get
            {
                return new Control[0];
            }
        }

        public Control[] SectionHeads
        {
            get
            {
                // Both group boxes, top one first.
                return new Control[] { grpComment, grpCustomTestParameters };
            }
        }
        #endregion

        /// <summary>
        /// The parameter name hides the inherited field, but base(m_mtr) stores the same reference,
        /// so both read alike here. The record must be non-null, because its properties are read
        /// directly below. The base constructor runs its own InitializeComponent and size setting
        /// first; this class then builds its controls on top.
        /// </summary>
        public TestSessionInfoPage1(MasterTestRecordInfo m_mtr) : base(m_mtr)
        {
            this.InitializeComponent();

            grpComment.Label = lblComment;
            grpCustomTestParameters.Label = lblCustomTestParameters;

            // Configuration values replace the designer placeholder texts, such as 11 or 63, on
            // each grid label.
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
            lblUts51.Text = Configuration.Uts51;
            lblUts52.Text = Configuration.Uts52;
            lblUts53.Text = Configuration.Uts53;
            lblUts61.Text = Configuration.Uts61;
            lblUts62.Text = Configuration.Uts62;
            lblUts63.Text = Configuration.Uts63;

            // Loads each box from the matching record property: the comment first, then the grid
            // row by row.
            txtComment.Text = m_mtr.Comment;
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
            txtUts51.Text = m_mtr.Uts51;
            txtUts52.Text = m_mtr.Uts52;
            txtUts53.Text = m_mtr.Uts53;
            txtUts61.Text = m_mtr.Uts61;
            txtUts62.Text = m_mtr.Uts62;
            txtUts63.Text = m_mtr.Uts63;

            // Resource strings replace the designer's English titles on the same label objects
            // bound to the group boxes above.
            this.lblComment.Text =  Resources.Strings.YourCommentsandNotesRegardingThisTestingSession;

            lblCustomTestParameters.Text = Resources.Strings.CustomTestParameters;

            // The page starts hidden, and the host must set Visible to show it. Setting
            // m_initialFocus arms the one-time caret placement.
            this.Visible = false;
            m_initialFocus = true;
        }

        public void UpdateMasterTestRecordInfoInMemory()
        {
            // The master record is used when it is set; otherwise the component record is written,
            // and it must then be non-null. For the component record, only the comment and the
            // boxes of rows one to four are copied back; rows five and six keep their old values.
            if (m_mtr != null)
            {
                m_mtr.Comment = txtComment.Text;
                m_mtr.Uts11 = this.txtUts11.Text;
                m_mtr.Uts12 = this.txtUts12.Text;
                m_mtr.Uts13 = this.txtUts13.Text;
                m_mtr.Uts21 = this.txtUts21.Text;
                m_mtr.Uts22 = this.txtUts22.Text;
                m_mtr.Uts23 = this.txtUts23.Text;
                m_mtr.Uts31 = this.txtUts31.Text;
                m_mtr.Uts32 = this.txtUts32.Text;
                m_mtr.Uts33 = this.txtUts33.Text;
                m_mtr.Uts41 = this.txtUts41.Text;
                m_mtr.Uts42 = this.txtUts42.Text;
                m_mtr.Uts43 = this.txtUts43.Text;
                m_mtr.Uts51 = this.txtUts51.Text;
                m_mtr.Uts51 = this.txtUts51.Text;
                m_mtr.Uts52 = this.txtUts52.Text;
                m_mtr.Uts53 = this.txtUts53.Text;
                m_mtr.Uts61 = this.txtUts61.Text;
                m_mtr.Uts62 = this.txtUts62.Text;
                m_mtr.Uts63 = this.txtUts63.Text;
            }
            else
            {
                m_ctr.Comment = txtComment.Text;
                m_ctr.Uts11 = this.txtUts11.Text;
                m_ctr.Uts12 = this.txtUts12.Text;
                m_ctr.Uts13 = this.txtUts13.Text;
                m_ctr.Uts21 = this.txtUts21.Text;
                m_ctr.Uts22 = this.txtUts22.Text;
                m_ctr.Uts23 = this.txtUts23.Text;
                m_ctr.Uts31 = this.txtUts31.Text;
                m_ctr.Uts32 = this.txtUts32.Text;
                m_ctr.Uts33 = this.txtUts33.Text;
                m_ctr.Uts41 = this.txtUts41.Text;
                m_ctr.Uts42 = this.txtUts42.Text;
                m_ctr.Uts43 = this.txtUts43.Text;
            }
        }

        /// <summary>
        /// This flag is true from construction until the first call of
        /// SelectCursorLocationUponTextBoxEntry that finds the comment box focused.
        /// </summary>
        private bool m_initialFocus;

        public void SelectCursorLocationUponTextBoxEntry()
        {
            // Select Cursor Location only when page is first loaded
            if (this.txtComment.Focused && m_initialFocus)
            {
                // A zero-length selection at Text.Length puts the caret after the last character;
                // for example, a comment "abc" gives Select(3, 0). Later calls do nothing, so the
                // caret stays wherever the user puts it.
                this.txtComment.Select(this.txtComment.Text.Length, 0);
                m_initialFocus = false;
            }
        }

      
    }
}
