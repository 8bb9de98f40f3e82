using System;
using System.Data;
using System.Globalization;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// Data manipulation of the chart's series.
	/// </summary>
	public class DataManipulator
	{
		// Chart of the series
		private Chart chart;

		internal DataManipulator(Chart chart)
		{
			this.chart = chart;
		}

		/// <summary>
		/// Data set with one table a series: its X values and Y values, one row a point.
		/// </summary>
		internal DataSet GetDataInternal(Series[] series)
		{
			DataSet dataSet = new DataSet();
			dataSet.Locale = CultureInfo.InvariantCulture;
			foreach(Series ser in series)
			{
				DataTable table = new DataTable(ser.Name);
				table.Locale = CultureInfo.InvariantCulture;
				table.Columns.Add("X", typeof(double));
				for(int index = 0; index < ser.YValuesPerPoint; index++)
				{
					table.Columns.Add((index == 0) ? "Y" : "Y" + (index + 1).ToString(CultureInfo.InvariantCulture), typeof(double));
				}
				foreach(DataPoint point in ser.Points)
				{
					object[] row = new object[ser.YValuesPerPoint + 1];
					row[0] = point.XValue;
					for(int index = 0; index < ser.YValuesPerPoint && index < point.YValues.Length; index++)
					{
						row[index + 1] = point.YValues[index];
					}
					table.Rows.Add(row);
				}
				dataSet.Tables.Add(table);
			}
			return dataSet;
		}
	}
}
