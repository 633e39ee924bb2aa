using System;
using System.Drawing;
using System.Windows.Forms;

namespace Ui
{
    /// <summary>
    /// A control that shows a bitmap as large as itself. Whoever draws draws into Bitmap and then
    /// refreshes the control; a new, blank bitmap comes with every change of size.
    /// </summary>
    public class BitmapControl : Control, System.ComponentModel.ISupportInitialize
    {
        private Bitmap m_bitmap;

        public BitmapControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer, true);
            BackColor = Color.White;
        }

        /// <summary>
        /// The picture the control shows, the size of its client area.
        /// </summary>
        public Bitmap Bitmap
        {
            get
            {
                Size size = new Size(Math.Max(1, ClientSize.Width), Math.Max(1, ClientSize.Height));
                if (m_bitmap == null || m_bitmap.Size != size)
                {
                    if (m_bitmap != null)
                    {
                        m_bitmap.Dispose();
                    }
                    m_bitmap = new Bitmap(size.Width, size.Height);
                    using (Graphics g = Graphics.FromImage(m_bitmap))
                    {
                        g.Clear(BackColor);
                    }
                }
                return m_bitmap;
            }
        }

        /// <summary>
        /// Clears the picture to the background colour.
        /// </summary>
        public void Erase()
        {
            using (Graphics g = Graphics.FromImage(Bitmap))
            {
                g.Clear(BackColor);
            }
            Invalidate();
        }

        /// <summary>
        /// The designer code brackets the control's setup with these; there is nothing to defer.
        /// </summary>
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.DrawImageUnscaled(Bitmap, 0, 0);
            base.OnPaint(e);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            Invalidate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && m_bitmap != null)
            {
                m_bitmap.Dispose();
                m_bitmap = null;
            }
            base.Dispose(disposing);
        }
    }
}
