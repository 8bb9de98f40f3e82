using System;
using System.Xml;
using System.Xml.Serialization;
using System.Collections;
using System.Collections.Generic;

namespace Dundas.Charting.WinControl.Utilities
{
	/// <summary>
	/// Class implements Property Grid Smart Client XML serialization engine.
	/// </summary>
	internal class SmartClientXmlFormatSerializer : App.ChartStyling.PropertyXmlSerializer
	{
        #region Implementation of SerializerBase abstract methods

        /// <summary>
        /// Resets object properties.
        /// </summary>
        /// <param name="objectToReset">Object to reset its properties.</param>
        /// <param name="parent">Parent object.</param>
        /// <param name="elementName">Serialization element name.</param>
        protected override void ResetObjectProperties(
            object objectToReset, 
            object parent,
            string elementName)
        {
            // Resetting is shared with the binary format so that both give the same defaults
            // before loading.
            App.ChartStyling.PropertyBinarySerializer.ResetPropertiesRecursive(
                this, 
                objectToReset, 
                parent,
                elementName);
        }

        /// <summary>
        /// Deserializes specified object.
        /// </summary>
		/// <param name="objectToDeserialize">Object to deserialize.</param>
		/// <param name="parent">Parent object.</param>
		/// <param name="elementName">Serialized element name.</param>
		/// <param name="xmlParentNode">Xml parent node.</param>
		/// <param name="xmlDocument">Xml serialization document.</param>
        /// <returns>Numbers of deserialized properties.</returns>
        protected override int DeserializeObject(
            object objectToDeserialize,
            object parent,
            string elementName,
            XmlNode xmlParentNode,
            XmlDocument xmlDocument)
        {
            // A null target loads nothing and reports zero properties.
            int serializedPropertyCount = 0;
            if (objectToDeserialize == null)
            {
                return serializedPropertyCount;
            }

            // Load all propeties of the element
            foreach (XmlAttribute xmlPropertyNode in xmlParentNode.Attributes)
            {
                // The template tag is bookkeeping written by SerializeObject, not a property, so
                // it must never be passed to SetPropertyValue.
                if (xmlPropertyNode.Name != "_Template_" &&
                    IsSerializableContent(xmlPropertyNode.Name, objectToDeserialize))
                {
                    SmartClientSerializerHelper.SetPropertyValue(
                        objectToDeserialize,
                        GetStringHashCode(xmlPropertyNode.Name),
                        xmlPropertyNode.Value,
                        null);

                    ++serializedPropertyCount;
                }
            }

            // Templating code
            if (TemplateMode)
            {
                if (objectToDeserialize is IList)
                {
                    // Because of all the complex conversion templates become inconsistent,
                    // and consequential deserializing might throw some exceptions.
                    if (xmlParentNode.FirstChild != null &&
                        xmlParentNode.FirstChild.Attributes["_Template_"] != null)
                    {
                        // For collections we need to use deserialization in a little bit different manner, 
                        // because template loaded by PropertyGrid with all three will apply the main template to all 
                        // collection items. So we have to take index attribute also into account.
                        int listItemIndex = 0;
                        // In template mode the collection is not rebuilt. Only items it already
                        // holds are updated from the template nodes, and items with no matching
                        // node are left as they are.
                        foreach (object itemInCollection in (IList)objectToDeserialize)
                        {
                            // Search for appropriate node
                            XmlNode xmlItemNode = null;
                            foreach (XmlNode node in xmlParentNode.ChildNodes)
                            {
                                // Every child node is expected to carry the template attribute
                                // here. A child without it makes this lookup return null, and
                                // reading its Value then throws.
                                string indexValue = node.Attributes["_Template_"].Value;
                                if (indexValue != null && indexValue.Length > 0)
                                {
                                    // If we detect that attribute has value All it means it's default node.
                                    // In case if the actual node will be not found, this one will be selected as the proper one 
                                    if (indexValue == "All")
                                    {
                                        // A node tagged "All" ends the search as soon as it is
                                        // reached, so an "All" node placed before a matching
                                        // indexed node wins over it.
                                        xmlItemNode = node;
                                        break;
                                    }
                                    else
                                    {

                                        int number = listItemIndex;
                                        // Wraps the item position into the range of child-node
                                        // indexes. With 3 child nodes, item 4 becomes 1 and item 5
                                        // becomes 2, so a template saved from a shorter list
                                        // repeats across a longer one.
                                        while (number > xmlParentNode.ChildNodes.Count - 1)
                                        {
                                            number -= xmlParentNode.ChildNodes.Count;
                                        }

                                        // int.Parse throws on a tag that is neither "All" nor a
                                        // whole number.
                                        int templateIndex = int.Parse(indexValue);
                                        if (templateIndex == number)
                                        {
                                            xmlItemNode = node;
                                            break;
                                        }
                                    }
                                }
                            }

                            // If proper node found deserialize it.
                            if (xmlItemNode != null)
                            {
                                this.DeserializeObject(
                                    itemInCollection,
                                    objectToDeserialize,
                                    string.Empty,
                                    xmlItemNode,
                                    xmlDocument);
                            }

                            // Increment index e the end of each iteration
                            ++listItemIndex;
                        }

                        // Return immediately to avoid further deserialization
                        return 0;
                    }
                }
            }

            // Load all child nodes
            foreach (XmlNode xmlNode in xmlParentNode.ChildNodes)
            {
				if(objectToDeserialize is IList)
				{
					bool extraDataObject = false;
					string itemName = string.Empty;
					if(xmlNode.Attributes["Name"] != null)
					{
						itemName = xmlNode.Attributes["Name"].Value;
					}
					// The item is created from the element name, and the Name attribute is passed
					// by reference because the helper may change it.
					object newObject = SmartClientSerializerHelper.GetNewListItem(objectToDeserialize, GetStringHashCode(xmlNode.Name), ref itemName, ref extraDataObject);
					int objectPropertyCount = this.DeserializeObject(newObject, objectToDeserialize, string.Empty, xmlNode, xmlDocument);
					serializedPropertyCount += objectPropertyCount;

					// An item whose node set no properties is dropped unless the helper marked it
					// as extra data. This keeps empty elements from adding blank items to the
					// list.
					if(objectPropertyCount>0 || extraDataObject)
					{
						((IList)objectToDeserialize).Add(newObject);
					}
				}
				else
				{
					object nodeObject = SmartClientSerializerHelper.GetPropertyObjectByName(objectToDeserialize, GetStringHashCode(xmlNode.Name));
					if(nodeObject != null)
					{
						// The element name is passed on so nested resets and lookups can tell
						// which property of the parent they belong to.
						serializedPropertyCount += this.DeserializeObject(nodeObject, objectToDeserialize, xmlNode.Name, xmlNode, xmlDocument);
					}
					else
					{
						// Outside lists, every child element has to match a property object. An
						// unknown element stops the whole load instead of being skipped.
						throw (new InvalidOperationException("Can't deserialize property " + xmlNode.Name + " in object " + objectToDeserialize.GetType()));
					}
				}
			}
            return serializedPropertyCount;
        }

