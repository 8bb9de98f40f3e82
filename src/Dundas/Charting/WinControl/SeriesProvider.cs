using System;
using System.Collections.Generic;
using System.ComponentModel.Design;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// Gives the series of the chart of a service container.
	/// </summary>
	internal class SeriesProvider
	{
		#region Fields

		// Service container of the chart
		private IServiceContainer serviceContainer;

		#endregion

		#region Constructor

		internal SeriesProvider(IServiceContainer container)
		{
			this.serviceContainer = container;
		}

		#endregion

		#region Methods

		/// <summary>
		/// Series of the chart, in their order; none while the container holds no chart.
		/// </summary>
		internal List<Series> GetSeries()
		{
			List<Series> result = new List<Series>();
			Chart chart = (Chart)this.serviceContainer.GetService(typeof(Chart));
			if(chart != null)
			{
				foreach(Series series in chart.Series)
				{
					result.Add(series);
				}
			}
			return result;
		}

		#endregion
	}
}
