using System;
using System.Collections;
using System.IO;
using App.ChartStyling;

namespace Dundas.Charting.WinControl.Utilities
{
	/// <summary>
	/// Binary format of the chart serializer. After a header, each object is written as the
	/// hash of its element name followed by its properties and a zero terminator; a property
	/// is the hash of its name followed by its value, a collection the hash of its name
	/// followed by its items and a zero terminator.
	/// </summary>
	internal abstract class BinarySerializerBase : SerializationHost
	{
		#region Fields

		// Header that starts the binary data of a chart
		private static readonly char[] header = new char[] { 'C', 'H', 'B', 'F', '1' };

		#endregion

		#region Entry points

		/// <summary>
		/// Writes the object to a stream, a binary writer or a file of the given name. A stream
		/// is flushed and set back to its start, ready to be read.
		/// </summary>
		public override void Serialize(object objectToSerialize, object writer)
		{
			if(objectToSerialize == null)
			{
				throw new ArgumentNullException("objectToSerialize");
			}
			if(writer is string)
			{
				using(FileStream stream = new FileStream((string)writer, FileMode.Create))
				{
					this.Serialize(objectToSerialize, new BinaryWriter(stream));
				}
			}
			else if(writer is Stream)
			{
				this.Serialize(objectToSerialize, new BinaryWriter((Stream)writer));
				((Stream)writer).Seek(0, SeekOrigin.Begin);
			}
			else if(writer is BinaryWriter)
			{
				this.Serialize(objectToSerialize, (BinaryWriter)writer);
			}
			else
			{
				throw new ArgumentException("The binary serializer writes to a Stream, a BinaryWriter or a file name.", "writer");
			}
		}

		/// <summary>
		/// Writes the header and the object.
		/// </summary>
		private void Serialize(object objectToSerialize, BinaryWriter writer)
		{
			writer.Write(header);
			this.SerializeObject(objectToSerialize, null, this.GetObjectName(objectToSerialize), writer);
			writer.Flush();
		}

		/// <summary>
		/// Reads the object's values from a stream, a binary reader or a file of the given name;
		/// data without the binary header is refused before the object is touched.
		/// </summary>
		public override void Deserialize(object objectToDeserialize, object reader)
		{
			if(objectToDeserialize == null)
			{
				throw new ArgumentNullException("objectToDeserialize");
			}
			if(reader is string)
			{
				using(FileStream stream = new FileStream((string)reader, FileMode.Open, FileAccess.Read))
				{
					this.Deserialize(objectToDeserialize, new BinaryReader(stream));
				}
			}
			else if(reader is Stream)
			{
				this.Deserialize(objectToDeserialize, new BinaryReader((Stream)reader));
			}
			else if(reader is BinaryReader)
			{
				this.Deserialize(objectToDeserialize, (BinaryReader)reader);
			}
			else
			{
				throw new ArgumentException("The binary serializer reads from a Stream, a BinaryReader or a file name.", "reader");
			}
		}

		/// <summary>
		/// Checks the header, resets the object when asked, then reads it.
		/// </summary>
		private void Deserialize(object objectToDeserialize, BinaryReader reader)
		{
			char[] dataHeader = reader.ReadChars(header.Length);
			if(new string(dataHeader) != new string(header))
			{
				throw new InvalidOperationException("The data is not in the chart's binary format.");
			}
			if(this.ResetWhenLoading)
			{
				this.ResetObjectProperties(objectToDeserialize);
			}
			if(this.GetPropertyId(reader, false) != 0)
			{
				this.DeserializeObject(objectToDeserialize, null, this.GetObjectName(objectToDeserialize), reader);
			}
		}

		#endregion

		#region Objects

		/// <summary>
		/// Writes the object under its element name.
		/// </summary>
		protected abstract void SerializeObject(object objectToSerialize, object parent, string elementName, BinaryWriter writer);

		/// <summary>
		/// Reads the properties of the object up to its terminator; returns how many values
		/// were read.
		/// </summary>
		protected abstract int DeserializeObject(object objectToDeserialize, object parent, string elementName, BinaryReader reader);

		/// <summary>
		/// Writes the collection's items under the collection's name; a collection with nothing
		/// written leaves no trace.
		/// </summary>
		protected void SerializeCollection(object objectToSerialize, string elementName, BinaryWriter writer)
		{
			writer.Write(GetStringHashCode(elementName));
			long position = writer.Seek(0, SeekOrigin.Current);
			foreach(object item in (ICollection)objectToSerialize)
			{
				this.SerializeObject(item, objectToSerialize, this.GetObjectName(item), writer);
			}
			if(writer.Seek(0, SeekOrigin.Current) == position)
			{
				writer.Seek(-2, SeekOrigin.Current);
				writer.Write((short)0);
				writer.Seek(-2, SeekOrigin.Current);
			}
			else
			{
				writer.Write((short)0);
			}
		}

		/// <summary>
		/// Writes a property: the hash of its name, then its value.
		/// </summary>
		protected void WritePropertyValue(object value, string elementName, BinaryWriter writer)
		{
			writer.Write(GetStringHashCode(elementName));
			WriteBinaryValue(value, writer);
		}

		/// <summary>
		/// Reads the hash that names the next property, or the next item's class when listItem
		/// is set; zero ends the object or the list. Data that ends before it is refused.
		/// </summary>
		protected short GetPropertyId(BinaryReader reader, bool listItem)
		{
			if(reader.BaseStream.Position + 2 > reader.BaseStream.Length)
			{
				throw new InvalidOperationException("The chart's binary data ends inside " + (listItem ? "a collection." : "an object."));
			}
			return reader.ReadInt16();
		}

		#endregion
	}
}
