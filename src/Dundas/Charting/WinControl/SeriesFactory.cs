using System;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// Makes the series that the designer adds to a chart.
	/// </summary>
	internal class SeriesFactory
	{
		#region Methods

		/// <summary>
		/// A new series for the named chart area of the chart, drawn by the chart type of the
		/// area's first series; the chart names it when it is added.
		/// </summary>
		internal static Series CreateSeries(Chart chart, object chartAreaName)
		{
			Series series = new Series();
			series.ChartArea = (string)chartAreaName;
			foreach(Series areaSeries in chart.Series)
			{
				if(areaSeries.ChartArea == series.ChartArea)
				{
					series.ChartType = areaSeries.ChartType;
					break;
				}
			}
			return series;
		}

		#endregion
	}
}
