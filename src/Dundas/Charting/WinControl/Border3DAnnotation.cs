using System;
using System.ComponentModel;
using System.Drawing;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// A text annotation in a border skin frame.
	/// </summary>
	public class Border3DAnnotation : RectangleAnnotation
	{
		#region Properties

		[Category("Appearance"), Description("Border skin of the annotation."), TypeConverter(typeof(ExpandableObjectConverter))]
		public BorderSkinAttributes BorderSkin { get; set; } = new BorderSkinAttributes();

		#endregion
	}
}
