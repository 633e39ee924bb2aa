/*
 * Collects Win32 message, style and index constants as ints for native window and message calls.
 */
namespace WinApi
{
    public static class WindowsMessages
    {
        public const int CB_GETDROPPEDSTATE = 0x0157;
        public const int CB_SHOWDROPDOWN = 0x14F;

        public const int EM_GETLINECOUNT = 0x00BA; // win32
        public const int EM_LINEINDEX = 0x00BB; // EDIT
        public const int EM_LINELENGTH = 0x00C1;

        /// <summary>
        /// Date-time picker messages are offsets from a 0x1000 base, e.g. DTM_SETFORMAT is 0x1000 +
        /// 50 = 0x1032.
        /// </summary>
        public const int DTM_GETSYSTEMTIME = 0x1000 + 1;
        public const int DTM_SETFORMAT = 0x1000+50;
        public const int DTM_SETSYSTEMTIME = 0x1000 + 2;

        public const int DTS_TIMEFORMAT = 0x0009;

        /// <summary>
        /// Negative index for window-long calls that read the window style.
        /// </summary>
        public const int GWL_STYLE = -16;

        /// <summary>
        /// A wParam value carried by WM_SIZE, not a message.
        /// </summary>
        public const int SIZE_RESTORED = 0;

        public const int WM_CLOSE = 0x0010;
        public const int WM_CREATE = 0x0001;
        public const int WM_DESTROY = 0x0002;
        public const int WM_HOTKEY = 0x0312;
        public const int WM_KEYDOWN = 0x0100;
        public const int WM_CHAR = 0x0102;
        public const int WM_KEYUP = 0x0101;
        public const int WM_MOUSEMOVE = 0x0200;
        public const int WM_PAINT = 0x000F;
        public const int WM_QUIT = 0x0012;
        /// <summary>
        /// Written in decimal; equals 0x0007.
        /// </summary>
        public const int WM_SETFOCUS = 7;
        public const int WM_SHOWWINDOW = 0x0018;
        public const int WM_SIZE = 0x0005;
        public const int WM_SYSKEYDOWN = 0x0104;
        public const int WM_SYSKEYUP = 0x0105;
        public const int WM_USER = 0x0400;

        /// <summary>
        /// Style flags are single bits combined with OR, e.g. WS_CHILD | WS_VISIBLE = 0x50000000.
        /// </summary>
        public const int WS_BORDER = 0x00800000;
        public const int WS_CHILD = 0x40000000;
        public const int WS_VISIBLE = 0x10000000;
    }
}
