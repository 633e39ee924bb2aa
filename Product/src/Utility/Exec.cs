using System;
using System.IO;

namespace Utility
{
    /// <summary>
    /// Process-level helpers.
    /// </summary>
    public static class Exec
    {
        // Held open, and locked, for the life of the process once this instance is the only one.
        private static FileStream m_instanceLock;

        /// <summary>
        /// True when no other running process has claimed the program at applicationFileSpec. The
        /// first caller claims it for as long as it runs, with an operating system lock on a file
        /// in the temporary folder, so a second start of the same program gets false. Asking again
        /// in the process that holds the claim gives true.
        /// </summary>
        public static bool IsUniqueInstance(string applicationFileSpec)
        {
            lock (typeof(Exec))
            {
                if (m_instanceLock != null)
                {
                    return true;
                }

                // The lock file is named after the program file and a CRC of its full path, so
                // copies of the program in other folders don't block one another.
                Crc32.Crc32Result crc = Crc32.Crc32Result.Empty;
                Crc32.Calc(ref crc, applicationFileSpec.ToLowerInvariant());
                string name = string.Format("{0}.{1}.lock", Path.GetFileName(applicationFileSpec), crc);
                string lockFile = Path.Combine(Path.GetTempPath(), name);

                FileStream stream = null;
                try
                {
                    stream = new FileStream(lockFile, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
                    stream.Lock(0, 1);
                }
                catch (IOException)
                {
                    // The lock is held by another process.
                    if (stream != null)
                    {
                        stream.Dispose();
                    }
                    return false;
                }
                m_instanceLock = stream;
                return true;
            }
        }
    }
}
