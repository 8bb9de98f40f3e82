/*
 * Tests hit testing and selection on a 400 x 300 chart of two stacked column series in one area:
 * which element a pixel finds, how a forwarded mouse click selects a point and marks it, and how a
 * command then acts on the selection. Helpers turn the area's percentage coordinates into pixels,
 * find the hot region recorded for an element, and hash a bitmap to tell two pictures apart. Each
 * test paints once with GetImage before hit testing or reading hot regions.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Dundas.Charting.WinControl;
using Xunit;

namespace WinChart.Tests
{
	public class SelectionTests
	{
		private static Chart CreateChart()
		{
			Chart chart = new Chart();
			chart.Size = new Size(400, 300);
			chart.ChartAreas.Add("Default");
			chart.Legends.Add("Legend");
			chart.Titles.Add("Title").Text = "Title";
			for(int index = 0; index < 2; index++)
			{
				Series series = chart.Series.Add("S" + index);
				series.Type = SeriesChartType.StackedColumn;
				series.Points.AddXY(1, 4);
				series.Points.AddXY(2, 6);
			}
			return chart;
		}

		private static Point Pixel(Chart chart, double x, double y)
		{
			// Percentages are scaled by size minus one and rounded. On 400 x 300, the point 50, 50
			// gives 199.5 and 149.5, which Math.Round takes to the even values 200 and 150.
			return new Point((int)Math.Round(x * (chart.Width - 1) / 100), (int)Math.Round(y * (chart.Height - 1) / 100));
		}

		private static HotRegion RegionOf(Chart chart, object element)
		{
			// The first region whose Object is the same reference wins, and null comes back when
			// no region holds the element.
			foreach(HotRegion region in chart.common.HotRegionsList.List)
			{
				if(region.Object == element)
				{
					return region;
				}
			}
			return null;
		}

		private static Point Center(Chart chart, RectangleF rectangle)
		{
			return Pixel(chart, rectangle.X + rectangle.Width / 2, rectangle.Y + rectangle.Height / 2);
		}

		private static long Hash(Bitmap image)
		{
			long hash = 0;
			for(int x = 0; x < image.Width; x++)
			{
				for(int y = 0; y < image.Height; y++)
				{
					// The hash serves only to tell two pictures apart. Equal hashes are taken as
					// equal pictures.
					hash = hash * 31 + image.GetPixel(x, y).ToArgb();
				}
			}
			return hash;
		}

		[Fact]
		public void HitTestFindsTheElementsUnderThePoint()
		{
			Chart chart = CreateChart();
			Axis axisX = chart.ChartAreas[0].AxisX;
			Axis axisY = chart.ChartAreas[0].AxisY;
			chart.GetImage().Dispose();

			// At X 2 both series hold 6, so S0 spans 0 to 6 and S1 spans 6 to 12. Y 8 falls in
			// S1's segment, at point index 1.
			Point column = Pixel(chart, axisX.GetPosition(2), axisY.GetPosition(8));
			HitTestResult result = chart.HitTest(column.X, column.Y);
			Assert.Equal(ChartElementType.DataPoint, result.ChartElementType);
			Assert.Same(chart.Series["S1"], result.Series);
			Assert.Equal(1, result.PointIndex);
			Assert.Same(chart.Series["S1"].Points[1], result.Object);

			Point legend = Center(chart, chart.Legends[0].Position.ToRectangleF());
			Assert.Equal(ChartElementType.LegendItem, chart.HitTest(legend.X, legend.Y).ChartElementType);
			Point title = Center(chart, chart.Titles[0].Position.ToRectangleF());
			Assert.Same(chart.Titles[0], chart.HitTest(title.X, title.Y).Object);
			// The left edge of the plot area, at Y 5, lies on the Y axis.
			Point axis = Pixel(chart, chart.ChartAreas[0].PlotAreaPosition.X, axisY.GetPosition(5));
			HitTestResult axisHit = chart.HitTest(axis.X, axis.Y);
			Assert.Same(axisY, axisHit.Axis);
			// Nothing is painted two pixels in from the bottom right corner.
			Assert.Equal(ChartElementType.Nothing, chart.HitTest(chart.Width - 2, chart.Height - 2).ChartElementType);
		}

		[Fact]
		public void AClickSelectsMarksAndReachesTheCommands()
		{
			Chart chart = CreateChart();
			chart.SelectionManager.EnableSelection = true;
			int selections = 0;
			chart.SelectionManager.SelectObject += delegate { selections++; };
			chart.GetImage().Dispose();
			Axis axisX = chart.ChartAreas[0].AxisX;
			// At X 1, S0 spans 0 to 4, so Y 2 hits S0's first point.
			Point column = Pixel(chart, axisX.GetPosition(1), chart.ChartAreas[0].AxisY.GetPosition(2));

			chart.ForwardMouseDown(new MouseEventArgs(MouseButtons.Left, 1, column.X, column.Y, 0));

			Assert.Equal(1, selections);
			Assert.Same(chart.Series["S0"].Points[0], chart.SelectionManager.GetSelectedObject());
			using(Bitmap image = new Bitmap(chart.Width, chart.Height))
			using(Graphics graph = Graphics.FromImage(image))
			{
				// The chart is painted without the selection first. DrawSelection then draws the
				// markers on top.
				chart.Paint(graph, false);
				chart.SelectionManager.DrawSelection(graph);
				// The marker on the top middle of the selected column is white inside
				RectangleF bounds = chart.common.graph.GetAbsoluteRectangle(RegionOf(chart, chart.Series["S0"].Points[0]).Bounds);
				Assert.Equal(Color.White.ToArgb(), image.GetPixel((int)Math.Round(bounds.X + bounds.Width / 2), (int)Math.Round(bounds.Y)).ToArgb());
			}

			// A command run on the chart acts on the selected series only
			chart.UI.Commands.FindCommand(ChartCommandType.ToggleDataLabels).Execute(chart, string.Empty);
			Assert.True(chart.Series["S0"].ShowLabelAsValue);
			Assert.False(chart.Series["S1"].ShowLabelAsValue);
		}

		[Fact]
		public void TheLastPaintedElementWinsAnd3DPointsHitOnlyTheirProjectedBox()
		{
			Chart chart = CreateChart();
			chart.Series[0].ShowLabelAsValue = true;
			chart.GetImage().Dispose();
			Axis axisX = chart.ChartAreas[0].AxisX;
			Axis axisY = chart.ChartAreas[0].AxisY;

			// The label is painted over its column, the column over the plotting area
			Point label = Pixel(chart, axisX.GetPosition(1), axisY.GetPosition(2));
			HitTestResult labelHit = chart.HitTest(label.X, label.Y);
			Assert.Equal(ChartElementType.DataPointLabel, labelHit.ChartElementType);
			Assert.Same(chart.Series["S0"], labelHit.Series);
			Assert.Equal(0, labelHit.PointIndex);
			// Clicks on the labels of two points select the second point, not the series
			chart.SelectionManager.EnableSelection = true;
			chart.SelectionManager.SelectObject += delegate { };
			// At X 2, S0 spans 0 to 6, so Y 3 is the middle of S0's second column.
			Point next = Pixel(chart, axisX.GetPosition(2), axisY.GetPosition(3));
			chart.ForwardMouseDown(new MouseEventArgs(MouseButtons.Left, 1, label.X, label.Y, 0));
			chart.ForwardMouseDown(new MouseEventArgs(MouseButtons.Left, 1, next.X, next.Y, 0));
			Assert.Same(chart.Series["S0"].Points[1], chart.SelectionManager.GetSelectedObject());
			// The selected label is marked: the selection draws over the picture
			using(Bitmap plain = chart.GetImage())
			using(Bitmap marked = chart.GetImage())
			{
				using(Graphics graph = Graphics.FromImage(marked))
				{
					chart.SelectionManager.DrawSelection(graph);
				}
				Assert.NotEqual(Hash(plain), Hash(marked));
			}
			// X 1.5 lies between the two columns, so Y 9 touches no point or label.
			Point plot = Pixel(chart, axisX.GetPosition(1.5), axisY.GetPosition(9));
			Assert.Equal(ChartElementType.PlottingArea, chart.HitTest(plot.X, plot.Y).ChartElementType);

			chart.Series[0].ShowLabelAsValue = false;
			// With 3D on, the point's hot region carries a path for the projected box.
			chart.ChartAreas[0].Area3DStyle.Enable3D = true;
			chart.GetImage().Dispose();
			HotRegion box = RegionOf(chart, chart.Series["S1"].Points[1]);
			Assert.NotNull(box.Path);
			// The top left corner of the path's bounds lies outside the slanted box
			RectangleF bounds = box.Path.GetBounds();
			// Moving 0.2 percent in from the bounds' corner still stays outside the slanted path.
			Point corner = Pixel(chart, bounds.X + 0.2, bounds.Y + 0.2);
			Assert.NotSame(chart.Series["S1"].Points[1], chart.HitTest(corner.X, corner.Y).Object);
			Point inside = Center(chart, bounds);
			Assert.Same(chart.Series["S1"].Points[1], chart.HitTest(inside.X, inside.Y).Object);
		}
	}
}
