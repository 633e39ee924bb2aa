/*
 * Shows and edits twenty caption strings held in Configuration as UserField41 to UserField60. The
 * constructor builds the controls, links the group box to its header label, loads each text box
 * from the matching Configuration property and starts hidden. UpdateConfigurationInMemory writes
 * the trimmed text of each box back to the same property, so loading and saving use the same
 * box-to-property pairs. The NumericOnlyTextBoxes and SectionHeads properties report the page's
 * controls to whatever code reads them. Dispose releases the designer container and drops the
 * control references.
 */
using System;
using System.Windows.Forms;

namespace Product.CustomControls
{
	/// <summary>
	/// This is a settings page for captions of user fields 41 to 60, laid out as two columns of ten
	/// inside one group box.
	/// </summary>
	public class PreferencePage9:PreferencePage, PreferencePage.IPreferencePanel
	{
		/// <summary>
		/// Designer container that Dispose releases only when it is not null.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private Label lblCustomFields3;
		private Label lblUserField41;
		private Label lblUserField42;
		private TextBox txtUserField41;
		private TextBox txtUserField42;
		/// <summary>
		/// The constructor gives it lblCustomFields3 as its Label, and SectionHeads returns it as
		/// the single section head.
		/// </summary>
		private Ui.GroupBox grpCustomFields3;
		private Label lblUserField49;
		private Label lblUserField50;
		private TextBox txtUserField49;
		private TextBox txtUserField50;
		private Label lblUserField47;
		private Label lblUserField48;
		private TextBox txtUserField47;
		private TextBox txtUserField48;
		private Label lblUserField45;
		private Label lblUserField46;
		private TextBox txtUserField45;
		private TextBox txtUserField46;
		private Label lblUserField43;
		private Label lblUserField44;
		private TextBox txtUserField43;
		private TextBox txtUserField44;
		private Label lblUserField59;
		private Label lblUserField60;
		private TextBox txtUserField59;
		private TextBox txtUserField60;
		private Label lblUserField57;
		private Label lblUserField58;
		private TextBox txtUserField57;
		private TextBox txtUserField58;
		private Label lblUserField55;
		private Label lblUserField56;
		private TextBox txtUserField55;
		private TextBox txtUserField56;
		private Label lblUserField53;
		private Label lblUserField54;
		private TextBox txtUserField53;
		private TextBox txtUserField54;
		private Label lblUserField51;
		private Label lblUserField52;
		private TextBox txtUserField51;
		private TextBox txtUserField52;
		/// <summary>
		/// Set only after the disposing branch finishes, so if releasing throws, it stays false and
		/// a later Dispose call runs the cleanup again.
		/// </summary>
		private bool m_disposed;
		
		protected override void Dispose(bool disposing)
		{
			// The m_disposed guard turns a second Dispose call into a no-op, apart from the base
			// call in the finally block.
			if( !m_disposed )
			{
				try
				{
					// When disposing is false, as on the finalizer path, the managed fields are
					// left alone and only base.Dispose runs.
					if (disposing)
					{
						if (components != null)
						{
							components.Dispose();
						}
						// Nulling these fields only drops this page's own references. The controls
						// are children of the page and are disposed by the base Dispose, which
						// disposes child controls.
						grpCustomFields3 = null;
						lblCustomFields3 = null;
						lblUserField41 = null;
						lblUserField42 = null;
						lblUserField43 = null;
						lblUserField44 = null;
						lblUserField45 = null;
						lblUserField46 = null;
						lblUserField47 = null;
						lblUserField48 = null;
						lblUserField49 = null;
						lblUserField50 = null;
						lblUserField51 = null;
						lblUserField52 = null;
						lblUserField53 = null;
						lblUserField54 = null;
						lblUserField55 = null;
						lblUserField56 = null;
						lblUserField57 = null;
						lblUserField58 = null;
						lblUserField59 = null;
						lblUserField60 = null;
						txtUserField41 = null;
						txtUserField42 = null;
						txtUserField43 = null;
						txtUserField44 = null;
						txtUserField45 = null;
						txtUserField46 = null;
						txtUserField47 = null;
						txtUserField48 = null;
						txtUserField49 = null;
						txtUserField50 = null;
						txtUserField51 = null;
						txtUserField52 = null;
						txtUserField53 = null;
						txtUserField54 = null;
						txtUserField55 = null;
						txtUserField56 = null;
						txtUserField57 = null;
						txtUserField58 = null;
						txtUserField59 = null;
						txtUserField60 = null;
					}
					// This flag is set outside the disposing check, so a Dispose(false) call also
					// marks the page as disposed.
					m_disposed = true;
				}
				finally
				{
					// base.Dispose sits in finally so the base class is always disposed, even if
					// releasing the components or clearing the fields throws.
					base.Dispose( disposing );
				}
			}
		}
		
