/*
 * Holds an axis's scroll bar settings as auto-properties, which a property grid shows as one
 * expandable node. The setters store values unchecked.
 */
using System;
using System.ComponentModel;
using System.Drawing;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// The scroll bar of an axis that shows part of its scale.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class AxisScrollBar
	{
		#region Properties

		[Category("Misc"), DefaultValue(true), Description("Indicates that the scroll bar is shown when the axis is zoomed.")]
		public bool Enabled { get; set; } = true;

		[Category("Misc"), DefaultValue(true), Description("Indicates that the scroll bar is drawn inside the plotting area.")]
		public bool PositionInside { get; set; } = true;

		[Category("Misc"), DefaultValue(ScrollBarButtonStyle.All), Description("Buttons of the scroll bar.")]
		public ScrollBarButtonStyle Buttons { get; set; } = ScrollBarButtonStyle.All;

		/// <summary>
		/// The default is written as the double 14.0 to match the property's type, because
		/// DefaultValueAttribute compares with Equals, and an int 14 would never equal the double
		/// 14.0.
		/// </summary>
		[Category("Appearance"), DefaultValue(14.0), Description("Size of the scroll bar in pixels.")]
		public double Size { get; set; } = 14.0;

		/// <summary>
		/// All three colors start as Color.Empty and carry no DefaultValue attribute.
		/// </summary>
		[Category("Appearance"), Description("Color of the buttons.")]
		public Color ButtonColor { get; set; } = Color.Empty;

		[Category("Appearance"), Description("Color of the lines.")]
		public Color LineColor { get; set; } = Color.Empty;

		[Category("Appearance"), Description("Background color.")]
		public Color BackColor { get; set; } = Color.Empty;

		#endregion
	}
}
