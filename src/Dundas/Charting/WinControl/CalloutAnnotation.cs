using System;
using System.ComponentModel;
using System.Drawing;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// A text annotation in a callout shape that points to its anchor.
	/// </summary>
	public class CalloutAnnotation : TextAnnotation
	{
		#region Constructors

		public CalloutAnnotation()
		{
			this.AnchorOffsetX = 3.0;
			this.AnchorOffsetY = 3.0;
			this.AnchorAlignment = ContentAlignment.BottomLeft;
		}

		#endregion

		#region Properties

		[Category("Appearance"), DefaultValue(CalloutStyle.Rectangle), Description("Shape of the callout.")]
		public CalloutStyle CalloutStyle { get; set; } = CalloutStyle.Rectangle;

		[Category("Appearance"), DefaultValue(LineAnchorCap.Arrow), Description("Cap of the line at the anchor.")]
		public LineAnchorCap CalloutAnchorCap { get; set; } = LineAnchorCap.Arrow;

		#endregion
	}
}
