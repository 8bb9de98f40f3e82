/*
 * Declares the saved settings of a legend in this part of a partial class: docking, layout and
 * text fitting, table separators and spacing, background, border, shadow and title. Every property
 * here except CellColumns is an auto-property. Each one that carries a DefaultValue attribute has
 * an initializer with the same value, so property grids and the designer see an untouched setting
 * as the default. Setting any of them only stores the value and requests no repaint in this part.
 * CellColumns is read-only and returns the collection created with the legend.
 */
using System;
using System.ComponentModel;
using System.Drawing;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// Settings of a legend that the chart saves and loads, its background, border and shadow among them, and the columns of a table legend.
	/// </summary>
	public partial class Legend
	{
		#region Fields

		/// <summary>
		/// Created once with the legend and returned by CellColumns, which has no setter, so
		/// callers change the columns in place rather than replacing the collection.
		/// </summary>
		private LegendCellColumnCollection cellColumns = new LegendCellColumnCollection();

		#endregion

		#region Properties

		[Category("Docking"), DefaultValue(StringAlignment.Near), Description("Alignment of the legend on its side of the chart.")]
		public StringAlignment Alignment { get; set; } = StringAlignment.Near;

		/// <summary>
		/// The default is the literal string NotSet rather than an empty string or null.
		/// </summary>
		[Category("Docking"), DefaultValue("NotSet"), Description("Name of the chart area that the legend is docked to.")]
		public string DockToChartArea { get; set; } = "NotSet";

		[Category("Docking"), DefaultValue(true), Description("Indicates that the legend is docked inside its chart area.")]
		public bool DockInsideChartArea { get; set; } = true;

		[Category("Appearance"), DefaultValue(LegendStyle.Table), Description("How the legend items are laid out.")]
		public LegendStyle LegendStyle { get; set; } = LegendStyle.Table;

		[Category("Appearance"), DefaultValue(LegendTableStyle.Auto), Description("Order of the rows and columns of a table legend.")]
		public LegendTableStyle TableStyle { get; set; } = LegendTableStyle.Auto;

		[Category("Appearance"), DefaultValue(false), Description("Indicates that the items are equally spaced.")]
		public bool EquallySpacedItems { get; set; }

		[Category("Appearance"), DefaultValue(true), Description("Indicates that the font shrinks to fit the items.")]
		public bool AutoFitText { get; set; } = true;

		[Category("Appearance"), DefaultValue(7), Description("Smallest font size when the text is fitted.")]
		public int AutoFitMinFontSize { get; set; } = 7;

		[Category("Appearance"), DefaultValue(50F), Description("Largest size of the legend in percents of the chart.")]
		public float MaxAutoSize { get; set; } = 50F;

		[Category("Appearance"), DefaultValue(25), Description("Length from which the item texts are wrapped.")]
		public int TextWrapThreshold { get; set; } = 25;

		/// <summary>
		/// AutoBool adds an automatic choice beside true and false, and Auto is the starting value
		/// here.
		/// </summary>
		[Category("Appearance"), DefaultValue(AutoBool.Auto), Description("Whether the items are listed in reverse order.")]
		public AutoBool Reversed { get; set; } = AutoBool.Auto;

		[Category("Appearance"), DefaultValue(false), Description("Indicates that every other row is shaded.")]
		public bool InterlacedRows { get; set; }

		[Category("Appearance"), Description("Color of the shaded rows.")]
		public Color InterlacedRowsColor { get; set; } = Color.Empty;

		[Category("Header"), DefaultValue(LegendSeparatorType.None), Description("Separator below the header.")]
		public LegendSeparatorType HeaderSeparator { get; set; } = LegendSeparatorType.None;

		[Category("Header"), Description("Color of the separator below the header.")]
		public Color HeaderSeparatorColor { get; set; } = Color.Black;

		[Category("Appearance"), DefaultValue(LegendSeparatorType.None), Description("Separator between the item columns.")]
		public LegendSeparatorType ItemColumnSeparator { get; set; } = LegendSeparatorType.None;

		[Category("Appearance"), Description("Color of the separator between the item columns.")]
		public Color ItemColumnSeparatorColor { get; set; } = Color.Black;

		[Category("Appearance"), DefaultValue(50), Description("Space between the item columns in percents of the font height.")]
		public int ItemColumnSpacing { get; set; } = 50;

		/// <summary>
		/// The Editor attributes here and on BackImage choose the design-time editors used in a
		/// property grid and play no part at run time.
		/// </summary>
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

		[Category("Appearance"), DefaultValue(ChartDashStyle.Solid), Description("Border style.")]
		public ChartDashStyle BorderStyle { get; set; } = ChartDashStyle.Solid;

		[Category("Appearance"), DefaultValue(1), Description("Border width.")]
		public int BorderWidth { get; set; } = 1;

		/// <summary>
		/// An alpha of 128 out of 255 makes the default shadow half-transparent black, and
		/// ShadowOffset starts at 0.
		/// </summary>
		[Category("Appearance"), Description("Shadow color.")]
		public Color ShadowColor { get; set; } = Color.FromArgb(128, 0, 0, 0);

		[Category("Appearance"), DefaultValue(0), Description("Shadow offset in pixels.")]
		public int ShadowOffset { get; set; }

		[Category("Title"), DefaultValue(""), Description("Title text of the legend.")]
		public string Title { get; set; } = string.Empty;

		[Category("Title"), Description("Color of the legend title.")]
		public Color TitleColor { get; set; } = Color.Black;

		[Category("Title"), Description("Background color of the legend title.")]
		public Color TitleBackColor { get; set; } = Color.Empty;

		/// <summary>
		/// Each legend creates its own bold title font as the default.
		/// </summary>
		[Category("Title"), Description("Font of the legend title.")]
		public Font TitleFont { get; set; } = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold);

		[Category("Title"), DefaultValue(StringAlignment.Center), Description("Alignment of the legend title.")]
		public StringAlignment TitleAlignment { get; set; } = StringAlignment.Center;

		[Category("Title"), DefaultValue(LegendSeparatorType.None), Description("Separator below the legend title.")]
		public LegendSeparatorType TitleSeparator { get; set; } = LegendSeparatorType.None;

		[Category("Title"), Description("Color of the separator below the legend title.")]
		public Color TitleSeparatorColor { get; set; } = Color.Black;

		/// <summary>
		/// Content serialization makes the designer save the columns inside the collection instead
		/// of assigning a new collection, which matches the getter-only property.
		/// </summary>
		[Category("Columns"), Description("Columns of a table legend."), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public LegendCellColumnCollection CellColumns
		{
			get { return this.cellColumns; }
		}

		#endregion
	}
}
