using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms.Design;
using App.ChartStyling;

namespace Dundas.Charting.WinControl.Design
{
	/// <summary>
	/// Designer of the chart control: gives the chart its smart-tag action list and verbs,
	/// keeps the chart element picked on the design surface, and resolves the chart's data
	/// source at design time.
	/// </summary>
	internal class WinChartDesigner : ControlDesigner
	{
		#region Fields

		// Designer of the chart last initialized; the converters read data sources through it
		private static WinChartDesigner defaultDesigner = null;

		// Smart-tag action lists of the chart
		private DesignerActionListCollection actionLists = null;

		// Verbs that add a series and a chart area
		private DesignerVerbCollection verbs = null;

		// Chart element picked on the design surface
		private SelectedObjectContext selectedObjectContext = new SelectedObjectContext();

		#endregion

		#region Properties

		/// <summary>
		/// Designer of the chart last initialized, or null when it is disposed.
		/// </summary>
		internal static WinChartDesigner DefaultDesigner
		{
			get { return defaultDesigner; }
			set { defaultDesigner = value; }
		}

		/// <summary>
		/// Chart that the designer serves.
		/// </summary>
		private Chart Chart
		{
			get { return this.Component as Chart; }
		}

		/// <summary>
		/// Smart-tag action list of the chart.
		/// </summary>
		public override DesignerActionListCollection ActionLists
		{
			get
			{
				if(this.actionLists == null)
				{
					this.actionLists = new DesignerActionListCollection();
					this.actionLists.Add(new ChartActionList(this));
				}
				return this.actionLists;
			}
		}

		/// <summary>
		/// Verbs of the chart: add a series, add a chart area.
		/// </summary>
		public override DesignerVerbCollection Verbs
		{
			get
			{
				if(this.verbs == null)
				{
					this.verbs = new DesignerVerbCollection();
					this.verbs.Add(new DesignerVerb("Add Series", new EventHandler(this.OnAddSeries)));
					this.verbs.Add(new DesignerVerb("Add Chart Area", new EventHandler(this.OnAddChartArea)));
				}
				return this.verbs;
			}
		}

		#endregion

		#region Initialization

		public override void Initialize(IComponent component)
		{
			base.Initialize(component);
			DefaultDesigner = this;
		}

		/// <summary>
		/// Gives a chart dropped on the design surface its default elements.
		/// </summary>
		public override void InitializeNewComponent(System.Collections.IDictionary defaultValues)
		{
			base.InitializeNewComponent(defaultValues);
			this.SetComponentDefault(this.Chart);
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing && DefaultDesigner == this)
			{
				DefaultDesigner = null;
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Methods

		/// <summary>
		/// Gives the chart the elements that a new chart has: a chart area, a legend and a
		/// series in the first chart area, each where the chart has none.
		/// </summary>
		internal void SetComponentDefault(Chart chart)
		{
			if(chart.ChartAreas.Count == 0)
			{
				chart.ChartAreas.Add(new ChartArea());
			}
			if(chart.Legends.Count == 0)
			{
				chart.Legends.Add(new Legend());
			}
			if(chart.Series.Count == 0)
			{
				chart.Series.Add(SeriesFactory.CreateSeries(chart, chart.ChartAreas[0].Name));
			}
		}

		/// <summary>
		/// Chart element picked on the design surface; its element type is Nothing while the
		/// chart itself is picked.
		/// </summary>
		internal SelectedObjectContext GetObjectInfo()
		{
			return this.selectedObjectContext;
		}

		/// <summary>
		/// Data source of the chart at design time: the component of the designer's container
		/// that a data source name stands for, or the data source object itself.
		/// </summary>
		internal object GetDesignTimeDataSource(Chart chart)
		{
			string name = chart.DataSource as string;
			if(name != null)
			{
				if(chart.Site != null && chart.Site.Container != null)
				{
					return chart.Site.Container.Components[name];
				}
				return null;
			}
			return chart.DataSource;
		}

		/// <summary>
		/// Shows the smart-tag panel again, for the items that the chart or its picked element
		/// offers now.
		/// </summary>
		internal void RefreshActionList()
		{
			DesignerActionUIService actionService = (DesignerActionUIService)this.GetService(typeof(DesignerActionUIService));
			if(actionService != null)
			{
				actionService.Refresh(this.Component);
			}
		}

		/// <summary>
		/// Picks the chart element under the mouse, so that the smart-tag panel offers its
		/// items.
		/// </summary>
		protected override void OnMouseDragBegin(int x, int y)
		{
			Point point = this.Control.PointToClient(new Point(x, y));
			this.selectedObjectContext = SelectedObjectContext.Resolve(this.Chart.HitTest(point.X, point.Y), this.Chart);
			this.RefreshActionList();
			base.OnMouseDragBegin(x, y);
		}

		/// <summary>
		/// Adds a series to the first chart area of the chart as one undoable change.
		/// </summary>
		private void OnAddSeries(object sender, EventArgs e)
		{
			ChartActionList.InvokeTransactedChange(this.Component.Site, this.Component, new TransactedChangeCallback(this.AddSeriesCallBack), null, "ChartAddSeries", null);
		}

		private bool AddSeriesCallBack(object context)
		{
			string areaName = (this.Chart.ChartAreas.Count > 0) ? this.Chart.ChartAreas[0].Name : string.Empty;
			this.Chart.Series.Add(SeriesFactory.CreateSeries(this.Chart, areaName));
			return true;
		}

		/// <summary>
		/// Adds a chart area to the chart as one undoable change.
		/// </summary>
		private void OnAddChartArea(object sender, EventArgs e)
		{
			ChartActionList.InvokeTransactedChange(this.Component.Site, this.Component, new TransactedChangeCallback(this.AddChartAreaCallBack), null, "ChartAddChartArea", null);
		}

		private bool AddChartAreaCallBack(object context)
		{
			this.Chart.ChartAreas.Add(new ChartArea());
			return true;
		}

		#endregion
	}
}
