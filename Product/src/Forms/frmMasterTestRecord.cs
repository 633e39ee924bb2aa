/*
 * A full-screen form for editing the two technician names and the comment of a
 * MasterTestRecordInfo, shown next to a box of site instructions. The constructor fills the
 * fields, caps their lengths from the data table's columns and sizes the labels. Load adds the
 * soft keys and then records a snapshot, so later edits can be detected. ResizeFormElements stacks
 * the controls and splits the leftover height between the two multiline boxes by line count.
 * Continue, or a save choice in the closing prompt, copies the fields into the record and into
 * Configuration through KeepChanges.
 */
namespace Product.Forms {
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Product.Resources;
    using Ui;

    public partial class frmMasterTestRecord : Ui.FullScreenForm
    {
        /// <summary>
        /// HORZ_SPACING is the gap between a name label and its box. VERT_SPACING is added once
        /// before each stacked control, both in CalcStackHeight and in the layout loop.
        /// </summary>
        private const int HORZ_SPACING = 6;
        private const int VERT_SPACING = 8;

        /// <summary>
        /// Identifiers passed to SoftKeys.CreateKey. Each key also has its own press handler.
        /// </summary>
        private const int SK_CANCEL = 0;
        private const int SK_CONTINUE = 1;

        /// <summary>
        /// Win32 edit-control message that returns the number of lines in a multiline box, counting
        /// wrapped lines. CountLines sends it.
        /// </summary>
        private const int EM_GETLINECOUNT = 0x00BA;

        private bool m_disposed;
        /// <summary>
        /// This is the record being edited. KeepChanges writes into this same object, and callers
        /// read it back through MasterTestRecord.
        /// </summary>
        private MasterTestRecordInfo m_mtr;
        /// <summary>
        /// These controls are placed top to bottom in array order. The two name labels are not in
        /// it, because AdjustTechNameLine positions them from their boxes.
        /// </summary>
        private Control[] m_stackedControls;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblTechName1;
        private System.Windows.Forms.Label lblComment;
        private System.Windows.Forms.TextBox txtTechName1;
        private System.Windows.Forms.TextBox txtTechName2;
        private System.Windows.Forms.TextBox txtComment;
        private System.Windows.Forms.Label lblTechName2;
        private System.Windows.Forms.Label lblSiteInstructions;
        private System.Windows.Forms.Panel pnlOuter;
        private System.Windows.Forms.Panel pnlSpacer2;
        private System.Windows.Forms.Panel pnlSpacer1;
        private System.Windows.Forms.TextBox txtSiteInstructions;

        /// <summary>
        /// The instructions are only displayed. Nothing in this form reads them back or stores them
        /// in the record.
        /// </summary>
        public frmMasterTestRecord(MasterTestRecordInfo mtr, string instructions)
            : base(Strings.SiteTestInformation, Product.LowLevel.DataDll.TORDENIA_IsSmallScreen()) {
            m_mtr = mtr;
            InitializeComponent();

            // This must come after InitializeComponent, which creates these controls. Until it is
            // assigned, Resize does no layout.
            m_stackedControls = new Control[] {
                txtTechName1,
                txtTechName2,
                pnlSpacer1,
                lblSiteInstructions,
                txtSiteInstructions,
                pnlSpacer2,
                lblComment,
                txtComment
            };

            EnableField(txtSiteInstructions, false);

            // A new record starts from the names last saved in Configuration and an empty comment.
            // An existing record shows its own values.
            if (mtr.IsNewlyCreated) {
                TechName1 = Configuration.TechName1;
                TechName2 = Configuration.TechName2;
                Comment = string.Empty;
            }
            else {
                TechName1 = mtr.TechName1;
                TechName2 = mtr.TechName2;
                Comment = mtr.Comment;
            }

            SiteInstructions = instructions;

            // Input limits come from the table's column lengths, so edits cannot exceed what the
            // record can store.
            using (PowerMasterDataSet.MasterTestRecordDataTable tbl = new PowerMasterDataSet.MasterTestRecordDataTable()) {
                txtTechName1.MaxLength = tbl.TechName1Column.MaxLength;
                txtTechName2.MaxLength = tbl.TechName2Column.MaxLength;
                txtComment.MaxLength = tbl.CommentColumn.MaxLength;
            }

            lblTechName1.Text = Strings.TechnicianName;
            lblComment.Text = Strings.YourCommentsandNotesRegardingThisTestingSession;
            lblTechName2.Text = Strings.TechnicianName;
            lblSiteInstructions.Text = Strings.SiteInstructionsandInformation;
            this.Text = Strings.SiteInformation;

            Label[] lbls = new Label[] {
                lblTechName1,
                lblTechName2,
                lblSiteInstructions,
                lblComment
            };
            foreach (Label lbl in lbls) {
                Ui.Drawing.AutoSizeSingleLine(lbl);
            }

            // Both name labels get the wider width so the two name boxes start at the same x.
            int maxLabelWidth = Math.Max(lblTechName1.Width, lblTechName2.Width);
            lblTechName1.Width = maxLabelWidth;
            lblTechName2.Width = maxLabelWidth;
        }

