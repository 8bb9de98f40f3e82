using Dundas.Charting.WinControl.Utilities;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// The properties that the appearance page reads and writes on the chart elements, by the
	/// identifiers under which the serializer's property accessor finds them. An element
	/// that has no property of an identifier gives null, so the page tries the next one.
	/// </summary>
	internal enum ElementProperties : short
	{
		BackColor = (short)SerializableProperties.BackColor,
		BackGradientEndColor = (short)SerializableProperties.BackGradientEndColor,
		BackGradientType = (short)SerializableProperties.BackGradientType,
		BackHatchStyle = (short)SerializableProperties.BackHatchStyle,
		/// <summary>
		/// Color of a series (its fill, or its line) and the text color of a title.
		/// </summary>
		Color = (short)SerializableProperties.Color,
		/// <summary>
		/// Border of the chart.
		/// </summary>
		BorderLineColor = (short)SerializableProperties.BorderLineColor,
		BorderLineStyle = (short)SerializableProperties.BorderLineStyle,
		BorderLineWidth = (short)SerializableProperties.BorderLineWidth,
		/// <summary>
		/// Lines of the axes, grids and annotations.
		/// </summary>
		LineColor = (short)SerializableProperties.LineColor,
		LineStyle = (short)SerializableProperties.LineStyle,
		LineWidth = (short)SerializableProperties.LineWidth,
		/// <summary>
		/// Border of the legends, titles, chart areas and series.
		/// </summary>
		LegendBorderColor = (short)SerializableProperties.BorderColor,
		LegendBorderStyle = (short)SerializableProperties.BorderStyle,
		LegendBorderWidth = (short)SerializableProperties.BorderWidth,
		FontColor = (short)SerializableProperties.FontColor,
		TextColor = (short)SerializableProperties.TextColor,
		Font = (short)SerializableProperties.Font,
		TextFont = (short)SerializableProperties.TextFont,
		/// <summary>
		/// Font sizes fitted automatically: the legend's text.
		/// </summary>
		FontWidth = (short)SerializableProperties.AutoFitText,
		/// <summary>
		/// Font sizes fitted automatically: the axis labels.
		/// </summary>
		FontHeight = (short)SerializableProperties.LabelsAutoFit
	}
}
