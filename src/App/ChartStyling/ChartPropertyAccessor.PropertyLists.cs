using System;
using System.ComponentModel;
using System.Collections;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Data;

using App.ChartStyling;
using Dundas.Charting.WinControl.Utilities;

namespace App.ChartStyling
{
	/// <summary>
	/// Lists of serializable properties for each chart element.
	/// </summary>
	internal partial class ChartPropertyAccessor
	{
		// default list of chart properties for ChartSerializer
		internal static SerializableProperties[]	ChartProperties = new SerializableProperties[] 
		{
			// chart properties
			SerializableProperties.PaletteCustomColors,
			SerializableProperties.SuppressExceptions,
			SerializableProperties.Images,
			SerializableProperties.Series,
			SerializableProperties.Legends,
			SerializableProperties.Titles,
			SerializableProperties.Annotations,
			SerializableProperties.Palette,
			SerializableProperties.AntiAliasing,
			SerializableProperties.TextAntiAliasingQuality,
			SerializableProperties.SoftShadows,
			SerializableProperties.ChartAreas,
			SerializableProperties.BackColor,
			SerializableProperties.ForeColor,
			SerializableProperties.UnusedColor,
			SerializableProperties.Size,
			SerializableProperties.Title,
			SerializableProperties.TitleFontColor,
			SerializableProperties.TitleFont,
			SerializableProperties.BackHatchStyle,
			SerializableProperties.BackImage,
			SerializableProperties.BackImageMode,
			SerializableProperties.BackImageTranspColor,
			SerializableProperties.BackImageAlign,
			SerializableProperties.BackGradientType,
			SerializableProperties.BackGradientEndColor,
			SerializableProperties.BorderLineColor,
			SerializableProperties.BorderLineWidth,
			SerializableProperties.BorderLineStyle,
			SerializableProperties.BorderSkin,
			SerializableProperties.BuildNumber,
			SerializableProperties.UI
		};

		// list of properties for ChartSerializer for <Images> and <Image>
		internal static SerializableProperties[]	NamedImageProperties = new SerializableProperties[] 
		{
			// image properties
			SerializableProperties.Name,
			SerializableProperties.Image
		};

		// list of properties for ChartSerializer for <Series> and <Serie>
		internal static SerializableProperties[]	SeriesProperties = new SerializableProperties[] 
		{
			// series properties
			SerializableProperties.Name,
			SerializableProperties.ValueMemberX,
			SerializableProperties.ValueMembersY,
			SerializableProperties.Legend,
			SerializableProperties.XValueType,
			SerializableProperties.XValueIndexed,
			SerializableProperties.YValueType,
			SerializableProperties.YValuesPerPoint,
			SerializableProperties.Points,
			SerializableProperties.EmptyPointStyle,
			SerializableProperties.Palette,
			SerializableProperties.MarkerStep,
			SerializableProperties.ShadowOffset,
			SerializableProperties.ShadowColor,
			SerializableProperties.FinancialMarkers,
			SerializableProperties.XAxisType,
			SerializableProperties.YAxisType,
			SerializableProperties.Enabled,
			SerializableProperties.ChartType,
			SerializableProperties.ChartArea,
			SerializableProperties.AxisLabel,
			SerializableProperties.SmartLabels
		};

		// list of properties for ChartSerializer for <Points> and <Point>
		internal static SerializableProperties[]	DataPointValueProperties = new SerializableProperties[] 
		{
			// points properties
			SerializableProperties.XValue,
			SerializableProperties.YValues,
			SerializableProperties.Empty
		};

		// list of properties for ChartSerializer for <DataPoint>
		internal static SerializableProperties[]	DataPointLabelProperties = new SerializableProperties[] 
		{
			// dataPoint properties
			SerializableProperties.Label,
			SerializableProperties.AxisLabel,
			SerializableProperties.LabelFormat,
			SerializableProperties.ShowLabelAsValue,
			SerializableProperties.Color,
			SerializableProperties.BorderColor,
			SerializableProperties.BorderStyle,
			SerializableProperties.BorderWidth,
			SerializableProperties.BackImage,
			SerializableProperties.BackImageMode,
			SerializableProperties.BackImageTranspColor,
			SerializableProperties.BackImageAlign,
			SerializableProperties.BackGradientType,
			SerializableProperties.BackGradientEndColor,
			SerializableProperties.BackHatchStyle,
			SerializableProperties.Font,
			SerializableProperties.FontColor,
			SerializableProperties.FontAngle,
			SerializableProperties.MarkerStyle,
			SerializableProperties.MarkerSize,
			SerializableProperties.MarkerImage,
			SerializableProperties.MarkerImageTranspColor,
			SerializableProperties.MarkerColor,
			SerializableProperties.MarkerBorderColor,
			SerializableProperties.MarkerBorderWidth,
			SerializableProperties.CustomAttributes,
			SerializableProperties.ToolTip,
			SerializableProperties.ShowInLegend,
			SerializableProperties.LegendText,
			SerializableProperties.LegendToolTip,
			SerializableProperties.LabelBackColor,
			SerializableProperties.LabelBorderColor,
			SerializableProperties.LabelBorderStyle,
			SerializableProperties.LabelBorderWidth,
			SerializableProperties.LabelToolTip
		};

