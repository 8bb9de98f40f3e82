/*
 * Shows a docked chart on a form, draws it into a bitmap and checks two things: the solid area
 * border lies at the left edge of the area's percentage position with white just inside it, and
 * PrePaint events come before PostPaint events, each with the full position width of 100. The
 * assembly attribute applies to every test class in the assembly.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Dundas.Charting.WinControl;
using Xunit;

// Windows Forms under Mono runs on one thread: the test classes run one after the other
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WinChart.Tests
{
	public class PaintTests
	{
		[Fact]
		public void ChartOnAFormPaintsItsAreaFrameBetweenThePaintEvents()
		{
			List<string> events = new List<string>();
			using(Form form = new Form())
			{
				form.ClientSize = new Size(400, 300);
				Chart chart = new Chart();
				chart.Dock = DockStyle.Fill;
				chart.ChartAreas.Add("Default").BorderStyle = ChartDashStyle.Solid;
				chart.Titles.Add("Title").Text = "Title";
				chart.PrePaint += delegate(object sender, ChartPaintEventArgs e) { events.Add("pre " + e.Position.Width); Assert.Same(chart, e.Chart); };
				chart.PostPaint += delegate(object sender, ChartPaintEventArgs e) { events.Add("post " + e.Position.Width); };
				form.Controls.Add(chart);
				form.Show();

				using(Bitmap bitmap = new Bitmap(chart.Width, chart.Height))
				{
					chart.DrawToBitmap(bitmap, new Rectangle(0, 0, chart.Width, chart.Height));
					RectangleF area = chart.ChartAreas[0].Position.ToRectangleF();
					// Area positions are percentages of the chart. Scaling by size minus one maps
					// 0 to 100 onto the pixels 0 to Width - 1.
					int left = (int)Math.Round(area.X * (chart.Width - 1) / 100);
					int middle = (int)((area.Y + area.Height / 2) * (chart.Height - 1) / 100);
					Assert.True(area.Y > 0 && area.Bottom <= 100);
					Assert.Equal(Color.Black.ToArgb(), bitmap.GetPixel(left, middle).ToArgb());
					// Five pixels to the right of the border is inside the area, which is white.
					Assert.Equal(Color.White.ToArgb(), bitmap.GetPixel(left + 5, middle).ToArgb());
				}
			}
			// Only the first four events are compared: two PrePaint, then two PostPaint.
			Assert.Equal(new[] { "pre 100", "pre 100", "post 100", "post 100" }, events.GetRange(0, 4).ToArray());
		}
	}
}
