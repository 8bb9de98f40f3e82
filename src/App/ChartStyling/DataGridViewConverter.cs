using System;
using System.Drawing;
using System.Globalization;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Collections;
using Dundas.Charting.WinControl;

//-----------------------------------------------------------------
//
// Purpose: Provides helper classes for a custom type converters.  
//
//-----------------------------------------------------------------



namespace App.ChartStyling
{
	
	/// <summary>
	/// Converts double[] to a string
	/// in a comma separated value format.
	/// </summary>
	internal class DoubleArrayConverter : ArrayConverter
	{
		#region Helper Classes

		/// <summary>
		/// Overriden to allow conversion from string type.
		/// </summary>
		/// <param name="context">Type descriptor.</param>
		/// <param name="sourceType">Source type.</param>
		/// <returns></returns>
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			if(sourceType == typeof(string))
			{
				return true;
			}
			return base.CanConvertFrom(context, sourceType);
		}


		/// <summary>
		/// Converts from string or from DateTime types into double array.
		/// </summary>
		/// <param name="context">Type descriptor.</param>
		/// <param name="culture">Culture info.</param>
		/// <param name="value">Value to be converted.</param>
		/// <returns>Converted value.</returns>
		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			object d = null;

			// Check whether the Y values of the series are dates
			bool isDateTime = false;
			if(context != null && context.Instance != null)
			{
				// The instance being edited is assumed to be a DataPoint. Its series decides
				// whether the text holds dates or plain numbers.
				DataPoint point = (DataPoint)context.Instance;
				if(point.series != null && point.series.IsYValueDateTime())
				{
					isDateTime = true;
				}
			}