		// list of properties for ChartSerializer for <AnnotationGraphic>
		internal static SerializableProperties[]	CachedSerializableProperties = new SerializableProperties[] 
		{
			// annotation properties
			SerializableProperties.MarkerType,
			SerializableProperties.FirstPointIndex,
			SerializableProperties.SecondPointIndex,
			SerializableProperties.FirstYIndex,
			SerializableProperties.SecondYIndex,
			SerializableProperties.LineColor,
			SerializableProperties.TextColor,
			SerializableProperties.Font,
			SerializableProperties.LineWidth,
			SerializableProperties.LineStyle
		};

		// list of properties for ChartSerializer for <MovingDataPointsMarkerStyle>
		internal static SerializableProperties[]	LabelOverlapProperties = new SerializableProperties[] 
		{
			// movingMarkers properties
			SerializableProperties.Enabled,
			SerializableProperties.MarkerOverlapping,
			SerializableProperties.HideOverlapped,
			SerializableProperties.MovingDirection,
			SerializableProperties.MinMovingDistance,
			SerializableProperties.MaxMovingDistance,
			SerializableProperties.AllowOutsidePlotArea,
			SerializableProperties.CalloutStyle,
			SerializableProperties.CalloutLineColor,
			SerializableProperties.CalloutLineStyle,
			SerializableProperties.CalloutBackColor,
			SerializableProperties.CalloutLineWidth,
			SerializableProperties.CalloutLineAnchorCap
		};

		// list of properties for ChartSerializer for <Legend>
		internal static SerializableProperties[]	LegendProperties = new SerializableProperties[] 
		{
			// legend properties
			SerializableProperties.Name,
			SerializableProperties.DockToChartArea,
			SerializableProperties.DockInsideChartArea,
			SerializableProperties.Position,
			SerializableProperties.EquallySpacedItems,
			SerializableProperties.Enabled,
			SerializableProperties.AutoFitText,
			SerializableProperties.LegendStyle,
			SerializableProperties.AutoFitMinFontSize,
			SerializableProperties.MaxAutoSize,
			SerializableProperties.CellColumns,
			SerializableProperties.TableStyle,
			SerializableProperties.HeaderSeparator,
			SerializableProperties.HeaderSeparatorColor,
			SerializableProperties.ItemColumnSeparator,
			SerializableProperties.ItemColumnSeparatorColor,
			SerializableProperties.ItemColumnSpacing,
			SerializableProperties.BackColor,
			SerializableProperties.BorderColor,
			SerializableProperties.BorderStyle,
			SerializableProperties.BorderWidth,
			SerializableProperties.BackImage,
			SerializableProperties.BackImageMode,
			SerializableProperties.BackImageTranspColor,
			SerializableProperties.BackImageAlign,
			SerializableProperties.BackGradientType,
			SerializableProperties.BackGradientEndColor,
			SerializableProperties.BackHatchStyle,
			SerializableProperties.Font,
			SerializableProperties.FontColor,
			SerializableProperties.Alignment,
			SerializableProperties.Docking,
			SerializableProperties.ShadowOffset,
			SerializableProperties.ShadowColor,
			SerializableProperties.CustomItems,
			SerializableProperties.TextWrapThreshold,
			SerializableProperties.Reversed,
			SerializableProperties.InterlacedRows,
			SerializableProperties.InterlacedRowsColor,
			SerializableProperties.Title,
			SerializableProperties.TitleColor,
			SerializableProperties.TitleBackColor,
			SerializableProperties.TitleFont,
			SerializableProperties.TitleAlignment,
			SerializableProperties.TitleSeparator,
			SerializableProperties.TitleSeparatorColor
		};

