using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Dundas.Charting.WinControl;

namespace App.ChartStyling
{
	/// <summary>
	/// Base of the border skins. The frame is an outer rounded shape on the page color with an
	/// inner rounded opening where the chart shows; TopLeftSize and BottomRightSize give the
	/// widths (X) and heights (Y) of its sides in pixels. Each eight corner radii go round
	/// clockwise from the top left: the top side at its left and right ends, the right side at
	/// its top and bottom ends, the bottom side at its right and left ends, the left side at its
	/// bottom and top ends.
	/// </summary>
	internal abstract class BorderStyleBase : IBorderType
	{
		#region Fields

		private float borderSize = 15F;
		private float[] outerCornerRadii = new float[] { 15F, 15F, 15F, 15F, 15F, 15F, 15F, 15F };
		private float[] innerCornerRadii = new float[] { 15F, 15F, 15F, 15F, 15F, 15F, 15F, 15F };
		private SizeF topLeftSize;
		private SizeF bottomRightSize;
		private bool drawShadow = false;

		#endregion

		#region Constructor

		public BorderStyleBase()
		{
			this.topLeftSize = new SizeF(this.borderSize, this.borderSize);
			this.bottomRightSize = new SizeF(this.borderSize, this.borderSize);
		}

		#endregion

		#region Properties

		/// <summary>
		/// Name of the border skin.
		/// </summary>
		public abstract string Name
		{
			get;
		}

		/// <summary>
		/// Standard width of a side of the frame in pixels.
		/// </summary>
		public float BorderSize
		{
			get { return this.borderSize; }
		}

		/// <summary>
		/// Corner radii of the outer shape in pixels.
		/// </summary>
		public float[] OuterCornerRadii
		{
			get { return this.outerCornerRadii; }
			set { this.outerCornerRadii = value; }
		}

		/// <summary>
		/// Corner radii of the inner opening in pixels.
		/// </summary>
		public float[] InnerCornerRadii
		{
			get { return this.innerCornerRadii; }
			set { this.innerCornerRadii = value; }
		}

		/// <summary>
		/// Width of the left side and height of the top side of the frame in pixels.
		/// </summary>
		public SizeF TopLeftSize
		{
			get { return this.topLeftSize; }
			set { this.topLeftSize = value; }
		}

		/// <summary>
		/// Width of the right side and height of the bottom side of the frame in pixels.
		/// </summary>
		public SizeF BottomRightSize
		{
			get { return this.bottomRightSize; }
			set { this.bottomRightSize = value; }
		}

		/// <summary>
		/// Indicates that the frame casts a shadow to the bottom right.
		/// </summary>
		public bool DrawShadow
		{
			get { return this.drawShadow; }
			set { this.drawShadow = value; }
		}

