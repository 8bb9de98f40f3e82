/*
 * Tests chart rendering: the stacked scale, the geometry of columns, candles and 3D bars, axis
 * labels and formats, strip lines, title and legend placement, back fills, image export and data
 * binding. Charts are built from arrays of Y values and drawn with GetImage. Results are read
 * either from the hot regions the paint records in chart.common.HotRegionsList, whose bounds are
 * in percent, or from bitmap pixels after scaling percents by width or height minus one (3.99 and
 * 2.99 for 400x300). Position, PlotAreaPosition and Axis.GetPosition also give percents.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Xml;
using Dundas.Charting.WinControl;
using Xunit;

namespace WinChart.Tests
{
	public class RendererTests
	{
		/// <summary>
		/// Adds one series per array, named S0, S1 and so on, with X values 1..n. No legend is
		/// added, and with no arrays only the area exists.
		/// </summary>
		private static Chart CreateChart(SeriesChartType type, params double[][] values)
		{
			Chart chart = new Chart();
			chart.Size = new Size(400, 300);
			chart.ChartAreas.Add("Default");
			for(int index = 0; index < values.Length; index++)
			{
				Series series = chart.Series.Add("S" + index);
				series.Type = type;
				for(int point = 0; point < values[index].Length; point++)
				{
					series.Points.AddXY(point + 1, values[index][point]);
				}
			}
			return chart;
		}

		/// <summary>
		/// Renders first, then keeps the regions of one type in their recorded order; the 3D test
		/// relies on that order.
		/// </summary>
		private static List<HotRegion> PaintRegions(Chart chart, ChartElementType type)
		{
			chart.GetImage().Dispose();
			List<HotRegion> regions = new List<HotRegion>();
			foreach(HotRegion region in chart.common.HotRegionsList.List)
			{
				if(region.Type == type)
				{
					regions.Add(region);
				}
			}
			return regions;
		}

		[Fact]
		public void StackedColumnsAddUpPerXAndNegativeValuesStackDown()
		{
			Chart chart = CreateChart(SeriesChartType.StackedColumn, new double[] { 4, 2 }, new double[] { 6, -3 });
			List<HotRegion> columns = PaintRegions(chart, ChartElementType.DataPoint);
			Axis axisY = chart.ChartAreas[0].AxisY;

			// The scale takes in the positive and the negative stacks: 10 and -3, on a round interval
			Assert.Equal(new[] { -4.0, 10.0, 2.0 }, new[] { axisY.ActualMinimum, axisY.ActualMaximum, axisY.ActualInterval });
			// S1's first column sits on S0's 4, so it spans 4 to 10.
			RectangleF second = columns.Find(r => r.Index == 0 && (string)r.GetOwner() == "S1").Bounds;
			Assert.Equal(axisY.GetPosition(10), second.Top, 3);
			Assert.Equal(axisY.GetPosition(4), second.Bottom, 3);
			// S1's -3 stacks down from zero, not onto S0's 2, so it spans 0 to -3.
			RectangleF negative = columns.Find(r => r.Index == 1 && (string)r.GetOwner() == "S1").Bounds;
			Assert.Equal(axisY.GetPosition(0), negative.Top, 3);
			Assert.Equal(axisY.GetPosition(-3), negative.Bottom, 3);
		}

		[Fact]
		public void CandleSpansOpenToCloseAndItsWickLowToHigh()
		{
			Chart chart = new Chart();
			chart.Size = new Size(400, 300);
			chart.ChartAreas.Add("Default");
			// The series carries four Y values per point. The asserts read them as high, low, open
			// and close.
			Series series = chart.Series.Add("Stock", 4);
			series.Type = SeriesChartType.CandleStick;
			series.Color = Color.Red;
			series.Points.AddXY(1, 20, 5, 15, 10);
			series.Points.AddXY(2, 18, 8, 9, 16);

			using(Bitmap image = chart.GetImage())
			{
				Axis axisY = chart.ChartAreas[0].AxisY;
				// The first recorded region is the first candle. Its bounds run from the high (20)
				// down to the low (5).
				RectangleF bounds = ((HotRegion)chart.common.HotRegionsList.List[0]).Bounds;
				Assert.Equal(axisY.GetPosition(20), bounds.Top, 3);
				Assert.Equal(axisY.GetPosition(5), bounds.Bottom, 3);
				Func<double, double, int, Color> pixel = (x, y, dx) => image.GetPixel((int)Math.Round(chart.ChartAreas[0].AxisX.GetPosition(x) * (image.Width - 1) / 100) + dx, (int)(axisY.GetPosition(y) * (image.Height - 1) / 100));
				// Falling candle (close below open) is filled, the rising one hollow
				Assert.Equal(Color.Red.ToArgb(), pixel(0.9, 12, 0).ToArgb());
				Assert.Equal(Color.White.ToArgb(), pixel(1.9, 12, 0).ToArgb());
				// The wick above the body, at the point's X
				Assert.Contains(Color.Red.ToArgb(), new[] { pixel(1, 18, -1).ToArgb(), pixel(1, 18, 0).ToArgb(), pixel(1, 18, 1).ToArgb() });
			}
		}

		[Fact]
		public void StackedBars3DAreDrawnInTheComparersOrder()
		{
			Chart chart = CreateChart(SeriesChartType.StackedBar, new double[] { 2, 3 }, new double[] { 4, 1 }, new double[] { 1, 1 });
			chart.ChartAreas[0].Area3DStyle.Enable3D = true;
			List<HotRegion> bars = PaintRegions(chart, ChartElementType.DataPoint);

			// Depth recedes to the right: each bar's segments from left to right, the bars from top down
			string[] order = bars.ConvertAll(r => (string)r.GetOwner() + ":" + r.Index).ToArray();
			// With the default angle, the point at X = 2 is drawn before the one at X = 1, and
			// within each the series go S0, S1, S2. At YAngle -30 the series order reverses.
			Assert.Equal(new[] { "S0:1", "S1:1", "S2:1", "S0:0", "S1:0", "S2:0" }, order);
			chart.ChartAreas[0].Area3DStyle.YAngle = -30;
			order = PaintRegions(chart, ChartElementType.DataPoint).ConvertAll(r => (string)r.GetOwner() + ":" + r.Index).ToArray();
			Assert.Equal(new[] { "S2:1", "S1:1", "S0:1", "S2:0", "S1:0", "S0:0" }, order);

			// The X axis keeps the points' labels at their X values, as in 2D
			chart.Series[0].Points[0].AxisLabel = "Mon";
			chart.Series[0].Points[1].AxisLabel = "Tue";
			chart.GetImage().Dispose();
			// The list holds one other label before the point labels, so Monday is at index 1,
			// from 0.5 to 1.5 around X = 1.
			CustomLabel monday = chart.ChartAreas[0].AxisX.CustomLabels[1];
			Assert.Equal(new object[] { "Mon", 0.5, 1.5 }, new object[] { monday.Text, monday.From, monday.To });
			Assert.Equal("Tue", chart.ChartAreas[0].AxisX.CustomLabels[2].Text);

			// A series on another axis stacks apart, and painting gives back its attributes as they were
			chart.Series[2].YAxisType = AxisType.Secondary;
			// The attributes are read before the series is drawn on the secondary axis. They must
			// match after two paints and after a change of type.
			string attributes = chart.Series[2].CustomAttributes;
			chart.GetImage().Dispose();
			chart.GetImage().Dispose();
			Assert.Equal(attributes, chart.Series[2].CustomAttributes);
			foreach(Series series in chart.Series)
			{
				series.Type = SeriesChartType.StackedColumn;
			}
			chart.GetImage().Dispose();
			Assert.Equal(attributes, chart.Series[2].CustomAttributes);
		}

		[Fact]
		public void AxesFollowTheDataAndLabelsTakeTheFormatsAndCustomLabels()
		{
			Chart chart = CreateChart(SeriesChartType.StackedColumn, new double[] { 12, 26, 3 });
			Series series = chart.Series[0];
			series.Points[1].AxisLabel = "Two";
			Axis axisX = chart.ChartAreas[0].AxisX;
			Axis axisY = chart.ChartAreas[0].AxisY;
			axisY.LabelStyle.Format = "N1";
			chart.GetImage().Dispose();

			// Values 12, 26 and 3 give a scale from 0 to 30 with a step of 5, and the N1 format
			// gives "25.0".
			Assert.Equal(new[] { 0.0, 30.0, 5.0 }, new[] { axisY.ActualMinimum, axisY.ActualMaximum, axisY.ActualInterval });
			Assert.Contains("25.0", LabelTexts(axisY));
			// A point without an AxisLabel is labelled with its X value.
			Assert.Equal(new[] { "1", "Two", "3" }, LabelTexts(axisX).GetRange(1, 3).ToArray());
			// An interval offset moves the first label that far from the axis minimum
			axisY.Minimum = 10;
			axisY.LabelStyle.IntervalOffset = 2.5;
			chart.GetImage().Dispose();
			// With the minimum at 10 and an offset of 2.5, the first label is at 12.5.
			Assert.Equal("12.5", LabelTexts(axisY)[0]);

			// Custom labels set before the labels are generated take their place
			Chart custom = CreateChart(SeriesChartType.StackedColumn, new double[] { 12, 26, 3 });
			custom.ChartAreas[0].AxisX.CustomLabels.Add(0.5, 1.5, "First");
			custom.GetImage().Dispose();
			// A custom label added before rendering replaces all the generated ones.
			Assert.Equal(new[] { "First" }, LabelTexts(custom.ChartAreas[0].AxisX).ToArray());
		}

		[Fact]
		public void LabelFormatsScalePercentsRetryIntegersAndKeepBadFormats()
		{
			Chart chart = new Chart();
			Func<double, string, ChartValueTypes, string> format = (value, pattern, type) => App.ChartStyling.LabelFormatter.FormatLabel(chart, null, value, pattern, type, ChartElementType.AxisLabels);

			// A P0 format on 50 matches 0.5 formatted with P0, so the value is divided by 100
			// first. The expected strings come from string.Format, so they follow the current
			// culture.
			Assert.Equal(string.Format("{0:P0}", 0.5), format(50, "P0", ChartValueTypes.Double));
			// Hex needs an integer; 255.7 gives "FF" (255), so the fraction is dropped rather than
			// rounded, which would give 100.
			Assert.Equal("FF", format(255.7, "X", ChartValueTypes.Double));
			Assert.Equal("3.14", format(3.14159, "", ChartValueTypes.Double));
			Assert.Equal(string.Format("{0:d}", new DateTime(2020, 3, 4)), format(new DateTime(2020, 3, 4).ToOADate(), "", ChartValueTypes.Date));
			// A pattern that cannot be applied is returned as it stands.
			Assert.Equal("{0:Q", format(1, "{0:Q", ChartValueTypes.Double));
		}

		/// <summary>
		/// Returns the texts of the axis's custom labels in their order; after a paint these
		/// include the generated labels.
		/// </summary>
		private static List<string> LabelTexts(Axis axis)
		{
			List<string> texts = new List<string>();
			foreach(CustomLabel label in axis.CustomLabels)
			{
				texts.Add(label.Text);
			}
			return texts;
		}

		[Fact]
		public void StripLinesAreFilledWhereTheyAreSet()
		{
			Chart chart = CreateChart(SeriesChartType.StackedColumn, new double[] { 10 });
			Axis axisY = chart.ChartAreas[0].AxisY;
			StripLine strip = new StripLine { IntervalOffset = 0, StripWidth = 10, BackColor = Color.Yellow };
			axisY.StripLines.Add(strip);
			using(Bitmap image = chart.GetImage())
			{
				RectangleF plot = chart.ChartAreas[0].PlotAreaPosition;
				// The probe is 1 percent right of the plot's left edge, at the value 5, inside the
				// strip from 0 to 10.
				Color inside = image.GetPixel((int)((plot.X + 1) * 3.99), (int)(axisY.GetPosition(5) * 2.99));
				Assert.Equal(Color.Yellow.ToArgb(), inside.ToArgb());
			}

			// Removing a strip line repaints the chart
			int invalidated = 0;
			// The handle is created first so that an invalidation is raised; removing the strip
			// must raise exactly one.
			chart.CreateControl();
			chart.Invalidated += delegate { invalidated++; };
			axisY.StripLines.Remove(strip);
			Assert.Equal(1, invalidated);
		}

		// Pixel of a point given in percents
		private static Color PixelAt(Bitmap image, float x, float y)
		{
			// Percents are scaled by size minus one and truncated. Example: x = 50 on a 400-pixel
			// image gives 199.
			return image.GetPixel((int)(x * (image.Width - 1) / 100), (int)(y * (image.Height - 1) / 100));
		}

		[Fact]
		public void TitleAndLegendArePlacedAlongTheirSideByTheirAlignment()
		{
			Chart chart = CreateChart(SeriesChartType.StackedColumn, new double[] { 1 });
			Title title = chart.Titles.Add("Title");
			title.Text = "Title";
			title.Alignment = ContentAlignment.MiddleLeft;
			Legend legend = chart.Legends.Add("Legend");
			legend.Docking = LegendDocking.Left;
			legend.Alignment = StringAlignment.Far;
			using(Bitmap image = chart.GetImage())
			{
				// The title's text starts at the left of the top side, the legend sits at the bottom of the left side
				RectangleF band = title.Position.ToRectangleF();
				// Somewhere in the first five percent of the width, at the band's middle, a dark
				// pixel (red below 128) must appear. This means the text starts at the left.
				Assert.Contains(Enumerable.Range(0, 5), x => PixelAt(image, x, band.Y + band.Height / 2).R < 128);
				// Docked left with Far alignment, the legend ends at the chart's bottom edge, at
				// 100 percent.
				Assert.Equal(100, legend.Position.Bottom(), 3);
			}
		}

		[Fact]
		public void LegendStyleLaysTheItemsOutInAColumnARowOrATableWhereTheyAreHit()
		{
			// Twelve one-point series give twelve legend items under a legend docked at the top.
			Chart chart = CreateChart(SeriesChartType.StackedColumn, Enumerable.Repeat(new double[] { 1 }, 12).ToArray());
			Legend legend = chart.Legends.Add("Legend");
			legend.Docking = LegendDocking.Top;
			foreach(LegendStyle style in new[] { LegendStyle.Column, LegendStyle.Row, LegendStyle.Table })
			{
				legend.LegendStyle = style;
				List<HotRegion> items = PaintRegions(chart, ChartElementType.LegendItem);
				// Rows and columns are counted as the distinct Y and X values of the item bounds.
				int rows = items.Select(r => r.Bounds.Y).Distinct().Count();
				int columns = items.Select(r => r.Bounds.X).Distinct().Count();
				RectangleF last = items[11].Bounds;
				// Column: one under the other; Row: side by side; Table: as many across as the top side holds
				if(style != LegendStyle.Table)
				{
					Assert.Equal(style == LegendStyle.Column ? new[] { 12, 1 } : new[] { 1, 12 }, new[] { rows, columns });
				}
				else
				{
					// For the table, the rows must be the ceiling of 12 over the columns: 5
					// columns give (12 + 4) / 5 = 3 rows. The legend's width plus one item's width
					// must exceed 100, so no further column would fit.
					Assert.True(rows > 1 && rows == (12 + columns - 1) / columns && legend.Position.Width + last.Width > 100);
				}
				// A hit test at the center of the last item must return that item's object in
				// every style.
				Assert.Same(items[11].Object, chart.HitTest((int)((last.X + last.Width / 2) * 3.99), (int)((last.Y + last.Height / 2) * 2.99)).Object);
			}
		}

		[Fact]
		public void LegendDockedToAChartAreaLiesInItsPlottingAreaOrBesideIt()
		{
			Chart chart = CreateChart(SeriesChartType.StackedColumn, new double[] { 1 });
			Legend legend = chart.Legends.Add("Legend");
			legend.DockToChartArea = "Default";
			chart.Series[0].Color = Color.Red;
			using(Bitmap image = chart.GetImage())
			{
				// Inside: the area keeps the whole chart, the legend's mark is painted over its plotting area
				RectangleF plot = chart.ChartAreas[0].PlotAreaPosition;
				RectangleF item = PaintRegions(chart, ChartElementType.LegendItem)[0].Bounds;
				// Docked inside, the area keeps the full width, and the legend is aligned with the
				// plot's right and top edges.
				Assert.Equal(100, chart.ChartAreas[0].Position.Width);
				Assert.Equal(plot.Right, legend.Position.Right(), 3);
				Assert.Equal(plot.Y, legend.Position.Y, 3);
				// Two percent into the item sits its series mark, painted red over the plotting
				// area; the hit test there finds the legend item.
				Assert.Equal(Color.Red.ToArgb(), PixelAt(image, item.X + 2, item.Y + item.Height / 2).ToArgb());
				Assert.Equal(ChartElementType.LegendItem, chart.HitTest((int)((item.X + 2) * 3.99), (int)((item.Y + item.Height / 2) * 2.99)).ChartElementType);
			}
			legend.DockInsideChartArea = false;
			chart.GetImage().Dispose();
			// Docked outside, the legend starts where the area ends.
			Assert.Equal(legend.Position.X, chart.ChartAreas[0].Position.Right(), 3);
		}

		[Fact]
		public void BackgroundsOfAreasLegendsAndTitlesAndTheAxisLineStyleArePainted()
		{
			Chart chart = CreateChart(SeriesChartType.StackedColumn, new double[] { 10 });
			ChartArea area = chart.ChartAreas[0];
			area.BackColor = Color.White;
			area.BackGradientType = GradientType.LeftRight;
			area.BackGradientEndColor = Color.Blue;
			area.AxisY.LineStyle = ChartDashStyle.Dash;
			Legend legend = chart.Legends.Add("Default");
			legend.BackColor = Color.White;
			legend.BackHatchStyle = ChartHatchStyle.Cross;
			legend.BackGradientEndColor = Color.Red;
			Title title = chart.Titles.Add("Title");
			title.Text = "T";
			title.BackColor = Color.Orange;
			// A back image tiled over the title: its left half transparent, its right half blue
			title.BackImage = Path.GetTempFileName();
			using(Bitmap tile = new Bitmap(40, 30))
			using(Graphics graphics = Graphics.FromImage(tile))
			{
				// A new Bitmap starts fully transparent, so only the right half of the tile is
				// blue.
				graphics.FillRectangle(Brushes.Blue, 20, 0, 20, 30);
				tile.Save(title.BackImage, ImageFormat.Png);
			}
			using(Bitmap image = chart.GetImage())
			{
				Assert.Equal(Color.Blue.ToArgb(), image.GetPixel(65, 5).ToArgb());
				Func<float, float, Color> pixel = (x, y) => image.GetPixel((int)Math.Round(x * 3.99), (int)Math.Round(y * 2.99));
				RectangleF plot = area.PlotAreaPosition;
				float middle = (float)area.AxisY.GetPosition(5);
				// The left-to-right gradient makes the plot's left edge near white (red above 200)
				// and its right edge near blue (red below 60).
				Assert.True(pixel(plot.X + 1, middle).R > 200 && pixel(plot.Right - 1, middle).R < 60);
				RectangleF box = legend.Position.ToRectangleF();
				List<int> row = new List<int>();
				// The cross hatch alternates white and red, so one row sampled every quarter
				// percent along the legend's top must contain both colors.
				for(float x = box.X + 1; x < box.Right - 1; x += 0.25F)
				{
					row.Add(pixel(x, box.Y + 1).ToArgb());
				}
				Assert.Contains(Color.Red.ToArgb(), row);
				Assert.Contains(Color.White.ToArgb(), row);
				Assert.Equal(Color.Orange.ToArgb(), pixel(title.Position.X + 1, title.Position.Y + title.Position.Height / 2).ToArgb());
				List<int> axisLine = new List<int>();
				// The column of pixels along the Y axis line skips two pixels at each end. It must
				// contain black dashes and white gaps.
				for(int y = (int)(plot.Y * 2.99) + 2; y < (int)(plot.Bottom * 2.99) - 2; y++)
				{
					axisLine.Add(image.GetPixel((int)Math.Round(plot.X * 3.99), y).ToArgb());
				}
				Assert.Contains(Color.Black.ToArgb(), axisLine);
				Assert.Contains(Color.White.ToArgb(), axisLine);
			}
			// GetTempFileName created this file, and tile.Save wrote the image into it.
			File.Delete(title.BackImage);
		}

		[Fact]
		public void ImageExportWritesBitmapsSvgAndRunsTheMetafile()
		{
			Chart chart = CreateChart(SeriesChartType.StackedColumn, new double[] { 1, 2 });
			chart.Titles.Add("Title").Text = "Exported";
			// For the second point this gives "S0 2.0: 2.00 2{x". The unclosed "{x" after #VALY is
			// kept as literal text after the value.
			chart.Series[0].Label = "#SER #VALX{F1}: #VAL{N2} #VALY{x";
			foreach(ChartImageFormat format in new[] { ChartImageFormat.Png, ChartImageFormat.Jpeg, ChartImageFormat.Bmp })
			{
				using(MemoryStream stream = new MemoryStream())
				{
					chart.SaveAsImage(stream, format);
					stream.Position = 0;
					using(Image image = Image.FromStream(stream))
					{
						Assert.Equal(new Size(400, 300), image.Size);
					}
				}
			}

			StringWriter text = new StringWriter();
			using(XmlTextWriter writer = new XmlTextWriter(text))
			{
				chart.GetSvgImage(writer, "Chart", false, true);
			}
			XmlDocument svg = new XmlDocument();
			svg.LoadXml(text.ToString());
			Assert.Equal("svg", svg.DocumentElement.LocalName);
			Assert.Contains("Exported", svg.DocumentElement.InnerText);
			Assert.Contains("S0 2.0: 2.00 2{x", svg.DocumentElement.InnerText);
			// More than two path elements show the shapes were written as SVG paths, not only as
			// text.
			Assert.True(svg.GetElementsByTagName("path").Count > 2);

			int painted = 0;
			chart.PostPaint += delegate { painted++; };
			// PostPaint must be raised while the chart is drawn into the metafile.
			chart.SaveIntoMetafile(new MemoryStream(), EmfType.EmfPlusDual);
			Assert.True(painted > 0);
		}

		[Fact]
		public void DataSourcesFillThePointsOnTheFirstPaint()
		{
			DataTable table = new DataTable();
			table.Columns.Add("Quarter", typeof(string));
			table.Columns.Add("Sales", typeof(double));
			table.Rows.Add("Q1", 5.0);
			table.Rows.Add("Q2", DBNull.Value);
			Chart chart = CreateChart(SeriesChartType.StackedColumn);
			Series series = chart.Series.Add("Sales");
			series.Type = SeriesChartType.StackedColumn;
			series.ValueMemberX = "Quarter";
			series.ValueMembersY = "Sales";
			chart.DataSource = table;
			// Setting DataSource adds no points; they are filled on the first paint.
			Assert.Equal(0, series.Points.Count);
			chart.GetImage().Dispose();

			Assert.Equal(2, series.Points.Count);
			Assert.Equal("Q1", series.Points[0].AxisLabel);
			// The string X value becomes the axis label, and the DBNull row becomes an empty
			// point.
			Assert.True(series.Points[1].Empty);

			Chart byMembers = CreateChart(SeriesChartType.StackedBar);
			// The member given as X is "Name", and each other property becomes a series in
			// declared order: Low, then High. "a" has a High of 4.
			byMembers.BindTable(new[] { new { Name = "a", Low = 1.0, High = 4.0 }, new { Name = "b", Low = 3.0, High = 1.0 } }, "Name");
			Assert.Equal(new[] { "Low", "High" }, new[] { byMembers.Series[0].Name, byMembers.Series[1].Name });
			Assert.Equal(4.0, byMembers.Series[1].Points[0].YValues[0]);

			Chart grouped = CreateChart(SeriesChartType.StackedColumn);
			DataTable years = new DataTable();
			years.Columns.Add("Year", typeof(int));
			years.Columns.Add("X", typeof(double));
			years.Columns.Add("Y", typeof(double));
			years.Rows.Add(2002, 1.0, 20.0);
			years.Rows.Add(2001, 1.0, 10.0);
			years.Rows.Add(2001, 2.0, 11.0);
			grouped.BindGroupedData(years.DefaultView, "Year", "X", "Y", "", PointsSortOrder.Ascending);
			// Rows are grouped by Year into series named "Year_" plus the value, ordered
			// ascending. The smaller year comes first though its rows follow, and its two rows
			// give two points.
			Assert.Equal(new[] { "Year_2001", "Year_2002" }, new[] { grouped.Series[0].Name, grouped.Series[1].Name });
			Assert.Equal(2, grouped.Series[0].Points.Count);
		}
	}
}