		// list of properties for ChartSerializer for <Position>
		internal static SerializableProperties[]	AreaPositionProperties = new SerializableProperties[] 
		{
			// position properties
			SerializableProperties.X,
			SerializableProperties.Y,
			SerializableProperties.Width,
			SerializableProperties.Height,
			SerializableProperties.Auto
		};

		// list of properties for ChartSerializer for legend cell columns
		internal static SerializableProperties[]	GridColumnProperties = new SerializableProperties[] 
		{
			// column properties
			SerializableProperties.Name,
			SerializableProperties.ColumnType,
			SerializableProperties.Text,
			SerializableProperties.TextColor,
			SerializableProperties.BackColor,
			SerializableProperties.Font,
			SerializableProperties.SeriesSymbolSize,
			SerializableProperties.Alignment,
			SerializableProperties.Margins,
			SerializableProperties.ToolTip,
			SerializableProperties.HeaderText,
			SerializableProperties.HeaderColor,
			SerializableProperties.HeaderBackColor,
			SerializableProperties.HeaderFont,
			SerializableProperties.HeaderTextAlignment,
			SerializableProperties.MinimumWidth,
			SerializableProperties.MaximumWidth
		};

		// list of properties for ChartSerializer for legend items
		internal static SerializableProperties[]	GridRowProperties = new SerializableProperties[] 
		{
			// legend item properties
			SerializableProperties.Name,
			SerializableProperties.Color,
			SerializableProperties.Image,
			SerializableProperties.Style,
			SerializableProperties.BorderColor,
			SerializableProperties.BackHatchStyle,
			SerializableProperties.BackImageTranspColor,
			SerializableProperties.BackGradientType,
			SerializableProperties.BackGradientEndColor,
			SerializableProperties.BorderWidth,
			SerializableProperties.Enabled,
			SerializableProperties.MarkerBorderWidth,
			SerializableProperties.BorderStyle,
			SerializableProperties.ShadowOffset,
			SerializableProperties.ShadowColor,
			SerializableProperties.MarkerStyle,
			SerializableProperties.MarkerSize,
			SerializableProperties.MarkerImage,
			SerializableProperties.MarkerImageTranspColor,
			SerializableProperties.MarkerColor,
			SerializableProperties.MarkerBorderColor,
			SerializableProperties.Separator,
			SerializableProperties.SeparatorColor,
			SerializableProperties.Cells,
			SerializableProperties.ToolTip
		};

		// list of properties for ChartSerializer for <LegendCell>
		internal static SerializableProperties[]	GridCellProperties = new SerializableProperties[] 
		{
			// LegendCell properties
			SerializableProperties.Name,
			SerializableProperties.CellType,
			SerializableProperties.Text,
			SerializableProperties.TextColor,
			SerializableProperties.BackColor,
			SerializableProperties.Font,
			SerializableProperties.Image,
			SerializableProperties.ImageTranspColor,
			SerializableProperties.ImageSize,
			SerializableProperties.SeriesSymbolSize,
			SerializableProperties.Alignment,
			SerializableProperties.CellSpan,
			SerializableProperties.Margins,
			SerializableProperties.ToolTip
		};

		// list of properties for ChartSerializer for <Title>
		internal static SerializableProperties[]	DockedPanelProperties = new SerializableProperties[] 
		{
			// title properties
			SerializableProperties.Visible,
			SerializableProperties.Name,
			SerializableProperties.DockToChartArea,
			SerializableProperties.DockInsideChartArea,
			SerializableProperties.DockOffset,
			SerializableProperties.Position,
			SerializableProperties.Text,
			SerializableProperties.Style,
			SerializableProperties.BackColor,
			SerializableProperties.BorderColor,
			SerializableProperties.BorderStyle,
			SerializableProperties.BorderWidth,
			SerializableProperties.BackImage,
			SerializableProperties.BackImageMode,
			SerializableProperties.BackImageTranspColor,
			SerializableProperties.BackImageAlign,
			SerializableProperties.BackGradientType,
			SerializableProperties.BackGradientEndColor,
			SerializableProperties.BackHatchStyle,
			SerializableProperties.Font,
			SerializableProperties.Color,
			SerializableProperties.Alignment,
			SerializableProperties.Docking,
			SerializableProperties.ShadowOffset,
			SerializableProperties.ShadowColor,
			SerializableProperties.ToolTip
		};

