/*
 * Holds axis appearance, label-fitting, title and tooltip settings as plain auto-properties;
 * unlike the setters in Axis.cs, setting one of them calls no Invalidate, so the change alone does
 * not repaint the chart.
 */
using System;
using System.ComponentModel;
using System.Drawing;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// Settings of an axis that the chart saves and loads, its line style among them.
	/// </summary>
	public partial class Axis
	{
		#region Properties

		[Category("Appearance"), DefaultValue(ArrowsType.None), Description("Arrows at the end of the axis.")]
		public ArrowsType Arrows { get; set; } = ArrowsType.None;

		/// <summary>
		/// Axis.Paint draws the axis line with this style, together with LineColor and LineWidth,
		/// from one end of the plotting area to the other.
		/// </summary>
		[Category("Appearance"), DefaultValue(ChartDashStyle.Solid), Description("Style of the axis line.")]
		public ChartDashStyle LineStyle { get; set; } = ChartDashStyle.Solid;

		[Category("Appearance"), DefaultValue(true), Description("Indicates that the tick marks are drawn next to the axis line.")]
		public bool MarksNextToAxis { get; set; } = true;

		[Category("Labels"), DefaultValue(true), Description("Indicates that the labels are fitted into their space.")]
		public bool LabelsAutoFit { get; set; } = true;

		/// <summary>
		/// With LabelsAutoFitMaxFontSize this bounds the font sizes that label fitting may use, 6
		/// to 10 by default.
		/// </summary>
		[Category("Labels"), DefaultValue(6), Description("Smallest font size of fitted labels.")]
		public int LabelsAutoFitMinFontSize { get; set; } = 6;

		[Category("Labels"), DefaultValue(10), Description("Largest font size of fitted labels.")]
		public int LabelsAutoFitMaxFontSize { get; set; } = 10;

		/// <summary>
		/// Flags value: each bit enables one way of fitting the labels, and all five bits listed
		/// here start enabled.
		/// </summary>
		[Category("Labels"), Description("Ways that the labels are fitted.")]
		public LabelsAutoFitStyle LabelsAutoFitStyle { get; set; } = LabelsAutoFitStyle.IncreaseFont | LabelsAutoFitStyle.DecreaseFont | LabelsAutoFitStyle.OffsetLabels | LabelsAutoFitStyle.LabelsAngleStep30 | LabelsAutoFitStyle.WordWrap;

		[Category("Title"), DefaultValue(StringAlignment.Center), Description("Alignment of the axis title.")]
		public StringAlignment TitleAlignment { get; set; } = StringAlignment.Center;

		[Category("Title"), Description("Color of the axis title.")]
		public Color TitleColor { get; set; } = Color.Black;

		[Category("Misc"), DefaultValue(""), Description("Tooltip of the axis.")]
		public string ToolTip { get; set; } = string.Empty;

		#endregion
	}
}
