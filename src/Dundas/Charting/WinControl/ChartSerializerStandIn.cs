using System.ComponentModel;
using Dundas.Charting.WinControl.Utilities;

namespace Dundas.Charting.WinControl
{
	// Stand-in: the members of the chart's serializer that the toolbar and the context menu
	// read, until the serializer (written on another branch) takes their place.

	/// <summary>
	/// The chart's serializer, as far as the toolbar and the context menu read it.
	/// </summary>
	public class ChartSerializer
	{
		private bool isResetWhenDefault = false;

		/// <summary>
		/// Indicates that the serializer leaves out the elements that still have their
		/// default values.
		/// </summary>
		[DefaultValue(false), Description("Indicates that elements with default values are left out.")]
		public bool IsResetWhenDefault
		{
			get { return this.isResetWhenDefault; }
			set { this.isResetWhenDefault = value; }
		}
	}

	public partial class ChartPicture
	{
		#region Serialization state

		// What the serializer is doing: nothing, loading, saving or resetting
		internal SerializationStatus serializationStatus = SerializationStatus.None;

		// Serializer of the chart
		private ChartSerializer serializer = new ChartSerializer();

		/// <summary>
		/// Serializer of the chart.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ChartSerializer Serializer
		{
			get { return this.serializer; }
		}

		#endregion
	}
}
