using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Collections;
using Renvaren.Drawing;

namespace Renvaren.Controls.SmartGrid
{
	/// <summary>
	/// Represents a Grid cell.
	/// </summary>
	public class Cell
	{
		/// <summary>
		/// Creates new instance of Cell class.
		/// </summary>
		/// <param name="parent">The SmartGrid control that is owner of the cell.</param>
		/// <param name="rowIndex">Index of the cell's row. The row index is in the row's collection index, if row collection is filtered, index is local to filtered rows.</param>
		/// <param name="columnIndex">Index of the cell's column. The column index is in the columns' collection.</param>
		internal Cell(SmartGrid parent, int rowIndex, int columnIndex) : this(parent, rowIndex, columnIndex, -1, -1, false)
		{
		}
		internal Cell(SmartGrid parent, int rowIndex, int columnIndex, int x, int y, bool bSelected)
		{
			RowIndex = rowIndex;
			ColumnIndex = columnIndex;
			Parent = parent;
			this.m_X = x;
			this.m_Y = y;
			this.Column = parent.Columns[columnIndex];
			this.Row = parent.Rows[rowIndex];
			this.m_Style = this.Column.GetStyle(this);
	
			this.m_bSelected = bSelected;
		}
		/// <summary>
		/// The copy keeps position and selection but not the edit state, which starts as false.
		/// </summary>
		internal Cell(Cell cell) : this(cell.Parent, cell.RowIndex, cell.ColumnIndex, cell.X, cell.Y, cell.Selected)
		{
		}
		/// <summary>
		/// X coordinate of the cell in local coordinate system.
		/// </summary>
		public int X 
		{
			get
			{
				return m_X;
			}
		}
		/// <summary>
		/// Y coordinate of the cell in local coordinate system.
		/// </summary>
		public int Y 
		{
			get
			{
				return m_Y;
			}
		}
		/// <summary>
		/// Determines whether the cell is an alternating row cell.
		/// </summary>
		public bool Alternating 
		{
			get
			{
				// Odd row indices alternate. For example, rows 1 and 3 are alternating and rows 0
				// and 2 are not.
				return (RowIndex & 0x1) == 1;
			}
		}
		/// <summary>
		/// Determines whether the cell is a header cell.
		/// </summary>
		public bool Header
		{
			get
			{
				// A negative index on either axis marks a header cell, which takes priority in
				// CellTypeIndex.
				return (this.ColumnIndex < 0 || this.RowIndex < 0);
			}
		}
		/// <summary>
		/// Determines whether the cell is selected.
		/// </summary>
		public bool Selected 
		{
			get
			{
				return m_bSelected;
			}
			set
			{
				// The parent is told only when the value really changes, so setting the same value
				// causes no redraw request.
				if (m_bSelected != value)
				{
					m_bSelected = value;
					this.Parent.SetChangeLocal(this);
				}
			}
		}		
		/// <summary>
		/// The width of the cell.
		/// </summary>
		public int Width
		{
			get
			{
				return this.Column.Width;
			}
		}
		/// <summary>
		/// The height of the cell.
		/// </summary>
		public int Height
		{
			get
			{
				return this.Row.Height;
			}
		}
		/// <summary>
		/// Represents the image displayed on the cell.
		/// </summary>
		public virtual Image Image
		{
			get
			{
				return this.Column.GetImage(this);
			}
			set
			{
		
			}
		}
		/// <summary>
		/// Represents the value of the cell.
		/// </summary>
		public object Data
		{
			set
			{
				this.Row[this.Column] = value;
				// The value is written through to the row before the parent is told of the change.
				this.Parent.SetChangeLocal(this);
			}
			get
			{
				return this.Row[this.Column];
			}
		}
		/// <summary>
		/// Represents the text (formatted <see cref="Data"/> of the cell.
		/// </summary>
		public virtual string Text
		{
			get
			{
				return this.Style.Format(this.Data);
			}
			set
			{

			}
		}
		/// <summary>
		/// Represents the style of the cell.
		/// </summary>
		public virtual Style Style
		{
			get
			{
				return this.Column.GetStyle(this);
			}
			set
			{

			}
		}
		/// <summary>
		/// If <see cref="Parent"/>.<see cref="SmartGrid.Editable"/> is true, determines whether the cell is being edited.
		/// </summary>
		public virtual bool IsInEditMode
		{
			get
			{
				return m_bEditing;
			}
			set
			{
				// BeginEdit and EndEdit run only on a real transition, never twice in a row for
				// the same state.
				if (value != m_bEditing)
				{
					this.m_bEditing = value;
					if (value)
						this.BeginEdit();
					else
						this.EndEdit();
				}
			}
		}
		/// <summary>
		/// Invoked before cell enter edit mode.
		/// </summary>
		protected virtual void BeginEdit()
		{

		}
		/// <summary>
		/// Invoked after cell leaves edit mode.
		/// </summary>
		protected virtual void EndEdit()
		{

		}
		/// <summary>
		/// Palette slot used by GetColor. A header takes priority over selection, and selection
		/// over alternation. Back colours use slots 0 to 3 and fore colours use 4 plus the same
		/// slot, giving 4 to 7.
		/// </summary>
		internal int CellTypeIndex
		{
			get
			{
				if (this.Header)
					return 3;
				else if (this.Selected)
					return 2;
				else if (this.Alternating)
					return 1;
				return 0;
			}
		}
		/// <summary>
		/// Draws the cell.
		/// </summary>
		/// <param name="gr">Canvas on which the cell will be painted.</param>
		protected internal virtual void Draw(Graphics gr)
		{
            Style style = this.Style;
            int width = this.Width;
            int height = this.Height;

            int ctIndex = this.CellTypeIndex;

            Color back = style.BackColor;
            if (back == Color.Transparent)
                back = this.Parent.GetColor(ctIndex);

            gr.FillRectangle(SmartGrid.GetBrush(back), this.m_X, this.m_Y, width, height);

            Rectangle rcImage;
            Rectangle rcText;

            ImagePosition imgpos = style.ImagePosition;

            // A foreground image covers the cell, so text is left out.
            string str;
            if (imgpos == ImagePosition.Foreground)
                str = null;
            else
                str = this.Text;

            Image img;
            if (imgpos == ImagePosition.None)
                img = null;
            else
                img = this.Image;

            // A background or foreground image fills the whole cell, while the text keeps a margin
            // of 2 on the left, 1 on the right, and 1 at the top and bottom.
            if (imgpos == ImagePosition.Background || imgpos == ImagePosition.Foreground)
            {
                rcImage = new Rectangle(this.m_X, this.m_Y, width, height);
                rcText = new Rectangle(this.m_X + 2, this.m_Y + 1, width - 3, height - 2);
            }
            else if (img != null)
            {
                int iWidth = img.Width;
                // With AutoResize, a 16-pixel image at scale 1.5 takes 24 pixels. It is then
                // limited to the cell width.
                if(style.AutoResize && SmartGrid.ScaleFactor.Width != 1.0)
                    iWidth = (int)(SmartGrid.ScaleFactor.Width * iWidth);
                iWidth = Math.Min(iWidth, width);
                if (imgpos == ImagePosition.Left)
                {
                    rcImage = new Rectangle(this.m_X, this.m_Y, iWidth, height);
                    rcText = new Rectangle(this.m_X + iWidth + 2, this.m_Y + 1, width - iWidth - 3, height - 2);

                    // When the image leaves no room, the text is not drawn at all.
                    if (rcText.Width <= 0)
                        str = null;
                }
                else
                {/*ImagePosition.Right*/
                    rcImage = new Rectangle(this.m_X + width - iWidth, this.m_Y, iWidth, height);
                    // A cell that starts left of the origin still has its image placed at x = 0 at
                    // the least.
                    if (rcImage.X < 0)
                        rcImage.X = 0;
                    rcText = new Rectangle(this.m_X + 2, this.m_Y + 1, width - iWidth - 3, height - 2);

                    if (rcText.Width <= 0)
                        str = null;
                }
            }
            else
            {
                rcImage = Rectangle.Empty;
                rcText = new Rectangle(this.m_X + 2, this.m_Y + 1, width - 3, height - 2);		
            }

            if (img != null)
            {	
				Alignment imgAlignment = this.Style.ImageAlignment;
				if (imgAlignment == Alignment.Default)
					imgAlignment = this.Column.Alignment;
				
				Color transColor = style.TransparentColor;
                if (style.AutoTransparent)
                    transColor = ((Bitmap)img).GetPixel(0, 0);
			
                Renvaren.Drawing.Utility.DrawImage(gr, img, rcImage, transColor, imgAlignment, style.AutoResize);
            }

            if (str != null)
            {
                Color fore = style.ForeColor;
                if (fore == Color.Transparent)
                    fore = this.Parent.GetColor(4 + ctIndex);
				Alignment alignment = this.Style.TextAlignment;
				if (alignment == Alignment.Default)
					alignment = this.Column.Alignment;

                Renvaren.Drawing.Utility.DrawAlignedText(gr, str, style.Font, SmartGrid.GetBrush(fore), rcText, alignment);
            }
		}

