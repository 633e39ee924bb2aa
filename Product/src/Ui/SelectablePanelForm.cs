using System;
using System.Drawing;
using System.Windows.Forms;

namespace Ui
{
    /// <summary>
    /// A full-screen form showing a few result panels (one per phase, per test...), one of which
    /// can be selected. Each panel sits in an outer panel whose rim shows the selection (and the
    /// panel under test, when one is marked). A panel's display status says whether its results
    /// show or whether it waits for a test, in which case a message shows instead (blinking while
    /// ShouldBlink). While AllowNavigation, the arrow keys given to HandleKeyDown move the
    /// selection over the panels that CanSelectPanel allows.
    /// </summary>
    public class SelectablePanelForm : FullScreenForm
    {
        #region DisplayStatus

        /// <summary>
        /// What a panel shows. Normal up to Pass show the panel's results; NeedTest, Waiting and
        /// ClickToBeginTest show the panel's message (or the blinking message) instead; Blank up
        /// to Unavailable show nothing and cannot be selected.
        /// </summary>
        public enum DisplayStatus
        {
            Normal = 0,
            Selectable,
            Display,
            HasResults,
            Tested,
            Completed,
            TestCompleted,
            Pass,
            NeedTest,
            Waiting,
            ClickToBeginTest,
            Blank,
            NoTest,
            TestIsDisabled,
            Unavailable
        }

        #endregion

        #region Data Members

        private const int BLINK_INTERVAL = 500;
        private const int DEFAULT_HIGHLIGHT_MARGIN = 3;

        private Control[] m_innerPanels = new Control[0];
        private Panel[] m_outerPanels = new Panel[0];
        private DisplayStatus[] m_statuses = new DisplayStatus[0];
        private string[] m_messages = new string[0];
        private int[] m_softKeyGroups;
        private string m_blinkingMessage = string.Empty;
        private int m_selectedIndex = -1;
        private int m_markedIndex = -1;
        private int m_highlightMargin = DEFAULT_HIGHLIGHT_MARGIN;
        private bool m_allowNavigation;
        private bool m_shouldBlink;
        private bool m_blinkOn = true;
        private readonly Timer m_blinkTimer;

        #endregion

        #region Constructors

        public SelectablePanelForm(string title, bool smallScreen)
            : base(title, smallScreen)
        {
            m_blinkTimer = new Timer();
            m_blinkTimer.Interval = BLINK_INTERVAL;
            m_blinkTimer.Tick += BlinkTimer_Tick;
        }

        #endregion

        #region Properties

        /// <summary>The outer panels, in the order of the panels given to ConfigurePanels.</summary>
        public Panel[] OuterPanels
        {
            get { return m_outerPanels; }
        }

        public int SelectablePanelCount
        {
            get { return m_innerPanels.Length; }
        }

        /// <summary>The selected panel, -1 for none.</summary>
        public int SelectedPanelIndex
        {
            get { return m_selectedIndex; }
        }

        /// <summary>Width of the rim between an outer panel and its panel.</summary>
        public int HighlightMargin
        {
            get { return m_highlightMargin; }
            set
            {
                m_highlightMargin = Math.Max(0, value);
                foreach (Panel outer in m_outerPanels)
                {
                    outer.Padding = new Padding(m_highlightMargin);
                }
            }
        }

        /// <summary>Whether HandleKeyDown moves the selection.</summary>
        public bool AllowNavigation
        {
            get { return m_allowNavigation; }
            set { m_allowNavigation = value; }
        }

