// Stands for OpenNETCF.Windows.Forms.SendKeys of the OpenNETCF Smart Device Framework, which
// sends keystrokes to the active window on Windows CE (whose Compact Framework has no SendKeys).
// Here the desktop Windows Forms SendKeys does that.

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
            System.Windows.Forms.SendKeys.Send(keys);
        }
    }
}
