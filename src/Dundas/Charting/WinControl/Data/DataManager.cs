using System;
using System.Drawing;

namespace Dundas.Charting.WinControl.Data
{
	/// <summary>
	/// Data of the chart for the chart types: its series.
	/// </summary>
	internal class DataManager
	{
		// Chart of the series
		private Chart chart;

		internal DataManager(Chart chart)
		{
			this.chart = chart;
		}

		/// <summary>
		/// Series of the chart.
		/// </summary>
		internal SeriesCollection Series
		{
			get { return this.chart.Series; }
		}

		/// <summary>
		/// Gives the series that set no color one from the chart's palette, in order.
		/// </summary>
		internal void ApplyPaletteColors()
		{
			Color[] colors = ChartColorPalettes.GetColors(this.chart.Palette);
			int index = 0;
			foreach(Series series in this.chart.Series)
			{
				series.paletteColor = (colors.Length > 0) ? colors[index++ % colors.Length] : Color.Empty;
			}
		}
	}

	/// <summary>
	/// Colors of the palettes.
	/// </summary>
	internal static class ChartColorPalettes
	{
		private static readonly Color[] defaultColors = { Color.SteelBlue, Color.DarkOrange, Color.SeaGreen, Color.Firebrick, Color.MediumPurple, Color.Goldenrod, Color.Teal, Color.SlateGray };
		private static readonly Color[] pastelColors = { Color.LightSkyBlue, Color.PeachPuff, Color.PaleGreen, Color.LightPink, Color.Thistle, Color.LemonChiffon, Color.PaleTurquoise, Color.Gainsboro };
		private static readonly Color[] brightColors = { Color.Blue, Color.Red, Color.LimeGreen, Color.Gold, Color.Magenta, Color.DeepSkyBlue, Color.OrangeRed, Color.DarkViolet };
		private static readonly Color[] grayscaleColors = { Color.FromArgb(64, 64, 64), Color.FromArgb(160, 160, 160), Color.FromArgb(96, 96, 96), Color.FromArgb(192, 192, 192), Color.FromArgb(128, 128, 128), Color.FromArgb(32, 32, 32), Color.FromArgb(224, 224, 224), Color.FromArgb(112, 112, 112) };
		private static readonly Color[] earthTonesColors = { Color.Sienna, Color.OliveDrab, Color.Peru, Color.DarkKhaki, Color.SaddleBrown, Color.DarkSeaGreen, Color.Tan, Color.RosyBrown };

		/// <summary>
		/// Colors of a palette; None has none.
		/// </summary>
		internal static Color[] GetColors(ChartColorPalette palette)
		{
			switch(palette)
			{
				case ChartColorPalette.Default:
					return defaultColors;
				case ChartColorPalette.Pastel:
					return pastelColors;
				case ChartColorPalette.Bright:
					return brightColors;
				case ChartColorPalette.Grayscale:
					return grayscaleColors;
				case ChartColorPalette.EarthTones:
					return earthTonesColors;
			}
			return new Color[0];
		}
	}
}