		/// <summary>
		/// The SmartGrid control that is owner of the cell.
		/// </summary>
		protected SmartGrid Parent;
		/// <summary>
		/// Index of the cell's row.
		/// </summary>
		public readonly int RowIndex;
		/// <summary>
		/// Index of the cell's column.
		/// </summary>
		public readonly int ColumnIndex;
		/// <summary>
		/// The column of the cell.
		/// </summary>
		public readonly Column Column;
		/// <summary>
		/// The row of the cell.
		/// </summary>
		public readonly Row Row;

		private int m_X;
		private int m_Y;
		private Style m_Style;
		private bool m_bSelected;
		private bool m_bEditing;
	}
	/// <summary>
	/// Represents a custom grid cell.
	/// </summary>
	public class CustomCell : Cell
	{
		/// <summary>
		/// Returns a copy of another Cell object.
		/// </summary>
		/// <param name="cell"></param>
		public CustomCell (Cell cell): base (cell)
		{}
		internal CustomCell(SmartGrid parent, int rowIndex, int columnIndex, int x, int y, bool bSelected) : base (parent, rowIndex, columnIndex, x, y, bSelected)
		{}
		/// <summary>
		/// Represents the text (formatted <see cref="Data"/> of the cell.
		/// </summary>
		public override string Text
		{
			get
			{
                // A null override falls back to the column's formatted value, so setting null
                // restores the default.
                if (m_Text == null)
                    return base.Text;
                return m_Text;
			}
			set
			{
                m_Text = value;
			}
		}
		/// <summary>
		/// Represents the image displayed on the cell.
		/// </summary>
		public override Image Image
		{
			get
			{
				// A null override falls back to the column's image.
				if (m_Image == null)
        			return base.Image; 
				return m_Image;
			}
			set
			{
                m_Image = value;
			}
		}

