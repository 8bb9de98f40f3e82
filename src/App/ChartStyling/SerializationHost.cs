using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using Dundas.Charting.WinControl;
using Dundas.Charting.WinControl.Utilities;

namespace App.ChartStyling
{
	/// <summary>
	/// Host of a serializer that walks an object's properties: the entry points that save and
	/// load a whole object, its reset before loading, and the rules by which the properties
	/// found by reflection are written as attributes, as elements or not at all.
	/// </summary>
	internal abstract class SerializationHost : SerializerBase
	{
		#region Fields

		// Nesting depth that PropertyXmlSerializer sets for each save and load
		internal int recursionLimit = 300;

		// Values equal to their defaults are written too
		internal bool serializeDefaultValues = false;

		// The names of template items are written too
		internal bool serializeItemNames = false;

		#endregion

		#region Entry points

		/// <summary>
		/// Writes the object to the destination: a stream, a writer or a file name.
		/// </summary>
		public abstract void Serialize(object objectToSerialize, object writer);

		/// <summary>
		/// Reads the object's values from the source: a stream, a reader or a file name.
		/// </summary>
		public abstract void Deserialize(object objectToDeserialize, object reader);

		/// <summary>
		/// Resets the serializable properties of the object to their defaults.
		/// </summary>
		internal void ResetObjectProperties(object objectToReset)
		{
			this.ResetObjectProperties(objectToReset, null, this.GetObjectName(objectToReset));
		}

		/// <summary>
		/// Resets the serializable properties of an object met under the element name in its
		/// parent, through the chart elements' property tables.
		/// </summary>
		protected virtual void ResetObjectProperties(object objectToReset, object parent, string elementName)
		{
			PropertyBinarySerializer.ResetPropertiesRecursive(this, objectToReset, parent, elementName);
		}

		#endregion

		#region Reflected properties

		/// <summary>
		/// True for a property of the saved root object that its framework base class declares
		/// (the control's own properties), which is not written.
		/// </summary>
		internal bool IsExcludedProperty(object objectToSerialize, object parent, PropertyInfo property)
		{
			return parent == null && property.DeclaringType.Assembly != typeof(SerializationHost).Assembly;
		}

		/// <summary>
		/// True for a collection property that is marked to be written as an attribute rather
		/// than as a list of elements.
		/// </summary>
		internal bool IsExcludedCollection(PropertyInfo property, object parent)
		{
			return GetVisibility(parent, property.Name) == SerializationVisibility.Attribute;
		}

		/// <summary>
		/// True for a property written as an attribute: one marked so, or a value type, string,
		/// font, color or image that is not marked as an element.
		/// </summary>
		internal bool IsSimpleProperty(PropertyInfo property, object parent)
		{
			SerializationVisibility? visibility = GetVisibility(parent, property.Name);
			if(visibility.HasValue)
			{
				return visibility.Value != SerializationVisibility.Element;
			}
			Type type = property.PropertyType;
			return !type.IsClass || type == typeof(string) || type == typeof(Font) || type == typeof(Color) || typeof(Image).IsAssignableFrom(type);
		}

		/// <summary>
		/// Visibility that the SerializationVisibility attribute gives the named property of the
		/// object, or null when the property has none.
		/// </summary>
		private static SerializationVisibility? GetVisibility(object obj, string propertyName)
		{
			PropertyDescriptor descriptor = (obj != null) ? TypeDescriptor.GetProperties(obj)[propertyName] : null;
			SerializationVisibilityAttribute attribute = (descriptor != null) ? (SerializationVisibilityAttribute)descriptor.Attributes[typeof(SerializationVisibilityAttribute)] : null;
			return (attribute != null) ? attribute.Visibility : null;
		}

		/// <summary>
		/// Item to fill for an element of a saved list: the item of that name, taken out of the
		/// list (reused is then set), or else a new object of the element's class.
		/// </summary>
		internal object GetListNewItem(IList list, string itemTypeName, ref string itemName, ref bool reused)
		{
			if(itemName != null && itemName.Length > 0)
			{
				foreach(object item in list)
				{
					PropertyInfo nameProperty = item.GetType().GetProperty("Name", typeof(string));
					if(nameProperty != null && (string)nameProperty.GetValue(item, null) == itemName)
					{
						reused = true;
						list.Remove(item);
						return item;
					}
				}
			}
			Type itemType = typeof(Chart).Assembly.GetType(typeof(Chart).Namespace + "." + itemTypeName, false);
			if(itemType == null || itemType.GetConstructor(Type.EmptyTypes) == null)
			{
				throw new InvalidOperationException("Serializer can not create a new item \"" + itemTypeName + "\" for the collection " + list.GetType().ToString());
			}
			return Activator.CreateInstance(itemType);
		}

		#endregion
	}
}
