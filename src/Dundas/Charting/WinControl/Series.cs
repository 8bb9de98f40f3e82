using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// A data series: its points, the chart type and chart area it is drawn in, and its value
	/// types and data binding members.
	/// </summary>
	public partial class Series : DataPointAttributes
	{
		#region Fields

		// Service container of the chart that holds the series
		internal IServiceContainer serviceContainer = null;

		private string name = string.Empty;
		private DataPointCollection points;
		private string chartType = "Column";
		private string chartArea = string.Empty;
		private string legend = string.Empty;
		private bool enabled = true;
		private int yValuesPerPoint = 1;
		private ChartValueTypes xValueType = ChartValueTypes.Auto;
		private ChartValueTypes yValueType = ChartValueTypes.Auto;
		private bool xValueIndexed = false;
		private AxisType xAxisType = AxisType.Primary;
		private AxisType yAxisType = AxisType.Primary;
		private string xSubAxisName = string.Empty;
		private string valueMemberX = string.Empty;
		private string valueMembersY = string.Empty;

		private string ySubAxisName = string.Empty;
		private int markerStep = 1;
		private Color shadowColor = Color.FromArgb(128, 0, 0, 0);
		private int shadowOffset = 0;
		private DataPointAttributes emptyPointStyle = new DataPointAttributes();

		// Set when the series' points changed; the formulas applied to the series are applied
		// again before the next paint
		internal bool dataChanged = false;

		// Color that the palette gives a series that sets none
		internal Color paletteColor = Color.Empty;

		// True while the value types were taken from the data, not set by the user
		internal bool autoXValueType = false;
		internal bool autoYValueType = false;

		#endregion

		#region Constructors

		public Series() : this(string.Empty, 1)
		{
		}

		public Series(string name) : this(name, 1)
		{
		}

		public Series(string name, int yValues)
		{
			if(yValues < 1)
			{
				throw new ArgumentOutOfRangeException("yValues", "A series needs at least one Y value per point.");
			}
			this.name = name;
			this.yValuesPerPoint = yValues;
			this.series = this;
			this.points = new DataPointCollection(this);
		}

		#endregion

		#region Properties

		/// <summary>
		/// The chart that holds the series, or null while it is in no chart.
		/// </summary>
		internal Chart chart
		{
			get { return (this.serviceContainer != null) ? (Chart)this.serviceContainer.GetService(typeof(Chart)) : null; }
		}

		[Category("Data"), Description("Series name.")]
		public string Name
		{
			get { return this.name; }
			set
			{
				this.name = value;
				this.Invalidate();
			}
		}

		[Category("Data"), Description("Data points of the series."), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public DataPointCollection Points
		{
			get { return this.points; }
		}

		[Category("Chart"), DefaultValue("Column"), Description("Name of the chart type that draws the series."), TypeConverter(typeof(App.ChartStyling.ChartTypeNameConverter))]
		public string ChartType
		{
			get { return this.chartType; }
			set
			{
				this.chartType = value;
				this.Invalidate();
			}
		}

		[Category("Chart"), DefaultValue(SeriesChartType.Column), Description("Chart type that draws the series.")]
		public SeriesChartType Type
		{
			get
			{
				foreach(SeriesChartType type in Enum.GetValues(typeof(SeriesChartType)))
				{
					if(string.Compare(GetChartTypeName(type), this.chartType, StringComparison.OrdinalIgnoreCase) == 0)
					{
						return type;
					}
				}
				return SeriesChartType.Column;
			}
			set { this.ChartType = GetChartTypeName(value); }
		}

		/// <summary>
		/// Chart type name of a built-in chart type, as the chart type registry knows it.
		/// </summary>
		internal static string GetChartTypeName(SeriesChartType type)
		{
			return Dundas.Charting.WinControl.ChartTypes.ChartTypeRegistry.GetChartTypeName(type);
		}

		/// <summary>
		/// Name of the chart area that shows the series; a series that names none is shown in
		/// the first chart area of its chart.
		/// </summary>
		[Category("Chart"), DefaultValue(""), Description("Name of the chart area that shows the series."), TypeConverter(typeof(App.ChartStyling.ChartAreaNameConverter))]
		public string ChartArea
		{
			get
			{
				Chart chart = this.chart;
				if(this.chartArea.Length == 0 && chart != null && chart.ChartAreas.Count > 0)
				{
					return chart.ChartAreas[0].Name;
				}
				return this.chartArea;
			}
			set
			{
				this.chartArea = value;
				this.Invalidate();
			}
		}

		[Category("Legend"), DefaultValue(""), Description("Name of the legend that shows the series."), TypeConverter(typeof(Design.SeriesLegendNameConverter))]
		public string Legend
		{
			get { return this.legend; }
			set
			{
				this.legend = value;
				this.Invalidate();
			}
		}

		[Category("Appearance"), DefaultValue(true), Description("Indicates that the series is drawn.")]
		public bool Enabled
		{
			get { return this.enabled; }
			set
			{
				this.enabled = value;
				this.Invalidate();
			}
		}

		[Category("Data"), DefaultValue(1), Description("Number of Y values of each point.")]
		public int YValuesPerPoint
		{
			get { return this.yValuesPerPoint; }
			set
			{
				if(value < 1)
				{
					throw new ArgumentOutOfRangeException("value", "A series needs at least one Y value per point.");
				}
				this.yValuesPerPoint = value;
			}
		}

		[Category("Data"), DefaultValue(ChartValueTypes.Auto), Description("Type of the X values.")]
		public ChartValueTypes XValueType
		{
			get { return this.xValueType; }
			set
			{
				this.xValueType = value;
				this.autoXValueType = false;
			}
		}

		[Category("Data"), DefaultValue(ChartValueTypes.Auto), Description("Type of the Y values.")]
		public ChartValueTypes YValueType
		{
			get { return this.yValueType; }
			set
			{
				this.yValueType = value;
				this.autoYValueType = false;
			}
		}

		/// <summary>
		/// Type of the X values as the axis labels of an indexed series show them.
		/// </summary>
		internal ChartValueTypes indexedXValueType
		{
			get { return this.xValueType; }
		}

		[Category("Data"), DefaultValue(false), Description("Indicates that the points are placed by their index, not their X value.")]
		public bool XValueIndexed
		{
			get { return this.xValueIndexed; }
			set
			{
				this.xValueIndexed = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// True when every point has the X value zero.
		/// </summary>
		internal bool XValueZero
		{
			get { return !ChartElement.IsSeriesHasXValues(this); }
		}

		[Category("Axes"), DefaultValue(AxisType.Primary), Description("X axis of the series: primary or secondary.")]
		public AxisType XAxisType
		{
			get { return this.xAxisType; }
			set
			{
				this.xAxisType = value;
				this.Invalidate();
			}
		}

		[Category("Axes"), DefaultValue(AxisType.Primary), Description("Y axis of the series: primary or secondary.")]
		public AxisType YAxisType
		{
			get { return this.yAxisType; }
			set
			{
				this.yAxisType = value;
				this.Invalidate();
			}
		}

		[Category("Axes"), DefaultValue(""), Description("Name of the X sub-axis of the series."), TypeConverter(typeof(Design.SeriesSubAxisNameConverter))]
		public string XSubAxisName
		{
			get { return this.xSubAxisName; }
			set
			{
				this.xSubAxisName = value;
				this.Invalidate();
			}
		}

		[Category("Axes"), DefaultValue(""), Description("Name of the Y sub-axis of the series."), TypeConverter(typeof(Design.SeriesSubAxisNameConverter))]
		public string YSubAxisName
		{
			get { return this.ySubAxisName; }
			set
			{
				this.ySubAxisName = value;
				this.Invalidate();
			}
		}

		[Category("Marker"), DefaultValue(1), Description("Markers are drawn on every n-th point.")]
		public int MarkerStep
		{
			get { return this.markerStep; }
			set
			{
				if(value < 1)
				{
					throw new ArgumentOutOfRangeException("value", "The marker step must be 1 or more.");
				}
				this.markerStep = value;
				this.Invalidate();
			}
		}

		[Category("Appearance"), Description("Color of the series' shadow.")]
		public Color ShadowColor
		{
			get { return this.shadowColor; }
			set
			{
				this.shadowColor = value;
				this.Invalidate();
			}
		}

		[Category("Appearance"), DefaultValue(0), Description("Offset of the series' shadow in pixels.")]
		public int ShadowOffset
		{
			get { return this.shadowOffset; }
			set
			{
				this.shadowOffset = value;
				this.Invalidate();
			}
		}

		[Category("Empty Points"), Description("Attributes of the empty points of the series.")]
		public DataPointAttributes EmptyPointStyle
		{
			get { return this.emptyPointStyle; }
			set
			{
				this.emptyPointStyle = value;
				this.Invalidate();
			}
		}

		[Category("Data Source"), DefaultValue(""), Description("Data source member of the X values."), TypeConverter(typeof(Design.SeriesDataSourceMemberConverter))]
		public string ValueMemberX
		{
			get { return this.valueMemberX; }
			set { this.valueMemberX = value; }
		}

		[Category("Data Source"), DefaultValue(""), Description("Data source members of the Y values, comma separated."), TypeConverter(typeof(Design.SeriesDataSourceMemberConverter)), Editor(typeof(Design.SeriesDataSourceMemberYUITypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public string ValueMembersY
		{
			get { return this.valueMembersY; }
			set { this.valueMembersY = value; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// True when the series is drawn: it is enabled and its chart area exists.
		/// </summary>
		internal bool IsVisible()
		{
			Chart chart = this.chart;
			if(!this.Enabled || chart == null)
			{
				return false;
			}
			return chart.ChartAreas.GetIndex(this.ChartArea) >= 0;
		}

		/// <summary>
		/// Width of a point in relative coordinates: the part of the interval between points
		/// that the "PointWidth" custom attribute gives (the default width when not set).
		/// </summary>
		internal double GetPointWidth(ChartGraphics graph, Axis axis, double interval, double defaultWidth)
		{
			double pointWidth = defaultWidth;
			if(this.IsAttributeSet("PointWidth"))
			{
				pointWidth = double.Parse(this["PointWidth"], System.Globalization.CultureInfo.InvariantCulture);
			}
			return axis.GetPixelInterval(interval * pointWidth);
		}

		/// <summary>
		/// Caption of the series: its legend text, or its name.
		/// </summary>
		internal string GetCaption()
		{
			return (this.LegendText.Length > 0) ? this.LegendText : this.Name;
		}

		/// <summary>
		/// True when the X values are dates or times.
		/// </summary>
		internal bool ShouldUseDateTimeAsXAxisValue()
		{
			return this.xValueType == ChartValueTypes.DateTime || this.xValueType == ChartValueTypes.Date || this.xValueType == ChartValueTypes.Time;
		}

		/// <summary>
		/// Sorts the points by "X", "Y", "Y2" ... or "AxisLabel".
		/// </summary>
		public void Sort(PointsSortOrder order, string sortBy)
		{
			this.points.Sort(order, sortBy);
			this.Invalidate();
		}

		public override string ToString()
		{
			return this.name;
		}

		/// <summary>
		/// Clears the values that the chart gives the series while it paints (its palette
		/// color), so that the next paint gives them again.
		/// </summary>
		internal void ResetAutoValues()
		{
			this.paletteColor = Color.Empty;
		}

		#endregion
	}
}
