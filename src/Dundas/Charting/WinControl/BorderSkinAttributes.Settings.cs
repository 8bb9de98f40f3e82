/*
 * Adds frame fill and outline settings to the partial BorderSkinAttributes class as
 * auto-properties. Their initializers match their DefaultValue attributes, so a new object starts
 * in the default state. No setter checks a value.
 */
using System;
using System.ComponentModel;
using System.Drawing;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// Settings of the border skin that the chart saves and loads besides those that it draws.
	/// </summary>
	public partial class BorderSkinAttributes
	{
		#region Properties

		[Category("Appearance"), DefaultValue(ChartHatchStyle.None), Description("Hatching of the frame.")]
		public ChartHatchStyle FrameBackHatchStyle { get; set; } = ChartHatchStyle.None;

		/// <summary>
		/// Stores a file name string, not a loaded image. The string.Empty initializer equals
		/// DefaultValue(""), so a new object counts as unchanged.
		/// </summary>
		[Category("Appearance"), DefaultValue(""), Description("File name of the frame image.")]
		public string FrameBackImage { get; set; } = string.Empty;

		[Category("Appearance"), DefaultValue(ChartImageWrapMode.Tile), Description("How the frame image fills the frame.")]
		public ChartImageWrapMode FrameBackImageMode { get; set; } = ChartImageWrapMode.Tile;

		/// <summary>
		/// Starts as Color.Empty with no DefaultValue attribute, as FrameBackGradientEndColor below
		/// does.
		/// </summary>
		[Category("Appearance"), Description("Color of the frame image drawn as transparent.")]
		public Color FrameBackImageTranspColor { get; set; } = Color.Empty;

		[Category("Appearance"), DefaultValue(ChartImageAlign.TopLeft), Description("Alignment of an unscaled frame image.")]
		public ChartImageAlign FrameBackImageAlign { get; set; } = ChartImageAlign.TopLeft;

		[Category("Appearance"), DefaultValue(GradientType.None), Description("Gradient of the frame.")]
		public GradientType FrameBackGradientType { get; set; } = GradientType.None;

		[Category("Appearance"), Description("End color of the frame gradient.")]
		public Color FrameBackGradientEndColor { get; set; } = Color.Empty;

		/// <summary>
		/// Starts at NotSet rather than at a concrete dash style such as Solid.
		/// </summary>
		[Category("Appearance"), DefaultValue(ChartDashStyle.NotSet), Description("Style of the frame outlines.")]
		public ChartDashStyle FrameBorderStyle { get; set; } = ChartDashStyle.NotSet;

		#endregion
	}
}
