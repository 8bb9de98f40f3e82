using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// A text annotation in an ellipse.
	/// </summary>
	public class EllipseAnnotation : RectangleAnnotation
	{
		#region Painting

		/// <summary>
		/// Size of the ellipse round the text, in percents.
		/// </summary>
		internal override SizeF GetContentSize(ChartGraphics graph)
		{
			SizeF size = base.GetContentSize(graph);
			return new SizeF(size.Width * 1.4F, size.Height * 1.4F);
		}

		/// <summary>
		/// The ellipse in the rectangle.
		/// </summary>
		internal override void AddShape(GraphicsPath path, RectangleF rectangle)
		{
			path.AddEllipse(rectangle);
		}

		#endregion
	}
}
