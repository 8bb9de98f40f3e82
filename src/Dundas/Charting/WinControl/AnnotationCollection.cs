using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// Annotations of the chart or of an annotation group.
	/// </summary>
	public class AnnotationCollection : CollectionBase
	{
		// Annotation whose text is being edited; a right click opens no context menu then
		internal object editingAnnotation = null;

		public Annotation this[int index]
		{
			get { return (Annotation)this.List[index]; }
			set { this.List[index] = value; }
		}

		public void Add(Annotation annotation)
		{
			this.List.Add(annotation);
		}

		public void Remove(Annotation annotation)
		{
			this.List.Remove(annotation);
		}
	}
}
