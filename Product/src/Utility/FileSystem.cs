using System;
using System.IO;

namespace Utility
{
    /// <summary>
    /// File system helpers. (The volume queries, GetDiskFreeSpaceEx and GetFileSize, are
    /// WinApi.FileSystem's.)
    /// </summary>
    public static class FileSystem
    {
        /// <summary>
        /// Creates the folder and every missing folder above it. A folder that exists already is
        /// left as it is.
        /// </summary>
        public static void CreateDirectoryStructure(string directory)
        {
            Directory.CreateDirectory(directory);
        }
    }
}
