using System;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// A value that an animation moves to its end value.
	/// </summary>
	public class ValueA
	{
		private float endValue = 0;

		public float EndValue
		{
			get { return this.endValue; }
			set { this.endValue = value; }
		}
	}
}
