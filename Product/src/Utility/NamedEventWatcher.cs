using System;
using System.Threading;

namespace Utility
{
    /// <summary>
    /// Watches a NamedEvent on a thread of its own. While active, each time the event is set the
    /// watcher resets it and calls the signalled handler; when the event stays unset for a whole
    /// interval, it calls the timeout handler, if it has one. The handlers run on the watcher's
    /// thread, the sender being the watcher. While inactive the watcher calls nothing, and a
    /// signal that came meanwhile is handled on activation. The watcher owns the event and
    /// closes it when disposed.
    /// </summary>
    public sealed class NamedEventWatcher : IDisposable
    {
        private readonly NamedEvent m_event;
        private readonly EventHandler m_signalled;
        private readonly EventHandler m_timeout;
        private readonly int m_intervalMilliseconds;
        private readonly IntPtr m_wake = WinApi.Event.CreateEvent(IntPtr.Zero, false, false, null);
        private readonly object m_lock = new object();
        private bool m_active;
        private bool m_disposed;

        public NamedEventWatcher(NamedEvent namedEvent, EventHandler signalled, int intervalMilliseconds, bool active)
            : this(namedEvent, signalled, null, intervalMilliseconds, active)
        {
        }

        public NamedEventWatcher(NamedEvent namedEvent, EventHandler signalled, EventHandler timeout,
            int intervalMilliseconds, bool active)
        {
            m_event = namedEvent;
            m_signalled = signalled;
            m_timeout = timeout;
            m_intervalMilliseconds = intervalMilliseconds;
            m_active = active;

            Thread thread = new Thread(new ThreadStart(Watch));
            thread.IsBackground = true;
            thread.Name = "NamedEventWatcher " + namedEvent.Name;
            thread.Start();
        }

        /// <summary>
        /// Whether the handlers are called. Switching on starts a fresh interval.
        /// </summary>
        public bool Active
        {
            get { lock (m_lock) { return m_active; } }
            set
            {
                lock (m_lock)
                {
                    m_active = value;
                }
                WinApi.Event.SetEvent(m_wake);
            }
        }

        private void Watch()
        {
            IntPtr[] handles = new IntPtr[] { m_wake, m_event.Handle };
            while (true)
            {
                bool active;
                lock (m_lock)
                {
                    if (m_disposed)
                    {
                        break;
                    }
                    active = m_active;
                }
                if (!active)
                {
                    WinApi.Event.WaitForSingleObject(m_wake, WinApi.Event.INFINITE);
                    continue;
                }

                uint which = WinApi.Event.WaitForMultipleObjects(2, handles, false, (uint)m_intervalMilliseconds);
                if (which == WinApi.Event.WAIT_OBJECT_0)
                {
                    // Woken by Active or Dispose: look at the state again.
                    continue;
                }
                lock (m_lock)
                {
                    if (m_disposed || !m_active)
                    {
                        continue;
                    }
                }
                if (which == WinApi.Event.WAIT_TIMEOUT)
                {
                    if (m_timeout != null)
                    {
                        m_timeout(this, EventArgs.Empty);
                    }
                }
                else
                {
                    m_event.Reset();
                    if (m_signalled != null)
                    {
                        m_signalled(this, EventArgs.Empty);
                    }
                }
            }
            m_event.Dispose();
            WinApi.Event.CloseHandle(m_wake);
        }

        /// <summary>
        /// Stops the watcher; a handler already running finishes first, and the event is closed
        /// by the watcher's thread as it ends.
        /// </summary>
        public void Dispose()
        {
            lock (m_lock)
            {
                if (m_disposed)
                {
                    return;
                }
                m_disposed = true;
                // Set inside the lock: the thread, seeing m_disposed, closes the wake event.
                WinApi.Event.SetEvent(m_wake);
            }
        }
    }
}
