namespace Dundas.Charting.WinControl.Design
{
	/// <summary>
	/// Placement of the chart's title or legend in the smart-tag panel: the side it is docked
	/// to, then where along that side it stands.
	/// </summary>
	internal enum CustomPlacement
	{
		TopLeft,
		TopCenter,
		TopRight,
		BottomLeft,
		BottomCenter,
		BottomRight,
		LeftTop,
		LeftCenter,
		LeftBottom,
		RightTop,
		RightCenter,
		RightBottom
	}
}
