using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// An annotation that draws an arrow.
	/// </summary>
	public class ArrowAnnotation : Annotation
	{
		#region Constructors

		public ArrowAnnotation()
		{
			this.AnchorAlignment = ContentAlignment.TopLeft;
		}

		#endregion

		#region Properties

		[Category("Appearance"), DefaultValue(ArrowStyle.Simple), Description("Shape of the arrow.")]
		public ArrowStyle ArrowStyle { get; set; } = ArrowStyle.Simple;

		[Category("Appearance"), DefaultValue(5), Description("Size of the arrow head.")]
		public int ArrowSize { get; set; } = 5;

		#endregion

		#region Painting

		/// <summary>
		/// Paints the arrow from its location over its size: a shaft ArrowSize pixels wide and
		/// a head twice as wide on each side, filled with the back color.
		/// </summary>
		internal override void PaintAnnotation(ChartGraphics graph, PointF location, SizeF size, PointF anchorLocation)
		{
			PointF start = graph.GetAbsolutePoint(location);
			PointF end = graph.GetAbsolutePoint(new PointF(location.X + size.Width, location.Y + size.Height));
			float length = (float)Math.Sqrt((end.X - start.X) * (end.X - start.X) + (end.Y - start.Y) * (end.Y - start.Y));
			if(length == 0)
			{
				return;
			}
			float headLength = Math.Min(length, this.ArrowSize * 3F);
			float shaft = this.ArrowSize / 2F;
			float head = this.ArrowSize * 2F;
			using(GraphicsPath path = new GraphicsPath())
			{
				// The arrow pointing right from the origin, then turned and moved onto the line
				path.AddPolygon(new PointF[] {
					new PointF(0, -shaft), new PointF(length - headLength, -shaft), new PointF(length - headLength, -head),
					new PointF(length, 0), new PointF(length - headLength, head), new PointF(length - headLength, shaft), new PointF(0, shaft) });
				using(Matrix matrix = new Matrix())
				{
					matrix.Translate(start.X, start.Y);
					matrix.Rotate((float)(Math.Atan2(end.Y - start.Y, end.X - start.X) * 180 / Math.PI));
					path.Transform(matrix);
				}
				this.PaintPath(graph, path, true);
			}
		}

		#endregion
	}
}
