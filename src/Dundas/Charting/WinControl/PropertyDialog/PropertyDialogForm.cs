using System;
using System.Drawing;
using System.Collections;
using System.Collections.Specialized;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Resources;
using System.Globalization;
using Dundas.Charting.WinControl.ChartTypes;

namespace Dundas.Charting.WinControl.PropertyDialog 
{
	/// <summary>
	/// Chart UI class.
	/// </summary>
	internal class PropertyDialogForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="Dundas.Charting.WinControl.PropertyDialog.PropertyDialogForm"></see> class.
		/// </summary>
		public PropertyDialogForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

        /// <summary>
        /// Prepares the sample chart.
        /// </summary>
        /// <param name="originChart">The origin chart.</param>
        /// <param name="sampleChart">The sample chart.</param>
        internal void PrepareSampleChart( Chart originChart, Chart sampleChart )
        {
            // Get original chart service
            ChartTypeRegistry originServices = (ChartTypeRegistry)originChart.GetService( typeof( ChartTypeRegistry ) );
            // Chart types registered on the edited chart are the source list; any the sample chart
            // lacks are copied to it below.
            StringCollection originTypes = originServices.GetRegisteredChartTypes();
            ChartTypeRegistry sampleServices = (ChartTypeRegistry)sampleChart.GetService( typeof( ChartTypeRegistry ) );
            StringCollection sampleTypes = sampleServices.GetRegisteredChartTypes();

            // Add native chart types to the sample chart
            foreach( string chartTypeName in originTypes )
            {
                // Only types missing from the sample chart are registered, so running this again
                // on the same pair adds nothing twice.
                if( !sampleTypes.Contains( chartTypeName ) )
                {
                    // Register all native chart type to the sample chart
                    sampleServices.Register( chartTypeName, originServices.GetChartType( chartTypeName ).GetType() );

                    // Add menu items for all native chart types in the sample chart
                    {
                        // The chart type menu items are matched by their display text, so a type
                        // is copied only if the origin chart has a sub-command titled exactly
                        // "Chart Type - " plus the type name.
                        Command originCommand = originChart.UI.Commands.FindCommand( ChartCommandType.SelectChartGroup );
                        foreach( Command command in originCommand.SubCommands )
                        {
                            if( command.Text == "Chart Type - " + chartTypeName )	// NONLOC
                            {
                                // The type and ID are assigned explicitly after CopyFrom so the
                                // sample chart's command carries the same identity as the origin
                                // command.
                                Command newCommand = new Command();
                                newCommand.CopyFrom( command );
                                newCommand.CommandType = command.CommandType;
                                newCommand.CommandID = command.CommandID;
                                sampleChart.UI.Commands.Add( newCommand );
                                // Only the first matching sub-command is copied for each type.
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gets the type of the chart series.
        /// </summary>
        /// <returns></returns>
        internal string GetChartSeriesType()
        {
            // Line is the fallback when there is no chart or it has no series.
            string seriesChartType = SeriesChartType.Line.ToString();
            if( this.chart != null && this.chart.Series.Count > 0 )
            {
                // Only the first series decides the type; other series are not looked at.
                seriesChartType = this.chart.Series[ 0 ].ChartType;
            }

            // Find out if any of the property pages has a pending chart type change
            foreach( TabPage page in this.tabControl.TabPages )
            {
                if( page.Controls.Count > 0 && page.Controls[ 0 ] is ChartProperties )
                {
                    ChartProperties chartPropsPage = (ChartProperties)page.Controls[ 0 ];
                    // A chart type picked on the chart page but not yet applied takes precedence
                    // over the type stored in the series. The combo shows display text, so the
                    // original item name is looked up.
                    if( chartPropsPage.chartTypeChanged )
                    {
                        // Get original chart type
                        seriesChartType = chartPropsPage.comboBoxChartType.GetOriginalItem( (string)chartPropsPage.comboBoxChartType.SelectedItem );
                    }
                }
            }

            return seriesChartType;
        }

        /// <summary>
        /// Gets the name of the context object in a user friendly form.
        /// </summary>
        /// <param name="chart">Chart for which to evaluate /context</param>
        /// <param name="context">Object context.</param>
        /// <returns>User friendly description of the object.</returns>
        private string GetContextName( Chart chart, Object context )
        {
            // An unrecognised context type produces an empty string, so the caption ends in " - "
            // with nothing after it.
            string result = String.Empty;
            // A null context counts as the chart itself, which matters because SetContext can wrap
            // a null context into a one-element array.
            if( context == null || context is Chart )
            {
                result = ChartUI.SR.Sentence_ThisChart;
            }
            else if( context is ChartArea )
            {
                result = ChartUI.SR.Sentence_ThisChartArea;
                // The area name is added only when there are several areas to tell apart. With one
                // area the caption reads just "this chart area".
                if( chart.ChartAreas.Count > 1 )
                {
                    result += " \"" + ((ChartArea)context).Name + "\"";	//NONLOC
                }
            }
            else if( context is Legend )
            {
                result = ChartUI.SR.Sentence_ThisLegend;
                if( chart.Legends.Count > 1 )
                {
                    result += " \"" + ((Legend)context).Name + "\"";	//NONLOC
                }
            }
            else if( context is Title )
            {
                result = ChartUI.SR.Sentence_ThisTitle;
                if( chart.Titles.Count > 1 )
                {
                    // Titles are identified by their Text rather than a name.
                    result += " \"" + ((Title)context).Text + "\"";	//NONLOC
                }
            }
            else if( context is Annotation )
            {
                result = ChartUI.SR.Sentence_ThisAnnotation;
                // Annotations and series always get their name, however many exist.
                result += " \"" + ((Annotation)context).Name + "\"";	//NONLOC
            }
            else if( context is Series )
            {
                result = ChartUI.SR.Sentence_ThisSeries;
                result += " \"" + ((Series)context).Name + "\"";	//NONLOC

            }
            else if( context is Axis )
            {
                result = ChartUI.SR.Sentence_ThisAxis;
                // Only X, X2, Y and Y2 get a suffix; any other axis type shows the bare sentence.
                if( ((Axis)context)._axisName == AxisName.X )
                {
                    result += " (X)";   //NONLOC
                }
                else if( ((Axis)context)._axisName == AxisName.X2 )
                {
                    result += " (X2)";  //NONLOC
                }
                else if( ((Axis)context)._axisName == AxisName.Y )
                {
                    result += " (Y)";   //NONLOC
                }
                else if( ((Axis)context)._axisName == AxisName.Y2 )
                {
                    result += " (Y2)";  //NONLOC
                }
            }
            else if(context is Grid)
            {
                result = ChartUI.SR.Sentence_ThisAxisGrid;
            }

            return result;
        }

        /// <summary>
        /// Sets the properties parameters.
        /// </summary>
        /// <param name="parameters">Parameters split by ",".</param>
        internal void SetParameters(string parameters)
        {
            //reset the disabled list
            this.disabledTabPageIndexes = null;

            // An empty string leaves the list null, so no pages are disabled. Every call starts
            // from scratch, so earlier disabled pages do not carry over.
            if( parameters.Length > 0 )
            {
                this.disabledTabPageIndexes = new ArrayList();

                // For example, "DisabledPageIndexes=1, DisabledPageIndexes = 7" disables the
                // legend page (1) and the error bars page (7). Each entry holds one index, and
                // entries with other names are ignored.
                string[] parameterList = parameters.Split( new char[] {','} );
                foreach( string parameter in parameterList )
                {
                    string parameterName = parameter.Trim();
                    if( parameterName.StartsWith( "DisabledPageIndexes" ) )
                    {   
                        // The name is removed and then spaces and '=' are trimmed, so
                        // "DisabledPageIndexes 3", "=3" and " = 3 " all give 3.
                        parameterName = parameterName.Substring( "DisabledPageIndexes".Length );
                        parameterName = parameterName.Trim( new char[]{' ', '='} );

                        // A value that does not parse is skipped, so the other indexes in the list
                        // still apply.
                        try
                        {
                            this.disabledTabPageIndexes.Add( Int32.Parse( parameterName, CultureInfo.InvariantCulture ) );
                        }
                        catch
                        {
                        }

                    }
                }
            }
        }
        /// <summary>
        /// Sets the context of the chart to be edited.
        /// </summary>
		/// <param name="chart">Chart for which to set context</param>
        /// <param name="context">Context object.</param>
		internal void SetContext(Chart chart, object context)
        {
            // An empty PropertyDialogTitle keeps the caption from the form's resources.
            if (chart.UI.PropertyDialogTitle != String.Empty)
            {
                this.Text = chart.UI.PropertyDialogTitle;
            }

            // Prevent change properties control ID
            this.settingContext = true;

            this.chart = chart;
 
            // Store context
            this.contextArray = null;
            // A single context object is wrapped in a one-element array so pages always receive an
            // array. A null context becomes a one-element array holding null.
            if(context != null && context is object[])
            {
                this.contextArray = (object[])context;
            }
            else
            {
                this.contextArray = new object[1]; 
                this.contextArray.SetValue(context, 0);
            }

            // Add context description to the dialog caption
            if(this.contextArray.Length > 0)
            {
                // Only the first context object names the caption, even when several objects are
                // edited at once.
                this.Text = this.Text + " - " + GetContextName(chart, this.contextArray[0]); //NONLOC
            }

            // Set loading flag, so it's possible to ignore tab change event
            this.loadingData = true;

            // Check for supported context for every page
            for(int index = 0; index < this.tabControl.TabPages.Count; index++)
            {
                // Check if properties control supports context object
                if(!this.IsContextSupported(chart, int.Parse((string)this.tabControl.TabPages[index].Tag), this.contextArray))
                {
                    // Properties control doesn't support selected context object - remove the tab page
                    this.tabControl.TabPages.RemoveAt(index);
                    // After RemoveAt the next page shifts into this position, so the index is
                    // stepped back to test that page too. Removed pages stay gone for the life of
                    // this form.
                    index--;
                }
                else
                {
                    // Create user control
                    UserControl uc = CreatePropertiesControl(int.Parse((string)this.tabControl.TabPages[index].Tag));
                    // The Tag, not the page's position, is the page ID. Here it picks the control,
                    // which is created up front for every supported page.
                    if(uc != null)
                    {
                        // Update user control size and position
                        uc.Location = new System.Drawing.Point(8,8);
                        // The control is sized to the full tab page.
                        uc.Size = new System.Drawing.Size(this.tabControl.TabPages[index].Width, this.tabControl.TabPages[index].Height);

                        // Add controlt to the page
                        this.tabControl.TabPages[index].Controls.Add(uc);

                        // Pass selected context to the page control
                        IPropertyPageControl dialogPage = uc as IPropertyPageControl;
                        if(dialogPage != null)
                        {
                            // The context goes to each page while loadingData is set, so
                            // SelectedIndexChanged events raised by the page removals do nothing.
                            dialogPage.SetContext(this, chart, this.contextArray);
                        }
                    }
                }
            }

            // Reset loading flag
            this.loadingData = false;

            // Select the first tab
            if(this.tabControl.TabPages.Count > 0)
            {
                // This runs with settingContext still true, so the handler creates and notifies
                // the page but does not overwrite the remembered tab from the last session.
                // PropertyDialogForm_Load then restores that tab.
                this.tabControl.SelectedIndex = 0;
            }

            // Allow change properties control ID
            this.settingContext = false;
        }

        /// <summary>
        /// Determines if specified border properties control supports specific context object.
        /// </summary>
        /// <param name="chart">Chart for which to evaluate /context</param>
        /// <param name="index">Index of the properties control</param>
        /// <param name="contextArray">Array of context objects.</param>
        /// <returns><b>true</b> if specified context object is supported.</returns>
        private bool IsContextSupported( Chart chart, int index, object[] contextArray )
        {
            // Disabled indexes are matched against page IDs (tab Tags), not tab positions.
            // Appearance has ID 4 but appears after the axis pages.
            if( this.disabledTabPageIndexes != null )
            {
                foreach( int disabledTabIndex in this.disabledTabPageIndexes )
                {
                    if( disabledTabIndex == index )
                    {
                        return false;
                    }
                }
            }
            // These IDs must match the Tag values set in InitializeComponent and the switch in
            // CreatePropertiesControl. Unknown IDs are reported as unsupported, so their tab is
            // removed.
            if( index == 0 )
            {
                return ChartProperties.IsContextSupported( chart, contextArray );
            }
            else if( index == 1 )
            {
                return LegendProperties.IsContextSupported( chart, contextArray );
            }
            else if( index == 2 )
            {
                return Area3DProperties.IsContextSupported( chart, contextArray );
            }
            else if( index == 3 )
            {
                return DataPointLabelsProperties.IsContextSupported( chart, contextArray );
            }
            else if( index == 4 )
            {
                return AppearanceProperties.IsContextSupported( chart, contextArray );
            }
            else if( index == 5 )
            {
                // IDs 5 and 6 share one control class. The flag selects the X axis or the Y axis.
                return AxesProperties.IsContextSupported( chart, contextArray, true );
            }
            else if( index == 6 )
            {
                return AxesProperties.IsContextSupported( chart, contextArray, false );
            }
            else if( index == 7 )
            {
                return SeriesErrorBarsProperties.IsContextSupported( chart, contextArray );
            }
            else if( index == 8 )
            {
                return SeriesFormulasProperties.IsContextSupported( chart, contextArray );
            }
            return false;
        }

        /// <summary>
        /// Creates properties page with specified identifier.
        /// </summary>
        /// <param name="index">Index of the properties control.</param>
        /// <returns>Properties user control</returns>
        private UserControl CreatePropertiesControl( int index )
        {
            // Chart
            if( index == 0 )
            {
                // Each call returns a new control; callers add it to a tab page, and the page then
                // owns it.
                return new ChartProperties();
            }
                // Legend
            else if( index == 1 )
            {
                return new LegendProperties();
            }
                // 3D
            else if( index == 2 )
            {
                return new Area3DProperties();
            }
                // Data point labels
            else if( index == 3 )
            {
                return new DataPointLabelsProperties();
            }
                // Appearance
            else if( index == 4 )
            {
                return new AppearanceProperties();
            }
                // Axes X
            else if( index == 5 )
            {
                return new AxesProperties();
            }
                // Axes Y
            else if( index == 6 )
            {
                // The Y axis page is the same control with X axis mode switched off. ID 5 keeps
                // the default mode.
                AxesProperties page = new AxesProperties();
                page.XAxisMode = false;
                return page;
            }
                // Series error bars
            else if(index == 7)
            {
                return new SeriesErrorBarsProperties();
            }
                // Series formula
            else if(index == 8)
            {
                return new SeriesFormulasProperties();
            }

            // Unknown properties page
            return null;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The page user controls belong to the tab pages, which are form controls, so
            // base.Dispose handles them. components only holds the image list.
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PropertyDialogForm));
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageChart = new System.Windows.Forms.TabPage();
            this.tabPageLegend = new System.Windows.Forms.TabPage();
            this.tabPage3D = new System.Windows.Forms.TabPage();
            this.tabPageLabels = new System.Windows.Forms.TabPage();
            this.tabPageXAxis = new System.Windows.Forms.TabPage();
            this.tabPageYAxis = new System.Windows.Forms.TabPage();
            this.tabPageAppearance = new System.Windows.Forms.TabPage();
            this.tabPageErrorBars = new System.Windows.Forms.TabPage();
            this.tabPageFormulas = new System.Windows.Forms.TabPage();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonApply = new System.Windows.Forms.Button();
            this.tabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Controls.Add(this.tabPageChart);
            this.tabControl.Controls.Add(this.tabPageLegend);
            this.tabControl.Controls.Add(this.tabPage3D);
            this.tabControl.Controls.Add(this.tabPageLabels);
            this.tabControl.Controls.Add(this.tabPageXAxis);
            this.tabControl.Controls.Add(this.tabPageYAxis);
            this.tabControl.Controls.Add(this.tabPageAppearance);
            this.tabControl.Controls.Add(this.tabPageErrorBars);
            this.tabControl.Controls.Add(this.tabPageFormulas);
            this.tabControl.ImageList = this.imageList;
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.TabIndexChanged += new System.EventHandler(this.tabControl_TabIndexChanged);
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // tabPageChart
            // 
            resources.ApplyResources(this.tabPageChart, "tabPageChart");
            this.tabPageChart.Name = "tabPageChart";
            this.tabPageChart.Tag = "0";
            // 
            // tabPageLegend
            // 
            resources.ApplyResources(this.tabPageLegend, "tabPageLegend");
            this.tabPageLegend.Name = "tabPageLegend";
            this.tabPageLegend.Tag = "1";
            // 
            // tabPage3D
            // 
            resources.ApplyResources(this.tabPage3D, "tabPage3D");
            this.tabPage3D.Name = "tabPage3D";
            this.tabPage3D.Tag = "2";
            // 
            // tabPageLabels
            // 
            resources.ApplyResources(this.tabPageLabels, "tabPageLabels");
            this.tabPageLabels.Name = "tabPageLabels";
            this.tabPageLabels.Tag = "3";
            // 
            // tabPageXAxis
            // 
            resources.ApplyResources(this.tabPageXAxis, "tabPageXAxis");
            this.tabPageXAxis.Name = "tabPageXAxis";
            this.tabPageXAxis.Tag = "5";
            // 
            // tabPageYAxis
            // 
            resources.ApplyResources(this.tabPageYAxis, "tabPageYAxis");
            this.tabPageYAxis.Name = "tabPageYAxis";
            this.tabPageYAxis.Tag = "6";
            // 
            // tabPageAppearance
            // 
            resources.ApplyResources(this.tabPageAppearance, "tabPageAppearance");
            this.tabPageAppearance.Name = "tabPageAppearance";
            this.tabPageAppearance.Tag = "4";
            // 
            // tabPageErrorBars
            // 
            resources.ApplyResources(this.tabPageErrorBars, "tabPageErrorBars");
            this.tabPageErrorBars.Name = "tabPageErrorBars";
            this.tabPageErrorBars.Tag = "7";
            this.tabPageErrorBars.UseVisualStyleBackColor = true;
            // 
            // tabPageFormulas
            // 
            resources.ApplyResources(this.tabPageFormulas, "tabPageFormulas");
            this.tabPageFormulas.Name = "tabPageFormulas";
            this.tabPageFormulas.Tag = "8";
            this.tabPageFormulas.UseVisualStyleBackColor = true;
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Magenta;
            this.imageList.Images.SetKeyName(0, "");
            this.imageList.Images.SetKeyName(1, "");
            this.imageList.Images.SetKeyName(2, "");
            this.imageList.Images.SetKeyName(3, "");
            this.imageList.Images.SetKeyName(4, "");
            this.imageList.Images.SetKeyName(5, "");
            this.imageList.Images.SetKeyName(6, "");
            this.imageList.Images.SetKeyName(7, "");
            this.imageList.Images.SetKeyName(8, "");
            // 
            // buttonOk
            // 
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.buttonOk, "buttonOk");
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            // 
            // buttonApply
            // 
            resources.ApplyResources(this.buttonApply, "buttonApply");
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
            // 
            // PropertyDialogForm
            // 
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.tabControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PropertyDialogForm";
            this.ShowInTaskbar = false;
            this.Closed += new System.EventHandler(this.PropertyDialogForm_Closed);
            this.Load += new System.EventHandler(this.PropertyDialogForm_Load);
            this.tabControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

        #region Selected tab change and selection event handlers

        /// <summary>
        /// Tab control tab index changed.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments.</param>
        private void tabControl_TabIndexChanged(object sender, System.EventArgs e)
        {
            // The current page gets the context again.
            TabPage page = this.tabControl.SelectedTab;
            if(page != null && page.Controls.Count > 0)
            {
                IPropertyPageControl dialogPage = page.Controls[0] as IPropertyPageControl;
                if(dialogPage != null)
                {
                    // The context arrays passed here are the ones stored by SetContext.
                    dialogPage.SetContext(this, this.chart, this.contextArray);
                }
            }
        }

        /// <summary>
        /// Button OK click event handler
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments.</param>
        private void buttonOk_Click(object sender, System.EventArgs e)
        {
            // OK applies like Apply. The form then closes because the button's DialogResult is OK.
            buttonApply_Click(sender, e);
        }

        /// <summary>
        /// Button apply click event handler
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments.</param>
        private void buttonApply_Click(object sender, System.EventArgs e)
        {
            // Loop through all pages to apply the changes
            for(int page = 0; page < this.tabControl.TabPages.Count; page++)
            {
                // Every page that has a control applies its changes, visited or not, in tab order.
                // Because SetContext creates a control for each remaining page, this normally
                // covers all of them.
                TabPage pageControl = this.tabControl.TabPages[page];
                if(pageControl.Controls.Count > 0)
                {
                    IPropertyPageControl pageObject  = pageControl.Controls[0] as IPropertyPageControl;
                    if(pageObject != null)
                    {
                        pageObject.ApplyChanges();
                    }
                }
            }
        }

        /// <summary>
        /// Selected tab page change event handler
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments.</param>
        private void tabControl_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Events raised while SetContext is removing pages are ignored.
            if(!this.loadingData)
            {
                TabPage page = this.tabControl.SelectedTab;
                IPropertyPageControl dialogPage = null;
                if(page != null)
                {
                    // The tab is remembered only for a selection the user makes, not for the
                    // automatic one during SetContext.
                    if(!this.settingContext)
                    {
                        // Remember last selected tab
                        propertiesControlID = int.Parse((string)page.Tag);
                    }

                    // Pages normally get their control in SetContext. This creates one for a page
                    // that has none when it is first shown.
                    if (page.Controls.Count == 0)
                    {
                        // Wait cursor
                        System.Windows.Forms.Cursor oldCursor = System.Windows.Forms.Cursor.Current;
                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                        // Create user control
                        UserControl uc = this.CreatePropertiesControl(int.Parse((string)page.Tag));
                        if (uc != null)
                        {
                            // Update user control size and position
                            uc.Location = new System.Drawing.Point(8, 8);
                            uc.Size =	new System.Drawing.Size(page.Width, page.Height);

                            // Add controlt to the page
                            page.Controls.Add(uc);
                        }

                        // Pass selected context to the page control
                        dialogPage = page.Controls[0] as IPropertyPageControl;
                        if (dialogPage != null)
                        {
                            dialogPage.SetContext(this, this.chart, this.contextArray);
                        }

                        // Restore old cursor
                        System.Windows.Forms.Cursor.Current = oldCursor;
                    }

                    // Notify selected page about it's selection
                    dialogPage  = page.Controls[0] as IPropertyPageControl;
                    if(dialogPage != null)
                    {
                        // Selection is signalled on every tab change, including pages that were
                        // just created and given their context above.
                        dialogPage.PropertiesSelected(this);
                    }
                }
            }
        }

        #endregion

        #region Form events

        /// <summary>
        /// Form load event handler.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments.</param>
        private void PropertyDialogForm_Load(object sender, System.EventArgs e)
        {
            // Restore last location
            if(PropertyDialogForm.formLocation != System.Drawing.Point.Empty)
            {
                // formLocation is static, so every instance of this dialog in the process opens
                // where the previous one closed. Point.Empty means no dialog has been closed yet,
                // so the default position is used.
                this.Location = PropertyDialogForm.formLocation;
            }

            // Show last active tab
            if(PropertyDialogForm.propertiesControlID != -1)
            {
                for(int page = 0; page < this.tabControl.TabPages.Count; page++)
                {
                    // Matching is by page ID because removed pages shift positions. If the
                    // remembered page was removed for this context, the first tab stays selected.
                    if(PropertyDialogForm.propertiesControlID == int.Parse((string)this.tabControl.TabPages[page].Tag))
                    {
                        // This selection happens after SetContext, with settingContext false, so
                        // it also records the ID again.
                        this.tabControl.SelectedTab = this.tabControl.TabPages[page];
                    }
                }
            }
        }

        /// <summary>
        /// Form closed event handler
        /// </summary>
        /// <param name="sender">Event source.</param>
        /// <param name="e">Event arguments.</param>
        private void PropertyDialogForm_Closed(object sender, System.EventArgs e)
        {
            // Save form location
            PropertyDialogForm.formLocation = this.Location;
        }

        #endregion // Form events

        #region Form fields

        /// <summary>
        /// Legend tab page.
        /// </summary>
        internal System.Windows.Forms.TabPage tabPageLegend;
        /// <summary>
        /// Button OK.
        /// </summary>
        private System.Windows.Forms.Button buttonOk;
        /// <summary>
        /// Button cancel.
        /// </summary>
        private System.Windows.Forms.Button buttonCancel;
        /// <summary>
        /// Tab user control holder.
        /// </summary>
        private System.Windows.Forms.TabControl tabControl;
        /// <summary>
        /// Button apply.
        /// </summary>
        private System.Windows.Forms.Button buttonApply;
        /// <summary>
        /// 3D tab page.
        /// </summary>
        internal System.Windows.Forms.TabPage tabPage3D;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Context objects.
        /// </summary>
        private object[] contextArray = null;
        /// <summary>
        /// Data point labels tab page.
        /// </summary>
        internal System.Windows.Forms.TabPage tabPageLabels;
        /// <summary>
        /// Appearance tab page.
        /// </summary>
        internal System.Windows.Forms.TabPage tabPageAppearance;
        /// <summary>
        /// Chart area tab page.
        /// </summary>
        internal System.Windows.Forms.TabPage tabPageChart;
        /// <summary>
        /// Tab page for X axis.
        /// </summary>
        internal System.Windows.Forms.TabPage tabPageXAxis;
        /// <summary>
        /// Tabs page for Y axis.
        /// </summary>
        internal System.Windows.Forms.TabPage tabPageYAxis;
        /// <summary>
        /// Images.
        /// </summary>
        private System.Windows.Forms.ImageList imageList;
        /// <summary>
        /// Error bars page.
        /// </summary>
        internal System.Windows.Forms.TabPage tabPageErrorBars;
        /// <summary>
        /// Formulas page.
        /// </summary>
        internal System.Windows.Forms.TabPage tabPageFormulas;

        /// <summary>
        /// Chart object.
        /// </summary>
        private Chart chart = null;
        /// <summary>
        /// True of the the tab host is busy loading the data.
        /// If this flag is set #tabControl_SelectedIndexChanged handler
        /// will ignore tab change event.
        /// </summary>
        private bool loadingData = false;
        /// <summary>
        /// True of the the form is busy setting the context.
        /// If this flag is set, #propertiesControlID object member is not
        /// going to be updated.
        /// </summary>
        private bool settingContext = false;
 
        /// <summary>
        /// Disabled tab page indexes
        /// </summary>
        private ArrayList disabledTabPageIndexes = null;
        /// <summary>
        /// The current properties control id
        /// </summary>
        private static int propertiesControlID = -1;
        /// <summary>
        /// Form location
        /// </summary>
        private static System.Drawing.Point formLocation = System.Drawing.Point.Empty;
        #endregion // Form fields
	}
}
