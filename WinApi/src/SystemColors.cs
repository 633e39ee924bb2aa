using System.Drawing;
using System.Runtime.InteropServices;

namespace WinApi
{
    /// <summary>
    /// Changes the system's display element colors, which every window then draws with.
    /// </summary>
    public static class SystemColors
    {
        /// <summary>
        /// COLOR_* display elements.
        /// </summary>
        public enum SysColorIndex
        {
            COLOR_SCROLLBAR = 0,
            COLOR_GRAYTEXT = 17,
        }

        [DllImport(SystemDlls.USER)]
        private static extern int SetSysColors(int elements, int[] indexes, int[] colors);

        /// <summary>
        /// The color goes to the system as 0x00BBGGRR.
        /// </summary>
        public static void Set(SysColorIndex index, Color color)
        {
            SetSysColors(1, new int[] { (int)index }, new int[] { ColorTranslator.ToWin32(color) });
        }
    }
}