		/// <summary>
		/// Offset of the shadow in pixels; the frame leaves that much room at the bottom right.
		/// </summary>
		private float ShadowSize
		{
			get { return this.drawShadow ? this.borderSize / 3F : 0F; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Title strip in the top side of the frame, in pixels from the outer shape: X and Y are
		/// the left and top insets, Width the right inset and Height the height of the strip.
		/// Empty where the frame has no title strip.
		/// </summary>
		public virtual RectangleF GetTitlePositionInBorder()
		{
			return RectangleF.Empty;
		}

		/// <summary>
		/// Shrinks the rectangle of the chart elements (in percents of the picture) by the sides
		/// of the frame and the room of the shadow.
		/// </summary>
		public void AdjustAreasPosition(ChartGraphics graph, ref RectangleF areasRect)
		{
			SizeF topLeft = graph.GetRelativeSize(this.topLeftSize);
			SizeF bottomRight = graph.GetRelativeSize(new SizeF(this.bottomRightSize.Width + this.ShadowSize, this.bottomRightSize.Height + this.ShadowSize));
			areasRect.X += topLeft.Width;
			areasRect.Y += topLeft.Height;
			areasRect.Width -= topLeft.Width + bottomRight.Width;
			areasRect.Height -= topLeft.Height + bottomRight.Height;
		}

		/// <summary>
		/// Draws the frame around the rectangle (in percents of the picture): the page color
		/// outside the outer shape, the shadow, the frame between the outer shape and the inner
		/// opening, the title strip and the outlines. The opening is left as it is.
		/// </summary>
		public void DrawBorder(ChartGraphics graph, BorderSkinAttributes borderSkin, RectangleF rect)
		{
			Graphics graphics = graph.Graphics;
			RectangleF absolute = graph.GetAbsoluteRectangle(rect);
			RectangleF outer = new RectangleF(absolute.X, absolute.Y, absolute.Width - this.ShadowSize, absolute.Height - this.ShadowSize);
			RectangleF inner = new RectangleF(
				outer.X + this.topLeftSize.Width,
				outer.Y + this.topLeftSize.Height,
				outer.Width - this.topLeftSize.Width - this.bottomRightSize.Width,
				outer.Height - this.topLeftSize.Height - this.bottomRightSize.Height);

			GraphicsState state = graphics.Save();
			graphics.SmoothingMode = SmoothingMode.AntiAlias;
			using(GraphicsPath outerPath = CreateRoundedPath(outer, this.outerCornerRadii))
			using(GraphicsPath innerPath = CreateRoundedPath(inner, this.innerCornerRadii))
			{
				// The page and the shadow, outside the outer shape only
				using(Region page = new Region(new RectangleF(absolute.X, absolute.Y, absolute.Width + 1, absolute.Height + 1)))
				{
					page.Exclude(outerPath);
					using(Brush brush = new SolidBrush(borderSkin.PageColor))
					{
						graphics.FillRegion(brush, page);
					}
					if(this.drawShadow)
					{
						GraphicsState pageState = graphics.Save();
						graphics.SetClip(page, CombineMode.Intersect);
						RectangleF shadow = new RectangleF(outer.X + this.ShadowSize, outer.Y + this.ShadowSize, outer.Width, outer.Height);
						using(GraphicsPath shadowPath = CreateRoundedPath(shadow, this.outerCornerRadii))
						using(Brush brush = new SolidBrush(Color.FromArgb(96, Color.Black)))
						{
							graphics.FillPath(brush, shadowPath);
						}
						graphics.Restore(pageState);
					}
				}

				// The frame: the outer shape without the opening
				using(GraphicsPath framePath = new GraphicsPath(FillMode.Alternate))
				using(Brush brush = new SolidBrush(borderSkin.FrameBackColor))
				{
					framePath.AddPath(outerPath, false);
					framePath.AddPath(innerPath, false);
					graphics.FillPath(brush, framePath);
				}

				// The title strip, its top corners following the outer shape
				RectangleF title = this.GetTitlePositionInBorder();
				GraphicsPath titlePath = null;
				if(!title.IsEmpty)
				{
					RectangleF strip = new RectangleF(outer.X + title.X, outer.Y + title.Y, outer.Width - title.X - title.Width, title.Height);
					float[] radii = new float[8];
					for(int index = 0; index < 8; index++)
					{
						bool top = (index < 3 || index == 7);
						radii[index] = top ? Math.Max(1F, this.outerCornerRadii[index] - title.X) : 1F;
					}
					titlePath = CreateRoundedPath(strip, radii);
					using(Brush brush = new SolidBrush(ControlPaint.Light(borderSkin.FrameBackColor)))
					{
						graphics.FillPath(brush, titlePath);
					}
				}

				// The outlines
				if(borderSkin.FrameBorderWidth > 0 && !borderSkin.FrameBorderColor.IsEmpty)
				{
					using(Pen pen = new Pen(borderSkin.FrameBorderColor, borderSkin.FrameBorderWidth))
					{
						graphics.DrawPath(pen, outerPath);
						graphics.DrawPath(pen, innerPath);
						if(titlePath != null)
						{
							graphics.DrawPath(pen, titlePath);
						}
					}
				}
				if(titlePath != null)
				{
					titlePath.Dispose();
				}
			}
			graphics.Restore(state);
		}

		/// <summary>
		/// Rounded rectangle with the eight corner radii, each cut to half the shorter side;
		/// an empty path for an empty rectangle.
		/// </summary>
		private static GraphicsPath CreateRoundedPath(RectangleF rect, float[] cornerRadii)
		{
			GraphicsPath path = new GraphicsPath();
			if(rect.Width <= 0 || rect.Height <= 0)
			{
				return path;
			}
			float[] r = new float[8];
			for(int index = 0; index < 8; index++)
			{
				r[index] = Math.Min(cornerRadii[index], Math.Min(rect.Width, rect.Height) / 2F);
			}
			path.AddLine(rect.X + r[0], rect.Y, rect.Right - r[1], rect.Y);
			path.AddArc(rect.Right - 2F * r[1], rect.Y, 2F * r[1], 2F * r[2], 270F, 90F);
			path.AddLine(rect.Right, rect.Y + r[2], rect.Right, rect.Bottom - r[3]);
			path.AddArc(rect.Right - 2F * r[4], rect.Bottom - 2F * r[3], 2F * r[4], 2F * r[3], 0F, 90F);
			path.AddLine(rect.Right - r[4], rect.Bottom, rect.X + r[5], rect.Bottom);
			path.AddArc(rect.X, rect.Bottom - 2F * r[6], 2F * r[5], 2F * r[6], 90F, 90F);
			path.AddLine(rect.X, rect.Bottom - r[6], rect.X, rect.Y + r[7]);
			path.AddArc(rect.X, rect.Y, 2F * r[0], 2F * r[7], 180F, 90F);
			path.CloseFigure();
			return path;
		}

		#endregion
	}
}