		/// <summary>
		/// This is the designer layout. Rows are 26 to 28 pixels apart, and the tab order runs down
		/// the left column, then the right, though the indexes are not contiguous.
		/// </summary>
		private void InitializeComponent() {
			this.grpCustomFields3 = new Ui.GroupBox();
			this.lblUserField59 = new System.Windows.Forms.Label();
			this.lblUserField60 = new System.Windows.Forms.Label();
			this.txtUserField59 = new System.Windows.Forms.TextBox();
			this.txtUserField60 = new System.Windows.Forms.TextBox();
			this.lblUserField57 = new System.Windows.Forms.Label();
			this.lblUserField58 = new System.Windows.Forms.Label();
			this.txtUserField57 = new System.Windows.Forms.TextBox();
			this.txtUserField58 = new System.Windows.Forms.TextBox();
			this.lblUserField55 = new System.Windows.Forms.Label();
			this.lblUserField56 = new System.Windows.Forms.Label();
			this.txtUserField55 = new System.Windows.Forms.TextBox();
			this.txtUserField56 = new System.Windows.Forms.TextBox();
			this.lblUserField53 = new System.Windows.Forms.Label();
			this.lblUserField54 = new System.Windows.Forms.Label();
			this.txtUserField53 = new System.Windows.Forms.TextBox();
			this.txtUserField54 = new System.Windows.Forms.TextBox();
			this.lblUserField51 = new System.Windows.Forms.Label();
			this.lblUserField52 = new System.Windows.Forms.Label();
			this.txtUserField51 = new System.Windows.Forms.TextBox();
			this.txtUserField52 = new System.Windows.Forms.TextBox();
			this.lblUserField49 = new System.Windows.Forms.Label();
			this.lblUserField50 = new System.Windows.Forms.Label();
			this.txtUserField49 = new System.Windows.Forms.TextBox();
			this.txtUserField50 = new System.Windows.Forms.TextBox();
			this.lblUserField47 = new System.Windows.Forms.Label();
			this.lblUserField48 = new System.Windows.Forms.Label();
			this.txtUserField47 = new System.Windows.Forms.TextBox();
			this.txtUserField48 = new System.Windows.Forms.TextBox();
			this.lblUserField45 = new System.Windows.Forms.Label();
			this.lblUserField46 = new System.Windows.Forms.Label();
			this.txtUserField45 = new System.Windows.Forms.TextBox();
			this.txtUserField46 = new System.Windows.Forms.TextBox();
			this.lblUserField43 = new System.Windows.Forms.Label();
			this.lblUserField44 = new System.Windows.Forms.Label();
			this.txtUserField43 = new System.Windows.Forms.TextBox();
			this.txtUserField44 = new System.Windows.Forms.TextBox();
			this.lblCustomFields3 = new System.Windows.Forms.Label();
			this.lblUserField41 = new System.Windows.Forms.Label();
			this.lblUserField42 = new System.Windows.Forms.Label();
			this.txtUserField41 = new System.Windows.Forms.TextBox();
			this.txtUserField42 = new System.Windows.Forms.TextBox();
			this.grpCustomFields3.SuspendLayout();
			this.SuspendLayout();
			this.grpCustomFields3.Controls.Add(this.lblUserField59);
			this.grpCustomFields3.Controls.Add(this.lblUserField60);
			this.grpCustomFields3.Controls.Add(this.txtUserField59);
			this.grpCustomFields3.Controls.Add(this.txtUserField60);
			this.grpCustomFields3.Controls.Add(this.lblUserField57);
			this.grpCustomFields3.Controls.Add(this.lblUserField58);
			this.grpCustomFields3.Controls.Add(this.txtUserField57);
			this.grpCustomFields3.Controls.Add(this.txtUserField58);
			this.grpCustomFields3.Controls.Add(this.lblUserField55);
			this.grpCustomFields3.Controls.Add(this.lblUserField56);
			this.grpCustomFields3.Controls.Add(this.txtUserField55);
			this.grpCustomFields3.Controls.Add(this.txtUserField56);
			this.grpCustomFields3.Controls.Add(this.lblUserField53);
			this.grpCustomFields3.Controls.Add(this.lblUserField54);
			this.grpCustomFields3.Controls.Add(this.txtUserField53);
			this.grpCustomFields3.Controls.Add(this.txtUserField54);
			this.grpCustomFields3.Controls.Add(this.lblUserField51);
			this.grpCustomFields3.Controls.Add(this.lblUserField52);
			this.grpCustomFields3.Controls.Add(this.txtUserField51);
			this.grpCustomFields3.Controls.Add(this.txtUserField52);
			this.grpCustomFields3.Controls.Add(this.lblUserField49);
			this.grpCustomFields3.Controls.Add(this.lblUserField50);
			this.grpCustomFields3.Controls.Add(this.txtUserField49);
			this.grpCustomFields3.Controls.Add(this.txtUserField50);
			this.grpCustomFields3.Controls.Add(this.lblUserField47);
			this.grpCustomFields3.Controls.Add(this.lblUserField48);
			this.grpCustomFields3.Controls.Add(this.txtUserField47);
			this.grpCustomFields3.Controls.Add(this.txtUserField48);
			this.grpCustomFields3.Controls.Add(this.lblUserField45);
			this.grpCustomFields3.Controls.Add(this.lblUserField46);
			this.grpCustomFields3.Controls.Add(this.txtUserField45);
			this.grpCustomFields3.Controls.Add(this.txtUserField46);
			this.grpCustomFields3.Controls.Add(this.lblUserField43);
			this.grpCustomFields3.Controls.Add(this.lblUserField44);
			this.grpCustomFields3.Controls.Add(this.txtUserField43);
			this.grpCustomFields3.Controls.Add(this.txtUserField44);
			this.grpCustomFields3.Controls.Add(this.lblCustomFields3);
			this.grpCustomFields3.Controls.Add(this.lblUserField41);
			this.grpCustomFields3.Controls.Add(this.lblUserField42);
			this.grpCustomFields3.Controls.Add(this.txtUserField41);
			this.grpCustomFields3.Controls.Add(this.txtUserField42);
			this.grpCustomFields3.Location = new System.Drawing.Point(5, 3);
			this.grpCustomFields3.Name = "grpCustomFields3";
			this.grpCustomFields3.Size = new System.Drawing.Size(620, 406);
			this.lblUserField59.Font = new System.Drawing.Font("Tahoma", 10f, System.Drawing.FontStyle.Bold);
			this.lblUserField59.Location = new System.Drawing.Point(310, 271);
			this.lblUserField59.Name = "lblUserField59";
			this.lblUserField59.Size = new System.Drawing.Size(103, 20);
			this.lblUserField59.Text = "User Field 59";
			this.lblUserField59.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.lblUserField60.Font = new System.Drawing.Font("Tahoma", 10f, System.Drawing.FontStyle.Bold);
			this.lblUserField60.Location = new System.Drawing.Point(310, 297);
			this.lblUserField60.Name = "lblUserField60";
			this.lblUserField60.Size = new System.Drawing.Size(103, 20);
			this.lblUserField60.Text = "User Field 60";
			this.lblUserField60.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.txtUserField59.Location = new System.Drawing.Point(419, 267);
			this.txtUserField59.MaxLength = 30;
			this.txtUserField59.Name = "txtUserField59";
			this.txtUserField59.Size = new System.Drawing.Size(156, 23);
			this.txtUserField59.TabIndex = 51;
			this.txtUserField60.Location = new System.Drawing.Point(419, 294);
			this.txtUserField60.MaxLength = 30;
			this.txtUserField60.Name = "txtUserField60";
			this.txtUserField60.Size = new System.Drawing.Size(156, 23);
			this.txtUserField60.TabIndex = 52;
			this.lblUserField57.Font = new System.Drawing.Font("Tahoma", 10f, System.Drawing.FontStyle.Bold);
			this.lblUserField57.Location = new System.Drawing.Point(310, 215);
			this.lblUserField57.Name = "lblUserField57";
			this.lblUserField57.Size = new System.Drawing.Size(103, 20);
			this.lblUserField57.Text = "User Field 57";
			this.lblUserField57.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.lblUserField58.Font = new System.Drawing.Font("Tahoma", 10f, System.Drawing.FontStyle.Bold);
			this.lblUserField58.Location = new System.Drawing.Point(310, 241);
			this.lblUserField58.Name = "lblUserField58";
			this.lblUserField58.Size = new System.Drawing.Size(103, 20);
			this.lblUserField58.Text = "User Field 58";
			this.lblUserField58.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.txtUserField57.Location = new System.Drawing.Point(419, 211);
			this.txtUserField57.MaxLength = 30;
			this.txtUserField57.Name = "txtUserField57";
			this.txtUserField57.Size = new System.Drawing.Size(156, 23);
			this.txtUserField57.TabIndex = 49;
			this.txtUserField58.Location = new System.Drawing.Point(419, 238);
			this.txtUserField58.MaxLength = 30;
			this.txtUserField58.Name = "txtUserField58";
			this.txtUserField58.Size = new System.Drawing.Size(156, 23);
			this.txtUserField58.TabIndex = 50;
			this.lblUserField55.Font = new System.Drawing.Font("Tahoma", 10f, System.Drawing.FontStyle.Bold);
			this.lblUserField55.Location = new System.Drawing.Point(310, 159);
			this.lblUserField55.Name = "lblUserField55";
			this.lblUserField55.Size = new System.Drawing.Size(103, 20);
			this.lblUserField55.Text = "User Field 55";
			this.lblUserField55.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.lblUserField56.Font = new System.Drawing.Font("Tahoma", 10f, System.Drawing.FontStyle.Bold);
			this.lblUserField56.Location = new System.Drawing.Point(310, 185);
			this.lblUserField56.Name = "lblUserField56";
			this.lblUserField56.Size = new System.Drawing.Size(103, 20);
			this.lblUserField56.Text = "User Field 56";
			this.lblUserField56.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.txtUserField55.Location = new System.Drawing.Point(419, 155);
			this.txtUserField55.MaxLength = 30;
			this.txtUserField55.Name = "txtUserField55";
			this.txtUserField55.Size = new System.Drawing.Size(156, 23);
			this.txtUserField55.TabIndex = 47;
			this.txtUserField56.Location = new System.Drawing.Point(419, 182);
			this.txtUserField56.MaxLength = 30;
			this.txtUserField56.Name = "txtUserField56";
			this.txtUserField56.Size = new System.Drawing.Size(156, 23);
			this.txtUserField56.TabIndex = 48;
			this.lblUserField53.Font = new System.Drawing.Font("Tahoma", 10f, System.Drawing.FontStyle.Bold);
			this.lblUserField53.Location = new System.Drawing.Point(310, 103);
			this.lblUserField53.Name = "lblUserField53";
			this.lblUserField53.Size = new System.Drawing.Size(103, 20);
			this.lblUserField53.Text = "User Field 53";
			this.lblUserField53.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.lblUserField54.Font = new System.Drawing.Font("Tahoma", 10f, System.Drawing.FontStyle.Bold);
			this.lblUserField54.Location = new System.Drawing.Point(310, 129);
			this.lblUserField54.Name = "lblUserField54";
			this.lblUserField54.Size = new System.Drawing.Size(103, 20);
			this.lblUserField54.Text = "User Field 54";
			this.lblUserField54.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.txtUserField53.Location = new System.Drawing.Point(419, 99);
			this.txtUserField53.MaxLength = 30;
			this.txtUserField53.Name = "txtUserField53";
			this.txtUserField53.Size = new System.Drawing.Size(156, 23);
			this.txtUserField53.TabIndex = 45;
			this.txtUserField54.Location = new System.Drawing.Point(419, 126);
			this.txtUserField54.MaxLength = 30;
			this.txtUserField54.Name = "txtUserField54";
			this.txtUserField54.Size = new System.Drawing.Size(156, 23);
			this.txtUserField54.TabIndex = 46;
			this.lblUserField51.Font = new System.Drawing.Font("Tahoma", 10f, System.Drawing.FontStyle.Bold);
			this.lblUserField51.Location = new System.Drawing.Point(310, 47);
			this.lblUserField51.Name = "lblUserField51";
			this.lblUserField51.Size = new System.Drawing.Size(103, 20);
			this.lblUserField51.Text = "User Field 51";
			this.lblUserField51.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.lblUserField52.Font = new System.Drawing.Font("Tahoma", 10f, System.Drawing.FontStyle.Bold);
			this.lblUserField52.Location = new System.Drawing.Point(310, 73);
			this.lblUserField52.Name = "lblUserField52";
			this.lblUserField52.Size = new System.Drawing.Size(103, 20);
			this.lblUserField52.Text = "User Field 52";
			this.lblUserField52.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.txtUserField51.Location = new System.Drawing.Point(419, 43);
			this.txtUserField51.MaxLength = 30;
			this.txtUserField51.Name = "txtUserField51";
			this.txtUserField51.Size = new System.Drawing.Size(156, 23);
			this.txtUserField51.TabIndex = 43;
			this.txtUserField52.Location = new System.Drawing.Point(419, 70);
			this.txtUserField52.MaxLength = 30;
			this.txtUserField52.Name = "txtUserField52";
			this.txtUserField52.Size = new System.Drawing.Size(156, 23);
			this.txtUserField52.TabIndex = 44;
			this.lblUserField49.Font = new System.Drawing.Font("Tahoma", 10f, System.Drawing.FontStyle.Bold);
			this.lblUserField49.Location = new System.Drawing.Point(4, 271);
			this.lblUserField49.Name = "lblUserField49";
			this.lblUserField49.Size = new System.Drawing.Size(103, 20);
			this.lblUserField49.Text = "User Field 49";
			this.lblUserField49.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.lblUserField50.Font = new System.Drawing.Font("Tahoma", 10f, System.Drawing.FontStyle.Bold);
			this.lblUserField50.Location = new System.Drawing.Point(4, 297);
			this.lblUserField50.Name = "lblUserField50";
			this.lblUserField50.Size = new System.Drawing.Size(103, 20);
			this.lblUserField50.Text = "User Field 50";
			this.lblUserField50.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.txtUserField49.Location = new System.Drawing.Point(112, 267);
			this.txtUserField49.MaxLength = 30;
			this.txtUserField49.Name = "txtUserField49";
			this.txtUserField49.Size = new System.Drawing.Size(156, 23);
			this.txtUserField49.TabIndex = 25;
			this.txtUserField50.Location = new System.Drawing.Point(112, 294);
			this.txtUserField50.MaxLength = 30;
			this.txtUserField50.Name = "txtUserField50";
			this.txtUserField50.Size = new System.Drawing.Size(156, 23);
			this.txtUserField50.TabIndex = 26;
			this.lblUserField47.Font = new System.Drawing.Font("Tahoma", 10f, System.Drawing.FontStyle.Bold);
			this.lblUserField47.Location = new System.Drawing.Point(4, 215);
			this.lblUserField47.Name = "lblUserField47";
			this.lblUserField47.Size = new System.Drawing.Size(103, 20);
			this.lblUserField47.Text = "User Field 47";
			this.lblUserField47.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.lblUserField48.Font = new System.Drawing.Font("Tahoma", 10f, System.Drawing.FontStyle.Bold);
			this.lblUserField48.Location = new System.Drawing.Point(4, 241);
			this.lblUserField48.Name = "lblUserField48";
			this.lblUserField48.Size = new System.Drawing.Size(103, 20);
			this.lblUserField48.Text = "User Field 48";
			this.lblUserField48.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.txtUserField47.Location = new System.Drawing.Point(112, 211);
			this.txtUserField47.MaxLength = 30;
			this.txtUserField47.Name = "txtUserField47";
			this.txtUserField47.Size = new System.Drawing.Size(156, 23);
			this.txtUserField47.TabIndex = 15;
			this.txtUserField48.Location = new System.Drawing.Point(112, 238);
			this.txtUserField48.MaxLength = 30;
			this.txtUserField48.Name = "txtUserField48";
			this.txtUserField48.Size = new System.Drawing.Size(156, 23);
			this.txtUserField48.TabIndex = 16;
			this.lblUserField45.Font = new System.Drawing.Font("Tahoma", 10f, System.Drawing.FontStyle.Bold);
			this.lblUserField45.Location = new System.Drawing.Point(4, 159);
			this.lblUserField45.Name = "lblUserField45";
			this.lblUserField45.Size = new System.Drawing.Size(103, 20);
			this.lblUserField45.Text = "User Field 45";
			this.lblUserField45.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.lblUserField46.Font = new System.Drawing.Font("Tahoma", 10f, System.Drawing.FontStyle.Bold);
			this.lblUserField46.Location = new System.Drawing.Point(4, 185);
			this.lblUserField46.Name = "lblUserField46";
			this.lblUserField46.Size = new System.Drawing.Size(103, 20);
			this.lblUserField46.Text = "User Field 46";
			this.lblUserField46.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.txtUserField45.Location = new System.Drawing.Point(112, 155);
			this.txtUserField45.MaxLength = 30;
			this.txtUserField45.Name = "txtUserField45";
			this.txtUserField45.Size = new System.Drawing.Size(156, 23);
			this.txtUserField45.TabIndex = 13;
			this.txtUserField46.Location = new System.Drawing.Point(112, 182);
			this.txtUserField46.MaxLength = 30;
			this.txtUserField46.Name = "txtUserField46";
			this.txtUserField46.Size = new System.Drawing.Size(156, 23);
			this.txtUserField46.TabIndex = 14;
			this.lblUserField43.Font = new System.Drawing.Font("Tahoma", 10f, System.Drawing.FontStyle.Bold);
			this.lblUserField43.Location = new System.Drawing.Point(4, 103);
			this.lblUserField43.Name = "lblUserField43";
			this.lblUserField43.Size = new System.Drawing.Size(103, 20);
			this.lblUserField43.Text = "User Field 43";
			this.lblUserField43.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.lblUserField44.Font = new System.Drawing.Font("Tahoma", 10f, System.Drawing.FontStyle.Bold);
			this.lblUserField44.Location = new System.Drawing.Point(4, 129);
			this.lblUserField44.Name = "lblUserField44";
			this.lblUserField44.Size = new System.Drawing.Size(103, 20);
			this.lblUserField44.Text = "User Field 44";
			this.lblUserField44.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.txtUserField43.Location = new System.Drawing.Point(112, 99);
			this.txtUserField43.MaxLength = 30;
			this.txtUserField43.Name = "txtUserField43";
			this.txtUserField43.Size = new System.Drawing.Size(156, 23);
			this.txtUserField43.TabIndex = 5;
			this.txtUserField44.Location = new System.Drawing.Point(112, 126);
			this.txtUserField44.MaxLength = 30;
			this.txtUserField44.Name = "txtUserField44";
			this.txtUserField44.Size = new System.Drawing.Size(156, 23);
			this.txtUserField44.TabIndex = 6;
			this.lblCustomFields3.Font = new System.Drawing.Font("Tahoma", 10f, System.Drawing.FontStyle.Bold);
			this.lblCustomFields3.Location = new System.Drawing.Point(3, 3);
			this.lblCustomFields3.Name = "lblCustomFields3";
			this.lblCustomFields3.Size = new System.Drawing.Size(298, 20);
			this.lblCustomFields3.Text = "Custom Fields for Site Description";
			this.lblUserField41.Font = new System.Drawing.Font("Tahoma", 10f, System.Drawing.FontStyle.Bold);
			this.lblUserField41.Location = new System.Drawing.Point(4, 47);
			this.lblUserField41.Name = "lblUserField41";
			this.lblUserField41.Size = new System.Drawing.Size(103, 20);
			this.lblUserField41.Text = "User Field 41";
			this.lblUserField41.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.lblUserField42.Font = new System.Drawing.Font("Tahoma", 10f, System.Drawing.FontStyle.Bold);
			this.lblUserField42.Location = new System.Drawing.Point(4, 73);
			this.lblUserField42.Name = "lblUserField42";
			this.lblUserField42.Size = new System.Drawing.Size(103, 20);
			this.lblUserField42.Text = "User Field 42";
			this.lblUserField42.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.txtUserField41.Location = new System.Drawing.Point(112, 43);
			this.txtUserField41.MaxLength = 30;
			this.txtUserField41.Name = "txtUserField41";
			this.txtUserField41.Size = new System.Drawing.Size(156, 23);
			this.txtUserField41.TabIndex = 0;
			this.txtUserField42.Location = new System.Drawing.Point(112, 70);
			this.txtUserField42.MaxLength = 30;
			this.txtUserField42.Name = "txtUserField42";
			this.txtUserField42.Size = new System.Drawing.Size(156, 23);
			this.txtUserField42.TabIndex = 1;
			this.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.grpCustomFields3);
			this.Name = "PreferencePage9";
			this.Size = new System.Drawing.Size(628, 412);
			this.grpCustomFields3.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	
		public System.Windows.Forms.Control[] NumericOnlyTextBoxes {
			get {
				// No box on this page is numeric-only, so this returns an empty array, never null.
				// A new array is built on each call.
				return new System.Windows.Forms.Control[0];
			}
		}
		
