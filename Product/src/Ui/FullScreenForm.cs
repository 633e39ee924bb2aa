using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Ui
{
    /// <summary>
    /// The base of every screen of the analyzer: a borderless form that fills the analyzer's
    /// display, with a caption bar at the top, a row of soft keys at the bottom, an optional
    /// notification line above the soft keys, and the working area between them for the form's
    /// own controls.
    /// Keys reach the form before any of its controls: first every KeyInterceptor handler (the
    /// hot keys), then the soft key that F1 to F6 stands for, then the close key (Escape unless the
    /// form says otherwise), which closes the form with DialogResult.Cancel.
    /// </summary>
    public class FullScreenForm : Form
    {
        #region Constants

        /// <summary>Height of the caption bar on the large screen.</summary>
        protected const int TOOLBAR_HEIGHT = 24;

        private const int SMALL_TOOLBAR_HEIGHT = 16;

        /// <summary>
        /// The soft key row is as high as the caption bar (frmSelectWorkQueue takes the caption
        /// bar's height off the bottom of the 480 pixel screen for it), and the notification line
        /// gets what the forms leave below their fields: frmProbeSelectForComponentTest shows it
        /// and its fields reach 444 = 480 - 24 - 12.
        /// </summary>
        private const int SOFT_KEY_HEIGHT = TOOLBAR_HEIGHT;
        private const int SMALL_SOFT_KEY_HEIGHT = 28;
        private const int NOTIFICATION_HEIGHT = 12;
        private const int SMALL_NOTIFICATION_HEIGHT = 14;
        private const int TABLE_SPACING = 4;

        /// <summary>The analyzer's displays.</summary>
        private static readonly Size LARGE_SCREEN = new Size(640, 480);
        private static readonly Size SMALL_SCREEN = new Size(480, 272);

        #endregion

        #region Data Members

        /// <summary>
        /// Every key any full-screen form gets is shown to these handlers first; a handler that
        /// sets Handled takes the key away from the form.
        /// </summary>
        public static event KeyEventHandler KeyInterceptor;

        /// <summary>True when the form is laid out for the analyzer's small (480 x 272) display.</summary>
        protected bool m_isSmallScreen;

        private readonly CaptionBar m_captionBar;
        private readonly SoftKeyPanel m_softKeys;
        private readonly Label m_notification;
        private Keys m_closeKey = Keys.Escape;
        private Control[] m_numericOnlyTextBoxes = new Control[0];
        private Dictionary<Control, string> m_fieldSnapshot;
        private PopupMessageForm m_waitMessage;
        private bool m_activatedOnce;

        #endregion

        #region Constructors

        /// <summary>
        /// A form without a title, laid out for the large display.
        /// </summary>
        protected FullScreenForm()
            : this(null, false)
        {
        }

        public FullScreenForm(string title, bool smallScreen)
            : this(title, null, smallScreen)
        {
        }

        /// <summary>
        /// A form that shows waitMessage in a popup from now until it has loaded, for forms that
        /// take a while to fill.
        /// </summary>
        public FullScreenForm(string title, string waitMessage, bool smallScreen)
        {
            m_isSmallScreen = smallScreen;

            SuspendLayout();
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = false;
            KeyPreview = true;
            BackColor = NamedColors.FORM_COLORS.BackColor;
            ForeColor = NamedColors.FORM_COLORS.ForeColor;
            Text = title ?? string.Empty;

            m_notification = new Label();
            m_notification.Dock = DockStyle.Bottom;
            m_notification.TextAlign = ContentAlignment.MiddleCenter;
            m_notification.Font = smallScreen ? NamedFonts.MESSAGE_FONT_SMALL : NamedFonts.NOTIFICATION_FONT;
            m_notification.Visible = false;

            m_softKeys = new SoftKeyPanel();
            m_softKeys.Dock = DockStyle.Bottom;

            m_captionBar = new CaptionBar();
            m_captionBar.Dock = DockStyle.Top;
            m_captionBar.Title = title;

            Controls.Add(m_notification);
            Controls.Add(m_softKeys);
            Controls.Add(m_captionBar);
            ApplyScreenSize();
            ResumeLayout(true);

            if (!String.IsNullOrEmpty(waitMessage))
            {
                m_waitMessage = new PopupMessageForm(waitMessage, smallScreen);
            }
        }

        #endregion

        #region Properties

        /// <summary>The caption bar across the top of the form.</summary>
        public CaptionBar CaptionBar
        {
            get { return m_captionBar; }
        }

        /// <summary>The soft keys along the bottom of the form.</summary>
        public SoftKeyPanel SoftKeys
        {
            get { return m_softKeys; }
        }

        /// <summary>True when the form is laid out for the small (480 x 272) display.</summary>
        public bool IsSmallScreen
        {
            get { return m_isSmallScreen; }
        }

        /// <summary>
        /// The part of the form between the caption bar and the soft keys (and the notification
        /// line when it is shown), in client coordinates.
        /// </summary>
        public Rectangle WorkingArea
        {
            get
            {
                Rectangle client = ClientRectangle;
                int top = m_captionBar.Height;
                int bottom = client.Height - m_softKeys.Height;
                if (m_notification.Visible)
                {
                    bottom -= m_notification.Height;
                }
                return new Rectangle(client.Left, top, client.Width, Math.Max(0, bottom - top));
            }
        }

        /// <summary>
        /// The key that closes the form with DialogResult.Cancel; Keys.None leaves only the form's
        /// own code to close it.
        /// </summary>
        public Keys CloseKey
        {
            get { return m_closeKey; }
            set { m_closeKey = value; }
        }

        /// <summary>
        /// The text boxes that take only a number: digits, the decimal separator and a minus sign
        /// (and editing keys). Other characters typed into them are dropped.
        /// </summary>
        public Control[] NumericOnlyTextBoxes
        {
            get { return m_numericOnlyTextBoxes; }
            set
            {
                foreach (Control control in m_numericOnlyTextBoxes)
                {
                    control.KeyPress -= NumericOnly_KeyPress;
                }
                m_numericOnlyTextBoxes = value ?? new Control[0];
                foreach (Control control in m_numericOnlyTextBoxes)
                {
                    control.KeyPress += NumericOnly_KeyPress;
                }
            }
        }

        /// <summary>
        /// True when a text, choice or check in the form differs from the last SnapshotFieldData.
        /// Without a snapshot nothing counts as changed.
        /// </summary>
        public virtual bool FieldDataChanged
        {
            get
            {
                if (m_fieldSnapshot == null)
                {
                    return false;
                }
                foreach (KeyValuePair<Control, string> entry in m_fieldSnapshot)
                {
                    if (!entry.Key.IsDisposed && FieldValue(entry.Key) != entry.Value)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>The size of the display the form is laid out for.</summary>
        private Size ScreenSize
        {
            get { return m_isSmallScreen ? SMALL_SCREEN : LARGE_SCREEN; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Shows or hides the notification line above the soft keys; the working area shrinks by
        /// its height while it is shown.
        /// </summary>
        public void ShowNotifications(bool show)
        {
            m_notification.Visible = show;
        }

        /// <summary>
        /// Writes the message on the notification line in the colour.
        /// </summary>
        public void Notify(string message, Color color)
        {
            m_notification.ForeColor = color;
            m_notification.Text = message ?? string.Empty;
            m_notification.Refresh();
        }

        /// <summary>
        /// Remembers every text, choice and check in the form as the unchanged state that
        /// FieldDataChanged compares with.
        /// </summary>
        public virtual void SnapshotFieldData()
        {
            Dictionary<Control, string> snapshot = new Dictionary<Control, string>();
            CollectFields(this, snapshot);
            m_fieldSnapshot = snapshot;
        }

        /// <summary>
        /// Hooks (attach true) or unhooks (attach false) the form's own handling on the controls:
        /// a text box selects its text when entered, and a check box or text box passes the focus
        /// on with Enter. A control that does its own key handling is unhooked.
        /// </summary>
        public void SetEnhancedControlHandlers(Control.ControlCollection controls, bool attach)
        {
            foreach (Control control in controls)
            {
                SetEnhancedHandlers(control, attach);
            }
        }

        /// <summary>
        /// Puts the pointer away so it does not sit over the form, and brings the form in front.
        /// </summary>
        public void StashCursor()
        {
            Cursor.Current = Cursors.Default;
            Rectangle screen = RectangleToScreen(ClientRectangle);
            Cursor.Position = new Point(screen.Right - 1, screen.Bottom - 1);
            BringToFront();
        }

        /// <summary>
        /// Lines controls up as a table. Each row of tableRows is laid out left to right from
        /// left; controls at the same place in their rows share a column as wide as its widest
        /// control. Before that, the controls of each sameWidthGroups group are all given the width
        /// of the narrowest, and autoSizeLabels are sized to their text. After it, in each
        /// rightAnchoredGroups group every control but the last is moved to end just before the
        /// next one, so a label stands right against its field.
        /// </summary>
        public static void AlignControlsInTable(Control[][] tableRows, Control[][] rightAnchoredGroups,
            Control[][] sameWidthGroups, Control[] autoSizeLabels, int left)
        {
            foreach (Control control in autoSizeLabels)
            {
                Label label = control as Label;
                if (label != null)
                {
                    Drawing.AutoSizeSingleLine(label);
                }
            }

            foreach (Control[] group in sameWidthGroups)
            {
                int width = int.MaxValue;
                foreach (Control control in group)
                {
                    width = Math.Min(width, control.Width);
                }
                foreach (Control control in group)
                {
                    control.Width = width;
                }
            }

            List<int> columnWidths = new List<int>();
            foreach (Control[] row in tableRows)
            {
                for (int column = 0; column < row.Length; column++)
                {
                    if (columnWidths.Count <= column)
                    {
                        columnWidths.Add(0);
                    }
                    columnWidths[column] = Math.Max(columnWidths[column], row[column].Width);
                }
            }
            foreach (Control[] row in tableRows)
            {
                int x = left;
                for (int column = 0; column < row.Length; column++)
                {
                    row[column].Left = x;
                    x += columnWidths[column] + TABLE_SPACING;
                }
            }

            foreach (Control[] group in rightAnchoredGroups)
            {
                for (int i = group.Length - 2; i >= 0; i--)
                {
                    group[i].Left = group[i + 1].Left - TABLE_SPACING - group[i].Width;
                }
            }
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Lets the user into the field or keeps them out of it.
        /// </summary>
        protected void EnableField(Control field, bool enable)
        {
            field.Enabled = enable;
            field.TabStop = enable;
        }

        /// <summary>
        /// The one of the controls that has the focus, or null when none has it.
        /// </summary>
        protected Control WhichOfTheseIsTheActiveControl(Control[] controls)
        {
            foreach (Control control in controls)
            {
                if (control != null && control.ContainsFocus)
                {
                    return control;
                }
            }
            Control active = ActiveControl;
            foreach (Control control in controls)
            {
                if (control != null && control == active)
                {
                    return control;
                }
            }
            return null;
        }

        /// <summary>
        /// Runs when a text box of the form is entered. The text is selected, so typing replaces
        /// it.
        /// </summary>
        protected virtual void SelectTextUponEntry(TextBox txt)
        {
            txt.SelectAll();
        }

        /// <summary>
        /// Adds what the user set in the controls (and in the controls inside them) to the running
        /// CRC, so two CRCs taken over the same fields differ when a field was changed in between.
        /// </summary>
        protected static void CalcFieldDataCrc(ref Utility.Crc32.Crc32Result crc, Control.ControlCollection controls)
        {
            foreach (Control control in controls)
            {
                Utility.Crc32.Calc(ref crc, FieldValue(control));
                CalcFieldDataCrc(ref crc, control.Controls);
            }
        }

        /// <summary>
        /// Adds every cell of the grid's rows, row by row, to the running CRC.
        /// </summary>
        protected static void CalcGridDataCrc(ref Utility.Crc32.Crc32Result crc, Renvaren.Controls.SmartGrid.SmartGrid grid)
        {
            Utility.Crc32.Calc(ref crc, grid.Rows.Count.ToString(CultureInfo.InvariantCulture));
            foreach (Renvaren.Controls.SmartGrid.Row row in grid.Rows)
            {
                foreach (Renvaren.Controls.SmartGrid.Column column in grid.Columns)
                {
                    Utility.Crc32.Calc(ref crc, "|" + Convert.ToString(row[column], CultureInfo.InvariantCulture));
                }
            }
        }

        /// <summary>
        /// Runs once the form has loaded and its controls are hooked up.
        /// </summary>
        protected virtual void AfterLoad()
        {
        }

        /// <summary>
        /// Sets the form's DialogResult and closes it; a modal form is closed by ShowDialog itself.
        /// </summary>
        protected void CloseWith(DialogResult result)
        {
            DialogResult = result;
            if (!Modal)
            {
                Close();
            }
        }

        /// <summary>
        /// Lays the form out for the small (480 x 272) or the large (640 x 480) display.
        /// </summary>
        protected void SetSmallScreen(bool smallScreen)
        {
            m_isSmallScreen = smallScreen;
            ApplyScreenSize();
        }

        /// <summary>
        /// On the analyzer a form is active as soon as it shows. Mono raises Activated only when
        /// a window manager gives the window the focus, so a form shown without one gets its
        /// Activated here.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if (!m_activatedOnce)
            {
                OnActivated(EventArgs.Empty);
            }
        }

        /// <summary>
        /// A full-screen form is never larger than the display: the ClientSize its designer code
        /// sets is cut to the screen (frmSiteEditor, laid out page beside page, sizes its pages
        /// from ClientRectangle while it is built), and OnLoad then makes it the screen's size.
        /// </summary>
        protected override void SetClientSizeCore(int x, int y)
        {
            Size screen = ScreenSize;
            base.SetClientSizeCore(Math.Min(x, screen.Width), Math.Min(y, screen.Height));
        }

        protected override void OnActivated(EventArgs e)
        {
            m_activatedOnce = true;
            base.OnActivated(e);
        }

        protected override void OnLoad(EventArgs e)
        {
            ApplyScreenSize();
            m_notification.SendToBack();
            m_softKeys.SendToBack();
            m_captionBar.SendToBack();
            base.OnLoad(e);
            SetEnhancedControlHandlers(Controls, true);
            CloseWaitMessage();
            AfterLoad();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            KeyEventHandler interceptor = KeyInterceptor;
            if (interceptor != null)
            {
                KeyEventArgs args = new KeyEventArgs(keyData);
                interceptor(this, args);
                if (args.Handled)
                {
                    return true;
                }
            }

            Keys code = keyData & Keys.KeyCode;
            if ((keyData & Keys.Modifiers) == Keys.None && code >= Keys.F1 && code <= Keys.F6)
            {
                if (m_softKeys.PressKey(code))
                {
                    return true;
                }
            }

            if (m_closeKey != Keys.None && keyData == m_closeKey)
            {
                CloseWith(DialogResult.Cancel);
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                CloseWaitMessage();
                NumericOnlyTextBoxes = null;
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Private Methods

        private void ApplyScreenSize()
        {
            Bounds = new Rectangle(Point.Empty, ScreenSize);
            m_captionBar.Height = m_isSmallScreen ? SMALL_TOOLBAR_HEIGHT : TOOLBAR_HEIGHT;
            m_softKeys.Height = m_isSmallScreen ? SMALL_SOFT_KEY_HEIGHT : SOFT_KEY_HEIGHT;
            m_notification.Height = m_isSmallScreen ? SMALL_NOTIFICATION_HEIGHT : NOTIFICATION_HEIGHT;
        }

        private void CloseWaitMessage()
        {
            if (m_waitMessage != null)
            {
                m_waitMessage.Dispose();
                m_waitMessage = null;
            }
        }

        private void SetEnhancedHandlers(Control control, bool attach)
        {
            if (control is TextBox || control is CheckBox)
            {
                control.Enter -= Field_Enter;
                control.KeyDown -= Field_KeyDown;
                if (attach)
                {
                    control.Enter += Field_Enter;
                    control.KeyDown += Field_KeyDown;
                }
            }
            // A grid edits its cells with text boxes of its own, which keep their own keys.
            if (control is Renvaren.Controls.SmartGrid.SmartGrid)
            {
                return;
            }
            foreach (Control child in control.Controls)
            {
                SetEnhancedHandlers(child, attach);
            }
        }

        private void Field_Enter(object sender, EventArgs e)
        {
            TextBox txt = sender as TextBox;
            if (txt != null)
            {
                SelectTextUponEntry(txt);
            }
        }

        private void Field_KeyDown(object sender, KeyEventArgs e)
        {
            TextBox txt = sender as TextBox;
            bool multiline = txt != null && txt.Multiline;
            if (!e.Handled && e.KeyCode == Keys.Return && e.Modifiers == Keys.None && !multiline)
            {
                SelectNextControl((Control)sender, true, true, true, true);
                e.Handled = true;
            }
        }

        private static void NumericOnly_KeyPress(object sender, KeyPressEventArgs e)
        {
            char c = e.KeyChar;
            if (Char.IsControl(c) || Char.IsDigit(c) || c == '-')
            {
                return;
            }
            string separator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            TextBoxBase box = sender as TextBoxBase;
            if (separator.IndexOf(c) >= 0 && (box == null || box.Text.Remove(box.SelectionStart, box.SelectionLength).IndexOf(separator) < 0))
            {
                return;
            }
            e.Handled = true;
        }

        private void CollectFields(Control parent, Dictionary<Control, string> snapshot)
        {
            foreach (Control control in parent.Controls)
            {
                string value = FieldValue(control);
                if (value != null)
                {
                    snapshot[control] = value;
                }
                CollectFields(control, snapshot);
            }
        }

        /// <summary>
        /// What the user set in the control, or null for a control that takes no input.
        /// </summary>
        private static string FieldValue(Control control)
        {
            if (control is TextBoxBase)
            {
                return control.Text;
            }
            ComboBox comboBox = control as ComboBox;
            if (comboBox != null)
            {
                return comboBox.SelectedIndex.ToString(CultureInfo.InvariantCulture) + "|" + comboBox.Text;
            }
            CheckBox checkBox = control as CheckBox;
            if (checkBox != null)
            {
                return checkBox.CheckState.ToString();
            }
            RadioButton radioButton = control as RadioButton;
            if (radioButton != null)
            {
                return radioButton.Checked.ToString();
            }
            ListBox listBox = control as ListBox;
            if (listBox != null)
            {
                return listBox.SelectedIndex.ToString(CultureInfo.InvariantCulture);
            }
            NumericUpDown upDown = control as NumericUpDown;
            if (upDown != null)
            {
                return upDown.Value.ToString(CultureInfo.InvariantCulture);
            }
            DateTimePicker picker = control as DateTimePicker;
            if (picker != null)
            {
                return picker.Value.Ticks.ToString(CultureInfo.InvariantCulture);
            }
            return null;
        }

        #endregion
    }
}
