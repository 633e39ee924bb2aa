/*
 * A settings page base control held at 628 by 412 pixels: the constructor sets that size and every
 * resize snaps back to it. Subclasses override ValidateFields to reject input and call
 * OnNeedFunctionKeyUpdate to notify NeedFunctionKeyUpdate subscribers.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;

namespace Product.CustomControls
{
	public class PreferencePage : System.Windows.Forms.UserControl
	{
		protected readonly Size FORCED_SIZE = new Size(628, 412);
		private bool m_disposed;
		private object m_lock = new object();

		public System.EventHandler NeedFunctionKeyUpdate;

		public PreferencePage()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			this.Size = FORCED_SIZE;
		}

		// by default this signature returns true.
		// override here to do data validation if necessary.
		public virtual bool ValidateFields()
		{
			return true;
		}

		protected override void OnResize(EventArgs e)
		{
			// Comparing first stops recursion: the assignment raises another resize, which then
			// finds the sizes equal and does nothing.
			if (this.Size != FORCED_SIZE)
			{
				this.Size = FORCED_SIZE;
			}
		}

		protected void OnNeedFunctionKeyUpdate()
		{
			System.EventHandler handler;
			System.Threading.Monitor.Enter(m_lock);
			try
			{
				// The delegate is copied under the lock so the null check and the call use one
				// snapshot, even if another thread clears the field in between.
				handler = this.NeedFunctionKeyUpdate;
			}
			finally
			{
				System.Threading.Monitor.Exit(m_lock);
			}
			if (handler != null)
			{
				handler(this, new EventArgs());
			}
		}

		protected override void Dispose(bool disposing)
		{
			// Repeated Dispose calls are no-ops, so base.Dispose also runs only once.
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
						m_lock = null;
					}
					m_disposed = true;
					// base.Dispose(bool) is in the finally block to ensure that it's called.
				}
				finally
				{
					base.Dispose(disposing);
				}
			}
		}

		private System.ComponentModel.IContainer components = null;

		private void InitializeComponent() 
		{
			this.SuspendLayout();
			// 
			// PreferencePanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Name = "PreferencePanel";
			this.Size = new System.Drawing.Size(628, 412);
			this.ResumeLayout(false);

		}

		public interface IPreferencePanel
		{
			System.Windows.Forms.Control[] NumericOnlyTextBoxes
			{
				get;
			}

			System.Windows.Forms.Control[] SectionHeads
			{
				get;
			}

			void UpdateConfigurationInMemory();
		}
	}
}
