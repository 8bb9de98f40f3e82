using System.Drawing;

namespace App.ChartStyling
{
	/// <summary>
	/// Base of the narrow border skins: sides half the standard width and a square outer
	/// shape, so that a side left out (width zero) meets the outer edge cleanly.
	/// </summary>
	internal abstract class NarrowBorderStyleBase : BorderStyleBase
	{
		#region Constructor

		public NarrowBorderStyleBase()
		{
			this.OuterCornerRadii = new float[] { 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F };
			this.TopLeftSize = new SizeF(this.BorderSize / 2F, this.BorderSize / 2F);
			this.BottomRightSize = new SizeF(this.BorderSize / 2F, this.BorderSize / 2F);
		}

		#endregion
	}
}
