using System.Runtime.InteropServices;

namespace WinApi
{
    /// <summary>
    /// Memory figures of the system; named like System.Environment, so callers qualify it.
    /// </summary>
    public static class Environment
    {
        /// <summary>
        /// MEMORYSTATUS: byte counts of physical memory, page file and the process's virtual
        /// address space; memoryLoad is the percentage of physical memory in use.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public class MemoryStatus
        {
            public uint length;
            public uint memoryLoad;
            public uint memTotalPhys;
            public uint memAvailPhys;
            public uint memTotalPageFile;
            public uint memAvailPageFile;
            public uint memTotalVirt;
            public uint memAvailVirt;

            /// <summary>
            /// Fills the fields with the figures of this moment.
            /// </summary>
            public void Init()
            {
                length = (uint)Marshal.SizeOf(typeof(MemoryStatus));
                GlobalMemoryStatus(this);
            }
        }

        [DllImport(SystemDlls.KERNEL)]
        private static extern void GlobalMemoryStatus([In, Out] MemoryStatus status);

        /// <summary>
        /// One comma-separated line: load %, total and available physical, total and available
        /// virtual bytes.
        /// </summary>
        public static string GetMemoryStatus()
        {
            MemoryStatus status = new MemoryStatus();
            status.Init();
            return string.Format("{0},{1},{2},{3},{4}", status.memoryLoad, status.memTotalPhys,
                status.memAvailPhys, status.memTotalVirt, status.memAvailVirt);
        }
    }
}
