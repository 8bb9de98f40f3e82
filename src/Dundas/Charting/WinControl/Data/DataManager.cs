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
			}
			return new Color[0];
		}
	}
}
