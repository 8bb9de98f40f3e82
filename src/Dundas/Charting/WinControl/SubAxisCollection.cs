using System;
using System.ComponentModel;
using System.Collections;
using System.Globalization;

namespace Dundas.Charting.WinControl
{
    /// <summary>
    /// SubAxisCollection class represents sub-axes collection of the axis.
    /// </summary>
    [Description("Chart sub-axes collection.")]
    public class SubAxisCollection : CollectionBase
    {

        #region Fields

        // Reference to parent axis object
        internal Axis ParentAxis;

        #endregion

        #region Constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        public SubAxisCollection()
        {
            // Without a parent axis, inserted axes get no chart, service container or label
            // settings, and changes to the collection trigger no redraw.
            this.ParentAxis = null;
        }

        /// <summary>
        /// Constructor with the parent axis.
        /// </summary>
        internal SubAxisCollection(Axis parentAxis)
        {
            this.ParentAxis = parentAxis;
        }

        #endregion

        #region Indexers

        /// <summary>
        /// SubAxis collection indexer. The SubAxis name or index can be provided as a parameter.
        /// </summary>
        [
        Description("SubAxis collection indexer. The SubAxis name or index can be provided as a parameter.")
        ]
        public SubAxis this[ object parameter ]
        {
            get
            {
                // Integer index
                if(parameter is int)
                {
                    return (SubAxis)this.List[(int)parameter];
                }
                    // String index
                else if(parameter is string)
                {
                    // Get array item by name
                    foreach(SubAxis axis in this.List)
                    {
                        if(axis.Name == (string)parameter)
                        {
                            return axis;
                        }
                    }
                    // An unmatched name throws here; an integer index out of range fails in the
                    // underlying list instead.
                    throw (new ArgumentException(SR.ExceptionIndexerTypeInvalidFormat(parameter.ToString())));
                }
                else
                {
                    throw (new ArgumentException(SR.ExceptionIndexerTypeInvalid));
                }
            }
            set
            {
                int renamedIndex = -1;
                // An unnamed axis gets a default name before the checks below, so it is stored
                // with a non-empty name that no other axis uses.
                if(value.Name.Length != 0)
                {
                    // Only a named axis already held in the list is checked; if it sits at a
                    // position other than the target, the assignment throws rather than leaving
                    // one axis in two slots.
                    renamedIndex = this.List.IndexOf(value);
                }
                else
                {
                    // Axis array always shold have axes with valid name
                    AssignDefaultName(value);
                }

                // Integer index
                if(parameter is int)
                {
                    // Check if the new name is already used
                    if(renamedIndex != -1 && renamedIndex != (int)parameter)
                    {
                        throw (new ArgumentException(SR.ExceptionSubAxisDuplicatedNameChange(value.Name)));
                    }
                    // Replacing through List raises OnSet rather than OnInsert, so the
                    // duplicate-name check and the parent, chart and label setup in OnInsert and
                    // OnInsertComplete do not run for the new axis.
                    this.List[(int)parameter] = value;
                }
                    // String index
                else if(parameter is string)
                {
                    // Get array item by name
                    int index = 0;
                    // When no axis has the given name nothing is replaced and no exception is
                    // thrown, yet the chart is still invalidated below.
                    foreach(SubAxis tmpValue in this.List)
                    {
                        if(tmpValue.Name == (string)parameter )
                        {
                            // Check if the new name is already used
                            if(renamedIndex != -1 && renamedIndex != index)
                            {
                                throw (new ArgumentException(SR.ExceptionSubAxisDuplicatedNameChange(value.Name)));
                            }

                            this.List[index] = value;
                            break;
                        }
                        ++index;
                    }
                }
                else
                {
                    throw (new ArgumentException(SR.ExceptionIndexerTypeInvalid));
                }

                // Invalidate chart
                SortSubAxes();
            }
        }

        #endregion

        #region Methods
        
        /// <summary>
        /// Removes the SubAxis with the specified name.
        /// </summary>
        /// <param name="name">SubAxis name to be removed.</param>
        public void Remove( string name )
        {
            // Find the axis
            SubAxis axis = FindByName( name );
            
            // If it is found - remove
            if( axis != null )
            {
                // A name that matches no axis leaves the collection unchanged.
                this.List.Remove( axis );
            }
        }

        /// <summary>
        /// Removes the specified SubAxis from the collection.
        /// </summary>
        /// <param name="SubAxis">The SubAxis to be removed.</param>
        public void Remove( SubAxis SubAxis )
        {
            // If SubAxis object valid
            if( SubAxis != null )
            {
                // Remove SubAxis
                this.List.Remove( SubAxis );
            }
        }

        /// <summary>
        /// Adds SubAxis to the collection.
        /// </summary>
        /// <param name="SubAxis">The SubAxis to add.</param>
        /// <returns>The position of the added SubAxis.</returns>
        public int Add( SubAxis SubAxis )
        {
            // Add SubAxis
            return this.List.Add( SubAxis );
        }