		public System.Windows.Forms.Control[] SectionHeads {
			get {
				// The group box is the only section head, and each call returns a new one-element
				// array.
				return new System.Windows.Forms.Control[] {
						this.grpCustomFields3
					};
			}
		}

		/// <summary>
		/// The steps run in a fixed order: layout, label link, loading the values, header text,
		/// then hiding. Any exception thrown by a Configuration getter escapes the constructor, so
		/// no page is created.
		/// </summary>
		public PreferencePage9()
		{
			this.InitializeComponent();
			// This must follow InitializeComponent, because both the group box and its label are
			// created there and are null before it runs.
			this.grpCustomFields3.Label = this.lblCustomFields3;
			// The captions are read once, at construction. A later change to Configuration does
			// not show here until a new page is built. MaxLength limits only typing, so a stored
			// caption longer than 30 characters still appears in full.
			this.txtUserField41.Text = Configuration.UserField41;
			this.txtUserField42.Text = Configuration.UserField42;
			this.txtUserField43.Text = Configuration.UserField43;
			this.txtUserField44.Text = Configuration.UserField44;
			this.txtUserField45.Text = Configuration.UserField45;
			this.txtUserField46.Text = Configuration.UserField46;
			this.txtUserField47.Text = Configuration.UserField47;
			this.txtUserField48.Text = Configuration.UserField48;
			this.txtUserField49.Text = Configuration.UserField49;
			this.txtUserField50.Text = Configuration.UserField50;
			this.txtUserField51.Text = Configuration.UserField51;
			this.txtUserField52.Text = Configuration.UserField52;
			this.txtUserField53.Text = Configuration.UserField53;
			this.txtUserField54.Text = Configuration.UserField54;
			this.txtUserField55.Text = Configuration.UserField55;
			this.txtUserField56.Text = Configuration.UserField56;
			this.txtUserField57.Text = Configuration.UserField57;
			this.txtUserField58.Text = Configuration.UserField58;
			this.txtUserField59.Text = Configuration.UserField59;
			// Each box N reads UserFieldN. This list must stay matched with
			// UpdateConfigurationInMemory, or a caption would load from one property and save to
			// another.
			this.txtUserField60.Text = Configuration.UserField60;
			// This replaces the designer's header text with the resource string.
			this.lblCustomFields3.Text= Resources.Strings.CustomFieldsforSiteDescription;
			// The page starts hidden, and the host decides when to show it.
			this.Visible = false;
		}

