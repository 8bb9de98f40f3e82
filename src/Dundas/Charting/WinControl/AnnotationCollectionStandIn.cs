using System.Collections;

namespace Dundas.Charting.WinControl
{
	// Stand-in: the part of the chart's annotations that the chart UI reads, until the
	// annotations are written.

	/// <summary>
	/// Annotations of the chart.
	/// </summary>
	public class AnnotationCollection : CollectionBase
	{
		// Annotation whose text is being edited; a right click opens no context menu then
		internal object editingAnnotation = null;
	}
}
