/*
 * Resets, writes and reads trees of chart object properties in a compact binary form, walking each
 * object's serializable property list through ChartPropertyAccessor. Resetting clears lists and
 * puts leaf properties back to their defaults by passing the default's text form from
 * ValueToString back through the accessor. SerializeObject writes an element identifier and then
 * each changed leaf value, nested object or collection, closing each level with a zero short.
 * DeserializeObject reads property ids until it meets a zero id, filling leaf values straight from
 * the stream or recursing into nested objects and list items. List items are inserted in stream
 * order, and an item may be swapped for another one after the stream is rewound and the same bytes
 * are read again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Drawing.Design;
using System.IO;
using System.Globalization;
using Dundas.Charting.WinControl.Utilities;

namespace App.ChartStyling
{
    /// <summary>
    /// The PropertyBinarySerializer class resets, serializes and deserializes
    /// the properties of chart objects in binary form.
    /// </summary>
    internal class PropertyBinarySerializer : BinarySerializerBase
    {
        #region ResetObjectProperties

        /// <summary>
        /// Resets the ChartElement object's attributes
        /// </summary>
        /// <param name="objectToReset">Object to reset</param>
        /// <param name="parent">Parent object</param>
        /// <param name="elementName">Element name</param>
        protected override void ResetObjectProperties(object objectToReset, object parent, string elementName)
        {
            // Hands off to the static method, which takes the host as a parameter so the same
            // reset can run without a PropertyBinarySerializer instance.
            PropertyBinarySerializer.ResetPropertiesRecursive(this, objectToReset, parent, elementName);
        }

        /// <summary>
        /// Recursively resets the properties of the specified object to their default values.
        /// </summary>
        /// <param name="serializer">Reference to the serialization host.</param>
        /// <param name="objectToReset">Instance whose properties are reset.</param>
        /// <param name="parent">Owner of the specified instance.</param>
        /// <param name="elementName">Name of the specified instance.</param>
        internal static void ResetPropertiesRecursive(SerializationHost serializer, object objectToReset, object parent, string elementName)
        {
            // A null object has nothing to reset, and this also ends the recursion on null nested
            // values.
            if (objectToReset == null)
                return;
            // A list whose content is serializable under its parent is emptied as a whole, and its
            // items are not visited.
            if (objectToReset is IList && serializer.IsSerializableContent(elementName, parent))
            {
                ((IList)objectToReset).Clear();
                return;
            }
            SerializableProperties[] sp = ChartPropertyAccessor.GetSerializableProperties(objectToReset);
            foreach (SerializableProperties s in sp)
            {
                string name = s.ToString();
                // Worked out before the value is inspected; it decides whether a list is cleared
                // or its items are reset one by one, and whether a leaf is reset at all.
                bool shouldSerialize = serializer.IsSerializableContent(name, objectToReset);
                object obj = ChartPropertyAccessor.GetPropertyValue(objectToReset, (short)s);
                if (obj is IList)
                {
                    if (shouldSerialize)
                    {
                        bool shouldEmptyExistingList = false;

                        // The accessor is asked first, and the list is cleared only when it
                        // returns false.
                        if (!ChartPropertyAccessor.TryResetOrQuerySerialization(objectToReset, (short)s, true, out shouldEmptyExistingList))
                            ((IList)obj).Clear();
                    }
                    else
                    {
                        // A list that is not itself serializable keeps its items, but each item is
                        // reset recursively under the name GetObjectName gives it.
                        foreach (object listobj in (IList)obj)
                            ResetPropertiesRecursive(serializer, listobj, objectToReset, serializer.GetObjectName(listobj));
                    }
                }
                else
                {
                    // Included properties are leaf values; any other property is a nested object
                    // and is reset recursively under the property's name.
                    if (ChartPropertyAccessor.IsPropertyIncluded(objectToReset, (short)s))
                    {
                        if (shouldSerialize)
                        {
                            bool shouldEmptyExistingObject = false;

                            // The default is looked up and applied only when the accessor returns
                            // false.
                            if (!ChartPropertyAccessor.TryResetOrQuerySerialization(objectToReset, (short)s, true, out shouldEmptyExistingObject))
                            {
                                object defaultProperty = ChartPropertyAccessor.GetDefaultValue(objectToReset, (short)s);

                                // Values with no default or already equal to it, and names, are left alone;
                                // otherwise the default goes through ValueToString and is parsed
                                // back, so it uses the same text form the serializer writes.
                                if (defaultProperty != null && s != SerializableProperties.Name && !ChartPropertyAccessor.Read(objectToReset, (short)s).Equals(defaultProperty))
                                {
                                    string defaultPropertyValue = ValueToString(serializer, defaultProperty);

                                    ChartPropertyAccessor.ReadFrom(objectToReset, (short)s, defaultPropertyValue, null);
                                }
                            }
                        }
                    }
                    else
                        ResetPropertiesRecursive(serializer, obj, objectToReset, name);
                }
            }
        }

        /// <summary>
        /// Converts a single value to its string representation.
        /// </summary>
        /// <param name="serializer">Reference to the serialization host.</param>
        /// <param name="obj">Object to convert.</param>
        /// <returns>String representation of the object.</returns>
        internal static string ValueToString(SerializationHost serializer, object obj)
        {
            // A null value gives an empty string rather than null.
            if (obj == null)
                return string.Empty;

            if (obj is string)
                return (string)obj;
            // Fonts, colors, sizes and images use the host's converters with the invariant
            // culture, so the text does not depend on the machine's locale.
            if (obj is Font)
                return SerializationHost.FontToString((Font)obj);
            if (obj is Color)
                return SerializationHost.ColorTypeConverter.ConvertToString(null, CultureInfo.InvariantCulture, obj);
            if (obj is Size)
                return SerializationHost.SizeTypeConverter.ConvertToString(null, CultureInfo.InvariantCulture, obj);
            // Array elements are joined with the decoded separator, which goes only before the
            // second and later elements, so an empty array gives an empty string; for example
            // {1.5, 2} gives "1.5", then the separator, then "2".
            if (obj is double[])
            {
                string str = string.Empty;
                foreach (double element in (double[])obj)
                {
                    if (str.Length > 0)
                        str += StringDecoder.Decode("ᒕ");
                    str += element.ToString(CultureInfo.InvariantCulture);
                }
                return str;
            }
            if (obj is Color[])
            {
                string str = string.Empty;
                foreach (Color element in (Color[])obj)
                {
                    if (str.Length > 0)
                        str += StringDecoder.Decode("ᒕ");
                    str += SerializationHost.ColorTypeConverter.ConvertToString(null, CultureInfo.InvariantCulture, element);
                }
                return str;
            }
            if (obj is Image)
                return SerializationHost.ImageToString((Image)obj);

            // Any other type falls back to an invariant-culture conversion.
            return Convert.ToString(obj, CultureInfo.InvariantCulture);
        }
        #endregion

        #region DeserializeObject


        /// <summary>
        /// Deserializes an object 
        /// </summary>
        /// <param name="objectToDeserialize">The object to be deserialized</param>
        /// <param name="parent">The parent object</param>
        /// <param name="elementName">The name of the element</param>
        /// <param name="reader">BinaryReader object for deserialization</param>
        /// <returns>Number of deserializations</returns>
        protected override int DeserializeObject(object objectToDeserialize, object parent, string elementName, BinaryReader reader)
        {
            // The count is the number of leaf values read, summed over all levels of recursion.
            int deserializationCount = 0;

            if (objectToDeserialize == null)
                return deserializationCount;

            // Arrays implement IList but are not read as lists; they go through the property-id
            // loop below.
            if (objectToDeserialize is IList && !(objectToDeserialize is Array))
            {
                short propertyId = 0;
                int index = 0;
                // Each nonzero id starts one list item, and the zero id that closes a level in
                // SerializeObject ends the loop.
                while ((propertyId = GetPropertyId(reader, true)) != 0)
                {
                    bool useDefaultObject = false;
                    string defaultValueAsString = string.Empty;
                    // GetNewListItem builds an empty item for the id and may set useDefaultObject
                    // to ask that the item be kept even if nothing is read into it.
                    object newProperty = SmartClientSerializerHelper.GetNewListItem(objectToDeserialize, propertyId, ref defaultValueAsString, ref useDefaultObject);

                    // Records where the item's bytes begin so that they can be read a second time
                    // into a replacement item.
                    long position = reader.BaseStream.Seek(0, SeekOrigin.Current);
                    int deserializationCountForProperty = DeserializeObject(newProperty, objectToDeserialize, string.Empty, reader);
                    // An item is kept only if at least one value was read into it or the default
                    // object was requested; otherwise it is dropped.
                    if (deserializationCountForProperty > 0 || useDefaultObject)
                    {
                        bool insertProperty = true;
                        // When the item's value under id 21674 is a non-empty string, that string
                        // is passed back to GetNewListItem to ask for a different item.
                        object objectOfTypeSpecificationElement = ChartPropertyAccessor.Read(newProperty, 21674);
                        if (objectOfTypeSpecificationElement is string)
                        {
                            object secondNewProperty = null;
                            defaultValueAsString = (string)objectOfTypeSpecificationElement;
                            if (defaultValueAsString != null && defaultValueAsString.Length > 0)
                            {
                                secondNewProperty = SmartClientSerializerHelper.GetNewListItem(objectToDeserialize, propertyId, ref defaultValueAsString, ref useDefaultObject);
                                // The replacement is used only if GetNewListItem leaves the string
                                // non-null and sets useDefaultObject.
                                if (defaultValueAsString == null || !useDefaultObject)
                                    secondNewProperty = null;
                            }

                            if (secondNewProperty != null)
                            {
                                insertProperty = false;
                                // Rewinds to the item's start and reads the same bytes into the
                                // replacement, whose count then takes the place of the first
                                // item's count so the item is not counted twice.
                                reader.BaseStream.Seek(position, SeekOrigin.Begin);
                                deserializationCountForProperty = DeserializeObject(secondNewProperty, objectToDeserialize, string.Empty, reader);
                                // If the replacement is already in the list, it is removed first
                                // so that it appears only once.
                                if (((IList)objectToDeserialize).Contains(secondNewProperty))
                                    ((IList)objectToDeserialize).Remove(secondNewProperty);
                                ((IList)objectToDeserialize).Insert(index++, secondNewProperty);
                            }
                        }
                        // Inserting at a running index keeps the items in stream order at the
                        // front of the list, ahead of any items that were already there.
                        if (insertProperty)
                            ((IList)objectToDeserialize).Insert(index++, newProperty);
                    }
                    deserializationCount += deserializationCountForProperty;
                }

                return deserializationCount;
            }
            else
            {
                short propertyId = 0;
                // For a plain object, each id names one of its properties.
                while ((propertyId = GetPropertyId(reader, false)) != 0)
                {
                    object obj = ChartPropertyAccessor.GetPropertyValue(objectToDeserialize, propertyId);
                    // A null value means a leaf that ReadFrom reads from the stream, counted as
                    // one; a non-null value is a nested object whose own ids follow in the stream,
                    // so it is read recursively.
                    if (obj == null)
                    {
                        ChartPropertyAccessor.ReadFrom(objectToDeserialize, propertyId, string.Empty, reader);
                        ++deserializationCount;
                    }
                    else
                        deserializationCount += DeserializeObject(obj, objectToDeserialize, string.Empty, reader);
                }
                return deserializationCount;
            }
        }
        #endregion DeserializeObject

        #region SerializeObject
        /// <summary>
        /// Serializes an object
        /// </summary>
        /// <param name="objectToSerialize">The object to be serialized</param>
        /// <param name="parent">The parent object</param>
        /// <param name="elementName">The name of the element</param>
        /// <param name="writer">BinaryWriter object for serialization</param>
        protected override void SerializeObject(object objectToSerialize, object parent, string elementName, BinaryWriter writer)
        {
            // A null object writes nothing at all, not even a header.
            if (objectToSerialize == null)
                return;
            // Collections write their own format through SerializeCollection, without the header
            // and terminator below.
            if (objectToSerialize is ICollection)
            {
                this.SerializeCollection(objectToSerialize, elementName, writer);
                return;
            }
            writer.Write(SerializationHost.GetStringHashCode(elementName));
            // Remembers the position just after the header so that the code can tell later whether
            // any property bytes followed it.
            long position = writer.Seek(0, SeekOrigin.Current);
            SerializableProperties[] sp = ChartPropertyAccessor.GetSerializableProperties(objectToSerialize);
            foreach (SerializableProperties s in sp)
            {
                string name = s.ToString();
                object obj = ChartPropertyAccessor.GetPropertyValue(objectToSerialize, (short)s);
                // List-valued properties are written as collections under the property's name.
                if (obj is IList)
                    this.SerializeCollection(obj, name, writer);
                else
                {
                    // Included leaf properties are written only when IsSerializableContent allows
                    // them; other properties are nested objects written recursively under the
                    // property's name, each with its own header and terminator.
                    if (ChartPropertyAccessor.IsPropertyIncluded(objectToSerialize, (short)s))
                    {
                        if (this.IsSerializableContent(name, objectToSerialize))
                            this.SerializePropertyIfChanged(ChartPropertyAccessor.Read(objectToSerialize, (short)s), objectToSerialize, name, (short)s, writer);
                    }
                    else
                        this.SerializeObject(obj, objectToSerialize, name, writer);
                }
            }
            // If nothing was written after the header, the last two bytes are replaced by a zero
            // short and the position steps back onto them, so the next write lands over them;
            // otherwise a zero short closes the level and matches the zero id that ends the
            // reading loop.
            if (writer.Seek(0, SeekOrigin.Current) == position)
            {
                writer.Seek(-2, SeekOrigin.Current);
                writer.Write((short)0);
                writer.Seek(-2, SeekOrigin.Current);
            }
            else
                writer.Write((short)0);
        }

        /// <summary>
        /// Serializes a property value unless it equals its default value
        /// </summary>
        /// <param name="objectAsString">The object to be serialized</param>
        /// <param name="parent">The parent object</param>
        /// <param name="elementName">The name of the element</param>
        /// <param name="objectId">Object ID</param>
        /// <param name="writer">BinaryWriter object for serialization</param>
        protected void SerializePropertyIfChanged(object objectAsString, object parent, string elementName, short objectId, BinaryWriter writer)
        {
            // With no value or no parent, nothing is written.
            if (objectAsString == null || parent == null)
                return;
            bool useDefaultObject = false;
            // When the accessor returns true but leaves useDefaultObject false, the property is
            // skipped.
            if (ChartPropertyAccessor.TryResetOrQuerySerialization(parent, objectId, false, out useDefaultObject) && !useDefaultObject)
                return;

            // A value equal to its default is skipped, so the stream holds only values that differ
            // from their defaults; a property with no default is always written.
            object defaultValue = ChartPropertyAccessor.GetDefaultValue(parent, objectId);
            if (defaultValue != null && ChartPropertyAccessor.Read(parent, objectId).Equals(defaultValue))
                return;
            
            this.WritePropertyValue(objectAsString, elementName, writer);
        }
        #endregion SerializeObject
    }
}
