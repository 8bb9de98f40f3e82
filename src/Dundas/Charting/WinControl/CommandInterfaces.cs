using System;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// Marks an executor whose command reads the chart without changing it: it copies, saves
	/// or prints the chart's picture or settings.
	/// </summary>
	internal interface ICommandChartReadOnly
	{
	}

	/// <summary>
	/// Marks an executor whose command hands its output (a file, a printed page) back to the
	/// user instead of changing the picture on the screen.
	/// </summary>
	internal interface ICommandUsePostBack
	{
	}
}
