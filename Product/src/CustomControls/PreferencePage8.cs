/*
 * A preferences panel that lets the user edit the twenty configuration strings UserField21 to
 * UserField40, each in its own text box. The constructor builds the controls and copies each
 * Configuration value into its box. UpdateConfigurationInMemory later writes the trimmed box text
 * back. The constructor, UpdateConfigurationInMemory, Dispose and InitializeComponent each list
 * all twenty fields, so adding or removing a field means changing all four in step.
 */
using System;
using System.Windows.Forms;

namespace Product.CustomControls
{
    public class PreferencePage8 : PreferencePage, PreferencePage.IPreferencePanel
    {
        #region IPreferencePanel Members

        /// <summary>
        /// Reports no text box as numeric-only by returning an empty array, which is a new array on
        /// every get.
        /// </summary>
        public Control[] NumericOnlyTextBoxes
        {
            get { return new Control[]{}; }
        }

        /// <summary>
        /// Reports the group box as the panel's one section head.
        /// </summary>
        public Control[] SectionHeads
        {
            get { return new Control[] { grpCustomFields }; }
        }
        #endregion IPreferencePanel Members

        #region Constructor
        public PreferencePage8()
        {   
            // This must run first, because every control field used below is created there and is
            // null until then.
            InitializeComponent();
            
            grpCustomFields.Label = lblCustomFields;
            // Assigning Text in code is not limited by the designer's MaxLength of 30, which only
            // caps typing. A longer stored value therefore shows in full.
            txtUserField21.Text = Configuration.UserField21;
            txtUserField22.Text = Configuration.UserField22;
            txtUserField23.Text = Configuration.UserField23;
            txtUserField24.Text = Configuration.UserField24;
            txtUserField25.Text = Configuration.UserField25;
            txtUserField26.Text = Configuration.UserField26;
            txtUserField27.Text = Configuration.UserField27;
            txtUserField28.Text = Configuration.UserField28;
            txtUserField29.Text = Configuration.UserField29;
            txtUserField30.Text = Configuration.UserField30;
            txtUserField31.Text = Configuration.UserField31;
            txtUserField32.Text = Configuration.UserField32;
            txtUserField33.Text = Configuration.UserField33;
            txtUserField34.Text = Configuration.UserField34;
            txtUserField35.Text = Configuration.UserField35;
            txtUserField36.Text = Configuration.UserField36;
            txtUserField37.Text = Configuration.UserField37;
            txtUserField38.Text = Configuration.UserField38;
            txtUserField39.Text = Configuration.UserField39;
            txtUserField40.Text = Configuration.UserField40;            
            
            // Replaces the designer's literal header text with the resource string, so the literal
            // in InitializeComponent is only what the designer shows.
            lblCustomFields.Text = Product.Resources.Strings.CustomFieldsforSiteDescription;
            // The panel starts hidden and stays hidden until something sets Visible to true.
            this.Visible = false;
        }        
        #endregion Constructor
        //*****************************************************************************************
        public string TrimText(TextBox txt)
        {
            return txt.Text.Trim();
        }
        //*****************************************************************************************
        public void UpdateConfigurationInMemory()
        {
            Configuration.UserField21 = TrimText(txtUserField21);
            Configuration.UserField22 = TrimText(txtUserField22);
            Configuration.UserField23 = TrimText(txtUserField23);
            Configuration.UserField24 = TrimText(txtUserField24);
            Configuration.UserField25 = TrimText(txtUserField25);
            Configuration.UserField26 = TrimText(txtUserField26);
            Configuration.UserField27 = TrimText(txtUserField27);
            Configuration.UserField28 = TrimText(txtUserField28);
            Configuration.UserField29 = TrimText(txtUserField29);
            Configuration.UserField30 = TrimText(txtUserField30);
            Configuration.UserField31 = TrimText(txtUserField31);
            Configuration.UserField32 = TrimText(txtUserField32);
            Configuration.UserField33 = TrimText(txtUserField33);
            Configuration.UserField34 = TrimText(txtUserField34);
            Configuration.UserField35 = TrimText(txtUserField35);
            Configuration.UserField36 = TrimText(txtUserField36);
            Configuration.UserField37 = TrimText(txtUserField37);
            Configuration.UserField38 = TrimText(txtUserField38);
            Configuration.UserField39 = TrimText(txtUserField39);
            Configuration.UserField40 = TrimText(txtUserField40);
        }
        
