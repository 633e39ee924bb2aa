using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Ui
{
    /// <summary>
    /// Soft key group names.
    /// </summary>
    public static class SK
    {
        /// <summary>The group that is on when a form opens, before any EnableGroup.</summary>
        public const int Left = 0;
    }

    /// <summary>
    /// How a soft key made by location looks.
    /// </summary>
    public enum SoftKeyStyle
    {
        Normal,
        Stop
    }

    /// <summary>
    /// The places of the keys a form makes by location rather than by id.
    /// </summary>
    public enum SoftKeyLocation
    {
        Key1_Left_Upper,
        Key2_Left_Lower,
        Key3_Right_Lower,
        Key4_Right_Bottom
    }

    /// <summary>
    /// The row of soft keys along the bottom of a full-screen form. Each key has an id, the
    /// groups it belongs to, a legend, the function key (F1 to F6) that presses it and the handler
    /// it runs. EnableGroup turns on exactly the keys of one group; EnableKey and DisableKey then
    /// switch single keys. A key is pressed with its function key or by touching its legend.
    /// Where several enabled keys share a function key, the one enabled last is the one shown and
    /// pressed.
    /// </summary>
    public class SoftKeyPanel : Control
    {
        /// <summary>Number of key places: one per function key F1 to F6.</summary>
        internal const int SLOT_COUNT = 6;

        private const int NO_GROUP = int.MinValue;
        private const int LOCATION_ID_BASE = -1000;
        private const int KEY_GAP = 2;

        private sealed class SoftKey
        {
            public int Id;
            public int[] Groups;
            public string Legend;
            public Keys Key;
            public EventHandler Handler;
            public ColorPair Colors;
            public bool Enabled;
            public long EnabledStamp;

            public bool InGroup(int group)
            {
                return Array.IndexOf(Groups, group) >= 0;
            }
        }

        private readonly List<SoftKey> m_keys = new List<SoftKey>();
        private int m_activeGroup = SK.Left;
        private long m_stamp;

        public SoftKeyPanel()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.Selectable, false);
            TabStop = false;
            BackColor = Color.DimGray;
            Font = NamedFonts.SOFTKEY_FONT;
        }

        #region Making keys

        public void CreateKey(int group, int id, string legend, Keys key, EventHandler handler)
        {
            CreateKey(new int[] { group }, id, legend, key, handler, NamedColors.SOFTKEY_LEGEND_COLORS);
        }

        public void CreateKey(int group, int id, string legend, Keys key, EventHandler handler, ColorPair colors)
        {
            CreateKey(new int[] { group }, id, legend, key, handler, colors);
        }

        public void CreateKey(int[] groups, int id, string legend, Keys key, EventHandler handler)
        {
            CreateKey(groups, id, legend, key, handler, NamedColors.SOFTKEY_LEGEND_COLORS);
        }

        /// <summary>
        /// Adds a key. It is on at once when it belongs to the group that is on.
        /// </summary>
        public void CreateKey(int[] groups, int id, string legend, Keys key, EventHandler handler, ColorPair colors)
        {
            SoftKey softKey = new SoftKey();
            softKey.Id = id;
            softKey.Groups = (int[])groups.Clone();
            softKey.Legend = legend ?? string.Empty;
            softKey.Key = key & Keys.KeyCode;
            softKey.Handler = handler;
            softKey.Colors = colors ?? NamedColors.SOFTKEY_LEGEND_COLORS;
            m_keys.Add(softKey);
            SetEnabled(softKey, m_activeGroup != NO_GROUP && softKey.InGroup(m_activeGroup));
            Invalidate();
        }

        /// <summary>
        /// Adds a key known by its location, in the group that is on when the form opens.
        /// </summary>
        public void CreateKey(SoftKeyStyle style, SoftKeyLocation location, string legend, Keys key, EventHandler handler)
        {
            ColorPair colors = (style == SoftKeyStyle.Stop) ? NamedColors.SOFTKEY_LEGEND_STOP_COLORS : NamedColors.SOFTKEY_LEGEND_COLORS;
            CreateKey(new int[] { SK.Left }, LocationId(location), legend, key, handler, colors);
        }

        /// <summary>
        /// Adds a key known by its location, in colours of its own.
        /// </summary>
        public void CreateKey(SoftKeyStyle style, SoftKeyLocation location, string legend, Keys key, EventHandler handler,
            ColorPair colors)
        {
            CreateKey(new int[] { SK.Left }, LocationId(location), legend, key, handler, colors);
        }

        #endregion

        #region Switching keys on and off

        /// <summary>
        /// Turns on every key of the group and turns off all others.
        /// </summary>
        public void EnableGroup(int group)
        {
            m_activeGroup = group;
            foreach (SoftKey softKey in m_keys)
            {
                SetEnabled(softKey, softKey.InGroup(group));
            }
            Invalidate();
        }

        /// <summary>
        /// Turns every key off, until the next EnableGroup or EnableKey.
        /// </summary>
        public void DisableGroup()
        {
            m_activeGroup = NO_GROUP;
            foreach (SoftKey softKey in m_keys)
            {
                SetEnabled(softKey, false);
            }
            Invalidate();
        }

        public void EnableKey(int id)
        {
            EnableKey(id, true);
        }

        /// <summary>
        /// Turns the key(s) with this id on or off, whatever group is on.
        /// </summary>
        public void EnableKey(int id, bool enable)
        {
            foreach (SoftKey softKey in m_keys)
            {
                if (softKey.Id == id)
                {
                    SetEnabled(softKey, enable);
                }
            }
            Invalidate();
        }

        public void DisableKey(int id)
        {
            EnableKey(id, false);
        }

        /// <summary>
        /// Turns off every key pressed by this function key.
        /// </summary>
        public void DisableKey(Keys key)
        {
            Keys code = key & Keys.KeyCode;
            foreach (SoftKey softKey in m_keys)
            {
                if (softKey.Key == code)
                {
                    SetEnabled(softKey, false);
                }
            }
            Invalidate();
        }

        public void EnableKey(SoftKeyLocation location)
        {
            EnableKey(LocationId(location), true);
        }

        public void EnableKey(SoftKeyLocation location, bool enable)
        {
            EnableKey(LocationId(location), enable);
        }

        public void DisableKey(SoftKeyLocation location)
        {
            EnableKey(LocationId(location), false);
        }

        #endregion

        #region Pressing keys

        /// <summary>
        /// Presses the key the function key stands for, if one is on. Returns true when a key was
        /// pressed.
        /// </summary>
        internal bool PressKey(Keys key)
        {
            SoftKey softKey = FindActive(key & Keys.KeyCode);
            if (softKey == null)
            {
                return false;
            }
            if (softKey.Handler != null)
            {
                softKey.Handler(this, EventArgs.Empty);
            }
            return true;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            int slotWidth = SlotWidth;
            if (slotWidth <= 0)
            {
                return;
            }
            int slot = e.X / slotWidth;
            if (slot >= 0 && slot < SLOT_COUNT)
            {
                PressKey(Keys.F1 + slot);
            }
        }

        #endregion

        #region Painting

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(BackColor);
            int slotWidth = SlotWidth;
            for (int slot = 0; slot < SLOT_COUNT; slot++)
            {
                Rectangle r = new Rectangle(slot * slotWidth + KEY_GAP, KEY_GAP,
                    slotWidth - 2 * KEY_GAP, Height - 2 * KEY_GAP);
                if (r.Width <= 0 || r.Height <= 0)
                {
                    continue;
                }
                SoftKey softKey = FindActive(Keys.F1 + slot);
                if (softKey == null)
                {
                    using (Brush blank = new SolidBrush(Color.Gray))
                    {
                        g.FillRectangle(blank, r);
                    }
                    continue;
                }
                using (Brush back = new SolidBrush(softKey.Colors.BackColor))
                {
                    g.FillRectangle(back, r);
                }
                Drawing.DrawRectangleOutline(g, r, Pens.Black);
                TextRenderer.DrawText(g, softKey.Legend, Font, r, softKey.Colors.ForeColor,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak
                    | TextFormatFlags.EndEllipsis);
            }
            base.OnPaint(e);
        }

        #endregion

        #region Private

        private int SlotWidth
        {
            get { return Width / SLOT_COUNT; }
        }

        private static int LocationId(SoftKeyLocation location)
        {
            return LOCATION_ID_BASE + (int)location;
        }

        private void SetEnabled(SoftKey softKey, bool enable)
        {
            if (enable && !softKey.Enabled)
            {
                softKey.EnabledStamp = ++m_stamp;
            }
            softKey.Enabled = enable;
        }

        private SoftKey FindActive(Keys code)
        {
            SoftKey found = null;
            foreach (SoftKey softKey in m_keys)
            {
                if (softKey.Enabled && softKey.Key == code && (found == null || softKey.EnabledStamp > found.EnabledStamp))
                {
                    found = softKey;
                }
            }
            return found;
        }

        #endregion
    }
}
