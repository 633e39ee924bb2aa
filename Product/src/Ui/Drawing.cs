using System;
using System.Drawing;
using System.Windows.Forms;

namespace Ui
{
    /// <summary>
    /// Drawing and sizing helpers shared by the forms and custom controls.
    /// </summary>
    public static class Drawing
    {
        /// <summary>Room a check box needs left of its text for the box itself.</summary>
        private const int CHECK_BOX_WIDTH = 20;

        /// <summary>Space kept between a group box outline and the controls inside it.</summary>
        private const int GROUP_BOX_MARGIN = 4;

        /// <summary>
        /// Size of the text drawn on one line in the font, rounded up to whole pixels. An empty or
        /// null text still has the height of a line.
        /// </summary>
        public static Size MeasureString(string text, Font font)
        {
            string measured = String.IsNullOrEmpty(text) ? " " : text;
            Size size = TextRenderer.MeasureText(measured, font, new Size(Int16.MaxValue, Int16.MaxValue),
                TextFormatFlags.SingleLine | TextFormatFlags.NoPadding);
            if (String.IsNullOrEmpty(text))
            {
                size.Width = 0;
            }
            return size;
        }

        /// <summary>
        /// Draws the outline of the rectangle so that it stays inside it: the right and bottom
        /// lines fall on the last pixel column and row of the rectangle.
        /// </summary>
        public static void DrawRectangleOutline(Graphics g, Rectangle r, Pen pen)
        {
            if (r.Width < 1 || r.Height < 1)
            {
                return;
            }
            g.DrawRectangle(pen, r.X, r.Y, r.Width - 1, r.Height - 1);
        }

        /// <summary>
        /// Makes the label exactly as large as its text on one line.
        /// </summary>
        public static void AutoSizeSingleLine(Label label)
        {
            AutoSizeSingleLine(label, Size.Empty);
        }

        /// <summary>
        /// Makes the label as large as its text on one line, but never smaller than minimumSize
        /// (a zero width or height sets no minimum in that direction).
        /// </summary>
        public static void AutoSizeSingleLine(Label label, Size minimumSize)
        {
            Size text = MeasureString(label.Text, label.Font);
            int width = text.Width + label.Padding.Horizontal + 2;
            int height = text.Height + label.Padding.Vertical;
            label.Size = new Size(Math.Max(width, minimumSize.Width), Math.Max(height, minimumSize.Height));
        }

        /// <summary>
        /// Makes the check box wide enough for its box and its text on one line; the height stays.
        /// </summary>
        public static void AutoSizeCheckBox(CheckBox checkBox)
        {
            Size text = MeasureString(checkBox.Text, checkBox.Font);
            checkBox.Width = CHECK_BOX_WIDTH + text.Width + checkBox.Padding.Horizontal + 4;
            checkBox.Height = Math.Max(checkBox.Height, text.Height);
        }

        /// <summary>
        /// Copies the whole bitmap into the rectangle, stretched to fit it.
        /// </summary>
        public static void Stamp(Graphics g, Rectangle destination, Bitmap bitmap)
        {
            if (bitmap == null)
            {
                return;
            }
            if (destination.Size == bitmap.Size)
            {
                g.DrawImageUnscaled(bitmap, destination.Location);
            }
            else
            {
                g.DrawImage(bitmap, destination, new Rectangle(Point.Empty, bitmap.Size), GraphicsUnit.Pixel);
            }
        }

        /// <summary>
        /// The rectangle moved in from its edges. One inset applies to all four edges, two to
        /// left/right and top/bottom, four to left, top, right and bottom in that order. With
        /// keepLocation false the result is in the rectangle's own coordinates (its corner at 0,0),
        /// as a control draws on itself when given its Bounds.
        /// </summary>
        public static Rectangle CalcInsetRectangle(Rectangle r, bool keepLocation, params int[] insets)
        {
            int left = 0, top = 0, right = 0, bottom = 0;
            if (insets != null)
            {
                switch (insets.Length)
                {
                    case 0:
                        break;
                    case 1:
                        left = top = right = bottom = insets[0];
                        break;
                    case 2:
                    case 3:
                        left = right = insets[0];
                        top = bottom = insets[1];
                        break;
                    default:
                        left = insets[0];
                        top = insets[1];
                        right = insets[2];
                        bottom = insets[3];
                        break;
                }
            }
            int x = keepLocation ? r.X : 0;
            int y = keepLocation ? r.Y : 0;
            return new Rectangle(x + left, y + top,
                Math.Max(0, r.Width - (left + right)), Math.Max(0, r.Height - (top + bottom)));
        }

        /// <summary>
        /// The outline of a group box whose title is the heading control and whose last (lowest,
        /// rightmost) member is the last control: the top runs through the middle of the heading,
        /// the other edges a small margin outside the controls. Both controls must share a parent.
        /// </summary>
        public static Rectangle CalcGroupBoxOutline(Control heading, Control last)
        {
            int left = Math.Min(heading.Left, last.Left) - GROUP_BOX_MARGIN;
            int top = heading.Top + heading.Height / 2;
            int right = Math.Max(heading.Right, last.Right) + GROUP_BOX_MARGIN;
            int bottom = last.Bottom + GROUP_BOX_MARGIN;
            return Rectangle.FromLTRB(left, top, right, bottom);
        }
    }
}
