using System;
using System.Drawing;
using System.Windows.Forms;

namespace Ui
{
    /// <summary>
    /// The title line across the top of every full-screen form: the program's icon, the form's
    /// title, and whatever the program paints on all caption bars at once through
    /// SystemWidePaintDelegate (the selected site, for one).
    /// </summary>
    public class CaptionBar : Control
    {
        private const int ICON_MARGIN = 2;

        /// <summary>
        /// Painted after the title on every caption bar of the program. The handler gets a
        /// Graphics clipped to the whole bar, so ClipBounds gives the bar's size.
        /// </summary>
        public static event PaintEventHandler SystemWidePaintDelegate;

        private string m_title;

        public CaptionBar()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.Selectable, false);
            TabStop = false;
            BackColor = NamedColors.CAPTION_COLORS.BackColor;
            ForeColor = NamedColors.CAPTION_COLORS.ForeColor;
            Font = NamedFonts.WINDOW_CAPTION;
        }

        /// <summary>
        /// The text shown left on the bar.
        /// </summary>
        public string Title
        {
            get { return m_title ?? string.Empty; }
            set
            {
                m_title = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle bar = ClientRectangle;
            g.SetClip(bar);
            g.Clear(BackColor);

            int x = ICON_MARGIN;
            System.Drawing.Icon icon = Info.MainIcon;
            if (icon != null)
            {
                int side = Math.Max(1, bar.Height - 2 * ICON_MARGIN);
                g.DrawIcon(icon, new Rectangle(x, ICON_MARGIN, side, side));
                x += side + ICON_MARGIN;
            }

            Rectangle text = new Rectangle(x, 0, Math.Max(0, bar.Width - x), bar.Height);
            TextRenderer.DrawText(g, Title, Font, text, ForeColor,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);

            PaintEventHandler systemWide = SystemWidePaintDelegate;
            if (systemWide != null)
            {
                systemWide(this, new PaintEventArgs(g, bar));
            }
            base.OnPaint(e);
        }
    }
}
