using System;
using System.Drawing;
using System.Windows.Forms;

namespace Ui
{
    /// <summary>
    /// A table of text cells for showing results, addressed Cells[column, row]. Configure sets
    /// its size and the look every cell starts with; column widths and row heights can then be
    /// changed one by one, or spread over the control with DistributeColumns and DistributeRows.
    /// </summary>
    public class DisplayTable : Control
    {
        #region Cell

        /// <summary>
        /// One cell: its text and how it is drawn.
        /// </summary>
        public class Cell
        {
            public enum TextAlignment
            {
                Left,
                Center,
                Right
            }

            private readonly DisplayTable m_owner;
            private string m_text = string.Empty;
            private ColorPair m_colors;
            private Font m_font;
            private TextAlignment m_alignment;

            internal Cell(DisplayTable owner, ColorPair colors, Font font, TextAlignment alignment)
            {
                m_owner = owner;
                m_colors = colors;
                m_font = font;
                m_alignment = alignment;
            }

            public string Text
            {
                get { return m_text; }
                set
                {
                    m_text = value ?? string.Empty;
                    m_owner.Invalidate();
                }
            }

            internal ColorPair Colors
            {
                get { return m_colors; }
            }

            internal Font Font
            {
                get { return m_font; }
            }

            internal TextAlignment Alignment
            {
                get { return m_alignment; }
            }

            /// <summary>Sets the text with its own colours and font.</summary>
            public void SetContent(string text, ColorPair colors, Font font)
            {
                m_colors = colors;
                m_font = font;
                Text = text;
            }

            /// <summary>Sets the text with its own alignment.</summary>
            public void SetContent(string text, TextAlignment alignment)
            {
                m_alignment = alignment;
                Text = text;
            }
        }

        #endregion

        #region Dimension

        /// <summary>
        /// The widths of the columns or the heights of the rows, in pixels.
        /// </summary>
        public class Dimension
        {
            private readonly DisplayTable m_owner;
            private readonly int[] m_sizes;

            internal Dimension(DisplayTable owner, int count, int size)
            {
                m_owner = owner;
                m_sizes = new int[count];
                for (int i = 0; i < count; i++)
                {
                    m_sizes[i] = size;
                }
            }

            public int this[int index]
            {
                get { return m_sizes[index]; }
                set
                {
                    m_sizes[index] = Math.Max(0, value);
                    m_owner.Invalidate();
                }
            }

            public int Count
            {
                get { return m_sizes.Length; }
            }

            internal int Sum(int from, int to)
            {
                int sum = 0;
                for (int i = Math.Max(0, from); i <= to && i < m_sizes.Length; i++)
                {
                    sum += m_sizes[i];
                }
                return sum;
            }

            /// <summary>
            /// Stretches or shrinks the sizes in proportion so they add up to total; the last one
            /// takes what rounding leaves over. Sizes that are all 0 are made equal.
            /// </summary>
            internal void Distribute(int total)
            {
                int count = m_sizes.Length;
                if (count == 0)
                {
                    return;
                }
                total = Math.Max(0, total);
                long sum = Sum(0, count - 1);
                int given = 0;
                for (int i = 0; i < count - 1; i++)
                {
                    int size = (sum > 0) ? (int)((long)m_sizes[i] * total / sum) : total / count;
                    m_sizes[i] = size;
                    given += size;
                }
                m_sizes[count - 1] = Math.Max(0, total - given);
                m_owner.Invalidate();
            }
        }

        #endregion

        #region Data Members

        private Cell[,] m_cells = new Cell[0, 0];
        private Dimension m_columnWidths;
        private Dimension m_rowHeights;
        private Color m_lineColor = Color.Black;
        private int m_lineWidth;

        #endregion