        /// <summary>
        /// Serializes specified object.
        /// </summary>
		/// <param name="objectToSerialize">Object to serialize.</param>
		/// <param name="parent">Parent object.</param>
		/// <param name="elementName">Element name.</param>
		/// <param name="xmlParentNode">Xml parent node.</param>
		/// <param name="xmlDocument">Xml serialization document.</param>
        protected override void SerializeObject(
            object objectToSerialize,
            object parent,
            string elementName,
            XmlNode xmlParentNode,
			XmlDocument xmlDocument)
        {
            // Exit if there is nothing to serialize
            if(objectToSerialize == null)
            {
                return;
            }

			// If we found a collection then serialize it properly. 
			if(objectToSerialize is ICollection)
			{
				// Collections are written by SerializeCollection and get no element of their own
				// here.
				this.SerializeCollection(objectToSerialize, elementName, xmlParentNode, xmlDocument);
				return;
			}
			// Create XML node for the object
			XmlNode xmlNode = xmlDocument.CreateElement(elementName);
			xmlParentNode.AppendChild(xmlNode);

            bool doNotSerializeName = false;

            // If we're in templating mode (so serialization is used to create a template),
            // then we add to the node index of the object in parent's list
            if ( this.TemplateMode == true && parent is IList)
            {
                XmlAttribute templateAttribute = xmlDocument.CreateAttribute("_Template_");
                // A single item in its list is tagged "All", so on load its style is applied to
                // every item of the target list. Items in a longer list are tagged with their own
                // position.
                if (((IList)parent).Count == 1)
                {
                    // Default: we should consider the object index as universal (All)
                    templateAttribute.Value = "All";

                }
                else
                {
                    // If there are several list items of the same type we need to specify index for each item
                    int index = ((IList)parent).IndexOf(objectToSerialize);
                    // IndexOf gives the first equal item, so two items that compare equal both get
                    // the lower index.
                    templateAttribute.Value = index.ToString();
                }

                xmlNode.Attributes.Append(templateAttribute);

                // Skip serialization of the text. It's impossible at that moment to convert back
                // serialized data during loading
                doNotSerializeName = true;
            }

            // Save all object properties
			SerializableProperties[] properties = SmartClientSerializerHelper.GetPropertiesID(objectToSerialize);
			foreach(SerializableProperties propertyID in properties)
            {
                // We respect non-serialization of the Name for the templating code
                if (doNotSerializeName == true && propertyID == SerializableProperties.Name)
                {
                    continue;
                }

				string elementValue = propertyID.ToString();
				// The property is looked up by the numeric ID of its enum value, while its enum
				// name is used as the XML name, so load and save must use the same ID mapping.
				object propertyObject = SmartClientSerializerHelper.GetPropertyObjectByName(objectToSerialize, (short)propertyID);
				if(propertyObject is IList)
				{
					this.SerializeCollection(propertyObject, elementValue, xmlNode, xmlDocument);
				}
				else
				{
					if(SmartClientSerializerHelper.SerializeAsAttribute(objectToSerialize, (short)propertyID))
					{
						if(IsSerializableContent(elementValue, objectToSerialize))
						{
							this.SerializeProperty(
								SmartClientSerializerHelper.GetPropertyValue(objectToSerialize, (short)propertyID),
								objectToSerialize,
								elementValue,
								(short)propertyID,
								xmlNode,
								xmlDocument);
						}
					}
					else
					{
						this.SerializeObject(propertyObject, objectToSerialize, elementValue, xmlNode, xmlDocument);
					}
				}
			}
		}

