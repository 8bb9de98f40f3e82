using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Globalization;
using System.Xml;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// Drawing surface of the chart over System.Drawing.Graphics. Chart elements are placed in
	/// relative coordinates (percents of the picture); this class turns them into pixels and
	/// draws them. While the chart is rendered as SVG, every shape and text is also written to
	/// the SVG document.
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

		// SVG document written while rendering as SVG, or null
		private XmlTextWriter svgWriter = null;

		#endregion

		#region Constructor

		/// <summary>
		/// Chart graphics whose Graphics is set later, as each paint brings its own.
		/// </summary>
		internal ChartGraphics(CommonElements common)
		{
			this.common = common;
		}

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
			set { this.graphics = value; }
		}

		/// <summary>
		/// Text rendering of the graphics.
		/// </summary>
		public TextRenderingHint TextRenderingHint
		{
			get { return this.graphics.TextRenderingHint; }
			set { this.graphics.TextRenderingHint = value; }
		}

		/// <summary>
		/// Clipping region of the graphics, in pixels.
		/// </summary>
		public Region Clip
		{
			get { return this.graphics.Clip; }
			set { this.graphics.Clip = value; }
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
		/// Converts a point in percents of the picture into pixels.
		/// </summary>
		public PointF GetAbsolutePoint(PointF point)
		{
			return new PointF(point.X * (this.width - 1) / 100F, point.Y * (this.height - 1) / 100F);
		}

		/// <summary>
		/// Converts a point in pixels into percents of the picture.
		/// </summary>
		public PointF GetRelativePoint(PointF point)
		{
			return new PointF(point.X * 100F / (this.width - 1), point.Y * 100F / (this.height - 1));
		}

		/// <summary>
		/// Converts a size in percents of the picture into pixels.
		/// </summary>
		public SizeF GetAbsoluteSize(SizeF size)
		{
			return new SizeF(size.Width * (this.width - 1) / 100F, size.Height * (this.height - 1) / 100F);
		}

		/// <summary>
		/// Converts a size in pixels into percents of the picture.
		/// </summary>
		public SizeF GetRelativeSize(SizeF size)
		{
			return new SizeF(size.Width * 100F / (this.width - 1), size.Height * 100F / (this.height - 1));
		}

		#endregion

		#region Clipping

		/// <summary>
		/// Clips the drawing to a rectangle in pixels.
		/// </summary>
		public void SetClip(RectangleF rectangle)
		{
			this.graphics.SetClip(rectangle);
		}

		/// <summary>
		/// Removes the clipping.
		/// </summary>
		public void ResetClip()
		{
			this.graphics.ResetClip();
		}

		#endregion

		#region Hot regions and SVG groups

		/// <summary>
		/// Starts the drawing of a data point: while rendering SVG, its shapes are grouped under
		/// the point's series and index.
		/// </summary>
		internal void StartHotRegion(DataPoint point)
		{
			if(this.svgWriter != null)
			{
				this.svgWriter.WriteStartElement("g");
				if(point.series != null)
				{
					this.svgWriter.WriteAttributeString("class", point.series.Name);
					this.svgWriter.WriteElementString("title", point.series.Name + " " + point.series.Points.IndexOf(point).ToString(CultureInfo.InvariantCulture));
				}
			}
		}

		/// <summary>
		/// Ends the drawing of a data point.
		/// </summary>
		internal void EndHotRegion()
		{
			if(this.svgWriter != null)
			{
				this.svgWriter.WriteEndElement();
			}
		}

		/// <summary>
		/// Starts a group of shapes that are drawn together (a column and its shadow).
		/// </summary>
		internal void StartAnimation()
		{
			if(this.svgWriter != null)
			{
				this.svgWriter.WriteStartElement("g");
			}
		}

		/// <summary>
		/// Ends a group of shapes.
		/// </summary>
		internal void StopAnimation()
		{
			if(this.svgWriter != null)
			{
				this.svgWriter.WriteEndElement();
			}
		}

		#endregion

		#region Text

		/// <summary>
		/// Measures text in pixels.
		/// </summary>
		public SizeF MeasureString(string text, Font font, SizeF layoutArea, StringFormat stringFormat)
		{
			return this.graphics.MeasureString(text, font, layoutArea, stringFormat);
		}

		/// <summary>
		/// Measures text in percents of the picture.
		/// </summary>
		internal SizeF MeasureStringRel(string text, Font font)
		{
			return GetRelativeSize(this.graphics.MeasureString(text, font));
		}

		/// <summary>
		/// Measures text laid out in an area, all in percents of the picture.
		/// </summary>
		internal SizeF MeasureStringRel(string text, Font font, SizeF layoutArea, StringFormat stringFormat)
		{
			return GetRelativeSize(this.graphics.MeasureString(text, font, GetAbsoluteSize(layoutArea), stringFormat));
		}

		/// <summary>
		/// Draws text in a rectangle given in percents.
		/// </summary>
		internal void DrawStringRel(string text, Font font, Color color, RectangleF rectangle, StringFormat format)
		{
			this.DrawStringRel(text, font, color, rectangle, format, 0);
		}

		/// <summary>
		/// Draws text in a rectangle given in percents, turned by an angle around its center.
		/// </summary>
		internal void DrawStringRel(string text, Font font, Color color, RectangleF rectangle, StringFormat format, int angle)
		{
			RectangleF rect = GetAbsoluteRectangle(rectangle);
			using(Brush brush = new SolidBrush(color))
			{
				if(angle == 0)
				{
					this.graphics.DrawString(text, font, brush, rect, format);
				}
				else
				{
					GraphicsState state = this.graphics.Save();
					PointF center = new PointF(rect.X + rect.Width / 2, rect.Y + rect.Height / 2);
					this.graphics.TranslateTransform(center.X, center.Y);
					this.graphics.RotateTransform(angle);
					bool across = Math.Abs(angle) > 45;
					SizeF size = across ? new SizeF(rect.Height, rect.Width) : rect.Size;
					this.graphics.DrawString(text, font, brush, new RectangleF(-size.Width / 2, -size.Height / 2, size.Width, size.Height), format);
					this.graphics.Restore(state);
				}
			}
			if(this.svgWriter != null)
			{
				float x = (format.Alignment == StringAlignment.Near) ? rect.X : (format.Alignment == StringAlignment.Far) ? rect.Right : rect.X + rect.Width / 2;
				float y = (format.LineAlignment == StringAlignment.Near) ? rect.Y + font.GetHeight(this.graphics) * 0.8F : (format.LineAlignment == StringAlignment.Far) ? rect.Bottom - font.GetHeight(this.graphics) * 0.2F : rect.Y + rect.Height / 2 + font.GetHeight(this.graphics) * 0.3F;
				this.svgWriter.WriteStartElement("text");
				WriteSvgNumber("x", x);
				WriteSvgNumber("y", y);
				this.svgWriter.WriteAttributeString("font-family", font.FontFamily.Name);
				WriteSvgNumber("font-size", font.SizeInPoints * 96F / 72F);
				if(font.Bold)
				{
					this.svgWriter.WriteAttributeString("font-weight", "bold");
				}
				this.svgWriter.WriteAttributeString("fill", SvgColor(color));
				this.svgWriter.WriteAttributeString("text-anchor", (format.Alignment == StringAlignment.Near) ? "start" : (format.Alignment == StringAlignment.Far) ? "end" : "middle");
				if(angle != 0)
				{
					this.svgWriter.WriteAttributeString("transform", string.Format(CultureInfo.InvariantCulture, "rotate({0} {1} {2})", angle, rect.X + rect.Width / 2, rect.Y + rect.Height / 2));
				}
				this.svgWriter.WriteString(text);
				this.svgWriter.WriteEndElement();
			}
		}

		/// <summary>
		/// Draws a data point label: its background box (when it has a background or border
		/// color) and its text, at a position given in percents, and records its hot region.
		/// </summary>
		internal void DrawPointLabelStringRel(CommonElements common, string text, Font font, SolidBrush brush, PointF position, StringFormat format, int angle, RectangleF backPosition, Color backColor, Color borderColor, int borderWidth, ChartDashStyle borderStyle, Series series, DataPoint point, int pointIndex)
		{
			if(!backPosition.IsEmpty && (!backColor.IsEmpty || !borderColor.IsEmpty))
			{
				FillRectangleRel(backPosition, backColor, borderColor, borderWidth, borderStyle);
			}
			RectangleF rect = backPosition.IsEmpty ? new RectangleF(position.X - 25, position.Y - 5, 50, 10) : backPosition;
			DrawStringRel(text, font, brush.Color, rect, format, angle);
			common.HotRegionsList.AddHotRegion(rect, point, ChartElementType.DataPointLabel, series, pointIndex);
		}

		#endregion

		#region Lines and rectangles

		/// <summary>
		/// Draws a line between two points given in percents.
		/// </summary>
		internal void DrawLineRel(Color color, int width, ChartDashStyle style, PointF first, PointF second)
		{
			if(color.IsEmpty || width <= 0 || style == ChartDashStyle.NotSet)
			{
				return;
			}
			PointF from = GetAbsolutePoint(first);
			PointF to = GetAbsolutePoint(second);
			using(Pen pen = new Pen(color, width))
			{
				pen.DashStyle = GetPenStyle(style);
				this.graphics.DrawLine(pen, from, to);
			}
			if(this.svgWriter != null)
			{
				this.svgWriter.WriteStartElement("line");
				WriteSvgNumber("x1", from.X);
				WriteSvgNumber("y1", from.Y);
				WriteSvgNumber("x2", to.X);
				WriteSvgNumber("y2", to.Y);
				WriteSvgStroke(color, width, style);
				this.svgWriter.WriteEndElement();
			}
		}

		/// <summary>
		/// Fills a rectangle given in percents and draws its border.
		/// </summary>
		internal void FillRectangleRel(RectangleF rectangle, Color backColor, Color borderColor, int borderWidth, ChartDashStyle borderStyle)
		{
			FillRectangle(rectangle, backColor, ChartHatchStyle.None, string.Empty, ChartImageWrapMode.Tile, Color.Empty, ChartImageAlign.TopLeft, GradientType.None, Color.Empty, borderColor, borderWidth, borderStyle, Color.Empty, 0, PenAlignment.Inset, BarDrawingStyle.Default, true);
		}

		/// <summary>
		/// Fills a rectangle given in percents: its shadow, its background (color, gradient,
		/// hatching or image), the shading of the bar drawing style, then its border.
		/// </summary>
		internal void FillRectangle(RectangleF rectF, Color backColor, ChartHatchStyle backHatchStyle, string backImage, ChartImageWrapMode backImageMode, Color backImageTranspColor, ChartImageAlign backImageAlign, GradientType backGradientType, Color backGradientEndColor, Color borderColor, int borderWidth, ChartDashStyle borderStyle, Color shadowColor, int shadowOffset, PenAlignment penAlignment, BarDrawingStyle barDrawingStyle, bool isVertical)
		{
			RectangleF rect = GetAbsoluteRectangle(rectF);
			if(rect.Width <= 0 || rect.Height <= 0)
			{
				return;
			}
			using(GraphicsPath path = new GraphicsPath())
			{
				path.AddRectangle(rect);
				if(shadowOffset != 0 && !shadowColor.IsEmpty)
				{
					using(GraphicsPath shadow = new GraphicsPath())
					{
						shadow.AddRectangle(new RectangleF(rect.X + shadowOffset, rect.Y + shadowOffset, rect.Width, rect.Height));
						FillPathAbs(shadow, shadowColor, ChartHatchStyle.None, GradientType.None, Color.Empty, Color.Empty, 0, ChartDashStyle.NotSet);
					}
				}
				FillPathAbs(path, backColor, backHatchStyle, backGradientType, backGradientEndColor, Color.Empty, 0, ChartDashStyle.NotSet);
				DrawBackImage(backImage, backImageMode, backImageTranspColor, backImageAlign, rect);
				DrawBarStyle(rect, barDrawingStyle, isVertical);
				if(borderWidth > 0 && !borderColor.IsEmpty && borderStyle != ChartDashStyle.NotSet)
				{
					using(Pen pen = new Pen(borderColor, borderWidth))
					{
						pen.DashStyle = GetPenStyle(borderStyle);
						pen.Alignment = penAlignment;
						this.graphics.DrawRectangle(pen, rect.X, rect.Y, rect.Width, rect.Height);
					}
					WriteSvgPath(path, Color.Empty, borderColor, borderWidth, borderStyle);
				}
			}
		}

		/// <summary>
		/// Fills a path in pixels with a color, gradient or hatching and draws its outline.
		/// </summary>
		internal void FillPathAbs(GraphicsPath path, Color backColor, ChartHatchStyle hatchStyle, GradientType gradientType, Color gradientEndColor, Color borderColor, int borderWidth, ChartDashStyle borderStyle)
		{
			if(!backColor.IsEmpty && backColor.A > 0)
			{
				RectangleF bounds = path.GetBounds();
				using(Brush brush = CreateBrush(bounds, backColor, hatchStyle, gradientType, gradientEndColor))
				{
					this.graphics.FillPath(brush, path);
				}
				WriteSvgPath(path, backColor, Color.Empty, 0, ChartDashStyle.NotSet);
			}
			if(borderWidth > 0 && !borderColor.IsEmpty && borderStyle != ChartDashStyle.NotSet)
			{
				using(Pen pen = new Pen(borderColor, borderWidth))
				{
					pen.DashStyle = GetPenStyle(borderStyle);
					this.graphics.DrawPath(pen, path);
				}
				WriteSvgPath(path, Color.Empty, borderColor, borderWidth, borderStyle);
			}
		}

		/// <summary>
		/// Brush of a background: a hatching, a gradient to the end color, or a plain color.
		/// </summary>
		private static Brush CreateBrush(RectangleF bounds, Color backColor, ChartHatchStyle hatchStyle, GradientType gradientType, Color gradientEndColor)
		{
			if(hatchStyle != ChartHatchStyle.None)
			{
				return new HatchBrush((HatchStyle)Enum.Parse(typeof(HatchStyle), hatchStyle.ToString()), gradientEndColor.IsEmpty ? Color.Black : gradientEndColor, backColor);
			}
			if(gradientType != GradientType.None && !gradientEndColor.IsEmpty && bounds.Width > 0 && bounds.Height > 0)
			{
				switch(gradientType)
				{
					case GradientType.LeftRight:
						return new LinearGradientBrush(bounds, backColor, gradientEndColor, LinearGradientMode.Horizontal);
					case GradientType.TopBottom:
						return new LinearGradientBrush(bounds, backColor, gradientEndColor, LinearGradientMode.Vertical);
					case GradientType.DiagonalLeft:
						return new LinearGradientBrush(bounds, backColor, gradientEndColor, LinearGradientMode.ForwardDiagonal);
					case GradientType.DiagonalRight:
						return new LinearGradientBrush(bounds, backColor, gradientEndColor, LinearGradientMode.BackwardDiagonal);
					default:
						LinearGradientBrush brush = new LinearGradientBrush(bounds, backColor, gradientEndColor, (gradientType == GradientType.VerticalCenter) ? LinearGradientMode.Vertical : LinearGradientMode.Horizontal);
						brush.SetBlendTriangularShape(0.5F);
						return brush;
				}
			}
			return new SolidBrush(backColor);
		}

		/// <summary>
		/// Brush of a gradient from the color to the end color across the rectangle.
		/// </summary>
		internal Brush GetGradientBrush(RectangleF rectangle, Color firstColor, Color secondColor, GradientType type)
		{
			return CreateBrush(rectangle, firstColor, ChartHatchStyle.None, type, secondColor);
		}

		/// <summary>
		/// Brush of a hatching in the fore color over the back color.
		/// </summary>
		internal Brush GetHatchBrush(ChartHatchStyle hatchStyle, Color backColor, Color foreColor)
		{
			return CreateBrush(RectangleF.Empty, backColor, hatchStyle, GradientType.None, foreColor);
		}

		/// <summary>
		/// Draws a background image (a named image, resource, address or file): tiled, scaled to
		/// the rectangle, or unscaled at its alignment; its transparent color is left out.
		/// </summary>
		private void DrawBackImage(string backImage, ChartImageWrapMode mode, Color transparentColor, ChartImageAlign align, RectangleF rect)
		{
			if(backImage == null || backImage.Length == 0)
			{
				return;
			}
			Image image = this.common.ImageProvider.GetImage(backImage);
			using(System.Drawing.Imaging.ImageAttributes attributes = new System.Drawing.Imaging.ImageAttributes())
			{
				if(!transparentColor.IsEmpty)
				{
					attributes.SetColorKey(transparentColor, transparentColor);
				}
				if(mode == ChartImageWrapMode.Tile)
				{
					using(TextureBrush brush = new TextureBrush(image, new Rectangle(0, 0, image.Width, image.Height), attributes))
					{
						// A brush made with image attributes takes their wrap mode, Clamp under Mono
						brush.WrapMode = WrapMode.Tile;
						this.graphics.FillRectangle(brush, rect);
					}
					return;
				}
				RectangleF target = rect;
				if(mode == ChartImageWrapMode.Unscaled)
				{
					string name = align.ToString();
					float x = name.EndsWith("Left") ? rect.X : name.EndsWith("Right") ? rect.Right - image.Width : rect.X + (rect.Width - image.Width) / 2;
					float y = name.StartsWith("Top") ? rect.Y : name.StartsWith("Bottom") ? rect.Bottom - image.Height : rect.Y + (rect.Height - image.Height) / 2;
					target = new RectangleF(x, y, image.Width, image.Height);
				}
				this.graphics.DrawImage(image, Rectangle.Round(target), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attributes);
			}
		}

		/// <summary>
		/// Shades a bar by its drawing style: a cylinder's highlight across it, a light-to-dark
		/// fade along it, an emboss edge, or a wedge's darker half.
		/// </summary>
		private void DrawBarStyle(RectangleF rect, BarDrawingStyle style, bool isVertical)
		{
			if(style == BarDrawingStyle.Default)
			{
				return;
			}
			LinearGradientMode across = isVertical ? LinearGradientMode.Horizontal : LinearGradientMode.Vertical;
			LinearGradientMode along = isVertical ? LinearGradientMode.Vertical : LinearGradientMode.Horizontal;
			RectangleF bounds = new RectangleF(rect.X - 1, rect.Y - 1, rect.Width + 2, rect.Height + 2);
			using(LinearGradientBrush brush = new LinearGradientBrush(bounds, Color.FromArgb(120, Color.White), Color.FromArgb(100, Color.Black), (style == BarDrawingStyle.LightToDark) ? along : across))
			{
				if(style == BarDrawingStyle.Cylinder)
				{
					brush.SetBlendTriangularShape(0.3F);
					brush.LinearColors = new Color[] { Color.FromArgb(100, Color.Black), Color.FromArgb(120, Color.White) };
				}
				RectangleF target = rect;
				if(style == BarDrawingStyle.Wedge)
				{
					target = isVertical ? new RectangleF(rect.X + rect.Width / 2, rect.Y, rect.Width / 2, rect.Height) : new RectangleF(rect.X, rect.Y + rect.Height / 2, rect.Width, rect.Height / 2);
				}
				else if(style == BarDrawingStyle.Emboss)
				{
					using(Pen light = new Pen(Color.FromArgb(150, Color.White), 2))
					using(Pen dark = new Pen(Color.FromArgb(150, Color.Black), 2))
					{
						this.graphics.DrawLines(light, new PointF[] { new PointF(rect.X + 1, rect.Bottom - 1), new PointF(rect.X + 1, rect.Y + 1), new PointF(rect.Right - 1, rect.Y + 1) });
						this.graphics.DrawLines(dark, new PointF[] { new PointF(rect.Right - 1, rect.Y + 1), new PointF(rect.Right - 1, rect.Bottom - 1), new PointF(rect.X + 1, rect.Bottom - 1) });
					}
					return;
				}
				this.graphics.FillRectangle(brush, target);
			}
		}

		/// <summary>
		/// Draws a marker centered on a point in pixels: its shadow, then the shape of the
		/// marker style (or the marker image) in its color, with its border.
		/// </summary>
		internal void DrawMarkerAbs(PointF point, MarkerStyle markerStyle, int markerSize, Color markerColor, Color markerBorderColor, int markerBorderSize, string markerImage, Color markerImageTranspColor, int shadowSize, Color shadowColor, RectangleF imageScaleRect, bool forceAntiAlias)
		{
			if(markerImage != null && markerImage.Length > 0)
			{
				Image image = this.common.ImageProvider.GetImage(markerImage);
				RectangleF target = imageScaleRect.IsEmpty ? new RectangleF(point.X - image.Width / 2F, point.Y - image.Height / 2F, image.Width, image.Height) : imageScaleRect;
				this.graphics.DrawImage(image, target);
				return;
			}
			if(markerStyle == MarkerStyle.None || markerSize <= 0)
			{
				return;
			}
			SmoothingMode smoothing = this.graphics.SmoothingMode;
			if(forceAntiAlias)
			{
				this.graphics.SmoothingMode = SmoothingMode.AntiAlias;
			}
			using(GraphicsPath path = CreateMarkerPath(point, markerStyle, markerSize))
			{
				if(shadowSize != 0 && !shadowColor.IsEmpty)
				{
					using(GraphicsPath shadow = (GraphicsPath)path.Clone())
					using(Matrix offset = new Matrix())
					{
						offset.Translate(shadowSize, shadowSize);
						shadow.Transform(offset);
						FillPathAbs(shadow, shadowColor, ChartHatchStyle.None, GradientType.None, Color.Empty, Color.Empty, 0, ChartDashStyle.NotSet);
					}
				}
				FillPathAbs(path, markerColor, ChartHatchStyle.None, GradientType.None, Color.Empty, markerBorderColor, markerBorderSize, ChartDashStyle.Solid);
			}
			this.graphics.SmoothingMode = smoothing;
		}

		/// <summary>
		/// Outline of a marker shape of the given size around a point.
		/// </summary>
		private static GraphicsPath CreateMarkerPath(PointF point, MarkerStyle style, int size)
		{
			GraphicsPath path = new GraphicsPath();
			float half = size / 2F;
			RectangleF rect = new RectangleF(point.X - half, point.Y - half, size, size);
			switch(style)
			{
				case MarkerStyle.Circle:
					path.AddEllipse(rect);
					break;
				case MarkerStyle.Diamond:
					path.AddPolygon(new PointF[] { new PointF(point.X, rect.Top), new PointF(rect.Right, point.Y), new PointF(point.X, rect.Bottom), new PointF(rect.Left, point.Y) });
					break;
				case MarkerStyle.Triangle:
					path.AddPolygon(new PointF[] { new PointF(point.X, rect.Top), new PointF(rect.Right, rect.Bottom), new PointF(rect.Left, rect.Bottom) });
					break;
				case MarkerStyle.Cross:
					float arm = size / 6F;
					path.AddPolygon(new PointF[] { new PointF(point.X - arm, rect.Top), new PointF(point.X + arm, rect.Top), new PointF(point.X + arm, point.Y - arm), new PointF(rect.Right, point.Y - arm), new PointF(rect.Right, point.Y + arm), new PointF(point.X + arm, point.Y + arm), new PointF(point.X + arm, rect.Bottom), new PointF(point.X - arm, rect.Bottom), new PointF(point.X - arm, point.Y + arm), new PointF(rect.Left, point.Y + arm), new PointF(rect.Left, point.Y - arm), new PointF(point.X - arm, point.Y - arm) });
					break;
				case MarkerStyle.Star4:
				case MarkerStyle.Star5:
				case MarkerStyle.Star6:
				case MarkerStyle.Star10:
					int corners = (style == MarkerStyle.Star4) ? 4 : (style == MarkerStyle.Star5) ? 5 : (style == MarkerStyle.Star6) ? 6 : 10;
					PointF[] star = new PointF[corners * 2];
					for(int index = 0; index < star.Length; index++)
					{
						double angle = Math.PI * index / corners - Math.PI / 2;
						float radius = (index % 2 == 0) ? half : half / 2.5F;
						star[index] = new PointF(point.X + (float)(radius * Math.Cos(angle)), point.Y + (float)(radius * Math.Sin(angle)));
					}
					path.AddPolygon(star);
					break;
				default:
					path.AddRectangle(rect);
					break;
			}
			return path;
		}

		/// <summary>
		/// Drawing style of a bar: its "DrawingStyle" custom attribute, or Default.
		/// </summary>
		internal static BarDrawingStyle GetBarDrawingStyle(DataPoint point)
		{
			string style = point["DrawingStyle"];
			if(style.Length == 0)
			{
				return BarDrawingStyle.Default;
			}
			return (BarDrawingStyle)Enum.Parse(typeof(BarDrawingStyle), style, true);
		}

		#endregion

		#region 3D

		/// <summary>
		/// Draws a bar of the 3D scene: the box over the rectangle (in percents) from the depth
		/// positionZ through positionZ + depth, projected by the area's matrix. The faces that
		/// look at the viewer are filled, lit by the light style; the outline of the box is
		/// returned when its path is asked for.
		/// </summary>
		internal GraphicsPath Draw3DBar(RectangleF position, float positionZ, float depth, Matrix3D matrix, LightStyle lightStyle, Color backColor, float topRightDarkening, float bottomLeftDarkening, ChartHatchStyle backHatchStyle, string backImage, ChartImageWrapMode backImageMode, Color backImageTranspColor, ChartImageAlign backImageAlign, GradientType backGradientType, Color backGradientEndColor, Color borderColor, int borderWidth, ChartDashStyle borderStyle, PenAlignment penAlignment, BarDrawingStyle barDrawingStyle, bool veticalOrientation, DrawingOperationType operationType)
		{
			Point3D[] corners = new Point3D[8];
			for(int index = 0; index < 8; index++)
			{
				corners[index] = new Point3D(
					(index & 1) == 0 ? position.Left : position.Right,
					(index & 2) == 0 ? position.Top : position.Bottom,
					(index & 4) == 0 ? positionZ + depth : positionZ);
			}
			matrix.TransformPoints(corners);
			PointF[] points = new PointF[8];
			for(int index = 0; index < 8; index++)
			{
				points[index] = GetAbsolutePoint(corners[index].PointF);
			}

			// Faces as corner indexes, each with the shading that the light gives it
			int[][] faces =
			{
				new int[] { 4, 5, 7, 6 },	// front
				new int[] { 0, 1, 3, 2 },	// back
				new int[] { 0, 1, 5, 4 },	// top
				new int[] { 2, 3, 7, 6 },	// bottom
				new int[] { 0, 2, 6, 4 },	// left
				new int[] { 1, 3, 7, 5 }	// right
			};
			float[] shading = (lightStyle == LightStyle.None) ? new float[] { 0, 0, 0, 0, 0, 0 } : new float[] { 0, -0.3F, 0.25F, -0.4F, -0.2F, -0.2F };
			GraphicsPath outline = new GraphicsPath();
			for(int face = 0; face < faces.Length; face++)
			{
				PointF[] polygon = new PointF[4];
				for(int corner = 0; corner < 4; corner++)
				{
					polygon[corner] = points[faces[face][corner]];
				}
				if(!IsFacingViewer(polygon, face))
				{
					continue;
				}
				using(GraphicsPath path = new GraphicsPath())
				{
					path.AddPolygon(polygon);
					if((operationType & DrawingOperationType.DrawElement) == DrawingOperationType.DrawElement)
					{
						FillPathAbs(path, ChangeColor(backColor, shading[face]), face == 0 ? backHatchStyle : ChartHatchStyle.None, face == 0 ? backGradientType : GradientType.None, backGradientEndColor, borderColor, borderWidth, borderStyle);
					}
					outline.AddPolygon(polygon);
				}
			}
			if((operationType & DrawingOperationType.CalcElementPath) == DrawingOperationType.CalcElementPath)
			{
				return outline;
			}
			outline.Dispose();
			return null;
		}

		/// <summary>
		/// True when a projected face of a box looks at the viewer: its corners turn the way
		/// that the face's side of the box turns when seen from outside.
		/// </summary>
		private static bool IsFacingViewer(PointF[] polygon, int face)
		{
			double area = 0;
			for(int index = 0; index < polygon.Length; index++)
			{
				PointF current = polygon[index];
				PointF next = polygon[(index + 1) % polygon.Length];
				area += current.X * next.Y - next.X * current.Y;
			}
			bool clockwise = area > 0;
			// Front, top and right faces list their corners clockwise as seen from outside
			bool outsideClockwise = face == 0 || face == 2 || face == 5;
			return Math.Abs(area) > 1e-3 && clockwise == outsideClockwise;
		}

		/// <summary>
		/// A color made lighter (positive amount) or darker (negative amount).
		/// </summary>
		private static Color ChangeColor(Color color, float amount)
		{
			if(amount == 0 || color.IsEmpty)
			{
				return color;
			}
			int target = (amount > 0) ? 255 : 0;
			float part = Math.Abs(amount);
			return Color.FromArgb(color.A, (int)(color.R + (target - color.R) * part), (int)(color.G + (target - color.G) * part), (int)(color.B + (target - color.B) * part));
		}

		#endregion

		#region SVG

		/// <summary>
		/// Starts writing the SVG document of the chart picture: every shape and text drawn from
		/// now on is also written to it.
		/// </summary>
		internal void StartSvg(XmlTextWriter writer, string documentTitle, bool resizable, bool preserveAspectRatio)
		{
			this.svgWriter = writer;
			writer.WriteStartDocument();
			writer.WriteStartElement("svg", "http://www.w3.org/2000/svg");
			writer.WriteAttributeString("version", "1.1");
			if(resizable)
			{
				writer.WriteAttributeString("width", "100%");
				writer.WriteAttributeString("height", "100%");
			}
			else
			{
				WriteSvgNumber("width", this.width);
				WriteSvgNumber("height", this.height);
			}
			writer.WriteAttributeString("viewBox", string.Format(CultureInfo.InvariantCulture, "0 0 {0} {1}", this.width, this.height));
			writer.WriteAttributeString("preserveAspectRatio", preserveAspectRatio ? "xMidYMid meet" : "none");
			if(documentTitle != null && documentTitle.Length > 0)
			{
				writer.WriteElementString("title", documentTitle);
			}
		}

		/// <summary>
		/// Ends the SVG document.
		/// </summary>
		internal void EndSvg()
		{
			if(this.svgWriter != null)
			{
				this.svgWriter.WriteEndElement();
				this.svgWriter.WriteEndDocument();
				this.svgWriter.Flush();
				this.svgWriter = null;
			}
		}

		/// <summary>
		/// Writes a path in pixels as an SVG path element.
		/// </summary>
		private void WriteSvgPath(GraphicsPath path, Color fill, Color stroke, int strokeWidth, ChartDashStyle strokeStyle)
		{
			if(this.svgWriter == null || path.PointCount == 0)
			{
				return;
			}
			System.Text.StringBuilder data = new System.Text.StringBuilder();
			PointF[] points = path.PathPoints;
			byte[] types = path.PathTypes;
			for(int index = 0; index < points.Length; index++)
			{
				int type = types[index] & 0x07;
				data.Append((type == 0) ? "M" : (type == 3) ? "C" : "L");
				data.AppendFormat(CultureInfo.InvariantCulture, "{0:0.##} {1:0.##} ", points[index].X, points[index].Y);
				if((types[index] & 0x80) != 0)
				{
					data.Append("Z ");
				}
			}
			this.svgWriter.WriteStartElement("path");
			this.svgWriter.WriteAttributeString("d", data.ToString().Trim());
			this.svgWriter.WriteAttributeString("fill", fill.IsEmpty ? "none" : SvgColor(fill));
			if(!fill.IsEmpty && fill.A < 255)
			{
				WriteSvgNumber("fill-opacity", fill.A / 255F);
			}
			if(!stroke.IsEmpty)
			{
				WriteSvgStroke(stroke, strokeWidth, strokeStyle);
			}
			this.svgWriter.WriteEndElement();
		}

		private void WriteSvgStroke(Color color, int width, ChartDashStyle style)
		{
			this.svgWriter.WriteAttributeString("stroke", SvgColor(color));
			WriteSvgNumber("stroke-width", width);
			if(style != ChartDashStyle.Solid)
			{
				this.svgWriter.WriteAttributeString("stroke-dasharray", (style == ChartDashStyle.Dot) ? "1 2" : "4 2");
			}
		}

		private void WriteSvgNumber(string name, float value)
		{
			this.svgWriter.WriteAttributeString(name, value.ToString("0.##", CultureInfo.InvariantCulture));
		}

		private static string SvgColor(Color color)
		{
			return string.Format(CultureInfo.InvariantCulture, "#{0:X2}{1:X2}{2:X2}", color.R, color.G, color.B);
		}

		#endregion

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
	}
}
