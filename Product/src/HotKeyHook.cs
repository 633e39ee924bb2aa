using System;
using System.Windows.Forms;

namespace Product
{
    /// <summary>
    /// Hands the keys pressed on a control to a handler until it is disposed; HotKeyManager
    /// releases the hooks it holds when it is disposed.
    /// </summary>
    public sealed class HotKeyHook : IDisposable
    {
        private Control m_target;
        private readonly KeyEventHandler m_handler;

        public HotKeyHook(Control target, KeyEventHandler handler)
        {
            m_target = target;
            m_handler = handler;
            m_target.KeyDown += m_handler;
        }

        public void Dispose()
        {
            if (m_target != null)
            {
                m_target.KeyDown -= m_handler;
                m_target = null;
            }
        }
    }
}
