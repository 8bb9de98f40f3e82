/*
 * Edits the data-point label settings of chart series from a property dialog: whether labels show
 * values, smart labels, font angle, a position attribute, number format, font colour and font.
 * SetContext stores the chart and the context objects and picks one series to load into the
 * controls and into a two-series preview chart. PropertiesSelected later redoes the
 * chart-type-dependent part of that setup. Each event handler updates the preview and raises a
 * per-property changed flag unless loadingData is set. ApplyChanges then writes only the flagged
 * properties to the series the context selects and clears the flags, so SetContext must run first
 * because chart and context stay null until then.
 */
#region Using directives

using System.Resources;
using System.Windows.Forms;
using System.ComponentModel;
using System;
using System.Drawing;

#endregion

namespace Dundas.Charting.WinControl.PropertyDialog
{
	/// <summary>
	/// Data point labels properties control
	/// </summary>
	internal class DataPointLabelsProperties : System.Windows.Forms.UserControl, IPropertyPageControl
    {
        #region Fields

        // Chart to be modified
        private Chart chart = null;

        // Context object to modify
        private System.Array context = null;

        // Flag indicating if user changed labels' data
        bool showLabelsChanged = false;
        bool smartLabelsChanged = false;
        bool angleChanged = false;
        bool positionChanged = false;
        bool formatChanged = false;		
        bool colorChanged = false;
        bool fontChanged = false;

        /// <summary>
        /// While true, handlers still update the preview but leave every changed flag alone.
        /// Loading code sets it so that filling the controls from a series is not recorded as a
        /// user edit.
        /// </summary>
        bool loadingData = false;

        #endregion		

        #region Controls

        /// <summary>
        /// Points at whichever of the three enum combo boxes is currently shown in
        /// groupBoxPosition2, or null when the position uses the radio-button grid or is disabled;
        /// comboBoxPosition_SelectedIndexChanged and the load code read the selection through it.
        /// </summary>
        private Dundas.Charting.WinControl.PropertyDialog.LocaleComboBox comboBoxLabelStylePosition;
		private System.Windows.Forms.GroupBox groupBoxSample;
		private Chart chartSample;
		private System.Windows.Forms.GroupBox groupBoxGeneric;
		private System.Windows.Forms.NumericUpDown numericUpDownAngle;
		private System.Windows.Forms.CheckBox checkBoxSmartLabels;
		private System.Windows.Forms.CheckBox checkBoxShowLabels;
		private System.Windows.Forms.RadioButton radioButtonMiddleRight;
		private System.Windows.Forms.RadioButton radioButtonMiddle;
		private System.Windows.Forms.RadioButton radioButtonMiddleLeft;
		private System.Windows.Forms.RadioButton radioButtonTopRight;
		private System.Windows.Forms.RadioButton radioButtonTop;
		private System.Windows.Forms.RadioButton radioButtonTopLeft;
		private Dundas.Charting.WinControl.PropertyDialog.LocaleComboBox comboBoxFormat;
		private System.Windows.Forms.NumericUpDown numericUpDownPrecision;
		private System.Windows.Forms.RadioButton radioButtonBottomRight;
		private System.Windows.Forms.RadioButton radioButtonBottom;
		private System.Windows.Forms.RadioButton radioButtonBottomLeft;
		private System.Windows.Forms.FontDialog fontDialog;
		private System.Windows.Forms.GroupBox groupBoxPosition;
		private System.Windows.Forms.GroupBox groupBoxPosition2;
		private System.Windows.Forms.GroupBox groupBoxFormat;
		private System.Windows.Forms.Label labelAngle;
		private System.Windows.Forms.RadioButton radioButtonAuto;
		private System.Windows.Forms.Button buttonFont;
		private System.Windows.Forms.Button buttonColor;
		private System.Windows.Forms.Label labelColor;
		private System.Windows.Forms.Label labelFontColor;
		private System.Windows.Forms.Label labelFont;
		/// <summary>
		/// Name of the series custom attribute that holds the label position for the loaded series
		/// type: "LabelStyle" for the radio grid, a type-specific name for the combo boxes, or
		/// empty when position editing is turned off. ApplyChanges(Series) reads and writes the
		/// attribute under this name.
		/// </summary>
		private string labelStyleAttributeName = string.Empty;

        /// <summary>
        /// False when the preview's chart type is in the list that has no smart labels; the
        /// smart-labels check box is enabled only when this is true and labels are shown.
        /// </summary>
        bool seriesSupportsSmartLabels = true;
		private Dundas.Charting.WinControl.PropertyDialog.LocaleComboBox comboBoxBarLabelStyle;
		private Dundas.Charting.WinControl.PropertyDialog.LocaleComboBox comboBoxPieLabelStyle;
		private Dundas.Charting.WinControl.PropertyDialog.LocaleComboBox comboBoxFunnelPyramidLabelStyle;
		/// <summary>
		/// Created and wired by the designer but hidden in the constructor; the visible position
		/// combo is always one of the three enum combo boxes.
		/// </summary>
		private System.Windows.Forms.ComboBox comboBoxPosition;

        private System.ComponentModel.Container components = null;

		/// <summary>
		/// Cleared when the series type has no label position attribute;
		/// checkBoxShowLabels_CheckedChanged then keeps both position group boxes disabled even
		/// when labels are shown.
		/// </summary>
		private bool supportPosition = true;
		/// <summary>
		/// Last position value taken from the visible enum combo box, as returned by
		/// GetOriginalItem; PropertiesSelected uses it to restore the combo selection.
		/// </summary>
		private string LabelStyleValue = "";
        #endregion
        #region Constructors

        /// <summary>
        /// Fills the format combo and the three position combos, then stacks the position combos at
        /// the same spot inside groupBoxPosition2 so that the load code can show exactly one of
        /// them.
        /// </summary>
        public DataPointLabelsProperties()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Fill-in combo box values
			this.comboBoxFormat.Items.Clear();
            // The order of these six items is a contract: index 0–5 maps to the format letters C,
            // E, F, G, N, P both when a LabelFormat is parsed on load and when
            // comboBoxFormat_SelectedIndexChanged builds a new one, and index 3 (General) is the
            // one that disables the precision box.
            this.comboBoxFormat.Items.Add(SR.DescriptionPropertyDialogPointLabelsCurrency);
            this.comboBoxFormat.Items.Add(SR.DescriptionPropertyDialogPointLabelsScientific);
            this.comboBoxFormat.Items.Add(SR.DescriptionPropertyDialogPointLabelsFixed);
            this.comboBoxFormat.Items.Add(SR.DescriptionPropertyDialogPointLabelsGeneral);
            this.comboBoxFormat.Items.Add(SR.DescriptionPropertyDialogPointLabelsNumber);
            this.comboBoxFormat.Items.Add(SR.DescriptionPropertyDialogPointLabelsPercent);

			this.comboBoxBarLabelStyle.Items.Clear();
			// Items are the raw enum member names; the load code matches a stored attribute value
			// against them case-insensitively through GetOriginalItem.
			foreach(string name in Enum.GetNames(typeof(ChartTypes.BarValueLabelDrawingStyle)))
			{
				this.comboBoxBarLabelStyle.Items.Add(name);
			}
			// The designer added this combo to the control itself; adding it to groupBoxPosition2
			// moves it there, because a WinForms control has only one parent.
			this.groupBoxPosition2.Controls.Add(this.comboBoxBarLabelStyle);
			this.comboBoxBarLabelStyle.Location = new Point(24, 24);

			this.comboBoxPieLabelStyle.Items.Clear();
			foreach(string name in Enum.GetNames(typeof(ChartTypes.PieLabelStyle)))
			{
				this.comboBoxPieLabelStyle.Items.Add(name);
			}
			this.groupBoxPosition2.Controls.Add(this.comboBoxPieLabelStyle);
			this.comboBoxPieLabelStyle.Location = new Point(24, 24);

			this.comboBoxFunnelPyramidLabelStyle.Items.Clear();
			foreach(string name in Enum.GetNames(typeof(ChartTypes.FunnelLabelStyle)))
			{
				this.comboBoxFunnelPyramidLabelStyle.Items.Add(name);
			}
			this.groupBoxPosition2.Controls.Add(this.comboBoxFunnelPyramidLabelStyle);
			this.comboBoxFunnelPyramidLabelStyle.Location = new Point(24, 24);

