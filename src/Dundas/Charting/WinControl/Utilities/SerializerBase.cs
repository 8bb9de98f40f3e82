using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using App.ChartStyling;

namespace Dundas.Charting.WinControl.Utilities
{
	/// <summary>
	/// Settings shared by the chart serializers: which properties are written and read (the
	/// content filters), the template mode, the reset before loading, and the conversion of
	/// property values to and from text and binary data.
	/// </summary>
	internal abstract class SerializerBase
	{
		#region Fields

		// Converters of the value types that the serializers write as text
		private static ColorConverter colorConverter = new ColorConverter();
		private static FontConverter fontConverter = new FontConverter();
		private static SizeConverter sizeConverter = new SizeConverter();

		// Separator of the items of an array value in text, as PropertyBinarySerializer.ValueToString writes it
		private static readonly string arraySeparator = StringDecoder.Decode("ᒕ");

		private bool ignoreUnknownAttributes = false;
		private bool templateMode = false;
		private bool resetWhenLoading = true;
		private string serializableContent = string.Empty;
		private string nonSerializableContent = string.Empty;

		// Parsed content filters: pairs of class and property masks
		private ArrayList serializableContentList = new ArrayList();
		private ArrayList nonSerializableContentList = new ArrayList();

		#endregion

		#region Properties

		/// <summary>
		/// Attributes and elements that name no property are skipped when loading, instead of
		/// failing the load, where the serializer finds the properties by reflection.
		/// </summary>
		internal bool IgnoreUnknownAttributes
		{
			get { return this.ignoreUnknownAttributes; }
			set { this.ignoreUnknownAttributes = value; }
		}

		/// <summary>
		/// Saving marks each item of a collection with its index, and loading applies the
		/// marked data to the items the collection already holds instead of adding items.
		/// </summary>
		internal bool TemplateMode
		{
			get { return this.templateMode; }
			set { this.templateMode = value; }
		}

		/// <summary>
		/// The serializable properties of the object are reset to their defaults before loading.
		/// </summary>
		internal bool ResetWhenLoading
		{
			get { return this.resetWhenLoading; }
			set { this.resetWhenLoading = value; }
		}

		/// <summary>
		/// Comma separated "Class.Property" masks of the properties that are written and read;
		/// "*" and a leading or trailing "*" in a name are wild cards. Empty means all.
		/// </summary>
		internal string SerializableContent
		{
			get { return this.serializableContent; }
			set
			{
				this.serializableContentList = FillContentList(value);
				this.serializableContent = (value == null) ? string.Empty : value;
			}
		}

		/// <summary>
		/// Comma separated "Class.Property" masks of the properties that are left out; a mask
		/// here keeps out the properties that it fits more closely than any serializable mask.
		/// </summary>
		internal string NonSerializableContent
		{
			get { return this.nonSerializableContent; }
			set
			{
				this.nonSerializableContentList = FillContentList(value);
				this.nonSerializableContent = (value == null) ? string.Empty : value;
			}
		}

		#endregion

		#region Names

		/// <summary>
		/// Name under which an object is written: the name of its class.
		/// </summary>
		internal string GetObjectName(object obj)
		{
			string name = obj.GetType().ToString();
			return name.Substring(name.LastIndexOf('.') + 1);
		}

		#endregion

		#region Content filters

		/// <summary>
		/// True when the property of the parent object passes the content filters: it fits a
		/// serializable mask (any property when that filter is empty) and no non-serializable
		/// mask fits it more closely than the closest serializable one.
		/// </summary>
		internal bool IsSerializableContent(string propertyName, object parent)
		{
			if(this.serializableContentList.Count == 0 && this.nonSerializableContentList.Count == 0)
			{
				return true;
			}
			string className = GetObjectName(parent);
			int serializableFit = GetFit(this.serializableContentList, className, propertyName);
			if(serializableFit == 0 && this.serializableContentList.Count > 0)
			{
				return false;
			}
			return GetFit(this.nonSerializableContentList, className, propertyName) <= serializableFit;
		}

