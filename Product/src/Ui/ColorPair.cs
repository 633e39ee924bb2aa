using System.Drawing;

namespace Ui
{
    /// <summary>
    /// A foreground (text) colour with the background it is drawn on.
    /// </summary>
    public sealed class ColorPair
    {
        private readonly Color m_foreColor;
        private readonly Color m_backColor;

        public ColorPair(Color foreColor, Color backColor)
        {
            m_foreColor = foreColor;
            m_backColor = backColor;
        }

        public Color ForeColor
        {
            get { return m_foreColor; }
        }

        public Color BackColor
        {
            get { return m_backColor; }
        }
    }
}
