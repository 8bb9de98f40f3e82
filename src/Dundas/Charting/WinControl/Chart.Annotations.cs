using System;
using System.ComponentModel;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// The chart's annotation events.
	/// </summary>
	public partial class Chart
	{
		#region Annotation events

		/// <summary>
		/// Handler of the AnnotationPlaced event; the sender is the annotation.
		/// </summary>
		public delegate void AnnotationPlacedEventHandler(object sender, EventArgs e);

		/// <summary>
		/// Handler of the AnnotationTextChanged event; the sender is the annotation.
		/// </summary>
		public delegate void AnnotationTextChangedEventHandler(object sender, EventArgs e);

		/// <summary>
		/// Raised when an annotation placed with the mouse has been placed.
		/// </summary>
		[Category("Annotations"), Description("Raised when an annotation has been placed with the mouse.")]
		public event AnnotationPlacedEventHandler AnnotationPlaced;

		/// <summary>
		/// Raised when the user has typed the text of an annotation.
		/// </summary>
		[Category("Annotations"), Description("Raised when the text of an annotation has been edited.")]
		public event AnnotationTextChangedEventHandler AnnotationTextChanged;

		/// <summary>
		/// Raises the AnnotationPlaced event.
		/// </summary>
		internal void OnAnnotationPlaced(Annotation annotation)
		{
			if(this.AnnotationPlaced != null)
			{
				this.AnnotationPlaced(annotation, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Raises the AnnotationTextChanged event.
		/// </summary>
		internal void OnAnnotationTextChanged(Annotation annotation)
		{
			if(this.AnnotationTextChanged != null)
			{
				this.AnnotationTextChanged(annotation, EventArgs.Empty);
			}
		}

		#endregion
	}
}
