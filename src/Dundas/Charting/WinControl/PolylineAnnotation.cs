using System;
using System.ComponentModel;
using System.Drawing;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// An annotation that draws a line through path points.
	/// </summary>
	public class PolylineAnnotation : Annotation
	{
		#region Fields

		private AnnotationPathPointCollection pathPoints = new AnnotationPathPointCollection();

		#endregion

		#region Properties

		[Category("Appearance"), DefaultValue(LineAnchorCap.None), Description("Cap at the start of the line.")]
		public LineAnchorCap StartCap { get; set; } = LineAnchorCap.None;

		[Category("Appearance"), DefaultValue(LineAnchorCap.None), Description("Cap at the end of the line.")]
		public LineAnchorCap EndCap { get; set; } = LineAnchorCap.None;

		[Category("Editing"), DefaultValue(false), Description("Indicates that the path is drawn free hand.")]
		public bool FreeDrawPlacement { get; set; }

		[Category("Position"), Description("Points of the path."), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public AnnotationPathPointCollection PathPoints
		{
			get { return this.pathPoints; }
		}

		#endregion
	}
}
