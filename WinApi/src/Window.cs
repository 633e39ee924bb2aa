using System;
using System.Reflection;
using System.Windows.Forms;

namespace WinApi
{
    /// <summary>
    /// Window handles and messages of the program's own controls.
    /// </summary>
    public static class Window
    {
        private static readonly MethodInfo s_wndProc =
            typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic);

        /// <summary>
        /// The control's window handle; reading it creates the window if it has none yet.
        /// </summary>
        public static IntPtr GetHandle(Control control)
        {
            return control.Handle;
        }

        /// <summary>
        /// Delivers the message to the window procedure of the control owning hWnd and returns
        /// its result; a handle of no control gives 0. The edit control's line count
        /// (EM_GETLINECOUNT), which the Windows Forms text box leaves to the system, is answered
        /// here from the text box: the number of lines as wrapped, at least 1.
        /// </summary>
        public static IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, int lParam)
        {
            Control control = Control.FromHandle(hWnd);
            if (control == null)
            {
                return IntPtr.Zero;
            }
            TextBoxBase textBox = control as TextBoxBase;
            if (textBox != null && msg == WindowsMessages.EM_GETLINECOUNT)
            {
                return (IntPtr)(textBox.GetLineFromCharIndex(textBox.TextLength) + 1);
            }
            object[] args = new object[] { Message.Create(hWnd, msg, (IntPtr)wParam, (IntPtr)lParam) };
            s_wndProc.Invoke(control, args);
            return ((Message)args[0]).Result;
        }
    }
}
