using System;
using System.Drawing;
using System.Globalization;

namespace Dundas.Charting.WinControl.ChartTypes
{
	/// <summary>
	/// Error bar chart type: for each point of the series that the "ErrorBarSeries" custom
	/// attribute names ("Name:Y"), a bar from the value less its error to the value plus its
	/// error. "ErrorBarType" gives the error: StandardError, StandardDeviation(n),
	/// FixedValue(n) or Percentage(n); "ErrorBarStyle" draws Both sides, UpperError or
	/// LowerError.
	/// </summary>
	internal class ErrorBarChartType : IChartType
	{
		#region IChartType

		public string Name
		{
			get { return "ErrorBar"; }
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

		public bool ExtraYValuesConnectedToYAxis { get { return true; } }

		public LegendImageStyle GetLegendImageStyle(Series series)
		{
			return LegendImageStyle.Line;
		}

		/// <summary>
		/// Paints the error bars of the area's error bar series.
		/// </summary>
		public void Paint(ChartGraphics graph, CommonElements common, ChartArea area, Series seriesToDraw)
		{
			graph.SetClip(graph.GetAbsoluteRectangle(area.PlotAreaPosition));
			foreach(Series series in area.GetAreaSeries())
			{
				if(string.Compare(series.ChartType, this.Name, StringComparison.OrdinalIgnoreCase) != 0 || !series.IsAttributeSet("ErrorBarSeries"))
				{
					continue;
				}
				string link = series["ErrorBarSeries"];
				int colon = link.LastIndexOf(':');
				Series source = common.Chart.Series[(colon < 0) ? link : link.Substring(0, colon)];
				int valueIndex = (colon < 0 || link.Substring(colon + 1).Trim() == "Y") ? 0 : int.Parse(link.Substring(colon + 2), CultureInfo.InvariantCulture) - 1;
				Axis axisX = area.GetAxis(AxisName.X, source.XAxisType, source.XSubAxisName);
				Axis axisY = area.GetAxis(AxisName.Y, source.YAxisType, source.YSubAxisName);
				bool indexed = area.CheckAllExtraYValuesConnectedToYAxis(new string[] { source.Name });
				double width = source.GetPointWidth(graph, axisX, area.GetPointsInterval(axisX.Logarithmic, axisX.LogarithmBase), 0.8) * 0.3;
				string style = series.IsAttributeSet("ErrorBarStyle") ? series["ErrorBarStyle"] : "Both";

				common.Chart.CallOnPrePaint(series, new ChartPaintEventArgs(graph, common, area.Position));
				for(int index = 0; index < source.Points.Count; index++)
				{
					DataPoint point = source.Points[index];
					if(point.Empty)
					{
						continue;
					}
					double value = point.YValues[valueIndex];
					double error = GetError(series, source, valueIndex, value);
					float x = (float)axisX.GetPosition(indexed ? index + 1 : point.XValue);
					float upper = (float)axisY.GetPosition((style == "LowerError") ? value : value + error);
					float lower = (float)axisY.GetPosition((style == "UpperError") ? value : value - error);
					float half = (float)width / 2;
					graph.DrawLineRel(series.Color, series.BorderWidth, ChartDashStyle.Solid, new PointF(x, upper), new PointF(x, lower));
					graph.DrawLineRel(series.Color, series.BorderWidth, ChartDashStyle.Solid, new PointF(x - half, upper), new PointF(x + half, upper));
					graph.DrawLineRel(series.Color, series.BorderWidth, ChartDashStyle.Solid, new PointF(x - half, lower), new PointF(x + half, lower));
					common.HotRegionsList.AddHotRegion(RectangleF.FromLTRB(x - half, Math.Min(upper, lower), x + half, Math.Max(upper, lower)), point, ChartElementType.DataPoint, series);
				}
				common.Chart.CallOnPostPaint(series, new ChartPaintEventArgs(graph, common, area.Position));
			}
			graph.ResetClip();
		}

		#endregion

		/// <summary>
		/// Error of a value by the series' error bar type: the standard error of the source
		/// values, n standard deviations, a fixed value or a percentage of the value.
		/// </summary>
		internal static double GetError(Series series, Series source, int valueIndex, double value)
		{
			string type = series.IsAttributeSet("ErrorBarType") ? series["ErrorBarType"] : "StandardError";
			double parameter = 1;
			int open = type.IndexOf('(');
			if(open >= 0)
			{
				parameter = double.Parse(type.Substring(open + 1, type.IndexOf(')') - open - 1), CultureInfo.InvariantCulture);
				type = type.Substring(0, open);
			}
			switch(type.Trim())
			{
				case "FixedValue":
					return parameter;
				case "Percentage":
					return Math.Abs(value) * parameter / 100;
				case "StandardDeviation":
					return parameter * GetStandardDeviation(source, valueIndex);
				case "StandardError":
					int count = 0;
					foreach(DataPoint point in source.Points)
					{
						count += point.Empty ? 0 : 1;
					}
					return (count > 0) ? GetStandardDeviation(source, valueIndex) / Math.Sqrt(count) : 0;
			}
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, "'{0}' is no error bar type.", type));
		}

		/// <summary>
		/// Sample standard deviation of the values of a series.
		/// </summary>
		private static double GetStandardDeviation(Series source, int valueIndex)
		{
			double sum = 0;
			double squares = 0;
			int count = 0;
			foreach(DataPoint point in source.Points)
			{
				if(!point.Empty)
				{
					sum += point.YValues[valueIndex];
					squares += point.YValues[valueIndex] * point.YValues[valueIndex];
					count++;
				}
			}
			return (count > 1) ? Math.Sqrt((squares - sum * sum / count) / (count - 1)) : 0;
		}
	}
}
