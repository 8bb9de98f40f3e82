using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using App.ChartStyling;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// Selection of chart elements by the mouse: the point last clicked, the element found
	/// there (resolved when first asked for after a click), and the markers drawn around it.
	/// </summary>
	public class SelectorManager
	{
		#region Fields

		// Service container of the chart
		private IServiceContainer serviceContainer;

		// Point last clicked, in pixels
		internal Point selectionPoint = Point.Empty;

		// Element found at the point last clicked
		internal SelectedObjectContext hitTestResult = new SelectedObjectContext();

		// Set when the point changed and the element has not been looked up since
		private bool change = false;

		private bool enableSelection = false;

		#endregion

		#region Constructors

		public SelectorManager()
		{
		}

		/// <summary>
		/// A selection manager of the chart that the service container serves; it is served
		/// there itself when asked.
		/// </summary>
		internal SelectorManager(IServiceContainer service, bool registerService)
		{
			this.serviceContainer = service;
			if(registerService)
			{
				service.AddService(typeof(SelectorManager), this);
			}
		}

		#endregion

		#region Properties

		/// <summary>
		/// Indicates that a click selects the chart element under the mouse.
		/// </summary>
		[Description("Indicate whether the selection is enabled"), DefaultValue(false)]
		public bool EnableSelection
		{
			get { return this.enableSelection; }
			set { this.enableSelection = value; }
		}

		/// <summary>
		/// Point last clicked, in pixels of the chart.
		/// </summary>
		[Browsable(false)]
		public virtual Point SelectionPoint
		{
			get { return this.selectionPoint; }
			set
			{
				this.selectionPoint = value;
				this.change = true;
			}
		}

		/// <summary>
		/// True while a click has not been looked up yet.
		/// </summary>
		internal bool Change
		{
			get { return this.change; }
		}

		/// <summary>
		/// The selected element with the elements that it belongs to.
		/// </summary>
		internal SelectedObjectContext SelectedContext
		{
			get { return this.hitTestResult; }
		}

		/// <summary>
		/// The chart of the selection.
		/// </summary>
		internal Chart Chart
		{
			get { return (Chart)this.serviceContainer.GetService(typeof(Chart)); }
		}

		/// <summary>
		/// Drawing surface of the chart's last paint.
		/// </summary>
		internal ChartGraphics Graph
		{
			get { return this.Chart.Common.graph; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Looks up the element at the point last clicked when the point changed.
		/// </summary>
		internal virtual void CheckInvalidated()
		{
			if(this.change)
			{
				this.change = false;
				this.SearchForHotRegion();
				this.hitTestResult = SelectedObjectContext.Resolve(this.Chart.HitTest(this.selectionPoint.X, this.selectionPoint.Y), this.Chart);
			}
		}

		/// <summary>
		/// Makes sure the chart's hot regions are recorded: a chart not painted yet is painted
		/// into an image for them.
		/// </summary>
		internal void SearchForHotRegion()
		{
			this.Chart.RecordHotRegions();
		}

		/// <summary>
		/// Marker points (in pixels) around the selected element: around each region that
		/// holds it; for a series, on each of its points.
		/// </summary>
		protected internal virtual IList GetMarkers(ChartGraphics graph)
		{
			ArrayList markers = new ArrayList();
			object selected = this.SelectedContext.Object;
			Series series = this.SelectedContext.Series;
			foreach(HotRegion region in this.Chart.Common.HotRegionsList.List)
			{
				RectangleF bounds = graph.GetAbsoluteRectangle(region.Bounds);
				if(region.Type == ChartElementType.DataPoint && series != null && region.Series == series.Name)
				{
					markers.Add(new PointF(bounds.X + bounds.Width / 2, bounds.Y));
				}
				else if(series == null && selected != null && region.Object == selected)
				{
					markers.AddRange(this.GetMarkers(bounds));
				}
			}
			return markers;
		}

		/// <summary>
		/// Eight marker points on a rectangle in pixels: its corners and the middles of its
		/// sides.
		/// </summary>
		protected IList GetMarkers(RectangleF bounds)
		{
			ArrayList markers = new ArrayList();
			if(bounds.IsEmpty && bounds.Width == 0 && bounds.Height == 0)
			{
				return markers;
			}
			float middleX = bounds.X + bounds.Width / 2;
			float middleY = bounds.Y + bounds.Height / 2;
			markers.Add(new PointF(bounds.Left, bounds.Top));
			markers.Add(new PointF(middleX, bounds.Top));
			markers.Add(new PointF(bounds.Right, bounds.Top));
			markers.Add(new PointF(bounds.Right, middleY));
			markers.Add(new PointF(bounds.Right, bounds.Bottom));
			markers.Add(new PointF(middleX, bounds.Bottom));
			markers.Add(new PointF(bounds.Left, bounds.Bottom));
			markers.Add(new PointF(bounds.Left, middleY));
			return markers;
		}

		/// <summary>
		/// Where a data point was last drawn (relative), projected through its area's 3D
		/// scene; NaN when it was not drawn.
		/// </summary>
		internal PointF Transform3D(ChartArea area, DataPoint point, ChartGraphics graph)
		{
			PointF position = point.positionRel;
			if(float.IsNaN(position.X) || float.IsNaN(position.Y) || !area.Area3DStyle.Enable3D)
			{
				return position;
			}
			Point3D[] points = { new Point3D(position.X, position.Y, 0) };
			area.matrix3D.TransformPoints(points);
			return points[0].PointF;
		}

		/// <summary>
		/// Draws the selection markers on the chart's graphics.
		/// </summary>
		internal virtual void DrawSelection(Graphics g)
		{
			if(this.Chart.Painting || !this.enableSelection)
			{
				return;
			}
			this.CheckInvalidated();
			ChartGraphics graph = this.Graph;
			graph.Graphics = g;
			foreach(PointF point in this.GetMarkers(graph))
			{
				graph.DrawMarkerAbs(point, MarkerStyle.Square, 5, Color.White, Color.Black, 1, string.Empty, Color.Empty, 0, Color.Empty, RectangleF.Empty, true);
			}
		}

		#endregion
	}
}
