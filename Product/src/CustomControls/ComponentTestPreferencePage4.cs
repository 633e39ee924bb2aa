/*
 * A WinForms preference page that shows twelve free-text custom test-session fields and six
 * integer ratio settings, all read from the static Product.Configuration when the page is built.
 * The constructor must run InitializeComponent first because it fills the controls created there.
 * UpdateConfigurationInMemory writes the boxes back: text fields are trimmed, and ratio fields are
 * parsed with the current value as fallback. Dispose uses m_disposed so its cleanup runs at most
 * once.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using ResourceStrings = Product.Resources.Strings;


namespace Product.CustomControls
{
    public class ComponentTestPreferencePage4 : PreferencePage, PreferencePage.IPreferencePanel
    {
        /// <summary>
        /// Set once Dispose has run; later calls then skip both the field cleanup and base.Dispose.
        /// </summary>
        private bool m_disposed = false;
        #region Component Designer generated code

        /// <summary>
        /// InitializeComponent never assigns this, so it stays null and Dispose checks it before
        /// use.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Group boxes get their heading label through the Ui.GroupBox Label property in the
        /// constructor, not in InitializeComponent.
        /// </summary>
        Ui.GroupBox grpCustomFieldsForTestSession;
        private Label lblCustomFieldsForTestSession;
        private Label lblUts11;
        private Label lblUts12;
        private Label lblUts13;
        private Label lblUts21;
        private Label lblUts22;
        private Label lblUts23;
        private Label lblUts31;
        private Label lblUts32;
        private Label lblUts33;
        private Label lblUts41;
        private Label lblUts42;
        private Label lblUts43;
        private TextBox txtUts11;
        private TextBox txtUts12;
        private TextBox txtUts13;
        private TextBox txtUts21;
        private TextBox txtUts22;
        private TextBox txtUts23;
        private TextBox txtUts31;
        private TextBox txtUts32;
        private TextBox txtUts33;
        private TextBox txtUts41;
        private TextBox txtUts42;
        private TextBox txtUts43;
        Ui.GroupBox grpRatios;
        private Label lblRatios;
        private Label lblCTA;
        private Label lblCTB;
        private Label lblCTC;
        private Label lblPTA;
        private Label lblPTB;
        private Label lblPTC;
        private TextBox txtCTA;
        private TextBox txtCTB;
        private TextBox txtCTC;
        private TextBox txtPTA;
        private TextBox txtPTB;
        private TextBox txtPTC;
        /// <summary>
        /// These labels hold the fixed suffixes ":5" and ":1" next to the ratio boxes; no code
        /// reads or changes them after InitializeComponent.
        /// </summary>
        private Label lblPTC2;
        private Label lblCTC2;
        private Label lblPTB2;
        private Label lblCTB2;
        private Label lblPTA2;
        private Label lblCTA2;

        /// <summary>
        /// Builds a new array on each call holding only the six ratio boxes; the twelve UTS boxes
        /// are free text and are left out.
        /// </summary>
        public System.Windows.Forms.Control[] NumericOnlyTextBoxes
        {
            get
            {
                return new Control[] { txtCTA, txtCTB, txtCTC, txtPTA, txtPTB, txtPTC};
            }
        }

        /// <summary>
        /// Lists the custom-fields group first, even though the layout places the ratios group
        /// above it (y 15 against y 167).
        /// </summary>
        public System.Windows.Forms.Control[] SectionHeads
        {
            get { return new Control[] { grpCustomFieldsForTestSession, grpRatios}; }
        }

        public ComponentTestPreferencePage4()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();


            grpCustomFieldsForTestSession.Label = lblCustomFieldsForTestSession;
            grpRatios.Label = lblRatios;
        
            // MaxLength 30 limits only typing, so a longer configured value is shown in full until
            // edited.
            txtUts11.Text = Product.Configuration.Uts11;
            txtUts12.Text = Product.Configuration.Uts12;
            txtUts13.Text = Product.Configuration.Uts13;
            txtUts21.Text = Product.Configuration.Uts21;
            txtUts22.Text = Product.Configuration.Uts22;
            txtUts23.Text = Product.Configuration.Uts23;
            txtUts31.Text = Product.Configuration.Uts31;
            txtUts32.Text = Product.Configuration.Uts32;
            txtUts33.Text = Product.Configuration.Uts33;
            txtUts41.Text = Product.Configuration.Uts41;
            txtUts42.Text = Product.Configuration.Uts42;
            txtUts43.Text = Product.Configuration.Uts43;
            
            // Ratios are written with the default ToString, and UpdateConfigurationInMemory parses
            // them back with ConvertString.ToInt32, so each box round-trips unchanged until the user
            // edits it.
            txtCTA.Text = Configuration.CTARatio.ToString();
            txtCTB.Text = Configuration.CTBRatio.ToString();
            txtCTC.Text = Configuration.CTCRatio.ToString();
            txtPTA.Text = Configuration.PTARatio.ToString();
            txtPTB.Text = Configuration.PTBRatio.ToString();
            txtPTC.Text = Configuration.PTCRatio.ToString();


            // Replaces the designer's literal heading with the resource string; lblRatios keeps
            // its designer text.
            lblCustomFieldsForTestSession.Text = ResourceStrings.CustomFieldsforTestSession;
            // The page starts hidden, and this class never sets Visible back to true.
            this.Visible = false;
        }

        /// <summary>
        /// Removes leading and trailing whitespace, so "  abc " becomes "abc" and an all-space box
        /// becomes an empty string; a null argument throws.
        /// </summary>
        public string TrimText(TextBox txt)
        {
            return txt.Text.Trim();
        }

        /// <summary>
        /// Only assigns Configuration properties and saves nothing itself; every call overwrites
        /// all eighteen values, including ones the user did not change.
        /// </summary>
        public void UpdateConfigurationInMemory()
        {
            Product.Configuration.Uts11 = TrimText(txtUts11);
            Product.Configuration.Uts12 = TrimText(txtUts12);
            Product.Configuration.Uts13 = TrimText(txtUts13);
            Product.Configuration.Uts21 = TrimText(txtUts21);
            Product.Configuration.Uts22 = TrimText(txtUts22);
            Product.Configuration.Uts23 = TrimText(txtUts23);
            Product.Configuration.Uts31 = TrimText(txtUts31);
            Product.Configuration.Uts32 = TrimText(txtUts32);
            Product.Configuration.Uts33 = TrimText(txtUts33);
            Product.Configuration.Uts41 = TrimText(txtUts41);
            Product.Configuration.Uts42 = TrimText(txtUts42);
            Product.Configuration.Uts43 = TrimText(txtUts43);
                      
            // A ratio box holding empty, non-numeric or out-of-range text keeps its previous
            // configured value.
            Configuration.CTARatio = Utility.ConvertString.ToInt32(txtCTA.Text, Configuration.CTARatio);
            Configuration.CTBRatio = Utility.ConvertString.ToInt32(txtCTB.Text, Configuration.CTBRatio);
            Configuration.CTCRatio = Utility.ConvertString.ToInt32(txtCTC.Text, Configuration.CTCRatio);
            Configuration.PTARatio = Utility.ConvertString.ToInt32(txtPTA.Text, Configuration.PTARatio);
            Configuration.PTBRatio = Utility.ConvertString.ToInt32(txtPTB.Text, Configuration.PTBRatio);
            Configuration.PTCRatio = Utility.ConvertString.ToInt32(txtPTC.Text, Configuration.PTCRatio);

        }

        /// <summary>
        /// Empty handler that InitializeComponent subscribes to txtPTA.TextChanged; deleting it
        /// also requires deleting that subscription line, or the build fails.
        /// </summary>
        private void textBox4_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Empty handler that InitializeComponent subscribes to lblPTA2.ParentChanged; the same
        /// coupling applies as for textBox4_TextChanged.
        /// </summary>
        private void label8_ParentChanged(object sender, EventArgs e)
        {

        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!m_disposed)
            {
                // The finally block makes base.Dispose run even if components.Dispose throws; in
                // that case m_disposed stays false.
                try
                {
                    if (disposing)
                    {
						if (components != null)
						{
							components.Dispose();
						}

                        // Clearing the fields drops this page's references to its controls;
                        // afterwards NumericOnlyTextBoxes and SectionHeads return arrays of nulls,
                        // and UpdateConfigurationInMemory would throw.
                        grpCustomFieldsForTestSession  = null;
                        lblCustomFieldsForTestSession  = null;
                        lblUts11 = null;
                        lblUts12 = null;
                        lblUts13 = null;
                        lblUts21  = null;
                        lblUts22  = null;
                        lblUts23  = null;
                        lblUts31  = null;
                        lblUts32  = null;
                        lblUts33  = null;
                        lblUts41  = null;
                        lblUts42  = null;
                        lblUts43 = null;
                        txtUts11  = null;
                        txtUts12  = null;
                        txtUts13  = null;
                        txtUts21  = null;
                        txtUts22  = null;
                        txtUts23  = null;
                        txtUts31  = null;
                        txtUts32  = null;
                        txtUts33  = null;
                        txtUts41  = null;
                        txtUts42  = null;
                        txtUts43  = null;
                        grpRatios  = null;
                        lblRatios  = null;
                        lblCTA  = null;
                        lblCTA2 = null;
                        lblCTB = null;
                        lblCTB2 = null;
                        lblCTC = null;
                        lblCTC2 = null;
                        lblPTA = null;
                        lblPTA2 = null;
                        lblPTB = null;
                        lblPTB2 = null;
                        lblPTC = null;
                        lblPTC2 = null;
                        txtCTA = null;
                        txtCTB = null;
                        txtCTC = null;
                        txtPTA = null;
                        txtPTB = null;
                        txtPTC = null;
                    }
                    m_disposed = true;
                }
                finally
                {
                    // Runs only on the first call, because the m_disposed guard also wraps this
                    // finally block.
                    base.Dispose(disposing);
                }
            }
        }

          #region Component Designer generated code

        /// <summary>
        /// Creates every control, then adds each one to its group box, setting position, size, font
        /// and tab order (tab indexes restart at 0 in each group). Each group is 620 by 146 on a
        /// 628 by 412 page with DPI scaling. The Suspend and Resume layout calls bracket the setup
        /// so layout runs once at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpCustomFieldsForTestSession = new Ui.GroupBox();
            this.lblCustomFieldsForTestSession = new System.Windows.Forms.Label();
            this.lblUts11 = new System.Windows.Forms.Label();
            this.lblUts12 = new System.Windows.Forms.Label();
            this.lblUts13 = new System.Windows.Forms.Label();
            this.lblUts21 = new System.Windows.Forms.Label();
            this.lblUts22 = new System.Windows.Forms.Label();
            this.lblUts23 = new System.Windows.Forms.Label();
            this.lblUts31 = new System.Windows.Forms.Label();
            this.lblUts32 = new System.Windows.Forms.Label();
            this.lblUts33 = new System.Windows.Forms.Label();
            this.lblUts41 = new System.Windows.Forms.Label();
            this.lblUts42 = new System.Windows.Forms.Label();
            this.lblUts43 = new System.Windows.Forms.Label();
            this.txtUts11 = new System.Windows.Forms.TextBox();
            this.txtUts12 = new System.Windows.Forms.TextBox();
            this.txtUts13 = new System.Windows.Forms.TextBox();
            this.txtUts21 = new System.Windows.Forms.TextBox();
            this.txtUts22 = new System.Windows.Forms.TextBox();
            this.txtUts23 = new System.Windows.Forms.TextBox();
            this.txtUts31 = new System.Windows.Forms.TextBox();
            this.txtUts32 = new System.Windows.Forms.TextBox();
            this.txtUts33 = new System.Windows.Forms.TextBox();
            this.txtUts41 = new System.Windows.Forms.TextBox();
            this.txtUts42 = new System.Windows.Forms.TextBox();
            this.txtUts43 = new System.Windows.Forms.TextBox();
            this.grpRatios = new Ui.GroupBox();
            this.lblRatios = new System.Windows.Forms.Label();
            this.lblCTA = new System.Windows.Forms.Label();
            this.lblCTB = new System.Windows.Forms.Label();
            this.lblCTC = new System.Windows.Forms.Label();
            this.lblPTA = new System.Windows.Forms.Label();
            this.lblPTB = new System.Windows.Forms.Label();
            this.lblPTC = new System.Windows.Forms.Label();
            this.txtCTA = new System.Windows.Forms.TextBox();
            this.txtCTB = new System.Windows.Forms.TextBox();
            this.txtCTC = new System.Windows.Forms.TextBox();
            this.txtPTA = new System.Windows.Forms.TextBox();
            this.txtPTB = new System.Windows.Forms.TextBox();
            this.txtPTC = new System.Windows.Forms.TextBox();
            this.lblCTA2 = new System.Windows.Forms.Label();
            this.lblPTA2 = new System.Windows.Forms.Label();
            this.lblCTB2 = new System.Windows.Forms.Label();
            this.lblPTB2 = new System.Windows.Forms.Label();
            this.lblCTC2 = new System.Windows.Forms.Label();
            this.lblPTC2 = new System.Windows.Forms.Label();
            this.grpCustomFieldsForTestSession.SuspendLayout();
            this.grpRatios.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpCustomFieldsForTestSession
            // 
            this.grpCustomFieldsForTestSession.Controls.Add(this.lblCustomFieldsForTestSession);
            this.grpCustomFieldsForTestSession.Controls.Add(this.lblUts11);
            this.grpCustomFieldsForTestSession.Controls.Add(this.lblUts12);
            this.grpCustomFieldsForTestSession.Controls.Add(this.lblUts13);
            this.grpCustomFieldsForTestSession.Controls.Add(this.lblUts21);
            this.grpCustomFieldsForTestSession.Controls.Add(this.lblUts22);
            this.grpCustomFieldsForTestSession.Controls.Add(this.lblUts23);
            this.grpCustomFieldsForTestSession.Controls.Add(this.lblUts31);
            this.grpCustomFieldsForTestSession.Controls.Add(this.lblUts32);
            this.grpCustomFieldsForTestSession.Controls.Add(this.lblUts33);
            this.grpCustomFieldsForTestSession.Controls.Add(this.lblUts41);
            this.grpCustomFieldsForTestSession.Controls.Add(this.lblUts42);
            this.grpCustomFieldsForTestSession.Controls.Add(this.lblUts43);
            this.grpCustomFieldsForTestSession.Controls.Add(this.txtUts11);
            this.grpCustomFieldsForTestSession.Controls.Add(this.txtUts12);
            this.grpCustomFieldsForTestSession.Controls.Add(this.txtUts13);
            this.grpCustomFieldsForTestSession.Controls.Add(this.txtUts21);
            this.grpCustomFieldsForTestSession.Controls.Add(this.txtUts22);
            this.grpCustomFieldsForTestSession.Controls.Add(this.txtUts23);
            this.grpCustomFieldsForTestSession.Controls.Add(this.txtUts31);
            this.grpCustomFieldsForTestSession.Controls.Add(this.txtUts32);
            this.grpCustomFieldsForTestSession.Controls.Add(this.txtUts33);
            this.grpCustomFieldsForTestSession.Controls.Add(this.txtUts41);
            this.grpCustomFieldsForTestSession.Controls.Add(this.txtUts42);
            this.grpCustomFieldsForTestSession.Controls.Add(this.txtUts43);
            this.grpCustomFieldsForTestSession.Location = new System.Drawing.Point(5, 167);
            this.grpCustomFieldsForTestSession.Name = "grpCustomFieldsForTestSession";
            this.grpCustomFieldsForTestSession.Size = new System.Drawing.Size(620, 146);
            // 
            // lblCustomFieldsForTestSession
            // 
            this.lblCustomFieldsForTestSession.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblCustomFieldsForTestSession.Location = new System.Drawing.Point(3, 3);
            this.lblCustomFieldsForTestSession.Name = "lblCustomFieldsForTestSession";
            this.lblCustomFieldsForTestSession.Size = new System.Drawing.Size(257, 20);
            this.lblCustomFieldsForTestSession.Text = "Custom Fields for Test Session";
            // 
            // lblUts11
            // 
            this.lblUts11.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblUts11.Location = new System.Drawing.Point(11, 23);
            this.lblUts11.Name = "lblUts11";
            this.lblUts11.Size = new System.Drawing.Size(82, 20);
            this.lblUts11.Text = "UTS11";
            this.lblUts11.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblUts12
            // 
            this.lblUts12.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblUts12.Location = new System.Drawing.Point(206, 24);
            this.lblUts12.Name = "lblUts12";
            this.lblUts12.Size = new System.Drawing.Size(82, 20);
            this.lblUts12.Text = "UTS12";
            this.lblUts12.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblUts13
            // 
            this.lblUts13.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblUts13.Location = new System.Drawing.Point(402, 24);
            this.lblUts13.Name = "lblUts13";
            this.lblUts13.Size = new System.Drawing.Size(82, 20);
            this.lblUts13.Text = "UTS13";
            this.lblUts13.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblUts21
            // 
            this.lblUts21.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblUts21.Location = new System.Drawing.Point(11, 54);
            this.lblUts21.Name = "lblUts21";
            this.lblUts21.Size = new System.Drawing.Size(82, 20);
            this.lblUts21.Text = "UTS21";
            this.lblUts21.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblUts22
            // 
            this.lblUts22.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblUts22.Location = new System.Drawing.Point(206, 54);
            this.lblUts22.Name = "lblUts22";
            this.lblUts22.Size = new System.Drawing.Size(82, 20);
            this.lblUts22.Text = "UTS22";
            this.lblUts22.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblUts23
            // 
            this.lblUts23.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblUts23.Location = new System.Drawing.Point(402, 53);
            this.lblUts23.Name = "lblUts23";
            this.lblUts23.Size = new System.Drawing.Size(82, 20);
            this.lblUts23.Text = "UTS23";
            this.lblUts23.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblUts31
            // 
            this.lblUts31.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblUts31.Location = new System.Drawing.Point(11, 83);
            this.lblUts31.Name = "lblUts31";
            this.lblUts31.Size = new System.Drawing.Size(82, 20);
            this.lblUts31.Text = "UTS31";
            this.lblUts31.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblUts32
            // 
            this.lblUts32.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblUts32.Location = new System.Drawing.Point(206, 82);
            this.lblUts32.Name = "lblUts32";
            this.lblUts32.Size = new System.Drawing.Size(82, 20);
            this.lblUts32.Text = "UTS32";
            this.lblUts32.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblUts33
            // 
            this.lblUts33.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblUts33.Location = new System.Drawing.Point(402, 84);
            this.lblUts33.Name = "lblUts33";
            this.lblUts33.Size = new System.Drawing.Size(82, 20);
            this.lblUts33.Text = "UTS33";
            this.lblUts33.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblUts41
            // 
            this.lblUts41.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblUts41.Location = new System.Drawing.Point(11, 111);
            this.lblUts41.Name = "lblUts41";
            this.lblUts41.Size = new System.Drawing.Size(82, 20);
            this.lblUts41.Text = "UTS41";
            this.lblUts41.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblUts42
            // 
            this.lblUts42.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblUts42.Location = new System.Drawing.Point(206, 111);
            this.lblUts42.Name = "lblUts42";
            this.lblUts42.Size = new System.Drawing.Size(82, 20);
            this.lblUts42.Text = "UTS42";
            this.lblUts42.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblUts43
            // 
            this.lblUts43.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblUts43.Location = new System.Drawing.Point(402, 111);
            this.lblUts43.Name = "lblUts43";
            this.lblUts43.Size = new System.Drawing.Size(82, 20);
            this.lblUts43.Text = "UTS43";
            this.lblUts43.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtUts11
            // 
            this.txtUts11.Location = new System.Drawing.Point(99, 21);
            this.txtUts11.MaxLength = 30;
            this.txtUts11.Name = "txtUts11";
            this.txtUts11.Size = new System.Drawing.Size(100, 23);
            this.txtUts11.TabIndex = 0;
            // 
            // txtUts12
            // 
            this.txtUts12.Location = new System.Drawing.Point(295, 21);
            this.txtUts12.MaxLength = 30;
            this.txtUts12.Name = "txtUts12";
            this.txtUts12.Size = new System.Drawing.Size(100, 23);
            this.txtUts12.TabIndex = 1;
            // 
            // txtUts13
            // 
            this.txtUts13.Location = new System.Drawing.Point(491, 21);
            this.txtUts13.MaxLength = 30;
            this.txtUts13.Name = "txtUts13";
            this.txtUts13.Size = new System.Drawing.Size(100, 23);
            this.txtUts13.TabIndex = 2;
            // 
            // txtUts21
            // 
            this.txtUts21.Location = new System.Drawing.Point(99, 51);
            this.txtUts21.MaxLength = 30;
            this.txtUts21.Name = "txtUts21";
            this.txtUts21.Size = new System.Drawing.Size(100, 23);
            this.txtUts21.TabIndex = 3;
            // 
            // txtUts22
            // 
            this.txtUts22.Location = new System.Drawing.Point(295, 51);
            this.txtUts22.MaxLength = 30;
            this.txtUts22.Name = "txtUts22";
            this.txtUts22.Size = new System.Drawing.Size(100, 23);
            this.txtUts22.TabIndex = 4;
            // 
            // txtUts23
            // 
            this.txtUts23.Location = new System.Drawing.Point(491, 50);
            this.txtUts23.MaxLength = 30;
            this.txtUts23.Name = "txtUts23";
            this.txtUts23.Size = new System.Drawing.Size(100, 23);
            this.txtUts23.TabIndex = 5;
            // 
            // txtUts31
            // 
            this.txtUts31.Location = new System.Drawing.Point(99, 80);
            this.txtUts31.MaxLength = 30;
            this.txtUts31.Name = "txtUts31";
            this.txtUts31.Size = new System.Drawing.Size(100, 23);
            this.txtUts31.TabIndex = 6;
            // 
            // txtUts32
            // 
            this.txtUts32.Location = new System.Drawing.Point(295, 79);
            this.txtUts32.MaxLength = 30;
            this.txtUts32.Name = "txtUts32";
            this.txtUts32.Size = new System.Drawing.Size(100, 23);
            this.txtUts32.TabIndex = 7;
            // 
            // txtUts33
            // 
            this.txtUts33.Location = new System.Drawing.Point(491, 80);
            this.txtUts33.MaxLength = 30;
            this.txtUts33.Name = "txtUts33";
            this.txtUts33.Size = new System.Drawing.Size(100, 23);
            this.txtUts33.TabIndex = 8;
            // 
            // txtUts41
            // 
            this.txtUts41.Location = new System.Drawing.Point(99, 108);
            this.txtUts41.MaxLength = 30;
            this.txtUts41.Name = "txtUts41";
            this.txtUts41.Size = new System.Drawing.Size(100, 23);
            this.txtUts41.TabIndex = 9;
            // 
            // txtUts42
            // 
            this.txtUts42.Location = new System.Drawing.Point(295, 108);
            this.txtUts42.MaxLength = 30;
            this.txtUts42.Name = "txtUts42";
            this.txtUts42.Size = new System.Drawing.Size(100, 23);
            this.txtUts42.TabIndex = 10;
            // 
            // txtUts43
            // 
            this.txtUts43.Location = new System.Drawing.Point(491, 108);
            this.txtUts43.MaxLength = 30;
            this.txtUts43.Name = "txtUts43";
            this.txtUts43.Size = new System.Drawing.Size(100, 23);
            this.txtUts43.TabIndex = 11;
            // 
            // grpRatios
            // 
            this.grpRatios.Controls.Add(this.lblPTC2);
            this.grpRatios.Controls.Add(this.lblCTC2);
            this.grpRatios.Controls.Add(this.lblPTB2);
            this.grpRatios.Controls.Add(this.lblCTB2);
            this.grpRatios.Controls.Add(this.lblPTA2);
            this.grpRatios.Controls.Add(this.lblCTA2);
            this.grpRatios.Controls.Add(this.lblRatios);
            this.grpRatios.Controls.Add(this.lblCTA);
            this.grpRatios.Controls.Add(this.lblCTB);
            this.grpRatios.Controls.Add(this.lblCTC);
            this.grpRatios.Controls.Add(this.lblPTA);
            this.grpRatios.Controls.Add(this.lblPTB);
            this.grpRatios.Controls.Add(this.lblPTC);
            this.grpRatios.Controls.Add(this.txtCTA);
            this.grpRatios.Controls.Add(this.txtCTB);
            this.grpRatios.Controls.Add(this.txtCTC);
            this.grpRatios.Controls.Add(this.txtPTA);
            this.grpRatios.Controls.Add(this.txtPTB);
            this.grpRatios.Controls.Add(this.txtPTC);
            this.grpRatios.Location = new System.Drawing.Point(5, 15);
            this.grpRatios.Name = "grpRatios";
            this.grpRatios.Size = new System.Drawing.Size(620, 146);
            // 
            // lblRatios
            // 
            this.lblRatios.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblRatios.Location = new System.Drawing.Point(3, 3);
            this.lblRatios.Name = "lblRatios";
            this.lblRatios.Size = new System.Drawing.Size(257, 20);
            this.lblRatios.Text = "Custom Fields for Test Session";
            // 
            // lblCTA
            // 
            this.lblCTA.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblCTA.Location = new System.Drawing.Point(11, 26);
            this.lblCTA.Name = "lblCTA";
            this.lblCTA.Size = new System.Drawing.Size(82, 20);
            this.lblCTA.Text = "CT A";
            this.lblCTA.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblCTB
            // 
            this.lblCTB.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblCTB.Location = new System.Drawing.Point(206, 27);
            this.lblCTB.Name = "lblCTB";
            this.lblCTB.Size = new System.Drawing.Size(82, 20);
            this.lblCTB.Text = "CT B";
            this.lblCTB.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblCTC
            // 
            this.lblCTC.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblCTC.Location = new System.Drawing.Point(402, 27);
            this.lblCTC.Name = "lblCTC";
            this.lblCTC.Size = new System.Drawing.Size(82, 20);
            this.lblCTC.Text = "CT C";
            this.lblCTC.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblPTA
            // 
            this.lblPTA.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblPTA.Location = new System.Drawing.Point(11, 57);
            this.lblPTA.Name = "lblPTA";
            this.lblPTA.Size = new System.Drawing.Size(82, 20);
            this.lblPTA.Text = "PT A";
            this.lblPTA.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblPTB
            // 
            this.lblPTB.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblPTB.Location = new System.Drawing.Point(206, 57);
            this.lblPTB.Name = "lblPTB";
            this.lblPTB.Size = new System.Drawing.Size(82, 20);
            this.lblPTB.Text = "PT B";
            this.lblPTB.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblPTC
            // 
            this.lblPTC.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblPTC.Location = new System.Drawing.Point(402, 56);
            this.lblPTC.Name = "lblPTC";
            this.lblPTC.Size = new System.Drawing.Size(82, 20);
            this.lblPTC.Text = "PT C";
            this.lblPTC.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtCTA
            // 
            this.txtCTA.Location = new System.Drawing.Point(99, 24);
            this.txtCTA.MaxLength = 30;
            this.txtCTA.Name = "txtCTA";
            this.txtCTA.Size = new System.Drawing.Size(46, 23);
            this.txtCTA.TabIndex = 0;
            // 
            // txtCTB
            // 
            this.txtCTB.Location = new System.Drawing.Point(295, 24);
            this.txtCTB.MaxLength = 30;
            this.txtCTB.Name = "txtCTB";
            this.txtCTB.Size = new System.Drawing.Size(46, 23);
            this.txtCTB.TabIndex = 1;
            // 
            // txtCTC
            // 
            this.txtCTC.Location = new System.Drawing.Point(491, 24);
            this.txtCTC.MaxLength = 30;
            this.txtCTC.Name = "txtCTC";
            this.txtCTC.Size = new System.Drawing.Size(46, 23);
            this.txtCTC.TabIndex = 2;
            // 
            // txtPTA
            // 
            this.txtPTA.Location = new System.Drawing.Point(99, 54);
            this.txtPTA.MaxLength = 30;
            this.txtPTA.Name = "txtPTA";
            this.txtPTA.Size = new System.Drawing.Size(46, 23);
            this.txtPTA.TabIndex = 3;
            this.txtPTA.TextChanged += new System.EventHandler(this.textBox4_TextChanged);
            // 
            // txtPTB
            // 
            this.txtPTB.Location = new System.Drawing.Point(295, 54);
            this.txtPTB.MaxLength = 30;
            this.txtPTB.Name = "txtPTB";
            this.txtPTB.Size = new System.Drawing.Size(46, 23);
            this.txtPTB.TabIndex = 4;
            // 
            // txtPTC
            // 
            this.txtPTC.Location = new System.Drawing.Point(491, 53);
            this.txtPTC.MaxLength = 30;
            this.txtPTC.Name = "txtPTC";
            this.txtPTC.Size = new System.Drawing.Size(46, 23);
            this.txtPTC.TabIndex = 5;
            // 
            // lblCTA2
            // 
            this.lblCTA2.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblCTA2.Location = new System.Drawing.Point(151, 27);
            this.lblCTA2.Name = "lblCTA2";
            this.lblCTA2.Size = new System.Drawing.Size(64, 20);
            this.lblCTA2.Text = ":5";
            // 
            // lblPTA2
            // 
            this.lblPTA2.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblPTA2.Location = new System.Drawing.Point(151, 56);
            this.lblPTA2.Name = "lblPTA2";
            this.lblPTA2.Size = new System.Drawing.Size(64, 20);
            this.lblPTA2.Text = ":1";
            this.lblPTA2.ParentChanged += new System.EventHandler(this.label8_ParentChanged);
            // 
            // lblCTB2
            // 
            this.lblCTB2.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblCTB2.Location = new System.Drawing.Point(347, 26);
            this.lblCTB2.Name = "lblCTB2";
            this.lblCTB2.Size = new System.Drawing.Size(64, 20);
            this.lblCTB2.Text = ":5";
            // 
            // lblPTB2
            // 
            this.lblPTB2.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblPTB2.Location = new System.Drawing.Point(347, 53);
            this.lblPTB2.Name = "lblPTB2";
            this.lblPTB2.Size = new System.Drawing.Size(64, 20);
            this.lblPTB2.Text = ":1";
            // 
            // lblCTC2
            // 
            this.lblCTC2.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblCTC2.Location = new System.Drawing.Point(543, 26);
            this.lblCTC2.Name = "lblCTC2";
            this.lblCTC2.Size = new System.Drawing.Size(64, 20);
            this.lblCTC2.Text = ":5";
            // 
            // lblPTC2
            // 
            this.lblPTC2.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblPTC2.Location = new System.Drawing.Point(543, 56);
            this.lblPTC2.Name = "lblPTC2";
            this.lblPTC2.Size = new System.Drawing.Size(64, 20);
            this.lblPTC2.Text = ":1";
            // 
            // ComponentTestPreferencePage4
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.grpRatios);
            this.Controls.Add(this.grpCustomFieldsForTestSession);
            this.Name = "ComponentTestPreferencePage4";
            this.Size = new System.Drawing.Size(628, 412);
            this.grpCustomFieldsForTestSession.ResumeLayout(false);
            this.grpRatios.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}
