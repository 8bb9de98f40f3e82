using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// Regions of the picture where chart elements were painted, in painting order; hit
	/// testing reads them.
	/// </summary>
	internal class HotRegionsList
	{
		// Hot regions of the last paint
		private ArrayList regionList = new ArrayList();

		/// <summary>
		/// The recorded regions.
		/// </summary>
		internal ArrayList List
		{
			get { return this.regionList; }
		}

		/// <summary>
		/// Forgets the regions before a new paint.
		/// </summary>
		internal void Clear()
		{
			this.regionList.Clear();
		}

		/// <summary>
		/// Records the rectangle (in percents) of a data point.
		/// </summary>
		internal void AddHotRegion(ChartGraphics graph, RectangleF rectangle, DataPoint point, string seriesName, int pointIndex)
		{
			HotRegion region = this.CreateRegion(point, ChartElementType.DataPoint, seriesName, pointIndex);
			region.Bounds = rectangle;
			this.regionList.Add(region);
		}

		/// <summary>
		/// Records the path of a data point, in percents or (when not relative) in pixels.
		/// </summary>
		internal void AddHotRegion(GraphicsPath path, bool relativePath, ChartGraphics graph, DataPoint point, string seriesName, int pointIndex)
		{
			if(path == null)
			{
				return;
			}
			HotRegion region = this.CreateRegion(point, ChartElementType.DataPoint, seriesName, pointIndex);
			GraphicsPath relative = (GraphicsPath)path.Clone();
			if(!relativePath)
			{
				PointF scale = graph.GetRelativePoint(new PointF(1, 1));
				using(Matrix matrix = new Matrix())
				{
					matrix.Scale(scale.X, scale.Y);
					relative.Transform(matrix);
				}
			}
			region.Path = relative;
			region.Bounds = relative.GetBounds();
			this.regionList.Add(region);
		}

		/// <summary>
		/// Records the rectangle (in percents) of another chart element.
		/// </summary>
		internal void AddHotRegion(RectangleF rectangle, object element, ChartElementType type, object owner, int pointIndex = -1)
		{
			HotRegion region = this.CreateRegion(element, type, owner, pointIndex);
			region.Bounds = rectangle;
			this.regionList.Add(region);
		}

		private HotRegion CreateRegion(object element, ChartElementType type, object owner, int index)
		{
			HotRegion region = new HotRegion();
			region.Object = element;
			region.Type = type;
			region.SetOwner(owner);
			region.Index = index;
			return region;
		}
	}
}
