using System;
using System.Collections;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// The CommandElementCollection is a collection of objects that
	/// implement the <see href="T_Dundas_Charting_WinControl_CommandElement">CommandElement</see> class.
	/// The CommandElement class implements all the functionality that a 
	/// class should have to be able to react to CommandMessage messages.
	/// <seealso href="T_Dundas_Charting_WinControl_CommandMessage">CommandMessage enumeration</seealso>
	/// </summary>
	[System.ComponentModel.ListBindable(false)]
	public class CommandElementCollection :
		System.Collections.CollectionBase,
		IDisposable,
		IChartElementWithMigration
	{
		/// <summary>
		/// Object that stores chart element. Parent element or object.
		/// </summary>
		IChartElementWithMigration	parent;
		/// <summary>
		/// <see cref="ChartPicture">ChartPicture</see> object.
		/// </summary>
		ChartPicture	chart;

		/// <summary>
		/// Private constructor. CommandElementCollection object should always 
		/// have a parent.
		/// </summary>
		private CommandElementCollection(){}

		/// <summary>
		/// Public constructor.
		/// </summary>
		/// <param name="parent">Parent <see cref="Dundas.Charting.WinControl.ChartElement">chart element</see> of this object \
		/// The parent <see cref="Dundas.Charting.WinControl.ChartElement">chart element</see> of a CommandElementCollection object could be a reference to a
		/// <see cref="Dundas.Charting.WinControl.ChartPicture">ChartPicture</see> object. In this case, the ChartPicture object is itself and could be the
		/// root element for other chart elements.</param>
		internal CommandElementCollection(IChartElementWithMigration parent)
		{
			this.parent = parent;
		}

		#region CommandElementCollection properties

		/// <summary>
		/// Gets or sets the parent <see cref="Dundas.Charting.WinControl.ChartElement">chart element</see> of this object.
		/// </summary>
		IChartElementWithMigration IChartElementWithMigration.Parent
		{
			get
			{
				return this.parent;
			}
			set
			{	
				this.parent = value;
			}
		}


		/// <summary>
		/// Reference to the <see cref="ChartPicture">ChartPicture</see>.
		/// </summary>
		ChartPicture IChartElementWithMigration.Chart
		{
			get
			{
				return this.chart;
			}
			set
			{
				this.chart = value;
				// Setting the chart on the collection is passed down to every item, so each item
				// fires its own add or remove notification.
				foreach(IChartElementWithMigration item in this)
					item.Chart = value;
			}
		}

		/// <summary>
		/// Gets a reference to the <see cref="Dundas.Charting.WinControl.ChartUI">ChartUI</see> object.
		/// </summary>
		internal ChartUI chartUI
		{
			get
			{
				if(this.chart != null)
					return this.chart.UI;
				return null;
			}
		}

		/// <summary>
		/// True if command messages should be disabled. Example of such 
		/// messages: OnRemove(), OnAdd(), etc.
		/// </summary>
		internal bool disableMessages;

		/// <summary>
		/// Indicates if control has changed since last check.
		/// </summary>
		private bool isChartChanged;

		/// <summary>
		/// Indicates if collection is currently in EndInit() method.
		/// </summary>
		private bool isEndingEdit;

		/// <summary>
		/// Indicates if the collection has been initialized.
		/// </summary>
		protected bool initialized = true;

		/// <summary>
		/// Gets or sets a value indicating if control has changed since last check.
		/// </summary>
		internal bool IsChartChanged
		{
			get
			{
				return this.isChartChanged;
			}
			set
			{
				this.isChartChanged = value;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating if collection is currently in EndInit() method.
		/// </summary>
		internal bool IsEndingEdit
		{
			get
			{
				return this.isEndingEdit;
			}
			set
			{
				this.isEndingEdit = value;
			}
		}

		#endregion

		#region CommandElementCollection methods

		/// <summary>
		/// Invalidates chart.
		/// </summary>
		protected internal virtual void Invalidate()
		{
			if(this.chartUI != null)
				this.chartUI.Invalidate();
		}

		/// <summary> 
		/// Overriden in derived classes.
		/// </summary>
		/// <param name="msg"></param>
		/// <param name="sender"></param>
		/// <param name="parameters"></param>
		internal virtual void OnCommandMessage(CommandMessage msg, object sender, object parameters)
		{
			// BeginInit and EndInit switch the initialized flag before the message reaches the
			// items. Every message is then forwarded to each element.
			switch( msg )
			{
				case CommandMessage.BeginInit:
					this.initialized = false;
					break;

				case CommandMessage.EndInit:
					this.initialized = true;
					break;

				default:
					break;
			}

			// Send command message to all elements in collection
			foreach( CommandElement item in this )
			{
				// The loop casts each item to CommandElement, so the collection must hold only
				// CommandElement instances.
				item.OnCommandMessage( msg , sender , parameters );
			}
		}

		/// <summary>
		/// Gets the index (in zero-based collection) 
		/// where the specified <see cref="T:System.Collections.CollectionBase"></see>'s element are located.
		/// </summary>
        /// <param name="item">Item to get the index for.</param>
		internal int IndexOf(object item)
		{
			return List.IndexOf(item);
		}

		internal virtual void EndEdit()
		{
		
		}

		/// <summary>
		/// Returns true if chart is currently in Command Execution Mode
		/// </summary>
		internal bool InCommandExecution
		{
			get
			{
				return (this.chartUI != null && this.chartUI.IsCommandExecutionMode);
			}
		}

		#endregion

		#region CommandElementCollection Collection's overrides

		/// <summary>
		/// Called when the list has been cleared.
		/// </summary>
		protected override void OnClear()
		{
			// Items are removed one at a time so that OnRemoveComplete runs for each one and
			// clears its chart and parent links. The plain Clear path would skip that.
			while(this.Count > 0)
				this.RemoveAt(0);
			base.OnClear ();
		}

		/// <summary>
		/// Called when the collection is updated.
		/// </summary>
		protected override void OnInsertComplete(int index, object value)
		{
			// During EndEdit the links and the redraw are skipped. With isEndingEdit set, items
			// are inserted without being attached to this collection.
			if(!this.isEndingEdit)
			{
				((IChartElementWithMigration)value).Parent = this;
				((IChartElementWithMigration)value).Chart = ((IChartElementWithMigration)this).Chart;
				// With messages disabled the chart still redraws, but it is not flagged as
				// changed.
				if(!this.disableMessages)
					this.isChartChanged = true;
				this.Invalidate();
			}
			base.OnInsertComplete (index, value);
		}

		/// <summary>
		/// Called when the collection is updated.
		/// </summary>
		protected override void OnRemoveComplete(int index, object value)
		{
			// Links are cleared only when messages are enabled, so while disableMessages is set a
			// removed item keeps its parent and chart.
			base.OnRemoveComplete (index, value);

			if(!this.isEndingEdit && !this.disableMessages)
			{
				((IChartElementWithMigration)value).Chart = null;
				((IChartElementWithMigration)value).Parent = null;
				this.isChartChanged = true;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Called when element in a collection is set.
		/// </summary>
		protected override void OnSet(int index, object oldValue, object newValue)
		{
			base.OnSet (index, oldValue, newValue);
		}

		/// <summary>
		/// Called when element in a collection is set.
		/// </summary>
		protected override void OnSetComplete(int index, object oldValue, object newValue)
		{
			// Setting an item to the same reference is a no-op. Otherwise the old item is detached
			// in remove order and the new one is attached in insert order.
			if(!this.isEndingEdit && oldValue != newValue)
			{
				((IChartElementWithMigration)oldValue).Chart = null;
				((IChartElementWithMigration)oldValue).Parent = null;
				((IChartElementWithMigration)newValue).Parent = this;
				((IChartElementWithMigration)newValue).Chart = ((IChartElementWithMigration)this).Chart;
				this.isChartChanged = true;
				this.Invalidate();
			}
			base.OnSetComplete (index, oldValue, newValue);
		}
		#endregion

		#region CommandElementCollection IDisposable implementation

		/// <summary>
		/// Releases the resources used by the collection and its elements.
		/// </summary>
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Virtual method to dispose object.
		/// </summary>
		/// <param name="disposing">Indicates that object has been disposed.</param>
		protected virtual void Dispose(bool disposing)
		{
			if(!this.disposed) 
			{
				if(disposing) 
					OnDispose();
			}
			// As with elements, repeat calls are ignored after the first disposal.
			this.disposed = true;
		}

		/// <summary>
		/// Recursive method that dispose all elements in collection.
		/// </summary>
		protected virtual void OnDispose()
		{
			// Each element is disposed, but it stays in the collection and keeps its links.
			foreach( CommandElement item in this )
				item.Dispose();
		}

		/// <summary>
		/// Protected variable indicates if object has been disposed.
		/// </summary>
		protected internal bool disposed;

		#endregion
	}
}