        private string TechName1 {
            get { return txtTechName1.Text; }
            set { txtTechName1.Text = value; }
        }

        private string TechName2 {
            get { return txtTechName2.Text; }
            set { txtTechName2.Text = value; }
        }

        /// <summary>
        /// There is no getter, so KeepChanges never reads the instructions text.
        /// </summary>
        private string SiteInstructions {
            set { txtSiteInstructions.Text = value; }
        }

        private string Comment {
            get { return txtComment.Text; }
            set { txtComment.Text = value; }
        }

        private void frmMasterTestRecord_Load(object sender, EventArgs e) {
            // Continue is on F4 when Program.SmallScreen is true and on F6 otherwise. Cancel is
            // always on F1.
            SoftKeyPanel softKeys = SoftKeys;
            softKeys.CreateKey(0, SK_CANCEL, Strings.Cancel, Keys.F1, skCancel_Press);
            softKeys.CreateKey(0, SK_CONTINUE, Strings.Continue,
                Program.SmallScreen ? Keys.F4 : Keys.F6, skContinue_Press,
                NamedColors.SOFTKEY_LEGEND_BRIGHT_COLORS);

            // The snapshot is taken after the fields are filled, so FieldDataChanged only reflects
            // the user's edits.
            SnapshotFieldData();
        }

        /// <summary>
        /// The prompt appears only when FieldDataChanged is true. SaveAndKeepEditing saves but
        /// stays open. A result other than the three handled cases leaves e.Cancel false, so the
        /// form closes without keeping the edits.
        /// </summary>
        private void frmMasterTestRecord_Closing(object sender, System.ComponentModel.CancelEventArgs e) {
            if (FieldDataChanged) {
                Ui.PromptForm.PromptResult res = PromptFormEx.ExecuteSavePrompt(true, true);
                switch (res) {
                    case Ui.PromptForm.PromptResult.SaveAndExit:
                        KeepChanges();
                        break;

                    case Ui.PromptForm.PromptResult.SaveAndKeepEditing:
                        KeepChanges();
                        e.Cancel = true;
                        break;

                    case Ui.PromptForm.PromptResult.Cancel:
                        e.Cancel = true;
                        break;
                }
            }
        }

        private void frmMasterTestRecord_Resize(object sender, EventArgs e) {
            // m_stackedControls is null until the constructor assigns it and again after Dispose,
            // so Resize events outside that window are ignored.
            if (m_stackedControls != null) {
                ResizeFormElements();
            }
        }

        /// <summary>
        /// This centers the label vertically on the text box, then moves the box's left edge
        /// HORZ_SPACING past the label while its right edge stays where it was.
        /// </summary>
        private void AdjustTechNameLine(Label lbl, TextBox txt) {
            // With a 26-high box and a 20-high label, the label's top is 3 below the box's top.
            lbl.Top = txt.Top + (txt.Height - lbl.Height) / 2;

            // With txt.Right 622 and lbl.Right 191, the box moves to 197 and gets width 425.
            int lblLeft = txt.Right;
            int lblRight = lbl.Right + HORZ_SPACING;
            int lblWidth = lblLeft - lblRight;

            txt.Left = lblRight;
            txt.Width = lblWidth;
        }

