using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// A text annotation in a border skin frame.
	/// </summary>
	public class Border3DAnnotation : RectangleAnnotation
	{
		#region Properties

		[Category("Appearance"), Description("Border skin of the annotation."), TypeConverter(typeof(ExpandableObjectConverter))]
		public BorderSkinAttributes BorderSkin { get; set; } = new BorderSkinAttributes();

		#endregion

		#region Painting

		/// <summary>
		/// Paints the rectangle, the frame of the border skin round it (where the skin style
		/// has one) and the text in the frame's opening.
		/// </summary>
		internal override void PaintAnnotation(ChartGraphics graph, PointF location, SizeF size, PointF anchorLocation)
		{
			IBorderType border = this.GetChart().Common.ChartSkin.FindChartBorderSkin(this.BorderSkin.SkinStyle.ToString());
			if(border == null)
			{
				base.PaintAnnotation(graph, location, size, anchorLocation);
				return;
			}
			RectangleF rectangle = GetNormalRectangle(location, size);
			using(GraphicsPath path = new GraphicsPath())
			{
				path.AddRectangle(graph.GetAbsoluteRectangle(rectangle));
				this.PaintPath(graph, path, true);
			}
			border.DrawBorder(graph, this.BorderSkin, rectangle);
			RectangleF opening = rectangle;
			border.AdjustAreasPosition(graph, ref opening);
			this.PaintText(graph, opening);
		}

		#endregion
	}
}