        /// <summary>
        /// Inserts SubAxis to the collection.
        /// </summary>
        /// <param name="index">The index at which to insert.</param>
        /// <param name="SubAxis">The SubAxis to insert.</param>
        public void Insert( int index, SubAxis SubAxis )
        {
            // Insert SubAxis
            this.List.Insert( index, SubAxis );
        }

        /// <summary>
        /// This method is called when object is inserted. 
        /// </summary>
        /// <param name="index">Inserted object index.</param>
        /// <param name="value">Inserted object value.</param>
        protected override void OnInsert( int index, object value )
        {
            // Check value type
            if( ( (SubAxis)value ).Name.Length == 0 )
            {
                // Axis array always shold have axes with valid name
                AssignDefaultName( (SubAxis)value );
            }

            // Check if the axis with same name already exists
            else if( FindByName( ( (SubAxis)value ).Name ) != null )
            {
                // OnInsert runs before the axis is added, so FindByName sees only the existing
                // axes and cannot match the new axis itself.
                throw (new InvalidOperationException( SR.ExceptionSubAxisDuplicatedName( ((SubAxis)value).Name ) ) );
            }
        }
        

        /// <summary>
        /// This method is called when object is inserted. 
        /// </summary>
        /// <param name="index">Inserted object index.</param>
        /// <param name="value">Inserted object value.</param>
        protected override void OnInsertComplete( int index, object value )
        {
            // Take reference to SubAxis object
            SubAxis newSubAxis = (SubAxis)value;

            // Setup references
            newSubAxis.parentAxis = this.ParentAxis;

            // If parent axis is assigned
            if(this.ParentAxis != null)
            {
                // Setup references
                newSubAxis.chart = this.ParentAxis.chart;
                // An inserted axis shares the parent's chart, service container and label objects
                // and takes the parent's axis position.
                newSubAxis.serviceContainer = this.ParentAxis.serviceContainer;

                // Setup other member's references
                newSubAxis.intLabel = this.ParentAxis.intLabel;
                newSubAxis.floatLabel = this.ParentAxis.floatLabel;

                // Setup the SubAxis axis position
                newSubAxis.AxisPosition = this.ParentAxis.AxisPosition;
            }

            // Invalidate chart
            SortSubAxes();
        }

        /// <summary>
        /// This method is called after the item was removed. 
        /// </summary>
        /// <param name="index">Removed object index.</param>
        /// <param name="value">Removed object value.</param>
        protected override void OnRemoveComplete(int index, object value)
        {
            // Reset reference
            ((SubAxis)value).parentAxis = null;

            // Invalidate chart
            SortSubAxes();
        }

        /// <summary>
        /// This method is called after collection was cleared.
        /// </summary>
        protected override void OnClearComplete()
        {
            // Invalidate chart
            SortSubAxes();
        }

        
        /// <summary>
        /// Invalidates the chart.
        /// </summary>
        private void SortSubAxes()
        {
            // Invalidate chart
            if(this.ParentAxis != null && this.ParentAxis.chart != null)
            {
                // Nothing is redrawn for a collection without a parent axis or whose parent has no
                // chart.
                this.ParentAxis.chart.requiresRecalculation = true;
                this.ParentAxis.chart.Invalidate();
            }
        }

        /// <summary>
        /// Sets a SubAxis object default name.
        /// </summary>
        /// <param name="SubAxis">The SubAxis object to set the name for.</param>
        internal void AssignDefaultName( SubAxis SubAxis )
        {
            // Check if object name already set
            string name = String.Empty;

            // Check if the specified name already exists
            int nameCounter = 1;
            // Tries SubAxis1, SubAxis2 and so on and takes the first name not in use; with
            // SubAxis1 and SubAxis2 taken the result is SubAxis3. The cap ends the search at
            // SubAxis9999 whether or not that name is free.
            do
            {
                name = "SubAxis" + nameCounter.ToString( CultureInfo.InvariantCulture );
                ++nameCounter;
            }
            while( FindByName( name ) != null && nameCounter < 10000 );
            
            // Set default name
            SubAxis.Name = name;
        }

        /// <summary>
        /// Returns SubAxis by name.
        /// </summary>
        /// <param name="name">Name of the SubAxis.</param>
        /// <returns>Found SubAxis object or null if not found.</returns>
        internal SubAxis FindByName( string name )
        {
            // Find SubAxis by name
            SubAxis axis = null;
            // Names match ignoring case under the current culture, so "SubAxis1" and "subaxis1"
            // count as the same name here and in Remove(string), while the string indexer matches
            // exact case only.
            for( int i = 0; i < Count; ++i )
            {
                // Compare names
                if( String.Compare( this[ i ].Name, name, true, System.Globalization.CultureInfo.CurrentCulture ) == 0 )
                {
                    axis = this[i];
                    break;
                }
            }

            return axis;
       }

        #endregion
    }
}