			// All the position choices go through the enum combo boxes, so the designer's plain
			// combo box never appears.
			this.comboBoxPosition.Visible = false;
        }

        #endregion
        #region Methods

        /// <summary>
		/// Applys changes to the context.
		/// </summary>
		/// <param name="series"></param>
		public void ApplyChanges(Series series)
		{
            // Check if show label as value has changed
            if (this.showLabelsChanged)
            {
                // Show-labels, smart-labels and angle are read straight from the controls, while
                // position, format, colour and font are copied from the preview's first series,
                // which the handlers keep up to date. Only flagged properties are written, so with
                // several series selected the untouched properties of each keep their own values.
                series.ShowLabelAsValue = this.checkBoxShowLabels.Checked;
            }

            // Check if smart labels has changed
            if (this.smartLabelsChanged)
            {
                series.SmartLabels.Enabled = this.checkBoxSmartLabels.Checked;
            }

            // Check if angle has changed
            if (angleChanged)
            {
                series.FontAngle = (int)(this.numericUpDownAngle.Value);
            }

            // Check if data point label position has changed
            if (positionChanged)
            {
				// An attribute absent from the preview means the user chose Auto, so it is deleted
				// from the target series as well and the chart's default placement applies.
				if(chartSample.Series[0].IsAttributeSet(this.labelStyleAttributeName))
				{
					series[this.labelStyleAttributeName] = this.chartSample.Series[0][this.labelStyleAttributeName];
				}
				else
					series.DeleteAttribute(this.labelStyleAttributeName);
            }

            // Check if label format has changed
            if (formatChanged)
            {
                // The preview holds the combined format string, for example "N2" for Number with
                // precision 2.
                series.LabelFormat = this.chartSample.Series[0].LabelFormat;
            }			

            // Check if color has changed
            if (colorChanged)
            {
                series.FontColor = this.chartSample.Series[0].FontColor;
            }

            // Check if font has changed
            if(fontChanged)
            {
                series.Font = this.chartSample.Series[0].Font;
            }
		}

        #region clean up code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Standard dispose pattern: the designer components container is released only on
            // explicit disposal, never from a finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        /// <summary>
        /// Lets the hosting dialog suppress change tracking while it drives the controls itself.
        /// </summary>
        public bool LoadingData
        {
            get
            {
                return this.loadingData;
            }
            set
            {
                this.loadingData = value;
            }
        }

