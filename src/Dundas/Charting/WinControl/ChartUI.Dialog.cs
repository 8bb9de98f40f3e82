using System;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// The chart UI's parts for its property dialog: the texts of the dialog.
	/// </summary>
	public partial class ChartUI
	{
		#region Property dialog texts

		/// <summary>
		/// Texts of the property dialog, from the chart UI strings: the names of the elements
		/// that the dialog's caption shows.
		/// </summary>
		internal static class SR
		{
			internal static string Sentence_ThisChart { get { return GetStringRes("Sentence_ThisChart"); } }
			internal static string Sentence_ThisChartArea { get { return GetStringRes("Sentence_ThisChartArea"); } }
			internal static string Sentence_ThisLegend { get { return GetStringRes("Sentence_ThisLegend"); } }
			internal static string Sentence_ThisTitle { get { return GetStringRes("Sentence_ThisTitle"); } }
			internal static string Sentence_ThisAnnotation { get { return GetStringRes("Sentence_ThisAnnotation"); } }
			internal static string Sentence_ThisSeries { get { return GetStringRes("Sentence_ThisSeries"); } }
			internal static string Sentence_ThisAxis { get { return GetStringRes("Sentence_ThisAxis"); } }
			internal static string Sentence_ThisAxisGrid { get { return GetStringRes("Sentence_ThisAxisGrid"); } }
		}

		#endregion
	}
}
