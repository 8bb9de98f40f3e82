using System;
using System.ComponentModel;
using System.Drawing;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// A legend: a box that lists the series of the chart, and custom items, each with its
	/// color.
	/// </summary>
	public partial class Legend : ChartElement
	{
		#region Fields

		private string name = string.Empty;
		private bool enabled = true;
		private LegendDocking docking = LegendDocking.Right;
		private Color backColor = Color.Empty;
		private Color borderColor = Color.Black;
		private Font font = new Font("Microsoft Sans Serif", 8F);
		private Color fontColor = Color.Black;
		private LegendItemsCollection customItems;

		#endregion

		#region Constructors

		public Legend()
		{
			this.customItems = new LegendItemsCollection();
			this.customItems.OwnerLegend = this;
			this.cellColumns.legend = this;
		}

		public Legend(string name) : this()
		{
			this.name = name;
		}

		#endregion

		#region Properties

		[Category("Misc"), Description("Legend name.")]
		public string Name
		{
			get { return this.name; }
			set
			{
				this.name = value;
				this.Invalidate();
			}
		}

		[Category("Appearance"), DefaultValue(true), Description("Indicates that the legend is shown.")]
		public bool Enabled
		{
			get { return this.enabled; }
			set
			{
				this.enabled = value;
				this.Invalidate();
			}
		}

		[Category("Docking"), DefaultValue(LegendDocking.Right), Description("Side of the chart that the legend is docked to.")]
		public LegendDocking Docking
		{
			get { return this.docking; }
			set
			{
				this.docking = value;
				this.Invalidate();
			}
		}

		[Category("Appearance"), Description("Background color of the legend.")]
		public Color BackColor
		{
			get { return this.backColor; }
			set
			{
				this.backColor = value;
				this.Invalidate();
			}
		}

		[Category("Appearance"), Description("Border color of the legend.")]
		public Color BorderColor
		{
			get { return this.borderColor; }
			set
			{
				this.borderColor = value;
				this.Invalidate();
			}
		}

		[Category("Appearance"), Description("Font of the legend items.")]
		public Font Font
		{
			get { return this.font; }
			set
			{
				this.font = value;
				this.Invalidate();
			}
		}

		[Category("Appearance"), Description("Color of the legend text.")]
		public Color FontColor
		{
			get { return this.fontColor; }
			set
			{
				this.fontColor = value;
				this.Invalidate();
			}
		}

		[Category("Items"), Description("Items added to the legend besides the series."), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public LegendItemsCollection CustomItems
		{
			get
			{
				this.customItems.SharedElements = this.common;
				return this.customItems;
			}
		}

		#endregion

		#region Items and painting

		/// <summary>
		/// Repaints the legend after its items changed.
		/// </summary>
		internal void DrawingController(bool appearanceChanged)
		{
			this.Invalidate();
		}

		/// <summary>
		/// Items that the legend shows: one for each series shown in it, then the custom items.
		/// </summary>
		internal LegendItemsCollection GetItems()
		{
			LegendItemsCollection items = new LegendItemsCollection();
			Chart chart = this.GetChart();
			if(chart != null)
			{
				foreach(Series series in chart.Series)
				{
					bool inLegend = series.Legend == this.name || (series.Legend.Length == 0 && chart.Legends.Count > 0 && chart.Legends[0] == this);
					if(series.Enabled && series.ShowInLegend && inLegend)
					{
						LegendItem item = new LegendItem((series.LegendText.Length > 0) ? series.LegendText : series.Name, series.Color, string.Empty);
						item.seriesName = series.Name;
						items.Add(item);
					}
				}
			}
			foreach(LegendItem item in this.customItems)
			{
				items.Add(item);
			}
			return items;
		}

		/// <summary>
		/// Size of the legend in percents in the space given: its rows and columns of cells.
		/// Docked to the left or right, a table takes as many rows as the height holds.
		/// </summary>
		internal SizeF GetSize(ChartGraphics graph, SizeF space)
		{
			LegendItemsCollection items = this.GetItems();
			SizeF cell;
			int columns = this.GetColumns(graph, items, space.Width - 2, out cell);
			if(this.LegendStyle == LegendStyle.Table && (this.docking == LegendDocking.Left || this.docking == LegendDocking.Right))
			{
				int rows = Math.Max(1, (int)((space.Height - 2) / cell.Height));
				columns = Math.Max(1, (items.Count + rows - 1) / rows);
			}
			return new SizeF(columns * cell.Width, (items.Count + columns - 1) / columns * cell.Height);
		}

		/// <summary>
		/// Columns of the items in a legend of the given width: one for Column, all the items
		/// for Row, as many as the width holds for Table; and the cell of an item, as wide as
		/// the widest item with its mark and as high as the highest.
		/// </summary>
		private int GetColumns(ChartGraphics graph, LegendItemsCollection items, float width, out SizeF cell)
		{
			SizeF marker = graph.MeasureStringRel("WW", this.font);
			cell = new SizeF(marker.Width, 0);
			foreach(LegendItem item in items)
			{
				SizeF size = graph.MeasureStringRel(item.Name, this.font);
				cell = new SizeF(Math.Max(cell.Width, size.Width + marker.Width), Math.Max(cell.Height, size.Height));
			}
			int columns = (this.LegendStyle == LegendStyle.Column) ? 1 : (this.LegendStyle == LegendStyle.Row) ? items.Count : (int)(width / cell.Width);
			return Math.Max(1, Math.Min(columns, items.Count));
		}

		/// <summary>
		/// Paints the legend box with a color mark and the name of each item, in the
		/// columns of its style.
		/// </summary>
		internal void Paint(ChartGraphics graph)
		{
			RectangleF position = this.Position.ToRectangleF();
			graph.FillRectangle(position, this.backColor, this.BackHatchStyle, this.BackImage, this.BackImageMode, this.BackImageTranspColor, this.BackImageAlign, this.BackGradientType, this.BackGradientEndColor, this.borderColor, this.BorderWidth, this.BorderStyle, this.ShadowColor, this.ShadowOffset, System.Drawing.Drawing2D.PenAlignment.Inset, BarDrawingStyle.Default, true);
			this.common.HotRegionsList.AddHotRegion(position, this, ChartElementType.LegendArea, this);
			SizeF marker = graph.MeasureStringRel("WW", this.font);
			LegendItemsCollection items = this.GetItems();
			SizeF cell;
			int columns = this.GetColumns(graph, items, position.Width, out cell);
			int index = 0;
			foreach(LegendItem item in items)
			{
				float x = position.X + index % columns * cell.Width;
				float y = position.Y + 1 + index++ / columns * cell.Height;
				SizeF size = graph.MeasureStringRel(item.Name, this.font);
				RectangleF mark = new RectangleF(x + marker.Width * 0.2F, y + size.Height * 0.25F, marker.Width * 0.5F, size.Height * 0.5F);
				graph.FillRectangleRel(mark, item.Color, Color.Black, 1, ChartDashStyle.Solid);
				graph.DrawStringRel(item.Name, this.font, this.fontColor, new RectangleF(x + marker.Width, y, size.Width + 1, size.Height), StringFormat.GenericDefault);
				this.common.HotRegionsList.AddHotRegion(new RectangleF(x, y, cell.Width, size.Height), item, ChartElementType.LegendItem, this);
			}
		}

		#endregion
	}

	/// <summary>
	/// An item of a legend: its name and color.
	/// </summary>
	public partial class LegendItem
	{
		#region Fields

		// Common elements and legend of the item
		internal CommonElements common = null;
		private Legend legend = null;

		private string name = string.Empty;
		private Color color = Color.Empty;
		private string image = string.Empty;

		// Name of the series that the legend shows by the item, empty for a custom item
		internal string seriesName = string.Empty;

		#endregion

		#region Constructors

		public LegendItem()
		{
			this.cells.item = this;
		}

		public LegendItem(string name, Color color, string image) : this()
		{
			this.name = name;
			this.color = color;
			this.image = image;
		}

		#endregion

		/// <summary>
		/// Name of the series that the item stands for; empty for a custom item.
		/// </summary>
		internal string GetSeriesName()
		{
			return this.seriesName;
		}

		#region Properties

		[Category("Misc"), Description("Name of the item, shown as its text.")]
		public string Name
		{
			get { return this.name; }
			set { this.name = value; }
		}

		[Category("Appearance"), Description("Color of the item's mark.")]
		public Color Color
		{
			get { return this.color; }
			set { this.color = value; }
		}

		[Category("Appearance"), DefaultValue(""), Description("Name of the image of the item's mark.")]
		public string Image
		{
			get { return this.image; }
			set { this.image = value; }
		}

		/// <summary>
		/// Legend that holds the item.
		/// </summary>
		public Legend Legend
		{
			get { return this.legend; }
			set { this.legend = value; }
		}

		#endregion

		#region Design-time

		/// <summary>
		/// Chart of the item, or null while it is in none.
		/// </summary>
		internal Chart Chart
		{
			get { return (this.common != null) ? this.common.Chart : null; }
		}

		#endregion
	}
}
