using System;
using System.ComponentModel;
using System.Globalization;

using Dundas.Charting.WinControl;

namespace App.ChartStyling
{
	/// <summary>
	/// Converter converts date and time to from string representation.
	/// </summary>
	internal class AxisIntervalConverter:DoubleConverter
	{
		#region DoubleConverter Overrides

		/// <summary>
		/// Converts given value object to the specified type, using the arguments.
		/// </summary>
		/// <param name="context">Format context.</param>
		/// <param name="culture">Current culture.</param>
		/// <param name="value">Value to convert.</param>
		/// <param name="destinationType">Destination type.</param>
		/// <returns>Converted value.</returns>
		public override object ConvertTo(
			ITypeDescriptorContext context, 
			CultureInfo culture, 
			object value, 
			Type destinationType )
		{
			if( context != null && 
				context.Instance != null &&
				destinationType == typeof(string))
			{
				// Get date and time interval type property of the parent element.
				DateTimeIntervalType intervalType = DateTimeIntervalType.Auto;
				double intervalValue = 0.0;
				System.Reflection.PropertyInfo prInfo = context.Instance.GetType().GetProperty("IntervalType");
				if(prInfo != null)
				{
					intervalType = (DateTimeIntervalType)prInfo.GetValue(context.Instance, null);
				}
				prInfo = context.Instance.GetType().GetProperty("Interval");
				if(prInfo != null)
				{
					intervalValue = (double)prInfo.GetValue(context.Instance, null);
				}
				// An Auto interval type on the element defers to its axis, found either directly
				// or through a parameterless method looked up by reflection.
				if(intervalType == DateTimeIntervalType.Auto)
				{
					// If it's auto - get it from the axis
					Axis axisRef = null;
					if(context.Instance is Axis)
					{
						axisRef = (Axis)context.Instance;
					}
					else
					{
						System.Reflection.MethodInfo	methInfo = context.Instance.GetType().GetMethod(StringDecoder.Decode("ᒰᓎᓝᒪᓡᓒᓜ"));
						if(methInfo != null)
						{
							axisRef = (Axis)methInfo.Invoke(context.Instance, null);
						}
					}
					if(axisRef != null)
					{
						intervalType = axisRef.IntervalType;
					}
				}
				

				// Check for the strip line exception
				if(context.Instance.GetType() != typeof(StripLine) || intervalValue == 0 )
				{
					if(intervalType != DateTimeIntervalType.Number && intervalType != DateTimeIntervalType.Auto)
					{
						// Interval types ordered before Hours are date-only, so they display as a
						// short date; the time-based types use a format that includes the time.
						if((int)intervalType < (int)DateTimeIntervalType.Hours)
						{
							// The double is treated as an OLE Automation date, so 0 maps to 30
							// December 1899 and 1.5 to noon on the next day.
							DateTime	valueDateTime = DateTime.FromOADate((double)value);
							return valueDateTime.ToShortDateString();
						}
						else
						{
							return DateTime.FromOADate((double)value).ToString(StringDecoder.Decode("ᓐ"), System.Globalization.CultureInfo.CurrentCulture);
						}
					}
				}
			}
			// Anything not handled above, including non-string targets, falls back to plain double
			// formatting.
			return base.ConvertTo(context, culture, value, destinationType);
		}

		/// <summary>
		/// Converts given object to object double value, using the arguments.
		/// </summary>
		/// <param name="context">Format context.</param>
		/// <param name="culture">Current culture.</param>
		/// <param name="value">Value to convert.</param>
		/// <returns>Converted value.</returns>
		public override object ConvertFrom(
			ITypeDescriptorContext context, 
			CultureInfo culture, 
			object value )
		{
			// First convert to double
			object convertedDouble = null;

			// Flag that indicates that value is a string value of
			// date, so only DateTime converter can be used.
			bool useOnlyDateTimeConverter = false;

			if(context != null && context.Instance != null)
			{
				// Get date and time interval type property of the parent element.
				DateTimeIntervalType intervalType = DateTimeIntervalType.Auto;

				System.Reflection.PropertyInfo prInfo = context.Instance.GetType().GetProperty(StringDecoder.Decode("ᓒᓗᓝᓎᓛᓟᓊᓕᒽᓢᓙᓎ"));
				if(prInfo != null)
				{
					intervalType = (DateTimeIntervalType)prInfo.GetValue(context.Instance, null);
				}
				if(intervalType == DateTimeIntervalType.Auto)
				{
					// If it's auto - get it from the axis
					Axis axisRef = null;
					if(context.Instance is Axis)
					{
						axisRef = (Axis)context.Instance;
					}
					else
					{
						System.Reflection.MethodInfo	methInfo = context.Instance.GetType().GetMethod(StringDecoder.Decode("ᒰᓎᓝᒪᓡᓒᓜ"));
						if(methInfo != null)
						{
							axisRef = (Axis)methInfo.Invoke(context.Instance, null);
						}
					}
					if(axisRef != null)
					{
						intervalType = axisRef.IntervalType;
					}
				}

				// Check if value is a string value of date or time
				if(value is string && 
					intervalType != DateTimeIntervalType.Number &&
					intervalType != DateTimeIntervalType.Auto )
				{
					useOnlyDateTimeConverter = true;
				}
			}

