using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;

namespace Dundas.Charting.WinControl.ChartTypes
{
	/// <summary>
	/// Base of the stock chart types: each point has four Y values, high, low, open and close.
	/// A line joins the low and the high; the open and close are marked by ticks, triangles
	/// or a candle body that spans from the open to the close.
	/// </summary>
	internal class StockChartTypeBase : IChartType
	{
		#region Fields

		// Open and close marks
		private StockOpenCloseMarkStyle openCloseMarkStyle = StockOpenCloseMarkStyle.Line;

		// Set when the chart type fixes the marks, so that the series' "OpenCloseStyle"
		// custom attribute does not change them
		internal bool auv = false;

		#endregion

		#region Constructors

		public StockChartTypeBase()
		{
		}

		public StockChartTypeBase(StockOpenCloseMarkStyle style)
		{
			this.openCloseMarkStyle = style;
		}

		#endregion

		#region IChartType

		public virtual string Name
		{
			get { return "Stock"; }
		}

		/// <summary>
		/// Open and close marks of the chart type.
		/// </summary>
		public StockOpenCloseMarkStyle StockOpenCloseMarkStyle
		{
			get { return this.openCloseMarkStyle; }
			set { this.openCloseMarkStyle = value; }
		}

		public virtual Image GetImage(ChartTypeRegistry registry)
		{
			return (Image)registry.ResourceManager.GetObject(this.Name + "ChartType");
		}

		public bool RequireAxes { get { return true; } }

		public bool CircularChartArea { get { return false; } }

		public bool SwitchValueAxes { get { return false; } }

		public bool Stacked { get { return false; } }

		public bool ZeroCrossing { get { return false; } }

		public bool ExtraYValuesConnectedToYAxis { get { return true; } }

		public LegendImageStyle GetLegendImageStyle(Series series)
		{
			return LegendImageStyle.Line;
		}

		/// <summary>
		/// Paints the points of the area's series of this chart type.
		/// </summary>
		public virtual void Paint(ChartGraphics graph, CommonElements common, ChartArea area, Series seriesToDraw)
		{
			graph.SetClip(graph.GetAbsoluteRectangle(area.PlotAreaPosition));
			foreach(Series series in area.GetAreaSeries())
			{
				if(string.Compare(series.ChartType, this.Name, StringComparison.OrdinalIgnoreCase) != 0)
				{
					continue;
				}
				if(series.YValuesPerPoint < 4)
				{
					throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, "The series '{0}' needs 4 Y values per point: high, low, open and close.", series.Name));
				}
				Axis axisX = area.GetAxis(AxisName.X, series.XAxisType, series.XSubAxisName);
				Axis axisY = area.GetAxis(AxisName.Y, series.YAxisType, series.YSubAxisName);
				bool indexed = area.CheckAllExtraYValuesConnectedToYAxis(new string[] { series.Name });
				double interval = area.GetPointsInterval(axisX.Logarithmic, axisX.LogarithmBase);
				float width = (float)series.GetPointWidth(graph, axisX, interval, 0.8);
				StockOpenCloseMarkStyle style = this.GetMarkStyle(series);
				common.Chart.CallOnPrePaint(series, new ChartPaintEventArgs(graph, common, area.Position));
				for(int index = 0; index < series.Points.Count; index++)
				{
					DataPoint point = series.Points[index];
					if(point.Empty)
					{
						continue;
					}
					float x = (float)axisX.GetPosition(indexed ? index + 1 : point.XValue);
					float high = (float)axisY.GetPosition(point.YValues[0]);
					float low = (float)axisY.GetPosition(point.YValues[1]);
					float open = (float)axisY.GetPosition(point.YValues[2]);
					float close = (float)axisY.GetPosition(point.YValues[3]);
					Color lineColor = point.BorderColor.IsEmpty ? point.Color : point.BorderColor;

					graph.StartHotRegion(point);
					graph.DrawLineRel(lineColor, point.BorderWidth, ChartDashStyle.Solid, new PointF(x, high), new PointF(x, low));
					RectangleF bounds = RectangleF.FromLTRB(x - width / 2, Math.Min(high, low), x + width / 2, Math.Max(high, low));
					if(style == StockOpenCloseMarkStyle.CandleStick)
					{
						// A rising candle (close above open) is hollow, a falling one filled
						bool rising = point.YValues[3] >= point.YValues[2];
						Color body = rising ? Color.White : point.Color;
						RectangleF candle = RectangleF.FromLTRB(x - width / 2, Math.Min(open, close), x + width / 2, Math.Max(open, close));
						graph.FillRectangleRel(candle, body, lineColor, point.BorderWidth, ChartDashStyle.Solid);
					}
					else if(style == StockOpenCloseMarkStyle.Triangle)
					{
						using(GraphicsPath path = new GraphicsPath())
						{
							float size = width / 2;
							path.AddPolygon(new PointF[] { graph.GetAbsolutePoint(new PointF(x, open - size / 2)), graph.GetAbsolutePoint(new PointF(x - size, open)), graph.GetAbsolutePoint(new PointF(x, open + size / 2)) });
							path.CloseFigure();
							path.AddPolygon(new PointF[] { graph.GetAbsolutePoint(new PointF(x, close - size / 2)), graph.GetAbsolutePoint(new PointF(x + size, close)), graph.GetAbsolutePoint(new PointF(x, close + size / 2)) });
							graph.FillPathAbs(path, lineColor, ChartHatchStyle.None, GradientType.None, Color.Empty, Color.Empty, 0, ChartDashStyle.NotSet);
						}
					}
					else
					{
						graph.DrawLineRel(lineColor, point.BorderWidth, ChartDashStyle.Solid, new PointF(x - width / 2, open), new PointF(x, open));
						graph.DrawLineRel(lineColor, point.BorderWidth, ChartDashStyle.Solid, new PointF(x, close), new PointF(x + width / 2, close));
					}
					graph.EndHotRegion();
					common.HotRegionsList.AddHotRegion(graph, bounds, point, series.Name, index);
				}
				common.Chart.CallOnPostPaint(series, new ChartPaintEventArgs(graph, common, area.Position));
			}
			graph.ResetClip();
		}

		#endregion

		/// <summary>
		/// Marks of a series: the chart type's own, or the series' "OpenCloseStyle" custom
		/// attribute when the chart type does not fix them.
		/// </summary>
		private StockOpenCloseMarkStyle GetMarkStyle(Series series)
		{
			if(!this.auv && series.IsAttributeSet("OpenCloseStyle"))
			{
				return (StockOpenCloseMarkStyle)Enum.Parse(typeof(StockOpenCloseMarkStyle), series["OpenCloseStyle"], true);
			}
			return this.openCloseMarkStyle;
		}
	}
}