        private int CountLines(TextBox txt) {
            // The count depends on the box's current width, since wrapped text adds lines.
            // ResizeFormElements calls this after pnlOuter has been resized, so the anchored
            // widths are already applied.
            return WinApi.Window.SendMessage(WinApi.Window.GetHandle(txt), EM_GETLINECOUNT, 0, 0).ToInt32();
        }

        /// <summary>
        /// The sum counts one VERT_SPACING per control, the same as the layout loop. For example,
        /// heights 26, 26 and 4 give 56 + 24 = 80.
        /// </summary>
        private int CalcStackHeight(Control[] stack) {
            int height = 0;

            foreach (Control ctrl in stack) {
                height += ctrl.Height + VERT_SPACING;
            }

            return height;
        }

        private void ResizeFormElements() {
            // Control tops below are set relative to pnlOuter, which fills the working area that
            // FullScreenForm provides.
            Rectangle rctWork = WorkingArea;
            pnlOuter.Bounds = rctWork;

            int txtHgt = txtTechName1.Height;
            int lblHgt = lblTechName1.Height;
            int stackHgt = CalcStackHeight(m_stackedControls);
            // freeHgt is the height of everything in the stack except the two multiline boxes,
            // spacing included. paneHgt is what remains of the working area for those two boxes.
            // For example, a 400-high area with freeHgt 200 leaves 192.
            int freeHgt = stackHgt - (txtSiteInstructions.Height + txtComment.Height);
            int paneHgt = rctWork.Height - (freeHgt + VERT_SPACING);
            // EM_GETLINECOUNT reports at least one line even for an empty box, so the floor of 1
            // keeps the division below from ever using zero lines.
            float numIntLines = Math.Max(1, CountLines(txtSiteInstructions));
            float numComLines = Math.Max(1, CountLines(txtComment));

            int intHgt;
            int comHeight;

            // With a single line of instructions, that box gets one text-box height. Otherwise the
            // pane is split by line count. For example, 3 instruction lines against 1 comment line
            // gives 0.75, so a 192 pane becomes 144 for instructions and 48 for comments.
            if (numIntLines > 1) {
                float perc = numIntLines / (numIntLines + numComLines);
                // Math.Max keeps the instructions box at least one text-box height, even when the
                // line share is small.
                intHgt = Math.Max(txtHgt, (int)(paneHgt * perc));
            }
            else {
                intHgt = txtHgt;
            }
            // The comment box gets the rest, which can be small or negative before the correction
            // below.
            comHeight = paneHgt - intHgt;

            // This keeps the comment box at least one text-box height by taking the shortfall from
            // the instructions. For example, with txtHgt 26, a pane of 100 and intHgt 90,
            // comHeight is 10 and leftOver is -16, giving 74 and 26.
            int leftOver = comHeight - txtHgt;
            if (leftOver < 1) {
                intHgt += leftOver;
                comHeight -= leftOver;
            }

            // These heights must be set before the stacking loop, because it reads each control's
            // Height to place the next one.
            txtSiteInstructions.Height = intHgt;
            txtComment.Height = comHeight;

            // Controls are laid out top to bottom in m_stackedControls order, each preceded by
            // VERT_SPACING. The heights set above must already be applied before this runs.
            int top = 0;
            foreach (Control ctrl in m_stackedControls) {
                top += VERT_SPACING;
                ctrl.Top = top;
                top += ctrl.Height;
            }

            // This runs after the stack is placed, because the label tops are derived from the
            // boxes' new tops.
            AdjustTechNameLine(lblTechName1, txtTechName1);
            AdjustTechNameLine(lblTechName2, txtTechName2);

            // On devices where TORDENIA_IsFourSeries is true, both heading labels get a fixed
            // width here. This replaces the width their anchors produced.
            if (Product.LowLevel.DataDll.TORDENIA_IsFourSeries()) {
                lblSiteInstructions.Width = 460;
                lblComment.Width = 460;
            }
        }

