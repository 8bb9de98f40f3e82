/*
 * Adds to Title the settings that the chart saves and loads: text alignment and style, docking to
 * a chart area, background fill and image, border, shadow and tooltip. Unlike the properties in
 * Title.cs, these auto-properties do not call Invalidate, so a change shows only at the next
 * repaint. Paint in Title.cs passes the background, border and shadow values to
 * ChartGraphics.FillRectangle in one call. It reads Alignment through GetSideAlignment.
 */
using System;
using System.ComponentModel;
using System.Drawing;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// Settings of a title that the chart saves and loads, its background, border and shadow among them.
	/// </summary>
	public partial class Title
	{
		#region Properties

		/// <summary>
		/// Only the horizontal part counts when painting. GetSideAlignment matches the end of the
		/// name, so TopRight gives Far and MiddleCenter gives Center, and the text is always
		/// centred up and down.
		/// </summary>
		[Category("Appearance"), DefaultValue(ContentAlignment.MiddleCenter), Description("Alignment of the title text.")]
		public ContentAlignment Alignment { get; set; } = ContentAlignment.MiddleCenter;

		[Category("Appearance"), DefaultValue(TextStyle.Default), Description("Style of the title text.")]
		public TextStyle Style { get; set; } = TextStyle.Default;

		/// <summary>
		/// The default is the literal string NotSet, not an empty string or null.
		/// </summary>
		[Category("Docking"), DefaultValue("NotSet"), Description("Name of the chart area that the title is docked to.")]
		public string DockToChartArea { get; set; } = "NotSet";

		[Category("Docking"), DefaultValue(true), Description("Indicates that the title is docked inside its chart area.")]
		public bool DockInsideChartArea { get; set; } = true;

		[Category("Docking"), DefaultValue(0), Description("Offset of the title from its docking place.")]
		public int DockOffset { get; set; }

		/// <summary>
		/// BackColor, BackImageTranspColor, BackGradientEndColor and BorderColor start as
		/// Color.Empty, and as Color properties they carry no DefaultValue attribute.
		/// </summary>
		[Category("Appearance"), Description("Background color.")]
		public Color BackColor { get; set; } = Color.Empty;

		[Category("Appearance"), DefaultValue(ChartHatchStyle.None), Description("Background hatching."), Editor(typeof(Design.HatchStyleEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public ChartHatchStyle BackHatchStyle { get; set; } = ChartHatchStyle.None;

		[Category("Appearance"), DefaultValue(""), Description("File name of the background image."), Editor(typeof(Design.ImageValueEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public string BackImage { get; set; } = string.Empty;

		[Category("Appearance"), DefaultValue(ChartImageWrapMode.Tile), Description("How the background image fills the element.")]
		public ChartImageWrapMode BackImageMode { get; set; } = ChartImageWrapMode.Tile;

		[Category("Appearance"), Description("Color of the background image drawn as transparent.")]
		public Color BackImageTranspColor { get; set; } = Color.Empty;

		[Category("Appearance"), DefaultValue(ChartImageAlign.TopLeft), Description("Alignment of an unscaled background image.")]
		public ChartImageAlign BackImageAlign { get; set; } = ChartImageAlign.TopLeft;

		[Category("Appearance"), DefaultValue(GradientType.None), Description("Background gradient.")]
		public GradientType BackGradientType { get; set; } = GradientType.None;

		[Category("Appearance"), Description("End color of the background gradient.")]
		public Color BackGradientEndColor { get; set; } = Color.Empty;

		[Category("Appearance"), Description("Border color.")]
		public Color BorderColor { get; set; } = Color.Empty;

		[Category("Appearance"), DefaultValue(ChartDashStyle.Solid), Description("Border style.")]
		public ChartDashStyle BorderStyle { get; set; } = ChartDashStyle.Solid;

		[Category("Appearance"), DefaultValue(1), Description("Border width.")]
		public int BorderWidth { get; set; } = 1;

		/// <summary>
		/// With alpha 128 of 255, the default shadow is about half-transparent black.
		/// </summary>
		[Category("Appearance"), Description("Shadow color.")]
		public Color ShadowColor { get; set; } = Color.FromArgb(128, 0, 0, 0);

		[Category("Appearance"), DefaultValue(0), Description("Shadow offset in pixels.")]
		public int ShadowOffset { get; set; }

		[Category("Misc"), DefaultValue(""), Description("Tooltip of the title.")]
		public string ToolTip { get; set; } = string.Empty;

		#endregion
	}
}
