/*
 * Implements a property page that edits the 3D style of chart areas and previews each setting on a
 * small sample chart. SetContext picks one area from the selection, copies its 3D settings into
 * the controls and redraws the sample, with loadingData raised so these loads are not counted as
 * edits. The event handlers mirror every control into the sample's first area and, outside
 * loading, set a per-setting change flag. When OK is pressed, ApplyChanges() walks the stored
 * selection, writes only the flagged settings to the matching areas, then clears the flags.
 * Dragging on the sample rotates it and writes the new angles back into the rotation spinners.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Dundas.Charting.WinControl.PropertyDialog
{
	/// <summary>
	/// Property page for the 3D settings of a chart area.
	/// </summary>
	internal class Area3DProperties : System.Windows.Forms.UserControl, IPropertyPageControl
	{
		// Track changes of properties
		private bool	enable3DChanged = false;
		/// <summary>
		/// These change flags, together with enable3DChanged above, are set only by handlers
		/// running while loadingData is false. ApplyChanges(ChartArea) reads them, so settings the
		/// user never touched keep each target area's own value, and ApplyChanges() clears them
		/// after every apply.
		/// </summary>
		private bool	rightAngleAxesChanged = false;
		private bool	rotationHorizChanged = false;
		private bool	rotationVertChanged = false;
		private bool	clusteredChanged = false;
		private bool	pointDepthChanged = false;
		private bool	pointGapDepthChanged = false;
		private bool	perspectiveChanged = false;

		// Chart and Context infomation
		Chart	chart = null;
		/// <summary>
		/// Holds the selection passed to SetContext, which ApplyChanges() iterates, so SetContext
		/// must have run first or that loop fails on a null array.
		/// </summary>
		Array	context = null;

		// Indicator when mouse button pressed.
		private Point mouseDownPoint = Point.Empty;

		// Current chart control angles
		private int	origYAngle = 0;
		/// <summary>
		/// The angles captured at mouse down, with origYAngle above; each drag move measures its
		/// delta from these, not from the current angle, so moves do not compound.
		/// </summary>
		private int	origXAngle = 0;

		// Indicates that all data loading is in progress
		bool loadingData = false;
		private System.Windows.Forms.CheckBox checkBoxEnable3D;
		private Chart chartSample;
		private System.Windows.Forms.Label labelHorizontal;
		private System.Windows.Forms.Label labelVertical;
		private System.Windows.Forms.Label labelPerspective;
		private System.Windows.Forms.Label labelDepth;
		private System.Windows.Forms.Label labelGapDepth;
		private System.Windows.Forms.GroupBox groupBoxGeneric;
		private System.Windows.Forms.CheckBox checkBoxRightAngleAxes;
		private System.Windows.Forms.CheckBox checkBoxClustered;
		private System.Windows.Forms.NumericUpDown numericUpDownRotationVert;
		private System.Windows.Forms.NumericUpDown numericUpDownRotationHoriz;
		private System.Windows.Forms.GroupBox groupBoxRotation;
		private System.Windows.Forms.NumericUpDown numericUpDownPerspective;
		private System.Windows.Forms.GroupBox groupBoxSample;
		private System.Windows.Forms.GroupBox groupBox3DSeries;
		private System.Windows.Forms.NumericUpDown numericUpDownGapDepth;
		private System.Windows.Forms.NumericUpDown numericUpDownDepth;
		private System.Windows.Forms.GroupBox groupBoxOther;
        private System.ComponentModel.Container components;

		/// <summary>
		/// Constructor
		/// </summary>
		public Area3DProperties()
		{
			//
			// Required for Windows.Forms Class Composition Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Applies changes to chart area.
		/// </summary>
		/// <param name="area">Area to apply changes to.</param>
		public void ApplyChanges( ChartArea area )
		{
			// Apply 3D Enable flag
			if(this.enable3DChanged)
			{
				// Each block writes one setting only if its flag is set. When several areas
				// receive the changes, they share the edited values and keep their own values for
				// everything else.
				area.Area3DStyle.Enable3D = this.checkBoxEnable3D.Checked;
			}

			// Apply 3D right angle axes flag
			if(this.rightAngleAxesChanged)
			{
				area.Area3DStyle.RightAngleAxes = this.checkBoxRightAngleAxes.Checked;
			}

			// Apply 3D chart rotation angles
			if(this.rotationHorizChanged)
			{
				// The horizontal spinner feeds YAngle and the vertical one XAngle; the handlers
				// and the mouse drag use the same pairing.
				area.Area3DStyle.YAngle = (int)this.numericUpDownRotationHoriz.Value;
			}
			if(this.rotationVertChanged)
			{
				area.Area3DStyle.XAngle = (int)this.numericUpDownRotationVert.Value;
			}

			// Apply 3D clustered flag
			if(this.clusteredChanged)
			{
				area.Area3DStyle.Clustered = this.checkBoxClustered.Checked;
			}

			// Apply 3D point depth
			if(this.pointDepthChanged)
			{
				area.Area3DStyle.PointDepth = (int)numericUpDownDepth.Value;
			}

			// Apply 3D gap between the points depth
			if(this.pointGapDepthChanged)
			{
				area.Area3DStyle.PointGapDepth = (int)numericUpDownGapDepth.Value;
			}

			// Apply 3D perspective
			if(this.perspectiveChanged)
			{
				area.Area3DStyle.Perspective = (int)numericUpDownPerspective.Value;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Owned components are disposed only on explicit disposal, not when called from a
			// finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region IPropertyPageControl members

		/// <summary>
		/// Indicates that program is loading data.
		/// </summary>
		public bool LoadingData
		{
			// While true, the handlers still update the sample chart but do not set change flags,
			// and the rotation handlers skip their wrap-around.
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
		/// This function is called when property tab is diplayed.
		/// </summary>
		/// <param name="parentForm">Parent property dialog form.</param>
		public void PropertiesSelected( PropertyDialogForm parentForm )
		{
			// Indicate that proerties are is loading state
			this.loadingData = true;

			// Set sample's series chart type
			string chartType = parentForm.GetChartSeriesType();
			// The sample's series type is refreshed every time the tab is shown, using the type
			// supplied by the parent form.
			foreach( Series series in this.chartSample.Series )
			{
				series.ChartType = chartType;
			}
			this.chartSample.ChartAreas[0].BackColor = Color.White;
			// For pie, doughnut, funnel and pyramid the sample area background becomes
			// SystemColors.Control instead of white.
			if(chartType == SeriesChartType.Pie.ToString() || 
				chartType == SeriesChartType.Doughnut.ToString() ||
				chartType == SeriesChartType.Funnel.ToString() ||
				chartType == SeriesChartType.Pyramid.ToString())
			{
				this.chartSample.ChartAreas[0].BackColor = SystemColors.Control;
			}

			// Apply properties to sample chart
			this.checkBoxEnable3D_CheckedChanged(null, System.EventArgs.Empty);
			// The handlers are re-run with a null sender to push every control value into the
			// sample and to recompute which groups are enabled for the current series type. The
			// enable-3D handler also sets the sample's Enable3D. loadingData is still true, so no
			// change flags are set.
			this.checkBoxRightAngleAxes_CheckedChanged(null, System.EventArgs.Empty);
			this.checkBoxClustered_CheckedChanged(null, System.EventArgs.Empty);
			this.numericUpDownPerspective_ValueChanged(null, System.EventArgs.Empty);
			this.numericUpDownRotationHoriz_ValueChanged(null, System.EventArgs.Empty);
			this.numericUpDownRotationVert_ValueChanged(null, System.EventArgs.Empty);
			this.numericUpDownDepth_ValueChanged(null, System.EventArgs.Empty);
			this.numericUpDownGapDepth_ValueChanged(null, System.EventArgs.Empty);

			// Indicate that proerties loading is finished
			this.loadingData = false;
		}

		/// <summary>
		/// Checks if context objects are supoorted.
		/// </summary>
		/// <param name="chart">Chart control</param>
		/// <param name="context">Selected context object</param>
		/// <returns>True if context objects are supported.</returns>
		static public bool IsContextSupported( Chart chart, object[] context )
		{
			// Returns true as soon as any element is null, a Chart, a Series or a ChartArea; an
			// empty array or a selection of only other types returns false.
			foreach( object obj in context )
			{
				if(obj == null || obj is Chart || obj is Series || obj is ChartArea)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Sets the context object on which this property tab is currently operating.
		/// </summary>
		/// <param name="parentForm">Parent property dialog form.</param>
		/// <param name="chart">Chart control</param>
		/// <param name="context">The new context object</param>
		public void SetContext( PropertyDialogForm parentForm, Chart chart, object[] context )
		{
			this.chart = chart;
			this.context = context;

			// With no chart areas nothing is loaded: the context is stored, but the controls keep
			// their previous values and the sample is not prepared.
			if(this.chart.ChartAreas.Count > 0)
			{
				// Defaults to the first area. Whichever ChartArea or Series comes first in the
				// selection overrides that; for a series, its area is looked up by the name in
				// series.ChartArea.
				ChartArea	area = this.chart.ChartAreas[0];
				foreach( object obj in context )
				{
					// Get chart area
					if(obj is ChartArea)
					{
						area = (ChartArea)obj;
						break;
					}

					// Get series area
					if(obj is Series)
					{
						Series series = (Series)obj;
						area = this.chart.ChartAreas[series.ChartArea];
						break;
					}
				}

				// Prepare chart for sample
				parentForm.PrepareSampleChart( this.chart, this.chartSample );

				// Set sample's series chart type
				string chartType = parentForm.GetChartSeriesType();
				// Same series-type and background setup as in PropertiesSelected, done here after
				// PrepareSampleChart has rebuilt the sample.
				foreach( Series series in this.chartSample.Series )
				{
					series.ChartType = chartType;
				}
				this.chartSample.ChartAreas[0].BackColor = Color.White;
				if(chartType == SeriesChartType.Pie.ToString() ||
					chartType == SeriesChartType.Doughnut.ToString() ||
					chartType == SeriesChartType.Funnel.ToString() ||
					chartType == SeriesChartType.Pyramid.ToString())
				{
					this.chartSample.ChartAreas[0].BackColor = SystemColors.Control;
				}

				// Indicate that proerties are is loading state
				this.loadingData = true;

				// Fill controls with data
				this.checkBoxEnable3D.Checked = area.Area3DStyle.Enable3D;
				// Assigning Checked or Value raises the handlers, and loadingData keeps them from
				// marking edits. Assigning a Value outside a spinner's Minimum..Maximum throws
				// ArgumentOutOfRangeException; the designer limits YAngle to -180..180 and XAngle
				// to -90..90.
				this.checkBoxRightAngleAxes.Checked = area.Area3DStyle.RightAngleAxes;
				this.checkBoxClustered.Checked = area.Area3DStyle.Clustered;
				this.numericUpDownPerspective.Value = area.Area3DStyle.Perspective;
				this.numericUpDownRotationHoriz.Value = area.Area3DStyle.YAngle;
				this.numericUpDownRotationVert.Value = area.Area3DStyle.XAngle;
				this.numericUpDownDepth.Value = area.Area3DStyle.PointDepth;
				this.numericUpDownGapDepth.Value = area.Area3DStyle.PointGapDepth;
				// The handlers are invoked explicitly because assigning a value equal to the
				// current one raises no event, which would leave the sample and the enabled groups
				// stale.
				this.checkBoxEnable3D_CheckedChanged(null, System.EventArgs.Empty);
				this.checkBoxRightAngleAxes_CheckedChanged(null, System.EventArgs.Empty);
				this.checkBoxClustered_CheckedChanged(null, System.EventArgs.Empty);
				this.numericUpDownPerspective_ValueChanged(null, System.EventArgs.Empty);
				this.numericUpDownRotationHoriz_ValueChanged(null, System.EventArgs.Empty);
				this.numericUpDownRotationVert_ValueChanged(null, System.EventArgs.Empty);
				this.numericUpDownDepth_ValueChanged(null, System.EventArgs.Empty);
				this.numericUpDownGapDepth_ValueChanged(null, System.EventArgs.Empty);

				// Indicate that proerties loading is finished
				this.loadingData = false;
			}
		}

		/// <summary>
		/// This function is called when the dialog's OK button is pressed.
		/// </summary>
		public void ApplyChanges()
		{
			// Get all selected objects
			object	selObject = null;
			// A ChartArea receives the changes directly and a Series through its named area. A
			// Chart or null element sends them to every area and ends the loop. Other element
			// types are skipped, and an area reached twice just receives the same values again.
			foreach(object selComponent in context)
			{
				selObject = selComponent;

				if(selObject is ChartArea)
				{
					ApplyChanges((ChartArea)selObject);
				}
				else if(selObject is Series)
				{
					// Apply changes to series chart area
					Series series = (Series)selObject;
					ApplyChanges(this.chart.ChartAreas[series.ChartArea]);
				}
				else if(selObject is Chart || selObject == null)
				{
					// Apply changes to each chart area
					foreach(ChartArea area in chart.ChartAreas)
					{
						ApplyChanges(area);
					}
					break;
				}
			}

			// Reset changes trackign flags
			enable3DChanged = false;
			// All flags, including the one above, are cleared after applying, so the next OK
			// writes only settings edited after this point.
			rightAngleAxesChanged = false;
			rotationHorizChanged = false;
			rotationVertChanged = false;
			clusteredChanged = false;
			pointDepthChanged = false;
			pointGapDepthChanged = false;
			perspectiveChanged = false;
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(Area3DProperties));
            Dundas.Charting.WinControl.ChartArea chartArea4 = new Dundas.Charting.WinControl.ChartArea();
            Dundas.Charting.WinControl.Legend legend2 = new Dundas.Charting.WinControl.Legend();
            Dundas.Charting.WinControl.Series series3 = new Dundas.Charting.WinControl.Series();
            Dundas.Charting.WinControl.Series series4 = new Dundas.Charting.WinControl.Series();
            this.checkBoxEnable3D = new System.Windows.Forms.CheckBox();
            this.checkBoxRightAngleAxes = new System.Windows.Forms.CheckBox();
            this.checkBoxClustered = new System.Windows.Forms.CheckBox();
            this.chartSample = new Dundas.Charting.WinControl.Chart();
            this.numericUpDownRotationVert = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownRotationHoriz = new System.Windows.Forms.NumericUpDown();
            this.groupBoxRotation = new System.Windows.Forms.GroupBox();
            this.labelVertical = new System.Windows.Forms.Label();
            this.labelHorizontal = new System.Windows.Forms.Label();
            this.numericUpDownPerspective = new System.Windows.Forms.NumericUpDown();
            this.labelPerspective = new System.Windows.Forms.Label();
            this.groupBoxSample = new System.Windows.Forms.GroupBox();
            this.groupBoxGeneric = new System.Windows.Forms.GroupBox();
            this.groupBox3DSeries = new System.Windows.Forms.GroupBox();
            this.numericUpDownGapDepth = new System.Windows.Forms.NumericUpDown();
            this.labelGapDepth = new System.Windows.Forms.Label();
            this.numericUpDownDepth = new System.Windows.Forms.NumericUpDown();
            this.labelDepth = new System.Windows.Forms.Label();
            this.groupBoxOther = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.chartSample)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRotationVert)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRotationHoriz)).BeginInit();
            this.groupBoxRotation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPerspective)).BeginInit();
            this.groupBoxSample.SuspendLayout();
            this.groupBoxGeneric.SuspendLayout();
            this.groupBox3DSeries.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGapDepth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDepth)).BeginInit();
            this.groupBoxOther.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkBoxEnable3D
            // 
            resources.ApplyResources(this.checkBoxEnable3D, "checkBoxEnable3D");
            this.checkBoxEnable3D.Name = "checkBoxEnable3D";
            this.checkBoxEnable3D.CheckedChanged += new System.EventHandler(this.checkBoxEnable3D_CheckedChanged);
            // 
            // checkBoxRightAngleAxes
            // 
            resources.ApplyResources(this.checkBoxRightAngleAxes, "checkBoxRightAngleAxes");
            this.checkBoxRightAngleAxes.Checked = true;
            this.checkBoxRightAngleAxes.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxRightAngleAxes.Name = "checkBoxRightAngleAxes";
            this.checkBoxRightAngleAxes.CheckedChanged += new System.EventHandler(this.checkBoxRightAngleAxes_CheckedChanged);
            // 
            // checkBoxClustered
            // 
            resources.ApplyResources(this.checkBoxClustered, "checkBoxClustered");
            this.checkBoxClustered.Name = "checkBoxClustered";
            this.checkBoxClustered.CheckedChanged += new System.EventHandler(this.checkBoxClustered_CheckedChanged);
            // 
            // chartSample
            // 
            this.chartSample.BackColor = System.Drawing.SystemColors.Control;
            chartArea4.Area3DStyle.Enable3D = true;
            chartArea4.Area3DStyle.Light = Dundas.Charting.WinControl.LightStyle.Realistic;
            chartArea4.Area3DStyle.WallWidth = 4;
            chartArea4.AxisX.LabelStyle.Enabled = false;
            chartArea4.AxisX.LabelStyle.Interval = 0;
            chartArea4.AxisX.LabelStyle.IntervalOffset = 0;
            chartArea4.AxisX.LabelStyle.IntervalOffsetType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
            chartArea4.AxisX.LabelStyle.IntervalType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
            chartArea4.AxisX.MajorGrid.Interval = 0;
            chartArea4.AxisX.MajorGrid.IntervalOffset = 0;
            chartArea4.AxisX.MajorGrid.IntervalOffsetType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
            chartArea4.AxisX.MajorGrid.IntervalType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
            chartArea4.AxisX.MajorTickMark.Interval = 0;
            chartArea4.AxisX.MajorTickMark.IntervalOffset = 0;
            chartArea4.AxisX.MajorTickMark.IntervalOffsetType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
            chartArea4.AxisX.MajorTickMark.IntervalType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
            chartArea4.AxisX2.LabelStyle.Interval = 0;
            chartArea4.AxisX2.LabelStyle.IntervalOffset = 0;
            chartArea4.AxisX2.LabelStyle.IntervalOffsetType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
            chartArea4.AxisX2.LabelStyle.IntervalType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
            chartArea4.AxisX2.MajorGrid.Interval = 0;
            chartArea4.AxisX2.MajorGrid.IntervalOffset = 0;
            chartArea4.AxisX2.MajorGrid.IntervalOffsetType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
            chartArea4.AxisX2.MajorGrid.IntervalType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
            chartArea4.AxisX2.MajorTickMark.Interval = 0;
            chartArea4.AxisX2.MajorTickMark.IntervalOffset = 0;
            chartArea4.AxisX2.MajorTickMark.IntervalOffsetType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
            chartArea4.AxisX2.MajorTickMark.IntervalType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
            chartArea4.AxisY.LabelStyle.Enabled = false;
            chartArea4.AxisY.LabelStyle.Interval = 0;
            chartArea4.AxisY.LabelStyle.IntervalOffset = 0;
            chartArea4.AxisY.LabelStyle.IntervalOffsetType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
            chartArea4.AxisY.LabelStyle.IntervalType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
            chartArea4.AxisY.MajorGrid.Interval = 0;
            chartArea4.AxisY.MajorGrid.IntervalOffset = 0;
            chartArea4.AxisY.MajorGrid.IntervalOffsetType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
            chartArea4.AxisY.MajorGrid.IntervalType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
            chartArea4.AxisY.MajorTickMark.Interval = 0;
            chartArea4.AxisY.MajorTickMark.IntervalOffset = 0;
            chartArea4.AxisY.MajorTickMark.IntervalOffsetType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
            chartArea4.AxisY.MajorTickMark.IntervalType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
            chartArea4.AxisY2.LabelStyle.Interval = 0;
            chartArea4.AxisY2.LabelStyle.IntervalOffset = 0;
            chartArea4.AxisY2.LabelStyle.IntervalOffsetType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
            chartArea4.AxisY2.LabelStyle.IntervalType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
            chartArea4.AxisY2.MajorGrid.Interval = 0;
            chartArea4.AxisY2.MajorGrid.IntervalOffset = 0;
            chartArea4.AxisY2.MajorGrid.IntervalOffsetType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
            chartArea4.AxisY2.MajorGrid.IntervalType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
            chartArea4.AxisY2.MajorTickMark.Interval = 0;
            chartArea4.AxisY2.MajorTickMark.IntervalOffset = 0;
            chartArea4.AxisY2.MajorTickMark.IntervalOffsetType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
            chartArea4.AxisY2.MajorTickMark.IntervalType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
            chartArea4.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            chartArea4.Name = "Default";
            this.chartSample.ChartAreas.Add(chartArea4);
            legend2.Enabled = false;
            legend2.Name = "Default";
            this.chartSample.Legends.Add(legend2);
            resources.ApplyResources(this.chartSample, "chartSample");
            this.chartSample.Name = "chartSample";
            this.chartSample.Palette = Dundas.Charting.WinControl.ChartColorPalette.Pastel;
            series3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            series3.CustomAttributes = "PointWidth=0.6";
            series3.Name = "Series1";
            series3.PaletteCustomColors = new System.Drawing.Color[0];
            series4.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            series4.CustomAttributes = "PointWidth=0.6";
            series4.Name = "Series2";
            series4.PaletteCustomColors = new System.Drawing.Color[0];
            this.chartSample.Series.Add(series3);
            this.chartSample.Series.Add(series4);
            this.chartSample.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chartSample_MouseUp);
            this.chartSample.MouseMove += new System.Windows.Forms.MouseEventHandler(this.chartSample_MouseMove);
            this.chartSample.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chartSample_MouseDown);
            // 
            // numericUpDownRotationVert
            // 
            this.numericUpDownRotationVert.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            resources.ApplyResources(this.numericUpDownRotationVert, "numericUpDownRotationVert");
            this.numericUpDownRotationVert.Maximum = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.numericUpDownRotationVert.Minimum = new decimal(new int[] {
            90,
            0,
            0,
            -2147483648});
            this.numericUpDownRotationVert.Name = "numericUpDownRotationVert";
            this.numericUpDownRotationVert.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.numericUpDownRotationVert.ValueChanged += new System.EventHandler(this.numericUpDownRotationVert_ValueChanged);
            this.numericUpDownRotationVert.Leave += new System.EventHandler(this.numericUpDownRotationVert_Leave);
            this.numericUpDownRotationVert.TextChanged += new System.EventHandler(this.numericUpDownRotationVert_TextChanged);
            // 
            // numericUpDownRotationHoriz
            // 
            this.numericUpDownRotationHoriz.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            resources.ApplyResources(this.numericUpDownRotationHoriz, "numericUpDownRotationHoriz");
            this.numericUpDownRotationHoriz.Maximum = new decimal(new int[] {
            180,
            0,
            0,
            0});
            this.numericUpDownRotationHoriz.Minimum = new decimal(new int[] {
            180,
            0,
            0,
            -2147483648});
            this.numericUpDownRotationHoriz.Name = "numericUpDownRotationHoriz";
            this.numericUpDownRotationHoriz.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.numericUpDownRotationHoriz.ValueChanged += new System.EventHandler(this.numericUpDownRotationHoriz_ValueChanged);
            this.numericUpDownRotationHoriz.Leave += new System.EventHandler(this.numericUpDownRotationHoriz_Leave);
            this.numericUpDownRotationHoriz.TextChanged += new System.EventHandler(this.numericUpDownRotationHoriz_TextChanged);
            // 
            // groupBoxRotation
            // 
            this.groupBoxRotation.Controls.Add(this.labelVertical);
            this.groupBoxRotation.Controls.Add(this.numericUpDownRotationVert);
            this.groupBoxRotation.Controls.Add(this.numericUpDownRotationHoriz);
            this.groupBoxRotation.Controls.Add(this.labelHorizontal);
            resources.ApplyResources(this.groupBoxRotation, "groupBoxRotation");
            this.groupBoxRotation.Name = "groupBoxRotation";
            this.groupBoxRotation.TabStop = false;
            // 
            // labelVertical
            // 
            resources.ApplyResources(this.labelVertical, "labelVertical");
            this.labelVertical.Name = "labelVertical";
            // 
            // labelHorizontal
            // 
            resources.ApplyResources(this.labelHorizontal, "labelHorizontal");
            this.labelHorizontal.Name = "labelHorizontal";
            // 
            // numericUpDownPerspective
            // 
            resources.ApplyResources(this.numericUpDownPerspective, "numericUpDownPerspective");
            this.numericUpDownPerspective.Name = "numericUpDownPerspective";
            this.numericUpDownPerspective.ValueChanged += new System.EventHandler(this.numericUpDownPerspective_ValueChanged);
            this.numericUpDownPerspective.Leave += new System.EventHandler(this.numericUpDownPerspective_Leave);
            this.numericUpDownPerspective.TextChanged += new System.EventHandler(this.numericUpDownPerspective_TextChanged);
            // 
            // labelPerspective
            // 
            resources.ApplyResources(this.labelPerspective, "labelPerspective");
            this.labelPerspective.Name = "labelPerspective";
            // 
            // groupBoxSample
            // 
            this.groupBoxSample.Controls.Add(this.chartSample);
            resources.ApplyResources(this.groupBoxSample, "groupBoxSample");
            this.groupBoxSample.Name = "groupBoxSample";
            this.groupBoxSample.TabStop = false;
            // 
            // groupBoxGeneric
            // 
            this.groupBoxGeneric.Controls.Add(this.checkBoxEnable3D);
            this.groupBoxGeneric.Controls.Add(this.checkBoxRightAngleAxes);
            resources.ApplyResources(this.groupBoxGeneric, "groupBoxGeneric");
            this.groupBoxGeneric.Name = "groupBoxGeneric";
            this.groupBoxGeneric.TabStop = false;
            // 
            // groupBox3DSeries
            // 
            this.groupBox3DSeries.Controls.Add(this.numericUpDownGapDepth);
            this.groupBox3DSeries.Controls.Add(this.labelGapDepth);
            this.groupBox3DSeries.Controls.Add(this.numericUpDownDepth);
            this.groupBox3DSeries.Controls.Add(this.labelDepth);
            this.groupBox3DSeries.Controls.Add(this.checkBoxClustered);
            resources.ApplyResources(this.groupBox3DSeries, "groupBox3DSeries");
            this.groupBox3DSeries.Name = "groupBox3DSeries";
            this.groupBox3DSeries.TabStop = false;
            // 
            // numericUpDownGapDepth
            // 
            this.numericUpDownGapDepth.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            resources.ApplyResources(this.numericUpDownGapDepth, "numericUpDownGapDepth");
            this.numericUpDownGapDepth.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDownGapDepth.Name = "numericUpDownGapDepth";
            this.numericUpDownGapDepth.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDownGapDepth.ValueChanged += new System.EventHandler(this.numericUpDownGapDepth_ValueChanged);
            this.numericUpDownGapDepth.Leave += new System.EventHandler(this.numericUpDownGapDepth_Leave);
            this.numericUpDownGapDepth.TextChanged += new System.EventHandler(this.numericUpDownGapDepth_TextChanged);
            // 
            // labelGapDepth
            // 
            resources.ApplyResources(this.labelGapDepth, "labelGapDepth");
            this.labelGapDepth.Name = "labelGapDepth";
            // 
            // numericUpDownDepth
            // 
            this.numericUpDownDepth.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            resources.ApplyResources(this.numericUpDownDepth, "numericUpDownDepth");
            this.numericUpDownDepth.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDownDepth.Name = "numericUpDownDepth";
            this.numericUpDownDepth.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDownDepth.ValueChanged += new System.EventHandler(this.numericUpDownDepth_ValueChanged);
            this.numericUpDownDepth.Leave += new System.EventHandler(this.numericUpDownDepth_Leave);
            this.numericUpDownDepth.TextChanged += new System.EventHandler(this.numericUpDownDepth_TextChanged);
            // 
            // labelDepth
            // 
            resources.ApplyResources(this.labelDepth, "label4");
            this.labelDepth.Name = "label4";
            // 
            // groupBoxOther
            // 
            this.groupBoxOther.Controls.Add(this.labelPerspective);
            this.groupBoxOther.Controls.Add(this.numericUpDownPerspective);
            resources.ApplyResources(this.groupBoxOther, "groupBoxOther");
            this.groupBoxOther.Name = "groupBoxOther";
            this.groupBoxOther.TabStop = false;
            // 
            // Area3DProperties
            // 
            this.Controls.Add(this.groupBoxOther);
            this.Controls.Add(this.groupBox3DSeries);
            this.Controls.Add(this.groupBoxGeneric);
            this.Controls.Add(this.groupBoxSample);
            this.Controls.Add(this.groupBoxRotation);
            this.Name = "Area3DProperties";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.chartSample)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRotationVert)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRotationHoriz)).EndInit();
            this.groupBoxRotation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPerspective)).EndInit();
            this.groupBoxSample.ResumeLayout(false);
            this.groupBoxGeneric.ResumeLayout(false);
            this.groupBoxGeneric.PerformLayout();
            this.groupBox3DSeries.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGapDepth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDepth)).EndInit();
            this.groupBoxOther.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		#region Event handlers

		/// <summary>
		/// Sets the enable flag unless loading, then recomputes which controls are usable from the
		/// sample's first series type and the 3D checkbox.
		/// </summary>
		private void checkBoxEnable3D_CheckedChanged(object sender, System.EventArgs e)
		{
			// Indicate that 3D flag is changed
			if(!this.loadingData)
			{
				this.enable3DChanged = true;
			}

			// Check 3D flags
			bool	chartType3DSupported = true;
			bool	chartTypePointsSupported = true;
			// Relies on the sample having at least one series. Radar, rose, polar, funnel and
			// pyramid disable every 3D group. Pie and doughnut keep rotation but disable series
			// depth, perspective and right-angle axes. For example, a 3D pie gets only the
			// rotation group enabled.
			if(this.chartSample.Series[0].Type == SeriesChartType.Radar ||
				this.chartSample.Series[0].Type == SeriesChartType.Rose ||
				this.chartSample.Series[0].Type == SeriesChartType.Polar ||
				this.chartSample.Series[0].Type == SeriesChartType.Funnel ||
				this.chartSample.Series[0].Type == SeriesChartType.Pyramid)
			{
				chartType3DSupported = false;
			}
			if(this.chartSample.Series[0].Type == SeriesChartType.Pie ||
				this.chartSample.Series[0].Type == SeriesChartType.Doughnut)
			{
				chartTypePointsSupported = false;
			}

			// Enable or disable controls that use 3D rotation
			this.groupBoxRotation.Enabled = (this.checkBoxEnable3D.Checked && chartType3DSupported);
			this.groupBox3DSeries.Enabled = (this.checkBoxEnable3D.Checked && chartType3DSupported && chartTypePointsSupported);
			this.groupBoxOther.Enabled = (this.checkBoxEnable3D.Checked && chartType3DSupported && chartTypePointsSupported);
			this.checkBoxRightAngleAxes.Enabled = (this.checkBoxEnable3D.Checked && chartType3DSupported && chartTypePointsSupported);

			// Enable or disable 3D display in sample chart
			this.chartSample.ChartAreas[0].Area3DStyle.Enable3D = this.checkBoxEnable3D.Checked;
		}

		private void checkBoxRightAngleAxes_CheckedChanged(object sender, System.EventArgs e)
		{
			// Indicate that right angle axes  flag is changed
			if(!this.loadingData)
			{
				this.rightAngleAxesChanged = true;
			}

			// Apply 3D rigth angle axes to sample chart
			this.chartSample.ChartAreas[0].Area3DStyle.RightAngleAxes = this.checkBoxRightAngleAxes.Checked;
		}

		/// <summary>
		/// Unless loading, marks the rotation as changed and wraps the ends so spinning continues
		/// around. At 175 with the increment of 5, the value reaches 180 and is reset to -180.
		/// loadingData is raised around that reset so the nested ValueChanged only updates the
		/// sample and does not wrap back. The sample's YAngle is set in every case.
		/// </summary>
		private void numericUpDownRotationHoriz_ValueChanged(object sender, System.EventArgs e)
		{
			// Track rotation changes
			if(!this.loadingData)
			{
				this.rotationHorizChanged = true;

				// Disable binding
				this.loadingData = true;

				// Wrap the value around at 180
				if(this.numericUpDownRotationHoriz.Value == 180)
				{
					this.numericUpDownRotationHoriz.Value = -180;
				}
				else if(this.numericUpDownRotationHoriz.Value == -180)
				{
					this.numericUpDownRotationHoriz.Value = 180;
				}

				// Enable binding
				this.loadingData = false;
			}

			// Set horizontal rotation angle to sample chart
			this.chartSample.ChartAreas[0].Area3DStyle.YAngle = (int)this.numericUpDownRotationHoriz.Value;
		}

		/// <summary>
		/// TextChanged fires while the user types, before Value is committed; the flag lets the
		/// Leave handler know the text needs applying.
		/// </summary>
		private void numericUpDownRotationHoriz_TextChanged(object sender, System.EventArgs e)
		{
			// Track rotation changes
			if(!this.loadingData)
			{
				this.rotationHorizChanged = true;
			}
		}

		private void numericUpDownRotationHoriz_Leave(object sender, System.EventArgs e)
		{
			// Track rotation changes
			if(!this.loadingData && this.rotationHorizChanged)
			{
				// Re-runs ValueChanged so typed text reaches the sample. The flag stays set until
				// ApplyChanges(), so every later Leave re-runs it as well.
				this.numericUpDownRotationHoriz_ValueChanged(sender,e);
			}
		}

		/// <summary>
		/// Same scheme as the horizontal handler, but wrapping at 90 and -90. At 85 with the
		/// increment of 5, the value reaches 90 and is reset to -90.
		/// </summary>
		private void numericUpDownRotationVert_ValueChanged(object sender, System.EventArgs e)
		{
			// Track rotation changes
			if(!this.loadingData)
			{
				this.rotationVertChanged = true;

				// Disable binding
				this.loadingData = true;

				// Wrap the value around at 90
				if(this.numericUpDownRotationVert.Value == 90)
				{
					this.numericUpDownRotationVert.Value = -90;
				}
				else if(this.numericUpDownRotationVert.Value == -90)
				{
					this.numericUpDownRotationVert.Value = 90;
				}

				// Enable binding
				this.loadingData = false;
			}

			// Set vertical rotation angle to sample chart
			this.chartSample.ChartAreas[0].Area3DStyle.XAngle = (int)this.numericUpDownRotationVert.Value;
		}

		private void numericUpDownRotationVert_TextChanged(object sender, System.EventArgs e)
		{
			// Track rotation changes
			if(!this.loadingData)
			{
				this.rotationVertChanged = true;
			}
		}

		private void numericUpDownRotationVert_Leave(object sender, System.EventArgs e)
		{
			// Track rotation changes
			if(!this.loadingData && this.rotationVertChanged)
			{
				this.numericUpDownRotationVert_ValueChanged(sender,e);
			}
		}

		private void checkBoxClustered_CheckedChanged(object sender, System.EventArgs e)
		{
			// Indicate that clustered flag is changed
			if(!this.loadingData)
			{
				this.clusteredChanged = true;
			}

			// Apply 3D clusterd flag to sample chart
			this.chartSample.ChartAreas[0].Area3DStyle.Clustered = this.checkBoxClustered.Checked;
		}

		/// <summary>
		/// Point depth follows the same pattern as the other settings: flag unless loading, then
		/// mirror the value to the sample; the TextChanged and Leave handlers below cover typed
		/// text.
		/// </summary>
		private void numericUpDownDepth_ValueChanged(object sender, System.EventArgs e)
		{
			// Indicate that point depth flag is changed
			if(!this.loadingData)
			{
				this.pointDepthChanged = true;
			}

			// Apply 3D point depth to sample chart
			this.chartSample.ChartAreas[0].Area3DStyle.PointDepth = (int)this.numericUpDownDepth.Value;
		}

		private void numericUpDownDepth_TextChanged(object sender, System.EventArgs e)
		{
			// Track data point depth changes
			if(!this.loadingData)
			{
				this.pointDepthChanged = true;
			}
		}

		private void numericUpDownDepth_Leave(object sender, System.EventArgs e)
		{
			// Track data point depth changes
			if(!this.loadingData && this.pointDepthChanged)
			{
				this.numericUpDownDepth_ValueChanged(sender,e);
			}
		}

		/// <summary>
		/// Gap depth is handled exactly like point depth, with its own flag and its own TextChanged
		/// and Leave handlers.
		/// </summary>
		private void numericUpDownGapDepth_ValueChanged(object sender, System.EventArgs e)
		{
			// Indicate that point gap depth flag is changed
			if(!this.loadingData)
			{
				this.pointGapDepthChanged = true;
			}

			// Apply 3D point gap depth to sample chart
			this.chartSample.ChartAreas[0].Area3DStyle.PointGapDepth = (int)this.numericUpDownGapDepth.Value;
		}

		private void numericUpDownGapDepth_TextChanged(object sender, System.EventArgs e)
		{
			// Track data point gap depth changes
			if(!this.loadingData)
			{
				this.pointGapDepthChanged = true;
			}
		}

		private void numericUpDownGapDepth_Leave(object sender, System.EventArgs e)
		{
			// Track data point gap depth changes
			if(!this.loadingData && this.pointGapDepthChanged)
			{
				this.numericUpDownGapDepth_ValueChanged(sender,e);
			}
		}

		/// <summary>
		/// A user-set perspective above zero unchecks right-angle axes. That raises its
		/// CheckedChanged, which sets rightAngleAxesChanged, so both settings are applied on OK.
		/// Values loaded from the area never clear the checkbox.
		/// </summary>
		private void numericUpDownPerspective_ValueChanged(object sender, System.EventArgs e)
		{
			// Indicate that perspective is changed
			if(!this.loadingData)
			{
				this.perspectiveChanged = true;

				// Clear right angle flag if perspective is used
				if(this.numericUpDownPerspective.Value > 0)
				{
					this.checkBoxRightAngleAxes.Checked = false;
				}
			}

			// Apply 3D perspective to sample chart
			this.chartSample.ChartAreas[0].Area3DStyle.Perspective = (int)this.numericUpDownPerspective.Value;
		}
		private void numericUpDownPerspective_TextChanged(object sender, System.EventArgs e)
		{
			// Track perspective changes
			if(!this.loadingData)
			{
				this.perspectiveChanged = true;
			}
		}

		private void numericUpDownPerspective_Leave(object sender, System.EventArgs e)
		{
			// Track perspective changes
			if(!this.loadingData && this.perspectiveChanged)
			{
				this.numericUpDownPerspective_ValueChanged(sender,e);
			}
		}

		/// <summary>
		/// A drag starts only when the sample shows 3D. The saved point marks a drag in progress,
		/// and Point.Empty means no drag.
		/// </summary>
		private void chartSample_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// If 3D is enabled, set move cursor and save mouse location
			if(this.chartSample.ChartAreas[0].Area3DStyle.Enable3D)
			{
				this.chartSample.Cursor = Cursors.NoMove2D;
				this.mouseDownPoint = new Point(e.X,e.Y);
				this.origYAngle = this.chartSample.ChartAreas[0].Area3DStyle.YAngle;
				this.origXAngle = this.chartSample.ChartAreas[0].Area3DStyle.XAngle;
			}
		}

		/// <summary>
		/// The cursor is reset and the drag is ended on every button release, whether or not a drag
		/// started.
		/// </summary>
		private void chartSample_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Restore old cursor
			this.chartSample.Cursor = Cursors.Hand;

			// Reset mouse location
			this.mouseDownPoint = Point.Empty;
		}

		/// <summary>
		/// Horizontal drag changes YAngle by one degree per pixel, with dragging left increasing
		/// it, and wraps at ±180 one step at a time. From 178, moving 4 px left gives 179, 180,
		/// then a reset to -180 plus 1 is -179, then -178.
		/// </summary>
		private void chartSample_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Check if mouse button is pressed
			if(!this.mouseDownPoint.IsEmpty)
			{
				// Calculate horizontal rotation angle
				int		yMoveDelta = this.mouseDownPoint.X - e.X;
				int		yAngle = this.origYAngle;
				int		ai;
				for(ai = 0; ai != yMoveDelta; ai += (yMoveDelta > 0 ? 1 : -1))
				{
					if(yMoveDelta > 0)
					{
						if(yAngle >= 180)
						{
							yAngle = -180;
						}
						yAngle += 1;
					}
					else
					{
						if(yAngle <= -180)
						{
							yAngle = 180;
						}
						yAngle -= 1;
					}
				}

				// Calculate vertical rotation angle
				int		xMoveDelta = e.Y - this.mouseDownPoint.Y;
				int		xAngle = this.origXAngle;
				int		bi;
				for(bi = 0; bi != xMoveDelta; bi += (xMoveDelta > 0 ? 1 : -1))
				{
					if(xMoveDelta > 0)
					{
						if(xAngle >= 90)
						{
							xAngle = -90;
						}
						xAngle += 1;
					}
					else
					{
						if(xAngle <= -90)
						{
							xAngle = 90;
						}
						xAngle -= 1;
					}
				}

				// Apply 3D rotation
				this.chartSample.ChartAreas[0].Area3DStyle.YAngle = yAngle;
				this.chartSample.ChartAreas[0].Area3DStyle.XAngle = xAngle;

				// Set rotation values in controls
				this.numericUpDownRotationVert.Text = this.chartSample.ChartAreas[0].Area3DStyle.XAngle.ToString();
				this.numericUpDownRotationHoriz.Text = this.chartSample.ChartAreas[0].Area3DStyle.YAngle.ToString();

				// Invalidate sample chart
				this.chartSample.Invalidate();
				// Update repaints right away after Invalidate, so the sample follows the mouse
				// during the drag.
				this.chartSample.Update();
			}
		}
		#endregion
	}
}
