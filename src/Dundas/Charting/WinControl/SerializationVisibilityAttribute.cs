using System;

namespace Dundas.Charting.WinControl.Utilities
{
	/// <summary>
	/// Tells the chart serializer how a property is written: hidden, as an attribute or as an
	/// element.
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
	public sealed class SerializationVisibilityAttribute : Attribute
	{
		private SerializationVisibility visibility;

		public SerializationVisibilityAttribute(SerializationVisibility visibility)
		{
			this.visibility = visibility;
		}

		public SerializationVisibility Visibility
		{
			get { return this.visibility; }
		}
	}
}

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// Converter of the chart picture to clipboard formats.
	/// </summary>
	internal class ChartPictureConverter
	{
		// Set while the chart is painted into a metafile for the clipboard
		internal static bool isClipboadFormatMetaFile = false;
	}
}
