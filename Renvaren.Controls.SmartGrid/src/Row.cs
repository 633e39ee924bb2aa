/*
 * Wraps one grid row's data object with its height and an optional Mapping. Values are read by
 * position when the data is an IList, by property name through the Mapping's descriptors or the
 * object's own properties, or by Column, which chooses between the two from the column's
 * DataMember. A row whose data is a ColumnCollection acts as the header row.
 */
using System;
using System.Collections;
using System.ComponentModel;

namespace Renvaren.Controls.SmartGrid
{
	public class Row : IWidth
	{
		private int m_height;
		private object m_data;
		private Mapping m_map;

		/// <summary>
		/// Binds any object, whose values are later read through its properties by name.
		/// </summary>
		public static Row BindTo(object data)
		{
			return new Row(SmartGrid.DefaultRowHeight, data, null);
		}

		/// <summary>
		/// The cast selects the IList overload, since a bare null would match IList and Mapping
		/// alike.
		/// </summary>
		public Row() : this((IList)null)
		{
		}

		public Row(int height, IList list) : this(height, list, null)
		{
		}

		internal Row(int height, object data, Mapping map)
		{
			m_height = height;
			m_data = data;
			m_map = map;
		}

		public Row(int count) : this(SmartGrid.DefaultRowHeight, new object[count], null)
		{
		}

		public Row(IList list) : this(SmartGrid.DefaultRowHeight, list, null)
		{
		}

		public Row(IList list, Mapping map) : this(SmartGrid.DefaultRowHeight, list, map)
		{
		}

		/// <summary>
		/// Allocates one empty slot per mapped field.
		/// </summary>
		public Row(Mapping map) : this(SmartGrid.DefaultRowHeight, new object[map.FieldCount], map)
		{
		}

		public string[] StringData
		{
			get
			{
				// A string array is returned as is, missing data gives an empty array, and any
				// other data gives null.
				if (m_data is string[])
				{
					return (string[])m_data;
				}
				else
				{
					if (m_data == null)
					{
						return new string[0];
					}
					else
					{
						return null;
					}
				}
			}
			set
			{
				m_data = value;
			}
		}

		public int Height
		{
			get 
			{
				return m_height;
			}
			set 
			{
				if (m_height != value)
				{
					m_height = value;
				}
			}
		}

		public bool IsHeader
		{
			get 
			{
				return (m_data is ColumnCollection);
			}
		}

		public object this[int index]
		{
			get 
			{
				// Out-of-range indexes or non-list data read as null, and writes to them are
				// ignored.
				if (m_data is IList && index >= 0 && index < ((IList)m_data).Count)
				{
					return ((IList)m_data)[index];
				}
				return null;
			}
			set
			{
				if (m_data is IList && index >= 0 && index < ((IList)m_data).Count)
				{
					((IList)m_data)[index] = value;
				}
			}
		}

		public object this[string name]
		{
			get 
			{
				PropertyDescriptorCollection propertyDescs = null;
				PropertyDescriptor propDesc = null;

				// Mapping descriptors take precedence over the data's own properties; an unknown
				// name or missing data yields null.
				if (m_map != null)
				{
					propertyDescs = m_map.GetPropertyDescriptors();
				}
				else if (m_data != null)
				{
					propertyDescs = TypeDescriptor.GetProperties(m_data);
				}
			
				if (propertyDescs != null)
				{
					propDesc = propertyDescs[name];
				}

				if (propDesc != null)
				{
					return propDesc.GetValue(m_data);
				}
				return null;
			}
			set
			{
				PropertyDescriptorCollection propertyDescs = null;
				PropertyDescriptor propDesc = null;

				if (m_map != null)
				{
					propertyDescs = m_map.GetPropertyDescriptors();
				}
				else if (m_data != null)
				{
					propertyDescs = TypeDescriptor.GetProperties(m_data);
				}
			
				if (propertyDescs != null)
				{
					propDesc = propertyDescs[name];
				}

				if (propDesc != null)
				{
					propDesc.SetValue(m_data, value);
				}
			}
		}

		public object this[Column column]
		{
			get
			{
				if (m_data == null)
				{
					return null;
				}
				// Header rows show the column's header text; otherwise an empty DataMember reads
				// by column position, which is -1, and so reads null, when the column has no
				// Parent.
				if (m_data is ColumnCollection)
				{
					return column.HeaderText;
				}
				else
				{
					if (column.DataMember == "")
					{
						return this[column.Index];
					}
					else
					{
						return this[column.DataMember];
					}
				}
			}
			set
			{
				if (column.DataMember == "")
				{
					this[column.Index] = value;
				}
				else
				{
					this[column.DataMember] = value;
				}
			}
		}
		
		/// <summary>
		/// Rows report their height through IWidth.
		/// </summary>
		int IWidth.GetWidth()
		{
			return m_height;
		}
	}
}
