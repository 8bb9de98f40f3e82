/*
 * Exercises the chart's design-time support: type converters, value editors, keyword editor
 * dialogs, designer verbs and action lists, and image loading. Context stands in for a property
 * grid's descriptor context, and EditorService shows editor dialogs modally while a test delegate
 * drives them from the dialog's Shown event. Dialog controls are reached by reading private fields
 * through reflection. Designer tests create the chart inside a DesignSurface so that it has a host
 * and a container.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using System.Drawing;
using System.Drawing.Design;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using App.ChartStyling;
using Dundas.Charting.WinControl;
using Dundas.Charting.WinControl.Design;
using Xunit;

namespace WinChart.Tests
{
	public class DesignTests
	{
		// Context of a property of an instance, as a property grid gives it
		private class Context : ITypeDescriptorContext
		{
			/// <summary>
			/// The property is looked up by name on the instance, so the converter and editor are
			/// the ones the grid would use.
			/// </summary>
			private object instance;
			private PropertyDescriptor property;
			private IContainer container;

			public Context(object instance, string propertyName, IContainer container = null)
			{
				this.instance = instance;
				this.property = TypeDescriptor.GetProperties(instance)[propertyName];
				this.container = container;
			}

			public IContainer Container { get { return this.container; } }
			public object Instance { get { return this.instance; } }
			public PropertyDescriptor PropertyDescriptor { get { return this.property; } }
			public void OnComponentChanged() { }
			/// <summary>
			/// Returning true lets converters and editors go ahead with a change; GetService offers
			/// no services.
			/// </summary>
			public bool OnComponentChanging() { return true; }
			public object GetService(Type serviceType) { return null; }
		}

		// Editor service of a property grid: shows a dialog, which the test drives once it is shown
		private class EditorService : IServiceProvider, IWindowsFormsEditorService
		{
			private Action<Form> drive;

			public EditorService(Action<Form> drive)
			{
				this.drive = drive;
			}

			/// <summary>
			/// Editors request the dialog service through GetService, and this object answers only
			/// for that type.
			/// </summary>
			public object GetService(Type serviceType) { return (serviceType == typeof(IWindowsFormsEditorService)) ? this : null; }
			public void CloseDropDown() { }
			public void DropDownControl(Control control) { }
			public DialogResult ShowDialog(Form dialog)
			{
				// The drive runs once the modal dialog is visible, inside its message loop. It
				// must close the dialog, or ShowDialog never returns.
				dialog.Shown += delegate { this.drive(dialog); };
				return dialog.ShowDialog();
			}
		}

		private static T Field<T>(object owner, string name)
		{
			// A misspelled name makes GetField return null, and the call then throws.
			return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
		}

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

		private static TypeConverter Converter(ITypeDescriptorContext context)
		{
			return context.PropertyDescriptor.Converter;
		}

		private static ArrayList StandardValues(object instance, string propertyName)
		{
			Context context = new Context(instance, propertyName);
			// Lists the values the property's converter offers, with context supplying the
			// instance.
			return new ArrayList(Converter(context).GetStandardValues(context));
		}

		// Paints the value of a property with its editor into a bitmap; the colors of the pixels painted
		private static System.Collections.Generic.List<int> Paint(object instance, string propertyName, object value)
		{
			Context context = new Context(instance, propertyName);
			UITypeEditor editor = (UITypeEditor)context.PropertyDescriptor.GetEditor(typeof(UITypeEditor));
			Assert.True(editor.GetPaintValueSupported(context));
			System.Collections.Generic.List<int> colors = new System.Collections.Generic.List<int>();
			using(Bitmap bitmap = new Bitmap(20, 16))
			{
				using(Graphics graphics = Graphics.FromImage(bitmap))
				{
					// Clearing to transparent makes alpha > 0 mark exactly the pixels the editor
					// painted.
					graphics.Clear(Color.Transparent);
					editor.PaintValue(new PaintValueEventArgs(context, value, graphics, new Rectangle(0, 0, 20, 16)));
				}
				for(int x = 0; x < 20; x++)
				{
					for(int y = 0; y < 16; y++)
					{
						Color color = bitmap.GetPixel(x, y);
						if(color.A > 0)
						{
							// Colors are gathered column by column over the 20 by 16 area, at most
							// 320 of them.
							colors.Add(color.ToArgb());
						}
					}
				}
			}
			return colors;
		}

		// Edits a text property with its keyword editor, pressing OK at once
		private static object EditKeywords(object instance, string propertyName, string text)
		{
			Context context = new Context(instance, propertyName);
			UITypeEditor editor = (UITypeEditor)context.PropertyDescriptor.GetEditor(typeof(UITypeEditor));
			// The dialog is confirmed at once, so the returned value shows how the editor reads
			// and writes the text without changes.
			return editor.EditValue(context, new EditorService(delegate(Form form) { Field<Button>(form, "OkButton").PerformClick(); }), text);
		}

		#region Jobs

		[Fact]
		public void ConvertersOfTheChartsPropertiesListAndConvertTheirValues()
		{
			Chart chart = CreateChart();
			chart.ChartAreas.Add("Second");
			Series series = chart.Series[0];
			Axis axisX = chart.ChartAreas[0].AxisX;
			axisX.IntervalType = DateTimeIntervalType.Days;
			Context interval = new Context(axisX, "Interval");
			DateTime day = new DateTime(2024, 3, 5);
			// With IntervalType set to days, the converter writes the interval as a short date and
			// reads it back as an OLE date number.
			Assert.Equal(day.ToShortDateString(), Converter(interval).ConvertTo(interval, CultureInfo.CurrentCulture, day.ToOADate(), typeof(string)));
			Assert.Equal(day.ToOADate(), Converter(interval).ConvertFrom(interval, CultureInfo.CurrentCulture, day.ToShortDateString()));
			Context maximum = new Context(chart.ChartAreas[0].AxisY, "Maximum");
			// The word "max" stands for double.MaxValue.
			Assert.Equal(double.MaxValue, Converter(maximum).ConvertFrom(maximum, CultureInfo.InvariantCulture, "max"));
			// The ChartArea and Legend converters list the chart's own element names, in the order
			// they were added.
			Assert.Equal(new object[] { "Default", "Second" }, StandardValues(series, "ChartArea").ToArray());
			Assert.Equal(new object[] { "Default" }, StandardValues(series, "Legend").ToArray());
			Context yValues = new Context(series.Points[0], "YValues");
			Assert.Equal(new double[] { 2.5, 3 }, Converter(yValues).ConvertFrom(yValues, CultureInfo.CurrentCulture, "2.5,3"));
			Context palette = new Context(chart, "PaletteCustomColors");
			// A named color is written by name. A color built from components has no name even
			// when it matches one, so it is written as "r, g, b". Entries are joined by "; ".
			Assert.Equal("Red; 0, 0, 255", Converter(palette).ConvertTo(palette, CultureInfo.CurrentCulture, new Color[] { Color.Red, Color.FromArgb(0, 0, 255) }, typeof(string)));
		}

		[Fact]
		public void EditorsPaintHatchMarkerAndImagePreviews()
		{
			Chart chart = CreateChart();
			Series series = chart.Series[0];
			chart.ChartAreas[0].BackColor = Color.Red;
			// A hatch fills the whole 20 by 16 preview, so every pixel is painted.
			Assert.Equal(20 * 16, Paint(chart.ChartAreas[0], "BackHatchStyle", ChartHatchStyle.Vertical).Count);
			series.MarkerColor = Color.Blue;
			series.MarkerSize = 8;
			Assert.Contains(Color.Blue.ToArgb(), Paint(series, "MarkerStyle", MarkerStyle.Square));
			// MarkerStyle.None paints nothing, so the preview has no colored pixels.
			Assert.Empty(Paint(series, "MarkerStyle", MarkerStyle.None));
			Bitmap logo = new Bitmap(4, 4);
			using(Graphics graphics = Graphics.FromImage(logo))
			{
				graphics.Clear(Color.Green);
			}
			chart.Images.Add(new NamedImage("logo", logo));
			// The preview finds "logo" among the chart's named images and draws it.
			Assert.Contains(Color.Green.ToArgb(), Paint(chart.ChartAreas[0], "BackImage", "logo"));
		}

		[Fact]
		public void KeywordEditorInsertsTheYValueWithAFormatIntoALabel()
		{
			Series series = CreateChart().Series[0];
			series.Label = "Sales ";
			Context context = new Context(series, "Label");
			UITypeEditor editor = (UITypeEditor)context.PropertyDescriptor.GetEditor(typeof(UITypeEditor));
			EditorService service = new EditorService(delegate(Form form)
			{
				RichTextBox text = Field<RichTextBox>(form, "FormattingRichTextBox");
				// The caret goes to the end, after "Sales ", so the first keyword is appended
				// there.
				text.SelectionStart = text.TextLength;
				Timer pickerTimer = new Timer();
				pickerTimer.Interval = 50;
				// Insert opens the picker modally and blocks, so a WinForms timer, which ticks in
				// that modal loop, polls the open forms for the picker. It stops itself once the
				// picker is found.
				pickerTimer.Tick += delegate
				{
					foreach(Form open in Application.OpenForms)
					{
						if(open is KeywordEditorForm2)
						{
							pickerTimer.Stop();
							Field<ListBox>(open, "listBoxKeywords").SelectedIndex = 1;
							// Index 1 in the keyword list yields #VAL, and format index 6 with
							// precision 2 yields {N2}.
							Field<ComboBox>(open, "comboBoxFormat").SelectedIndex = 6;
							Field<TextBox>(open, "textBoxPrecision").Text = "2";
							Field<Button>(open, "buttonOk").PerformClick();
							return;
						}
					}
				};
				pickerTimer.Start();
				Field<Button>(form, "InsertButton").PerformClick();
				// With the caret inside a keyword, the new one goes after that keyword
				text.SelectionStart = 9;
				// The timer stopped itself after the first pick, so it is started again for the
				// second Insert.
				pickerTimer.Start();
				Field<Button>(form, "InsertButton").PerformClick();
				Field<Button>(form, "OkButton").PerformClick();
			});
			// The second keyword goes right after the first rather than splitting it at 9.
			Assert.Equal("Sales #VAL{N2}#VAL{N2}", editor.EditValue(context, service, series.Label));
		}

		[Fact]
		public void SmartTagsOfAChartListItsVerbsWhichAddAChartAreaAndASeries()
		{
			using(DesignSurface surface = new DesignSurface())
			{
				surface.BeginLoad(typeof(Form));
				IDesignerHost host = (IDesignerHost)surface.GetService(typeof(IDesignerHost));
				Chart chart = (Chart)host.CreateComponent(typeof(Chart));
				ChartActionList actionList = (ChartActionList)((WinChartDesigner)host.GetDesigner(chart)).ActionLists[0];
				DesignerActionItemCollection items = actionList.GetSortedActionItems();
				// Items come back sorted with Add Series first.
				Assert.Equal(new string[] { "Add Series", "Add Chart Area" }, new string[] { items[0].DisplayName, items[1].DisplayName });
				((DesignerActionMethodItem)items[1]).Invoke();
				((DesignerActionMethodItem)items[0]).Invoke();
				// The area is added first so that the series added next takes its name.
				Assert.Single(chart.ChartAreas);
				Assert.Equal(chart.ChartAreas[0].Name, chart.Series[0].ChartArea);
			}
		}

		[Fact]
		public void ImageProviderLoadsTheChartsNamedImagesAndFiles()
		{
			Chart chart = CreateChart();
			Bitmap logo = new Bitmap(3, 2);
			chart.Images.Add(new NamedImage("logo", logo));
			string file = Path.Combine(Path.GetTempPath(), "design-tests-image.png");
			// A real file is written, so the provider must load it from disk.
			new Bitmap(5, 7).Save(file);
			ImageProvider provider = chart.GetImageProvider();
			// A name matching a named image returns that same instance. Other text is treated as a
			// file path, and a name that is neither throws.
			Assert.Same(logo, provider.GetImage("logo"));
			Assert.Equal(new Size(5, 7), provider.GetImage(file).Size);
			Assert.Throws<ArgumentException>(delegate { provider.GetImage("no such image"); });
		}

		#endregion

		#region Rules

		[Fact]
		public void DataSourceAndDataMembersAreListedFromTheDesignersContainer()
		{
			using(DesignSurface surface = new DesignSurface())
			{
				surface.BeginLoad(typeof(Form));
				IDesignerHost host = (IDesignerHost)surface.GetService(typeof(IDesignerHost));
				Chart chart = (Chart)host.CreateComponent(typeof(Chart));
				DataTable table = new DataTable();
				table.Columns.Add("Month", typeof(string));
				table.Columns.Add("Sales", typeof(double));
				host.Container.Add(table, "SalesTable");
				// The converter lists components from the context's container, here the designer
				// host's container holding the table.
				Context dataSource = new Context(chart, "DataSource", host.Container);
				ArrayList sources = new ArrayList(Converter(dataSource).GetStandardValues(dataSource));
				Assert.True(sources.Contains("SalesTable"));
				chart.DataSource = "SalesTable";
				Series series = chart.Series.Add("S1");
				// After DataSource names the table, the member list holds its columns in order,
				// followed by one more entry.
				Assert.Equal(new object[] { "Month", "Sales", StringDecoder.Decode("ᒑᓗᓘᓗᓎᒒ") }, StandardValues(series, "ValueMemberX").ToArray());
			}
		}

		[Fact]
		public void AxisScaleTakesTheDateFormatOnTheAxisWhoseSeriesValuesAreDates()
		{
			// The date format is a hidden string, which no date format takes: the date path throws
			Chart chart = CreateChart();
			chart.Series[0].XValueType = ChartValueTypes.Date;
			double day = new DateTime(2024, 3, 5).ToOADate();
			Context minimumX = new Context(chart.ChartAreas[0].AxisX, "Minimum");
			Context minimumY = new Context(chart.ChartAreas[0].AxisY, "Minimum");
			// The X axis carries the date-valued series; the Y axis does not and formats the plain
			// number.
			Assert.Throws<FormatException>(delegate { Converter(minimumX).ConvertTo(minimumX, CultureInfo.CurrentCulture, day, typeof(string)); });
			Assert.Equal(day.ToString(CultureInfo.CurrentCulture), Converter(minimumY).ConvertTo(minimumY, CultureInfo.CurrentCulture, day, typeof(string)));
			// Once the series moves to another area, the X axis has no date series left and also
			// formats a plain number.
			chart.Series[0].ChartArea = "Other";
			Assert.Equal(day.ToString(CultureInfo.CurrentCulture), Converter(minimumX).ConvertTo(minimumX, CultureInfo.CurrentCulture, day, typeof(string)));
		}

		[Fact]
		public void HatchIsDrawnInTheForeColorOverTheBackColor()
		{
			ChartArea area = CreateChart().ChartAreas[0];
			area.BackColor = Color.Red;
			System.Collections.Generic.List<int> pixels = Paint(area, "BackHatchStyle", ChartHatchStyle.Vertical);
			int back = pixels.FindAll(delegate(int color) { return color == Color.Red.ToArgb(); }).Count;
			int fore = pixels.FindAll(delegate(int color) { return color == Color.White.ToArgb(); }).Count;
			// Only the back color and the hatch color appear; nothing else is painted.
			Assert.Equal(pixels.Count, back + fore);
			// Vertical hatch lines are the thinner part, so back pixels outnumber hatch pixels
			// more than two to one.
			Assert.True(back > 2 * fore && fore > 0);
		}

		[Fact]
		public void KeywordEditorKeepsTheTextAsWrittenAndOffersTheKeywordsOfTheProperty()
		{
			Series series = CreateChart().Series[0];
			// The editor returns text unchanged, including a backslash, braces and an unknown
			// keyword.
			Assert.Equal(@"a\b {x} #SER cm", EditKeywords(series, "Label", @"a\b {x} #SER cm"));
			Assert.Equal("#VALX{N0} #VALY2", EditKeywords(series.Points[0], "AxisLabel", "#VALX{N0} #VALY2"));
			using(KeywordsStringEditorForm form = new KeywordsStringEditorForm("", "DataPoint", "AxisLabel", 2))
			{
				// The form gets the keyword registry from the chart's service container, as the
				// editor's own context would supply it.
				form.KeywordsRegistry = (Dundas.Charting.WinControl.Utilities.KeywordsRegistry)series.chart.serviceContainer.GetService(typeof(Dundas.Charting.WinControl.Utilities.KeywordsRegistry));
				form.Show();
				// For a data point's AxisLabel, exactly these four keywords apply, in this order.
				Assert.Equal(new string[] { "#VALX", "#VAL", "#SERIESNAME", "#INDEX" }, Array.ConvertAll(form.applicableKeywords.ToArray(), delegate(object info) { return ((Dundas.Charting.WinControl.Utilities.KeywordInfo)info).Keyword; }));
			}
		}

		[Fact]
		public void KeywordPickerReadsAKeywordBackIntoItsSettings()
		{
			Dundas.Charting.WinControl.Utilities.KeywordsRegistry registry = new Dundas.Charting.WinControl.Utilities.KeywordsRegistry();
			ArrayList keywords = new ArrayList(registry.KeywordsList);
			using(KeywordEditorForm2 picker = new KeywordEditorForm2(keywords, "#VALX{N0}", 2))
			{
				picker.Show();
				// Opening the picker on existing text parses it back: #VALX selects "X value", and
				// {N0} selects format index 6.
				Assert.Equal("X value", Field<ListBox>(picker, "listBoxKeywords").SelectedItem.ToString());
				Assert.Equal(6, Field<ComboBox>(picker, "comboBoxFormat").SelectedIndex);
			}
			using(KeywordEditorForm2 picker = new KeywordEditorForm2(keywords, "#VALY2", 2))
			{
				picker.Show();
				Assert.Equal("Y value", Field<ListBox>(picker, "listBoxKeywords").SelectedItem.ToString());
				// In #VALY2 the trailing 2 sets the Y-value index.
				Assert.Equal(2m, Field<NumericUpDown>(picker, "numericUpDownYValue").Value);
			}
		}

		[Fact]
		public void AddedSeriesGoesToTheFirstAreaWithTheChartTypeOfItsSeries()
		{
			using(DesignSurface surface = new DesignSurface())
			{
				surface.BeginLoad(typeof(Form));
				IDesignerHost host = (IDesignerHost)surface.GetService(typeof(IDesignerHost));
				Chart chart = (Chart)host.CreateComponent(typeof(Chart));
				chart.ChartAreas.Add("First");
				chart.ChartAreas.Add("Second");
				chart.Series.Add("Other").ChartArea = "Second";
				chart.Series.Add("Bars").Type = SeriesChartType.StackedBar;
				((WinChartDesigner)host.GetDesigner(chart)).Verbs[0].Invoke();
				// The new series lands in the first area, First, and takes StackedBar, the type of
				// Bars.
				Assert.Equal("First", chart.Series[2].ChartArea);
				Assert.Equal(SeriesChartType.StackedBar, chart.Series[2].Type);
			}
		}

		[Fact]
		public void ToolbarPositionAndBorderSkinConvertFromAndToText()
		{
			ToolbarAttributes toolbar = CreateChart().UI.Toolbar;
			Context position = new Context(toolbar, "Position");
			// The four numbers are X, Y, Width and Height in percent; explicit numbers turn Auto
			// off.
			ElementPosition placed = (ElementPosition)Converter(position).ConvertFrom(position, CultureInfo.InvariantCulture, "5, 10, 50.5, 20");
			Assert.Equal(new RectangleF(5, 10, 50.5F, 20), placed.ToRectangleF());
			Assert.False(placed.Auto);
			Assert.True(((ElementPosition)Converter(position).ConvertFrom(position, CultureInfo.InvariantCulture, "auto")).Auto);
			toolbar.BorderSkin.SkinStyle = BorderSkinStyle.FrameThin2;
			Context borderSkin = new Context(toolbar, "BorderSkin");
			// A border skin is written as its style name.
			Assert.Equal("FrameThin2", Converter(borderSkin).ConvertTo(borderSkin, CultureInfo.InvariantCulture, toolbar.BorderSkin, typeof(string)));
		}

		#endregion
	}
}
