// Stands for OpenNETCF.Windows.Forms.SendKeys of the OpenNETCF Smart Device Framework, which
// sends keystrokes to the active window on Windows CE (whose Compact Framework has no SendKeys).
// Here the desktop Windows Forms SendKeys does that. On an X server without a window manager
// (Xvfb) no window ever becomes active, so there the keys go to the program's front form.

using System.Reflection;
using System.Windows.Forms;

namespace OpenNETCF.Windows.Forms
{
    /// <summary>
    /// Sends keystrokes to the active window as if typed, in the SendKeys notation ("^N" is
    /// Ctrl+N).
    /// </summary>
    public static class SendKeys
    {
        public static void Send(string keys)
        {
            Form front = null;
            FormCollection open = Application.OpenForms;
            for (int i = open.Count - 1; i >= 0 && front == null; i--)
            {
                if (open[i].Visible)
                {
                    front = open[i];
                }
            }
            if (Form.ActiveForm != null || front == null)
            {
                System.Windows.Forms.SendKeys.Send(keys);
                return;
            }

            // The front form gets each key as a key press: ^, + and % hold Ctrl, Shift and Alt
            // for the next key.
            MethodInfo onKeyDown = typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic);
            MethodInfo onKeyUp = typeof(Control).GetMethod("OnKeyUp", BindingFlags.Instance | BindingFlags.NonPublic);
            Keys modifiers = Keys.None;
            foreach (char c in keys)
            {
                switch (c)
                {
                    case '^': modifiers |= Keys.Control; break;
                    case '+': modifiers |= Keys.Shift; break;
                    case '%': modifiers |= Keys.Alt; break;
                    default:
                        Keys key = (Keys)char.ToUpperInvariant(c) | modifiers;
                        onKeyDown.Invoke(front, new object[] { new KeyEventArgs(key) });
                        onKeyUp.Invoke(front, new object[] { new KeyEventArgs(key) });
                        modifiers = Keys.None;
                        break;
                }
            }
        }
    }
}