        /// <summary>
        /// The m_disposed check makes repeated calls do nothing. With disposing true, the method
        /// disposes components and drops the references to every control field. base.Dispose sits
        /// in the finally block, so it runs even if that work throws.
        /// </summary>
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

                        grpCustomFields = null;
                        lblCustomFields = null;
                        lblUserField21 = null;
                        lblUserField22 = null;
                        lblUserField23 = null;
                        lblUserField24 = null;
                        lblUserField25 = null;
                        lblUserField26 = null;
                        lblUserField27 = null;
                        lblUserField28 = null;
                        lblUserField29 = null;
                        lblUserField30 = null;
                        lblUserField31 = null;
                        lblUserField32 = null;
                        lblUserField33 = null;
                        lblUserField34 = null;
                        lblUserField35 = null;
                        lblUserField36 = null;
                        lblUserField37 = null;
                        lblUserField38 = null;
                        lblUserField39 = null;
                        lblUserField40 = null;
                        txtUserField21 = null;
                        txtUserField22 = null;
                        txtUserField23 = null;
                        txtUserField24 = null;
                        txtUserField25 = null;
                        txtUserField26 = null;
                        txtUserField27 = null;
                        txtUserField28 = null;
                        txtUserField29 = null;
                        txtUserField30 = null;
                        txtUserField31 = null;
                        txtUserField32 = null;
                        txtUserField33 = null;
                        txtUserField34 = null;
                        txtUserField35 = null;
                        txtUserField36 = null;
                        txtUserField37 = null;
                        txtUserField38 = null;
                        txtUserField39 = null;
                        txtUserField40 = null;
                    }
                    // The flag is set only after the managed cleanup finishes. If that cleanup
                    // throws, the flag stays false, yet base.Dispose still runs.
                    m_disposed = true;
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
        }
        #region Private controlstuff
        /// <summary>
        /// Set true by the first Dispose call that completes, so later calls skip all cleanup.
        /// </summary>
        private bool m_disposed; 
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblCustomFields;
        private System.Windows.Forms.Label lblUserField21;
        private System.Windows.Forms.Label lblUserField22;
        /// <summary>
        /// Each txtUserFieldN holds Configuration.UserFieldN, and the label with the same number is
        /// its caption.
        /// </summary>
        private System.Windows.Forms.TextBox txtUserField21;
        private System.Windows.Forms.TextBox txtUserField22;
        /// <summary>
        /// The parent of every other control on the page. The page itself adds only this box.
        /// </summary>
        private Ui.GroupBox grpCustomFields;
        private System.Windows.Forms.Label lblUserField29;
        private System.Windows.Forms.Label lblUserField30;
        private System.Windows.Forms.TextBox txtUserField29;
        private System.Windows.Forms.TextBox txtUserField30;
        private System.Windows.Forms.Label lblUserField27;
        private System.Windows.Forms.Label lblUserField28;
        private System.Windows.Forms.TextBox txtUserField27;
        private System.Windows.Forms.TextBox txtUserField28;
        private System.Windows.Forms.Label lblUserField25;
        private System.Windows.Forms.Label lblUserField26;
        private System.Windows.Forms.TextBox txtUserField25;
        private System.Windows.Forms.TextBox txtUserField26;
        private System.Windows.Forms.Label lblUserField23;
        private System.Windows.Forms.Label lblUserField24;
        private System.Windows.Forms.TextBox txtUserField23;
        private System.Windows.Forms.TextBox txtUserField24;
        private System.Windows.Forms.Label lblUserField39;
        private System.Windows.Forms.Label lblUserField40;
        private System.Windows.Forms.TextBox txtUserField39;
        private System.Windows.Forms.TextBox txtUserField40;
        private System.Windows.Forms.Label lblUserField37;
        private System.Windows.Forms.Label lblUserField38;
        private System.Windows.Forms.TextBox txtUserField37;
        private System.Windows.Forms.TextBox txtUserField38;
        private System.Windows.Forms.Label lblUserField35;
        private System.Windows.Forms.Label lblUserField36;
        private System.Windows.Forms.TextBox txtUserField35;
        private System.Windows.Forms.TextBox txtUserField36;
        private System.Windows.Forms.Label lblUserField33;
        private System.Windows.Forms.Label lblUserField34;
        private System.Windows.Forms.TextBox txtUserField33;
        private System.Windows.Forms.TextBox txtUserField34;
        private System.Windows.Forms.Label lblUserField31;
        private System.Windows.Forms.Label lblUserField32;
        private System.Windows.Forms.TextBox txtUserField31;
        private System.Windows.Forms.TextBox txtUserField32;
       


        /// <summary>
        /// Creates the controls and places them inside the group box. Fields 21 to 30 sit in a left
        /// column at x 112, and fields 31 to 40 in a right column at x 419. The rows step
        /// alternately 27 and 29 pixels from y 43, giving 43, 70, 99, 126 and so on. Tab indexes
        /// run 0 to 26 down the left column and 43 to 52 down the right, so Tab walks the left
        /// column first. SuspendLayout and ResumeLayout(false) hold layout until every property is
        /// set. Dpi scaling against 96 enlarges the page on denser screens; at 144 DPI, the 628 by
        /// 412 page becomes 942 by 618.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpCustomFields = new Ui.GroupBox();
            this.lblUserField39 = new System.Windows.Forms.Label();
            this.lblUserField40 = new System.Windows.Forms.Label();
            this.txtUserField39 = new System.Windows.Forms.TextBox();
            this.txtUserField40 = new System.Windows.Forms.TextBox();
            this.lblUserField37 = new System.Windows.Forms.Label();
            this.lblUserField38 = new System.Windows.Forms.Label();
            this.txtUserField37 = new System.Windows.Forms.TextBox();
            this.txtUserField38 = new System.Windows.Forms.TextBox();
            this.lblUserField35 = new System.Windows.Forms.Label();
            this.lblUserField36 = new System.Windows.Forms.Label();
            this.txtUserField35 = new System.Windows.Forms.TextBox();
            this.txtUserField36 = new System.Windows.Forms.TextBox();
            this.lblUserField33 = new System.Windows.Forms.Label();
            this.lblUserField34 = new System.Windows.Forms.Label();
            this.txtUserField33 = new System.Windows.Forms.TextBox();
            this.txtUserField34 = new System.Windows.Forms.TextBox();
            this.lblUserField31 = new System.Windows.Forms.Label();
            this.lblUserField32 = new System.Windows.Forms.Label();
            this.txtUserField31 = new System.Windows.Forms.TextBox();
            this.txtUserField32 = new System.Windows.Forms.TextBox();
            this.lblUserField29 = new System.Windows.Forms.Label();
            this.lblUserField30 = new System.Windows.Forms.Label();
            this.txtUserField29 = new System.Windows.Forms.TextBox();
            this.txtUserField30 = new System.Windows.Forms.TextBox();
            this.lblUserField27 = new System.Windows.Forms.Label();
            this.lblUserField28 = new System.Windows.Forms.Label();
            this.txtUserField27 = new System.Windows.Forms.TextBox();
            this.txtUserField28 = new System.Windows.Forms.TextBox();
            this.lblUserField25 = new System.Windows.Forms.Label();
            this.lblUserField26 = new System.Windows.Forms.Label();
            this.txtUserField25 = new System.Windows.Forms.TextBox();
            this.txtUserField26 = new System.Windows.Forms.TextBox();
            this.lblUserField23 = new System.Windows.Forms.Label();
            this.lblUserField24 = new System.Windows.Forms.Label();
            this.txtUserField23 = new System.Windows.Forms.TextBox();
            this.txtUserField24 = new System.Windows.Forms.TextBox();
            this.lblCustomFields = new System.Windows.Forms.Label();
            this.lblUserField21 = new System.Windows.Forms.Label();
            this.lblUserField22 = new System.Windows.Forms.Label();
            this.txtUserField21 = new System.Windows.Forms.TextBox();
            this.txtUserField22 = new System.Windows.Forms.TextBox();
            this.grpCustomFields.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpCustomFields
            // 
            this.grpCustomFields.Controls.Add(this.lblUserField39);
            this.grpCustomFields.Controls.Add(this.lblUserField40);
            this.grpCustomFields.Controls.Add(this.txtUserField39);
            this.grpCustomFields.Controls.Add(this.txtUserField40);
            this.grpCustomFields.Controls.Add(this.lblUserField37);
            this.grpCustomFields.Controls.Add(this.lblUserField38);
            this.grpCustomFields.Controls.Add(this.txtUserField37);
            this.grpCustomFields.Controls.Add(this.txtUserField38);
            this.grpCustomFields.Controls.Add(this.lblUserField35);
            this.grpCustomFields.Controls.Add(this.lblUserField36);
            this.grpCustomFields.Controls.Add(this.txtUserField35);
            this.grpCustomFields.Controls.Add(this.txtUserField36);
            this.grpCustomFields.Controls.Add(this.lblUserField33);
            this.grpCustomFields.Controls.Add(this.lblUserField34);
            this.grpCustomFields.Controls.Add(this.txtUserField33);
            this.grpCustomFields.Controls.Add(this.txtUserField34);
            this.grpCustomFields.Controls.Add(this.lblUserField31);
            this.grpCustomFields.Controls.Add(this.lblUserField32);
            this.grpCustomFields.Controls.Add(this.txtUserField31);
            this.grpCustomFields.Controls.Add(this.txtUserField32);
            this.grpCustomFields.Controls.Add(this.lblUserField29);
            this.grpCustomFields.Controls.Add(this.lblUserField30);
            this.grpCustomFields.Controls.Add(this.txtUserField29);
            this.grpCustomFields.Controls.Add(this.txtUserField30);
            this.grpCustomFields.Controls.Add(this.lblUserField27);
            this.grpCustomFields.Controls.Add(this.lblUserField28);
            this.grpCustomFields.Controls.Add(this.txtUserField27);
            this.grpCustomFields.Controls.Add(this.txtUserField28);
            this.grpCustomFields.Controls.Add(this.lblUserField25);
            this.grpCustomFields.Controls.Add(this.lblUserField26);
            this.grpCustomFields.Controls.Add(this.txtUserField25);
            this.grpCustomFields.Controls.Add(this.txtUserField26);
            this.grpCustomFields.Controls.Add(this.lblUserField23);
            this.grpCustomFields.Controls.Add(this.lblUserField24);
            this.grpCustomFields.Controls.Add(this.txtUserField23);
            this.grpCustomFields.Controls.Add(this.txtUserField24);
            this.grpCustomFields.Controls.Add(this.lblCustomFields);
            this.grpCustomFields.Controls.Add(this.lblUserField21);
            this.grpCustomFields.Controls.Add(this.lblUserField22);
            this.grpCustomFields.Controls.Add(this.txtUserField21);
            this.grpCustomFields.Controls.Add(this.txtUserField22);
            this.grpCustomFields.Location = new System.Drawing.Point(5, 3);
            this.grpCustomFields.Name = "grpCustomFields";
            this.grpCustomFields.Size = new System.Drawing.Size(620, 406);
            // 
            // lblUserField39
            // 
            this.lblUserField39.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblUserField39.Location = new System.Drawing.Point(310, 271);
            this.lblUserField39.Name = "lblUserField39";
            this.lblUserField39.Size = new System.Drawing.Size(103, 20);
            this.lblUserField39.Text = "User Field 39";
            this.lblUserField39.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblUserField40
            // 
            this.lblUserField40.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblUserField40.Location = new System.Drawing.Point(310, 297);
            this.lblUserField40.Name = "lblUserField40";
            this.lblUserField40.Size = new System.Drawing.Size(103, 20);
            this.lblUserField40.Text = "User Field 40";
            this.lblUserField40.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtUserField39
            // 
            this.txtUserField39.Location = new System.Drawing.Point(419, 267);
            this.txtUserField39.MaxLength = 30;
            this.txtUserField39.Name = "txtUserField39";
            this.txtUserField39.Size = new System.Drawing.Size(156, 23);
            this.txtUserField39.TabIndex = 51;
            // 
            // txtUserField40
            // 
            this.txtUserField40.Location = new System.Drawing.Point(419, 294);
            this.txtUserField40.MaxLength = 30;
            this.txtUserField40.Name = "txtUserField40";
            this.txtUserField40.Size = new System.Drawing.Size(156, 23);
            this.txtUserField40.TabIndex = 52;
            // 
            // lblUserField37
            // 
            this.lblUserField37.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblUserField37.Location = new System.Drawing.Point(310, 215);
            this.lblUserField37.Name = "lblUserField37";
            this.lblUserField37.Size = new System.Drawing.Size(103, 20);
            this.lblUserField37.Text = "User Field 37";
            this.lblUserField37.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblUserField38
            // 
            this.lblUserField38.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblUserField38.Location = new System.Drawing.Point(310, 241);
            this.lblUserField38.Name = "lblUserField38";
            this.lblUserField38.Size = new System.Drawing.Size(103, 20);
            this.lblUserField38.Text = "User Field 38";
            this.lblUserField38.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtUserField37
            // 
            this.txtUserField37.Location = new System.Drawing.Point(419, 211);
            this.txtUserField37.MaxLength = 30;
            this.txtUserField37.Name = "txtUserField37";
            this.txtUserField37.Size = new System.Drawing.Size(156, 23);
            this.txtUserField37.TabIndex = 49;
            // 
            // txtUserField38
            // 
            this.txtUserField38.Location = new System.Drawing.Point(419, 238);
            this.txtUserField38.MaxLength = 30;
            this.txtUserField38.Name = "txtUserField38";
            this.txtUserField38.Size = new System.Drawing.Size(156, 23);
            this.txtUserField38.TabIndex = 50;
            // 
            // lblUserField35
            // 
            this.lblUserField35.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblUserField35.Location = new System.Drawing.Point(310, 159);
            this.lblUserField35.Name = "lblUserField35";
            this.lblUserField35.Size = new System.Drawing.Size(103, 20);
            this.lblUserField35.Text = "User Field 35";
            this.lblUserField35.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblUserField36
            // 
            this.lblUserField36.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblUserField36.Location = new System.Drawing.Point(310, 185);
            this.lblUserField36.Name = "lblUserField36";
            this.lblUserField36.Size = new System.Drawing.Size(103, 20);
            this.lblUserField36.Text = "User Field 36";
            this.lblUserField36.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtUserField35
            // 
            this.txtUserField35.Location = new System.Drawing.Point(419, 155);
            this.txtUserField35.MaxLength = 30;
            this.txtUserField35.Name = "txtUserField35";
            this.txtUserField35.Size = new System.Drawing.Size(156, 23);
            this.txtUserField35.TabIndex = 47;
            // 
            // txtUserField36
            // 
            this.txtUserField36.Location = new System.Drawing.Point(419, 182);
            this.txtUserField36.MaxLength = 30;
            this.txtUserField36.Name = "txtUserField36";
            this.txtUserField36.Size = new System.Drawing.Size(156, 23);
            this.txtUserField36.TabIndex = 48;
            // 
            // lblUserField33
            // 
            this.lblUserField33.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblUserField33.Location = new System.Drawing.Point(310, 103);
            this.lblUserField33.Name = "lblUserField33";
            this.lblUserField33.Size = new System.Drawing.Size(103, 20);
            this.lblUserField33.Text = "User Field 33";
            this.lblUserField33.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblUserField34
            // 
            this.lblUserField34.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblUserField34.Location = new System.Drawing.Point(310, 129);
            this.lblUserField34.Name = "lblUserField34";
            this.lblUserField34.Size = new System.Drawing.Size(103, 20);
            this.lblUserField34.Text = "User Field 34";
            this.lblUserField34.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtUserField33
            // 
            this.txtUserField33.Location = new System.Drawing.Point(419, 99);
            this.txtUserField33.MaxLength = 30;
            this.txtUserField33.Name = "txtUserField33";
            this.txtUserField33.Size = new System.Drawing.Size(156, 23);
            this.txtUserField33.TabIndex = 45;
            // 
            // txtUserField34
            // 
            this.txtUserField34.Location = new System.Drawing.Point(419, 126);
            this.txtUserField34.MaxLength = 30;
            this.txtUserField34.Name = "txtUserField34";
            this.txtUserField34.Size = new System.Drawing.Size(156, 23);
            this.txtUserField34.TabIndex = 46;
            // 
            // lblUserField31
            // 
            this.lblUserField31.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblUserField31.Location = new System.Drawing.Point(310, 47);
            this.lblUserField31.Name = "lblUserField31";
            this.lblUserField31.Size = new System.Drawing.Size(103, 20);
            this.lblUserField31.Text = "User Field 31";
            this.lblUserField31.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblUserField32
            // 
            this.lblUserField32.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblUserField32.Location = new System.Drawing.Point(310, 73);
            this.lblUserField32.Name = "lblUserField32";
            this.lblUserField32.Size = new System.Drawing.Size(103, 20);
            this.lblUserField32.Text = "User Field 32";
            this.lblUserField32.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtUserField31
            // 
            this.txtUserField31.Location = new System.Drawing.Point(419, 43);
            this.txtUserField31.MaxLength = 30;
            this.txtUserField31.Name = "txtUserField31";
            this.txtUserField31.Size = new System.Drawing.Size(156, 23);
            this.txtUserField31.TabIndex = 43;
            // 
            // txtUserField32
            // 
            this.txtUserField32.Location = new System.Drawing.Point(419, 70);
            this.txtUserField32.MaxLength = 30;
            this.txtUserField32.Name = "txtUserField32";
            this.txtUserField32.Size = new System.Drawing.Size(156, 23);
            this.txtUserField32.TabIndex = 44;
            // 
            // lblUserField29
            // 
            this.lblUserField29.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblUserField29.Location = new System.Drawing.Point(4, 271);
            this.lblUserField29.Name = "lblUserField29";
            this.lblUserField29.Size = new System.Drawing.Size(103, 20);
            this.lblUserField29.Text = "User Field 29";
            this.lblUserField29.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblUserField30
            // 
            this.lblUserField30.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblUserField30.Location = new System.Drawing.Point(4, 297);
            this.lblUserField30.Name = "lblUserField30";
            this.lblUserField30.Size = new System.Drawing.Size(103, 20);
            this.lblUserField30.Text = "User Field 30";
            this.lblUserField30.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtUserField29
            // 
            this.txtUserField29.Location = new System.Drawing.Point(112, 267);
            this.txtUserField29.MaxLength = 30;
            this.txtUserField29.Name = "txtUserField29";
            this.txtUserField29.Size = new System.Drawing.Size(156, 23);
            this.txtUserField29.TabIndex = 25;
            // 
            // txtUserField30
            // 
            this.txtUserField30.Location = new System.Drawing.Point(112, 294);
            this.txtUserField30.MaxLength = 30;
            this.txtUserField30.Name = "txtUserField30";
            this.txtUserField30.Size = new System.Drawing.Size(156, 23);
            this.txtUserField30.TabIndex = 26;
            // 
            // lblUserField27
            // 
            this.lblUserField27.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblUserField27.Location = new System.Drawing.Point(4, 215);
            this.lblUserField27.Name = "lblUserField27";
            this.lblUserField27.Size = new System.Drawing.Size(103, 20);
            this.lblUserField27.Text = "User Field 27";
            this.lblUserField27.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblUserField28
            // 
            this.lblUserField28.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblUserField28.Location = new System.Drawing.Point(4, 241);
            this.lblUserField28.Name = "lblUserField28";
            this.lblUserField28.Size = new System.Drawing.Size(103, 20);
            this.lblUserField28.Text = "User Field 28";
            this.lblUserField28.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtUserField27
            // 
            this.txtUserField27.Location = new System.Drawing.Point(112, 211);
            this.txtUserField27.MaxLength = 30;
            this.txtUserField27.Name = "txtUserField27";
            this.txtUserField27.Size = new System.Drawing.Size(156, 23);
            this.txtUserField27.TabIndex = 15;
            // 
            // txtUserField28
            // 
            this.txtUserField28.Location = new System.Drawing.Point(112, 238);
            this.txtUserField28.MaxLength = 30;
            this.txtUserField28.Name = "txtUserField28";
            this.txtUserField28.Size = new System.Drawing.Size(156, 23);
            this.txtUserField28.TabIndex = 16;
            // 
            // lblUserField25
            // 
            this.lblUserField25.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblUserField25.Location = new System.Drawing.Point(4, 159);
            this.lblUserField25.Name = "lblUserField25";
            this.lblUserField25.Size = new System.Drawing.Size(103, 20);
            this.lblUserField25.Text = "User Field 25";
            this.lblUserField25.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblUserField26
            // 
            this.lblUserField26.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblUserField26.Location = new System.Drawing.Point(4, 185);
            this.lblUserField26.Name = "lblUserField26";
            this.lblUserField26.Size = new System.Drawing.Size(103, 20);
            this.lblUserField26.Text = "User Field 26";
            this.lblUserField26.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtUserField25
            // 
            this.txtUserField25.Location = new System.Drawing.Point(112, 155);
            this.txtUserField25.MaxLength = 30;
            this.txtUserField25.Name = "txtUserField25";
            this.txtUserField25.Size = new System.Drawing.Size(156, 23);
            this.txtUserField25.TabIndex = 13;
            // 
            // txtUserField26
            // 
            this.txtUserField26.Location = new System.Drawing.Point(112, 182);
            this.txtUserField26.MaxLength = 30;
            this.txtUserField26.Name = "txtUserField26";
            this.txtUserField26.Size = new System.Drawing.Size(156, 23);
            this.txtUserField26.TabIndex = 14;
            // 
            // lblUserField23
            // 
            this.lblUserField23.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblUserField23.Location = new System.Drawing.Point(4, 103);
            this.lblUserField23.Name = "lblUserField23";
            this.lblUserField23.Size = new System.Drawing.Size(103, 20);
            this.lblUserField23.Text = "User Field 23";
            this.lblUserField23.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblUserField24
            // 
            this.lblUserField24.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblUserField24.Location = new System.Drawing.Point(4, 129);
            this.lblUserField24.Name = "lblUserField24";
            this.lblUserField24.Size = new System.Drawing.Size(103, 20);
            this.lblUserField24.Text = "User Field 24";
            this.lblUserField24.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtUserField23
            // 
            this.txtUserField23.Location = new System.Drawing.Point(112, 99);
            this.txtUserField23.MaxLength = 30;
            this.txtUserField23.Name = "txtUserField23";
            this.txtUserField23.Size = new System.Drawing.Size(156, 23);
            this.txtUserField23.TabIndex = 5;
            // 
            // txtUserField24
            // 
            this.txtUserField24.Location = new System.Drawing.Point(112, 126);
            this.txtUserField24.MaxLength = 30;
            this.txtUserField24.Name = "txtUserField24";
            this.txtUserField24.Size = new System.Drawing.Size(156, 23);
            this.txtUserField24.TabIndex = 6;
            // 
            // lblCustomFields
            // 
            this.lblCustomFields.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblCustomFields.Location = new System.Drawing.Point(3, 3);
            this.lblCustomFields.Name = "lblCustomFields";
            this.lblCustomFields.Size = new System.Drawing.Size(257, 20);
            this.lblCustomFields.Text = "Custom Fields for Site Description";
            // 
            // lblUserField21
            // 
            this.lblUserField21.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblUserField21.Location = new System.Drawing.Point(4, 47);
            this.lblUserField21.Name = "lblUserField21";
            this.lblUserField21.Size = new System.Drawing.Size(103, 20);
            this.lblUserField21.Text = "User Field 21";
            this.lblUserField21.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblUserField22
            // 
            this.lblUserField22.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblUserField22.Location = new System.Drawing.Point(4, 73);
            this.lblUserField22.Name = "lblUserField22";
            this.lblUserField22.Size = new System.Drawing.Size(103, 20);
            this.lblUserField22.Text = "User Field 22";
            this.lblUserField22.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtUserField21
            // 
            this.txtUserField21.Location = new System.Drawing.Point(112, 43);
            this.txtUserField21.MaxLength = 30;
            this.txtUserField21.Name = "txtUserField21";
            this.txtUserField21.Size = new System.Drawing.Size(156, 23);
            this.txtUserField21.TabIndex = 0;
            // 
            // txtUserField22
            // 
            this.txtUserField22.Location = new System.Drawing.Point(112, 70);
            this.txtUserField22.MaxLength = 30;
            this.txtUserField22.Name = "txtUserField22";
            this.txtUserField22.Size = new System.Drawing.Size(156, 23);
            this.txtUserField22.TabIndex = 1;
            // 
            // PreferencePage8
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.grpCustomFields);
            this.Name = "PreferencePage8";
            this.Size = new System.Drawing.Size(628, 412);
            this.grpCustomFields.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion Private controlstuff

        
    }
}
