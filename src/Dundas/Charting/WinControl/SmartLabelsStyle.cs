/*
 * Holds the options for moving a series' point labels so that they do not overlap, and the look of
 * the callout line that ties a moved label to its point. Every option is a plain auto-property,
 * with no range check and no repaint when it changes. ExpandableObjectConverter lets a property
 * grid show the object as a node that expands. AnnotationSmartLabelsStyle inherits every option
 * unchanged.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// How the labels of a series' points are moved so that they do not overlap.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class SmartLabelsStyle
	{
		#region Properties

		/// <summary>
		/// Each DefaultValue below matches its property's initializer. The designer compares
		/// against it to reset a property and to decide what to save, so change the two together.
		/// </summary>
		[Category("Misc"), DefaultValue(false), Description("Indicates that the labels are moved so that they do not overlap.")]
		public bool Enabled { get; set; }

		[Category("Misc"), DefaultValue(false), Description("Indicates that labels may cover the point markers.")]
		public bool MarkerOverlapping { get; set; }

		[Category("Misc"), DefaultValue(true), Description("Indicates that labels that can not be placed are hidden.")]
		public bool HideOverlapped { get; set; } = true;

		/// <summary>
		/// Starts as all eight directions combined as flags. It has no DefaultValue attribute, so
		/// the designer has no value to compare this property against.
		/// </summary>
		[Category("Misc"), Description("Directions in which a label may be moved.")]
		public LabelAlignment MovingDirection { get; set; } = LabelAlignment.Top | LabelAlignment.Bottom | LabelAlignment.Right | LabelAlignment.Left | LabelAlignment.TopLeft | LabelAlignment.TopRight | LabelAlignment.BottomLeft | LabelAlignment.BottomRight;

		[Category("Misc"), DefaultValue(0.0), Description("Shortest distance a label is moved, in pixels.")]
		public double MinMovingDistance { get; set; }

		/// <summary>
		/// With the defaults, a label moves between 0 and 30 pixels; the shortest and longest
		/// distances are set independently.
		/// </summary>
		[Category("Misc"), DefaultValue(30.0), Description("Longest distance a label is moved, in pixels.")]
		public double MaxMovingDistance { get; set; } = 30.0;

		[Category("Misc"), DefaultValue(LabelOutsidePlotAreaStyle.Partial), Description("Whether labels may be placed outside the plotting area.")]
		public LabelOutsidePlotAreaStyle AllowOutsidePlotArea { get; set; } = LabelOutsidePlotAreaStyle.Partial;

		[Category("Callout"), DefaultValue(LabelCalloutStyle.Underlined), Description("How a moved label is tied to its point.")]
		public LabelCalloutStyle CalloutStyle { get; set; } = LabelCalloutStyle.Underlined;

		/// <summary>
		/// The colors carry no DefaultValue attribute: black here, and transparent for the callout
		/// background.
		/// </summary>
		[Category("Callout"), Description("Color of the callout line.")]
		public Color CalloutLineColor { get; set; } = Color.Black;

		[Category("Callout"), DefaultValue(ChartDashStyle.Solid), Description("Style of the callout line.")]
		public ChartDashStyle CalloutLineStyle { get; set; } = ChartDashStyle.Solid;

		[Category("Callout"), Description("Background color of the callout.")]
		public Color CalloutBackColor { get; set; } = Color.Transparent;

		[Category("Callout"), DefaultValue(1), Description("Width of the callout line.")]
		public int CalloutLineWidth { get; set; } = 1;

		[Category("Callout"), DefaultValue(LineAnchorCap.Arrow), Description("Cap of the callout line at the point.")]
		public LineAnchorCap CalloutLineAnchorCap { get; set; } = LineAnchorCap.Arrow;

		#endregion
	}

	/// <summary>
	/// Smart placement of an annotation's callout.
	/// </summary>
	public class AnnotationSmartLabelsStyle : SmartLabelsStyle
	{
	}
}