		// list of properties for ChartSerializer for arrow annotation
		internal static SerializableProperties[]	ArrowProperties = new SerializableProperties[] 
		{
			// arrow properties
			SerializableProperties.ArrowStyle,
			SerializableProperties.ArrowSize,
			SerializableProperties.AnchorAlignment
		};

		// list of properties for ChartSerializer for annotation object
		internal static SerializableProperties[]	AnnotationProperties = new SerializableProperties[] 
		{
			// annotation properties
			SerializableProperties.Name,
			SerializableProperties.ClipToChartArea,
			SerializableProperties.SmartLabels,
			SerializableProperties.SizeAlwaysRelative,
			SerializableProperties.X,
			SerializableProperties.Y,
			SerializableProperties.Width,
			SerializableProperties.Height,
			SerializableProperties.Selected,
			SerializableProperties.Visible,
			SerializableProperties.Alignment,
			SerializableProperties.TextColor,
			SerializableProperties.TextFont,
			SerializableProperties.TextStyle,
			SerializableProperties.LineColor,
			SerializableProperties.LineWidth,
			SerializableProperties.LineStyle,
			SerializableProperties.BackColor,
			SerializableProperties.BackHatchStyle,
			SerializableProperties.BackGradientType,
			SerializableProperties.BackGradientEndColor,
			SerializableProperties.ShadowColor,
			SerializableProperties.ShadowOffset,
			SerializableProperties.AxisXName,
			SerializableProperties.YAxisName,
			SerializableProperties.AnchorDataPointName,
			SerializableProperties.AnchorX,
			SerializableProperties.AnchorY,
			SerializableProperties.AnchorOffsetX,
			SerializableProperties.AnchorOffsetY,
			SerializableProperties.AllowSelecting,
			SerializableProperties.AllowMoving,
			SerializableProperties.AllowAnchorMoving,
			SerializableProperties.AllowResizing,
			SerializableProperties.AllowTextEditing,
			SerializableProperties.AllowPathEditing,
			SerializableProperties.ToolTip,
			SerializableProperties.AnchorAlignment
		};

		// list of properties for ChartSerializer for annotation lines
		internal static SerializableProperties[]	CalloutProperties = new SerializableProperties[] 
		{
			// annotation callout properties
			SerializableProperties.CalloutStyle,
			SerializableProperties.CalloutLineColor,
			SerializableProperties.CalloutLineStyle,
			SerializableProperties.CalloutBackColor,
			SerializableProperties.CalloutLineWidth,
			SerializableProperties.CalloutLineAnchorCap
		};

		// list of properties for ChartSerializer for annotation text
		internal static SerializableProperties[]	TextAnnotationProperties = new SerializableProperties[] 
		{
			// annotation properties
			SerializableProperties.Text,
			SerializableProperties.Multiline,
			SerializableProperties.TextFont,
			SerializableProperties.LineColor,
			SerializableProperties.LineWidth,
			SerializableProperties.LineStyle,
			SerializableProperties.BackColor,
			SerializableProperties.BackHatchStyle,
			SerializableProperties.BackGradientType,
			SerializableProperties.BackGradientEndColor
		};

		// list of properties for ChartSerializer for annotation callout
		internal static SerializableProperties[]	CalloutLineProperties = new SerializableProperties[] 
		{
			// annotation properties
			SerializableProperties.CalloutStyle,
			SerializableProperties.CalloutAnchorCap,
			SerializableProperties.LineColor,
			SerializableProperties.LineWidth,
			SerializableProperties.LineStyle,
			SerializableProperties.BackColor,
			SerializableProperties.BackHatchStyle,
			SerializableProperties.BackGradientType,
			SerializableProperties.BackGradientEndColor,
			SerializableProperties.AnchorOffsetX,
			SerializableProperties.AnchorOffsetY,
			SerializableProperties.AnchorAlignment
		};

		// list of properties for ChartSerializer for annotation group
		internal static SerializableProperties[]	AnnotationGroupProperties = new SerializableProperties[] 
		{
			// annotation properties
			SerializableProperties.ClipToChartArea,
			SerializableProperties.SizeAlwaysRelative,
			SerializableProperties.Selected,
			SerializableProperties.Visible,
			SerializableProperties.Alignment,
			SerializableProperties.TextColor,
			SerializableProperties.TextFont,
			SerializableProperties.TextStyle,
			SerializableProperties.LineColor,
			SerializableProperties.LineWidth,
			SerializableProperties.LineStyle,
			SerializableProperties.BackColor,
			SerializableProperties.BackHatchStyle,
			SerializableProperties.BackGradientType,
			SerializableProperties.BackGradientEndColor,
			SerializableProperties.ShadowColor,
			SerializableProperties.ShadowOffset,
			SerializableProperties.AllowSelecting,
			SerializableProperties.AllowMoving,
			SerializableProperties.AllowAnchorMoving,
			SerializableProperties.AllowResizing,
			SerializableProperties.AllowTextEditing,
			SerializableProperties.AllowPathEditing,
			SerializableProperties.Annotations
		};

