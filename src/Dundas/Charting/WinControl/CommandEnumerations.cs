using System;

namespace Dundas.Charting.WinControl
{
	#region Command enumerations

	/// <summary>
	/// Types of the chart's commands: each has an executor that runs it, and a command of
	/// type UserDefined is run by the application's CommandFired handler.
	/// </summary>
	public enum ChartCommandType
	{
		UserDefined,
		Separator,
		Spacer,
		Properties,
		Copy,
		Paste,
		Delete,
		Print,
		PrintPreview,
		SaveImage,
		SaveAll,
		SaveAppearance,
		SaveGroup,
		LoadAll,
		LoadAppearance,
		LoadGroup,
		ResetAppearance,
		SelectChartGroup,
		SelectChartFunnel,
		SelectChartPolar,
		SelectChartPyramid,
		SelectChartRadar,
		SelectChartStackedColumn,
		SelectChartStackedBar,
		SelectChartCandleStick,
		SelectChartLine,
		SelectPaletteGroup,
		SelectPaletteDefault,
		SelectPalettePastel,
		SelectPaletteBright,
		SelectPaletteGrayscale,
		SelectPaletteEarthTones,
		ToggleLegend,
		ToggleDataLabels,
		ToggleMajorGridLines,
		ToggleMinorGridLines,
		ToggleInterlacedAxes,
		ToggleReverseAxes,
		Toggle3DGroup,
		Toggle3D,
		Toggle3DClustered,
		Toggle3DRightAngle,
		Rotate3DGroup,
		RotateLeft,
		RotateRight,
		RotateUp,
		RotateDown,
		Modify3DPerspectiveGroup,
		Modify3DPerspectiveInc,
		Modify3DPerspectiveDec,
		Modify3DPointDepthGroup,
		Modify3DPointDepthInc,
		Modify3DPointDepthDec,
		Modify3DPointGapGroup,
		Modify3DPointGapInc,
		Modify3DPointGapDec,
		AddAnnotationGroup,
		AddArrowAnnotation,
		AddBorder3DAnnotation,
		AddCalloutAnnotation,
		AddEllipseAnnotation,
		AddHorizontalLineAnnotation,
		AddLineAnnotation,
		AddPolygonAnnotation,
		AddPolylineAnnotation,
		AddRectangleAnnotation,
		AddTextAnnotation,
		AddVerticalLineAnnotation,
		BringToFront,
		SendToBack,
		FinancialIndicatorsGroup,
		MovingAverage,
		ExponentialMovingAverage,
		TriangularMovingAverage,
		WeightedMovingAverage,
		BollingerBands,
		Envelopes,
		MedianPrice,
		TypicalPrice,
		WeightedClose,
		Forecasting,
		ErrorBar
	}

	/// <summary>
	/// How a command shows in the toolbar and menus.
	/// </summary>
	public enum CommandInterfaceType
	{
		/// <summary>
		/// A click runs the command.
		/// </summary>
		Simple,
		/// <summary>
		/// A click opens the sub-commands; the command itself is not run.
		/// </summary>
		Container,
		/// <summary>
		/// A click runs the command, and a drop-down offers its sub-commands.
		/// </summary>
		Mixed
	}

	/// <summary>
	/// How the sub-commands of a command pop up.
	/// </summary>
	public enum CommandPopupStyle
	{
		/// <summary>
		/// A menu with a line for each sub-command.
		/// </summary>
		Menu,
		/// <summary>
		/// A table of the sub-commands' images.
		/// </summary>
		Table
	}

	/// <summary>
	/// Messages that the chart UI passes to its commands, toolbar and context menu.
	/// </summary>
	public enum CommandMessage
	{
		/// <summary>
		/// The chart starts loading or setting up its UI.
		/// </summary>
		BeginInit,
		/// <summary>
		/// The chart has finished loading or setting up its UI.
		/// </summary>
		EndInit,
		/// <summary>
		/// An element was added while a command ran.
		/// </summary>
		CommandElementAdded,
		/// <summary>
		/// An element was removed while a command ran.
		/// </summary>
		CommandElementRemoved
	}

	/// <summary>
	/// Kinds of chart elements that a command applies to. None (also named Nothing) is no
	/// element; Any is every kind.
	/// </summary>
	[Flags]
	public enum ContextElementType
	{
		None = 0,
		Nothing = 0,
		ChartArea = 1,
		Series = 2,
		Axis = 4,
		AxisLabel = 8,
		Legend = 16,
		Title = 32,
		Annotation = 64,
		Any = ChartArea | Series | Axis | AxisLabel | Legend | Title | Annotation
	}

	/// <summary>
	/// Parts of a linked control that the command updates.
	/// </summary>
	[Flags]
	public enum UpdateUIPart
	{
		Text = 1,
		Description = 2,
		Image = 4,
		Shortcut = 8,
		State = 16,
		Complete = Text | Description | Image | Shortcut | State
	}

	/// <summary>
	/// Where a command's state (checked or not) comes from.
	/// </summary>
	public enum ToggleStyle
	{
		/// <summary>
		/// The command's executor tells the state from the chart.
		/// </summary>
		Auto,

		/// <summary>
		/// The command's Toggled setting holds the state.
		/// </summary>
		Manual
	}

	#endregion
}

namespace Dundas.Charting.WinControl.ToolBox
{
	/// <summary>
	/// Styles of a toolbox button.
	/// </summary>
	internal enum CoolBarButtonStyle
	{
		/// <summary>
		/// A push button.
		/// </summary>
		Button,
		/// <summary>
		/// A push button with an arrow beside it that drops its menu down.
		/// </summary>
		DropButton,
		/// <summary>
		/// A button that drops its menu down on a click.
		/// </summary>
		DropDown
	}
}
