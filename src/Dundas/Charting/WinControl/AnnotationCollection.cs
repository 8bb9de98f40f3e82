using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// Annotations of the chart or of an annotation group, in painting order: the last is
	/// painted over the others.
	/// </summary>
	public class AnnotationCollection : CollectionBase
	{
		#region Fields

		// Annotation that is placed with the mouse or whose text is edited; a right click opens
		// no context menu then
		internal Annotation editingAnnotation = null;

		// Common elements of the chart whose annotations these are
		internal CommonElements common = null;

		// Group whose annotations these are, or null
		internal AnnotationGroup group = null;

		// Set while an annotation is moved inside the collection
		private bool moving = false;

		#endregion

		#region Properties

		public Annotation this[int index]
		{
			get { return (Annotation)this.List[index]; }
			set { this.List[index] = value; }
		}

		/// <summary>
		/// Common elements of the chart that holds the annotations: the chart's, or the
		/// group's.
		/// </summary>
		private CommonElements Common
		{
			get { return (this.group != null) ? this.group.common : this.common; }
		}

		#endregion

		#region Methods

		public void Add(Annotation annotation)
		{
			this.List.Add(annotation);
		}

		/// <summary>
		/// Removes the annotation from the collection, or from the group in the collection
		/// that holds it.
		/// </summary>
		public void Remove(Annotation annotation)
		{
			if(this.List.Contains(annotation))
			{
				this.List.Remove(annotation);
			}
			else if(annotation.ownerCollection != null && annotation.ownerCollection.group != null && this.Contains(annotation.ownerCollection.group))
			{
				annotation.ownerCollection.Remove(annotation);
			}
		}

		/// <summary>
		/// True when the annotation is in the collection or in a group in it.
		/// </summary>
		private bool Contains(Annotation annotation)
		{
			foreach(Annotation item in this.List)
			{
				if(item == annotation || (item is AnnotationGroup && ((AnnotationGroup)item).Annotations.Contains(annotation)))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Moves an annotation of the collection to an index, which changes its painting
		/// order; the chart repaints.
		/// </summary>
		internal void Move(Annotation annotation, int index)
		{
			this.moving = true;
			try
			{
				this.List.Remove(annotation);
				this.List.Insert(index, annotation);
			}
			finally
			{
				this.moving = false;
			}
			this.Invalidate();
		}

		/// <summary>
		/// Paints the annotations in their order.
		/// </summary>
		internal void Paint(ChartGraphics graph)
		{
			foreach(Annotation annotation in this.List)
			{
				annotation.Paint(graph);
			}
		}

		/// <summary>
		/// Repaints the chart that holds the annotations.
		/// </summary>
		private void Invalidate()
		{
			if(this.Common != null)
			{
				this.Common.Invalidate();
			}
		}

		#endregion

		#region Collection changes

		/// <summary>
		/// An annotation added belongs to the collection and to its chart.
		/// </summary>
		protected override void OnInsertComplete(int index, object value)
		{
			Annotation annotation = (Annotation)value;
			annotation.ownerCollection = this;
			annotation.SetCommon(this.Common);
			if(!this.moving)
			{
				this.Invalidate();
			}
		}

		/// <summary>
		/// An annotation removed stops being placed or edited and leaves the chart.
		/// </summary>
		protected override void OnRemoveComplete(int index, object value)
		{
			if(!this.moving)
			{
				this.Detach((Annotation)value);
				this.Invalidate();
			}
		}

		/// <summary>
		/// An annotation replaced leaves the chart, the new one joins it.
		/// </summary>
		protected override void OnSetComplete(int index, object oldValue, object newValue)
		{
			this.Detach((Annotation)oldValue);
			this.OnInsertComplete(index, newValue);
		}

		/// <summary>
		/// The annotations cleared leave the chart.
		/// </summary>
		protected override void OnClear()
		{
			foreach(Annotation annotation in this.List)
			{
				this.Detach(annotation);
			}
		}

		protected override void OnClearComplete()
		{
			this.Invalidate();
		}

		/// <summary>
		/// Takes an annotation out of the chart: its placement or text editing ends without
		/// its events.
		/// </summary>
		private void Detach(Annotation annotation)
		{
			Chart chart = annotation.GetChart();
			if(chart != null && chart.Annotations.editingAnnotation == annotation)
			{
				chart.Annotations.editingAnnotation = null;
			}
			annotation.placing = false;
			annotation.placementPressed = false;
			if(annotation is TextAnnotation)
			{
				((TextAnnotation)annotation).CloseTextBox();
			}
			annotation.ownerCollection = null;
			annotation.SetCommon(null);
		}

		#endregion

		#region Mouse

		/// <summary>
		/// A mouse press on the chart goes to the annotation being placed.
		/// </summary>
		internal void OnMouseDown(MouseEventArgs e)
		{
			if(this.editingAnnotation != null && this.editingAnnotation.placing)
			{
				this.editingAnnotation.PlacementMouseDown(this.GetRelativePoint(e), e.Button, e.Clicks);
			}
		}

		/// <summary>
		/// A mouse move on the chart goes to the annotation being placed.
		/// </summary>
		internal void OnMouseMove(MouseEventArgs e)
		{
			if(this.editingAnnotation != null && this.editingAnnotation.placing)
			{
				this.editingAnnotation.PlacementMouseMove(this.GetRelativePoint(e));
			}
		}

		/// <summary>
		/// A mouse release on the chart goes to the annotation being placed.
		/// </summary>
		internal void OnMouseUp(MouseEventArgs e)
		{
			if(this.editingAnnotation != null && this.editingAnnotation.placing)
			{
				this.editingAnnotation.PlacementMouseUp(this.GetRelativePoint(e));
			}
		}

		/// <summary>
		/// Mouse position in percents of the chart picture.
		/// </summary>
		private PointF GetRelativePoint(MouseEventArgs e)
		{
			ChartPicture chart = this.Common.ChartPicture;
			return new PointF(e.X * 100F / (chart.Width - 1), e.Y * 100F / (chart.Height - 1));
		}

		#endregion
	}
}
