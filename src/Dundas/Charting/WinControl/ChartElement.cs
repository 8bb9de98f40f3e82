using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using Dundas.Charting.WinControl.ChartTypes;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// Base class of the chart's elements: gives them the common elements of their chart and a
	/// way to repaint it.
	/// </summary>
	public class ChartElement
	{
		#region Fields

		// Common elements of the chart that holds the element
		internal CommonElements common = null;

		// Position of the element in percents
		private ElementPosition position = null;

		#endregion

		#region Properties

		/// <summary>
		/// Position of the element in the chart picture.
		/// </summary>
		[Category("Appearance"), Description("Position of the element in percents of the chart picture.")]
		public ElementPosition Position
		{
			get
			{
				if(this.position == null)
				{
					this.position = new ElementPosition();
					this.position.chartElement = this;
				}
				return this.position;
			}
			set
			{
				this.position = value;
				this.position.chartElement = this;
				this.Invalidate();
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Chart that holds the element, or null while it is not in a chart.
		/// </summary>
		internal Chart GetChart()
		{
			return (this.common != null) ? this.common.Chart : null;
		}

		/// <summary>
		/// Repaints the chart that holds the element.
		/// </summary>
		public virtual void Invalidate()
		{
			if(this.common != null)
			{
				this.common.Invalidate();
			}
		}

		/// <summary>
		/// True when some point of the series has an X value other than zero.
		/// </summary>
		internal static bool IsSeriesHasXValues(Series series)
		{
			foreach(DataPoint point in series.Points)
			{
				if(point.XValue != 0.0)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// True when the chart type of the series draws on rectangular axes.
		/// </summary>
		internal static bool IsSeriesChartTypeRectengular(Series series)
		{
			Chart chart = series.chart;
			IChartType chartType = (chart != null) ? chart.GetChartType(series.ChartType) : null;
			return chartType == null || (chartType.RequireAxes && !chartType.CircularChartArea);
		}

		#endregion
	}
}
