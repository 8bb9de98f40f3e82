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
		public Annotation this[int index]
		{
			get { return (Annotation)this.List[index]; }
			set { this.List[index] = value; }
		}

		public void Add(Annotation annotation)
		{
			this.List.Add(annotation);
		}
	}
}
