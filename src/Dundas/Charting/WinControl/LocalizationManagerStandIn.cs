namespace Dundas.Charting.WinControl
{
	// Stand-in: the localization manager as far as the chart UI makes it, until
	// LocalizationManager.cs comes into the build with the property dialog.

	/// <summary>
	/// Localization of the chart UI's dialogs.
	/// </summary>
	public class LocalizationManager
	{
		// Chart UI whose dialogs are localized
		private ChartUI chartUI;

		/// <summary>
		/// Localization manager of the chart UI.
		/// </summary>
		public LocalizationManager(ChartUI chartUI)
		{
			this.chartUI = chartUI;
		}
	}
}