        /// <summary>
        /// Runs again when the page is shown. It redoes the sample chart type, smart-label support
        /// and position controls, but it does not reload the check boxes, angle or colour, so edits
        /// made earlier on this page stay in place. Nothing happens when the chart has no series.
        /// </summary>
        public void PropertiesSelected(PropertyDialogForm parentForm)
        {
            // Load user row labels settings
            if (this.chart.Series.Count > 0)
            {
                this.loadingData = true;

                // Get the first series for preview
                Series selectedSeries = this.chart.Series[0];
                // The first Series in the context wins and stops the search. A ChartArea picks the
                // last enabled series placed in that area, and a later entry can still replace it.
                // Example: for {areaA, series2}, the last enabled series in areaA is picked first,
                // then series2 replaces it and ends the loop.
                foreach (object o in this.context)
                {
                    if (o is Series)
                    {
                        selectedSeries = (Series)o;
                        break;
                    }
                    else if (o is ChartArea)
                    {
                        foreach (Series series in this.chart.Series)
                        {
                            if (series.Enabled && series.ChartArea == ((ChartArea)o).Name)
                            {
                                selectedSeries = series;
                            }
                        }
                    }
                }

                // Initialize sample chart type based on first selected series type
                string chartType = parentForm.GetChartSeriesType();
                // The chart type comes as a string from the dialog and is applied to both preview
                // series so that the labels are drawn the way the edited chart would draw them.
                foreach (Series series in this.chartSample.Series)
                {
                    series.ChartType = chartType;
                }

                // Pie, doughnut, funnel and pyramid previews use the control colour as background;
                // every other type gets white.
                this.chartSample.ChartAreas[0].BackColor = Color.White;
                if (chartType == SeriesChartType.Pie.ToString() ||
                     chartType == SeriesChartType.Doughnut.ToString() ||
                     chartType == SeriesChartType.Funnel.ToString() ||
                     chartType == SeriesChartType.Pyramid.ToString())
                {
                    this.chartSample.ChartAreas[0].BackColor = SystemColors.Control;
                }

                this.seriesSupportsSmartLabels = true;
                // Smart labels are treated as unsupported for these chart types, so the check box
                // stays disabled for them whatever its checked state.
                if( (chartType == SeriesChartType.Pie.ToString()) ||
                    (chartType == SeriesChartType.Doughnut.ToString()) ||
                    (chartType == SeriesChartType.FastLine.ToString()) ||
                    (chartType == SeriesChartType.FastPoint.ToString()) ||
                    (chartType == SeriesChartType.Funnel.ToString()) ||
                    (chartType == SeriesChartType.Gantt.ToString()) ||
                    (chartType == SeriesChartType.Kagi.ToString()) ||
                    (chartType == SeriesChartType.PointAndFigure.ToString()) ||
                    (chartType == SeriesChartType.Pyramid.ToString()) ||
                    (chartType == SeriesChartType.ThreeLineBreak.ToString()))
                {
                    this.seriesSupportsSmartLabels = false;
                }

                // Enable smart labels only if series still supports it and labels are displayed
                this.checkBoxSmartLabels.Enabled = this.checkBoxShowLabels.Checked && this.seriesSupportsSmartLabels;

				// Initialize the attribute name and the corresponding enum name type

				this.labelStyleAttributeName = "LabelStyle";
				this.supportPosition = true;
				Type enumNameType = typeof(Utilities.LabelAlignmentAttribute);

				// Maps the loaded series type to its position attribute: Bar, StackedBar,
				// StackedBar100 and Gantt use BarLabelStyle; Pie and Doughnut use PieLabelStyle;
				// Funnel and Pyramid each have their own attribute but share the funnel enum;
				// StackedColumn, StackedColumn100 and RangeColumn get no position editing; every
				// other type keeps LabelStyle with the radio grid.
				if((selectedSeries.Type == SeriesChartType.Bar) || 
					(selectedSeries.Type == SeriesChartType.StackedBar) ||
					(selectedSeries.Type == SeriesChartType.StackedBar100) ||
					(selectedSeries.Type == SeriesChartType.Gantt))
				{
					labelStyleAttributeName = "BarLabelStyle";
					enumNameType = typeof(ChartTypes.BarValueLabelDrawingStyle);
				}
				else if((selectedSeries.Type == SeriesChartType.Pie) ||
					(selectedSeries.Type == SeriesChartType.Doughnut))
				{
					this.labelStyleAttributeName = "PieLabelStyle";
					enumNameType = typeof(ChartTypes.PieLabelStyle);
				}
				else if(selectedSeries.Type == SeriesChartType.Funnel)
				{
					this.labelStyleAttributeName = "FunnelLabelStyle";
					enumNameType = typeof(ChartTypes.FunnelLabelStyle);
				}
				else if(selectedSeries.Type == SeriesChartType.Pyramid)
				{
					this.labelStyleAttributeName = "PyramidLabelStyle";
					enumNameType = typeof(ChartTypes.FunnelLabelStyle);
				}
				else if(	(selectedSeries.Type == SeriesChartType.StackedColumn) ||
							(selectedSeries.Type == SeriesChartType.StackedColumn100) ||
							(selectedSeries.Type == SeriesChartType.RangeColumn))
				{
					// disable groupBoxPosition
					this.labelStyleAttributeName = "";
					enumNameType = null;
					
				}

				// Both position group boxes share one location and only one of them is visible, so
				// the page shows either the radio grid or a combo box in the same place.
				this.groupBoxPosition2.Location = this.groupBoxPosition.Location;
				this.groupBoxPosition.Visible = (labelStyleAttributeName == "LabelStyle");
				this.groupBoxPosition2.Visible = (labelStyleAttributeName != "LabelStyle");
				// Load label position information 
				if (labelStyleAttributeName == "LabelStyle")
				{
					string position = selectedSeries["LabelStyle"];

					this.radioButtonAuto.Checked = true;
					// Auto is checked first as the fallback. The comparisons are case-sensitive,
					// so a missing, null or differently cased value such as "top" leaves Auto
					// selected.
					if(String.Compare(position, "Top", false)==0)
					{
						this.radioButtonTop.Checked = true;
					}
					else if(String.Compare(position, "TopLeft", false)==0)
					{
						this.radioButtonTopLeft.Checked = true;
					}
					else if(String.Compare(position, "TopRight", false)==0)
					{
						this.radioButtonTopRight.Checked = true;
					}
					else if(String.Compare(position, "Bottom", false)==0)
					{
						this.radioButtonBottom.Checked = true;
					}
					else if(String.Compare(position, "BottomLeft", false)==0)
					{
						this.radioButtonBottomLeft.Checked = true;
					}
					else if(String.Compare(position, "BottomRight", false)==0)
					{
						this.radioButtonBottomRight.Checked = true;
					}
					else if(String.Compare(position, "Right", false)==0)
					{
						this.radioButtonMiddleRight.Checked = true;
					}
					else if(String.Compare(position, "Left", false)==0)
					{
						this.radioButtonMiddleLeft.Checked = true;
					}
					else if(String.Compare(position, "Center", false)==0)
					{
						this.radioButtonMiddle.Checked = true;
					}
				}
				else if(labelStyleAttributeName.Length > 0)
				{
					// disable all radio buttons and add a combo box here
					this.comboBoxBarLabelStyle.Visible = false;
					// All three combos are hidden and unhooked before one is chosen, so that
					// repeated loads leave exactly one visible combo with one subscription.
					// Removing a handler that was never added does nothing.
					this.comboBoxBarLabelStyle.SelectedIndexChanged -= new EventHandler(comboBoxPosition_SelectedIndexChanged);

					this.comboBoxPieLabelStyle.Visible = false;
					this.comboBoxPieLabelStyle.SelectedIndexChanged -= new EventHandler(comboBoxPosition_SelectedIndexChanged);

					this.comboBoxFunnelPyramidLabelStyle.Visible = false;
					this.comboBoxFunnelPyramidLabelStyle.SelectedIndexChanged -= new EventHandler(comboBoxPosition_SelectedIndexChanged);

					if(enumNameType.Equals(typeof(ChartTypes.BarValueLabelDrawingStyle)))
					{
						this.comboBoxLabelStylePosition = this.comboBoxBarLabelStyle;
					}
					else if(enumNameType.Equals(typeof(ChartTypes.PieLabelStyle)))
					{
						this.comboBoxLabelStylePosition = this.comboBoxPieLabelStyle;
					}
					else if(enumNameType.Equals(typeof(ChartTypes.FunnelLabelStyle)))
					{
						this.comboBoxLabelStylePosition = this.comboBoxFunnelPyramidLabelStyle;
					}
					else
						this.comboBoxLabelStylePosition = null;

					this.comboBoxLabelStylePosition.Visible = true;
					this.comboBoxLabelStylePosition.SelectedIndexChanged += new EventHandler(comboBoxPosition_SelectedIndexChanged);

					// The combo is restored from LabelStyleValue, which holds the last value
					// chosen on this page, rather than from the series attribute.
					if(selectedSeries.IsAttributeSet(this.labelStyleAttributeName))
					{
						string position = this.LabelStyleValue;
						for(int i=0; i < this.comboBoxLabelStylePosition.Items.Count; ++i)
						{
							if(string.Compare(position, this.comboBoxLabelStylePosition.GetOriginalItem(i), true/*ignoreCase*/) == 0)
							{
								this.comboBoxLabelStylePosition.SelectedIndex = i;
                                // The handler runs again explicitly after the selection so that
                                // the preview attribute and LabelStyleValue match the restored
                                // item even when SelectedIndex did not change.
                                this.comboBoxPosition_SelectedIndexChanged(null, new EventArgs());
								break;
							}
						}
					}
				}
				else
				{
					// Series types with no position attribute get both group boxes disabled.
					// supportPosition stops the show-labels handler from enabling them again.
					this.groupBoxPosition.Enabled = false;
					this.groupBoxPosition2.Enabled = false;
					this.supportPosition = false;
				}

                // Load series point label format information
                string format = selectedSeries.LabelFormat;
                // Only short standard formats are recognised: a letter from C, E, F, G, N, P
                // followed by up to two digits. Example: "N2" selects Number with precision 2.
                // Longer or custom strings such as "#,##0" clear the selection and reset the
                // precision to 0.
                if (format.Length > 0 && format.Length <= 3)
                {
                    if (format[0] == 'C')
                        this.comboBoxFormat.SelectedIndex = 0;
                    else if (format[0] == 'E')
                        this.comboBoxFormat.SelectedIndex = 1;
                    else if (format[0] == 'F')
                        this.comboBoxFormat.SelectedIndex = 2;
                    else if (format[0] == 'G')
                        this.comboBoxFormat.SelectedIndex = 3;
                    else if (format[0] == 'N')
                        this.comboBoxFormat.SelectedIndex = 4;
                    else if (format[0] == 'P')
                        this.comboBoxFormat.SelectedIndex = 5;
                    else
                        this.comboBoxFormat.SelectedIndex = -1;

                    if (this.comboBoxFormat.SelectedIndex != -1)
                    {
                        try
                        {
                            // A bare letter like "F" leaves an empty string, and a value above the
                            // box's maximum makes the setter throw. Both exceptions are swallowed
                            // and the previous precision stays.
                            this.numericUpDownPrecision.Value = decimal.Parse(format.Substring(1));
                        }
                        catch { } // Precision is not defined
                    }
                }
                else
                {
                    // An empty or long format leaves no selection, so
                    // comboBoxFormat_SelectedIndexChanged leaves the preview format as it is.
                    this.comboBoxFormat.SelectedIndex = -1;
                    this.numericUpDownPrecision.Value = 0;
                }

                // From here on, control changes count as user edits again.
                this.loadingData = false;
            }
        }

