using System;
using System.ComponentModel;
using System.Drawing;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// An annotation that draws a line.
	/// </summary>
	public class LineAnnotation : Annotation
	{
		#region Constructors

		public LineAnnotation()
		{
			this.AnchorAlignment = ContentAlignment.TopLeft;
		}

		#endregion

		#region Properties

		[Category("Appearance"), DefaultValue(false), Description("Indicates that the line runs across the whole plotting area.")]
		public bool DrawInfinitive { get; set; }

		[Category("Appearance"), DefaultValue(LineAnchorCap.None), Description("Cap at the start of the line.")]
		public LineAnchorCap StartCap { get; set; } = LineAnchorCap.None;

		[Category("Appearance"), DefaultValue(LineAnchorCap.None), Description("Cap at the end of the line.")]
		public LineAnchorCap EndCap { get; set; } = LineAnchorCap.None;

		#endregion
	}
}
