using System;
using System.ComponentModel.Design;
using Dundas.Charting.WinControl.ChartTypes;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// The hub of one chart: its service container, the chart control, the graphics of the
	/// current paint, the chart type registry and the processing mode.
	/// </summary>
	public class CommonElements
	{
		#region Fields

		// Service container of the chart
		internal IServiceContainer container;

		// Graphics of the current paint
		internal ChartGraphics graph = null;

		// Set while the chart is edited in a designer
		internal bool isDesignMode = false;

		// The chart picture control
		internal ChartPicture chartPicture = null;

		// Registry of the border skins, made when first asked for
		private BorderTypeRegistry chartSkin = null;

		// Processing mode: painting and/or collecting hot regions
		private bool processModePaint = true;
		private bool processModeRegions = false;

		#endregion

		#region Constructor

		internal CommonElements(IServiceContainer container)
		{
			this.container = container;
		}

		#endregion

		#region Properties

		/// <summary>
		/// The chart control.
		/// </summary>
		internal Chart Chart
		{
			get { return (Chart)this.container.GetService(typeof(Chart)); }
		}

		/// <summary>
		/// The chart picture that holds the areas, legends and titles.
		/// </summary>
		internal ChartPicture ChartPicture
		{
			get { return this.chartPicture; }
		}

		/// <summary>
		/// Registry of the chart types that the chart can paint.
		/// </summary>
		internal ChartTypeRegistry ChartTypeRegistry
		{
			get { return (ChartTypeRegistry)this.container.GetService(typeof(ChartTypeRegistry)); }
		}

		/// <summary>
		/// Registry of the border skins that frame the chart.
		/// </summary>
		internal BorderTypeRegistry ChartSkin
		{
			get
			{
				if(this.chartSkin == null)
				{
					this.chartSkin = new BorderTypeRegistry();
				}
				return this.chartSkin;
			}
		}

		internal bool ProcessModePaint
		{
			get { return this.processModePaint; }
			set { this.processModePaint = value; }
		}

		internal bool ProcessModeRegions
		{
			get { return this.processModeRegions; }
			set { this.processModeRegions = value; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Repaints the chart.
		/// </summary>
		internal void Invalidate()
		{
			if(this.chartPicture != null)
			{
				this.chartPicture.Invalidate();
			}
		}

		#endregion
	}
}
