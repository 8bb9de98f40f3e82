using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Text;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// Attributes shared by a series and its points: the appearance and the custom attributes
	/// ("name=value, name=value"). A point that has not set an attribute takes the series' one.
	/// </summary>
	public class DataPointAttributes
	{
		#region Fields

		// Series of the point, or the series itself
		internal Series series = null;

		// True for a data point, false for a series
		internal bool pointAttributes = false;

		// Custom attributes by name, in the order they were set
		private OrderedDictionary customAttributes = new OrderedDictionary();

		// Appearance
		private Color color = Color.Empty;
		private bool colorSet = false;

		#endregion

		#region Properties

		/// <summary>
		/// Series of the point, or the series itself.
		/// </summary>
		internal Series Series
		{
			get { return this.series; }
		}

		#endregion

		#region Appearance

		[Category("Appearance"), Description("Color of the data point or series.")]
		public Color Color
		{
			get
			{
				if(this.pointAttributes && !this.colorSet && this.series != null)
				{
					return this.series.Color;
				}
				return this.color;
			}
			set
			{
				this.color = value;
				this.colorSet = true;
				this.Invalidate();
			}
		}

		#endregion

		#region Custom attributes

		/// <summary>
		/// Custom attributes as a "name=value, name=value" string. A comma or equal sign in a
		/// value is written "\," or "\=".
		/// </summary>
		[Category("Misc"), Description("Custom attributes of the data point or series as a 'name=value, name=value' string.")]
		public string CustomAttributes
		{
			get
			{
				StringBuilder result = new StringBuilder();
				foreach(System.Collections.DictionaryEntry entry in this.customAttributes)
				{
					if(result.Length > 0)
					{
						result.Append(SR.DescriptionAttributeSeparatorClaim);
					}
					string value = ((string)entry.Value).Replace(",", SR.KeySCReplacedReservedChartBackComma).Replace("=", SR.KeySCReplacedReservedChartBackEqual);
					result.Append((string)entry.Key + SR.DescriptionAttributeSeparatorAssignment + value);
				}
				return result.ToString();
			}
			set
			{
				OrderedDictionary attributes = new OrderedDictionary();
				string list = (value == null) ? string.Empty : value
					.Replace(SR.KeySCReplacedReservedChartBackComma, SR.KeySCReplacedReservedChartAsterix)
					.Replace(SR.KeySCReplacedReservedChartBackEqual, SR.KeySCReplacedReservedChartAsterixEqual);
				if(list.Trim().Length > 0)
				{
					foreach(string attribute in list.Split(','))
					{
						string[] nameValue = attribute.Split('=');
						if(nameValue.Length != 2 || nameValue[0].Trim().Length == 0)
						{
							throw new FormatException(SR.ExceptionCustomAttributeIsMalformed);
						}
						attributes[nameValue[0].Trim()] = nameValue[1].Trim()
							.Replace(SR.KeySCReplacedReservedChartAsterix, ",")
							.Replace(SR.KeySCReplacedReservedChartAsterixEqual, "=");
					}
				}
				this.customAttributes = attributes;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Custom attribute by name. A point that has not set it gives the series' value; an
		/// attribute that is set nowhere gives an empty string. Setting null deletes it.
		/// </summary>
		public string this[string name]
		{
			get
			{
				if(this.customAttributes.Contains(name))
				{
					return (string)this.customAttributes[name];
				}
				if(this.pointAttributes && this.series != null)
				{
					return this.series[name];
				}
				return string.Empty;
			}
			set
			{
				if(value == null)
				{
					this.DeleteAttribute(name);
					return;
				}
				this.customAttributes[name] = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// True when this point or series sets the custom attribute itself.
		/// </summary>
		public bool IsAttributeSet(string name)
		{
			return this.customAttributes.Contains(name);
		}

		/// <summary>
		/// Removes a custom attribute of this point or series.
		/// </summary>
		public void DeleteAttribute(string name)
		{
			this.customAttributes.Remove(name);
			this.Invalidate();
		}

		#endregion

		#region Methods

		/// <summary>
		/// Repaints the chart that shows the series.
		/// </summary>
		internal void Invalidate()
		{
			if(this.series != null && this.series.chart != null)
			{
				this.series.chart.Invalidate();
			}
		}

		#endregion
	}
}
