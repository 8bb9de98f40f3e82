/*
 * Provides a property page that edits either the X-type or the Y-type axes of the objects in a
 * context array. It covers visibility, major and minor grids, interlacing, reversal, side margin,
 * label format, title text and title font. SetContext reads the first applicable axis into the
 * controls and into a one-area sample chart, with LoadingData suppressing change tracking. After
 * that, each control handler updates the sample axis and, unless data is loading, raises a changed
 * flag for its property. ApplyChanges then copies only the flagged properties from the sample axis
 * onto every applicable axis and clears the flags. XAxisMode decides which axes are collected and
 * shown, so it should be set before SetContext.
 */
namespace Dundas.Charting.WinControl.PropertyDialog
{
	using System;
	using App.ChartStyling;
	using System.Collections;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// Property page for the chart axes.
	/// </summary>
	internal class AxesProperties : System.Windows.Forms.UserControl,IPropertyPageControl
	{
        
        #region Private Memebers

		private System.Windows.Forms.GroupBox groupBoxFormat;
		private System.Windows.Forms.NumericUpDown numericUpDownPrecision;
		private Dundas.Charting.WinControl.PropertyDialog.LocaleComboBox comboBoxDateFormat;
		private System.Windows.Forms.FontDialog fontDialog;
		/// <summary>
		/// Alias for whichever of comboBoxNumericFormat or comboBoxDateFormat SetContext chooses
		/// from the axis value type. It is null until SetContext finds at least one applicable
		/// axis.
		/// </summary>
		private Dundas.Charting.WinControl.PropertyDialog.LocaleComboBox comboBoxFormat;
        /// <summary>
        /// Current title font, used to seed the font dialog. SetContext replaces it with the first
        /// axis's title font, and buttonFontSelect_Click replaces it with the font the user picks.
        /// </summary>
        private Font font = new Font(ChartPicture.GetDefaultFontFamilyName(), 8F);
		private System.Windows.Forms.Label labelTitleFont;

		private System.Windows.Forms.GroupBox groupBoxAxis;
		private System.Windows.Forms.CheckBox checkBoxReversed;
		private System.Windows.Forms.CheckBox checkBoxVisible;
		private System.Windows.Forms.CheckBox checkBoxMinorGrids;
		private System.Windows.Forms.CheckBox checkBoxMajorGrids;
		private System.Windows.Forms.CheckBox checkBoxSideMargin;
		private System.Windows.Forms.CheckBox checkBoxInterlacedSttrips;
		private System.Windows.Forms.TextBox textBoxTitle;
		private System.Windows.Forms.GroupBox groupBoxTitle;
		private System.Windows.Forms.GroupBox groupBoxSample;
        private Chart chartSample;
        /// <summary>
        /// SetContext stores the chart and the context, and GetApplicableAxes reads both to collect
        /// the axes that ApplyChanges writes to.
        /// </summary>
        private Chart chart = null;
        private System.Array context;
		private System.Windows.Forms.Button buttonFontSelect;
        /// <summary>
        /// Each of these flags is raised by its control handler only while loadingData is false.
        /// ApplyChanges copies just the flagged properties, so in a multi-axis selection the
        /// properties the user did not touch keep their own per-axis values.
        /// </summary>
        private bool visibleChanged = false;
        private bool marginChanged = false;
        private bool reversedChanged = false;
        private bool interlacedChanged = false;
        private bool majorGridChanged = false;
        private bool minorGridChanged = false;
        private bool formatChanged = false;
        private bool titleChanged = false;
        private bool fontChanged = false;
        /// <summary>
        /// Set in SetContext from the first axis's value type. It selects the date or numeric
        /// combo, its format code table and the parsing rules, and a date axis disables the
        /// precision box.
        /// </summary>
        private bool isDateAxis = false;
        /// <summary>
        /// While true, the handlers still update the sample axis but do not raise change flags, so
        /// values loaded from an axis are not treated as user edits.
        /// </summary>
        private bool loadingData = false;
		
		private LocaleComboBox comboBoxNumericFormat;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		#endregion

        #region Constructor Members
        /// <summary>
        /// Constructor.
        /// </summary>
        public AxesProperties()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Initialize formatting combo boxes
			this.comboBoxDateFormat.Items.Clear();
            // The order of these items defines the combo indices. It must match the date code
            // table in comboBoxFormat_SelectedIndexChanged and the first-letter parsing in
            // SetContext, where index 0 is chosen for 'd' through index 5 for 'Y'.
            this.comboBoxDateFormat.Items.Add(StringDecoder.Decode("ᒼᓑᓘᓛᓝᒉᒭᓊᓝᓎ"));
            this.comboBoxDateFormat.Items.Add(StringDecoder.Decode("ᒼᓑᓘᓛᓝᒉᒽᓒᓖᓎ"));
            this.comboBoxDateFormat.Items.Add(StringDecoder.Decode("ᒵᓘᓗᓐᒉᒽᓒᓖᓎ"));
            this.comboBoxDateFormat.Items.Add(StringDecoder.Decode("ᒰᓎᓗᓎᓛᓊᓕᒉᒭᓊᓝᓎᒘᒽᓒᓖᓎ"));
            this.comboBoxDateFormat.Items.Add(StringDecoder.Decode("ᒶᓘᓗᓝᓑᒉᒭᓊᓢ"));
            this.comboBoxDateFormat.Items.Add(StringDecoder.Decode("ᓂᓎᓊᓛᒉᒶᓘᓗᓝᓑ"));

