using System;
using System.Drawing;
using System.Windows.Forms;

namespace Ui
{
    /// <summary>
    /// A message that stays in front of everything while the program works: it shows itself as
    /// soon as it is made and goes away when it is disposed. It can also show the progress of the
    /// work in a bar under the message.
    /// </summary>
    public class PopupMessageForm : Form
    {
        private const int MARGIN = 12;
        private static readonly Size LARGE_SIZE = new Size(440, 160);
        private static readonly Size SMALL_SIZE = new Size(320, 110);

        private readonly Label m_message;
        private readonly ProgressBar m_progress;

        public PopupMessageForm(string message, bool smallScreen)
        {
            FormBorderStyle = FormBorderStyle.FixedSingle;
            ControlBox = false;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            TopMost = true;
            StartPosition = FormStartPosition.Manual;
            BackColor = NamedColors.FORM_COLORS.BackColor;
            Text = string.Empty;

            m_message = new Label();
            m_message.TextAlign = ContentAlignment.MiddleCenter;
            m_message.Text = message ?? string.Empty;

            m_progress = new ProgressBar();
            m_progress.Visible = false;

            Controls.Add(m_message);
            Controls.Add(m_progress);
            ArrangeFor(smallScreen);

            Show();
            Refresh();
        }

        /// <summary>
        /// The text shown; setting it repaints at once.
        /// </summary>
        public string Message
        {
            get { return m_message.Text; }
            set
            {
                m_message.Text = value ?? string.Empty;
                Refresh();
            }
        }

        /// <summary>
        /// Repaints the popup and its message and bar at once, as Refresh does on the analyzer;
        /// Mono's Update paints only the form itself, and the popup may be on a thread with no
        /// message loop to paint the rest.
        /// </summary>
        public override void Refresh()
        {
            base.Refresh();
            m_message.Update();
            m_progress.Update();
        }

        /// <summary>
        /// Lays the popup out for the analyzer's small display.
        /// </summary>
        public void SetToSmallScreen()
        {
            ArrangeFor(true);
            Refresh();
        }

        /// <summary>
        /// Shows the progress bar, empty, for steps from min to max.
        /// </summary>
        public void ProgressSetRange(int min, int max)
        {
            m_progress.Minimum = min;
            m_progress.Maximum = Math.Max(min, max);
            m_progress.Value = m_progress.Minimum;
            m_progress.Visible = true;
            Refresh();
        }

        /// <summary>
        /// Fills the progress bar by one step; it stops at its maximum.
        /// </summary>
        public void ProgressAdvance()
        {
            if (m_progress.Value < m_progress.Maximum)
            {
                m_progress.Value++;
            }
            Refresh();
        }

        private void ArrangeFor(bool smallScreen)
        {
            Size size = smallScreen ? SMALL_SIZE : LARGE_SIZE;
            Font font = smallScreen ? NamedFonts.MESSAGE_FONT_SMALL : NamedFonts.MESSAGE_FONT;
            ClientSize = size;
            Form main = Info.MainForm;
            // Centred on the main window, or on the analyzer's display when there is none yet.
            Rectangle area = (main != null && !main.IsDisposed) ? main.Bounds
                : new Rectangle(Point.Empty, smallScreen ? new Size(480, 272) : new Size(640, 480));
            Location = new Point(area.Left + (area.Width - Width) / 2, area.Top + (area.Height - Height) / 2);

            int progressHeight = smallScreen ? 14 : 20;
            m_message.Font = font;
            m_message.Bounds = new Rectangle(MARGIN, MARGIN, size.Width - 2 * MARGIN,
                size.Height - 3 * MARGIN - progressHeight);
            m_progress.Bounds = new Rectangle(MARGIN, size.Height - MARGIN - progressHeight,
                size.Width - 2 * MARGIN, progressHeight);
        }
    }
}