			// Use default converter first to get double value
			try
			{
				convertedDouble = base.ConvertFrom( context, culture, value );
			}
			catch(Exception)
			{
				convertedDouble = null;
			}

			// For string types try DateTime type
			if(value is string )
			{
				// Date parsing runs either when the context requires a date or when the text is
				// not a valid number, so "2" stays a number unless a date interval type applies.
				if(useOnlyDateTimeConverter || convertedDouble == null)
				{
					try
					{
						// Parse date/time value
						convertedDouble = DateTime.Parse((string)value, System.Globalization.CultureInfo.CurrentCulture).ToOADate();
						if(convertedDouble != null)
						{
							return convertedDouble;
						}
					}
					catch(Exception)
					{
						convertedDouble = null;
					}
				}
			}

			// Reaching here means no date result was produced; the base converter is called again
			// so its own exception reaches the caller for invalid text.
			return base.ConvertFrom(context, culture, value );
		}
		#endregion
	}

	/// <summary>
	/// Converter converts date and time from string representation.
	/// </summary>
	internal class AxisScaleConverter:DoubleConverter
	{
		#region DoubleConverter Overrides

		/// <summary>
		/// Converts given value object to the specified type, using the arguments.
		/// </summary>
		/// <param name="context">Format context.</param>
		/// <param name="culture">Current culture.</param>
		/// <param name="value">Value to convert.</param>
		/// <param name="destinationType">Destination type.</param>
		/// <returns>Converted value.</returns>
		public override object ConvertTo(
			ITypeDescriptorContext context, 
			CultureInfo culture, 
			object value, 
			Type destinationType )
		{
			if( context != null && context.Instance != null &&
				context.Instance is Axis)
			{
				Axis axis = (Axis)context.Instance;
				if(destinationType == typeof(string))
				{
					// With an Auto interval, only date or time value types are shown as dates,
					// always including the time part.
					if(axis.IntervalType == DateTimeIntervalType.Auto)
					{
						if(axis.ValueType == ChartValueTypes.DateTime || 
							axis.ValueType == ChartValueTypes.Time ||
							axis.ValueType == ChartValueTypes.Date)
						{
							DateTime	valueDateTime = DateTime.FromOADate((double)value);
							return valueDateTime.ToString(StringDecoder.Decode("ᓐ"), System.Globalization.CultureInfo.CurrentCulture);
						}
					}
					else if(axis.IntervalType != DateTimeIntervalType.Number)
					{
						if((int)axis.IntervalType < (int)DateTimeIntervalType.Hours)
						{
							DateTime	valueDateTime = DateTime.FromOADate((double)value);
							return valueDateTime.ToShortDateString();
						}
						else
						{
							return DateTime.FromOADate((double)value).ToString(StringDecoder.Decode("ᓐ"), System.Globalization.CultureInfo.CurrentCulture);
						}
					}
				}
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}

		/// <summary>
		/// Converts given object to object double value, using the arguments.
		/// </summary>
		/// <param name="context">Format context.</param>
		/// <param name="culture">Current culture.</param>
		/// <param name="value">Value to convert.</param>
		/// <returns>Converted value.</returns>
		public override object ConvertFrom(
			ITypeDescriptorContext context, 
			CultureInfo culture, 
			object value )
		{
			// First convert to double
			object convertedDouble = null;

			// Flag that indicates that value is a string value of
			// date, so only DateTime converter can be used.
			bool useOnlyDateTimeConverter = false;

			if(context != null && context.Instance != null &&
				context.Instance is Axis)
			{
				Axis axis = (Axis)context.Instance;
				// Check if value is a string value of date or time
				if(value is string)
				{
					// Mirrors the display rules in ConvertTo so text shown as a date parses back
					// as a date.
					if(axis.IntervalType == DateTimeIntervalType.Auto)
					{
						if(axis.ValueType == ChartValueTypes.DateTime || 
							axis.ValueType == ChartValueTypes.Date ||
							axis.ValueType == ChartValueTypes.Time)
						{
							useOnlyDateTimeConverter = true;
						}
					}
					else if(axis.IntervalType != DateTimeIntervalType.Number)
					{
						useOnlyDateTimeConverter = true;
					}
				}
			}

			// Use default converter first to get double value
			try
			{
				convertedDouble = base.ConvertFrom( context, culture, value );
			}
			catch(Exception)
			{
				convertedDouble = null;
			}

			// For string types try DateTime type
			if(value is string )
			{
				if(useOnlyDateTimeConverter || convertedDouble == null)
				{
					try
					{
						// Parse date/time value
						convertedDouble = DateTime.Parse((string)value, System.Globalization.CultureInfo.CurrentCulture).ToOADate();
						if(convertedDouble != null)
						{
							return convertedDouble;
						}
					}
					catch(Exception)
					{
						convertedDouble = null;
					}
				}
			}

			return base.ConvertFrom(context, culture, value );
		}
		#endregion
	}

