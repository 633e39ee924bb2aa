/*
 * A preferences panel with twenty single-line text boxes for the UserField1 to UserField20
 * settings on Product.Configuration. The constructor builds the controls and fills each box from
 * its setting. The user then edits the boxes, and UpdateConfigurationInMemory copies the trimmed
 * text back to the same settings. Both steps pair box N with setting N, so adding or renumbering a
 * field means changing the constructor, the write-back, the disposer and InitializeComponent
 * together.
 */
using System.Windows.Forms;

namespace Product.CustomControls
{
	public class PreferencePage7 : PreferencePage, PreferencePage.IPreferencePanel
	{
		#region Properties

		/// <summary>
		/// Returns a new empty array on each call, so no box on this panel is marked as
		/// numeric-only.
		/// </summary>
		public Control[] NumericOnlyTextBoxes
		{
			get
			{
				return new Control[] {};
			}
		}

		/// <summary>
		/// The group box is the only section head, so the panel has one section.
		/// </summary>
		public Control[] SectionHeads
		{
			get
			{
				return new Control[] {
					grpCustomFields
				};
			}
		}
		#endregion

		#region Constructor

		public PreferencePage7()
		{
			// Must run before any other line, because every control field is null until it is
			// created here.
			InitializeComponent();

			// Passes the heading label to the group box, which is the same control that
			// SectionHeads returns.
			grpCustomFields.Label = lblCustomFields;

			// Assigning Text is not limited by the boxes' MaxLength of 30, so a longer stored
			// value is shown in full; only typing is capped. A null setting shows as an empty box.
			txtUserField1.Text = Product.Configuration.UserField1;
			txtUserField2.Text = Product.Configuration.UserField2;
			txtUserField3.Text = Product.Configuration.UserField3;
			txtUserField4.Text = Product.Configuration.UserField4;
			txtUserField5.Text = Product.Configuration.UserField5;
			txtUserField6.Text = Product.Configuration.UserField6;
			txtUserField7.Text = Product.Configuration.UserField7;
			txtUserField8.Text = Product.Configuration.UserField8;
			txtUserField9.Text = Product.Configuration.UserField9;
			txtUserField10.Text = Product.Configuration.UserField10;
			txtUserField11.Text = Product.Configuration.UserField11;
			txtUserField12.Text = Product.Configuration.UserField12;
			txtUserField13.Text = Product.Configuration.UserField13;
			txtUserField14.Text = Product.Configuration.UserField14;
			txtUserField15.Text = Product.Configuration.UserField15;
			txtUserField16.Text = Product.Configuration.UserField16;
			txtUserField17.Text = Product.Configuration.UserField17;
			txtUserField18.Text = Product.Configuration.UserField18;
			txtUserField19.Text = Product.Configuration.UserField19;
			txtUserField20.Text = Product.Configuration.UserField20;
			// Replaces the designer's fixed heading text with the resource string.
			lblCustomFields.Text = Product.Resources.Strings.CustomFieldsforSiteDescription;
			// The panel starts hidden.
			this.Visible = false;
		}
		#endregion

		#region Disposer
		/// <summary>
		/// Makes later Dispose calls do nothing, including the base call.
		/// </summary>
		bool m_disposed = false;

		/// <summary>
		/// Only a call with disposing true releases the container and clears the control fields; a
		/// finalizer-style call skips them but still marks the panel as disposed.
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
							components.Dispose();

