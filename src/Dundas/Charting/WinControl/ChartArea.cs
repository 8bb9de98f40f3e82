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
		#region Fields

		// Name of the chart area
		internal string name = string.Empty;

		// The four axes of the area
		internal Axis axisX;
		internal Axis axisY;
		internal Axis axisX2;
		internal Axis axisY2;

		// Plotting area (inside the axes) in percents of the picture
		internal RectangleF plotAreaPosition = RectangleF.Empty;

		#endregion

		#region Series of the axes

		/// <summary>
		/// True when the series is drawn in this chart area.
		/// </summary>
		internal bool IsAreaSeries(Series series)
		{
			return series.ChartArea == this.name;
		}

		/// <summary>
		/// Visible series of the area, in the order of the chart's series.
		/// </summary>
		internal ArrayList GetAreaSeries()
		{
			ArrayList result = new ArrayList();
			Chart chart = this.GetChart();
			if(chart != null)
			{
				foreach(Series series in chart.Series)
				{
					if(series.IsVisible() && this.IsAreaSeries(series))
					{
						result.Add(series);
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Names of the chart's series that name this chart area, visible or not.
		/// </summary>
		internal ArrayList Series
		{
			get
			{
				ArrayList result = new ArrayList();
				Chart chart = this.GetChart();
				if(chart != null)
				{
					foreach(Series series in chart.Series)
					{
						if(this.IsAreaSeries(series))
						{
							result.Add(series.Name);
						}
					}
				}
				return result;
			}
		}

		/// <summary>
		/// Names of the visible series of the area on the given X axis and sub-axis.
		/// </summary>
		internal ArrayList GetXAxisSeries(AxisType type, string subAxisName)
		{
			ArrayList result = new ArrayList();
			foreach(Series series in this.GetAreaSeries())
			{
				if(series.XAxisType == type && series.XSubAxisName == subAxisName)
				{
					result.Add(series.Name);
				}
			}
			return result;
		}

		/// <summary>
		/// Names of the visible series of the area on the given Y axis and sub-axis.
		/// </summary>
		internal ArrayList GetYAxisSeries(AxisType type, string subAxisName)
		{
			ArrayList result = new ArrayList();
			foreach(Series series in this.GetAreaSeries())
			{
				if(series.YAxisType == type && series.YSubAxisName == subAxisName)
				{
					result.Add(series.Name);
				}
			}
			return result;
		}

		/// <summary>
		/// Names of the visible series of the area that are drawn by a chart type. Given a
		/// series name, the series of that series' chart type.
		/// </summary>
		internal ArrayList GetAxesNames(string chartTypeOrSeriesName)
		{
			ArrayList areaSeries = this.GetAreaSeries();
			string chartType = chartTypeOrSeriesName;
			foreach(Series series in areaSeries)
			{
				if(series.Name == chartTypeOrSeriesName)
				{
					chartType = series.ChartType;
				}
			}
			ArrayList result = new ArrayList();
			foreach(Series series in areaSeries)
			{
				if(string.Compare(series.ChartType, chartType, StringComparison.OrdinalIgnoreCase) == 0)
				{
					result.Add(series.Name);
				}
			}
			return result;
		}

		/// <summary>
		/// The axis of a series: by name and primary or secondary type.
		/// </summary>
		internal Axis GetAxis(AxisName axisName, AxisType axisType, string subAxisName)
		{
			if(axisName == AxisName.X || axisName == AxisName.X2)
			{
				return (axisType == AxisType.Primary) ? this.axisX : this.axisX2;
			}
			return (axisType == AxisType.Primary) ? this.axisY : this.axisY2;
		}

		/// <summary>
		/// True when all the named series are placed by point index: they are indexed, or all
		/// their X values are zero.
		/// </summary>
		internal bool CheckAllExtraYValuesConnectedToYAxis(string[] seriesNames)
		{
			Chart chart = this.GetChart();
			foreach(string name in seriesNames)
			{
				Series series = chart.Series[name];
				if(!series.XValueIndexed && !series.XValueZero)
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Smallest distance between the X values of the area's series (1 when they are
		/// placed by index or have a single value), on the logarithmic scale when asked.
		/// </summary>
		internal double GetPointsInterval(bool logarithmic, double logarithmBase)
		{
			ArrayList values = new ArrayList();
			foreach(Series series in this.GetAreaSeries())
			{
				if(series.XValueIndexed || series.XValueZero)
				{
					return 1;
				}
				foreach(DataPoint point in series.Points)
				{
					values.Add(logarithmic ? Math.Log(point.XValue, logarithmBase) : point.XValue);
				}
			}
			values.Sort();
			double interval = double.MaxValue;
			for(int index = 1; index < values.Count; index++)
			{
				double distance = (double)values[index] - (double)values[index - 1];
				if(distance > 0)
				{
					interval = Math.Min(interval, distance);
				}
			}
			return (interval == double.MaxValue) ? 1 : interval;
		}

		/// <summary>
		/// Calculates the scales of the area's axes again from the data.
		/// </summary>
		internal void RecalculateAxesScale(ArrayList seriesNames, bool logarithmic, double logarithmBase, bool checkLogInterval, out bool logCustomIntervalReached)
		{
			logCustomIntervalReached = false;
			((ChartArea)this).CalculateScales();
		}

		#endregion
	}

	/// <summary>
	/// 3D view of a chart area: the projection of its scene and the order in which the points
	/// of the scene are drawn.
	/// </summary>
	public class ChartArea3D : ChartAreaAxes
	{
		#region Fields

		internal ChartArea3DStyle area3DStyle;

		// Projection of the 3D scene
		internal Matrix3D matrix3D = new Matrix3D();

		// Stack groups of the area's stacked series
		internal ArrayList stackGroupNames = null;

		// Depth of one row of the scene (relative): the points' depth and the gap between rows
		internal float rowDepth = 0;

		// Set when the area's chart types draw the X axis vertically (bars)
		internal bool switchValueAxes = false;

		#endregion

		#region Properties

		[Category("3D"), Description("3D view of the chart area."), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ChartArea3DStyle Area3DStyle
		{
			get { return this.area3DStyle; }
			set
			{
				value.chartArea = (ChartArea)this;
				this.area3DStyle = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// True when the X axis of the area runs round a circle: the chart type of the area
		/// draws a circular area.
		/// </summary>
		internal bool _3DSceneEnabled
		{
			get
			{
				string chartType = this.area3DStyle.ChartType;
				Chart chart = this.GetChart();
				return chartType != null && chart != null && chart.GetChartType(chartType).CircularChartArea;
			}
		}

		#endregion

		#region Scene

		/// <summary>
		/// A point of the plotting area on the back wall of the scene (itself in 2D).
		/// </summary>
		internal PointF Project(PointF point)
		{
			if(!this.area3DStyle.Enable3D)
			{
				return point;
			}
			Point3D[] points = { new Point3D(point.X, point.Y, this.GetSceneDepth()) };
			this.matrix3D.TransformPoints(points);
			return points[0].PointF;
		}

		/// <summary>
		/// The bounds of a rectangle of the plotting area on the back wall of the scene.
		/// </summary>
		internal RectangleF Project(RectangleF rectangle)
		{
			if(!this.area3DStyle.Enable3D)
			{
				return rectangle;
			}
			PointF first = this.Project(rectangle.Location);
			PointF second = this.Project(new PointF(rectangle.Right, rectangle.Bottom));
			return RectangleF.FromLTRB(Math.Min(first.X, second.X), Math.Min(first.Y, second.Y), Math.Max(first.X, second.X), Math.Max(first.Y, second.Y));
		}

		/// <summary>
		/// Depth of the whole scene: one row for each stack group that is not clustered.
		/// </summary>
		internal float GetSceneDepth()
		{
			int rows = (this.stackGroupNames != null && !this.area3DStyle.Clustered) ? Math.Max(1, this.stackGroupNames.Count) : 1;
			return rows * this.rowDepth;
		}

		/// <summary>
		/// The points of the named series as points of the 3D scene, in the order in which
		/// they are drawn (the comparer's, else the area's DataPointComparer).
		/// </summary>
		internal ArrayList GetAllPoints(ArrayList seriesNames, IChartType chartType, bool selection, COPCoordinates coordinates, IComparer comparer, int mainYValueIndex, bool sideBySide)
		{
			ArrayList points = new ArrayList();
			Chart chart = this.GetChart();
			string[] names = (string[])seriesNames.ToArray(typeof(string));
			bool indexed = this.CheckAllExtraYValuesConnectedToYAxis(names);
			Hashtable positiveSums = new Hashtable();
			Hashtable negativeSums = new Hashtable();
			foreach(string name in names)
			{
				Series series = chart.Series[name];
				Axis axisX = this.GetAxis(AxisName.X, series.XAxisType, series.XSubAxisName);
				Axis axisY = this.GetAxis(AxisName.Y, series.YAxisType, series.YSubAxisName);
				double interval = this.GetPointsInterval(axisX.Logarithmic, axisX.LogarithmBase);
				double width = series.GetPointWidth(this.common.graph, axisX, interval, 0.8);
				int row = (this.stackGroupNames != null && !this.area3DStyle.Clustered) ? Math.Max(0, this.stackGroupNames.IndexOf(StackedChartType.GetStackGroupName(series))) : 0;
				for(int index = 0; index < series.Points.Count; index++)
				{
					DataPoint point = series.Points[index];
					double value = point.Empty ? 0 : point.YValues[mainYValueIndex];
					Hashtable sums = (value >= 0) ? positiveSums : negativeSums;
					double bottom = (chartType.Stacked && sums.ContainsKey(index)) ? (double)sums[index] : axisY.Crossing;
					double top = chartType.Stacked ? bottom + value : value;
					sums[index] = top;

					DataPoint3D point3D = new DataPoint3D();
					point3D.Point = point;
					point3D.Index = index + 1;
					point3D.IsEmpty = point.Empty;
					point3D.Offset = axisX.GetPosition(indexed ? index + 1 : point.XValue);
					point3D.Z = width;
					point3D.X = axisY.GetPosition(top);
					point3D.Depth = axisY.GetPosition(bottom);
					// A row holds the point's depth and the gap, half of it on each side
					float thickness = this.rowDepth * 100F / (100F + this.area3DStyle.PointGapDepth);
					point3D.Size = row * this.rowDepth + (this.rowDepth - thickness) / 2;
					point3D.Thickness = thickness;
					points.Add(point3D);
				}
			}
			points.Sort((comparer != null) ? comparer : new DataPointComparer((ChartArea)this, selection, coordinates));
			return points;
		}

		/// <summary>
		/// True when the scene has a center of projection (it is seen in perspective), so that
		/// the drawing order depends on where the points are from it.
		/// </summary>
		internal bool HasCenterOfProjection(ref COPCoordinates coordinates)
		{
			return !this.area3DStyle.RightAngleAxes && this.area3DStyle.Perspective != 0;
		}

		/// <summary>
		/// The center of projection in relative coordinates: its coordinate along the value
		/// axis as X, its coordinate along the category axis as Y.
		/// </summary>
		internal Point3D GetCenterOfProjection(COPCoordinates coordinates)
		{
			RectangleF plot = this.plotAreaPosition;
			float horizontal = (float)(plot.X + plot.Width / 2 - Math.Sin(this.area3DStyle.YAngle * Math.PI / 180) * plot.Width);
			float vertical = (float)(plot.Y + plot.Height / 2 - Math.Sin(this.area3DStyle.XAngle * Math.PI / 180) * plot.Height);
			return this.switchValueAxes ? new Point3D(horizontal, vertical, 0) : new Point3D(vertical, horizontal, 0);
		}

		/// <summary>
		/// True when the points along the category axis are drawn from its end to its start:
		/// the depth of the scene recedes towards its start (left for columns, down for bars).
		/// </summary>
		internal bool DrawsPointsFromTheEnd()
		{
			return this.switchValueAxes ? this.area3DStyle.XAngle < 0 : this.area3DStyle.YAngle < 0;
		}

		/// <summary>
		/// True when the stacked parts of a point are drawn from the value axis' end down to its
		/// start: the depth recedes upwards for columns, to the left for bars.
		/// </summary>
		internal bool DrawsStackedPartsFromTheEnd()
		{
			return this.switchValueAxes ? this.area3DStyle.YAngle <= 0 : this.area3DStyle.XAngle >= 0;
		}

		#endregion
	}

	/// <summary>
	/// A chart area: the place where the axes and the series are drawn.
	/// </summary>
	public partial class ChartArea : ChartArea3D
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
			this.axisX = new Axis(this, AxisName.X);
			this.axisY = new Axis(this, AxisName.Y);
			this.axisX2 = new Axis(this, AxisName.X2);
			this.axisY2 = new Axis(this, AxisName.Y2);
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
			set
			{
				value.SetParent(this, AxisName.X);
				this.axisX = value;
				this.Invalidate();
			}
		}

		[Category("Axes"), Description("Primary Y axis.")]
		public Axis AxisY
		{
			get { return this.axisY; }
			set
			{
				value.SetParent(this, AxisName.Y);
				this.axisY = value;
				this.Invalidate();
			}
		}

		[Category("Axes"), Description("Secondary X axis.")]
		public Axis AxisX2
		{
			get { return this.axisX2; }
			set
			{
				value.SetParent(this, AxisName.X2);
				this.axisX2 = value;
				this.Invalidate();
			}
		}

		[Category("Axes"), Description("Secondary Y axis.")]
		public Axis AxisY2
		{
			get { return this.axisY2; }
			set
			{
				value.SetParent(this, AxisName.Y2);
				this.axisY2 = value;
				this.Invalidate();
			}
		}

		[Category("Axes"), Description("The four axes: X, Y, X2 and Y2."), TypeConverter(typeof(App.ChartStyling.AxisTypeConverter)), Editor(typeof(App.ChartStyling.AxisArrayEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public Axis[] Axes
		{
			get { return new Axis[] { this.axisX, this.axisY, this.axisX2, this.axisY2 }; }
		}

		[Category("Appearance"), Description("Background color of the plotting area.")]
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

		/// <summary>
		/// The plotting area (inside the axes) in percents of the picture, as last laid out.
		/// </summary>
		internal RectangleF PlotAreaPosition
		{
			get { return this.plotAreaPosition.IsEmpty ? this.Position.ToRectangleF() : this.plotAreaPosition; }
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
		/// Painters of the chart types of the area's series, each once, in the order of the
		/// series. A chart type name that has no painter gives an ArgumentException.
		/// </summary>
		internal ArrayList GetChartTypes()
		{
			ArrayList types = new ArrayList();
			foreach(Series series in this.GetAreaSeries())
			{
				IChartType chartType = this.common.ChartTypeRegistry.GetChartType(series.ChartType);
				if(!types.Contains(chartType))
				{
					types.Add(chartType);
				}
			}
			return types;
		}

		/// <summary>
		/// Axes of the area that are drawn: the primary ones, and a secondary one that a series
		/// uses; none when the chart types draw no axes.
		/// </summary>
		private ArrayList GetVisibleAxes(ArrayList chartTypes)
		{
			ArrayList axes = new ArrayList();
			bool requireAxes = chartTypes.Count == 0;
			foreach(IChartType chartType in chartTypes)
			{
				requireAxes |= chartType.RequireAxes;
			}
			if(!requireAxes)
			{
				return axes;
			}
			foreach(Axis axis in this.Axes)
			{
				bool secondary = axis == this.axisX2 || axis == this.axisY2;
				bool used = !secondary || ((axis == this.axisX2) ? this.GetXAxisSeries(AxisType.Secondary, string.Empty) : this.GetYAxisSeries(AxisType.Secondary, string.Empty)).Count > 0;
				if(axis.Enabled == AxisEnabled.True || (used && axis.Enabled == AxisEnabled.Auto))
				{
					axes.Add(axis);
				}
			}
			return axes;
		}

		/// <summary>
		/// Calculates the scale of each axis from the data of its series: X values (or point
		/// indexes), Y values (stacked per point by stacked chart types, all Y values of the
		/// chart types whose extra Y values share the Y axis), with zero where the chart type
		/// starts at zero.
		/// </summary>
		internal void CalculateScales()
		{
			Chart chart = this.GetChart();
			ArrayList areaSeries = this.GetAreaSeries();
			ArrayList chartTypes = this.GetChartTypes();
			bool switchAxes = false;
			foreach(IChartType chartType in chartTypes)
			{
				switchAxes |= chartType.SwitchValueAxes;
			}
			this.switchValueAxes = switchAxes;
			foreach(Axis axis in this.Axes)
			{
				axis.common = this.common;
				axis.SetPosition(switchAxes);
			}

			// Stack groups of the area's stacked series
			this.stackGroupNames = new ArrayList();
			foreach(Series series in areaSeries)
			{
				string group = StackedChartType.GetStackGroupName(series);
				if(this.common.ChartTypeRegistry.GetChartType(series.ChartType).Stacked && !this.stackGroupNames.Contains(group))
				{
					this.stackGroupNames.Add(group);
				}
			}

			for(int axisIndex = 0; axisIndex < 4; axisIndex++)
			{
				bool isX = axisIndex == 0 || axisIndex == 2;
				AxisType type = (axisIndex < 2) ? AxisType.Primary : AxisType.Secondary;
				Axis axis = this.GetAxis(isX ? AxisName.X : AxisName.Y, type, string.Empty);
				string[] names = (string[])(isX ? this.GetXAxisSeries(type, string.Empty) : this.GetYAxisSeries(type, string.Empty)).ToArray(typeof(string));
				double minimum = double.NaN;
				double maximum = double.NaN;
				int pointCount = 0;
				bool dateValues = false;
				bool zero = false;
				Hashtable positiveSums = new Hashtable();
				Hashtable negativeSums = new Hashtable();
				foreach(string name in names)
				{
					Series series = chart.Series[name];
					IChartType chartType = this.common.ChartTypeRegistry.GetChartType(series.ChartType);
					pointCount = Math.Max(pointCount, series.Points.Count);
					ChartValueTypes valueType = isX ? series.XValueType : series.YValueType;
					dateValues |= valueType == ChartValueTypes.Date || valueType == ChartValueTypes.DateTime || valueType == ChartValueTypes.Time;
					zero |= !isX && chartType.ZeroCrossing;
					for(int index = 0; index < series.Points.Count; index++)
					{
						DataPoint point = series.Points[index];
						if(isX)
						{
							Include(ref minimum, ref maximum, point.XValue);
						}
						else if(chartType.Stacked)
						{
							double value = point.Empty ? 0 : point.YValues[0];
							Hashtable sums = (value >= 0) ? positiveSums : negativeSums;
							double sum = (sums.ContainsKey(index) ? (double)sums[index] : 0) + value;
							sums[index] = sum;
							Include(ref minimum, ref maximum, sum);
						}
						else if(!point.Empty)
						{
							int count = chartType.ExtraYValuesConnectedToYAxis ? point.YValues.Length : 1;
							for(int valueIndex = 0; valueIndex < count; valueIndex++)
							{
								Include(ref minimum, ref maximum, point.YValues[valueIndex]);
							}
						}
					}
				}
				if(zero && !axis.Logarithmic)
				{
					Include(ref minimum, ref maximum, 0);
				}
				bool indexed = isX && names.Length > 0 && this.CheckAllExtraYValuesConnectedToYAxis(names);
				double pointsInterval = isX ? this.GetPointsInterval(axis.Logarithmic, axis.LogarithmBase) : 0;
				axis.CalculateScale(minimum, maximum, indexed, pointCount, pointsInterval, dateValues, isX);
			}
		}

		private static void Include(ref double minimum, ref double maximum, double value)
		{
			if(double.IsNaN(minimum) || value < minimum)
			{
				minimum = value;
			}
			if(double.IsNaN(maximum) || value > maximum)
			{
				maximum = value;
			}
		}

		/// <summary>
		/// Paints the chart area: calculates the axes' scales and labels, lays the plotting
		/// area out inside the axes, then paints the background, the strip and grid lines, the
		/// series by their chart types, the axes and the border.
		/// </summary>
		internal void Paint(ChartGraphics graph)
		{
			ArrayList chartTypes = this.GetChartTypes();
			this.CalculateScales();
			ArrayList axes = this.GetVisibleAxes(chartTypes);
			foreach(Axis axis in axes)
			{
				axis.GenerateLabels(true);
			}

			// Plotting area inside the space that the axes take
			RectangleF plot = this.Position.ToRectangleF();
			float left = 1, top = 1, right = 1, bottom = 1;
			foreach(Axis axis in axes)
			{
				float size = axis.GetOuterSize(graph);
				switch(axis.AxisPosition)
				{
					case AxisPosition.Left:
						left = Math.Max(left, size);
						break;
					case AxisPosition.Right:
						right = Math.Max(right, size);
						break;
					case AxisPosition.Top:
						top = Math.Max(top, size);
						break;
					default:
						bottom = Math.Max(bottom, size);
						break;
				}
			}
			this.plotAreaPosition = RectangleF.FromLTRB(plot.X + left, plot.Y + top, Math.Max(plot.X + left + 1, plot.Right - right), Math.Max(plot.Y + top + 1, plot.Bottom - bottom));
			if(this.area3DStyle.Enable3D)
			{
				// The front of the scene leaves room in the plotting area for its depth
				this.rowDepth = Math.Min(this.plotAreaPosition.Width, this.plotAreaPosition.Height) * this.area3DStyle.PointDepth / 100F * 0.12F * (100F + this.area3DStyle.PointGapDepth) / 100F;
				SizeF shift = Matrix3D.GetDepthShift(this.GetSceneDepth(), this.area3DStyle.XAngle, this.area3DStyle.YAngle);
				RectangleF front = this.plotAreaPosition;
				this.plotAreaPosition = new RectangleF(front.X + Math.Max(0, -shift.Width), front.Y + Math.Max(0, shift.Height), Math.Max(1, front.Width - Math.Abs(shift.Width)), Math.Max(1, front.Height - Math.Abs(shift.Height)));
				this.matrix3D.Initialize(this.plotAreaPosition, this.GetSceneDepth(), this.area3DStyle.XAngle, this.area3DStyle.YAngle, this.area3DStyle.RightAngleAxes ? 0 : this.area3DStyle.Perspective);
			}

			graph.FillRectangle(this.Project(this.plotAreaPosition), this.backColor, this.BackHatchStyle, this.BackImage, this.BackImageMode, this.BackImageTranspColor, this.BackImageAlign, this.BackGradientType, this.BackGradientEndColor, Color.Empty, 0, ChartDashStyle.NotSet, this.ShadowColor, this.ShadowOffset, System.Drawing.Drawing2D.PenAlignment.Inset, BarDrawingStyle.Default, true);
			this.common.HotRegionsList.AddHotRegion(this.plotAreaPosition, this, ChartElementType.PlottingArea, this);
			foreach(Axis axis in axes)
			{
				axis.PaintGrids(graph);
			}
			Hashtable painted = new Hashtable();
			foreach(Series series in this.GetAreaSeries())
			{
				IChartType chartType = this.common.ChartTypeRegistry.GetChartType(series.ChartType);
				if(!painted.ContainsKey(chartType))
				{
					painted[chartType] = series;
					chartType.Paint(graph, this.common, this, series);
				}
			}
			foreach(Axis axis in axes)
			{
				axis.Paint(graph);
			}
			graph.FillRectangleRel(this.Position.ToRectangleF(), Color.Empty, this.borderColor, this.borderWidth, this.borderStyle);
		}

		#endregion
	}

	/// <summary>
	/// 3D view of a chart area: on or off, its angles, perspective, light and point depth,
	/// and the chart type that the 3D scene draws.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class ChartArea3DStyle
	{
		#region Fields

		internal ChartArea chartArea;
		private bool enable3D = false;
		private int xAngle = 30;
		private int yAngle = 30;
		private int perspective = 0;
		private int pointDepth = 100;
		private int pointGapDepth = 100;
		private LightStyle light = LightStyle.Simplistic;
		private bool clustered = false;
		private bool rightAngleAxes = false;

		#endregion

		#region Constructors

		public ChartArea3DStyle()
		{
		}

		internal ChartArea3DStyle(ChartArea chartArea)
		{
			this.chartArea = chartArea;
		}

		#endregion

		#region Properties

		[Category("3D"), DefaultValue(false), Description("Indicates that the chart area is drawn in 3D.")]
		public bool Enable3D
		{
			get { return this.enable3D; }
			set
			{
				this.enable3D = value;
				this.Invalidate();
			}
		}

		[Category("3D"), DefaultValue(30), Description("Angle of the scene around the horizontal axis, -90 to 90 degrees.")]
		public int XAngle
		{
			get { return this.xAngle; }
			set
			{
				if(value < -90 || value > 90)
				{
					throw new ArgumentOutOfRangeException("value", "The angle must be in the -90 - 90 range.");
				}
				this.xAngle = value;
				this.Invalidate();
			}
		}

		[Category("3D"), DefaultValue(30), Description("Angle of the scene around the vertical axis, -180 to 180 degrees.")]
		public int YAngle
		{
			get { return this.yAngle; }
			set
			{
				if(value < -180 || value > 180)
				{
					throw new ArgumentOutOfRangeException("value", "The angle must be in the -180 - 180 range.");
				}
				this.yAngle = value;
				this.Invalidate();
			}
		}

		[Category("3D"), DefaultValue(0), Description("Perspective of the scene, 0 to 100 percent.")]
		public int Perspective
		{
			get { return this.perspective; }
			set
			{
				if(value < 0 || value > 100)
				{
					throw new ArgumentOutOfRangeException("value", "The perspective must be in the 0 - 100 range.");
				}
				this.perspective = value;
				this.Invalidate();
			}
		}

		[Category("3D"), DefaultValue(100), Description("Depth of the points in percents of the default depth.")]
		public int PointDepth
		{
			get { return this.pointDepth; }
			set
			{
				if(value < 0 || value > 1000)
				{
					throw new ArgumentOutOfRangeException("value", "The point depth must be in the 0 - 1000 range.");
				}
				this.pointDepth = value;
				this.Invalidate();
			}
		}

		[Category("3D"), DefaultValue(100), Description("Depth of the gap between point rows in percents of the point depth, 0 to 1000.")]
		public int PointGapDepth
		{
			get { return this.pointGapDepth; }
			set
			{
				if(value < 0 || value > 1000)
				{
					throw new ArgumentOutOfRangeException("value", "The point gap depth must be in the 0 - 1000 range.");
				}
				this.pointGapDepth = value;
				this.Invalidate();
			}
		}

		[Category("3D"), DefaultValue(LightStyle.Simplistic), Description("Lighting of the 3D surfaces.")]
		public LightStyle Light
		{
			get { return this.light; }
			set
			{
				this.light = value;
				this.Invalidate();
			}
		}

		[Category("3D"), DefaultValue(false), Description("Indicates that stack groups are drawn side by side instead of in rows.")]
		public bool Clustered
		{
			get { return this.clustered; }
			set
			{
				this.clustered = value;
				this.Invalidate();
			}
		}

		[Category("3D"), DefaultValue(false), Description("Indicates that the axes keep right angles: the scene is drawn without perspective.")]
		public bool RightAngleAxes
		{
			get { return this.rightAngleAxes; }
			set
			{
				this.rightAngleAxes = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Chart type of the first series of the area, or null for an area with no series.
		/// </summary>
		internal string ChartType
		{
			get
			{
				if(this.chartArea != null)
				{
					foreach(Series series in this.chartArea.GetAreaSeries())
					{
						return series.ChartType;
					}
				}
				return null;
			}
		}

		#endregion

		private void Invalidate()
		{
			if(this.chartArea != null)
			{
				this.chartArea.Invalidate();
			}
		}
	}
}
