using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// Defines a circular axis of a CircularChartArea
	/// </summary>
	public class CircularChartAreaAxis
	{
		#region My Constructors
		
		/// <summary>
		/// Constructor
		/// </summary>
		public CircularChartAreaAxis()
		{
		}

		/// <summary>
		/// Sets the distance from the area center and the sector size; Title and BackColor keep
		/// their empty defaults.
		/// </summary>
		public CircularChartAreaAxis(float axisPosition, float axisSectorSize)
		{
			this.Position = axisPosition; 
			this.SectorSize = axisSectorSize; 
		}
		#endregion 

		#region Member Variables and Associated Public properties
		
		/// <summary>
		/// Number of pixels from the center of the CircularChartArea to this axis.
		/// </summary>
		internal float Position;
	
		/// <summary>
		/// Size of the sector associated with this axis.
		/// </summary>
		internal float SectorSize;

		/// <summary>
		/// Empty by default, so an axis built by either constructor has no title.
		/// </summary>
		internal string Title = string.Empty;

        internal Color BackColor = Color.Empty;

        #endregion 

    }
}
