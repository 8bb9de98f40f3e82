/*
 * Holds the settings of an axis's scale breaks as plain auto-properties, which a property grid
 * shows as one expandable node through the ExpandableObjectConverter. Each initializer equals its
 * DefaultValue attribute, so a new object starts in the default state. No setter checks its value,
 * so a negative count or spacing is stored as given.
 */
using System;
using System.ComponentModel;
using System.Drawing;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// Scale breaks of an axis: where the axis leaves out a gap in the values of its series.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class AxisScaleBreakStyle
	{
		#region Properties

		[Category("Misc"), DefaultValue(false), Description("Indicates that the axis uses scale breaks.")]
		public bool Enabled { get; set; }

		[Category("Misc"), DefaultValue(AutoBool.Auto), Description("Whether the scale starts from zero.")]
		public AutoBool StartFromZero { get; set; } = AutoBool.Auto;

		[Category("Misc"), DefaultValue(2), Description("Largest number of breaks.")]
		public int MaxNumberOfBreaks { get; set; } = 2;

		/// <summary>
		/// This is a percentage of the scale. With the default of 25, the description means a gap
		/// must span at least a quarter of the scale to be broken.
		/// </summary>
		[Category("Misc"), DefaultValue(25), Description("Smallest gap, in percents of the scale, that is broken.")]
		public int CollapsibleSpaceThreshold { get; set; } = 25;

		[Category("Appearance"), DefaultValue(BreakLineType.Ragged), Description("Shape of the break line.")]
		public BreakLineType BreakLineType { get; set; } = BreakLineType.Ragged;

		/// <summary>
		/// This is in percent of the plotting area, not pixels: 1.5 means one and a half percent.
		/// </summary>
		[Category("Appearance"), DefaultValue(1.5), Description("Space between the break lines in percents of the plotting area.")]
		public double Spacing { get; set; } = 1.5;

		[Category("Appearance"), Description("Color of the break line.")]
		public Color LineColor { get; set; } = Color.Black;

		[Category("Appearance"), DefaultValue(1), Description("Width of the break line.")]
		public int LineWidth { get; set; } = 1;

		[Category("Appearance"), DefaultValue(ChartDashStyle.Solid), Description("Style of the break line.")]
		public ChartDashStyle LineStyle { get; set; } = ChartDashStyle.Solid;

		#endregion
	}
}
