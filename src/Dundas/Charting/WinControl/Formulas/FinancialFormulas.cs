using System;
using System.Collections.Generic;
using System.Globalization;

namespace Dundas.Charting.WinControl.Formulas
{
	/// <summary>
	/// Arithmetic of the financial formulas: moving averages, prices, bands and forecasts.
	/// </summary>
	internal static class FinancialFormulas
	{
		/// <summary>
		/// Results of a formula: one row a point (more rows than input points for forecasts),
		/// one column an output; NaN where the formula has too little input.
		/// </summary>
		internal static double[][] Compute(FinancialFormula formula, string[] parameters, List<double> xValues, List<double[]> values)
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
	}
}
