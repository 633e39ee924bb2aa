namespace Product.CustomControls
{
	partial class PreferencePage4
	{
		protected override void Dispose(bool disposing)
		{
			if (!m_disposed)
			{
				try
				{
					if (disposing)
					{
						if (components != null)
							components.Dispose();

						grpCustomFieldsForTestSession = null;
						lblCustomFieldsForTestSession = null;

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
						lblUts71 = null;
						lblUts72 = null;
						lblUts73 = null;
						lblUts81 = null;
						lblUts82 = null;
						lblUts83 = null;
						lblUts91 = null;
						lblUts92 = null;
						lblUts93 = null;
						lblUts101 = null;
						lblUts102 = null;
						lblUts103 = null;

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
						txtUts71 = null;
						txtUts72 = null;
						txtUts73 = null;
						txtUts81 = null;
						txtUts82 = null;
						txtUts83 = null;
						txtUts91 = null;
						txtUts92 = null;
						txtUts93 = null;
						txtUts101 = null;
						txtUts102 = null;
						txtUts103 = null;
					}
					m_disposed = true;
				}
				finally
				{
					// Call base class implementation.
					base.Dispose(disposing);
				}
			}

		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.grpCustomFieldsForTestSession = new Ui.GroupBox();
			this.lblUts103 = new System.Windows.Forms.Label();
			this.lblUts101 = new System.Windows.Forms.Label();
			this.lblUts93 = new System.Windows.Forms.Label();
			this.lblUts91 = new System.Windows.Forms.Label();
			this.lblUts83 = new System.Windows.Forms.Label();
			this.lblUts81 = new System.Windows.Forms.Label();
			this.lblUts102 = new System.Windows.Forms.Label();
			this.lblUts73 = new System.Windows.Forms.Label();
			this.lblUts92 = new System.Windows.Forms.Label();
			this.lblUts71 = new System.Windows.Forms.Label();
			this.lblUts82 = new System.Windows.Forms.Label();
			this.lblUts63 = new System.Windows.Forms.Label();
			this.lblUts72 = new System.Windows.Forms.Label();
			this.lblUts62 = new System.Windows.Forms.Label();
			this.lblUts61 = new System.Windows.Forms.Label();
			this.txtUts103 = new System.Windows.Forms.TextBox();
			this.txtUts102 = new System.Windows.Forms.TextBox();
			this.txtUts93 = new System.Windows.Forms.TextBox();
			this.txtUts92 = new System.Windows.Forms.TextBox();
			this.txtUts83 = new System.Windows.Forms.TextBox();
			this.txtUts82 = new System.Windows.Forms.TextBox();
			this.txtUts101 = new System.Windows.Forms.TextBox();
			this.txtUts73 = new System.Windows.Forms.TextBox();
			this.txtUts91 = new System.Windows.Forms.TextBox();
			this.txtUts72 = new System.Windows.Forms.TextBox();
			this.txtUts81 = new System.Windows.Forms.TextBox();
			this.txtUts63 = new System.Windows.Forms.TextBox();
			this.txtUts71 = new System.Windows.Forms.TextBox();
			this.txtUts62 = new System.Windows.Forms.TextBox();
			this.txtUts61 = new System.Windows.Forms.TextBox();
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
			this.lblUts51 = new System.Windows.Forms.Label();
			this.lblUts52 = new System.Windows.Forms.Label();
			this.lblUts53 = new System.Windows.Forms.Label();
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
			this.txtUts51 = new System.Windows.Forms.TextBox();
			this.txtUts52 = new System.Windows.Forms.TextBox();
			this.txtUts53 = new System.Windows.Forms.TextBox();
			this.grpCustomFieldsForTestSession.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpCustomFieldsForTestSession
			// 
			this.grpCustomFieldsForTestSession.Controls.Add(this.lblUts103);
			this.grpCustomFieldsForTestSession.Controls.Add(this.lblUts101);
			this.grpCustomFieldsForTestSession.Controls.Add(this.lblUts93);
			this.grpCustomFieldsForTestSession.Controls.Add(this.lblUts91);
			this.grpCustomFieldsForTestSession.Controls.Add(this.lblUts83);
			this.grpCustomFieldsForTestSession.Controls.Add(this.lblUts81);
			this.grpCustomFieldsForTestSession.Controls.Add(this.lblUts102);
			this.grpCustomFieldsForTestSession.Controls.Add(this.lblUts73);
			this.grpCustomFieldsForTestSession.Controls.Add(this.lblUts92);
			this.grpCustomFieldsForTestSession.Controls.Add(this.lblUts71);
			this.grpCustomFieldsForTestSession.Controls.Add(this.lblUts82);
			this.grpCustomFieldsForTestSession.Controls.Add(this.lblUts63);
			this.grpCustomFieldsForTestSession.Controls.Add(this.lblUts72);
			this.grpCustomFieldsForTestSession.Controls.Add(this.lblUts62);
			this.grpCustomFieldsForTestSession.Controls.Add(this.lblUts61);
			this.grpCustomFieldsForTestSession.Controls.Add(this.txtUts103);
			this.grpCustomFieldsForTestSession.Controls.Add(this.txtUts102);
			this.grpCustomFieldsForTestSession.Controls.Add(this.txtUts93);
			this.grpCustomFieldsForTestSession.Controls.Add(this.txtUts92);
			this.grpCustomFieldsForTestSession.Controls.Add(this.txtUts83);
			this.grpCustomFieldsForTestSession.Controls.Add(this.txtUts82);
			this.grpCustomFieldsForTestSession.Controls.Add(this.txtUts101);
			this.grpCustomFieldsForTestSession.Controls.Add(this.txtUts73);
			this.grpCustomFieldsForTestSession.Controls.Add(this.txtUts91);
			this.grpCustomFieldsForTestSession.Controls.Add(this.txtUts72);
			this.grpCustomFieldsForTestSession.Controls.Add(this.txtUts81);
			this.grpCustomFieldsForTestSession.Controls.Add(this.txtUts63);
			this.grpCustomFieldsForTestSession.Controls.Add(this.txtUts71);
			this.grpCustomFieldsForTestSession.Controls.Add(this.txtUts62);
			this.grpCustomFieldsForTestSession.Controls.Add(this.txtUts61);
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
			this.grpCustomFieldsForTestSession.Controls.Add(this.lblUts51);
			this.grpCustomFieldsForTestSession.Controls.Add(this.lblUts52);
			this.grpCustomFieldsForTestSession.Controls.Add(this.lblUts53);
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
			this.grpCustomFieldsForTestSession.Controls.Add(this.txtUts51);
			this.grpCustomFieldsForTestSession.Controls.Add(this.txtUts52);
			this.grpCustomFieldsForTestSession.Controls.Add(this.txtUts53);
			this.grpCustomFieldsForTestSession.Location = new System.Drawing.Point(5, 36);
			this.grpCustomFieldsForTestSession.Name = "grpCustomFieldsForTestSession";
			this.grpCustomFieldsForTestSession.Size = new System.Drawing.Size(620, 318);
			// 
			// lblUts103
			// 
			this.lblUts103.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUts103.Location = new System.Drawing.Point(402, 284);
			this.lblUts103.Name = "lblUts103";
			this.lblUts103.Size = new System.Drawing.Size(82, 20);
			this.lblUts103.Text = "UTS103";
			this.lblUts103.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblUts101
			// 
			this.lblUts101.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUts101.Location = new System.Drawing.Point(11, 284);
			this.lblUts101.Name = "lblUts101";
			this.lblUts101.Size = new System.Drawing.Size(82, 20);
			this.lblUts101.Text = "UTS101";
			this.lblUts101.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblUts93
			// 
			this.lblUts93.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUts93.Location = new System.Drawing.Point(402, 256);
			this.lblUts93.Name = "lblUts93";
			this.lblUts93.Size = new System.Drawing.Size(82, 20);
			this.lblUts93.Text = "UTS93";
			this.lblUts93.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblUts91
			// 
			this.lblUts91.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUts91.Location = new System.Drawing.Point(11, 256);
			this.lblUts91.Name = "lblUts91";
			this.lblUts91.Size = new System.Drawing.Size(82, 20);
			this.lblUts91.Text = "UTS91";
			this.lblUts91.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblUts83
			// 
			this.lblUts83.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUts83.Location = new System.Drawing.Point(402, 227);
			this.lblUts83.Name = "lblUts83";
			this.lblUts83.Size = new System.Drawing.Size(82, 20);
			this.lblUts83.Text = "UTS83";
			this.lblUts83.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblUts81
			// 
			this.lblUts81.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUts81.Location = new System.Drawing.Point(11, 227);
			this.lblUts81.Name = "lblUts81";
			this.lblUts81.Size = new System.Drawing.Size(82, 20);
			this.lblUts81.Text = "UTS81";
			this.lblUts81.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblUts102
			// 
			this.lblUts102.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUts102.Location = new System.Drawing.Point(206, 284);
			this.lblUts102.Name = "lblUts102";
			this.lblUts102.Size = new System.Drawing.Size(82, 20);
			this.lblUts102.Text = "UTS102";
			this.lblUts102.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblUts73
			// 
			this.lblUts73.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUts73.Location = new System.Drawing.Point(402, 198);
			this.lblUts73.Name = "lblUts73";
			this.lblUts73.Size = new System.Drawing.Size(82, 20);
			this.lblUts73.Text = "UTS73";
			this.lblUts73.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblUts92
			// 
			this.lblUts92.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUts92.Location = new System.Drawing.Point(206, 254);
			this.lblUts92.Name = "lblUts92";
			this.lblUts92.Size = new System.Drawing.Size(82, 20);
			this.lblUts92.Text = "UTS92";
			this.lblUts92.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblUts71
			// 
			this.lblUts71.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUts71.Location = new System.Drawing.Point(11, 198);
			this.lblUts71.Name = "lblUts71";
			this.lblUts71.Size = new System.Drawing.Size(82, 20);
			this.lblUts71.Text = "UTS71";
			this.lblUts71.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblUts82
			// 
			this.lblUts82.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUts82.Location = new System.Drawing.Point(206, 225);
			this.lblUts82.Name = "lblUts82";
			this.lblUts82.Size = new System.Drawing.Size(82, 20);
			this.lblUts82.Text = "UTS82";
			this.lblUts82.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblUts63
			// 
			this.lblUts63.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUts63.Location = new System.Drawing.Point(402, 169);
			this.lblUts63.Name = "lblUts63";
			this.lblUts63.Size = new System.Drawing.Size(82, 20);
			this.lblUts63.Text = "UTS63";
			this.lblUts63.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblUts72
			// 
			this.lblUts72.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUts72.Location = new System.Drawing.Point(206, 196);
			this.lblUts72.Name = "lblUts72";
			this.lblUts72.Size = new System.Drawing.Size(82, 20);
			this.lblUts72.Text = "UTS72";
			this.lblUts72.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblUts62
			// 
			this.lblUts62.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUts62.Location = new System.Drawing.Point(206, 167);
			this.lblUts62.Name = "lblUts62";
			this.lblUts62.Size = new System.Drawing.Size(82, 20);
			this.lblUts62.Text = "UTS62";
			this.lblUts62.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblUts61
			// 
			this.lblUts61.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUts61.Location = new System.Drawing.Point(11, 169);
			this.lblUts61.Name = "lblUts61";
			this.lblUts61.Size = new System.Drawing.Size(82, 20);
			this.lblUts61.Text = "UTS61";
			this.lblUts61.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtUts103
			// 
			this.txtUts103.Location = new System.Drawing.Point(491, 282);
			this.txtUts103.Name = "txtUts103";
			this.txtUts103.Size = new System.Drawing.Size(100, 23);
			this.txtUts103.TabIndex = 29;
			// 
			// txtUts102
			// 
			this.txtUts102.Location = new System.Drawing.Point(295, 282);
			this.txtUts102.Name = "txtUts102";
			this.txtUts102.Size = new System.Drawing.Size(100, 23);
			this.txtUts102.TabIndex = 28;
			// 
			// txtUts93
			// 
			this.txtUts93.Location = new System.Drawing.Point(491, 253);
			this.txtUts93.Name = "txtUts93";
			this.txtUts93.Size = new System.Drawing.Size(100, 23);
			this.txtUts93.TabIndex = 26;
			// 
			// txtUts92
			// 
			this.txtUts92.Location = new System.Drawing.Point(295, 253);
			this.txtUts92.Name = "txtUts92";
			this.txtUts92.Size = new System.Drawing.Size(100, 23);
			this.txtUts92.TabIndex = 25;
			// 
			// txtUts83
			// 
			this.txtUts83.Location = new System.Drawing.Point(491, 224);
			this.txtUts83.Name = "txtUts83";
			this.txtUts83.Size = new System.Drawing.Size(100, 23);
			this.txtUts83.TabIndex = 23;
			// 
			// txtUts82
			// 
			this.txtUts82.Location = new System.Drawing.Point(295, 224);
			this.txtUts82.Name = "txtUts82";
			this.txtUts82.Size = new System.Drawing.Size(100, 23);
			this.txtUts82.TabIndex = 22;
			// 
			// txtUts101
			// 
			this.txtUts101.Location = new System.Drawing.Point(99, 282);
			this.txtUts101.Name = "txtUts101";
			this.txtUts101.Size = new System.Drawing.Size(100, 23);
			this.txtUts101.TabIndex = 27;
			// 
			// txtUts73
			// 
			this.txtUts73.Location = new System.Drawing.Point(491, 195);
			this.txtUts73.Name = "txtUts73";
			this.txtUts73.Size = new System.Drawing.Size(100, 23);
			this.txtUts73.TabIndex = 20;
			// 
			// txtUts91
			// 
			this.txtUts91.Location = new System.Drawing.Point(99, 253);
			this.txtUts91.Name = "txtUts91";
			this.txtUts91.Size = new System.Drawing.Size(100, 23);
			this.txtUts91.TabIndex = 24;
			// 
			// txtUts72
			// 
			this.txtUts72.Location = new System.Drawing.Point(295, 195);
			this.txtUts72.Name = "txtUts72";
			this.txtUts72.Size = new System.Drawing.Size(100, 23);
			this.txtUts72.TabIndex = 19;
			// 
			// txtUts81
			// 
			this.txtUts81.Location = new System.Drawing.Point(99, 224);
			this.txtUts81.Name = "txtUts81";
			this.txtUts81.Size = new System.Drawing.Size(100, 23);
			this.txtUts81.TabIndex = 21;
			// 
			// txtUts63
			// 
			this.txtUts63.Location = new System.Drawing.Point(491, 166);
			this.txtUts63.Name = "txtUts63";
			this.txtUts63.Size = new System.Drawing.Size(100, 23);
			this.txtUts63.TabIndex = 17;
			// 
			// txtUts71
			// 
			this.txtUts71.Location = new System.Drawing.Point(99, 195);
			this.txtUts71.Name = "txtUts71";
			this.txtUts71.Size = new System.Drawing.Size(100, 23);
			this.txtUts71.TabIndex = 18;
			// 
			// txtUts62
			// 
			this.txtUts62.Location = new System.Drawing.Point(295, 166);
			this.txtUts62.Name = "txtUts62";
			this.txtUts62.Size = new System.Drawing.Size(100, 23);
			this.txtUts62.TabIndex = 16;
			// 
			// txtUts61
			// 
			this.txtUts61.Location = new System.Drawing.Point(99, 166);
			this.txtUts61.Name = "txtUts61";
			this.txtUts61.Size = new System.Drawing.Size(100, 23);
			this.txtUts61.TabIndex = 15;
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
			// lblUts51
			// 
			this.lblUts51.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUts51.Location = new System.Drawing.Point(11, 140);
			this.lblUts51.Name = "lblUts51";
			this.lblUts51.Size = new System.Drawing.Size(82, 20);
			this.lblUts51.Text = "UTS51";
			this.lblUts51.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblUts52
			// 
			this.lblUts52.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUts52.Location = new System.Drawing.Point(206, 141);
			this.lblUts52.Name = "lblUts52";
			this.lblUts52.Size = new System.Drawing.Size(82, 20);
			this.lblUts52.Text = "UTS52";
			this.lblUts52.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblUts53
			// 
			this.lblUts53.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUts53.Location = new System.Drawing.Point(402, 141);
			this.lblUts53.Name = "lblUts53";
			this.lblUts53.Size = new System.Drawing.Size(82, 20);
			this.lblUts53.Text = "UTS53";
			this.lblUts53.TextAlign = System.Drawing.ContentAlignment.TopRight;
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
			// txtUts51
			// 
			this.txtUts51.Location = new System.Drawing.Point(99, 137);
			this.txtUts51.MaxLength = 30;
			this.txtUts51.Name = "txtUts51";
			this.txtUts51.Size = new System.Drawing.Size(100, 23);
			this.txtUts51.TabIndex = 12;
			// 
			// txtUts52
			// 
			this.txtUts52.Location = new System.Drawing.Point(295, 137);
			this.txtUts52.MaxLength = 30;
			this.txtUts52.Name = "txtUts52";
			this.txtUts52.Size = new System.Drawing.Size(100, 23);
			this.txtUts52.TabIndex = 13;
			// 
			// txtUts53
			// 
			this.txtUts53.Location = new System.Drawing.Point(491, 137);
			this.txtUts53.MaxLength = 30;
			this.txtUts53.Name = "txtUts53";
			this.txtUts53.Size = new System.Drawing.Size(100, 23);
			this.txtUts53.TabIndex = 14;
			// 
			// PreferencePage4
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.grpCustomFieldsForTestSession);
			this.Name = "PreferencePage4";
			this.Size = new System.Drawing.Size(628, 412);
			this.grpCustomFieldsForTestSession.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		#region IPreferencePanel Members

		public System.Windows.Forms.Control[] NumericOnlyTextBoxes
		{
			get { return new System.Windows.Forms.Control[] { }; }
		}

		public System.Windows.Forms.Control[] SectionHeads
		{
			get
			{
				return new System.Windows.Forms.Control[] {
				grpCustomFieldsForTestSession
			};
			}
		}

		#endregion

		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.Label lblCustomFieldsForTestSession;

		private System.Windows.Forms.Label lblUts11;
		private System.Windows.Forms.Label lblUts12;
		private System.Windows.Forms.Label lblUts13;
		private System.Windows.Forms.Label lblUts21;
		private System.Windows.Forms.Label lblUts22;
		private System.Windows.Forms.Label lblUts23;
		private System.Windows.Forms.Label lblUts31;
		private System.Windows.Forms.Label lblUts32;
		private System.Windows.Forms.Label lblUts33;
		private System.Windows.Forms.Label lblUts41;
		private System.Windows.Forms.Label lblUts42;
		private System.Windows.Forms.Label lblUts43;
		private System.Windows.Forms.Label lblUts51;
		private System.Windows.Forms.Label lblUts52;
		private System.Windows.Forms.Label lblUts53;
		private System.Windows.Forms.TextBox txtUts11;
		private System.Windows.Forms.TextBox txtUts12;
		private System.Windows.Forms.TextBox txtUts13;
		private System.Windows.Forms.TextBox txtUts21;
		private System.Windows.Forms.TextBox txtUts22;
		private System.Windows.Forms.TextBox txtUts23;
		private System.Windows.Forms.TextBox txtUts31;
		private System.Windows.Forms.TextBox txtUts32;
		private System.Windows.Forms.TextBox txtUts33;
		private System.Windows.Forms.TextBox txtUts41;
		private System.Windows.Forms.TextBox txtUts42;
		private System.Windows.Forms.TextBox txtUts43;
		private System.Windows.Forms.TextBox txtUts51;
		private System.Windows.Forms.TextBox txtUts52;
		private System.Windows.Forms.TextBox txtUts53;
		private Ui.GroupBox grpCustomFieldsForTestSession;

		private System.Windows.Forms.TextBox txtUts62;
		private System.Windows.Forms.TextBox txtUts61;

		private System.Windows.Forms.Label lblUts73;
		private System.Windows.Forms.Label lblUts71;
		private System.Windows.Forms.Label lblUts63;
		private System.Windows.Forms.Label lblUts72;
		private System.Windows.Forms.Label lblUts62;
		private System.Windows.Forms.Label lblUts61;
		private System.Windows.Forms.TextBox txtUts103;
		private System.Windows.Forms.TextBox txtUts102;
		private System.Windows.Forms.TextBox txtUts93;
		private System.Windows.Forms.TextBox txtUts92;
		private System.Windows.Forms.TextBox txtUts83;
		private System.Windows.Forms.TextBox txtUts82;
		private System.Windows.Forms.TextBox txtUts101;
		private System.Windows.Forms.TextBox txtUts73;
		private System.Windows.Forms.TextBox txtUts91;
		private System.Windows.Forms.TextBox txtUts72;
		private System.Windows.Forms.TextBox txtUts81;
		private System.Windows.Forms.TextBox txtUts63;
		private System.Windows.Forms.TextBox txtUts71;

		private System.Windows.Forms.Label lblUts103;
		private System.Windows.Forms.Label lblUts101;
		private System.Windows.Forms.Label lblUts93;
		private System.Windows.Forms.Label lblUts91;
		private System.Windows.Forms.Label lblUts83;
		private System.Windows.Forms.Label lblUts81;
		private System.Windows.Forms.Label lblUts102;
		private System.Windows.Forms.Label lblUts92;
		private System.Windows.Forms.Label lblUts82;

		private bool m_disposed = false;
	}
}
