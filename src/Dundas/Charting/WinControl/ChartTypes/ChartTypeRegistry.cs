using System;
using System.Collections;
using System.Collections.Specialized;
using System.Drawing;
using System.Resources;
using App.ChartStyling;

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

		/// <summary>
		/// True when the X axis is drawn vertically and the Y axis horizontally (bars).
		/// </summary>
		bool SwitchValueAxes { get; }

		/// <summary>
		/// True when the values of the series are stacked on one another.
		/// </summary>
		bool Stacked { get; }

		/// <summary>
		/// True when the Y axis scale starts at zero.
		/// </summary>
		bool ZeroCrossing { get; }

		/// <summary>
		/// True when all Y values of a point are on the Y axis scale (high, low, open, close).
		/// </summary>
		bool ExtraYValuesConnectedToYAxis { get; }

		/// <summary>
		/// Image of the series in the legend.
		/// </summary>
		LegendImageStyle GetLegendImageStyle(Series series);

		/// <summary>
		/// Paints the series of the chart type in the chart area.
		/// </summary>
		void Paint(ChartGraphics graph, CommonElements common, ChartArea area, Series seriesToDraw);

		/// <summary>
		/// Image of the chart type, from the registry's chart type images.
		/// </summary>
		Image GetImage(ChartTypeRegistry registry);
	}

	/// <summary>
	/// Registry of the chart types: the painter of each chart type name, and the images of
	/// the chart types.
	/// </summary>
	public class ChartTypeRegistry
	{
		#region Fields

		// Painter classes of the chart types that the library holds
		private static readonly Hashtable painters = new Hashtable();

		// Types and created painters by chart type name
		internal Hashtable registeredChartTypes = new Hashtable(StringComparer.OrdinalIgnoreCase);
		private Hashtable createdChartTypes = new Hashtable(StringComparer.OrdinalIgnoreCase);

		private ResourceManager resourceManager = null;

		#endregion

		#region Constructors

		static ChartTypeRegistry()
		{
			painters[SeriesChartType.StackedColumn] = typeof(StackedChartType);
			painters[SeriesChartType.StackedBar] = typeof(StackedBarChartType);
			painters[SeriesChartType.CandleStick] = typeof(CandleStickChartType);
			painters[SeriesChartType.Line] = typeof(LineChartType);
			painters[SeriesChartType.ErrorBar] = typeof(ErrorBarChartType);
		}

		/// <summary>
		/// A registry of the chart types that the library holds, each under its own name.
		/// </summary>
		public ChartTypeRegistry()
		{
			foreach(Type type in painters.Values)
			{
				this.Register(((IChartType)Activator.CreateInstance(type, true)).Name, type);
			}
		}

		#endregion

		#region Properties

		/// <summary>
		/// Resources of the chart types' images.
		/// </summary>
		public ResourceManager ResourceManager
		{
			get
			{
				if(this.resourceManager == null)
				{
					this.resourceManager = new ResourceManager(typeof(ChartTypeRegistry).Namespace + ".ChartTypeImages", typeof(ChartTypeRegistry).Assembly);
				}
				return this.resourceManager;
			}
		}

		#endregion

		#region Methods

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

		/// <summary>
		/// Painter of a built-in chart type; a type that the library holds no painter for
		/// gives an ArgumentException.
		/// </summary>
		public IChartType GetChartType(SeriesChartType chartType)
		{
			return this.GetChartType(GetChartTypeName(chartType));
		}

		/// <summary>
		/// Name under which a built-in chart type is registered: its painter's name, or the
		/// type's own name when the library holds no painter for it.
		/// </summary>
		internal static string GetChartTypeName(SeriesChartType chartType)
		{
			Type type = (Type)painters[chartType];
			if(type == null)
			{
				return chartType.ToString();
			}
			return ((IChartType)Activator.CreateInstance(type, true)).Name;
		}

		/// <summary>
		/// Names of the registered chart types.
		/// </summary>
		public StringCollection GetRegisteredChartTypes()
		{
			StringCollection names = new StringCollection();
			foreach(string name in this.registeredChartTypes.Keys)
			{
				names.Add(name);
			}
			return names;
		}

		#endregion
	}
}
