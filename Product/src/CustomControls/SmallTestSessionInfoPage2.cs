/*
 * Shows one multiline comment box for either a master test record or a component test record. Each
 * constructor copies that record's Comment into the box, links the label to the group as its
 * heading, and starts the page hidden. UpdateMasterTestRecordInfoInMemory later copies the edited
 * text back.
 */
using System.Windows.Forms;
using Ui;
using Product.LowLevel;
using Product.Resources;

namespace Product.CustomControls
{
	public class SmallTestSessionInfoPage2 : SmallTestSessionInfoPage, SmallTestSessionInfoPage.ITestSessionInfoPanel
	{
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// No box on this page is limited to digits, so the list is empty.
		/// </summary>
		public Control[] NumericOnlyTextBoxes
		{
			get
			{
				return new Control[] {};
			}
		}

		public Control[] SectionHeads
		{
			get
			{
				return new Control[] { grpComment };
			}
		}

		public SmallTestSessionInfoPage2(MasterTestRecordInfo m_mtr) : base(m_mtr)
		{
			InitializeComponent();
			this.grpComment.Label = this.lblComment;
			this.grpComment.TabIndex = 0;
			this.txtComment.Text = m_mtr.Comment;
			this.Visible = false;
		}
		public SmallTestSessionInfoPage2(ComponentTestRecordInfo ctr) : base(ctr)
		{
			InitializeComponent();
			this.grpComment.Label = this.lblComment;
			this.grpComment.TabIndex = 0;
			this.txtComment.Text = ctr.Comment;
			this.Visible = false;
		}
		/// <summary>
		/// Writes to the master record when the inherited m_mtr is set and otherwise to m_ctr, so
		/// one of the two must be non-null.
		/// </summary>
		public void UpdateMasterTestRecordInfoInMemory()
		{
			if (this.m_mtr != null)
			{
				m_mtr.Comment = txtComment.Text;
			}
			else
			{
				m_ctr.Comment = txtComment.Text;	
			}
		}

		private bool m_disposed;
		protected override void Dispose( bool disposing )
		{
			if ( !m_disposed )
			{
				try
				{
					if ( disposing )
					{
						if ( components != null )
						{
							components.Dispose();
						}
				this.grpComment = null;
				this.txtComment = null;
				this.lblComment = null;
					}
					m_disposed = true;
				}
				finally
				{
					base.Dispose( disposing );
				}
			}
		}

		private void InitializeComponent()
		{
			this.grpComment = new Ui.GroupBox();
			this.txtComment = new System.Windows.Forms.TextBox();
			this.lblComment = new System.Windows.Forms.Label();
			this.grpComment.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpComment
			// 
			this.grpComment.Controls.Add(this.txtComment);
			this.grpComment.Controls.Add(this.lblComment);
			this.grpComment.Location = new System.Drawing.Point(3, 3);
			this.grpComment.Name = "grpComment";
			this.grpComment.Size = new System.Drawing.Size(456, 197);
			// 
			// txtComment
			// 
			this.txtComment.Location = new System.Drawing.Point(14, 21);
			this.txtComment.Multiline = true;
			this.txtComment.Name = "txtComment";
			this.txtComment.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtComment.Size = new System.Drawing.Size(424, 159);
			this.txtComment.TabIndex = 0;
			// 
			// lblComment
			// 
			this.lblComment.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblComment.Location = new System.Drawing.Point(14, 2);
			this.lblComment.Name = "lblComment";
			this.lblComment.Size = new System.Drawing.Size(439, 20);
			this.lblComment.Text = "Your Comments and Notes Regarding This Testing Session";
			// 
			// SmallTestSessionInfoPage2
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.grpComment);
			this.Name = "SmallTestSessionInfoPage2";
			this.Size = new System.Drawing.Size(462, 205);
			this.grpComment.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#region Windows Form Designer generated code
		private Ui.GroupBox grpComment;
		private System.Windows.Forms.TextBox txtComment;
		private System.Windows.Forms.Label lblComment;
		#endregion
	}
}