		// list of properties for ChartSerializer for annotation image
		internal static SerializableProperties[]	ImageAnnotationProperties = new SerializableProperties[] 
		{
			// annotation properties
			SerializableProperties.Image,
			SerializableProperties.ImageMode,
			SerializableProperties.ImageTranspColor,
			SerializableProperties.Alignment,
			SerializableProperties.TextColor,
			SerializableProperties.TextFont,
			SerializableProperties.TextStyle,
			SerializableProperties.BackColor,
			SerializableProperties.BackHatchStyle,
			SerializableProperties.BackGradientType,
			SerializableProperties.BackGradientEndColor,
			SerializableProperties.LineColor,
			SerializableProperties.LineWidth,
			SerializableProperties.LineStyle
		};

		// list of properties for ChartSerializer for annotation line
		internal static SerializableProperties[]	LineAnnotationProperties = new SerializableProperties[] 
		{
			// annotation properties
			SerializableProperties.DrawInfinitive,
			SerializableProperties.StartCap,
			SerializableProperties.EndCap,
			SerializableProperties.Alignment,
			SerializableProperties.TextColor,
			SerializableProperties.TextFont,
			SerializableProperties.TextStyle,
			SerializableProperties.BackColor,
			SerializableProperties.BackHatchStyle,
			SerializableProperties.BackGradientType,
			SerializableProperties.BackGradientEndColor,
			SerializableProperties.SizeAlwaysRelative,
			SerializableProperties.AnchorAlignment
		};

		// list of properties for ChartSerializer for annotation path
		internal static SerializableProperties[]	PathAnnotationProperties = new SerializableProperties[] 
		{
			// annotation properties
			SerializableProperties.StartCap,
			SerializableProperties.EndCap,
			SerializableProperties.Alignment,
			SerializableProperties.TextColor,
			SerializableProperties.TextFont,
			SerializableProperties.TextStyle,
			SerializableProperties.BackColor,
			SerializableProperties.BackHatchStyle,
			SerializableProperties.BackGradientType,
			SerializableProperties.BackGradientEndColor,
			SerializableProperties.FreeDrawPlacement,
			SerializableProperties.PathPoints
		};

		// list of properties for ChartSerializer for annotation path point
		internal static SerializableProperties[]	PointProperties = new SerializableProperties[] 
		{
			// annotation properties
			SerializableProperties.X,
			SerializableProperties.Y,
			SerializableProperties.PointType
		};

		// list of properties for ChartSerializer for annotation shape
		internal static SerializableProperties[]	PathShapeProperties = new SerializableProperties[] 
		{
			// annotation properties
			SerializableProperties.StartCap,
			SerializableProperties.EndCap,
			SerializableProperties.BackColor,
			SerializableProperties.BackHatchStyle,
			SerializableProperties.BackGradientType,
			SerializableProperties.BackGradientEndColor,
			SerializableProperties.PathPoints
		};

		// list of properties for ChartSerializer for annotation line and fill style
		internal static SerializableProperties[]	LineStyleProperties = new SerializableProperties[] 
		{
			// annotation properties
			SerializableProperties.LineColor,
			SerializableProperties.LineWidth,
			SerializableProperties.LineStyle,
			SerializableProperties.BackColor,
			SerializableProperties.BackHatchStyle,
			SerializableProperties.BackGradientType,
			SerializableProperties.BackGradientEndColor
		};

		// list of properties for ChartSerializer for <BorderSkin> object
		internal static SerializableProperties[]	BorderSkinProperties = new SerializableProperties[] 
		{
			// borderskin properties
			SerializableProperties.BorderSkin
		};

