/*
 * Tests the chart's command system through every route the UI offers: toolbar buttons, the axis
 * context menu, linked WinForms controls, keyboard shortcuts, and direct Execute, IsEnabled and
 * IsToggled calls. Each test builds a small chart, reaches a command through chart.UI and then
 * checks the chart property that the command changed. Clicks are simulated by invoking Control's
 * protected OnClick through reflection. Positions kept in percent of the chart are turned into
 * pixels by scaling with width or height minus one. Tests that read positions or hit-test render
 * the chart first.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Dundas.Charting.WinControl;
using Xunit;

namespace WinChart.Tests
{
	public class CommandTests
	{
		/// <summary>
		/// Gives every test a 400x300 chart with a "Default" area, a legend and one stacked-column
		/// series with points (1,4) and (2,7). The legend is enabled at the start, which is why the
		/// ToggleLegend button starts out pushed.
		/// </summary>
		private static Chart CreateChart()
		{
			Chart chart = new Chart();
			chart.Size = new Size(400, 300);
			chart.ChartAreas.Add("Default");
			chart.Legends.Add("Default");
			Series series = chart.Series.Add("S1");
			series.Type = SeriesChartType.StackedColumn;
			series.Points.AddXY(1, 4);
			series.Points.AddXY(2, 7);
			return chart;
		}

		/// <summary>
		/// OnClick is protected, so it is found with NonPublic | Instance binding flags and invoked
		/// directly. This raises Click with EventArgs.Empty and needs no real mouse input.
		/// </summary>
		private static void Click(Control control)
		{
			typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
		}

		/// <summary>
		/// Matches toolbar items by comparing CommandName with the enum member's name. It returns
		/// the WinForms control held by the item's innerCommand, or null when no item carries that
		/// command; the Toggle3D assertion relies on that null.
		/// </summary>
		private static Control ToolbarButton(Chart chart, ChartCommandType type)
		{
			foreach(CommandUIItem item in chart.UI.Toolbar.Items)
			{
				if(item.CommandName == type.ToString())
				{
					return ((CoreControl)item.innerCommand).Control;
				}
			}
			return null;
		}

		private static Point AxisPoint(Chart chart)
		{
			RectangleF plot = chart.ChartAreas[0].PlotAreaPosition;
			// The point lies a quarter percent left of the plot's left edge, at its vertical
			// middle, so it hits the Y axis line. X is rounded and Y is truncated. Example: plot.X
			// = 10 on a 400-pixel chart gives round(9.75 * 399 / 100) = round(38.9) = 39.
			return new Point((int)Math.Round((plot.X - 0.25F) * (chart.Width - 1) / 100), (int)((plot.Y + plot.Height / 2) * (chart.Height - 1) / 100));
		}

		[Fact]
		public void ToolbarShowsTheDefaultButtonsAboveTheAreaAndAClickRunsTheCommand()
		{
			using(Form form = new Form())
			{
				form.ClientSize = new Size(400, 300);
				Chart chart = CreateChart();
				chart.Dock = DockStyle.Fill;
				form.Controls.Add(chart);
				chart.UI.Toolbar.Enabled = true;
				form.Show();
				// Refresh paints at once, so the toolbar and area positions read below come from a
				// finished layout.
				chart.Refresh();

				Control legendButton = ToolbarButton(chart, ChartCommandType.ToggleLegend);
				Assert.NotNull(ToolbarButton(chart, ChartCommandType.Toggle3D));
				Assert.True(chart.UI.Toolbar.ctbControl.Visible);
				// The toolbar's bottom pixel is converted to percent of the height and must not be
				// lower than the area's top, with half a percent of slack. Example: Bottom = 30 on
				// a 300-pixel chart gives 30 * 100 / 299 ≈ 10.03, which needs an area Y of at
				// least 9.53.
				Assert.True(chart.UI.Toolbar.ctbControl.Bottom * 100F / (chart.Height - 1) <= chart.ChartAreas[0].Position.Y + 0.5F);
				Assert.Equal(chart.UI.Commands.FindCommand(ChartCommandType.ToggleLegend).Description, chart.UI.toolTip1.GetToolTip(legendButton));
				// The legend starts enabled, so its toggle button starts pushed; the click below
				// must clear both.
				Assert.True(((ToolBoxButton)legendButton).Pushed);

				Click(legendButton);
				Assert.False(chart.Legends[0].Enabled);
				Assert.False(((ToolBoxButton)legendButton).Pushed);

				// Its grip dragged onto the second column, mid-height, floats it there, painted over
				// the column; dragged with its top at 88% of the height, it docks at the bottom
				Control bar = chart.UI.Toolbar.ctbControl;
				// The mouse goes down 4 pixels left of the bar, on its grip, then moves and is
				// released at x = 260 and the given y. The events are sent through the chart's
				// Forward methods rather than through window messages.
				Action<int> dragGrip = y =>
				{
					chart.ForwardMouseDown(new MouseEventArgs(MouseButtons.Left, 1, bar.Left - 4, bar.Top, 0));
					chart.ForwardMouseMove(new MouseEventArgs(MouseButtons.Left, 1, 260, y, 0));
					chart.ForwardMouseUp(new MouseEventArgs(MouseButtons.Left, 1, 260, y, 0));
				};
				// A y of 150 is mid-height of the 300-pixel chart. At x = 260 it lands on the
				// second column, so the toolbar floats there and Position.Auto turns off.
				dragGrip(150);
				chart.Refresh();
				Assert.False(chart.UI.Toolbar.Position.Auto);
				using(Bitmap image = new Bitmap(chart.Width, chart.Height))
				{
					chart.DrawToBitmap(image, new Rectangle(0, 0, chart.Width, chart.Height));
					// Five pixels left of the bar and three below its top, the chart bitmap must
					// hold the dark shade of the bar's back color. This shows the grip is painted
					// into the chart image over the column.
					Assert.Equal(ControlPaint.Dark(bar.BackColor).ToArgb(), image.GetPixel(bar.Left - 5, bar.Top + 3).ToArgb());
				}
				// A y of 265 puts the bar's top near 88% of the 300-pixel height, so it docks at
				// the bottom and automatic positioning returns.
				dragGrip(265);
				Assert.True(chart.UI.Toolbar.Position.Auto);
				Assert.Equal(ToolbarDocking.Bottom, chart.UI.Toolbar.Docking);
			}
		}

		[Fact]
		public void ContextMenuOnAnAxisOffersTheAxisCommandsAndAnItemRunsOnThatAxis()
		{
			Chart chart = CreateChart();
			chart.UI.ContextMenu.Enabled = true;
			// Rendering once fills PlotAreaPosition and the hot regions that GetMenu and HitTest
			// use.
			chart.GetImage().Dispose();
			Point axisPoint = AxisPoint(chart);

			ContextMenu menu = chart.UI.ContextMenu.GetMenu(axisPoint);
			List<string> texts = new List<string>();
			foreach(MenuItem item in menu.MenuItems)
			{
				texts.Add(item.Text);
			}
			Assert.Equal(new[] { "Properties...", "-", "Chart Type", "-", "Major Grid Lines", "Minor Grid Lines", "Interlaced", "Reversed", "-" }, texts.ToArray());
			// Item 4 is "Major Grid Lines". It shows as checked because the axis under the point
			// has its major grid on.
			Assert.True(menu.MenuItems[4].Checked);

			// The hit-test result becomes the active hot region, so the clicked item acts on the
			// axis under the point. Only the Y axis may turn interlaced.
			chart.UI.ActiveHotRegion = chart.HitTest(axisPoint.X, axisPoint.Y);
			menu.MenuItems[6].PerformClick();
			Assert.True(chart.ChartAreas[0].AxisY.Interlaced);
			Assert.False(chart.ChartAreas[0].AxisX.Interlaced);

			// On the plotting area no axis command applies: the chart type group stays
			RectangleF plot = chart.ChartAreas[0].PlotAreaPosition;
			// The point is mid-width and 5 percent below the plot's top, inside the plotting area.
			// The factors 3.99 and 2.99 are (400 - 1) / 100 and (300 - 1) / 100, so only four
			// items remain there.
			Assert.Equal(4, chart.UI.ContextMenu.GetMenu(new Point((int)((plot.X + plot.Width / 2) * 3.99F), (int)((plot.Y + 5) * 2.99F))).MenuItems.Count);
		}

		[Fact]
		public void CommandsAreFoundRaiseTheirEventsAndRunFromLinkedControlsAndShortcuts()
		{
			Chart chart = CreateChart();
			List<string> events = new List<string>();
			// Both handlers log into one list, so the assertions check the order of the events as
			// well as their content.
			chart.CommandFiring += delegate(object sender, CommandFiringArgs e) { events.Add("firing " + e.Command.Name); };
			chart.CommandFired += delegate(object sender, CommandFiredArgs e) { events.Add("fired " + e.Command.Name + " " + e.Result.IsSuccess); };

			Command userCommand = new Command();
			userCommand.Name = "Export";
			userCommand.Text = "Export data";
			chart.UI.Commands.Add(userCommand);
			// Looking up "export" finds the command named "Export", so name lookup ignores case.
			Assert.Same(userCommand, chart.UI.Commands.FindCommand("export"));
			Assert.Same(chart.UI.Commands["Toggle3D"], chart.UI.Commands.FindCommand(ChartCommandType.Toggle3D));

			Button button = new Button();
			chart.UI.SetCommand(button, new CommandUI("Export", true, true, true, ""));
			// Linking a button to a command gives it the command's Text.
			Assert.Equal("Export data", button.Text);
			Click(button);
			// A click on the linked button raises CommandFiring and then CommandFired, and the
			// result reports success.
			Assert.Equal(new[] { "firing Export", "fired Export True" }, events.ToArray());

			// A toolbar button not yet on a toolbar takes the command's text, not its image
			ToolBarButton toolBarButton = new ToolBarButton();
			chart.UI.SetCommand(toolBarButton, new CommandUI("Toggle3D", true, true, true, ""));
			Assert.Equal(chart.UI.Commands["Toggle3D"].Text, toolBarButton.Text);

			chart.UI.Toolbar.Enabled = true;
			Command command3D = chart.UI.Commands.FindCommand(ChartCommandType.Toggle3D);
			command3D.Shortcut = Shortcut.F3;
			// 0x100 is the Windows WM_KEYDOWN message, with F3 as its WParam. PreProcessMessage
			// returns true when the shortcut is handled, and handling it runs Toggle3D.
			Message message = Message.Create(chart.Handle, 0x100, (IntPtr)Keys.F3, IntPtr.Zero);
			Assert.True(chart.PreProcessMessage(ref message));
			Assert.True(chart.ChartAreas[0].Area3DStyle.Enable3D);
			Assert.Equal("fired Toggle3D True", events[events.Count - 1]);
		}

		[Fact]
		public void TogglesChangeTheChartAndTheirCheckedState()
		{
			Chart chart = CreateChart();
			Axis axisY = chart.ChartAreas[0].AxisY;
			// Each toggle command is mapped to a reader of the chart state it flips, so one loop
			// can check all of them.
			Dictionary<ChartCommandType, Func<bool>> states = new Dictionary<ChartCommandType, Func<bool>>
			{
				{ ChartCommandType.Toggle3D, () => chart.ChartAreas[0].Area3DStyle.Enable3D },
				{ ChartCommandType.ToggleLegend, () => chart.Legends[0].Enabled },
				{ ChartCommandType.ToggleDataLabels, () => chart.Series[0].ShowLabelAsValue },
				{ ChartCommandType.ToggleMajorGridLines, () => axisY.MajorGrid.Enabled },
				{ ChartCommandType.ToggleMinorGridLines, () => axisY.MinorGrid.Enabled },
				{ ChartCommandType.ToggleInterlacedAxes, () => axisY.Interlaced },
				{ ChartCommandType.ToggleReverseAxes, () => axisY.Reverse }
			};
			foreach(KeyValuePair<ChartCommandType, Func<bool>> state in states)
			{
				Command command = chart.UI.Commands.FindCommand(state.Key);
				// Axis and grid-line commands get "Axis=Y" so that they act on AxisY, the axis the
				// readers look at. The other commands take no parameters.
				string parameters = state.Key.ToString().EndsWith("Axes") || state.Key.ToString().EndsWith("GridLines") ? "Axis=Y" : "";
				bool before = state.Value();
				// IsToggled must agree with the state before Execute; after one Execute, both the
				// state and IsToggled must be inverted.
				Assert.Equal(before, command.IsToggled(null, parameters));
				command.Execute(null, parameters);
				Assert.Equal(!before, state.Value());
				Assert.Equal(!before, command.IsToggled(null, parameters));
			}
		}

		[Fact]
		public void InterlacedAxisPaintsStripsBetweenEveryOtherPairOfGridLines()
		{
			Chart chart = CreateChart();
			Axis axisY = chart.ChartAreas[0].AxisY;
			// With the major grid off, no grid line crosses the rows that are sampled, so the
			// strip color is read unmixed.
			axisY.MajorGrid.Enabled = false;
			axisY.Interlaced = true;
			axisY.InterlacedColor = Color.Red;
			using(Bitmap image = chart.GetImage())
			{
				RectangleF plot = chart.ChartAreas[0].PlotAreaPosition;
				int x = (int)((plot.X + plot.Width / 2) * (chart.Width - 1) / 100);
				Func<double, Color> pixel = value => image.GetPixel(x, (int)Math.Round(axisY.GetPosition(value) * (chart.Height - 1) / 100));
				double interval = axisY.ActualInterval;
				// A value 2.5 intervals above the minimum lies in the third band and must be red;
				// at 3.5 intervals it lies in the fourth band, which is not. Example: with minimum
				// 0 and interval 2, the value 5 is red and 7 is not.
				Assert.Equal(Color.Red.ToArgb(), pixel(axisY.ActualMinimum + interval * 2.5).ToArgb());
				Assert.NotEqual(Color.Red.ToArgb(), pixel(axisY.ActualMinimum + interval * 3.5).ToArgb());
			}
		}

		[Fact]
		public void ParametersAreParsedIntoNamesAndValues()
		{
			// Whitespace is trimmed from names and values, names are found by their lowercase
			// form, and "\," keeps a comma inside a value instead of splitting it.
			var parameters = CommandExecutor.ParseParams(" Axis = Y2, Title=a\\, b ");
			Assert.Equal("Y2", parameters["axis"]);
			Assert.Equal("a, b", parameters["title"]);
			Assert.Empty(CommandExecutor.ParseParams(""));
			// An empty string gives no entries, while a name with no '=' throws ArgumentException.
			Assert.Throws<ArgumentException>(() => CommandExecutor.ParseParams("Axis"));
		}

		[Fact]
		public void CommandsApplyOnlyToTheirElementsAndAFiringHandlerCanCancel()
		{
			Chart chart = CreateChart();
			// Rendering first makes the hit test below return the axis.
			chart.GetImage().Dispose();
			Command majorGrid = chart.UI.Commands.FindCommand(ChartCommandType.ToggleMajorGridLines);
			Command clustered = chart.UI.Commands.FindCommand(ChartCommandType.Toggle3DClustered);

			// Axis commands need an axis: from the parameters or from the element clicked
			Assert.False(majorGrid.IsEnabled(null, ""));
			Assert.True(majorGrid.IsEnabled(null, "ChartArea=Default, Axis=X"));
			Point axisPoint = AxisPoint(chart);
			Assert.True(majorGrid.IsEnabled(chart.HitTest(axisPoint.X, axisPoint.Y), ""));
			// An unknown area name throws instead of making the command disabled.
			Assert.Throws<ArgumentException>(() => majorGrid.IsEnabled(null, "ChartArea=None, Axis=X"));

			// Clustered 3D needs the 3D view; a command without a legend to show is off
			Assert.False(clustered.IsEnabled(null, ""));
			chart.ChartAreas[0].Area3DStyle.Enable3D = true;
			Assert.True(clustered.IsEnabled(null, ""));
			chart.Legends.Clear();
			// With every legend removed, ToggleLegend reports itself as not toggled.
			Assert.False(chart.UI.Commands.FindCommand(ChartCommandType.ToggleLegend).IsToggled(null, ""));

			chart.CommandFiring += delegate(object sender, CommandFiringArgs e) { e.Cancel = true; };
			chart.UI.Commands.FindCommand(ChartCommandType.Toggle3D).Execute();
			Assert.True(chart.ChartAreas[0].Area3DStyle.Enable3D);
		}

		[Fact]
		public void UnknownCommandNamesAreRefusedByLinksAndToolbarItems()
		{
			Chart chart = CreateChart();
			Assert.Throws<ArgumentException>(() => chart.UI.SetCommand(new Button(), new CommandUI("NoSuchCommand", true, true, true, "")));
			chart.UI.Toolbar.Enabled = true;
			// Assert.Throws matches the exact type, so the toolbar must throw a plain Exception
			// here, while SetCommand throws ArgumentException.
			Assert.Throws<Exception>(() => chart.UI.Toolbar.Items.Add(new CommandUIItem("NoSuchCommand", "")));
		}
	}
}
