using Dundas.Charting.WinControl;

namespace Dundas.Charting
{
	/// <summary>
	/// An element of the chart's user interface that knows its parent element and the chart
	/// control it belongs to: the chart UI, its toolbar, context menu and commands, and the
	/// collections that hold them. Setting Chart passes the control on to the element's own
	/// children.
	/// </summary>
	public interface IChartElementWithMigration
	{
		/// <summary>
		/// Element that holds this one.
		/// </summary>
		IChartElementWithMigration Parent { get; set; }

		/// <summary>
		/// Chart control of the element.
		/// </summary>
		ChartPicture Chart { get; set; }
	}
}
