using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Globalization;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// Data points of a series, and the helpers that read points from a bound data source.
	/// </summary>
	public class DataPointCollection : CollectionBase
	{
		#region Fields

		// Series that holds the points
		internal Series series;

		#endregion

		#region Constructor

		internal DataPointCollection(Series series)
		{
			this.series = series;
		}

		#endregion

		#region Indexer and list methods

		public DataPoint this[int index]
		{
			get { return (DataPoint)this.List[index]; }
			set { this.List[index] = value; }
		}

		public int Add(DataPoint point)
		{
			return this.List.Add(point);
		}

		public void Insert(int index, DataPoint point)
		{
			this.List.Insert(index, point);
		}

		public int IndexOf(object point)
		{
			return this.List.IndexOf(point);
		}

		public void Remove(DataPoint point)
		{
			this.List.Remove(point);
		}

		/// <summary>
		/// Adds a point with the Y values; its X value is its index.
		/// </summary>
		public int AddY(params object[] yValue)
		{
			DataPoint point = new DataPoint(this.series);
			point.SetValueY(yValue);
			return this.Add(point);
		}

		/// <summary>
		/// Adds a point with an X value and Y values.
		/// </summary>
		public int AddXY(object xValue, params object[] yValue)
		{
			DataPoint point = new DataPoint(this.series);
			point.SetValueXY(xValue, yValue);
			return this.Add(point);
		}

		protected override void OnValidate(object value)
		{
			if(!(value is DataPoint))
			{
				throw new ArgumentException("Only objects of type DataPoint can be added to the points collection.");
			}
		}

		protected override void OnInsertComplete(int index, object value)
		{
			((DataPoint)value).series = this.series;
			this.Invalidate();
		}

		protected override void OnSetComplete(int index, object oldValue, object newValue)
		{
			((DataPoint)newValue).series = this.series;
			this.Invalidate();
		}

		protected override void OnRemoveComplete(int index, object value)
		{
			this.Invalidate();
		}

		protected override void OnClearComplete()
		{
			this.Invalidate();
		}

		private void Invalidate()
		{
			if(this.series != null)
			{
				this.series.dataChanged = true;
				this.series.Invalidate();
			}
		}

		/// <summary>
		/// Sorts the points by "X", "Y", "Y2" ... or "AxisLabel".
		/// </summary>
		internal void Sort(PointsSortOrder order, string sortBy)
		{
			this.InnerList.Sort(new PointComparer(order, sortBy));
		}

		/// <summary>
		/// The point with the largest first Y value, leaving out empty points; null when there
		/// is none.
		/// </summary>
		public DataPoint FindMaxValue()
		{
			return this.FindMaxValue("Y");
		}

		/// <summary>
		/// The point with the largest "X", "Y", "Y2" ... value, leaving out empty points; null
		/// when there is none.
		/// </summary>
		public DataPoint FindMaxValue(string valueName)
		{
			return this.FindValue(valueName, 1);
		}

		/// <summary>
		/// The point with the smallest "X", "Y", "Y2" ... value, leaving out empty points; null
		/// when there is none.
		/// </summary>
		public DataPoint FindMinValue(string valueName)
		{
			return this.FindValue(valueName, -1);
		}

		private DataPoint FindValue(string valueName, int direction)
		{
			PointComparer comparer = new PointComparer(PointsSortOrder.Ascending, valueName);
			DataPoint found = null;
			foreach(DataPoint point in this)
			{
				if(!point.Empty && (found == null || comparer.Compare(point, found) * direction > 0))
				{
					found = point;
				}
			}
			return found;
		}

		#endregion

		#region Data binding helpers

		/// <summary>
		/// Drops the custom attributes of a bound point that have no value.
		/// </summary>
		internal void EliminateInvalidCustomPropertyValues(ref DataPoint point)
		{
			EliminateInvalidCustomPropertyValues(this.series, ref point);
		}

		internal static void EliminateInvalidCustomPropertyValues(Series series, ref DataPoint point)
		{
			string attributes = point.CustomAttributes;
			if(attributes.Length == 0)
			{
				return;
			}
			foreach(string attribute in attributes.Split(','))
			{
				string[] nameValue = attribute.Split('=');
				if(nameValue.Length == 2 && nameValue[1].Trim().Length == 0)
				{
					point.DeleteAttribute(nameValue[0].Trim());
				}
			}
		}

		/// <summary>
		/// Enumerator of a data source.
		/// </summary>
		internal static IEnumerator GetEnumerator(IEnumerable dataSource)
		{
			return dataSource.GetEnumerator();
		}

		/// <summary>
		/// True for a value that a data source leaves missing.
		/// </summary>
		internal static bool IsMissingData(object value)
		{
			return value == null || value is DBNull || (value is double && double.IsNaN((double)value));
		}

		/// <summary>
		/// Value of a member (a column, a field or a property, by name or index) of a data source
		/// item. With no member name, the item itself is the value.
		/// </summary>
		internal static object ExtractValueFromDataBoundObject(object item, string fieldName)
		{
			if(fieldName == null || fieldName.Length == 0)
			{
				return item;
			}
			int fieldIndex;
			bool isIndex = int.TryParse(fieldName, NumberStyles.Integer, CultureInfo.InvariantCulture, out fieldIndex);
			if(item is DataRowView)
			{
				DataRowView row = (DataRowView)item;
				return (isIndex && !row.DataView.Table.Columns.Contains(fieldName)) ? row[fieldIndex] : row[fieldName];
			}
			if(item is DataRow)
			{
				DataRow row = (DataRow)item;
				return (isIndex && !row.Table.Columns.Contains(fieldName)) ? row[fieldIndex] : row[fieldName];
			}
			if(item is IDataRecord)
			{
				IDataRecord record = (IDataRecord)item;
				return isIndex ? record[fieldIndex] : record[fieldName];
			}
			PropertyDescriptor property = TypeDescriptor.GetProperties(item).Find(fieldName, true);
			if(property == null)
			{
				throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, "Data source member '{0}' was not found.", fieldName));
			}
			return property.GetValue(item);
		}

		/// <summary>
		/// Takes the value types of the series from the first item of the data source: dates
		/// make the X or Y values dates. Strings need no setup: a string X value becomes the
		/// axis label of an indexed point.
		/// </summary>
		internal static void SetupAxisLabelInfo(Series series, IEnumerator xEnumerator, string xField, IEnumerator yEnumerator, string yField)
		{
			if(xField != null && xField.Length > 0 && ExtractValueFromDataBoundObject(xEnumerator.Current, xField) is DateTime && series.XValueType == ChartValueTypes.Auto)
			{
				series.XValueType = ChartValueTypes.DateTime;
				series.autoXValueType = true;
			}
			if(ExtractValueFromDataBoundObject(yEnumerator.Current, yField) is DateTime && series.YValueType == ChartValueTypes.Auto)
			{
				series.YValueType = ChartValueTypes.DateTime;
				series.autoYValueType = true;
			}
		}

		/// <summary>
		/// Parses the members bound to point properties: "Name=Member{Format}, ...". A member
		/// without a name is bound to the point label.
		/// </summary>
		internal static void ParseOtherFields(string otherFields, ref string[] otherAttributeNames, ref string[] otherFieldNames, ref string[] otherValueFormat)
		{
			if(otherFields == null || otherFields.Trim().Length == 0)
			{
				otherAttributeNames = null;
				otherFieldNames = null;
				otherValueFormat = null;
				return;
			}
			string[] fields = otherFields.Split(',');
			otherAttributeNames = new string[fields.Length];
			otherFieldNames = new string[fields.Length];
			otherValueFormat = new string[fields.Length];
			for(int index = 0; index < fields.Length; index++)
			{
				string field = fields[index].Trim();
				string format = string.Empty;
				int brace = field.IndexOf('{');
				if(brace >= 0 && field.EndsWith("}"))
				{
					format = field.Substring(brace + 1, field.Length - brace - 2);
					field = field.Substring(0, brace).Trim();
				}
				string[] nameMember = field.Split('=');
				otherAttributeNames[index] = (nameMember.Length == 2) ? nameMember[0].Trim() : "Label";
				otherFieldNames[index] = nameMember[nameMember.Length - 1].Trim();
				otherValueFormat[index] = format;
			}
		}

		#endregion

		#region Point comparer

		/// <summary>
		/// Compares points by X, a Y value or the axis label.
		/// </summary>
		private class PointComparer : IComparer
		{
			private int direction;
			private int yIndex = -1;
			private bool byAxisLabel = false;

			internal PointComparer(PointsSortOrder order, string sortBy)
			{
				this.direction = (order == PointsSortOrder.Ascending) ? 1 : -1;
				string key = sortBy.Trim().ToUpperInvariant();
				if(key == "AXISLABEL")
				{
					this.byAxisLabel = true;
				}
				else if(key.StartsWith("Y"))
				{
					this.yIndex = (key.Length > 1) ? int.Parse(key.Substring(1), CultureInfo.InvariantCulture) - 1 : 0;
				}
				else if(key != "X")
				{
					throw new ArgumentException("Points can be sorted by X, Y, Y2 ... or AxisLabel only.", "sortBy");
				}
			}

			public int Compare(object x, object y)
			{
				DataPoint first = (DataPoint)x;
				DataPoint second = (DataPoint)y;
				int result;
				if(this.byAxisLabel)
				{
					result = string.Compare(first.AxisLabel, second.AxisLabel, StringComparison.CurrentCulture);
				}
				else if(this.yIndex >= 0)
				{
					result = first.YValues[this.yIndex].CompareTo(second.YValues[this.yIndex]);
				}
				else
				{
					result = first.XValue.CompareTo(second.XValue);
				}
				return result * this.direction;
			}
		}

		#endregion
	}
}
