/*
 * Reads, edits and rewrites the error-bar formula attached to a chart series. IsContextSupported
 * checks the first Series in the context to decide whether the page applies. SetContext then picks
 * the data series and any error-bar formula series linked to it through the chart's formula
 * registry, and fills the style and calculation controls from the formula series' attributes while
 * loadingData is set. The control event handlers keep the inputs' enabled state in step and record
 * user edits in two changed flags. ApplyChanges, which relies on the state set by SetContext, acts
 * only when a flag is set: it deletes the old formula series and, unless the no-style option is
 * checked, runs the ErrorBar command to build a new one.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using App.ChartStyling;
using System.Globalization;
using System.Drawing.Imaging;
using System.Resources;

namespace Dundas.Charting.WinControl.PropertyDialog
{
    /// <summary>
    /// The SeriesErrorBarsProperties class is a Formula properties page.
    /// </summary>
    internal class SeriesErrorBarsProperties : System.Windows.Forms.UserControl, IPropertyPageControl
    {
        #region Fields

            // chart and context
            Chart           chart = null;
            /// <summary>
            /// SetContext stores these; ApplyChanges later uses chart for its Series collection,
            /// command list and formula registry.
            /// </summary>
            Array			context = null;

			// Error style and calc. type values are changed
			bool			errorStyleChanged = false;
			/// <summary>
			/// The change handlers set these only while loadingData is false. ApplyChanges reads
			/// them to decide whether anything must be rebuilt, and clears them at the end of every
			/// call.
			/// </summary>
			bool			errorCalculationChanged = false;
			
			// Serie
			Series			series = null;
			/// <summary>
			/// series is the data series the error bars are computed for. seriesFormula is the
			/// series holding the error-bar result, which ApplyChanges removes and replaces.
			/// </summary>
			Series			seriesFormula = null;

			/// <summary>
			/// True while SetContext pushes stored values into the controls, so the resulting
			/// CheckedChanged, ValueChanged and TextChanged events are not counted as user edits.
			/// </summary>
			bool			loadingData = false;

			private System.Windows.Forms.ImageList imageList;
			private System.Windows.Forms.GroupBox groupBoxStyle;
			private System.Windows.Forms.GroupBox groupBoxErrorCalculation;
			private System.Windows.Forms.RadioButton radioButtonStandardError;
			private System.Windows.Forms.NumericUpDown numericUpDownStandardError;
			private System.Windows.Forms.RadioButton radioButtonStandardDeviation;
			private System.Windows.Forms.RadioButton radioButtonPercentage;
			private System.Windows.Forms.RadioButton radioButtonFixedValue;
			private System.Windows.Forms.NumericUpDown numericUpDownStandardDeviation;
			private System.Windows.Forms.NumericUpDown numericUpDownPercentage;
			private System.Windows.Forms.NumericUpDown numericUpDownFixedValue;
			private System.Windows.Forms.Label labelPercentSign;
			private System.Windows.Forms.RadioButton radioButtonStyleNone;
			private System.Windows.Forms.Button buttonStyleNone;
			private System.Windows.Forms.RadioButton radioButtonStyleBoth;
			private System.Windows.Forms.Button buttonStyleBoth;
			private System.Windows.Forms.RadioButton radioButtonStyleUpper;
			private System.Windows.Forms.Button buttonStyleUpper;
			private System.Windows.Forms.RadioButton radioButtonStyleLower;
			private System.Windows.Forms.Button buttonStyleLower;
			private System.ComponentModel.IContainer components;

        #endregion
        
        #region Constructors

            /// <summary>
            /// Public constructor.
            /// </summary>
            public SeriesErrorBarsProperties()
            {
				// This call is required by the Windows.Forms Designer.
				InitializeComponent();
            }

        #endregion

        #region Properties

        /// <summary>
        /// Dispose of resources used.
        /// </summary>
        /// <param name="disposing">True if manged resources should be disposed.</param>
        protected override void Dispose( bool disposing )
        {
            // The designer container, which owns the image list, is released only on explicit
            // disposal; the base call runs in both cases.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// LoadingData boolean property.
        /// </summary>
        public bool LoadingData
        {
			get
			{
				return loadingData;
			}
			// While this is true, none of the control handlers set the changed flags, just as
			// during SetContext.
			set
			{
				loadingData = value;
			}
        }

        #endregion

        #region IPropertyPageControl Implementation Methods

        /// <summary>
        /// This event is fired when the page is being selected.
        /// </summary>
        /// <param name="parentForm">Property dialog parent form.</param>
        public void PropertiesSelected(PropertyDialogForm parentForm)
        {
        }

        /// <summary>
        /// Determines if context is supported by this property page
        /// </summary>
        /// <param name="chart">Chart object that context belongs to</param>
        /// <param name="context">Context object</param>
        /// <returns>True if context is supported by this property page</returns>
        static public bool IsContextSupported(Chart chart, object [] context)
        {
            // Check if series chart type is one of the unsupported types
            foreach (object contextObject in context)
            {
                // Only the first Series in the context is examined, because every path inside this
                // branch returns. A context with no Series falls through to return false.
                if (contextObject is Series)
                {  
                    Series series = (Series)contextObject;
                    // Series of these chart types are rejected outright, so the page is not
                    // offered for them.
                    if (series.Type == SeriesChartType.ErrorBar ||
                        series.Type == SeriesChartType.Bar ||
                        series.Type == SeriesChartType.Doughnut ||
                        series.Type == SeriesChartType.Funnel ||
                        series.Type == SeriesChartType.Gantt ||
                        series.Type == SeriesChartType.Kagi ||
                        series.Type == SeriesChartType.Pie ||
                        series.Type == SeriesChartType.PointAndFigure ||
                        series.Type == SeriesChartType.Polar ||
                        series.Type == SeriesChartType.Pyramid ||
                        series.Type == SeriesChartType.Radar ||
                        series.Type == SeriesChartType.Rose ||
                        series.Type == SeriesChartType.Renko ||
                        series.Type == SeriesChartType.StackedBar ||
                        series.Type == SeriesChartType.StackedBar100 ||
                        series.Type == SeriesChartType.ThreeLineBreak)
                    {
                        return false;
                    }

                    // A parent in the registry means this series may itself be the output of one
                    // of the parent's formulas.
                    Series serviceAccessor = chart.UI.SeriesFormulaRegistry.GetParentSeries(series);

                    // Without a parent the series is a plain data series and is accepted directly.
                    if (serviceAccessor != null)
                    {
                        // Iterate through all commands supported
                        for (int i = 0; i < SeriesFormulasProperties.SupportedCommands.Length; i++)
                        {
                            // Get series that handles current command
                            SeriesFormulaRegistry.FormulaInfo handler = chart.UI.SeriesFormulaRegistry.GetFormulaInfo(serviceAccessor, SeriesFormulasProperties.SupportedCommands[i]);

                            if (handler != null && handler.FormulaSeries == series)
                            {
                                // If the series is a formula result it means that this
                                // series is already in use and can't be edited
                                return false;
                            }
                        }
                    }

                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// Sets currently selected context.
        /// </summary>
        /// <param name="parentForm">Reference to property dialog parent form.</param>
        /// <param name="chart">Chart object that context belongs to.</param>
        /// <param name="context">Current context.</param>
        public void SetContext(PropertyDialogForm parentForm, Chart chart, object [] context)
        {
			// Set context and chart
			this.chart = chart;
            this.context = context;

			// Change tracking is suppressed while the controls are reset and filled, so loading
			// alone never makes ApplyChanges rebuild the formula.
			this.loadingData = true;

			// Reset page controls
			this.radioButtonStyleNone.Checked = true;
			// Both references are cleared so that values from a previous context cannot carry over
			// into this one.
			this.series = null;
			this.seriesFormula = null;
			
			// Find a series
			foreach(object obj in context)
			{
				if(obj is Series)
				{
					// A selected series that has a parent is a formula result, so the parent
					// becomes the data series and the selected series the formula series.
					// Otherwise the selected series is the data series. Only the first Series in
					// the context is used.
					Series tempSeries = this.chart.UI.SeriesFormulaRegistry.GetParentSeries((Series)obj);
					if(tempSeries != null)
					{
						seriesFormula = (Series)obj;
						series = tempSeries;
						break;
					}
					else
					{
						series = (Series)obj;
						break;
					}
				}
			}
			this.loadingData = true;
			
			// Set the displayed values
			SeriesFormulaRegistry.FormulaInfo handler = chart.UI.SeriesFormulaRegistry.GetFormulaInfo(series, ChartCommandType.ErrorBar);
			// The registry's ErrorBar entry for the data series, when present, overrides the
			// series found above. Selecting some other formula output of a parent therefore still
			// loads that parent's error-bar formula.
			if(handler != null)
			{
				seriesFormula = handler.FormulaSeries;
			}
			// Without a formula series, the controls keep their reset state with the no-style
			// option checked.
			if(this.seriesFormula != null)
			{
				//***
				// Error Bar style
				//***
				string formulaParam = this.seriesFormula[StringDecoder.Decode("ᒮᓛᓛᓘᓛᒫᓊᓛᒼᓝᓢᓕᓎ")];
				// The style attribute is compared case-insensitively against three known values. A
				// missing or unmatched value leaves the no-style option checked.
				if(formulaParam != null)
				{
                    if (String.Compare(formulaParam, StringDecoder.Decode("ᒫᓘᓝᓑ"), true) == 0)
					{
						this.radioButtonStyleBoth.Checked = true;
					}
                    else if (String.Compare(formulaParam, StringDecoder.Decode("ᒾᓙᓙᓎᓛᒮᓛᓛᓘᓛ"), true) == 0)
					{
						this.radioButtonStyleUpper.Checked = true;
					}
                    else if (String.Compare(formulaParam, StringDecoder.Decode("ᒵᓘᓠᓎᓛᒮᓛᓛᓘᓛ"), true) == 0)
					{
						this.radioButtonStyleLower.Checked = true;
					}
				}
				
				//***
				// Error Bar parameters
				//***
				formulaParam = this.seriesFormula[StringDecoder.Decode("ᒮᓛᓛᓘᓛᒫᓊᓛᒽᓢᓙᓎ")];
				// The calculation attribute is lower-cased and matched by prefix.
				// SetErrorCalcParam then pushes the number in parentheses into the matching
				// numeric box.
				if(formulaParam != null)
				{
					// A malformed number, or one outside the box's Minimum and Maximum, makes the
					// parse or the Value assignment throw. The radio button is already checked by
					// then and stays so, and the catch lets loading finish.
					try
					{	
						formulaParam = formulaParam.ToLower(); 
                        if (formulaParam.StartsWith(StringDecoder.Decode("ᓜᓝᓊᓗᓍᓊᓛᓍᓎᓛᓛᓘᓛ")))
						{
							this.radioButtonStandardError.Checked = true;
							this.SetErrorCalcParam(this.numericUpDownStandardError, formulaParam);
						}
						else if (formulaParam.StartsWith(StringDecoder.Decode("ᓜᓝᓊᓗᓍᓊᓛᓍᓍᓎᓟᓒᓊᓝᓒᓘᓗ")))
						{
							this.radioButtonStandardDeviation.Checked = true;
							this.SetErrorCalcParam(this.numericUpDownStandardDeviation, formulaParam);
						}
                        else if (formulaParam.StartsWith(StringDecoder.Decode("ᓙᓎᓛᓌᓎᓗᓝᓊᓐᓎ")))
						{
							this.radioButtonPercentage.Checked = true;
							this.SetErrorCalcParam(this.numericUpDownPercentage, formulaParam);
						}
                        else if (formulaParam.StartsWith(StringDecoder.Decode("ᓏᓒᓡᓎᓍᓟᓊᓕᓞᓎ")))
						{
							this.radioButtonFixedValue.Checked = true;
							this.SetErrorCalcParam(this.numericUpDownFixedValue, formulaParam);
						}
					}
					catch
					{
						// Parsing failed. Do nothing
					}
				}
			}
            // Change tracking resumes only after every control holds the stored values.
            this.loadingData = false;
        }

        /// <summary>
        /// Sets error calculation controls with paramters extracted from the attribute value.
        /// </summary>
        /// <param name="control">Numeric control</param>
        /// <param name="attrValue">Attribute value</param>
        private void SetErrorCalcParam(System.Windows.Forms.NumericUpDown control, string attrValue)
        {
			// Takes the text after the first '(' and strips trailing spaces and ')' before parsing
			// with the invariant culture. For example, "name(2.5) " gives "2.5) ", which trims to
			// "2.5", so the control gets 2.5. With no '(', or one at position 0, the control is
			// left unchanged.
			int index = attrValue.IndexOf('(');
			if(index > 0)
			{
				string tempString = attrValue.Substring(index+1);
				tempString = tempString.TrimEnd(' ', ')');
				control.Value = decimal.Parse(tempString, System.Globalization.CultureInfo.InvariantCulture);
			}
        }

        /// <summary>
        /// This method is called when Apply or Ok buttons are pressed.
        /// </summary>
        public void ApplyChanges()
        {
        	// Nothing happens unless a data series was found and a style or calculation control
        	// was edited since the last load or apply.
        	if(this.series != null)
        	{
        		// Check if values have been changed
        		if(this.errorStyleChanged || this.errorCalculationChanged)
        		{
        			if(this.seriesFormula != null)
        			{
						// The old formula series is removed by name. A negative index means it is
						// no longer in the chart's collection, so removal is skipped.
						int seriesIndex = this.chart.Series.GetIndex(seriesFormula.Name);
						if (seriesIndex >= 0)
							this.chart.Series.RemoveAt(seriesIndex);
        			}
        			
        			// With the no-style option checked, only the removal above happens, so
        			// applying that option deletes the error bars.
        			if (!this.radioButtonStyleNone.Checked)
        			{
						Command command = this.chart.UI.Commands.FindCommand(ChartCommandType.ErrorBar);
						if(command != null)
						{
							// The parameter string is built as three key/value pairs: the style,
							// the calculation type with its number, and the data series name.
							string cmdParams = string.Empty;
							
							// Error bar style (default is both)
                            string errorBarStyle =  StringDecoder.Decode("ᒫᓘᓝᓑ");
							if(this.radioButtonStyleUpper.Checked)
                                errorBarStyle = StringDecoder.Decode("ᒾᓙᓙᓎᓛᒮᓛᓛᓘᓛ");
							if(this.radioButtonStyleLower.Checked)
                                errorBarStyle = StringDecoder.Decode("ᒵᓘᓠᓎᓛᒮᓛᓛᓘᓛ");
                            cmdParams += StringDecoder.Decode("ᒮᓛᓛᓘᓛᒫᓊᓛᒼᓝᓢᓕᓎᒦ") + errorBarStyle;
							
							// Error calculation type
                            string errorCalcType = StringDecoder.Decode("");
							if(this.radioButtonStandardError.Checked)
							{
                                errorCalcType = StringDecoder.Decode("ᒼᓝᓊᓗᓍᓊᓛᓍᒮᓛᓛᓘᓛᒑ");
								// Standard error and deviation counts are cast to int, dropping
								// any fraction, while percentage and fixed value keep theirs as
								// double. All use the invariant culture so SetContext can parse
								// them back; a fixed value of 12.5 is written with a '.' on any
								// locale.
								errorCalcType += ((int)this.numericUpDownStandardError.Value).ToString(System.Globalization.CultureInfo.InvariantCulture);
                                errorCalcType += StringDecoder.Decode("ᒒ");
							}
							else if(this.radioButtonStandardDeviation.Checked)
							{
                                errorCalcType = StringDecoder.Decode("ᒼᓝᓊᓗᓍᓊᓛᓍᒭᓎᓟᓒᓊᓝᓒᓘᓗᒑ");
								errorCalcType += ((int)this.numericUpDownStandardDeviation.Value).ToString(System.Globalization.CultureInfo.InvariantCulture);
                                errorCalcType += StringDecoder.Decode("ᒒ");
							}
							else if(this.radioButtonPercentage.Checked)
							{
                                errorCalcType = StringDecoder.Decode("ᒹᓎᓛᓌᓎᓗᓝᓊᓐᓎᒑ");
								errorCalcType += ((double)this.numericUpDownPercentage.Value).ToString(System.Globalization.CultureInfo.InvariantCulture);
                                errorCalcType += StringDecoder.Decode("ᒒ");
							}
							else if(this.radioButtonFixedValue.Checked)
							{
                                errorCalcType = StringDecoder.Decode("ᒯᓒᓡᓎᓍᒿᓊᓕᓞᓎᒑ");
								errorCalcType += ((double)this.numericUpDownFixedValue.Value).ToString(System.Globalization.CultureInfo.InvariantCulture);
                                errorCalcType += StringDecoder.Decode("ᒒ");
							}
                            cmdParams += StringDecoder.Decode("ᒕᒉᒮᓛᓛᓘᓛᒫᓊᓛᒽᓢᓙᓎᒦ") + errorCalcType;
							
							// Series the error bars are calculated for
                            cmdParams += StringDecoder.Decode("ᒕᒉᒮᓛᓛᓘᓛᒫᓊᓛᒼᓎᓛᓒᓎᓜᒦ") + series.Name;
							
							// Executing the command on the data series creates the new error-bar
							// formula series.
							command.Execute(series, cmdParams);

							// Assign new ErrorBar series
							SeriesFormulaRegistry.FormulaInfo handler = chart.UI.SeriesFormulaRegistry.GetFormulaInfo(series, command.CommandType);
							// The new formula series is read back from the registry, so a later
							// ApplyChanges without reloading removes this one.
							if(handler != null)
							{
								this.seriesFormula = handler.FormulaSeries;
							}
						}
        			}
        		}
        	}
        	
        	// Reset default values
        	this.errorStyleChanged = false;
        	// The flags are cleared even when nothing was applied, so repeated Apply presses do
        	// nothing until another edit.
        	this.errorCalculationChanged = false;
        }

        #endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SeriesErrorBarsProperties));
			this.groupBoxStyle = new System.Windows.Forms.GroupBox();
			this.radioButtonStyleLower = new System.Windows.Forms.RadioButton();
			this.buttonStyleLower = new System.Windows.Forms.Button();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.radioButtonStyleUpper = new System.Windows.Forms.RadioButton();
			this.buttonStyleUpper = new System.Windows.Forms.Button();
			this.radioButtonStyleBoth = new System.Windows.Forms.RadioButton();
			this.buttonStyleBoth = new System.Windows.Forms.Button();
			this.radioButtonStyleNone = new System.Windows.Forms.RadioButton();
			this.buttonStyleNone = new System.Windows.Forms.Button();
			this.groupBoxErrorCalculation = new System.Windows.Forms.GroupBox();
			this.numericUpDownFixedValue = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownPercentage = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownStandardDeviation = new System.Windows.Forms.NumericUpDown();
			this.radioButtonFixedValue = new System.Windows.Forms.RadioButton();
			this.radioButtonPercentage = new System.Windows.Forms.RadioButton();
			this.radioButtonStandardDeviation = new System.Windows.Forms.RadioButton();
			this.numericUpDownStandardError = new System.Windows.Forms.NumericUpDown();
			this.radioButtonStandardError = new System.Windows.Forms.RadioButton();
			this.labelPercentSign = new System.Windows.Forms.Label();
			this.groupBoxStyle.SuspendLayout();
			this.groupBoxErrorCalculation.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownFixedValue)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownPercentage)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownStandardDeviation)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownStandardError)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBoxStyle
			// 
			this.groupBoxStyle.Controls.AddRange(new System.Windows.Forms.Control[] {
																						this.radioButtonStyleLower,
																						this.buttonStyleLower,
																						this.radioButtonStyleUpper,
																						this.buttonStyleUpper,
																						this.radioButtonStyleBoth,
																						this.buttonStyleBoth,
																						this.radioButtonStyleNone,
																						this.buttonStyleNone});
			resources.ApplyResources(this.groupBoxStyle, "groupBoxStyle");
			this.groupBoxStyle.Name = "groupBoxStyle";
			this.groupBoxStyle.TabStop = false;
			// 
			// radioButtonStyleLower
			// 
			resources.ApplyResources(this.radioButtonStyleLower, "radioButtonStyleLower");
			this.radioButtonStyleLower.Name = "radioButtonStyleLower";
			this.radioButtonStyleLower.CheckedChanged += new System.EventHandler(this.radioButtonStyleLower_CheckedChanged);
			// 
			// buttonStyleLower
			// 
			resources.ApplyResources(this.buttonStyleLower, "buttonStyleLower");
			this.buttonStyleLower.ImageList = this.imageList;
			this.buttonStyleLower.Name = "buttonStyleLower";
			this.buttonStyleLower.TabStop = false;
			this.buttonStyleLower.Click += new System.EventHandler(this.buttonStyleLower_Click);
			// 
			// imageList
			// 
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Magenta;
			this.imageList.Images.SetKeyName(0, "");
			this.imageList.Images.SetKeyName(1, "");
			this.imageList.Images.SetKeyName(2, "");
			this.imageList.Images.SetKeyName(3, "");
			// 
			// radioButtonStyleUpper
			// 
			resources.ApplyResources(this.radioButtonStyleUpper, "radioButtonStyleUpper");
			this.radioButtonStyleUpper.Name = "radioButtonStyleUpper";
			this.radioButtonStyleUpper.CheckedChanged += new System.EventHandler(this.radioButtonStyleUpper_CheckedChanged);
			// 
			// buttonStyleUpper
			// 
			resources.ApplyResources(this.buttonStyleUpper, "buttonStyleUpper");
			this.buttonStyleUpper.ImageList = this.imageList;
			this.buttonStyleUpper.Name = "buttonStyleUpper";
			this.buttonStyleUpper.TabStop = false;
			this.buttonStyleUpper.Click += new System.EventHandler(this.buttonStyleUpper_Click);
			// 
			// radioButtonStyleBoth
			// 
			resources.ApplyResources(this.radioButtonStyleBoth, "radioButtonStyleBoth");
			this.radioButtonStyleBoth.Name = "radioButtonStyleBoth";
			this.radioButtonStyleBoth.CheckedChanged += new System.EventHandler(this.radioButtonStyleBoth_CheckedChanged);
			// 
			// buttonStyleBoth
			// 
			resources.ApplyResources(this.buttonStyleBoth, "buttonStyleBoth");
			this.buttonStyleBoth.ImageList = this.imageList;
			this.buttonStyleBoth.Name = "buttonStyleBoth";
			this.buttonStyleBoth.TabStop = false;
			this.buttonStyleBoth.Click += new System.EventHandler(this.buttonStyleBoth_Click);
			// 
			// radioButtonStyleNone
			// 
			resources.ApplyResources(this.radioButtonStyleNone, "radioButtonStyleNone");
			this.radioButtonStyleNone.Name = "radioButtonStyleNone";
			this.radioButtonStyleNone.CheckedChanged += new System.EventHandler(this.radioButtonStyleNone_CheckedChanged);
			// 
			// buttonStyleNone
			// 
			resources.ApplyResources(this.buttonStyleNone, "buttonStyleNone");
			this.buttonStyleNone.ImageList = this.imageList;
			this.buttonStyleNone.Name = "buttonStyleNone";
			this.buttonStyleNone.TabStop = false;
			this.buttonStyleNone.Click += new System.EventHandler(this.buttonStyleNone_Click);
			// 
			// groupBoxErrorCalculation
			// 
			this.groupBoxErrorCalculation.Controls.AddRange(new System.Windows.Forms.Control[] {
																								   this.numericUpDownFixedValue,
																								   this.numericUpDownPercentage,
																								   this.numericUpDownStandardDeviation,
																								   this.radioButtonFixedValue,
																								   this.radioButtonPercentage,
																								   this.radioButtonStandardDeviation,
																								   this.numericUpDownStandardError,
																								   this.radioButtonStandardError,
																								   this.labelPercentSign});
			resources.ApplyResources(this.groupBoxErrorCalculation, "groupBoxErrorCalculation");
			this.groupBoxErrorCalculation.Name = "groupBoxErrorCalculation";
			this.groupBoxErrorCalculation.TabStop = false;
			// 
			// numericUpDownFixedValue
			// 
			this.numericUpDownFixedValue.DecimalPlaces = 2;
			resources.ApplyResources(this.numericUpDownFixedValue, "numericUpDownFixedValue");
			this.numericUpDownFixedValue.Increment = new System.Decimal(new int[] {
																					  10,
																					  0,
																					  0,
																					  0});
			this.numericUpDownFixedValue.Maximum = new System.Decimal(new int[] {
																					100000,
																					0,
																					0,
																					0});
			this.numericUpDownFixedValue.Name = "numericUpDownFixedValue";
			this.numericUpDownFixedValue.Value = new System.Decimal(new int[] {
																				  10,
																				  0,
																				  0,
																				  0});
			this.numericUpDownFixedValue.ValueChanged += new System.EventHandler(this.numericUpDownFixedValue_ValueChanged);
			this.numericUpDownFixedValue.TextChanged += new System.EventHandler(this.numericUpDownFixedValue_TextChanged);
			// 
			// numericUpDownPercentage
			// 
			resources.ApplyResources(this.numericUpDownPercentage, "numericUpDownPercentage");
			this.numericUpDownPercentage.Minimum = new System.Decimal(new int[] {
																					1,
																					0,
																					0,
																					0});
			this.numericUpDownPercentage.Name = "numericUpDownPercentage";
			this.numericUpDownPercentage.Value = new System.Decimal(new int[] {
																				  10,
																				  0,
																				  0,
																				  0});
			this.numericUpDownPercentage.ValueChanged += new System.EventHandler(this.numericUpDownPercentage_ValueChanged);
			this.numericUpDownPercentage.TextChanged += new System.EventHandler(this.numericUpDownPercentage_TextChanged);
			// 
			// numericUpDownStandardDeviation
			// 
			resources.ApplyResources(this.numericUpDownStandardDeviation, "numericUpDownStandardDeviation");
			this.numericUpDownStandardDeviation.Minimum = new System.Decimal(new int[] {
																						   1,
																						   0,
																						   0,
																						   0});
			this.numericUpDownStandardDeviation.Name = "numericUpDownStandardDeviation";
			this.numericUpDownStandardDeviation.Value = new System.Decimal(new int[] {
																						 1,
																						 0,
																						 0,
																						 0});
			this.numericUpDownStandardDeviation.ValueChanged += new System.EventHandler(this.numericUpDownStandardDeviation_ValueChanged);
			this.numericUpDownStandardDeviation.TextChanged += new System.EventHandler(this.numericUpDownStandardDeviation_TextChanged);
			// 
			// radioButtonFixedValue
			// 
			resources.ApplyResources(this.radioButtonFixedValue, "radioButtonFixedValue");
			this.radioButtonFixedValue.Name = "radioButtonFixedValue";
			this.radioButtonFixedValue.CheckedChanged += new System.EventHandler(this.radioButtonErrorCalculation_CheckedChanged);
			// 
			// radioButtonPercentage
			// 
			resources.ApplyResources(this.radioButtonPercentage, "radioButtonPercentage");
			this.radioButtonPercentage.Name = "radioButtonPercentage";
			this.radioButtonPercentage.CheckedChanged += new System.EventHandler(this.radioButtonErrorCalculation_CheckedChanged);
			// 
			// radioButtonStandardDeviation
			// 
			resources.ApplyResources(this.radioButtonStandardDeviation, "radioButtonStandardDeviation");
			this.radioButtonStandardDeviation.Name = "radioButtonStandardDeviation";
			this.radioButtonStandardDeviation.CheckedChanged += new System.EventHandler(this.radioButtonErrorCalculation_CheckedChanged);
			// 
			// numericUpDownStandardError
			// 
			resources.ApplyResources(this.numericUpDownStandardError, "numericUpDownStandardError");
			this.numericUpDownStandardError.Minimum = new System.Decimal(new int[] {
																					   1,
																					   0,
																					   0,
																					   0});
			this.numericUpDownStandardError.Name = "numericUpDownStandardError";
			this.numericUpDownStandardError.Value = new System.Decimal(new int[] {
																					 1,
																					 0,
																					 0,
																					 0});
			this.numericUpDownStandardError.ValueChanged += new System.EventHandler(this.numericUpDownStandardError_ValueChanged);
			this.numericUpDownStandardError.TextChanged += new System.EventHandler(this.numericUpDownStandardError_TextChanged);
			// 
			// radioButtonStandardError
			// 
			this.radioButtonStandardError.Checked = true;
			resources.ApplyResources(this.radioButtonStandardError, "radioButtonStandardError");
			this.radioButtonStandardError.Name = "radioButtonStandardError";
			this.radioButtonStandardError.TabStop = true;
			this.radioButtonStandardError.CheckedChanged += new System.EventHandler(this.radioButtonErrorCalculation_CheckedChanged);
			// 
			// labelPercentSign
			// 
			resources.ApplyResources(this.labelPercentSign, "labelPercentSign");
			this.labelPercentSign.Name = "labelPercentSign";
			// 
			// SeriesErrorBarsProperties
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.groupBoxStyle,
																		  this.groupBoxErrorCalculation});
			this.Name = "SeriesErrorBarsProperties";
			resources.ApplyResources(this, "$this");
			this.groupBoxStyle.ResumeLayout(false);
			this.groupBoxErrorCalculation.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownFixedValue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownPercentage)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownStandardDeviation)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownStandardError)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		
		// 
		// Control events
		// 
		
		// Calculation type control events
		private void radioButtonErrorCalculation_CheckedChanged(object sender, System.EventArgs e)
		{
			// Runs both for the option losing the check and for the one gaining it. Only the
			// numeric box of the checked calculation option stays enabled.
			if (!this.loadingData)
			{
				this.errorCalculationChanged = true;
			}
            this.numericUpDownStandardError.Enabled = radioButtonStandardError.Checked;
            this.numericUpDownStandardDeviation.Enabled = radioButtonStandardDeviation.Checked;
			this.numericUpDownPercentage.Enabled = radioButtonPercentage.Checked;
			this.numericUpDownFixedValue.Enabled = radioButtonFixedValue.Checked;
		}

		// Style control events
		private void radioButtonStyleNone_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!this.loadingData)
			{
				this.errorStyleChanged = true;
			}
			// The whole calculation group is disabled while the no-style option is checked, since
			// ApplyChanges ignores it then. The call below refreshes each numeric box's enabled
			// state and, outside loading, also sets errorCalculationChanged.
			this.groupBoxErrorCalculation.Enabled = !this.radioButtonStyleNone.Checked;
            this.radioButtonErrorCalculation_CheckedChanged(sender, e);
		}
		private void radioButtonStyleBoth_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!this.loadingData)
			{
				this.errorStyleChanged = true;
			}
			// Same handling as the no-style option: any style change updates the group's enabled
			// state and the numeric boxes.
			this.groupBoxErrorCalculation.Enabled = !this.radioButtonStyleNone.Checked;
            this.radioButtonErrorCalculation_CheckedChanged(sender, e);
		}
		private void radioButtonStyleUpper_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!this.loadingData)
			{
				this.errorStyleChanged = true;
			}
			// Same handling as the other style options; the group stays enabled because the
			// no-style option is unchecked.
			this.groupBoxErrorCalculation.Enabled = !this.radioButtonStyleNone.Checked;
            this.radioButtonErrorCalculation_CheckedChanged(sender, e);
		}
		private void radioButtonStyleLower_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!this.loadingData)
			{
				this.errorStyleChanged = true;
			}
			// Same handling as the other style options, including the call that may set
			// errorCalculationChanged.
			this.groupBoxErrorCalculation.Enabled = !this.radioButtonStyleNone.Checked;
            this.radioButtonErrorCalculation_CheckedChanged(sender, e);
		}

		private void buttonStyleNone_Click(object sender, System.EventArgs e)
		{
			// The image buttons only move the check. The radio button's CheckedChanged handler
			// then does the change tracking and enabling.
			this.radioButtonStyleNone.Checked = true;
		}

		private void buttonStyleBoth_Click(object sender, System.EventArgs e)
		{
			// Checking this radio button unchecks the others in the style group, so their handlers
			// also run.
			this.radioButtonStyleBoth.Checked = true;
		}

		private void buttonStyleUpper_Click(object sender, System.EventArgs e)
		{
			this.radioButtonStyleUpper.Checked = true;
		}

		private void buttonStyleLower_Click(object sender, System.EventArgs e)
		{
			this.radioButtonStyleLower.Checked = true;
		}

		private void numericUpDownStandardError_ValueChanged(object sender, System.EventArgs e)
		{
			// This box has a designer Minimum of 1, and its value is cast to int when the formula
			// is written.
			if (!this.loadingData)
			{
				this.errorCalculationChanged = true;
			}
		}

		private void numericUpDownStandardError_TextChanged(object sender, System.EventArgs e)
		{
			// TextChanged is tracked along with ValueChanged so that a typed value counts as an
			// edit even before the control commits it to Value.
			if (!this.loadingData)
			{
				this.errorCalculationChanged = true;
			}
		}

		private void numericUpDownStandardDeviation_ValueChanged(object sender, System.EventArgs e)
		{
			// This box has a designer Minimum of 1, and its value is cast to int when the formula
			// is written.
			if (!this.loadingData)
			{
				this.errorCalculationChanged = true;
			}
		}

		private void numericUpDownStandardDeviation_TextChanged(object sender, System.EventArgs e)
		{
			// Typed text counts as an edit before the control commits it to Value.
			if (!this.loadingData)
			{
				this.errorCalculationChanged = true;
			}
		}

		private void numericUpDownPercentage_ValueChanged(object sender, System.EventArgs e)
		{
			// This box has a designer Minimum of 1, and its value keeps any fraction as a double
			// in ApplyChanges.
			if (!this.loadingData)
			{
				this.errorCalculationChanged = true;
			}
		}

		private void numericUpDownPercentage_TextChanged(object sender, System.EventArgs e)
		{
			// Typed text counts as an edit before the control commits it to Value.
			if (!this.loadingData)
			{
				this.errorCalculationChanged = true;
			}
		}

		private void numericUpDownFixedValue_ValueChanged(object sender, System.EventArgs e)
		{
			// The designer settings give this box two decimal places, an increment of 10 and a
			// maximum of 100000.
			if (!this.loadingData)
			{
				this.errorCalculationChanged = true;
			}
		}

		private void numericUpDownFixedValue_TextChanged(object sender, System.EventArgs e)
		{
			// Typed text counts as an edit before the control commits it to Value.
			if (!this.loadingData)
			{
				this.errorCalculationChanged = true;
			}
		}
    }
}
