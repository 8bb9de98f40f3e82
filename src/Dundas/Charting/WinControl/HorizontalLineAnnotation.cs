using System;
using System.ComponentModel;
using System.Drawing;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// A horizontal line annotation.
	/// </summary>
	public class HorizontalLineAnnotation : LineAnnotation
	{
		#region Position

		/// <summary>
		/// A horizontal line has no height.
		/// </summary>
		internal override SizeF ConstrainSize(SizeF size)
		{
			return new SizeF(size.Width, 0);
		}

		#endregion
	}
}
