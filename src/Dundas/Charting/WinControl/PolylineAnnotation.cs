using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// An annotation that draws a line through path points.
	/// </summary>
	public class PolylineAnnotation : Annotation
	{
		#region Fields

		private AnnotationPathPointCollection pathPoints = new AnnotationPathPointCollection();

		// Points set while the annotation is placed, in percents of the picture
		private ArrayList placedPoints = new ArrayList();

		#endregion

		#region Properties

		[Category("Appearance"), DefaultValue(LineAnchorCap.None), Description("Cap at the start of the line.")]
		public LineAnchorCap StartCap { get; set; } = LineAnchorCap.None;

		[Category("Appearance"), DefaultValue(LineAnchorCap.None), Description("Cap at the end of the line.")]
		public LineAnchorCap EndCap { get; set; } = LineAnchorCap.None;

		[Category("Editing"), DefaultValue(false), Description("Indicates that the path is drawn free hand.")]
		public bool FreeDrawPlacement { get; set; }

		[Category("Position"), Description("Points of the path."), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public AnnotationPathPointCollection PathPoints
		{
			get { return this.pathPoints; }
		}

		#endregion

		#region Placement

		/// <summary>
		/// A mouse press while the path is placed: the left button adds a point (with
		/// FreeDrawPlacement it starts the free hand path); a double click or the right button
		/// ends the placement.
		/// </summary>
		internal override void PlacementMouseDown(PointF point, MouseButtons button, int clicks)
		{
			if(button == MouseButtons.Right || (button == MouseButtons.Left && clicks > 1))
			{
				this.EndPathPlacement();
			}
			else if(button == MouseButtons.Left)
			{
				this.placementPressed = true;
				this.AddPlacedPoint(point);
			}
		}

		/// <summary>
		/// A mouse move while the path is drawn free hand with the button held adds a point.
		/// </summary>
		internal override void PlacementMouseMove(PointF point)
		{
			if(this.FreeDrawPlacement && this.placementPressed)
			{
				this.AddPlacedPoint(point);
			}
		}

		/// <summary>
		/// A mouse release ends a free hand placement.
		/// </summary>
		internal override void PlacementMouseUp(PointF point)
		{
			if(this.FreeDrawPlacement && this.placementPressed)
			{
				this.AddPlacedPoint(point);
				this.EndPathPlacement();
			}
			this.placementPressed = false;
		}

		/// <summary>
		/// Ends the placement of the path; the next placement starts a new path.
		/// </summary>
		private void EndPathPlacement()
		{
			this.placedPoints.Clear();
			this.EndPlacement();
		}

		/// <summary>
		/// Adds a point to the path being placed: the annotation takes the points' bounds as its
		/// position and the points as path points in percents of that position.
		/// </summary>
		private void AddPlacedPoint(PointF point)
		{
			this.placedPoints.Add(point);
			RectangleF bounds = new RectangleF(point, SizeF.Empty);
			foreach(PointF placed in this.placedPoints)
			{
				bounds = RectangleF.FromLTRB(Math.Min(bounds.Left, placed.X), Math.Min(bounds.Top, placed.Y), Math.Max(bounds.Right, placed.X), Math.Max(bounds.Bottom, placed.Y));
			}
			this.SetPlacedPosition(bounds.Location, new PointF(bounds.Right, bounds.Bottom));
			this.pathPoints.Clear();
			foreach(PointF placed in this.placedPoints)
			{
				AnnotationPathPoint pathPoint = new AnnotationPathPoint();
				pathPoint.X = (bounds.Width > 0) ? (placed.X - bounds.X) * 100F / bounds.Width : 0;
				pathPoint.Y = (bounds.Height > 0) ? (placed.Y - bounds.Y) * 100F / bounds.Height : 0;
				pathPoint.PointType = (byte)((this.pathPoints.Count == 0) ? PathPointType.Start : PathPointType.Line);
				this.pathPoints.Add(pathPoint);
			}
		}

		#endregion

		#region Painting

		/// <summary>
		/// Paints the path through the path points, placed in percents of the annotation's
		/// position, with its caps.
		/// </summary>
		internal override void PaintAnnotation(ChartGraphics graph, PointF location, SizeF size, PointF anchorLocation)
		{
			if(this.pathPoints.Count < 2)
			{
				return;
			}
			PointF[] points = new PointF[this.pathPoints.Count];
			for(int index = 0; index < points.Length; index++)
			{
				points[index] = graph.GetAbsolutePoint(new PointF(location.X + size.Width * this.pathPoints[index].X / 100F, location.Y + size.Height * this.pathPoints[index].Y / 100F));
			}
			using(GraphicsPath path = new GraphicsPath())
			{
				path.AddLines(points);
				if(this is PolygonAnnotation)
				{
					path.CloseFigure();
				}
				this.PaintPath(graph, path, this is PolygonAnnotation);
			}
			if(this.StartCap == LineAnchorCap.Arrow)
			{
				this.PaintArrowCap(graph, points[1], points[0]);
			}
			if(this.EndCap == LineAnchorCap.Arrow)
			{
				this.PaintArrowCap(graph, points[points.Length - 2], points[points.Length - 1]);
			}
		}

		#endregion
	}
}
