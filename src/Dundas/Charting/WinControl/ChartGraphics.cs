using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// Drawing surface of the chart over System.Drawing.Graphics. Chart elements are placed in
	/// relative coordinates (percents of the picture); this class turns them into pixels and
	/// draws them.
	/// </summary>
	public class ChartGraphics
	{
		#region Fields

		// Common elements of the chart
		internal CommonElements common;

		// Graphics object of the current paint
		private Graphics graphics;

		// Size of the picture in pixels
		private int width;
		private int height;

		#endregion

		#region Constructor

		internal ChartGraphics(CommonElements common, Graphics graphics, int width, int height)
		{
			this.common = common;
			this.graphics = graphics;
			this.width = width;
			this.height = height;
		}

		#endregion

		#region Properties

		/// <summary>
		/// The System.Drawing graphics that the chart draws on.
		/// </summary>
		public Graphics Graphics
		{
			get { return this.graphics; }
		}

		#endregion

		#region Coordinates

		/// <summary>
		/// Converts a rectangle in percents of the picture into pixels.
		/// </summary>
		public RectangleF GetAbsoluteRectangle(RectangleF rectangle)
		{
			return new RectangleF(
				rectangle.X * (this.width - 1) / 100F,
				rectangle.Y * (this.height - 1) / 100F,
				rectangle.Width * (this.width - 1) / 100F,
				rectangle.Height * (this.height - 1) / 100F);
		}

		/// <summary>
		/// Converts a rectangle in pixels into percents of the picture.
		/// </summary>
		public RectangleF GetRelativeRectangle(RectangleF rectangle)
		{
			return new RectangleF(
				rectangle.X * 100F / (this.width - 1),
				rectangle.Y * 100F / (this.height - 1),
				rectangle.Width * 100F / (this.width - 1),
				rectangle.Height * 100F / (this.height - 1));
		}

		/// <summary>
		/// Converts a size in pixels into percents of the picture.
		/// </summary>
		public SizeF GetRelativeSize(SizeF size)
		{
			return new SizeF(size.Width * 100F / (this.width - 1), size.Height * 100F / (this.height - 1));
		}

		#endregion

		#region Drawing

		/// <summary>
		/// Fills a rectangle given in percents and draws its border.
		/// </summary>
		internal void FillRectangleRel(RectangleF rectangle, Color backColor, Color borderColor, int borderWidth, ChartDashStyle borderStyle)
		{
			RectangleF rect = GetAbsoluteRectangle(rectangle);
			if(!backColor.IsEmpty && backColor != Color.Transparent)
			{
				using(Brush brush = new SolidBrush(backColor))
				{
					this.graphics.FillRectangle(brush, rect);
				}
			}
			if(borderWidth > 0 && !borderColor.IsEmpty && borderStyle != ChartDashStyle.NotSet)
			{
				using(Pen pen = new Pen(borderColor, borderWidth))
				{
					pen.DashStyle = GetPenStyle(borderStyle);
					this.graphics.DrawRectangle(pen, rect.X, rect.Y, rect.Width, rect.Height);
				}
			}
		}

		/// <summary>
		/// Draws text in a rectangle given in percents.
		/// </summary>
		internal void DrawStringRel(string text, Font font, Color color, RectangleF rectangle, StringFormat format)
		{
			using(Brush brush = new SolidBrush(color))
			{
				this.graphics.DrawString(text, font, brush, GetAbsoluteRectangle(rectangle), format);
			}
		}

		/// <summary>
		/// Measures text in percents of the picture.
		/// </summary>
		internal SizeF MeasureStringRel(string text, Font font)
		{
			return GetRelativeSize(this.graphics.MeasureString(text, font));
		}

		/// <summary>
		/// Pen dash style of a chart line style.
		/// </summary>
		internal static DashStyle GetPenStyle(ChartDashStyle style)
		{
			switch(style)
			{
				case ChartDashStyle.Dash:
					return DashStyle.Dash;
				case ChartDashStyle.DashDot:
					return DashStyle.DashDot;
				case ChartDashStyle.DashDotDot:
					return DashStyle.DashDotDot;
				case ChartDashStyle.Dot:
					return DashStyle.Dot;
			}
			return DashStyle.Solid;
		}

		#endregion
	}
}
