using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;

using App.ChartStyling;

namespace Dundas.Charting.WinControl {

    /// <summary>
    /// Legend items collection class.
    /// </summary>
    [ Description( "Legend items collection." ) ]
    public class LegendItemsCollection : IList {

        #region Fields

        /// <summary>
        /// Handed to every item added through the typed paths so they share the chart's common
        /// elements. Null until the owner assigns it.
        /// </summary>
        internal CommonElements SharedElements;
        /// <summary>
        /// The legend that redraws after changes and that each added item points back to. May be
        /// null.
        /// </summary>
        internal Legend OwnerLegend;
        /// <summary>
        /// Holds only LegendItem values when filled through Add and Insert, which reject other
        /// types.
        /// </summary>
        private ArrayList list = new ArrayList();

        #endregion

        #region Construction and Initialization

        /// <summary>
        /// Default Constructor.
        /// </summary>
        public LegendItemsCollection() {
        }  // LegendItemsCollection

        #endregion

        #region Methods

        /// <summary>
        /// Adds a colored marker and its text to the legend.
        /// </summary>
        /// <param name="color">Small square marker color.</param>
        /// <param name="text">Legend item text.</param>
        public int Add(System.Drawing.Color color, string text) {
            // Create legend object
            LegendItem newItem = new LegendItem(text, color, "");
            // Linking happens before the item is passed to Add(object), which sets Legend and
            // common again. The repeat has no effect on the outcome.
            newItem.Legend = this.OwnerLegend;
            // A null SharedElements leaves the item's common as the LegendItem constructor set it.
            if(this.SharedElements != null) {
                newItem.common = this.SharedElements;
            }

            // Redraw chart
            CommonChanged(false);

            // Add legend item to the list
            return Add(newItem);
        }  // Add

        /// <summary>
        /// Insert legend item with specified color and text.
        /// </summary>
        /// <param name="index">Index of legend item.</param>
        /// <param name="color">Small square marker color.</param>
        /// <param name="text">Legend item text.</param>
        public void Insert(int index, System.Drawing.Color color, string text) {
            // Create legend object
            LegendItem newItem = new LegendItem(text, color, "");
            newItem.Legend = this.OwnerLegend;
            if(this.SharedElements != null) {
                newItem.common = this.SharedElements;
            }

            // Insert item
            Insert(index, newItem);

            // Update chart
            CommonChanged(false);
        }

        /// <summary>
        /// Adds a image based marker and its text to the legend.
        /// </summary>
        /// <param name="image">Image for legend marker.</param>
        /// <param name="text">Legend item text.</param>
        public int Add(string image, string text) {
            // Create legend object
            LegendItem newItem = new LegendItem(text, Color.Empty, image);
            newItem.Legend = this.OwnerLegend;
            if(this.SharedElements != null) {
                newItem.common = this.SharedElements;
            }

            // Redraw chart
            CommonChanged(false);

            // Add legend item to the list
            return Add(newItem);
        }  // Add

        /// <summary>
        /// Insert legend item with specified image and text.
        /// </summary>
        /// <param name="index">Index of legend item.</param>
        /// <param name="image">Image for legend marker.</param>
        /// <param name="text">Legend item text.</param>
        public void Insert(int index, string image, string text) {
            // Create legend object
            LegendItem newItem = new LegendItem(text, Color.Empty, image);
            newItem.Legend = this.OwnerLegend;
            if(this.SharedElements != null) {
                newItem.common = this.SharedElements;
            }

            // Insert item
            Insert(index, newItem);

            // Update chart
            CommonChanged(false);
        }

        #endregion

        #region Interface Implementations

        #region IList implementation

        /// <summary>
        /// Gets legend item interface.
        /// </summary>
        public LegendItem this[ int index ] {
            get {
                // The cast always succeeds for items added through the typed paths. An
                // out-of-range index throws ArgumentOutOfRangeException from ArrayList.
                return (LegendItem)this.list[index];
            }
            set {
                // Takes over the incoming item for this legend. A null value throws
                // NullReferenceException here, before the slot is replaced. SharedElements is not
                // applied through this setter.
                value.Legend = this.OwnerLegend;

                this.list[index] = value;

                // Redraws after the slot is replaced, so the drawing sees the new item.
                CommonChanged(false);
            }

        }  // this

        /// <summary>
        /// Gets legend item interface.
        /// </summary>
        object IList.this[ int index ] {
            get {
                return this.list[index];
            }
            set {
                this.list[index] = value;
            }

        }  // IList.this

        /// <summary>
        /// Indicates that collection has a fixed size.
        /// </summary>
        public bool IsFixedSize {
            get {
                return this.list.IsFixedSize;
            }
        }  // IsFixedSize

        /// <summary>
        /// Indicates that collection is write protected.
        /// </summary>
        public bool IsReadOnly {
            get {
                return this.list.IsReadOnly;
            }
        }  // IsReadOnly

        /// <summary>
        /// Clear collection.
        /// </summary>
        public void Clear() {
            // Only the list is emptied. Removed items keep their Legend and common references.
            this.list.Clear();

            CommonChanged(false);
        }  // Clear

        /// <summary>
        /// Returns true if collection contains the specified value.
        /// </summary>
        /// <param name="value">Value to test.</param>
        public bool Contains( object value ) {
            return this.list.Contains(value);
        }  // Contains

