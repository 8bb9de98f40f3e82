using System;
using System.Drawing;
using Dundas.Charting.WinControl.Data;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// Appearance styles that the chart's palette commands and the property dialog apply:
	/// each names the color palette of the same name; Current keeps the chart as it is.
	/// </summary>
	public enum ChartAppearanceStyle
	{
		/// <summary>
		/// The chart's own appearance, unchanged.
		/// </summary>
		Current,
		/// <summary>
		/// No palette: only the colors that the series set.
		/// </summary>
		None,
		/// <summary>
		/// The pastel palette.
		/// </summary>
		Pastel,
		/// <summary>
		/// The bright palette.
		/// </summary>
		Bright,
		/// <summary>
		/// The grayscale palette.
		/// </summary>
		Grayscale,
		/// <summary>
		/// The earth tones palette.
		/// </summary>
		EarthTones
	}

	/// <summary>
	/// Applies an appearance style to a chart and draws its preview.
	/// </summary>
	internal static class ChartAppearanceStyleHelper
	{
		#region Methods

		/// <summary>
		/// Gives the chart the palette of the style and takes the series' own colors away, so
		/// that the palette colors the series; Current leaves the chart as it is.
		/// </summary>
		internal static void ApplyStyle(Chart chart, ChartAppearanceStyle style)
		{
			if(style == ChartAppearanceStyle.Current)
			{
				return;
			}
			chart.Palette = GetPalette(chart, style);
			foreach(Series series in chart.Series)
			{
				series.Color = Color.Empty;
			}
		}

		/// <summary>
		/// A 16 x 16 preview of the style: stripes of the first colors of its palette (of the
		/// chart's palette for Current, the default palette without a chart).
		/// </summary>
		internal static Image GetStyleImage(Chart chart, ChartAppearanceStyle style)
		{
			Color[] colors = ChartColorPalettes.GetColors(GetPalette(chart, style));
			Bitmap image = new Bitmap(16, 16);
			using(Graphics graphics = Graphics.FromImage(image))
			{
				for(int index = 0; index < 4 && colors.Length > 0; index++)
				{
					using(Brush brush = new SolidBrush(colors[index % colors.Length]))
					{
						graphics.FillRectangle(brush, index * 4, 0, 4, 16);
					}
				}
				graphics.DrawRectangle(Pens.Gray, 0, 0, 15, 15);
			}
			return image;
		}

		/// <summary>
		/// Palette of the style: the palette of the same name, or the chart's own (the default
		/// palette without a chart) for Current.
		/// </summary>
		private static ChartColorPalette GetPalette(Chart chart, ChartAppearanceStyle style)
		{
			if(style == ChartAppearanceStyle.Current)
			{
				return (chart != null) ? chart.Palette : ChartColorPalette.Default;
			}
			return (ChartColorPalette)Enum.Parse(typeof(ChartColorPalette), style.ToString());
		}

		#endregion
	}
}
