using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using Dundas.Charting.WinControl.Design;
using System.ComponentModel.Design;
using System.Data;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// Data series collection.
	/// </summary>
	[Description("Data series collection.")]
	public class SeriesCollection : IList, IChartDataSourceProvider
	{
		#region Fields

		// List of series
		private ArrayList	list = new ArrayList();

		// Service container
		private IServiceContainer serviceContainer = null;

		// Chart instance
		private Chart		chart = null;

		#endregion

		#region Constructors

		/// <summary>
		/// Private default constructor.
		/// </summary>
		private SeriesCollection()
		{
		}

		/// <summary>
		/// Series collection constructor.
		/// </summary>
		/// <param name="container">Service container instance.</param>
		public SeriesCollection(IServiceContainer container)
		{
			this.serviceContainer = container;
		}

		#endregion

		#region Methods

		/// <summary>
		/// Finds the series with specified name.
		/// </summary>
		/// <param name="name">Series name.</param>
		/// <returns>Index of search series or -1 if not found.</returns>
		public int GetIndex(string name)
		{
			int found = -1;
			for(int i = 0; i < this.list.Count; i++)
			{
				// Lookup here ignores case, so "series1" and "Series1" count as the same name and
				// cannot both be added. The comparison is ordinal: a culture's comparison may pass
				// over characters that it has no weights for, and count different names the same.
				if(string.Compare(this[i].Name, name, StringComparison.OrdinalIgnoreCase) == 0)
				{
					found = i;
					break;
				}
			}
			return found;
		}

		/// <summary>
		/// Adds a series to collection with specified name.
		/// </summary>
		/// <param name="name">Series name.</param>
		/// <returns>Added series.</returns>
		public Series Add(string name)
		{
			Series series = new Series (name);
			Add(series);
			// Add(object) has already redrawn the area once, so this call redraws it a second
			// time.
			this.OnSeriesChanged(series.ChartArea);
			return series;
		}

		/// <summary>
		/// Adds a series to the collection with specified name and Y value type.
		/// </summary>
		/// <param name="name">Series name.</param>
		/// <param name="yValuesPerPoint">Number of Y values.</param>
		/// <returns>Added series.</returns>
		public Series Add(string name, int yValuesPerPoint)
		{
			Series series = new Series (name, yValuesPerPoint);
			Add(series);
			// As above, this is a second redraw of the same area.
			this.OnSeriesChanged(series.ChartArea);
			return series;
		}

		/// <summary>
		/// Data series collection indexer.
		/// Series name or index can be provided as a parameter.
		/// </summary>
		[
		Description("Data series collection indexer. Series name or index can be provided as a parameter.")
		]
		public Series this[object parameter] 
		{
			get 
			{
				// Find series by index
				if(parameter is int)
				{
					return (Series)list[(int)parameter];
				}

				// Find series by name
				else if(parameter is string)
				{
					foreach(Series series in list)
					{
						// Unlike GetIndex, this comparison is exact and case-sensitive, so a name
						// that differs only in case is not found and the getter throws.
						if(series.Name == (string)parameter)
						{
							return series;
						}
					}
                    throw (new ArgumentException(SR.ExceptionSeriesWithNameNotFound(parameter as string)));
				}
				throw (new ArgumentException(SR.ExceptionSeriesCollectionIndexerInvalidParameter));
			}
			set 
			{
				// Verify new series name is unique whithin collection
				int series_name_index = GetIndex(value.Name); 

				// Check if contents of collection is being set by index
				if(parameter is int)
				{
					if(series_name_index != -1 && series_name_index != (int)parameter)
					{
						throw (new ArgumentException(SR.ExceptionSeriesWithNameAlreadyExists(value.Name)));
					}
					list[(int)parameter] = value;
				}

				// Check if contents of collection is being set by name 
				else if(parameter is string)
				{
					int index = 0;
					// If no series has the given name, the loop ends without a match, nothing is
					// replaced, and the chart is still redrawn.
					foreach(Series series in list)
					{
						if(series.Name == (string)parameter)
						{
							// Replacing a series with one of the same name is allowed; only a
							// clash with a different position is refused.
							if(series_name_index != -1 && series_name_index != index)
							{
								throw (new ArgumentException(SR.ExceptionSeriesWithNameAlreadyExists(value.Name)));
							}
							list[index] = value;
							break;
						}
						++index;
					}
				}
				else
				{
					throw (new ArgumentException(SR.ExceptionSeriesIndexerInvalidParameter));
				}
				this.OnSeriesChanged("");
			}
		}

		/// <summary>
		/// IList "this" indexer.
		/// </summary>
		object IList.this[int index] 
		{
			get 
			{
				return list[index];
			}

			set 
			{
				// This setter skips the type check and the name and container setup done by the
				// typed indexer, Add and Insert.
				list[index] = value;
				this.OnSeriesChanged("");
			}
		}

		/// <summary>
		/// Returns fixed size flag.
		/// </summary>
		public bool	IsFixedSize
		{
			get
			{
				return this.list.IsFixedSize;
			}
		}

		/// <summary>
		/// Returns readonly flag.
		/// </summary>
		public bool	IsReadOnly
		{
			get
			{
				return this.list.IsReadOnly;
			}
		}

		/// <summary>
		/// Clears the list.
		/// </summary>
		public void Clear ()
		{
			list.Clear();
			this.OnSeriesChanged("");
		}

		/// <summary>
		/// Containment check method.Returns true if value is contained in the list.
		/// </summary>
		/// <param name="value">Value object to check for.</param>
		/// <returns>Returns true if value is contained in the list.</returns>
		public bool Contains(object value)
		{
			return list.Contains(value);
		}

		/// <summary>
		/// Returns index of value in the list. If value is not in the list, -1 is returned.
		/// </summary>
		/// <param name="value">Value object.</param>
		/// <returns>Returns index of value in the list. If value is not in the list, -1 is returned.</returns>
		public int IndexOf(object value)
		{
			return list.IndexOf(value);
		}

		/// <summary>
		/// Remove specified object from the list.
		/// </summary>
		/// <param name="value">Value to be removed.</param>
		public void Remove(object value)
		{
			list.Remove(value);
			this.OnSeriesChanged("");
		}
		
		/// <summary>
		/// Removes specified object from the list.
		/// </summary>
		/// <param name="index">Index of specified object.</param>
		public void RemoveAt(int index)
		{
			list.RemoveAt(index);
			this.OnSeriesChanged("");
		}

		/// <summary>
		/// Adds an object to the list.
		/// </summary>
		/// <param name="value">Value object, which is being added to the list. The value object should only be of type Series!</param>
		/// <returns>Return list index of added object.</returns>
		public int Add (object value)
		{
			if(!(value is Series))
			{
				throw (new ArgumentException(SR.ExceptionSeriesCollectionIncorrectType));
			}

			// Check if series name is an empty string
			if(((Series)value).Name.Length == 0)
			{
				// Generated names start at the count plus one and step up until GetIndex finds no
				// match; with "Series1" and "Series2" present, a third unnamed series becomes
				// "Series3".
				int series_index = list.Count + 1;
				((Series)value).Name = "Series" + series_index.ToString(CultureInfo.InvariantCulture);

				// Make sure series name is unique
				while( this.GetIndex(((Series)value).Name) != -1)
				{
					series_index ++;
					((Series)value).Name = "Series" + series_index.ToString(CultureInfo.InvariantCulture);
				}
			}
				
			// Verify new series name is unique whithin collection
			if(this.GetIndex(((Series)value).Name) != -1)
			{
				throw (new ArgumentException(SR.ExceptionSeriesWithNameAlreadyExists(((Series)value).Name)));
			}		

			// Set service container
			((Series)value).serviceContainer = this.serviceContainer;

			// The redraw runs before the series is stored, so the area is invalidated while the
			// new series is not yet in the list.
			this.OnSeriesChanged(((Series)value).ChartArea);
			return list.Add (value);
		}

		/// <summary>
		/// Insert the object into the list by index.
		/// </summary>
		/// <param name="index">Index where object should be added.</param>
		/// <param name="value">Value, which should be inserted at specified position. Should be of type Series.</param>
		public void Insert (int index, Series value)
		{
			Insert(index, (object)value);
		}

		/// <summary>
		/// Insert the object into the list by index.
		/// </summary>
		/// <param name="index">Index where object should be added.</param>
		/// <param name="value">Value, which should be inserted at specified position. Should be of type Series.</param>
		public void Insert (int index, object value)
		{
			if(!(value is Series))
			{
				throw (new ArgumentException(SR.ExceptionSeriesCollectionIncorrectType));
			}

			if(((Series)value).Name.Length == 0)
			{
				int series_index = list.Count + 1;
				((Series)value).Name = "Series" + series_index.ToString(CultureInfo.InvariantCulture);

				// Make sure series name is unique
				while( this.GetIndex(((Series)value).Name) != -1)
				{
					series_index ++;
					((Series)value).Name = "Series" + series_index.ToString(CultureInfo.InvariantCulture);
				}
			}

			// Verify new series name is unique whithin collection
			if(this.GetIndex(((Series)value).Name) != -1)
			{
				throw (new ArgumentException(SR.ExceptionSeriesWithNameAlreadyExists(((Series)value).Name)));
			}

			// Set service container
			((Series)value).serviceContainer = this.serviceContainer;
			
			// Here the series is stored first and the redraw follows.
			list.Insert(index, value);
			this.OnSeriesChanged(((Series)value).ChartArea);
		}

		/// <summary>
		/// Returns size of the collection.
		/// </summary>
		public int Count
		{
			get
			{
				return this.list.Count;
			}
		}

		/// <summary>
		/// Returns synchronized flag.
		/// </summary>
		public bool	IsSynchronized
		{
			get
			{
				return this.list.IsSynchronized;
			}
		}

		/// <summary>
		/// Returns "sync root" object.
		/// </summary>
		public object SyncRoot
		{
			get
			{
				return this.list.SyncRoot;
			}
		}

		/// <summary>
		/// Copies list members from start index.
		/// </summary>
		/// <param name="array">Array to copy to.</param>
		/// <param name="index">Start index.</param>
		public void CopyTo(System.Array array, int index)
		{
			((Series [])this.list.ToArray(typeof(Series))).CopyTo(array, index);
			// Copying leaves the collection unchanged, yet the whole chart is still redrawn.
			this.OnSeriesChanged("");
		}

		/// <summary>
		/// Returns list enumerator.
		/// </summary>
		/// <returns>List enumerator.</returns>
		public IEnumerator GetEnumerator()
		{
			return this.list.GetEnumerator();
		}

		/// <summary>
		/// Invalidates the chart or the specified chart area.
		/// </summary>
		/// <param name="areaName">Chart area, which needs to be redrawn.</param>
		private void OnSeriesChanged (string areaName)
		{
			// Get chart reference
			if(this.chart == null && this.serviceContainer != null)
			{
				// The chart is looked up lazily on the first change and cached; until the service
				// container can supply it, changes redraw nothing.
				this.chart = (Chart)this.serviceContainer.GetService (typeof(Chart));
			}
			if(this.chart != null)
			{
				if(areaName.Length == 0)
				{
					// Invalidate chart if chart ara was not specified
					this.chart.Invalidate();
				}
				else
				{
					// An area name that no chart area matches is ignored here, so a series naming
					// a missing area still adds without throwing.
					try
					{
						this.chart.ChartAreas[areaName].Invalidate(true);
					}
					catch(Exception)
					{
					}
				}
			}

			// Set flag for animation recalculation
			if(this.chart != null && this.chart.currentAnimation != null)
			{
				// Every collection change sets this flag on the running animation, including
				// changes that redraw only one area.
				this.chart.currentAnimation.recalculateDataPointPositions = true;
			}
		}

		/// <summary>
		/// Largest number of points among the named series.
		/// </summary>
		/// <param name="seriesNames">Series names.</param>
		/// <returns>Number of points of the longest series.</returns>
		internal int GetNumberOfPoints(string[] seriesNames)
		{
			int numberOfPoints = 0;
			foreach(string seriesName in seriesNames)
			{
				numberOfPoints = Math.Max(numberOfPoints, this[seriesName].Points.Count);
			}
			return numberOfPoints;
		}

		#endregion

		#region IChartDataSourceProvider members
		/// <summary>
		/// Returns an object, which contain data of this series.
		/// </summary>
		/// <returns>Data set with the series data.</returns>
		DataSet IChartDataSourceProvider.GetData()
		{
			// This reads the container without a null check, so a collection built without a
			// container fails here.
			Chart chart = serviceContainer.GetService (typeof(Chart)) as Chart;
			if (chart != null)
			{
				return chart.DataManipulator.GetDataInternal((Series[])this.list.ToArray(typeof(Series)));
			}
			// When no chart is available, an empty data set is returned instead of null.
			return new DataSet();
		}
		#endregion
	}
}
