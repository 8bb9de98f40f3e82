namespace Dundas.Charting.WinControl.Utilities
{
	/// <summary>
	/// Places of a point label around its point: the values of the "LabelStyle" custom
	/// attribute.
	/// </summary>
	public enum LabelAlignmentAttribute
	{
		/// <summary>
		/// The label is placed where it fits.
		/// </summary>
		Auto,
		Top,
		Bottom,
		Right,
		Left,
		TopLeft,
		TopRight,
		BottomLeft,
		BottomRight,
		Center
	}
}