        public DisplayTable()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw, true);
            m_columnWidths = new Dimension(this, 0, 0);
            m_rowHeights = new Dimension(this, 0, 0);
        }

        #region Properties

        /// <summary>The cells, [column, row].</summary>
        public Cell[,] Cells
        {
            get { return m_cells; }
        }

        public Dimension ColumnWidths
        {
            get { return m_columnWidths; }
        }

        /// <summary>
        /// The part of the control the cells and their lines take, from its top left corner.
        /// </summary>
        public Rectangle ContentRectangle
        {
            get
            {
                int width = m_columnWidths.Sum(0, m_columnWidths.Count - 1) + (m_columnWidths.Count + 1) * m_lineWidth;
                int height = m_rowHeights.Sum(0, m_rowHeights.Count - 1) + (m_rowHeights.Count + 1) * m_lineWidth;
                return new Rectangle(0, 0, width, height);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Makes a table of columns x rows empty cells, all columnWidth wide and rowHeight high,
        /// in the colours, font and alignment given, with lines between them in lineColor when
        /// drawLines.
        /// </summary>
        public void Configure(int columns, int rows, int columnWidth, int rowHeight, ColorPair colors, Font font,
            Cell.TextAlignment alignment, Color lineColor, bool drawLines)
        {
            m_cells = new Cell[columns, rows];
            for (int column = 0; column < columns; column++)
            {
                for (int row = 0; row < rows; row++)
                {
                    m_cells[column, row] = new Cell(this, colors, font, alignment);
                }
            }
            m_columnWidths = new Dimension(this, columns, columnWidth);
            m_rowHeights = new Dimension(this, rows, rowHeight);
            m_lineColor = lineColor;
            m_lineWidth = drawLines ? 1 : 0;
            BackColor = colors.BackColor;
            Invalidate();
        }

        /// <summary>
        /// Spreads the column widths over the width of the control, keeping their proportions.
        /// </summary>
        public void DistributeColumns()
        {
            m_columnWidths.Distribute(Width - (m_columnWidths.Count + 1) * m_lineWidth);
        }

        /// <summary>
        /// Spreads the row heights over the height of the control, keeping their proportions.
        /// </summary>
        public void DistributeRows()
        {
            m_rowHeights.Distribute(Height - (m_rowHeights.Count + 1) * m_lineWidth);
        }

        /// <summary>
        /// The size of the sizes from..to (both included) of the dimension together, with the
        /// lines between them, as one cell spanning them would have.
        /// </summary>
        public int InnerSize(Dimension dimension, int from, int to)
        {
            if (to < from)
            {
                return 0;
            }
            return dimension.Sum(from, to) + (to - from) * m_lineWidth;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(BackColor);
            int columns = m_cells.GetLength(0);
            int rows = m_cells.GetLength(1);

            int x = m_lineWidth;
            for (int column = 0; column < columns; column++)
            {
                int y = m_lineWidth;
                int width = m_columnWidths[column];
                for (int row = 0; row < rows; row++)
                {
                    int height = m_rowHeights[row];
                    Cell cell = m_cells[column, row];
                    Rectangle r = new Rectangle(x, y, width, height);
                    using (Brush back = new SolidBrush(cell.Colors.BackColor))
                    {
                        g.FillRectangle(back, r);
                    }
                    TextRenderer.DrawText(g, cell.Text, cell.Font, r, cell.Colors.ForeColor,
                        AlignmentFlags(cell.Alignment) | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
                    y += height + m_lineWidth;
                }
                x += width + m_lineWidth;
            }

            if (m_lineWidth > 0)
            {
                Rectangle content = ContentRectangle;
                using (Pen pen = new Pen(m_lineColor))
                {
                    int lx = 0;
                    for (int column = 0; column <= columns; column++)
                    {
                        g.DrawLine(pen, lx, 0, lx, content.Height - 1);
                        if (column < columns)
                        {
                            lx += m_columnWidths[column] + m_lineWidth;
                        }
                    }
                    int ly = 0;
                    for (int row = 0; row <= rows; row++)
                    {
                        g.DrawLine(pen, 0, ly, content.Width - 1, ly);
                        if (row < rows)
                        {
                            ly += m_rowHeights[row] + m_lineWidth;
                        }
                    }
                }
            }
            base.OnPaint(e);
        }

        private static TextFormatFlags AlignmentFlags(Cell.TextAlignment alignment)
        {
            switch (alignment)
            {
                case Cell.TextAlignment.Center:
                    return TextFormatFlags.HorizontalCenter;
                case Cell.TextAlignment.Right:
                    return TextFormatFlags.Right;
                default:
                    return TextFormatFlags.Left;
            }
        }

        #endregion
    }
}
