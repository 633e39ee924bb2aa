using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace WinApi
{
    /// <summary>
    /// File attribute calls; named like System.IO.File, so files importing both namespaces
    /// qualify one of them.
    /// </summary>
    public static class File
    {
        /// <summary>
        /// FILE_ATTRIBUTE_* values; Normal clears every other attribute (NORMAL is the same).
        /// </summary>
        [Flags]
        public enum Attributes : uint
        {
            ReadOnly = 0x00000001,
            Normal = 0x00000080,
            NORMAL = Normal,
        }

        [DllImport(SystemDlls.KERNEL, EntryPoint = "SetFileAttributesW", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int SetFileAttributesW(string fileName, uint attributes);

        /// <summary>
        /// Throws Win32Exception when the attributes cannot be set, e.g. for a missing file.
        /// </summary>
        public static void SetAttributes(string fileName, Attributes attributes)
        {
            if (SetFileAttributesW(fileName, (uint)attributes) == 0)
            {
                throw new Win32Exception(Marshal.GetLastWin32Error(), "SetFileAttributes failed for " + fileName);
            }
        }
    }
}
