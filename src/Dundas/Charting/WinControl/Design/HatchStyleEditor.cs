namespace Dundas.Charting.WinControl.Design{
	using System.ComponentModel;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Drawing.Design;
	using System.Reflection;

	/// <summary>
	/// Provides a UI editor to select hatch styles.
	/// </summary>
	public class HatchStyleEditor : UITypeEditor
	{
		/// <summary>
		/// Indicates if Paint method is supported/called.
		/// </summary>
		public override bool GetPaintValueSupported(ITypeDescriptorContext context)
		{
			return true;
		}
		
		/// <summary>
		/// Chart graphics object used to draw the hatch.
		/// </summary>
		ChartGraphics	graph = null;

		/// <summary>
		/// Draw the image.
		/// </summary>
		public override void PaintValue(PaintValueEventArgs e)
		{
			if(e.Value is ChartHatchStyle)
			{
				// Created once and reused across paints; only the Graphics target is swapped for
				// each call.
				if(graph == null)
				{
					graph = new ChartGraphics(null);
				}
				graph.Graphics = e.Graphics;

				// Get background color for hatching
				Color backColor = Color.Black;
				Color foreColor = Color.White;
				// Without a context instance the black and white defaults are used.
				if(e.Context != null && e.Context.Instance != null)
				{
					// First try to read BackColor property
					PropertyInfo backInfo = e.Context.Instance.GetType().GetProperty("BackColor");
					if(backInfo != null)
					{
						backColor = (Color)backInfo.GetValue(e.Context.Instance,null);
					}
					else
					{
						backInfo = e.Context.Instance.GetType().GetProperty("BackDesignColor");
						if(backInfo != null)
						{
							backColor = (Color)backInfo.GetValue(e.Context.Instance,null);
						}
						else
						{
							backInfo = e.Context.Instance.GetType().GetProperty("BackColor");
							if(backInfo != null)
							{
								backColor = (Color)backInfo.GetValue(e.Context.Instance,null);
							}
						}
					}

					// Try to read HatchBackColor property
					backInfo = e.Context.Instance.GetType().GetProperty("HatchBackColor");
					if(backInfo != null)
					{
						foreColor = (Color)backInfo.GetValue(e.Context.Instance,null);
					}
					else
					{
						backInfo = e.Context.Instance.GetType().GetProperty("BackHatchDesignColor");
						if(backInfo != null)
						{
							foreColor = (Color)backInfo.GetValue(e.Context.Instance,null);
						}
					}
				}

				// Use default colors when no background color is specified
				if(backColor == Color.Empty)
				{
					backColor = Color.Black;
				}
				if(foreColor == Color.Empty)
				{
					foreColor = Color.White;
				}
				if(backColor == foreColor)
				{
					// When both colors match the pattern would be invisible, so the fore color
					// rotates the back color's channels into a new color. For example, back
					// (10,20,30) gives fore (30,10,20); gray shades stay equal and still match.
					foreColor = Color.FromArgb(backColor.B, backColor.R, backColor.G);
				}

                // None paints nothing, leaving the preview box empty.
                if ((ChartHatchStyle)e.Value != ChartHatchStyle.None)
				{
					Brush hatchBrush = graph.GetHatchBrush((ChartHatchStyle)e.Value,
						backColor,
						foreColor);
					e.Graphics.FillRectangle(hatchBrush, e.Bounds);
					// Each paint creates a new brush, so it is released right after filling.
					hatchBrush.Dispose();
				}
			}
		}
	}
}
