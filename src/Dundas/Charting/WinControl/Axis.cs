using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// An axis of a chart area: its scale (AxisScale), its labels (AxisLabels), strip lines
	/// and sub-axes.
	/// </summary>
	public partial class Axis : AxisLabels
	{
		#region Fields

		// Service container of the chart
		internal IServiceContainer serviceContainer = null;

		// Labels drawn inside the plotting area and labels that float with the crossing
		internal bool intLabel = false;
		internal bool floatLabel = false;

		// Chart given to a sub-axis, which has no chart area of its own
		private Chart chartInstance = null;

		private string title = string.Empty;
		private Font titleFont = new Font("Microsoft Sans Serif", 8F);
		private Color lineColor = Color.Black;
		private int lineWidth = 1;
		private Grid majorGrid;
		private Grid minorGrid;
		private TickMark majorTickMark;
		private TickMark minorTickMark;
		private StripLinesCollection stripLines;
		private SubAxisCollection subAxes;

		#endregion

		#region Constructors

		public Axis()
		{
			this.stripLines = new StripLinesCollection(this);
			this.subAxes = new SubAxisCollection(this);
			this.majorGrid = new Grid(this, true);
			this.minorGrid = new Grid(this, false);
			this.majorTickMark = new TickMark(this, true);
			this.minorTickMark = new TickMark(this, false);
		}

		internal Axis(ChartArea chartArea, AxisName axisName) : this()
		{
			this.SetParent(chartArea, axisName);
		}

		/// <summary>
		/// Makes the axis the given axis of the chart area.
		/// </summary>
		internal void SetParent(ChartArea chartArea, AxisName axisName)
		{
			this.chartArea = chartArea;
			this._axisName = axisName;
			this.SetPosition(false);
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

		[Category("Title"), Description("Font of the axis title.")]
		public Font TitleFont
		{
			get { return this.titleFont; }
			set
			{
				this.titleFont = value;
				this.Invalidate();
			}
		}

		[Category("Appearance"), Description("Color of the axis line.")]
		public Color LineColor
		{
			get { return this.lineColor; }
			set
			{
				this.lineColor = value;
				this.Invalidate();
			}
		}

		[Category("Appearance"), DefaultValue(1), Description("Width of the axis line.")]
		public int LineWidth
		{
			get { return this.lineWidth; }
			set
			{
				this.lineWidth = value;
				this.Invalidate();
			}
		}

		[Category("Grid"), Description("Major grid lines.")]
		public Grid MajorGrid
		{
			get { return this.majorGrid; }
			set
			{
				value.axis = this;
				this.majorGrid = value;
				this.Invalidate();
			}
		}

		[Category("Grid"), Description("Minor grid lines.")]
		public Grid MinorGrid
		{
			get { return this.minorGrid; }
			set
			{
				value.axis = this;
				this.minorGrid = value;
				this.Invalidate();
			}
		}

		[Category("Tick Marks"), Description("Major tick marks.")]
		public TickMark MajorTickMark
		{
			get { return this.majorTickMark; }
			set
			{
				value.axis = this;
				this.majorTickMark = value;
				this.Invalidate();
			}
		}

		[Category("Tick Marks"), Description("Minor tick marks.")]
		public TickMark MinorTickMark
		{
			get { return this.minorTickMark; }
			set
			{
				value.axis = this;
				this.minorTickMark = value;
				this.Invalidate();
			}
		}

		#region Interlacing

		// Strips between every other pair of major grid lines, and their color
		private bool interlaced = false;
		private Color interlacedColor = Color.LightGray;

		[Category("Grid"), DefaultValue(false), Description("Indicates that strips are drawn between every other pair of major grid lines.")]
		public bool Interlaced
		{
			get { return this.interlaced; }
			set
			{
				this.interlaced = value;
				this.Invalidate();
			}
		}

		[Category("Grid"), DefaultValue(typeof(Color), "LightGray"), Description("Color of the interlaced strips.")]
		public Color InterlacedColor
		{
			get { return this.interlacedColor; }
			set
			{
				this.interlacedColor = value;
				this.Invalidate();
			}
		}

		#endregion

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
		/// Places the axis on its side of the area: X at the bottom, Y on the left, the
		/// secondary ones opposite; a chart type that switches the value axes (bars) turns them.
		/// </summary>
		internal void SetPosition(bool switchValueAxes)
		{
			bool primary = this._axisName == AxisName.X || this._axisName == AxisName.Y;
			bool horizontal = (this._axisName == AxisName.X || this._axisName == AxisName.X2) != switchValueAxes;
			this.axisPosition = horizontal ? (primary ? AxisPosition.Bottom : AxisPosition.Top) : (primary ? AxisPosition.Left : AxisPosition.Right);
		}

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

		/// <summary>
		/// Type of the axis' values: the X values of the first series on an X axis, the Y
		/// values of the first series on a Y axis; Auto when no series is on the axis.
		/// </summary>
		internal ChartValueTypes GetAxisValuesType()
		{
			if(this.chartArea == null || this.Chart == null)
			{
				return ChartValueTypes.Auto;
			}
			bool xAxis = this._axisName == AxisName.X || this._axisName == AxisName.X2;
			AxisType type = (this._axisName == AxisName.X || this._axisName == AxisName.Y) ? AxisType.Primary : AxisType.Secondary;
			ArrayList seriesNames = xAxis ? this.chartArea.GetXAxisSeries(type, this.SubAxisName) : this.chartArea.GetYAxisSeries(type, this.SubAxisName);
			if(seriesNames.Count == 0)
			{
				return ChartValueTypes.Auto;
			}
			Series series = this.Chart.Series[(string)seriesNames[0]];
			return xAxis ? series.XValueType : series.YValueType;
		}

		#endregion

		#region Painting

		/// <summary>
		/// Values of the scale where grid lines or tick marks of the given interval fall.
		/// </summary>
		internal System.Collections.Generic.List<double> GetIntervalValues(double interval)
		{
			System.Collections.Generic.List<double> values = new System.Collections.Generic.List<double>();
			if(interval <= 0)
			{
				return values;
			}
			DateTimeIntervalType type = this.actualIntervalType;
			double value = this.AdjustIntervalStart(this.ViewMinimum, interval, type, null);
			for(int count = 0; value <= this.ViewMaximum + interval / 1000 && count < 1000; count++)
			{
				if(value >= this.ViewMinimum - interval / 1000)
				{
					values.Add(value);
				}
				value += this.GetIntervalSize(value, interval, type, null, 0, DateTimeIntervalType.Number, true);
			}
			return values;
		}

		/// <summary>
		/// Relative size across the axis of what is drawn outside the plotting area: tick
		/// marks, label rows and title.
		/// </summary>
		internal float GetOuterSize(ChartGraphics graph)
		{
			if(this.Enabled == AxisEnabled.False)
			{
				return 0;
			}
			float size = (this.majorTickMark.Enabled && this.majorTickMark.Style != TickMarkStyle.Inside && this.majorTickMark.Style != TickMarkStyle.None) ? this.majorTickMark.Size : 0;
			if(this.LabelStyle.Enabled)
			{
				foreach(float rowSize in this.GetLabelRowSizes(graph))
				{
					size += rowSize;
				}
			}
			if(this.title.Length > 0)
			{
				SizeF titleSize = graph.MeasureStringRel(this.title, this.titleFont);
				size += this.IsVertical ? graph.GetRelativeSize(new SizeF(graph.GetAbsoluteSize(titleSize).Height, 0)).Width : titleSize.Height;
			}
			return size + 0.5F;
		}

		/// <summary>
		/// Relative size across the axis of each row of labels.
		/// </summary>
		private float[] GetLabelRowSizes(ChartGraphics graph)
		{
			int rows = 0;
			foreach(CustomLabel label in this.CustomLabels)
			{
				rows = Math.Max(rows, label.RowIndex + 1);
			}
			float[] sizes = new float[rows];
			foreach(CustomLabel label in this.CustomLabels)
			{
				SizeF size = graph.MeasureStringRel(label.Text, this.LabelStyle.Font);
				sizes[label.RowIndex] = Math.Max(sizes[label.RowIndex], this.IsVertical ? size.Width : size.Height);
			}
			return sizes;
		}

		/// <summary>
		/// Paints the strip lines and the grid lines of the axis across the plotting area.
		/// </summary>
		internal void PaintGrids(ChartGraphics graph)
		{
			if(this.Enabled == AxisEnabled.False)
			{
				return;
			}
			RectangleF plot = this.chartArea.PlotAreaPosition;
			foreach(StripLine stripLine in this.StripLines)
			{
				float from = (float)this.GetPosition(stripLine.IntervalOffset);
				float to = (float)this.GetPosition(stripLine.IntervalOffset + stripLine.StripWidth);
				RectangleF strip = this.IsVertical
					? RectangleF.FromLTRB(plot.X, Math.Min(from, to), plot.Right, Math.Max(from, to))
					: RectangleF.FromLTRB(Math.Min(from, to), plot.Y, Math.Max(from, to), plot.Bottom);
				strip.Intersect(plot);
				if(stripLine.StripWidth == 0)
				{
					this.DrawAcross(graph, from, stripLine.BackColor, 1, ChartDashStyle.Solid);
				}
				else if(!strip.IsEmpty)
				{
					graph.FillRectangle(this.chartArea.Project(strip), stripLine.BackColor, stripLine.BackHatchStyle, stripLine.BackImage, stripLine.BackImageMode, stripLine.BackImageTranspColor, stripLine.BackImageAlign, stripLine.BackGradientType, stripLine.BackGradientEndColor, stripLine.BorderColor, stripLine.BorderWidth, stripLine.BorderStyle, Color.Empty, 0, System.Drawing.Drawing2D.PenAlignment.Inset, BarDrawingStyle.Default, true);
				}
			}
			if(this.interlaced)
			{
				// Strips from the first major grid line to the second, the third to the fourth...
				System.Collections.Generic.List<double> lines = this.GetIntervalValues(this.majorGrid.GetInterval(true));
				for(int index = 0; index + 1 < lines.Count; index += 2)
				{
					float from = (float)this.GetLinearPosition(lines[index]);
					float to = (float)this.GetLinearPosition(lines[index + 1]);
					RectangleF strip = this.IsVertical
						? RectangleF.FromLTRB(plot.X, Math.Min(from, to), plot.Right, Math.Max(from, to))
						: RectangleF.FromLTRB(Math.Min(from, to), plot.Y, Math.Max(from, to), plot.Bottom);
					graph.FillRectangleRel(this.chartArea.Project(strip), this.interlacedColor, Color.Empty, 0, ChartDashStyle.NotSet);
				}
			}
			Grid[] grids = { this.minorGrid, this.majorGrid };
			foreach(Grid grid in grids)
			{
				if(grid.Enabled)
				{
					foreach(double value in this.GetIntervalValues(grid.GetInterval(grid == this.majorGrid)))
					{
						this.DrawAcross(graph, (float)this.GetLinearPosition(value), grid.LineColor, grid.LineWidth, grid.LineStyle);
					}
				}
			}
		}

		/// <summary>
		/// Draws a line across the plotting area at a relative coordinate along the axis.
		/// </summary>
		private void DrawAcross(ChartGraphics graph, float position, Color color, int width, ChartDashStyle style)
		{
			RectangleF plot = this.chartArea.PlotAreaPosition;
			PointF first = this.IsVertical ? new PointF(plot.X, position) : new PointF(position, plot.Y);
			PointF second = this.IsVertical ? new PointF(plot.Right, position) : new PointF(position, plot.Bottom);
			graph.DrawLineRel(color, width, style, this.chartArea.Project(first), this.chartArea.Project(second));
		}

		/// <summary>
		/// Paints the axis line, its tick marks, its labels and its title on its side of the
		/// plotting area, and records their hot regions.
		/// </summary>
		internal void Paint(ChartGraphics graph)
		{
			if(this.Enabled == AxisEnabled.False)
			{
				return;
			}
			RectangleF plot = this.chartArea.PlotAreaPosition;
			bool vertical = this.IsVertical;
			bool outward = this.axisPosition == AxisPosition.Left || this.axisPosition == AxisPosition.Top;
			float line = (this.axisPosition == AxisPosition.Left) ? plot.X : (this.axisPosition == AxisPosition.Right) ? plot.Right : (this.axisPosition == AxisPosition.Top) ? plot.Y : plot.Bottom;
			float sign = outward ? -1 : 1;

			// Axis line
			PointF start = vertical ? new PointF(line, plot.Y) : new PointF(plot.X, line);
			PointF end = vertical ? new PointF(line, plot.Bottom) : new PointF(plot.Right, line);
			graph.DrawLineRel(this.lineColor, this.lineWidth, this.LineStyle, start, end);

			// Tick marks
			float offset = 0;
			TickMark[] tickMarks = { this.minorTickMark, this.majorTickMark };
			foreach(TickMark tickMark in tickMarks)
			{
				if(!tickMark.Enabled || tickMark.Style == TickMarkStyle.None)
				{
					continue;
				}
				float inner = (tickMark.Style == TickMarkStyle.Outside) ? 0 : -tickMark.Size;
				float outer = (tickMark.Style == TickMarkStyle.Inside) ? 0 : tickMark.Size;
				if(tickMark == this.majorTickMark)
				{
					offset = outer;
				}
				foreach(double value in this.GetIntervalValues(tickMark.GetInterval(tickMark == this.majorTickMark)))
				{
					float position = (float)this.GetLinearPosition(value);
					PointF from = vertical ? new PointF(line + sign * inner, position) : new PointF(position, line + sign * inner);
					PointF to = vertical ? new PointF(line + sign * outer, position) : new PointF(position, line + sign * outer);
					graph.DrawLineRel(tickMark.LineColor, tickMark.LineWidth, tickMark.LineStyle, from, to);
				}
			}

			// Labels, row by row away from the axis
			float labelsStart = line + sign * offset;
			float labelsSize = 0;
			if(this.LabelStyle.Enabled)
			{
				float[] rowSizes = this.GetLabelRowSizes(graph);
				foreach(CustomLabel label in this.CustomLabels)
				{
					double center = (label.From + label.To) / 2;
					if(center < this.ViewMinimum - 1e-9 * Math.Abs(this.ViewMaximum - this.ViewMinimum) || center > this.ViewMaximum + 1e-9 * Math.Abs(this.ViewMaximum - this.ViewMinimum))
					{
						continue;
					}
					float rowStart = 0;
					for(int row = 0; row < label.RowIndex; row++)
					{
						rowStart += rowSizes[row];
					}
					float from = (float)this.GetLinearPosition(label.From);
					float to = (float)this.GetLinearPosition(label.To);
					float across = rowSizes[label.RowIndex];
					float near = labelsStart + sign * rowStart;
					float far = near + sign * across;
					RectangleF rect = vertical
						? RectangleF.FromLTRB(Math.Min(near, far), Math.Min(from, to), Math.Max(near, far), Math.Max(from, to))
						: RectangleF.FromLTRB(Math.Min(from, to), Math.Min(near, far), Math.Max(from, to), Math.Max(near, far));
					using(StringFormat format = new StringFormat())
					{
						format.Alignment = vertical ? (outward ? StringAlignment.Far : StringAlignment.Near) : StringAlignment.Center;
						format.LineAlignment = vertical ? StringAlignment.Center : (outward ? StringAlignment.Far : StringAlignment.Near);
						format.FormatFlags = StringFormatFlags.NoWrap;
						graph.DrawStringRel(label.Text, this.LabelStyle.Font, this.LabelStyle.FontColor, rect, format);
					}
					this.common.HotRegionsList.AddHotRegion(rect, label, ChartElementType.AxisLabels, this);
				}
				foreach(float rowSize in rowSizes)
				{
					labelsSize += rowSize;
				}
			}

			// Title beyond the labels
			if(this.title.Length > 0)
			{
				float near = labelsStart + sign * labelsSize;
				float across = this.GetOuterSize(graph) - offset - labelsSize - 0.5F;
				float far = near + sign * across;
				RectangleF rect = vertical
					? RectangleF.FromLTRB(Math.Min(near, far), plot.Y, Math.Max(near, far), plot.Bottom)
					: RectangleF.FromLTRB(plot.X, Math.Min(near, far), plot.Right, Math.Max(near, far));
				using(StringFormat format = new StringFormat())
				{
					format.Alignment = StringAlignment.Center;
					format.LineAlignment = StringAlignment.Center;
					graph.DrawStringRel(this.title, this.titleFont, this.lineColor, rect, format, vertical ? (outward ? -90 : 90) : 0);
				}
				this.common.HotRegionsList.AddHotRegion(rect, this, ChartElementType.AxisTitle, this);
			}

			RectangleF axisRect = vertical ? RectangleF.FromLTRB(line - 0.5F, plot.Y, line + 0.5F, plot.Bottom) : RectangleF.FromLTRB(plot.X, line - 0.5F, plot.Right, line + 0.5F);
			this.common.HotRegionsList.AddHotRegion(axisRect, this, ChartElementType.Axis, this);
		}

		#endregion

		#region Design-time

		/// <summary>
		/// Value type of the axis: the X or Y value type of the first series drawn on it, or
		/// Auto while no series is.
		/// </summary>
		internal ChartValueTypes ValueType
		{
			get { return this.GetAxisValuesType(); }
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
