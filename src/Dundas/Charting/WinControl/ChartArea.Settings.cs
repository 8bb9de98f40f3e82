/*
 * Holds the chart area's alignment, axis-font, background, shadow, cursor and inner-plot settings,
 * each starting at the default that its DefaultValue attribute names. When it fills the projected
 * plotting area, the area's Paint method reads the background and shadow values. The
 * auto-properties and the cursor setters store the value without calling Invalidate, so such a
 * change shows only when the area is next painted. InnerPlotPosition's setter, by contrast,
 * repaints at once.
 */
using System;
using System.ComponentModel;
using System.Drawing;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// Settings of a chart area that the chart saves and loads: its background, shadow, cursors and inner plot position among them.
	/// </summary>
	public partial class ChartArea
	{
		#region Fields

		/// <summary>
		/// Both cursors exist from construction, so CursorX and CursorY return an object unless a
		/// caller assigns null.
		/// </summary>
		private Cursor cursorX = new Cursor();
		private Cursor cursorY = new Cursor();
		/// <summary>
		/// Stays null until InnerPlotPosition is first read, so an area whose inner position is
		/// never asked for holds none.
		/// </summary>
		private ElementPosition innerPlotPosition = null;

		#endregion

		#region Properties

		[Category("Alignment"), DefaultValue("NotSet"), Description("Name of the chart area that this area is aligned with.")]
		public string AlignWithChartArea { get; set; } = "NotSet";

		[Category("Alignment"), DefaultValue(AreaAlignOrientation.Vertical), Description("Direction of the alignment.")]
		public AreaAlignOrientation AlignOrientation { get; set; } = AreaAlignOrientation.Vertical;

		[Category("Alignment"), DefaultValue(AreaAlignType.All), Description("What of the area is aligned.")]
		public AreaAlignType AlignType { get; set; } = AreaAlignType.All;

		[Category("Axes"), DefaultValue(false), Description("Indicates that the labels of all axes have the same font size.")]
		public bool EquallySizedAxesFont { get; set; }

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

		/// <summary>
		/// Alpha 128 makes the default shadow a half-transparent black.
		/// </summary>
		[Category("Appearance"), Description("Shadow color.")]
		public Color ShadowColor { get; set; } = Color.FromArgb(128, 0, 0, 0);

		[Category("Appearance"), DefaultValue(0), Description("Shadow offset in pixels.")]
		public int ShadowOffset { get; set; }

		[Category("Cursor"), Description("Cursor along the X axis.")]
		public Cursor CursorX
		{
			get { return this.cursorX; }
			set { this.cursorX = value; }
		}

		[Category("Cursor"), Description("Cursor along the Y axis.")]
		public Cursor CursorY
		{
			get { return this.cursorY; }
			set { this.cursorY = value; }
		}

		[Category("Position"), Description("Position of the plotting area in percents of the chart area.")]
		public ElementPosition InnerPlotPosition
		{
			get
			{
				// Lazy creation ties the new position to this area through chartElement before it
				// is handed out, so a caller never receives a position without an owner.
				if(this.innerPlotPosition == null)
				{
					this.innerPlotPosition = new ElementPosition();
					this.innerPlotPosition.chartElement = this;
				}
				return this.innerPlotPosition;
			}
			set
			{
				// The value must not be null, because its chartElement is set on the next line to
				// make this area its owner; the area then repaints.
				this.innerPlotPosition = value;
				this.innerPlotPosition.chartElement = this;
				this.Invalidate();
			}
		}

		#endregion
	}
}
