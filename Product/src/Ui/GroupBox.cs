using System.Drawing;
using System.Windows.Forms;

namespace Ui
{
    /// <summary>
    /// A panel that draws a frame around its controls, with the frame's top running through the
    /// middle of its Label (one of its own controls, the group's title).
    /// </summary>
    public class GroupBox : Panel
    {
        private Label m_label;

        public GroupBox()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        /// <summary>The group's title; the frame leaves a gap for it.</summary>
        public Label Label
        {
            get { return m_label; }
            set
            {
                m_label = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            int top = (m_label != null) ? m_label.Top + m_label.Height / 2 : 0;
            Rectangle frame = new Rectangle(0, top, ClientSize.Width, ClientSize.Height - top);
            Drawing.DrawRectangleOutline(g, frame, Pens.Gray);
            if (m_label != null && m_label.Visible)
            {
                // The gap: the title's own background covers the frame line behind it.
                using (Brush back = new SolidBrush(BackColor))
                {
                    g.FillRectangle(back, new Rectangle(m_label.Left, top, m_label.Width, 1));
                }
            }
        }
    }
}