        /// <summary>
        /// Returns true as soon as any element is null, a Chart, a Series or a ChartArea; an empty
        /// context returns false.
        /// </summary>
        public static bool IsContextSupported(Chart chart, object[] context)
        {
            foreach (object o in context)
            {
                if ((o == null || o is Chart) || (o is Series || o is ChartArea))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Generic set context method.
        /// Called before object is activated.
        /// </summary>
        /// <param name="chart">Chart to edit.</param>
        /// <param name="context">Object to edit properties for.</param>
        public void SetContext(PropertyDialogForm parentForm, Chart chart, object[] context)
        {
            // Save chart
            this.chart = chart;

            // Save context
            this.context = context;

            // The context is stored whether or not the chart has series, but controls are loaded
            // only when there is at least one series, because a preview series is always needed.
            if (this.chart.Series.Count > 0)
            {

                // Get the first series for preview
                Series selectedSeries = this.chart.Series[0];
                // Same selection rule as in PropertiesSelected: the first Series in the context
                // wins; otherwise the last enabled series of the last listed ChartArea wins;
                // otherwise the chart's first series.
                foreach (object o in context)
                {
                    if (o is Series)
                    {
                        selectedSeries = (Series)o;
                        break;
                    }
                    else if (o is ChartArea)
                    {
                        foreach (Series series in this.chart.Series)
                        {
                            if (series.Enabled && series.ChartArea == ((ChartArea)o).Name)
                            {
                                selectedSeries = series;
                            }
                        }
                    }
                }

                // Prepare sample chart
                parentForm.PrepareSampleChart(this.chart, this.chartSample);

                // Initialize sample chart type based on first selected series type
                string chartType = parentForm.GetChartSeriesType();
                // PrepareSampleChart has just rebuilt the preview from the edited chart, so the
                // type is set on its series after that call.
                foreach (Series series in chartSample.Series)
                {
                    series.ChartType = chartType;
                }

                this.chartSample.ChartAreas[0].BackColor = Color.White;
                if (chartType == SeriesChartType.Pie.ToString() ||
                     chartType == SeriesChartType.Doughnut.ToString() ||
                     chartType == SeriesChartType.Funnel.ToString() ||
                     chartType == SeriesChartType.Pyramid.ToString())
                {
                    this.chartSample.ChartAreas[0].BackColor = SystemColors.Control;
                }

                this.seriesSupportsSmartLabels = true;
                // Must match the list in PropertiesSelected, since both decide whether the
                // smart-labels box can ever be enabled.
                if( (chartType == SeriesChartType.Pie.ToString()) ||
                    (chartType == SeriesChartType.Doughnut.ToString()) ||
                    (chartType == SeriesChartType.FastLine.ToString()) ||
                    (chartType == SeriesChartType.FastPoint.ToString()) ||
                    (chartType == SeriesChartType.Funnel.ToString()) ||
                    (chartType == SeriesChartType.Gantt.ToString()) ||
                    (chartType == SeriesChartType.Kagi.ToString()) ||
                    (chartType == SeriesChartType.PointAndFigure.ToString()) ||
                    (chartType == SeriesChartType.Pyramid.ToString()) ||
                    (chartType == SeriesChartType.ThreeLineBreak.ToString()))
                {
                    this.seriesSupportsSmartLabels = false;
                }

                // Enable smart labels only if series still supports it and labels are displayed
                this.checkBoxSmartLabels.Enabled = this.checkBoxShowLabels.Checked && this.seriesSupportsSmartLabels;

				// Set before the controls are filled, because each assignment below raises its
				// change handler, and without this flag every property would be written back on
				// the next apply.
				this.loadingData = true;
                
                // Load user series settings
                this.checkBoxShowLabels.Checked = selectedSeries.ShowLabelAsValue;
                // Checking smart labels here makes its handler set the angle to 0, and the angle
                // set on the next line then unchecks it again if the angle is above 0, so for such
                // series the check box ends up unchecked after loading.
                this.checkBoxSmartLabels.Checked = selectedSeries.SmartLabels.Enabled;
                this.numericUpDownAngle.Value = selectedSeries.FontAngle;
                this.labelColor.BackColor = selectedSeries.FontColor;
                // The preview takes the font and colour of the loaded series, since
                // ApplyChanges(Series) copies those two back from the preview's first series.
                foreach (Series series in this.chartSample.Series)
                {
                    series.Font = selectedSeries.Font;
                    series.FontColor = selectedSeries.FontColor;
                }

				// Initialize the attribute name and the corresponding enum name type

				this.labelStyleAttributeName = "LabelStyle";
				this.supportPosition = true;
				Type enumNameType = typeof(Utilities.LabelAlignmentAttribute);

				// Same type-to-attribute mapping as in PropertiesSelected; both copies must be
				// changed together.
				if((selectedSeries.Type == SeriesChartType.Bar) || 
					(selectedSeries.Type == SeriesChartType.StackedBar) ||
					(selectedSeries.Type == SeriesChartType.StackedBar100) ||
					(selectedSeries.Type == SeriesChartType.Gantt))
				{
					labelStyleAttributeName = "BarLabelStyle";
					enumNameType = typeof(ChartTypes.BarValueLabelDrawingStyle);
				}
				else if((selectedSeries.Type == SeriesChartType.Pie) ||
						(selectedSeries.Type == SeriesChartType.Doughnut))
				{
					this.labelStyleAttributeName = "PieLabelStyle";
					enumNameType = typeof(ChartTypes.PieLabelStyle);
				}
				else if(selectedSeries.Type == SeriesChartType.Funnel)
				{
					this.labelStyleAttributeName = "FunnelLabelStyle";
					enumNameType = typeof(ChartTypes.FunnelLabelStyle);
				}
				else if(selectedSeries.Type == SeriesChartType.Pyramid)
				{
					this.labelStyleAttributeName = "PyramidLabelStyle";
					enumNameType = typeof(ChartTypes.FunnelLabelStyle);
				}
				else if( (selectedSeries.Type == SeriesChartType.StackedColumn) ||
						 (selectedSeries.Type == SeriesChartType.StackedColumn100) ||
						 (selectedSeries.Type == SeriesChartType.RangeColumn))
				{
					// disable groupBoxPosition
					this.labelStyleAttributeName = "";
					enumNameType = null;
					
				}

				// radioButtonPosition_CheckedChanged reads the attribute value from Tag, so the
				// tags must be in place before any radio button is checked below. "Auto" marks the
				// choice that deletes the attribute.
				this.radioButtonAuto.Tag = "Auto";
				this.radioButtonTop.Tag = "Top";
				this.radioButtonTopRight.Tag = "TopRight";
				this.radioButtonTopLeft.Tag ="TopLeft";
				this.radioButtonBottom.Tag = "Bottom";
				this.radioButtonBottomLeft.Tag= "BottomLeft";
				this.radioButtonBottomRight.Tag ="BottomRight";
				this.radioButtonMiddleRight.Tag = "Right";
				this.radioButtonMiddleLeft.Tag = "Left";
				this.radioButtonMiddle.Tag = "Center";

				// Overlaying groupBoxPosition2 on groupBoxPosition means the designer layout of
				// the radio grid decides where the combo variant appears.
				this.groupBoxPosition2.Location = this.groupBoxPosition.Location;
				this.groupBoxPosition.Visible = (labelStyleAttributeName == "LabelStyle");
				this.groupBoxPosition2.Visible = (labelStyleAttributeName != "LabelStyle");
				// Load label position information 
				if (labelStyleAttributeName == "LabelStyle")
				{
					string position = selectedSeries["LabelStyle"];

					this.radioButtonAuto.Checked = true;
					// Checking Auto first raises its handler, which removes LabelStyle from the
					// preview; a matching button checked next then sets the stored value again.
					if(String.Compare(position, "Top", false)==0)
					{
						this.radioButtonTop.Checked = true;
					}
					else if(String.Compare(position, "TopLeft", false)==0)
					{
						this.radioButtonTopLeft.Checked = true;
					}
					else if(String.Compare(position, "TopRight", false)==0)
					{
						this.radioButtonTopRight.Checked = true;
					}
					else if(String.Compare(position, "Bottom", false)==0)
					{
						this.radioButtonBottom.Checked = true;
					}
					else if(String.Compare(position, "BottomLeft", false)==0)
					{
						this.radioButtonBottomLeft.Checked = true;
					}
					else if(String.Compare(position, "BottomRight", false)==0)
					{
						this.radioButtonBottomRight.Checked = true;
					}
					else if(String.Compare(position, "Right", false)==0)
					{
						this.radioButtonMiddleRight.Checked = true;
					}
					else if(String.Compare(position, "Left", false)==0)
					{
						this.radioButtonMiddleLeft.Checked = true;
					}
					else if(String.Compare(position, "Center", false)==0)
					{
						this.radioButtonMiddle.Checked = true;
					}
				}
				else if(labelStyleAttributeName.Length > 0)
				{
					// disable all radio buttons and add a combo box here
					this.comboBoxBarLabelStyle.Visible = false;
					// Same unhook-then-hook sequence as in PropertiesSelected, so calling
					// SetContext several times never stacks handlers on one combo.
					this.comboBoxBarLabelStyle.SelectedIndexChanged -= new EventHandler(comboBoxPosition_SelectedIndexChanged);

					this.comboBoxPieLabelStyle.Visible = false;
					this.comboBoxPieLabelStyle.SelectedIndexChanged -= new EventHandler(comboBoxPosition_SelectedIndexChanged);

					this.comboBoxFunnelPyramidLabelStyle.Visible = false;
					this.comboBoxFunnelPyramidLabelStyle.SelectedIndexChanged -= new EventHandler(comboBoxPosition_SelectedIndexChanged);

					if(enumNameType.Equals(typeof(ChartTypes.BarValueLabelDrawingStyle)))
					{
						this.comboBoxLabelStylePosition = this.comboBoxBarLabelStyle;
					}
					else if(enumNameType.Equals(typeof(ChartTypes.PieLabelStyle)))
					{
						this.comboBoxLabelStylePosition = this.comboBoxPieLabelStyle;
					}
					else if(enumNameType.Equals(typeof(ChartTypes.FunnelLabelStyle)))
					{
						this.comboBoxLabelStylePosition = this.comboBoxFunnelPyramidLabelStyle;
					}
					else
						this.comboBoxLabelStylePosition = null;

					this.comboBoxLabelStylePosition.Visible = true;
					this.comboBoxLabelStylePosition.SelectedIndexChanged += new EventHandler(comboBoxPosition_SelectedIndexChanged);

					if(selectedSeries.IsAttributeSet(this.labelStyleAttributeName))
					{
						// Unlike PropertiesSelected, the value here comes from the series
						// attribute itself. The case-insensitive match against each item tolerates
						// differently cased stored values; when nothing matches, no item is
						// selected.
						string position = selectedSeries[this.labelStyleAttributeName];
						for(int i=0; i < this.comboBoxLabelStylePosition.Items.Count; ++i)
						{
							if(string.Compare(position, this.comboBoxLabelStylePosition.GetOriginalItem(i), true/*ignoreCase*/) == 0)
							{
								this.comboBoxLabelStylePosition.SelectedIndex = i;
                                // Runs the handler so that LabelStyleValue and the preview
                                // attribute are filled even if the index did not change.
                                this.comboBoxPosition_SelectedIndexChanged(null, new EventArgs());
								break;
							}
						}
					}
				}
				else
				{
					// Neither group box can be used for these types; supportPosition keeps them
					// disabled after the show-labels call below.
					this.groupBoxPosition.Enabled = false;
					this.groupBoxPosition2.Enabled = false;
					this.supportPosition = false;
				}

                // Load series point label format information
                string format = selectedSeries.LabelFormat;
                // Same parsing as in PropertiesSelected. Example: "P10" selects Percent with
                // precision 10, while "P11" keeps Percent but the out-of-range precision is
                // ignored.
                if (format.Length > 0 && format.Length <= 3)
                {
                    if (format[0] == 'C')
                        this.comboBoxFormat.SelectedIndex = 0;
                    else if (format[0] == 'E')
                        this.comboBoxFormat.SelectedIndex = 1;
                    else if (format[0] == 'F')
                        this.comboBoxFormat.SelectedIndex = 2;
                    else if (format[0] == 'G')
                        this.comboBoxFormat.SelectedIndex = 3;
                    else if (format[0] == 'N')
                        this.comboBoxFormat.SelectedIndex = 4;
                    else if (format[0] == 'P')
                        this.comboBoxFormat.SelectedIndex = 5;
                    else
                        this.comboBoxFormat.SelectedIndex = -1;

                    if (this.comboBoxFormat.SelectedIndex != -1)
                    {
                        try
                        {
                            // Setting the combo index above already rebuilt the preview format
                            // with the old precision; this assignment raises ValueChanged, which
                            // rebuilds it with the parsed one.
                            this.numericUpDownPrecision.Value = decimal.Parse(format.Substring(1));
                        }
                        catch { } // Precision is not defined
                    }
                }
                else
                {
                    // Without a recognised format the precision is reset to 0, so picking a format
                    // afterwards starts from, for example, "N0".
                    this.comboBoxFormat.SelectedIndex = -1;
                    this.numericUpDownPrecision.Value = 0;
                }

                // Setting Checked to the value it already had raises no event, so the handlers are
                // called directly to enable or disable the dependent controls and to rebuild the
                // preview format from the loaded values. loadingData is still true, so no flags
                // are set.
                this.checkBoxShowLabels_CheckedChanged(this, EventArgs.Empty);
                this.comboBoxFormat_SelectedIndexChanged(this, EventArgs.Empty);
                this.loadingData = false;
            }
        }

        /// <summary>
        /// Generic apply context changes method.
        /// </summary>
        public void ApplyChanges()
        {
            // Each context entry is handled in order. A ChartArea applies to its enabled series,
            // and a Series applies to itself. A Chart or null applies to every series and ends the
            // loop, since nothing further could be added.
            foreach (System.Object o in this.context)
            {
                if (o is ChartArea)
                {
                    // Go through all series supporting this ChartArea
                    foreach (Series curSeries in this.chart.Series)
                    {
                        // Disabled series in the area are skipped, matching the selection rule
                        // used when loading.
                        if (curSeries.Enabled && curSeries.ChartArea == ((ChartArea)o).Name)
                        {
                            this.ApplyChanges(curSeries);
                        }
                    }
                }
                else if (o is Series)
                {
                    // Single series selected
                    this.ApplyChanges((Series)o);
                }
                else if (o is Chart || o == null)
                {
                    // Apply to all series
                    foreach (Series series in this.chart.Series)
                    {
                        // Every series of the chart receives the flagged properties, whatever its
                        // chart area or enabled state.
                        this.ApplyChanges(series);
                    }
                    break;
                }
            }

            // Clear all property changed flags
            this.showLabelsChanged = false;
            // Flags are cleared only after all targets are written, so each selected series gets
            // the same set of edits and the next apply writes only newer changes.
            this.smartLabelsChanged = false;
            this.angleChanged = false;
            this.positionChanged = false;
            this.formatChanged = false;
            this.colorChanged = false;
            this.fontChanged = false;
        }

		#endregion
		#region Generated Code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			Dundas.Charting.WinControl.ChartArea chartArea1 = new Dundas.Charting.WinControl.ChartArea();
			Dundas.Charting.WinControl.Legend legend1 = new Dundas.Charting.WinControl.Legend();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataPointLabelsProperties));
			Dundas.Charting.WinControl.Series series1 = new Dundas.Charting.WinControl.Series();
			Dundas.Charting.WinControl.Series series2 = new Dundas.Charting.WinControl.Series();
			this.groupBoxSample = new System.Windows.Forms.GroupBox();
			this.chartSample = new Dundas.Charting.WinControl.Chart();
			this.groupBoxGeneric = new System.Windows.Forms.GroupBox();
			this.labelFont = new System.Windows.Forms.Label();
			this.buttonFont = new System.Windows.Forms.Button();
			this.buttonColor = new System.Windows.Forms.Button();
			this.labelFontColor = new System.Windows.Forms.Label();
			this.labelColor = new System.Windows.Forms.Label();
			this.numericUpDownAngle = new System.Windows.Forms.NumericUpDown();
			this.labelAngle = new System.Windows.Forms.Label();
			this.checkBoxSmartLabels = new System.Windows.Forms.CheckBox();
			this.checkBoxShowLabels = new System.Windows.Forms.CheckBox();
			this.groupBoxPosition = new System.Windows.Forms.GroupBox();
			this.radioButtonBottomRight = new System.Windows.Forms.RadioButton();
			this.radioButtonBottom = new System.Windows.Forms.RadioButton();
			this.radioButtonBottomLeft = new System.Windows.Forms.RadioButton();
			this.radioButtonMiddleRight = new System.Windows.Forms.RadioButton();
			this.radioButtonMiddle = new System.Windows.Forms.RadioButton();
			this.radioButtonMiddleLeft = new System.Windows.Forms.RadioButton();
			this.radioButtonTopRight = new System.Windows.Forms.RadioButton();
			this.radioButtonTop = new System.Windows.Forms.RadioButton();
			this.radioButtonTopLeft = new System.Windows.Forms.RadioButton();
			this.radioButtonAuto = new System.Windows.Forms.RadioButton();
			this.comboBoxFormat = new Dundas.Charting.WinControl.PropertyDialog.LocaleComboBox();
			this.groupBoxFormat = new System.Windows.Forms.GroupBox();
			this.numericUpDownPrecision = new System.Windows.Forms.NumericUpDown();
			this.fontDialog = new System.Windows.Forms.FontDialog();
			this.groupBoxPosition2 = new System.Windows.Forms.GroupBox();
			this.comboBoxPosition = new System.Windows.Forms.ComboBox();
			this.comboBoxBarLabelStyle = new Dundas.Charting.WinControl.PropertyDialog.LocaleComboBox();
			this.comboBoxPieLabelStyle = new Dundas.Charting.WinControl.PropertyDialog.LocaleComboBox();
			this.comboBoxFunnelPyramidLabelStyle = new Dundas.Charting.WinControl.PropertyDialog.LocaleComboBox();
			this.groupBoxSample.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chartSample)).BeginInit();
			this.groupBoxGeneric.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownAngle)).BeginInit();
			this.groupBoxPosition.SuspendLayout();
			this.groupBoxFormat.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownPrecision)).BeginInit();
			this.groupBoxPosition2.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxSample
			// 
			this.groupBoxSample.Controls.Add(this.chartSample);
			resources.ApplyResources(this.groupBoxSample, "groupBoxSample");
			this.groupBoxSample.Name = "groupBoxSample";
			this.groupBoxSample.TabStop = false;
			// 
			// chartSample
			// 
			this.chartSample.BackColor = System.Drawing.SystemColors.Control;
			chartArea1.AxisX.MajorGrid.Interval = 0;
			chartArea1.AxisX.MajorGrid.IntervalOffset = 0;
			chartArea1.AxisX.MajorGrid.IntervalOffsetType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
			chartArea1.AxisX.MajorGrid.IntervalType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
			chartArea1.AxisX.MajorTickMark.Enabled = false;
			chartArea1.AxisX.MajorTickMark.Interval = 0;
			chartArea1.AxisX.MajorTickMark.IntervalOffset = 0;
			chartArea1.AxisX.MajorTickMark.IntervalOffsetType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
			chartArea1.AxisX.MajorTickMark.IntervalType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
			chartArea1.AxisY.MajorGrid.Interval = 0;
			chartArea1.AxisY.MajorGrid.IntervalOffset = 0;
			chartArea1.AxisY.MajorGrid.IntervalOffsetType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
			chartArea1.AxisY.MajorGrid.IntervalType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
			chartArea1.AxisY.MajorTickMark.Enabled = false;
			chartArea1.AxisY.MajorTickMark.Interval = 0;
			chartArea1.AxisY.MajorTickMark.IntervalOffset = 0;
			chartArea1.AxisY.MajorTickMark.IntervalOffsetType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
			chartArea1.AxisY.MajorTickMark.IntervalType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
			chartArea1.Name = "Default";
			this.chartSample.ChartAreas.Add(chartArea1);
			legend1.Enabled = false;
			legend1.Name = "Default";
			this.chartSample.Legends.Add(legend1);
			resources.ApplyResources(this.chartSample, "chartSample");
			this.chartSample.Name = "chartSample";
			this.chartSample.Palette = Dundas.Charting.WinControl.ChartColorPalette.Pastel;
			series1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			series1.CustomAttributes = "IndexedSeries=true";
			series1.Name = "Series1";
			series1.PaletteCustomColors = new System.Drawing.Color[0];
			series2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			series2.CustomAttributes = "IndexedSeries=true";
			series2.Name = "Series2";
			series2.PaletteCustomColors = new System.Drawing.Color[0];
			this.chartSample.Series.Add(series1);
			this.chartSample.Series.Add(series2);
			// 
			// groupBoxGeneric
			// 
			this.groupBoxGeneric.Controls.Add(this.labelFont);
			this.groupBoxGeneric.Controls.Add(this.buttonFont);
			this.groupBoxGeneric.Controls.Add(this.buttonColor);
			this.groupBoxGeneric.Controls.Add(this.labelFontColor);
			this.groupBoxGeneric.Controls.Add(this.labelColor);
			this.groupBoxGeneric.Controls.Add(this.numericUpDownAngle);
			this.groupBoxGeneric.Controls.Add(this.labelAngle);
			this.groupBoxGeneric.Controls.Add(this.checkBoxSmartLabels);
			this.groupBoxGeneric.Controls.Add(this.checkBoxShowLabels);
			resources.ApplyResources(this.groupBoxGeneric, "groupBoxGeneric");
			this.groupBoxGeneric.Name = "groupBoxGeneric";
			this.groupBoxGeneric.TabStop = false;
			// 
			// labelFont
			// 
			resources.ApplyResources(this.labelFont, "labelFont");
			this.labelFont.Name = "labelFont";
			// 
			// buttonFont
			// 
			resources.ApplyResources(this.buttonFont, "buttonFont");
			this.buttonFont.Name = "buttonFont";
			this.buttonFont.Click += new System.EventHandler(this.buttonFont_Click);
			// 
			// buttonColor
			// 
			resources.ApplyResources(this.buttonColor, "buttonColor");
			this.buttonColor.Name = "buttonColor";
			this.buttonColor.Click += new System.EventHandler(this.buttonBackColor_Click);
			// 
			// labelFontColor
			// 
			resources.ApplyResources(this.labelFontColor, "labelFontColor");
			this.labelFontColor.Name = "labelFontColor";
			// 
			// labelColor
			// 
			this.labelColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.labelColor, "labelColor");
			this.labelColor.Name = "labelColor";
			// 
			// numericUpDownAngle
			// 
			this.numericUpDownAngle.Increment = new System.Decimal(new int[] 
			{
				5,
				0,
				0,
				0
			});
			resources.ApplyResources(this.numericUpDownAngle, "numericUpDownAngle");
			this.numericUpDownAngle.Maximum = new decimal(new[] {
																	90, 
																	0, 
																	0, 
																	0});
			this.numericUpDownAngle.Minimum = new decimal(new[] {
                                                                    90, 
                                                                    0, 
                                                                    0, 
                                                                    -2147483648});
			this.numericUpDownAngle.Name = "numericUpDownAngle";
			this.numericUpDownAngle.ValueChanged += new System.EventHandler(this.numericUpDownAngle_ValueChanged);
			// 
			// labelAngle
			// 
			resources.ApplyResources(this.labelAngle, "labelAngle");
			this.labelAngle.Name = "labelAngle";
			// 
			// checkBoxSmartLabels
			// 
			resources.ApplyResources(this.checkBoxSmartLabels, "checkBoxSmartLabels");
			this.checkBoxSmartLabels.Name = "checkBoxSmartLabels";
			this.checkBoxSmartLabels.CheckedChanged += new System.EventHandler(this.checkBoxSmartLabels_CheckedChanged);
			// 
			// checkBoxShowLabels
			// 
			resources.ApplyResources(this.checkBoxShowLabels, "checkBoxShowLabels");
			this.checkBoxShowLabels.Name = "checkBoxShowLabels";
			this.checkBoxShowLabels.CheckedChanged += new System.EventHandler(this.checkBoxShowLabels_CheckedChanged);
			// 
			// groupBoxPosition
			// 
			this.groupBoxPosition.Controls.Add(this.radioButtonBottomRight);
			this.groupBoxPosition.Controls.Add(this.radioButtonBottom);
			this.groupBoxPosition.Controls.Add(this.radioButtonBottomLeft);
			this.groupBoxPosition.Controls.Add(this.radioButtonMiddleRight);
			this.groupBoxPosition.Controls.Add(this.radioButtonMiddle);
			this.groupBoxPosition.Controls.Add(this.radioButtonMiddleLeft);
			this.groupBoxPosition.Controls.Add(this.radioButtonTopRight);
			this.groupBoxPosition.Controls.Add(this.radioButtonTop);
			this.groupBoxPosition.Controls.Add(this.radioButtonTopLeft);
			this.groupBoxPosition.Controls.Add(this.radioButtonAuto);
			resources.ApplyResources(this.groupBoxPosition, "groupBoxPosition");
			this.groupBoxPosition.Name = "groupBoxPosition";
			this.groupBoxPosition.TabStop = false;
			// 
			// radioButtonBottomRight
			// 
			resources.ApplyResources(this.radioButtonBottomRight, "radioButtonBottomRight");
			this.radioButtonBottomRight.Name = "radioButtonBottomRight";
			this.radioButtonBottomRight.CheckedChanged += new System.EventHandler(this.radioButtonPosition_CheckedChanged);
			// 
			// radioButtonBottom
			// 
			resources.ApplyResources(this.radioButtonBottom, "radioButtonBottom");
			this.radioButtonBottom.Name = "radioButtonBottom";
			this.radioButtonBottom.CheckedChanged += new System.EventHandler(this.radioButtonPosition_CheckedChanged);
			// 
			// radioButtonBottomLeft
			// 
			resources.ApplyResources(this.radioButtonBottomLeft, "radioButtonBottomLeft");
			this.radioButtonBottomLeft.Name = "radioButtonBottomLeft";
			this.radioButtonBottomLeft.CheckedChanged += new System.EventHandler(this.radioButtonPosition_CheckedChanged);
			// 
			// radioButtonMiddleRight
			// 
			resources.ApplyResources(this.radioButtonMiddleRight, "radioButtonMiddleRight");
			this.radioButtonMiddleRight.Name = "radioButtonMiddleRight";
			this.radioButtonMiddleRight.CheckedChanged += new System.EventHandler(this.radioButtonPosition_CheckedChanged);
			// 
			// radioButtonMiddle
			// 
			resources.ApplyResources(this.radioButtonMiddle, "radioButtonMiddle");
			this.radioButtonMiddle.Name = "radioButtonMiddle";
			this.radioButtonMiddle.CheckedChanged += new System.EventHandler(this.radioButtonPosition_CheckedChanged);
			// 
			// radioButtonMiddleLeft
			// 
			resources.ApplyResources(this.radioButtonMiddleLeft, "radioButtonMiddleLeft");
			this.radioButtonMiddleLeft.Name = "radioButtonMiddleLeft";
			this.radioButtonMiddleLeft.CheckedChanged += new System.EventHandler(this.radioButtonPosition_CheckedChanged);
			// 
			// radioButtonTopRight
			// 
			resources.ApplyResources(this.radioButtonTopRight, "radioButtonTopRight");
			this.radioButtonTopRight.Name = "radioButtonTopRight";
			this.radioButtonTopRight.CheckedChanged += new System.EventHandler(this.radioButtonPosition_CheckedChanged);
			// 
			// radioButtonTop
			// 
			resources.ApplyResources(this.radioButtonTop, "radioButtonTop");
			this.radioButtonTop.Name = "radioButtonTop";
			this.radioButtonTop.CheckedChanged += new System.EventHandler(this.radioButtonPosition_CheckedChanged);
			// 
			// radioButtonTopLeft
			// 
			resources.ApplyResources(this.radioButtonTopLeft, "radioButtonTopLeft");
			this.radioButtonTopLeft.Name = "radioButtonTopLeft";
			this.radioButtonTopLeft.CheckedChanged += new System.EventHandler(this.radioButtonPosition_CheckedChanged);
			// 
			// radioButtonAuto
			// 
			resources.ApplyResources(this.radioButtonAuto, "radioButtonAuto");
			this.radioButtonAuto.Name = "radioButtonAuto";
			this.radioButtonAuto.CheckedChanged += new System.EventHandler(this.radioButtonPosition_CheckedChanged);
			// 
			// comboBoxFormat
			// 
			this.comboBoxFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.comboBoxFormat, "comboBoxFormat");
			this.comboBoxFormat.Name = "comboBoxFormat";
			this.comboBoxFormat.SelectedIndexChanged += new System.EventHandler(this.comboBoxFormat_SelectedIndexChanged);
			// 
			// groupBoxFormat
			// 
			this.groupBoxFormat.Controls.Add(this.numericUpDownPrecision);
			this.groupBoxFormat.Controls.Add(this.comboBoxFormat);
			resources.ApplyResources(this.groupBoxFormat, "groupBoxFormat");
			this.groupBoxFormat.Name = "groupBoxFormat";
			this.groupBoxFormat.TabStop = false;
			// 
			// numericUpDownPrecision
			// 
			resources.ApplyResources(this.numericUpDownPrecision, "numericUpDownPrecision");
			this.numericUpDownPrecision.Maximum = new decimal(new int[] {
																			10,
																			0,
																			0,
																			0});
			this.numericUpDownPrecision.Name = "numericUpDownPrecision";
			this.numericUpDownPrecision.ValueChanged += new System.EventHandler(this.numericUpDownPrecision_ValueChanged);
			this.numericUpDownPrecision.Leave += new System.EventHandler(this.numericUpDownPrecision_Leave);
			this.numericUpDownPrecision.TextChanged += new System.EventHandler(this.numericUpDownPrecision_TextChanged);
			// 
			// groupBoxPosition2
			// 
			this.groupBoxPosition2.Controls.Add(this.comboBoxPosition);
			resources.ApplyResources(this.groupBoxPosition2, "groupBoxPosition2");
			this.groupBoxPosition2.Name = "groupBoxPosition2";
			this.groupBoxPosition2.TabStop = false;
			// 
			// comboBoxPosition
			// 
			this.comboBoxPosition.FormattingEnabled = true;
			resources.ApplyResources(this.comboBoxPosition, "comboBoxPosition");
			this.comboBoxPosition.Name = "comboBoxPosition";
			this.comboBoxPosition.SelectedIndexChanged += new System.EventHandler(this.comboBoxPosition_SelectedIndexChanged);
			// 
			// comboBoxBarLabelStyle
			// 
			this.comboBoxBarLabelStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.comboBoxBarLabelStyle, "comboBoxBarLabelStyle");
			this.comboBoxBarLabelStyle.Name = "comboBoxBarLabelStyle";
			// 
			// comboBoxPieLabelStyle
			// 
			this.comboBoxPieLabelStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.comboBoxPieLabelStyle, "comboBoxPieLabelStyle");
			this.comboBoxPieLabelStyle.Name = "comboBoxPieLabelStyle";
			// 
			// comboBoxFunnelPyramidLabelStyle
			// 
			this.comboBoxFunnelPyramidLabelStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.comboBoxFunnelPyramidLabelStyle, "comboBoxFunnelPyramidLabelStyle");
			this.comboBoxFunnelPyramidLabelStyle.Name = "comboBoxFunnelPyramidLabelStyle";
			// 
			// DataPointLabelsProperties
			// 
			this.Controls.Add(this.comboBoxFunnelPyramidLabelStyle);
			this.Controls.Add(this.comboBoxPieLabelStyle);
			this.Controls.Add(this.comboBoxBarLabelStyle);
			this.Controls.Add(this.groupBoxFormat);
			this.Controls.Add(this.groupBoxPosition);
			this.Controls.Add(this.groupBoxGeneric);
			this.Controls.Add(this.groupBoxSample);
			this.Controls.Add(this.groupBoxPosition2);
			this.Name = "DataPointLabelsProperties";
			resources.ApplyResources(this, "$this");
			this.groupBoxSample.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.chartSample)).EndInit();
			this.groupBoxGeneric.ResumeLayout(false);
			this.groupBoxGeneric.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownAngle)).EndInit();
			this.groupBoxPosition.ResumeLayout(false);
			this.groupBoxPosition.PerformLayout();
			this.groupBoxFormat.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownPrecision)).EndInit();
			this.groupBoxPosition2.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		#region Event Handlers

		/// <summary>
		/// Also called directly from SetContext to sync enabled states. Unchecking disables every
		/// label option, but it keeps their values, so they are still applied if flagged.
		/// </summary>
		private void checkBoxShowLabels_CheckedChanged(object sender, System.EventArgs e)
		{
            // Mark show labels as changed
            if (!this.loadingData)
            {
                this.showLabelsChanged = true;
            }

			// Enable\Disable all controls
			this.groupBoxPosition.Enabled = this.checkBoxShowLabels.Checked && this.supportPosition;
			// Both position group boxes follow the same rule: enabled only when labels are shown
			// and the series type has a position attribute.
			this.groupBoxPosition2.Enabled = this.checkBoxShowLabels.Checked && this.supportPosition;
			this.groupBoxFormat.Enabled = this.checkBoxShowLabels.Checked;
			this.groupBoxFormat.Enabled = this.checkBoxShowLabels.Checked;
			// The colour and font buttons, the angle box and their labels are usable only while
			// labels are shown.
			this.buttonColor.Enabled = this.checkBoxShowLabels.Checked;
			this.buttonFont.Enabled = this.checkBoxShowLabels.Checked;
			// Note that smart lables are disable if series type doesn't support it!
			this.checkBoxSmartLabels.Enabled = this.checkBoxShowLabels.Checked && this.seriesSupportsSmartLabels;
			this.numericUpDownAngle.Enabled = this.checkBoxShowLabels.Checked;
			this.labelAngle.Enabled = this.checkBoxShowLabels.Checked;
			this.labelFontColor.Enabled = this.checkBoxShowLabels.Checked;
			this.labelFont.Enabled = this.checkBoxShowLabels.Checked;

            // Update sample chart data point's label presentation
            foreach (Series series in this.chartSample.Series)
            {
                // Both preview series show their labels so that the effect of each option is
                // visible.
                series.ShowLabelAsValue = this.checkBoxShowLabels.Checked;
            }
		}

		/// <summary>
		/// Smart labels and a positive angle cannot be combined: this handler forces the angle to
		/// 0, and the angle handler unchecks smart labels for any angle above 0.
		/// </summary>
		private void checkBoxSmartLabels_CheckedChanged(object sender, System.EventArgs e)
		{
            // Mark smart labels as changes
            if (!this.loadingData)
            {
                this.smartLabelsChanged = true;
            }

			// If smart labels are checked than angle must be set to 0
            if (this.checkBoxSmartLabels.Checked)
            {
                // Changing the angle here raises the angle handler, so this also marks the angle
                // as changed when it was not already 0. Example: at 45°, checking smart labels
                // sets the angle to 0 and flags both properties.
                this.numericUpDownAngle.Value = 0;
            }

            // Update sample chart data points label position
            foreach (Series series in this.chartSample.Series)
            {
				// The preview shows smart-label placement immediately.
				series.SmartLabels.Enabled = this.checkBoxSmartLabels.Checked;
            }
		}

		/// <summary>
		/// Only positive angles clear smart labels; a negative angle such as -30 leaves the check
		/// box as it is.
		/// </summary>
		private void numericUpDownAngle_ValueChanged(object sender, System.EventArgs e)
		{
            // Mark angle as changed
            if (!this.loadingData)
            {
                this.angleChanged = true;
            }
			// No smart labels for angle > 0
			if(this.numericUpDownAngle.Value > 0)
				this.checkBoxSmartLabels.Checked = false;

            // Update sample chart with selected angle
            foreach (Series series in this.chartSample.Series)
            {
                // The decimal value is cast to an int for FontAngle.
                series.FontAngle = (int)(this.numericUpDownAngle.Value);
            }
		}

		/// <summary>
		/// Every radio button shares this handler. A change of selection raises it for the button
		/// being unchecked and for the one being checked, and both calls set the flag, but only the
		/// checked one changes the preview.
		/// </summary>
		private void radioButtonPosition_CheckedChanged(object sender, System.EventArgs e)
		{
            // Mark label position as changed
            if (!this.loadingData)
            {
                this.positionChanged = true;
            }

            // Update sample chart data point's label presentation
            if (((RadioButton)sender).Checked)
            {
                foreach (Series series in this.chartSample.Series)
                {
					// The Tag carries the attribute value set in SetContext, for example "Right"
					// for the middle-right button.
					string labelStyle = (string)((RadioButton)sender).Tag;

					// Auto removes the attribute instead of storing "Auto", so
					// ApplyChanges(Series) sees it as unset and deletes it from the target series
					// too.
					if(labelStyle == "Auto")
					{
						series.DeleteAttribute("LabelStyle");
					}
					else
					series["LabelStyle"] = labelStyle;
                }
            }
		}

		/// <summary>
		/// Attached to whichever enum combo is visible, and also called directly after the load
		/// code selects an item.
		/// </summary>
		private void comboBoxPosition_SelectedIndexChanged(object sender, System.EventArgs e)
		{
            // Mark label position as changed
            if (!this.loadingData)
            {
                this.positionChanged = true;
            }
			// Update sample chart data point's label presentation
			if(this.comboBoxLabelStylePosition != null)
			{
				foreach(Series series in this.chartSample.Series)
				{
					// The same value is stored in LabelStyleValue and written under the current
					// attribute name on both preview series; ApplyChanges(Series) later copies it
					// from the first preview series.
					this.LabelStyleValue = this.comboBoxLabelStylePosition.GetOriginalItem((string)this.comboBoxLabelStylePosition.SelectedItem);
					series[this.labelStyleAttributeName] = this.LabelStyleValue;
				}
			}
		}

		/// <summary>
		/// Also runs when the precision changes, so the preview format always combines the current
		/// letter and digits.
		/// </summary>
		private void comboBoxFormat_SelectedIndexChanged(object sender, System.EventArgs e)
		{
            // Mark point number format as changed
            if (!this.loadingData)
            {
                this.formatChanged = true;
            }

            // With no format selected, the preview format is left as it is.
            if (this.comboBoxFormat.SelectedIndex >= 0)
            {
                // General (index 3) disables the precision box, but its current value is still
                // appended, for example "G0".
                this.numericUpDownPrecision.Enabled = (this.comboBoxFormat.SelectedIndex != 3);

                // Format string
                string str;

                // Update sample chart data point's label presentation
                string[] format = { 
                                      "C",
                                      "E",
                                      "F",
                                      "G",
                                      "N",
                                      "P" };

                // The index selects the letter; this relies on the combo items keeping the order
                // set in the constructor.
                str = format[this.comboBoxFormat.SelectedIndex];

                // Append precission to the label format
                str = str + ((int)this.numericUpDownPrecision.Value).ToString();
                // Example: Currency with precision 2 gives "C2" on both preview series.
                foreach (Series series in this.chartSample.Series)
                {
                    series.LabelFormat = str;
                }
            }
		}

		/// <summary>
		/// A precision change rebuilds the format string through the format handler, which also
		/// sets formatChanged.
		/// </summary>
		private void numericUpDownPrecision_ValueChanged(object sender, System.EventArgs e)
		{
			this.comboBoxFormat_SelectedIndexChanged(sender,e);
		}

        /// <summary>
        /// Typing in the box counts as a format edit at once, because ValueChanged may only follow
        /// when the typed text is committed.
        /// </summary>
        private void numericUpDownPrecision_TextChanged(object sender, EventArgs e)
        {
            // Mark point number format as changed
            if (!this.loadingData)
            {
                this.formatChanged = true;
            }
        }

        /// <summary>
        /// When focus leaves after typing, the format is rebuilt so that the preview and the later
        /// apply use the typed precision.
        /// </summary>
        private void numericUpDownPrecision_Leave(object sender, EventArgs e)
        {
            // Mark point number format as changed
            if (!this.loadingData && this.formatChanged)
            {
                this.comboBoxFormat_SelectedIndexChanged(sender, e);
            }
        }
       
        /// <summary>
        /// Wired to the colour button. The colour is kept on the preview series, from where
        /// ApplyChanges(Series) copies it.
        /// </summary>
        private void buttonBackColor_Click(object sender, System.EventArgs e)
		{
			// The picker starts from the preview's current font colour.
			TranslucentColorPicker colorPickerDlg = new TranslucentColorPicker(this.chart);
			colorPickerDlg.color = this.chartSample.Series[0].FontColor;
			// The dialog is owned by the control two levels up, so this page must sit inside two
			// parent containers when the button is clicked.
			if( colorPickerDlg.ShowDialog( this.Parent.Parent ) == DialogResult.OK )
			{
				// The swatch label shows the chosen colour. Cancelling leaves the swatch, flag and
				// preview unchanged.
				this.labelColor.BackColor = colorPickerDlg.color;

                // Mark color as changed
                this.colorChanged = true;

                foreach (Series series in this.chartSample.Series)
                {
                    series.FontColor = colorPickerDlg.color;
                }
			}
		}

		/// <summary>
		/// The chosen font is stored on the preview series, from where ApplyChanges(Series) copies
		/// it.
		/// </summary>
		private void buttonFont_Click(object sender, System.EventArgs e)
		{
			// Only OK marks the font as changed; cancelling leaves everything as it was.
			if (fontDialog.ShowDialog(this) == DialogResult.OK)
			{
                // Mark font as changed
                this.fontChanged = true;

                // Both preview series get the same Font instance.
                foreach (Series series in this.chartSample.Series)
                {
                    series.Font = fontDialog.Font;
                }

            }
		}
		#endregion
	}
}
