using System;
using System.Collections;
using System.ComponentModel;

namespace Renvaren.Controls.SmartGrid
{
	/// <summary>
	/// Links the fields of a data source to grid columns by name. A mapping built from a bound
	/// list's item properties reads each row's item through those properties. A mapping built from
	/// field names reads a row's value list by field position.
	/// </summary>
	public class Mapping
	{
		private PropertyDescriptorCollection m_propertyDescs;

		public Mapping(PropertyDescriptorCollection propertyDescs)
		{
			m_propertyDescs = propertyDescs;
		}

		/// <summary>
		/// Field i is read from and written to index i of the row's value list.
		/// </summary>
		internal Mapping(string[] names)
		{
			PropertyDescriptor[] propertyDescs = new PropertyDescriptor[names.Length];
			for (int i = 0; i < names.Length; i++)
			{
				propertyDescs[i] = new FieldDescriptor(names[i], i);
			}
			m_propertyDescs = new PropertyDescriptorCollection(propertyDescs);
		}

		public int FieldCount
		{
			get
			{
				return m_propertyDescs.Count;
			}
		}

		/// <summary>
		/// The field names in source order.
		/// </summary>
		public string[] Names
		{
			get
			{
				string[] names = new string[m_propertyDescs.Count];
				for (int i = 0; i < names.Length; i++)
				{
					names[i] = m_propertyDescs[i].Name;
				}
				return names;
			}
		}

		public PropertyDescriptorCollection GetPropertyDescriptors()
		{
			return m_propertyDescs;
		}

		/// <summary>
		/// Reads one field of a row held as a value list.
		/// </summary>
		private class FieldDescriptor : PropertyDescriptor
		{
			private int m_index;

			public FieldDescriptor(string name, int index) : base(name, null)
			{
				m_index = index;
			}

			public override Type ComponentType
			{
				get
				{
					return typeof(IList);
				}
			}

			public override Type PropertyType
			{
				get
				{
					return typeof(object);
				}
			}

			public override bool IsReadOnly
			{
				get
				{
					return false;
				}
			}

			public override object GetValue(object component)
			{
				return ((IList)component)[m_index];
			}

			public override void SetValue(object component, object value)
			{
				((IList)component)[m_index] = value;
			}

			public override bool CanResetValue(object component)
			{
				return false;
			}

			public override void ResetValue(object component)
			{
			}

			public override bool ShouldSerializeValue(object component)
			{
				return false;
			}
		}
	}
}
