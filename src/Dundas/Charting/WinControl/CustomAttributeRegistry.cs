using System;
using System.Collections.Generic;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// A custom attribute that the chart types know: its name, value type, default, range and
	/// where it applies.
	/// </summary>
	public class CustomAttributeInfo
	{
		public CustomAttributeInfo(string name, Type valueType, object defaultValue, string description, SeriesChartType[] appliesToChartType, bool appliesToSeries, bool appliesToDataPoint)
		{
			this.Name = name;
			this.ValueType = valueType;
			this.DefaultValue = defaultValue;
			this.Description = description;
			this.AppliesToChartType = new List<SeriesChartType>(appliesToChartType);
			this.AppliesToSeries = appliesToSeries;
			this.AppliesToDataPoint = appliesToDataPoint;
			this.AppliesTo2D = true;
			this.AppliesTo3D = true;
		}

		public string Name { get; private set; }
		public Type ValueType { get; private set; }
		public object DefaultValue { get; private set; }
		public string Description { get; private set; }
		public List<SeriesChartType> AppliesToChartType { get; private set; }
		public bool AppliesToSeries { get; private set; }
		public bool AppliesToDataPoint { get; private set; }
		public bool AppliesTo2D { get; set; }
		public bool AppliesTo3D { get; set; }

		/// <summary>
		/// Smallest value allowed, or null.
		/// </summary>
		public object MinValue { get; set; }

		/// <summary>
		/// Largest value allowed, or null.
		/// </summary>
		public object MaxValue { get; set; }
	}

	/// <summary>
	/// Registry of the custom attributes that the chart types know.
	/// </summary>
	public class CustomAttributeRegistry
	{
		private List<CustomAttributeInfo> customAttributesInfo = new List<CustomAttributeInfo>();

		/// <summary>
		/// The registered custom attributes.
		/// </summary>
		public List<CustomAttributeInfo> CustomAttributesInfo
		{
			get { return this.customAttributesInfo; }
		}
	}
}
