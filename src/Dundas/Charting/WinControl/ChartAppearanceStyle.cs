using System;
using System.Drawing;

namespace Dundas.Charting.WinControl
{
	#region Appearance styles

	/// <summary>
	/// Appearance styles that the chart's property dialog and palette commands give the chart.
	/// </summary>
	public enum ChartAppearanceStyle
	{
		/// <summary>
		/// No style: the chart keeps its appearance.
		/// </summary>
		None,

		/// <summary>
		/// The default appearance of the chart.
		/// </summary>
		Current
	}

	/// <summary>
	/// Gives a chart an appearance style, and draws the image of a style.
	/// </summary>
	internal static class ChartAppearanceStyleHelper
	{
		#region Fields

		// Properties that the default appearance resets, and those that it keeps: the names,
		// sizes, data and legend items stay
		private const string styleContent = "*.Back*, *.Border*, *.Line*, *.Palette, *.Font*, *.Color, *.Shadow*, *.MarkerColor, *.MarkerBorderColor, *.FontColor";
		private const string keptContent = "Chart.Width, Chart.Height, Chart.Size, Chart.UI, ChartUI.*, DataPoint.*, *.Legends, *.CustomItems, *.Name";

		#endregion

		#region Methods

		/// <summary>
		/// Gives the chart the appearance of the style: Current resets the colors,
		/// backgrounds, borders, lines, fonts and shadows of the chart and its elements to
		/// their defaults; None leaves the chart as it is.
		/// </summary>
		/// <param name="chart">Chart to style.</param>
		/// <param name="style">Appearance style.</param>
		internal static void ApplyStyle(Chart chart, ChartAppearanceStyle style)
		{
			if(style != ChartAppearanceStyle.Current)
			{
				return;
			}
			ChartSerializer serializer = chart.Serializer;
			string serializableContent = serializer.SerializableContent;
			string nonSerializableContent = serializer.NonSerializableContent;
			serializer.SerializableContent = styleContent;
			serializer.NonSerializableContent = keptContent;
			try
			{
				serializer.Reset();
			}
			finally
			{
				serializer.SerializableContent = serializableContent;
				serializer.NonSerializableContent = nonSerializableContent;
			}
		}

		/// <summary>
		/// Image (16 x 12) of a sample column chart in the style; the sample starts from the
		/// palette of the chart given.
		/// </summary>
		/// <param name="chart">Chart whose palette the sample takes, or null.</param>
		/// <param name="style">Appearance style.</param>
		/// <returns>Image of the style.</returns>
		internal static Image GetStyleImage(Chart chart, ChartAppearanceStyle style)
		{
			using(Chart sample = new Chart())
			{
				sample.Size = new Size(64, 48);
				sample.ChartAreas.Add("Default");
				Series series = sample.Series.Add("Sample");
				series.Type = SeriesChartType.StackedColumn;
				series.Points.AddY(3);
				series.Points.AddY(5);
				series.Points.AddY(2);
				if(chart != null)
				{
					sample.Palette = chart.Palette;
				}
				ApplyStyle(sample, style);
				using(Bitmap picture = sample.GetImage())
				{
					return new Bitmap(picture, 16, 12);
				}
			}
		}

		#endregion
	}

	#endregion
}
