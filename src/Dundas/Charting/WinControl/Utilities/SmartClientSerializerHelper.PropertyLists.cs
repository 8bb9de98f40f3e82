namespace Dundas.Charting.WinControl.Utilities
{
	using System;
	using System.Collections;

	/// <summary>
	/// The ChartSerializerHelper is used in Charting serialization 
	/// logic. 
	/// </summary>
	internal partial class SmartClientSerializerHelper
	{
	#region ChartSerializerHelper fields

        #region Chart serializable properties
        /// <summary>
        /// List of serializable properties.
        /// </summary>
        internal static SerializableProperties[] Chart_Properties = new	SerializableProperties[] 
        {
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
            SerializableProperties.UI,
        };
	
        /// <summary>
        /// List of serializable properties.
        /// </summary>
        internal static SerializableProperties[] NamedImage_Properties = new SerializableProperties[] 
        {
            SerializableProperties.Name,
            SerializableProperties.Image,
        };
	
        /// <summary>
        /// List of serializable properties.
        /// </summary>
        internal static SerializableProperties[] Series_Properties = new SerializableProperties[] 
        {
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
	
        /// <summary>
        /// List of serializable properties.
        /// </summary>
        internal static SerializableProperties[] DataPoint_Properties = new SerializableProperties[] 
        {
            SerializableProperties.XValue,
            SerializableProperties.YValues,
            SerializableProperties.Empty,
        };
	
        /// <summary>
        /// List of serializable properties.
        /// </summary>
        internal static SerializableProperties[] DataPointAttributes_Properties = new SerializableProperties[] 
        {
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
	
        /// <summary>
        /// List of serializable properties.
        /// </summary>
        internal static SerializableProperties[] FinancialMarker_Properties = new SerializableProperties[] 
        {
            SerializableProperties.MarkerType,
            SerializableProperties.FirstPointIndex,
            SerializableProperties.SecondPointIndex,
            SerializableProperties.FirstYIndex,
            SerializableProperties.SecondYIndex,
            SerializableProperties.LineColor,
            SerializableProperties.TextColor,
            SerializableProperties.Font,
            SerializableProperties.LineWidth,
            SerializableProperties.LineStyle,
        };
	
        /// <summary>
        /// List of serializable properties.
        /// </summary>
        internal static SerializableProperties[] SmartLabelsStyle_Properties = new SerializableProperties[] 
        {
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
	
        /// <summary>
        /// List of serializable properties.
        /// </summary>
        internal static SerializableProperties[] Legend_Properties = new SerializableProperties[] 
        {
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
	
        /// <summary>
        /// List of serializable properties.
        /// </summary>
        internal static SerializableProperties[] ElementPosition_Properties = new SerializableProperties[] 
        {
            SerializableProperties.X,
            SerializableProperties.Y,
            SerializableProperties.Width,
            SerializableProperties.Height,
            SerializableProperties.Auto
        };
	
        /// <summary>
        /// List of serializable properties.
        /// </summary>
        internal static SerializableProperties[] LegendCellColumn_Properties = new SerializableProperties[] 
        {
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
	
        /// <summary>
        /// List of serializable properties.
        /// </summary>
        internal static SerializableProperties[] LegendItem_Properties = new SerializableProperties[] 
        {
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
	
        /// <summary>
        /// List of serializable properties.
        /// </summary>
        internal static SerializableProperties[] LegendCell_Properties = new SerializableProperties[] 
        {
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
	
        /// <summary>
        /// List of serializable properties.
        /// </summary>
        internal static SerializableProperties[] Title_Properties = new SerializableProperties[] 
        {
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
	
        /// <summary>
        /// List of serializable properties.
        /// </summary>
        internal static SerializableProperties[] ArrowAnnotation_Properties = new SerializableProperties[] 
        {
            SerializableProperties.ArrowStyle,
            SerializableProperties.ArrowSize,
            SerializableProperties.AnchorAlignment
        };
	
        /// <summary>
        /// List of serializable properties.
        /// </summary>
        internal static SerializableProperties[] Annotation_Properties = new SerializableProperties[] 
        {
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
	
        /// <summary>
        /// List of serializable properties.
        /// </summary>
        internal static SerializableProperties[] AnnotationSmartLabelsStyle_Properties = new SerializableProperties[] 
        {
            SerializableProperties.CalloutStyle,
            SerializableProperties.CalloutLineColor,
            SerializableProperties.CalloutLineStyle,
            SerializableProperties.CalloutBackColor,
            SerializableProperties.CalloutLineWidth,
            SerializableProperties.CalloutLineAnchorCap
        };
	
        /// <summary>
        /// List of serializable properties.
        /// </summary>
        internal static SerializableProperties[] TextAnnotation_Properties = new SerializableProperties[] 
        {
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
	
        /// <summary>
        /// List of serializable properties.
        /// </summary>
        internal static SerializableProperties[] CalloutAnnotation_Properties = new SerializableProperties[] 
        {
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
	
        /// <summary>
        /// List of serializable properties.
        /// </summary>
        internal static SerializableProperties[] AnnotationGroup_Properties = new SerializableProperties[] 
        {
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
	
        /// <summary>
        /// List of serializable properties.
        /// </summary>
        internal static SerializableProperties[] ImageAnnotation_Properties = new SerializableProperties[] 
        {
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
	
        /// <summary>
        /// List of serializable properties.
        /// </summary>
        internal static SerializableProperties[] LineAnnotation_Properties = new SerializableProperties[] 
        {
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
	
        /// <summary>
        /// List of serializable properties.
        /// </summary>
        internal static SerializableProperties[] PolylineAnnotation_Properties = new SerializableProperties[] 
        {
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
	
        /// <summary>
        /// List of serializable properties.
        /// </summary>
        internal static SerializableProperties[] AnnotationPathPoint_Properties = new SerializableProperties[] 
        {
            SerializableProperties.X,
            SerializableProperties.Y,
            SerializableProperties.PointType
        };
	
        /// <summary>
        /// List of serializable properties.
        /// </summary>
        internal static SerializableProperties[] PolygonAnnotation_Properties = new SerializableProperties[] 
        {
            SerializableProperties.StartCap,
            SerializableProperties.EndCap,
            SerializableProperties.BackColor,
            SerializableProperties.BackHatchStyle,
            SerializableProperties.BackGradientType,
            SerializableProperties.BackGradientEndColor,
            SerializableProperties.PathPoints
        };
	
        /// <summary>
        /// List of serializable properties.
        /// </summary>
        internal static SerializableProperties[] RectangleAnnotation_Properties = new SerializableProperties[] 
        {
            SerializableProperties.LineColor,
            SerializableProperties.LineWidth,
            SerializableProperties.LineStyle,
            SerializableProperties.BackColor,
            SerializableProperties.BackHatchStyle,
            SerializableProperties.BackGradientType,
            SerializableProperties.BackGradientEndColor
        };
	
        /// <summary>
        /// List of serializable properties.
        /// </summary>
        internal static SerializableProperties[] Border3DAnnotation_Properties = new SerializableProperties[] 
        {
            SerializableProperties.BorderSkin
        };
	
        /// <summary>
        /// List of serializable properties.
        /// </summary>
        internal static SerializableProperties[] BorderSkinAttributes_Properties = new SerializableProperties[] 
        {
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
	
        /// <summary>
        /// List of serializable properties.
        /// </summary>
        internal static SerializableProperties[] ChartArea_Properties = new SerializableProperties[] 
        {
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
        
        /// <summary>
        /// List of serializable properties.
        /// </summary>
        internal static SerializableProperties[] Cursor_Properties = new SerializableProperties[] 
        {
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

        /// <summary>
        /// List of serializable properties.
        /// </summary>
        internal static SerializableProperties[] Axis_Properties = new SerializableProperties[] 
        {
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
	
        /// <summary>
        /// List of serializable properties.
        /// </summary>
        internal static SerializableProperties[] Grid_Properties = new SerializableProperties[] 
        {	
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
	
        /// <summary>
        /// List of serializable properties.
        /// </summary>
        internal static SerializableProperties[] TickMark_Properties = new SerializableProperties[] 
        {			
            SerializableProperties.Style,
            SerializableProperties.Size
        };
	
        /// <summary>
        /// List of serializable properties.
        /// </summary>
        internal static SerializableProperties[] StripLine_Properties = new SerializableProperties[] 
        {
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
	
        /// <summary>
        /// List of serializable properties.
        /// </summary>
        internal static SerializableProperties[] AxisLabels_Properties = new SerializableProperties[] 
        {
            SerializableProperties.LabelStyle
        };
	
        /// <summary>
        /// List of serializable properties.
        /// </summary>
        internal static SerializableProperties[] Label_Properties = new SerializableProperties[] 
        {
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
	
        /// <summary>
        /// List of serializable properties.
        /// </summary>
        internal static SerializableProperties[] CustomLabel_Properties = new SerializableProperties[] 
        {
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
	
        /// <summary>
        /// List of serializable properties.
        /// </summary>
        internal static SerializableProperties[] AxisScale_Properties = new SerializableProperties[] 
        {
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

        /// <summary>
        /// List of serializable properties.
        /// </summary>
        internal static SerializableProperties[] AxisScaleBreakStyle_Properties = new SerializableProperties[] 
        {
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
	
        /// <summary>
        /// List of serializable properties.
        /// </summary>
        internal static SerializableProperties[] AxisDataView_Properties = new SerializableProperties[] 
        {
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

        /// <summary>
        /// List of serializable properties.
        /// </summary>
        internal static SerializableProperties[] AxisScrollBar_Properties = new SerializableProperties[] 
        {
            SerializableProperties.PositionInside,
            SerializableProperties.Enabled,
            SerializableProperties.Buttons,
            SerializableProperties.Size,
            SerializableProperties.ButtonColor,
            SerializableProperties.LineColor,
            SerializableProperties.BackColor
        };
	
        /// <summary>
        /// List of serializable properties.
        /// </summary>
        internal static SerializableProperties[] ChartArea3D_Properties = new SerializableProperties[] 
        {			
            SerializableProperties.Area3DStyle
        };
	
        /// <summary>
        /// List of serializable properties.
        /// </summary>
        internal static SerializableProperties[] ChartArea3DStyle_Properties = new SerializableProperties[] 
        {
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
	
        /// <summary>
        /// List of serializable properties.
        /// </summary>
        internal static SerializableProperties[] ChartUI_Properties = new SerializableProperties[] 
        {
            SerializableProperties.ContextMenu,
            SerializableProperties.Toolbar,
            SerializableProperties.Commands
        };

        /// <summary>
        /// List of serializable properties.
        /// </summary>
        internal static SerializableProperties[] ContextMenuAttributes_Properties = new SerializableProperties[] 
        {
            SerializableProperties.Enabled,
            SerializableProperties.Items
        };
        
        /// <summary>
        /// List of serializable properties.
        /// </summary>
        internal static SerializableProperties[] CommandUIItem_Properties = new SerializableProperties[] 
        {
            SerializableProperties.CommandName,
            SerializableProperties.Parameters
        };

        /// <summary>
        /// List of serializable properties.
        /// </summary>
        internal static SerializableProperties[] ToolbarAttributes_Properties = new SerializableProperties[] 
        {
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
	
        /// <summary>
        /// List of serializable properties.
        /// </summary>
        internal static SerializableProperties[] Command_Properties = new SerializableProperties[] 
        {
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

		#endregion // Chart serializable properties

		/// <summary>
		/// Hash table key for object property reader/writer.
		/// </summary>
		internal static Hashtable typePropertiesHashTable = new Hashtable();

	#endregion // ChartSerializerHelper fields
	}
}
