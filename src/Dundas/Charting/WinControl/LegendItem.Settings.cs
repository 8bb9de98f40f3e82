/*
 * Declares the rest of LegendItem: its cell collection and its appearance, marker, separator and
 * tooltip settings, each an auto-property with a default. The cells field is created by its
 * initializer, which runs before any constructor body, so the constructor in the other part of the
 * class can set the collection's item to this.
 */
using System;
using System.ComponentModel;
using System.Drawing;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// Settings of a legend item that the chart saves and loads besides those that it draws, and its cells.
	/// </summary>
	public partial class LegendItem
	{
		#region Fields

		/// <summary>
		/// The Cells property has no setter, so callers add cells to this collection instead of
		/// assigning a new one.
		/// </summary>
		private LegendCellCollection cells = new LegendCellCollection();

		#endregion

		#region Properties

		/// <summary>
		/// Each DefaultValue matches its initializer, and the designer writes a property only when
		/// its value differs from it, so the two must change together.
		/// </summary>
		[Category("Appearance"), DefaultValue(LegendImageStyle.Rectangle), Description("Style of the item symbol.")]
		public LegendImageStyle Style { get; set; } = LegendImageStyle.Rectangle;

		[Category("Appearance"), DefaultValue(true), Description("Indicates that the item is shown.")]
		public bool Enabled { get; set; } = true;

		[Category("Appearance"), Description("Border color.")]
		public Color BorderColor { get; set; } = Color.Black;

		[Category("Appearance"), DefaultValue(ChartDashStyle.Solid), Description("Border style.")]
		public ChartDashStyle BorderStyle { get; set; } = ChartDashStyle.Solid;

		[Category("Appearance"), DefaultValue(1), Description("Border width.")]
		public int BorderWidth { get; set; } = 1;

		[Category("Appearance"), DefaultValue(ChartHatchStyle.None), Description("Background hatching.")]
		public ChartHatchStyle BackHatchStyle { get; set; } = ChartHatchStyle.None;

		[Category("Appearance"), Description("Color of the image drawn as transparent.")]
		public Color BackImageTranspColor { get; set; } = Color.Empty;

		[Category("Appearance"), DefaultValue(GradientType.None), Description("Background gradient.")]
		public GradientType BackGradientType { get; set; } = GradientType.None;

		[Category("Appearance"), Description("End color of the background gradient.")]
		public Color BackGradientEndColor { get; set; } = Color.Empty;

		/// <summary>
		/// Half-transparent black: alpha 128 of 255.
		/// </summary>
		[Category("Appearance"), Description("Shadow color.")]
		public Color ShadowColor { get; set; } = Color.FromArgb(128, 0, 0, 0);

		[Category("Appearance"), DefaultValue(0), Description("Shadow offset in pixels.")]
		public int ShadowOffset { get; set; }

		/// <summary>
		/// The Editor attribute makes the property grid pick the style with MarkerStyleEditor
		/// instead of a plain enum list.
		/// </summary>
		[Category("Marker"), DefaultValue(MarkerStyle.None), Description("Marker style."), Editor(typeof(Design.MarkerStyleEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public MarkerStyle MarkerStyle { get; set; } = MarkerStyle.None;

		[Category("Marker"), DefaultValue(5), Description("Marker size in pixels.")]
		public int MarkerSize { get; set; } = 5;

		[Category("Marker"), DefaultValue(""), Description("File name of the marker image.")]
		public string MarkerImage { get; set; } = string.Empty;

		[Category("Marker"), Description("Color of the marker image drawn as transparent.")]
		public Color MarkerImageTranspColor { get; set; } = Color.Empty;

		[Category("Marker"), Description("Marker color.")]
		public Color MarkerColor { get; set; } = Color.Empty;

		[Category("Marker"), Description("Border color of the marker.")]
		public Color MarkerBorderColor { get; set; } = Color.Empty;

		[Category("Marker"), DefaultValue(1), Description("Border width of the marker.")]
		public int MarkerBorderWidth { get; set; } = 1;

		[Category("Appearance"), DefaultValue(LegendSeparatorType.None), Description("Separator below the item.")]
		public LegendSeparatorType Separator { get; set; } = LegendSeparatorType.None;

		[Category("Appearance"), Description("Color of the separator below the item.")]
		public Color SeparatorColor { get; set; } = Color.Black;

		[Category("Misc"), DefaultValue(""), Description("Tooltip of the item.")]
		public string ToolTip { get; set; } = string.Empty;

		/// <summary>
		/// Content visibility makes the designer write the cells held in the collection rather than
		/// an assignment to the property, which has no setter.
		/// </summary>
		[Category("Cells"), Description("Cells of the item in a table legend."), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public LegendCellCollection Cells
		{
			get { return this.cells; }
		}

		#endregion
	}
}
