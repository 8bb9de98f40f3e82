using System;

namespace Dundas.Charting.WinControl
{
	#region Object info

	/// <summary>
	/// A chart element that a command acts on, with the elements that it belongs to: a series
	/// with its chart area, an axis or axis label with its axis and chart area, a legend or
	/// a title.
	/// </summary>
	internal class ObjectInfo
	{
		#region Fields

		private ContextElementType elementType = ContextElementType.None;
		private ChartArea chartArea = null;
		private Series series = null;
		private Legend legend = null;
		private Title title = null;
		private Axis axis = null;

		#endregion

		#region Properties

		/// <summary>
		/// Kind of the element.
		/// </summary>
		internal ContextElementType ElementType
		{
			get { return this.elementType; }
		}

		/// <summary>
		/// Chart area of the element.
		/// </summary>
		internal ChartArea ChartArea
		{
			get { return this.chartArea; }
		}

		/// <summary>
		/// Series of the element.
		/// </summary>
		internal Series Series
		{
			get { return this.series; }
		}

		/// <summary>
		/// Legend of the element.
		/// </summary>
		internal Legend Legend
		{
			get { return this.legend; }
		}

		/// <summary>
		/// Title of the element.
		/// </summary>
		internal Title Title
		{
			get { return this.title; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Axis of the element (of an axis label too), or null.
		/// </summary>
		internal Axis GetAxis()
		{
			return this.axis;
		}

		/// <summary>
		/// True when the element holds an element of one of the kinds: a series, for example,
		/// also holds its chart area.
		/// </summary>
		internal bool IsAplicable(ContextElementType types)
		{
			return ((types & ContextElementType.ChartArea) != 0 && this.chartArea != null) ||
				((types & ContextElementType.Series) != 0 && this.series != null) ||
				((types & (ContextElementType.Axis | ContextElementType.AxisLabel)) != 0 && this.axis != null && (types & this.elementType) != 0) ||
				((types & ContextElementType.Legend) != 0 && this.legend != null) ||
				((types & ContextElementType.Title) != 0 && this.title != null);
		}

		/// <summary>
		/// The element info of a chart element or of a hit test result.
		/// </summary>
		internal static ObjectInfo Get(object element, Chart chart)
		{
			ObjectInfo info = new ObjectInfo();
			HitTestResult hit = element as HitTestResult;
			if(hit != null)
			{
				switch(hit.ChartElementType)
				{
					case ChartElementType.DataPoint:
					case ChartElementType.DataPointLabel:
						element = hit.Series;
						break;
					case ChartElementType.Axis:
					case ChartElementType.AxisTitle:
					case ChartElementType.TickMarks:
					case ChartElementType.GridLines:
					case ChartElementType.StripLines:
						element = hit.Axis;
						break;
					case ChartElementType.AxisLabels:
					case ChartElementType.AxisLabelImage:
						info.axis = hit.Axis;
						info.chartArea = hit.ChartArea;
						info.elementType = ContextElementType.AxisLabel;
						return info;
					case ChartElementType.LegendArea:
					case ChartElementType.LegendItem:
					case ChartElementType.LegendTitle:
					case ChartElementType.LegendHeader:
						element = (hit.Object is LegendItem) ? ((LegendItem)hit.Object).Legend : hit.Object;
						break;
					default:
						element = hit.Object;
						break;
				}
			}

			if(element is ChartArea)
			{
				info.chartArea = (ChartArea)element;
				info.elementType = ContextElementType.ChartArea;
			}
			else if(element is Series)
			{
				info.series = (Series)element;
				info.chartArea = FindChartArea(chart, info.series.ChartArea);
				info.elementType = ContextElementType.Series;
			}
			else if(element is Axis)
			{
				info.axis = (Axis)element;
				info.chartArea = info.axis.ParentChartArea;
				info.elementType = ContextElementType.Axis;
			}
			else if(element is Legend)
			{
				info.legend = (Legend)element;
				info.elementType = ContextElementType.Legend;
			}
			else if(element is Title)
			{
				info.title = (Title)element;
				info.elementType = ContextElementType.Title;
			}
			return info;
		}

		/// <summary>
		/// Chart area of the name, or null.
		/// </summary>
		private static ChartArea FindChartArea(Chart chart, string name)
		{
			foreach(ChartArea area in chart.ChartAreas)
			{
				if(area.Name == name)
				{
					return area;
				}
			}
			return null;
		}

		#endregion
	}

	#endregion

	#region Command context

	/// <summary>
	/// The element that a context menu opens on, and which commands the menu offers there.
	/// </summary>
	internal class CommandContext
	{
		// Element under the mouse
		private ObjectInfo info;

		private CommandContext(ObjectInfo info)
		{
			this.info = info;
		}

		/// <summary>
		/// Context of the element: a chart stands for the element last clicked on it.
		/// </summary>
		internal static CommandContext GetContext(object element, ChartPicture chart)
		{
			if(element is ChartPicture)
			{
				element = chart.UI.hitTestResult;
			}
			return new CommandContext(ObjectInfo.Get(element, (Chart)chart));
		}

		/// <summary>
		/// True when a command for the kinds of elements belongs in the menu: a command for
		/// any element always does, the others only on an element of their kinds.
		/// </summary>
		internal bool ShouldHaveCommand(ContextElementType supportedElements)
		{
			return supportedElements == ContextElementType.Any || this.info.IsAplicable(supportedElements);
		}
	}

	#endregion

	#region Hit test result

	/// <summary>
	/// The chart element found at a point of the chart.
	/// </summary>
	public class HitTestResult
	{
		private ChartElementType chartElementType = ChartElementType.Nothing;
		private object hitObject = null;
		private Series series = null;
		private int pointIndex = -1;
		private ChartArea chartArea = null;
		private Axis axis = null;

		/// <summary>
		/// Kind of the element hit.
		/// </summary>
		public ChartElementType ChartElementType
		{
			get { return this.chartElementType; }
			set { this.chartElementType = value; }
		}

		/// <summary>
		/// The element hit: a data point, axis, label, legend, legend item, title, chart area,
		/// or the toolbar.
		/// </summary>
		public object Object
		{
			get { return this.hitObject; }
			set { this.hitObject = value; }
		}

		/// <summary>
		/// Series of the data point or label hit.
		/// </summary>
		public Series Series
		{
			get { return this.series; }
			set { this.series = value; }
		}

		/// <summary>
		/// Index of the data point hit, or -1.
		/// </summary>
		public int PointIndex
		{
			get { return this.pointIndex; }
			set { this.pointIndex = value; }
		}

		/// <summary>
		/// Chart area of the element hit.
		/// </summary>
		public ChartArea ChartArea
		{
			get { return this.chartArea; }
			set { this.chartArea = value; }
		}

		/// <summary>
		/// Axis of the axis element hit.
		/// </summary>
		public Axis Axis
		{
			get { return this.axis; }
			set { this.axis = value; }
		}
	}

	#endregion
}
