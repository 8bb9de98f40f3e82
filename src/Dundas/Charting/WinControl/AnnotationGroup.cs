using System;
using System.ComponentModel;
using System.Drawing;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// An annotation that groups other annotations.
	/// </summary>
	public class AnnotationGroup : Annotation
	{
		#region Fields

		private AnnotationCollection annotations = new AnnotationCollection();

		#endregion

		#region Properties

		[Category("Misc"), Description("Annotations of the group."), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public AnnotationCollection Annotations
		{
			get { return this.annotations; }
		}

		#endregion
	}
}
