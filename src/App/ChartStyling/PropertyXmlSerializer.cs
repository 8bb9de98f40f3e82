/*
 * Writes an object graph to XML by reflecting over its public properties, and reads such XML back
 * onto an existing object. Serialize builds the tree in memory: SerializeObject turns each object
 * into an element, SerializeProperty turns simple values into attributes through
 * ConvertValueToString, SerializeCollection wraps list items, and RemoveEmptyNodes prunes the
 * result before saving. Deserialize loads the document and walks it with DeserializeObject, which
 * sets attributes through SetPropertyValue and descends into child elements through existing
 * property values or new list items. Both directions share the inherited settings, such as
 * template mode, default-value handling, exclusion checks and tolerance of unknown names.
 */
namespace App.ChartStyling
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Reflection;
    using System.Xml;

    /// <summary>
    /// Hides or skips members by their visibility attribute, default values and the inherited
    /// exclusion checks. Values are read and written with the invariant culture.
    /// </summary>
    internal class PropertyXmlSerializer : SerializationHost
    {

        /// <summary>
        /// The four typed entry points only pick the overload target. All of them end in Serialize,
        /// which decides the output kind from the runtime type of the writer.
        /// </summary>
        public void SerializeToStream(object objectToSerialize, Stream stream)
        {
            Serialize(objectToSerialize, stream);
        }

        public void SerializeToXmlWriter(object objectToSerialize, XmlWriter xmlWriter)
        {
            Serialize(objectToSerialize, xmlWriter);
        }

        public void SerializeToTextWriter(object objectToSerialize, TextWriter textWriter)
        {
            Serialize(objectToSerialize, textWriter);
        }

        public void SerializeToFile(object objectToSerialize, string fileName)
        {
            Serialize(objectToSerialize, fileName);
        }

        /// <summary>
        /// Both arguments must be non-null, and the writer must be a Stream, TextWriter, XmlWriter
        /// or string (a file path). Any other writer throws ArgumentException before any XML is
        /// built.
        /// </summary>
        public override void Serialize(object objectToSerialize, object writer)
        {
            if (objectToSerialize == null)
            {
                throw new ArgumentNullException(StringDecoder.Decode("ᓘᓋᓓᓎᓌᓝᒽᓘᒼᓎᓛᓒᓊᓕᓒᓣᓎ"));
            }
            if (writer == null)
            {
                throw new ArgumentNullException(StringDecoder.Decode("ᓠᓛᓒᓝᓎᓛ"));
            }
            if (((!(writer is Stream) && !(writer is TextWriter)) && !(writer is XmlWriter)) && !(writer is string))
            {
                throw new ArgumentException(StringDecoder.Decode("ᒲᓗᓟᓊᓕᓒᓍᒉᓝᓢᓙᓎᒉᓘᓏᒉᓠᓛᓒᓝᓎᓛᒉᓘᓋᓓᓎᓌᓝᒗᒉᒬᓊᓗᒉᓋᓎᒉᒼᓝᓛᓎᓊᓖᒕᒉᒽᓎᓡᓝᓀᓛᓒᓝᓎᓛᒕᒉᓁᓖᓕᓀᓛᓒᓝᓎᓛᒉᓘᓛᒉᒼᓝᓛᓒᓗᓐᒉᒑᓏᓒᓕᓎᒉᓗᓊᓖᓎᒒ"), StringDecoder.Decode("ᓠᓛᓒᓝᓎᓛ"));
            }
            // The graph is first built under a document fragment, and the fragment is then
            // appended to the document. Its top element becomes the document element.
            XmlDocument node = new XmlDocument();
            // Resets the inherited recursion limit at the start of every run.
            this.recursionLimit = 300;
            XmlDocumentFragment fragment = node.CreateDocumentFragment();
            // The root has no parent object, so it skips the parent-based visibility check in
            // SerializeObject. Its element name comes from GetObjectName.
            this.SerializeObject(objectToSerialize, null, this.GetObjectName(objectToSerialize), fragment, node);
            node.AppendChild(fragment);
            // Pruning runs on the finished tree, before any output, so empty elements never reach
            // the writer.
            this.RemoveEmptyNodes(node);
            // Stream, TextWriter, XmlWriter and string are unrelated types, so exactly one of
            // these branches saves. A stream is flushed and then rewound to position 0, so a
            // caller reading the same stream starts at the first byte of the XML. This requires a
            // seekable stream.
            if (writer is Stream)
            {
                node.Save((Stream)writer);
                ((Stream)writer).Flush();
                ((Stream)writer).Seek(0L, SeekOrigin.Begin);
            }
            if (writer is string)
            {
                // XmlDocument.Save with a string writes to the file at that path.
                node.Save((string)writer);
            }
            if (writer is XmlWriter)
            {
                node.Save((XmlWriter)writer);
            }
            if (writer is TextWriter)
            {
                node.Save((TextWriter)writer);
            }
        }

        /// <summary>
        /// A null object writes nothing. Collections are handed to SerializeCollection. Any other
        /// object becomes one element, which holds its simple properties as attributes and its
        /// complex or collection properties as child elements built by recursion.
        /// </summary>
        protected virtual void SerializeObject(object objectToSerialize, object parent, string elementName, XmlNode xmlParentNode, XmlDocument xmlDocument)
        {
            if (objectToSerialize != null)
            {
                Dundas.Charting.WinControl.Utilities.SerializationVisibilityAttribute attribute;
                // The parent is checked rather than the object itself, because the visibility
                // attribute sits on the parent's property that holds this value. A hidden property
                // returns before any element is created.
                if (parent != null)
                {
                    PropertyDescriptor descriptor = TypeDescriptor.GetProperties(parent)[elementName];
                    if (descriptor != null)
                    {
                        attribute = (Dundas.Charting.WinControl.Utilities.SerializationVisibilityAttribute)descriptor.Attributes[typeof(Dundas.Charting.WinControl.Utilities.SerializationVisibilityAttribute)];
                        if ((attribute != null) && (attribute.Visibility == Dundas.Charting.WinControl.Utilities.SerializationVisibility.Hidden))
                        {
                            return;
                        }
                    }
                }
                if (objectToSerialize is ICollection)
                {
                    this.SerializeCollection(objectToSerialize, elementName, xmlParentNode, xmlDocument);
                }
                else
                {
                    XmlNode newChild = xmlDocument.CreateElement(elementName);
                    xmlParentNode.AppendChild(newChild);
                    bool isTemplateItem = false;
                    // In template mode, each item of a list parent is tagged with an attribute. A
                    // list of exactly one item gets a fixed value; otherwise the tag is the item's
                    // position, so in a three-item list the last item gets "2". IndexOf returns
                    // the first match, so equal items share the same index.
                    if (this.TemplateMode)
                    {
                        if (parent is IList)
                        {
                            XmlAttribute node = xmlDocument.CreateAttribute(StringDecoder.Decode("ᓈᒽᓎᓖᓙᓕᓊᓝᓎᓈ"));
                            if (((IList)parent).Count == 1)
                            {
                                node.Value = StringDecoder.Decode("ᒪᓕᓕ");
                            }
                            else
                            {
                                int index = ((IList)parent).IndexOf(objectToSerialize);
                                node.Value = index.ToString();
                            }
                            newChild.Attributes.Append(node);
                            isTemplateItem = true;
                        }
                    }
                    // Only public instance properties are visited, in the order reflection returns
                    // them.
                    PropertyInfo[] properties = objectToSerialize.GetType().GetProperties();
                    if (properties != null)
                    {
                        foreach (PropertyInfo property in properties)
                        {
                            // Inside a template item, a property with one specific decoded name is
                            // skipped unless serializeItemNames is set.
                            if (!isTemplateItem || !(property.Name == StringDecoder.Decode("ᒷᓊᓖᓎ")) || this.serializeItemNames)
                            {
                                // A property with one specific decoded name is always processed,
                                // even when IsExcludedProperty would exclude it.
                                if (!this.IsExcludedProperty(objectToSerialize, parent, property) || (property.Name == StringDecoder.Decode("ᒬᓜᓜᒬᓕᓊᓜᓜ")))
                                {
                                    // Readable properties whose type implements the interface
                                    // named by the decoded string take the collection path, unless
                                    // IsExcludedCollection rejects them. Such properties need no
                                    // setter, because the existing collection instance is what
                                    // gets written.
                                    if ((property.CanRead && (property.PropertyType.GetInterface(StringDecoder.Decode("ᒲᒬᓘᓕᓕᓎᓌᓝᓒᓘᓗ"), true) != null)) && !this.IsExcludedCollection(property, objectToSerialize))
                                    {
                                        bool serializeCollection = true;
                                        if (objectToSerialize != null)
                                        {
                                            PropertyDescriptor propertyDescriptor = TypeDescriptor.GetProperties(objectToSerialize)[property.Name];
                                            if (propertyDescriptor != null)
                                            {
                                                Dundas.Charting.WinControl.Utilities.SerializationVisibilityAttribute visibilityAttribute = (Dundas.Charting.WinControl.Utilities.SerializationVisibilityAttribute)propertyDescriptor.Attributes[typeof(Dundas.Charting.WinControl.Utilities.SerializationVisibilityAttribute)];
                                                if ((visibilityAttribute != null) && (visibilityAttribute.Visibility == Dundas.Charting.WinControl.Utilities.SerializationVisibility.Hidden))
                                                {
                                                    serializeCollection = false;
                                                }
                                            }
                                        }
                                        // With serializeDefaultValues off, a parameterless method
                                        // on the object, named by a decoded prefix plus the
                                        // property name, can veto the collection. Only a boolean
                                        // false result vetoes it; a non-boolean result or a
                                        // missing method leaves the collection in.
                                        if (serializeCollection && !this.serializeDefaultValues)
                                        {
                                            MethodInfo method = objectToSerialize.GetType().GetMethod(StringDecoder.Decode("ᒼᓑᓘᓞᓕᓍᒼᓎᓛᓒᓊᓕᓒᓣᓎ") + property.Name);
                                            if (method != null)
                                            {
                                                object result = method.Invoke(objectToSerialize, null);
                                                if ((result is bool) && !((bool)result))
                                                {
                                                    serializeCollection = false;
                                                }
                                            }
                                        }
                                        if (serializeCollection)
                                        {
                                            this.SerializeCollection(property.GetValue(objectToSerialize, null), property.Name, newChild, xmlDocument);
                                        }
                                    }
                                    else if ((property.CanRead && property.CanWrite) && (property.Name != StringDecoder.Decode("ᒲᓝᓎᓖ")))
                                    {
                                        // Every other property needs both a getter and a setter,
                                        // and one specific decoded name is excluded. Simple
                                        // properties become attributes, subject to
                                        // IsSerializableContent. Complex properties recurse as
                                        // child elements, with this object as their parent.
                                        if (this.IsSimpleProperty(property, objectToSerialize))
                                        {
                                            if (this.IsSerializableContent(property.Name, objectToSerialize))
                                            {
                                                this.SerializeProperty(property.GetValue(objectToSerialize, null), objectToSerialize, property.Name, newChild, xmlDocument);
                                            }
                                        }
                                        else
                                        {
                                            this.SerializeObject(property.GetValue(objectToSerialize, null), objectToSerialize, property.Name, newChild, xmlDocument);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Non-collections are ignored. Each item's element name comes from GetObjectName(item).
        /// The collection is passed as the parent, which is what lets the template-mode tagging in
        /// SerializeObject see an IList.
        /// </summary>
        protected virtual void SerializeCollection(object objectToSerialize, string elementName, XmlNode xmlParentNode, XmlDocument xmlDocument)
        {
            if (objectToSerialize is ICollection)
            {
                XmlNode newChild = xmlDocument.CreateElement(elementName);
                xmlParentNode.AppendChild(newChild);
                // Items are written in enumeration order. The template-mode index tags depend on
                // that order matching IndexOf.
                foreach (object item in (ICollection)objectToSerialize)
                {
                    this.SerializeObject(item, objectToSerialize, this.GetObjectName(item), newChild, xmlDocument);
                }
            }
        }

        /// <summary>
        /// A null value or a missing parent writes nothing. If the parent has no property
        /// descriptor by this name, the value is written without default or visibility checks.
        /// </summary>
        protected virtual void SerializeProperty(object objectToSerialize, object parent, string elementName, XmlNode xmlParentNode, XmlDocument xmlDocument)
        {
            if ((objectToSerialize != null) && (parent != null))
            {
                PropertyDescriptor descriptor = TypeDescriptor.GetProperties(parent)[elementName];
                if (descriptor != null)
                {
                    // The default check comes first. A DefaultValueAttribute is compared with
                    // Equals, so a value equal to the declared default is dropped. Only properties
                    // without that attribute fall back to the decoded-prefix method on the parent,
                    // whose boolean false result drops the value.
                    if (!this.serializeDefaultValues)
                    {
                        DefaultValueAttribute attribute = (DefaultValueAttribute)descriptor.Attributes[typeof(DefaultValueAttribute)];
                        if (attribute != null)
                        {
                            if (objectToSerialize.Equals(attribute.Value))
                            {
                                return;
                            }
                        }
                        else
                        {
                            MethodInfo method = parent.GetType().GetMethod(StringDecoder.Decode("ᒼᓑᓘᓞᓕᓍᒼᓎᓛᓒᓊᓕᓒᓣᓎ") + elementName);
                            if (method != null)
                            {
                                object result = method.Invoke(parent, null);
                                if ((result is bool) && !((bool)result))
                                {
                                    return;
                                }
                            }
                        }
                    }
                    // Visibility is checked only after the default checks, so a hidden property
                    // returns even when its value differs from the default.
                    Dundas.Charting.WinControl.Utilities.SerializationVisibilityAttribute visibilityAttribute = (Dundas.Charting.WinControl.Utilities.SerializationVisibilityAttribute)descriptor.Attributes[typeof(Dundas.Charting.WinControl.Utilities.SerializationVisibilityAttribute)];
                    if ((visibilityAttribute != null) && (visibilityAttribute.Visibility == Dundas.Charting.WinControl.Utilities.SerializationVisibility.Hidden))
                    {
                        return;
                    }
                }
                // The attribute is named after the property, which is the same name
                // SetPropertyValue looks up when reading it back.
                XmlAttribute node = xmlDocument.CreateAttribute(elementName);
                node.Value = this.ConvertValueToString(objectToSerialize, parent, elementName);
                xmlParentNode.Attributes.Append(node);
            }
        }

        /// <summary>
        /// Types with dedicated string forms are tested first, and string is returned unchanged.
        /// Otherwise the property's TypeConverter is used with the invariant culture, so a double
        /// 1.5 is written as "1.5" whatever the thread culture. ToString is the last resort.
        /// </summary>
        protected string ConvertValueToString(object value, object parent, string propertyName)
        {
            if (value is string)
            {
                return (string)value;
            }
            if (value is Font)
            {
                return SerializationHost.FontToString((Font)value);
            }
            if (value is Color)
            {
                return SerializationHost.ColorTypeConverter.ConvertToString(null, CultureInfo.InvariantCulture, value);
            }
            if (value is Color[])
            {
                return ColorArrayConverter.FormatColors((Color[])value);
            }
            if (value is Image)
            {
                return SerializationHost.ImageToString((Image)value);
            }
            PropertyDescriptor descriptor = TypeDescriptor.GetProperties(parent)[propertyName];
            if (((descriptor != null) && (descriptor.Converter != null)) && descriptor.Converter.CanConvertTo(typeof(string)))
            {
                return descriptor.Converter.ConvertToString(null, CultureInfo.InvariantCulture, value);
            }
            return value.ToString();
        }

        /// <summary>
        /// Cleans children depth-first, before testing them, so a parent whose only children were
        /// empty becomes empty itself and is removed in the same pass.
        /// </summary>
        private void RemoveEmptyNodes(XmlNode parentNode)
        {
            for (int i = 0; i < parentNode.ChildNodes.Count; i++)
            {
                this.RemoveEmptyNodes(parentNode.ChildNodes[i]);
                XmlNode node = parentNode.ChildNodes[i];
                // The document element, whose parent is the XmlDocument, is never removed by this
                // test. Other elements with no children and no attributes are removed. The index
                // is stepped back so the next sibling, now moved into slot i, is not skipped.
                if (((node.ParentNode != null) && !(node.ParentNode is XmlDocument)) && !node.HasChildNodes)
                {
                    if ((node.Attributes == null) || (node.Attributes.Count == 0))
                    {
                        parentNode.RemoveChild(parentNode.ChildNodes[i]);
                        i--;
                    }
                }
                // An element whose only content is the template tag carries no data, so it is
                // removed as well.
                if ((!node.HasChildNodes && (node.Attributes.Count == 1)) && (node.Attributes[StringDecoder.Decode("ᓈᒽᓎᓖᓙᓕᓊᓝᓎᓈ")] != null))
                {
                    parentNode.RemoveChild(parentNode.ChildNodes[i]);
                    i--;
                }
            }
        }

        /// <summary>
        /// These wrappers mirror the serialize entry points. Deserialize works out the input kind
        /// from the reader's runtime type.
        /// </summary>
        public void DeserializeFromStream(object objectToDeserialize, Stream stream)
        {
            Deserialize(objectToDeserialize, stream);
        }

        public void DeserializeFromXmlReader(object objectToDeserialize, XmlReader xmlReader)
        {
            Deserialize(objectToDeserialize, xmlReader);
        }

        public void DeserializeFromTextReader(object objectToDeserialize, TextReader textReader)
        {
            Deserialize(objectToDeserialize, textReader);
        }

        public void DeserializeFromFile(object objectToDeserialize, string fileName)
        {
            Deserialize(objectToDeserialize, fileName);
        }

        /// <summary>
        /// Values are applied to an existing object, not to a new one. The same null and type
        /// checks as Serialize apply, with a string read as a file path or URL.
        /// </summary>
        public override void Deserialize(object objectToDeserialize, object reader)
        {
            if (objectToDeserialize == null)
            {
                throw new ArgumentNullException(StringDecoder.Decode("ᓘᓋᓓᓎᓌᓝᒽᓘᒭᓎᓜᓎᓛᓒᓊᓕᓒᓣᓎ"));
            }
            if (reader == null)
            {
                throw new ArgumentNullException(StringDecoder.Decode("ᓛᓎᓊᓍᓎᓛ"));
            }
            if (((!(reader is Stream) && !(reader is TextReader)) && !(reader is XmlReader)) && !(reader is string))
            {
                throw new ArgumentException(StringDecoder.Decode("ᒲᓗᓟᓊᓕᓒᓍᒉᓝᓢᓙᓎᒉᓘᓏᒉᓛᓎᓊᓍᓎᓛᒉᓘᓋᓓᓎᓌᓝᒗᒉᒬᓊᓗᒉᓋᓎᒉᒼᓝᓛᓎᓊᓖᒕᒉᒽᓎᓡᓝᒻᓎᓊᓍᓎᓛᒕᒉᓁᓖᓕᒻᓎᓊᓍᓎᓛᒉᓘᓛᒉᒼᓝᓛᓒᓗᓐᒉᒑᓏᓒᓕᓎᒉᓗᓊᓖᓎᒒ"), StringDecoder.Decode("ᓛᓎᓊᓍᓎᓛ"));
            }
            XmlDocument node = new XmlDocument();
            // With no resolver, XmlDocument resolves no external DTDs or entities while loading.
            node.XmlResolver = null;
            this.recursionLimit = 300;
            if (reader is Stream)
            {
                node.Load((Stream)reader);
            }
            if (reader is string)
            {
                node.Load((string)reader);
            }
            if (reader is XmlReader)
            {
                node.Load((XmlReader)reader);
            }
            if (reader is TextReader)
            {
                node.Load((TextReader)reader);
            }
            // When ResetWhenLoading is set, ResetObjectProperties runs on the target after the XML
            // has loaded and before any value is applied. A load failure therefore leaves the
            // object untouched.
            if (this.ResetWhenLoading)
            {
                this.ResetObjectProperties(objectToDeserialize);
            }
            // Starts at the document element. The root's own attributes are applied to the target,
            // with no element-name check against the object.
            this.DeserializeObject(objectToDeserialize, null, this.GetObjectName(objectToDeserialize), node.DocumentElement, node);
        }

        /// <summary>
        /// Returns how many attribute values were applied at this node and below. List handling
        /// uses the count to decide whether a new item carried any data.
        /// </summary>
        protected virtual int DeserializeObject(object objectToDeserialize, object parent, string elementName, XmlNode xmlParentNode, XmlDocument xmlDocument)
        {
            int count = 0;
            if (objectToDeserialize != null)
            {
                // The template tag is not a property, so it is never passed to SetPropertyValue.
                // Every other attribute that passes IsSerializableContent is applied and counted.
                foreach (XmlAttribute attribute in xmlParentNode.Attributes)
                {
                    if ((attribute.Name != StringDecoder.Decode("ᓈᒽᓎᓖᓙᓕᓊᓝᓎᓈ")) && this.IsSerializableContent(attribute.Name, objectToDeserialize))
                    {
                        this.SetPropertyValue(objectToDeserialize, attribute.Name, attribute.Value);
                        count++;
                    }
                }
                // In template mode, when the first child carries the template tag, the children
                // are treated as templates applied to the list's existing items, and no items are
                // added. This branch returns 0, so values applied through templates are not
                // counted.
                if ((this.TemplateMode && (objectToDeserialize is IList)) && (xmlParentNode.FirstChild.Attributes[StringDecoder.Decode("ᓈᒽᓎᓖᓙᓕᓊᓝᓎᓈ")] != null))
                {
                    int itemIndex = 0;
                    IEnumerator enumerator = ((IList)objectToDeserialize).GetEnumerator();
                    try
                    {
                        while (enumerator.MoveNext())
                        {
                            object item = enumerator.Current;
                            XmlNode templateNode = null;
                            foreach (XmlNode childNode in xmlParentNode.ChildNodes)
                            {
                                // The first child that matches wins. A child with the fixed value
                                // matches every item. Otherwise the item index is wrapped by the
                                // child count; with three children, item 7 becomes 4 and then 1,
                                // and it matches the child tagged "1".
                                string templateValue = childNode.Attributes[StringDecoder.Decode("ᓈᒽᓎᓖᓙᓕᓊᓝᓎᓈ")].Value;
                                if ((templateValue != null) && (templateValue.Length > 0))
                                {
                                    if (templateValue == StringDecoder.Decode("ᒪᓕᓕ"))
                                    {
                                        templateNode = childNode;
                                        break;
                                    }
                                    int wrappedIndex = itemIndex;
                                    while (wrappedIndex > (xmlParentNode.ChildNodes.Count - 1))
                                    {
                                        wrappedIndex -= xmlParentNode.ChildNodes.Count;
                                    }
                                    int templateIndex = int.Parse(templateValue);
                                    if (templateIndex == wrappedIndex)
                                    {
                                        templateNode = childNode;
                                        break;
                                    }
                                }
                            }
                            if (templateNode != null)
                            {
                                // The item is updated in place from its template node, with the
                                // list as its parent.
                                this.DeserializeObject(item, objectToDeserialize, StringDecoder.Decode(""), templateNode, xmlDocument);
                            }
                            itemIndex++;
                        }
                        return 0;
                    }
                    finally
                    {
                        // Disposes the enumerator by hand, just as foreach would.
                        IDisposable disposable = enumerator as IDisposable;
                        if (disposable != null)
                        {
                            disposable.Dispose();
                        }
                    }
                }
                // New list items are inserted from position 0 in document order, ahead of any
                // items already in the list.
                int insertIndex = 0;
                foreach (XmlNode childNode in xmlParentNode.ChildNodes)
                {
                    if (objectToDeserialize is IList)
                    {
                        string itemName = null;
                        if (childNode.Attributes[StringDecoder.Decode("ᒷᓊᓖᓎ")] != null)
                        {
                            itemName = childNode.Attributes[StringDecoder.Decode("ᒷᓊᓖᓎ")].Value;
                        }
                        bool reuseItem = false;
                        // GetListNewItem supplies the object to fill, given the element name and
                        // any item-name attribute. It may update both the name and the reuse flag
                        // through its ref parameters.
                        object newItem = this.GetListNewItem((IList)objectToDeserialize, childNode.Name, ref itemName, ref reuseItem);
                        int itemCount = this.DeserializeObject(newItem, objectToDeserialize, StringDecoder.Decode(""), childNode, xmlDocument);
                        count += itemCount;
                        // A new item is kept only if at least one value was applied to it, or if
                        // GetListNewItem set the reuse flag. An element with no usable attributes
                        // below it therefore adds nothing.
                        if ((itemCount > 0) || reuseItem)
                        {
                            ((IList)objectToDeserialize).Insert(insertIndex++, newItem);
                        }
                    }
                    else
                    {
                        // For non-list objects, a child element must name a property. Its current
                        // value is filled in place, so a null value skips the subtree, and its
                        // count is added to the total. An unknown name throws unless
                        // IgnoreUnknownAttributes is set.
                        PropertyDescriptor descriptor = TypeDescriptor.GetProperties(objectToDeserialize)[childNode.Name];
                        if (descriptor != null)
                        {
                            object propertyValue = descriptor.GetValue(objectToDeserialize);
                            count += this.DeserializeObject(propertyValue, objectToDeserialize, childNode.Name, childNode, xmlDocument);
                        }
                        else if (!this.IgnoreUnknownAttributes)
                        {
                            throw new InvalidOperationException(StringDecoder.Decode("ᒬᓊᓗᒐᓝᒉᓍᓎᓜᓎᓛᓒᓊᓕᓒᓣᓎᒉᓙᓛᓘᓙᓎᓛᓝᓢᒗᒉᒾᓗᓔᓗᓘᓠᓗᒉᓙᓛᓘᓙᓎᓛᓝᓢᒉᓗᓊᓖᓎᒉᒋ") + childNode.Name + StringDecoder.Decode("ᒋᒉᓒᓗᒉᓘᓋᓓᓎᓌᓝᒉ") + objectToDeserialize.GetType().ToString());
                        }
                    }
                }
            }
            return count;
        }

        /// <summary>
        /// Looks up a public property by the attribute name. An unknown name throws unless
        /// IgnoreUnknownAttributes is set, in which case the value is silently dropped.
        /// </summary>
        private void SetPropertyValue(object target, string propertyName, string value)
        {
            PropertyInfo property = target.GetType().GetProperty(propertyName);
            if (property != null)
            {
                object newValue = value;
                // Strings pass through unchanged, and Font, Color and Image go through the same
                // helpers used for writing. Other types go through type converters.
                if (property.PropertyType == typeof(string))
                {
                    newValue = value;
                }
                else if (property.PropertyType == typeof(Font))
                {
                    newValue = SerializationHost.FontFromString(value);
                }
                else if (property.PropertyType == typeof(Color))
                {
                    newValue = SerializationHost.ColorTypeConverter.ConvertFromString(null, CultureInfo.InvariantCulture, value);
                }
                else if (property.PropertyType == typeof(Image))
                {
                    newValue = SerializationHost.ImageFromString(value);
                }
                else
                {
                    PropertyDescriptor descriptor = TypeDescriptor.GetProperties(target)[propertyName];
                    bool converted = false;
                    if (descriptor != null)
                    {
                        try
                        {
                            // For a TypeConverterAttribute such as "Ns.MyConverter, MyAssembly",
                            // only the part before the first comma is kept. That type is created
                            // from the assembly that defines this serializer's runtime type. Any
                            // exception on this path is swallowed, and the descriptor's own
                            // converter is tried instead.
                            TypeConverterAttribute attribute = (TypeConverterAttribute)descriptor.Attributes[typeof(TypeConverterAttribute)];
                            if ((attribute != null) && (attribute.ConverterTypeName.Length > 0))
                            {
                                char[] separator = new char[] { ',' };
                                string[] typeNameParts = attribute.ConverterTypeName.Split(separator);
                                TypeConverter converter = (TypeConverter)Assembly.GetAssembly(base.GetType()).CreateInstance(typeNameParts[0]);
                                if ((converter != null) && converter.CanConvertFrom(typeof(string)))
                                {
                                    newValue = converter.ConvertFromString(null, CultureInfo.InvariantCulture, value);
                                    converted = true;
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }
                        if ((!converted && (descriptor.Converter != null)) && descriptor.Converter.CanConvertFrom(typeof(string)))
                        {
                            newValue = descriptor.Converter.ConvertFromString(null, CultureInfo.InvariantCulture, value);
                        }
                    }
                }
                // If no converter accepted a string, newValue is still the raw text and is passed
                // to SetValue as is.
                property.SetValue(target, newValue, null);
            }
            else if (!this.IgnoreUnknownAttributes)
            {
                throw new InvalidOperationException(StringDecoder.Decode("ᒬᓊᓗᒐᓝᒉᓍᓎᓜᓎᓛᓒᓊᓕᓒᓣᓎᒉᓙᓛᓘᓙᓎᓛᓝᓢᒗᒉᒾᓗᓔᓗᓘᓠᓗᒉᓙᓛᓘᓙᓎᓛᓝᓢᒉᓗᓊᓖᓎᒉᒋ") + propertyName + StringDecoder.Decode("ᒋᒉᓒᓗᒉᓘᓋᓓᓎᓌᓝᒉ") + target.GetType().ToString());
            }
        }
    }
}
