/*
 * Shows a small centred dialog with a message and a progress bar that advances one step each time
 * the caller invokes TriggerTimerUpdate. The form has no timer of its own. DelayActive turns false
 * once the caller has made as many calls as the seconds given.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using Ui;
using Product.Resources;
namespace Product.Forms
{
    public class DelayForm : Form
    {

        private IContainer components;
        private ProgressBar progressBar1;
        private Label lblMessage;
        private bool m_disposed;
        private ProgressIndicator m_progressIndicator;
        private int m_seconds;
        private int tickcount = 0;
        private bool enabled = false;

        /// <summary>
        /// Unlike CaptureDataTrend, m_disposed is set in finally, so it is marked disposed even if
        /// cleanup throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!m_disposed)
            {
                try
                {
                    if (disposing)
                    {
                        // Release the managed resources you added in
                        // this derived class here.
                        if (components != null)
                        {
                            components.Dispose();
                        }


                        m_progressIndicator = null;
                        lblMessage = null;
                        progressBar1 = null;
                    }
                }
                finally
                {
                    m_disposed = true;

                    base.Dispose(disposing);
                }
            }
        }

        private void InitializeComponent()
        {
            this.progressBar1 = new ProgressBar();
            this.lblMessage = new Label();
            this.SuspendLayout();
            // progressBar1
            this.progressBar1.Location = new Point(30, 88);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(538, 20);
            // lblMessage
            this.lblMessage.Font = new Font("Tahoma", 12F, FontStyle.Bold);
            this.lblMessage.Location = new Point(30, 30);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new Size(538, 52);
            // DelayForm
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new Size(598, 141);
            this.ControlBox = false;
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.progressBar1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DelayForm";
            this.Text = "Detecting Probes";
            this.Paint += new PaintEventHandler(DelayForm_Paint);
            this.Activated += new EventHandler(DelayForm_Activated);
            this.ResumeLayout(false);
        }
        public ProgressIndicator ProgressIndicator
        {
            get
            {
                return m_progressIndicator;
            }
        }

        public bool DelayActive {
            get
            {
                return enabled;
            }
        }


        /// <summary>
        /// Centring uses the form's size after InitializeComponent, on the primary screen's full
        /// bounds.
        /// </summary>
        public DelayForm(int seconds, string msg)
        {
            this.BackColor = NamedColors.GRAY_LIGHTEST;
            m_seconds = seconds;
            InitializeComponent();
            this.lblMessage.Text = msg;
            m_progressIndicator = new ProgressIndicator(lblMessage, progressBar1);
            Screen s = Screen.PrimaryScreen;
            Rectangle r = s.Bounds;
            enabled = true;
            this.ProgressIndicator.SetRange(0, seconds);
            this.ProgressIndicator.Value = 0;
            int width = this.Width;
            int height = this.Height;
            this.Bounds = new Rectangle((r.Width - width) / 2, (r.Height - height) / 2, width, height);
            this.Text = Resources.Strings.DetectingProbes;
        }
        /// <summary>
        /// Example with seconds = 5: five calls show 0 to 4 and leave tickcount at 5, so
        /// DelayActive becomes false. Any exception from setting Value is swallowed, and tickcount
        /// is then not advanced.
        /// </summary>
        public void TriggerTimerUpdate() {
            try
            {
                this.ProgressIndicator.Value = tickcount;
                tickcount++;
                if (tickcount >= m_seconds)
                {
                    enabled = false;
                }
            }
            catch {        
            }
        }

        private void DelayForm_Activated(object sender, EventArgs e)
        {
            this.Update();
        }

        /// <summary>
        /// Draws a one-pixel black border; the width and height are reduced by 1 so the right and
        /// bottom edges fall inside the client area.
        /// </summary>
        private void DelayForm_Paint(object sender, PaintEventArgs e) {
            using (Pen blackPen = new Pen(Color.Black))
            {
                Size size = this.ClientSize;
                e.Graphics.DrawRectangle(blackPen, new Rectangle(0, 0, size.Width - 1, size.Height - 1));
            }
        }
    }

}