		// list of properties for ChartSerializer for the border skin settings
		internal static SerializableProperties[]	PageSkinProperties = new SerializableProperties[] 
		{
			// border skin properties
			SerializableProperties.PageColor,
			SerializableProperties.SkinStyle,
			SerializableProperties.FrameBackColor,
			SerializableProperties.FrameBorderColor,
			SerializableProperties.FrameBackHatchStyle,
			SerializableProperties.FrameBackImage,
			SerializableProperties.FrameBackImageMode,
			SerializableProperties.FrameBackImageTranspColor,
			SerializableProperties.FrameBackImageAlign,
			SerializableProperties.FrameBackGradientType,
			SerializableProperties.FrameBackGradientEndColor,
			SerializableProperties.FrameBorderWidth,
			SerializableProperties.FrameBorderStyle
		};

		// list of properties for ChartSerializer for <ChartArea> object
		internal static SerializableProperties[]	AxisAlignmentProperties = new SerializableProperties[] 
		{
			// chart area properties
			SerializableProperties.CursorX,
			SerializableProperties.CursorY,
			SerializableProperties.Visible,
			SerializableProperties.AlignWithChartArea,
			SerializableProperties.AlignOrientation,
			SerializableProperties.AlignType,
			SerializableProperties.AxisY,
			SerializableProperties.AxisX,
			SerializableProperties.AxisX2,
			SerializableProperties.AxisY2,
			SerializableProperties.Position,
			SerializableProperties.InnerPlotPosition,
			SerializableProperties.BackColor,
			SerializableProperties.BackHatchStyle,
			SerializableProperties.BackImage,
			SerializableProperties.BackImageMode,
			SerializableProperties.BackImageTranspColor,
			SerializableProperties.BackImageAlign,
			SerializableProperties.BackGradientType,
			SerializableProperties.BackGradientEndColor,
			SerializableProperties.ShadowColor,
			SerializableProperties.ShadowOffset,
			SerializableProperties.BorderColor,
			SerializableProperties.BorderWidth,
			SerializableProperties.BorderStyle,
			SerializableProperties.Name,
			SerializableProperties.EquallySizedAxesFont
		};

		// list of properties for ChartSerializer for <AxisCursor> object
		internal static SerializableProperties[]	AxisScrollProperties = new SerializableProperties[] 
		{
			// axis cursor properties
			SerializableProperties.Position,
			SerializableProperties.SelectionStart,
			SerializableProperties.SelectionEnd,
			SerializableProperties.UserEnabled,
			SerializableProperties.UserSelection,
			SerializableProperties.AutoScroll,
			SerializableProperties.AxisType,
			SerializableProperties.Interval,
			SerializableProperties.IntervalType,
			SerializableProperties.IntervalOffset,
			SerializableProperties.IntervalOffsetType,
			SerializableProperties.LineColor,
			SerializableProperties.LineStyle,
			SerializableProperties.LineWidth,
			SerializableProperties.SelectionColor
		};

		// list of properties for ChartSerializer for <Axis> object
		internal static SerializableProperties[]	AxisGridProperties = new SerializableProperties[] 
		{
			// axis properties
			SerializableProperties.Interlaced,
			SerializableProperties.InterlacedColor,
			SerializableProperties.Arrows,
			SerializableProperties.MajorGrid,
			SerializableProperties.MinorGrid,
			SerializableProperties.MajorTickMark,
			SerializableProperties.MinorTickMark,
			SerializableProperties.LabelsAutoFit,
			SerializableProperties.LabelsAutoFitMinFontSize,
			SerializableProperties.LabelsAutoFitMaxFontSize,
			SerializableProperties.LabelsAutoFitStyle,
			SerializableProperties.MarksNextToAxis,
			SerializableProperties.Title,
			SerializableProperties.TitleColor,
			SerializableProperties.TitleAlignment,
			SerializableProperties.TitleFont,
			SerializableProperties.LineColor,
			SerializableProperties.LineWidth,
			SerializableProperties.LineStyle,
			SerializableProperties.StripLines,
			SerializableProperties.ToolTip,
			SerializableProperties.Interval,
			SerializableProperties.IntervalOffset,
			SerializableProperties.IntervalType,
			SerializableProperties.IntervalOffsetType,
			SerializableProperties.CustomLabels
		};

		// list of properties for ChartSerializer for <Grid or TickMark> object
		internal static SerializableProperties[]	AxisIntervalProperties = new SerializableProperties[] 
		{
			// grid, tick mark properties
			SerializableProperties.IntervalOffset,
			SerializableProperties.IntervalOffsetType,
			SerializableProperties.Interval,
			SerializableProperties.IntervalType,
			SerializableProperties.LineColor,
			SerializableProperties.LineStyle,
			SerializableProperties.LineWidth,
			SerializableProperties.Enabled,
			SerializableProperties.Disabled
		};

