/*
 * Runs the chart's UI commands end to end and checks their effect on the chart: switching chart
 * types and rolling back, palettes, 3D rotation and depth steps, copying to and pasting from the
 * clipboard as CSV, deleting elements, saving images and appearance files, printing and print
 * preview. Each test builds a fresh chart with CreateChart and runs commands through Run. Run
 * finds the command by type, executes it with a selected object and a parameter string, and
 * captures the result from the CommandFired event. Several tests paint with GetImage between a
 * command and the checks on colours or scene depth.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Dundas.Charting.WinControl;
using Xunit;

namespace WinChart.Tests
{
	public class OtherCommandsTests
	{
		// Two stacked column series with four Y values a point (so that candlesticks paint)
		private static Chart CreateChart()
		{
			Chart chart = new Chart();
			chart.Size = new Size(400, 300);
			chart.ChartAreas.Add("Default");
			chart.Legends.Add("Default");
			chart.Titles.Add("Title").Text = "Sales";
			for(int index = 0; index < 2; index++)
			{
				Series series = chart.Series.Add("S" + (index + 1));
				series.Type = SeriesChartType.StackedColumn;
				series.YValuesPerPoint = 4;
				// X comes first, then the four Y values. The first Y is 8 and 9 for S1 and 9 and
				// 10 for S2, which the copy and LoadAll checks rely on.
				series.Points.AddXY(1, 8 + index, 2, 3, 7);
				series.Points.AddXY(2, 9 + index, 4, 5, 6);
			}
			return chart;
		}

		// Runs the command through the chart's commands and gives its result
		private static CommandResult Run(Chart chart, ChartCommandType type, object selectedObject, string parameters)
		{
			// The result stays null if the command never raises CommandFired, so reading IsSuccess
			// on it would then throw.
			CommandResult result = null;
			EventHandler<CommandFiredArgs> handler = delegate(object sender, CommandFiredArgs e) { result = e.Result; };
			chart.CommandFired += handler;
			chart.UI.Commands.FindCommand(type).Execute(selectedObject, parameters);
			// Detaching the handler keeps handlers from piling up on the chart over repeated Run
			// calls.
			chart.CommandFired -= handler;
			return result;
		}

		private static void PutCsvOnClipboard(string csv)
		{
			DataObject data = new DataObject();
			// The CSV goes on the clipboard as a stream of UTF-8 bytes in the comma separated
			// value format, the same shape the copy test reads back.
			data.SetData(DataFormats.CommaSeparatedValue, new MemoryStream(Encoding.UTF8.GetBytes(csv)));
			Clipboard.SetDataObject(data);
		}

		[Fact]
		public void ChartTypeCommandsSwitchTheSeriesAndBackAndATypeWithoutAPainterIsRefused()
		{
			Chart chart = CreateChart();
			// With no selected object and no parameters, the checks read series 1 after one switch
			// and series 0 after the next, so each switch reaches both series.
			Assert.True(Run(chart, ChartCommandType.SelectChartStackedBar, null, "").IsSuccess);
			Assert.Equal(SeriesChartType.StackedBar, chart.Series[1].Type);
			Assert.True(Run(chart, ChartCommandType.SelectChartCandleStick, null, "").IsSuccess);
			Assert.Equal(SeriesChartType.CandleStick, chart.Series[0].Type);
			Assert.True(Run(chart, ChartCommandType.SelectChartStackedColumn, null, "").IsSuccess);
			Assert.Equal(SeriesChartType.StackedColumn, chart.Series[0].Type);

			Command funnel = chart.UI.Commands.FindCommand(ChartCommandType.SelectChartFunnel);
			// Funnel is disabled here, and running it anyway, even with an explicit Series
			// parameter, fails and leaves the type unchanged.
			Assert.False(funnel.IsEnabled(null, ""));
			Assert.False(Run(chart, ChartCommandType.SelectChartFunnel, null, "Series=S1").IsSuccess);
			Assert.Equal(SeriesChartType.StackedColumn, chart.Series[0].Type);
			// The group lists the chart types and leaves them in the chart
			Command group = chart.UI.Commands.FindCommand(ChartCommandType.SelectChartGroup);
			Assert.True(group.SubCommands.FindCommand(ChartCommandType.SelectChartLine).IsEnabled(null, ""));
		}

		[Fact]
		public void ChartTypeChangesThatCannotBePaintedOrMixBarsWithColumnsAreRolledBack()
		{
			Chart chart = CreateChart();
			// A third series with a single Y value per point, which a candlestick cannot draw.
			chart.Series.Add("One value").Points.AddXY(1, 5);
			chart.Series[2].Type = SeriesChartType.StackedColumn;
			// Candlesticks need four Y values: painting fails and the old type comes back
			CommandResult result = Run(chart, ChartCommandType.SelectChartCandleStick, null, "Series=One value");
			Assert.False(result.IsSuccess);
			Assert.Equal(SeriesChartType.StackedColumn, chart.Series[2].Type);
			// Bars of one series beside columns of the others in the same area
			Assert.False(chart.UI.Commands.FindCommand(ChartCommandType.SelectChartStackedBar).IsEnabled(chart.Series[0], ""));
			// Running the disabled command also fails, and series 0 keeps its stacked column type.
			Assert.False(Run(chart, ChartCommandType.SelectChartStackedBar, chart.Series[0], "").IsSuccess);
			Assert.Equal(SeriesChartType.StackedColumn, chart.Series[0].Type);
		}

		[Fact]
		public void PalettesRecolourTheSeriesAndTheDefaultPaletteRestores()
		{
			Chart chart = CreateChart();
			// The palette replaces even an explicitly set series colour.
			chart.Series[0].Color = Color.Black;
			Run(chart, ChartCommandType.SelectPalettePastel, null, "");
			chart.GetImage().Dispose();
			Assert.Equal(ChartColorPalette.Pastel, chart.Palette);
			Assert.Equal(Color.LightSkyBlue, chart.Series[0].Color);
			Assert.Equal(Color.PeachPuff, chart.Series[1].Color);
			Run(chart, ChartCommandType.SelectPaletteEarthTones, null, "");
			chart.GetImage().Dispose();
			Assert.Equal(Color.Sienna, chart.Series[0].Color);

			Run(chart, ChartCommandType.SelectPaletteDefault, null, "");
			chart.GetImage().Dispose();
			Assert.Equal(ChartColorPalette.Default, chart.Palette);
			Assert.Equal(Color.SteelBlue, chart.Series[0].Color);
			Assert.Equal(new[] { "S1", "S2" }, new[] { chart.Series[0].Name, chart.Series[1].Name });
		}

		[Fact]
		public void Modify3DCommandsStepTheAreas3DStyle()
		{
			Chart chart = CreateChart();
			ChartArea3DStyle style = chart.ChartAreas[0].Area3DStyle;
			style.Enable3D = true;
			// From starting values YAngle 30, XAngle 30, Perspective 0, PointDepth 100 and
			// PointGapDepth 100, the default step of 5, and 10 for RotateUp, give 35, 40, 5, 95
			// and 105.
			Run(chart, ChartCommandType.RotateLeft, null, "");
			Run(chart, ChartCommandType.RotateUp, null, "step=10");
			Run(chart, ChartCommandType.Modify3DPerspectiveInc, null, "");
			Run(chart, ChartCommandType.Modify3DPointDepthDec, null, "");
			// ChartArea names the area to change. The other commands in this test run without it
			// on the chart's only area.
			Run(chart, ChartCommandType.Modify3DPointGapInc, null, "ChartArea=Default");
			Assert.Equal(new[] { 35, 40, 5, 95, 105 }, new[] { style.YAngle, style.XAngle, style.Perspective, style.PointDepth, style.PointGapDepth });
			// Each reverse step uses the default 5, so XAngle returns only to 35 because it went
			// up by 10.
			Run(chart, ChartCommandType.RotateRight, null, "");
			Run(chart, ChartCommandType.RotateDown, null, "");
			Run(chart, ChartCommandType.Modify3DPerspectiveDec, null, "");
			Run(chart, ChartCommandType.Modify3DPointDepthInc, null, "");
			Run(chart, ChartCommandType.Modify3DPointGapDec, null, "");
			Assert.Equal(new[] { 30, 35, 0, 100, 100 }, new[] { style.YAngle, style.XAngle, style.Perspective, style.PointDepth, style.PointGapDepth });

			// A wider gap makes the scene deeper
			chart.GetImage().Dispose();
			// The scene depth is read after a paint, before and after the gap grows by 100.
			float depth = chart.ChartAreas[0].GetSceneDepth();
			Run(chart, ChartCommandType.Modify3DPointGapInc, null, "step=100");
			chart.GetImage().Dispose();
			Assert.True(chart.ChartAreas[0].GetSceneDepth() > depth);
		}

		[Fact]
		public void The3DStepsWrapTheAnglesAndStopAtTheLimits()
		{
			Chart chart = CreateChart();
			ChartArea3DStyle style = chart.ChartAreas[0].Area3DStyle;
			style.Enable3D = true;
			// Each value starts within one step of its end. YAngle 178 + 5 passes 180 and lands on
			// -180, not -177, and XAngle 88 lands on -90. Perspective 98, PointDepth 3 and
			// PointGapDepth 998 would pass their limits and stay as they are.
			style.YAngle = 178;
			style.XAngle = 88;
			style.Perspective = 98;
			style.PointDepth = 3;
			style.PointGapDepth = 998;
			Run(chart, ChartCommandType.RotateLeft, null, "");
			// The group commands take a direction parameter instead of being separate commands.
			// Both "direction=up" and "Direction=U" act as up here.
			Run(chart, ChartCommandType.Rotate3DGroup, null, "direction=up");
			Run(chart, ChartCommandType.Modify3DPerspectiveInc, null, "");
			Run(chart, ChartCommandType.Modify3DPointDepthDec, null, "");
			Run(chart, ChartCommandType.Modify3DPointGapGroup, null, "Direction=U");
			Assert.Equal(new[] { -180, -90, 98, 3, 998 }, new[] { style.YAngle, style.XAngle, style.Perspective, style.PointDepth, style.PointGapDepth });

			// Going down past the lower end wraps the other way; a step that is no number is 5
			Run(chart, ChartCommandType.RotateRight, null, "step=ten");
			// -180 - 5 wraps to 180 and -90 - 5 wraps to 90.
			Run(chart, ChartCommandType.RotateDown, null, "");
			Assert.Equal(new[] { 180, 90 }, new[] { style.YAngle, style.XAngle });
			// A step of exactly 3 takes PointDepth from 3 to 0, which is allowed, unlike the step
			// of 5 that was refused above.
			Run(chart, ChartCommandType.Modify3DPointDepthDec, null, "step=3");
			Assert.Equal(0, style.PointDepth);
		}

		[Fact]
		public void CopyPutsThePictureAndTheSeriesAsCsvOnTheClipboardAndPasteAddsItBack()
		{
			Chart chart = CreateChart();
			chart.Series[0].Type = SeriesChartType.CandleStick;
			// YValues is changed in place, and the new value appears in the copied CSV.
			chart.Series[1].Points[0].YValues[0] = 8.25;
			// The Series parameter picks the series that goes into the CSV. The picture is the
			// whole chart at its 400 x 300 size.
			Assert.True(Run(chart, ChartCommandType.Copy, null, "Series=S2").IsSuccess);
			IDataObject data = Clipboard.GetDataObject();
			using(Bitmap image = (Bitmap)data.GetData(typeof(Bitmap)))
			{
				Assert.Equal(new Size(400, 300), image.Size);
			}
			string csv = Encoding.UTF8.GetString(((MemoryStream)data.GetData(DataFormats.CommaSeparatedValue)).ToArray());
			// Each line holds X followed by the Y values and ends with Environment.NewLine. 8.25
			// is written with a dot.
			Assert.Equal("1,8.25,2,3,7" + Environment.NewLine + "2,10,4,5,6" + Environment.NewLine, csv);

			Assert.True(Run(chart, ChartCommandType.Paste, null, "").IsSuccess);
			// The pasted series is appended as the third series.
			Series pasted = chart.Series[2];
			Assert.Equal("Series1", pasted.Name);
			Assert.Equal(SeriesChartType.CandleStick, pasted.Type);
			Assert.Equal(new[] { 8.25, 2, 3, 7 }, pasted.Points[0].YValues);
			Assert.Equal(2, pasted.Points[1].XValue);
			// The chart must still paint with the pasted candlestick series in it.
			chart.GetImage().Dispose();
		}

		[Fact]
		public void PastedCsvSkipsShortLinesAndRefusesLinesWithoutCommas()
		{
			Chart chart = CreateChart();
			// The blank line is skipped and the spaces around 6.5 are trimmed, so two points
			// arrive: the first with one Y value, the second with Y values 6.5 and 7.
			PutCsvOnClipboard("1,5\r\n\r\n3, 6.5 ,7\n");
			Assert.True(Run(chart, ChartCommandType.Paste, null, "").IsSuccess);
			Assert.Equal(2, chart.Series[2].Points.Count);
			Assert.Equal(new[] { 6.5, 7 }, chart.Series[2].Points[1].YValues);

			// A non-empty line without a comma fails the whole paste, and so does an X that is not
			// a number. Neither failure adds a series, so the count stays at 3.
			PutCsvOnClipboard("1,5\n12 14\n");
			Assert.False(Run(chart, ChartCommandType.Paste, null, "").IsSuccess);
			PutCsvOnClipboard("x,5\n");
			Assert.False(Run(chart, ChartCommandType.Paste, null, "").IsSuccess);
			Assert.Equal(3, chart.Series.Count);
		}

		[Fact]
		public void DeleteRemovesTheSelectedSeriesTitleLegendAndAnnotation()
		{
			Chart chart = CreateChart();
			chart.Legends.Add("Second");
			chart.Annotations.Add(new RectangleAnnotation());
			// Delete takes its target in four forms: the element itself, a parameter that names
			// it, an ObjectInfo wrapper and a HitTestResult.
			Run(chart, ChartCommandType.Delete, chart.Series[1], "");
			Run(chart, ChartCommandType.Delete, null, "Title=Title");
			Run(chart, ChartCommandType.Delete, ObjectInfo.Get(chart.Legends[1], chart), "");
			HitTestResult hit = new HitTestResult();
			hit.ChartElementType = ChartElementType.Annotation;
			hit.Object = chart.Annotations[0];
			Run(chart, ChartCommandType.Delete, hit, "");
			Assert.Equal(new[] { 1, 0, 1, 0 }, new[] { chart.Series.Count, chart.Titles.Count, chart.Legends.Count, chart.Annotations.Count });

			// The last series and the default legend stay
			Assert.False(chart.UI.Commands.FindCommand(ChartCommandType.Delete).IsEnabled(chart.Series[0], ""));
			Assert.False(Run(chart, ChartCommandType.Delete, chart.Series[0], "").IsSuccess);
			// Legends[0] is the legend named Default, which the command refuses to delete.
			Assert.False(Run(chart, ChartCommandType.Delete, chart.Legends[0], "").IsSuccess);
			Assert.Equal(1, chart.Series.Count);
			Assert.Equal(1, chart.Legends.Count);
		}

		[Fact]
		public void SaveImageTakesTheFormatOfTheExtensionAndAppearanceIsSavedLoadedAndReset()
		{
			Chart chart = CreateChart();
			// A uniquely named folder keeps the files apart from earlier runs. The finally block
			// deletes it with its contents.
			string folder = Path.Combine(Path.GetTempPath(), "othercmds-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			try
			{
				foreach(string name in new[] { "chart.JPG", "chart.bmp", "chart.svg", "chart.xyz" })
				{
					Assert.True(Run(chart, ChartCommandType.SaveImage, null, "file=" + Path.Combine(folder, name)).IsSuccess);
				}
				// JPEG, bitmap, SVG and (for an unknown extension) PNG
				Func<string, string> head = name => BitConverter.ToString(File.ReadAllBytes(Path.Combine(folder, name)), 0, 4);
				// The bitmap header is compared on its first two bytes only, which Substring(0, 5)
				// cuts from the hyphen-separated text.
				Assert.Equal(new[] { "FF-D8-FF-E0", "42-4D", "3C-3F-78-6D", "89-50-4E-47" }, new[] { head("chart.JPG"), head("chart.bmp").Substring(0, 5), head("chart.svg"), head("chart.xyz") });
				Assert.Contains("<svg", File.ReadAllText(Path.Combine(folder, "chart.svg")));

				string appearance = Path.Combine(folder, "appearance.xml");
				chart.ChartAreas[0].BackColor = Color.Red;
				chart.Palette = ChartColorPalette.Bright;
				Assert.True(Run(chart, ChartCommandType.SaveAppearance, null, "file=" + appearance).IsSuccess);
				// Reset clears appearance such as the area back colour and the palette but keeps
				// the data: points still carry four Y values.
				Assert.True(Run(chart, ChartCommandType.ResetAppearance, null, "").IsSuccess);
				Assert.Equal(Color.Empty, chart.ChartAreas[0].BackColor);
				Assert.Equal(ChartColorPalette.Default, chart.Palette);
				Assert.Equal(4, chart.Series[0].Points[0].YValues.Length);

				Assert.True(Run(chart, ChartCommandType.LoadAppearance, null, "file=" + appearance).IsSuccess);
				Assert.Equal(Color.Red, chart.ChartAreas[0].BackColor);
				Assert.Equal(ChartColorPalette.Bright, chart.Palette);

				string all = Path.Combine(folder, "all.xml");
				Run(chart, ChartCommandType.SaveAll, null, "file=" + all);
				Chart other = new Chart();
				// SaveAll writes data as well, so a new chart gets series S1 with its first Y of
				// 8. Loading a file that does not exist fails through the result instead of
				// throwing.
				Assert.True(Run(other, ChartCommandType.LoadAll, null, "file=" + all).IsSuccess);
				Assert.Equal(8.0, other.Series["S1"].Points[0].YValues[0]);
				Assert.False(Run(other, ChartCommandType.LoadAll, null, "file=" + Path.Combine(folder, "none.xml")).IsSuccess);
			}
			finally
			{
				Directory.Delete(folder, true);
			}
		}

		[Fact]
		public void PrintWithSilentYesPrintsTheChartsPageToTheDefaultPrinter()
		{
			// The default printer is CUPS' PDF printer (cups-pdf), which writes ~/PDF/*.pdf
			Assert.NotEmpty(System.Drawing.Printing.PrinterSettings.InstalledPrinters);
			// PDF files in the output folder are counted before and after printing. The count is 0
			// while the folder does not exist.
			string output = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
			Func<int> count = () => Directory.Exists(output) ? Directory.GetFiles(output, "*.pdf").Length : 0;
			int before = count();
			Chart chart = CreateChart();
			Run(chart, ChartCommandType.Print, null, "silent=yes");
			// The file can appear after the command returns, so the loop checks every 100 ms, for
			// at most 100 tries, until the count changes.
			for(int wait = 0; wait < 100 && count() == before; wait++)
			{
				Thread.Sleep(100);
			}
			Assert.Equal(before + 1, count());
		}

		[Fact]
		public void PrintPreviewShowsTheChartsPage()
		{
			Chart chart = CreateChart();
			int seriesPixels = -1;
			// A Windows Forms timer ticks on the UI thread, so it can find and close the preview
			// dialog while the Run call has not yet returned.
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
			timer.Interval = 300;
			timer.Tick += delegate
			{
				foreach(Form form in Application.OpenForms)
				{
					if(form is PrintPreviewDialog)
					{
						// The timer stops first so that no later tick repeats the drawing and
						// closing.
						timer.Stop();
						Control preview = null;
						foreach(Control control in form.Controls)
						{
							// The last PrintPreviewControl among the form's controls is kept.
							preview = (control is PrintPreviewControl) ? control : preview;
						}
						using(Bitmap page = new Bitmap(preview.Width, preview.Height))
						{
							preview.DrawToBitmap(page, new Rectangle(Point.Empty, page.Size));
							seriesPixels = 0;
							for(int x = 0; x < page.Width; x++)
							{
								for(int y = 0; y < page.Height; y++)
								{
									// Only exact SteelBlue pixels count, the first series' colour
									// under the default palette as the palette test shows.
									seriesPixels += (page.GetPixel(x, y).ToArgb() == Color.SteelBlue.ToArgb()) ? 1 : 0;
								}
							}
						}
						// Closing the dialog lets Run return so that the assertion can run.
						form.Close();
						return;
					}
				}
			};
			timer.Start();
			Run(chart, ChartCommandType.PrintPreview, null, "");
			// seriesPixels stays -1 if no preview dialog was ever found.
			Assert.True(seriesPixels > 20, "series pixels on the previewed page: " + seriesPixels);
		}
	}
}
