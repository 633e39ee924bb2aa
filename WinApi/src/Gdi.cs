/*
 * Exposes native GDI calls for swapping and freeing drawing objects in a device context.
 */
using System;
using System.Runtime.InteropServices;

namespace WinApi
{
    public static class Gdi
    {
        [DllImport(SystemDlls.GDI)]
        public static extern IntPtr SelectObject(IntPtr hdc, IntPtr hobject);

        /// <summary>
        /// The raw int is returned unchanged; nonzero means the object was deleted.
        /// </summary>
        [DllImport(SystemDlls.GDI)]
        public static extern int DeleteObject(IntPtr hobject);
    }
}
