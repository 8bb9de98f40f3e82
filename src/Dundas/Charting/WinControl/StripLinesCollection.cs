#region Using directives

using System;
using System.ComponentModel;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;


#endregion

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// Collection of alternative strip lines.
	/// </summary>
	[Description("Strips and lines collection.")]	
	public class StripLinesCollection : System.Collections.IList
	{
		#region Fields

		/// <summary>
		/// Private pointer to an axis that the strip lines collection is strore in.
		/// </summary>
		internal Axis OwnerAxis = null;
		/// <summary>
		/// The inner list keeps the insertion order of the strips. It also backs the size,
		/// read-only and synchronization answers given below.
		/// </summary>
		private ArrayList stripLinesCollection = new ArrayList();

		#endregion

		// IList
		#region IList implementation
        

		private StripLinesCollection()
		{
		}

		/// <summary>
		/// Constructor, accepting axis passed.
		/// </summary>
		/// <param name="axis">Axis to be stored in</param>
		public StripLinesCollection(Axis axis)
		{
			// Items added later are linked to this axis, and changes are reported to it. A null
			// axis leaves items unlinked and silences notification.
			this.OwnerAxis = axis;
		}
        

		/// <summary>
		/// Used to get/set an element in the strip rectangle
		/// </summary>
		public StripLine this[int index]
		{
			get
			{ 
				// The cast throws InvalidCastException if a non-StripLine item was stored through
				// the untyped indexer.
				return (StripLine)stripLinesCollection[index];
			}
			set
			{ 
				// A value stored here is not linked to OwnerAxis the way Add and Insert link it.
				stripLinesCollection[index] = value;
				this.ValueChanged();
                
			}
		}

		/// <summary>
		/// Used to get/set an element in the strip rectangle
		/// </summary>
		object IList.this[int index]
		{
			get
			{
				return stripLinesCollection[index];
			}
			set
			{ 
				// This setter stores the value unchecked and unlinked to the axis, and the axis is
				// not told of the change.
				stripLinesCollection[index] = value;
			}
		}

		/// <summary>
		/// Informs if the list has fixed size.
		/// </summary>
		public bool IsFixedSize
		{
			get
			{ 
				// Size of the list is not fixed
				return stripLinesCollection.IsFixedSize;
			}
		}

		/// <summary>
		/// Informs if the list is read only
		/// </summary>
		public bool IsReadOnly
		{
			get
			{ 
				// This is not a read only list
				return stripLinesCollection.IsReadOnly;
			}
		}

		/// <summary>
		/// Clears the list.
		/// </summary>
		public void Clear()
		{ 
			stripLinesCollection.Clear();
			this.ValueChanged();
		}

		/// <summary>
		/// Definies if the list contains a given object
		/// </summary>
		/// <param name="value">Object to be search for.</param>
		/// <returns>True if the object has been found.</returns>
		public bool Contains(object value)
		{ 
			return stripLinesCollection.Contains(value);
		}

		/// <summary>
		/// Determines the index of the collection item.
		/// </summary>
		/// <param name="value">Value to be searched for.</param>
		/// <returns>Index of the object.</returns>
		public int IndexOf(object value)
		{ 
			return stripLinesCollection.IndexOf(value);
		}

		/// <summary>
		/// Remove the object from the collection.
		/// </summary>
		/// <param name="value">Collection of the object to remove.</param>
		public void Remove(object value)
		{ 
			// Removing an item that is not present does nothing.
			stripLinesCollection.Remove(value);
			this.ValueChanged();
		}

		/// <summary>
		/// Removes the object from the collection at the specific position.
		/// </summary>
		/// <param name="index">Index at which the item should be removed.</param>
		public void RemoveAt(int index)
		{ 
			stripLinesCollection.RemoveAt(index);
			this.ValueChanged();
		}

		
		/// <summary>
		/// Adds new alternative strip rectangle to this collection
		/// </summary>
		/// <param name="value">Strip rectangle to be added.</param>
		/// <returns>Element index in the collection.</returns>
		public int Add(StripLine value)
		{
			return this.Add((Object)value);
		}
		/// <summary>
		/// Adds the elements to the list.
		/// </summary>
		/// <param name="value">Object to add.</param>
		/// <returns>Int indicating object index in the collection.</returns>
		public int Add( object value )
		{
			// Only StripLine items may be added, so the typed indexer getter's cast holds for
			// anything that came in through Add or Insert. Each item is then linked to OwnerAxis
			// before it is stored.
			if ( !( value is StripLine ) )
				throw new ArgumentException( SR.ExceptionItemInsertedNotStripLine );
            ((StripLine)value).axis = this.OwnerAxis;
			// The axis is told of the change before the item is stored, and the returned index is
			// the position it was stored at, for example 2 when two items were already present.
			this.ValueChanged();
			return stripLinesCollection.Add(value);
		}

		/// <summary>
		/// Inserts the object on the specific position.
		/// </summary>
		/// <param name="index">Index, where the object should be inserted.</param>
        /// <param name="value">Value to be added.</param>
		public void Insert(int index, StripLine value)
		{ 
			this.Insert(index, (Object)value);
		}

		/// <summary>
		/// Inserts the object on the specific position.
		/// </summary>
		/// <param name="index">Index, where the object should be inserted.</param>
		/// <param name="value">Value to be added.</param>
		public void Insert(int index, object value)
		{ 
			if ( !( value is StripLine ) )
				throw new ArgumentException( SR.ExceptionItemInsertedNotStripLine );
            ((StripLine)value).axis = this.OwnerAxis;
			stripLinesCollection.Insert(index, value);
			this.ValueChanged();
		}

		#endregion

		// ICollection
		#region ICollection implementation
        

		/// <summary>
		/// Gets the size of the collection.
		/// </summary>
		public int Count
		{ 
			get { return stripLinesCollection.Count; }
		}

		/// <summary>
		/// Informs if we have synchronized object.
		/// Pure collection are not synchronized.
		/// </summary>
		public bool IsSynchronized
		{ 
			get { return stripLinesCollection.IsSynchronized; }
		}

		/// <summary>
		/// Gets the SyncRoot of this collection.
		/// </summary>
		public object SyncRoot
		{ 
			get { return stripLinesCollection.SyncRoot; }
		}
		/// <summary>
		/// Copies to array.
		/// </summary>
		/// <param name="array">Target array.</param>
		/// <param name="index">Index where to copy.</param>
		public void CopyTo(Array array, int index)
		{ 
			// Copying leaves the collection unchanged, but the axis is still told to refresh.
			stripLinesCollection.CopyTo( array, index ); 
			this.ValueChanged();
		}

		/// <summary>
		/// Gets the enumerator of the collection objects.
		/// </summary>
		/// <returns>The collection enumerator.</returns>
		public IEnumerator GetEnumerator()
		{ 
			return stripLinesCollection.GetEnumerator(); 

		}

		#endregion

		#region Methods

		private void ValueChanged()
		{
		    // A collection without an owner axis changes silently, with no scale refresh.
		    if (this.OwnerAxis != null) this.OwnerAxis.ValueChanged();
		}

		#endregion

	}
}
