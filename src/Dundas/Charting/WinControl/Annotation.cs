using System;
using System.ComponentModel;
using System.Drawing;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// An annotation of the chart: a shape with text placed in the chart picture or anchored to
	/// a data point. This class holds the settings that the chart saves and loads.
	/// </summary>
	public class Annotation : ChartElement
	{
		#region Properties

		[Category("Misc"), Description("Annotation name.")]
		public string Name { get; set; } = string.Empty;

		[Category("Misc"), DefaultValue("NotSet"), Description("Name of the chart area that clips the annotation.")]
		public string ClipToChartArea { get; set; } = "NotSet";

		[Category("Position"), DefaultValue(true), Description("Indicates that the size is relative to the chart picture.")]
		public bool SizeAlwaysRelative { get; set; } = true;

		[Category("Position"), DefaultValue(double.NaN), Description("X position of the annotation.")]
		public double X { get; set; } = double.NaN;

		[Category("Position"), DefaultValue(double.NaN), Description("Y position of the annotation.")]
		public double Y { get; set; } = double.NaN;

		[Category("Position"), DefaultValue(double.NaN), Description("Width of the annotation.")]
		public double Width { get; set; } = double.NaN;

		[Category("Position"), DefaultValue(double.NaN), Description("Height of the annotation.")]
		public double Height { get; set; } = double.NaN;

		[Category("Misc"), DefaultValue(false), Description("Indicates that the annotation is selected.")]
		public bool Selected { get; set; }

		[Category("Misc"), DefaultValue(true), Description("Indicates that the annotation is shown.")]
		public bool Visible { get; set; } = true;

		[Category("Appearance"), DefaultValue(ContentAlignment.MiddleCenter), Description("Alignment of the annotation text.")]
		public ContentAlignment Alignment { get; set; } = ContentAlignment.MiddleCenter;

		[Category("Appearance"), Description("Color of the annotation text.")]
		public Color TextColor { get; set; } = Color.Black;

		[Category("Appearance"), Description("Font of the annotation text.")]
		public Font TextFont { get; set; } = new Font("Microsoft Sans Serif", 8F);

		[Category("Appearance"), DefaultValue(TextStyle.Default), Description("Style of the annotation text.")]
		public TextStyle TextStyle { get; set; } = TextStyle.Default;

		[Category("Appearance"), Description("Line color.")]
		public Color LineColor { get; set; } = Color.Black;

		[Category("Appearance"), DefaultValue(1), Description("Line width.")]
		public int LineWidth { get; set; } = 1;

		[Category("Appearance"), DefaultValue(ChartDashStyle.Solid), Description("Line style.")]
		public ChartDashStyle LineStyle { get; set; } = ChartDashStyle.Solid;

		[Category("Appearance"), Description("Background color.")]
		public Color BackColor { get; set; } = Color.Empty;

		[Category("Appearance"), DefaultValue(ChartHatchStyle.None), Description("Background hatching.")]
		public ChartHatchStyle BackHatchStyle { get; set; } = ChartHatchStyle.None;

		[Category("Appearance"), DefaultValue(GradientType.None), Description("Background gradient.")]
		public GradientType BackGradientType { get; set; } = GradientType.None;

		[Category("Appearance"), Description("End color of the background gradient.")]
		public Color BackGradientEndColor { get; set; } = Color.Empty;

		[Category("Appearance"), Description("Shadow color.")]
		public Color ShadowColor { get; set; } = Color.FromArgb(128, 0, 0, 0);

		[Category("Appearance"), DefaultValue(0), Description("Shadow offset in pixels.")]
		public int ShadowOffset { get; set; }

		[Category("Anchor"), DefaultValue(""), Description("Name of the X axis that positions the annotation.")]
		public string AxisXName { get; set; } = string.Empty;

		[Category("Anchor"), DefaultValue(""), Description("Name of the Y axis that positions the annotation.")]
		public string YAxisName { get; set; } = string.Empty;

		[Category("Anchor"), DefaultValue(""), Description("Name of the data point that anchors the annotation.")]
		public string AnchorDataPointName { get; set; } = string.Empty;

		[Category("Anchor"), DefaultValue(double.NaN), Description("X coordinate of the anchor.")]
		public double AnchorX { get; set; } = double.NaN;

		[Category("Anchor"), DefaultValue(double.NaN), Description("Y coordinate of the anchor.")]
		public double AnchorY { get; set; } = double.NaN;

		[Category("Anchor"), DefaultValue(0.0), Description("X offset of the annotation from its anchor.")]
		public double AnchorOffsetX { get; set; }

		[Category("Anchor"), DefaultValue(0.0), Description("Y offset of the annotation from its anchor.")]
		public double AnchorOffsetY { get; set; }

		[Category("Anchor"), Description("Alignment of the annotation to its anchor.")]
		public ContentAlignment AnchorAlignment { get; set; } = ContentAlignment.BottomCenter;

		[Category("Editing"), DefaultValue(true), Description("Indicates that the user may select the annotation.")]
		public bool AllowSelecting { get; set; } = true;

		[Category("Editing"), DefaultValue(true), Description("Indicates that the user may move the annotation.")]
		public bool AllowMoving { get; set; } = true;

		[Category("Editing"), DefaultValue(true), Description("Indicates that the user may move the anchor.")]
		public bool AllowAnchorMoving { get; set; } = true;

		[Category("Editing"), DefaultValue(true), Description("Indicates that the user may resize the annotation.")]
		public bool AllowResizing { get; set; } = true;

		[Category("Editing"), DefaultValue(true), Description("Indicates that the user may edit the text.")]
		public bool AllowTextEditing { get; set; } = true;

		[Category("Editing"), DefaultValue(true), Description("Indicates that the user may edit the path points.")]
		public bool AllowPathEditing { get; set; } = true;

		[Category("Misc"), DefaultValue(""), Description("Tooltip of the annotation.")]
		public string ToolTip { get; set; } = string.Empty;

		[Category("Misc"), Description("Smart placement of the annotation's callout."), TypeConverter(typeof(ExpandableObjectConverter))]
		public AnnotationSmartLabelsStyle SmartLabels { get; set; } = new AnnotationSmartLabelsStyle();

		/// <summary>
		/// Data point that anchors the annotation, or null.
		/// </summary>
		[Browsable(false), DefaultValue(null), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public DataPoint AnchorDataPoint { get; set; }

		#endregion
	}
}
