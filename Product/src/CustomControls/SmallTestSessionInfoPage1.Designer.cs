namespace Product.CustomControls {
	partial class SmallTestSessionInfoPage1 {
		/// <summary> 
		/// Required designer variable.
		/// </summary>
        private System.ComponentModel.IContainer components;

        private Ui.GroupBox grpCustomTestParameters;
        private System.Windows.Forms.Label lblCustomTestParameters;

        private System.Windows.Forms.Label lblUts31;
        private System.Windows.Forms.Label lblUts32;
        private System.Windows.Forms.Label lblUts11;
        private System.Windows.Forms.Label lblUts21;
        private System.Windows.Forms.Label lblUts23;
        private System.Windows.Forms.Label lblUts12;
        private System.Windows.Forms.Label lblUts22;

        private System.Windows.Forms.TextBox txtUts32;
        private System.Windows.Forms.TextBox txtUts31;
        private System.Windows.Forms.TextBox txtUts21;
        private System.Windows.Forms.TextBox txtUts11;
        private System.Windows.Forms.TextBox txtUts22;
        private System.Windows.Forms.TextBox txtUts12;
        private System.Windows.Forms.TextBox txtUts13;
        private System.Windows.Forms.Label lblUts13;
        private System.Windows.Forms.TextBox txtUts23;

        private System.Windows.Forms.TextBox txtUts43;
        private System.Windows.Forms.TextBox txtUts42;
        private System.Windows.Forms.TextBox txtUts41;
        private System.Windows.Forms.TextBox txtUts33;
        private System.Windows.Forms.Label lblUts42;
        private System.Windows.Forms.Label lblUts43;
        private System.Windows.Forms.Label lblUts33;
        private System.Windows.Forms.Label lblUts41;

        private bool m_disposed = false;
        protected override void Dispose( bool disposing ) 
        {
            if (!m_disposed)
            {
                try
                {
                    if( disposing )
                    {
                        if (components != null)
                            components.Dispose();

                        grpCustomTestParameters = null;
                        lblCustomTestParameters = null;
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
                    }
                    m_disposed = true;
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
        }

		#region Component Designer generated code

        private void InitializeComponent()
        {
            grpCustomTestParameters = new Ui.GroupBox();
            txtUts43 = new System.Windows.Forms.TextBox();
            txtUts42 = new System.Windows.Forms.TextBox();
            txtUts41 = new System.Windows.Forms.TextBox();
            txtUts33 = new System.Windows.Forms.TextBox();
            lblUts42 = new System.Windows.Forms.Label();
            lblUts43 = new System.Windows.Forms.Label();
            lblUts33 = new System.Windows.Forms.Label();
            lblUts41 = new System.Windows.Forms.Label();
            txtUts23 = new System.Windows.Forms.TextBox();
            txtUts13 = new System.Windows.Forms.TextBox();
            txtUts32 = new System.Windows.Forms.TextBox();
            txtUts31 = new System.Windows.Forms.TextBox();
            txtUts22 = new System.Windows.Forms.TextBox();
            txtUts21 = new System.Windows.Forms.TextBox();
            txtUts12 = new System.Windows.Forms.TextBox();
            txtUts11 = new System.Windows.Forms.TextBox();
            lblUts13 = new System.Windows.Forms.Label();
            lblUts23 = new System.Windows.Forms.Label();
            lblUts31 = new System.Windows.Forms.Label();
            lblUts32 = new System.Windows.Forms.Label();
            lblUts12 = new System.Windows.Forms.Label();
            lblUts22 = new System.Windows.Forms.Label();
            lblUts11 = new System.Windows.Forms.Label();
            lblUts21 = new System.Windows.Forms.Label();
            lblCustomTestParameters = new System.Windows.Forms.Label();
            grpCustomTestParameters.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpCustomTestParameters
            // 
            grpCustomTestParameters.Controls.Add(this.txtUts43);
            grpCustomTestParameters.Controls.Add(this.txtUts42);
            grpCustomTestParameters.Controls.Add(this.txtUts41);
            grpCustomTestParameters.Controls.Add(this.txtUts33);
            grpCustomTestParameters.Controls.Add(this.lblUts42);
            grpCustomTestParameters.Controls.Add(this.lblUts43);
            grpCustomTestParameters.Controls.Add(this.lblUts33);
            grpCustomTestParameters.Controls.Add(this.lblUts41);
            grpCustomTestParameters.Controls.Add(this.txtUts23);
            grpCustomTestParameters.Controls.Add(this.txtUts13);
            grpCustomTestParameters.Controls.Add(this.txtUts32);
            grpCustomTestParameters.Controls.Add(this.txtUts31);
            grpCustomTestParameters.Controls.Add(this.txtUts22);
            grpCustomTestParameters.Controls.Add(this.txtUts21);
            grpCustomTestParameters.Controls.Add(this.txtUts12);
            grpCustomTestParameters.Controls.Add(this.txtUts11);
            grpCustomTestParameters.Controls.Add(this.lblUts13);
            grpCustomTestParameters.Controls.Add(this.lblUts23);
            grpCustomTestParameters.Controls.Add(this.lblUts31);
            grpCustomTestParameters.Controls.Add(this.lblUts32);
            grpCustomTestParameters.Controls.Add(this.lblUts12);
            grpCustomTestParameters.Controls.Add(this.lblUts22);
            grpCustomTestParameters.Controls.Add(this.lblUts11);
            grpCustomTestParameters.Controls.Add(this.lblUts21);
            grpCustomTestParameters.Controls.Add(this.lblCustomTestParameters);
            grpCustomTestParameters.Location = new System.Drawing.Point(3, 3);
            grpCustomTestParameters.Name = "grpCustomTestParameters";
            grpCustomTestParameters.Size = new System.Drawing.Size(456, 190);
            // 
            // txtUts43
            // 
            this.txtUts43.Location = new System.Drawing.Point(313, 151);
            this.txtUts43.Name = "txtUts43";
            this.txtUts43.Size = new System.Drawing.Size(100, 23);
            this.txtUts43.TabIndex = 11;
            // 
            // txtUts42
            // 
            this.txtUts42.Location = new System.Drawing.Point(313, 124);
            this.txtUts42.Name = "txtUts42";
            this.txtUts42.Size = new System.Drawing.Size(100, 23);
            this.txtUts42.TabIndex = 10;
            // 
            // txtUts41
            // 
            this.txtUts41.Location = new System.Drawing.Point(313, 96);
            this.txtUts41.Name = "txtUts41";
            this.txtUts41.Size = new System.Drawing.Size(100, 23);
            this.txtUts41.TabIndex = 9;
            // 
            // txtUts33
            // 
            this.txtUts33.Location = new System.Drawing.Point(313, 69);
            this.txtUts33.Name = "txtUts33";
            this.txtUts33.Size = new System.Drawing.Size(100, 23);
            this.txtUts33.TabIndex = 8;
            // 
            // lblUts42
            // 
            this.lblUts42.Location = new System.Drawing.Point(225, 128);
            this.lblUts42.Name = "lblUts42";
            this.lblUts42.Size = new System.Drawing.Size(80, 20);
            this.lblUts42.Text = "42";
            this.lblUts42.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblUts43
            // 
            this.lblUts43.Location = new System.Drawing.Point(225, 155);
            this.lblUts43.Name = "lblUts43";
            this.lblUts43.Size = new System.Drawing.Size(80, 20);
            this.lblUts43.Text = "43";
            this.lblUts43.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblUts33
            // 
            this.lblUts33.Location = new System.Drawing.Point(225, 71);
            this.lblUts33.Name = "lblUts33";
            this.lblUts33.Size = new System.Drawing.Size(80, 20);
            this.lblUts33.Text = "33";
            this.lblUts33.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblUts41
            // 
            this.lblUts41.Location = new System.Drawing.Point(225, 98);
            this.lblUts41.Name = "lblUts41";
            this.lblUts41.Size = new System.Drawing.Size(80, 20);
            this.lblUts41.Text = "41";
            this.lblUts41.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtUts23
            // 
            this.txtUts23.Location = new System.Drawing.Point(100, 151);
            this.txtUts23.Name = "txtUts23";
            this.txtUts23.Size = new System.Drawing.Size(100, 23);
            this.txtUts23.TabIndex = 5;
            // 
            // txtUts13
            // 
            this.txtUts13.Location = new System.Drawing.Point(100, 69);
            this.txtUts13.Name = "txtUts13";
            this.txtUts13.Size = new System.Drawing.Size(100, 23);
            this.txtUts13.TabIndex = 2;
            // 
            // txtUts32
            // 
            this.txtUts32.Location = new System.Drawing.Point(313, 42);
            this.txtUts32.Name = "txtUts32";
            this.txtUts32.Size = new System.Drawing.Size(100, 23);
            this.txtUts32.TabIndex = 7;
            // 
            // txtUts31
            // 
            this.txtUts31.Location = new System.Drawing.Point(313, 16);
            this.txtUts31.Name = "txtUts31";
            this.txtUts31.Size = new System.Drawing.Size(100, 23);
            this.txtUts31.TabIndex = 6;
            // 
            // txtUts22
            // 
            this.txtUts22.Location = new System.Drawing.Point(100, 124);
            this.txtUts22.Name = "txtUts22";
            this.txtUts22.Size = new System.Drawing.Size(100, 23);
            this.txtUts22.TabIndex = 4;
            // 
            // txtUts21
            // 
            this.txtUts21.Location = new System.Drawing.Point(100, 96);
            this.txtUts21.Name = "txtUts21";
            this.txtUts21.Size = new System.Drawing.Size(100, 23);
            this.txtUts21.TabIndex = 3;
            // 
            // txtUts12
            // 
            this.txtUts12.Location = new System.Drawing.Point(100, 42);
            this.txtUts12.Name = "txtUts12";
            this.txtUts12.Size = new System.Drawing.Size(100, 23);
            this.txtUts12.TabIndex = 1;
            // 
            // txtUts11
            // 
            this.txtUts11.Location = new System.Drawing.Point(100, 16);
            this.txtUts11.Name = "txtUts11";
            this.txtUts11.Size = new System.Drawing.Size(100, 23);
            this.txtUts11.TabIndex = 0;
            // 
            // lblUts13
            // 
            this.lblUts13.Location = new System.Drawing.Point(12, 72);
            this.lblUts13.Name = "lblUts13";
            this.lblUts13.Size = new System.Drawing.Size(80, 20);
            this.lblUts13.Text = "13";
            this.lblUts13.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblUts23
            // 
            this.lblUts23.Location = new System.Drawing.Point(12, 154);
            this.lblUts23.Name = "lblUts23";
            this.lblUts23.Size = new System.Drawing.Size(80, 20);
            this.lblUts23.Text = "23";
            this.lblUts23.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblUts31
            // 
            this.lblUts31.Location = new System.Drawing.Point(225, 19);
            this.lblUts31.Name = "lblUts31";
            this.lblUts31.Size = new System.Drawing.Size(80, 20);
            this.lblUts31.Text = "31";
            this.lblUts31.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblUts32
            // 
            this.lblUts32.Location = new System.Drawing.Point(225, 45);
            this.lblUts32.Name = "lblUts32";
            this.lblUts32.Size = new System.Drawing.Size(80, 20);
            this.lblUts32.Text = "32";
            this.lblUts32.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblUts12
            // 
            this.lblUts12.Location = new System.Drawing.Point(14, 45);
            this.lblUts12.Name = "lblUts12";
            this.lblUts12.Size = new System.Drawing.Size(80, 20);
            this.lblUts12.Text = "12";
            this.lblUts12.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblUts22
            // 
            this.lblUts22.Location = new System.Drawing.Point(14, 127);
            this.lblUts22.Name = "lblUts22";
            this.lblUts22.Size = new System.Drawing.Size(80, 20);
            this.lblUts22.Text = "22";
            this.lblUts22.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblUts11
            // 
            this.lblUts11.Location = new System.Drawing.Point(12, 19);
            this.lblUts11.Name = "lblUts11";
            this.lblUts11.Size = new System.Drawing.Size(80, 20);
            this.lblUts11.Text = "11";
            this.lblUts11.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblUts21
            // 
            this.lblUts21.Location = new System.Drawing.Point(12, 99);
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
            this.lblCustomTestParameters.Size = new System.Drawing.Size(399, 20);
            this.lblCustomTestParameters.Text = "Custom Test Parameters";
            // 
            // SmallTestSessionInfoPage1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(grpCustomTestParameters);
            this.Name = "SmallTestSessionInfoPage1";
            this.Size = new System.Drawing.Size(462, 205);
            grpCustomTestParameters.ResumeLayout(false);
            this.ResumeLayout(false);
        }
		#endregion
	}
}
