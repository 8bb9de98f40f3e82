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

		#region Constructors

		public AnnotationGroup()
		{
			this.annotations.group = this;
		}

		#endregion

		#region Properties

		[Category("Misc"), Description("Annotations of the group."), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public AnnotationCollection Annotations
		{
			get { return this.annotations; }
		}

		#endregion

		#region Painting

		/// <summary>
		/// Paints the annotations of the group in their order, while the group is visible.
		/// </summary>
		internal override void Paint(ChartGraphics graph)
		{
			if(this.Visible)
			{
				this.annotations.Paint(graph);
			}
		}

		/// <summary>
		/// Gives the group and its annotations the common elements of the chart.
		/// </summary>
		internal override void SetCommon(CommonElements common)
		{
			base.SetCommon(common);
			foreach(Annotation annotation in this.annotations)
			{
				annotation.SetCommon(common);
			}
		}

		#endregion
	}
}
