/*
 * Shows a modal, top-most, fixed-size dialog that holds a read-only scrolling text box and a
 * centred OK button, with an optional system icon at its top left. Show builds a new form from
 * Caption, Text and Icon on every call and disposes it when ShowDialog returns. A FormClosing
 * handler refuses closes the user starts unless the result is already OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Ui
{
    /// <summary>
    /// A message box for the last word of a failing program: it stays in front of everything and
    /// goes away only when its OK button is pressed, whatever state the rest of the program's
    /// windows are in.
    /// </summary>
    public class StubbornMessageBox
    {
        private static readonly Size BOX_SIZE = new Size(600, 440);
        private const int MARGIN = 8;

        private string m_caption = string.Empty;
        private string m_text = string.Empty;
        private MessageBoxIcon m_icon = MessageBoxIcon.None;

        public string Caption
        {
            get { return m_caption; }
            // Null is stored as empty text, so the Replace calls in Show always have a string to
            // work on.
            set { m_caption = value ?? string.Empty; }
        }

        public string Text
        {
            get { return m_text; }
            set { m_text = value ?? string.Empty; }
        }

        public MessageBoxIcon Icon
        {
            get { return m_icon; }
            set { m_icon = value; }
        }

        /// <summary>
        /// Shows the message and waits until OK is pressed.
        /// </summary>
        public void Show()
        {
            using (Form box = new Form())
            using (TextBox text = new TextBox())
            using (Button ok = new Button())
            {
                box.Text = m_caption;
                box.FormBorderStyle = FormBorderStyle.FixedDialog;
                box.ControlBox = false;
                box.MinimizeBox = false;
                box.MaximizeBox = false;
                box.TopMost = true;
                box.ShowInTaskbar = true;
                box.StartPosition = FormStartPosition.CenterScreen;
                box.ClientSize = BOX_SIZE;

                ok.Text = "OK";
                ok.DialogResult = DialogResult.OK;
                ok.Size = new Size(90, 28);
                // The button sits centred one margin above the bottom edge: (600 - 90) / 2 = 255
                // across and 440 - 28 - 8 = 404 down.
                ok.Location = new Point((BOX_SIZE.Width - ok.Width) / 2, BOX_SIZE.Height - ok.Height - MARGIN);

                int left = MARGIN;
                Icon icon = SystemIconFor(m_icon);
                if (icon != null)
                {
                    PictureBox picture = new PictureBox();
                    picture.Image = icon.ToBitmap();
                    picture.SizeMode = PictureBoxSizeMode.AutoSize;
                    picture.Location = new Point(MARGIN, MARGIN);
                    box.Controls.Add(picture);
                    // The text box is moved right by a 32-pixel icon width plus a margin, so it
                    // starts at 48 with an icon and at 8 without one.
                    left += 32 + MARGIN;
                }

                text.Multiline = true;
                text.ReadOnly = true;
                text.ScrollBars = ScrollBars.Vertical;
                // Line breaks are made uniform: \r\n first becomes \n, so the second Replace does
                // not double its \r, and every \n then becomes the \r\n that a multiline TextBox
                // needs to break a line.
                text.Text = m_text.Replace("\r\n", "\n").Replace("\n", "\r\n");
                // Example with an icon: width 600 - 48 - 8 = 544 and height 404 - 16 = 388, so the
                // box ends one margin above OK.
                text.Bounds = new Rectangle(left, MARGIN, BOX_SIZE.Width - left - MARGIN, ok.Top - 2 * MARGIN);

                box.Controls.Add(text);
                box.Controls.Add(ok);
                box.AcceptButton = ok;
                // Only OK closes the box: closing it any other way is refused.
                box.FormClosing += delegate(object sender, FormClosingEventArgs e)
                {
                    // Clicking OK sets DialogResult to OK before the close, so that close is let
                    // through. Closes with any reason other than UserClosing are never cancelled.
                    if (box.DialogResult != DialogResult.OK && e.CloseReason == CloseReason.UserClosing)
                    {
                        e.Cancel = true;
                    }
                };
                box.ShowDialog();
            }
        }

        /// <summary>
        /// Values without a case, None among them, give null, so no picture is added.
        /// </summary>
        private static Icon SystemIconFor(MessageBoxIcon icon)
        {
            switch (icon)
            {
                case MessageBoxIcon.Error:
                    return SystemIcons.Error;
                case MessageBoxIcon.Warning:
                    return SystemIcons.Warning;
                case MessageBoxIcon.Information:
                    return SystemIcons.Information;
                case MessageBoxIcon.Question:
                    return SystemIcons.Question;
                default:
                    return null;
            }
        }
    }
}
