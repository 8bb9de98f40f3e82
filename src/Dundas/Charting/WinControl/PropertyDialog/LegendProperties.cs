/*
 * Edits a chart legend's visibility, docking inside a chart area, style and placement from a
 * property dialog page, with a sample chart that previews each edit. SetContext picks the legend
 * to show from the context, or falls back to the chart's default legend, and loads its values into
 * the controls while loadingData is set. The CheckedChanged handlers update the preview and,
 * unless loading, mark the group of settings the user touched. ApplyChanges() then writes only the
 * marked groups to every Legend in the context, or to the chart's default legend for Chart or null
 * entries, and clears the marks. SetContext must run before ApplyChanges, since both use the
 * stored chart and context.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Dundas.Charting.WinControl.PropertyDialog
{
    /// <summary>
    /// Legend properties panel.
    /// </summary>
	internal class LegendProperties : System.Windows.Forms.UserControl, IPropertyPageControl
	{
		#region Panel Controls
		private System.Windows.Forms.CheckBox checkBoxShowLegend;
		private System.Windows.Forms.CheckBox checkBoxPlaceInsideArea;
		private System.Windows.Forms.RadioButton radioButtonColumn;
		private System.Windows.Forms.RadioButton radioButtonRow;
		private System.Windows.Forms.RadioButton radioButtonTable;
		/// <summary>
		/// Holds the Column, Row and Table buttons; the whole box is enabled or disabled together
		/// with the show-legend checkbox.
		/// </summary>
		private System.Windows.Forms.GroupBox groupBoxStyle;
		private System.Windows.Forms.RadioButton radioButtonTopLeft;
        private System.Windows.Forms.RadioButton radioButtonTop;
		private System.Windows.Forms.RadioButton radioButtonTopRight;
		private System.Windows.Forms.RadioButton radioButtonRightTop;
		private System.Windows.Forms.RadioButton radioButtonRight;
		private System.Windows.Forms.RadioButton radioButtonRightBottom;
		private System.Windows.Forms.RadioButton radioButtonBottomRight;
        private System.Windows.Forms.RadioButton radioButtonBottom;
		private System.Windows.Forms.RadioButton radioButtonBottomLeft;
		private System.Windows.Forms.RadioButton radioButtonLeftBottom;
		private System.Windows.Forms.RadioButton radioButtonLeft;
		private System.Windows.Forms.RadioButton radioButtonLeftTop;
		/// <summary>
		/// Holds the twelve placement buttons, one per docking side and alignment; like the style
		/// box, it follows the show-legend checkbox.
		/// </summary>
		private System.Windows.Forms.GroupBox groupBoxPlacenent;
		private System.Windows.Forms.GroupBox groupBoxSample;
		/// <summary>
		/// Preview chart inside this panel; its legend takes each edit at once, while the real
		/// legends change only in ApplyChanges.
		/// </summary>
		private Chart chartSample;
		private System.Windows.Forms.GroupBox groupBoxGeneric;
        #endregion
        
        #region Private members

        // Current chart control
        private Chart           chart = null;

        // Context in which property dialog opened
        private Array           context = null;

        // Current chart legend
        private Legend			currentLegend = null;

		// Flag, which indicates that data is loading
		private bool			loadingData = false;

		// Flag, which indicates that "Enabled" property was changed
		private bool			enabledChanged = false;
		/// <summary>
		/// Each flag is set by its CheckedChanged handler only when not loading, and gates one
		/// group of properties in ApplyChanges(Legend).
		/// </summary>
		private bool			placeInsideAreaChanged = false;
        private bool            styleChanged = false;
        private bool            placementChanged = false;

		// Designer components container
		private System.ComponentModel.Container components = null;
        #endregion

		
        #region Constructor and Destructor

        /// <summary>
        /// LegendProperties default constructor
        /// </summary>
		public LegendProperties() 
		{
            // Creates the controls and wires the CheckedChanged handlers that record which groups
            // the user edited.
            InitializeComponent();
		}

        /// <summary>
        /// Apply changes to the specific legend
        /// </summary>
        /// <param name="legend">Legend to apply changes to.</param>
        public void ApplyChanges( Legend legend ) 
		{
			// Apply changes
			if( this.enabledChanged ) 
			{
				// Only marked groups are written, so with several legends selected, the settings
				// the user left alone keep each legend's own values.
				legend.Enabled = this.checkBoxShowLegend.Checked;
			}

			// The flags stay set until every selected legend has the changes.
			if(placeInsideAreaChanged) 
			{
				// Force "automatic" legend placement
				legend.Position.Auto = true;

				// Set to area or single panel
				legend.DockInsideChartArea = this.checkBoxPlaceInsideArea.Checked;
				// With areas named "Main" and "Second" and the box checked, the legend docks to
				// "Main"; unchecked, or with no areas, it gets "Default".
				if(this.chart.ChartAreas.Count > 0)
				{
					legend.DockToChartArea = (this.checkBoxPlaceInsideArea.Checked) ? this.chart.ChartAreas[0].Name : "Default";
				}
				else
				{
					legend.DockToChartArea = "Default";
				}
			}

		
			// If none of the three style buttons is checked, LegendStyle is left as it was.
			if(styleChanged)
			{
				if(this.radioButtonColumn.Checked)
				{
					legend.LegendStyle = LegendStyle.Column;
				}
				else if(this.radioButtonRow.Checked)
				{
					legend.LegendStyle = LegendStyle.Row;
				}
				else if(this.radioButtonTable.Checked)
				{
					legend.LegendStyle = LegendStyle.Table;
				}
			}


			// Each button maps to a docking side plus an alignment; on the Left and Right sides
			// Near is the top end and Far the bottom end, e.g. radioButtonRightBottom gives Right
			// with Far. If no button is checked, nothing is written.
			if(placementChanged)
			{
				if(this.radioButtonTopLeft.Checked)
				{
					legend.Docking = LegendDocking.Top;
					legend.Alignment = StringAlignment.Near;
				}	
				else if(this.radioButtonTop.Checked)
				{
					legend.Docking = LegendDocking.Top;
					legend.Alignment = StringAlignment.Center;
				}
				else if(this.radioButtonTopRight.Checked)
				{
					legend.Docking = LegendDocking.Top;
					legend.Alignment = StringAlignment.Far;
				}
				else if(this.radioButtonBottomLeft.Checked)
				{
					legend.Docking = LegendDocking.Bottom;
					legend.Alignment = StringAlignment.Near;
				}
				else if(this.radioButtonBottom.Checked)
				{
					legend.Docking = LegendDocking.Bottom;
					legend.Alignment = StringAlignment.Center;
				}
				else if(this.radioButtonBottomRight.Checked)
				{
					legend.Docking = LegendDocking.Bottom;
					legend.Alignment = StringAlignment.Far;
				}
				else if(this.radioButtonRightTop.Checked)
				{
					legend.Docking = LegendDocking.Right;
					legend.Alignment = StringAlignment.Near;
				}
				else if(this.radioButtonRight.Checked)
				{
					legend.Docking = LegendDocking.Right;
					legend.Alignment = StringAlignment.Center;
				}
				else if(this.radioButtonRightBottom.Checked)
				{
					legend.Docking = LegendDocking.Right;
					legend.Alignment = StringAlignment.Far;
				}
				else if(this.radioButtonLeftTop.Checked)
				{
					legend.Docking = LegendDocking.Left;
					legend.Alignment = StringAlignment.Near;
				}
				else if(this.radioButtonLeft.Checked)
				{
					legend.Docking = LegendDocking.Left;
					legend.Alignment = StringAlignment.Center;
				}
				else if(this.radioButtonLeftBottom.Checked)
				{
					legend.Docking = LegendDocking.Left;
					legend.Alignment = StringAlignment.Far;
				}
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer container is disposed here; the base call handles the rest of the
			// control's cleanup.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion //Constructor and Destructor

		
		#region Panel interface implementation

        /// <summary>
        /// Loading data
        /// </summary>
        public bool LoadingData 
		{
			// While true, the handlers still react to control changes but do not mark any group as
			// changed.
			set
			{
				this.loadingData = value;
			}
            get
            {
                return this.loadingData;
            }
		}

        /// <summary>
        /// New active properties are selected event.
        /// </summary>
        /// <param name="parentForm">Parent control window</param>
        public void PropertiesSelected( PropertyDialogForm parentForm ) 
        {
            // Form parent chart type
            string chartType = parentForm.GetChartSeriesType();

            // Set new chart type
            foreach( Series series in this.chartSample.Series)
            {
                // Sets every sample series to the chart type reported by the parent form, the same
                // step SetContext performs after preparing the sample chart.
                series.ChartType = chartType;
            }
        }
		
		/// <summary>
		/// Tests if the property panel supports a given context.
		/// </summary>
		/// <param name="chart">Chart object.</param>
		/// <param name="context">Object clicked that caused the property dialog 
		/// box to open</param>
		public static bool IsContextSupported( 
			Chart chart,
			object[] context
			)
		{
			// Returns true as soon as any item is null, a Chart or a Legend; an empty context
			// returns false.
			foreach( object item in context )
			{
				if( item == null || item is Chart || item is Legend )
				{
					return true;
				}
			}
			// Requested context is not supported
			return false;
		}

		/// <summary>
		/// Loads control context for the property dialog box.
		/// </summary>
		/// <param name="parentForm">Parent form of all property pages dialog</param>
		/// <param name="chart">Chart object.</param>
		/// <param name="context">Object clicked that caused the property dialog 
		/// box to open</param>
		public void SetContext(
            PropertyDialogForm parentForm,
			Chart chart,
			object[] context
			)
		{
			// Save new context
			this.chart = chart;
			// Kept for ApplyChanges(), which walks every selected item, not just the one shown.
			this.context = context;

			// Find context "legend"
			this.currentLegend = this.chart.Legend;
			// The first Legend found is the one displayed; later legends in the context are not
			// shown but still receive the changes in ApplyChanges().
			foreach( object item in context )
			{
				if( item is Legend )
				{
					this.currentLegend = (Legend)item;
					break;
				}
			}

			// Load all legend properties
			this.loadingData = true;

			//Enable the legend if the item is visible
			this.checkBoxShowLegend.Checked = this.currentLegend.Enabled;

			//Get the style settings
			this.checkBoxPlaceInsideArea.Checked = 
				(this.currentLegend.DockInsideChartArea && this.currentLegend.DockToChartArea.Length > 0 && this.currentLegend.DockToChartArea != "Default");

			// Prepare sample chart
			parentForm.PrepareSampleChart(this.chart, this.chartSample);
			
            // Form parent chart type
            string chartType = parentForm.GetChartSeriesType();

            // Set new chart type
            foreach( Series series in this.chartSample.Series)
            {
                // Runs after PrepareSampleChart, so this type is the one left on the sample
                // series.
                series.ChartType = chartType;
            }

			//Set legend style
			this.radioButtonColumn.Checked = this.currentLegend.LegendStyle == LegendStyle.Column;
			// Each style button is set explicitly true or false. Because loadingData is set, the
			// handlers raised here do not mark the style as changed.
			this.radioButtonRow.Checked = this.currentLegend.LegendStyle == LegendStyle.Row;
			this.radioButtonTable.Checked = this.currentLegend.LegendStyle == LegendStyle.Table;
			
			//Set legend placement
			if(this.currentLegend.Docking == LegendDocking.Top)
			{
				// Near, Center and Far select the three buttons on the docked side. If the
				// combination matches none of them, no button is set here and the previous
				// selection stays.
				if(this.currentLegend.Alignment == StringAlignment.Near)
				{
					this.radioButtonTopLeft.Checked = true;
				}
				else if(this.currentLegend.Alignment == StringAlignment.Center)
				{
					this.radioButtonTop.Checked = true;
				}
				else if(this.currentLegend.Alignment == StringAlignment.Far)
				{
					this.radioButtonTopRight.Checked = true;
				}
			}
			else if(this.currentLegend.Docking == LegendDocking.Right)
			{
				if(this.currentLegend.Alignment == StringAlignment.Near)
				{
					this.radioButtonRightTop.Checked = true;
				}
				else if(this.currentLegend.Alignment == StringAlignment.Center)
				{
					this.radioButtonRight.Checked = true;
				}
				else if(this.currentLegend.Alignment == StringAlignment.Far)
				{
					this.radioButtonRightBottom.Checked = true;
				}
			}
			else if(this.currentLegend.Docking == LegendDocking.Bottom)
			{
				if(this.currentLegend.Alignment == StringAlignment.Near)
				{
					this.radioButtonBottomLeft.Checked = true;
				}
				else if(this.currentLegend.Alignment == StringAlignment.Center)
				{
					this.radioButtonBottom.Checked = true;
				}
				else if(this.currentLegend.Alignment == StringAlignment.Far)
				{
					this.radioButtonBottomRight.Checked = true;
				}
			}
			else if(this.currentLegend.Docking == LegendDocking.Left)
			{
				if(this.currentLegend.Alignment == StringAlignment.Near)
				{
					this.radioButtonLeftTop.Checked = true;
				}
				else if(this.currentLegend.Alignment == StringAlignment.Center)
				{
					this.radioButtonLeft.Checked = true;
				}
				else if(this.currentLegend.Alignment == StringAlignment.Far)
				{
					this.radioButtonLeftBottom.Checked = true;
				}
			}
	
			// From here on, any control change is a user edit and marks its group.
			this.loadingData = false;
		}

		/// <summary>
		/// Execute changes of the controls and applies new setting to selected objects.
		/// </summary>
		public void ApplyChanges()
		{
			// Apply changes for all selected objects
			foreach( object selected in this.context )
			{
                // Items of any other type are skipped. A context holding both the chart and its
                // default legend writes the same values to that legend twice.
                if (selected is Legend)
                {
                    ApplyChanges((Legend)selected);
                }
                else if ((selected is Chart) || (selected == null))
                {
                    // A Chart or null entry stands for the chart's default legend.
                    ApplyChanges(this.chart.Legend);
                }
			}

			// Reset flags
			this.enabledChanged = false;
			// Flags are cleared only after the whole loop, so every selected legend receives the
			// same set of groups.
			this.placeInsideAreaChanged = false;
            styleChanged = false;
            placementChanged = false;
		}

		#endregion
		
		#region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LegendProperties));
			Dundas.Charting.WinControl.ChartArea chartArea1 = new Dundas.Charting.WinControl.ChartArea();
			Dundas.Charting.WinControl.Legend legend1 = new Dundas.Charting.WinControl.Legend();
			Dundas.Charting.WinControl.Series series1 = new Dundas.Charting.WinControl.Series();
			Dundas.Charting.WinControl.Series series2 = new Dundas.Charting.WinControl.Series();
			this.checkBoxShowLegend = new System.Windows.Forms.CheckBox();
			this.radioButtonColumn = new System.Windows.Forms.RadioButton();
			this.radioButtonRow = new System.Windows.Forms.RadioButton();
			this.radioButtonTable = new System.Windows.Forms.RadioButton();
			this.checkBoxPlaceInsideArea = new System.Windows.Forms.CheckBox();
			this.groupBoxStyle = new System.Windows.Forms.GroupBox();
			this.groupBoxPlacenent = new System.Windows.Forms.GroupBox();
			this.radioButtonLeftBottom = new System.Windows.Forms.RadioButton();
			this.radioButtonLeft = new System.Windows.Forms.RadioButton();
			this.radioButtonLeftTop = new System.Windows.Forms.RadioButton();
			this.radioButtonBottomRight = new System.Windows.Forms.RadioButton();
			this.radioButtonBottom = new System.Windows.Forms.RadioButton();
			this.radioButtonBottomLeft = new System.Windows.Forms.RadioButton();
			this.radioButtonRightBottom = new System.Windows.Forms.RadioButton();
			this.radioButtonRight = new System.Windows.Forms.RadioButton();
			this.radioButtonRightTop = new System.Windows.Forms.RadioButton();
			this.radioButtonTopRight = new System.Windows.Forms.RadioButton();
			this.radioButtonTop = new System.Windows.Forms.RadioButton();
			this.radioButtonTopLeft = new System.Windows.Forms.RadioButton();
			this.groupBoxSample = new System.Windows.Forms.GroupBox();
			this.chartSample = new Dundas.Charting.WinControl.Chart();
			this.groupBoxGeneric = new System.Windows.Forms.GroupBox();
			this.groupBoxStyle.SuspendLayout();
			this.groupBoxPlacenent.SuspendLayout();
			this.groupBoxSample.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chartSample)).BeginInit();
			this.groupBoxGeneric.SuspendLayout();
			this.SuspendLayout();
			// 
			// checkBoxShowLegend
			// 
			resources.ApplyResources(this.checkBoxShowLegend, "checkBoxShowLegend");
			this.checkBoxShowLegend.Name = "checkBoxShowLegend";
			this.checkBoxShowLegend.CheckedChanged += new System.EventHandler(this.checkBoxShowLegend_CheckedChanged);
			// 
			// radioButtonColumn
			// 
			resources.ApplyResources(this.radioButtonColumn, "radioButtonColumn");
			this.radioButtonColumn.Name = "radioButtonColumn";
			this.radioButtonColumn.CheckedChanged += new System.EventHandler(this.radioButtonStyle_CheckedChanged);
			// 
			// radioButtonRow
			// 
			resources.ApplyResources(this.radioButtonRow, "radioButtonRow");
			this.radioButtonRow.Name = "radioButtonRow";
			this.radioButtonRow.CheckedChanged += new System.EventHandler(this.radioButtonStyle_CheckedChanged);
			// 
			// radioButtonTable
			// 
			resources.ApplyResources(this.radioButtonTable, "radioButtonTable");
			this.radioButtonTable.Name = "radioButtonTable";
			this.radioButtonTable.CheckedChanged += new System.EventHandler(this.radioButtonStyle_CheckedChanged);
			// 
			// checkBoxPlaceInsideArea
			// 
			resources.ApplyResources(this.checkBoxPlaceInsideArea, "checkBoxPlaceInsideArea");
			this.checkBoxPlaceInsideArea.Name = "checkBoxPlaceInsideArea";
			this.checkBoxPlaceInsideArea.CheckedChanged += new System.EventHandler(this.checkBoxPlaceInsideArea_CheckedChanged);
			// 
			// groupBoxStyle
			// 
			this.groupBoxStyle.Controls.Add(this.radioButtonColumn);
			this.groupBoxStyle.Controls.Add(this.radioButtonRow);
			this.groupBoxStyle.Controls.Add(this.radioButtonTable);
			resources.ApplyResources(this.groupBoxStyle, "groupBoxStyle");
			this.groupBoxStyle.Name = "groupBoxStyle";
			this.groupBoxStyle.TabStop = false;
			// 
			// groupBoxPlacenent
			// 
			this.groupBoxPlacenent.Controls.Add(this.radioButtonLeftBottom);
			this.groupBoxPlacenent.Controls.Add(this.radioButtonLeft);
			this.groupBoxPlacenent.Controls.Add(this.radioButtonLeftTop);
			this.groupBoxPlacenent.Controls.Add(this.radioButtonBottomRight);
			this.groupBoxPlacenent.Controls.Add(this.radioButtonBottom);
			this.groupBoxPlacenent.Controls.Add(this.radioButtonBottomLeft);
			this.groupBoxPlacenent.Controls.Add(this.radioButtonRightBottom);
			this.groupBoxPlacenent.Controls.Add(this.radioButtonRight);
			this.groupBoxPlacenent.Controls.Add(this.radioButtonRightTop);
			this.groupBoxPlacenent.Controls.Add(this.radioButtonTopRight);
			this.groupBoxPlacenent.Controls.Add(this.radioButtonTop);
			this.groupBoxPlacenent.Controls.Add(this.radioButtonTopLeft);
			resources.ApplyResources(this.groupBoxPlacenent, "groupBoxPlacenent");
			this.groupBoxPlacenent.Name = "groupBoxPlacenent";
			this.groupBoxPlacenent.TabStop = false;
			// 
			// radioButtonLeftBottom
			// 
			resources.ApplyResources(this.radioButtonLeftBottom, "radioButtonLeftBottom");
			this.radioButtonLeftBottom.Name = "radioButtonLeftBottom";
			this.radioButtonLeftBottom.CheckedChanged += new System.EventHandler(this.radioButtonPlacement_CheckedChanged);
			// 
			// radioButtonLeft
			// 
			resources.ApplyResources(this.radioButtonLeft, "radioButtonLeft");
			this.radioButtonLeft.Name = "radioButtonLeft";
			this.radioButtonLeft.CheckedChanged += new System.EventHandler(this.radioButtonPlacement_CheckedChanged);
			// 
			// radioButtonLeftTop
			// 
			resources.ApplyResources(this.radioButtonLeftTop, "radioButtonLeftTop");
			this.radioButtonLeftTop.Name = "radioButtonLeftTop";
			this.radioButtonLeftTop.CheckedChanged += new System.EventHandler(this.radioButtonPlacement_CheckedChanged);
			// 
			// radioButtonBottomRight
			// 
			resources.ApplyResources(this.radioButtonBottomRight, "radioButtonBottomRight");
			this.radioButtonBottomRight.Name = "radioButtonBottomRight";
			this.radioButtonBottomRight.CheckedChanged += new System.EventHandler(this.radioButtonPlacement_CheckedChanged);
			// 
			// radioButtonBottom
			// 
			resources.ApplyResources(this.radioButtonBottom, "radioButtonBottom");
			this.radioButtonBottom.Name = "radioButtonBottom";
			this.radioButtonBottom.CheckedChanged += new System.EventHandler(this.radioButtonPlacement_CheckedChanged);
			// 
			// radioButtonBottomLeft
			// 
			resources.ApplyResources(this.radioButtonBottomLeft, "radioButtonBottomLeft");
			this.radioButtonBottomLeft.Name = "radioButtonBottomLeft";
			this.radioButtonBottomLeft.CheckedChanged += new System.EventHandler(this.radioButtonPlacement_CheckedChanged);
			// 
			// radioButtonRightBottom
			// 
			resources.ApplyResources(this.radioButtonRightBottom, "radioButtonRightBottom");
			this.radioButtonRightBottom.Name = "radioButtonRightBottom";
			this.radioButtonRightBottom.CheckedChanged += new System.EventHandler(this.radioButtonPlacement_CheckedChanged);
			// 
			// radioButtonRight
			// 
			resources.ApplyResources(this.radioButtonRight, "radioButtonRight");
			this.radioButtonRight.Name = "radioButtonRight";
			this.radioButtonRight.CheckedChanged += new System.EventHandler(this.radioButtonPlacement_CheckedChanged);
			// 
			// radioButtonRightTop
			// 
			resources.ApplyResources(this.radioButtonRightTop, "radioButtonRightTop");
			this.radioButtonRightTop.Name = "radioButtonRightTop";
			this.radioButtonRightTop.CheckedChanged += new System.EventHandler(this.radioButtonPlacement_CheckedChanged);
			// 
			// radioButtonTopRight
			// 
			resources.ApplyResources(this.radioButtonTopRight, "radioButtonTopRight");
			this.radioButtonTopRight.Name = "radioButtonTopRight";
			this.radioButtonTopRight.CheckedChanged += new System.EventHandler(this.radioButtonPlacement_CheckedChanged);
			// 
			// radioButtonTop
			// 
			resources.ApplyResources(this.radioButtonTop, "radioButtonTop");
			this.radioButtonTop.Name = "radioButtonTop";
			this.radioButtonTop.CheckedChanged += new System.EventHandler(this.radioButtonPlacement_CheckedChanged);
			// 
			// radioButtonTopLeft
			// 
			resources.ApplyResources(this.radioButtonTopLeft, "radioButtonTopLeft");
			this.radioButtonTopLeft.Name = "radioButtonTopLeft";
			this.radioButtonTopLeft.CheckedChanged += new System.EventHandler(this.radioButtonPlacement_CheckedChanged);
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
			chartArea1.Name = "%DEFAULT";
			this.chartSample.ChartAreas.Add(chartArea1);
			legend1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			legend1.Name = "%DEFAULT";
			this.chartSample.Legends.Add(legend1);
			resources.ApplyResources(this.chartSample, "chartSample");
			this.chartSample.Name = "chartSample";
			this.chartSample.Palette = Dundas.Charting.WinControl.ChartColorPalette.Pastel;
			series1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			series1.CustomAttributes = "LabelStyle=Interleaved";
			series1.Name = "Series1";
			series1.PaletteCustomColors = new System.Drawing.Color[0];
			series2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			series2.BorderWidth = 2;
			series2.ChartType = "Bar";
			series2.CustomAttributes = "LabelStyle=Interleaved";
			series2.Name = "Series2";
			series2.PaletteCustomColors = new System.Drawing.Color[0];
			series2.ShadowOffset = 1;
			this.chartSample.Series.Add(series1);
			this.chartSample.Series.Add(series2);
			// 
			// groupBoxGeneric
			// 
			this.groupBoxGeneric.Controls.Add(this.checkBoxPlaceInsideArea);
			this.groupBoxGeneric.Controls.Add(this.checkBoxShowLegend);
			resources.ApplyResources(this.groupBoxGeneric, "groupBoxGeneric");
			this.groupBoxGeneric.Name = "groupBoxGeneric";
			this.groupBoxGeneric.TabStop = false;
			// 
			// LegendProperties
			// 
			this.Controls.Add(this.groupBoxGeneric);
			this.Controls.Add(this.groupBoxSample);
			this.Controls.Add(this.groupBoxStyle);
			this.Controls.Add(this.groupBoxPlacenent);
			this.Name = "LegendProperties";
			resources.ApplyResources(this, "$this");
			this.groupBoxStyle.ResumeLayout(false);
			this.groupBoxStyle.PerformLayout();
			this.groupBoxPlacenent.ResumeLayout(false);
			this.groupBoxSample.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.chartSample)).EndInit();
			this.groupBoxGeneric.ResumeLayout(false);
			this.groupBoxGeneric.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion

		#region UI event handling
		
		/// <summary>
		/// Enabling the other controls and updating the preview happen even while loading, so a
		/// hidden legend greys out its style and placement choices as soon as it is loaded.
		/// </summary>
		private void checkBoxShowLegend_CheckedChanged(object sender, System.EventArgs e)
		{
			// Update "set" flag
			if(!this.loadingData)
			{
				this.enabledChanged = true;
			}

			this.checkBoxPlaceInsideArea.Enabled = this.checkBoxShowLegend.Checked;
			this.groupBoxStyle.Enabled = this.checkBoxShowLegend.Checked;
			this.groupBoxPlacenent.Enabled = this.checkBoxShowLegend.Checked;

			//Apply to the sample chart
			this.chartSample.Legend.Enabled = this.checkBoxShowLegend.Checked;

		}
		
		/// <summary>
		/// Marks the inside-area setting as changed (unless loading) and updates the preview.
		/// "%DEFAULT" is the name given to the sample chart's only area in InitializeComponent,
		/// mirroring the first-area name that ApplyChanges uses on the real chart.
		/// </summary>
		private void checkBoxPlaceInsideArea_CheckedChanged(object sender, System.EventArgs e)
		{
			// Update "set" flag
			if(!this.loadingData)
			{
				this.placeInsideAreaChanged = true;
			}

			//Set sample chart properties
			this.chartSample.Legend.DockInsideChartArea = this.checkBoxPlaceInsideArea.Checked;
			// Unchecked maps to "Default" here, just as it does in ApplyChanges.
			this.chartSample.Legend.DockToChartArea = (this.checkBoxPlaceInsideArea.Checked) ? "%DEFAULT" : "Default";
			
		}

		/// <summary>
		/// Shared by the three style buttons. It reads all three buttons rather than the sender, so
		/// the result depends only on which one is checked when the event fires. During loading the
		/// preview changes only if a style edit was already pending.
		/// </summary>
		private void radioButtonStyle_CheckedChanged(object sender, System.EventArgs e)
		{
			// Update "set" flag
			if(!this.loadingData)
			{
				this.styleChanged = true;
			}

			// Tested as the flag rather than as "not loading", so once the user has edited the
			// style, later loads also restyle the preview.
			if(this.styleChanged)
			{
				//Apply to the sample chart
				if(this.radioButtonColumn.Checked)
				{
					this.chartSample.Legend.LegendStyle = LegendStyle.Column;
				}
				else if(this.radioButtonRow.Checked)
				{
					this.chartSample.Legend.LegendStyle = LegendStyle.Row;
				}
				else if(this.radioButtonTable.Checked)
				{
					this.chartSample.Legend.LegendStyle = LegendStyle.Table;
				}
			}
		}

		/// <summary>
		/// Shared by all twelve placement buttons, with the same flag and preview rules as the
		/// style handler and the same mapping to side and alignment as ApplyChanges(Legend).
		/// </summary>
		private void radioButtonPlacement_CheckedChanged(object sender, System.EventArgs e)
		{
			// Update "set" flag
			if(!this.loadingData)
			{
				this.placementChanged = true;
			}

			// Once placement has been edited, later loads also move the preview legend, since the
			// flag, not the loading state, is tested.
			if(this.placementChanged)
			{

				//Apply to the sample chart
				if(this.radioButtonTopLeft.Checked)
				{
					this.chartSample.Legend.Docking = LegendDocking.Top;
					this.chartSample.Legend.Alignment = StringAlignment.Near;
				}	
				else if(this.radioButtonTop.Checked)
				{
					this.chartSample.Legend.Docking = LegendDocking.Top;
					this.chartSample.Legend.Alignment = StringAlignment.Center;
				}
				else if(this.radioButtonTopRight.Checked)
				{
					this.chartSample.Legend.Docking = LegendDocking.Top;
					this.chartSample.Legend.Alignment = StringAlignment.Far;
				}
				else if(this.radioButtonBottomLeft.Checked)
				{
					this.chartSample.Legend.Docking = LegendDocking.Bottom;
					this.chartSample.Legend.Alignment = StringAlignment.Near;
				}
				else if(this.radioButtonBottom.Checked)
				{
					this.chartSample.Legend.Docking = LegendDocking.Bottom;
					this.chartSample.Legend.Alignment = StringAlignment.Center;
				}
				else if(this.radioButtonBottomRight.Checked)
				{
					this.chartSample.Legend.Docking = LegendDocking.Bottom;
					this.chartSample.Legend.Alignment = StringAlignment.Far;
				}
				else if(this.radioButtonRightTop.Checked)
				{
					this.chartSample.Legend.Docking = LegendDocking.Right;
					this.chartSample.Legend.Alignment = StringAlignment.Near;
				}
				else if(this.radioButtonRight.Checked)
				{
					this.chartSample.Legend.Docking = LegendDocking.Right;
					this.chartSample.Legend.Alignment = StringAlignment.Center;
				}
				else if(this.radioButtonRightBottom.Checked)
				{
					this.chartSample.Legend.Docking = LegendDocking.Right;
					this.chartSample.Legend.Alignment = StringAlignment.Far;
				}
				else if(this.radioButtonLeftTop.Checked)
				{
					this.chartSample.Legend.Docking = LegendDocking.Left;
					this.chartSample.Legend.Alignment = StringAlignment.Near;
				}
				else if(this.radioButtonLeft.Checked)
				{
					this.chartSample.Legend.Docking = LegendDocking.Left;
					this.chartSample.Legend.Alignment = StringAlignment.Center;
				}
				else if(this.radioButtonLeftBottom.Checked)
				{
					this.chartSample.Legend.Docking = LegendDocking.Left;
					this.chartSample.Legend.Alignment = StringAlignment.Far;
				}
			}
		}
		#endregion
	}
}