		public string TrimText(TextBox txt)
		{
			// This removes leading and trailing white space only, so "  Depth 2 " becomes "Depth
			// 2". A null txt throws.
			return txt.Text.Trim();
		}

		/// <summary>
		/// This copies all twenty trimmed captions into Configuration in memory and does no saving
		/// here. A box left blank or holding only spaces stores an empty string.
		/// </summary>
		public void UpdateConfigurationInMemory()
		{
			// Loading does not trim, but saving does, so a stored " Flow " appears with its spaces
			// and is saved back as "Flow" even if the user never edits it. The writes run in order
			// from 41 to 60, so if one setter throws, the earlier fields are already updated and
			// the later ones keep their old values.
			Configuration.UserField41 = this.TrimText(this.txtUserField41);
			Configuration.UserField42 = this.TrimText(this.txtUserField42);
			Configuration.UserField43 = this.TrimText(this.txtUserField43);
			Configuration.UserField44 = this.TrimText(this.txtUserField44);
			Configuration.UserField45 = this.TrimText(this.txtUserField45);
			Configuration.UserField46 = this.TrimText(this.txtUserField46);
			Configuration.UserField47 = this.TrimText(this.txtUserField47);
			Configuration.UserField48 = this.TrimText(this.txtUserField48);
			Configuration.UserField49 = this.TrimText(this.txtUserField49);
			Configuration.UserField50 = this.TrimText(this.txtUserField50);
			Configuration.UserField51 = this.TrimText(this.txtUserField51);
			Configuration.UserField52 = this.TrimText(this.txtUserField52);
			Configuration.UserField53 = this.TrimText(this.txtUserField53);
			Configuration.UserField54 = this.TrimText(this.txtUserField54);
			Configuration.UserField55 = this.TrimText(this.txtUserField55);
			Configuration.UserField56 = this.TrimText(this.txtUserField56);
			Configuration.UserField57 = this.TrimText(this.txtUserField57);
			Configuration.UserField58 = this.TrimText(this.txtUserField58);
			Configuration.UserField59 = this.TrimText(this.txtUserField59);
			Configuration.UserField60 = this.TrimText(this.txtUserField60);
		}
	}
}