		/// <summary>
		/// How closely the best fitting mask of the list fits the class and property: 0 for none,
		/// else the class fit plus the property fit.
		/// </summary>
		private static int GetFit(ArrayList contentList, string className, string propertyName)
		{
			int fit = 0;
			for(int index = 0; index < contentList.Count; index += 2)
			{
				int classFit = NameFit((string)contentList[index], className);
				int propertyFit = NameFit((string)contentList[index + 1], propertyName);
				if(classFit > 0 && propertyFit > 0)
				{
					fit = Math.Max(fit, classFit + propertyFit);
				}
			}
			return fit;
		}

		/// <summary>
		/// How closely a mask fits a name: 0 not at all, 1 for "*", 2 for a mask with a leading
		/// or trailing wild card, 3 for the exact name.
		/// </summary>
		private static int NameFit(string mask, string name)
		{
			if(mask == "*")
			{
				return 1;
			}
			bool wildStart = mask.StartsWith("*", StringComparison.Ordinal);
			bool wildEnd = mask.EndsWith("*", StringComparison.Ordinal);
			string text = mask.Trim('*');
			if(wildStart && wildEnd)
			{
				return (name.IndexOf(text, StringComparison.Ordinal) >= 0) ? 2 : 0;
			}
			if(wildStart)
			{
				return name.EndsWith(text, StringComparison.Ordinal) ? 2 : 0;
			}
			if(wildEnd)
			{
				return name.StartsWith(text, StringComparison.Ordinal) ? 2 : 0;
			}
			return (name == text) ? 3 : 0;
		}

		/// <summary>
		/// Splits a content string into pairs of class and property masks.
		/// </summary>
		private static ArrayList FillContentList(string content)
		{
			ArrayList list = new ArrayList();
			if(content == null || content.Trim().Length == 0)
			{
				return list;
			}
			foreach(string item in content.Split(','))
			{
				string[] parts = item.Trim().Split('.');
				if(parts.Length != 2 || parts[0].Trim().Length == 0 || parts[1].Trim().Length == 0)
				{
					throw new ArgumentException("Serializer content must be a comma separated list of \"Class.Property\" masks: \"" + item.Trim() + "\" is not.");
				}
				list.Add(parts[0].Trim());
				list.Add(parts[1].Trim());
			}
			return list;
		}

		#endregion

		#region Value conversion

		/// <summary>
		/// Hash of a name that stands for it in the binary format and in the property ids of
		/// SerializableProperties; the case of the letters does not count.
		/// </summary>
		internal static short GetStringHashCode(string name)
		{
			int hash = 5381;
			foreach(char character in name.ToUpperInvariant())
			{
				hash = unchecked(((hash << 5) + hash) ^ character);
			}
			return unchecked((short)(hash + name.Length * 2));
		}

		/// <summary>
		/// Reads a value of the type of the current value: from the binary reader when one is
		/// given, otherwise from its text in the invariant culture.
		/// </summary>
		internal static object ReadConvertValue(object currentValue, string text, BinaryReader reader)
		{
			if(reader != null)
			{
				return ReadBinaryValue(currentValue, reader);
			}
			if(currentValue is string || currentValue == null)
			{
				return text;
			}
			if(currentValue is Image)
			{
				return ImageFromString(text);
			}
			if(currentValue is double[])
			{
				return Array.ConvertAll(SplitArray(text), item => double.Parse(item, CultureInfo.InvariantCulture));
			}
			if(currentValue is Color[])
			{
				return Array.ConvertAll(SplitArray(text), item => (Color)colorConverter.ConvertFromInvariantString(item));
			}
			return TypeDescriptor.GetConverter(currentValue.GetType()).ConvertFromInvariantString(text);
		}

		/// <summary>
		/// Items of an array value written as text.
		/// </summary>
		private static string[] SplitArray(string text)
		{
			if(text.Length == 0)
			{
				return new string[0];
			}
			return text.Split(new string[] { arraySeparator }, StringSplitOptions.None);
		}

