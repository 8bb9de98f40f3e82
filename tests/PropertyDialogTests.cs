/*
 * Tests the property dialog: which tab pages each chart element gets, how OK writes edits and
 * Cancel drops them, text loaded from a translation XML file, and LocaleComboBox, which shows
 * translated items while keeping the original ones. Through a command the dialog is modal, so
 * RunWithDialog acts on it from a WinForms timer that ticks inside the dialog's own message loop.
 * Tests that need no command build PropertyDialogForm directly, call SetContext and Show, and
 * press OK. Controls are found by name with a recursive search, and pages are identified by their
 * string tags.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Dundas.Charting.WinControl;
using Dundas.Charting.WinControl.PropertyDialog;
using Xunit;

namespace WinChart.Tests
{
	public class PropertyDialogTests
	{
		private static Chart CreateChart()
		{
			Chart chart = new Chart();
			chart.Size = new Size(400, 300);
			chart.ChartAreas.Add("Default");
			chart.Legends.Add("Default");
			chart.Titles.Add("Sales");
			Series series = chart.Series.Add("S1");
			series.Type = SeriesChartType.StackedColumn;
			series.Points.AddXY(1, 4);
			series.Points.AddXY(2, 7);
			// Rendering once gives the elements positions before any dialog reads them.
			chart.GetImage().Dispose();
			return chart;
		}

		/// <summary>
		/// Depth-first search that returns the first control with the given name and type. It also
		/// searches below a control whose name matches but whose type does not, and returns null
		/// when nothing matches.
		/// </summary>
		private static T Find<T>(Control root, string name) where T : Control
		{
			foreach(Control control in root.Controls)
			{
				if(control.Name == name && control is T)
				{
					return (T)control;
				}
				T found = Find<T>(control, name);
				if(found != null)
				{
					return found;
				}
			}
			return null;
		}

		/// <summary>
		/// Returns the Tag strings of the pages in tab order; the tests compare these strings, not
		/// the page captions.
		/// </summary>
		private static List<string> PageTags(PropertyDialogForm form)
		{
			List<string> tags = new List<string>();
			foreach(TabPage page in Find<TabControl>(form, "tabControl").TabPages)
			{
				tags.Add((string)page.Tag);
			}
			return tags;
		}

		// Runs the command, whose dialog is modal; the action works on the dialog from a timer
		// of the dialog's message loop, and the dialog is closed whatever the action does.
		private static void RunWithDialog(Command command, object element, Action<PropertyDialogForm> action)
		{
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
			// The timer checks the open forms every 50 ms until the dialog appears.
			timer.Interval = 50;
			Exception failure = null;
			timer.Tick += delegate
			{
				foreach(Form open in Application.OpenForms)
				{
					PropertyDialogForm dialog = open as PropertyDialogForm;
					if(dialog != null)
					{
						// The timer stops before the action runs, so a later tick cannot start a
						// second run while the action still works on the dialog.
						timer.Stop();
						try
						{
							action(dialog);
						}
						catch(Exception e)
						{
							// The exception is held rather than left to escape the Tick handler,
							// and it is rethrown after Execute returns so that the test fails on
							// it.
							failure = e;
						}
						// Closing ends the modal loop. This happens even after a failure, so
						// Execute below always returns.
						dialog.Close();
						return;
					}
				}
			};
			timer.Start();
			// Execute blocks while the modal dialog is open; the timer's ticks drive it in the
			// meantime.
			command.Execute(element, string.Empty);
			timer.Dispose();
			if(failure != null)
			{
				throw failure;
			}
		}

		[Fact]
		public void PropertiesCommandOpensTheDialogOnTheLegendPickedAndOkAppliesItsDockingButCancelDoesNot()
		{
			Chart chart = CreateChart();
			Command properties = chart.UI.Commands["Properties"];
			RunWithDialog(properties, chart.Legends[0], delegate(PropertyDialogForm dialog)
			{
				// A legend gets exactly the pages tagged "1" and "4", and the right-top docking
				// radio is selected for the new legend.
				Assert.Equal(new[] { "1", "4" }, PageTags(dialog).ToArray());
				Assert.True(Find<RadioButton>(dialog, "radioButtonRightTop").Checked);
				Find<RadioButton>(dialog, "radioButtonBottom").Checked = true;
				Find<Button>(dialog, "buttonOk").PerformClick();
			});
			Assert.Equal(LegendDocking.Bottom, chart.Legends[0].Docking);
			// The bottom radio writes Bottom docking and Center alignment.
			Assert.Equal(StringAlignment.Center, chart.Legends[0].Alignment);

			// A hit test result stands for the element that it holds
			HitTestResult hit = new HitTestResult();
			hit.ChartElementType = ChartElementType.LegendArea;
			hit.Object = chart.Legends[0];
			RunWithDialog(properties, hit, delegate(PropertyDialogForm dialog)
			{
				Assert.True(Find<RadioButton>(dialog, "radioButtonBottom").Checked);
				Find<RadioButton>(dialog, "radioButtonLeft").Checked = true;
				Find<Button>(dialog, "buttonCancel").PerformClick();
			});
			Assert.Equal(LegendDocking.Bottom, chart.Legends[0].Docking);

			// Placement and docking inside the area go to every legend selected
			chart.Legends.Add("Second");
			using(PropertyDialogForm dialog = new PropertyDialogForm())
			{
				// With two legends selected and the dialog shown modeless, a click on OK returns
				// at once. The top-left radio must then give both legends Top docking with Near
				// alignment and set them to dock inside the area.
				dialog.SetContext(chart, new object[] { chart.Legends[0], chart.Legends[1] });
				dialog.Show();
				Find<RadioButton>(dialog, "radioButtonTopLeft").Checked = true;
				Find<CheckBox>(dialog, "checkBoxPlaceInsideArea").Checked = true;
				Find<Button>(dialog, "buttonOk").PerformClick();
			}
			foreach(Legend legend in chart.Legends)
			{
				Assert.Equal(LegendDocking.Top, legend.Docking);
				Assert.Equal(StringAlignment.Near, legend.Alignment);
				Assert.True(legend.DockInsideChartArea);
			}
		}

		[Fact]
		public void DialogOnAnAreaShowsItsValuesAndOkWritesTheAnglesTheLabelFormatAndTheColor()
		{
			Chart chart = CreateChart();
			ChartArea area = chart.ChartAreas[0];
			area.Area3DStyle.YAngle = 10;
			area.Area3DStyle.Light = LightStyle.None;
			using(PropertyDialogForm dialog = new PropertyDialogForm())
			{
				dialog.SetContext(chart, area);
				dialog.Show();
				// The dialog loads the current YAngle of 10 into the horizontal rotation box.
				Assert.Equal(10, Find<NumericUpDown>(dialog, "numericUpDownRotationHoriz").Value);
				Find<CheckBox>(dialog, "checkBoxEnable3D").Checked = true;
				Find<NumericUpDown>(dialog, "numericUpDownRotationHoriz").Value = 40;
				Find<NumericUpDown>(dialog, "numericUpDownRotationVert").Value = 20;
				// "Number" with a precision of 2 is written as the format "N2". The assertion
				// finds that format on the series label, not on the area.
				Find<LocaleComboBox>(dialog, "comboBoxFormat").SetSelectedItem("Number");
				Find<NumericUpDown>(dialog, "numericUpDownPrecision").Value = 2;

				// The color comes from the modal color picker, closed with OK from a timer
				System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
				timer.Interval = 50;
				timer.Tick += delegate
				{
					foreach(Form open in Application.OpenForms)
					{
						TranslucentColorPicker picker = open as TranslucentColorPicker;
						if(picker != null)
						{
							timer.Stop();
							picker.color = Color.Gold;
							picker.DialogResult = DialogResult.OK;
							return;
						}
					}
				};
				timer.Start();
				// Selecting the page tagged "4" makes the back-color button visible, and
				// PerformClick only acts on a button that can be selected.
				Find<TabControl>(dialog, "tabControl").SelectedIndex = PageTags(dialog).IndexOf("4");
				Find<Button>(dialog, "buttonBackColor").PerformClick();
				timer.Dispose();

				Find<Button>(dialog, "buttonOk").PerformClick();
			}
			Assert.True(area.Area3DStyle.Enable3D);
			Assert.Equal(40, area.Area3DStyle.YAngle);
			Assert.Equal(20, area.Area3DStyle.XAngle);
			// Light was not edited, so pressing OK must leave the None set before the dialog
			// opened.
			Assert.Equal(LightStyle.None, area.Area3DStyle.Light);
			Assert.Equal("N2", chart.Series[0].LabelFormat);
			Assert.Equal(Color.Gold.ToArgb(), area.BackColor.ToArgb());
		}

		[Fact]
		public void EachElementGetsItsPagesAndDisabledPagesStayOut()
		{
			Chart chart = CreateChart();
			// The contexts are the whole chart (null), the area, the series and the Y axis. Each
			// has its own expected page tags, in order, and its own caption ending.
			object[][] contexts = { null, new object[] { chart.ChartAreas[0] }, new object[] { chart.Series[0] }, new object[] { chart.ChartAreas[0].AxisY } };
			string[] pages = { "0 1 2 3 5 6 4", "0 2 3 5 6 4", "2 3 4 7 8", "6 4" };
			string[] captions = { "this chart", "this chart area", "this series \"S1\"", "this axis (Y)" };
			for(int index = 0; index < contexts.Length; index++)
			{
				using(PropertyDialogForm dialog = new PropertyDialogForm())
				{
					dialog.SetContext(chart, contexts[index]);
					Assert.Equal(pages[index], string.Join(" ", PageTags(dialog).ToArray()));
					Assert.EndsWith(" - " + captions[index], dialog.Text);
				}
			}
			using(PropertyDialogForm dialog = new PropertyDialogForm())
			{
				// The parameter name may repeat, and each entry disables one page. Spaces are
				// ignored, and the non-numeric "x" is skipped without an error. Pages 1 and 4 drop
				// out of the chart's list.
				dialog.SetParameters("DisabledPageIndexes=1, DisabledPageIndexes = 4, DisabledPageIndexes=x");
				dialog.SetContext(chart, null);
				Assert.Equal("0 2 3 5 6", string.Join(" ", PageTags(dialog).ToArray()));
			}
		}

		[Fact]
		public void DialogTextsComeFromTheTranslationFileAndExportWritesTheDialogs()
		{
			Chart chart = CreateChart();
			// A Guid in the folder name keeps runs apart; the finally block deletes the folder and
			// restores the UI culture.
			string folder = Path.Combine(Path.GetTempPath(), "PropertyDialogTests" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			CultureInfo culture = Thread.CurrentThread.CurrentUICulture;
			try
			{
				Thread.CurrentThread.CurrentUICulture = new CultureInfo("de-DE");
				LocalizationManager manager = chart.UI.LocalizationManager;
				string exported = Path.Combine(folder, "exported.xml");
				// SaveXml exports the controls and pages of every dialog with their default texts.
				// The XPath checks confirm the main form, a legend page control and the color
				// picker are there.
				manager.SaveXml(exported);
				XmlDocument document = new XmlDocument();
				document.Load(exported);
				Assert.NotNull(document.SelectSingleNode("/localization/control[@type='PropertyDialogForm']/control[@name='buttonCancel'][@Text='Cancel']"));
				Assert.NotNull(document.SelectSingleNode("/localization/control/form[@type='LegendProperties'][@Text='Legend']/control[@name='checkBoxShowLegend']"));
				Assert.NotNull(document.SelectSingleNode("/localization/control[@type='TranslucentColorPicker']"));

				File.WriteAllText(Path.Combine(folder, "Translation.de-DE.xml"),
					"<localization><control type=\"PropertyDialogForm\" Text=\"Eigenschaften\">" +
					"<control name=\"buttonCancel\" Text=\"Abbrechen\" />" +
					"<form type=\"LegendProperties\" Text=\"Legende\"><control name=\"checkBoxShowLegend\" Text=\"Legende zeigen\" /></form>" +
					"<form type=\"AppearanceProperties\"><control name=\"comboBoxBorderStyle\"><items><item text=\"Strich\" key=\"Dash\" /></items></control></form>" +
					"</control></localization>");
				// The {0} in the path is filled with the culture name, so with de-DE the file
				// written above is the one read.
				manager.CultureXmlPath = Path.Combine(folder, "Translation.{0}.xml");
				chart.CreateControl();
				manager.Enabled = true;
				RunWithDialog(chart.UI.Commands["Properties"], chart.Legends[0], delegate(PropertyDialogForm dialog)
				{
					Assert.Equal("Eigenschaften", dialog.Text);
					Assert.Equal("Abbrechen", Find<Button>(dialog, "buttonCancel").Text);
					// OK has no entry in the file, so it keeps its default text.
					Assert.Equal("OK", Find<Button>(dialog, "buttonOk").Text);
					Assert.Equal("Legende", Find<TabControl>(dialog, "tabControl").TabPages[0].Text);
					Assert.Equal("Legende zeigen", Find<CheckBox>(dialog, "checkBoxShowLegend").Text);
					LocaleComboBox borderStyle = Find<LocaleComboBox>(dialog, "comboBoxBorderStyle");
					// The entry for "Dash" shows as "Strich", while "Solid", which has no entry,
					// is listed unchanged.
					Assert.Contains("Strich", borderStyle.Items.Cast());
					Assert.Contains("Solid", borderStyle.Items.Cast());
				});
			}
			finally
			{
				Thread.CurrentThread.CurrentUICulture = culture;
				Directory.Delete(folder, true);
			}
		}

		[Fact]
		public void LocaleComboBoxShowsTranslationsAndKeepsTheOriginalItems()
		{
			LocaleComboBox comboBox = new LocaleComboBox();
			comboBox.Items.AddRange(new object[] { "Solid", "Dash", "Dot" });
			// Each entry is "translation|||original". An entry without the separator, or one whose
			// original is not in the list, changes nothing. "Dash" is replaced in place by
			// "Strich".
			comboBox.FillList(new StringCollection { "Strich|||Dash", "no separator", "Punkt|||NoSuchItem" });
			Assert.Equal(new object[] { "Solid", "Strich", "Dot" }, comboBox.Items.Cast());
			Assert.Equal("Dash", comboBox.GetOriginalItem("Strich"));
			Assert.Equal("Solid", comboBox.GetOriginalItem(0));
			// SetSelectedItem takes the original text and selects the translation that is shown
			// for it.
			comboBox.SetSelectedItem("Dash");
			Assert.Equal("Strich", comboBox.SelectedItem);

			// A second translation is found by the original items too
			comboBox.FillList(new StringCollection { "Linie|||Dash" });
			// "Dash" is no longer shown, yet the second translation finds it through the kept
			// original and replaces "Strich". The selection moves to the new text.
			Assert.Equal("Linie", comboBox.SelectedItem);
			Assert.Equal("Dash", comboBox.GetOriginalItem("Linie"));
		}
	}

	internal static class ItemsExtensions
	{
		/// <summary>
		/// Copies the combo box items into a plain array so that Assert.Equal and Assert.Contains
		/// can compare them.
		/// </summary>
		internal static object[] Cast(this ComboBox.ObjectCollection items)
		{
			object[] result = new object[items.Count];
			items.CopyTo(result, 0);
			return result;
		}
	}
}
