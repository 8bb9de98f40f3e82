using System;
using System.ComponentModel.Design;
using Dundas.Charting.WinControl.ChartTypes;
using Dundas.Charting.WinControl.Data;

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

		// Hot regions recorded while painting
		private HotRegionsList hotRegionsList = new HotRegionsList();

		// Set while the chart control paints itself: changes made by the painting (labels
		// generated from the scale) repaint nothing
		internal bool painting = false;

		// Processing mode: painting and/or collecting hot regions
		private bool processModePaint = true;
		private bool processModeRegions = true;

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

		/// <summary>
		/// Data of the chart for the chart types.
		/// </summary>
		internal DataManager DataManager
		{
			get { return new DataManager(this.Chart); }
		}

		/// <summary>
		/// Images of the chart: its named images and image files.
		/// </summary>
		internal App.ChartStyling.ImageProvider ImageProvider
		{
			get { return this.Chart.GetImageProvider(); }
		}

		/// <summary>
		/// Hot regions recorded while painting.
		/// </summary>
		internal HotRegionsList HotRegionsList
		{
			get { return this.hotRegionsList; }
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
			if(this.chartPicture != null && !this.painting)
			{
				this.chartPicture.Invalidate();
			}
		}

		/// <summary>
		/// Number written in the invariant culture.
		/// </summary>
		internal static double Parse(string text)
		{
			return double.Parse(text, System.Globalization.CultureInfo.InvariantCulture);
		}

		#endregion
	}
}
