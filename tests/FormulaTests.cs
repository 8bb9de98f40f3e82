/*
 * Checks the chart's financial formulas on small series whose results can be worked by hand, and
 * checks the commands that add indicator series to a live chart. Input points carry three Y
 * values, so formulas can read Y, Y2 or Y3 through "Series:Y" names. Results are rounded to three
 * decimals before comparing. The command test also checks that indicators follow later data
 * changes and report failures through CommandFired.
 */
using System;
using System.Collections.Generic;
using Dundas.Charting.WinControl;
using Xunit;

namespace WinChart.Tests
{
	public class FormulaTests
	{
		private static Chart CreateChart(params double[] values)
		{
			Chart chart = new Chart();
			Series series = chart.Series.Add("In", 3);
			for(int index = 0; index < values.Length; index++)
			{
				// Each point stores v, v - 6 and v - 2 as its Y values, so 10 gives 10, 4 and 8.
				series.Points.AddXY(index + 1, values[index], values[index] - 6, values[index] - 2);
			}
			return chart;
		}

		private static double[] Values(Chart chart, string name, int yIndex)
		{
			List<double> values = new List<double>();
			foreach(DataPoint point in chart.Series[name].Points)
			{
				// Rounding to three places lets results such as 11 / 3 compare as 3.667.
				values.Add(Math.Round(point.YValues[yIndex], 3));
			}
			return values.ToArray();
		}

		[Fact]
		public void MovingAveragesAreWorkedOverTheirPeriod()
		{
			Chart chart = CreateChart(1, 2, 3, 6, 5);
			DataManipulator manipulator = chart.DataManipulator;
			manipulator.FormulaFinancial(FinancialFormula.MovingAverage, "3", "In:Y", "MA:Y");
			manipulator.FormulaFinancial(FinancialFormula.ExponentialMovingAverage, "3", "In:Y", "EMA:Y");
			manipulator.FormulaFinancial(FinancialFormula.WeightedMovingAverage, "3", "In:Y", "WMA:Y");
			manipulator.FormulaFinancial(FinancialFormula.TriangularMovingAverage, "3", "In:Y", "TMA:Y");

			// Each average of three: (1+2+3)/3 = 2, (2+3+6)/3 ≈ 3.667, (3+6+5)/3 ≈ 4.667. Output
			// starts at the third input, so the first X is 3.
			Assert.Equal(new[] { 2.0, 3.667, 4.667 }, Values(chart, "MA", 0));
			Assert.Equal(3.0, chart.Series["MA"].Points[0].XValue);
			// The exponential average starts from the first simple average, 2, and then weights
			// each new value by one half: 0.5·6 + 0.5·2 = 4, then 0.5·5 + 0.5·4 = 4.5.
			Assert.Equal(new[] { 2.0, 4.0, 4.5 }, Values(chart, "EMA", 0));
			// Weights 1, 2, 3: (1 + 4 + 9) / 6 ≈ 2.333, (2 + 6 + 18) / 6 ≈ 4.333, (3 + 12 + 15) /
			// 6 = 5.
			Assert.Equal(new[] { 2.333, 4.333, 5.0 }, Values(chart, "WMA", 0));
			// The values match two passes of a two-point average: 1.5, 2.5, 4.5, 5.5, then 2, 3.5,
			// 5.
			Assert.Equal(new[] { 2.0, 3.5, 5.0 }, Values(chart, "TMA", 0));

			manipulator.StartFromFirst = true;
			manipulator.FormulaFinancial(FinancialFormula.MovingAverage, "3", "In:Y", "MA:Y");
			Assert.Equal(5, chart.Series["MA"].Points.Count);
			// With StartFromFirst, the output keeps all five points, and those before a full
			// period are empty.
			Assert.True(chart.Series["MA"].Points[1].Empty);
		}

