using System.Windows.Forms;
using System.Drawing.Design;
using System.Drawing.Drawing2D;

namespace Dundas.Charting.WinControl
{
	#region Toolbar enumerations

	/// <summary>
	/// Specifies the side to which toolbar is docked relative to the picture
	/// </summary>
	public enum ToolbarDocking
	{
		// Toolbar docking to the top of the picture
		Top,
		// Toolbar docking to the bottom of the picture
		Bottom
	}
	
	/// <summary>
	/// Specifies the toolbar placement position
	/// </summary>
	public enum ToolbarPlacement
	{
		// Toolbar placement inside chart
		InsideChart,
		// Toolbar placement outside chart
		OutsideChart
	}
	#endregion // Toolbar enumerations
}
