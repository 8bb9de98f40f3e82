using System;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// Tells the chart serializer how a property is written: hidden, as an attribute or as an
	/// element.
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
	public sealed class SerializationVisibilityAttribute : Attribute
	{
		private Utilities.SerializationVisibility visibility;

		public SerializationVisibilityAttribute(Utilities.SerializationVisibility visibility)
		{
			this.visibility = visibility;
		}

		public Utilities.SerializationVisibility Visibility
		{
			get { return this.visibility; }
		}
	}

	/// <summary>
	/// Converter of the chart picture to clipboard formats.
	/// </summary>
	internal class ChartPictureConverter
	{
		// Set while the chart is painted into a metafile for the clipboard
		internal static bool isClipboadFormatMetaFile = false;
	}
}
