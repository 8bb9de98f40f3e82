using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using Dundas.Charting.WinControl.Formulas;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// Financial formulas that the data manipulator computes.
	/// </summary>
	public enum FinancialFormula
	{
		MovingAverage,
		ExponentialMovingAverage,
		TriangularMovingAverage,
		WeightedMovingAverage,
		Forecasting,
		TypicalPrice,
		MedianPrice,
		WeightedClose,
		Envelopes,
		BollingerBands
	}

	/// <summary>
	/// Data manipulation of the chart's series: data sets of their points and the financial
	/// formulas that compute output series from input series.
	/// </summary>
	public class DataManipulator : FormulaData
	{
		#region Fields

		// Chart of the series
		private Chart chart;

		private bool startFromFirst = false;

		#endregion

		#region Constructor

		internal DataManipulator(Chart chart)
		{
			this.chart = chart;
		}

		#endregion

		#region Properties

		/// <summary>
		/// When set, the output series start at the first input point: the points before a
		/// formula has enough input are empty points. Else they start at the first point with
		/// a value.
		/// </summary>
		public bool StartFromFirst
		{
			get { return this.startFromFirst; }
			set { this.startFromFirst = value; }
		}

		#endregion

		#region Data sets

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

		#endregion

		#region Financial formulas

		/// <summary>
		/// Computes a financial formula. The input and output are lists of "SeriesName:Y",
		/// "SeriesName:Y2" ... values; the parameters are a comma separated list, as each
		/// formula takes them. Output series that do not exist are added.
		/// </summary>
		public void FormulaFinancial(FinancialFormula formulaName, string parameters, string inputSeries, string outputSeries)
		{
			string[] inputs = inputSeries.Split(',');
			string[] outputs = outputSeries.Split(',');
			string[] parameterList = (parameters == null || parameters.Trim().Length == 0) ? new string[0] : parameters.Split(',');

			// Input values, the X values of the first input series, and the points to use
			Series first = this.GetSeries(inputs[0]);
			Series[] inputList = new Series[inputs.Length];
			for(int index = 0; index < inputs.Length; index++)
			{
				inputList[index] = this.GetSeries(inputs[index]);
			}
			this.CheckSeriesAlignment(inputList);
			List<double> xValues = new List<double>();
			List<double[]> values = new List<double[]>();
			for(int point = 0; point < first.Points.Count; point++)
			{
				if(this.IgnoreEmptyPoints && first.Points[point].Empty)
				{
					continue;
				}
				double[] row = new double[inputs.Length];
				for(int index = 0; index < inputs.Length; index++)
				{
					row[index] = inputList[index].Points[point].YValues[GetValueIndex(inputs[index])];
				}
				xValues.Add(first.XValueZero ? point + 1 : first.Points[point].XValue);
				values.Add(row);
			}
			if(values.Count == 0)
			{
				throw new InvalidOperationException("The input series has no data.");
			}

			double[][] results = FinancialFormulas.Compute(formulaName, parameterList, xValues, values);

			// Fill the output series: one row of results a point
			for(int index = 0; index < outputs.Length; index++)
			{
				Series output = this.GetOrAddSeries(outputs[index]);
				output.Points.Clear();
			}
			for(int point = 0; point < results.Length; point++)
			{
				double x = (point < xValues.Count) ? xValues[point] : xValues[xValues.Count - 1] + (point - xValues.Count + 1) * (xValues.Count > 1 ? xValues[1] - xValues[0] : 1);
				for(int index = 0; index < outputs.Length; index++)
				{
					Series output = this.chart.Series[GetSeriesName(outputs[index])];
					double value = results[point][index];
					if(double.IsNaN(value) && !this.startFromFirst)
					{
						continue;
					}
					DataPoint outputPoint = new DataPoint(output);
					outputPoint.XValue = x;
					outputPoint.YValues[GetValueIndex(outputs[index])] = double.IsNaN(value) ? 0 : value;
					outputPoint.Empty = double.IsNaN(value);
					output.Points.Add(outputPoint);
				}
			}
		}

		#endregion

		#region Series names

		private Series GetSeries(string specification)
		{
			return this.chart.Series[GetSeriesName(specification)];
		}

		private Series GetOrAddSeries(string specification)
		{
			string name = GetSeriesName(specification);
			int valueCount = GetValueIndex(specification) + 1;
			int index = this.chart.Series.GetIndex(name);
			Series series = (index < 0) ? this.chart.Series.Add(name) : this.chart.Series[index];
			if(series.YValuesPerPoint < valueCount)
			{
				series.YValuesPerPoint = valueCount;
			}
			return series;
		}

		/// <summary>
		/// Series name of "Name:Y2".
		/// </summary>
		private static string GetSeriesName(string specification)
		{
			string text = specification.Trim();
			int colon = text.LastIndexOf(':');
			return (colon < 0) ? text : text.Substring(0, colon);
		}

		/// <summary>
		/// Y value index of "Name:Y2" (Y is 0, Y2 is 1, ...).
		/// </summary>
		private static int GetValueIndex(string specification)
		{
			string text = specification.Trim();
			int colon = text.LastIndexOf(':');
			string value = (colon < 0) ? "Y" : text.Substring(colon + 1).Trim().ToUpperInvariant();
			if(value == "Y")
			{
				return 0;
			}
			if(value.StartsWith("Y"))
			{
				return int.Parse(value.Substring(1), CultureInfo.InvariantCulture) - 1;
			}
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, "'{0}' names no Y value.", specification));
		}

		#endregion
	}
}
