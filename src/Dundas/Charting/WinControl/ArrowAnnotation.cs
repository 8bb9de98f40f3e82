using System;
using System.ComponentModel;
using System.Drawing;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// An annotation that draws an arrow.
	/// </summary>
	public class ArrowAnnotation : Annotation
	{
		#region Constructors

		public ArrowAnnotation()
		{
			this.AnchorAlignment = ContentAlignment.TopLeft;
		}

		#endregion

		#region Properties

		[Category("Appearance"), DefaultValue(ArrowStyle.Simple), Description("Shape of the arrow.")]
		public ArrowStyle ArrowStyle { get; set; } = ArrowStyle.Simple;

		[Category("Appearance"), DefaultValue(5), Description("Size of the arrow head.")]
		public int ArrowSize { get; set; } = 5;

		#endregion
	}
}
