/*
 * Four pie label placements, numbered zero to three, Inside through Ellipse.
 */
namespace Dundas.Charting.WinControl.ChartTypes
{
#pragma warning disable 1591
	internal enum PieLabelStyle
	{		
		Inside,
		Outside,
		Disabled,
		Ellipse
	}
#pragma warning restore 1591
}
