using System;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// The chart picture's parts for the property dialog.
	/// </summary>
	public partial class ChartPicture
	{
		#region Property dialog methods

		/// <summary>
		/// Name of the font family that the chart's texts have by default.
		/// </summary>
		internal static string GetDefaultFontFamilyName()
		{
			return "Microsoft Sans Serif";
		}

		#endregion
	}
}
