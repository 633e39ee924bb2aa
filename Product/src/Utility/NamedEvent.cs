using System;
using System.Threading;

namespace Utility
{
    /// <summary>
    /// A named kernel event of Windows CE (coredll's CreateEvent by name), through which the
    /// analyzer's low level tells the program that something happened: new data is ready, a meter
    /// pulse came, the battery is low or critical, the battery monitor is alive, the waveform
    /// generator is overloaded. Every NamedEvent of the same name is the same event: the low level
    /// sets it by name, the program's instances wait for it and reset it. The event is
    /// manual-reset: once set it stays set until someone resets it. It starts not set and lives as
    /// long as one handle of its name is not closed.
    /// </summary>
    public sealed class NamedEvent : IDisposable
    {
        private const string DATA_READY = "PowerMasterDataReady";
        private const string METER_PULSE = "PowerMasterMeterPulse";
        private const string BATTERY_LOW = "PowerMasterBatteryLow";
        private const string BATTERY_CRITICAL = "PowerMasterBatteryCritical";
        private const string BATTERY_MONITOR_HEARTBEAT = "PowerMasterBatteryMonitorHeartbeat";
        private const string WFG_AMPLITUDE_OVERLOAD = "PowerMasterWfgAmplitudeOverload";

        private readonly string m_name;
        private IntPtr m_handle;

        private NamedEvent(string name)
        {
            m_name = name;
            m_handle = WinApi.Event.CreateEvent(IntPtr.Zero, true, false, name);
        }

        public static NamedEvent CreateDataReadyEvent()
        {
            return new NamedEvent(DATA_READY);
        }

        public static NamedEvent CreateMeterPulseEvent()
        {
            return new NamedEvent(METER_PULSE);
        }

        public static NamedEvent CreateBatteryLowEvent()
        {
            return new NamedEvent(BATTERY_LOW);
        }

        public static NamedEvent CreateBatteryCriticalEvent()
        {
            return new NamedEvent(BATTERY_CRITICAL);
        }

        public static NamedEvent CreateBatteryMonitorHeartbeatEvent()
        {
            return new NamedEvent(BATTERY_MONITOR_HEARTBEAT);
        }

        public static NamedEvent CreateWfgAmplitudeOverloadEvent()
        {
            return new NamedEvent(WFG_AMPLITUDE_OVERLOAD);
        }

        public string Name
        {
            get { return m_name; }
        }

        /// <summary>
        /// The operating system handle of the event, for waiting on it through coredll (an Updater
        /// does). It stays valid while this instance is open.
        /// </summary>
        public IntPtr Handle
        {
            get { return Open(); }
        }

        /// <summary>
        /// Signals the event; it stays signalled until Reset.
        /// </summary>
        public void Set()
        {
            WinApi.Event.SetEvent(Open());
        }

        public void Reset()
        {
            WinApi.Event.ResetEvent(Open());
        }

        private IntPtr Open()
        {
            IntPtr handle = m_handle;
            if (handle == IntPtr.Zero)
            {
                throw new ObjectDisposedException(m_name);
            }
            return handle;
        }

        /// <summary>
        /// Closes this instance's handle. The event itself goes when the last handle of its name is
        /// closed; a second Dispose does nothing.
        /// </summary>
        public void Dispose()
        {
            IntPtr handle = Interlocked.Exchange(ref m_handle, IntPtr.Zero);
            if (handle != IntPtr.Zero)
            {
                WinApi.Event.CloseHandle(handle);
            }
        }
    }
}
