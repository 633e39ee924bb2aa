using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Drawing.Imaging;
using Renvaren.Controls.SmartGrid;
using System.Windows.Forms;

namespace Renvaren.Drawing
{
	internal class Utility
	{
		/// <summary>
		/// This is shared by every DrawImage call. Each call sets its color key before drawing, so
		/// no key carries over from an earlier call.
		/// </summary>
		internal static ImageAttributes sImageAttributes = new ImageAttributes();

		/// <summary>
		/// With bResize the whole image is stretched over bounds. Otherwise it is drawn at its own
		/// size, aligned within bounds and clipped to them. TopLeft and any unlisted alignment keep
		/// it at the top left.
		/// </summary>
		internal static void DrawImage(Graphics gr, Image img, Rectangle bounds, Color transparent,
			Alignment alignment, bool bResize)
		{
			sImageAttributes.SetColorKey(transparent, transparent);
			int x = 0, y = 0;
			int width = bounds.Width, 
				xs = img.Width, 
				height = bounds.Height, 
				ys = img.Height;
			Rectangle srcRectangle = new Rectangle(0, 0, xs, ys);
			if(!bResize)
			{
				switch (alignment)
				{
					case Alignment.MiddleLeft:
						y = height / 2 - ys / 2;
						break;
					case Alignment.BottomLeft:
						y = height - ys;
						break;
					case Alignment.TopCenter:
						x = width / 2 - xs / 2;
						break;
					case Alignment.MiddleCenter:
						x = width / 2 - xs / 2;
						y = height / 2 - ys / 2;
						break;
					case Alignment.BottomCenter:
						x = width / 2 - xs / 2;
						y = height - ys;
						break;
					case Alignment.TopRight:
						x = width - xs;
						break;
					case Alignment.MiddleRight:
						x = width - xs;
						y = height / 2 - ys / 2;
						break;
					case Alignment.BottomRight:
						x = width - xs;
						y = height - ys;
						break;
				}
				// Offsets go negative when the image is larger than bounds. Shifting the visible
				// window into image coordinates then cuts the source down. Example: a 30 px wide
				// image centred in 20 px gives x = -5, so source columns 5 to 24 are drawn.
				Rectangle visibleRectangle = new Rectangle(0, 0, width, height);
				visibleRectangle.Offset(-x, -y);
				srcRectangle = Rectangle.Intersect(srcRectangle, visibleRectangle);
				// Bounds shrink only when the image is smaller, so it is never stretched. Example:
				// a 10 px image centred in 20 px is drawn 10 wide at offset 5.
				if(xs < width)
					bounds.Width = srcRectangle.Width;
				if(ys < height)
					bounds.Height = srcRectangle.Height;
				bounds.Offset(x > 0 ? x : 0, y > 0 ? y : 0);
			}
			gr.DrawImage(img, bounds,
				srcRectangle.X, srcRectangle.Y,
				srcRectangle.Width, srcRectangle.Height,
				GraphicsUnit.Pixel, sImageAttributes);
		}

