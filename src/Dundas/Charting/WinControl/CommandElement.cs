using System;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// The CommandElement class implements all the functionality that a 
	/// class should have to be able to react to CommandMessage messages.
	/// <seealso href="T_Dundas_Charting_WinControl_CommandMessage">CommandMessage enumeration</seealso>
	/// </summary>
	public class CommandElement : IChartElementWithMigration, IDisposable
	{
		/// <summary>
		/// Parent chart element.
		/// </summary>
		IChartElementWithMigration	parent;

		/// <summary>
		/// Reference to the <see cref="ChartPicture">ChartPicture</see>.
		/// </summary>
		private ChartPicture _chart;


		#region CommandElement constructors

		/// <summary>
		/// Public constructor.
		/// </summary>
		public CommandElement()
		{
		}

		#endregion

		#region CommandElement properties

		/// <summary>
		/// Gets or sets the parent <see cref="Dundas.Charting.WinControl.ChartElement">chart element</see> of this object.
		/// Object/element that contains current chart element.
		/// </summary>
		IChartElementWithMigration IChartElementWithMigration.Parent
		{
			get
			{
				return parent;
			}
			set
			{	
				parent = value;
			}
		}

		/// <summary>
		/// Reference to the <see cref="ChartPicture">ChartPicture</see>.
		/// </summary>
		ChartPicture IChartElementWithMigration.Chart
		{
			get
			{
				return this._chart;
			}
			set
			{
				// Only a real change of chart fires a notification, so assigning the same chart
				// again neither removes nor re-adds the element.
				if( this._chart != value)
				{
					if(value == null)
					{
						// Going from no chart to null must not report a removal, because the
						// element was never added.
						if(this._chart != null)
							OnRemove();
						// The old chart is cleared only after OnRemove, which still needs it to
						// find ChartUI and send the removal message.
						this._chart = value;
					}
					else
					{
						// The chart is stored before OnAdded runs, so the notification can reach
						// ChartUI through the new chart.
						this._chart = value;
						OnAdded();
					}
				}
			}
		}

		/// <summary>
		/// Gets a reference to the <see cref="Dundas.Charting.WinControl.ChartUI">ChartUI</see> object.
		/// </summary>
		internal virtual ChartUI ChartUI
		{
			get
			{
				if(this._chart != null)
					return this._chart.UI;
				return null;
			}
		}

		/// <summary> 
		/// Returns true if chart is currently in Command Execution Mode
		/// </summary>
		internal bool InCommandExecution
		{
			get
			{
				return (this.ChartUI != null && this.ChartUI.IsCommandExecutionMode);
			}
		}

		/// <summary>
		/// Returns collection the object is stored in. If the object does not belong 
		/// to the collection <b>NULL</b> is returned.
		/// </summary>
		internal virtual CommandElementCollection Collection
		{
			get
			{
				// Collection is non-null only while the parent is a CommandElementCollection,
				// which that collection sets when the element is inserted.
				if(this.parent is CommandElementCollection)
					return (CommandElementCollection)this.parent;
				return null;
			}
		}

		#endregion

		#region CommandElement virtual methods

		/// <summary>
		/// Called before chart element is removed from chart. Returns true if
		/// chart element can be removed
		/// </summary>
		/// <returns></returns>
		internal virtual bool CanRemove()
		{
			return true;
		}

		internal virtual void OnRemove()
		{
			if(this.InCommandExecution)
			{	// Notify commands of the changes
				// This reads disableMessages from Collection, which is null when the parent is not
				// a collection, so the element must sit in a collection whenever command execution
				// mode is active.
				this.ChartUI.SendCommandMessage(CommandMessage.CommandElementRemoved, this, this.Collection.disableMessages);
			}
		}

		internal virtual void OnAdded()
		{
			if(this.InCommandExecution)
			{	// Notify commands of the changes
				this.ChartUI.SendCommandMessage(CommandMessage.CommandElementAdded, this, this.Collection.disableMessages);
			}
		}

		internal virtual void OnCommandMessage(CommandMessage msg, object sender, object parameters)
		{
		}

		/// <summary>
		/// Invalidates chart.
		/// </summary>
		internal virtual void Invalidate()
		{
			if(this.ChartUI != null)
				this.ChartUI.Invalidate();
		}

		#endregion

		#region CommandElement IDisposable implementation

		/// <summary>
		/// Releases the resources used by the object.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		internal virtual void Dispose(bool disposing)
		{
			// Disposal is run only once, yet the flag is always set, so a second call, or a call
			// with disposing false, does nothing more.
			if(!this.disposed) 
			{
				if(disposing) 
					OnDispose();
			}
			this.disposed = true;
		}

		internal virtual void OnDispose()
		{
		}

		/// <summary>
		/// Protected variable indicates if object has been disposed.
		/// </summary>
		protected internal bool disposed;

		#endregion


	}
}
