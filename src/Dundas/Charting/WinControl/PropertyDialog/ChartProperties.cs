/*
 * Lets a user pick a chart type, an appearance style, and the first title's text and placement.
 * Each choice is shown on a private sample chart before it is copied to the real chart. SetContext
 * fills the lists from the chart's type registry and mirrors the chart's first series and first
 * title into the controls while loadingData is set, so the handlers fired by that filling update
 * the preview without flagging edits. Each handler sets its own changed flag and adjusts
 * chartSample. ApplyChanges later reads those flags and the sample's state, writes them to the
 * chart and clears the flags.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dundas.Charting.WinControl.ChartTypes;
using Dundas.Charting.WinControl.Commands;

namespace Dundas.Charting.WinControl.PropertyDialog
{
	using Label = System.Windows.Forms.Label;

	/// <summary>
	/// Property page that edits the chart type, appearance style and title of a chart.
	/// </summary>
	internal class ChartProperties : UserControl, IPropertyPageControl
	{
		private Chart chart;
		private Array context;
		/// <summary>
		/// The handlers set these changed flags only while loadingData is false. ApplyChanges acts
		/// on each one and then resets all four.
		/// </summary>
		private bool appearanceStyleChanged;
		private bool titleChanged;
		private bool titlePlacementChanged;
		/// <summary>
		/// Internal, so code outside this class can read or set it as well. ApplyChanges runs the
		/// chart-type command only when it is true.
		/// </summary>
		internal bool chartTypeChanged;
		/// <summary>
		/// True for the duration of SetContext.
		/// </summary>
		private bool loadingData;
		private GroupBox groupBoxAppearanceStyle;
		private LocaleComboBox comboBoxAppearanceStyle;
		private GroupBox groupBoxSample;
		/// <summary>
		/// Preview chart built in InitializeComponent with one area, a disabled legend and one
		/// series. Chart type and placement are applied through its Series[0] and Titles[0].
		/// </summary>
		private Chart chartSample;
		private RadioButton radioButtonLeftBottom;
		private RadioButton radioButtonLeft;
		private RadioButton radioButtonLeftTop;
		private RadioButton radioButtonBottomRight;
		private RadioButton radioButtonBottom;
		private RadioButton radioButtonBottomLeft;
		private RadioButton radioButtonRightBottom;
		private RadioButton radioButtonRight;
		private RadioButton radioButtonRightTop;
		private RadioButton radioButtonTopRight;
		private RadioButton radioButtonTop;
		private RadioButton radioButtonTopLeft;
		private Label labelPlacement;
		private GroupBox groupBoxTitle;
		private GroupBox groupBoxChartType;
		internal LocaleComboBox comboBoxChartType;
		private TextBox textBoxTitle;
		private Container components;

		public ChartProperties()
		{
			InitializeComponent();

			// Both lists are filled here from enum names; SetContext later replaces the chart-type
			// list with the registry's names.
			comboBoxAppearanceStyle.Items.Clear();
			foreach (string styleName in Enum.GetNames(typeof(ChartAppearanceStyle)))
			{
				comboBoxAppearanceStyle.Items.Add(styleName);
			}

			comboBoxChartType.Items.Clear();
			foreach (string chartTypeName in Enum.GetNames(typeof(SeriesChartType)))
			{
				// One type name, matched by an encoded string, is left out of the list.
				if (chartTypeName != EncodedStrings.Decode("ᒮᓛᓛᓘᓛᒫᓊᓛ"))
				{
					comboBoxChartType.Items.Add(chartTypeName);
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		public bool LoadingData
		{
			get
			{
				return loadingData;
			}
			set
			{
				loadingData = value;
			}
		}

		public void PropertiesSelected(PropertyDialogForm parentForm)
		{
		}

		/// <summary>
		/// Returns true as soon as any element is null, a Chart or a ChartArea; an empty context
		/// gives false.
		/// </summary>
		public static bool IsContextSupported(Chart chart, object[] context)
		{
			foreach (object item in context)
			{
				if (item == null || item is Chart || item is ChartArea)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Must run before the page is used, because ApplyChanges and the appearance-style drawing
		/// code rely on chart being set.
		/// </summary>
		public void SetContext(PropertyDialogForm parentForm, Chart chart, object[] context)
		{
			this.chart = chart;
			this.context = context;
			// Set before any control changes so the handlers triggered below update the preview
			// but set no changed flag; it is cleared at the end.
			loadingData = true;
			parentForm.PrepareSampleChart(this.chart, chartSample);

			ChartTypeRegistry registry = (ChartTypeRegistry)this.chart.GetService(typeof(ChartTypeRegistry));
			StringCollection chartTypeNames = registry.GetRegisteredChartTypes();
			comboBoxChartType.Items.Clear();
			foreach (string chartTypeName in chartTypeNames)
			{
				if (chartTypeName == EncodedStrings.Decode("ᒮᓛᓛᓘᓛᒫᓊᓛ"))
				{
					continue;
				}
				// Three registry names are listed in a rearranged form: the first four characters
				// are dropped and an encoded suffix is appended. The other methods here apply the
				// same rewrite before selecting items or looking up commands.
				if (chartTypeName == EncodedStrings.Decode("ᒚᒙᒙᒎᒼᓝᓊᓌᓔᓎᓍᒫᓊᓛ") ||
					chartTypeName == EncodedStrings.Decode("ᒚᒙᒙᒎᒼᓝᓊᓌᓔᓎᓍᒬᓘᓕᓞᓖᓗ") ||
					chartTypeName == EncodedStrings.Decode("ᒚᒙᒙᒎᒼᓝᓊᓌᓔᓎᓍᒪᓛᓎᓊ"))
				{
					comboBoxChartType.Items.Add(chartTypeName.Substring(4) + EncodedStrings.Decode("ᒚᒙᒙ"));
				}
				else
				{
					comboBoxChartType.Items.Add(chartTypeName);
				}
			}

			// With no series, no chart type is preselected and the sample keeps its own type.
			if (this.chart.Series.Count > 0)
			{
				string chartType = this.chart.Series[0].ChartType;
				if (chartType == EncodedStrings.Decode("ᒚᒙᒙᒎᒼᓝᓊᓌᓔᓎᓍᒫᓊᓛ") ||
					chartType == EncodedStrings.Decode("ᒚᒙᒙᒎᒼᓝᓊᓌᓔᓎᓍᒬᓘᓕᓞᓖᓗ") ||
					chartType == EncodedStrings.Decode("ᒚᒙᒙᒎᒼᓝᓊᓌᓔᓎᓍᒪᓛᓎᓊ"))
				{
					chartType = chartType.Substring(4) + EncodedStrings.Decode("ᒚᒙᒙ");
				}
				comboBoxChartType.SetSelectedItem(chartType);
				// The sample gets the chart's type directly, not the rewritten list text.
				chartSample.Series[0].ChartType = this.chart.Series[0].ChartType;
			}

			if (this.chart.Titles.Count > 0)
			{
				Title title = this.chart.Titles[0];
				textBoxTitle.Text = title.Text;
				// Placement is mirrored only for an auto-positioned title; otherwise no placement
				// button is checked.
				if (title.Position.Auto)
				{
					// The vertical part of the alignment is ignored, so TopLeft, MiddleLeft and
					// BottomLeft all count as left.
					bool alignedLeft = title.Alignment == ContentAlignment.BottomLeft || title.Alignment == ContentAlignment.MiddleLeft || title.Alignment == ContentAlignment.TopLeft;
					bool alignedCenter = title.Alignment == ContentAlignment.BottomCenter || title.Alignment == ContentAlignment.MiddleCenter || title.Alignment == ContentAlignment.TopCenter;
					bool alignedRight = title.Alignment == ContentAlignment.BottomRight || title.Alignment == ContentAlignment.MiddleRight || title.Alignment == ContentAlignment.TopRight;

					if (title.Docking == Docking.Top)
					{
						if (alignedLeft)
						{
							radioButtonTopLeft.Checked = true;
						}
						else if (alignedCenter)
						{
							radioButtonTop.Checked = true;
						}
						else if (alignedRight)
						{
							radioButtonTopRight.Checked = true;
						}
					}
					else if (title.Docking == Docking.Right)
					{
						// On side dockings, left, center and right alignment map to the top,
						// middle and bottom button. For example, Docking.Right with MiddleLeft
						// checks radioButtonRightTop, matching how
						// radioButtonTitlePlacement_CheckedChanged writes it back.
						if (alignedLeft)
						{
							radioButtonRightTop.Checked = true;
						}
						else if (alignedCenter)
						{
							radioButtonRight.Checked = true;
						}
						else if (alignedRight)
						{
							radioButtonRightBottom.Checked = true;
						}
					}
					else if (title.Docking == Docking.Bottom)
					{
						if (alignedLeft)
						{
							radioButtonBottomLeft.Checked = true;
						}
						else if (alignedCenter)
						{
							radioButtonBottom.Checked = true;
						}
						else if (alignedRight)
						{
							radioButtonBottomRight.Checked = true;
						}
					}
					else if (title.Docking == Docking.Left)
					{
						if (alignedLeft)
						{
							radioButtonLeftTop.Checked = true;
						}
						else if (alignedCenter)
						{
							radioButtonLeft.Checked = true;
						}
						else if (alignedRight)
						{
							radioButtonLeftBottom.Checked = true;
						}
					}
				}
			}

			// Index 0 is selected every time, and both ApplyChanges and the selection handler skip
			// index 0. A style is therefore applied only after the user picks another entry.
			comboBoxAppearanceStyle.SelectedIndex = 0;
			loadingData = false;
		}

		/// <summary>
		/// Copies only the flagged edits to the real chart, in the order style, title text,
		/// placement, chart type. It then clears every flag, so a second call does nothing until
		/// new edits arrive.
		/// </summary>
		public void ApplyChanges()
		{
			if (appearanceStyleChanged && comboBoxAppearanceStyle.SelectedIndex > 0)
			{
				ChartAppearanceStyle style = (ChartAppearanceStyle)Enum.Parse(typeof(ChartAppearanceStyle), comboBoxAppearanceStyle.GetOriginalItem((string)comboBoxAppearanceStyle.SelectedItem));
				ChartAppearanceStyleHelper.ApplyStyle(chart, style);
			}

			if (titleChanged)
			{
				if (chart.Titles.Count == 0)
				{
					// A title is created when none exists; the same check in the placement branch
					// covers a placement set without any text edit.
					chart.Titles.Add(textBoxTitle.Text);
				}
				chart.Titles[0].Text = textBoxTitle.Text;
				// An empty text hides the title rather than removing it.
				chart.Titles[0].Visible = textBoxTitle.Text.Length > 0;
			}

			if (titlePlacementChanged)
			{
				if (chart.Titles.Count == 0)
				{
					chart.Titles.Add(textBoxTitle.Text);
				}
				// Placement is taken from the sample's first title, which the placement handler
				// keeps current.
				chart.Titles[0].Docking = chartSample.Titles[0].Docking;
				chart.Titles[0].Alignment = chartSample.Titles[0].Alignment;
			}

			if (chartTypeChanged)
			{
				// The chart type is applied by running a matching command on the real chart, not
				// by setting the series type. The command name is the sample series' type,
				// rewritten like the list entries and given an encoded prefix.
				string commandName = chartSample.Series[0].ChartType;
				if (commandName == EncodedStrings.Decode("ᒚᒙᒙᒎᒼᓝᓊᓌᓔᓎᓍᒫᓊᓛ") ||
					commandName == EncodedStrings.Decode("ᒚᒙᒙᒎᒼᓝᓊᓌᓔᓎᓍᒬᓘᓕᓞᓖᓗ") ||
					commandName == EncodedStrings.Decode("ᒚᒙᒙᒎᒼᓝᓊᓌᓔᓎᓍᒪᓛᓎᓊ"))
				{
					commandName = commandName.Substring(4) + EncodedStrings.Decode("ᒚᒙᒙ");
				}
				commandName = EncodedStrings.Decode("ᒼᓎᓕᓎᓌᓝᒬᓑᓊᓛᓝ") + commandName;

				// When FindCommand returns null, the first command whose Text equals the name is
				// used; if neither finds one, the chart type is left unchanged.
				Command command = chart.UI.Commands.FindCommand(commandName);
				if (command == null)
				{
					foreach (Command candidate in chart.UI.Commands)
					{
						if (candidate.Text == commandName)
						{
							command = candidate;
							break;
						}
					}
				}
				if (command != null)
				{
					command.Execute();
				}
			}

			chartTypeChanged = false;
			appearanceStyleChanged = false;
			titlePlacementChanged = false;
			titleChanged = false;
		}

		/// <summary>
		/// Creates the controls and applies layout and text from the resources. Every placement
		/// button shares radioButtonTitlePlacement_CheckedChanged, and both lists are owner-drawn.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(ChartProperties));
			ChartArea chartArea1 = new ChartArea();
			Legend legend1 = new Legend();
			Series series1 = new Series();
			this.groupBoxTitle = new GroupBox();
			this.radioButtonLeftBottom = new RadioButton();
			this.radioButtonLeft = new RadioButton();
			this.radioButtonLeftTop = new RadioButton();
			this.radioButtonBottomRight = new RadioButton();
			this.radioButtonBottom = new RadioButton();
			this.radioButtonBottomLeft = new RadioButton();
			this.radioButtonRightBottom = new RadioButton();
			this.radioButtonRight = new RadioButton();
			this.radioButtonRightTop = new RadioButton();
			this.radioButtonTopRight = new RadioButton();
			this.radioButtonTop = new RadioButton();
			this.radioButtonTopLeft = new RadioButton();
			this.textBoxTitle = new TextBox();
			this.labelPlacement = new Label();
			this.groupBoxAppearanceStyle = new GroupBox();
			this.comboBoxAppearanceStyle = new LocaleComboBox();
			this.groupBoxChartType = new GroupBox();
			this.comboBoxChartType = new LocaleComboBox();
			this.groupBoxSample = new GroupBox();
			this.chartSample = new Chart();
			this.groupBoxTitle.SuspendLayout();
			this.groupBoxAppearanceStyle.SuspendLayout();
			this.groupBoxChartType.SuspendLayout();
			this.groupBoxSample.SuspendLayout();
			((ISupportInitialize)this.chartSample).BeginInit();
			this.SuspendLayout();
			//
			// groupBoxTitle
			//
			this.groupBoxTitle.Controls.Add(this.radioButtonLeftBottom);
			this.groupBoxTitle.Controls.Add(this.radioButtonLeft);
			this.groupBoxTitle.Controls.Add(this.radioButtonLeftTop);
			this.groupBoxTitle.Controls.Add(this.radioButtonBottomRight);
			this.groupBoxTitle.Controls.Add(this.radioButtonBottom);
			this.groupBoxTitle.Controls.Add(this.radioButtonBottomLeft);
			this.groupBoxTitle.Controls.Add(this.radioButtonRightBottom);
			this.groupBoxTitle.Controls.Add(this.radioButtonRight);
			this.groupBoxTitle.Controls.Add(this.radioButtonRightTop);
			this.groupBoxTitle.Controls.Add(this.radioButtonTopRight);
			this.groupBoxTitle.Controls.Add(this.radioButtonTop);
			this.groupBoxTitle.Controls.Add(this.radioButtonTopLeft);
			this.groupBoxTitle.Controls.Add(this.textBoxTitle);
			this.groupBoxTitle.Controls.Add(this.labelPlacement);
			resources.ApplyResources(this.groupBoxTitle, EncodedStrings.Decode("ᓐᓛᓘᓞᓙᒫᓘᓡᒽᓒᓝᓕᓎ"));
			this.groupBoxTitle.Name = EncodedStrings.Decode("ᓐᓛᓘᓞᓙᒫᓘᓡᒽᓒᓝᓕᓎ");
			this.groupBoxTitle.TabStop = false;
			//
			// radioButtonLeftBottom
			//
			resources.ApplyResources(this.radioButtonLeftBottom, EncodedStrings.Decode("ᓛᓊᓍᓒᓘᒫᓞᓝᓝᓘᓗᒵᓎᓏᓝᒫᓘᓝᓝᓘᓖ"));
			this.radioButtonLeftBottom.Name = EncodedStrings.Decode("ᓛᓊᓍᓒᓘᒫᓞᓝᓝᓘᓗᒵᓎᓏᓝᒫᓘᓝᓝᓘᓖ");
			this.radioButtonLeftBottom.CheckedChanged += new EventHandler(this.radioButtonTitlePlacement_CheckedChanged);
			//
			// radioButtonLeft
			//
			resources.ApplyResources(this.radioButtonLeft, EncodedStrings.Decode("ᓛᓊᓍᓒᓘᒫᓞᓝᓝᓘᓗᒵᓎᓏᓝ"));
			this.radioButtonLeft.Name = EncodedStrings.Decode("ᓛᓊᓍᓒᓘᒫᓞᓝᓝᓘᓗᒵᓎᓏᓝ");
			this.radioButtonLeft.CheckedChanged += new EventHandler(this.radioButtonTitlePlacement_CheckedChanged);
			//
			// radioButtonLeftTop
			//
			resources.ApplyResources(this.radioButtonLeftTop, EncodedStrings.Decode("ᓛᓊᓍᓒᓘᒫᓞᓝᓝᓘᓗᒵᓎᓏᓝᒽᓘᓙ"));
			this.radioButtonLeftTop.Name = EncodedStrings.Decode("ᓛᓊᓍᓒᓘᒫᓞᓝᓝᓘᓗᒵᓎᓏᓝᒽᓘᓙ");
			this.radioButtonLeftTop.CheckedChanged += new EventHandler(this.radioButtonTitlePlacement_CheckedChanged);
			//
			// radioButtonBottomRight
			//
			resources.ApplyResources(this.radioButtonBottomRight, EncodedStrings.Decode("ᓛᓊᓍᓒᓘᒫᓞᓝᓝᓘᓗᒫᓘᓝᓝᓘᓖᒻᓒᓐᓑᓝ"));
			this.radioButtonBottomRight.Name = EncodedStrings.Decode("ᓛᓊᓍᓒᓘᒫᓞᓝᓝᓘᓗᒫᓘᓝᓝᓘᓖᒻᓒᓐᓑᓝ");
			this.radioButtonBottomRight.CheckedChanged += new EventHandler(this.radioButtonTitlePlacement_CheckedChanged);
			//
			// radioButtonBottom
			//
			resources.ApplyResources(this.radioButtonBottom, EncodedStrings.Decode("ᓛᓊᓍᓒᓘᒫᓞᓝᓝᓘᓗᒫᓘᓝᓝᓘᓖ"));
			this.radioButtonBottom.Name = EncodedStrings.Decode("ᓛᓊᓍᓒᓘᒫᓞᓝᓝᓘᓗᒫᓘᓝᓝᓘᓖ");
			this.radioButtonBottom.CheckedChanged += new EventHandler(this.radioButtonTitlePlacement_CheckedChanged);
			//
			// radioButtonBottomLeft
			//
			resources.ApplyResources(this.radioButtonBottomLeft, EncodedStrings.Decode("ᓛᓊᓍᓒᓘᒫᓞᓝᓝᓘᓗᒫᓘᓝᓝᓘᓖᒵᓎᓏᓝ"));
			this.radioButtonBottomLeft.Name = EncodedStrings.Decode("ᓛᓊᓍᓒᓘᒫᓞᓝᓝᓘᓗᒫᓘᓝᓝᓘᓖᒵᓎᓏᓝ");
			this.radioButtonBottomLeft.CheckedChanged += new EventHandler(this.radioButtonTitlePlacement_CheckedChanged);
			//
			// radioButtonRightBottom
			//
			resources.ApplyResources(this.radioButtonRightBottom, EncodedStrings.Decode("ᓛᓊᓍᓒᓘᒫᓞᓝᓝᓘᓗᒻᓒᓐᓑᓝᒫᓘᓝᓝᓘᓖ"));
			this.radioButtonRightBottom.Name = EncodedStrings.Decode("ᓛᓊᓍᓒᓘᒫᓞᓝᓝᓘᓗᒻᓒᓐᓑᓝᒫᓘᓝᓝᓘᓖ");
			this.radioButtonRightBottom.CheckedChanged += new EventHandler(this.radioButtonTitlePlacement_CheckedChanged);
			//
			// radioButtonRight
			//
			resources.ApplyResources(this.radioButtonRight, EncodedStrings.Decode("ᓛᓊᓍᓒᓘᒫᓞᓝᓝᓘᓗᒻᓒᓐᓑᓝ"));
			this.radioButtonRight.Name = EncodedStrings.Decode("ᓛᓊᓍᓒᓘᒫᓞᓝᓝᓘᓗᒻᓒᓐᓑᓝ");
			this.radioButtonRight.CheckedChanged += new EventHandler(this.radioButtonTitlePlacement_CheckedChanged);
			//
			// radioButtonRightTop
			//
			resources.ApplyResources(this.radioButtonRightTop, EncodedStrings.Decode("ᓛᓊᓍᓒᓘᒫᓞᓝᓝᓘᓗᒻᓒᓐᓑᓝᒽᓘᓙ"));
			this.radioButtonRightTop.Name = EncodedStrings.Decode("ᓛᓊᓍᓒᓘᒫᓞᓝᓝᓘᓗᒻᓒᓐᓑᓝᒽᓘᓙ");
			this.radioButtonRightTop.CheckedChanged += new EventHandler(this.radioButtonTitlePlacement_CheckedChanged);
			//
			// radioButtonTopRight
			//
			resources.ApplyResources(this.radioButtonTopRight, EncodedStrings.Decode("ᓛᓊᓍᓒᓘᒫᓞᓝᓝᓘᓗᒽᓘᓙᒻᓒᓐᓑᓝ"));
			this.radioButtonTopRight.Name = EncodedStrings.Decode("ᓛᓊᓍᓒᓘᒫᓞᓝᓝᓘᓗᒽᓘᓙᒻᓒᓐᓑᓝ");
			this.radioButtonTopRight.CheckedChanged += new EventHandler(this.radioButtonTitlePlacement_CheckedChanged);
			//
			// radioButtonTop
			//
			resources.ApplyResources(this.radioButtonTop, EncodedStrings.Decode("ᓛᓊᓍᓒᓘᒫᓞᓝᓝᓘᓗᒽᓘᓙ"));
			this.radioButtonTop.Name = EncodedStrings.Decode("ᓛᓊᓍᓒᓘᒫᓞᓝᓝᓘᓗᒽᓘᓙ");
			this.radioButtonTop.CheckedChanged += new EventHandler(this.radioButtonTitlePlacement_CheckedChanged);
			//
			// radioButtonTopLeft
			//
			resources.ApplyResources(this.radioButtonTopLeft, EncodedStrings.Decode("ᓛᓊᓍᓒᓘᒫᓞᓝᓝᓘᓗᒽᓘᓙᒵᓎᓏᓝ"));
			this.radioButtonTopLeft.Name = EncodedStrings.Decode("ᓛᓊᓍᓒᓘᒫᓞᓝᓝᓘᓗᒽᓘᓙᒵᓎᓏᓝ");
			this.radioButtonTopLeft.CheckedChanged += new EventHandler(this.radioButtonTitlePlacement_CheckedChanged);
			//
			// textBoxTitle
			//
			resources.ApplyResources(this.textBoxTitle, EncodedStrings.Decode("ᓝᓎᓡᓝᒫᓘᓡᒽᓒᓝᓕᓎ"));
			this.textBoxTitle.Name = EncodedStrings.Decode("ᓝᓎᓡᓝᒫᓘᓡᒽᓒᓝᓕᓎ");
			this.textBoxTitle.TextChanged += new EventHandler(this.textBoxTitle_TextChanged);
			//
			// labelPlacement
			//
			resources.ApplyResources(this.labelPlacement, EncodedStrings.Decode("ᓕᓊᓋᓎᓕᒹᓕᓊᓌᓎᓖᓎᓗᓝ"));
			this.labelPlacement.Name = EncodedStrings.Decode("ᓕᓊᓋᓎᓕᒹᓕᓊᓌᓎᓖᓎᓗᓝ");
			//
			// groupBoxAppearanceStyle
			//
			this.groupBoxAppearanceStyle.Controls.Add(this.comboBoxAppearanceStyle);
			resources.ApplyResources(this.groupBoxAppearanceStyle, EncodedStrings.Decode("ᓐᓛᓘᓞᓙᒫᓘᓡᒪᓙᓙᓎᓊᓛᓊᓗᓌᓎᒼᓝᓢᓕᓎ"));
			this.groupBoxAppearanceStyle.Name = EncodedStrings.Decode("ᓐᓛᓘᓞᓙᒫᓘᓡᒪᓙᓙᓎᓊᓛᓊᓗᓌᓎᒼᓝᓢᓕᓎ");
			this.groupBoxAppearanceStyle.TabStop = false;
			//
			// comboBoxAppearanceStyle
			//
			this.comboBoxAppearanceStyle.DrawMode = DrawMode.OwnerDrawFixed;
			this.comboBoxAppearanceStyle.DropDownStyle = ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.comboBoxAppearanceStyle, EncodedStrings.Decode("ᓌᓘᓖᓋᓘᒫᓘᓡᒪᓙᓙᓎᓊᓛᓊᓗᓌᓎᒼᓝᓢᓕᓎ"));
			this.comboBoxAppearanceStyle.Name = EncodedStrings.Decode("ᓌᓘᓖᓋᓘᒫᓘᓡᒪᓙᓙᓎᓊᓛᓊᓗᓌᓎᒼᓝᓢᓕᓎ");
			this.comboBoxAppearanceStyle.DrawItem += new DrawItemEventHandler(this.comboBoxAppearanceStyle_DrawItem);
			this.comboBoxAppearanceStyle.SelectedIndexChanged += new EventHandler(this.comboBoxAppearanceStyle_SelectedIndexChanged);
			this.comboBoxAppearanceStyle.MeasureItem += new MeasureItemEventHandler(this.comboBoxAppearanceStyle_MeasureItem);
			//
			// groupBoxChartType
			//
			this.groupBoxChartType.Controls.Add(this.comboBoxChartType);
			resources.ApplyResources(this.groupBoxChartType, EncodedStrings.Decode("ᓐᓛᓘᓞᓙᒫᓘᓡᒬᓑᓊᓛᓝᒽᓢᓙᓎ"));
			this.groupBoxChartType.Name = EncodedStrings.Decode("ᓐᓛᓘᓞᓙᒫᓘᓡᒬᓑᓊᓛᓝᒽᓢᓙᓎ");
			this.groupBoxChartType.TabStop = false;
			//
			// comboBoxChartType
			//
			this.comboBoxChartType.DrawMode = DrawMode.OwnerDrawFixed;
			this.comboBoxChartType.DropDownStyle = ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.comboBoxChartType, EncodedStrings.Decode("ᓌᓘᓖᓋᓘᒫᓘᓡᒬᓑᓊᓛᓝᒽᓢᓙᓎ"));
			this.comboBoxChartType.Name = EncodedStrings.Decode("ᓌᓘᓖᓋᓘᒫᓘᓡᒬᓑᓊᓛᓝᒽᓢᓙᓎ");
			this.comboBoxChartType.DrawItem += new DrawItemEventHandler(this.comboBoxChartType_DrawItem);
			this.comboBoxChartType.SelectedIndexChanged += new EventHandler(this.comboBoxChartType_SelectedIndexChanged);
			this.comboBoxChartType.MeasureItem += new MeasureItemEventHandler(this.comboBoxChartType_MeasureItem);
			//
			// groupBoxSample
			//
			this.groupBoxSample.Controls.Add(this.chartSample);
			resources.ApplyResources(this.groupBoxSample, EncodedStrings.Decode("ᓐᓛᓘᓞᓙᒫᓘᓡᒼᓊᓖᓙᓕᓎ"));
			this.groupBoxSample.Name = EncodedStrings.Decode("ᓐᓛᓘᓞᓙᒫᓘᓡᒼᓊᓖᓙᓕᓎ");
			this.groupBoxSample.TabStop = false;
			//
			// chartSample
			//
			this.chartSample.BackColor = SystemColors.Control;
			chartArea1.Area3DStyle.Light = LightStyle.Realistic;
			chartArea1.Area3DStyle.WallWidth = 4;
			chartArea1.AxisX.LabelStyle.Interval = 0d;
			chartArea1.AxisX.LabelStyle.IntervalOffset = 0d;
			chartArea1.AxisX.LabelStyle.IntervalOffsetType = DateTimeIntervalType.Auto;
			chartArea1.AxisX.LabelStyle.IntervalType = DateTimeIntervalType.Auto;
			chartArea1.AxisX.MajorGrid.Interval = 0d;
			chartArea1.AxisX.MajorGrid.IntervalOffset = 0d;
			chartArea1.AxisX.MajorGrid.IntervalOffsetType = DateTimeIntervalType.Auto;
			chartArea1.AxisX.MajorGrid.IntervalType = DateTimeIntervalType.Auto;
			chartArea1.AxisX.MajorTickMark.Interval = 0d;
			chartArea1.AxisX.MajorTickMark.IntervalOffset = 0d;
			chartArea1.AxisX.MajorTickMark.IntervalOffsetType = DateTimeIntervalType.Auto;
			chartArea1.AxisX.MajorTickMark.IntervalType = DateTimeIntervalType.Auto;
			chartArea1.AxisX2.LabelStyle.Interval = 0d;
			chartArea1.AxisX2.LabelStyle.IntervalOffset = 0d;
			chartArea1.AxisX2.LabelStyle.IntervalOffsetType = DateTimeIntervalType.Auto;
			chartArea1.AxisX2.LabelStyle.IntervalType = DateTimeIntervalType.Auto;
			chartArea1.AxisX2.MajorGrid.Interval = 0d;
			chartArea1.AxisX2.MajorGrid.IntervalOffset = 0d;
			chartArea1.AxisX2.MajorGrid.IntervalOffsetType = DateTimeIntervalType.Auto;
			chartArea1.AxisX2.MajorGrid.IntervalType = DateTimeIntervalType.Auto;
			chartArea1.AxisX2.MajorTickMark.Interval = 0d;
			chartArea1.AxisX2.MajorTickMark.IntervalOffset = 0d;
			chartArea1.AxisX2.MajorTickMark.IntervalOffsetType = DateTimeIntervalType.Auto;
			chartArea1.AxisX2.MajorTickMark.IntervalType = DateTimeIntervalType.Auto;
			chartArea1.AxisY.LabelStyle.Interval = 0d;
			chartArea1.AxisY.LabelStyle.IntervalOffset = 0d;
			chartArea1.AxisY.LabelStyle.IntervalOffsetType = DateTimeIntervalType.Auto;
			chartArea1.AxisY.LabelStyle.IntervalType = DateTimeIntervalType.Auto;
			chartArea1.AxisY.MajorGrid.Interval = 0d;
			chartArea1.AxisY.MajorGrid.IntervalOffset = 0d;
			chartArea1.AxisY.MajorGrid.IntervalOffsetType = DateTimeIntervalType.Auto;
			chartArea1.AxisY.MajorGrid.IntervalType = DateTimeIntervalType.Auto;
			chartArea1.AxisY.MajorTickMark.Interval = 0d;
			chartArea1.AxisY.MajorTickMark.IntervalOffset = 0d;
			chartArea1.AxisY.MajorTickMark.IntervalOffsetType = DateTimeIntervalType.Auto;
			chartArea1.AxisY.MajorTickMark.IntervalType = DateTimeIntervalType.Auto;
			chartArea1.AxisY2.LabelStyle.Interval = 0d;
			chartArea1.AxisY2.LabelStyle.IntervalOffset = 0d;
			chartArea1.AxisY2.LabelStyle.IntervalOffsetType = DateTimeIntervalType.Auto;
			chartArea1.AxisY2.LabelStyle.IntervalType = DateTimeIntervalType.Auto;
			chartArea1.AxisY2.MajorGrid.Interval = 0d;
			chartArea1.AxisY2.MajorGrid.IntervalOffset = 0d;
			chartArea1.AxisY2.MajorGrid.IntervalOffsetType = DateTimeIntervalType.Auto;
			chartArea1.AxisY2.MajorGrid.IntervalType = DateTimeIntervalType.Auto;
			chartArea1.AxisY2.MajorTickMark.Interval = 0d;
			chartArea1.AxisY2.MajorTickMark.IntervalOffset = 0d;
			chartArea1.AxisY2.MajorTickMark.IntervalOffsetType = DateTimeIntervalType.Auto;
			chartArea1.AxisY2.MajorTickMark.IntervalType = DateTimeIntervalType.Auto;
			chartArea1.BorderColor = Color.FromArgb(64, 64, 64);
			chartArea1.Name = EncodedStrings.Decode("ᒭᓎᓏᓊᓞᓕᓝ");
			this.chartSample.ChartAreas.Add(chartArea1);
			legend1.Enabled = false;
			legend1.Name = EncodedStrings.Decode("ᒭᓎᓏᓊᓞᓕᓝ");
			this.chartSample.Legends.Add(legend1);
			resources.ApplyResources(this.chartSample, EncodedStrings.Decode("ᓌᓑᓊᓛᓝᒼᓊᓖᓙᓕᓎ"));
			this.chartSample.Name = EncodedStrings.Decode("ᓌᓑᓊᓛᓝᒼᓊᓖᓙᓕᓎ");
			this.chartSample.Palette = ChartColorPalette.Pastel;
			series1.BorderColor = Color.FromArgb(64, 64, 64);
			series1.Name = EncodedStrings.Decode("ᒼᓎᓛᓒᓎᓜᒚ");
			series1.PaletteCustomColors = new Color[0];
			this.chartSample.Series.Add(series1);
			//
			// ChartProperties
			//
			this.Controls.Add(this.groupBoxSample);
			this.Controls.Add(this.groupBoxTitle);
			this.Controls.Add(this.groupBoxAppearanceStyle);
			this.Controls.Add(this.groupBoxChartType);
			this.Name = EncodedStrings.Decode("ᒬᓑᓊᓛᓝᒹᓛᓘᓙᓎᓛᓝᓒᓎᓜ");
			resources.ApplyResources(this, EncodedStrings.Decode("ᒍᓝᓑᓒᓜ"));
			this.groupBoxTitle.ResumeLayout(false);
			this.groupBoxTitle.PerformLayout();
			this.groupBoxAppearanceStyle.ResumeLayout(false);
			this.groupBoxChartType.ResumeLayout(false);
			this.groupBoxSample.ResumeLayout(false);
			((ISupportInitialize)this.chartSample).EndInit();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Draws a 16x12 icon and the item text, mirrored for right-to-left. The icon comes from a
		/// command found the same way as in ApplyChanges, but looked up on chartSample.
		/// </summary>
		private void comboBoxChartType_DrawItem(object sender, DrawItemEventArgs e)
		{
			e.DrawBackground();

			bool rightToLeft = ((ComboBox)sender).RightToLeft == System.Windows.Forms.RightToLeft.Yes;
			Rectangle imageRect;
			if (rightToLeft)
			{
				// With Bounds X=0 and Width=200, the icon sits at X=181 for right-to-left and at
				// X=3 otherwise. With Height=20 it moves down (20-12)/2=4 pixels.
				imageRect = new Rectangle(e.Bounds.X + e.Bounds.Width - 16 - 3, e.Bounds.Y, 16, 12);
			}
			else
			{
				imageRect = new Rectangle(e.Bounds.X + 3, e.Bounds.Y, 16, 12);
			}
			imageRect.Y += (e.Bounds.Height - imageRect.Height) / 2;

			if (e.Index >= 0)
			{
				string commandName = comboBoxChartType.GetOriginalItem((string)comboBoxChartType.Items[e.Index]);
				if (commandName == EncodedStrings.Decode("ᒚᒙᒙᒎᒼᓝᓊᓌᓔᓎᓍᒫᓊᓛ") ||
					commandName == EncodedStrings.Decode("ᒚᒙᒙᒎᒼᓝᓊᓌᓔᓎᓍᒬᓘᓕᓞᓖᓗ") ||
					commandName == EncodedStrings.Decode("ᒚᒙᒙᒎᒼᓝᓊᓌᓔᓎᓍᒪᓛᓎᓊ"))
				{
					commandName = commandName.Substring(4) + EncodedStrings.Decode("ᒚᒙᒙ");
				}
				commandName = EncodedStrings.Decode("ᒼᓎᓕᓎᓌᓝᒬᓑᓊᓛᓝ") + commandName;

				Command command = chartSample.UI.Commands.FindCommand(commandName);
				if (command == null)
				{
					foreach (Command candidate in chartSample.UI.Commands)
					{
						if (candidate.Text == commandName)
						{
							command = candidate;
							break;
						}
					}
				}

				// If drawing the command image throws, including when no command was found, the
				// registered type's own image is tried. A failure there leaves the item with text
				// only.
				try
				{
					e.Graphics.DrawImage(command.GetImage(), imageRect);
				}
				catch
				{
					// Custom chart types have no command; use the image of the registered type
					try
					{
						Image customImage = GetCustomChartTypeImage(comboBoxChartType.GetOriginalItem((string)comboBoxChartType.Items[e.Index]));
						if (customImage != null)
						{
							e.Graphics.DrawImage(customImage, imageRect);
						}
					}
					catch
					{
					}
				}

				string itemText = comboBoxChartType.Items[e.Index].ToString();
				if (rightToLeft)
				{
					using (StringFormat format = new StringFormat(StringFormatFlags.DirectionRightToLeft))
					{
						SizeF textSize = e.Graphics.MeasureString(itemText, comboBoxChartType.Font, 1000, format);
						// The text ends 24 pixels left of the right edge, clear of the icon. With
						// Width=200 and 80-pixel text, the box starts at X=96 and is 82 wide.
						Rectangle textRect = new Rectangle(e.Bounds.X + e.Bounds.Width - 2 - 20 - 2 - (int)textSize.Width, e.Bounds.Y, (int)textSize.Width + 2, e.Bounds.Height);
						e.Graphics.DrawString(itemText, comboBoxChartType.Font, new SolidBrush(e.ForeColor), textRect, format);
					}
				}
				else
				{
					// Left-to-right text starts 22 pixels in, past the icon's 3+16 pixels.
					Rectangle textRect = new Rectangle(e.Bounds.X + 22, e.Bounds.Y, e.Bounds.Width - 19, e.Bounds.Height);
					e.Graphics.DrawString(itemText, comboBoxChartType.Font, new SolidBrush(e.ForeColor), textRect);
				}
			}

			e.DrawFocusRectangle();
		}

		/// <summary>
		/// Item height is the font's line height raised to at least 14, and never drops below the
		/// default. For example, a 13-pixel font with a default of 15 gives 15.
		/// </summary>
		private void comboBoxChartType_MeasureItem(object sender, MeasureItemEventArgs e)
		{
			SizeF size = e.Graphics.MeasureString(EncodedStrings.Decode("ᓀ"), comboBoxChartType.Font);
			size.Height = Math.Max(size.Height, 14f);
			e.ItemHeight = (int)Math.Max(e.ItemHeight, size.Height);
		}

		/// <summary>
		/// Same height rule as for the chart-type list.
		/// </summary>
		private void comboBoxAppearanceStyle_MeasureItem(object sender, MeasureItemEventArgs e)
		{
			SizeF size = e.Graphics.MeasureString(EncodedStrings.Decode("ᓀ"), comboBoxAppearanceStyle.Font);
			size.Height = Math.Max(size.Height, 14f);
			e.ItemHeight = (int)Math.Max(e.ItemHeight, size.Height);
		}

		/// <summary>
		/// Same layout as the chart-type items. The icon comes from ChartAppearanceStyleHelper
		/// using the edited chart, and the None entry gets an empty black frame instead.
		/// </summary>
		private void comboBoxAppearanceStyle_DrawItem(object sender, DrawItemEventArgs e)
		{
			e.DrawBackground();

			bool rightToLeft = ((ComboBox)sender).RightToLeft == System.Windows.Forms.RightToLeft.Yes;
			Rectangle imageRect;
			if (rightToLeft)
			{
				imageRect = new Rectangle(e.Bounds.X + e.Bounds.Width - 16 - 3, e.Bounds.Y, 16, 12);
			}
			else
			{
				imageRect = new Rectangle(e.Bounds.X + 3, e.Bounds.Y, 16, 12);
			}
			imageRect.Y += (e.Bounds.Height - imageRect.Height) / 2;

			if (e.Index >= 0)
			{
				// Parsed by index here, whereas the selection handler and ApplyChanges parse the
				// selected item.
				ChartAppearanceStyle style = (ChartAppearanceStyle)Enum.Parse(typeof(ChartAppearanceStyle), comboBoxAppearanceStyle.GetOriginalItem(e.Index));
				if (style != ChartAppearanceStyle.None)
				{
					Image styleImage = ChartAppearanceStyleHelper.GetStyleImage(chart, style);
					e.Graphics.DrawImage(styleImage, imageRect);
				}
				else
				{
					e.Graphics.DrawRectangle(Pens.Black, imageRect);
				}

				string itemText = comboBoxAppearanceStyle.Items[e.Index].ToString();
				if (rightToLeft)
				{
					using (StringFormat format = new StringFormat(StringFormatFlags.DirectionRightToLeft))
					{
						SizeF textSize = e.Graphics.MeasureString(itemText, comboBoxAppearanceStyle.Font, 1000, format);
						Rectangle textRect = new Rectangle(e.Bounds.X + e.Bounds.Width - 2 - 20 - 2 - (int)textSize.Width, e.Bounds.Y, (int)textSize.Width + 2, e.Bounds.Height);
						e.Graphics.DrawString(itemText, comboBoxAppearanceStyle.Font, new SolidBrush(e.ForeColor), textRect, format);
					}
				}
				else
				{
					Rectangle textRect = new Rectangle(e.Bounds.X + 22, e.Bounds.Y, e.Bounds.Width - 19, e.Bounds.Height);
					e.Graphics.DrawString(itemText, comboBoxAppearanceStyle.Font, new SolidBrush(e.ForeColor), textRect);
				}
			}

			e.DrawFocusRectangle();
		}

		/// <summary>
		/// Looks the name up in the edited chart's registry; the drawing code catches anything this
		/// throws.
		/// </summary>
		private Image GetCustomChartTypeImage(string customChartName)
		{
			ChartTypeRegistry registry = (ChartTypeRegistry)chart.GetService(typeof(ChartTypeRegistry));
			IChartType chartType = registry.GetChartType(customChartName);
			return chartType.GetImage(registry);
		}

		/// <summary>
		/// Any selection above index 0 is shown on the sample at once; the edited chart changes
		/// only in ApplyChanges.
		/// </summary>
		private void comboBoxAppearanceStyle_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!loadingData)
			{
				appearanceStyleChanged = true;
			}

			if (comboBoxAppearanceStyle.SelectedIndex > 0)
			{
				ChartAppearanceStyle style = (ChartAppearanceStyle)Enum.Parse(typeof(ChartAppearanceStyle), comboBoxAppearanceStyle.GetOriginalItem((string)comboBoxAppearanceStyle.SelectedItem));
				ChartAppearanceStyleHelper.ApplyStyle(chartSample, style);
			}
		}

		/// <summary>
		/// Checks the buttons in a fixed order and uses the first one checked. The side buttons
		/// store top, center and bottom as MiddleLeft, MiddleCenter and MiddleRight, which
		/// SetContext reads back. A radio switch raises CheckedChanged on both the unchecked and
		/// the checked button, so this can run twice per click.
		/// </summary>
		private void radioButtonTitlePlacement_CheckedChanged(object sender, EventArgs e)
		{
			if (!loadingData)
			{
				titlePlacementChanged = true;
			}

			// A title is added to the sample if it has none, so the placement has a target.
			if (chartSample.Titles.Count == 0)
			{
				chartSample.Titles.Add(textBoxTitle.Text);
			}

			if (radioButtonTopLeft.Checked)
			{
				chartSample.Titles[0].Docking = Docking.Top;
				chartSample.Titles[0].Alignment = ContentAlignment.MiddleLeft;
			}
			else if (radioButtonTop.Checked)
			{
				chartSample.Titles[0].Docking = Docking.Top;
				chartSample.Titles[0].Alignment = ContentAlignment.MiddleCenter;
			}
			else if (radioButtonTopRight.Checked)
			{
				chartSample.Titles[0].Docking = Docking.Top;
				chartSample.Titles[0].Alignment = ContentAlignment.MiddleRight;
			}
			else if (radioButtonBottomLeft.Checked)
			{
				chartSample.Titles[0].Docking = Docking.Bottom;
				chartSample.Titles[0].Alignment = ContentAlignment.MiddleLeft;
			}
			else if (radioButtonBottom.Checked)
			{
				chartSample.Titles[0].Docking = Docking.Bottom;
				chartSample.Titles[0].Alignment = ContentAlignment.MiddleCenter;
			}
			else if (radioButtonBottomRight.Checked)
			{
				chartSample.Titles[0].Docking = Docking.Bottom;
				chartSample.Titles[0].Alignment = ContentAlignment.MiddleRight;
			}
			else if (radioButtonRightTop.Checked)
			{
				chartSample.Titles[0].Docking = Docking.Right;
				chartSample.Titles[0].Alignment = ContentAlignment.MiddleLeft;
			}
			else if (radioButtonRight.Checked)
			{
				chartSample.Titles[0].Docking = Docking.Right;
				chartSample.Titles[0].Alignment = ContentAlignment.MiddleCenter;
			}
			else if (radioButtonRightBottom.Checked)
			{
				chartSample.Titles[0].Docking = Docking.Right;
				chartSample.Titles[0].Alignment = ContentAlignment.MiddleRight;
			}
			else if (radioButtonLeftTop.Checked)
			{
				chartSample.Titles[0].Docking = Docking.Left;
				chartSample.Titles[0].Alignment = ContentAlignment.MiddleLeft;
			}
			else if (radioButtonLeft.Checked)
			{
				chartSample.Titles[0].Docking = Docking.Left;
				chartSample.Titles[0].Alignment = ContentAlignment.MiddleCenter;
			}
			else if (radioButtonLeftBottom.Checked)
			{
				chartSample.Titles[0].Docking = Docking.Left;
				chartSample.Titles[0].Alignment = ContentAlignment.MiddleRight;
			}
		}

		private void textBoxTitle_TextChanged(object sender, EventArgs e)
		{
			if (!loadingData)
			{
				titleChanged = true;
			}

			// A new sample title already gets the current text, so that path returns without
			// assigning it again.
			if (chartSample.Titles.Count == 0)
			{
				chartSample.Titles.Add(textBoxTitle.Text);
				return;
			}
			chartSample.Titles[0].Text = textBoxTitle.Text;
		}

		/// <summary>
		/// The selected text is converted back into its registry form before it is set on the
		/// sample series; ApplyChanges later reads the type from there.
		/// </summary>
		private void comboBoxChartType_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!loadingData)
			{
				chartTypeChanged = true;
			}

			// Nothing is set on the sample when no item is selected.
			if (comboBoxChartType.SelectedItem != null)
			{
				string chartType = comboBoxChartType.GetOriginalItem((string)comboBoxChartType.SelectedItem);
				if (chartType == EncodedStrings.Decode("ᒼᓝᓊᓌᓔᓎᓍᒫᓊᓛᒚᒙᒙ") ||
					chartType == EncodedStrings.Decode("ᒼᓝᓊᓌᓔᓎᓍᒬᓘᓕᓞᓖᓗᒚᒙᒙ") ||
					chartType == EncodedStrings.Decode("ᒼᓝᓊᓌᓔᓎᓍᒪᓛᓎᓊᒚᒙᒙ"))
				{
					chartType = EncodedStrings.Decode("ᒚᒙᒙᒎ") + chartType.Replace(EncodedStrings.Decode("ᒚᒙᒙ"), EncodedStrings.Decode(""));
				}
				chartSample.Series[0].ChartType = chartType;
			}
		}
	}
}