			// The index order must match the numeric code table in
			// comboBoxFormat_SelectedIndexChanged and the parsing in SetContext, which maps C, E,
			// F, G, N and P to indices 0 to 5.
			this.comboBoxNumericFormat.Items.Clear();
            this.comboBoxNumericFormat.Items.Add(StringDecoder.Decode("ᒬᓞᓛᓛᓎᓗᓌᓢ"));
            this.comboBoxNumericFormat.Items.Add(StringDecoder.Decode("ᒼᓌᓒᓎᓗᓝᓒᓏᓒᓌ"));
            this.comboBoxNumericFormat.Items.Add(StringDecoder.Decode("ᒯᓒᓡᓎᓍᒖᓙᓘᓒᓗᓝ"));
            this.comboBoxNumericFormat.Items.Add(StringDecoder.Decode("ᒰᓎᓗᓎᓛᓊᓕ"));
            this.comboBoxNumericFormat.Items.Add(StringDecoder.Decode("ᒷᓞᓖᓋᓎᓛ"));
            this.comboBoxNumericFormat.Items.Add(StringDecoder.Decode("ᒹᓎᓛᓌᓎᓗᓝ"));
		}

        /// <summary>
        /// Gets a sample axis based on the axis mode.
        /// </summary>
        /// <returns></returns>
        private Axis GetSampleAxis()
        {
			// The sample chart has the single chart area built in InitializeComponent, so index 0
			// is the only area. Every handler writes to the axis returned here.
			if (this.XAxisMode) {
				return this.chartSample.ChartAreas[0].AxisX;
			}
			return this.chartSample.ChartAreas[0].AxisY;
        }

        /// <summary>
        /// Builds an array list of all axes based on the context.
        /// </summary>
        /// <returns></returns>
        private ArrayList GetApplicableAxes()
        {
            // The list can contain the same axis more than once, for example when the context
            // holds both a Chart and that chart's ChartArea.
            ArrayList list = new ArrayList();
            foreach (object obj2 in this.context) {
                // Null and Chart entries skip this branch and reach the loop below, which adds one
                // axis per chart area.
                if ((obj2 != null) && !(obj2 is Chart)) {
                    // A ChartArea entry contributes only its primary axis (AxisX or AxisY), never
                    // the secondary one.
                    if (obj2 is ChartArea) {
                        if (this.XAxisMode) {
							list.Add(((ChartArea)obj2).AxisX);
                        } else {
							list.Add(((ChartArea)obj2).AxisY);
                        }
                    } else if ((obj2 is Axis) || (obj2 is Grid)) {
                        Axis axis = null;
                        if (obj2 is Axis) {
                            axis = (Axis) obj2;
                        } else {
                            // A Grid entry stands for the axis that owns it.
                            axis = ((Grid) obj2).axis;
                        }
                        // For directly selected axes, X mode accepts both X and X2, and Y mode
                        // accepts Y and Y2.
                        if (this.XAxisMode && ((axis._axisName == AxisName.X) || (axis._axisName == AxisName.X2))) {
                            list.Add(axis);
                        }
                        if (!this.XAxisMode && ((axis._axisName == AxisName.Y) || (axis._axisName == AxisName.Y2))) {
                            list.Add(axis);
                        }
                    }
                    continue;
                }
                // Example: a context of { chart } whose chart has two areas, in X mode, yields
                // [area1.AxisX, area2.AxisX].
                foreach (ChartArea area in this.chart.ChartAreas) {
                    if (this.XAxisMode) {
                        list.Add(area.AxisX);
                        continue;
                    }
                    list.Add(area.AxisY);
                }
            }
            return list;
        }

        /// <summary>
        /// Checks if given sieres has a given axis.
        /// </summary>
        /// <param name="series"></param>
        /// <param name="xAxis"></param>
        /// <returns></returns>
        private static bool SeriesUseAxis(Series series, bool xAxis)
        {
            // These chart types are drawn without axes, so their series use neither X nor Y.
            if (((series.Type == SeriesChartType.Doughnut) || (series.Type == SeriesChartType.Pie)) || ((series.Type == SeriesChartType.Funnel) || (series.Type == SeriesChartType.Pyramid)))
            {
                return false;
            }
            // A Radar series uses its Y axis but not its X axis.
            if ((series.Type == SeriesChartType.Radar) && xAxis)
            {
                return false;
            }
            return true;
        }

        #endregion

        #region Public Non-Static Members

        public void ApplyChanges()
        {
            // All target axes are gathered again from the stored context, using the current
            // XAxisMode.
            ArrayList applicableAxes = this.GetApplicableAxes();

            foreach (Axis axis in applicableAxes)
            {
                if (this.visibleChanged) {
                    // Each value is read back from the sample axis, which the handlers keep in
                    // step with the controls. The sample therefore serves as the single source for
                    // the new settings.
                    axis.Enabled = this.GetSampleAxis().Enabled;
                }
                if (this.marginChanged) {
                    axis.Margin = this.GetSampleAxis().Margin;
                }
                if (this.reversedChanged) {
                    axis.Reverse = this.GetSampleAxis().Reverse;
                }
                if (this.interlacedChanged) {
                    axis.Interlaced = this.GetSampleAxis().Interlaced;
                }
                if (this.majorGridChanged) {
                    axis.MajorGrid.Enabled = this.GetSampleAxis().MajorGrid.Enabled;
                }
                if (this.minorGridChanged) {
                    axis.MinorGrid.Enabled = this.GetSampleAxis().MinorGrid.Enabled;
                }
                if (this.formatChanged) {
                    axis.LabelStyle.Format = this.GetSampleAxis().LabelStyle.Format;
                }
                if (this.titleChanged)
                {                    
                    // Apply title changes                    
                    axis.Title = this.GetSampleAxis().Title;
                }
                if (this.fontChanged) {
                    // The font is cloned so that each target axis gets its own Font instance
                    // rather than sharing the sample's.
                    axis.TitleFont = (Font)this.GetSampleAxis().TitleFont.Clone();
                }
            }
            // The flags are cleared even when no axes were found. A later ApplyChanges with no new
            // edits then changes nothing.
            this.visibleChanged = false;
            this.marginChanged = false;
            this.reversedChanged  = false;
            this.interlacedChanged  = false;
            this.majorGridChanged  = false;
            this.minorGridChanged  = false;
            this.formatChanged  = false;
            this.titleChanged  = false;
            this.fontChanged  = false;
        }
		#endregion
        
        #region IPropertyPageControl Members

