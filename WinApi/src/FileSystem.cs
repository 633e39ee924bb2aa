using System;
using System.Runtime.InteropServices;

namespace WinApi
{
    /// <summary>
    /// Volume and file size queries of the file system.
    /// </summary>
    public static class FileSystem
    {
        [DllImport(SystemDlls.KERNEL, EntryPoint = "GetDiskFreeSpaceExW", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int GetDiskFreeSpaceExW(string directoryName, out ulong freeBytesAvailable,
            out ulong totalNumberOfBytes, out ulong totalNumberOfFreeBytes);

        /// <summary>
        /// False when the volume holding the directory cannot be read, e.g. a storage card that
        /// is not inserted; the out values are then 0.
        /// </summary>
        public static bool GetDiskFreeSpaceEx(string directoryName, out ulong freeBytesAvailable,
            out ulong totalNumberOfBytes, out ulong totalNumberOfFreeBytes)
        {
            return GetDiskFreeSpaceExW(directoryName, out freeBytesAvailable, out totalNumberOfBytes,
                out totalNumberOfFreeBytes) != 0;
        }

        /// <summary>
        /// Size of the file in bytes; a missing file throws FileNotFoundException.
        /// </summary>
        public static ulong GetFileSize(string fileName)
        {
            return (ulong)new System.IO.FileInfo(fileName).Length;
        }
    }
}
