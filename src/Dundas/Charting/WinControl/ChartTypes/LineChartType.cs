using System;
using System.Drawing;

namespace Dundas.Charting.WinControl.ChartTypes
{
	/// <summary>
	/// Line chart type: a line through the points of each series, broken at empty points, with
	/// the points' markers. The financial indicators draw their output series with it.
	/// </summary>
	internal class LineChartType : IChartType
	{
		#region IChartType

		public virtual string Name
		{
			get { return "Line"; }
		}

		/// <summary>
		/// Image of the chart type in the chart type registry's resources.
		/// </summary>
		public Image GetImage(ChartTypeRegistry registry)
		{
			return (Image)registry.ResourceManager.GetObject(this.Name + "ChartType");
		}

		public bool RequireAxes { get { return true; } }

		public bool CircularChartArea { get { return false; } }

		public bool SwitchValueAxes { get { return false; } }

		public bool Stacked { get { return false; } }

		public bool ZeroCrossing { get { return false; } }

		public virtual bool ExtraYValuesConnectedToYAxis { get { return false; } }

		public LegendImageStyle GetLegendImageStyle(Series series)
		{
			return LegendImageStyle.Line;
		}

		/// <summary>
		/// Paints the area's series of this chart type.
		/// </summary>
		public void Paint(ChartGraphics graph, CommonElements common, ChartArea area, Series seriesToDraw)
		{
			graph.SetClip(graph.GetAbsoluteRectangle(area.PlotAreaPosition));
			foreach(Series series in area.GetAreaSeries())
			{
				if(string.Compare(series.ChartType, this.Name, StringComparison.OrdinalIgnoreCase) != 0)
				{
					continue;
				}
				common.Chart.CallOnPrePaint(series, new ChartPaintEventArgs(graph, common, area.Position));
				this.PaintSeries(graph, common, area, series);
				common.Chart.CallOnPostPaint(series, new ChartPaintEventArgs(graph, common, area.Position));
			}
			graph.ResetClip();
		}

		#endregion

		/// <summary>
		/// Draws the line of a series from point to point and the markers of every marker-step
		/// point, and records their hot regions.
		/// </summary>
		protected virtual void PaintSeries(ChartGraphics graph, CommonElements common, ChartArea area, Series series)
		{
			Axis axisX = area.GetAxis(AxisName.X, series.XAxisType, series.XSubAxisName);
			Axis axisY = area.GetAxis(AxisName.Y, series.YAxisType, series.YSubAxisName);
			bool indexed = area.CheckAllExtraYValuesConnectedToYAxis(new string[] { series.Name });
			PointF previous = PointF.Empty;
			bool hasPrevious = false;
			for(int index = 0; index < series.Points.Count; index++)
			{
				DataPoint point = series.Points[index];
				if(point.Empty)
				{
					hasPrevious = false;
					continue;
				}
				PointF position = new PointF((float)axisX.GetPosition(indexed ? index + 1 : point.XValue), (float)axisY.GetPosition(point.YValues[0]));
				if(hasPrevious)
				{
					graph.DrawLineRel(point.Color, Math.Max(1, point.BorderWidth), point.BorderStyle, previous, position);
				}
				SizeF size = graph.GetRelativeSize(new SizeF(Math.Max(point.MarkerSize, 4), Math.Max(point.MarkerSize, 4)));
				RectangleF marker = new RectangleF(position.X - size.Width / 2, position.Y - size.Height / 2, size.Width, size.Height);
				if(index % series.MarkerStep == 0)
				{
					graph.StartHotRegion(point);
					graph.DrawMarkerAbs(graph.GetAbsolutePoint(position), point.MarkerStyle, point.MarkerSize, point.Color, point.BorderColor, 1, point.MarkerImage, Color.Empty, 0, Color.Empty, RectangleF.Empty, false);
					graph.EndHotRegion();
				}
				common.HotRegionsList.AddHotRegion(graph, marker, point, series.Name, index);
				previous = position;
				hasPrevious = true;
			}
		}
	}
}
