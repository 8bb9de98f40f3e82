/*
 * Adds the settings of a shown image to the base annotation: its name, how it fills the annotation
 * (scaled by default) and a color drawn as transparent (empty by default). The properties only
 * store values.
 */
using System;
using System.ComponentModel;
using System.Drawing;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// An annotation that shows an image.
	/// </summary>
	public class ImageAnnotation : Annotation
	{
		#region Properties

		[Category("Image"), DefaultValue(""), Description("Name of the image.")]
		public string Image { get; set; } = string.Empty;

		[Category("Image"), DefaultValue(ChartImageWrapMode.Scaled), Description("How the image fills the annotation.")]
		public ChartImageWrapMode ImageMode { get; set; } = ChartImageWrapMode.Scaled;

		[Category("Image"), Description("Color of the image drawn as transparent.")]
		public Color ImageTranspColor { get; set; } = Color.Empty;

		#endregion
	}
}
