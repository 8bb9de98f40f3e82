using System;
using System.Collections;
using System.Globalization;
using System.ComponentModel;
using App.ChartStyling;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// IList compliant collection of custom labels
	/// </summary>
	[Description("Legend items collection.")]
	public class CustomLabelsCollection : IList
	{
		#region Fields

		/// <summary>
		/// Collection of custom labels
		/// </summary>
		private ArrayList items = new ArrayList();

		/// <summary>
		/// Parent axis
		/// </summary>
		internal Axis OwnerAxis;

		#endregion

		#region Default constructor

		/// <summary>
		/// Default constructor. 
		/// </summary>
		private CustomLabelsCollection() :
			this( null )
		{
		}

		/// <summary>
		/// The custom labels collection constructor.
		/// </summary>
		public CustomLabelsCollection( Axis axis )
		{
			// The axis may be null when built through the private constructor. Labels then get a
			// null parentAxis, and InvalidateAxis does nothing.
			this.OwnerAxis = axis;
		}
			
		#endregion
		
		#region Add new custom label to the collection

		/// <summary>
		/// Add new custom label to the collection
		/// </summary>
		/// <param name="fromPosition">Label starting position value</param>
		/// <param name="toPosition">Label ending position value</param>
		/// <param name="text">Labels text</param>
		/// <returns>Index of added item</returns>
		public int Add(double fromPosition, double toPosition, string text)
		{
			CustomLabel cl = new CustomLabel( fromPosition, toPosition, text, 0, LabelMark.None );
			// Every label added through this collection is linked to the owning axis before it is
			// stored.
			cl.parentAxis = this.OwnerAxis;

			this.InvalidateAxis();
			return items.Add( cl ) ;
		}

		internal int AddLabel(double fromPosition, double toPosition, string text, bool customLabel)
		{
			CustomLabel cl = new CustomLabel( fromPosition, toPosition, text, 0, LabelMark.None );
			// Only this internal overload sets customLabel; the other overloads leave it as the
			// CustomLabel constructor set it.
			cl.customLabel = customLabel;
			cl.parentAxis = this.OwnerAxis;

			this.InvalidateAxis();
			return items.Add( cl ) ;
		}

		/// <summary>
		/// Add new custom label to the collection
		/// </summary>
		/// <param name="fromPosition">Label starting position value</param>
		/// <param name="toPosition">Label ending position value</param>
		/// <param name="text">Labels text</param>
		/// <param name="row">Row position for the label</param>
		/// <param name="mark">Tickmark position for the label</param>
		/// <returns>Index of added item</returns>
		public int Add(double fromPosition, double toPosition, string text, LabelRow row, LabelMark mark)
		{
			CustomLabel cl = new CustomLabel( fromPosition, toPosition, text, row, mark );
			cl.parentAxis = this.OwnerAxis;

			this.InvalidateAxis();
			return items.Add( cl ) ;
		}

		/// <summary>
		/// Add new custom label to the collection
		/// </summary>
		/// <param name="fromPosition">Label starting position value</param>
		/// <param name="toPosition">Label ending position value</param>
		/// <param name="text">Labels text</param>
		/// <param name="rowIndex">Label text row index (0 - normal, 1 - opposite row)</param>
		/// <param name="mark">Tickmark position for the label</param>
		/// <returns>Index of added item</returns>
		public int Add(double fromPosition, double toPosition, string text, int rowIndex, LabelMark mark)
		{
			CustomLabel cl = new CustomLabel( fromPosition, toPosition, text, rowIndex, mark );
			cl.parentAxis = this.OwnerAxis;

			this.InvalidateAxis();
			return items.Add( cl ) ;
		}

		/// <summary>
		/// Add new custom label to the collection
		/// </summary>
		/// <param name="fromPosition">Label starting position value</param>
		/// <param name="toPosition">Label ending position value</param>
		/// <param name="text">Labels text</param>
		/// <param name="row">Row position for the label</param>
		/// <param name="mark">Tickmark position for the label</param>
		/// <param name="gridTick">Grid and tickmark line type</param>
		/// <returns>Index of added item</returns>
		public int Add(double fromPosition, double toPosition, string text, LabelRow row, LabelMark mark, GridTick gridTick)
		{
			CustomLabel cl = new CustomLabel( fromPosition, toPosition, text, row, mark, gridTick );
			cl.parentAxis = this.OwnerAxis;

			this.InvalidateAxis();
			return items.Add( cl ) ;
		}

		/// <summary>
		/// Add new custom label to the collection
		/// </summary>
		/// <param name="fromPosition">Label starting position value</param>
		/// <param name="toPosition">Label ending position value</param>
		/// <param name="text">Labels text</param>
		/// <param name="rowIndex">Label text row index (0 - normal, 1 - opposite row)</param>
		/// <param name="mark">Tickmark position for the label</param>
		/// <param name="gridTick">Grid and tickmark line type</param>
		/// <returns>Index of added item</returns>
		public int Add(double fromPosition, double toPosition, string text, int rowIndex, LabelMark mark, GridTick gridTick)
		{
			CustomLabel cl = new CustomLabel( fromPosition, toPosition, text, rowIndex, mark, gridTick );
			cl.parentAxis = this.OwnerAxis;

			this.InvalidateAxis();
			return items.Add( cl ) ;
		}

		/// <summary>
		/// AddItem the DateTime custom interval.
		/// </summary>
		/// <param name="labelsStep">Value of the Labels step.</param>
		/// <param name="intervalType">Type of the interval.</param>
		/// <param name="min">Min value if the interval.</param>
		/// <param name="max">Max value if the interval.</param>
		/// <param name="format">Format if custom labels value.</param>
		/// <param name="row">Row number.</param>
		/// <param name="mark">Labels mark.</param>
		public void Add(double labelsStep, DateTimeIntervalType intervalType, double min, double max, string format, LabelRow row, LabelMark mark)
		{
			// LabelRow.Normal maps to row index 0, and any other row maps to 1.
			this.Add(labelsStep, intervalType, min, max, format, (row == LabelRow.Normal) ? 0 : 1, mark);
		}

		/// <summary>
		/// AddItem the DateTime custom interval.
		/// </summary>
		/// <param name="labelsStep">Value of the Labels step.</param>
		/// <param name="intervalType">Type of the interval.</param>
		/// <param name="min">Min value if the interval.</param>
		/// <param name="max">Max value if the interval.</param>
		/// <param name="format">Format if custom labels value.</param>
		/// <param name="rowIndex">Row index</param>
		/// <param name="mark">Labels mark.</param>
		public void Add(double labelsStep, DateTimeIntervalType intervalType, double min, double max, string format, int rowIndex, LabelMark mark)
		{
			// Both bounds at zero mean "use the axis range". The axis Minimum and Maximum are
			// taken only when neither is NaN; otherwise the range stays 0..0 and no labels are
			// added. An explicit 0..0 request is therefore indistinguishable from asking for the
			// axis range.
			if(min == 0 && max == 0 && this.OwnerAxis != null && !Double.IsNaN(this.OwnerAxis.Minimum) && !Double.IsNaN(this.OwnerAxis.Maximum))
			{
				min = this.OwnerAxis.Minimum;
				max = this.OwnerAxis.Maximum;
			}
			// The bounds may be passed in either order; they are sorted so the loop always walks
			// upward from the smaller value.
			double startValue = Math.Min(min, max);
			double endValue = Math.Max(min, max);

			double currentValue = startValue;

			double tempValue = 0;
			// Each pass adds one label spanning [currentValue, tempValue], and the next label
			// starts where this one ended, so labels tile the range without gaps. When start
			// equals end the loop never runs and nothing is added.
			while(currentValue < endValue)
			{
				if(intervalType == DateTimeIntervalType.Number)
				{
					tempValue = currentValue + labelsStep;
				}
				else if(intervalType == DateTimeIntervalType.Milliseconds)
				{
					// Positions are OLE Automation dates. Stepping goes through DateTime so
					// calendar rules apply, e.g. adding one month to January 31 lands on the last
					// day of February.
					DateTime currentTime = DateTime.FromOADate(currentValue);
					DateTime tempTime = currentTime.AddMilliseconds(labelsStep);
					tempValue = tempTime.ToOADate();
				}
				else if(intervalType == DateTimeIntervalType.Seconds)
				{
					DateTime currentTime = DateTime.FromOADate(currentValue);
					DateTime tempTime = currentTime.AddSeconds(labelsStep);
					tempValue = tempTime.ToOADate();
				}
				else if(intervalType == DateTimeIntervalType.Minutes)
				{
					DateTime currentTime = DateTime.FromOADate(currentValue);
					DateTime tempTime = currentTime.AddMinutes(labelsStep);
					tempValue = tempTime.ToOADate();
				}
				else if(intervalType == DateTimeIntervalType.Hours)
				{
					DateTime currentTime = DateTime.FromOADate(currentValue);
					DateTime tempTime = currentTime.AddHours(labelsStep);
					tempValue = tempTime.ToOADate();
				}
				else if(intervalType == DateTimeIntervalType.Days)
				{
					DateTime currentTime = DateTime.FromOADate(currentValue);
					DateTime tempTime = currentTime.AddDays(labelsStep);
					tempValue = tempTime.ToOADate();
				}
				else if(intervalType == DateTimeIntervalType.Weeks)
				{
					DateTime currentTime = DateTime.FromOADate(currentValue);
					// A week is stepped as seven days, so a step of 2 adds 14 days.
					DateTime tempTime = currentTime.AddDays(7 * labelsStep);
					tempValue = tempTime.ToOADate();
				}
				else if(intervalType == DateTimeIntervalType.Months)
				{
					DateTime currentTime = DateTime.FromOADate(currentValue);
					// AddMonths takes an int, so the fractional part of labelsStep is dropped; a
					// step of 1.5 adds one month.
					DateTime tempTime = currentTime.AddMonths((int)labelsStep);
					tempValue = tempTime.ToOADate();
				}
				else if(intervalType == DateTimeIntervalType.Years)
				{
					DateTime currentTime = DateTime.FromOADate(currentValue);
					// As with months, only the whole part of labelsStep is used for years.
					DateTime tempTime = currentTime.AddYears((int)labelsStep);
					tempValue = tempTime.ToOADate();
				}
				else
				{
					// The interval type is the same on every pass, so an unsupported type throws
					// on the first pass, before any label is added. With an empty range it does
					// not throw at all.
					throw (new ArgumentException(SR.ExceptionCustomLabelTypeUnsupported(intervalType.ToString(System.Globalization.CultureInfo.InvariantCulture))));
				}

				// The last step is clamped to the end, so the final label can be shorter. Example:
				// range 0..10 with a Number step of 4 gives 0-4, 4-8 and 8-10.
				if(tempValue > endValue)
				{
					tempValue = endValue;
				}

				// A step that does not move forward ends the loop.
				if(tempValue <= currentValue)
				{
					break;
				}

				// Text comes from the midpoint of the span, e.g. 9 for the 8-10 label. Number
				// intervals are formatted as Double and every other type as DateTime. OwnerAxis is
				// dereferenced here, so it must be set whenever at least one label is generated.
				string strText = LabelFormatter.FormatLabel(
					this.OwnerAxis.ParentChart, 
					this.OwnerAxis, 
					(currentValue + ((tempValue - currentValue) / 2)), 
					format, 
					(intervalType == DateTimeIntervalType.Number) ? ChartValueTypes.Double : ChartValueTypes.DateTime,
					ChartElementType.AxisLabels);

				// Generated labels go straight into the list without per-item invalidation; a
				// single redraw follows after the loop.
				CustomLabel clItem = new CustomLabel(currentValue, tempValue, strText, rowIndex, mark );
				clItem.parentAxis = this.OwnerAxis;
				items.Add( clItem ) ;

				currentValue = tempValue;
			}

			this.InvalidateAxis();
		}

		/// <summary>
		/// AddItem the DateTime custom interval.
		/// </summary>
		/// <param name="labelsStep">Value of the Labels step.</param>
		/// <param name="intervalType">Type of the interval.</param>
		public void Add(double labelsStep, DateTimeIntervalType intervalType)
		{
			// Zero min and max make the full overload use the axis range, with empty format text,
			// row 0 and no mark.
			this.Add(labelsStep, intervalType, 0, 0, "", 0, LabelMark.None );
			this.InvalidateAxis();
		}

		/// <summary>
		/// AddItem the custom interval.
		/// </summary>
		/// <param name="labelsStep">Value of the Labels step.</param>
		/// <param name="intervalType">Type of the interval.</param>
		/// <param name="format">Format if custom labels value.</param>
		public void Add(double labelsStep, DateTimeIntervalType intervalType, string format)
		{
			this.Add(labelsStep, intervalType, 0, 0, format, 0, LabelMark.None );
			this.InvalidateAxis();
		}

		/// <summary>
		/// AddItem the custom interval.
		/// </summary>
		/// <param name="labelsStep">Value of the Labels step.</param>
		/// <param name="intervalType">Type of the interval.</param>
		/// <param name="format">Format if custom labels value.</param>
		/// <param name="row">Row number.</param>
		/// <param name="mark">Labels mark.</param>
		public void Add(double labelsStep, DateTimeIntervalType intervalType, string format, LabelRow row, LabelMark mark)
		{
			this.Add(labelsStep, intervalType, 0, 0, format, row, mark);
			this.InvalidateAxis();
		}

		/// <summary>
		/// AddItem the custom interval.
		/// </summary>
		/// <param name="labelsStep">Value of the Labels step.</param>
		/// <param name="intervalType">Type of the interval.</param>
		/// <param name="format">Format if custom labels value.</param>
		/// <param name="rowIndex">Row index</param>
		/// <param name="mark">Labels mark.</param>
		public void Add(double labelsStep, DateTimeIntervalType intervalType, string format, int rowIndex, LabelMark mark)
		{
			// Causes the axis minimum and maximum to be used when calling the complex Add method.
			this.Add( labelsStep, intervalType, 0, 0, format, rowIndex, mark );
			this.InvalidateAxis();
		}
		#endregion

		#region Indexers

		/// <summary>
		/// Gets and sets item in the collection
		/// </summary>
		public CustomLabel this[int index]
		{
			set
			{
				items[index] = value;
				this.InvalidateAxis();
			}
			get
			{
				return (CustomLabel)items[index];
			}
		}

		#endregion

		#region  IList interface implementation

		/// <summary>
		/// Indexers get/set
		/// </summary>
		object IList.this[int index]
		{
			get
			{
				return items[index];
			}
			set
			{
				items[index] = value;
			}
		}

		/// <summary>
		/// Collection is fixed size?
		/// </summary>
		public bool IsFixedSize 
		{
			get
			{
				return items.IsFixedSize;
			}
		}

		/// <summary>
		/// Collection is read only?
		/// </summary>
		public bool IsReadOnly 
		{
			get
			{
				return items.IsReadOnly;
			}
		}

		/// <summary>
		/// Clear collection
		/// </summary>
		public void Clear()
		{
			items.Clear();
			this.InvalidateAxis();
		}

		/// <summary>
		/// Check item
		/// </summary>
		/// <param name="value">value</param>
		/// <returns>true if value exists</returns>
		public bool Contains(object value)
		{
			return items.Contains(value);
		}

		/// <summary>
		/// Get index of item
		/// </summary>
		/// <param name="value">value</param>
		/// <returns>index of item</returns>
		public int IndexOf(object value)
		{
			return items.IndexOf(value);
		}

		/// <summary>
		/// Remove item from collection
		/// </summary>
		/// <param name="value">value</param>
		public void Remove(object value)
		{
			items.Remove(value);
			this.InvalidateAxis();
		}

		/// <summary>
		/// Remove item from collection
		/// </summary>
		/// <param name="index">Item index</param>
		public void RemoveAt(int index)
		{
			items.RemoveAt(index);
			this.InvalidateAxis();
		}

		/// <summary>
		/// Add item to the collection
		/// </summary>
		/// <param name="value">value</param>
		/// <returns>index of added item</returns>
		public int Add(object value)
		{
			// Only CustomLabel instances are accepted. A null value also fails the type test and
			// throws ArgumentException.
			if (!(value is CustomLabel))
			{
				throw new ArgumentException(SR.ExceptionCustomLabelCollectionAddType);
			}

			((CustomLabel)value).parentAxis = this.OwnerAxis;
			this.InvalidateAxis();
			return items.Add(value);
		}

		/// <summary>
		/// Inserts a CustomLabel into the collection at the specified index.
		/// </summary>
		public void Insert(int index, CustomLabel value)
		{
			this.Insert( index, (object)value );
		}

		/// <summary>
		/// Insert item into selected position
		/// </summary>
		/// <param name="index">position</param>
		/// <param name="value">value</param>
		public void Insert(int index, object value)
		{
			// The typed Insert overload routes here, so a null label passed to it also throws
			// ArgumentException.
			if (!(value is CustomLabel))
			{
				throw new ArgumentException(SR.ExceptionCustomLabelCollectionInsertType);
			}

			((CustomLabel)value).parentAxis = this.OwnerAxis;
			items.Insert(index, value);
			this.InvalidateAxis();
		}

		#endregion
		#region ICollection interface implementation

		/// <summary>
		/// Number of items in the collection
		/// </summary>
		public int Count
		{
			get
			{
				return items.Count;
			}
		}

		/// <summary>
		/// Collection is syncronized
		/// </summary>
		public bool IsSynchronized 
		{
			get
			{
				return items.IsSynchronized;
			}
		}

		/// <summary>
		/// Sync root
		/// </summary>
		/// <returns>Sync root object</returns>
		public object SyncRoot 
		{
			get
			{
				return items.SyncRoot;
			}
		}

		/// <summary>
		/// Copy to
		/// </summary>
		/// <param name="array">Dest. array</param>
		/// <param name="index">start index</param>
		public void CopyTo(Array array, int index)
		{
			items.CopyTo(array,index);
			this.InvalidateAxis();
		}

		#endregion
		#region  IEnumerable interface implementation

		/// <summary>
		/// Gets collection enumerator
		/// </summary>
		/// <returns>Collection enumerator</returns>
		public IEnumerator GetEnumerator()
		{
			return items.GetEnumerator();
		}

		#endregion

		#region Aux functions

		/// <summary>
		/// Invalidates the axis and forces it to 
		/// redraw itself.
		/// </summary>
		private void InvalidateAxis()
		{
			// Each link is checked because the collection can exist before it is attached to an
			// axis or chart area. Redraw is also suppressed in design mode.
			if(this.OwnerAxis != null && 
				this.OwnerAxis.chartArea != null && 
				this.OwnerAxis.chartArea.common != null && 
				!this.OwnerAxis.chartArea.common.isDesignMode)
			{
				this.OwnerAxis.chartArea.common.Invalidate();
			}		
		}

		#endregion
	}
}
