/*
 * Describes one cell of a legend item (text, image or series symbol) and the collection that holds
 * an item's cells. Whenever a cell is inserted or replaced, the collection points it at the
 * collection's own item, so a cell can reach its legend through that item. The cell's image size,
 * symbol size and margins are given in percents of the font height.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// A cell of a legend item: a text, an image or the series symbol.
	/// </summary>
	public class LegendCell
	{
		#region Fields

		// Legend item whose cells hold the cell
		internal LegendItem item = null;

		#endregion

		#region Legend

		/// <summary>
		/// Legend of the item that holds the cell, or null while it is in none.
		/// </summary>
		internal Legend GetLegend()
		{
			// Null when the cell is in no collection with an item set, or when that item is in no
			// legend.
			return (this.item != null) ? this.item.Legend : null;
		}

		#endregion

		#region Properties

		[Category("Misc"), Description("Cell name.")]
		public string Name { get; set; } = string.Empty;

		[Category("Misc"), DefaultValue(LegendCellType.Text), Description("What the cell shows.")]
		public LegendCellType CellType { get; set; } = LegendCellType.Text;

		[Category("Misc"), DefaultValue(""), Description("Text of the cell; it may hold keywords.")]
		public string Text { get; set; } = string.Empty;

		[Category("Appearance"), Description("Text color.")]
		public Color TextColor { get; set; } = Color.Empty;

		[Category("Appearance"), Description("Background color.")]
		public Color BackColor { get; set; } = Color.Empty;

		[Category("Appearance"), Description("Text font.")]
		public Font Font { get; set; } = new Font("Microsoft Sans Serif", 8F);

		[Category("Image"), DefaultValue(""), Description("Name of the image of the cell.")]
		public string Image { get; set; } = string.Empty;

		[Category("Image"), Description("Color of the image drawn as transparent.")]
		public Color ImageTranspColor { get; set; } = Color.Empty;

		[Category("Image"), Description("Size of the image in percents of the font height.")]
		public Size ImageSize { get; set; } = Size.Empty;

		/// <summary>
		/// With an 8-point font about 12 pixels high, the default 200 by 70 gives a symbol about 24
		/// pixels wide and 8 high.
		/// </summary>
		[Category("Series symbol"), Description("Size of the series symbol in percents of the font height.")]
		public Size SeriesSymbolSize { get; set; } = new Size(200, 70);

		[Category("Appearance"), DefaultValue(ContentAlignment.MiddleCenter), Description("Alignment of the cell content.")]
		public ContentAlignment Alignment { get; set; } = ContentAlignment.MiddleCenter;

		[Category("Appearance"), DefaultValue(1), Description("Number of columns the cell spans.")]
		public int CellSpan { get; set; } = 1;

		/// <summary>
		/// ShouldSerializeMargins compares against these same four values, so a change to the
		/// default must be made in both places.
		/// </summary>
		[Category("Appearance"), Description("Margins of the cell in percents of the font height.")]
		public Margins Margins { get; set; } = new Margins(0, 0, 15, 15);

		[Category("Misc"), DefaultValue(""), Description("Tooltip of the cell.")]
		public string ToolTip { get; set; } = string.Empty;

		#endregion

		#region Methods

		/// <summary>
		/// True when the margins differ from their default.
		/// </summary>
		public bool ShouldSerializeMargins()
		{
			// A new Margins is built for the comparison, so the designer writes the margins only
			// when some value differs.
			return !this.Margins.EqualValues(new Margins(0, 0, 15, 15));
		}

		#endregion
	}

	/// <summary>
	/// Cells of a legend item.
	/// </summary>
	public class LegendCellCollection : CollectionBase
	{
		// Legend item that owns the cells
		internal LegendItem item = null;

		/// <summary>
		/// The cast means any value that is not a LegendCell throws here, after the insert.
		/// </summary>
		protected override void OnInsertComplete(int index, object value)
		{
			((LegendCell)value).item = this.item;
		}

		/// <summary>
		/// A cell set through the indexer gets the owner just as an inserted one does.
		/// </summary>
		protected override void OnSetComplete(int index, object oldValue, object newValue)
		{
			((LegendCell)newValue).item = this.item;
		}

		public LegendCell this[int index]
		{
			get { return (LegendCell)this.List[index]; }
			set { this.List[index] = value; }
		}

		/// <summary>
		/// Returns the index the cell was stored at.
		/// </summary>
		public int Add(LegendCell cell)
		{
			return this.List.Add(cell);
		}
	}
}
