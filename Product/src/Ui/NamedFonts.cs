/*
 * Keeps one Tahoma font for each named use as static read-only instances, created once when the
 * class is first used. Every caller reading a field gets that same instance, so none should be
 * disposed.
 */
using System.Drawing;

namespace Ui
{
    /// <summary>
    /// The fonts the analyzer's screens share.
    /// </summary>
    public static class NamedFonts
    {
        public static readonly Font WINDOW_CAPTION = new Font("Tahoma", 10F, FontStyle.Bold);
        public static readonly Font WINDOW_CAPTION_LARGE = new Font("Tahoma", 12F, FontStyle.Bold);
        public static readonly Font MENU_FONT = new Font("Tahoma", 14F, FontStyle.Regular);
        public static readonly Font MENU_FONT_SMALL = new Font("Tahoma", 10F, FontStyle.Regular);
        public static readonly Font SOFTKEY_FONT = new Font("Tahoma", 9F, FontStyle.Bold);
        /// <summary>
        /// The popup and the prompt use this on the large layout and MESSAGE_FONT_SMALL on the
        /// small one; SelectablePanelForm draws waiting panels' messages with it on either layout.
        /// </summary>
        public static readonly Font MESSAGE_FONT = new Font("Tahoma", 12F, FontStyle.Regular);
        public static readonly Font MESSAGE_FONT_SMALL = new Font("Tahoma", 9F, FontStyle.Regular);
        public static readonly Font NOTIFICATION_FONT = new Font("Tahoma", 7F, FontStyle.Bold);
    }
}
