using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Dundas.Charting.WinControl.Utilities;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// The chart picture: the control that holds the chart areas, legends and titles, lays them
	/// out and paints them.
	/// </summary>
	public partial class ChartPicture : Control
	{
		#region Fields

		// Common elements of the chart
		internal CommonElements common;

		private ChartAreaCollection chartAreas;
		private LegendCollection legends;
		private TitleCollection titles;
		private BorderSkinAttributes borderSkin;
		private bool softShadows = true;

		// What the serializer is doing: nothing, loading, saving or resetting
		internal SerializationStatus serializationStatus = SerializationStatus.None;

		// Space of the picture inside a toolbar placed outside the chart, where the border
		// skin frames the chart
		private RectangleF frameRectangle = new RectangleF(0, 0, 100, 100);

		#endregion

		#region Events

		/// <summary>
		/// Raised before the chart picture and each chart area are painted.
		/// </summary>
		[Category("Appearance"), Description("Raised before the chart elements are painted.")]
		public event EventHandler<ChartPaintEventArgs> PrePaint;

		/// <summary>
		/// Raised after the chart picture and each chart area are painted.
		/// </summary>
		[Category("Appearance"), Description("Raised after the chart elements are painted.")]
		public event EventHandler<ChartPaintEventArgs> PostPaint;

		#endregion

		#region Constructor

		public ChartPicture(IServiceContainer container)
		{
			this.common = new CommonElements(container);
			this.common.chartPicture = this;
			container.AddService(typeof(CommonElements), this.common);
			this.chartAreas = new ChartAreaCollection(this.common);
			this.legends = new LegendCollection(this.common);
			this.titles = new TitleCollection(this.common);
			this.borderSkin = new BorderSkinAttributes();
			this.borderSkin.common = this.common;
			this.annotations.common = this.common;
			this.BackColor = Color.White;
			this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
			this.CreateUI();
		}

		#endregion

		#region Properties

		/// <summary>
		/// Common elements of the chart.
		/// </summary>
		internal CommonElements Common
		{
			get { return this.common; }
		}

		[Category("Chart"), Description("Chart areas collection."), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ChartAreaCollection ChartAreas
		{
			get { return this.chartAreas; }
		}

		[Category("Chart"), Description("Legends collection."), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public LegendCollection Legends
		{
			get { return this.legends; }
		}

		[Category("Chart"), Description("Titles collection."), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public TitleCollection Titles
		{
			get { return this.titles; }
		}

		[Category("Appearance"), Description("Border skin of the chart."), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public BorderSkinAttributes BorderSkinAttributes
		{
			get { return this.borderSkin; }
			set
			{
				this.borderSkin = value;
				this.borderSkin.common = this.common;
				this.Invalidate();
			}
		}

		[Category("Appearance"), DefaultValue(true), Description("Indicates that soft shadows are drawn.")]
		public bool SoftShadows
		{
			get { return this.softShadows; }
			set
			{
				this.softShadows = value;
				this.Invalidate();
			}
		}

		#endregion

		#region Painting

		/// <summary>
		/// Paints the chart picture on the graphics.
		/// </summary>
		internal void Paint(Graphics graph, bool paintTopLevelElementOnly)
		{
			this.Paint(graph, paintTopLevelElementOnly, RenderingType.Gdi, null, null, string.Empty, false, false);
		}

		/// <summary>
		/// Paints the chart picture: the background, then the titles, legends and chart areas
		/// in the places that the layout gives them, the annotations, then the border skin's
		/// frame.
		/// </summary>
		internal void Paint(Graphics graph, bool paintTopLevelElementOnly, RenderingType renderingType, XmlTextWriter svgTextWriter, Stream flashStream, string documentTitle, bool resizable, bool preserveAspectRatio)
		{
			bool painting = this.common.painting;
			this.common.painting = true;
			try
			{
				this.PaintPicture(graph, renderingType, svgTextWriter, documentTitle, resizable, preserveAspectRatio);
			}
			finally
			{
				this.common.painting = painting;
			}
		}

		/// <summary>
		/// True while the chart picture is painted.
		/// </summary>
		internal bool Painting
		{
			get { return this.common.painting; }
		}

		/// <summary>
		/// Records the hot regions of the chart's elements when the chart has not been painted
		/// yet, by painting it into an image.
		/// </summary>
		internal void RecordHotRegions()
		{
			if(this.common.HotRegionsList.List.Count == 0 && this.Width > 1 && this.Height > 1)
			{
				using(Bitmap image = new Bitmap(this.Width, this.Height))
				using(Graphics graph = Graphics.FromImage(image))
				{
					this.Paint(graph, false);
				}
			}
		}

		/// <summary>
		/// Paints the chart picture: the background, then the titles, legends and chart areas,
		/// then the border skin.
		/// </summary>
		private void PaintPicture(Graphics graph, RenderingType renderingType, XmlTextWriter svgTextWriter, string documentTitle, bool resizable, bool preserveAspectRatio)
		{
			if(this.Width <= 1 || this.Height <= 1)
			{
				return;
			}
			// The data source is bound on the first paint
			ChartImage chartImage = this as ChartImage;
			if(chartImage != null && chartImage.DataSource != null && !chartImage.dataBound)
			{
				chartImage.BindDataSource();
			}

			// The formulas of series whose data changed are applied again
			this.ui.ReapplyChangedFormulas();

			ChartGraphics chartGraph = new ChartGraphics(this.common, graph, this.Width, this.Height);
			this.common.graph = chartGraph;
			this.common.HotRegionsList.Clear();
			this.common.DataManager.ApplyPaletteColors();
			if(renderingType == RenderingType.Svg)
			{
				chartGraph.StartSvg(svgTextWriter, documentTitle, resizable, preserveAspectRatio);
			}

			ElementPosition picturePosition = new ElementPosition(0, 0, 100, 100);
			this.OnPrePaint(this, new ChartPaintEventArgs(chartGraph, this.common, picturePosition));

			// Background of the chart
			Chart chart = this.common.Chart;
			chartGraph.FillRectangle(new RectangleF(0, 0, 100, 100), this.BackColor, chart.BackHatchStyle, chart.BackImage, chart.BackImageMode, chart.BackImageTranspColor, chart.BackImageAlign, chart.BackGradientType, chart.BackGradientEndColor, chart.BorderLineColor, chart.BorderLineWidth, chart.BorderLineStyle, Color.Empty, 0, System.Drawing.Drawing2D.PenAlignment.Inset, BarDrawingStyle.Default, true);

			this.ResizeElements(chartGraph);

			foreach(Title title in this.titles)
			{
				if(title.Visible)
				{
					title.Paint(chartGraph);
				}
			}
			foreach(Legend legend in this.legends)
			{
				if(legend.Enabled && (!legend.DockInsideChartArea || this.chartAreas.GetIndex(legend.DockToChartArea) < 0))
				{
					legend.Paint(chartGraph);
				}
			}
			foreach(ChartArea area in this.chartAreas)
			{
				if(area.Visible)
				{
					this.OnPrePaint(area, new ChartPaintEventArgs(chartGraph, this.common, area.Position));
					area.Paint(chartGraph);
					this.OnPostPaint(area, new ChartPaintEventArgs(chartGraph, this.common, area.Position));
				}
			}
			// Legends docked inside a chart area are laid out in its plotting area and painted
			// over it
			foreach(Legend legend in this.legends)
			{
				int index = this.chartAreas.GetIndex(legend.DockToChartArea);
				if(legend.Enabled && legend.DockInsideChartArea && index >= 0)
				{
					RectangleF plot = this.chartAreas[index].PlotAreaPosition;
					if(legend.Position.Auto)
					{
						Dock(legend.Position, plot, (int)legend.Docking, legend.GetSize(chartGraph, plot.Size), legend.Alignment);
					}
					legend.Paint(chartGraph);
				}
			}
			this.annotations.Paint(chartGraph);
			this.ui.Toolbar.Paint(chartGraph, true);

			// Border skin framing the chart, drawn last so that its rounded opening trims the
			// corners of the elements laid out inside it
			IBorderType borderType = this.common.ChartSkin.FindChartBorderSkin(this.borderSkin.SkinStyle.ToString());
			if(borderType != null)
			{
				borderType.DrawBorder(chartGraph, this.borderSkin, this.frameRectangle);
			}

			this.OnPostPaint(this, new ChartPaintEventArgs(chartGraph, this.common, picturePosition));
			chartGraph.EndSvg();
		}

		/// <summary>
		/// Lays out the elements inside the border skin's frame: a toolbar placed outside the
		/// chart takes its side of the picture and the frame the rest, a toolbar inside the
		/// chart its side inside the frame; titles and legends are docked to the sides of the
		/// free space, the chart areas that are placed automatically share what remains, one
		/// under another, and leave room for the legends docked outside them.
		/// </summary>
		internal void ResizeElements(ChartGraphics chartGraph)
		{
			RectangleF free = new RectangleF(0, 0, 100, 100);
			this.ui.Toolbar.AdjustAreasPosition(true, chartGraph, ref free);
			this.frameRectangle = free;
			IBorderType borderType = this.common.ChartSkin.FindChartBorderSkin(this.borderSkin.SkinStyle.ToString());
			if(borderType != null)
			{
				borderType.AdjustAreasPosition(chartGraph, ref free);
			}
			this.ui.Toolbar.AdjustAreasPosition(false, chartGraph, ref free);
			foreach(Title title in this.titles)
			{
				if(title.Visible && title.Position.Auto)
				{
					SizeF size = chartGraph.MeasureStringRel(title.Text, title.Font);
					// At the top or bottom the title takes the whole side and its text is aligned in it
					if(title.Docking == Docking.Top || title.Docking == Docking.Bottom)
					{
						size.Width = free.Width;
					}
					free = Dock(title.Position, free, (int)title.Docking, size, title.GetSideAlignment());
				}
			}
			foreach(Legend legend in this.legends)
			{
				if(legend.Enabled && legend.Position.Auto && this.chartAreas.GetIndex(legend.DockToChartArea) < 0)
				{
					free = Dock(legend.Position, free, (int)legend.Docking, legend.GetSize(chartGraph, free.Size), legend.Alignment);
				}
			}

			ArrayList autoAreas = new ArrayList();
			foreach(ChartArea area in this.chartAreas)
			{
				if(area.Visible && area.Position.Auto)
				{
					autoAreas.Add(area);
				}
			}
			float areaHeight = (autoAreas.Count > 0) ? free.Height / autoAreas.Count : 0;
			for(int index = 0; index < autoAreas.Count; index++)
			{
				((ChartArea)autoAreas[index]).Position.SetPositionNoAuto(free.X, free.Y + index * areaHeight, free.Width, areaHeight);
			}
			foreach(Legend legend in this.legends)
			{
				int index = this.chartAreas.GetIndex(legend.DockToChartArea);
				if(legend.Enabled && legend.Position.Auto && index >= 0 && !legend.DockInsideChartArea && this.chartAreas[index].Position.Auto)
				{
					RectangleF area = this.chartAreas[index].Position.ToRectangleF();
					area = Dock(legend.Position, area, (int)legend.Docking, legend.GetSize(chartGraph, area.Size), legend.Alignment);
					this.chartAreas[index].Position.SetPositionNoAuto(area.X, area.Y, area.Width, area.Height);
				}
			}
		}

		/// <summary>
		/// Docks an element of the given size to a side of the free space (0 top, 1 right,
		/// 2 bottom, 3 left) and returns the space that remains. The element takes its own
		/// size, near (at the top or left), centred or far along that side.
		/// </summary>
		private static RectangleF Dock(ElementPosition position, RectangleF free, int docking, SizeF size, StringAlignment alignment)
		{
			float width = Math.Min(size.Width + 2, free.Width);
			float height = Math.Min(size.Height + 2, free.Height);
			float x = free.X + (free.Width - width) * (int)alignment / 2;
			float y = free.Y + (free.Height - height) * (int)alignment / 2;
			switch(docking)
			{
				case 0:
					position.SetPositionNoAuto(x, free.Y, width, height);
					return new RectangleF(free.X, free.Y + height, free.Width, free.Height - height);
				case 1:
					position.SetPositionNoAuto(free.Right - width, y, width, height);
					return new RectangleF(free.X, free.Y, free.Width - width, free.Height);
				case 2:
					position.SetPositionNoAuto(x, free.Bottom - height, width, height);
					return new RectangleF(free.X, free.Y, free.Width, free.Height - height);
				default:
					position.SetPositionNoAuto(free.X, y, width, height);
					return new RectangleF(free.X + width, free.Y, free.Width - width, free.Height);
			}
		}

		/// <summary>
		/// Raises the pre-paint event for the picture, a chart area or a series.
		/// </summary>
		internal void OnPrePaint(object sender, ChartPaintEventArgs e)
		{
			if(this.PrePaint != null)
			{
				this.PrePaint(sender, e);
			}
		}

		/// <summary>
		/// Raises the post-paint event for the picture, a chart area or a series.
		/// </summary>
		internal void OnPostPaint(object sender, ChartPaintEventArgs e)
		{
			if(this.PostPaint != null)
			{
				this.PostPaint(sender, e);
			}
		}

		#endregion
	}
}