		[Fact]
		public void PricesBandsAndForecastsAreWorkedFromTheirInputs()
		{
			Chart chart = CreateChart(10, 20);
			DataManipulator manipulator = chart.DataManipulator;
			manipulator.FormulaFinancial(FinancialFormula.TypicalPrice, "", "In:Y,In:Y2,In:Y3", "TP:Y");
			manipulator.FormulaFinancial(FinancialFormula.MedianPrice, "", "In:Y,In:Y2", "MP:Y");
			manipulator.FormulaFinancial(FinancialFormula.WeightedClose, "", "In:Y,In:Y2,In:Y3", "WC:Y");
			manipulator.FormulaFinancial(FinancialFormula.Envelopes, "2,10", "In:Y", "Upper:Y,Lower:Y");
			manipulator.FormulaFinancial(FinancialFormula.BollingerBands, "2,2", "In:Y", "BUp:Y,BLow:Y");

			// High 10, low 4, close 8
			Assert.Equal(new[] { 7.333, 17.333 }, Values(chart, "TP", 0));
			// Typical price: (10 + 4 + 8) / 3 ≈ 7.333. Median: (10 + 4) / 2 = 7. Weighted close
			// counts the close twice: (10 + 4 + 16) / 4 = 7.5.
			Assert.Equal(new[] { 7.0, 17.0 }, Values(chart, "MP", 0));
			Assert.Equal(new[] { 7.5, 17.5 }, Values(chart, "WC", 0));
			// Envelopes with period 2 and 10 %: the average of 10 and 20 is 15, giving 16.5 and
			// 13.5.
			Assert.Equal(new[] { 16.5 }, Values(chart, "Upper", 0));
			Assert.Equal(new[] { 13.5 }, Values(chart, "Lower", 0));
			// Bollinger with period 2 and 2 deviations: the mean is 15 and the deviation of 10 and
			// 20 about it is 5, so 15 ± 10.
			Assert.Equal(new[] { 25.0 }, Values(chart, "BUp", 0));
			Assert.Equal(new[] { 5.0 }, Values(chart, "BLow", 0));

			Chart line = CreateChart(3, 5, 7);
			line.DataManipulator.FormulaFinancial(FinancialFormula.Forecasting, "Linear,2", "In:Y", "F:Y");
			// A linear fit of 3, 5, 7 has slope 2. Two more points continue it to 9 and 11, at X 4
			// and 5.
			Assert.Equal(new[] { 3.0, 5.0, 7.0, 9.0, 11.0 }, Values(line, "F", 0));
			Assert.Equal(5.0, line.Series["F"].Points[4].XValue);

			// A period of 0 is rejected as an argument, and an input series with no points as an
			// invalid operation.
			Assert.Throws<ArgumentException>(() => line.DataManipulator.FormulaFinancial(FinancialFormula.MovingAverage, "0", "In:Y", "X:Y"));
			line.Series.Add("Empty");
			Assert.Throws<InvalidOperationException>(() => line.DataManipulator.FormulaFinancial(FinancialFormula.MovingAverage, "2", "Empty:Y", "X:Y"));
		}

		[Fact]
		public void IndicatorCommandsAddTheirSeriesAndFollowTheData()
		{
			Chart chart = new Chart();
			chart.Size = new System.Drawing.Size(400, 300);
			chart.ChartAreas.Add("Default");
			Series series = chart.Series.Add("S");
			series.Type = SeriesChartType.StackedColumn;
			for(int index = 1; index <= 5; index++)
			{
				series.Points.AddXY(index, index);
			}
			List<CommandResult> results = new List<CommandResult>();
			chart.CommandFired += delegate(object sender, CommandFiredArgs e) { results.Add(e.Result); };

			chart.UI.Commands.FindCommand(ChartCommandType.MovingAverage).Execute(series, "params=3");
			chart.UI.Commands.FindCommand(ChartCommandType.BollingerBands).Execute(series, "params=2;2");
			chart.UI.Commands.FindCommand(ChartCommandType.ErrorBar).Execute(series, "");
			// Zeros are filtered out; the three values are the averages of 1 to 3, 2 to 4 and 3 to
			// 5.
			Assert.Equal(new[] { 2.0, 3.0, 4.0 }, Array.FindAll(Values(chart, "S_MovingAverage", 0), value => value != 0));
			// Bollinger adds an upper and a lower series, and each series is named after the input
			// series.
			Assert.Equal(new[] { "S_BollingerBandsUpper", "S_BollingerBandsLower", "S_ErrorBar" }, new[] { chart.Series[2].Name, chart.Series[3].Name, chart.Series[4].Name });

			// A change of the input series applies the formula again before the next paint
			series.Points.AddXY(6, 12);
			chart.GetImage().Dispose();
			// The new sixth point gives (4 + 5 + 12) / 3 = 7.
			Assert.Equal(7.0, chart.Series["S_MovingAverage"].Points[5].YValues[0]);
			// The error-bar series is painted and registers hot regions of its own.
			Assert.Contains(chart.common.HotRegionsList.List.ToArray(), region => ((HotRegion)region).GetOwner() == chart.Series["S_ErrorBar"]);

			// An empty input series or a bad parameter gives the command's error
			Series empty = chart.Series.Add("Empty");
			chart.UI.Commands.FindCommand(ChartCommandType.MovingAverage).Execute(empty, "params=3");
			chart.UI.Commands.FindCommand(ChartCommandType.MovingAverage).Execute(series, "params=0");
			// Three commands succeed; the empty input and the period of 0 each report failure
			// rather than throw.
			Assert.Equal(new[] { true, true, true, false, false }, results.ConvertAll(result => result.IsSuccess).ToArray());
		}
	}
}
