using System.Drawing;

namespace Ui
{
    /// <summary>
    /// A piece of text in a font whose size and ascent are measured once (CalcStatistics), so it
    /// can be placed by its baseline.
    /// </summary>
    public sealed class StyledText
    {
        private readonly string m_text;
        private readonly Font m_font;
        private Size m_size;
        private int m_ascent;

        public StyledText(string text, Font font)
        {
            m_text = text ?? string.Empty;
            m_font = font;
        }

        /// <summary>Size of the text, valid after CalcStatistics.</summary>
        public Size Size
        {
            get { return m_size; }
        }

        /// <summary>Pixels from the top of the text to its baseline, valid after CalcStatistics.</summary>
        public int Ascent
        {
            get { return m_ascent; }
        }

        /// <summary>
        /// Measures the text as it will be drawn on the graphics.
        /// </summary>
        public void CalcStatistics(Graphics g)
        {
            SizeF size = g.MeasureString(m_text, m_font, PointF.Empty, StringFormat.GenericTypographic);
            m_size = new Size((int)System.Math.Ceiling(size.Width), (int)System.Math.Ceiling(size.Height));
            FontFamily family = m_font.FontFamily;
            FontStyle style = m_font.Style;
            float ascent = m_font.Size * family.GetCellAscent(style) / family.GetEmHeight(style);
            m_ascent = (int)System.Math.Ceiling(ascent * g.DpiY / 72F);
            if (m_font.Unit == GraphicsUnit.Pixel)
            {
                m_ascent = (int)System.Math.Ceiling(ascent);
            }
        }

        /// <summary>
        /// Draws the text with its left end at x and its baseline at y.
        /// </summary>
        public void DrawOnBaseline(Graphics g, Brush brush, int x, int y)
        {
            g.DrawString(m_text, m_font, brush, x, y - m_ascent, StringFormat.GenericTypographic);
        }
    }
}
