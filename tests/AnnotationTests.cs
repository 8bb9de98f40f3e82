/*
 * Drives the chart's annotation features through its commands and through mouse input raised by
 * reflection, then checks where annotations land, how they paint and what hit testing returns.
 * Each test builds a 400 by 300 chart with one stacked-column series. Mouse handlers are invoked
 * to drag or click, and annotation coordinates are read back either as percents of the chart or as
 * axis values. Pixels are sampled from a freshly rendered image each time, so a check sees the
 * chart as it stands at that moment. Placement starts with a command, ends through mouse or
 * keyboard input, and editingAnnotation holds the annotation still being placed.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Dundas.Charting.WinControl;
using Xunit;

namespace WinChart.Tests
{
	public class AnnotationTests
	{
		/// <summary>
		/// Builds a chart whose series points are x 1 and 2 with y 4 and 8. The other tests rely on
		/// these points for anchoring and axis positions.
		/// </summary>
		private static Chart CreateChart()
		{
			Chart chart = new Chart();
			chart.Size = new Size(400, 300);
			chart.ChartAreas.Add("Default");
			Series series = chart.Series.Add("S1");
			series.Type = SeriesChartType.StackedColumn;
			series.Points.AddXY(1, 4);
			series.Points.AddXY(2, 8);
			// The image is rendered and disposed at once; only the side effect of painting is
			// wanted.
			chart.GetImage().Dispose();
			return chart;
		}

		private static void Mouse(Chart chart, string handler, MouseButtons button, int x, int y)
		{
			// Calls the protected Control handler by name, as a real mouse event would. Each call
			// passes a click count of 1 and a wheel delta of 0.
			typeof(Control).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(chart, new object[] { new MouseEventArgs(button, 1, x, y, 0) });
		}

		private static void Drag(Chart chart, int x1, int y1, int x2, int y2)
		{
			// A drag is a press, a move to the midpoint, a move to the end and a release, with the
			// left button held throughout.
			Mouse(chart, "OnMouseDown", MouseButtons.Left, x1, y1);
			Mouse(chart, "OnMouseMove", MouseButtons.Left, (x1 + x2) / 2, (y1 + y2) / 2);
			Mouse(chart, "OnMouseMove", MouseButtons.Left, x2, y2);
			Mouse(chart, "OnMouseUp", MouseButtons.Left, x2, y2);
		}

		private static Color PixelAt(Chart chart, int x, int y)
		{
			// Each call renders a new image, so the pixel reflects any change made since the last
			// call.
			using(Bitmap image = (Bitmap)chart.GetImage())
			{
				return image.GetPixel(x, y);
			}
		}

		private static RectangleAnnotation AddRectangle(Chart chart, Color color, int x1, int y1, int x2, int y2)
		{
			// The command only arms placement with the given BackColor; the drag that follows
			// creates the annotation. It is then taken as the last item in the collection.
			chart.UI.Commands.FindCommand(ChartCommandType.AddRectangleAnnotation).Execute(null, "BackColor=" + color.Name);
			Drag(chart, x1, y1, x2, y2);
			return (RectangleAnnotation)chart.Annotations[chart.Annotations.Count - 1];
		}

		[Fact]
		public void AddCommandOfTheToolbarMenuWaitsForTheMousePlacesTheAnnotationWhereItIsDraggedAndPaintsIt()
		{
			Chart chart = CreateChart();
			object placed = null;
			chart.AnnotationPlaced += delegate(object sender, EventArgs e) { placed = sender; };

			chart.UI.Toolbar.Enabled = true;
			foreach(Command item in chart.UI.Commands.FindCommand(ChartCommandType.AddAnnotationGroup).SubCommands)
			{
				if(item.CommandType == ChartCommandType.AddRectangleAnnotation)
				{
					item.Execute(chart, "BackColor=Yellow");
				}
			}
			// Executing the command adds nothing yet; the annotation appears only once the drag
			// places it.
			Assert.Empty(chart.Annotations);
			Drag(chart, 100, 60, 200, 160);

			RectangleAnnotation annotation = Assert.IsType<RectangleAnnotation>(chart.Annotations[0]);
			Assert.Same(annotation, placed);
			// Pixel positions become percents over width minus one: the drag starts at x 100,
			// giving 100 * 100 / 399 ≈ 25.06. Likewise the height is (160 - 60) * 100 / 299 ≈
			// 33.44.
			Assert.Equal(100 * 100.0 / 399, annotation.X, 3);
			Assert.Equal(100 * 100.0 / 299, annotation.Height, 3);
			// Pixel (150, 110) is the middle of the dragged box, so it must show the fill color
			// and hit the annotation.
			Assert.Equal(Color.Yellow.ToArgb(), PixelAt(chart, 150, 110).ToArgb());
			Assert.Same(annotation, chart.HitTest(150, 110).Object);
		}

		[Fact]
		public void BringToFrontAndSendToBackReorderTheSelectedAnnotationAndItsPainting()
		{
			Chart chart = CreateChart();
			// The two boxes overlap from (150, 110) to (200, 160); blue is added second and so is
			// painted over red there.
			RectangleAnnotation red = AddRectangle(chart, Color.Red, 100, 60, 200, 160);
			RectangleAnnotation blue = AddRectangle(chart, Color.Blue, 150, 110, 250, 210);
			Command sendToBack = chart.UI.Commands.FindCommand(ChartCommandType.SendToBack);
			Assert.True(sendToBack.IsEnabled(blue, string.Empty));

			sendToBack.Execute(blue, string.Empty);
			Assert.Same(blue, chart.Annotations[0]);
			// (175, 135) lies in the overlap. Once blue is at index 0 it is painted first, and red
			// covers it.
			Assert.Equal(Color.Red.ToArgb(), PixelAt(chart, 175, 135).ToArgb());

			// The command also accepts a hit-test result as its target. (220, 190) lies inside
			// blue only, so blue moves to the end of the collection and is painted last.
			chart.UI.Commands.FindCommand(ChartCommandType.BringToFront).Execute(chart.HitTest(220, 190), string.Empty);
			Assert.Same(blue, chart.Annotations[1]);
			Assert.Equal(Color.Blue.ToArgb(), PixelAt(chart, 175, 135).ToArgb());
		}

		[Fact]
		public void RemovingAnAnnotationTakesItOutOfThePaintingAndOfThePlacement()
		{
			Chart chart = CreateChart();
			// The background is sampled before any annotation exists, to compare against after
			// removal.
			Color background = PixelAt(chart, 150, 110);
			RectangleAnnotation annotation = AddRectangle(chart, Color.Red, 100, 60, 200, 160);

			chart.Annotations.Remove(annotation);
			Assert.Equal(background.ToArgb(), PixelAt(chart, 150, 110).ToArgb());
			Assert.Null(chart.HitTest(150, 110).Object as Annotation);

			LineAnnotation line = new LineAnnotation();
			chart.Annotations.Add(line);
			// Removing an annotation while it is still being placed must end the placement. The
			// later drag then neither positions it (X stays NaN) nor leaves it in
			// editingAnnotation.
			line.BeginPlacement();
			chart.Annotations.Remove(line);
			Drag(chart, 10, 10, 50, 50);
			Assert.True(double.IsNaN(line.X));
			Assert.Null(chart.Annotations.editingAnnotation);
		}

		[Fact]
		public void AnAnchoredAnnotationFollowsItsDataPointOrItsAxisValues()
		{
			Chart chart = CreateChart();
			Axis axisX = chart.ChartAreas[0].AxisX;
			Axis axisY = chart.ChartAreas[0].AxisY;
			CalloutAnnotation callout = new CalloutAnnotation();
			callout.Text = "Top";
			chart.Annotations.Add(callout);
			// "S1;1" names the point at index 1 of series S1, which has x 2 and y 8.
			callout.AnchorDataPointName = "S1;1";
			RectangleAnnotation box = new RectangleAnnotation();
			box.AxisX = axisX;
			box.AxisY = axisY;
			// With SizeAlwaysRelative off, the box is measured in axis values. X 1 plus Width 1
			// ends at x 2, and Y 6 plus Height -4 ends at y 2.
			box.SizeAlwaysRelative = false;
			box.X = 1;
			box.Y = 6;
			box.Width = 1;
			box.Height = -4;
			chart.Annotations.Add(box);
			PointF location, anchor, boxLocation, boxAnchor;
			SizeF size, boxSize;
			using(Bitmap bitmap = new Bitmap(400, 300))
			using(Graphics graphics = Graphics.FromImage(bitmap))
			{
				// Painting first fills chart.Common.graph and lays out the axes, which
				// GetRelativePosition then reads.
				chart.Paint(graphics, false);
				callout.GetRelativePosition(chart.Common.graph, out location, out size, out anchor);
				box.GetRelativePosition(chart.Common.graph, out boxLocation, out boxSize, out boxAnchor);
			}

			Assert.Same(chart.Series[0].Points[1], callout.AnchorDataPoint);
			// Assigning the Axis object also sets the name, written as area name and axis letter.
			Assert.Equal("Default;X", box.AxisXName);
			Assert.Equal(new PointF((float)axisX.GetPosition(2), (float)axisY.GetPosition(8)), anchor);
			// The callout sits 3 percent to the right of its anchor, and its bottom edge is 3
			// percent above it.
			Assert.Equal(anchor.X + 3, location.X, 3);
			Assert.Equal(anchor.Y - 3, location.Y + size.Height, 3);
			Assert.Equal(axisX.GetPosition(2), boxLocation.X + boxSize.Width, 3);
			Assert.Equal(axisY.GetPosition(2), boxLocation.Y + boxSize.Height, 3);
		}

		[Fact]
		public void PlacementEndsAtTheReleaseTheRightClickOrTheTypedText()
		{
			Chart chart = CreateChart();
			// The parameter attaches the line to the X axis, so its X is stored as an axis value
			// rather than a percent.
			chart.UI.Commands.FindCommand(ChartCommandType.AddVerticalLineAnnotation).Execute(null, "AxisXName=Default;X");
			Drag(chart, 100, 50, 180, 150);
			VerticalLineAnnotation line = (VerticalLineAnnotation)chart.Annotations[0];
			// The release at (180, 150) changes neither X nor Width. X is the axis value at the
			// press, 100 * 100 / 399 percent, and Width stays 0 because a vertical line's size is
			// constrained to zero width.
			Assert.Equal(chart.ChartAreas[0].AxisX.PositionToValue(100 * 100F / 399), line.X, 6);
			Assert.Equal(0, line.Width);
			Assert.Null(chart.Annotations.editingAnnotation);

			chart.UI.Commands.FindCommand(ChartCommandType.AddPolygonAnnotation).Execute();
			foreach(Point point in new Point[] { new Point(50, 50), new Point(150, 50), new Point(100, 150) })
			{
				// Each click adds one polygon vertex, and placement goes on after every release.
				Mouse(chart, "OnMouseDown", MouseButtons.Left, point.X, point.Y);
				Mouse(chart, "OnMouseUp", MouseButtons.Left, point.X, point.Y);
			}
			PolygonAnnotation polygon = (PolygonAnnotation)chart.Annotations[1];
			Assert.Same(polygon, chart.Annotations.editingAnnotation);
			// A right click ends placement without adding a vertex, so only three points remain.
			Mouse(chart, "OnMouseDown", MouseButtons.Right, 100, 100);
			Assert.Null(chart.Annotations.editingAnnotation);
			Assert.Equal(3, polygon.PathPoints.Count);
			// Path points are percents of the polygon's own box, (50, 50) to (150, 150). The third
			// vertex (100, 150) becomes (50, 100).
			Assert.Equal(50F, polygon.PathPoints[2].X, 3);
			Assert.Equal(100F, polygon.PathPoints[2].Y, 3);

			HitTestResult click = new HitTestResult();
			// An empty hit-test result places the text without a drag and opens a TextBox, added
			// last to chart.Controls, for typing.
			chart.UI.Commands.FindCommand(ChartCommandType.AddTextAnnotation).Execute(click, string.Empty);
			TextAnnotation text = (TextAnnotation)chart.Annotations[2];
			TextBox box = Assert.IsType<TextBox>(chart.Controls[chart.Controls.Count - 1]);
			// Editing is switched off while the TextBox is open and switched back on when Enter
			// commits the text and removes the box.
			Assert.False(text.AllowTextEditing);
			box.Text = "Peak";
			typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { new KeyEventArgs(Keys.Enter) });
			Assert.Equal("Peak", text.Text);
			Assert.True(text.AllowTextEditing);
			Assert.False(chart.Controls.Contains(box));
		}
	}
}
