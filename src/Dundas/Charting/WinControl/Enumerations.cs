using System;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// Axis names: the two primary and the two secondary axes of a chart area.
	/// </summary>
	public enum AxisName
	{
		X = 0,
		Y = 1,
		X2 = 2,
		Y2 = 3
	}

	/// <summary>
	/// Primary or secondary axis of a series.
	/// </summary>
	public enum AxisType
	{
		Primary,
		Secondary
	}

	/// <summary>
	/// Value types of X and Y values.
	/// </summary>
	public enum ChartValueTypes
	{
		Auto,
		Double,
		Single,
		Int32,
		Int64,
		UInt32,
		UInt64,
		String,
		DateTime,
		Date,
		Time
	}

	/// <summary>
	/// Interval types of axes, labels, grid lines and strip lines.
	/// </summary>
	public enum DateTimeIntervalType
	{
		Auto,
		Number,
		Years,
		Months,
		Weeks,
		Days,
		Hours,
		Minutes,
		Seconds,
		Milliseconds,
		NotSet
	}

	/// <summary>
	/// Chart elements that hit testing and formatting tell apart.
	/// </summary>
	public enum ChartElementType
	{
		Nothing,
		Title,
		PlottingArea,
		Axis,
		TickMarks,
		GridLines,
		StripLines,
		AxisLabelImage,
		AxisLabels,
		AxisTitle,
		ScrollBarThumbTracker,
		ScrollBarSmallDecrement,
		ScrollBarSmallIncrement,
		ScrollBarLargeDecrement,
		ScrollBarLargeIncrement,
		DataPoint,
		DataPointLabel,
		LegendArea,
		LegendTitle,
		LegendHeader,
		LegendItem,
		Annotation
	}

	/// <summary>
	/// Sort order of data points.
	/// </summary>
	public enum PointsSortOrder
	{
		Ascending,
		Descending
	}

	/// <summary>
	/// Grid line and tick mark flags of a custom label.
	/// </summary>
	[Flags]
	public enum GridTick
	{
		None = 0,
		TickMark = 1,
		GridLine = 2,
		All = TickMark | GridLine
	}

	/// <summary>
	/// Row of a custom label.
	/// </summary>
	public enum LabelRow
	{
		First,
		Second,
		Normal = First
	}

	/// <summary>
	/// Mark drawn beside a custom label.
	/// </summary>
	public enum LabelMark
	{
		None,
		SideMark,
		LineSideMark,
		Box
	}

	/// <summary>
	/// Scroll bar buttons.
	/// </summary>
	public enum ScrollBarButtonType
	{
		ThumbTracker,
		SmallDecrement,
		SmallIncrement,
		LargeDecrement,
		LargeIncrement,
		ZoomReset
	}

	/// <summary>
	/// Border skin styles of the chart. FrameThin1 to FrameThin7 and FrameTitle1 to FrameTitle5
	/// name the border classes that the border registry maps them to.
	/// </summary>
	public enum BorderSkinStyle
	{
		None,
		Emboss,
		Raised,
		Sunken,
		FrameThin1,
		FrameThin2,
		FrameThin3,
		FrameThin4,
		FrameThin5,
		FrameThin6,
		FrameThin7,
		FrameTitle1,
		FrameTitle2,
		FrameTitle3,
		FrameTitle4,
		FrameTitle5
	}

	/// <summary>
	/// Built-in chart types.
	/// </summary>
	public enum SeriesChartType
	{
		Point,
		FastPoint,
		Bubble,
		Line,
		Spline,
		StepLine,
		FastLine,
		Bar,
		StackedBar,
		StackedBar100,
		Column,
		StackedColumn,
		StackedColumn100,
		Area,
		SplineArea,
		StackedArea,
		StackedArea100,
		Pie,
		Doughnut,
		Stock,
		CandleStick,
		Range,
		SplineRange,
		Gantt,
		RangeColumn,
		Radar,
		Polar,
		ErrorBar,
		BoxPlot,
		Renko,
		ThreeLineBreak,
		Kagi,
		PointAndFigure,
		Funnel,
		Pyramid,
		Rose
	}

	/// <summary>
	/// How the chart or a chart element is rendered.
	/// </summary>
	internal enum RenderingType
	{
		Gdi,
		Svg
	}

	/// <summary>
	/// Line styles.
	/// </summary>
	public enum ChartDashStyle
	{
		NotSet,
		Dash,
		DashDot,
		DashDotDot,
		Dot,
		Solid
	}

	/// <summary>
	/// Background gradients.
	/// </summary>
	public enum GradientType
	{
		None,
		LeftRight,
		TopBottom,
		Center,
		DiagonalLeft,
		DiagonalRight,
		HorizontalCenter,
		VerticalCenter
	}

	/// <summary>
	/// Docking of legends and titles.
	/// </summary>
	public enum Docking
	{
		Top,
		Right,
		Bottom,
		Left
	}

	/// <summary>
	/// Docking of a legend.
	/// </summary>
	public enum LegendDocking
	{
		Top,
		Right,
		Bottom,
		Left
	}

	/// <summary>
	/// Marker styles of data points.
	/// </summary>
	public enum MarkerStyle
	{
		None,
		Square,
		Circle,
		Diamond,
		Triangle,
		Cross,
		Star4,
		Star5,
		Star6,
		Star10
	}

	/// <summary>
	/// Color palettes.
	/// </summary>
	public enum ChartColorPalette
	{
		None,
		Default,
		Pastel,
		Bright,
		Grayscale,
		EarthTones
	}

	/// <summary>
	/// Image of a series in the legend.
	/// </summary>
	public enum LegendImageStyle
	{
		Rectangle,
		Line,
		Marker
	}

	/// <summary>
	/// Coordinates of the center of projection that the 3D drawing order depends on.
	/// </summary>
	[Flags]
	public enum COPCoordinates
	{
		X = 1,
		Y = 2,
		Z = 4
	}

	/// <summary>
	/// Drawing styles of bars and columns.
	/// </summary>
	public enum BarDrawingStyle
	{
		Default,
		Cylinder,
		Emboss,
		LightToDark,
		Wedge
	}

	/// <summary>
	/// What a drawing call does: draw the element, calculate its path, or both.
	/// </summary>
	[Flags]
	internal enum DrawingOperationType
	{
		DrawElement = 1,
		CalcElementPath = 2
	}

	/// <summary>
	/// Hatching of backgrounds.
	/// </summary>
	public enum ChartHatchStyle
	{
		None,
		BackwardDiagonal,
		Cross,
		DiagonalCross,
		ForwardDiagonal,
		Horizontal,
		Vertical
	}

	/// <summary>
	/// How a background image fills its element.
	/// </summary>
	public enum ChartImageWrapMode
	{
		Tile,
		Scaled,
		Unscaled
	}

	/// <summary>
	/// Alignment of an unscaled background image.
	/// </summary>
	public enum ChartImageAlign
	{
		TopLeft,
		Top,
		TopRight,
		Right,
		BottomRight,
		Bottom,
		BottomLeft,
		Left,
		Center
	}

	/// <summary>
	/// Image formats of the chart export.
	/// </summary>
	public enum ChartImageFormat
	{
		Png,
		Jpeg,
		Bmp,
		Gif,
		Tiff,
		Emf,
		EmfPlus,
		Svg
	}

	/// <summary>
	/// Lighting of 3D surfaces.
	/// </summary>
	public enum LightStyle
	{
		None,
		Simplistic,
		Realistic
	}
}
