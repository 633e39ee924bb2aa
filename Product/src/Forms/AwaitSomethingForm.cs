/*
 * Full-screen form that draws a multi-line message and, from its first paint on, calls a supplied
 * handler on every timer tick. The Cancel soft key stops the timer and sets DialogResult to
 * Cancel. The label only supplies the font and position; the text itself is drawn in Form_Paint.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Ui;
using Product.LowLevel;

namespace Product.Forms
{
    public class AwaitSomethingForm : FullScreenForm
    {
        #region Dispose

        private IContainer components;
        private Label lblMessage;
        private Timer timer1;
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
                        // With the handler cleared, any tick that still arrives does nothing,
                        // because Timer_Tick checks for null.
                        m_testDelegate = null;
                        lblMessage = null;
                        if (timer1 != null)
                        {
                            // Disabling before disposing stops any further ticks.
                            timer1.Enabled = false;
                            timer1.Dispose();
                        }
                        timer1 = null;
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
        #region ~AwaitSomethingForm + InitializeComponent

        private void InitializeComponent()
        {
            this.lblMessage = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.lblMessage.Location = new System.Drawing.Point(37, 41);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(100, 20);
            this.lblMessage.Text = "label1";
            // 
            // AwaitSomethingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Controls.Add(this.lblMessage);
            this.Name = "AwaitSomethingForm";
            this.Text = ".";
            this.Paint += new PaintEventHandler(Form_Paint);
            this.Load += new System.EventHandler(this.AwaitSomethingForm_Load);
            this.ResumeLayout(false);
        }

        #endregion

        private string m_message;

        public string Message
        {
            set
            {
                // Invalidate followed by Update repaints at once, so new text shows even while the
                // UI thread stays busy.
                m_message = value;
                Invalidate();
                Update();
            }
        }

        /// <summary>
        /// Set in Load and consumed by the first Paint, so the timer starts only after the message
        /// has been drawn once.
        /// </summary>
        private bool m_firstPaint;
        private EventHandler m_testDelegate;

        public AwaitSomethingForm(string title, string message, int testIntervalMilliseconds,
                                  EventHandler testDelegate)
            : base(title, DataDll.TORDENIA_IsSmallScreen())
        {
            this.InitializeComponent();
            this.lblMessage.Visible = false;

            m_message = message;
            m_testDelegate = testDelegate;
            this.timer1.Enabled = false;
            // The handler runs about this many milliseconds apart once the timer is on.
            this.timer1.Interval = testIntervalMilliseconds;
            this.timer1.Tick += Timer_Tick;
            this.SoftKeys.CreateKey(0, 0, Resources.Strings.Cancel, Keys.F1, skCancel_Press);
        }

        private void AwaitSomethingForm_Load(object sender, System.EventArgs e)
        {
            m_firstPaint = true;
        }

        private void Form_Paint(object sender, PaintEventArgs e)
        {
            if (m_firstPaint)
            {
                m_firstPaint = false;
                timer1.Enabled = true;
            }
            Font font = this.lblMessage.Font;
            int x = this.lblMessage.Left;
            int y = this.lblMessage.Top;

            Graphics g = e.Graphics;
            // Lines are split on '\n' only, and an empty line adds a 6-pixel gap instead of a full
            // text line.
            var lines = m_message.Split(new[] { '\n' });

            using (Brush fontBrush = new SolidBrush(Color.Black))
            {
                foreach (var line in lines)
                {
                    if (String.IsNullOrEmpty(line))
                    {
                        y += 6;
                    }
                    else
                    {
                        var textSize = Drawing.MeasureString(line, font);
                        g.DrawString(line, font, fontBrush, x, y);
                        y += textSize.Height;
                    }
                }
            }
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            if (m_testDelegate != null)
            {
                try
                {
                    // A call off the UI thread re-enters through Invoke, so the handler always
                    // runs on the UI thread.
                    if (InvokeRequired)
                    {
                        Invoke(new EventHandler(Timer_Tick), new Object[] { sender, e });
                    }
                    else
                    {
                        // Exceptions from the handler are caught and discarded, and the timer
                        // keeps ticking.
                        m_testDelegate(sender, e);
                    }
                }
                catch
                {
                }
            }
        }

        private void skCancel_Press(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            base.DialogResult = DialogResult.Cancel;
        }
    }
}