        /// <summary>Whether the messages of waiting panels blink.</summary>
        public bool ShouldBlink
        {
            get { return m_shouldBlink; }
            set
            {
                m_shouldBlink = value;
                m_blinkOn = true;
                m_blinkTimer.Enabled = value;
                InvalidatePanels();
            }
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Puts each panel into an outer panel of its own, in the panel's place. The panels start
        /// Normal and none is selected.
        /// </summary>
        protected void ConfigurePanels(Control[] panels)
        {
            foreach (Panel old in m_outerPanels)
            {
                old.Dispose();
            }
            m_innerPanels = (Control[])panels.Clone();
            int count = m_innerPanels.Length;
            m_outerPanels = new Panel[count];
            m_statuses = new DisplayStatus[count];
            m_messages = new string[count];
            m_selectedIndex = -1;
            m_markedIndex = -1;

            for (int i = 0; i < count; i++)
            {
                Control inner = m_innerPanels[i];
                Control parent = inner.Parent ?? this;
                Rectangle bounds = inner.Bounds;

                Panel outer = new Panel();
                outer.BackColor = BackColor;
                outer.Padding = new Padding(m_highlightMargin);
                outer.Bounds = Rectangle.Inflate(bounds, m_highlightMargin, m_highlightMargin);
                outer.Paint += OuterPanel_Paint;
                outer.MouseUp += OuterPanel_MouseUp;

                parent.Controls.Remove(inner);
                inner.Dock = DockStyle.Fill;
                outer.Controls.Add(inner);
                parent.Controls.Add(outer);
                m_outerPanels[i] = outer;
            }
        }

        /// <summary>
        /// Stacks the outer panels from top to bottom in the area, each as high as the others.
        /// With soft key groups (one per panel), selecting a panel turns on its group.
        /// </summary>
        protected void LayoutAllPanels(Rectangle area, params int[] softKeyGroups)
        {
            m_softKeyGroups = (softKeyGroups != null && softKeyGroups.Length > 0) ? softKeyGroups : null;
            int count = m_outerPanels.Length;
            if (count == 0)
            {
                return;
            }
            int height = area.Height / count;
            for (int i = 0; i < count; i++)
            {
                m_outerPanels[i].Bounds = new Rectangle(area.Left, area.Top + i * height, area.Width, height);
            }
        }

        public void SetDisplayStatus(int panelIndex, DisplayStatus status)
        {
            m_statuses[panelIndex] = status;
            m_innerPanels[panelIndex].Visible = ShowsResults(status);
            m_outerPanels[panelIndex].Invalidate();
        }

        public DisplayStatus GetDisplayStatus(int panelIndex)
        {
            return m_statuses[panelIndex];
        }

        /// <summary>
        /// Sets the panel's status with a message of its own (shown while it waits instead of the
        /// blinking message), and selects it: this is the panel the user should see to next.
        /// </summary>
        protected void SetSelectedDisplayStatus(int panelIndex, DisplayStatus status, string message)
        {
            m_messages[panelIndex] = message;
            SetDisplayStatus(panelIndex, status);
            SelectPanel(panelIndex);
        }

        /// <summary>
        /// The message every waiting panel without one of its own shows; the panels' own
        /// messages are cleared.
        /// </summary>
        protected void SetAllBlinkingMessages(string message)
        {
            m_blinkingMessage = message ?? string.Empty;
            for (int i = 0; i < m_messages.Length; i++)
            {
                m_messages[i] = null;
            }
            InvalidatePanels();
        }

        public void SelectPanel(int panelIndex)
        {
            SelectPanel(panelIndex, 0);
        }

        /// <summary>
        /// Selects the panel; an index outside the panels wraps around (the panel of test 4 of 3
        /// per page is panel 1). With a direction (+1 or -1) a panel CanSelectPanel refuses is
        /// passed over in that direction to the next one it allows.
        /// </summary>
        public void SelectPanel(int panelIndex, int direction)
        {
            int count = m_innerPanels.Length;
            if (count == 0)
            {
                return;
            }
            int index = NormalizeIndex(panelIndex, count);
            if (direction != 0)
            {
                int step = Math.Sign(direction);
                int tries = 0;
                while (!CanSelectPanel(index) && tries < count)
                {
                    index = NormalizeIndex(index + step, count);
                    tries++;
                }
                if (tries == count)
                {
                    return;
                }
            }
            int previous = m_selectedIndex;
            m_selectedIndex = index;
            if (previous >= 0 && previous < count)
            {
                m_outerPanels[previous].Invalidate();
            }
            m_outerPanels[index].Invalidate();
            if (m_softKeyGroups != null && index < m_softKeyGroups.Length)
            {
                SoftKeys.EnableGroup(m_softKeyGroups[index]);
            }
        }

        /// <summary>
        /// Marks the panel under test with a rim of its own; -1 marks none.
        /// </summary>
        protected void MarkPanel(int panelIndex)
        {
            m_markedIndex = panelIndex;
            InvalidatePanels();
        }

        /// <summary>
        /// Whether the arrow keys may move the selection onto the panel: one whose status shows
        /// something.
        /// </summary>
        protected virtual bool CanSelectPanel(int pictureIndex)
        {
            if (pictureIndex < 0 || pictureIndex >= m_statuses.Length)
            {
                return false;
            }
            DisplayStatus status = m_statuses[pictureIndex];
            return status < DisplayStatus.Blank;
        }

        /// <summary>
        /// Moves the selection for the arrow keys and Tab while AllowNavigation.
        /// </summary>
        protected void HandleKeyDown(object sender, KeyEventArgs e)
        {
            if (!m_allowNavigation)
            {
                return;
            }
            int direction = 0;
            switch (e.KeyCode)
            {
                case Keys.Left:
                case Keys.Up:
                    direction = -1;
                    break;
                case Keys.Right:
                case Keys.Down:
                    direction = +1;
                    break;
                case Keys.Tab:
                    direction = e.Shift ? -1 : +1;
                    break;
            }
            if (direction != 0)
            {
                SelectPanel(m_selectedIndex + direction, direction);
                e.Handled = true;
            }
        }

        /// <summary>
        /// The index brought into 0..count-1 by wrapping around; 0 when count is 0.
        /// </summary>
        protected int NormalizeIndex(int index, int count)
        {
            if (count <= 0)
            {
                return 0;
            }
            int wrapped = index % count;
            return (wrapped < 0) ? wrapped + count : wrapped;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                m_blinkTimer.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Private Methods

        private static bool ShowsResults(DisplayStatus status)
        {
            return status < DisplayStatus.NeedTest;
        }

        private static bool Waits(DisplayStatus status)
        {
            return status >= DisplayStatus.NeedTest && status <= DisplayStatus.ClickToBeginTest;
        }

        private void InvalidatePanels()
        {
            foreach (Panel outer in m_outerPanels)
            {
                outer.Invalidate();
            }
        }

        private void BlinkTimer_Tick(object sender, EventArgs e)
        {
            m_blinkOn = !m_blinkOn;
            for (int i = 0; i < m_outerPanels.Length; i++)
            {
                if (Waits(m_statuses[i]))
                {
                    m_outerPanels[i].Invalidate();
                }
            }
        }

        private void OuterPanel_MouseUp(object sender, MouseEventArgs e)
        {
            int index = Array.IndexOf(m_outerPanels, sender);
            if (m_allowNavigation && CanSelectPanel(index))
            {
                SelectPanel(index);
            }
        }

        private void OuterPanel_Paint(object sender, PaintEventArgs e)
        {
            Panel outer = (Panel)sender;
            int index = Array.IndexOf(m_outerPanels, outer);
            if (index < 0)
            {
                return;
            }
            Graphics g = e.Graphics;
            Rectangle rim = outer.ClientRectangle;
            Color rimColor = Color.Empty;
            if (index == m_markedIndex)
            {
                rimColor = NamedColors.ORANGE;
            }
            if (index == m_selectedIndex)
            {
                rimColor = NamedColors.SELECTION_COLORS.BackColor;
            }
            if (rimColor != Color.Empty && m_highlightMargin > 0)
            {
                using (Pen pen = new Pen(rimColor, m_highlightMargin))
                {
                    pen.Alignment = System.Drawing.Drawing2D.PenAlignment.Inset;
                    g.DrawRectangle(pen, rim.X, rim.Y, rim.Width - 1, rim.Height - 1);
                }
            }

            DisplayStatus status = m_statuses[index];
            if (Waits(status) && (m_blinkOn || !m_shouldBlink || m_messages[index] != null))
            {
                string message = m_messages[index] ?? m_blinkingMessage;
                TextRenderer.DrawText(g, message, NamedFonts.MESSAGE_FONT, Drawing.CalcInsetRectangle(rim, true, m_highlightMargin),
                    ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
            }
        }

        #endregion
    }
}