		/// <summary>
		/// Serializes specified property as an attribute.
		/// </summary>
		/// <param name="objectToSerialize">Object to serialize as an attribute.</param>
		/// <param name="parent">Parent object.</param>
		/// <param name="elementName">Element name.</param>
		/// <param name="propertyID">Property ID.</param>
		/// <param name="xmlParentNode">Xml parent node.</param>
		/// <param name="xmlDocument">Xml serialization document.</param>
        protected virtual void SerializeProperty(
            object objectToSerialize, 
            object parent,
            string elementName, 
            short propertyID,
            XmlNode xmlParentNode,
			XmlDocument xmlDocument)
        {
            // Skip non-serializable properties and properties below the current level
            if(objectToSerialize == null || parent == null) 
            {
                return;
            }

            // Check if object should be serialized
			bool serialize = true;
            // The property is skipped only when a ShouldSerialize-style method exists and returns
            // false. When no such method exists, the value goes on to the default check.
            if(SmartClientSerializerHelper.CallResetShouldSerializePropertyMethod(parent, propertyID, false, out serialize) && !serialize)
            {
                return;
            }

			// Get and compare default and current values
			object defaultValue = SmartClientSerializerHelper.GetPropertyDefaultValue(parent, propertyID);
            object value = SmartClientSerializerHelper.GetPropertyValue(parent, propertyID);
            // Values equal to their declared default are not written, which keeps the XML small. A
            // property with no default is always written. The current value must not be null here,
            // since Equals is called on it.
            if(!(defaultValue == null) && value.Equals(defaultValue))
            {
				return;
            }

			// Create attribute and add it
			XmlAttribute xmlAttribute = xmlDocument.CreateAttribute(elementName);
			// Uses the same value-to-string conversion as the binary serializer so that both
			// formats read values back the same way.
			xmlAttribute.Value = App.ChartStyling.PropertyBinarySerializer.ValueToString(this, objectToSerialize);
			xmlParentNode.Attributes.Append(xmlAttribute);
        }

        #endregion 
	}
}
