/*
 * Shows and edits one test record's comment, technician name and a four-row by three-column grid
 * of twelve free-text fields. The constructor builds the controls and takes the grid captions from
 * Configuration. It fills the boxes from the record it is given, then swaps the heading texts for
 * resource strings and leaves the page hidden. Edits stay in the controls until
 * UpdateMasterTestRecordInfoInMemory copies them back into m_ctr.
 * SelectCursorLocationUponTextBoxEntry uses the m_initialFocus flag, set by the constructor, to
 * put the caret at the end of the comment only once.
 */
using System.Drawing;
using System.Windows.Forms;
using Ui;

using Res = Product.Resources;

namespace Product.CustomControls {
        public class ComponentTestSessionInfoPage1 : TestSessionInfoPage, TestSessionInfoPage.ITestSessionInfoPanel{

        #region Standard Device Code

        private System.ComponentModel.IContainer components;
        private Ui.GroupBox grpComment;
        private Ui.GroupBox grpCustomTestParameters;
        private System.Windows.Forms.Label lblComment;
        private System.Windows.Forms.TextBox txtComment;
        private System.Windows.Forms.Label lblCustomTestParameters;
        private System.Windows.Forms.Label lblUts31;
        private System.Windows.Forms.Label lblUts41;
        private System.Windows.Forms.Label lblUts11;
        private System.Windows.Forms.Label lblUts21;
        private System.Windows.Forms.Label lblUts33;
        private System.Windows.Forms.Label lblUts32;
        private System.Windows.Forms.Label lblUts43;
        private System.Windows.Forms.Label lblUts42;
        private System.Windows.Forms.Label lblUts13;
        private System.Windows.Forms.Label lblUts23;
        private System.Windows.Forms.Label lblUts12;
        private System.Windows.Forms.Label lblUts22;
        private System.Windows.Forms.TextBox txtUts41;
        private System.Windows.Forms.TextBox txtUts31;
        private System.Windows.Forms.TextBox txtUts21;
        private System.Windows.Forms.TextBox txtUts11;
        private System.Windows.Forms.TextBox txtUts42;
        private System.Windows.Forms.TextBox txtUts32;
        private System.Windows.Forms.TextBox txtUts22;
        private System.Windows.Forms.TextBox txtUts12;
        private System.Windows.Forms.TextBox txtUts43;
        private System.Windows.Forms.TextBox txtUts33;
        private System.Windows.Forms.TextBox txtUts23;
        private System.Windows.Forms.TextBox txtUts13;
        private System.Windows.Forms.TextBox txtTechName;
        private System.Windows.Forms.Label lblTechName;

        /// <summary>
        /// Once true, later Dispose calls do nothing, and that includes the base call.
        /// </summary>
        private bool m_disposed = false;
        /// <summary>
        /// Set true at construction and cleared after the first caret placement, so the jump to the
        /// end of the comment happens at most once per page instance.
        /// </summary>
        private bool m_initialFocus = false;
        /// <summary>
        /// The finally block runs base.Dispose even if releasing the container throws, but
        /// m_disposed is set only when that cleanup finishes.
        /// </summary>
        protected override void Dispose(bool disposing) {
                if (!m_disposed) {
                    try {
                        if (disposing) {
                            if (components != null)
                                components.Dispose();

                            //Set all class-level controls to null here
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
                            lblTechName = null;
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
                            txtTechName = null;
                        }
                        m_disposed = true;
                    } finally {
                        base.Dispose(disposing);
                    }
                }
        }