	/// <summary>
	/// StandardValuesConverter converts NaN, minimum and maximum double values.
	/// </summary>
	internal class AxisScaleLimitConverter:AxisScaleConverter
	{

		#region TypeConverter Overrides

		/// <summary>
		/// Gets a value indicating whether standard values are supported.
		/// </summary>
		/// <param name="context">Format context.</param>
		/// <returns>True if standard values are supported.</returns>
		public override bool GetStandardValuesSupported( ITypeDescriptorContext context )
		{
			return true;
		}

		/// <summary>
		/// Gets a value indicating whether the collection 
		/// returned from GetStandardValues is an exhaustive list of possible values.
		/// </summary>
		/// <param name="context">Format context.</param>
		/// <returns>Collection of standard values.</returns>
		public override bool GetStandardValuesExclusive( ITypeDescriptorContext context )
		{
			// Standard values are suggestions only; any other number may still be typed.
			return false;
		}

		/// <summary>
		/// Gets a collection of standard values for the data type.
		/// </summary>
		/// <param name="context">Format context.</param>
		/// <returns>Collection of standard values.</returns>
		public override StandardValuesCollection GetStandardValues( ITypeDescriptorContext context )
		{
			System.Collections.ArrayList list = new System.Collections.ArrayList();

			list.Add( double.NaN );
			list.Add( double.MinValue );
			list.Add( double.MaxValue );

			return new StandardValuesCollection(list);
		}


		/// <summary>
		/// Converts given value object to the specified type, using the arguments.
		/// </summary>
		/// <param name="context">Format context.</param>
		/// <param name="culture">Current culture.</param>
		/// <param name="value">Value to convert.</param>
		/// <param name="destinationType">Destination type.</param>
		/// <returns>Converted value.</returns>
		public override object ConvertTo(
			ITypeDescriptorContext context, 
			CultureInfo culture, 
			object value, 
			Type destinationType )
		{
			// The value is cast to double before the destination type is checked, so a non-double
			// value throws here.
			double	doubleValue = (double)value;

			if( destinationType == typeof(string) )
			{
				if(double.IsNaN(doubleValue))
				{
					return StringDecoder.Decode("ᒪᓞᓝᓘ");
				}
				// The limits are matched exactly, so a value only near MinValue or MaxValue still
				// shows as a number.
				if(doubleValue == double.MinValue)
				{
					return "Min";
				}
				if(doubleValue == double.MaxValue)
				{
					return "Max";
				}
			}

			return base.ConvertTo( context, culture, value, destinationType );
		}

		/// <summary>
		/// Converts given object to object double value, using the arguments.
		/// </summary>
		/// <param name="context">Format context.</param>
		/// <param name="culture">Current culture.</param>
		/// <param name="value">Value to convert.</param>
		/// <returns>Converted value.</returns>
		public override object ConvertFrom(
			ITypeDescriptorContext context, 
			CultureInfo culture, 
			object value )
		{
			if( value is string )
			{
				string stringValue = (string) value;

				// Names are compared case-insensitively with the invariant culture, so "min" and
				// "MIN" both map to double.MinValue.
				if(String.Compare( stringValue, StringDecoder.Decode("ᒪᒾᒽᒸ"), true, CultureInfo.InvariantCulture) == 0)
				{
					return double.NaN;
				}
				else if(String.Compare( stringValue, "Min", true, CultureInfo.InvariantCulture) == 0)
				{
					return double.MinValue;
				}
				else if(String.Compare( stringValue, "Max", true, CultureInfo.InvariantCulture) == 0)
				{
					return double.MaxValue;
				}
			}
			// Other text goes through the axis scale rules, so it may still be parsed as a date.
			return base.ConvertFrom( context, culture, value );
		}
		#endregion
	}
}
