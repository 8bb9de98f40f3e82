using System;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// Finds the title that stands for the chart's title: the first of its titles.
	/// </summary>
	internal class TitleManager
	{
		#region Fields

		// Chart whose titles are searched
		private Chart chart;

		#endregion

		#region Constructor

		internal TitleManager(Chart chart)
		{
			this.chart = chart;
		}

		#endregion

		#region Methods

		/// <summary>
		/// First title of the chart. When the chart has none, a new title is added if create is
		/// true, else null is returned.
		/// </summary>
		internal Title GetTitle(bool create)
		{
			if(this.chart.Titles.Count > 0)
			{
				return this.chart.Titles[0];
			}
			return create ? this.chart.Titles.Add(string.Empty) : null;
		}

		#endregion
	}
}
