/*
 * A preferences panel that lays out thirty label and text box pairs in a ten-row, three-column
 * grid inside one group box, one pair for each Configuration value Uts111 through Uts203. The
 * constructor builds the controls, fills each box from its matching Configuration property and
 * leaves the panel hidden. UpdateConfigurationInMemory later copies the trimmed text of every box
 * back into those same properties. The IPreferencePanel members report the group box as the only
 * section head and no numeric-only boxes. Dispose runs its cleanup once and then clears the
 * references to every control.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace Product.CustomControls
{
	public class PreferencePage5 : PreferencePage, PreferencePage.IPreferencePanel
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Set only after the disposing branch finishes, so any later Dispose call skips all of the
		/// work, including base.Dispose.
		/// </summary>
		private bool m_disposed;

		/// <summary>
		/// Standard dispose pattern: managed cleanup runs only when disposing is true, and the base
		/// class is always disposed on the first call.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (!m_disposed)
			{
				// The finally block makes base.Dispose run even if components.Dispose throws; in
				// that case m_disposed stays false, so a later call would try again.
				try
				{
					if( disposing )
					{
						if(components != null)
						{
							components.Dispose();
						}

						// Nulling the fields does not dispose these controls; they sit in the
						// page's control tree, which base.Dispose tears down. After this point
						// UpdateConfigurationInMemory can no longer be used, because every text
						// box field is null.
						grpCustomFieldsForTestSessionContinued = null;
						lblCustomFieldsForTestSessionContinued = null;
						lblUts111 = null;
						lblUts112 = null;
						lblUts113 = null;
						lblUts121 = null;
						lblUts122 = null;
						lblUts123 = null;
						lblUts131 = null;
						lblUts132 = null;
						lblUts133 = null;
						lblUts141 = null;
						lblUts142 = null;
						lblUts143 = null;
						lblUts151 = null;
						lblUts152 = null;
						lblUts153 = null;
						lblUts161 = null;
						lblUts162 = null;
						lblUts163 = null;
						lblUts171 = null;
						lblUts172 = null;
						lblUts173 = null;
						lblUts181 = null;
						lblUts182 = null;
						lblUts183 = null;
						lblUts191 = null;
						lblUts192 = null;
						lblUts193 = null;
						lblUts201 = null;
						lblUts202 = null;
						lblUts203 = null;
						txtUts111 = null;
						txtUts112 = null;
						txtUts113 = null;
						txtUts121 = null;
						txtUts122 = null;
						txtUts123 = null;
						txtUts131 = null;
						txtUts132 = null;
						txtUts133 = null;
						txtUts141 = null;
						txtUts142 = null;
						txtUts143 = null;
						txtUts151 = null;
						txtUts152 = null;
						txtUts153 = null;
						txtUts161 = null;
						txtUts162 = null;
						txtUts163 = null;
						txtUts171 = null;
						txtUts172 = null;
						txtUts173 = null;
						txtUts181 = null;
						txtUts182 = null;
						txtUts183 = null;
						txtUts191 = null;
						txtUts192 = null;
						txtUts193 = null;
						txtUts201 = null;
						txtUts202 = null;
						txtUts203 = null;
					}
					m_disposed = true;
				}
				finally
				{
					base.Dispose( disposing );
				}
			}
		}

		#region Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.grpCustomFieldsForTestSessionContinued = new Ui.GroupBox();
			this.lblUts111 = new System.Windows.Forms.Label();
			this.lblUts112 = new System.Windows.Forms.Label();
			this.lblUts113 = new System.Windows.Forms.Label();
			this.lblUts121 = new System.Windows.Forms.Label();
			this.lblUts122 = new System.Windows.Forms.Label();
			this.lblUts123 = new System.Windows.Forms.Label();
			this.lblUts131 = new System.Windows.Forms.Label();
			this.lblUts132 = new System.Windows.Forms.Label();
			this.lblUts133 = new System.Windows.Forms.Label();
			this.lblUts141 = new System.Windows.Forms.Label();
			this.lblUts142 = new System.Windows.Forms.Label();
			this.lblUts143 = new System.Windows.Forms.Label();
			this.lblUts151 = new System.Windows.Forms.Label();
			this.lblUts152 = new System.Windows.Forms.Label();
			this.lblUts153 = new System.Windows.Forms.Label();
			this.lblUts161 = new System.Windows.Forms.Label();
			this.lblUts162 = new System.Windows.Forms.Label();
			this.lblUts163 = new System.Windows.Forms.Label();
			this.lblUts171 = new System.Windows.Forms.Label();
			this.lblUts172 = new System.Windows.Forms.Label();
			this.lblUts173 = new System.Windows.Forms.Label();
			this.lblUts181 = new System.Windows.Forms.Label();
			this.lblUts182 = new System.Windows.Forms.Label();
			this.lblUts183 = new System.Windows.Forms.Label();
			this.lblUts191 = new System.Windows.Forms.Label();
			this.lblUts192 = new System.Windows.Forms.Label();
			this.lblUts193 = new System.Windows.Forms.Label();
			this.lblUts201 = new System.Windows.Forms.Label();
			this.lblUts202 = new System.Windows.Forms.Label();
			this.lblUts203 = new System.Windows.Forms.Label();
			this.txtUts111 = new System.Windows.Forms.TextBox();
			this.txtUts112 = new System.Windows.Forms.TextBox();
			this.txtUts113 = new System.Windows.Forms.TextBox();
			this.txtUts121 = new System.Windows.Forms.TextBox();
			this.txtUts122 = new System.Windows.Forms.TextBox();
			this.txtUts123 = new System.Windows.Forms.TextBox();
			this.txtUts131 = new System.Windows.Forms.TextBox();
			this.txtUts132 = new System.Windows.Forms.TextBox();
			this.txtUts133 = new System.Windows.Forms.TextBox();
			this.txtUts141 = new System.Windows.Forms.TextBox();
			this.txtUts142 = new System.Windows.Forms.TextBox();
			this.txtUts143 = new System.Windows.Forms.TextBox();
			this.txtUts151 = new System.Windows.Forms.TextBox();
			this.txtUts152 = new System.Windows.Forms.TextBox();
			this.txtUts153 = new System.Windows.Forms.TextBox();
			this.txtUts161 = new System.Windows.Forms.TextBox();
			this.txtUts162 = new System.Windows.Forms.TextBox();
			this.txtUts163 = new System.Windows.Forms.TextBox();
			this.txtUts171 = new System.Windows.Forms.TextBox();
			this.txtUts172 = new System.Windows.Forms.TextBox();
			this.txtUts173 = new System.Windows.Forms.TextBox();
			this.txtUts181 = new System.Windows.Forms.TextBox();
			this.txtUts182 = new System.Windows.Forms.TextBox();
			this.txtUts183 = new System.Windows.Forms.TextBox();
			this.txtUts191 = new System.Windows.Forms.TextBox();
			this.txtUts192 = new System.Windows.Forms.TextBox();
			this.txtUts193 = new System.Windows.Forms.TextBox();
			this.txtUts201 = new System.Windows.Forms.TextBox();
			this.txtUts202 = new System.Windows.Forms.TextBox();
			this.txtUts203 = new System.Windows.Forms.TextBox();
			this.lblCustomFieldsForTestSessionContinued = new System.Windows.Forms.Label();
			this.grpCustomFieldsForTestSessionContinued.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpCustomFieldsForTestSessionContinued
			// 
			this.grpCustomFieldsForTestSessionContinued.Controls.Add(this.lblUts111);
			this.grpCustomFieldsForTestSessionContinued.Controls.Add(this.lblUts112);
			this.grpCustomFieldsForTestSessionContinued.Controls.Add(this.lblUts113);
			this.grpCustomFieldsForTestSessionContinued.Controls.Add(this.lblUts121);
			this.grpCustomFieldsForTestSessionContinued.Controls.Add(this.lblUts122);
			this.grpCustomFieldsForTestSessionContinued.Controls.Add(this.lblUts123);
			this.grpCustomFieldsForTestSessionContinued.Controls.Add(this.lblUts131);
			this.grpCustomFieldsForTestSessionContinued.Controls.Add(this.lblUts132);
			this.grpCustomFieldsForTestSessionContinued.Controls.Add(this.lblUts133);
			this.grpCustomFieldsForTestSessionContinued.Controls.Add(this.lblUts141);
			this.grpCustomFieldsForTestSessionContinued.Controls.Add(this.lblUts142);
			this.grpCustomFieldsForTestSessionContinued.Controls.Add(this.lblUts143);
			this.grpCustomFieldsForTestSessionContinued.Controls.Add(this.lblUts151);
			this.grpCustomFieldsForTestSessionContinued.Controls.Add(this.lblUts152);
			this.grpCustomFieldsForTestSessionContinued.Controls.Add(this.lblUts153);
			this.grpCustomFieldsForTestSessionContinued.Controls.Add(this.lblUts161);
			this.grpCustomFieldsForTestSessionContinued.Controls.Add(this.lblUts162);
			this.grpCustomFieldsForTestSessionContinued.Controls.Add(this.lblUts163);
			this.grpCustomFieldsForTestSessionContinued.Controls.Add(this.lblUts171);
			this.grpCustomFieldsForTestSessionContinued.Controls.Add(this.lblUts172);
			this.grpCustomFieldsForTestSessionContinued.Controls.Add(this.lblUts173);
			this.grpCustomFieldsForTestSessionContinued.Controls.Add(this.lblUts181);
			this.grpCustomFieldsForTestSessionContinued.Controls.Add(this.lblUts182);
			this.grpCustomFieldsForTestSessionContinued.Controls.Add(this.lblUts183);
			this.grpCustomFieldsForTestSessionContinued.Controls.Add(this.lblUts191);
			this.grpCustomFieldsForTestSessionContinued.Controls.Add(this.lblUts192);
			this.grpCustomFieldsForTestSessionContinued.Controls.Add(this.lblUts193);
			this.grpCustomFieldsForTestSessionContinued.Controls.Add(this.lblUts201);
			this.grpCustomFieldsForTestSessionContinued.Controls.Add(this.lblUts202);
			this.grpCustomFieldsForTestSessionContinued.Controls.Add(this.lblUts203);
			this.grpCustomFieldsForTestSessionContinued.Controls.Add(this.txtUts111);
			this.grpCustomFieldsForTestSessionContinued.Controls.Add(this.txtUts112);
			this.grpCustomFieldsForTestSessionContinued.Controls.Add(this.txtUts113);
			this.grpCustomFieldsForTestSessionContinued.Controls.Add(this.txtUts121);
			this.grpCustomFieldsForTestSessionContinued.Controls.Add(this.txtUts122);
			this.grpCustomFieldsForTestSessionContinued.Controls.Add(this.txtUts123);
			this.grpCustomFieldsForTestSessionContinued.Controls.Add(this.txtUts131);
			this.grpCustomFieldsForTestSessionContinued.Controls.Add(this.txtUts132);
			this.grpCustomFieldsForTestSessionContinued.Controls.Add(this.txtUts133);
			this.grpCustomFieldsForTestSessionContinued.Controls.Add(this.txtUts141);
			this.grpCustomFieldsForTestSessionContinued.Controls.Add(this.txtUts142);
			this.grpCustomFieldsForTestSessionContinued.Controls.Add(this.txtUts143);
			this.grpCustomFieldsForTestSessionContinued.Controls.Add(this.txtUts151);
			this.grpCustomFieldsForTestSessionContinued.Controls.Add(this.txtUts152);
			this.grpCustomFieldsForTestSessionContinued.Controls.Add(this.txtUts153);
			this.grpCustomFieldsForTestSessionContinued.Controls.Add(this.txtUts161);
			this.grpCustomFieldsForTestSessionContinued.Controls.Add(this.txtUts162);
			this.grpCustomFieldsForTestSessionContinued.Controls.Add(this.txtUts163);
			this.grpCustomFieldsForTestSessionContinued.Controls.Add(this.txtUts171);
			this.grpCustomFieldsForTestSessionContinued.Controls.Add(this.txtUts172);
			this.grpCustomFieldsForTestSessionContinued.Controls.Add(this.txtUts173);
			this.grpCustomFieldsForTestSessionContinued.Controls.Add(this.txtUts181);
			this.grpCustomFieldsForTestSessionContinued.Controls.Add(this.txtUts182);
			this.grpCustomFieldsForTestSessionContinued.Controls.Add(this.txtUts183);
			this.grpCustomFieldsForTestSessionContinued.Controls.Add(this.txtUts191);
			this.grpCustomFieldsForTestSessionContinued.Controls.Add(this.txtUts192);
			this.grpCustomFieldsForTestSessionContinued.Controls.Add(this.txtUts193);
			this.grpCustomFieldsForTestSessionContinued.Controls.Add(this.txtUts201);
			this.grpCustomFieldsForTestSessionContinued.Controls.Add(this.txtUts202);
			this.grpCustomFieldsForTestSessionContinued.Controls.Add(this.txtUts203);
			this.grpCustomFieldsForTestSessionContinued.Controls.Add(this.lblCustomFieldsForTestSessionContinued);
			this.grpCustomFieldsForTestSessionContinued.Location = new System.Drawing.Point(3, 3);
			this.grpCustomFieldsForTestSessionContinued.Name = "grpCustomFieldsForTestSessionContinued";
			this.grpCustomFieldsForTestSessionContinued.Size = new System.Drawing.Size(622, 345);
			this.grpCustomFieldsForTestSessionContinued.TabIndex = 0;
			// 
			// lblUts111
			// 
			this.lblUts111.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUts111.Location = new System.Drawing.Point(37, 27);
			this.lblUts111.Name = "lblUts111";
			this.lblUts111.Size = new System.Drawing.Size(60, 20);
			this.lblUts111.Text = "UTS111";
			// 
			// lblUts112
			// 
			this.lblUts112.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUts112.Location = new System.Drawing.Point(223, 27);
			this.lblUts112.Name = "lblUts112";
			this.lblUts112.Size = new System.Drawing.Size(60, 20);
			this.lblUts112.Text = "UTS112";
			// 
			// lblUts113
			// 
			this.lblUts113.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUts113.Location = new System.Drawing.Point(411, 27);
			this.lblUts113.Name = "lblUts113";
			this.lblUts113.Size = new System.Drawing.Size(60, 20);
			this.lblUts113.Text = "UTS113";
			// 
			// lblUts121
			// 
			this.lblUts121.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUts121.Location = new System.Drawing.Point(37, 59);
			this.lblUts121.Name = "lblUts121";
			this.lblUts121.Size = new System.Drawing.Size(60, 20);
			this.lblUts121.Text = "UTS121";
			// 
			// lblUts122
			// 
			this.lblUts122.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUts122.Location = new System.Drawing.Point(223, 59);
			this.lblUts122.Name = "lblUts122";
			this.lblUts122.Size = new System.Drawing.Size(60, 20);
			this.lblUts122.Text = "UTS122";
			// 
			// lblUts123
			// 
			this.lblUts123.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUts123.Location = new System.Drawing.Point(411, 59);
			this.lblUts123.Name = "lblUts123";
			this.lblUts123.Size = new System.Drawing.Size(60, 20);
			this.lblUts123.Text = "UTS123";
			// 
			// lblUts131
			// 
			this.lblUts131.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUts131.Location = new System.Drawing.Point(37, 91);
			this.lblUts131.Name = "lblUts131";
			this.lblUts131.Size = new System.Drawing.Size(60, 20);
			this.lblUts131.Text = "UTS131";
			// 
			// lblUts132
			// 
			this.lblUts132.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUts132.Location = new System.Drawing.Point(223, 91);
			this.lblUts132.Name = "lblUts132";
			this.lblUts132.Size = new System.Drawing.Size(60, 20);
			this.lblUts132.Text = "UTS132";
			// 
			// lblUts133
			// 
			this.lblUts133.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUts133.Location = new System.Drawing.Point(411, 91);
			this.lblUts133.Name = "lblUts133";
			this.lblUts133.Size = new System.Drawing.Size(60, 20);
			this.lblUts133.Text = "UTS133";
			// 
			// lblUts141
			// 
			this.lblUts141.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUts141.Location = new System.Drawing.Point(37, 122);
			this.lblUts141.Name = "lblUts141";
			this.lblUts141.Size = new System.Drawing.Size(60, 20);
			this.lblUts141.Text = "UTS141";
			// 
			// lblUts142
			// 
			this.lblUts142.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUts142.Location = new System.Drawing.Point(223, 122);
			this.lblUts142.Name = "lblUts142";
			this.lblUts142.Size = new System.Drawing.Size(60, 20);
			this.lblUts142.Text = "UTS142";
			// 
			// lblUts143
			// 
			this.lblUts143.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUts143.Location = new System.Drawing.Point(411, 122);
			this.lblUts143.Name = "lblUts143";
			this.lblUts143.Size = new System.Drawing.Size(60, 20);
			this.lblUts143.Text = "UTS143";
			// 
			// lblUts151
			// 
			this.lblUts151.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUts151.Location = new System.Drawing.Point(37, 153);
			this.lblUts151.Name = "lblUts151";
			this.lblUts151.Size = new System.Drawing.Size(60, 20);
			this.lblUts151.Text = "UTS151";
			// 
			// lblUts152
			// 
			this.lblUts152.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUts152.Location = new System.Drawing.Point(223, 153);
			this.lblUts152.Name = "lblUts152";
			this.lblUts152.Size = new System.Drawing.Size(60, 20);
			this.lblUts152.Text = "UTS152";
			// 
			// lblUts153
			// 
			this.lblUts153.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUts153.Location = new System.Drawing.Point(411, 153);
			this.lblUts153.Name = "lblUts153";
			this.lblUts153.Size = new System.Drawing.Size(60, 20);
			this.lblUts153.Text = "UTS153";
			// 
			// lblUts161
			// 
			this.lblUts161.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUts161.Location = new System.Drawing.Point(37, 185);
			this.lblUts161.Name = "lblUts161";
			this.lblUts161.Size = new System.Drawing.Size(60, 20);
			this.lblUts161.Text = "UTS161";
			// 
			// lblUts162
			// 
			this.lblUts162.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUts162.Location = new System.Drawing.Point(223, 185);
			this.lblUts162.Name = "lblUts162";
			this.lblUts162.Size = new System.Drawing.Size(60, 20);
			this.lblUts162.Text = "UTS162";
			// 
			// lblUts163
			// 
			this.lblUts163.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUts163.Location = new System.Drawing.Point(411, 185);
			this.lblUts163.Name = "lblUts163";
			this.lblUts163.Size = new System.Drawing.Size(60, 20);
			this.lblUts163.Text = "UTS163";
			// 
			// lblUts171
			// 
			this.lblUts171.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUts171.Location = new System.Drawing.Point(37, 216);
			this.lblUts171.Name = "lblUts171";
			this.lblUts171.Size = new System.Drawing.Size(60, 20);
			this.lblUts171.Text = "UTS171";
			// 
			// lblUts172
			// 
			this.lblUts172.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUts172.Location = new System.Drawing.Point(223, 216);
			this.lblUts172.Name = "lblUts172";
			this.lblUts172.Size = new System.Drawing.Size(60, 20);
			this.lblUts172.Text = "UTS172";
			// 
			// lblUts173
			// 
			this.lblUts173.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUts173.Location = new System.Drawing.Point(411, 216);
			this.lblUts173.Name = "lblUts173";
			this.lblUts173.Size = new System.Drawing.Size(60, 20);
			this.lblUts173.Text = "UTS173";
			// 
			// lblUts181
			// 
			this.lblUts181.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUts181.Location = new System.Drawing.Point(37, 246);
			this.lblUts181.Name = "lblUts181";
			this.lblUts181.Size = new System.Drawing.Size(60, 20);
			this.lblUts181.Text = "UTS181";
			// 
			// lblUts182
			// 
			this.lblUts182.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUts182.Location = new System.Drawing.Point(223, 246);
			this.lblUts182.Name = "lblUts182";
			this.lblUts182.Size = new System.Drawing.Size(60, 20);
			this.lblUts182.Text = "UTS182";
			// 
			// lblUts183
			// 
			this.lblUts183.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUts183.Location = new System.Drawing.Point(411, 246);
			this.lblUts183.Name = "lblUts183";
			this.lblUts183.Size = new System.Drawing.Size(60, 20);
			this.lblUts183.Text = "UTS183";
			// 
			// lblUts191
			// 
			this.lblUts191.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUts191.Location = new System.Drawing.Point(37, 277);
			this.lblUts191.Name = "lblUts191";
			this.lblUts191.Size = new System.Drawing.Size(60, 20);
			this.lblUts191.Text = "UTS191";
			// 
			// lblUts192
			// 
			this.lblUts192.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUts192.Location = new System.Drawing.Point(223, 277);
			this.lblUts192.Name = "lblUts192";
			this.lblUts192.Size = new System.Drawing.Size(60, 20);
			this.lblUts192.Text = "UTS192";
			// 
			// lblUts193
			// 
			this.lblUts193.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUts193.Location = new System.Drawing.Point(411, 277);
			this.lblUts193.Name = "lblUts193";
			this.lblUts193.Size = new System.Drawing.Size(60, 20);
			this.lblUts193.Text = "UTS193";
			// 
			// lblUts201
			// 
			this.lblUts201.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUts201.Location = new System.Drawing.Point(37, 307);
			this.lblUts201.Name = "lblUts201";
			this.lblUts201.Size = new System.Drawing.Size(60, 20);
			this.lblUts201.Text = "UTS201";
			// 
			// lblUts202
			// 
			this.lblUts202.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUts202.Location = new System.Drawing.Point(223, 307);
			this.lblUts202.Name = "lblUts202";
			this.lblUts202.Size = new System.Drawing.Size(60, 20);
			this.lblUts202.Text = "UTS202";
			// 
			// lblUts203
			// 
			this.lblUts203.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUts203.Location = new System.Drawing.Point(411, 307);
			this.lblUts203.Name = "lblUts203";
			this.lblUts203.Size = new System.Drawing.Size(60, 20);
			this.lblUts203.Text = "UTS203";
			// 
			// txtUts111
			// 
			this.txtUts111.Location = new System.Drawing.Point(100, 25);
			this.txtUts111.Name = "txtUts111";
			this.txtUts111.Size = new System.Drawing.Size(100, 23);
			this.txtUts111.TabIndex = 0;
			// 
			// txtUts112
			// 
			this.txtUts112.Location = new System.Drawing.Point(286, 25);
			this.txtUts112.Name = "txtUts112";
			this.txtUts112.Size = new System.Drawing.Size(100, 23);
			this.txtUts112.TabIndex = 1;
			// 
			// txtUts113
			// 
			this.txtUts113.Location = new System.Drawing.Point(474, 25);
			this.txtUts113.Name = "txtUts113";
			this.txtUts113.Size = new System.Drawing.Size(100, 23);
			this.txtUts113.TabIndex = 2;
			// 
			// txtUts121
			// 
			this.txtUts121.Location = new System.Drawing.Point(100, 57);
			this.txtUts121.Name = "txtUts121";
			this.txtUts121.Size = new System.Drawing.Size(100, 23);
			this.txtUts121.TabIndex = 3;
			// 
			// txtUts122
			// 
			this.txtUts122.Location = new System.Drawing.Point(286, 57);
			this.txtUts122.Name = "txtUts122";
			this.txtUts122.Size = new System.Drawing.Size(100, 23);
			this.txtUts122.TabIndex = 4;
			// 
			// txtUts123
			// 
			this.txtUts123.Location = new System.Drawing.Point(474, 57);
			this.txtUts123.Name = "txtUts123";
			this.txtUts123.Size = new System.Drawing.Size(100, 23);
			this.txtUts123.TabIndex = 5;
			// 
			// txtUts131
			// 
			this.txtUts131.Location = new System.Drawing.Point(100, 89);
			this.txtUts131.Name = "txtUts131";
			this.txtUts131.Size = new System.Drawing.Size(100, 23);
			this.txtUts131.TabIndex = 6;
			// 
			// txtUts132
			// 
			this.txtUts132.Location = new System.Drawing.Point(286, 89);
			this.txtUts132.Name = "txtUts132";
			this.txtUts132.Size = new System.Drawing.Size(100, 23);
			this.txtUts132.TabIndex = 7;
			// 
			// txtUts133
			// 
			this.txtUts133.Location = new System.Drawing.Point(474, 89);
			this.txtUts133.Name = "txtUts133";
			this.txtUts133.Size = new System.Drawing.Size(100, 23);
			this.txtUts133.TabIndex = 8;
			// 
			// txtUts141
			// 
			this.txtUts141.Location = new System.Drawing.Point(100, 120);
			this.txtUts141.Name = "txtUts141";
			this.txtUts141.Size = new System.Drawing.Size(100, 23);
			this.txtUts141.TabIndex = 9;
			// 
			// txtUts142
			// 
			this.txtUts142.Location = new System.Drawing.Point(286, 120);
			this.txtUts142.Name = "txtUts142";
			this.txtUts142.Size = new System.Drawing.Size(100, 23);
			this.txtUts142.TabIndex = 10;
			// 
			// txtUts143
			// 
			this.txtUts143.Location = new System.Drawing.Point(474, 120);
			this.txtUts143.Name = "txtUts143";
			this.txtUts143.Size = new System.Drawing.Size(100, 23);
			this.txtUts143.TabIndex = 11;
			// 
			// txtUts151
			// 
			this.txtUts151.Location = new System.Drawing.Point(100, 151);
			this.txtUts151.Name = "txtUts151";
			this.txtUts151.Size = new System.Drawing.Size(100, 23);
			this.txtUts151.TabIndex = 12;
			// 
			// txtUts152
			// 
			this.txtUts152.Location = new System.Drawing.Point(286, 151);
			this.txtUts152.Name = "txtUts152";
			this.txtUts152.Size = new System.Drawing.Size(100, 23);
			this.txtUts152.TabIndex = 13;
			// 
			// txtUts153
			// 
			this.txtUts153.Location = new System.Drawing.Point(474, 151);
			this.txtUts153.Name = "txtUts153";
			this.txtUts153.Size = new System.Drawing.Size(100, 23);
			this.txtUts153.TabIndex = 14;
			// 
			// txtUts161
			// 
			this.txtUts161.Location = new System.Drawing.Point(100, 183);
			this.txtUts161.Name = "txtUts161";
			this.txtUts161.Size = new System.Drawing.Size(100, 23);
			this.txtUts161.TabIndex = 15;
			// 
			// txtUts162
			// 
			this.txtUts162.Location = new System.Drawing.Point(286, 183);
			this.txtUts162.Name = "txtUts162";
			this.txtUts162.Size = new System.Drawing.Size(100, 23);
			this.txtUts162.TabIndex = 16;
			// 
			// txtUts163
			// 
			this.txtUts163.Location = new System.Drawing.Point(474, 183);
			this.txtUts163.Name = "txtUts163";
			this.txtUts163.Size = new System.Drawing.Size(100, 23);
			this.txtUts163.TabIndex = 17;
			// 
			// txtUts171
			// 
			this.txtUts171.Location = new System.Drawing.Point(100, 214);
			this.txtUts171.Name = "txtUts171";
			this.txtUts171.Size = new System.Drawing.Size(100, 23);
			this.txtUts171.TabIndex = 18;
			// 
			// txtUts172
			// 
			this.txtUts172.Location = new System.Drawing.Point(286, 214);
			this.txtUts172.Name = "txtUts172";
			this.txtUts172.Size = new System.Drawing.Size(100, 23);
			this.txtUts172.TabIndex = 19;
			// 
			// txtUts173
			// 
			this.txtUts173.Location = new System.Drawing.Point(474, 214);
			this.txtUts173.Name = "txtUts173";
			this.txtUts173.Size = new System.Drawing.Size(100, 23);
			this.txtUts173.TabIndex = 20;
			// 
			// txtUts181
			// 
			this.txtUts181.Location = new System.Drawing.Point(100, 245);
			this.txtUts181.Name = "txtUts181";
			this.txtUts181.Size = new System.Drawing.Size(100, 23);
			this.txtUts181.TabIndex = 21;
			// 
			// txtUts182
			// 
			this.txtUts182.Location = new System.Drawing.Point(286, 245);
			this.txtUts182.Name = "txtUts182";
			this.txtUts182.Size = new System.Drawing.Size(100, 23);
			this.txtUts182.TabIndex = 22;
			// 
			// txtUts183
			// 
			this.txtUts183.Location = new System.Drawing.Point(474, 245);
			this.txtUts183.Name = "txtUts183";
			this.txtUts183.Size = new System.Drawing.Size(100, 23);
			this.txtUts183.TabIndex = 23;
			// 
			// txtUts191
			// 
			this.txtUts191.Location = new System.Drawing.Point(100, 275);
			this.txtUts191.Name = "txtUts191";
			this.txtUts191.Size = new System.Drawing.Size(100, 23);
			this.txtUts191.TabIndex = 24;
			// 
			// txtUts192
			// 
			this.txtUts192.Location = new System.Drawing.Point(286, 275);
			this.txtUts192.Name = "txtUts192";
			this.txtUts192.Size = new System.Drawing.Size(100, 23);
			this.txtUts192.TabIndex = 25;
			// 
			// txtUts193
			// 
			this.txtUts193.Location = new System.Drawing.Point(474, 275);
			this.txtUts193.Name = "txtUts193";
			this.txtUts193.Size = new System.Drawing.Size(100, 23);
			this.txtUts193.TabIndex = 26;
			// 
			// txtUts201
			// 
			this.txtUts201.Location = new System.Drawing.Point(100, 305);
			this.txtUts201.Name = "txtUts201";
			this.txtUts201.Size = new System.Drawing.Size(100, 23);
			this.txtUts201.TabIndex = 27;
			// 
			// txtUts202
			// 
			this.txtUts202.Location = new System.Drawing.Point(286, 305);
			this.txtUts202.Name = "txtUts202";
			this.txtUts202.Size = new System.Drawing.Size(100, 23);
			this.txtUts202.TabIndex = 28;
			// 
			// txtUts203
			// 
			this.txtUts203.Location = new System.Drawing.Point(474, 305);
			this.txtUts203.Name = "txtUts203";
			this.txtUts203.Size = new System.Drawing.Size(100, 23);
			this.txtUts203.TabIndex = 29;
			// 
			// lblCustomFieldsForTestSessionContinued
			// 
			this.lblCustomFieldsForTestSessionContinued.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblCustomFieldsForTestSessionContinued.Location = new System.Drawing.Point(5, 3);
			this.lblCustomFieldsForTestSessionContinued.Name = "lblCustomFieldsForTestSessionContinued";
			this.lblCustomFieldsForTestSessionContinued.Size = new System.Drawing.Size(311, 20);
			this.lblCustomFieldsForTestSessionContinued.Text = "Custom Fields for Test Session (Continued)";
			// 
			// PreferencePage5
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.grpCustomFieldsForTestSessionContinued);
			this.Name = "PreferencePage5";
			this.Size = new System.Drawing.Size(628, 412);
			this.grpCustomFieldsForTestSessionContinued.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		/// <summary>
		/// Hosts every label and text box on the page and is the single entry returned by
		/// SectionHeads.
		/// </summary>
		private Ui.GroupBox grpCustomFieldsForTestSessionContinued;
		private System.Windows.Forms.Label lblCustomFieldsForTestSessionContinued;
		private System.Windows.Forms.Label lblUts111;
		private System.Windows.Forms.Label lblUts112;
		private System.Windows.Forms.Label lblUts113;
		private System.Windows.Forms.Label lblUts121;
		private System.Windows.Forms.Label lblUts122;
		private System.Windows.Forms.Label lblUts123;
		private System.Windows.Forms.Label lblUts131;
		private System.Windows.Forms.Label lblUts132;
		private System.Windows.Forms.Label lblUts133;
		private System.Windows.Forms.Label lblUts141;
		private System.Windows.Forms.Label lblUts142;
		private System.Windows.Forms.Label lblUts143;
		private System.Windows.Forms.Label lblUts151;
		private System.Windows.Forms.Label lblUts152;
		private System.Windows.Forms.Label lblUts153;
		private System.Windows.Forms.Label lblUts161;
		private System.Windows.Forms.Label lblUts162;
		private System.Windows.Forms.Label lblUts163;
		private System.Windows.Forms.Label lblUts171;
		private System.Windows.Forms.Label lblUts172;
		private System.Windows.Forms.Label lblUts173;
		private System.Windows.Forms.Label lblUts181;
		private System.Windows.Forms.Label lblUts182;
		private System.Windows.Forms.Label lblUts183;
		private System.Windows.Forms.Label lblUts191;
		private System.Windows.Forms.Label lblUts192;
		private System.Windows.Forms.Label lblUts193;
		private System.Windows.Forms.Label lblUts201;
		private System.Windows.Forms.Label lblUts202;
		private System.Windows.Forms.Label lblUts203;
		/// <summary>
		/// Tab order runs row by row from 0 to 29: for txtUtsRC the index is (R−1)·3+(C−1), so
		/// txtUts132 gets (3−1)·3+(2−1)=7. Boxes sit at x 100, 286 and 474, each 63 pixels right of
		/// its label.
		/// </summary>
		private System.Windows.Forms.TextBox txtUts111;
		private System.Windows.Forms.TextBox txtUts112;
		private System.Windows.Forms.TextBox txtUts113;
		private System.Windows.Forms.TextBox txtUts121;
		private System.Windows.Forms.TextBox txtUts122;
		private System.Windows.Forms.TextBox txtUts123;
		private System.Windows.Forms.TextBox txtUts131;
		private System.Windows.Forms.TextBox txtUts132;
		private System.Windows.Forms.TextBox txtUts133;
		private System.Windows.Forms.TextBox txtUts141;
		private System.Windows.Forms.TextBox txtUts142;
		private System.Windows.Forms.TextBox txtUts143;
		private System.Windows.Forms.TextBox txtUts151;
		private System.Windows.Forms.TextBox txtUts152;
		private System.Windows.Forms.TextBox txtUts153;
		private System.Windows.Forms.TextBox txtUts161;
		private System.Windows.Forms.TextBox txtUts162;
		private System.Windows.Forms.TextBox txtUts163;
		private System.Windows.Forms.TextBox txtUts171;
		private System.Windows.Forms.TextBox txtUts172;
		private System.Windows.Forms.TextBox txtUts173;
		private System.Windows.Forms.TextBox txtUts181;
		private System.Windows.Forms.TextBox txtUts182;
		private System.Windows.Forms.TextBox txtUts183;
		private System.Windows.Forms.TextBox txtUts191;
		private System.Windows.Forms.TextBox txtUts192;
		private System.Windows.Forms.TextBox txtUts193;
		private System.Windows.Forms.TextBox txtUts201;
		private System.Windows.Forms.TextBox txtUts202;
		private System.Windows.Forms.TextBox txtUts203;

		#region PreferencePanel Members

		/// <summary>
		/// Returns a new empty array on each call, so no box on this page is treated as
		/// numeric-only.
		/// </summary>
		public System.Windows.Forms.Control[] NumericOnlyTextBoxes
		{
			get { return new System.Windows.Forms.Control[0]; }
		}

		public System.Windows.Forms.Control[] SectionHeads
		{
			// Returns a new one-element array on each call, holding only the group box.
			get { return new System.Windows.Forms.Control[]{grpCustomFieldsForTestSessionContinued}; }
		}

		#endregion

		public PreferencePage5()
		{
			// Must run first, since every control field stays null until the designer code creates
			// it.
			InitializeComponent();
			// Hooks the header label to the group box after both exist; the header's text is
			// replaced further down.
			grpCustomFieldsForTestSessionContinued.Label = this.lblCustomFieldsForTestSessionContinued;
			// Values are loaded as stored, without trimming; trimming happens only when
			// UpdateConfigurationInMemory writes them back.
			this.txtUts111.Text = Configuration.Uts111;
			this.txtUts112.Text = Configuration.Uts112;
			this.txtUts113.Text = Configuration.Uts113;
			this.txtUts121.Text = Configuration.Uts121;
			this.txtUts122.Text = Configuration.Uts122;
			this.txtUts123.Text = Configuration.Uts123;
			this.txtUts131.Text = Configuration.Uts131;
			this.txtUts132.Text = Configuration.Uts132;
			this.txtUts133.Text = Configuration.Uts133;
			this.txtUts141.Text = Configuration.Uts141;
			this.txtUts142.Text = Configuration.Uts142;
			this.txtUts143.Text = Configuration.Uts143;
			this.txtUts151.Text = Configuration.Uts151;
			this.txtUts152.Text = Configuration.Uts152;
			this.txtUts153.Text = Configuration.Uts153;
			this.txtUts161.Text = Configuration.Uts161;
			this.txtUts162.Text = Configuration.Uts162;
			this.txtUts163.Text = Configuration.Uts163;
			this.txtUts171.Text = Configuration.Uts171;
			this.txtUts172.Text = Configuration.Uts172;
			this.txtUts173.Text = Configuration.Uts173;
			this.txtUts181.Text = Configuration.Uts181;
			this.txtUts182.Text = Configuration.Uts182;
			this.txtUts183.Text = Configuration.Uts183;
			this.txtUts191.Text = Configuration.Uts191;
			this.txtUts192.Text = Configuration.Uts192;
			this.txtUts193.Text = Configuration.Uts193;
			this.txtUts201.Text = Configuration.Uts201;
			this.txtUts202.Text = Configuration.Uts202;
			this.txtUts203.Text = Configuration.Uts203;

			// Overwrites the fixed designer caption with two resource strings joined by one space,
			// so the header follows the resource text.
			this.lblCustomFieldsForTestSessionContinued.Text =
				Resources.Strings.CustomFieldsforTestSession + " " + Resources.Strings.ParenContinued;

			// The page starts hidden, so building it does not show it.
			this.Visible = false;
		}

		/// <summary>
		/// Strips leading and trailing white space, for example "  A1 " becomes "A1", and text of
		/// only spaces becomes an empty string. The argument must not be null.
		/// </summary>
		public string TrimText(TextBox txt)
		{
			return txt.Text.Trim();
		}

		/// <summary>
		/// Copies the trimmed text of every box into its matching Configuration property, in the
		/// same row-by-row order as the grid, replacing earlier values even when a box is empty.
		/// This method does nothing to persist the values. It must be called before Dispose, which
		/// nulls the text box fields.
		/// </summary>
		public void UpdateConfigurationInMemory()
		{
			
			Configuration.Uts111 = TrimText(this.txtUts111);
			Configuration.Uts112 = TrimText(this.txtUts112);
			Configuration.Uts113 = TrimText(this.txtUts113);
			Configuration.Uts121 = TrimText(this.txtUts121);
			Configuration.Uts122 = TrimText(this.txtUts122);
			Configuration.Uts123 = TrimText(this.txtUts123);
			Configuration.Uts131 = TrimText(this.txtUts131);
			Configuration.Uts132 = TrimText(this.txtUts132);
			Configuration.Uts133 = TrimText(this.txtUts133);
			Configuration.Uts141 = TrimText(this.txtUts141);
			Configuration.Uts142 = TrimText(this.txtUts142);
			Configuration.Uts143 = TrimText(this.txtUts143);
			Configuration.Uts151 = TrimText(this.txtUts151);
			Configuration.Uts152 = TrimText(this.txtUts152);
			Configuration.Uts153 = TrimText(this.txtUts153);
			Configuration.Uts161 = TrimText(this.txtUts161);
			Configuration.Uts162 = TrimText(this.txtUts162);
			Configuration.Uts163 = TrimText(this.txtUts163);
			Configuration.Uts171 = TrimText(this.txtUts171);
			Configuration.Uts172 = TrimText(this.txtUts172);
			Configuration.Uts173 = TrimText(this.txtUts173);
			Configuration.Uts181 = TrimText(this.txtUts181);
			Configuration.Uts182 = TrimText(this.txtUts182);
			Configuration.Uts183 = TrimText(this.txtUts183);
			Configuration.Uts191 = TrimText(this.txtUts191);
			Configuration.Uts192 = TrimText(this.txtUts192);
			Configuration.Uts193 = TrimText(this.txtUts193);
			Configuration.Uts201 = TrimText(this.txtUts201);
			Configuration.Uts202 = TrimText(this.txtUts202);
			Configuration.Uts203 = TrimText(this.txtUts203);
		}
	}
}
