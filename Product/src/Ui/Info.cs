using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace Ui
{
    /// <summary>
    /// What the screens need to know about the running program: its main window, its icon and
    /// the language its texts are shown in.
    /// </summary>
    public static class Info
    {
        private static Form m_mainForm;
        private static Icon m_mainIcon;

        /// <summary>
        /// The program's main window while Application.Run shows it, otherwise null. Dialogs
        /// opened with no other owner sit in front of it.
        /// </summary>
        public static Form MainForm
        {
            get { return m_mainForm; }
            set { m_mainForm = value; }
        }

        /// <summary>
        /// The icon every caption bar shows at its left; null shows none.
        /// </summary>
        public static Icon MainIcon
        {
            get { return m_mainIcon; }
            set { m_mainIcon = value; }
        }

        /// <summary>
        /// Switches the screens' texts to the language of the culture name (for example "en-US"
        /// or "es-MX"): texts read from the string table from now on come in that language. A name
        /// CultureInfo does not know throws, and the culture stays as it was.
        /// </summary>
        public static void SetCulture(string cultureName)
        {
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(cultureName);
        }
    }
}