        /// <summary>
        /// The record and Configuration are updated before the dialog result is set.
        /// </summary>
        private void skContinue_Press(object sender, EventArgs e) {
            // Keeping the changes first refreshes the snapshot. Setting DialogResult then closes
            // the form without triggering the save prompt in Closing.
            KeepChanges();
            DialogResult = DialogResult.OK;
        }

        private void skCancel_Press(object sender, EventArgs e) {
            // This does not keep changes. The Closing handler still offers to save if the fields
            // were edited.
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Both names go to the record and also to Configuration, so they become the defaults for
        /// the next new record. The comment goes to the record only.
        /// </summary>
        private void KeepChanges() {
            // Each name is read once, so the record and Configuration get the same strings.
            string tech1 = TechName1;
            string tech2 = TechName2;

            m_mtr.TechName1 = tech1;
            m_mtr.TechName2 = tech2;
            m_mtr.Comment = Comment;

            Configuration.TechName1 = tech1;
            Configuration.TechName2 = tech2;
            // Configuration.Write is called on every keep, including SaveAndKeepEditing, which may
            // run it more than once per session.
            Configuration.Write();

            // Re-snapshotting marks the current text as saved, so later closes do not prompt
            // again.
            SnapshotFieldData();
        }

        /// <summary>
        /// m_disposed makes repeated Dispose calls do nothing. base.Dispose runs even if clearing
        /// fields throws.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (!m_disposed) {
                try {
                    if (disposing) {
                        if (components != null) {
                            components.Dispose();
                        }

                        // After disposal, MasterTestRecord returns null, so callers must read it
                        // before the form is disposed.
                        m_mtr = null;
                        m_stackedControls = null;
                        lblComment = null;
                        lblSiteInstructions = null;
                        lblTechName1 = null;
                        lblTechName2 = null;
                        txtComment = null;
                        txtSiteInstructions = null;
                        txtTechName1 = null;
                        txtTechName2 = null;
                        pnlOuter = null;
                        pnlSpacer1 = null;
                        pnlSpacer2 = null;
                    }

                    m_disposed = true;
                }
                finally {
                    base.Dispose(disposing);
                }
            }
        }

        /// <summary>
        /// Returns the same object passed to the constructor, updated in place by KeepChanges. Its
        /// fields change only through Continue or a save choice in the closing prompt.
        /// </summary>
        public MasterTestRecordInfo MasterTestRecord {
            get { return m_mtr; }
        }