		// list of properties for ChartSerializer for <TickMark> object
		internal static SerializableProperties[]	ChartStyleProperties = new SerializableProperties[] 
		{
			// tick marks
			SerializableProperties.Style,
			SerializableProperties.Size
		};

		// list of properties for ChartSerializer for <StripLine> object
		internal static SerializableProperties[]	StripLineProperties = new SerializableProperties[] 
		{
			// strip line properties
			SerializableProperties.IntervalOffset,
			SerializableProperties.IntervalOffsetType,
			SerializableProperties.Interval,
			SerializableProperties.IntervalType,
			SerializableProperties.StripWidth,
			SerializableProperties.StripWidthType,
			SerializableProperties.BackColor,
			SerializableProperties.BorderColor,
			SerializableProperties.BorderStyle,
			SerializableProperties.BorderWidth,
			SerializableProperties.BackImage,
			SerializableProperties.BackImageMode,
			SerializableProperties.BackImageTranspColor,
			SerializableProperties.BackImageAlign,
			SerializableProperties.BackGradientType,
			SerializableProperties.BackGradientEndColor,
			SerializableProperties.BackHatchStyle,
			SerializableProperties.Title,
			SerializableProperties.TitleColor,
			SerializableProperties.TitleAlignment,
			SerializableProperties.TitleLineAlignment,
			SerializableProperties.TitleFont,
			SerializableProperties.TitleAngle,
			SerializableProperties.ToolTip
		};

		// list of properties for ChartSerializer for <AxisLabelStyle> object
		internal static SerializableProperties[]	AxisLabelStyleProperties = new SerializableProperties[] 
		{
			// label style properties
			SerializableProperties.LabelStyle
		};

		// list of properties for ChartSerializer for <AxisLabels> object
		internal static SerializableProperties[]	AxisLabelProperties = new SerializableProperties[] 
		{
			// axis lables
			SerializableProperties.IntervalOffset,
			SerializableProperties.IntervalOffsetType,
			SerializableProperties.Interval,
			SerializableProperties.IntervalType,
			SerializableProperties.Font,
			SerializableProperties.FontColor,
			SerializableProperties.FontAngle,
			SerializableProperties.OffsetLabels,
			SerializableProperties.ShowEndLabels,
			SerializableProperties.TruncatedLabels,
			SerializableProperties.Format,
			SerializableProperties.Enabled
		};

		// list of properties for ChartSerializer for <CustomLabel> object
		internal static SerializableProperties[]	CustomLabelProperties = new SerializableProperties[] 
		{
			// custom label properties
			SerializableProperties.ToolTip,
			SerializableProperties.Image,
			SerializableProperties.ImageTranspColor,
			SerializableProperties.GridTick,
			SerializableProperties.From,
			SerializableProperties.To,
			SerializableProperties.Text,
			SerializableProperties.TextColor,
			SerializableProperties.MarkColor,
			SerializableProperties.Row,
			SerializableProperties.RowIndex,
			SerializableProperties.LabelMark
		};

		// list of properties for ChartSerializer for <Axis or ChartAreaAxis> object
		internal static SerializableProperties[]	ScaleProperties = new SerializableProperties[] 
		{
			// axis object
			SerializableProperties.IntervalAutoMode,
			SerializableProperties.Reverse,
			SerializableProperties.StartFromZero,
			SerializableProperties.Margin,
			SerializableProperties.Maximum,
			SerializableProperties.Minimum,
			SerializableProperties.Crossing,
			SerializableProperties.Enabled,
			SerializableProperties.Logarithmic,
			SerializableProperties.LogarithmBase,
			SerializableProperties.ScaleBreakStyle,
			SerializableProperties.View,
			SerializableProperties.ScrollBar
		};

		// list of properties for ChartSerializer for <AxisScaleBreakStyle> object
		internal static SerializableProperties[]	ScaleBreakProperties = new SerializableProperties[] 
		{
			// axis scale break style properties
			SerializableProperties.StartFromZero,
			SerializableProperties.MaxNumberOfBreaks,
			SerializableProperties.CollapsibleSpaceThreshold,
			SerializableProperties.Enabled,
			SerializableProperties.BreakLineType,
			SerializableProperties.Spacing,
			SerializableProperties.LineColor,
			SerializableProperties.LineWidth,
			SerializableProperties.LineStyle
		};

