/*
 * Loads twelve stored test-session values from Configuration into a four-by-three grid of text
 * boxes and later writes the trimmed text back. The constructor builds the controls, fills each
 * box from its matching property, swaps in the localized heading and hides the page.
 * UpdateConfigurationInMemory then copies each box back to the same property it was loaded from,
 * so the load list and the save list must stay paired one to one. Dispose releases the child
 * controls once and nulls every field. After that, neither the constructor's loading nor the save
 * method can run against the boxes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Product.Resources;

namespace Product.CustomControls
{
    /// <summary>
    /// One settings page of twelve custom test-session fields laid out as four rows by three
    /// columns. The digits in each UtsRC name give the row and the column, so TabIndex runs 0 to 11
    /// across each row in turn.
    /// </summary>
    public class SmallPreferencePage4 : SmallPreferencePage, SmallPreferencePage.IPreferencePanel
    {
        private IContainer components = null;
        private Label lblCustomFieldsForTestSession;
        private Label lblUts11;
        private Label lblUts33;
        private Label lblUts21;
        private Label lblUts43;
        private Label lblUts31;
        private Label lblUts41;
        private Label lblUts12;
        private TextBox txtUts11;
        private TextBox txtUts33;
        private TextBox txtUts21;
        private TextBox txtUts43;
        private TextBox txtUts31;
        private TextBox txtUts41;
        private TextBox txtUts12;
        private Ui.GroupBox grpCustomFieldsForTestSession;
        private TextBox txtUts22;
        private Label lblUts32;
        private Label lblUts22;
        private TextBox txtUts23;
        private TextBox txtUts13;
        private TextBox txtUts42;
        private TextBox txtUts32;
        private Label lblUts23;
        private Label lblUts13;
        private Label lblUts42;

        private bool m_disposed;

        protected override void Dispose(bool disposing)
        {
            // Guards against a second Dispose call, so the child controls are released only once.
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
                        // The fields are set to null only when disposing managed state, never from
                        // a finalizer.
                        grpCustomFieldsForTestSession = null;
                        lblCustomFieldsForTestSession = null;
                        lblUts11 = null;
                        lblUts33 = null;
                        lblUts21 = null;
                        lblUts43 = null;
                        lblUts31 = null;
                        lblUts41 = null;
                        lblUts12 = null;
                        lblUts22 = null;
                        lblUts32 = null;
                        lblUts42 = null;
                        lblUts13 = null;
                        lblUts23 = null;
                        txtUts11 = null;
                        txtUts33 = null;
                        txtUts21 = null;
                        txtUts43 = null;
                        txtUts31 = null;
                        txtUts41 = null;
                        txtUts12 = null;
                        txtUts22 = null;
                        txtUts32 = null;
                        txtUts42 = null;
                        txtUts13 = null;
                        txtUts23 = null;
                    }
                    // The flag is set only after the cleanup above finishes. If that cleanup
                    // throws, the flag stays false and a later call tries again, while finally
                    // still runs the base Dispose.
                    m_disposed = true;
                }
                finally
                {
                    // Runs in finally so the base class always releases its own resources, even if
                    // the cleanup above throws.
                    base.Dispose(disposing);
                }
            }
        }

        /// <summary>
        /// Builds and places every control between SuspendLayout and ResumeLayout(false), so layout
        /// is not recalculated after each property change. Boxes sit in columns at x 60, 211 and
        /// 370 and rows near y 23, 52, 81 and 110. For example, txtUts32 at (211, 81) is row 3,
        /// column 2, and its TabIndex of 7 equals (3 - 1) * 3 + (2 - 1). Because scaling is by DPI
        /// against a 96 base, at 144 DPI the 480 by 272 page grows to 720 by 408.
        /// </summary>
        private void InitializeComponent()
        {
            grpCustomFieldsForTestSession = new Ui.GroupBox();
            lblUts23 = new Label();
            lblUts13 = new Label();
            lblUts42 = new Label();
            lblUts32 = new Label();
            lblUts22 = new Label();
            txtUts23 = new TextBox();
            txtUts13 = new TextBox();
            txtUts42 = new TextBox();
            txtUts32 = new TextBox();
            txtUts22 = new TextBox();
            lblCustomFieldsForTestSession = new Label();
            lblUts11 = new Label();
            lblUts33 = new Label();
            lblUts21 = new Label();
            lblUts43 = new Label();
            lblUts31 = new Label();
            lblUts41 = new Label();
            lblUts12 = new Label();
            txtUts11 = new TextBox();
            txtUts33 = new TextBox();
            txtUts21 = new TextBox();
            txtUts43 = new TextBox();
            txtUts31 = new TextBox();
            txtUts41 = new TextBox();
            txtUts12 = new TextBox();
            grpCustomFieldsForTestSession.SuspendLayout();
            SuspendLayout();

            // grpCustomFieldsForTestSession
            grpCustomFieldsForTestSession.Controls.Add(lblUts23);
            grpCustomFieldsForTestSession.Controls.Add(lblUts13);
            grpCustomFieldsForTestSession.Controls.Add(lblUts42);
            grpCustomFieldsForTestSession.Controls.Add(lblUts32);
            grpCustomFieldsForTestSession.Controls.Add(lblUts22);
            grpCustomFieldsForTestSession.Controls.Add(txtUts23);
            grpCustomFieldsForTestSession.Controls.Add(txtUts13);
            grpCustomFieldsForTestSession.Controls.Add(txtUts42);
            grpCustomFieldsForTestSession.Controls.Add(txtUts32);
            grpCustomFieldsForTestSession.Controls.Add(txtUts22);
            grpCustomFieldsForTestSession.Controls.Add(lblCustomFieldsForTestSession);
            grpCustomFieldsForTestSession.Controls.Add(lblUts11);
            grpCustomFieldsForTestSession.Controls.Add(lblUts33);
            grpCustomFieldsForTestSession.Controls.Add(lblUts21);
            grpCustomFieldsForTestSession.Controls.Add(lblUts43);
            grpCustomFieldsForTestSession.Controls.Add(lblUts31);
            grpCustomFieldsForTestSession.Controls.Add(lblUts41);
            grpCustomFieldsForTestSession.Controls.Add(lblUts12);
            grpCustomFieldsForTestSession.Controls.Add(txtUts11);
            grpCustomFieldsForTestSession.Controls.Add(txtUts33);
            grpCustomFieldsForTestSession.Controls.Add(txtUts21);
            grpCustomFieldsForTestSession.Controls.Add(txtUts43);
            grpCustomFieldsForTestSession.Controls.Add(txtUts31);
            grpCustomFieldsForTestSession.Controls.Add(txtUts41);
            grpCustomFieldsForTestSession.Controls.Add(txtUts12);
            grpCustomFieldsForTestSession.Location = new Point(5, 27);
            grpCustomFieldsForTestSession.Name = "grpCustomFieldsForTestSession";
            grpCustomFieldsForTestSession.Size = new Size(450, 170);

            // lblUts23
            lblUts23.Font = new Font("Tahoma", 7F, FontStyle.Bold);
            lblUts23.Location = new Point(302, 55);
            lblUts23.Name = "lblUts23";
            lblUts23.Size = new Size(50, 15);
            lblUts23.Text = "UTS23";
            lblUts23.TextAlign = ContentAlignment.TopRight;

            // lblUts13
            lblUts13.Font = new Font("Tahoma", 7F, FontStyle.Bold);
            lblUts13.Location = new Point(302, 27);
            lblUts13.Name = "lblUts13";
            lblUts13.Size = new Size(50, 15);
            lblUts13.Text = "UTS13";
            lblUts13.TextAlign = ContentAlignment.TopRight;

            // lblUts42
            lblUts42.Font = new Font("Tahoma", 7F, FontStyle.Bold);
            lblUts42.Location = new Point(145, 115);
            lblUts42.Name = "lblUts42";
            lblUts42.Size = new Size(50, 15);
            lblUts42.Text = "UTS42";
            lblUts42.TextAlign = ContentAlignment.TopRight;

            // lblUts32
            lblUts32.Font = new Font("Tahoma", 7F, FontStyle.Bold);
            lblUts32.Location = new Point(145, 86);
            lblUts32.Name = "lblUts32";
            lblUts32.Size = new Size(50, 15);
            lblUts32.Text = "UTS32";
            lblUts32.TextAlign = ContentAlignment.TopRight;

            // lblUts22
            lblUts22.Font = new Font("Tahoma", 7F, FontStyle.Bold);
            lblUts22.Location = new Point(145, 57);
            lblUts22.Name = "lblUts22";
            lblUts22.Size = new Size(50, 15);
            lblUts22.Text = "UTS22";
            lblUts22.TextAlign = ContentAlignment.TopRight;

            // txtUts23
            txtUts23.Font = new Font("Tahoma", 7F, FontStyle.Regular);
            txtUts23.Location = new Point(370, 52);
            txtUts23.Name = "txtUts23";
            txtUts23.Size = new Size(64, 18);
            txtUts23.TabIndex = 5;

            // txtUts13
            txtUts13.Font = new Font("Tahoma", 7F, FontStyle.Regular);
            txtUts13.Location = new Point(370, 23);
            txtUts13.Name = "txtUts13";
            txtUts13.Size = new Size(64, 18);
            txtUts13.TabIndex = 2;

            // txtUts42
            txtUts42.Font = new Font("Tahoma", 7F, FontStyle.Regular);
            txtUts42.Location = new Point(211, 110);
            txtUts42.Name = "txtUts42";
            txtUts42.Size = new Size(64, 18);
            txtUts42.TabIndex = 10;

            // txtUts32
            txtUts32.Font = new Font("Tahoma", 7F, FontStyle.Regular);
            txtUts32.Location = new Point(211, 81);
            txtUts32.Name = "txtUts32";
            txtUts32.Size = new Size(64, 18);
            txtUts32.TabIndex = 7;

            // txtUts22
            txtUts22.Font = new Font("Tahoma", 7F, FontStyle.Regular);
            txtUts22.Location = new Point(211, 52);
            txtUts22.Name = "txtUts22";
            txtUts22.Size = new Size(64, 18);
            txtUts22.TabIndex = 4;

            // lblCustomFieldsForTestSession
            lblCustomFieldsForTestSession.Font = new Font("Tahoma", 7F, FontStyle.Bold);
            lblCustomFieldsForTestSession.Location = new Point(3, 3);
            lblCustomFieldsForTestSession.Name = "lblCustomFieldsForTestSession";
            lblCustomFieldsForTestSession.Size = new Size(257, 20);
            lblCustomFieldsForTestSession.Text = "Custom Fields for Test Session";

            // lblUts11
            lblUts11.Font = new Font("Tahoma", 7F, FontStyle.Bold);
            lblUts11.Location = new Point(6, 26);
            lblUts11.Name = "lblUts11";
            lblUts11.Size = new Size(50, 15);
            lblUts11.Text = "UTS11";
            lblUts11.TextAlign = ContentAlignment.TopRight;

            // lblUts33
            lblUts33.Font = new Font("Tahoma", 7F, FontStyle.Bold);
            lblUts33.Location = new Point(301, 84);
            lblUts33.Name = "lblUts33";
            lblUts33.Size = new Size(50, 15);
            lblUts33.Text = "UTS33";
            lblUts33.TextAlign = ContentAlignment.TopRight;

            // lblUts21
            lblUts21.Font = new Font("Tahoma", 7F, FontStyle.Bold);
            lblUts21.Location = new Point(6, 57);
            lblUts21.Name = "lblUts21";
            lblUts21.Size = new Size(50, 15);
            lblUts21.Text = "UTS21";
            lblUts21.TextAlign = ContentAlignment.TopRight;

            // lblUts43
            lblUts43.Font = new Font("Tahoma", 7F, FontStyle.Bold);
            lblUts43.Location = new Point(301, 114);
            lblUts43.Name = "lblUts43";
            lblUts43.Size = new Size(50, 15);
            lblUts43.Text = "UTS43";
            lblUts43.TextAlign = ContentAlignment.TopRight;

            // lblUts31
            lblUts31.Font = new Font("Tahoma", 7F, FontStyle.Bold);
            lblUts31.Location = new Point(6, 86);
            lblUts31.Name = "lblUts31";
            lblUts31.Size = new Size(50, 15);
            lblUts31.Text = "UTS31";
            lblUts31.TextAlign = ContentAlignment.TopRight;

            // lblUts41
            lblUts41.Font = new Font("Tahoma", 7F, FontStyle.Bold);
            lblUts41.Location = new Point(6, 114);
            lblUts41.Name = "lblUts41";
            lblUts41.Size = new Size(50, 15);
            lblUts41.Text = "UTS41";
            lblUts41.TextAlign = ContentAlignment.TopRight;

            // lblUts12
            lblUts12.Font = new Font("Tahoma", 7F, FontStyle.Bold);
            lblUts12.Location = new Point(145, 28);
            lblUts12.Name = "lblUts12";
            lblUts12.Size = new Size(50, 15);
            lblUts12.Text = "UTS12";
            lblUts12.TextAlign = ContentAlignment.TopRight;

            // txtUts11
            txtUts11.Font = new Font("Tahoma", 7F, FontStyle.Regular);
            txtUts11.Location = new Point(60, 23);
            txtUts11.MaxLength = 30;
            txtUts11.Name = "txtUts11";
            txtUts11.Size = new Size(64, 18);
            txtUts11.TabIndex = 0;

            // txtUts33
            txtUts33.Font = new Font("Tahoma", 7F, FontStyle.Regular);
            txtUts33.Location = new Point(370, 80);
            txtUts33.MaxLength = 30;
            txtUts33.Name = "txtUts33";
            txtUts33.Size = new Size(64, 18);
            txtUts33.TabIndex = 8;

            // txtUts21
            txtUts21.Font = new Font("Tahoma", 7F, FontStyle.Regular);
            txtUts21.Location = new Point(60, 53);
            txtUts21.MaxLength = 30;
            txtUts21.Name = "txtUts21";
            txtUts21.Size = new Size(64, 18);
            txtUts21.TabIndex = 3;

            // txtUts43
            txtUts43.Font = new Font("Tahoma", 7F, FontStyle.Regular);
            txtUts43.Location = new Point(370, 110);
            txtUts43.MaxLength = 30;
            txtUts43.Name = "txtUts43";
            txtUts43.Size = new Size(64, 18);
            txtUts43.TabIndex = 11;

            // txtUts31
            txtUts31.Font = new Font("Tahoma", 7F, FontStyle.Regular);
            txtUts31.Location = new Point(60, 82);
            txtUts31.MaxLength = 30;
            txtUts31.Name = "txtUts31";
            txtUts31.Size = new Size(64, 18);
            txtUts31.TabIndex = 6;

            // txtUts41
            txtUts41.Font = new Font("Tahoma", 7F, FontStyle.Regular);
            txtUts41.Location = new Point(60, 110);
            txtUts41.MaxLength = 30;
            txtUts41.Name = "txtUts41";
            txtUts41.Size = new Size(64, 18);
            txtUts41.TabIndex = 9;

            // txtUts12
            txtUts12.Font = new Font("Tahoma", 7F, FontStyle.Regular);
            txtUts12.Location = new Point(211, 23);
            txtUts12.MaxLength = 30;
            txtUts12.Name = "txtUts12";
            txtUts12.Size = new Size(64, 18);
            txtUts12.TabIndex = 1;

            // SmallPreferencePage4
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            Controls.Add(grpCustomFieldsForTestSession);
            Name = "SmallPreferencePage4";
            Size = new Size(480, 272);
            grpCustomFieldsForTestSession.ResumeLayout(false);
            ResumeLayout(false);
        }

        /// <summary>
        /// Numeric-Only TextBoxes
        /// </summary>
        public Control[] NumericOnlyTextBoxes
        {
            // This page has no numeric-only fields, so it returns an empty array rather than null,
            // letting callers loop over it without a check.
            get { return new Control[] { }; }
        }

        /// <summary>
        /// Section Head Controls
        /// </summary>
        public Control[] SectionHeads
        {
            // A new one-element array is built on each call, so callers can change it without
            // affecting the page.
            get { return new Control[] { grpCustomFieldsForTestSession }; }
        }
        public SmallPreferencePage4()
        {
            InitializeComponent();
            // Links the heading label to the group box. This must run after InitializeComponent,
            // because both controls are null until then.
            grpCustomFieldsForTestSession.Label = lblCustomFieldsForTestSession;
            //Loading Strored Data
            txtUts11.Text = Configuration.Uts11;
            // Each box receives the property with the same row and column digits. Reordering these
            // lines without matching the save method would store values under the wrong property.
            txtUts12.Text = Configuration.Uts12;
            txtUts13.Text = Configuration.Uts13;
            txtUts21.Text = Configuration.Uts21;
            txtUts22.Text = Configuration.Uts22;
            txtUts23.Text = Configuration.Uts23;
            txtUts31.Text = Configuration.Uts31;
            txtUts32.Text = Configuration.Uts32;
            txtUts33.Text = Configuration.Uts33;
            txtUts41.Text = Configuration.Uts41;
            txtUts42.Text = Configuration.Uts42;
            txtUts43.Text = Configuration.Uts43;
            // This replaces the designer's fixed heading with the resource string, so the heading
            // appears in the current UI language.
            lblCustomFieldsForTestSession.Text = Strings.CustomFieldsforTestSession;
            // The page starts hidden. Showing it is left to whatever switches between the
            // preference pages.
            Visible = false;
        }

        /// <summary>
        /// Surrounding whitespace is stripped before storing, so an entry of only spaces is saved
        /// as an empty string.
        /// </summary>
        public string TrimText(TextBox txt)
        {
            // txt must not be null. After Dispose the box fields are null and this throws. For
            // example, "  A1 " becomes "A1".
            return txt.Text.Trim();
        }

        /// <summary>
        /// Update Configuration From User Interface
        /// </summary>
        public void UpdateConfigurationInMemory()
        {
            // Overwrites all twelve properties from the boxes, including ones the user left
            // unchanged. It must run before Dispose, since Dispose sets every box field to null
            // and the TrimText calls would then throw.
            Configuration.Uts11 = TrimText(txtUts11);
            Configuration.Uts12 = TrimText(txtUts12);
            Configuration.Uts13 = TrimText(txtUts13);
            Configuration.Uts21 = TrimText(txtUts21);
            Configuration.Uts22 = TrimText(txtUts22);
            Configuration.Uts23 = TrimText(txtUts23);
            Configuration.Uts31 = TrimText(txtUts31);
            Configuration.Uts32 = TrimText(txtUts32);
            Configuration.Uts33 = TrimText(txtUts33);
            Configuration.Uts41 = TrimText(txtUts41);
            Configuration.Uts42 = TrimText(txtUts42);
            Configuration.Uts43 = TrimText(txtUts43);
        }
    }
}