            /// <summary>
            /// Checks if the context is supported by certain axis.
            /// </summary>
            /// <param name="chart"></param>
            /// <param name="context"></param>
            /// <param name="xAxis"></param>
            /// <returns></returns>
        public static bool IsContextSupported(Chart chart, object[] context, bool xAxis)
        {
            // Check all context items
            foreach (object obj2 in context) {
                // For a Chart or null entry, only the chart's first series is tested. A chart with
                // no series does not count as supported through this entry.
                if ((obj2 == null) || (obj2 is Chart)) {
                    if ((chart.Series.Count > 0) && SeriesUseAxis(chart.Series[0], xAxis)) {
                        return true;
                    }
                } else if (obj2 is ChartArea) {
                    foreach (Series series in chart.Series) {
                        // Series are matched to the area by the area's name.
                        if ((series.ChartArea == ((ChartArea) obj2).Name) && SeriesUseAxis(series, xAxis)) {
                            return true;
                        }
                    }
                } else if ((obj2 is Axis) || (obj2 is Grid)) {
                    Axis axis = null;
                    if (obj2 is Axis) {
                        axis = (Axis) obj2;
                    } else {
                        axis = ((Grid) obj2).axis;
                    }
                    if (xAxis && ((axis._axisName == AxisName.X) || (axis._axisName == AxisName.X2))) {
                        return true;
                    }
                    if (!xAxis && ((axis._axisName == AxisName.Y) || (axis._axisName == AxisName.Y2))) {
                        return true;
                    }
                }
            }
            // Reached when no entry matched, including the case of an empty context.
            return false;
        }

        /// <summary>
        /// Sets the control context. 
        /// 
        /// The context is an array of objects for which properties need to be set. These can be Chart, ChartArea, Axis, or Grid.
        /// </summary>
        /// <param name="parentForm">Parent property dialog.</param>
        /// <param name="chart">Chart object.</param>
        /// <param name="context">Object to be modified.</param>
        public void SetContext(PropertyDialogForm parentForm, Chart chart, object[] context)
        {
            this.chart = chart;
            this.context = context;
            // Only the axis being edited is shown on the sample chart; the other primary axis is
            // hidden.
            this.chartSample.ChartAreas[0].AxisX.Enabled = this.XAxisMode ? AxisEnabled.Auto : AxisEnabled.False;
            this.chartSample.ChartAreas[0].AxisY.Enabled = !this.XAxisMode ? AxisEnabled.Auto : AxisEnabled.False;
            ArrayList applicableAxes = this.GetApplicableAxes();

            // Get reference to the first axis
            if (applicableAxes.Count > 0)
            {
                // When several axes apply, the controls show the first one's values. The others
                // are changed only for properties the user edits.
                Axis axis = (Axis)applicableAxes[0];

                // Set check boxes and text to match an axis
                this.LoadingData = true;
                // Setting Checked raises the CheckedChanged handlers. These update the sample
                // axis, but because LoadingData is true they do not raise change flags.
                this.checkBoxVisible.Checked = axis.Enabled == AxisEnabled.False ? false : true;
                this.checkBoxMajorGrids.Checked = axis.MajorGrid.Enabled;
                this.checkBoxMinorGrids.Checked = axis.MinorGrid.Enabled;
                this.checkBoxInterlacedSttrips.Checked = axis.Interlaced;
                this.checkBoxReversed.Checked = axis.Reverse;
                this.checkBoxSideMargin.Checked = axis.Margin;
                this.textBoxTitle.Text = axis.Title;
                this.font = axis.TitleFont;

                // Check if its a date axis based on the axis type
                this.isDateAxis = false;
                // Date, Time and DateTime value types switch the page to the date format list.
                // Every other type uses the numeric list.
                ChartValueTypes axisType = axis.GetAxisValuesType();
                if(axisType==ChartValueTypes.Date || axisType==ChartValueTypes.Time ||  axisType==ChartValueTypes.DateTime)
                {
                    this.isDateAxis = true;
                }

                // Allows to set precision for the numeric type formating
                this.numericUpDownPrecision.Enabled = !this.isDateAxis;

                // Based on the axis type displays Numeric or DateTime format combo boxes.
                string format = axis.LabelStyle.Format;
                // Both combos are hidden first, and then only the one matching the axis type is
                // shown.
                this.comboBoxNumericFormat.Visible = false;
                this.comboBoxDateFormat.Visible = false;
                if (!this.isDateAxis)
                {
                    this.comboBoxFormat = this.comboBoxNumericFormat;
                }
                else
                {
                    this.comboBoxFormat = this.comboBoxDateFormat;
                }
                this.comboBoxFormat.Visible = true;
                // The combo's selection change is hooked here rather than in InitializeComponent,
                // because which combo is active is only known at this point.
                this.comboBoxFormat.SelectedIndexChanged += new EventHandler(this.comboBoxFormat_SelectedIndexChanged);

                // Parse current axis format
                if (format.Length > 0 && format.Length <= 3)
                {
                    // Only formats of one to three characters are parsed. The first letter picks
                    // the combo entry and any remaining digits give the precision, so "N2" selects
                    // index 4 with precision 2.
                    if (!this.isDateAxis) {
                        if (format[0] == 'C') {
                            this.comboBoxFormat.SelectedIndex = 0;
                        } else if (format[0] == 'E') {
                            this.comboBoxFormat.SelectedIndex = 1;
                        } else if (format[0] == 'F') {
                            this.comboBoxFormat.SelectedIndex = 2;
                        } else if (format[0] == 'G') {
                            this.comboBoxFormat.SelectedIndex = 3;
                        } else if (format[0] == 'N') {
                            this.comboBoxFormat.SelectedIndex = 4;
                        } else if (format[0] == 'P') {
                            this.comboBoxFormat.SelectedIndex = 5;
                        } else {
                            this.comboBoxFormat.SelectedIndex = -1;
                        }
                        if (this.comboBoxFormat.SelectedIndex != -1)
                        {
                            try {
                                // Any parse or range failure is swallowed and the precision is
                                // left unchanged. Examples are "C" (empty suffix), "Nx" and "C11",
                                // which exceeds the Maximum of 10.
                                this.numericUpDownPrecision.Value = int.Parse(format.Substring(1));
                            } catch {
                            }
                        }
                    }
                    else {
                        // Date formats map by first letter only; a date axis has no precision.
                        if (format[0] == 'd') {
                            this.comboBoxFormat.SelectedIndex = 0;
                        } else if (format[0] == 't') {
                            this.comboBoxFormat.SelectedIndex = 1;
                        } else if (format[0] == 'T') {
                            this.comboBoxFormat.SelectedIndex = 2;
                        } else if (format[0] == 'g') {
                            this.comboBoxFormat.SelectedIndex = 3;
                        } else if (format[0] == 'M') {
                            this.comboBoxFormat.SelectedIndex = 4;
                        } else if (format[0] == 'Y') {
                            this.comboBoxFormat.SelectedIndex = 5;
                        } else {
                            this.comboBoxFormat.SelectedIndex = -1;
                        }
                    }
                }
                else
                {
                    // An empty format, or one longer than three characters such as a custom
                    // pattern, leaves nothing selected and resets precision to 0.
                    this.comboBoxFormat.SelectedIndex = -1;
                    this.numericUpDownPrecision.Value = 0;
                }

                // Prepare sample chart and apply series type
                parentForm.PrepareSampleChart(this.chart, this.chartSample);
                string type = parentForm.GetChartSeriesType();
                foreach (Series series in this.chartSample.Series) {
                    series.ChartType = type;
                }
                // Update sample's axis
                this.checkBoxVisible_CheckedChanged(null, EventArgs.Empty);
                this.checkBoxMajorGrids_CheckedChanged(null, EventArgs.Empty);
                this.checkBoxMinorGrids_CheckedChanged(null, EventArgs.Empty);
                this.checkBoxInterlacedSttrips_CheckedChanged(null, EventArgs.Empty);
                this.checkBoxReversed_CheckedChanged(null, EventArgs.Empty);
                this.checkBoxSideMargin_CheckedChanged(null, EventArgs.Empty);
                this.comboBoxFormat_SelectedIndexChanged(null, EventArgs.Empty);
                this.textBoxTitle_TextChanged(null, EventArgs.Empty);
				// The sample gets a clone, so later font edits on the sample do not touch the real
				// axis's Font object.
				this.GetSampleAxis().TitleFont = (Font)axis.TitleFont.Clone();
                // Allow to generate events
				this.loadingData = false;
            }

        }

