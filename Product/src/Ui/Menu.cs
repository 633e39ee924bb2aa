using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Ui
{
    /// <summary>
    /// A full-screen list of items to choose from. The highlighted item moves with the Up and
    /// Down keys and is chosen with Enter or the Select soft key (F6); the digit keys 1 to 9 choose
    /// the item with that number at once, and touching an item chooses it. Choosing runs the
    /// item's handler, and when the handler returns the menu is refreshed (RefreshMenu), since the
    /// handler may have changed what the menu should offer. F1 (or Escape) closes a submenu; the
    /// top-level menu closes only with F1, labelled Exit.
    /// </summary>
    public class Menu : FullScreenForm
    {
        #region MenuItemEventArgs

        /// <summary>
        /// What an item's handler gets when its item is chosen.
        /// </summary>
        public class MenuItemEventArgs : EventArgs
        {
        }

        #endregion

        #region Constants and Data Members

        private const int SK_GROUP = SK.Left;
        private const int SK_BACK = 1;
        private const int SK_SELECT = 2;
        private const int SK_EXIT = 3;
        private const int ITEM_MARGIN = 6;

        private sealed class Item
        {
            public string Text;
            public string Description;
            public Image Icon;
            public EventHandler<MenuItemEventArgs> Handler;
        }

        private static bool m_quitting;

        private readonly List<Item> m_items = new List<Item>();
        private int m_selectedIndex = -1;
        private int m_firstVisibleIndex;
        private bool m_isTopLevel;
        private bool m_choosing;

        #endregion

        #region Constructor

        public Menu(string title)
            : base(title, false)
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw, true);
            Font = NamedFonts.MENU_FONT;
            SoftKeys.CreateKey(SK_GROUP, SK_BACK, Product.Resources.Strings.Return, Keys.F1, skBack_Press);
            SoftKeys.CreateKey(SK_GROUP, SK_EXIT, Product.Resources.Strings.Exit, Keys.F1, skBack_Press);
            SoftKeys.DisableKey(SK_EXIT);
            SoftKeys.CreateKey(SK_GROUP, SK_SELECT, Product.Resources.Strings.Select, Keys.F6, skSelect_Press,
                NamedColors.SOFTKEY_LEGEND_BRIGHT_COLORS);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Set once the program is ending: a menu whose item handler returns then closes instead
        /// of offering its items again.
        /// </summary>
        public static bool Quitting
        {
            get { return m_quitting; }
            set { m_quitting = value; }
        }

        /// <summary>
        /// True for the program's main menu: Escape does not close it, and F1 reads Exit.
        /// </summary>
        public bool IsTopLevel
        {
            get { return m_isTopLevel; }
            set
            {
                m_isTopLevel = value;
                CloseKey = value ? Keys.None : Keys.Escape;
                SoftKeys.EnableKey(SK_BACK, !value);
                SoftKeys.EnableKey(SK_EXIT, value);
            }
        }

        /// <summary>
        /// Position of the highlighted item, from 0; -1 while the menu is empty. A value past
        /// either end highlights the first or the last item.
        /// </summary>
        public int SelectedIndex
        {
            get { return m_selectedIndex; }
            set
            {
                m_selectedIndex = ClampIndex(value);
                ScrollToSelection();
                Invalidate();
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Adds an item at the end of the menu. The description, when given, is shown after the
        /// text in smaller type; the icon, when given, before it.
        /// </summary>
        public void AddItem(string text, string description, Image icon, EventHandler<MenuItemEventArgs> handler)
        {
            Item item = new Item();
            item.Text = text ?? string.Empty;
            item.Description = description;
            item.Icon = icon;
            item.Handler = handler;
            m_items.Add(item);
            m_selectedIndex = ClampIndex(m_selectedIndex);
            Invalidate();
        }

        /// <summary>
        /// Empties the menu; the next item added is highlighted. The caption bar is repainted
        /// with it, since it shows the selected site, which a rebuilt menu may follow.
        /// </summary>
        public void ClearItems()
        {
            m_items.Clear();
            m_selectedIndex = -1;
            m_firstVisibleIndex = 0;
            Invalidate(true);
        }

        /// <summary>
        /// Brings the menu up to date after one of its items has run. Menus whose items depend on
        /// the program's state rebuild them here.
        /// </summary>
        public virtual void RefreshMenu()
        {
            Invalidate();
        }

        /// <summary>
        /// Shows the menu laid out for the small or the large display and waits until it closes.
        /// </summary>
        public DialogResult ShowDialog(bool smallScreen)
        {
            SetSmallScreen(smallScreen);
            Font = smallScreen ? NamedFonts.MENU_FONT_SMALL : NamedFonts.MENU_FONT;
            return ShowDialog();
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Closes the menu from one of its item handlers.
        /// </summary>
        protected void CloseMenu()
        {
            CloseWith(DialogResult.OK);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if ((keyData & Keys.Modifiers) == Keys.None)
            {
                Keys code = keyData & Keys.KeyCode;
                switch (code)
                {
                    case Keys.Up:
                        if (m_items.Count > 0)
                        {
                            SelectedIndex = (m_selectedIndex + m_items.Count - 1) % m_items.Count;
                        }
                        return true;
                    case Keys.Down:
                        if (m_items.Count > 0)
                        {
                            SelectedIndex = (m_selectedIndex + 1) % m_items.Count;
                        }
                        return true;
                    case Keys.Return:
                        Choose(m_selectedIndex);
                        return true;
                }
                int number = -1;
                if (code >= Keys.D1 && code <= Keys.D9)
                {
                    number = code - Keys.D1;
                }
                else if (code >= Keys.NumPad1 && code <= Keys.NumPad9)
                {
                    number = code - Keys.NumPad1;
                }
                if (number >= 0)
                {
                    if (number < m_items.Count)
                    {
                        SelectedIndex = number;
                        Choose(number);
                    }
                    return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            Rectangle area = WorkingArea;
            if (!area.Contains(e.Location))
            {
                return;
            }
            int index = m_firstVisibleIndex + (e.Y - area.Top - ITEM_MARGIN) / ItemHeight;
            if (e.Y >= area.Top + ITEM_MARGIN && index >= 0 && index < m_items.Count)
            {
                SelectedIndex = index;
                Choose(index);
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            ScrollToSelection();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            Rectangle area = WorkingArea;
            int itemHeight = ItemHeight;
            int y = area.Top + ITEM_MARGIN;
            using (Font descriptionFont = new Font(Font.FontFamily, Font.Size * 0.75F, FontStyle.Italic))
            {
                for (int i = m_firstVisibleIndex; i < m_items.Count && y + itemHeight <= area.Bottom; i++)
                {
                    Item item = m_items[i];
                    Rectangle row = new Rectangle(area.Left + ITEM_MARGIN, y, area.Width - 2 * ITEM_MARGIN, itemHeight);
                    bool selected = (i == m_selectedIndex);
                    Color textColor = selected ? NamedColors.SELECTION_COLORS.ForeColor : ForeColor;
                    if (selected)
                    {
                        using (Brush highlight = new SolidBrush(NamedColors.SELECTION_COLORS.BackColor))
                        {
                            g.FillRectangle(highlight, row);
                        }
                    }
                    int x = row.Left + ITEM_MARGIN;
                    if (item.Icon != null)
                    {
                        g.DrawImage(item.Icon, new Rectangle(x, row.Top + 2, itemHeight - 4, itemHeight - 4));
                        x += itemHeight;
                    }
                    string text = (i < 9)
                        ? String.Format(CultureInfo.CurrentCulture, "{0}. {1}", i + 1, item.Text)
                        : "    " + item.Text;
                    Size textSize = Drawing.MeasureString(text, Font);
                    TextRenderer.DrawText(g, text, Font, new Rectangle(x, row.Top, row.Right - x, row.Height), textColor,
                        TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
                    if (!String.IsNullOrEmpty(item.Description))
                    {
                        int dx = x + textSize.Width + 2 * ITEM_MARGIN;
                        TextRenderer.DrawText(g, item.Description, descriptionFont,
                            new Rectangle(dx, row.Top, Math.Max(0, row.Right - dx), row.Height), textColor,
                            TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
                    }
                    y += itemHeight;
                }
            }
        }

        #endregion

        #region Private Methods

        private int ItemHeight
        {
            get { return Drawing.MeasureString("Mg", Font).Height + 2 * ITEM_MARGIN; }
        }

        private int VisibleItemCount
        {
            get { return Math.Max(1, (WorkingArea.Height - ITEM_MARGIN) / ItemHeight); }
        }

        private int ClampIndex(int index)
        {
            if (m_items.Count == 0)
            {
                return -1;
            }
            return Math.Max(0, Math.Min(index, m_items.Count - 1));
        }

        private void ScrollToSelection()
        {
            int visible = VisibleItemCount;
            if (m_selectedIndex < m_firstVisibleIndex)
            {
                m_firstVisibleIndex = Math.Max(0, m_selectedIndex);
            }
            else if (m_selectedIndex >= m_firstVisibleIndex + visible)
            {
                m_firstVisibleIndex = m_selectedIndex - visible + 1;
            }
        }

        /// <summary>
        /// Runs the item's handler. While it runs the menu takes no second choice.
        /// </summary>
        private void Choose(int index)
        {
            if (m_choosing || index < 0 || index >= m_items.Count)
            {
                return;
            }
            Item item = m_items[index];
            m_choosing = true;
            try
            {
                if (item.Handler != null)
                {
                    item.Handler(this, new MenuItemEventArgs());
                }
            }
            finally
            {
                m_choosing = false;
            }

            if (Quitting)
            {
                CloseMenu();
            }
            else if (!IsDisposed && DialogResult == DialogResult.None)
            {
                RefreshMenu();
            }
        }

        private void skBack_Press(object sender, EventArgs e)
        {
            CloseWith(DialogResult.Cancel);
        }

        private void skSelect_Press(object sender, EventArgs e)
        {
            Choose(m_selectedIndex);
        }

        #endregion
    }
}