        /// <summary>
        /// Returns index of the specified value in the collection.
        /// </summary>
        /// <param name="value">Value to test.</param>
        public int IndexOf( object value ) {
            return this.list.IndexOf(value);
        }  // IndexOf

        /// <summary>
        /// Removes the specified value from the collection.
        /// </summary>
        /// <param name="value">Value to remove.</param>
        public void Remove( object value ) {
            // ArrayList.Remove does nothing when the value is absent, but a redraw is still
            // requested.
            this.list.Remove(value);
            CommonChanged(false);
        }  // Remove

        /// <summary>
        /// Remove the item from the collection by specified index.
        /// </summary>
        /// <param name="index">Index to remove.</param>
        public void RemoveAt( int index ) {
            // Index must be in [0, Count), otherwise ArrayList throws before any redraw.
            this.list.RemoveAt(index);
            CommonChanged(false);
        }  // RemoveAt

        /// <summary>
        /// Adds a new item to the collection.
        /// </summary>
        /// <param name="value">Item to add.</param>
        /// <returns>Index of the new item in the collection.</returns>
        public int Add( object value ) {
            // validation
            if( !( value is LegendItem ) ) {
                // Null also lands here, because "is" is false for null. So the list never holds
                // null through Add.
                throw new ArgumentException(SR.ExceptionLegendItemsCollectionAddInvalidType);
            }

            // Items keep whatever common reference they already had when SharedElements is null,
            // so moving an item between collections does not clear it.
            if(this.SharedElements != null) {
                ((LegendItem)value).common = this.SharedElements;
            }
            ((LegendItem)value).Legend = this.OwnerLegend;

            CommonChanged(false);

            // add item to the collection
            return this.list.Add(value);
        }  // Add

        /// <summary>
        /// Inserts new item into the collection.
        /// </summary>
        /// <param name="index">Item index.</param>
        /// <param name="value">Item to insert.</param>
        public void Insert( int index, LegendItem value ) {
            // The cast selects the object overload so that the type check and linking live in one
            // place. A null LegendItem still fails that check and throws ArgumentException.
            this.Insert( index, (object)value );
        }  // Insert

        /// <summary>
        /// Inserts a new item into the collection.
        /// </summary>
        /// <param name="index">Item index.</param>
        /// <param name="value">Item to insert.</param>
        public void Insert( int index, object value ) {

            // validation
            if( !( value is LegendItem ) ) {
                // Rejects null and non-LegendItem values before the list changes, leaving the
                // collection untouched on failure.
                throw new ArgumentException(SR.ExceptionLegendItemsCollectionInsertInvalidType);
            }

            // Same linking as Add: shared elements only when present, then the owning legend. Both
            // happen before the item enters the list, so anything reading the list sees only
            // linked items.
            if(this.SharedElements != null) {
                ((LegendItem)value).common = this.SharedElements;
            }
            ((LegendItem)value).Legend = this.OwnerLegend;

            // insert item into the collection
            this.list.Insert( index, value );

            // Inserting at index Count appends; any larger index throws before this redraw.
            CommonChanged(false);
        }  // Insert

        #endregion

        #region ICollection implementation

        /// <summary>
        /// Indicates collection item count.
        /// </summary>
        public int Count {
            get {
                return this.list.Count;
            }
        }  // Count

        /// <summary>
        /// Indicates that collection is synchronized.
        /// </summary>
        public bool IsSynchronized {
            get {
                return this.list.IsSynchronized;
            }
        }  // IsSynchronized

        /// <summary>
        /// Gets collection SyncRoot.
        /// </summary>
        public object SyncRoot {
            get {
                return this.list.SyncRoot;
            }

        }  // SyncRoot

        /// <summary>
        /// Copies collection contents to the specified array.
        /// </summary>
        /// <param name="array">Destination array.</param>
        /// <param name="index">Index where to copy into.</param>
        public void CopyTo( Array array, int index ) {
            this.list.CopyTo( array, index );
            CommonChanged(false);
        }  // CopyTo

        #endregion

        #region IEnumerable implementation

        /// <summary>
        /// Creates collection enumerator.
        /// </summary>
        /// <returns>Enumerator.</returns>
        public IEnumerator GetEnumerator() {
            return this.list.GetEnumerator();
        }  // GetEnumerator

        #endregion

        #endregion

        #region Supporting Functions

        /// <summary>
        /// Helper function that invalidates legend control.
        /// </summary>
        private void CommonChanged( bool apperanceChanged ) {
            // Redraw requests are dropped while no legend owns the collection, so changes made
            // before OwnerLegend is set only show once something else triggers a redraw. Every
            // mutator passes false here.
            if( this.OwnerLegend != null ) {
                this.OwnerLegend.DrawingController( apperanceChanged );
            }
        }  // CommonChanged

        /// <summary>
        /// Reverses the order of the elements in the entire Legend item collection.
        /// </summary>
        public void Reverse()
        {
            // Reverses in place; with 0 or 1 items the order is unchanged, but a redraw still
            // follows.
            this.list.Reverse();
            this.CommonChanged(false);
        }

        #endregion

    }  // LegendItemsCollection
}  // Dundas.Charting.WinControl