		/// <summary>
		/// Returns false when some text had to be cut off. Null text or an empty rectangle draws
		/// nothing and returns true. Unknown alignments fall back to TopLeft.
		/// </summary>
		internal static bool DrawAlignedText(Graphics gr, string text,
			Font font, Brush foreBrush, Rectangle layoutRectangle,
			Alignment textAlignment)
		{
			int layoutWidth, layoutHeight;
			if(text == null || (layoutWidth = layoutRectangle.Width) < 1 || (layoutHeight = layoutRectangle.Height) < 1)
				return true;
			
			bool wrapText = true;
			bool completeDraw = true;
		
			HorizontalAlignment hAlign;
			VerticalAlignment vAlign;
			switch(textAlignment)
			{
				case Alignment.TopCenter:
					hAlign = HorizontalAlignment.Center;
					vAlign = VerticalAlignment.Top;
					break;
				case Alignment.MiddleCenter:
					hAlign = HorizontalAlignment.Center;
					vAlign = VerticalAlignment.Middle;
					break;
				case Alignment.BottomCenter:
					hAlign = HorizontalAlignment.Center;
					vAlign = VerticalAlignment.Bottom;
					break;
				default:
				case Alignment.TopLeft:
					hAlign = HorizontalAlignment.Left;
					vAlign = VerticalAlignment.Top;
					break;
				case Alignment.MiddleLeft:
					hAlign = HorizontalAlignment.Left;
					vAlign = VerticalAlignment.Middle;
					break;
				case Alignment.BottomLeft:
					hAlign = HorizontalAlignment.Left;
					vAlign = VerticalAlignment.Bottom;
					break;
				case Alignment.TopRight:
					hAlign = HorizontalAlignment.Right;
					vAlign = VerticalAlignment.Top;
					break;
				case Alignment.MiddleRight:
					hAlign = HorizontalAlignment.Right;
					vAlign = VerticalAlignment.Middle;
					break;
				case Alignment.BottomRight:
					hAlign = HorizontalAlignment.Right;
					vAlign = VerticalAlignment.Bottom;
					break;
			}
			SizeF measureSizeF = gr.MeasureString(text, font);
			float length = measureSizeF.Width;
			if (length <= layoutWidth)
			{
				if (text.IndexOf('\n') == -1)
				{
					float height = measureSizeF.Height;
					float layoutY = layoutRectangle.Y;
					if (vAlign != VerticalAlignment.Top)
					{
						// Example: a 14 px line in a 20 px layout moves down 3 px for Middle and 6
						// px for Bottom.
						float rectYShift = layoutHeight - height;
						if (vAlign == VerticalAlignment.Middle) {rectYShift /= 2;}
						layoutY += rectYShift;
					}
					float layoutX = layoutRectangle.X;
					if (hAlign != HorizontalAlignment.Left)
					{
						float rectXShift = layoutWidth - length;
						if (hAlign == HorizontalAlignment.Center) {rectXShift /= 2;}
						layoutX += rectXShift;
					}
					gr.DrawString(text, font, foreBrush, 
						layoutX, layoutY);
				}
				else
				{
					string[] lines = text.Replace("\r", "").Split('\n');
					int numLines = lines.Length;
					// A trailing line break adds no line: "a\nb\n" counts as 2 lines.
					if ((numLines > 1) && (lines[numLines - 1] == ""))
						--numLines;
					
					float textHeight = measureSizeF.Height;
					// Line height is the measured height of the whole text divided by its line
					// count, e.g. 28 px over 2 lines gives 14.
					float lineHeight = textHeight / numLines;
					
					if (textHeight > layoutHeight) /* text is multiline and doesn't fit client area in height.
					/* remove full lines that wouldn't fit in height */
					{
						// The division is in floating point, so 30 px of layout at 14 px per line
						// keeps 2 lines. At least one line is always drawn, even if it is taller
						// than the layout.
						numLines = (int)Math.Floor((double)(layoutHeight / lineHeight));
						if (numLines < 1)
							numLines = 1;
						completeDraw = false;
					}
					
					float resultY = layoutRectangle.Y;
					if (vAlign != VerticalAlignment.Top)
					{
						float rectYShift = layoutHeight - (lineHeight * numLines);
						if (vAlign == VerticalAlignment.Middle) { rectYShift /= 2; }
						resultY += rectYShift;
					}
					
					float layoutX = layoutRectangle.X;
					float resultX = 0;
					for (int lineIdx = 0; lineIdx < numLines; lineIdx ++)
					{
						string singleLine = lines[lineIdx];
						if(hAlign != HorizontalAlignment.Left) // horizontal - center or right
						{
							measureSizeF = gr.MeasureString(singleLine, font);
							resultX = layoutWidth - measureSizeF.Width;
							if (hAlign == HorizontalAlignment.Center)
								resultX /= 2;
						}
						else
						{
							measureSizeF = gr.MeasureString(singleLine, font);
						}
						gr.DrawString(singleLine, font, foreBrush, 
							layoutX + resultX, resultY);

						resultY += lineHeight;
					}
				}
			}
			else  /* text doesn't fit client area in width */
			{
				#region splitting text to lines fitting client area in width
				/* replace windows line endings with unix style ending */
				string[] devidedText = text.Replace("\r", "").Split('\n');
				
				int numLines = devidedText.Length;
				// fix count for lines ending with \n
				if ((numLines > 1) && (devidedText[numLines - 1] == ""))
					--numLines;
				float height = measureSizeF.Height;
				// ratio needed for correct transition from text total height to text line height
				float lineHeight = height / numLines;
				// number of lines which fit client area in height
				int heightLimit = (int)Math.Floor((double)(layoutHeight / lineHeight));
				if (heightLimit < 1)
					heightLimit = 1;
				// array of split text to fit layout width
				string[] result = new string[heightLimit];
				float[] textSize = new float[heightLimit];

				int resultIdx = 0;
				heightLimit--; // goes from 0, count needed

				// loop through all lines from text, create new splitted lines
				for (int lineIdx = 0; lineIdx < numLines; lineIdx ++)
				{
					string singleLine = devidedText[lineIdx];
					measureSizeF = gr.MeasureString(singleLine, font);
					float singleLineWidth = measureSizeF.Width;
					if (singleLineWidth > layoutWidth)
					{
						completeDraw = false;
						// measure needed to know where to cut
						
						int singleLineLength = singleLine.Length;
						// This first guess scales the character count by the width ratio. Example:
						// 40 characters measuring 200 px in a 100 px layout gives 20. The guess is
						// then trimmed or grown by measuring.
						int estimatedCharLength = (int)(singleLineLength * layoutWidth / singleLineWidth);
						// A single character already wider than the layout gets a line of its own.
						// Its width is recorded as the layout width, so alignment places it at the
						// left edge. The rest of the line is queued again.
						if (estimatedCharLength < 1)
						{
							result[resultIdx] = singleLine.Substring(0, 1);
							textSize[resultIdx] = layoutWidth;
							// add new line for the rest of single line text if wrapping text is there
							if (wrapText == true && singleLineLength > 1) 
							{
								completeDraw = true;
								devidedText[lineIdx] = singleLine.Substring(1, singleLineLength - 1);
								lineIdx--; // iterate again this line without the first letter	
							}
						}
						else
						{
							int startIndex = 0;
							bool cutFromStart = !wrapText && hAlign == HorizontalAlignment.Right;
							if (cutFromStart)
							{
								startIndex = singleLineLength - estimatedCharLength;
							}
							
							StringBuilder multilineText = new StringBuilder(singleLine.Substring(startIndex, estimatedCharLength));
							measureSizeF = gr.MeasureString(multilineText.ToString(), font);
							float textLength = measureSizeF.Width;
							if (textLength > layoutWidth)
							{
								// measured length higher than layout width, cut until it fits
								do {
									--estimatedCharLength;
									if (estimatedCharLength <= 0)
										break;
									multilineText.Remove(cutFromStart ? 0 : estimatedCharLength, 1);
									measureSizeF = gr.MeasureString(multilineText.ToString(), font);
									textLength = measureSizeF.Width;
								} while (textLength > layoutWidth);
							}
							else
							{
								// more chars to fit line, append chars until it doesnt fit any more
								
								do {
									// not so useful, but wont hurt
									textLength = measureSizeF.Width;
									++estimatedCharLength;
									if (estimatedCharLength >= singleLineLength)
										break;
									if (cutFromStart)
										multilineText.Insert(0, singleLine.Substring(singleLineLength - estimatedCharLength, 1));
									else
										multilineText.Append(singleLine[estimatedCharLength - 1]);
									
									measureSizeF = gr.MeasureString(multilineText.ToString(), font);
									
								} while (measureSizeF.Width <= layoutWidth);
							
								// last char didnt fit, exceeded width, remove the char
								if (estimatedCharLength != singleLineLength)
									multilineText.Remove(cutFromStart ? 0 : estimatedCharLength - 1, 1);
							}

							// split algorithm: backtrack to space, add it as separate line
						
							// store result before these operations - it needs iteration
							estimatedCharLength = multilineText.Length;
						
							// Word wrapping only happens while another result slot is free.
							// Otherwise the piece stays cut off and completeDraw stays false.
							if (wrapText == true && resultIdx < heightLimit)
							{
								completeDraw = true;
								if (estimatedCharLength < singleLineLength)
								{
									if (Char.IsWhiteSpace(singleLine[estimatedCharLength]))
									{
										// next char is white space, skip it -
										// single space would appear on next line otherwise
										++estimatedCharLength;
									}
									else
									{
										// This backs up to the last space or tab inside the piece,
										// and that space is dropped. Example: if "hello wo" fits
										// from "hello world", the piece becomes "hello" and
										// "world" is queued. A space at index 0 is not used, so a
										// piece never becomes empty.
										int lastSpaceIndex = singleLine.LastIndexOfAny(new Char[]{' ', '\t'}, estimatedCharLength - 1, estimatedCharLength);
										if (lastSpaceIndex > 0) 
										{
											/* cut the line at the last space */
											multilineText.Remove(lastSpaceIndex, estimatedCharLength - lastSpaceIndex);
									
											/* calculate the new length from existing string */
											estimatedCharLength = lastSpaceIndex + 1;
										}
									}
								}
							
								// The remainder replaces the current input line and lineIdx steps
								// back, so the same slot is split again. The piece is re-measured
								// so that alignment uses its shortened width.
								if (estimatedCharLength < singleLineLength)
								{
									// add current line rest to be iterated, store the singleLine
									// variable uncorrupted for next iteration over singleLine
									devidedText[lineIdx] = singleLine.Substring(estimatedCharLength, singleLineLength - estimatedCharLength);
									measureSizeF = gr.MeasureString(multilineText.ToString(), font);
									textLength = measureSizeF.Width;
									// some, other, chars left to iterate again, go back
									--lineIdx;
								}
							}
							result[resultIdx] = multilineText.ToString();
							textSize[resultIdx] = textLength;
						}
					}
					else
					{
						// no need to make any calculations, this string fits
						result[resultIdx] = singleLine;
						textSize[resultIdx] = singleLineWidth;
					}

					// continue result loop, or break?
					if (++resultIdx > heightLimit && lineIdx < numLines - 1)
					{
						completeDraw = false; // rest out of showing range
						break;
					}
				}
				#endregion
				float resultY = layoutRectangle.Y; // needed, array length not representative
				// set the start y drawing point
				if (vAlign != VerticalAlignment.Top)
				{
					float rectYShift = layoutHeight - (lineHeight * resultIdx);
					if (vAlign == VerticalAlignment.Middle)
						rectYShift /= 2;
					resultY += rectYShift;
				}
				
				float layoutX = layoutRectangle.X;
				float resultX = 0;
				// draw all lines created in the previous code
				for (int lineIdx = 0; lineIdx < resultIdx; lineIdx ++)
				{
					string singleLine = result[lineIdx];

					if (hAlign != HorizontalAlignment.Left)
					{
						// This uses the widths recorded while splitting instead of measuring
						// again.
						resultX = layoutWidth - textSize[lineIdx];
						if (hAlign == HorizontalAlignment.Center)
							resultX /= 2;
					}

					gr.DrawString(singleLine, font, foreBrush, 
						layoutX + resultX, resultY);
					
					resultY += lineHeight;
				}
			}
			return completeDraw;
		}
	
