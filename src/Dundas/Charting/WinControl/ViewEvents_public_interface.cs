namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// Event delegate used by the Chart View events.
	/// </summary>
	public delegate void ViewEventHandler( object sender, ViewEventArgs e );
}
