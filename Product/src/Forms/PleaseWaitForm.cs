/*
 * Topmost full-screen busy form that shows a message; it is created and shown only through Create.
 * A progress label and bar are tied to a ProgressIndicator made on first request.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Ui;
using Product.LowLevel;

namespace Product.Forms
{
    public class PleaseWaitForm : FullScreenForm
    {
        #region Dispose

        private IContainer components;
        private Label lblMessage;
        private Label lblProgress;
        private ProgressBar progressBar1;
        private bool m_disposed;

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
                        lblMessage = null;
                        lblProgress = null;
                        progressBar1 = null;
                    }
                    m_disposed = true;
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
        }

        #endregion
        #region ~PleaseWaitForm + InitializeComponent

        private void InitializeComponent()
        {
            this.lblMessage = new System.Windows.Forms.Label();
            this.lblProgress = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.Location = new System.Drawing.Point(76, 71);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(452, 234);
            this.lblMessage.Text = "label1";
            // 
            // lblProgress
            // 
            this.lblProgress.Location = new System.Drawing.Point(76, 339);
            this.lblProgress.Name = "lblProgress";
            this.lblProgress.Size = new System.Drawing.Size(452, 20);
            this.lblProgress.Text = "label2";
            this.lblProgress.Visible = false;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(76, 316);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(452, 20);
            this.progressBar1.Visible = false;
            // 
            // PleaseWaitForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.lblProgress);
            this.Controls.Add(this.lblMessage);
            this.Name = "PleaseWaitForm";
            this.Text = "PleaseWaitForm";
            this.ResumeLayout(false);
        }

        #endregion

        public string Message
        {
            get
            {
                return lblMessage.Text;
            }
            set
            {
                lblMessage.Text = value;
                // Invalidate only queues a repaint, so the new text appears once the form next
                // paints.
                Invalidate();
            }
        }

        private ProgressIndicator m_progressIndicator;
        public ProgressIndicator ProgressIndicator
        {
            get
            {
                // The first request creates the indicator and shows the progress label, cleared;
                // later requests return the same instance.
                if (m_progressIndicator == null)
                {
                    m_progressIndicator = new ProgressIndicator(lblProgress, progressBar1);
                    lblProgress.Text = "";
                    lblProgress.Visible = true;
                }
                return m_progressIndicator;
            }
        }

        private PleaseWaitForm()
            : base(Resources.Strings.PleaseWait, DataDll.TORDENIA_IsSmallScreen())
        {
            this.InitializeComponent();
            // With no close key, the caller must close the form itself.
            this.CloseKey = Keys.None;
            this.TopMost = true;
        }

        public static PleaseWaitForm Create(string message)
        {
            var form = new PleaseWaitForm();
            form.Message = message;
            // Show is non-modal, so it returns at once; Refresh paints right away so the message
            // is visible before the caller starts its work.
            form.Show();
            form.Refresh();
            return form;
        }

    }
}