		/// <summary>
		/// This uses the same alignment and clipping as DrawImage without stretching. No
		/// transparent color key is applied.
		/// </summary>
		internal static void DrawCheckBox(Graphics gr, Image img, Rectangle bounds, Alignment alignment)
		{
			int x = 0, y = 0;
			int width = bounds.Width, 
				xs = img.Width, 
				height = bounds.Height, 
				ys = img.Height;
			Rectangle srcRectangle = new Rectangle(0, 0, xs, ys);
			switch (alignment)
			{
				case Alignment.MiddleLeft:
					y = height / 2 - ys / 2;
					break;
				case Alignment.BottomLeft:
					y = height - ys;
					break;
				case Alignment.TopCenter:
					x = width / 2 - xs / 2;
					break;
				case Alignment.MiddleCenter:
					x = width / 2 - xs / 2;
					y = height / 2 - ys / 2;
					break;
				case Alignment.BottomCenter:
					x = width / 2 - xs / 2;
					y = height - ys;
					break;
				case Alignment.TopRight:
					x = width - xs;
					break;
				case Alignment.MiddleRight:
					x = width - xs;
					y = height / 2 - ys / 2;
					break;
				case Alignment.BottomRight:
					x = width - xs;
					y = height - ys;
					break;
			}
			Rectangle visibleRectangle = new Rectangle(0, 0, width, height);
			visibleRectangle.Offset(-x, -y);
			srcRectangle = Rectangle.Intersect(srcRectangle, visibleRectangle);
			if(xs < width)
				bounds.Width = srcRectangle.Width;
			if(ys < height)
				bounds.Height = srcRectangle.Height;
			bounds.Offset(x > 0 ? x : 0, y > 0 ? y : 0);
			gr.DrawImage(img, bounds, srcRectangle, GraphicsUnit.Pixel);
		}
	}
}
