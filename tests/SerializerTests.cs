/*
 * Tests the chart serializer: XML and binary round trips through streams and files, template loads
 * that restyle an existing chart without replacing its data, reset to defaults, errors on bad
 * input, content masks, leaving out default values, and values that read back the same under
 * another culture. MakeChart builds a chart that touches an area with axis settings and 3D, a
 * legend with a cell column, a title, series attributes and a point colour. AssertLikeMadeChart
 * checks each of these after a load. The tests read or load a stream straight after saving into
 * it, without rewinding.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml;
using Dundas.Charting.WinControl;
using Dundas.Charting.WinControl.Utilities;
using Xunit;

namespace WinChart.Tests
{
	public class SerializerTests
	{
		private static Chart MakeChart()
		{
			Chart chart = new Chart();
			ChartArea area = chart.ChartAreas.Add("Sales area");
			area.AxisX.Title = "Quarter";
			area.AxisY.Maximum = 50;
			area.Area3DStyle.Enable3D = true;
			chart.Legends.Add("Key").BackColor = Color.Azure;
			// The cell column with non-default margins checks that a nested collection item
			// survives the round trip.
			chart.Legends[0].CellColumns.Add(new LegendCellColumn());
			chart.Legends[0].CellColumns[0].Margins = new Margins(1, 2, 3, 4);
			chart.Titles.Add("Heading").Text = "Sales";
			Series series = chart.Series.Add("Product 1");
			series.Type = SeriesChartType.StackedColumn;
			series.ChartArea = "Sales area";
			series.Points.AddXY(1, 12);
			series.Points.AddXY(2, 15);
			series.Points[1].Color = Color.Red;
			series["PointWidth"] = "0.6";
			series.LegendText = "Rye bread";
			chart.BackColor = Color.Beige;
			return chart;
		}

		private static void AssertLikeMadeChart(Chart chart)
		{
			Series series = chart.Series["Product 1"];
			Assert.Equal(SeriesChartType.StackedColumn, series.Type);
			Assert.Equal(new[] { 12.0, 15.0 }, new[] { series.Points[0].YValues[0], series.Points[1].YValues[0] });
			Assert.Equal(2, series.Points[1].XValue);
			Assert.Equal(Color.Red.ToArgb(), series.Points[1].Color.ToArgb());
			Assert.Equal("0.6", series["PointWidth"]);
			// The legend's first item takes its name from the series' LegendText.
			Assert.Equal("Rye bread", chart.Legends["Key"].GetItems()[0].Name);
			ChartArea area = chart.ChartAreas["Sales area"];
			Assert.Equal("Quarter", area.AxisX.Title);
			Assert.Equal(50, area.AxisY.Maximum);
			Assert.True(area.Area3DStyle.Enable3D);
			Assert.Equal(Color.Azure.ToArgb(), chart.Legends["Key"].BackColor.ToArgb());
			Assert.Equal("1, 2, 3, 4", chart.Legends["Key"].CellColumns[0].Margins.ToString());
			Assert.Equal("Sales", chart.Titles["Heading"].Text);
			Assert.Equal(Color.Beige.ToArgb(), chart.BackColor.ToArgb());
		}

		private static string SaveXml(Chart chart)
		{
			MemoryStream stream = new MemoryStream();
			chart.Serializer.Save(stream);
			// The stream is read without seeking, straight after Save.
			return new StreamReader(stream).ReadToEnd();
		}

		private static Stream ToStream(string text)
		{
			return new MemoryStream(System.Text.Encoding.UTF8.GetBytes(text));
		}

		[Fact]
		public void XmlSavedToAStreamAndAFileLoadsIntoNewCharts()
		{
			MemoryStream stream = new MemoryStream();
			MakeChart().Serializer.Save(stream);
			Chart fromStream = new Chart();
			// The load must recreate the named area, legend, title and series in the new chart.
			fromStream.Serializer.Load(stream);
			AssertLikeMadeChart(fromStream);

			string file = Path.GetTempFileName();
			try
			{
				fromStream.Serializer.Save(file);
				Chart fromFile = new Chart();
				fromFile.Serializer.Load(file);
				AssertLikeMadeChart(fromFile);
			}
			finally
			{
				File.Delete(file);
			}
		}

		[Fact]
		public void BinaryRoundTripGivesBackTheChart()
		{
			Chart chart = MakeChart();
			// Both sides must use the binary format. Text given to the binary reader throws, as
			// the bad data test shows.
			chart.Serializer.Format = SerializationFormat.Binary;
			MemoryStream stream = new MemoryStream();
			chart.Serializer.Save(stream);

			Chart loaded = new Chart();
			loaded.Serializer.Format = SerializationFormat.Binary;
			loaded.Serializer.Load(stream);
			AssertLikeMadeChart(loaded);
		}

		[Fact]
		public void TemplateLoadChangesTheAppearanceAndKeepsTheData()
		{
			Chart styled = MakeChart();
			// The template is the appearance-only content saved in template mode.
			styled.Serializer.Content = SerializationContent.Appearance;
			styled.Serializer.TemplateMode = true;
			MemoryStream template = new MemoryStream();
			styled.Serializer.Save(template);

			Chart data = new Chart();
			data.ChartAreas.Add("Mine");
			Title title = data.Titles.Add("Mine");
			Series series = data.Series.Add("Mine");
			series.Points.AddXY(1, 3);
			series.Points.AddXY(2, 4);
			data.Serializer.Content = SerializationContent.Appearance;
			data.Serializer.TemplateMode = true;
			// The target is in the same mode, so its own area, title and series take the
			// template's settings: 3D, the background and the red second point. Its objects and Y
			// values stay.
			data.Serializer.Load(template);

			Assert.Equal(Color.Beige.ToArgb(), data.BackColor.ToArgb());
			Assert.True(data.ChartAreas["Mine"].Area3DStyle.Enable3D);
			Assert.Equal(Color.Red.ToArgb(), series.Points[1].Color.ToArgb());
			Assert.Same(series, data.Series["Mine"]);
			Assert.Same(title, data.Titles["Mine"]);
			Assert.Equal(new[] { 3.0, 4.0 }, new[] { series.Points[0].YValues[0], series.Points[1].YValues[0] });
		}

		[Fact]
		public void ResetBringsTheChartBackToItsDefaults()
		{
			Chart chart = MakeChart();
			chart.AntiAliasing = AntiAliasing.None;
			chart.BorderSkinAttributes.SkinStyle = BorderSkinStyle.FrameThin1;
			// Reset empties the collections and returns properties such as the border skin and
			// antialiasing to their defaults.
			chart.Serializer.Reset();

			// The defaults are those of the property tables: a 300 x 300 chart, and a title font
			// that the tables name by a hidden string.
			Chart fresh = new Chart();
			// The comparison chart is 300 x 300, so only the stripped title font can tell the two
			// saved charts apart.
			fresh.Size = new Size(300, 300);
			Assert.Equal(0, chart.Series.Count + chart.ChartAreas.Count + chart.Legends.Count + chart.Titles.Count);
			Assert.Equal(BorderSkinStyle.None, chart.BorderSkinAttributes.SkinStyle);
			Assert.Equal(fresh.AntiAliasing, chart.AntiAliasing);
			Assert.Equal(SaveXml(fresh), Regex.Replace(SaveXml(chart), " TitleFont=\"[^\"]*\"", ""));
		}

		[Fact]
		public void BadDataFailsWithTheSerializersErrorsBeforeTheChartChanges()
		{
			Chart chart = MakeChart();
			// Malformed XML throws XmlException, and the chart still holds its one series
			// afterwards.
			Assert.Throws<XmlException>(() => chart.Serializer.Load(ToStream("<Chart><Series>")));
			Assert.Single(chart.Series);
			// An unknown element or attribute name throws InvalidOperationException.
			Assert.Throws<InvalidOperationException>(() => chart.Serializer.Load(ToStream("<Chart><Gadgets /></Chart>")));
			Assert.Throws<InvalidOperationException>(() => chart.Serializer.Load(ToStream("<Chart Gadget=\"1\" />")));

			chart = MakeChart();
			chart.Serializer.Format = SerializationFormat.Binary;
			// XML text given to the binary reader is refused, and the chart is left as it was.
			Assert.Throws<InvalidOperationException>(() => chart.Serializer.Load(ToStream("<Chart />")));
			Assert.Single(chart.Series);
		}

		[Fact]
		public void ContentFiltersKeepOutWhatTheyName()
		{
			Chart chart = MakeChart();
			chart.Serializer.Content = SerializationContent.Appearance;
			string appearance = SaveXml(chart);
			// Appearance content keeps colours but leaves out data values and axis scale settings
			// such as Maximum.
			Assert.Contains("BackColor=\"Beige\"", appearance);
			Assert.DoesNotContain("YValues", appearance);
			Assert.DoesNotContain("Maximum", appearance);

			// The mask that fits more closely wins; on a tie the serializable one does.
			chart.Serializer.SerializableContent = "*.*, DataPoint.XValue";
			chart.Serializer.NonSerializableContent = "Chart.*, DataPoint.*";
			string filtered = SaveXml(chart);
			// BackColor: Chart.* fits it more closely than *.*, so it is kept out. YValues:
			// DataPoint.* beats *.*. XValue: DataPoint.XValue beats DataPoint.*, so it is written.
			Assert.DoesNotContain("BackColor=\"Beige\"", filtered);
			Assert.DoesNotContain("YValues", filtered);
			Assert.Contains("XValue=\"2\"", filtered);
			// With *.* on both sides the tie goes to the serializable mask, and BackColor is
			// written again.
			chart.Serializer.NonSerializableContent = "*.*";
			Assert.Contains("BackColor=\"Beige\"", SaveXml(chart));

			// With no serializable mask, "*.*" keeps out everything.
			chart.Serializer.SerializableContent = "";
			chart.Serializer.NonSerializableContent = "*.*";
			XmlDocument nothing = new XmlDocument();
			nothing.LoadXml(SaveXml(chart));
			// The root element has no attributes and no children.
			Assert.Equal(0, nothing.DocumentElement.Attributes.Count + nothing.DocumentElement.ChildNodes.Count);
			Assert.Throws<ArgumentException>(() => chart.Serializer.SerializableContent = "Chart");
		}

		[Fact]
		public void DefaultValuesAreLeftOut()
		{
			Chart chart = new Chart();
			Series series = chart.Series.Add("S");
			series.Points.AddXY(1, 2);
			series.Color = Color.Green;
			string xml = SaveXml(chart);

			// The point takes the series' color but does not set it, so only the series writes it.
			Assert.Equal(xml.IndexOf("Color=\"Green\"", StringComparison.Ordinal), xml.LastIndexOf("Color=\"Green\"", StringComparison.Ordinal));
			Assert.DoesNotContain("MarkerStep", xml);
			Assert.DoesNotContain("AntiAliasing", xml);
			chart.AntiAliasing = AntiAliasing.Text;
			Assert.Contains("AntiAliasing=\"Text\"", SaveXml(chart));

			// A callout's own defaults are left out, and an offset of 0 is written and read back
			CalloutAnnotation callout = new CalloutAnnotation();
			// Only the X offset is set. The Y offset loads back as 3, the callout's own value.
			callout.AnchorOffsetX = 0;
			chart.Annotations.Add(callout);
			xml = SaveXml(chart);
			Assert.DoesNotContain("AnchorAlignment", xml);
			Chart loaded = new Chart();
			loaded.Serializer.Load(ToStream(xml));
			Assert.Equal(new[] { 0.0, 3.0 }, new[] { loaded.Annotations[0].AnchorOffsetX, loaded.Annotations[0].AnchorOffsetY });
		}

		[Fact]
		public void TemplateItemsMatchByIndexWrappingRoundAndASingleItemAppliesToAll()
		{
			Chart styled = new Chart();
			Series first = styled.Series.Add("A");
			first.Color = Color.Red;
			styled.Series.Add("B").Color = Color.Blue;
			styled.Serializer.Content = SerializationContent.Appearance;
			styled.Serializer.TemplateMode = true;
			MemoryStream twoItems = new MemoryStream();
			styled.Serializer.Save(twoItems);
			// oneItem is saved after B is removed, so it holds only the red series.
			styled.Series.RemoveAt(1);
			MemoryStream oneItem = new MemoryStream();
			styled.Serializer.Save(oneItem);

			Chart target = new Chart();
			target.Series.Add("X");
			target.Series.Add("Y");
			target.Series.Add("Z");
			target.Serializer.Content = SerializationContent.Appearance;
			target.Serializer.TemplateMode = true;
			// Two template series over three targets wrap around: X takes A's red, Y takes B's
			// blue and Z takes A's red again. The names stay the target's own.
			target.Serializer.Load(twoItems);
			Assert.Equal(new[] { Color.Red, Color.Blue, Color.Red }, new[] { target.Series[0].Color, target.Series[1].Color, target.Series[2].Color });
			Assert.Equal("Y", target.Series[1].Name);

			// A single template item applies to every target series.
			target.Serializer.Load(oneItem);
			Assert.Equal(new[] { Color.Red, Color.Red, Color.Red }, new[] { target.Series[0].Color, target.Series[1].Color, target.Series[2].Color });
		}

		[Fact]
		public void PropertyIdsAreTheHashesOfTheirNames()
		{
			foreach(SerializableProperties property in Enum.GetValues(typeof(SerializableProperties)))
			{
				// Each member's value must equal the short hash of its name, so a member renamed
				// without a new value fails here.
				Assert.Equal((short)property, SerializerBase.GetStringHashCode(property.ToString()));
			}
		}

		[Fact]
		public void ValuesReadBackTheSameUnderAnotherCulture()
		{
			Chart chart = MakeChart();
			// The custom colours and the fractional Y values test list and decimal formatting.
			// Under de-DE the culture's decimal separator is a comma.
			chart.PaletteCustomColors = new[] { Color.FromArgb(10, 20, 30), Color.Red };
			chart.Series[0].YValuesPerPoint = 2;
			chart.Series[0].Points[0].YValues = new[] { 1.5, 2.25 };
			CultureInfo culture = Thread.CurrentThread.CurrentCulture;
			try
			{
				Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
				MemoryStream stream = new MemoryStream();
				chart.Serializer.Save(stream);
				Chart loaded = new Chart();
				loaded.Serializer.Load(stream);
				Assert.Equal(new[] { 1.5, 2.25 }, loaded.Series[0].Points[0].YValues);
				Assert.Equal(new[] { Color.FromArgb(10, 20, 30).ToArgb(), Color.Red.ToArgb() }, Array.ConvertAll(loaded.PaletteCustomColors, c => c.ToArgb()));
			}
			finally
			{
				// Restoring the culture in finally keeps it from leaking into later tests on this
				// thread.
				Thread.CurrentThread.CurrentCulture = culture;
			}
		}
	}
}