						//Remove references to avoid cyclic references
						grpCustomFields = null;
						lblCustomFields = null;
						lblUserField1 = null;
						lblUserField2 = null;
						lblUserField3 = null;
						lblUserField4 = null;
						lblUserField5 = null;
						lblUserField6 = null;
						lblUserField7 = null;
						lblUserField8 = null;
						lblUserField9 = null;
						lblUserField10 = null;
						lblUserField11 = null;
						lblUserField12 = null;
						lblUserField13 = null;
						lblUserField14 = null;
						lblUserField15 = null;
						lblUserField16 = null;
						lblUserField17 = null;
						lblUserField18 = null;
						lblUserField19 = null;
						lblUserField20 = null;
						txtUserField1 = null;
						txtUserField2 = null;
						txtUserField3 = null;
						txtUserField4 = null;
						txtUserField5 = null;
						txtUserField6 = null;
						txtUserField7 = null;
						txtUserField8 = null;
						txtUserField9 = null;
						txtUserField10 = null;
						txtUserField11 = null;
						txtUserField12 = null;
						txtUserField13 = null;
						txtUserField14 = null;
						txtUserField15 = null;
						txtUserField16 = null;
						txtUserField17 = null;
						txtUserField18 = null;
						txtUserField19 = null;
						txtUserField20 = null;
					}
					m_disposed = true;
				}
				finally
				{
					// Runs in finally, so the base class is disposed even if the cleanup above
					// throws.
					base.Dispose(disposing);
				}

			}
		}
		#endregion

		#region InitializeComponent
		/// <summary>
		/// Nothing in this class assigns a value here, so the null check in Dispose skips it.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.Label lblCustomFields;
		private System.Windows.Forms.Label lblUserField1;
		private System.Windows.Forms.Label lblUserField2;
		private System.Windows.Forms.TextBox txtUserField1;
		private System.Windows.Forms.TextBox txtUserField2;
		private Ui.GroupBox grpCustomFields;
		private System.Windows.Forms.Label lblUserField9;
		private System.Windows.Forms.Label lblUserField10;
		private System.Windows.Forms.TextBox txtUserField9;
		private System.Windows.Forms.TextBox txtUserField10;
		private System.Windows.Forms.Label lblUserField7;
		private System.Windows.Forms.Label lblUserField8;
		private System.Windows.Forms.TextBox txtUserField7;
		private System.Windows.Forms.TextBox txtUserField8;
		private System.Windows.Forms.Label lblUserField5;
		private System.Windows.Forms.Label lblUserField6;
		private System.Windows.Forms.TextBox txtUserField5;
		private System.Windows.Forms.TextBox txtUserField6;
		private System.Windows.Forms.Label lblUserField3;
		private System.Windows.Forms.Label lblUserField4;
		private System.Windows.Forms.TextBox txtUserField3;
		private System.Windows.Forms.TextBox txtUserField4;
		private System.Windows.Forms.Label lblUserField19;
		private System.Windows.Forms.Label lblUserField20;
		private System.Windows.Forms.TextBox txtUserField19;
		private System.Windows.Forms.TextBox txtUserField20;
		private System.Windows.Forms.Label lblUserField17;
		private System.Windows.Forms.Label lblUserField18;
		private System.Windows.Forms.TextBox txtUserField17;
		private System.Windows.Forms.TextBox txtUserField18;
		private System.Windows.Forms.Label lblUserField15;
		private System.Windows.Forms.Label lblUserField16;
		private System.Windows.Forms.TextBox txtUserField15;
		private System.Windows.Forms.TextBox txtUserField16;
		private System.Windows.Forms.Label lblUserField13;
		private System.Windows.Forms.Label lblUserField14;
		private System.Windows.Forms.TextBox txtUserField13;
		private System.Windows.Forms.TextBox txtUserField14;
		private System.Windows.Forms.Label lblUserField11;
		private System.Windows.Forms.Label lblUserField12;
		private System.Windows.Forms.TextBox txtUserField11;
		private System.Windows.Forms.TextBox txtUserField12;

		/// <summary>
		/// Places fields 1 to 10 in a left column (labels at x 4, boxes at x 112) and fields 11 to
		/// 20 in a right column (labels at x 310, boxes at x 419). Rows start at y 43 and step down
		/// by about 27 px. Tab indexes rise down the left column (0, 1, 5, 6, …, 26) and then down
		/// the right (43 to 52), so Tab moves through 1 to 20 in order. Layout is suspended while
		/// controls are added.
		/// </summary>
		private void InitializeComponent()
		{
			this.grpCustomFields = new Ui.GroupBox();
			this.lblUserField19 = new System.Windows.Forms.Label();
			this.lblUserField20 = new System.Windows.Forms.Label();
			this.txtUserField19 = new System.Windows.Forms.TextBox();
			this.txtUserField20 = new System.Windows.Forms.TextBox();
			this.lblUserField17 = new System.Windows.Forms.Label();
			this.lblUserField18 = new System.Windows.Forms.Label();
			this.txtUserField17 = new System.Windows.Forms.TextBox();
			this.txtUserField18 = new System.Windows.Forms.TextBox();
			this.lblUserField15 = new System.Windows.Forms.Label();
			this.lblUserField16 = new System.Windows.Forms.Label();
			this.txtUserField15 = new System.Windows.Forms.TextBox();
			this.txtUserField16 = new System.Windows.Forms.TextBox();
			this.lblUserField13 = new System.Windows.Forms.Label();
			this.lblUserField14 = new System.Windows.Forms.Label();
			this.txtUserField13 = new System.Windows.Forms.TextBox();
			this.txtUserField14 = new System.Windows.Forms.TextBox();
			this.lblUserField11 = new System.Windows.Forms.Label();
			this.lblUserField12 = new System.Windows.Forms.Label();
			this.txtUserField11 = new System.Windows.Forms.TextBox();
			this.txtUserField12 = new System.Windows.Forms.TextBox();
			this.lblUserField9 = new System.Windows.Forms.Label();
			this.lblUserField10 = new System.Windows.Forms.Label();
			this.txtUserField9 = new System.Windows.Forms.TextBox();
			this.txtUserField10 = new System.Windows.Forms.TextBox();
			this.lblUserField7 = new System.Windows.Forms.Label();
			this.lblUserField8 = new System.Windows.Forms.Label();
			this.txtUserField7 = new System.Windows.Forms.TextBox();
			this.txtUserField8 = new System.Windows.Forms.TextBox();
			this.lblUserField5 = new System.Windows.Forms.Label();
			this.lblUserField6 = new System.Windows.Forms.Label();
			this.txtUserField5 = new System.Windows.Forms.TextBox();
			this.txtUserField6 = new System.Windows.Forms.TextBox();
			this.lblUserField3 = new System.Windows.Forms.Label();
			this.lblUserField4 = new System.Windows.Forms.Label();
			this.txtUserField3 = new System.Windows.Forms.TextBox();
			this.txtUserField4 = new System.Windows.Forms.TextBox();
			this.lblCustomFields = new System.Windows.Forms.Label();
			this.lblUserField1 = new System.Windows.Forms.Label();
			this.lblUserField2 = new System.Windows.Forms.Label();
			this.txtUserField1 = new System.Windows.Forms.TextBox();
			this.txtUserField2 = new System.Windows.Forms.TextBox();
			this.grpCustomFields.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpCustomFields
			// 
			this.grpCustomFields.Controls.Add(this.lblUserField19);
			this.grpCustomFields.Controls.Add(this.lblUserField20);
			this.grpCustomFields.Controls.Add(this.txtUserField19);
			this.grpCustomFields.Controls.Add(this.txtUserField20);
			this.grpCustomFields.Controls.Add(this.lblUserField17);
			this.grpCustomFields.Controls.Add(this.lblUserField18);
			this.grpCustomFields.Controls.Add(this.txtUserField17);
			this.grpCustomFields.Controls.Add(this.txtUserField18);
			this.grpCustomFields.Controls.Add(this.lblUserField15);
			this.grpCustomFields.Controls.Add(this.lblUserField16);
			this.grpCustomFields.Controls.Add(this.txtUserField15);
			this.grpCustomFields.Controls.Add(this.txtUserField16);
			this.grpCustomFields.Controls.Add(this.lblUserField13);
			this.grpCustomFields.Controls.Add(this.lblUserField14);
			this.grpCustomFields.Controls.Add(this.txtUserField13);
			this.grpCustomFields.Controls.Add(this.txtUserField14);
			this.grpCustomFields.Controls.Add(this.lblUserField11);
			this.grpCustomFields.Controls.Add(this.lblUserField12);
			this.grpCustomFields.Controls.Add(this.txtUserField11);
			this.grpCustomFields.Controls.Add(this.txtUserField12);
			this.grpCustomFields.Controls.Add(this.lblUserField9);
			this.grpCustomFields.Controls.Add(this.lblUserField10);
			this.grpCustomFields.Controls.Add(this.txtUserField9);
			this.grpCustomFields.Controls.Add(this.txtUserField10);
			this.grpCustomFields.Controls.Add(this.lblUserField7);
			this.grpCustomFields.Controls.Add(this.lblUserField8);
			this.grpCustomFields.Controls.Add(this.txtUserField7);
			this.grpCustomFields.Controls.Add(this.txtUserField8);
			this.grpCustomFields.Controls.Add(this.lblUserField5);
			this.grpCustomFields.Controls.Add(this.lblUserField6);
			this.grpCustomFields.Controls.Add(this.txtUserField5);
			this.grpCustomFields.Controls.Add(this.txtUserField6);
			this.grpCustomFields.Controls.Add(this.lblUserField3);
			this.grpCustomFields.Controls.Add(this.lblUserField4);
			this.grpCustomFields.Controls.Add(this.txtUserField3);
			this.grpCustomFields.Controls.Add(this.txtUserField4);
			this.grpCustomFields.Controls.Add(this.lblCustomFields);
			this.grpCustomFields.Controls.Add(this.lblUserField1);
			this.grpCustomFields.Controls.Add(this.lblUserField2);
			this.grpCustomFields.Controls.Add(this.txtUserField1);
			this.grpCustomFields.Controls.Add(this.txtUserField2);
			this.grpCustomFields.Location = new System.Drawing.Point(5, 3);
			this.grpCustomFields.Name = "grpCustomFields";
			this.grpCustomFields.Size = new System.Drawing.Size(620, 406);
			// 
			// lblUserField19
			// 
			this.lblUserField19.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUserField19.Location = new System.Drawing.Point(310, 271);
			this.lblUserField19.Name = "lblUserField19";
			this.lblUserField19.Size = new System.Drawing.Size(103, 20);
			this.lblUserField19.Text = "User Field 19";
			this.lblUserField19.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblUserField20
			// 
			this.lblUserField20.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUserField20.Location = new System.Drawing.Point(310, 297);
			this.lblUserField20.Name = "lblUserField20";
			this.lblUserField20.Size = new System.Drawing.Size(103, 20);
			this.lblUserField20.Text = "User Field 20";
			this.lblUserField20.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtUserField19
			// 
			this.txtUserField19.Location = new System.Drawing.Point(419, 267);
			this.txtUserField19.MaxLength = 30;
			this.txtUserField19.Name = "txtUserField19";
			this.txtUserField19.Size = new System.Drawing.Size(156, 23);
			this.txtUserField19.TabIndex = 51;
			// 
			// txtUserField20
			// 
			this.txtUserField20.Location = new System.Drawing.Point(419, 294);
			this.txtUserField20.MaxLength = 30;
			this.txtUserField20.Name = "txtUserField20";
			this.txtUserField20.Size = new System.Drawing.Size(156, 23);
			this.txtUserField20.TabIndex = 52;
			// 
			// lblUserField17
			// 
			this.lblUserField17.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUserField17.Location = new System.Drawing.Point(310, 215);
			this.lblUserField17.Name = "lblUserField17";
			this.lblUserField17.Size = new System.Drawing.Size(103, 20);
			this.lblUserField17.Text = "User Field 17";
			this.lblUserField17.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblUserField18
			// 
			this.lblUserField18.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUserField18.Location = new System.Drawing.Point(310, 241);
			this.lblUserField18.Name = "lblUserField18";
			this.lblUserField18.Size = new System.Drawing.Size(103, 20);
			this.lblUserField18.Text = "User Field 18";
			this.lblUserField18.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtUserField17
			// 
			this.txtUserField17.Location = new System.Drawing.Point(419, 211);
			this.txtUserField17.MaxLength = 30;
			this.txtUserField17.Name = "txtUserField17";
			this.txtUserField17.Size = new System.Drawing.Size(156, 23);
			this.txtUserField17.TabIndex = 49;
			// 
			// txtUserField18
			// 
			this.txtUserField18.Location = new System.Drawing.Point(419, 238);
			this.txtUserField18.MaxLength = 30;
			this.txtUserField18.Name = "txtUserField18";
			this.txtUserField18.Size = new System.Drawing.Size(156, 23);
			this.txtUserField18.TabIndex = 50;
			// 
			// lblUserField15
			// 
			this.lblUserField15.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUserField15.Location = new System.Drawing.Point(310, 159);
			this.lblUserField15.Name = "lblUserField15";
			this.lblUserField15.Size = new System.Drawing.Size(103, 20);
			this.lblUserField15.Text = "User Field 15";
			this.lblUserField15.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblUserField16
			// 
			this.lblUserField16.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUserField16.Location = new System.Drawing.Point(310, 185);
			this.lblUserField16.Name = "lblUserField16";
			this.lblUserField16.Size = new System.Drawing.Size(103, 20);
			this.lblUserField16.Text = "User Field 16";
			this.lblUserField16.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtUserField15
			// 
			this.txtUserField15.Location = new System.Drawing.Point(419, 155);
			this.txtUserField15.MaxLength = 30;
			this.txtUserField15.Name = "txtUserField15";
			this.txtUserField15.Size = new System.Drawing.Size(156, 23);
			this.txtUserField15.TabIndex = 47;
			// 
			// txtUserField16
			// 
			this.txtUserField16.Location = new System.Drawing.Point(419, 182);
			this.txtUserField16.MaxLength = 30;
			this.txtUserField16.Name = "txtUserField16";
			this.txtUserField16.Size = new System.Drawing.Size(156, 23);
			this.txtUserField16.TabIndex = 48;
			// 
			// lblUserField13
			// 
			this.lblUserField13.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUserField13.Location = new System.Drawing.Point(310, 103);
			this.lblUserField13.Name = "lblUserField13";
			this.lblUserField13.Size = new System.Drawing.Size(103, 20);
			this.lblUserField13.Text = "User Field 13";
			this.lblUserField13.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblUserField14
			// 
			this.lblUserField14.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUserField14.Location = new System.Drawing.Point(310, 129);
			this.lblUserField14.Name = "lblUserField14";
			this.lblUserField14.Size = new System.Drawing.Size(103, 20);
			this.lblUserField14.Text = "User Field 14";
			this.lblUserField14.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtUserField13
			// 
			this.txtUserField13.Location = new System.Drawing.Point(419, 99);
			this.txtUserField13.MaxLength = 30;
			this.txtUserField13.Name = "txtUserField13";
			this.txtUserField13.Size = new System.Drawing.Size(156, 23);
			this.txtUserField13.TabIndex = 45;
			// 
			// txtUserField14
			// 
			this.txtUserField14.Location = new System.Drawing.Point(419, 126);
			this.txtUserField14.MaxLength = 30;
			this.txtUserField14.Name = "txtUserField14";
			this.txtUserField14.Size = new System.Drawing.Size(156, 23);
			this.txtUserField14.TabIndex = 46;
			// 
			// lblUserField11
			// 
			this.lblUserField11.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUserField11.Location = new System.Drawing.Point(310, 47);
			this.lblUserField11.Name = "lblUserField11";
			this.lblUserField11.Size = new System.Drawing.Size(103, 20);
			this.lblUserField11.Text = "User Field 11";
			this.lblUserField11.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblUserField12
			// 
			this.lblUserField12.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUserField12.Location = new System.Drawing.Point(310, 73);
			this.lblUserField12.Name = "lblUserField12";
			this.lblUserField12.Size = new System.Drawing.Size(103, 20);
			this.lblUserField12.Text = "User Field 12";
			this.lblUserField12.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtUserField11
			// 
			this.txtUserField11.Location = new System.Drawing.Point(419, 43);
			this.txtUserField11.MaxLength = 30;
			this.txtUserField11.Name = "txtUserField11";
			this.txtUserField11.Size = new System.Drawing.Size(156, 23);
			this.txtUserField11.TabIndex = 43;
			// 
			// txtUserField12
			// 
			this.txtUserField12.Location = new System.Drawing.Point(419, 70);
			this.txtUserField12.MaxLength = 30;
			this.txtUserField12.Name = "txtUserField12";
			this.txtUserField12.Size = new System.Drawing.Size(156, 23);
			this.txtUserField12.TabIndex = 44;
			// 
			// lblUserField9
			// 
			this.lblUserField9.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUserField9.Location = new System.Drawing.Point(4, 271);
			this.lblUserField9.Name = "lblUserField9";
			this.lblUserField9.Size = new System.Drawing.Size(103, 20);
			this.lblUserField9.Text = "User Field 9";
			this.lblUserField9.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblUserField10
			// 
			this.lblUserField10.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUserField10.Location = new System.Drawing.Point(4, 297);
			this.lblUserField10.Name = "lblUserField10";
			this.lblUserField10.Size = new System.Drawing.Size(103, 20);
			this.lblUserField10.Text = "User Field 10";
			this.lblUserField10.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtUserField9
			// 
			this.txtUserField9.Location = new System.Drawing.Point(112, 267);
			this.txtUserField9.MaxLength = 30;
			this.txtUserField9.Name = "txtUserField9";
			this.txtUserField9.Size = new System.Drawing.Size(156, 23);
			this.txtUserField9.TabIndex = 25;
			// 
			// txtUserField10
			// 
			this.txtUserField10.Location = new System.Drawing.Point(112, 294);
			this.txtUserField10.MaxLength = 30;
			this.txtUserField10.Name = "txtUserField10";
			this.txtUserField10.Size = new System.Drawing.Size(156, 23);
			this.txtUserField10.TabIndex = 26;
			// 
			// lblUserField7
			// 
			this.lblUserField7.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUserField7.Location = new System.Drawing.Point(4, 215);
			this.lblUserField7.Name = "lblUserField7";
			this.lblUserField7.Size = new System.Drawing.Size(103, 20);
			this.lblUserField7.Text = "User Field 7";
			this.lblUserField7.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblUserField8
			// 
			this.lblUserField8.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUserField8.Location = new System.Drawing.Point(4, 241);
			this.lblUserField8.Name = "lblUserField8";
			this.lblUserField8.Size = new System.Drawing.Size(103, 20);
			this.lblUserField8.Text = "User Field 8";
			this.lblUserField8.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtUserField7
			// 
			this.txtUserField7.Location = new System.Drawing.Point(112, 211);
			this.txtUserField7.MaxLength = 30;
			this.txtUserField7.Name = "txtUserField7";
			this.txtUserField7.Size = new System.Drawing.Size(156, 23);
			this.txtUserField7.TabIndex = 15;
			// 
			// txtUserField8
			// 
			this.txtUserField8.Location = new System.Drawing.Point(112, 238);
			this.txtUserField8.MaxLength = 30;
			this.txtUserField8.Name = "txtUserField8";
			this.txtUserField8.Size = new System.Drawing.Size(156, 23);
			this.txtUserField8.TabIndex = 16;
			// 
			// lblUserField5
			// 
			this.lblUserField5.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUserField5.Location = new System.Drawing.Point(4, 159);
			this.lblUserField5.Name = "lblUserField5";
			this.lblUserField5.Size = new System.Drawing.Size(103, 20);
			this.lblUserField5.Text = "User Field 5";
			this.lblUserField5.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblUserField6
			// 
			this.lblUserField6.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUserField6.Location = new System.Drawing.Point(4, 185);
			this.lblUserField6.Name = "lblUserField6";
			this.lblUserField6.Size = new System.Drawing.Size(103, 20);
			this.lblUserField6.Text = "User Field 6";
			this.lblUserField6.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtUserField5
			// 
			this.txtUserField5.Location = new System.Drawing.Point(112, 155);
			this.txtUserField5.MaxLength = 30;
			this.txtUserField5.Name = "txtUserField5";
			this.txtUserField5.Size = new System.Drawing.Size(156, 23);
			this.txtUserField5.TabIndex = 13;
			// 
			// txtUserField6
			// 
			this.txtUserField6.Location = new System.Drawing.Point(112, 182);
			this.txtUserField6.MaxLength = 30;
			this.txtUserField6.Name = "txtUserField6";
			this.txtUserField6.Size = new System.Drawing.Size(156, 23);
			this.txtUserField6.TabIndex = 14;
			// 
			// lblUserField3
			// 
			this.lblUserField3.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUserField3.Location = new System.Drawing.Point(4, 103);
			this.lblUserField3.Name = "lblUserField3";
			this.lblUserField3.Size = new System.Drawing.Size(103, 20);
			this.lblUserField3.Text = "User Field 3";
			this.lblUserField3.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblUserField4
			// 
			this.lblUserField4.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUserField4.Location = new System.Drawing.Point(4, 129);
			this.lblUserField4.Name = "lblUserField4";
			this.lblUserField4.Size = new System.Drawing.Size(103, 20);
			this.lblUserField4.Text = "User Field 4";
			this.lblUserField4.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtUserField3
			// 
			this.txtUserField3.Location = new System.Drawing.Point(112, 99);
			this.txtUserField3.MaxLength = 30;
			this.txtUserField3.Name = "txtUserField3";
			this.txtUserField3.Size = new System.Drawing.Size(156, 23);
			this.txtUserField3.TabIndex = 5;
			// 
			// txtUserField4
			// 
			this.txtUserField4.Location = new System.Drawing.Point(112, 126);
			this.txtUserField4.MaxLength = 30;
			this.txtUserField4.Name = "txtUserField4";
			this.txtUserField4.Size = new System.Drawing.Size(156, 23);
			this.txtUserField4.TabIndex = 6;
			// 
			// lblCustomFields
			// 
			this.lblCustomFields.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblCustomFields.Location = new System.Drawing.Point(3, 3);
			this.lblCustomFields.Name = "lblCustomFields";
			this.lblCustomFields.Size = new System.Drawing.Size(298, 20);
			this.lblCustomFields.Text = "Custom Fields for Site Description";
			// 
			// lblUserField1
			// 
			this.lblUserField1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUserField1.Location = new System.Drawing.Point(4, 47);
			this.lblUserField1.Name = "lblUserField1";
			this.lblUserField1.Size = new System.Drawing.Size(103, 20);
			this.lblUserField1.Text = "User Field 1";
			this.lblUserField1.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblUserField2
			// 
			this.lblUserField2.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUserField2.Location = new System.Drawing.Point(4, 73);
			this.lblUserField2.Name = "lblUserField2";
			this.lblUserField2.Size = new System.Drawing.Size(103, 20);
			this.lblUserField2.Text = "User Field 2";
			this.lblUserField2.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtUserField1
			// 
			this.txtUserField1.Location = new System.Drawing.Point(112, 43);
			this.txtUserField1.MaxLength = 30;
			this.txtUserField1.Name = "txtUserField1";
			this.txtUserField1.Size = new System.Drawing.Size(156, 23);
			this.txtUserField1.TabIndex = 0;
			// 
			// txtUserField2
			// 
			this.txtUserField2.Location = new System.Drawing.Point(112, 70);
			this.txtUserField2.MaxLength = 30;
			this.txtUserField2.Name = "txtUserField2";
			this.txtUserField2.Size = new System.Drawing.Size(156, 23);
			this.txtUserField2.TabIndex = 1;
			// 
			// PreferencePage7
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.grpCustomFields);
			this.Name = "PreferencePage7";
			this.Size = new System.Drawing.Size(628, 412);
			this.grpCustomFields.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		public string TrimText(TextBox txt)
		{
			// Removes leading and trailing whitespace only. For example, "  Site A " becomes "Site
			// A", and a box holding only spaces gives "". A TextBox's Text is never null, so no
			// check is needed.
			return txt.Text.Trim();
		}

		/// <summary>
		/// Stores the trimmed text of each box in the setting with the same number, overwriting all
		/// twenty values even if they were not edited. Trimming means values loaded in the
		/// constructor with surrounding spaces come back without them.
		/// </summary>
		public void UpdateConfigurationInMemory()
		{
			Product.Configuration.UserField1 = TrimText(txtUserField1);
			Product.Configuration.UserField2 = TrimText(txtUserField2);
			Product.Configuration.UserField3 = TrimText(txtUserField3);
			Product.Configuration.UserField4 = TrimText(txtUserField4);
			Product.Configuration.UserField5 = TrimText(txtUserField5);
			Product.Configuration.UserField6 = TrimText(txtUserField6);
			Product.Configuration.UserField7 = TrimText(txtUserField7);
			Product.Configuration.UserField8 = TrimText(txtUserField8);
			Product.Configuration.UserField9 = TrimText(txtUserField9);
			Product.Configuration.UserField10 = TrimText(txtUserField10);
			Product.Configuration.UserField11 = TrimText(txtUserField11);
			Product.Configuration.UserField12 = TrimText(txtUserField12);
			Product.Configuration.UserField13 = TrimText(txtUserField13);
			Product.Configuration.UserField14 = TrimText(txtUserField14);
			Product.Configuration.UserField15 = TrimText(txtUserField15);
			Product.Configuration.UserField16 = TrimText(txtUserField16);
			Product.Configuration.UserField17 = TrimText(txtUserField17);
			Product.Configuration.UserField18 = TrimText(txtUserField18);
			Product.Configuration.UserField19 = TrimText(txtUserField19);
			Product.Configuration.UserField20 = TrimText(txtUserField20);
		}
	}
}
