/*
 * Draws a straight line annotation between two relative points, converted to absolute coordinates,
 * with optional arrow caps at either end.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// An annotation that draws a line.
	/// </summary>
	public class LineAnnotation : Annotation
	{
		#region Constructors

		public LineAnnotation()
		{
			this.AnchorAlignment = ContentAlignment.TopLeft;
		}

		#endregion

		#region Properties

		[Category("Appearance"), DefaultValue(false), Description("Indicates that the line runs across the whole plotting area.")]
		public bool DrawInfinitive { get; set; }

		[Category("Appearance"), DefaultValue(LineAnchorCap.None), Description("Cap at the start of the line.")]
		public LineAnchorCap StartCap { get; set; } = LineAnchorCap.None;

		[Category("Appearance"), DefaultValue(LineAnchorCap.None), Description("Cap at the end of the line.")]
		public LineAnchorCap EndCap { get; set; } = LineAnchorCap.None;

		#endregion

		#region Painting

		/// <summary>
		/// Paints the line from its location over its size, with its caps.
		/// </summary>
		internal override void PaintAnnotation(ChartGraphics graph, PointF location, SizeF size, PointF anchorLocation)
		{
			// The line runs from location to location plus size, so the signs of the size set its
			// direction: location (10, 20) with size (30, -5) ends at (40, 15), up and to the
			// right.
			PointF start = graph.GetAbsolutePoint(location);
			PointF end = graph.GetAbsolutePoint(new PointF(location.X + size.Width, location.Y + size.Height));
			using(GraphicsPath path = new GraphicsPath())
			{
				path.AddLine(start, end);
				this.PaintPath(graph, path, false);
			}
			// Only Arrow caps draw anything here; the start cap passes the two points in the
			// reverse of the end cap's order.
			if(this.StartCap == LineAnchorCap.Arrow)
			{
				this.PaintArrowCap(graph, end, start);
			}
			if(this.EndCap == LineAnchorCap.Arrow)
			{
				this.PaintArrowCap(graph, start, end);
			}
		}

		#endregion
	}
}
