using System;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// Elements of the picture that are drawn anti-aliased.
	/// </summary>
	[Flags]
	public enum AntiAliasing
	{
		None = 0,
		Text = 1,
		Graphics = 2,
		All = Text | Graphics
	}

	/// <summary>
	/// Whether an axis is shown: as its series need it, always or never.
	/// </summary>
	public enum AxisEnabled
	{
		Auto,
		True,
		False
	}

	/// <summary>
	/// A yes or no setting that may be left to the chart.
	/// </summary>
	public enum AutoBool
	{
		Auto,
		True,
		False
	}

	/// <summary>
	/// Arrows drawn at the end of an axis.
	/// </summary>
	public enum ArrowsType
	{
		None
	}

	/// <summary>
	/// How the axis interval is chosen when it is not set.
	/// </summary>
	public enum IntervalAutoMode
	{
		FixedCount
	}

	/// <summary>
	/// Ways that axis labels are fitted into their space.
	/// </summary>
	[Flags]
	public enum LabelsAutoFitStyle
	{
		IncreaseFont = 1,
		DecreaseFont = 2,
		OffsetLabels = 4,
		LabelsAngleStep30 = 8,
		WordWrap = 16
	}

	/// <summary>
	/// Shape of the line that marks a scale break.
	/// </summary>
	public enum BreakLineType
	{
		Ragged
	}

	/// <summary>
	/// Buttons of an axis scroll bar.
	/// </summary>
	[Flags]
	public enum ScrollBarButtonStyle
	{
		None = 0,
		SmallScroll = 1,
		ResetZoom = 2,
		All = SmallScroll | ResetZoom
	}

	/// <summary>
	/// Direction in which chart areas are aligned with another area.
	/// </summary>
	public enum AreaAlignOrientation
	{
		Vertical
	}

	/// <summary>
	/// What of a chart area is aligned with another area.
	/// </summary>
	public enum AreaAlignType
	{
		All
	}

	/// <summary>
	/// How the items of a legend are laid out.
	/// </summary>
	public enum LegendStyle
	{
		Column,
		Row,
		Table
	}

	/// <summary>
	/// Order of the rows and columns of a table legend.
	/// </summary>
	public enum LegendTableStyle
	{
		Auto
	}

	/// <summary>
	/// Line that separates parts of a legend.
	/// </summary>
	public enum LegendSeparatorType
	{
		None
	}

	/// <summary>
	/// What a legend column shows in its cells.
	/// </summary>
	public enum LegendCellColumnType
	{
		Text
	}

	/// <summary>
	/// What a legend cell shows.
	/// </summary>
	public enum LegendCellType
	{
		Text
	}

	/// <summary>
	/// Directions in which a smart label may be moved from its point.
	/// </summary>
	[Flags]
	public enum LabelAlignment
	{
		Top = 1,
		Bottom = 2,
		Right = 4,
		Left = 8,
		TopLeft = 16,
		TopRight = 32,
		BottomLeft = 64,
		BottomRight = 128
	}

	/// <summary>
	/// Whether smart labels may be placed outside the plotting area.
	/// </summary>
	public enum LabelOutsidePlotAreaStyle
	{
		Partial
	}

	/// <summary>
	/// How a moved label is tied to its point.
	/// </summary>
	public enum LabelCalloutStyle
	{
		Underlined
	}

	/// <summary>
	/// Cap drawn at an end of a line.
	/// </summary>
	public enum LineAnchorCap
	{
		None,
		Arrow
	}

	/// <summary>
	/// Marker drawn between two points of a financial series.
	/// </summary>
	public enum FinancialMarkerType
	{
		FibonacciArcs
	}

	/// <summary>
	/// Shape of a callout annotation.
	/// </summary>
	public enum CalloutStyle
	{
		Rectangle
	}

	/// <summary>
	/// Shape of an arrow annotation.
	/// </summary>
	public enum ArrowStyle
	{
		Simple
	}
}