			if (value is string)
			{
				string s = (string)value;

				// Split value using ',' delimiter
				string[] values = s.Split(',');
				// Split always returns at least one element, so an empty string produces one item
				// rather than an empty array.
				double[] doubleValues = new double[values.Length];

				// Convert to double the value from string
				for (int i = 0; i < values.Length; i++)
				{
					// Convert DateTime to double
					if(isDateTime)
					{
						try
						{
							// The invariant culture is tried first because ConvertTo writes dates
							// in the invariant "G" format, so a value written there reads back
							// here unchanged.
							DateTime date = DateTime.Parse(values[i], CultureInfo.InvariantCulture);
							d = date.ToOADate();
						}
						catch (Exception)
						{
							try
							{
								// If invariant parsing fails, dates typed in the user's own format
								// are still accepted.
								DateTime date = DateTime.Parse(values[i], CultureInfo.CurrentCulture);
								d = date.ToOADate();
							}
							catch(Exception)
							{
								// A null here sends the item to the numeric parser below, so a
								// plain number is still accepted in a date series.
								d = null;
							}
						}
					}

					// Convert double value
					if (d != null)
					{
						// Dates are stored as OLE Automation dates, where 1899-12-30 is 0. For
						// example, 1900-01-01 becomes 2.0.
						doubleValues[i] = (double)d;
					}
					else
					{
						doubleValues[i] = CommonElements.Parse(values[i]);
					}
				}
				return doubleValues;
			}
			return base.ConvertFrom(context, culture, value);
		}


		/// <summary>
		/// Converts from double array to a string value.
		/// </summary>
		/// <param name="context">Type descriptor.</param>
		/// <param name="culture">Culture info.</param>
		/// <param name="value">Value to be converted.</param>
		/// <param name="destinationType">Destination type.</param>
		/// <returns></returns>
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{

			// Check whether the Y values of the series are dates
			bool isDateTime = false;
			if(context != null && context.Instance != null)
			{
				// The same DataPoint assumption as ConvertFrom applies, so both directions agree
				// on whether values are dates.
				DataPoint point = (DataPoint)context.Instance;
				if(point.series != null && point.series.IsYValueDateTime())
				{
					isDateTime = true;
				}
			}
			
			if (destinationType == typeof(string))
			{
				double[] yValues = (double[])value;
				// With an empty array, the loop adds nothing and an empty string is returned.
				string outValue = "";

				// Format double values using invariant culture
				foreach (double y in yValues)
				{
					if(isDateTime)
					{
						// The invariant "G" date format is what the first parse attempt in
						// ConvertFrom expects.
						outValue += DateTime.FromOADate(y).ToString("G", CultureInfo.InvariantCulture) + ",";
					}
					else
					{
						// The invariant culture keeps '.' as the decimal mark, so the ','
						// separator cannot clash with a decimal comma.
						outValue += y.ToString(CultureInfo.InvariantCulture) + ",";
					}
				}

				// Return a string, truncate last not needed ',' char
				return outValue.TrimEnd(new char[] {','});
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}
		#endregion
	}

	#region Converters

	/// <summary>
	/// Enum converter that hides the "Surface" value.
	/// </summary>
	internal class FilteredEnumConverter : System.ComponentModel.EnumConverter
	{
		/// <summary>
		/// Class Constructor
		/// </summary>
		/// <param name="type">Enum type.</param>
		public FilteredEnumConverter(Type type) : base(type)
		{}

		/// <summary>
		/// Gets a collection of standard values.
		/// </summary>
		/// <param name="context">Type descriptor.</param>
		/// <returns>Returns a collection of standard values (System.ComponentModel.TypeConverter.StandardValuesCollection)</returns>
		public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
		{
			ArrayList objs = new ArrayList();
			// "Surface" value hidden
			TypeConverter.StandardValuesCollection values = base.GetStandardValues(context);
			foreach(object val in values)
			{
				// The value is matched by its name, so any enum passed in with a member named
				// "Surface" loses it from the drop-down list.
				if(val.ToString() != "Surface")
				{
					objs.Add(val);
				}
			}
			// Only the list offered in the editor changes. Conversion of a "Surface" value still
			// goes through the base converter.
			return new TypeConverter.StandardValuesCollection(objs);
		}
	}

	/// <summary>
	/// Overriden color converter for the pallete.
	/// </summary>
	internal class ColorArrayConverter : ExpandableObjectConverter 
	{
		#region  Class members

		/// <summary>
		/// Overriden to allow conversion to a string type.
		/// </summary>
		/// <param name="context">Type descriptor.</param>
		/// <param name="destinationType">Destination type.</param>
		/// <returns>Returns True if the value can be converted.</returns>
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) 
		{
			if (destinationType == typeof(string)) 
			{
				return true;
			}
			
			return base.CanConvertTo(context, destinationType);
		}


		/// <summary>
		/// Overriden to allow conversion from string type.
		/// </summary>
		/// <param name="context">Type descriptor.</param>
		/// <param name="sourceType">Source type.</param>
		/// <returns>Returns True if the value can be converted.</returns>
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) 
		{
			if (sourceType == typeof(String)) 
			{
				return true;
			}
			return base.CanConvertFrom(context, sourceType);
		}


		/// <summary>
		/// Converts from the color array to a string value.
		/// </summary>
		/// <param name="context">Type descriptor.</param>
		/// <param name="culture">Culture info.</param>
		/// <param name="value">Value to be converted.</param>
		/// <param name="destinationType">Destination type.</param>
		/// <returns>Converted value.</returns>
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType) 
		{
			if (destinationType == typeof(string)) 
			{
				return FormatColors(value as Color[]);
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}


		/// <summary>
		/// Converts from the string value to a color array.
		/// </summary>
		/// <param name="context">Type descriptor.</param>
		/// <param name="culture">Culture info.</param>
		/// <param name="value">Value to be converted.</param>
		/// <returns>Converted value.</returns>
		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value) 
		{
			if (value is string) 
			{
				return ParseColors((string)value);
			}
			return base.ConvertFrom(context, culture, value);
		}
		#endregion

		#region Utility Methods


		/// <summary>
		/// Converts palette to a string.
		/// </summary>
		/// <param name="values">Array of colors.</param>
		/// <returns>String value.</returns>
		public static string FormatColors(Color[] values) 
		{
			// A null or empty palette gives an empty string, and ParseColors turns that back into
			// a zero-length array.
			if (values != null && values.GetLength(0) > 0) 
			{
				ColorConverter colorConv = new ColorConverter();

				string strValue = string.Empty;;
				foreach(Color value in values)
				{
					// Append a separator
					if (strValue.Length > 0) 
					{
						// The separator is "; ", but ParseColors splits on ';' alone, so every
						// piece after the first reaches the color converter with a leading space.
						strValue += "; ";
					}

					// Invariant text keeps color names and numbers independent of the editing
					// culture, matching ConvertFromInvariantString in ParseColors.
					strValue += colorConv.ConvertToInvariantString(value);
				}

				return strValue;
			}
			return string.Empty;
		}


		/// <summary>
		/// Converts string to palette.
		/// </summary>
		/// <param name="strValue">String to be converted.</param>
		/// <returns>Array of colors.</returns>
		public static Color[] ParseColors(string strValue)
		{
			ColorConverter colorConv = new ColorConverter();
			// An empty string returns a zero-length array, not null.
			Color[] colors = new Color[0];

			if(strValue.Length > 0)
			{
				string[] values = strValue.Split(new char[]{';'});
				colors = new Color[values.Length];
				int colIndex = 0;
				foreach(string value in values)
				{
					// Each piece becomes exactly one color, so the array length equals the number
					// of ';' plus one. For example, "Red; Blue" gives two colors.
					colors[colIndex++] = (Color)colorConv.ConvertFromInvariantString(value);
				}
			}
			return colors;
		}

		#endregion
	}
	#endregion
}