		/// <summary>
		/// Represents the style
		/// </summary>
		public override Style Style
		{
			get
			{
				// A null override falls back to the column's style.
				if (m_Style == null)
    				return base.Style;
				return m_Style;
			}
			set
			{
                m_Style = value;
			}
		}


		private string m_Text;
        private Image m_Image;
        private Style m_Style;

	}
	/// <summary>
	/// Represents a grid cell in the row header.
	/// </summary>
	internal class RowHeaderCell : Cell
	{
		internal RowHeaderCell(SmartGrid parent, int rowIndex, int columnIndex, int x, int y, bool bSelected) : base (parent, rowIndex, columnIndex, x, y, bSelected)
		{}
		/// <summary>
		/// Determines whether the cell is selected.
		/// </summary>
		public new bool Selected 
		{
			// This hides Cell.Selected rather than overriding it, so CellTypeIndex and other code
			// in Cell still read the stored flag. Only the pointer drawing in this class uses the
			// active row.
			get
			{
				int idx = this.Parent.ActiveRowIndex;
                if (idx == this.RowIndex && idx != -1)
					return true;
				return false;
			}
		}
		/// <summary>
		/// Draws the cell.
		/// </summary>
		/// <param name="gr">Canvas on which the cell will be painted.</param>
		protected internal override void Draw(Graphics gr)
		{
			int x = Width;
			int y = Height;

			Color back = this.Style.BackColor;
			if (back == Color.Transparent)
				back = Parent.GetColor(this.CellTypeIndex);

			gr.FillRectangle(SmartGrid.GetBrush(back), X, Y, x, y);
			
			if (Selected)
			{
				Color fore = this.Style.ForeColor;
				if (fore == Color.Transparent)
					fore = Parent.GetColor(4 + this.CellTypeIndex);

				// draw pointer
				Point[] pts = new Point[3];

				// The pointer is sized in 96-dpi units and scaled to the device.
				float scaleX = gr.DpiX/96.0f;
				float scaleY = gr.DpiY/96.0f;

				int deltaX = (int) (3.0f*scaleX);
				int deltaY = (int) (2.0f*scaleY);
				int sizeX = (int) (5.0f*scaleX);
				int sizeY = (int) (5.0f*scaleY);


				// At 96 dpi this gives the points (X+3, Y+2), (X+3, Y+12) and (X+8, Y+7), a
				// triangle pointing right. At 144 dpi the offsets become 4 and 3 and the size
				// becomes 7.
				int presetX = X + deltaX;
				pts[0].X = presetX;
				pts[1].X = presetX;
				pts[2].X = presetX + sizeX;

				int presetY = Y + deltaY;
				pts[0].Y = presetY;
				presetY += sizeY;
				pts[2].Y = presetY;
				presetY += sizeY;
				pts[1].Y = presetY;

				gr.FillPolygon(SmartGrid.GetBrush(fore), pts);
			}
		}
	}
	/// <summary>
	/// Represents a checkbox cell.
	/// </summary>
	public class CheckBoxCell : CustomCell
	{
		/// <summary>
		/// Returns a copy of another Cell object.
		/// </summary>
		/// <param name="c"></param>
		public CheckBoxCell(Cell c) : base(c)
		{}
		internal CheckBoxCell(SmartGrid parent, int rowIndex, int columnIndex, int x, int y, bool bSelected) : base (parent, rowIndex, columnIndex, x, y, bSelected)
		{}

