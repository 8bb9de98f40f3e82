using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;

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

			double[][] results = this.Compute(formulaName, parameterList, xValues, values, outputs.Length);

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

		/// <summary>
		/// Results of a formula: one row a point (more rows than input points for forecasts),
		/// one column an output; NaN where the formula has too little input.
		/// </summary>
		private double[][] Compute(FinancialFormula formula, string[] parameters, List<double> xValues, List<double[]> values, int outputCount)
		{
			int count = values.Count;
			double[] input = new double[count];
			for(int index = 0; index < count; index++)
			{
				input[index] = values[index][0];
			}
			switch(formula)
			{
				case FinancialFormula.MovingAverage:
					return Rows(MovingAverage(input, GetPeriod(parameters, 0)));
				case FinancialFormula.ExponentialMovingAverage:
					return Rows(ExponentialMovingAverage(input, GetPeriod(parameters, 0)));
				case FinancialFormula.TriangularMovingAverage:
					int half = (int)Math.Ceiling((GetPeriod(parameters, 0) + 1) / 2.0);
					return Rows(MovingAverage(Compact(MovingAverage(input, half)), half, half - 1));
				case FinancialFormula.WeightedMovingAverage:
					return Rows(WeightedMovingAverage(input, GetPeriod(parameters, 0)));
				case FinancialFormula.TypicalPrice:
					return Rows(Combine(values, 3, delegate(double[] row) { return (row[0] + row[1] + row[2]) / 3; }));
				case FinancialFormula.MedianPrice:
					return Rows(Combine(values, 2, delegate(double[] row) { return (row[0] + row[1]) / 2; }));
				case FinancialFormula.WeightedClose:
					return Rows(Combine(values, 3, delegate(double[] row) { return (row[0] + row[1] + 2 * row[2]) / 4; }));
				case FinancialFormula.Envelopes:
				{
					double[] average = MovingAverage(input, GetPeriod(parameters, 0));
					double shift = GetNumber(parameters, 1, 10) / 100;
					return Rows(Map(average, delegate(double value) { return value * (1 + shift); }), Map(average, delegate(double value) { return value * (1 - shift); }));
				}
				case FinancialFormula.BollingerBands:
				{
					int period = GetPeriod(parameters, 0);
					double deviation = GetNumber(parameters, 1, 2);
					double[] average = MovingAverage(input, period);
					double[] upper = new double[count];
					double[] lower = new double[count];
					for(int index = 0; index < count; index++)
					{
						double spread = double.NaN;
						if(!double.IsNaN(average[index]))
						{
							double sum = 0;
							for(int back = 0; back < period; back++)
							{
								sum += Math.Pow(input[index - back] - average[index], 2);
							}
							spread = deviation * Math.Sqrt(sum / period);
						}
						upper[index] = average[index] + spread;
						lower[index] = average[index] - spread;
					}
					return Rows(upper, lower);
				}
				case FinancialFormula.Forecasting:
					return Rows(Forecast(xValues, input, parameters));
			}
			throw new ArgumentException("Unknown formula.", "formulaName");
		}

		#endregion

		#region Formula arithmetic

		/// <summary>
		/// Mean of the last period values at each point, from the first full period on.
		/// </summary>
		private static double[] MovingAverage(double[] input, int period)
		{
			return MovingAverage(input, period, 0);
		}

		/// <summary>
		/// Moving average of values that start at an offset (the values before it are NaN).
		/// </summary>
		private static double[] MovingAverage(double[] input, int period, int offset)
		{
			double[] result = Fill(input.Length + offset);
			for(int index = period - 1; index < input.Length; index++)
			{
				double sum = 0;
				for(int back = 0; back < period; back++)
				{
					sum += input[index - back];
				}
				result[index + offset] = sum / period;
			}
			return result;
		}

		/// <summary>
		/// Exponential moving average: starts at the mean of the first period, then moves
		/// towards each value by 2 / (period + 1) of the difference.
		/// </summary>
		private static double[] ExponentialMovingAverage(double[] input, int period)
		{
			double[] result = Fill(input.Length);
			if(input.Length < period)
			{
				return result;
			}
			double factor = 2.0 / (period + 1);
			double average = MovingAverage(input, period)[period - 1];
			result[period - 1] = average;
			for(int index = period; index < input.Length; index++)
			{
				average += factor * (input[index] - average);
				result[index] = average;
			}
			return result;
		}

		/// <summary>
		/// Weighted moving average: the latest value weighs period, the oldest 1.
		/// </summary>
		private static double[] WeightedMovingAverage(double[] input, int period)
		{
			double[] result = Fill(input.Length);
			double weights = period * (period + 1) / 2.0;
			for(int index = period - 1; index < input.Length; index++)
			{
				double sum = 0;
				for(int back = 0; back < period; back++)
				{
					sum += input[index - back] * (period - back);
				}
				result[index] = sum / weights;
			}
			return result;
		}

		/// <summary>
		/// Regression of the values on the X values (Linear, Exponential, Logarithmic or Power),
		/// evaluated at the input points and the given number of points ahead.
		/// </summary>
		private static double[] Forecast(List<double> xValues, double[] input, string[] parameters)
		{
			string regression = (parameters.Length > 0 && parameters[0].Trim().Length > 0) ? parameters[0].Trim() : "Linear";
			int ahead = (parameters.Length > 1) ? int.Parse(parameters[1], CultureInfo.InvariantCulture) : 2;
			bool logX = regression == "Logarithmic" || regression == "Power";
			bool logY = regression == "Exponential" || regression == "Power";
			if(!logX && !logY && regression != "Linear")
			{
				throw new ArgumentException("Regression type must be Linear, Exponential, Logarithmic or Power.");
			}
			int count = input.Length;
			double sumX = 0, sumY = 0, sumXY = 0, sumXX = 0;
			for(int index = 0; index < count; index++)
			{
				double x = logX ? Math.Log(xValues[index]) : xValues[index];
				double y = logY ? Math.Log(input[index]) : input[index];
				sumX += x;
				sumY += y;
				sumXY += x * y;
				sumXX += x * x;
			}
			double slope = (count * sumXX - sumX * sumX == 0) ? 0 : (count * sumXY - sumX * sumY) / (count * sumXX - sumX * sumX);
			double intercept = (sumY - slope * sumX) / count;
			double step = (count > 1) ? xValues[1] - xValues[0] : 1;
			double[] result = new double[count + ahead];
			for(int index = 0; index < result.Length; index++)
			{
				double xValue = (index < count) ? xValues[index] : xValues[count - 1] + (index - count + 1) * step;
				double value = intercept + slope * (logX ? Math.Log(xValue) : xValue);
				result[index] = logY ? Math.Exp(value) : value;
			}
			return result;
		}

		/// <summary>
		/// A value of each row of input values, which must hold the given number of values.
		/// </summary>
		private static double[] Combine(List<double[]> values, int inputCount, Converter<double[], double> formula)
		{
			if(values[0].Length < inputCount)
			{
				throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, "The formula needs {0} input values.", inputCount));
			}
			return values.ConvertAll(formula).ToArray();
		}

		private static double[] Map(double[] values, Converter<double, double> formula)
		{
			return Array.ConvertAll(values, delegate(double value) { return double.IsNaN(value) ? double.NaN : formula(value); });
		}

		/// <summary>
		/// The values that are not NaN.
		/// </summary>
		private static double[] Compact(double[] values)
		{
			return Array.FindAll(values, delegate(double value) { return !double.IsNaN(value); });
		}

		private static double[] Fill(int count)
		{
			double[] result = new double[count];
			for(int index = 0; index < count; index++)
			{
				result[index] = double.NaN;
			}
			return result;
		}

		private static double[][] Rows(params double[][] columns)
		{
			double[][] rows = new double[columns[0].Length][];
			for(int row = 0; row < rows.Length; row++)
			{
				rows[row] = new double[columns.Length];
				for(int column = 0; column < columns.Length; column++)
				{
					rows[row][column] = columns[column][row];
				}
			}
			return rows;
		}

		/// <summary>
		/// Period parameter: a whole number of at least 1.
		/// </summary>
		private static int GetPeriod(string[] parameters, int index)
		{
			int period = (int)GetNumber(parameters, index, 2);
			if(period < 1)
			{
				throw new ArgumentException("The period must be 1 or more.");
			}
			return period;
		}

		private static double GetNumber(string[] parameters, int index, double defaultValue)
		{
			if(index >= parameters.Length || parameters[index].Trim().Length == 0)
			{
				return defaultValue;
			}
			return double.Parse(parameters[index], NumberStyles.Float, CultureInfo.InvariantCulture);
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
