using System;
using System.Collections;
using System.Drawing;

namespace Dundas.Charting.WinControl.ChartTypes
{
	/// <summary>
	/// Painter of a chart type: what the chart area asks of it to lay out and paint a series.
	/// </summary>
	public interface IChartType
	{
		/// <summary>
		/// Chart type name.
		/// </summary>
		string Name { get; }

		/// <summary>
		/// True when the chart type is drawn on axes.
		/// </summary>
		bool RequireAxes { get; }

		/// <summary>
		/// True when the chart type is drawn in a circular area (pie, radar ...).
		/// </summary>
		bool CircularChartArea { get; }
	}

	/// <summary>
	/// Registry of the chart types: the painter of each chart type name.
	/// </summary>
	public class ChartTypeRegistry
	{
		// Types and created painters by chart type name
		private Hashtable registeredChartTypes = new Hashtable(StringComparer.OrdinalIgnoreCase);
		private Hashtable createdChartTypes = new Hashtable(StringComparer.OrdinalIgnoreCase);

		/// <summary>
		/// Registers the painter type of a chart type name.
		/// </summary>
		public void Register(string name, Type chartType)
		{
			if(!typeof(IChartType).IsAssignableFrom(chartType))
			{
				throw new ArgumentException("A chart type must implement IChartType.", "chartType");
			}
			this.registeredChartTypes[name] = chartType;
			this.createdChartTypes.Remove(name);
		}

		/// <summary>
		/// Painter of the chart type; an unknown name gives an ArgumentException.
		/// </summary>
		public IChartType GetChartType(string name)
		{
			IChartType chartType = (IChartType)this.createdChartTypes[name];
			if(chartType == null)
			{
				Type type = (Type)this.registeredChartTypes[name];
				if(type == null)
				{
					throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, "Chart type '{0}' is not registered.", name));
				}
				chartType = (IChartType)Activator.CreateInstance(type, true);
				this.createdChartTypes[name] = chartType;
			}
			return chartType;
		}
	}
}
