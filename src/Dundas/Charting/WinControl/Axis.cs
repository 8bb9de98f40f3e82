using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// An axis of a chart area: its scale (AxisScale), its labels (AxisLabels), strip lines
	/// and sub-axes.
	/// </summary>
	public class Axis : AxisLabels
	{
		#region Fields

		// Service container of the chart
		internal IServiceContainer serviceContainer = null;

		// Labels drawn inside the plotting area and labels that float with the crossing
		internal bool intLabel = false;
		internal bool floatLabel = false;

		// Chart given to a sub-axis, which has no chart area of its own
		private Chart chartInstance = null;

		private AxisPosition axisPosition = AxisPosition.Left;
		private string title = string.Empty;
		private bool enabled = true;
		private StripLinesCollection stripLines;
		private SubAxisCollection subAxes;

		#endregion

		#region Constructors

		public Axis()
		{
			this.stripLines = new StripLinesCollection(this);
			this.subAxes = new SubAxisCollection(this);
		}

		internal Axis(ChartArea chartArea, AxisName axisName) : this()
		{
			this.chartArea = chartArea;
			this._axisName = axisName;
			switch(axisName)
			{
				case AxisName.X:
					this.axisPosition = AxisPosition.Bottom;
					break;
				case AxisName.X2:
					this.axisPosition = AxisPosition.Top;
					break;
				case AxisName.Y:
					this.axisPosition = AxisPosition.Left;
					break;
				default:
					this.axisPosition = AxisPosition.Right;
					break;
			}
		}

		#endregion

		#region Properties

		[Category("Misc"), Description("Axis name.")]
		public string Name
		{
			get { return this._axisName.ToString(); }
		}

		/// <summary>
		/// Name of the axis' sub-axis; the main axis has none.
		/// </summary>
		internal virtual string SubAxisName
		{
			get { return string.Empty; }
		}

		[Category("Appearance"), DefaultValue(true), Description("Indicates that the axis is shown.")]
		public bool Enabled
		{
			get { return this.enabled; }
			set
			{
				this.enabled = value;
				this.Invalidate();
			}
		}

		[Category("Title"), DefaultValue(""), Description("Axis title.")]
		public string Title
		{
			get { return this.title; }
			set
			{
				this.title = value;
				this.Invalidate();
			}
		}

		[Category("Misc"), Description("Strip lines of the axis."), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public StripLinesCollection StripLines
		{
			get { return this.stripLines; }
		}

		[Category("Misc"), Description("Sub-axes of the axis."), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public SubAxisCollection SubAxes
		{
			get { return this.subAxes; }
		}

		internal AxisPosition AxisPosition
		{
			get { return this.axisPosition; }
			set { this.axisPosition = value; }
		}

		/// <summary>
		/// Chart area that holds the axis.
		/// </summary>
		internal ChartArea ParentChartArea
		{
			get { return this.chartArea; }
		}

		/// <summary>
		/// Chart that holds the axis.
		/// </summary>
		internal Chart ParentChart
		{
			get { return this.Chart; }
		}

		/// <summary>
		/// Chart of the axis; a sub-axis is given the chart of its parent axis.
		/// </summary>
		internal Chart chart
		{
			get { return (this.chartInstance != null) ? this.chartInstance : this.Chart; }
			set { this.chartInstance = value; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Repaints the chart after a change of the axis or of its strip lines.
		/// </summary>
		internal void ValueChanged()
		{
			this.Invalidate();
		}

		public override void Invalidate()
		{
			if(this.chartArea != null)
			{
				this.chartArea.Invalidate();
			}
		}

		#endregion
	}

	/// <summary>
	/// A sub-axis: an axis drawn beside its parent axis.
	/// </summary>
	public class SubAxis : Axis
	{
		// Axis that holds the sub-axis
		internal Axis parentAxis = null;

		private string name = string.Empty;

		[Category("Misc"), Description("Sub-axis name.")]
		public new string Name
		{
			get { return this.name; }
			set
			{
				this.name = value;
				this.Invalidate();
			}
		}

		internal override string SubAxisName
		{
			get { return this.name; }
		}
	}
}
