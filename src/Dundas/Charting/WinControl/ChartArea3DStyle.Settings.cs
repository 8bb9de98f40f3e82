using System;
using System.ComponentModel;
using System.Drawing;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// Settings of the 3D view that the chart saves and loads besides those that it draws.
	/// </summary>
	public partial class ChartArea3DStyle
	{
		#region Properties

		[Category("3D"), DefaultValue(7), Description("Width of the walls in pixels.")]
		public int WallWidth { get; set; } = 7;

		#endregion
	}
}
