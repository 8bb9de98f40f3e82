/*
 * Adds to the partial Chart class the settings it saves and loads, and a ChartSerializer that is
 * created lazily on first use. Most settings are auto-properties whose initializers match their
 * DefaultValue attributes. PaletteCustomColors uses a backing field so that assigning null yields
 * an empty array, and ResetPaletteCustomColors goes through that same setter.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Dundas.Charting.WinControl.Utilities;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// Settings of the chart that it saves and loads, its background and border among them, and its
	/// serializer.
	/// </summary>
	public partial class Chart
	{
		#region Fields

		/// <summary>
		/// Kept non-null within this file: it starts empty and the setter swaps null for an empty
		/// array, so callers can read Length without a null check.
		/// </summary>
		private Color[] paletteCustomColors = new Color[0];
		/// <summary>
		/// Stays null until Serializer is first read; the same instance is reused after that.
		/// </summary>
		private ChartSerializer serializer = null;

		#endregion

		#region Properties

		/// <summary>
		/// Saves, loads and resets the chart's settings and data.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), SerializationVisibility(SerializationVisibility.Hidden)]
		public ChartSerializer Serializer
		{
			get
			{
				// On the first call the serializer is created for this chart; every later call
				// returns that same object.
				if(this.serializer == null)
				{
					this.serializer = new ChartSerializer(this);
				}
				return this.serializer;
			}
		}

		[Category("Appearance"), Description("Colors of the custom palette."), TypeConverter(typeof(App.ChartStyling.ColorArrayConverter))]
		public Color[] PaletteCustomColors
		{
			get { return this.paletteCustomColors; }
			// Assigning null and then reading gives an array of Length 0, not null. A non-null
			// array is stored by reference, so later changes to its elements show through this
			// property.
			set { this.paletteCustomColors = (value == null) ? new Color[0] : value; }
		}

		[Category("Misc"), DefaultValue(false), Description("Indicates that errors met while painting are not raised.")]
		public bool SuppressExceptions { get; set; }

		[Category("Appearance"), DefaultValue(AntiAliasing.All), Description("Elements drawn anti-aliased.")]
		public AntiAliasing AntiAliasing { get; set; } = AntiAliasing.All;

		[Category("Appearance"), DefaultValue(TextAntiAliasingQuality.High), Description("Quality of the anti-aliased text.")]
		public TextAntiAliasingQuality TextAntiAliasingQuality { get; set; } = TextAntiAliasingQuality.High;

		[Category("Appearance"), Description("Color of the chart picture where no element is drawn.")]
		public Color UnusedColor { get; set; } = Color.Empty;

		[Category("Title"), DefaultValue(""), Description("Title text of the chart picture.")]
		public string Title { get; set; } = string.Empty;

		[Category("Title"), Description("Color of the chart picture's title.")]
		public Color TitleFontColor { get; set; } = Color.Black;

		[Category("Title"), Description("Font of the chart picture's title.")]
		public Font TitleFont { get; set; } = new Font("Microsoft Sans Serif", 8F);

		/// <summary>
		/// The Editor attributes choose the editors that the property grid shows for the hatching
		/// and for the image file name.
		/// </summary>
		[Category("Appearance"), DefaultValue(ChartHatchStyle.None), Description("Background hatching."), Editor(typeof(Design.HatchStyleEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public ChartHatchStyle BackHatchStyle { get; set; } = ChartHatchStyle.None;

		[Category("Appearance"), DefaultValue(""), Description("File name of the background image."), Editor(typeof(Design.ImageValueEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public string BackImage { get; set; } = string.Empty;

		[Category("Appearance"), DefaultValue(ChartImageWrapMode.Tile), Description("How the background image fills the chart.")]
		public ChartImageWrapMode BackImageMode { get; set; } = ChartImageWrapMode.Tile;

		[Category("Appearance"), Description("Color of the background image drawn as transparent.")]
		public Color BackImageTranspColor { get; set; } = Color.Empty;

		[Category("Appearance"), DefaultValue(ChartImageAlign.TopLeft), Description("Alignment of an unscaled background image.")]
		public ChartImageAlign BackImageAlign { get; set; } = ChartImageAlign.TopLeft;

		[Category("Appearance"), DefaultValue(GradientType.None), Description("Background gradient.")]
		public GradientType BackGradientType { get; set; } = GradientType.None;

		[Category("Appearance"), Description("End color of the background gradient.")]
		public Color BackGradientEndColor { get; set; } = Color.Empty;

		[Category("Appearance"), Description("Color of the chart border.")]
		public Color BorderLineColor { get; set; } = Color.White;

		[Category("Appearance"), DefaultValue(1), Description("Width of the chart border.")]
		public int BorderLineWidth { get; set; } = 1;

		[Category("Appearance"), DefaultValue(ChartDashStyle.NotSet), Description("Style of the chart border.")]
		public ChartDashStyle BorderLineStyle { get; set; } = ChartDashStyle.NotSet;

		/// <summary>
		/// This is a plain string with no format check; the default is the empty string.
		/// </summary>
		[Category("Misc"), DefaultValue(""), Description("Build number of the chart that saved the settings.")]
		public string BuildNumber { get; set; } = string.Empty;

		#endregion

		#region Methods

		/// <summary>
		/// Empties the custom palette.
		/// </summary>
		internal void ResetPaletteCustomColors()
		{
			// Assigns through the property rather than the field, so anything the setter does also
			// applies here. The new array belongs to the chart alone and is shared with no caller.
			this.PaletteCustomColors = new Color[0];
		}

		#endregion
	}
}
