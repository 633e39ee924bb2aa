using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Product.LowLevel;
using Product.Resources;

namespace Product
{
    /// <summary>
    /// The main window that Application.Run shows: it opens the main menu once it is up and
    /// closes when the menu returns, and passes the keys pressed on it to the hot key manager.
    /// </summary>
    public class MainForm : Form
    {
        public MainForm()
        {
            Text = Strings.MainMenu;
            ClientSize = new Size(640, 480);
            KeyPreview = true;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The menu runs its own modal loop, so it is opened once Application.Run is pumping.
            BeginInvoke(new MethodInvoker(ShowMainMenu));
        }

        private void ShowMainMenu()
        {
            using (MnuMain menu = new MnuMain())
            {
                menu.ShowDialog(DataDll.TORDENIA_IsSmallScreen());
            }
            if (!IsDisposed)
            {
                Close();
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            HotKeyManager hotKeys = Program.m_hotKeyManager;
            if (hotKeys != null)
            {
                hotKeys.HotKeyHandler(this, e);
            }
            base.OnKeyDown(e);
        }

        /// <summary>
        /// Application.Exit (Program.ExitWithCode) disposes every form at once, and on Mono a
        /// modal loop whose form is gone then waits for a quit message that only the innermost
        /// loop gets. This window turns the exit into closing the forms over it, the top one
        /// first, so that each menu returns in turn and the main menu's return closes this one.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.ApplicationExitCall)
            {
                e.Cancel = true;
                BeginInvoke(new MethodInvoker(CloseFormsAbove));
            }
            base.OnFormClosing(e);
        }

        private void CloseFormsAbove()
        {
            List<Form> above = new List<Form>();
            foreach (Form form in Application.OpenForms)
            {
                if (form != this)
                {
                    above.Add(form);
                }
            }
            above.Reverse();
            foreach (Form form in above)
            {
                form.Close();
            }
        }
    }
}
