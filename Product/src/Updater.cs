using System;
using System.Threading;

namespace Product
{
    /// <summary>
    /// Calls a handler from a worker thread while Enabled: each time an event handle is signalled,
    /// or every UpdateMilliseconds (0 means no calls). The handler must marshal to the UI thread
    /// itself.
    /// </summary>
    public sealed class Updater : IDisposable
    {
        private const int POLL_MILLISECONDS = 100;

        private readonly EventHandler m_handler;
        private readonly IntPtr m_event;
        private readonly Thread m_thread;
        private volatile bool m_enabled;
        private volatile bool m_disposed;
        private volatile int m_updateMilliseconds;

        /// <summary>
        /// Calls the handler whenever the event behind the (coredll) handle is signalled.
        /// </summary>
        public Updater(EventHandler handler, IntPtr eventHandle)
            : this(handler)
        {
            m_event = eventHandle;
            m_thread.Start();
        }

        /// <summary>
        /// Calls the handler every updateMilliseconds.
        /// </summary>
        public Updater(EventHandler handler, int updateMilliseconds)
            : this(handler)
        {
            m_updateMilliseconds = updateMilliseconds;
            m_thread.Start();
        }

        private Updater(EventHandler handler)
        {
            m_handler = handler;
            m_thread = new Thread(Run);
            m_thread.IsBackground = true;
            m_thread.Name = "Updater";
        }

        public bool Enabled
        {
            get { return m_enabled; }
            set { m_enabled = value; }
        }

        public int UpdateMilliseconds
        {
            get { return m_updateMilliseconds; }
            set { m_updateMilliseconds = value; }
        }

        private void Run()
        {
            DateTime next = DateTime.UtcNow;
            while (!m_disposed)
            {
                bool fire;
                if (m_event != IntPtr.Zero)
                {
                    // A short timeout lets Dispose end the thread.
                    fire = WinApi.Event.WaitForSingleObject(m_event, POLL_MILLISECONDS) == WinApi.Event.WAIT_OBJECT_0;
                }
                else
                {
                    int interval = m_updateMilliseconds;
                    Thread.Sleep(interval > 0 ? Math.Min(POLL_MILLISECONDS, interval) : POLL_MILLISECONDS);
                    fire = interval > 0 && DateTime.UtcNow >= next;
                    if (fire)
                    {
                        next = DateTime.UtcNow.AddMilliseconds(interval);
                    }
                }
                if (fire && m_enabled && !m_disposed)
                {
                    try
                    {
                        m_handler(this, EventArgs.Empty);
                    }
                    catch (ObjectDisposedException)
                    {
                        // The receiving form went away between the signal and the call.
                    }
                    catch (InvalidOperationException)
                    {
                    }
                }
            }
        }

        public void Dispose()
        {
            m_enabled = false;
            m_disposed = true;
            if (m_thread != Thread.CurrentThread)
            {
                m_thread.Join(POLL_MILLISECONDS * 5);
            }
        }
    }
}
