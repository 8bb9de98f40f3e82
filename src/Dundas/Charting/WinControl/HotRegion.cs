using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel.Design;
using System.Windows.Forms;

namespace Dundas.Charting.WinControl
{
	#region Class HotRegion

	/// <summary>
	/// This class stores information about hotregions.
	/// </summary>
	public class HotRegion
	{
		#region Fields

        /// <summary>
        /// A hot region is hit-tested by this path when it is set; the rectangle holds the bounds
        /// used otherwise.
        /// </summary>
        private GraphicsPath				path = null;
		private bool						visible = true;
		private RectangleF					boundingRectangle = RectangleF.Empty;
		private object						element = null;
		/// <summary>
		/// -1 means the region is not tied to a specific data point.
		/// </summary>
		private int							pointIndex = -1;
		/// <summary>
		/// Starts as an empty string rather than null, so a region with no tooltip still yields
		/// text.
		/// </summary>
		private string						tooltip = "";
		private ChartElementType			elementType;
		/// <summary>
		/// Holds the owning object, such as a series, separately from the tagged element itself.
		/// </summary>
		private object						seriesRef = null;

		#endregion // Fields

		#region Properties

		internal GraphicsPath Path
		{
			get
			{
				return path;
			}
			set
			{
				path = value;
			}
		}

		internal bool IsVisible()
		{
			return visible;
		}

		internal void SetVisible(bool value)
		{
			visible = value;
		}

		internal RectangleF Bounds
		{
			get
			{
				return boundingRectangle;
			}
			set
			{
				boundingRectangle = value;
			}
		}

		internal object Object
		{
			get
			{
				return element;
			}
			set
			{
				element = value;
			}
		}

		internal object GetOwner()
		{
			return seriesRef;
		}

		internal void SetOwner(object value)
		{
			seriesRef = value;
		}

		internal int Index
		{
			get
			{
				return pointIndex;
			}
			set
			{
				pointIndex = value;
			}
		}

		internal string GetText()
		{
			return tooltip;
		}

		internal void SetText(string value)
		{
			tooltip = value;
		}

		internal ChartElementType Type
		{
			get
			{
				return elementType;
			}
			set
			{
				elementType = value;
			}
		}

		/// <summary>
		/// Name of the series of a data point's or a point label's region.
		/// </summary>
		internal string Series
		{
			get
			{
				return (seriesRef is Series) ? ((Series)seriesRef).Name : seriesRef as string;
			}
		}

		/// <summary>
		/// True for a region recorded in pixels. The regions are recorded in relative
		/// coordinates (percents of the picture), which the selection markers turn into pixels.
		/// </summary>
		internal bool IsAbsolute
		{
			get
			{
				return false;
			}
		}

		#endregion // Properties
	}

	#endregion

}
