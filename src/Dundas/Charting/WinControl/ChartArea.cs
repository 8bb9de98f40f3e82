using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using App.ChartStyling;
using Dundas.Charting.WinControl.ChartTypes;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// Axes of a chart area and the series that they show.
	/// </summary>
	public class ChartAreaAxes : ChartElement
	{
		// Name of the chart area
		internal string name = string.Empty;

		// The four axes of the area
		internal Axis axisX;
		internal Axis axisY;
		internal Axis axisX2;
		internal Axis axisY2;

		/// <summary>
		/// True when the series is drawn in this chart area. A series that names no area is
		/// drawn in the first one.
		/// </summary>
		internal bool IsAreaSeries(Series series)
		{
			if(series.ChartArea == this.name)
			{
				return true;
			}
			Chart chart = this.GetChart();
			return series.ChartArea.Length == 0 && chart != null && chart.ChartAreas.Count > 0 && chart.ChartAreas[0] == this;
		}

		/// <summary>
		/// Names of the enabled series of the area on the given X axis and sub-axis.
		/// </summary>
		internal ArrayList GetXAxisSeries(AxisType type, string subAxisName)
		{
			ArrayList result = new ArrayList();
			Chart chart = this.GetChart();
			if(chart != null)
			{
				foreach(Series series in chart.Series)
				{
					if(series.Enabled && this.IsAreaSeries(series) && series.XAxisType == type && series.XSubAxisName == subAxisName)
					{
						result.Add(series.Name);
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Names of the enabled series of the area on the given Y axis.
		/// </summary>
		internal ArrayList GetYAxisSeries(AxisType type, string subAxisName)
		{
			ArrayList result = new ArrayList();
			Chart chart = this.GetChart();
			if(chart != null)
			{
				foreach(Series series in chart.Series)
				{
					if(series.Enabled && this.IsAreaSeries(series) && series.YAxisType == type && subAxisName.Length == 0)
					{
						result.Add(series.Name);
					}
				}
			}
			return result;
		}
	}

	/// <summary>
	/// 3D view of a chart area.
	/// </summary>
	public class ChartArea3D : ChartAreaAxes
	{
		internal ChartArea3DStyle area3DStyle;

		[Category("3D"), Description("3D view of the chart area."), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ChartArea3DStyle Area3DStyle
		{
			get { return this.area3DStyle; }
		}

		/// <summary>
		/// True when the area is drawn in 3D.
		/// </summary>
		internal bool _3DSceneEnabled
		{
			get { return this.area3DStyle.Enable3D; }
		}
	}

	/// <summary>
	/// A chart area: the place where the axes and the series are drawn.
	/// </summary>
	public class ChartArea : ChartArea3D
	{
		#region Fields

		private bool visible = true;
		private Color backColor = Color.Empty;
		private Color borderColor = Color.Black;
		private int borderWidth = 1;
		private ChartDashStyle borderStyle = ChartDashStyle.NotSet;

		#endregion

		#region Constructor

		public ChartArea()
		{
			this.area3DStyle = new ChartArea3DStyle(this);
			this.axisX = new Axis((ChartArea)this, AxisName.X);
			this.axisY = new Axis((ChartArea)this, AxisName.Y);
			this.axisX2 = new Axis((ChartArea)this, AxisName.X2);
			this.axisY2 = new Axis((ChartArea)this, AxisName.Y2);
		}

		#endregion

		#region Properties

		[Category("Misc"), Description("Chart area name.")]
		public string Name
		{
			get { return this.name; }
			set
			{
				this.name = value;
				this.Invalidate();
			}
		}

		[Category("Appearance"), DefaultValue(true), Description("Indicates that the chart area is shown.")]
		public bool Visible
		{
			get { return this.visible; }
			set
			{
				this.visible = value;
				this.Invalidate();
			}
		}

		[Category("Axes"), Description("Primary X axis.")]
		public Axis AxisX
		{
			get { return this.axisX; }
		}

		[Category("Axes"), Description("Primary Y axis.")]
		public Axis AxisY
		{
			get { return this.axisY; }
		}

		[Category("Axes"), Description("Secondary X axis.")]
		public Axis AxisX2
		{
			get { return this.axisX2; }
		}

		[Category("Axes"), Description("Secondary Y axis.")]
		public Axis AxisY2
		{
			get { return this.axisY2; }
		}

		[Category("Axes"), Description("The four axes: X, Y, X2 and Y2.")]
		public Axis[] Axes
		{
			get { return new Axis[] { this.axisX, this.axisY, this.axisX2, this.axisY2 }; }
		}

		[Category("Appearance"), Description("Background color of the chart area.")]
		public Color BackColor
		{
			get { return this.backColor; }
			set
			{
				this.backColor = value;
				this.Invalidate();
			}
		}

		[Category("Appearance"), Description("Border color of the chart area.")]
		public Color BorderColor
		{
			get { return this.borderColor; }
			set
			{
				this.borderColor = value;
				this.Invalidate();
			}
		}

		[Category("Appearance"), DefaultValue(1), Description("Border width of the chart area.")]
		public int BorderWidth
		{
			get { return this.borderWidth; }
			set
			{
				if(value < 0)
				{
					throw new ArgumentOutOfRangeException("value", "The border width cannot be negative.");
				}
				this.borderWidth = value;
				this.Invalidate();
			}
		}

		[Category("Appearance"), DefaultValue(ChartDashStyle.NotSet), Description("Border style of the chart area.")]
		public ChartDashStyle BorderStyle
		{
			get { return this.borderStyle; }
			set
			{
				this.borderStyle = value;
				this.Invalidate();
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Repaints the chart area; the whole chart is repainted when asked.
		/// </summary>
		internal void Invalidate(bool invalidateAreaOnly)
		{
			this.Invalidate();
		}

		/// <summary>
		/// Chart type of the area (the type of its first series), as the axis labels ask it.
		/// </summary>
		internal StringDecoder.AxisLabelSupport ChartAreaIChartType()
		{
			string chartType = this.area3DStyle.ChartType;
			Chart chart = this.GetChart();
			if(chartType == null || chart == null)
			{
				return null;
			}
			return new StringDecoder.AxisLabelSupport(chart.GetChartType(chartType));
		}

		/// <summary>
		/// Paints the background and the frame of the chart area.
		/// </summary>
		internal void Paint(ChartGraphics graph)
		{
			graph.FillRectangleRel(this.Position.ToRectangleF(), this.backColor, this.borderColor, this.borderWidth, this.borderStyle);
		}

		#endregion
	}

	/// <summary>
	/// 3D view of a chart area: on or off, and the chart type that the 3D scene draws.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class ChartArea3DStyle
	{
		private ChartArea chartArea;
		private bool enable3D = false;

		public ChartArea3DStyle()
		{
		}

		internal ChartArea3DStyle(ChartArea chartArea)
		{
			this.chartArea = chartArea;
		}

		[Category("3D"), DefaultValue(false), Description("Indicates that the chart area is drawn in 3D.")]
		public bool Enable3D
		{
			get { return this.enable3D; }
			set
			{
				this.enable3D = value;
				if(this.chartArea != null)
				{
					this.chartArea.Invalidate();
				}
			}
		}

		/// <summary>
		/// Chart type of the first series of the area, or null for an area with no series.
		/// </summary>
		internal string ChartType
		{
			get
			{
				Chart chart = (this.chartArea != null) ? this.chartArea.GetChart() : null;
				if(chart != null)
				{
					foreach(Series series in chart.Series)
					{
						if(this.chartArea.IsAreaSeries(series))
						{
							return series.ChartType;
						}
					}
				}
				return null;
			}
		}
	}
}