		// list of properties for ChartSerializer for <AxisScaleView> object
		internal static SerializableProperties[]	ChartAreaSizeProperties = new SerializableProperties[] 
		{
			// axis scale view properties
			SerializableProperties.Position,
			SerializableProperties.Size,
			SerializableProperties.SizeType,
			SerializableProperties.MinSize,
			SerializableProperties.MinSizeType,
			SerializableProperties.Zoomable,
			SerializableProperties.SmallScrollSize,
			SerializableProperties.SmallScrollSizeType,
			SerializableProperties.SmallScrollMinSize,
			SerializableProperties.SmallScrollMinSizeType
		};

		// list of properties for ChartSerializer for <AxisScrollBar> object
		internal static SerializableProperties[]	ScrollBarProperties = new SerializableProperties[] 
		{
			// axis scroll bar properties
			SerializableProperties.PositionInside,
			SerializableProperties.Enabled,
			SerializableProperties.Buttons,
			SerializableProperties.Size,
			SerializableProperties.ButtonColor,
			SerializableProperties.LineColor,
			SerializableProperties.BackColor
		};

		// list of properties for ChartSerializer for <ChartArea3DStyle> object
		internal static SerializableProperties[]	Area3DStyleProperties = new SerializableProperties[] 
		{
			// 3d area properties
			SerializableProperties.Area3DStyle
		};

		// list of properties for ChartSerializer for <Chart3DAxis> object
		internal static SerializableProperties[]	Area3DProperties = new SerializableProperties[] 
		{
			// 3d area properites
			SerializableProperties.Enable3D,
			SerializableProperties.RightAngleAxes,
			SerializableProperties.Clustered,
			SerializableProperties.Light,
			SerializableProperties.Perspective,
			SerializableProperties.XAngle,
			SerializableProperties.YAngle,
			SerializableProperties.WallWidth,
			SerializableProperties.PointDepth,
			SerializableProperties.PointGapDepth
		};

		// list of properties for ChartSerializer for UI properties
		internal static SerializableProperties[]	ToolbarProperties = new SerializableProperties[] 
		{
			// UI properties
			SerializableProperties.ContextMenu,
			SerializableProperties.Toolbar,
			SerializableProperties.Commands
		};

		// list of properties for ChartSerializer for <CommandCollection> object
		internal static SerializableProperties[]	MenuProperties = new SerializableProperties[] 
		{
			// CommandCollection properties
			SerializableProperties.Enabled,
			SerializableProperties.Items
		};

		// list of properties for ChartSerializer for <ChartCommand> object
		internal static SerializableProperties[]	CommandProperties = new SerializableProperties[] 
		{
			// ChartCommand properties
			SerializableProperties.CommandName,
			SerializableProperties.Parameters
		};

		// list of properties for ChartSerializer for ToolBar Context Menu object
		internal static SerializableProperties[]	DockingPanelProperties = new SerializableProperties[] 
		{
			// Toolbar and ContextMenu properties
			SerializableProperties.Enabled,
			SerializableProperties.AllowMouseMoving,
			SerializableProperties.Items,
			SerializableProperties.Docking,
			SerializableProperties.Placement,
			SerializableProperties.Position,
			SerializableProperties.BorderSkin,
			SerializableProperties.BackColor,
			SerializableProperties.BorderColor,
			SerializableProperties.BorderWidth,
			SerializableProperties.BorderStyle,
			SerializableProperties.ShadowColor,
			SerializableProperties.ShadowOffset
		};

		// list of properties for ChartSerializer for <ChartCommand or Toolbar item> object
		internal static SerializableProperties[]	CommandItemProperties = new SerializableProperties[] 
		{
			// ChartCommand or Tool bar item properties
			SerializableProperties.CommandType,
			SerializableProperties.SubCommands,
			SerializableProperties.CommandID,
			SerializableProperties.ToggleGroupID,
			SerializableProperties.Index,
			SerializableProperties.Text,
			SerializableProperties.Description,
			SerializableProperties.Visible,
			SerializableProperties.Enabled,
			SerializableProperties.Image,
			SerializableProperties.ImageTranspColor,
			SerializableProperties.Shortcut,
			SerializableProperties.Toggled,
			SerializableProperties.Parameters,
			SerializableProperties.ToggleStyle,
			SerializableProperties.UseLastSubCommand,
			SerializableProperties.SupportedElements,
			SerializableProperties.PopupStyle
		};

		// Properties dictionary
		static internal System.Collections.Hashtable	ValueCache = new System.Collections.Hashtable();
	}
}