        /// <summary>
        /// Gets or sets the LoadingData flag. While it is TRUE, control changes
        /// are not marked as property changes.
        /// </summary>
        public bool LoadingData
        {
            set
            {
                // When set, this controls whether handler calls count as user edits. SetContext
                // sets it to true before filling the controls.
                this.loadingData = value;
            }
            get
            {
                return this.loadingData;
            }
        }

        /// <summary>
        /// Called when a new item is selected in the properties tree.
        /// </summary>
        /// <param name="parentForm">Parent property dialog.</param>
        public void PropertiesSelected(PropertyDialogForm parentForm)
        {
            // Temporary disable property changes
            this.loadingData = true;

            // Update sample's chart type
            string chartType = parentForm.GetChartSeriesType();
            // Every sample series takes the type chosen in the parent dialog, so the preview
            // reflects it.
            foreach (Series series in this.chartSample.Series)
            {
				series.ChartType = chartType;
			}
            

            // Enable or disable control
            bool enabled = true;
            // Chart types drawn without axes disable the whole page.
            if (chartType == SeriesChartType.Doughnut.ToString() ||
                chartType == SeriesChartType.Pie.ToString() ||
                chartType == SeriesChartType.Funnel.ToString() ||
                chartType == SeriesChartType.Pyramid.ToString())
            {
                enabled = false;
            }
            else if (chartType == SeriesChartType.Radar.ToString() ||
                     chartType == SeriesChartType.Rose.ToString())
            {
                // For Radar and Rose, only the X-axis page is disabled; the Y-axis page stays
                // usable.
                if (this.XAxisMode)
                {
                    enabled = false;
                }
            }

            this.Enabled = enabled;

            // Setup properties for the current context
            this.checkBoxVisible_CheckedChanged(null, EventArgs.Empty);
            this.checkBoxMajorGrids_CheckedChanged(null, EventArgs.Empty);
            this.checkBoxMinorGrids_CheckedChanged(null, EventArgs.Empty);
            this.checkBoxInterlacedSttrips_CheckedChanged(null, EventArgs.Empty);
            this.checkBoxReversed_CheckedChanged(null, EventArgs.Empty);
            this.checkBoxSideMargin_CheckedChanged(null, EventArgs.Empty);
			// The format handler is skipped when no format combo is active yet, because SetContext
			// only assigns one when it finds an axis.
			if (this.comboBoxFormat != null)
			{
                this.comboBoxFormat_SelectedIndexChanged(null, EventArgs.Empty);
			}
			this.textBoxTitle_TextChanged(null, EventArgs.Empty);
            
            // Enable property changes
			this.loadingData = false;
        }
        #endregion

        #region Private x Methods
		/// <summary>
		/// Gets or sets if this dialog is for the Xaxis (true) or the Y axis (false).
		/// </summary>
		internal bool XAxisMode = true;
        #endregion

        #region Event Handlers

        /// <summary>
        /// Called when visibility check box is checked or unchecked.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBoxVisible_CheckedChanged(object sender, System.EventArgs e)
        {
            // This same pattern repeats in each handler: raise the flag only for user edits, then
            // always update the sample axis.
            if (!this.loadingData)
            {
                // flag is set only if it is not loading data
                this.visibleChanged = true;
            }
            // A checked box maps to Auto rather than forcing the axis on, matching how SetContext
            // enables the sample axis.
            this.GetSampleAxis().Enabled = (this.checkBoxVisible.Checked ? AxisEnabled.Auto : AxisEnabled.False);
        }

        /// <summary>
        /// Called when major grid check box is checked or unchecked.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBoxMajorGrids_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!this.loadingData)
            {
                // flag is set only if it is not loading data
                this.majorGridChanged = true;
            }

