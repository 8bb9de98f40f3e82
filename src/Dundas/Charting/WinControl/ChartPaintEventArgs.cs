using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// ChartPaintEventArgs class provides information about 
	/// events that occured during the paint.
	/// </summary>
	public class ChartPaintEventArgs : System.EventArgs
	{
		#region Fields

		// Chart graphics
		private ChartGraphics		chartGraph = null;
	
		// Common elements
		private CommonElements		common = null;

		// Chart component instance owns all chart elements
		private Chart				chartInstance = null;

		// Position of the element being painted
		private	ElementPosition		position;

		#endregion // Fields

		#region Properties

		/// <summary>
		/// Chart graphics.
		/// </summary>
		public ChartGraphics ChartGraphics { get{return this.chartGraph;}}

		/// <summary>
		/// Common chart elements.
		/// </summary>
		internal CommonElements GetCommonElements()
		{
			return this.common;
		}

		/// <summary>
		/// Position of the element being painted.
		/// </summary>
		public ElementPosition Position{get{return this.position;}}

		/// <summary>
		/// Reference to the chart control.
		/// </summary>
		public Chart Chart
		{ 
			get
			{
				if( this.chartInstance == null &&
					this.common != null &&
					this.common.container != null)
				{
					// The chart is looked up from the container's services only on first access
					// and then cached; if no container is available the property returns null.
					this.chartInstance = (Chart)this.common.container.GetService(typeof(Chart));
				}
				return this.chartInstance;
			}
		}

		#endregion

		#region Private constructors

		/// <summary>
		/// Private default constructor.
		/// </summary>
		private ChartPaintEventArgs()
		{
			
		}

		#endregion
		
		#region Construction Events

		/// <summary>
		/// ChartPaintEventArgs constructor.
		/// </summary>
		/// <param name="chartGraph">Chart graphics.</param>
		/// <param name="common">Common chart elements.</param>
		/// <param name="position">Position of the painted element.</param>
		public ChartPaintEventArgs(ChartGraphics chartGraph, CommonElements common,	ElementPosition position) 
		{
			// Stores references as given; none of the arguments is checked for null.
			this.chartGraph = chartGraph;
			this.common = common;
			this.position = position;
		}
		#endregion

	}

}
