using System.Drawing;

namespace Ui
{
    /// <summary>
    /// The colours the analyzer's screens share, so every form, soft key and LED looks alike.
    /// </summary>
    public static class NamedColors
    {
        public static readonly Color BLUE = Color.FromArgb(0, 51, 153);
        public static readonly Color BLUE_PALE = Color.FromArgb(204, 221, 255);
        public static readonly Color ORANGE = Color.FromArgb(255, 128, 0);
        public static readonly Color ORANGE_PALE = Color.FromArgb(255, 224, 192);
        public static readonly Color GRAY_LIGHTEST = Color.FromArgb(232, 232, 232);

        public static readonly Color GREEN_LED = Color.FromArgb(0, 220, 0);
        public static readonly Color RED_LED = Color.FromArgb(240, 0, 0);
        public static readonly Color YELLOW_LED = Color.FromArgb(255, 220, 0);

        /// <summary>Phase colours, the same as the graphs use for phases A, B, C and N.</summary>
        public static readonly Color PHASE_A_COLOR = Color.Red;
        public static readonly Color PHASE_B_COLOR = Color.Blue;
        public static readonly Color PHASE_C_COLOR = Color.FromArgb(0, 160, 0);
        public static readonly Color PHASE_N_COLOR = Color.Black;

        /// <summary>Text and background of every full-screen form.</summary>
        public static readonly ColorPair FORM_COLORS = new ColorPair(Color.Black, Color.FromArgb(244, 244, 236));

        /// <summary>Caption bar text and background.</summary>
        public static readonly ColorPair CAPTION_COLORS = new ColorPair(Color.White, BLUE);

        /// <summary>Legend of an ordinary soft key.</summary>
        public static readonly ColorPair SOFTKEY_LEGEND_COLORS = new ColorPair(Color.Black, Color.FromArgb(208, 208, 208));

        /// <summary>Legend of the soft key that goes on (Next, Save, Done...): it stands out.</summary>
        public static readonly ColorPair SOFTKEY_LEGEND_BRIGHT_COLORS = new ColorPair(Color.White, Color.FromArgb(0, 128, 0));

        /// <summary>Legend of a soft key that stops something.</summary>
        public static readonly ColorPair SOFTKEY_LEGEND_STOP_COLORS = new ColorPair(Color.White, Color.FromArgb(192, 0, 0));

        /// <summary>The highlighted line of a menu.</summary>
        public static readonly ColorPair SELECTION_COLORS = new ColorPair(Color.White, BLUE);
    }
}
