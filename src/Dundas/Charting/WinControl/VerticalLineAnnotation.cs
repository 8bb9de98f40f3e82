using System;
using System.ComponentModel;
using System.Drawing;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// A vertical line annotation.
	/// </summary>
	public class VerticalLineAnnotation : LineAnnotation
	{
		#region Position

		/// <summary>
		/// A vertical line has no width.
		/// </summary>
		internal override SizeF ConstrainSize(SizeF size)
		{
			return new SizeF(0, size.Height);
		}

		#endregion
	}
}