		/// <summary>
		/// Reads a value of the type of the current value as WriteBinaryValue writes it.
		/// </summary>
		private static object ReadBinaryValue(object currentValue, BinaryReader reader)
		{
			if(currentValue is bool)
			{
				return reader.ReadBoolean();
			}
			if(currentValue is int)
			{
				return reader.ReadInt32();
			}
			if(currentValue is double)
			{
				return reader.ReadDouble();
			}
			if(currentValue is float)
			{
				return reader.ReadSingle();
			}
			if(currentValue is Color)
			{
				return Color.FromArgb(reader.ReadInt32());
			}
			if(currentValue is double[])
			{
				double[] values = new double[reader.ReadInt32()];
				for(int index = 0; index < values.Length; index++)
				{
					values[index] = reader.ReadDouble();
				}
				return values;
			}
			if(currentValue is Color[])
			{
				Color[] colors = new Color[reader.ReadInt32()];
				for(int index = 0; index < colors.Length; index++)
				{
					colors[index] = Color.FromArgb(reader.ReadInt32());
				}
				return colors;
			}
			if(currentValue is Image)
			{
				return Image.FromStream(new MemoryStream(reader.ReadBytes(reader.ReadInt32())));
			}
			return ReadConvertValue(currentValue, reader.ReadString(), null);
		}

		/// <summary>
		/// Writes the value so that ReadConvertValue reads it back from a binary reader: numbers,
		/// colors, arrays and images as binary data, other values as their invariant text.
		/// </summary>
		internal static void WriteBinaryValue(object value, BinaryWriter writer)
		{
			if(value is bool)
			{
				writer.Write((bool)value);
			}
			else if(value is int)
			{
				writer.Write((int)value);
			}
			else if(value is double)
			{
				writer.Write((double)value);
			}
			else if(value is float)
			{
				writer.Write((float)value);
			}
			else if(value is Color)
			{
				writer.Write(((Color)value).ToArgb());
			}
			else if(value is double[])
			{
				writer.Write(((double[])value).Length);
				foreach(double item in (double[])value)
				{
					writer.Write(item);
				}
			}
			else if(value is Color[])
			{
				writer.Write(((Color[])value).Length);
				foreach(Color item in (Color[])value)
				{
					writer.Write(item.ToArgb());
				}
			}
			else if(value is Image)
			{
				byte[] data = ImageToBytes((Image)value);
				writer.Write(data.Length);
				writer.Write(data);
			}
			else
			{
				writer.Write((value is string) ? (string)value : TypeDescriptor.GetConverter(value).ConvertToInvariantString(value));
			}
		}

		/// <summary>
		/// Converter of colors to and from text in the invariant culture.
		/// </summary>
		internal static ColorConverter ColorTypeConverter
		{
			get { return colorConverter; }
		}

		/// <summary>
		/// Converter of sizes to and from text in the invariant culture.
		/// </summary>
		internal static SizeConverter SizeTypeConverter
		{
			get { return sizeConverter; }
		}

		/// <summary>
		/// Text of a font in the invariant culture.
		/// </summary>
		internal static string FontToString(Font font)
		{
			return fontConverter.ConvertToInvariantString(font);
		}

		/// <summary>
		/// Font from its text in the invariant culture.
		/// </summary>
		internal static Font FontFromString(string text)
		{
			return (Font)fontConverter.ConvertFromInvariantString(text);
		}

		/// <summary>
		/// Base64 text of the image data.
		/// </summary>
		internal static string ImageToString(Image image)
		{
			return Convert.ToBase64String(ImageToBytes(image));
		}

		/// <summary>
		/// Image from the base64 text of its data.
		/// </summary>
		internal static Image ImageFromString(string text)
		{
			return Image.FromStream(new MemoryStream(Convert.FromBase64String(text)));
		}

		/// <summary>
		/// Image data in the image's own format, PNG for an image made in memory.
		/// </summary>
		private static byte[] ImageToBytes(Image image)
		{
			using(MemoryStream stream = new MemoryStream())
			{
				ImageFormat format = (image.RawFormat.Guid == ImageFormat.MemoryBmp.Guid) ? ImageFormat.Png : image.RawFormat;
				image.Save(stream, format);
				return stream.ToArray();
			}
		}

		#endregion
	}
}
