namespace Product.Forms
{
	partial class frmAmrEditor
	{
		private System.ComponentModel.IContainer components;
		internal System.Windows.Forms.ComboBox cboEnabled;
		internal System.Windows.Forms.Label lblEnabled;
		internal System.Windows.Forms.TextBox txtCatNum;
		internal System.Windows.Forms.Label lblCatNumber;
		internal System.Windows.Forms.TextBox txtModelEditor;
		internal System.Windows.Forms.Label lblModel;
		internal System.Windows.Forms.ComboBox cboManufEditor;
		internal System.Windows.Forms.Label lblManufacturer;
		private System.Windows.Forms.ListView lv;
		private System.Windows.Forms.Panel pnlEditor;
		private bool m_disposed;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (m_disposed) return;

			try
			{
				if (disposing)
				{
					if (components != null)
						components.Dispose();

					this.cboEnabled = null;
					this.lblEnabled = null;
					this.txtCatNum = null;
					this.lblCatNumber = null;
					this.txtModelEditor = null;
					this.lblModel = null;
					this.cboManufEditor = null;
					this.lblManufacturer = null;
					this.lv = null;
					this.pnlEditor = null;
				}
				m_disposed = true;
			}
			finally
			{
				base.Dispose(disposing);
			}
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.cboEnabled = new System.Windows.Forms.ComboBox();
			this.lblEnabled = new System.Windows.Forms.Label();
			this.txtCatNum = new System.Windows.Forms.TextBox();
			this.lblCatNumber = new System.Windows.Forms.Label();
			this.txtModelEditor = new System.Windows.Forms.TextBox();
			this.lblModel = new System.Windows.Forms.Label();
			this.cboManufEditor = new System.Windows.Forms.ComboBox();
			this.lblManufacturer = new System.Windows.Forms.Label();
			this.lv = new System.Windows.Forms.ListView();
			this.pnlEditor = new System.Windows.Forms.Panel();
			this.pnlEditor.SuspendLayout();
			this.SuspendLayout();
			// 
			// cboEnabled
			// 
			this.cboEnabled.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.cboEnabled.Location = new System.Drawing.Point(466, 14);
			this.cboEnabled.Name = "cboEnabled";
			this.cboEnabled.Size = new System.Drawing.Size(151, 26);
			this.cboEnabled.TabIndex = 28;
			// 
			// lblEnabled
			// 
			this.lblEnabled.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.lblEnabled.Location = new System.Drawing.Point(384, 14);
			this.lblEnabled.Name = "lblEnabled";
			this.lblEnabled.Size = new System.Drawing.Size(75, 23);
			this.lblEnabled.Text = "Enabled";
			this.lblEnabled.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtCatNum
			// 
			this.txtCatNum.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.txtCatNum.Location = new System.Drawing.Point(129, 80);
			this.txtCatNum.MaxLength = 16;
			this.txtCatNum.Name = "txtCatNum";
			this.txtCatNum.Size = new System.Drawing.Size(249, 26);
			this.txtCatNum.TabIndex = 22;
			// 
			// lblCatNumber
			// 
			this.lblCatNumber.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.lblCatNumber.Location = new System.Drawing.Point(23, 82);
			this.lblCatNumber.Name = "lblCatNumber";
			this.lblCatNumber.Size = new System.Drawing.Size(100, 23);
			this.lblCatNumber.Text = "Cat #";
			this.lblCatNumber.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtModelEditor
			// 
			this.txtModelEditor.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.txtModelEditor.Location = new System.Drawing.Point(129, 47);
			this.txtModelEditor.MaxLength = 16;
			this.txtModelEditor.Name = "txtModelEditor";
			this.txtModelEditor.Size = new System.Drawing.Size(249, 26);
			this.txtModelEditor.TabIndex = 21;
			this.txtModelEditor.Text = "sample";
			// 
			// lblModel
			// 
			this.lblModel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.lblModel.Location = new System.Drawing.Point(23, 49);
			this.lblModel.Name = "lblModel";
			this.lblModel.Size = new System.Drawing.Size(100, 23);
			this.lblModel.Text = "Model";
			this.lblModel.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// cboManufEditor
			// 
			this.cboManufEditor.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.cboManufEditor.Location = new System.Drawing.Point(129, 14);
			this.cboManufEditor.Name = "cboManufEditor";
			this.cboManufEditor.Size = new System.Drawing.Size(249, 26);
			this.cboManufEditor.TabIndex = 20;
			// 
			// lblManufacturer
			// 
			this.lblManufacturer.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.lblManufacturer.Location = new System.Drawing.Point(3, 14);
			this.lblManufacturer.Name = "lblManufacturer";
			this.lblManufacturer.Size = new System.Drawing.Size(120, 23);
			this.lblManufacturer.Text = "Manufacturer";
			this.lblManufacturer.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lv
			// 
			this.lv.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.lv.FullRowSelect = true;
			this.lv.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lv.Location = new System.Drawing.Point(9, 40);
			this.lv.Name = "lv";
			this.lv.Size = new System.Drawing.Size(620, 277);
			this.lv.TabIndex = 19;
			this.lv.View = System.Windows.Forms.View.Details;
			// 
			// pnlEditor
			// 
			this.pnlEditor.Controls.Add(this.lblManufacturer);
			this.pnlEditor.Controls.Add(this.cboEnabled);
			this.pnlEditor.Controls.Add(this.cboManufEditor);
			this.pnlEditor.Controls.Add(this.lblEnabled);
			this.pnlEditor.Controls.Add(this.lblModel);
			this.pnlEditor.Controls.Add(this.txtCatNum);
			this.pnlEditor.Controls.Add(this.txtModelEditor);
			this.pnlEditor.Controls.Add(this.lblCatNumber);
			this.pnlEditor.Location = new System.Drawing.Point(9, 323);
			this.pnlEditor.Name = "pnlEditor";
			this.pnlEditor.Size = new System.Drawing.Size(620, 118);
			// 
			// frmAmrEditor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.Controls.Add(this.pnlEditor);
			this.Controls.Add(this.lv);
			this.Name = "frmAmrEditor";
			this.Text = "AMR Editor";
			this.Load += new System.EventHandler(this.frmAmrEditor_Load);
			this.pnlEditor.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
