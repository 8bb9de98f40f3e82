using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// A text annotation in a rectangle.
	/// </summary>
	public class RectangleAnnotation : TextAnnotation
	{
		#region Painting

		/// <summary>
		/// Size of the text with a wider margin for the frame, in percents.
		/// </summary>
		internal override SizeF GetContentSize(ChartGraphics graph)
		{
			SizeF text = base.GetContentSize(graph);
			SizeF margin = graph.GetRelativeSize(new SizeF(10, 6));
			return new SizeF(text.Width + margin.Width, text.Height + margin.Height);
		}

		/// <summary>
		/// Paints the rectangle's background and border, then the text in it.
		/// </summary>
		internal override void PaintAnnotation(ChartGraphics graph, PointF location, SizeF size, PointF anchorLocation)
		{
			RectangleF rectangle = GetNormalRectangle(location, size);
			using(GraphicsPath path = new GraphicsPath())
			{
				this.AddShape(path, graph.GetAbsoluteRectangle(rectangle));
				this.PaintPath(graph, path, true);
			}
			this.PaintText(graph, rectangle);
		}

		/// <summary>
		/// Adds the shape of the annotation in a rectangle in pixels to a path.
		/// </summary>
		internal virtual void AddShape(GraphicsPath path, RectangleF rectangle)
		{
			path.AddRectangle(rectangle);
		}

		#endregion
	}
}
