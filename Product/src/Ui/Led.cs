using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Ui
{
    /// <summary>
    /// A round lamp in its ForeColor, for a state at a glance (lit, unlit, fault...).
    /// </summary>
    public class Led : Control, ISupportInitialize
    {
        public Led()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.Selectable, false);
            TabStop = false;
            ForeColor = Color.DarkGray;
        }

        /// <summary>
        /// A lamp that goes with the container's other components.
        /// </summary>
        public Led(IContainer container)
            : this()
        {
            if (container != null)
            {
                container.Add(this);
            }
        }

        protected override void OnForeColorChanged(System.EventArgs e)
        {
            base.OnForeColorChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            int side = System.Math.Min(ClientSize.Width, ClientSize.Height) - 1;
            if (side > 0)
            {
                Rectangle lamp = new Rectangle((ClientSize.Width - side) / 2, (ClientSize.Height - side) / 2, side, side);
                using (Brush brush = new SolidBrush(ForeColor))
                {
                    g.FillEllipse(brush, lamp);
                }
                g.DrawEllipse(Pens.Black, lamp);
            }
            base.OnPaint(e);
        }

        /// <summary>
        /// The designer code of the forms brackets its settings with these; a lamp has nothing to
        /// defer.
        /// </summary>
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
