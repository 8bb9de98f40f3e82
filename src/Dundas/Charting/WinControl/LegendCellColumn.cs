/*
 * Describes one column of a table legend as plain settings with defaults, and the collection that
 * holds such columns. When a column is added to or replaced into a LegendCellColumnCollection, the
 * collection writes its own legend into the column's legend field. Legend's constructor gives its
 * column collection that legend, so a column reached through a legend can find it again through
 * GetLegend.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// A column of a table legend: what its cells show and its header.
	/// </summary>
	public class LegendCellColumn
	{
		#region Fields

		// Legend whose columns hold the column
		internal Legend legend = null;

		#endregion

		#region Legend

		/// <summary>
		/// Legend that holds the column, or null while it is in none.
		/// </summary>
		internal Legend GetLegend()
		{
			// Stays null until a LegendCellColumnCollection with an owner has stored the column,
			// because that collection sets the field, not the column itself.
			return this.legend;
		}

		#endregion

		#region Properties

		[Category("Misc"), Description("Column name.")]
		public string Name { get; set; } = string.Empty;

		[Category("Misc"), DefaultValue(LegendCellColumnType.Text), Description("What the cells of the column show.")]
		public LegendCellColumnType ColumnType { get; set; } = LegendCellColumnType.Text;

		[Category("Misc"), DefaultValue("#LEGENDTEXT"), Description("Text of the cells; it may hold keywords.")]
		public string Text { get; set; } = "#LEGENDTEXT";

		[Category("Appearance"), Description("Text color.")]
		public Color TextColor { get; set; } = Color.Empty;

		[Category("Appearance"), Description("Background color.")]
		public Color BackColor { get; set; } = Color.Empty;

		[Category("Appearance"), Description("Text font.")]
		public Font Font { get; set; } = new Font("Microsoft Sans Serif", 8F);

		/// <summary>
		/// Percent of the font height: the defaults 200 and 70 make the symbol twice the font
		/// height wide and 0.7 of it high.
		/// </summary>
		[Category("Series symbol"), Description("Size of the series symbol in percents of the font height.")]
		public Size SeriesSymbolSize { get; set; } = new Size(200, 70);

		[Category("Appearance"), DefaultValue(ContentAlignment.MiddleCenter), Description("Alignment of the cell content.")]
		public ContentAlignment Alignment { get; set; } = ContentAlignment.MiddleCenter;

		/// <summary>
		/// Margins takes top, bottom, left, right, so the default has no top or bottom margin and
		/// 15 percent of the font height at each side. ShouldSerializeMargins compares against the
		/// same four values, so the two must change together.
		/// </summary>
		[Category("Appearance"), Description("Margins of the cells in percents of the font height.")]
		public Margins Margins { get; set; } = new Margins(0, 0, 15, 15);

		[Category("Misc"), DefaultValue(""), Description("Tooltip of the cells.")]
		public string ToolTip { get; set; } = string.Empty;

		[Category("Header"), DefaultValue(""), Description("Header text.")]
		public string HeaderText { get; set; } = string.Empty;

		[Category("Header"), Description("Header text color.")]
		public Color HeaderColor { get; set; } = Color.Black;

		[Category("Header"), Description("Header background color.")]
		public Color HeaderBackColor { get; set; } = Color.Empty;

		[Category("Header"), Description("Header font.")]
		public Font HeaderFont { get; set; } = new Font("Microsoft Sans Serif", 8F);

		[Category("Header"), DefaultValue(StringAlignment.Center), Description("Alignment of the header text.")]
		public StringAlignment HeaderTextAlignment { get; set; } = StringAlignment.Center;

		/// <summary>
		/// Each DefaultValue matches its initializer, so the designer writes only changed values;
		/// -1 stands for no limit.
		/// </summary>
		[Category("Size"), DefaultValue(-1), Description("Smallest width of the column; -1 for none.")]
		public int MinimumWidth { get; set; } = -1;

		[Category("Size"), DefaultValue(-1), Description("Largest width of the column; -1 for none.")]
		public int MaximumWidth { get; set; } = -1;

		#endregion

		#region Methods

		/// <summary>
		/// True when the margins differ from their default.
		/// </summary>
		public bool ShouldSerializeMargins()
		{
			// Margins is a class, so EqualValues compares the four numbers rather than the
			// references. Designer serialization calls ShouldSerializeMargins by name to decide
			// whether to write the property.
			return !this.Margins.EqualValues(new Margins(0, 0, 15, 15));
		}

		#endregion
	}

	/// <summary>
	/// Columns of a table legend.
	/// </summary>
	public class LegendCellColumnCollection : CollectionBase
	{
		// Legend that owns the columns
		internal Legend legend = null;

		/// <summary>
		/// CollectionBase runs this after Add or Insert has put the column in the list, so the
		/// back-reference points to the owning legend, which is null while the collection has no
		/// owner.
		/// </summary>
		protected override void OnInsertComplete(int index, object value)
		{
			((LegendCellColumn)value).legend = this.legend;
		}

		protected override void OnSetComplete(int index, object oldValue, object newValue)
		{
			((LegendCellColumn)newValue).legend = this.legend;
		}

		public LegendCellColumn this[int index]
		{
			get { return (LegendCellColumn)this.List[index]; }
			set { this.List[index] = value; }
		}

		public int Add(LegendCellColumn column)
		{
			return this.List.Add(column);
		}
	}
}
