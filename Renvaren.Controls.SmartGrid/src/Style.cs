/*
 * Holds the visual settings for a cell (font, colors, alignments, image placement and a format
 * string) and raises an internal Changed event whenever a setter alters one of them. Name is
 * stored without raising Changed. Format turns cell data into display text using FormatString, and
 * the ShouldSerialize methods keep default values out of designer output.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;

namespace Renvaren.Controls.SmartGrid
{
	public class Style
	{
		public const string DefaultName = "";

		private System.EventHandler m_Changed;

		private string m_FormatString;
		private string m_Name;
		private ImagePosition m_ImagePosition;
		private Color m_CheckBoxBackColor;
		private Color m_CheckBoxForeColor;
		private Color m_BackColor;
		private Color m_ForeColor;
		private Font m_Font;
		private Alignment m_TextAlignment;
		private Color m_TransparentColor;
		private bool m_AutoTransparent;
		private bool m_AutoResize;
		private Alignment m_ImageAlignment;
		
		/// <summary>
		/// Synchronized accessors lock the instance, so handlers can be added and removed from
		/// several threads.
		/// </summary>
		internal event System.EventHandler Changed
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_Changed += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_Changed -= value;
			}
		}
		
		/// <summary>
		/// Colors start Transparent, alignments Default, and check boxes black on white.
		/// </summary>
		public Style()
		{
			m_FormatString = null;
			m_Name = DefaultName;
			m_ImagePosition = ImagePosition.None;
			m_BackColor = Color.Transparent;
			m_ForeColor = Color.Transparent;
			m_Font = SmartGrid.DefaultFont;
			m_TextAlignment = Alignment.Default;
			m_TransparentColor = Color.Transparent;
			m_AutoTransparent = false;
			m_AutoResize = false;
			m_ImageAlignment = Alignment.Default;
			m_CheckBoxForeColor = Color.Black;
			m_CheckBoxBackColor = Color.White;
		}

		/// <summary>
		/// Copies every setting except Name, which becomes "", and the Changed subscribers, so the
		/// copy starts unnamed and unobserved.
		/// </summary>
		public Style(Style style)
		{
			m_FormatString = style.m_FormatString;
			m_Name = "";
			m_ImagePosition = style.m_ImagePosition;
			m_BackColor = style.m_BackColor;
			m_ForeColor = style.m_ForeColor;
			m_Font = style.m_Font;
			m_TextAlignment = style.m_TextAlignment;
			m_TransparentColor = style.m_TransparentColor;
			m_AutoTransparent = style.m_AutoTransparent;
			m_AutoResize = style.m_AutoResize;
			m_ImageAlignment = style.m_ImageAlignment;
			m_CheckBoxForeColor = style.m_CheckBoxForeColor;
			m_CheckBoxBackColor = style.m_CheckBoxBackColor;
		}

		public virtual Style Clone()
		{
			return new Style(this);
		}

		protected void OnStyleChanged()
		{
			if (m_Changed != null)
			{
				m_Changed(this, EventArgs.Empty);
			}
		}

		public string Name
		{
			get
			{
				return m_Name;
			}
			set
			{
				// Null becomes DefaultName; renaming does not raise Changed.
				if (value == null)
				{
					value = DefaultName;
				}
				m_Name = value;
			}
		}

		public string FormatString
		{
			get
			{
				if (m_FormatString == null)
				{
					return "{0}";
				}
				return m_FormatString;
			}
			set
			{
				// "{0}" is stored as null so it counts as unset; the getter returns "{0}" for
				// null, so both read the same.
				if (value == "{0}")
				{
					value = null;
				}
				if (m_FormatString != value)
				{
					m_FormatString = value;
					OnStyleChanged();
				}
			}
		}

		public ImagePosition ImagePosition
		{
			get
			{
				return m_ImagePosition;
			}
			set
			{
				if (value != m_ImagePosition)
				{
					m_ImagePosition = value;
					OnStyleChanged();
				}
			}
		}

		/// <summary>
		/// The designer writes a property only when its ShouldSerialize method returns true, so a
		/// value equal to its default, here None, stays out.
		/// </summary>
		protected virtual bool ShouldSerializeImagePosition()
		{
			return !(m_ImagePosition == ImagePosition.None);
		}

		public Color BackColor
		{
			get
			{
				return m_BackColor;
			}
			set
			{
				if (value != m_BackColor)
				{
					m_BackColor = value;
					OnStyleChanged();
				}
			}
		}

		public Color ForeColor
		{
			get
			{
				return m_ForeColor;
			}
			set
			{
				if (value != m_ForeColor)
				{
					m_ForeColor = value;
					OnStyleChanged();
				}
			}
		}

		public Font Font
		{
			get
			{
				return m_Font;
			}
			set
			{
				// A null font is ignored and the current one kept.
				if (value == null)
				{
					return;
				}
				if (!m_Font.Equals(value))
				{
					m_Font = value;
					OnStyleChanged();
				}
			}
		}

		protected virtual bool ShouldSerializeFont()
		{
			// Only fonts that differ from the grid default are written.
			return !m_Font.Equals(SmartGrid.DefaultFont);
		}

		public Alignment TextAlignment
		{
			get
			{
				return m_TextAlignment;
			}
			set
			{
				if (value != m_TextAlignment)
				{
					m_TextAlignment = value;
					OnStyleChanged();
				}
			}
		}

		protected virtual bool ShouldSerializeTextAlignment()
		{
			return !(m_TextAlignment == Alignment.Default);
		}

		public Color TransparentColor
		{
			get
			{
				return m_TransparentColor;
			}
			set
			{
				if (value != m_TransparentColor)
				{
					m_TransparentColor = value;
					OnStyleChanged();
				}
			}
		}

		public bool AutoTransparent
		{
			get
			{
				return m_AutoTransparent;
			}
			set
			{
				if (value != m_AutoTransparent)
				{
					m_AutoTransparent = value;
					OnStyleChanged();
				}
			}
		}

		public bool AutoResize
		{
			get
			{
				return m_AutoResize;
			}
			set
			{
				if (value != m_AutoResize)
				{
					m_AutoResize = value;
					OnStyleChanged();
				}
			}
		}

		public Alignment ImageAlignment
		{
			get
			{
				return m_ImageAlignment;
			}
			set
			{
				if (value != m_ImageAlignment)
				{
					m_ImageAlignment = value;
					OnStyleChanged();
				}
			}
		}

		protected virtual bool ShouldSerializeImageAlignment()
		{
			return !(m_ImageAlignment == Alignment.Default);
		}

		public Color CheckBoxBackColor 
		{
			get { return m_CheckBoxBackColor;}   
			set
			{
				if (value != m_CheckBoxBackColor)
				{
					m_CheckBoxBackColor = value;
					OnStyleChanged();
				}
			}	
		}

		public Color CheckBoxForeColor 
		{
			get { return m_CheckBoxForeColor;}   
			set
			{
				if (value != m_CheckBoxForeColor)
				{
					m_CheckBoxForeColor = value;
					OnStyleChanged();
				}
			}
		}

		/// <summary>
		/// With no format set, data goes through Convert.ToString; otherwise through string.Format,
		/// e.g. "{0:N2}" on 3.5 gives "3.50" under a culture using a dot separator.
		/// </summary>
		protected internal virtual string Format(object data)
		{
			if (m_FormatString == null)
			{
				return Convert.ToString(data);
			}
			return string.Format(m_FormatString, data);
		}
	}
}
