using System;
using System.ComponentModel;
using System.Drawing;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// A title of the chart: a text docked to a side of the chart.
	/// </summary>
	public partial class Title : ChartElement
	{
		#region Fields

		private string name = string.Empty;
		private string text = string.Empty;
		private bool visible = true;
		private Docking docking = Docking.Top;
		private Font font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold);
		private Color color = Color.Black;

		#endregion

		#region Constructors

		public Title()
		{
		}

		public Title(string text) : this()
		{
			this.text = text;
		}

		#endregion

		#region Properties

		[Category("Misc"), Description("Title name.")]
		public string Name
		{
			get { return this.name; }
			set
			{
				this.name = value;
				this.Invalidate();
			}
		}

		[Category("Appearance"), DefaultValue(""), Description("Title text.")]
		public string Text
		{
			get { return this.text; }
			set
			{
				this.text = (value == null) ? string.Empty : value;
				this.Invalidate();
			}
		}

		[Category("Appearance"), DefaultValue(true), Description("Indicates that the title is shown.")]
		public bool Visible
		{
			get { return this.visible; }
			set
			{
				this.visible = value;
				this.Invalidate();
			}
		}

		[Category("Docking"), DefaultValue(Docking.Top), Description("Side of the chart that the title is docked to.")]
		public Docking Docking
		{
			get { return this.docking; }
			set
			{
				this.docking = value;
				this.Invalidate();
			}
		}

		[Category("Appearance"), Description("Title font.")]
		public Font Font
		{
			get { return this.font; }
			set
			{
				this.font = value;
				this.Invalidate();
			}
		}

		[Category("Appearance"), Description("Title color.")]
		public Color Color
		{
			get { return this.color; }
			set
			{
				this.color = value;
				this.Invalidate();
			}
		}

		#endregion

		#region Painting

		/// <summary>
		/// Place of the title along its side, as the property dialog sets its Alignment: near
		/// (left or top) for a Left alignment, far for a Right one, centred otherwise.
		/// </summary>
		internal StringAlignment GetSideAlignment()
		{
			string alignment = this.Alignment.ToString();
			return alignment.EndsWith("Left") ? StringAlignment.Near : alignment.EndsWith("Right") ? StringAlignment.Far : StringAlignment.Center;
		}

		/// <summary>
		/// Paints the title's background, border and shadow, then its text in its position,
		/// placed across it by its alignment and centred up and down.
		/// </summary>
		internal void Paint(ChartGraphics graph)
		{
			graph.FillRectangle(this.Position.ToRectangleF(), this.BackColor, this.BackHatchStyle, this.BackImage, this.BackImageMode, this.BackImageTranspColor, this.BackImageAlign, this.BackGradientType, this.BackGradientEndColor, this.BorderColor, this.BorderWidth, this.BorderStyle, this.ShadowColor, this.ShadowOffset, System.Drawing.Drawing2D.PenAlignment.Inset, BarDrawingStyle.Default, true);
			using(StringFormat format = new StringFormat())
			{
				format.Alignment = this.GetSideAlignment();
				format.LineAlignment = StringAlignment.Center;
				graph.DrawStringRel(this.text, this.font, this.color, this.Position.ToRectangleF(), format);
			}
			this.common.HotRegionsList.AddHotRegion(this.Position.ToRectangleF(), this, ChartElementType.Title, this);
		}

		#endregion
	}

	/// <summary>
	/// Border skin of the chart: a frame drawn around the chart picture.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class BorderSkinAttributes
	{
		// Common elements of the chart
		internal CommonElements common = null;

		// Element whose skin it is: the chart's or the toolbar's
		internal object parent = null;

		private BorderSkinStyle skinStyle = BorderSkinStyle.None;
		private Color pageColor = Color.White;
		private Color frameBackColor = Color.Gray;
		private Color frameBorderColor = Color.Black;
		private int frameBorderWidth = 1;

		[Category("Appearance"), DefaultValue(BorderSkinStyle.None), Description("Style of the border skin.")]
		public BorderSkinStyle SkinStyle
		{
			get { return this.skinStyle; }
			set
			{
				this.skinStyle = value;
				if(this.common != null)
				{
					this.common.Invalidate();
				}
			}
		}

		[Category("Appearance"), DefaultValue(typeof(Color), "White"), Description("Color of the page outside the frame.")]
		public Color PageColor
		{
			get { return this.pageColor; }
			set
			{
				this.pageColor = value;
				if(this.common != null)
				{
					this.common.Invalidate();
				}
			}
		}

		[Category("Appearance"), DefaultValue(typeof(Color), "Gray"), Description("Background color of the frame.")]
		public Color FrameBackColor
		{
			get { return this.frameBackColor; }
			set
			{
				this.frameBackColor = value;
				if(this.common != null)
				{
					this.common.Invalidate();
				}
			}
		}

		[Category("Appearance"), DefaultValue(typeof(Color), "Black"), Description("Color of the frame's outlines.")]
		public Color FrameBorderColor
		{
			get { return this.frameBorderColor; }
			set
			{
				this.frameBorderColor = value;
				if(this.common != null)
				{
					this.common.Invalidate();
				}
			}
		}

		[Category("Appearance"), DefaultValue(1), Description("Width of the frame's outlines in pixels.")]
		public int FrameBorderWidth
		{
			get { return this.frameBorderWidth; }
			set
			{
				this.frameBorderWidth = value;
				if(this.common != null)
				{
					this.common.Invalidate();
				}
			}
		}
	}
}
