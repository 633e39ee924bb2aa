using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Renvaren.Controls.SmartGrid
{
	/// <summary>
	/// Turns the text of the grid's XML description into property values. Image lists and
	/// controls are named in the XML and found among the components of the grid's site, which
	/// exists only in a designer; at run time such names find nothing.
	/// </summary>
	internal class Conversion
	{
		private static SmartGrid.DesignTimeCallback s_designTimeCallback;
		private ISite m_site;

		public Conversion(ISite site)
		{
			m_site = site;
		}

		/// <summary>
		/// The designer's callback for the load in progress, null at run time.
		/// </summary>
		public static SmartGrid.DesignTimeCallback DesignTimeCallback
		{
			get
			{
				return s_designTimeCallback;
			}
			set
			{
				s_designTimeCallback = value;
			}
		}

		/// <summary>
		/// Reads a size written as "width, height", for example "16, 16".
		/// </summary>
		public static Size SizeFromString(string s)
		{
			return (Size)new SizeConverter().ConvertFromInvariantString(s);
		}

		/// <summary>
		/// Returns the image list of that name, or null when there is none.
		/// </summary>
		public ImageList GetImageList(string name)
		{
			return GetComponent(name) as ImageList;
		}

		/// <summary>
		/// Sets a property of target from its text. An image list or a control is looked up by
		/// name; any other value goes through the property type's converter. An unknown property
		/// throws.
		/// </summary>
		public void SetProperty(object target, string name, string value)
		{
			PropertyDescriptor propDesc = TypeDescriptor.GetProperties(target)[name];
			if (propDesc == null)
			{
				throw new ArgumentException("Unknown property " + name, "name");
			}
			object propValue;
			if (propDesc.PropertyType == typeof(string))
			{
				propValue = value;
			}
			else if (typeof(IComponent).IsAssignableFrom(propDesc.PropertyType))
			{
				propValue = GetComponent(value);
			}
			else
			{
				propValue = propDesc.Converter.ConvertFromInvariantString(value);
			}
			propDesc.SetValue(target, propValue);
		}

		private IComponent GetComponent(string name)
		{
			if (m_site == null || m_site.Container == null || name == null)
			{
				return null;
			}
			return m_site.Container.Components[name];
		}
	}
}