		/// <summary>
		/// The value determining whether the cell checkbox is checked.
		/// </summary>
		public bool Checked
		{
			get
			{
				// Data that is null converts to an empty string, which counts as unchecked.
				string str = Convert.ToString(this.Data);
				try
				{
					if (str == string.Empty)
						return false;

					// Numeric text is tried first, so "0" is unchecked and any other integer such
					// as "5" or "-1" is checked.
					if(Convert.ToInt32(str) == 0)
						return false;
					return true;
				}
				catch
				{
					try
					{
						// Text that is not an integer, such as "True" or "false", goes through the
						// boolean parse. Text that neither parse accepts lets the exception from
						// the last attempt escape.
						return Convert.ToBoolean(str);
					}
					catch
					{
						return Convert.ToBoolean(int.Parse(str));
					}
				}
			}
		}
		/// <summary>
		/// Draws the cell.
		/// </summary>
		/// <param name="gr">Canvas on which the cell will be painted.</param>
		protected internal override void Draw(Graphics gr)
		{
            Style style = this.Style;
            int width = this.Width;
            int height = this.Height;
			int x = this.X;
        	int y = this.Y;
            int ctIndex = this.CellTypeIndex;

            Color backColor = style.BackColor;
            if (backColor == Color.Transparent)
                backColor = this.Parent.GetColor(ctIndex);

            Color checkBoxBackColor = style.CheckBoxBackColor;
            if (checkBoxBackColor == Color.Transparent)
                checkBoxBackColor = backColor;

            Color checkBoxForeColor = style.CheckBoxForeColor;

            gr.FillRectangle(SmartGrid.GetBrush(backColor), this.X, this.Y, width, height);

            bool bChecked = this.Checked;
            // Checked and unchecked images are cached in separate tables, so one colour key can
            // map to both images.
            int key = GetHashKey(checkBoxForeColor, checkBoxBackColor);

            Hashtable checkBoxes;
            if (bChecked)
                checkBoxes = Parent.m_htCheckBoxesChecked;
            else
                checkBoxes = Parent.m_htCheckBoxesUnchecked;
            Image img;
            if (checkBoxes.Contains(key))
                img = (Image)checkBoxes[key];
            else
            {
                // The new image is built once per colour pair and kept in the parent's table for
                // all later draws.
                Image imgNew = GetCheckBoxImage(bChecked ? Parent.imgChecked : Parent.imgUnchecked, checkBoxForeColor, checkBoxBackColor);
                checkBoxes[key] = imgNew;
                img = imgNew;
            }

            // The box rectangle is one pixel smaller than the cell on each axis.
            Rectangle checkBoxRect = new Rectangle(x, y, this.Width - 1, this.Height - 1);

			Alignment imgAlignment = this.Style.ImageAlignment;
			if (imgAlignment == Alignment.Default)
				imgAlignment = this.Column.Alignment;
			
			Renvaren.Drawing.Utility.DrawCheckBox(gr, img, checkBoxRect, imgAlignment);
		}
        /// <summary>
        /// Creates a checkbox image for the selected colors.
        /// </summary>
        /// <param name="original">Image to be changed.</param>
        /// <param name="foreColor"></param>
        /// <param name="backColor"></param>
        /// <returns></returns>
        protected virtual Image GetCheckBoxImage(Image original, Color foreColor, Color backColor)
        {
            // Black on white is taken as the look of the source images, so the source itself is
            // returned and then cached; the cache can then hold the shared image rather than a
            // copy.
            if (foreColor == Color.Black && backColor == Color.White)
                return original;
            Image res = null;

            // Each branch below works by SetColorKey(c, c), which makes pixels of colour c
            // transparent while drawing, so whatever was painted underneath shows through in their
            // place.
            using (ImageAttributes attr = new ImageAttributes())
            {
                Rectangle rcOriginal = new Rectangle(0, 0, original.Width, original.Height);
                // White on black is a plain swap of black and white. Violet is only a placeholder
                // colour between the passes.
                if (backColor == Color.Black && foreColor == Color.White)
                {
                    Image tmp1 = new Bitmap(original.Width, original.Height);
                    using (Image tmp2 = new Bitmap(original.Width, original.Height))
                    using (Graphics g1 = Graphics.FromImage(tmp1))
                    using (Graphics g2 = Graphics.FromImage(tmp2))
                    {
                        // clear violet
                        g1.FillRectangle(SmartGrid.GetBrush(Color.Violet), rcOriginal);
                        // Pass one: black pixels of the source are dropped, so they come out
                        // violet in tmp1.
                        attr.SetColorKey(Color.Black, Color.Black);
                        g1.DrawImage(original, rcOriginal, rcOriginal.X, rcOriginal.Y, rcOriginal.Width,
                            rcOriginal.Height, GraphicsUnit.Pixel, attr);
                        // clear black and paint it white
                        g2.FillRectangle(SmartGrid.GetBrush(Color.Black), rcOriginal);
                        // Pass two: onto black, with white dropped, so the source's white turns
                        // black and the violet stays.
                        attr.SetColorKey(Color.White, Color.White);
                        g2.DrawImage(tmp1, rcOriginal, rcOriginal.X, rcOriginal.Y, rcOriginal.Width,
                            rcOriginal.Height, GraphicsUnit.Pixel, attr);
                        // clear white and paint it black
                        g1.FillRectangle(SmartGrid.GetBrush(Color.White), rcOriginal);
                        // Pass three: onto white, with violet dropped, so the former black becomes
                        // white. tmp1 is returned with the swap done.
                        attr.SetColorKey(Color.Violet, Color.Violet);
                        g1.DrawImage(tmp2, rcOriginal, rcOriginal.X, rcOriginal.Y, rcOriginal.Width,
                            rcOriginal.Height, GraphicsUnit.Pixel, attr);
                    }
                    return tmp1;
                }

                // On black with a coloured mark, the black mark is first replaced by the fore
                // colour, then the white around it is replaced by black in a second bitmap.
                if (backColor == Color.Black && foreColor != Color.Black)
                {
                    res = new Bitmap(original.Width, original.Height);
                    attr.SetColorKey(Color.Black, Color.Black);
                    using (Graphics g1 = Graphics.FromImage(res))
                    {
                        // With a white fore colour the fill can be skipped, because the fresh
                        // bitmap's transparent pixels come out the same as the white-keyed pass
                        // that follows.
                        if (foreColor != Color.White)
                        {
                            g1.FillRectangle(SmartGrid.GetBrush(foreColor), rcOriginal);
                        }
                        g1.DrawImage(original, rcOriginal, rcOriginal.X, rcOriginal.Y, rcOriginal.Width,
                            rcOriginal.Height, GraphicsUnit.Pixel, attr);
                    }
                    Image res2 = new Bitmap(res.Width, res.Height);
                    using (Graphics g2 = Graphics.FromImage(res2))
                    {
                        g2.FillRectangle(SmartGrid.GetBrush(Color.Black), rcOriginal);
                        attr.SetColorKey(Color.White, Color.White);
                        g2.DrawImage(res, rcOriginal, rcOriginal.X, rcOriginal.Y, rcOriginal.Width,
                            rcOriginal.Height, GraphicsUnit.Pixel, attr);
                    }
                    return res2;
                }
                // Any other back colour replaces the source's white. The fore colour pass below
                // then draws over this result.
                if (backColor != Color.White)
                {
                    res = new Bitmap(original.Width, original.Height);
                    attr.SetColorKey(Color.White, Color.White);
                    using (Graphics g1 = Graphics.FromImage(res))
                    {
                        g1.FillRectangle(SmartGrid.GetBrush(backColor), rcOriginal);
                        g1.DrawImage(original, rcOriginal, rcOriginal.X, rcOriginal.Y, rcOriginal.Width,
                            rcOriginal.Height, GraphicsUnit.Pixel, attr);
                    }
                }

                // Black pixels become the fore colour. For example, red on yellow fills yellow
                // behind the white first and then red behind the black.
                if (foreColor != Color.Black)
                {
                    attr.SetColorKey(Color.Black, Color.Black);
                    Image res3 = new Bitmap(original.Width, original.Height);
                    using (Graphics g3 = Graphics.FromImage(res3))
                    {
                        g3.FillRectangle(SmartGrid.GetBrush(foreColor), rcOriginal);
                        g3.DrawImage(res != null ? res : original, rcOriginal, rcOriginal.X, rcOriginal.Y, rcOriginal.Width,
                            rcOriginal.Height, GraphicsUnit.Pixel, attr);
                    }
                    return res3;
                }
            }
            // Reaching this line means the back colour is not white and the fore colour is black,
            // so res always holds the recoloured image here.
            return res;
        }
        private int GetHashKey(Color foreColor, Color backColor)
        {
            // The key covers all eight ARGB channels of both colours. Red on white gives the
            // string "255,255,0,0,255,255,255,255", and its hash is the key.
            string str = foreColor.A.ToString() + "," + foreColor.R + "," + foreColor.G + "," + foreColor.B + "," + backColor.A + "," + backColor.R + "," + backColor.G + "," + backColor.B;
            return str.GetHashCode();
        }
	}
}
