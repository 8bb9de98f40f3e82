using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// A text annotation in a callout shape that points to its anchor.
	/// </summary>
	public class CalloutAnnotation : TextAnnotation
	{
		#region Constructors

		public CalloutAnnotation()
		{
			this.AnchorOffsetX = 3.0;
			this.AnchorOffsetY = 3.0;
			this.AnchorAlignment = ContentAlignment.BottomLeft;
		}

		#endregion

		#region Properties

		[Category("Appearance"), DefaultValue(CalloutStyle.Rectangle), Description("Shape of the callout.")]
		public CalloutStyle CalloutStyle { get; set; } = CalloutStyle.Rectangle;

		[Category("Appearance"), DefaultValue(LineAnchorCap.Arrow), Description("Cap of the line at the anchor.")]
		public LineAnchorCap CalloutAnchorCap { get; set; } = LineAnchorCap.Arrow;

		#endregion

		#region Painting

		/// <summary>
		/// Size of the text with a wider margin for the callout's box, in percents.
		/// </summary>
		internal override SizeF GetContentSize(ChartGraphics graph)
		{
			SizeF text = base.GetContentSize(graph);
			SizeF margin = graph.GetRelativeSize(new SizeF(10, 6));
			return new SizeF(text.Width + margin.Width, text.Height + margin.Height);
		}

		/// <summary>
		/// Paints the callout: a line from the box's nearest point to the anchor (with the
		/// anchor cap), the box and the text in it.
		/// </summary>
		internal override void PaintAnnotation(ChartGraphics graph, PointF location, SizeF size, PointF anchorLocation)
		{
			RectangleF box = graph.GetAbsoluteRectangle(GetNormalRectangle(location, size));
			if(!float.IsNaN(anchorLocation.X) && !float.IsNaN(anchorLocation.Y))
			{
				PointF anchor = graph.GetAbsolutePoint(anchorLocation);
				PointF start = new PointF(Math.Max(box.Left, Math.Min(box.Right, anchor.X)), Math.Max(box.Top, Math.Min(box.Bottom, anchor.Y)));
				if(start != anchor)
				{
					using(GraphicsPath line = new GraphicsPath())
					{
						line.AddLine(start, anchor);
						this.PaintPath(graph, line, false);
					}
					if(this.CalloutAnchorCap == LineAnchorCap.Arrow)
					{
						this.PaintArrowCap(graph, start, anchor);
					}
				}
			}
			using(GraphicsPath path = new GraphicsPath())
			{
				path.AddRectangle(box);
				this.PaintPath(graph, path, true);
			}
			this.PaintText(graph, GetNormalRectangle(location, size));
		}

		#endregion
	}
}
