using System;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// A data point: its X value, its Y values and its own attributes.
	/// </summary>
	public class DataPoint : DataPointAttributes
	{
		#region Fields

		private double xValue = 0;
		private double[] yValue = new double[1];
		private bool empty = false;

		// Position of the point in percents of the picture where it was last drawn
		internal System.Drawing.PointF positionRel = System.Drawing.PointF.Empty;

		#endregion

		#region Constructors

		public DataPoint()
		{
			this.pointAttributes = true;
		}

		public DataPoint(Series series) : this()
		{
			this.series = series;
			if(series != null)
			{
				this.yValue = new double[series.YValuesPerPoint];
			}
		}

		public DataPoint(double xValue, double yValue) : this()
		{
			this.xValue = xValue;
			this.yValue[0] = yValue;
		}

		public DataPoint(double xValue, double[] yValues) : this()
		{
			this.xValue = xValue;
			this.yValue = yValues;
		}

		/// <summary>
		/// A point with an X value and the Y values written as text, separated by commas
		/// ("12.5,10,14").
		/// </summary>
		public DataPoint(double xValue, string yValues) : this()
		{
			string[] values = yValues.Split(',');
			this.xValue = xValue;
			this.yValue = new double[values.Length];
			for(int index = 0; index < values.Length; index++)
			{
				this.yValue[index] = ConvertValue(values[index].Trim());
			}
		}

		#endregion

		#region Properties

		[Category("Data"), Description("X value of the point.")]
		public double XValue
		{
			get { return this.xValue; }
			set
			{
				this.xValue = value;
				this.DataChanged();
			}
		}

		[Category("Data"), Description("Y values of the point."), TypeConverter(typeof(App.ChartStyling.DoubleArrayConverter))]
		public double[] YValues
		{
			get { return this.yValue; }
			set
			{
				this.yValue = (value == null) ? new double[1] : value;
				this.DataChanged();
			}
		}

		[Category("Data"), DefaultValue(false), Description("Indicates that the point has no value.")]
		public bool Empty
		{
			get { return this.empty; }
			set
			{
				this.empty = value;
				this.Invalidate();
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Sets the Y values back to zeros, as many as the series gives each point.
		/// </summary>
		internal void ResetYValues()
		{
			this.YValues = new double[(this.series != null) ? this.series.YValuesPerPoint : 1];
		}

		/// <summary>
		/// Marks the series' data as changed and repaints the chart.
		/// </summary>
		private void DataChanged()
		{
			if(this.series != null)
			{
				this.series.dataChanged = true;
			}
			this.Invalidate();
		}

		/// <summary>
		/// Sets the Y values: numbers and dates (as OLE dates).
		/// </summary>
		public void SetValueY(params object[] yValue)
		{
			if(yValue.Length == 0 || (this.series != null && yValue.Length > this.series.YValuesPerPoint))
			{
				throw new ArgumentOutOfRangeException("yValue", "The number of Y values does not fit the series' Y values per point.");
			}
			int count = (this.series != null) ? this.series.YValuesPerPoint : yValue.Length;
			this.yValue = new double[count];
			for(int index = 0; index < yValue.Length; index++)
			{
				if(yValue[index] is DateTime)
				{
					this.yValue[index] = ((DateTime)yValue[index]).ToOADate();
					if(this.series != null && this.series.YValueType == ChartValueTypes.Auto)
					{
						this.series.YValueType = ChartValueTypes.DateTime;
						this.series.autoYValueType = true;
					}
				}
				else
				{
					this.yValue[index] = ConvertValue(yValue[index]);
				}
			}
			this.DataChanged();
		}

		/// <summary>
		/// Sets the X value and the Y values. A string X value becomes the axis label of an
		/// indexed point; a date becomes an OLE date.
		/// </summary>
		public void SetValueXY(object xValue, params object[] yValue)
		{
			if(xValue is string)
			{
				this.AxisLabel = (string)xValue;
				this.xValue = 0;
			}
			else if(xValue is DateTime)
			{
				this.xValue = ((DateTime)xValue).ToOADate();
				if(this.series != null && this.series.XValueType == ChartValueTypes.Auto)
				{
					this.series.XValueType = ChartValueTypes.DateTime;
					this.series.autoXValueType = true;
				}
			}
			else
			{
				this.xValue = ConvertValue(xValue);
			}
			this.SetValueY(yValue);
		}

		/// <summary>
		/// Converts a numeric value, or a number written as a string, to a double.
		/// </summary>
		internal static double ConvertValue(object value)
		{
			if(value is string)
			{
				return double.Parse((string)value, CultureInfo.InvariantCulture);
			}
			if(value is DateTime)
			{
				return ((DateTime)value).ToOADate();
			}
			try
			{
				return Convert.ToDouble(value, CultureInfo.InvariantCulture);
			}
			catch(InvalidCastException)
			{
				throw new ArgumentException(SR.ExceptionDataPointValueIsNotNumeric);
			}
		}

		/// <summary>
		/// Sets a point property of that name (Label, ToolTip ...) or else a custom attribute to
		/// the value formatted by the format string.
		/// </summary>
		internal void SetCustomProperty(object value, string name, string format)
		{
			string text = (format != null && format.Length > 0)
				? string.Format(CultureInfo.CurrentCulture, "{0:" + format + "}", value)
				: Convert.ToString(value, CultureInfo.CurrentCulture);
			PropertyInfo property = this.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
			if(property != null && property.CanWrite && property.PropertyType == typeof(string))
			{
				property.SetValue(this, text, null);
			}
			else
			{
				this[name] = text;
			}
		}

		/// <summary>
		/// Replaces the point keywords in a text: #VALX, #VALY, #VALY2 ..., #VAL, #SERIESNAME,
		/// #SER, #AXISLABEL and #INDEX.
		/// </summary>
		internal string ReplaceKeywords(string text, bool escapeKeywords = false)
		{
			if(text == null || text.IndexOf('#') < 0)
			{
				return text;
			}
			string result = text;
			for(int index = this.yValue.Length; index > 1; index--)
			{
				result = ReplaceFormattedKeyword(result, "#VALY" + index.ToString(CultureInfo.InvariantCulture), this.yValue[index - 1]);
			}
			result = ReplaceFormattedKeyword(result, "#VALX", this.xValue);
			result = ReplaceFormattedKeyword(result, "#VALY", this.yValue[0]);
			result = ReplaceFormattedKeyword(result, "#VAL", this.yValue[0]);
			result = result.Replace("#AXISLABEL", this.AxisLabel);
			if(this.series != null)
			{
				result = result.Replace("#SERIESNAME", this.series.Name);
				result = result.Replace("#SER", this.series.Name);
				result = result.Replace("#INDEX", this.series.Points.IndexOf(this).ToString(CultureInfo.InvariantCulture));
			}
			return result;
		}

		/// <summary>
		/// Replaces a value keyword in a text, with the format in braces that follows it, such as
		/// #VAL{N2}, by the value formatted that way.
		/// </summary>
		private static string ReplaceFormattedKeyword(string text, string keyword, double value)
		{
			int index = text.IndexOf(keyword, StringComparison.Ordinal);
			while(index >= 0)
			{
				int end = index + keyword.Length;
				string format = string.Empty;
				int closingBrace = (end < text.Length && text[end] == '{') ? text.IndexOf('}', end) : -1;
				if(closingBrace > 0)
				{
					format = text.Substring(end + 1, closingBrace - end - 1);
					end = closingBrace + 1;
				}
				string valueText = value.ToString(format, CultureInfo.CurrentCulture);
				text = text.Substring(0, index) + valueText + text.Substring(end);
				index = text.IndexOf(keyword, index + valueText.Length, StringComparison.Ordinal);
			}
			return text;
		}

		#endregion
	}
}
