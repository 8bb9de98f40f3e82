/*
 * Checks how frame border skins lay out and paint a chart. The first test cycles the chart through
 * every style from FrameThin1 to FrameTitle5 and checks each rendered image against the sizes the
 * skin reports. The second asks a registry's skins directly how much they shrink an area
 * rectangle. All positions are percents, converted to pixels over the image size minus one.
 */
using System;
using System.Drawing;
using App.ChartStyling;
using Dundas.Charting.WinControl;
using Xunit;

namespace WinChart.Tests
{
	public class BorderSkinTests
	{
		[Fact]
		public void EachFrameSkinFramesTheChartWithTheAreaInside()
		{
			Chart chart = new Chart();
			chart.Size = new Size(400, 300);
			chart.ChartAreas.Add("Default").BackColor = Color.LightYellow;
			chart.BorderSkinAttributes.PageColor = Color.Red;
			// The loop relies on the frame styles being consecutive enum values from FrameThin1 to
			// FrameTitle5.
			for(BorderSkinStyle style = BorderSkinStyle.FrameThin1; style <= BorderSkinStyle.FrameTitle5; style++)
			{
				chart.BorderSkinAttributes.SkinStyle = style;
				BorderStyleBase border = (BorderStyleBase)chart.Common.ChartSkin.FindChartBorderSkin(style.ToString());
				using(Bitmap image = chart.GetImage())
				{
					RectangleF area = chart.ChartAreas[0].Position.ToRectangleF();
					// The area's top-left corner, converted from percent to pixels, must sit
					// exactly where the skin's top-left corner piece ends.
					Assert.Equal(border.TopLeftSize.Width, area.X * 399 / 100, 2);
					Assert.Equal(border.TopLeftSize.Height, area.Y * 299 / 100, 2);
					// Samples the middle of the bottom frame strip, half its height below the
					// area's bottom edge. The frame there is expected to be gray.
					int bottom = (int)(area.Bottom * 299 / 100 + border.BottomRightSize.Height / 2);
					Assert.Equal(Color.Gray.ToArgb(), image.GetPixel(200, bottom).ToArgb());
					Assert.Equal(Color.LightYellow.ToArgb(), image.GetPixel(200, (int)((area.Y + area.Height / 2) * 299 / 100)).ToArgb());
					// Only skins with rounded outer corners let the page color show at (1, 1).
					if(border.OuterCornerRadii[0] > 1)
					{
						Assert.Equal(Color.Red.ToArgb(), image.GetPixel(1, 1).ToArgb());
					}
				}
			}
		}

		[Fact]
		public void FrameSidesShrinkTheAreasAndTitledFramesReserveTheTitleStrip()
		{
			BorderTypeRegistry registry = new BorderTypeRegistry();
			using(Bitmap bitmap = new Bitmap(401, 301))
			using(Graphics graphics = Graphics.FromImage(bitmap))
			{
				// A 401 by 301 bitmap makes percents relative to 400 by 300.
				ChartGraphics graph = new ChartGraphics(null, graphics, 401, 301);
				RectangleF plain = new RectangleF(0, 0, 100, 100);
				registry.FindChartBorderSkin(BorderSkinStyle.FrameThin5.ToString()).AdjustAreasPosition(graph, ref plain);
				// The numbers match a 15-pixel frame side: 15 / 400 = 3.75 % across and 15 / 300 =
				// 5 % down. The width and height shrink by twice that.
				Assert.Equal(new RectangleF(3.75F, 5F, 92.5F, 90F), plain);
				RectangleF titled = new RectangleF(0, 0, 100, 100);
				registry.FindChartBorderSkin(BorderSkinStyle.FrameTitle3.ToString()).AdjustAreasPosition(graph, ref titled);
				// The title strip adds 15 pixels at the top (30 / 300 = 10 %), so the height
				// shrinks to 100 - 10 - 5 = 85.
				Assert.Equal(new RectangleF(3.75F, 10F, 92.5F, 85F), titled);
			}
			// Emboss is not a frame skin, so this registry has nothing under that name.
			Assert.Null(registry.FindChartBorderSkin(BorderSkinStyle.Emboss.ToString()));
		}
	}
}