        /// <summary>
        /// The positions and sizes set here are starting values only. ResizeFormElements recomputes
        /// the tops, the two multiline heights, and the name boxes' left and width. Tab order runs
        /// name 1, name 2, instructions, then comment. The Resize handler is attached after
        /// ClientSize is set.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTechName1 = new System.Windows.Forms.Label();
            this.lblComment = new System.Windows.Forms.Label();
            this.txtTechName1 = new System.Windows.Forms.TextBox();
            this.txtTechName2 = new System.Windows.Forms.TextBox();
            this.txtComment = new System.Windows.Forms.TextBox();
            this.lblTechName2 = new System.Windows.Forms.Label();
            this.lblSiteInstructions = new System.Windows.Forms.Label();
            this.pnlOuter = new System.Windows.Forms.Panel();
            this.pnlSpacer1 = new System.Windows.Forms.Panel();
            this.pnlSpacer2 = new System.Windows.Forms.Panel();
            this.txtSiteInstructions = new System.Windows.Forms.TextBox();
            this.pnlOuter.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTechName1
            // 
            this.lblTechName1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblTechName1.Location = new System.Drawing.Point(5, 11);
            this.lblTechName1.Name = "lblTechName1";
            this.lblTechName1.Size = new System.Drawing.Size(186, 20);
            this.lblTechName1.Text = "Technician Name";
            this.lblTechName1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblComment
            // 
            this.lblComment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblComment.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblComment.Location = new System.Drawing.Point(10, 230);
            this.lblComment.Name = "lblComment";
            this.lblComment.Size = new System.Drawing.Size(612, 24);
            this.lblComment.Text = "Your Comments and Notes Regarding This Testing Session";
            // 
            // txtTechName1
            // 
            this.txtTechName1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTechName1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.txtTechName1.Location = new System.Drawing.Point(202, 11);
            this.txtTechName1.Name = "txtTechName1";
            this.txtTechName1.Size = new System.Drawing.Size(420, 26);
            this.txtTechName1.TabIndex = 0;
            // 
            // txtTechName2
            // 
            this.txtTechName2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTechName2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.txtTechName2.Location = new System.Drawing.Point(202, 43);
            this.txtTechName2.Name = "txtTechName2";
            this.txtTechName2.Size = new System.Drawing.Size(420, 26);
            this.txtTechName2.TabIndex = 1;
            // 
            // txtComment
            // 
            this.txtComment.AcceptsReturn = true;
            this.txtComment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtComment.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.txtComment.Location = new System.Drawing.Point(10, 257);
            this.txtComment.Multiline = true;
            this.txtComment.Name = "txtComment";
            this.txtComment.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtComment.Size = new System.Drawing.Size(612, 24);
            this.txtComment.TabIndex = 3;
            // 
            // lblTechName2
            // 
            this.lblTechName2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblTechName2.Location = new System.Drawing.Point(5, 43);
            this.lblTechName2.Name = "lblTechName2";
            this.lblTechName2.Size = new System.Drawing.Size(186, 20);
            this.lblTechName2.Text = "Technician Name";
            this.lblTechName2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblSiteInstructions
            // 
            this.lblSiteInstructions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSiteInstructions.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblSiteInstructions.Location = new System.Drawing.Point(10, 82);
            this.lblSiteInstructions.Name = "lblSiteInstructions";
            this.lblSiteInstructions.Size = new System.Drawing.Size(612, 24);
            this.lblSiteInstructions.Text = "Site Instructions and Information";
            // 
            // pnlOuter
            // 
            this.pnlOuter.Controls.Add(this.pnlSpacer2);
            this.pnlOuter.Controls.Add(this.pnlSpacer1);
            this.pnlOuter.Controls.Add(this.lblSiteInstructions);
            this.pnlOuter.Controls.Add(this.txtSiteInstructions);
            this.pnlOuter.Controls.Add(this.lblTechName1);
            this.pnlOuter.Controls.Add(this.lblTechName2);
            this.pnlOuter.Controls.Add(this.txtComment);
            this.pnlOuter.Controls.Add(this.lblComment);
            this.pnlOuter.Controls.Add(this.txtTechName2);
            this.pnlOuter.Controls.Add(this.txtTechName1);
            this.pnlOuter.Location = new System.Drawing.Point(3, 14);
            this.pnlOuter.Name = "pnlOuter";
            this.pnlOuter.Size = new System.Drawing.Size(632, 400);
            // 
            // pnlSpacer1
            // 
            this.pnlSpacer1.Location = new System.Drawing.Point(202, 75);
            this.pnlSpacer1.Name = "pnlSpacer1";
            this.pnlSpacer1.Size = new System.Drawing.Size(238, 4);
            // 
            // pnlSpacer2
            // 
            this.pnlSpacer2.Location = new System.Drawing.Point(202, 139);
            this.pnlSpacer2.Name = "pnlSpacer2";
            this.pnlSpacer2.Size = new System.Drawing.Size(238, 4);
            // 
            // txtSiteInstructions
            // 
            this.txtSiteInstructions.AcceptsReturn = true;
            this.txtSiteInstructions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSiteInstructions.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.txtSiteInstructions.Location = new System.Drawing.Point(10, 109);
            this.txtSiteInstructions.Multiline = true;
            this.txtSiteInstructions.Name = "txtSiteInstructions";
            this.txtSiteInstructions.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtSiteInstructions.Size = new System.Drawing.Size(612, 24);
            this.txtSiteInstructions.TabIndex = 2;
            // 
            // frmMasterTestRecord
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Controls.Add(this.pnlOuter);
            this.Name = "frmMasterTestRecord";
            this.Text = "Site Information";
            this.Resize += new System.EventHandler(this.frmMasterTestRecord_Resize);
            this.Load += new System.EventHandler(this.frmMasterTestRecord_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmMasterTestRecord_Closing);
            this.pnlOuter.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
