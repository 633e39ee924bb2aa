using System;
using System.Collections.Generic;
using System.Threading;

namespace Utility
{
    /// <summary>
    /// An event known by name, through which the analyzer's low level tells the program that
    /// something happened: new data is ready, a meter pulse came, the battery is low or critical,
    /// the battery monitor is alive, the waveform generator is overloaded. Every NamedEvent of the
    /// same name in the process is the same event, as with the named kernel events of Windows CE:
    /// the low level's instance sets it, the program's instances wait for it and reset it. The
    /// event is manual-reset: once set it stays set until someone resets it. It starts not set
    /// and lives as long as one instance of its name is not disposed.
    /// </summary>
    public sealed class NamedEvent : IDisposable
    {
        private const string DATA_READY = "PowerMasterDataReady";
        private const string METER_PULSE = "PowerMasterMeterPulse";
        private const string BATTERY_LOW = "PowerMasterBatteryLow";
        private const string BATTERY_CRITICAL = "PowerMasterBatteryCritical";
        private const string BATTERY_MONITOR_HEARTBEAT = "PowerMasterBatteryMonitorHeartbeat";
        private const string WFG_AMPLITUDE_OVERLOAD = "PowerMasterWfgAmplitudeOverload";

        /// <summary>
        /// One event of the process and the number of instances open on it.
        /// </summary>
        private sealed class SharedEvent
        {
            public readonly EventWaitHandle Handle = new EventWaitHandle(false, EventResetMode.ManualReset);
            public int OpenCount;
        }

        private static readonly Dictionary<string, SharedEvent> m_registry = new Dictionary<string, SharedEvent>();

        private readonly string m_name;
        private SharedEvent m_event;

        private NamedEvent(string name)
        {
            m_name = name;
            lock (m_registry)
            {
                if (!m_registry.TryGetValue(name, out m_event))
                {
                    m_event = new SharedEvent();
                    m_registry.Add(name, m_event);
                }
                m_event.OpenCount++;
            }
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
        /// The operating system handle of the event, shared by every instance of this name, for
        /// waiting on it (an Updater does). It stays valid while this instance is open.
        /// </summary>
        public IntPtr Handle
        {
            get { return Open().Handle.SafeWaitHandle.DangerousGetHandle(); }
        }

        /// <summary>
        /// The event as a wait handle, shared by every instance of this name.
        /// </summary>
        internal WaitHandle WaitHandle
        {
            get { return Open().Handle; }
        }

        /// <summary>
        /// Signals the event; it stays signalled until Reset.
        /// </summary>
        public void Set()
        {
            Open().Handle.Set();
        }

        public void Reset()
        {
            Open().Handle.Reset();
        }

        private SharedEvent Open()
        {
            SharedEvent shared = m_event;
            if (shared == null)
            {
                throw new ObjectDisposedException(m_name);
            }
            return shared;
        }

        /// <summary>
        /// Closes this instance. The event itself goes when the last instance of its name is
        /// closed; a second Dispose does nothing.
        /// </summary>
        public void Dispose()
        {
            lock (m_registry)
            {
                if (m_event == null)
                {
                    return;
                }
                if (--m_event.OpenCount == 0)
                {
                    m_registry.Remove(m_name);
                    m_event.Handle.Close();
                }
                m_event = null;
            }
        }
    }
}
