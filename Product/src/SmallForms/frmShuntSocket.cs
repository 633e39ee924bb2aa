/*
 * Full-screen form that lets the operator shunt the meter's ZIF socket and then leave. Soft keys
 * drive it: Start applies the shunt, Stop clears it, and Done clears it and closes with OK. Start
 * and Stop sit in separate key groups on the same F1 key, and each handler enables one group and
 * disables the other.
 */
using System;
using System.Data.SqlServerCe;
using System.Drawing;
using System.Windows.Forms;

using Product.LowLevel;
using Ui;

namespace Product.SmallForms
{
	/// <summary>
	/// Operator interface to shunting the meter socket.
	/// </summary>
	public class frmShuntSocket : FullScreenForm
	{
		/// <summary>
		/// Key ids within a soft key group.
		/// </summary>
		const int SK_STOP = 0;
		const int SK_START = 1;
		const int SK_NEXT = 2;

		/// <summary>
		/// Soft key group ids; Start and Done share START_GROUP.
		/// </summary>
		const int START_GROUP = 0;
		const int STOP_GROUP = 1;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblMsg2;
		private System.Windows.Forms.Label lblMsg3;
		private System.Windows.Forms.Label lblMsg1;

		/// <summary>
		/// Makes repeated Dispose calls no-ops.
		/// </summary>
		bool m_disposed = false;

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
						lblMsg1 = null;
						lblMsg2 = null;
						lblMsg3 = null;
					}
					m_disposed = true;
				}
				finally
				{
					// Runs even if disposing the components throws.
					base.Dispose(disposing);
				}
			}
		}

		#region VisualStudio

		private void InitializeComponent()
		{
			this.lblMsg2 = new System.Windows.Forms.Label();
			this.lblMsg3 = new System.Windows.Forms.Label();
			this.lblMsg1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lblMsg2
			// 
			this.lblMsg2.Font = new System.Drawing.Font("Tahoma", 14.0F, System.Drawing.FontStyle.Regular);
			this.lblMsg2.Location = new System.Drawing.Point(7, 67);
			this.lblMsg2.Name = "lblMsg2";
			this.lblMsg2.Size = new System.Drawing.Size(454, 29);
			this.lblMsg2.Text = "Meter Model";
			this.lblMsg2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblMsg3
			// 
			this.lblMsg3.Font = new System.Drawing.Font("Tahoma", 14.0F, System.Drawing.FontStyle.Regular);
			this.lblMsg3.Location = new System.Drawing.Point(7, 102);
			this.lblMsg3.Name = "lblMsg3";
			this.lblMsg3.Size = new System.Drawing.Size(454, 29);
			this.lblMsg3.Text = "Mfg SN";
			this.lblMsg3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblMsg1
			// 
			this.lblMsg1.Font = new System.Drawing.Font("Tahoma", 14.0F, System.Drawing.FontStyle.Regular);
			this.lblMsg1.Location = new System.Drawing.Point(7, 31);
			this.lblMsg1.Name = "lblMsg1";
			this.lblMsg1.Size = new System.Drawing.Size(454, 29);
			this.lblMsg1.Text = "Form";
			this.lblMsg1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// frmShuntSocket
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(478, 247);
			this.Controls.Add(this.lblMsg1);
			this.Controls.Add(this.lblMsg3);
			this.Controls.Add(this.lblMsg2);
			this.KeyPreview = true;
			this.Name = "frmShuntSocket";
			this.Text = "frmShuntSocket";
			this.ResumeLayout(false);

		}

		#endregion


		/// <summary>
		/// Construct and wrap up an operator's interface to shunting the meter socket.
		/// </summary>
		public frmShuntSocket()
			: base(Product.Resources.Strings.TestCalibrationSetup, DataDll.TORDENIA_IsSmallScreen())
		{
			InitializeComponent();

			SoftKeyPanel sp = this.SoftKeys;

			// Both keys use F1, so the enabled group decides which action F1 fires.
			sp.CreateKey(START_GROUP, SK_START, Resources.Strings.Start, Keys.F1, new EventHandler(skStart_Press));
			sp.CreateKey(STOP_GROUP, SK_STOP, Resources.Strings.Stop, Keys.F1, new EventHandler(skStop_Press));
			sp.DisableKey(START_GROUP);

			sp.CreateKey(START_GROUP, SK_NEXT
				, Resources.Strings.Done, Keys.F4
				, new EventHandler(skNext_Press)
				, NamedColors.SOFTKEY_LEGEND_BRIGHT_COLORS);

			this.lblMsg1.Text = "Hit F1 to shunt the meter socket.";
			this.lblMsg2.Text = "";
			this.lblMsg3.Text = "";
		}


		/// <summary>
		/// Exit if user has hit the "Next" soft key panel label
		/// </summary>
		void skNext_Press(object sender, EventArgs e)
		{
			// Clears the socket before closing, so leaving through Done does not leave it shunted.
			ZifSocket.ClearZifSocket();
			this.DialogResult = DialogResult.OK;
		}


		void skStop_Press(object sender, EventArgs e)
		{
			ZifSocket.ClearZifSocket();
			this.SoftKeys.DisableKey(START_GROUP);
			this.SoftKeys.EnableKey(STOP_GROUP);
		}// skStop_Press


		void skStart_Press(object sender, EventArgs e)
		{
			ZifSocket.ApplyShuntedZifSocket("9", null, null, 0);
			this.SoftKeys.DisableKey(STOP_GROUP);
			this.SoftKeys.EnableKey(START_GROUP);
		}
	}
}
