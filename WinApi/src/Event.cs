using System;
using System.Runtime.InteropServices;

namespace WinApi
{
    /// <summary>
    /// Kernel events. An event created by a name that is already open is that same event, for
    /// every caller in the system; it goes when its last handle is closed. Windows CE sets and
    /// resets an event through EventModify (its SetEvent and ResetEvent are macros of it).
    /// </summary>
    public static class Event
    {
        public const uint INFINITE = 0xFFFFFFFF;
        public const uint WAIT_OBJECT_0 = 0;
        public const uint WAIT_TIMEOUT = 0x102;

        private const uint EVENT_RESET = 2;
        private const uint EVENT_SET = 3;

        /// <summary>
        /// Zero when the event cannot be made.
        /// </summary>
        [DllImport(SystemDlls.KERNEL, EntryPoint = "CreateEventW", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern IntPtr CreateEvent(IntPtr eventAttributes, bool manualReset, bool initialState, string name);

        [DllImport(SystemDlls.KERNEL, SetLastError = true)]
        private static extern bool EventModify(IntPtr handle, uint func);

        /// <summary>
        /// WAIT_OBJECT_0 when the event is set (an auto-reset event is reset by the wait), else
        /// WAIT_TIMEOUT.
        /// </summary>
        [DllImport(SystemDlls.KERNEL, SetLastError = true)]
        public static extern uint WaitForSingleObject(IntPtr handle, uint milliseconds);

        /// <summary>
        /// WAIT_OBJECT_0 plus the index of the first handle set, else WAIT_TIMEOUT.
        /// </summary>
        [DllImport(SystemDlls.KERNEL, SetLastError = true)]
        public static extern uint WaitForMultipleObjects(uint count, IntPtr[] handles, bool waitAll, uint milliseconds);

        [DllImport(SystemDlls.KERNEL, SetLastError = true)]
        public static extern bool CloseHandle(IntPtr handle);

        public static bool SetEvent(IntPtr handle)
        {
            return EventModify(handle, EVENT_SET);
        }

        public static bool ResetEvent(IntPtr handle)
        {
            return EventModify(handle, EVENT_RESET);
        }
    }
}
