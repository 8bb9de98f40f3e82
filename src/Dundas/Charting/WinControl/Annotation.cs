using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Windows.Forms;
using Dundas.Charting.WinControl.Design;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// An annotation of the chart: a shape with text placed in the chart picture or anchored to
	/// a data point. This class holds the settings that the chart saves and loads.
	/// </summary>
	public class Annotation : ChartElement
	{
		#region Fields

		// Data point that anchors the annotation, and its name while the point is not found yet
		private DataPoint anchorDataPoint = null;
		private string anchorDataPointName = string.Empty;

		// Collection that holds the annotation: the chart's or a group's
		internal AnnotationCollection ownerCollection = null;

		// Set between BeginPlacement and EndPlacement
		internal bool placing = false;

		// Set while the mouse button that began the placement is held; the point it was
		// pressed at, in percents of the picture
		internal bool placementPressed = false;
		internal PointF placementStart = PointF.Empty;

		#endregion

		#region Properties

		[Category("Misc"), Description("Annotation name.")]
		public string Name { get; set; } = string.Empty;

		[Category("Misc"), DefaultValue("NotSet"), Description("Name of the chart area that clips the annotation.")]
		public string ClipToChartArea { get; set; } = "NotSet";

		[Category("Position"), DefaultValue(true), Description("Indicates that the size is relative to the chart picture.")]
		public bool SizeAlwaysRelative { get; set; } = true;

		[Category("Position"), DefaultValue(double.NaN), Description("X position of the annotation.")]
		public double X { get; set; } = double.NaN;

		[Category("Position"), DefaultValue(double.NaN), Description("Y position of the annotation.")]
		public double Y { get; set; } = double.NaN;

		[Category("Position"), DefaultValue(double.NaN), Description("Width of the annotation.")]
		public double Width { get; set; } = double.NaN;

		[Category("Position"), DefaultValue(double.NaN), Description("Height of the annotation.")]
		public double Height { get; set; } = double.NaN;

		[Category("Misc"), DefaultValue(false), Description("Indicates that the annotation is selected.")]
		public bool Selected { get; set; }

		[Category("Misc"), DefaultValue(true), Description("Indicates that the annotation is shown.")]
		public bool Visible { get; set; } = true;

		[Category("Appearance"), DefaultValue(ContentAlignment.MiddleCenter), Description("Alignment of the annotation text.")]
		public ContentAlignment Alignment { get; set; } = ContentAlignment.MiddleCenter;

		[Category("Appearance"), Description("Color of the annotation text.")]
		public Color TextColor { get; set; } = Color.Black;

		[Category("Appearance"), Description("Font of the annotation text.")]
		public Font TextFont { get; set; } = new Font("Microsoft Sans Serif", 8F);

		[Category("Appearance"), DefaultValue(TextStyle.Default), Description("Style of the annotation text.")]
		public TextStyle TextStyle { get; set; } = TextStyle.Default;

		[Category("Appearance"), Description("Line color.")]
		public Color LineColor { get; set; } = Color.Black;

		[Category("Appearance"), DefaultValue(1), Description("Line width.")]
		public int LineWidth { get; set; } = 1;

		[Category("Appearance"), DefaultValue(ChartDashStyle.Solid), Description("Line style.")]
		public ChartDashStyle LineStyle { get; set; } = ChartDashStyle.Solid;

		[Category("Appearance"), Description("Background color.")]
		public Color BackColor { get; set; } = Color.Empty;

		[Category("Appearance"), DefaultValue(ChartHatchStyle.None), Description("Background hatching.")]
		public ChartHatchStyle BackHatchStyle { get; set; } = ChartHatchStyle.None;

		[Category("Appearance"), DefaultValue(GradientType.None), Description("Background gradient.")]
		public GradientType BackGradientType { get; set; } = GradientType.None;

		[Category("Appearance"), Description("End color of the background gradient.")]
		public Color BackGradientEndColor { get; set; } = Color.Empty;

		[Category("Appearance"), Description("Shadow color.")]
		public Color ShadowColor { get; set; } = Color.FromArgb(128, 0, 0, 0);

		[Category("Appearance"), DefaultValue(0), Description("Shadow offset in pixels.")]
		public int ShadowOffset { get; set; }

		[Category("Anchor"), DefaultValue(""), Description("X axis that positions the annotation, \"chart area name;axis name\".")]
		public string AxisXName { get; set; } = string.Empty;

		[Category("Anchor"), DefaultValue(""), Description("Y axis that positions the annotation, \"chart area name;axis name\".")]
		public string YAxisName { get; set; } = string.Empty;

		[Category("Anchor"), DefaultValue(""), Description("Data point that anchors the annotation, \"series name;point index\".")]
		public string AnchorDataPointName
		{
			get { return (this.anchorDataPoint != null) ? GetDataPointName(this.anchorDataPoint) : this.anchorDataPointName; }
			set
			{
				this.anchorDataPointName = value;
				this.anchorDataPoint = null;
			}
		}

		[Category("Anchor"), DefaultValue(double.NaN), Description("X coordinate of the anchor.")]
		public double AnchorX { get; set; } = double.NaN;

		[Category("Anchor"), DefaultValue(double.NaN), Description("Y coordinate of the anchor.")]
		public double AnchorY { get; set; } = double.NaN;

		[Category("Anchor"), DefaultValue(0.0), Description("X offset of the annotation from its anchor.")]
		public double AnchorOffsetX { get; set; }

		[Category("Anchor"), DefaultValue(0.0), Description("Y offset of the annotation from its anchor.")]
		public double AnchorOffsetY { get; set; }

		[Category("Anchor"), Description("Alignment of the annotation to its anchor.")]
		public ContentAlignment AnchorAlignment { get; set; } = ContentAlignment.BottomCenter;

		[Category("Editing"), DefaultValue(true), Description("Indicates that the user may select the annotation.")]
		public bool AllowSelecting { get; set; } = true;

		[Category("Editing"), DefaultValue(true), Description("Indicates that the user may move the annotation.")]
		public bool AllowMoving { get; set; } = true;

		[Category("Editing"), DefaultValue(true), Description("Indicates that the user may move the anchor.")]
		public bool AllowAnchorMoving { get; set; } = true;

		[Category("Editing"), DefaultValue(true), Description("Indicates that the user may resize the annotation.")]
		public bool AllowResizing { get; set; } = true;

		[Category("Editing"), DefaultValue(true), Description("Indicates that the user may edit the text.")]
		public bool AllowTextEditing { get; set; } = true;

		[Category("Editing"), DefaultValue(true), Description("Indicates that the user may edit the path points.")]
		public bool AllowPathEditing { get; set; } = true;

		[Category("Misc"), DefaultValue(""), Description("Tooltip of the annotation.")]
		public string ToolTip { get; set; } = string.Empty;

		[Category("Misc"), Description("Smart placement of the annotation's callout."), TypeConverter(typeof(ExpandableObjectConverter))]
		public AnnotationSmartLabelsStyle SmartLabels { get; set; } = new AnnotationSmartLabelsStyle();

		#endregion

		#region Anchor and axes

		/// <summary>
		/// Data point that anchors the annotation: the annotation follows it, and takes the
		/// point's axes where it names none of its own.
		/// </summary>
		[Category("Anchor"), Description("Data point that anchors the annotation."), TypeConverter(typeof(AnchorPointValueConverter)), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public DataPoint AnchorDataPoint
		{
			get
			{
				if(this.anchorDataPoint == null && this.anchorDataPointName.Length > 0)
				{
					this.anchorDataPoint = this.FindDataPoint(this.anchorDataPointName);
				}
				return this.anchorDataPoint;
			}
			set
			{
				this.anchorDataPoint = value;
				this.anchorDataPointName = (value != null) ? GetDataPointName(value) : string.Empty;
				this.Invalidate();
			}
		}

		/// <summary>
		/// X axis whose values X, Width and AnchorX are in; null leaves them in percents of the
		/// picture.
		/// </summary>
		[Category("Anchor"), Description("X axis that positions the annotation."), TypeConverter(typeof(AnnotationAxisValueConverter)), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Axis AxisX
		{
			get { return this.FindAxis(this.AxisXName); }
			set
			{
				this.AxisXName = GetAxisName(value);
				this.Invalidate();
			}
		}

		/// <summary>
		/// Y axis whose values Y, Height and AnchorY are in; null leaves them in percents of the
		/// picture.
		/// </summary>
		[Category("Anchor"), Description("Y axis that positions the annotation."), TypeConverter(typeof(AnnotationAxisValueConverter)), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Axis AxisY
		{
			get { return this.FindAxis(this.YAxisName); }
			set
			{
				this.YAxisName = GetAxisName(value);
				this.Invalidate();
			}
		}

		/// <summary>
		/// Chart that holds the annotation, or null.
		/// </summary>
		internal Chart Chart
		{
			get { return this.GetChart(); }
		}

		/// <summary>
		/// Name of a data point: "series name;point index".
		/// </summary>
		private static string GetDataPointName(DataPoint point)
		{
			int index = (point.series != null) ? point.series.Points.IndexOf(point) : -1;
			return (index >= 0) ? point.series.Name + ";" + index.ToString(CultureInfo.InvariantCulture) : string.Empty;
		}

		/// <summary>
		/// Data point of a name "series name;point index" in the chart, or null.
		/// </summary>
		private DataPoint FindDataPoint(string name)
		{
			Chart chart = this.GetChart();
			int separator = name.LastIndexOf(';');
			int index;
			if(chart == null || separator < 0 || !int.TryParse(name.Substring(separator + 1), NumberStyles.Integer, CultureInfo.InvariantCulture, out index))
			{
				return null;
			}
			int seriesIndex = chart.Series.GetIndex(name.Substring(0, separator));
			if(seriesIndex < 0 || index < 0 || index >= chart.Series[seriesIndex].Points.Count)
			{
				return null;
			}
			return chart.Series[seriesIndex].Points[index];
		}

		/// <summary>
		/// Name of an axis: "chart area name;axis name".
		/// </summary>
		private static string GetAxisName(Axis axis)
		{
			return (axis != null && axis.ParentChartArea != null) ? axis.ParentChartArea.Name + ";" + axis.Name : string.Empty;
		}

		/// <summary>
		/// Axis of a name "chart area name;axis name" in the chart, or null.
		/// </summary>
		private Axis FindAxis(string name)
		{
			Chart chart = this.GetChart();
			int separator = name.LastIndexOf(';');
			if(chart == null || separator < 0)
			{
				return null;
			}
			int areaIndex = chart.ChartAreas.GetIndex(name.Substring(0, separator));
			AxisName axisName;
			if(areaIndex < 0 || !Enum.TryParse(name.Substring(separator + 1), true, out axisName))
			{
				return null;
			}
			return chart.ChartAreas[areaIndex].GetAxis(axisName, (axisName == AxisName.X || axisName == AxisName.Y) ? AxisType.Primary : AxisType.Secondary, string.Empty);
		}

		#endregion

		#region Order

		/// <summary>
		/// Moves the annotation to the end of its collection, so that it is painted over the
		/// others.
		/// </summary>
		public void BringToFront()
		{
			if(this.ownerCollection != null)
			{
				this.ownerCollection.Move(this, this.ownerCollection.Count - 1);
			}
		}

		/// <summary>
		/// Moves the annotation to the start of its collection, so that the others are painted
		/// over it.
		/// </summary>
		public void SendToBack()
		{
			if(this.ownerCollection != null)
			{
				this.ownerCollection.Move(this, 0);
			}
		}

		#endregion

		#region Placement

		/// <summary>
		/// Starts placing the annotation with the mouse: the chart passes its mouse to the
		/// annotation until the placement ends. The annotation must be in the chart's
		/// annotations.
		/// </summary>
		public void BeginPlacement()
		{
			this.placing = true;
			this.placementPressed = false;
			this.GetChart().Annotations.editingAnnotation = this;
		}

		/// <summary>
		/// Ends placing the annotation and raises the chart's AnnotationPlaced event.
		/// </summary>
		public void EndPlacement()
		{
			this.placing = false;
			this.placementPressed = false;
			Chart chart = this.GetChart();
			if(chart == null)
			{
				return;
			}
			if(chart.Annotations.editingAnnotation == this)
			{
				chart.Annotations.editingAnnotation = null;
			}
			chart.Invalidate();
			chart.OnAnnotationPlaced(this);
		}

		/// <summary>
		/// A mouse press while the annotation is placed, at a point in percents of the
		/// picture: the left button sets its first corner.
		/// </summary>
		internal virtual void PlacementMouseDown(PointF point, MouseButtons button, int clicks)
		{
			if(button == MouseButtons.Left)
			{
				this.placementPressed = true;
				this.placementStart = point;
				this.SetPlacedPosition(point, point);
			}
		}

		/// <summary>
		/// A mouse move while the annotation is placed: with the button held, the annotation
		/// stretches from its first corner to the mouse.
		/// </summary>
		internal virtual void PlacementMouseMove(PointF point)
		{
			if(this.placementPressed)
			{
				this.SetPlacedPosition(this.placementStart, point);
			}
		}

		/// <summary>
		/// A mouse release while the annotation is placed: the annotation takes its last
		/// position and the placement ends.
		/// </summary>
		internal virtual void PlacementMouseUp(PointF point)
		{
			if(this.placementPressed)
			{
				this.SetPlacedPosition(this.placementStart, point);
				this.EndPlacement();
			}
		}

		/// <summary>
		/// Places the annotation from a first to a second point in percents of the picture,
		/// setting X, Y, Width and Height in the values of its axes (or in percents). Where
		/// the points are the same the annotation keeps the size that its content gives it.
		/// </summary>
		internal void SetPlacedPosition(PointF first, PointF second)
		{
			Axis axisX, axisY;
			this.GetAxes(out axisX, out axisY);
			SizeF size = this.ConstrainSize(new SizeF(second.X - first.X, second.Y - first.Y));
			this.X = ToValue(axisX, first.X);
			this.Y = ToValue(axisY, first.Y);
			if(first == second)
			{
				this.Width = double.NaN;
				this.Height = double.NaN;
			}
			else
			{
				this.Width = (this.SizeAlwaysRelative || axisX == null) ? size.Width : ToValue(axisX, first.X + size.Width) - this.X;
				this.Height = (this.SizeAlwaysRelative || axisY == null) ? size.Height : ToValue(axisY, first.Y + size.Height) - this.Y;
			}
			this.Invalidate();
		}

		#endregion

		#region Position

		/// <summary>
		/// The size that the kind of annotation allows for a size in percents.
		/// </summary>
		internal virtual SizeF ConstrainSize(SizeF size)
		{
			return size;
		}

		/// <summary>
		/// Size in percents that the annotation's content gives it where Width or Height is not
		/// set: an annotation without text has none.
		/// </summary>
		internal virtual SizeF GetContentSize(ChartGraphics graph)
		{
			return SizeF.Empty;
		}

		/// <summary>
		/// Axes whose values the annotation's coordinates are in: its own, or the axes of its
		/// anchor data point; null for coordinates in percents.
		/// </summary>
		internal void GetAxes(out Axis axisX, out Axis axisY)
		{
			axisX = this.AxisX;
			axisY = this.AxisY;
			Axis pointAxisX, pointAxisY;
			if((axisX == null || axisY == null) && this.GetDataPointAxes(out pointAxisX, out pointAxisY))
			{
				axisX = (axisX != null) ? axisX : pointAxisX;
				axisY = (axisY != null) ? axisY : pointAxisY;
			}
		}

		/// <summary>
		/// Axes of the series of the anchor data point; false when the annotation has no anchor
		/// point in a chart area.
		/// </summary>
		private bool GetDataPointAxes(out Axis axisX, out Axis axisY)
		{
			axisX = null;
			axisY = null;
			DataPoint point = this.AnchorDataPoint;
			Chart chart = this.GetChart();
			if(point == null || point.series == null || chart == null)
			{
				return false;
			}
			int areaIndex = chart.ChartAreas.GetIndex(point.series.ChartArea);
			if(areaIndex < 0)
			{
				return false;
			}
			ChartArea area = chart.ChartAreas[areaIndex];
			axisX = area.GetAxis(AxisName.X, point.series.XAxisType, point.series.XSubAxisName);
			axisY = area.GetAxis(AxisName.Y, point.series.YAxisType, point.series.YSubAxisName);
			return true;
		}

		/// <summary>
		/// Location of the anchor in percents of the picture: the anchor data point's X and
		/// first Y value (its index for a series placed by index), or AnchorX and AnchorY; NaN
		/// where the annotation has no anchor.
		/// </summary>
		internal PointF GetAnchorLocation()
		{
			Axis axisX, axisY;
			if(this.GetDataPointAxes(out axisX, out axisY))
			{
				DataPoint point = this.AnchorDataPoint;
				int index = point.series.Points.IndexOf(point);
				bool indexed = axisX.ParentChartArea.CheckAllExtraYValuesConnectedToYAxis(new string[] { point.series.Name });
				if(index >= 0)
				{
					return new PointF((float)axisX.GetPosition(indexed ? index + 1 : point.XValue), (float)axisY.GetPosition(point.YValues[0]));
				}
			}
			this.GetAxes(out axisX, out axisY);
			return new PointF(ToPosition(axisX, this.AnchorX), ToPosition(axisY, this.AnchorY));
		}

		/// <summary>
		/// Position of the annotation in percents of the picture: the location of its first
		/// corner (the start of a line), its size, negative where it runs left or up, and the
		/// location of its anchor. X and Y that are not set place the annotation at its anchor
		/// by AnchorAlignment, AnchorOffsetX and AnchorOffsetY. A coordinate that the
		/// annotation does not have is NaN.
		/// </summary>
		internal void GetRelativePosition(ChartGraphics graph, out PointF location, out SizeF size, out PointF anchorLocation)
		{
			Axis axisX, axisY;
			this.GetAxes(out axisX, out axisY);
			anchorLocation = this.GetAnchorLocation();
			SizeF contentSize = (double.IsNaN(this.Width) || double.IsNaN(this.Height)) ? this.GetContentSize(graph) : SizeF.Empty;
			double baseX = double.IsNaN(this.X) ? ToValue(axisX, anchorLocation.X) : this.X;
			double baseY = double.IsNaN(this.Y) ? ToValue(axisY, anchorLocation.Y) : this.Y;
			size = this.ConstrainSize(new SizeF(
				GetLength(this.Width, contentSize.Width, (this.SizeAlwaysRelative) ? null : axisX, baseX),
				GetLength(this.Height, contentSize.Height, (this.SizeAlwaysRelative) ? null : axisY, baseY)));

			string alignment = this.AnchorAlignment.ToString();
			location = new PointF(
				double.IsNaN(this.X) ? AlignToAnchor(anchorLocation.X, (float)this.AnchorOffsetX, size.Width, alignment.EndsWith("Left"), alignment.EndsWith("Right")) : ToPosition(axisX, this.X),
				double.IsNaN(this.Y) ? AlignToAnchor(anchorLocation.Y, (float)this.AnchorOffsetY, size.Height, alignment.StartsWith("Top"), alignment.StartsWith("Bottom")) : ToPosition(axisY, this.Y));
		}

		/// <summary>
		/// Rectangle of the annotation in percents of the picture, with a positive size; NaN
		/// coordinates where it has no position.
		/// </summary>
		internal RectangleF GetRectangle(ChartGraphics graph)
		{
			PointF location, anchorLocation;
			SizeF size;
			this.GetRelativePosition(graph, out location, out size, out anchorLocation);
			return GetNormalRectangle(location, size);
		}

		/// <summary>
		/// Rectangle with a positive size from a location and a size that may be negative.
		/// </summary>
		internal static RectangleF GetNormalRectangle(PointF location, SizeF size)
		{
			return RectangleF.FromLTRB(Math.Min(location.X, location.X + size.Width), Math.Min(location.Y, location.Y + size.Height), Math.Max(location.X, location.X + size.Width), Math.Max(location.Y, location.Y + size.Height));
		}

		/// <summary>
		/// Length in percents of a width or height: the content's where it is not set, in
		/// percents without an axis, else the distance on the axis from the base value.
		/// </summary>
		private static float GetLength(double length, float contentLength, Axis axis, double baseValue)
		{
			if(double.IsNaN(length))
			{
				return contentLength;
			}
			if(axis == null)
			{
				return (float)length;
			}
			return ToPosition(axis, baseValue + length) - ToPosition(axis, baseValue);
		}

		/// <summary>
		/// Start of the annotation along one direction when it is placed at its anchor: after
		/// the anchor and its offset (near), before them (far), or centered on the anchor.
		/// </summary>
		private static float AlignToAnchor(float anchor, float offset, float length, bool near, bool far)
		{
			if(near)
			{
				return anchor + offset;
			}
			if(far)
			{
				return anchor - offset - length;
			}
			return anchor - length / 2;
		}

		/// <summary>
		/// Percents of the picture of a value on an axis, or the value itself without an axis.
		/// </summary>
		private static float ToPosition(Axis axis, double value)
		{
			if(double.IsNaN(value))
			{
				return float.NaN;
			}
			return (axis != null) ? (float)axis.GetPosition(value) : (float)value;
		}

		/// <summary>
		/// Value on an axis at percents of the picture, or the percents themselves without an
		/// axis.
		/// </summary>
		private static double ToValue(Axis axis, float position)
		{
			if(float.IsNaN(position))
			{
				return double.NaN;
			}
			return (axis != null) ? axis.PositionToValue(position) : position;
		}

		#endregion

		#region Painting

		/// <summary>
		/// Paints the annotation where it is placed, clipped to its chart area's plotting area
		/// when ClipToChartArea names one, and records its hot region; an annotation being
		/// placed records none, so that the mouse keeps placing it.
		/// </summary>
		internal virtual void Paint(ChartGraphics graph)
		{
			if(!this.Visible)
			{
				return;
			}
			PointF location, anchorLocation;
			SizeF size;
			this.GetRelativePosition(graph, out location, out size, out anchorLocation);
			if(float.IsNaN(location.X) || float.IsNaN(location.Y) || float.IsNaN(size.Width) || float.IsNaN(size.Height))
			{
				return;
			}
			Chart chart = this.GetChart();
			int clipArea = chart.ChartAreas.GetIndex(this.ClipToChartArea);
			if(clipArea >= 0)
			{
				graph.SetClip(graph.GetAbsoluteRectangle(chart.ChartAreas[clipArea].PlotAreaPosition));
			}
			this.PaintAnnotation(graph, location, size, anchorLocation);
			if(clipArea >= 0)
			{
				graph.ResetClip();
			}
			if(!this.placing)
			{
				RectangleF bounds = GetNormalRectangle(location, size);
				SizeF margin = graph.GetRelativeSize(new SizeF(3, 3));
				bounds.Inflate(margin.Width, margin.Height);
				chart.Common.HotRegionsList.AddHotRegion(bounds, this, ChartElementType.Annotation, null);
			}
		}

		/// <summary>
		/// Paints the annotation at its location and size in percents: the background and
		/// border of its rectangle.
		/// </summary>
		internal virtual void PaintAnnotation(ChartGraphics graph, PointF location, SizeF size, PointF anchorLocation)
		{
			using(GraphicsPath path = new GraphicsPath())
			{
				path.AddRectangle(graph.GetAbsoluteRectangle(GetNormalRectangle(location, size)));
				this.PaintPath(graph, path, true);
			}
		}

		/// <summary>
		/// Paints a path in pixels: its shadow at ShadowOffset, then its background (when it is
		/// filled) and its outline in the annotation's colors and line style.
		/// </summary>
		internal void PaintPath(ChartGraphics graph, GraphicsPath path, bool filled)
		{
			if(this.ShadowOffset != 0 && !this.ShadowColor.IsEmpty)
			{
				using(GraphicsPath shadow = (GraphicsPath)path.Clone())
				using(Matrix matrix = new Matrix())
				{
					matrix.Translate(this.ShadowOffset, this.ShadowOffset);
					shadow.Transform(matrix);
					graph.FillPathAbs(shadow, filled ? this.ShadowColor : Color.Empty, ChartHatchStyle.None, GradientType.None, Color.Empty, filled ? Color.Empty : this.ShadowColor, this.LineWidth, this.LineStyle);
				}
			}
			graph.FillPathAbs(path, filled ? this.BackColor : Color.Empty, this.BackHatchStyle, this.BackGradientType, this.BackGradientEndColor, this.LineColor, this.LineWidth, this.LineStyle);
		}

		/// <summary>
		/// Paints an arrow head in the line color at the end of a line from one point to
		/// another, in pixels.
		/// </summary>
		internal void PaintArrowCap(ChartGraphics graph, PointF from, PointF to)
		{
			float length = (float)Math.Sqrt((to.X - from.X) * (to.X - from.X) + (to.Y - from.Y) * (to.Y - from.Y));
			if(length == 0)
			{
				return;
			}
			float headLength = 5 + 2 * this.LineWidth;
			PointF direction = new PointF((to.X - from.X) / length, (to.Y - from.Y) / length);
			PointF back = new PointF(to.X - direction.X * headLength, to.Y - direction.Y * headLength);
			PointF side = new PointF(-direction.Y * headLength / 2, direction.X * headLength / 2);
			using(GraphicsPath path = new GraphicsPath())
			{
				path.AddPolygon(new PointF[] { to, new PointF(back.X + side.X, back.Y + side.Y), new PointF(back.X - side.X, back.Y - side.Y) });
				graph.FillPathAbs(path, this.LineColor, ChartHatchStyle.None, GradientType.None, Color.Empty, this.LineColor, 1, ChartDashStyle.Solid);
			}
		}

		#endregion

		#region Chart

		/// <summary>
		/// Gives the annotation the common elements of the chart that holds it.
		/// </summary>
		internal virtual void SetCommon(CommonElements common)
		{
			this.common = common;
		}

		#endregion
	}
}
