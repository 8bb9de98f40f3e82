using System;
using System.ComponentModel;
using System.Drawing;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// An annotation that shows a text.
	/// </summary>
	public class TextAnnotation : Annotation
	{
		#region Properties

		[Category("Appearance"), DefaultValue(""), Description("Text of the annotation.")]
		public string Text { get; set; } = string.Empty;

		[Category("Appearance"), DefaultValue(false), Description("Indicates that the text may hold several lines.")]
		public bool Multiline { get; set; }

		#endregion
	}
}
