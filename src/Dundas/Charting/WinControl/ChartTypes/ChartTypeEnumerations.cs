using System;

namespace Dundas.Charting.WinControl.ChartTypes
{
	/// <summary>
	/// Marks of the open and close values of a stock point.
	/// </summary>
	public enum StockOpenCloseMarkStyle
	{
		Line,
		Triangle,
		CandleStick
	}

	/// <summary>
	/// Place of a bar's value label.
	/// </summary>
	public enum BarValueLabelDrawingStyle
	{
		Outside,
		Left,
		Center,
		Right
	}
}
