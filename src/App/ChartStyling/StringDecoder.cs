using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using Dundas.Charting.WinControl;
using Dundas.Charting.WinControl.ChartTypes;

namespace App.ChartStyling
{
	/// <summary>
	/// The library's string helper. The strings that the code keeps hidden stay hidden: every
	/// decode method returns its argument unchanged.
	/// </summary>
	internal static class StringDecoder
	{
		/// <summary>
		/// Returns the string as it is given.
		/// </summary>
		internal static string Decode(string text)
		{
			return text;
		}

		/// <summary>
		/// Text resources of the labels; the decode methods return their argument unchanged.
		/// </summary>
		internal static class TextResources
		{
			internal static string Decode(string text)
			{
				return text;
			}
		}

		/// <summary>
		/// Tells whether the chart type of a 3D chart area shows X axis labels.
		/// </summary>
		internal class AxisLabelSupport
		{
			private IChartType chartType;

			internal AxisLabelSupport(IChartType chartType)
			{
				this.chartType = chartType;
			}

			internal bool XAxisLabelsSupported()
			{
				return this.chartType != null && this.chartType.RequireAxes;
			}
		}

		/// <summary>
		/// Property grid converter of the axis label style: shows its properties expanded.
		/// </summary>
		internal class LabelStyleConverter : ExpandableObjectConverter
		{
			public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
			{
				if(destinationType == typeof(string))
				{
					return string.Empty;
				}
				return base.ConvertTo(context, culture, value, destinationType);
			}
		}

		/// <summary>
		/// Collection editor of the axis custom labels.
		/// </summary>
		internal class CustomLabelsEditor : CollectionEditor
		{
			public CustomLabelsEditor() : base(typeof(CustomLabelsCollection))
			{
			}

			protected override Type CreateCollectionItemType()
			{
				return typeof(CustomLabel);
			}
		}
	}
}
