namespace Dundas.Charting.WinControl.ChartTypes
{
	/// <summary>
	/// Places of the point labels of a funnel or pyramid series: the "FunnelLabelStyle" and
	/// "PyramidLabelStyle" custom attributes.
	/// </summary>
	internal enum FunnelLabelStyle
	{
		/// <summary>
		/// Inside is value zero and so is the default label style.
		/// </summary>
		Inside,
		Outside,
		Disabled
	}
}