        /// <summary>
        /// The grid is a lattice with columns at x 100, 301 and 498 and rows at y 25, 51, 77 and
        /// 103, each row 26 pixels below the last. txtUtsRC sits in row R, column C, with TabIndex
        /// (R-1)*3+(C-1); for example, txtUts32 gets (3-1)*3+(2-1)=7. Each label sits 88 pixels
        /// left of its box and 3 pixels lower. The constructor replaces the caption texts set here.
        /// </summary>
        private void InitializeComponent() {
            grpComment = new Ui.GroupBox();
            txtComment = new System.Windows.Forms.TextBox();
            lblComment = new System.Windows.Forms.Label();
            grpCustomTestParameters = new Ui.GroupBox();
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
            txtUts11 = new System.Windows.Forms.TextBox();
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
             txtTechName = new System.Windows.Forms.TextBox();
            lblTechName = new System.Windows.Forms.Label();
            grpComment.SuspendLayout();
            grpCustomTestParameters.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpComment
            // 
            grpComment.Controls.Add(this.txtComment);
            grpComment.Controls.Add(this.lblComment);
            grpComment.Location = new System.Drawing.Point(3, 3);
            grpComment.Name = "grpComment";
            grpComment.Size = new System.Drawing.Size(622, 204);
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
            this.lblComment.Font = new System.Drawing.Font("Tahoma", 10, System.Drawing.FontStyle.Bold);
            this.lblComment.Location = new System.Drawing.Point(14, 2);
            this.lblComment.Name = "lblComment";
            this.lblComment.Size = new System.Drawing.Size(594, 20);
            this.lblComment.Text = "Your Comments and Notes Regarding This Testing Session";
            // 
            // grpCustomTestParameters
            // 
            grpCustomTestParameters.Controls.Add(this.txtUts43);
            grpCustomTestParameters.Controls.Add(this.txtUts42);
            grpCustomTestParameters.Controls.Add(this.txtUts41);
            grpCustomTestParameters.Controls.Add(this.txtUts33);
            grpCustomTestParameters.Controls.Add(this.txtUts32);
            grpCustomTestParameters.Controls.Add(this.txtUts31);
            grpCustomTestParameters.Controls.Add(this.txtUts23);
            grpCustomTestParameters.Controls.Add(this.txtUts22);
            grpCustomTestParameters.Controls.Add(this.txtUts21);
            grpCustomTestParameters.Controls.Add(this.txtUts13);
            grpCustomTestParameters.Controls.Add(this.txtUts12);
            grpCustomTestParameters.Controls.Add(this.txtUts11);
            grpCustomTestParameters.Controls.Add(this.lblUts33);
            grpCustomTestParameters.Controls.Add(this.lblUts32);
            grpCustomTestParameters.Controls.Add(this.lblUts31);
            grpCustomTestParameters.Controls.Add(this.lblUts43);
            grpCustomTestParameters.Controls.Add(this.lblUts42);
            grpCustomTestParameters.Controls.Add(this.lblUts41);
            grpCustomTestParameters.Controls.Add(this.lblUts13);
            grpCustomTestParameters.Controls.Add(this.lblUts23);
            grpCustomTestParameters.Controls.Add(this.lblUts12);
            grpCustomTestParameters.Controls.Add(this.lblUts22);
            grpCustomTestParameters.Controls.Add(this.lblUts11);
            grpCustomTestParameters.Controls.Add(this.lblUts21);
            grpCustomTestParameters.Controls.Add(this.lblCustomTestParameters);
            grpCustomTestParameters.Location = new System.Drawing.Point(3, 257);
            grpCustomTestParameters.Name = "grpCustomTestParameters";
            grpCustomTestParameters.Size = new System.Drawing.Size(622, 152);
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
            // txtUts11
            // 
            this.txtUts11.Location = new System.Drawing.Point(100, 25);
            this.txtUts11.Name = "txtUts11";
            this.txtUts11.Size = new System.Drawing.Size(100, 23);
            this.txtUts11.TabIndex = 0;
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
            this.lblCustomTestParameters.Font = new System.Drawing.Font("Tahoma", 10, System.Drawing.FontStyle.Bold);
            this.lblCustomTestParameters.Location = new System.Drawing.Point(14, 2);
            this.lblCustomTestParameters.Name = "lblCustomTestParameters";
            this.lblCustomTestParameters.Size = new System.Drawing.Size(582, 20);
            this.lblCustomTestParameters.Text = "Custom Test Parameters";
            // 
            // txtTechName
            // 
            this.txtTechName.Location = new System.Drawing.Point(199, 213);
            this.txtTechName.Name = "txtTechName";
            this.txtTechName.Size = new System.Drawing.Size(195, 23);
            this.txtTechName.TabIndex = 3;
            // 
            // lblTechName
            // 
            this.lblTechName.Location = new System.Drawing.Point(15, 216);
            this.lblTechName.Name = "lblTechName";
            this.lblTechName.Size = new System.Drawing.Size(175, 20);
            this.lblTechName.Text = "Tech Name";
            this.lblTechName.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // ComponentTestSessionInfoPage1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.txtTechName);
            this.Controls.Add(this.lblTechName);
            this.Controls.Add(grpCustomTestParameters);
            this.Controls.Add(grpComment);
            this.Name = "ComponentTestSessionInfoPage1";
            this.Size = new System.Drawing.Size(628, 412);
            grpComment.ResumeLayout(false);
            grpCustomTestParameters.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// An empty array means no box on this page is limited to numbers, so every field accepts
        /// letters.
        /// </summary>
        public Control[] NumericOnlyTextBoxes {
            get {
                return new Control[]{};//we want to allow letters
            }
        }

        /// <summary>
        /// The constructor links each of these group boxes to its heading label.
        /// </summary>
        public Control[] SectionHeads {
            get {
                return new Control[] { grpComment, grpCustomTestParameters };
            }
        }
        


        /// <summary>
        /// InitializeComponent must run first, because every control field is null until it does.
        /// </summary>
        public ComponentTestSessionInfoPage1(ComponentTestRecordInfo m_ctr)
            : base(m_ctr) {

			#region Initialization
            InitializeComponent();

            grpComment.Label = lblComment;
            grpCustomTestParameters.Label = lblCustomTestParameters;

			// Each grid caption comes from Configuration, one per cell, and overwrites the cell
			// number set in InitializeComponent.
			lblUts11.Text = Configuration.Uts11;
			lblUts12.Text = Configuration.Uts12;
			lblUts13.Text = Configuration.Uts13;
			lblUts21.Text = Configuration.Uts21;
			lblUts22.Text = Configuration.Uts22;
			lblUts23.Text=Configuration.Uts23;
			lblUts31.Text=Configuration.Uts31;
			lblUts32.Text=Configuration.Uts32;
			lblUts33.Text=Configuration.Uts33;
			lblUts41.Text=Configuration.Uts41;
			lblUts42.Text=Configuration.Uts42;
			lblUts43.Text=Configuration.Uts43;

            // Each box loads from the matching property of the record passed in.
            txtComment.Text = m_ctr.Comment;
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
			txtTechName.Text = m_ctr.TechName;


            // Resource strings replace the hard-coded English heading texts from
            // InitializeComponent.
            lblTechName.Text = Res.Strings.TechnicianName;
            lblComment.Text = Res.Strings.YourCommentsandNotesRegardingThisTestingSession;
            lblCustomTestParameters.Text = Res.Strings.CustomTestParameters;
            // The page starts hidden, so the caller has to show it.
            this.Visible = false;
            m_initialFocus = true;

            #endregion
        }

        /// <summary>
        /// Copies every box back one-to-one, mirroring the constructor's loading. A new field must
        /// be added in both places or its edits are lost.
        /// </summary>
        public void UpdateMasterTestRecordInfoInMemory() {
            m_ctr.Comment = txtComment.Text;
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
			m_ctr.TechName = txtTechName.Text;
        }


        //this is called right before the panel is made visible to set the cursor's location in the comment textbox
        public void SelectCursorLocationUponTextBoxEntry() {
            // Acts only when the comment box already has focus. Otherwise the flag stays true, so
            // a later call can still place the caret.
            if (txtComment.Focused && m_initialFocus) {
                // A zero-length selection at Text.Length puts the caret after the last character;
                // for "abc" it goes to position 3.
                txtComment.Select(txtComment.Text.Length, 0); //place at end of text, cursor
                m_initialFocus = false;
            }
        }

    }



}