            // Update sample's chart axis
            this.GetSampleAxis().MajorGrid.Enabled = this.checkBoxMajorGrids.Checked;
        }

        /// <summary>
        /// Called when minor grid check box is checked or unchecked.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBoxMinorGrids_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!this.loadingData)
            {
                // flag is set only if it is not loading data
                this.minorGridChanged = true;
            }

            // Update sample's chart axis
            this.GetSampleAxis().MinorGrid.Enabled = this.checkBoxMinorGrids.Checked;
        }

        /// <summary>
        /// Called when interlaced strips check box is checked or unchecked.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBoxInterlacedSttrips_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!this.loadingData)
            {
                // flag is set only if it is not loading data
                this.interlacedChanged = true;
            }

            // Update sample's chart axis
            this.GetSampleAxis().Interlaced = this.checkBoxInterlacedSttrips.Checked;
        }

        /// <summary>
        /// Called when reverse check box is checked or unchecked.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBoxReversed_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!this.loadingData)
            {
                // flag is set only if it is not loading data
                this.reversedChanged = true;
            }

            // Update sample's chart axis
            this.GetSampleAxis().Reverse = this.checkBoxReversed.Checked;
        }

        /// <summary>
        /// Called when side margin check box is checked or unchecked.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBoxSideMargin_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!this.loadingData)
            {
                // flag is set only if it is not loading data
                this.marginChanged = true;
            }

            // Update sample's chart axis
            this.GetSampleAxis().Margin = this.checkBoxSideMargin.Checked;
        }

        /// <summary>
        /// Called when text in the Title text box has changed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBoxTitle_TextChanged(object sender, System.EventArgs e)
        {
            if (!this.loadingData)
            {
                // flag is set only if it is not loading data
                this.titleChanged = true;
            }

            // Update sample's chart axis title
            this.GetSampleAxis().Title = this.textBoxTitle.Text;
        }

        /// <summary>
        /// Called when a new item is selected in the format combo box.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxFormat_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!this.loadingData)
            {
                // flag is set only if it is not loading data
                this.formatChanged = true;
            }

            // Disable precision up-down controls for the dates and the general format
            this.numericUpDownPrecision.Enabled = !this.isDateAxis && this.comboBoxFormat.SelectedIndex != 3;

            // Update sample's chart axis format
            if (this.comboBoxFormat.SelectedIndex >= 0)
            {
                // The precision box stays enabled only for numeric formats other than index 3, the
                // entry that SetContext picks for a leading 'G'.
                string format;

                // Get format code
                if (!this.isDateAxis)
                {
                    // These codes are looked up by the combo's selected index, so their order must
                    // stay aligned with the numeric items added in the constructor.
                    string[] formatCodes = new string[] {StringDecoder.Decode("ᒬ"),StringDecoder.Decode("ᒮ"),StringDecoder.Decode("ᒯ"),StringDecoder.Decode("ᒰ"),StringDecoder.Decode("ᒷ"),StringDecoder.Decode("ᒹ")};
                    format = formatCodes[this.comboBoxFormat.SelectedIndex];
                    // Add precision to the format code
                    if (this.numericUpDownPrecision.Enabled)
                    {
                        // The precision, an integer from 0 to 10, is appended after the code
                        // letter.
                        format = format + ((int)this.numericUpDownPrecision.Value).ToString();
                    }
                }
                else {
                    // The date codes are indexed the same way and carry no precision.
                    string[] formatCodes = new string[] {StringDecoder.Decode("ᓍ"),StringDecoder.Decode("ᓝ"),StringDecoder.Decode("ᒽ"),StringDecoder.Decode("ᓐ"),StringDecoder.Decode("ᒶ"),StringDecoder.Decode("ᓂ")};
                    format = formatCodes[this.comboBoxFormat.SelectedIndex];
                }

                // Apply format switch
                this.GetSampleAxis().LabelStyle.Format = format;
            }
        }

        /// <summary>
        /// Called after the value of the numeric up-down control has changed.
        /// 
        /// Updates the sample's format
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void numericUpDownPrecision_ValueChanged(object sender, System.EventArgs e)
		{
			// Changing the value re-runs the format handler. This raises formatChanged outside
			// loading and rebuilds the sample's label format.
			this.comboBoxFormat_SelectedIndexChanged(sender,e);
		}

        /// <summary>
        /// Called after the text of the numeric up-down control has changed.
        /// 
        /// Sets the format changed flag.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void numericUpDownPrecision_TextChanged(object sender, System.EventArgs e)
		{
            // Typing in the box only marks the format as changed. The sample is refreshed when
            // focus leaves the control.
            if (!this.loadingData)
            {
                // flag is set only if it is not loading data
                this.formatChanged = true;
            }
		}

        /// <summary>
        /// Called when the up-down control loses focus.
        /// 
        /// Updates the sample's format.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void numericUpDownPrecision_Leave(object sender, System.EventArgs e)
		{
            // The sample format is rebuilt on leave only after a non-loading change was flagged.
            if (!this.loadingData && this.formatChanged)
            {
                this.comboBoxFormat_SelectedIndexChanged(sender, e);
            }
		}

        /// <summary>
        /// Called when pressed the font button.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonFontSelect_Click(object sender, System.EventArgs e)
        {
            // The dialog opens on the current title font, either the one loaded from the axis or
            // the last one chosen.
            this.fontDialog.Font = this.font;
            // The dialog's owner is the grandparent control, so the page must be nested at least
            // two levels deep when the button is clicked.
            if (this.fontDialog.ShowDialog(this.Parent.Parent) == DialogResult.OK)
            {
                this.font = this.fontDialog.Font;
                // Set chnaged flag
                this.fontChanged = true;

                // The chosen font goes to the sample axis, and ApplyChanges later clones it onto
                // each target axis. Unlike the other handlers, this flag is raised without
                // checking loadingData.
                this.GetSampleAxis().TitleFont = this.fontDialog.Font;
            }
        }
        #endregion

        #region Clean-Up Code

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer-created components are released only on an explicit dispose, not during
			// finalization.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        #endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AxesProperties));
            Dundas.Charting.WinControl.ChartArea chartArea1 = new Dundas.Charting.WinControl.ChartArea();
            Dundas.Charting.WinControl.Legend legend1 = new Dundas.Charting.WinControl.Legend();
            Dundas.Charting.WinControl.Series series1 = new Dundas.Charting.WinControl.Series();
            Dundas.Charting.WinControl.Series series2 = new Dundas.Charting.WinControl.Series();
            this.groupBoxAxis = new System.Windows.Forms.GroupBox();
            this.checkBoxReversed = new System.Windows.Forms.CheckBox();
            this.checkBoxVisible = new System.Windows.Forms.CheckBox();
            this.checkBoxMinorGrids = new System.Windows.Forms.CheckBox();
            this.checkBoxMajorGrids = new System.Windows.Forms.CheckBox();
            this.checkBoxSideMargin = new System.Windows.Forms.CheckBox();
            this.checkBoxInterlacedSttrips = new System.Windows.Forms.CheckBox();
            this.textBoxTitle = new System.Windows.Forms.TextBox();
            this.groupBoxFormat = new System.Windows.Forms.GroupBox();
            this.comboBoxNumericFormat = new Dundas.Charting.WinControl.PropertyDialog.LocaleComboBox();
            this.comboBoxDateFormat = new Dundas.Charting.WinControl.PropertyDialog.LocaleComboBox();
            this.numericUpDownPrecision = new System.Windows.Forms.NumericUpDown();
            this.groupBoxTitle = new System.Windows.Forms.GroupBox();
            this.labelTitleFont = new System.Windows.Forms.Label();
            this.fontDialog = new System.Windows.Forms.FontDialog();
            this.groupBoxSample = new System.Windows.Forms.GroupBox();
            this.chartSample = new Dundas.Charting.WinControl.Chart();
            this.buttonFontSelect = new System.Windows.Forms.Button();
            this.groupBoxAxis.SuspendLayout();
            this.groupBoxFormat.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPrecision)).BeginInit();
            this.groupBoxTitle.SuspendLayout();
            this.groupBoxSample.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartSample)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxAxis
            // 
            this.groupBoxAxis.Controls.Add(this.checkBoxReversed);
            this.groupBoxAxis.Controls.Add(this.checkBoxVisible);
            this.groupBoxAxis.Controls.Add(this.checkBoxMinorGrids);
            this.groupBoxAxis.Controls.Add(this.checkBoxMajorGrids);
            this.groupBoxAxis.Controls.Add(this.checkBoxSideMargin);
            this.groupBoxAxis.Controls.Add(this.checkBoxInterlacedSttrips);
            resources.ApplyResources(this.groupBoxAxis, StringDecoder.Decode("ᓐᓛᓘᓞᓙᒫᓘᓡᒪᓡᓒᓜ"));
            this.groupBoxAxis.Name = StringDecoder.Decode("ᓐᓛᓘᓞᓙᒫᓘᓡᒪᓡᓒᓜ");
            this.groupBoxAxis.TabStop = false;
            // 
            // checkBoxReversed
            // 
            resources.ApplyResources(this.checkBoxReversed, StringDecoder.Decode("ᓌᓑᓎᓌᓔᒫᓘᓡᒻᓎᓟᓎᓛᓜᓎᓍ"));
            this.checkBoxReversed.Name = StringDecoder.Decode("ᓌᓑᓎᓌᓔᒫᓘᓡᒻᓎᓟᓎᓛᓜᓎᓍ");
            this.checkBoxReversed.CheckedChanged += new System.EventHandler(this.checkBoxReversed_CheckedChanged);
            // 
            // checkBoxVisible
            // 
            resources.ApplyResources(this.checkBoxVisible, StringDecoder.Decode("ᓌᓑᓎᓌᓔᒫᓘᓡᒿᓒᓜᓒᓋᓕᓎ"));
            this.checkBoxVisible.Name = StringDecoder.Decode("ᓌᓑᓎᓌᓔᒫᓘᓡᒿᓒᓜᓒᓋᓕᓎ");
            this.checkBoxVisible.CheckedChanged += new System.EventHandler(this.checkBoxVisible_CheckedChanged);
            // 
            // checkBoxMinorGrids
            // 
            resources.ApplyResources(this.checkBoxMinorGrids, StringDecoder.Decode("ᓌᓑᓎᓌᓔᒫᓘᓡᒶᓒᓗᓘᓛᒰᓛᓒᓍᓜ"));
            this.checkBoxMinorGrids.Name = StringDecoder.Decode("ᓌᓑᓎᓌᓔᒫᓘᓡᒶᓒᓗᓘᓛᒰᓛᓒᓍᓜ");
            this.checkBoxMinorGrids.CheckedChanged += new System.EventHandler(this.checkBoxMinorGrids_CheckedChanged);
            // 
            // checkBoxMajorGrids
            // 
            resources.ApplyResources(this.checkBoxMajorGrids, StringDecoder.Decode("ᓌᓑᓎᓌᓔᒫᓘᓡᒶᓊᓓᓘᓛᒰᓛᓒᓍᓜ"));
            this.checkBoxMajorGrids.Name = StringDecoder.Decode("ᓌᓑᓎᓌᓔᒫᓘᓡᒶᓊᓓᓘᓛᒰᓛᓒᓍᓜ");
            this.checkBoxMajorGrids.CheckedChanged += new System.EventHandler(this.checkBoxMajorGrids_CheckedChanged);
            // 
            // checkBoxSideMargin
            // 
            resources.ApplyResources(this.checkBoxSideMargin, StringDecoder.Decode("ᓌᓑᓎᓌᓔᒫᓘᓡᒼᓒᓍᓎᒶᓊᓛᓐᓒᓗ"));
            this.checkBoxSideMargin.Name = StringDecoder.Decode("ᓌᓑᓎᓌᓔᒫᓘᓡᒼᓒᓍᓎᒶᓊᓛᓐᓒᓗ");
            this.checkBoxSideMargin.CheckedChanged += new System.EventHandler(this.checkBoxSideMargin_CheckedChanged);
            // 
            // checkBoxInterlacedSttrips
            // 
            resources.ApplyResources(this.checkBoxInterlacedSttrips, StringDecoder.Decode("ᓌᓑᓎᓌᓔᒫᓘᓡᒲᓗᓝᓎᓛᓕᓊᓌᓎᓍᒼᓝᓝᓛᓒᓙᓜ"));
            this.checkBoxInterlacedSttrips.Name = StringDecoder.Decode("ᓌᓑᓎᓌᓔᒫᓘᓡᒲᓗᓝᓎᓛᓕᓊᓌᓎᓍᒼᓝᓝᓛᓒᓙᓜ");
            this.checkBoxInterlacedSttrips.CheckedChanged += new System.EventHandler(this.checkBoxInterlacedSttrips_CheckedChanged);
            // 
            // textBoxTitle
            // 
            resources.ApplyResources(this.textBoxTitle, StringDecoder.Decode("ᓝᓎᓡᓝᒫᓘᓡᒽᓒᓝᓕᓎ"));
            this.textBoxTitle.Name = StringDecoder.Decode("ᓝᓎᓡᓝᒫᓘᓡᒽᓒᓝᓕᓎ");
            this.textBoxTitle.TextChanged += new System.EventHandler(this.textBoxTitle_TextChanged);
            // 
            // groupBoxFormat
            // 
            this.groupBoxFormat.Controls.Add(this.comboBoxNumericFormat);
            this.groupBoxFormat.Controls.Add(this.comboBoxDateFormat);
            this.groupBoxFormat.Controls.Add(this.numericUpDownPrecision);
            resources.ApplyResources(this.groupBoxFormat, StringDecoder.Decode("ᓐᓛᓘᓞᓙᒫᓘᓡᒯᓘᓛᓖᓊᓝ"));
            this.groupBoxFormat.Name = StringDecoder.Decode("ᓐᓛᓘᓞᓙᒫᓘᓡᒯᓘᓛᓖᓊᓝ");
            this.groupBoxFormat.TabStop = false;
            // 
            // comboBoxNumericFormat
            // 
            this.comboBoxNumericFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxNumericFormat, StringDecoder.Decode("ᓌᓘᓖᓋᓘᒫᓘᓡᒷᓞᓖᓎᓛᓒᓌᒯᓘᓛᓖᓊᓝ"));
            this.comboBoxNumericFormat.Name = StringDecoder.Decode("ᓌᓘᓖᓋᓘᒫᓘᓡᒷᓞᓖᓎᓛᓒᓌᒯᓘᓛᓖᓊᓝ");
            // 
            // comboBoxDateFormat
            // 
            this.comboBoxDateFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxDateFormat, StringDecoder.Decode("ᓌᓘᓖᓋᓘᒫᓘᓡᒭᓊᓝᓎᒯᓘᓛᓖᓊᓝ"));
            this.comboBoxDateFormat.Name = StringDecoder.Decode("ᓌᓘᓖᓋᓘᒫᓘᓡᒭᓊᓝᓎᒯᓘᓛᓖᓊᓝ");
            // 
            // numericUpDownPrecision
            // 
            resources.ApplyResources(this.numericUpDownPrecision, StringDecoder.Decode("ᓗᓞᓖᓎᓛᓒᓌᒾᓙᒭᓘᓠᓗᒹᓛᓎᓌᓒᓜᓒᓘᓗ"));
            this.numericUpDownPrecision.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownPrecision.Name = StringDecoder.Decode("ᓗᓞᓖᓎᓛᓒᓌᒾᓙᒭᓘᓠᓗᒹᓛᓎᓌᓒᓜᓒᓘᓗ");
            this.numericUpDownPrecision.ValueChanged += new System.EventHandler(this.numericUpDownPrecision_ValueChanged);
            this.numericUpDownPrecision.Leave += new System.EventHandler(this.numericUpDownPrecision_Leave);
            this.numericUpDownPrecision.TextChanged += new System.EventHandler(this.numericUpDownPrecision_TextChanged);
            // 
            // groupBoxTitle
            // 
            this.groupBoxTitle.Controls.Add(this.labelTitleFont);
            this.groupBoxTitle.Controls.Add(this.textBoxTitle);
            resources.ApplyResources(this.groupBoxTitle, StringDecoder.Decode("ᓐᓛᓘᓞᓙᒫᓘᓡᒽᓒᓝᓕᓎ"));
            this.groupBoxTitle.Name = StringDecoder.Decode("ᓐᓛᓘᓞᓙᒫᓘᓡᒽᓒᓝᓕᓎ");
            this.groupBoxTitle.TabStop = false;
            // 
            // labelTitleFont
            // 
            resources.ApplyResources(this.labelTitleFont, StringDecoder.Decode("ᓕᓊᓋᓎᓕᒽᓒᓝᓕᓎᒯᓘᓗᓝ"));
            this.labelTitleFont.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒽᓒᓝᓕᓎᒯᓘᓗᓝ");
            // 
            // fontDialog
            // 
            this.fontDialog.ShowColor = true;
            // 
            // groupBoxSample
            // 
            this.groupBoxSample.Controls.Add(this.chartSample);
            resources.ApplyResources(this.groupBoxSample, StringDecoder.Decode("ᓐᓛᓘᓞᓙᒫᓘᓡᒼᓊᓖᓙᓕᓎ"));
            this.groupBoxSample.Name = StringDecoder.Decode("ᓐᓛᓘᓞᓙᒫᓘᓡᒼᓊᓖᓙᓕᓎ");
            this.groupBoxSample.TabStop = false;
            // 
            // chartSample
            // 
            this.chartSample.BackColor = System.Drawing.SystemColors.Control;
            chartArea1.Area3DStyle.Light = Dundas.Charting.WinControl.LightStyle.Realistic;
            chartArea1.Area3DStyle.WallWidth = 4;
            chartArea1.AxisX.LabelStyle.Interval = 0;
            chartArea1.AxisX.LabelStyle.IntervalOffset = 0;
            chartArea1.AxisX.LabelStyle.IntervalOffsetType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
            chartArea1.AxisX.LabelStyle.IntervalType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
            chartArea1.AxisX.MajorGrid.Interval = 0;
            chartArea1.AxisX.MajorGrid.IntervalOffset = 0;
            chartArea1.AxisX.MajorGrid.IntervalOffsetType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
            chartArea1.AxisX.MajorGrid.IntervalType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
            chartArea1.AxisX.MajorTickMark.Interval = 0;
            chartArea1.AxisX.MajorTickMark.IntervalOffset = 0;
            chartArea1.AxisX.MajorTickMark.IntervalOffsetType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
            chartArea1.AxisX.MajorTickMark.IntervalType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
            chartArea1.AxisX2.LabelStyle.Interval = 0;
            chartArea1.AxisX2.LabelStyle.IntervalOffset = 0;
            chartArea1.AxisX2.LabelStyle.IntervalOffsetType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
            chartArea1.AxisX2.LabelStyle.IntervalType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
            chartArea1.AxisX2.MajorGrid.Interval = 0;
            chartArea1.AxisX2.MajorGrid.IntervalOffset = 0;
            chartArea1.AxisX2.MajorGrid.IntervalOffsetType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
            chartArea1.AxisX2.MajorGrid.IntervalType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
            chartArea1.AxisX2.MajorTickMark.Interval = 0;
            chartArea1.AxisX2.MajorTickMark.IntervalOffset = 0;
            chartArea1.AxisX2.MajorTickMark.IntervalOffsetType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
            chartArea1.AxisX2.MajorTickMark.IntervalType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
            chartArea1.AxisY.LabelStyle.Interval = 0;
            chartArea1.AxisY.LabelStyle.IntervalOffset = 0;
            chartArea1.AxisY.LabelStyle.IntervalOffsetType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
            chartArea1.AxisY.LabelStyle.IntervalType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
            chartArea1.AxisY.MajorGrid.Interval = 0;
            chartArea1.AxisY.MajorGrid.IntervalOffset = 0;
            chartArea1.AxisY.MajorGrid.IntervalOffsetType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
            chartArea1.AxisY.MajorGrid.IntervalType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
            chartArea1.AxisY.MajorTickMark.Interval = 0;
            chartArea1.AxisY.MajorTickMark.IntervalOffset = 0;
            chartArea1.AxisY.MajorTickMark.IntervalOffsetType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
            chartArea1.AxisY.MajorTickMark.IntervalType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
            chartArea1.AxisY2.LabelStyle.Interval = 0;
            chartArea1.AxisY2.LabelStyle.IntervalOffset = 0;
            chartArea1.AxisY2.LabelStyle.IntervalOffsetType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
            chartArea1.AxisY2.LabelStyle.IntervalType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
            chartArea1.AxisY2.MajorGrid.Interval = 0;
            chartArea1.AxisY2.MajorGrid.IntervalOffset = 0;
            chartArea1.AxisY2.MajorGrid.IntervalOffsetType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
            chartArea1.AxisY2.MajorGrid.IntervalType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
            chartArea1.AxisY2.MajorTickMark.Interval = 0;
            chartArea1.AxisY2.MajorTickMark.IntervalOffset = 0;
            chartArea1.AxisY2.MajorTickMark.IntervalOffsetType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
            chartArea1.AxisY2.MajorTickMark.IntervalType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
            chartArea1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            chartArea1.Name = StringDecoder.Decode("ᒭᓎᓏᓊᓞᓕᓝ");
            this.chartSample.ChartAreas.Add(chartArea1);
            legend1.Enabled = false;
            legend1.Name = StringDecoder.Decode("ᒭᓎᓏᓊᓞᓕᓝ");
            this.chartSample.Legends.Add(legend1);
            resources.ApplyResources(this.chartSample, StringDecoder.Decode("ᓌᓑᓊᓛᓝᒼᓊᓖᓙᓕᓎ"));
            this.chartSample.Name = StringDecoder.Decode("ᓌᓑᓊᓛᓝᒼᓊᓖᓙᓕᓎ");
            this.chartSample.Palette = Dundas.Charting.WinControl.ChartColorPalette.Pastel;
            series1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            series1.Name = StringDecoder.Decode("ᒼᓎᓛᓒᓎᓜᒚ");
            series1.PaletteCustomColors = new System.Drawing.Color[0];
            series2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            series2.Name = StringDecoder.Decode("ᒼᓎᓛᓒᓎᓜᒛ");
            series2.PaletteCustomColors = new System.Drawing.Color[0];
            this.chartSample.Series.Add(series1);
            this.chartSample.Series.Add(series2);
            // 
            // buttonFontSelect
            // 
            resources.ApplyResources(this.buttonFontSelect, StringDecoder.Decode("ᓋᓞᓝᓝᓘᓗᒯᓘᓗᓝᒼᓎᓕᓎᓌᓝ"));
            this.buttonFontSelect.Name = StringDecoder.Decode("ᓋᓞᓝᓝᓘᓗᒯᓘᓗᓝᒼᓎᓕᓎᓌᓝ");
            this.buttonFontSelect.Click += new System.EventHandler(this.buttonFontSelect_Click);
            // 
            // AxesProperties
            // 
            this.Controls.Add(this.buttonFontSelect);
            this.Controls.Add(this.groupBoxSample);
            this.Controls.Add(this.groupBoxTitle);
            this.Controls.Add(this.groupBoxFormat);
            this.Controls.Add(this.groupBoxAxis);
            this.Name = StringDecoder.Decode("ᒪᓡᓎᓜᒹᓛᓘᓙᓎᓛᓝᓒᓎᓜ");
            resources.ApplyResources(this, StringDecoder.Decode("ᒍᓝᓑᓒᓜ"));
            this.groupBoxAxis.ResumeLayout(false);
            this.groupBoxAxis.PerformLayout();
            this.groupBoxFormat.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPrecision)).EndInit();
            this.groupBoxTitle.ResumeLayout(false);
            this.groupBoxTitle.PerformLayout();
            this.groupBoxSample.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chartSample)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
