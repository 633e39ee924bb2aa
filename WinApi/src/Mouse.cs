/*
 * Moves the cursor to screen coordinates through the native SetCursorPos export.
 */
using System.Runtime.InteropServices;


namespace WinApi
{
    public static class Mouse
    {
        [DllImport(SystemDlls.USER)]
        public static extern int SetCursorPos(int x, int y);
    }
}
