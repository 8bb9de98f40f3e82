/*
 * Holds the settings of a chart area's cursor as plain auto-properties with no logic of their own:
 * where its line sits, which range is selected, how the user may move it, how it snaps to an
 * interval and how it is drawn. Each initializer matches the DefaultValue attribute of its
 * property where there is one, so a designer treats an untouched property as default and does not
 * save it.
 */
using System;
using System.ComponentModel;
using System.Drawing;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// The cursor of a chart area along one of its axes: a position line and a selected range.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class Cursor
	{
		#region Properties

		/// <summary>
		/// NaN is the default, so a new cursor has no position; NaN never equals itself, so test it
		/// with double.IsNaN rather than ==.
		/// </summary>
		[Category("Position"), DefaultValue(double.NaN), Description("Position of the cursor on the axis.")]
		public double Position { get; set; } = double.NaN;

		/// <summary>
		/// SelectionStart and SelectionEnd both start at NaN, meaning no range is selected; nothing
		/// here keeps start below end.
		/// </summary>
		[Category("Selection"), DefaultValue(double.NaN), Description("Start of the selected range.")]
		public double SelectionStart { get; set; } = double.NaN;

		[Category("Selection"), DefaultValue(double.NaN), Description("End of the selected range.")]
		public double SelectionEnd { get; set; } = double.NaN;

		[Category("Behavior"), DefaultValue(false), Description("Indicates that the user may move the cursor.")]
		public bool UserEnabled { get; set; }

		[Category("Behavior"), DefaultValue(false), Description("Indicates that the user may select a range.")]
		public bool UserSelection { get; set; }

		[Category("Behavior"), DefaultValue(true), Description("Indicates that the view scrolls when the cursor leaves it.")]
		public bool AutoScroll { get; set; } = true;

		[Category("Behavior"), DefaultValue(AxisType.Primary), Description("Axis of the cursor.")]
		public AxisType AxisType { get; set; } = AxisType.Primary;

		[Category("Behavior"), DefaultValue(1.0), Description("Interval that the cursor snaps to.")]
		public double Interval { get; set; } = 1.0;

		[Category("Behavior"), DefaultValue(DateTimeIntervalType.Auto), Description("Type of the interval.")]
		public DateTimeIntervalType IntervalType { get; set; } = DateTimeIntervalType.Auto;

		[Category("Behavior"), DefaultValue(0.0), Description("Offset of the interval.")]
		public double IntervalOffset { get; set; }

		[Category("Behavior"), DefaultValue(DateTimeIntervalType.Auto), Description("Type of the interval offset.")]
		public DateTimeIntervalType IntervalOffsetType { get; set; } = DateTimeIntervalType.Auto;

		[Category("Appearance"), Description("Color of the cursor line.")]
		public Color LineColor { get; set; } = Color.Red;

		[Category("Appearance"), DefaultValue(ChartDashStyle.Solid), Description("Style of the cursor line.")]
		public ChartDashStyle LineStyle { get; set; } = ChartDashStyle.Solid;

		[Category("Appearance"), DefaultValue(1), Description("Width of the cursor line.")]
		public int LineWidth { get; set; } = 1;

		[Category("Appearance"), Description("Color of the selected range.")]
		public Color SelectionColor { get; set; } = Color.LightGray;

		#endregion
	}
}
