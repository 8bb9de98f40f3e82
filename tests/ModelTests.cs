/*
 * Tests the chart's data model through its public members: how series are named and looked up,
 * which errors the collections raise for unknown or repeated names, how string and date X values
 * are stored, and how custom attributes are written, escaped, read and inherited from a series by
 * its points.
 */
using System;
using Dundas.Charting.WinControl;
using Xunit;

namespace WinChart.Tests
{
	public class ModelTests
	{
		[Fact]
		public void SeriesGetNamesPointsAndAreLookedUpByNameAndIndex()
		{
			Chart chart = new Chart();
			Series first = chart.Series.Add("Sales");
			chart.Series.Add(new Series());
			chart.Series.Add(new Series());
			first.Points.AddXY(1, 10);
			first.Points.AddXY(2.5, 20);

			Assert.Equal(new[] { "Sales", "Series2", "Series3" }, new[] { chart.Series[0].Name, chart.Series[1].Name, chart.Series[2].Name });
			Assert.Same(first, chart.Series["Sales"]);
			Assert.Equal(2.5, first.Points[1].XValue);
			// AddXY puts the Y value first in YValues, and the point keeps a reference back to the
			// series that holds it.
			Assert.Equal(20, first.Points[1].YValues[0]);
			Assert.Same(first, first.Points[0].Series);
		}

		[Fact]
		public void UnknownOrRepeatedNamesGiveTheCollectionsErrors()
		{
			Chart chart = new Chart();
			chart.Series.Add("A");
			chart.ChartAreas.Add("Area");
			chart.Legends.Add("Legend");

			// A series name differing only in case counts as the same name.
			Assert.Throws<ArgumentException>(() => chart.Series.Add("a"));
			Assert.Throws<ArgumentException>(() => chart.Series["B"]);
			Assert.Throws<ArgumentException>(() => chart.ChartAreas.Add("Area"));
			Assert.Throws<ArgumentException>(() => chart.ChartAreas["Missing"]);
			Assert.Throws<ArgumentException>(() => chart.Legends["Missing"]);
			Assert.Same(chart.ChartAreas[0], chart.ChartAreas["Area"]);
			// A title added without a name gets one from the collection, here Title1 as the only
			// title.
			chart.Titles.Add(new Title("Text"));
			Assert.Equal("Title1", chart.Titles[0].Name);
		}

		[Fact]
		public void StringXValuesBecomeAxisLabelsAndDatesSetTheValueType()
		{
			Series series = new Series("S");
			series.Points.AddXY("North", 3);
			series.Points.AddXY(new DateTime(2020, 1, 2), 4);

			Assert.Equal("North", series.Points[0].AxisLabel);
			// A string X value is kept as the point's axis label and leaves the numeric X at 0. A
			// DateTime X is stored as its OLE Automation number and switches the series' X value
			// type.
			Assert.Equal(0, series.Points[0].XValue);
			Assert.Equal(ChartValueTypes.DateTime, series.XValueType);
			Assert.Equal(new DateTime(2020, 1, 2).ToOADate(), series.Points[1].XValue);
		}

		[Fact]
		public void CustomAttributesAreSetAndReadOnSeriesAndPoints()
		{
			Chart chart = new Chart();
			Series series = chart.Series.Add("S");
			series.Points.AddXY(1, 2);
			DataPoint point = series.Points[0];

			series["PointWidth"] = "0.6";
			// Appending with a comma separator adds a second attribute. The backslash escapes the
			// comma inside the value, so the value reads back as a,b.
			series.CustomAttributes = series.CustomAttributes + ", Label=a\\,b";
			point["Label"] = "x=y";

			Assert.Equal("PointWidth=0.6, Label=a\\,b", series.CustomAttributes);
			Assert.Equal("a,b", series["Label"]);
			Assert.Equal("0.6", point["PointWidth"]);
			// The point reads PointWidth from its series, but IsAttributeSet counts only
			// attributes set on the point itself.
			Assert.False(point.IsAttributeSet("PointWidth"));
			Assert.Equal("Label=x\\=y", point.CustomAttributes);
			Assert.Equal("PointWidth=0.6, Label=a\\,b", new CustomAttributes(series).GetAttributeString());

			point.DeleteAttribute("Label");
			// Once the point's own Label is deleted, reading Label falls back to the series'
			// value.
			Assert.Equal("a,b", point["Label"]);
			// An entry without an equals sign makes the whole attribute string invalid.
			Assert.Throws<FormatException>(() => series.CustomAttributes = "A=1, B");
		}
	}
}
