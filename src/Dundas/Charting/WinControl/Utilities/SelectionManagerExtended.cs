/*
 * Tracks which chart element the user has picked and draws selection markers around it. A mouse
 * click records the click point, and the next call to CheckInvalidated decides whether the click
 * repeats the previous selection (the _isDoubleClick state). That decision is rolled back unless
 * the button is allowed for that kind of selection and no SelectObject handler cancels it. When
 * painting, the hot regions that match the selected element are collected and a marker is drawn at
 * each corner or path point. Every query method calls CheckInvalidated first, so the repeat logic
 * runs lazily, only when Change is set.
 */
using System;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using App.ChartStyling;

namespace Dundas.Charting.WinControl.Utilities
{
    /// <summary>
    /// This class is responsible for drawing the selection rectangle.
    /// </summary>
    public class SelectionManagerExtended : SelectorManager
    {
        #region Fields

        /// <summary>
        /// Repeat-selection flag: when true, GetObject widens the result to the parent collection
        /// and GetMarkers marks every matching region.
        /// </summary>
        private bool _isDoubleClick;

        // required by the hittest comparer
        private SelectedObjectContext _previousHRT;
        private bool _changed;
        /// <summary>
        /// True when the last click included the right button; it is consumed by one
        /// CheckInvalidated pass and then reset in its finally block.
        /// </summary>
        private bool enableToggle;
        /// <summary>
        /// Re-entrancy guard: CheckInvalidated calls GetSelectedObject, which calls
        /// CheckInvalidated again, and this flag makes that nested call return at once.
        /// </summary>
        private bool _invalidatingHTResults;

        private Color markerColor = Color.White;
        private Color markerBorderColor = Color.Black;
        private int markerSize = 5;
        private int markerBorderSize = 1;
        private MarkerStyle markerStyle = Dundas.Charting.WinControl.MarkerStyle.Square;
        private bool ignoreTransparentObjects = true;

        /// <summary>
        /// Buttons that may select a single element; checked in HandleMouseSelection when the click
        /// is not a repeat selection.
        /// </summary>
        MouseButtons mouseButtonToSelectElement = MouseButtons.Left | MouseButtons.Right;
        /// <summary>
        /// Buttons that may select the parent collection; checked when the click is a repeat
        /// selection.
        /// </summary>
        MouseButtons mouseButtonToSelectCollection = MouseButtons.Left;

        #endregion
        #region Internal

        /// <summary>
        /// Registers the instance in the container under its own type, so code holding the service
        /// container can retrieve it.
        /// </summary>
        internal SelectionManagerExtended(IServiceContainer service) : base(service, true)
        {
            service.AddService(typeof(SelectionManagerExtended), this);
        }
        #endregion
        #region Public Properties

        /// <summary>
        /// Determines the marker color.
        /// </summary>
        [Description("Determines the marker color")]
        [DefaultValue(typeof(Color), "White")]
        public Color MarkerColor
        {
            get
            {
                return this.markerColor;
            }
            // Each marker setter repaints the chart so the new look shows at once.
            set
            {
                this.markerColor = value;
                InvalidateChart();
            }
        }
        /// <summary>
        /// Determines the marker border Color
        /// </summary>
        [Description("Determines the marker border color")]
        [DefaultValue(typeof(Color), "Black")]
        public Color MarkerBorderColor
        {
            get
            {
                return this.markerBorderColor;
            }
            set
            {
                this.markerBorderColor = value;
                InvalidateChart();
            }
        }
        /// <summary>
        /// Determines the marker size
        /// </summary>
        [Description("Determines the marker size")]
        [DefaultValue(5)]
        public int MarkerSize
        {
            get
            {
                return this.markerSize;
            }
            set
            {
                this.markerSize = value;
                InvalidateChart();
            }
        }
        /// <summary>
        /// Gets the marker border size
        /// </summary>
        internal int GetMarkerBorderWidth()
        {
            return this.markerBorderSize;
        }
        /// <summary>
        /// Sets the marker border size
        /// </summary>
        internal void SetMarkerBorderWidth(int value)
        {
            this.markerBorderSize = value;
            InvalidateChart();
        }
        /// <summary>
        /// Determines the marker style
        /// </summary>
        [Description("Determines the marker style")]
        [DefaultValue(MarkerStyle.Square)]
        public MarkerStyle MarkerStyle
        {
            get
            {
                return this.markerStyle;
            }
            set
            {
                this.markerStyle = value;
                InvalidateChart();
            }
        }
        /// <summary>
        /// Determines whether the transparent objects to be ignored or not.
        /// </summary>
        [Description("Determines whether the transparent objects to be ignored or not.")]
        [DefaultValue(true)]
        public bool IgnoreTransparentObjects
        {
            get
            {
                return this.ignoreTransparentObjects;
            }
            // Unlike the marker setters, this does not repaint the chart.
            set
            {
                this.ignoreTransparentObjects = value;
            }
        }
        /// <summary>
        /// Indicate whether the selection is enabled.
        /// </summary>
        [Description("Indicate whether the selection is enabled")]
        [DefaultValue(false)]
        public new bool EnableSelection
        {
            // Hides the base property so that turning selection on or off also repaints the chart.
            get
            {
                return base.EnableSelection;
            }
            set
            {
                base.EnableSelection = value;
                InvalidateChart();
            }
        }
        /// <summary>
        /// The Point where click has been done.
        /// </summary>
        [Browsable(false)]
        public override Point SelectionPoint
        {
            get
            {
                return base.SelectionPoint;
            }
            set
            {
                base.SelectionPoint = value;
            }
        }

        private bool enableDrawing = true;
        /// <summary>
        /// Indicate whether the drawing of selection is enabled.
        /// </summary>
        [Description("Indicate whether the drawing of selection is enabled")]
        [DefaultValue(true)]
        public bool EnableDrawing
        {
            get
            {
                return enableDrawing;
            }
            // No repaint here; DrawSelection reads the flag on the next paint.
            set
            {
                enableDrawing = value;
            }
        }
        /// <summary>
        /// Gets or sets the mouse button to select element.
        /// </summary>
        [DefaultValue(MouseButtons.Left | MouseButtons.Right), Description("Gets or sets the mouse button to select element. Default Right")]
        [EditorAttribute(typeof(MouseButtonsEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public MouseButtons MouseButtonToSelectElement
        {
            get
            {
                return mouseButtonToSelectElement;
            }
            set
            {
                mouseButtonToSelectElement = value;
            }
        }
        /// <summary>
        /// Gets or sets the mouse button to select collection.
        /// Default Left
        /// </summary>
        [DefaultValue(MouseButtons.Left), EditorAttribute(typeof(MouseButtonsEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("Gets or sets the mouse button to select collection. Default Left")]
        public MouseButtons MouseButtonToSelectCollection
        {
            get
            {
                return mouseButtonToSelectCollection;
            }
            set
            {
                mouseButtonToSelectCollection = value;
            }
        }
        #endregion
        #region Private methods


        /// <summary>
        /// Every property setter in this class that repaints funnels through here.
        /// </summary>
        internal void InvalidateChart()
        {
            Chart.Invalidate();
        }

        /// <summary>
        /// Refreshes the cached selection and updates the double click state.
        /// </summary>
        internal override void CheckInvalidated()
        {
            // Returns at once for the nested calls made through GetSelectedObject and
            // IsDoubleClick during the refresh below, which stops endless recursion.
            if (_invalidatingHTResults) return;

            if (this.Change)
            {
                _invalidatingHTResults = true;
                try
                {
                    // Must run before base.CheckInvalidated, which can replace the current result,
                    // or the two hit tests could not be compared.
                    _previousHRT = this.hitTestResult.Clone(); // cache the result instance

                    // While the guard is set, this call reads the selected object from the context
                    // as it was before the refresh.
                    object previous = GetSelectedObject();   // cache the object 
                    base.CheckInvalidated();
                    // Right-button click: keep the repeat state unless the selected object
                    // changed. Other clicks toggle it: a second hit on the same element sets it,
                    // and a third clears it because of the !_isDoubleClick term.
                    if (enableToggle)
                    {
                        if (_isDoubleClick && (previous != GetSelectedObject()))
                            _isDoubleClick = false;
                    }
                    else
                        _isDoubleClick = !_isDoubleClick && (CompareHitTests());
                }
                finally
                {
                    // Runs even if the refresh throws, so a stale right-button flag or a stuck
                    // guard cannot leak into the next call.
                    this.enableToggle = false;
                    _invalidatingHTResults = false;
                }
            }
        }
        /// <summary>
        /// Three-slot snapshot of the click state (point, repeat flag, hit test result) that
        /// PasteObject restores in the same order.
        /// </summary>
        private object CopyObject()
        {
            object[] copy = new object[3];
            copy[0] = this.selectionPoint;
            copy[1] = this._isDoubleClick;
            copy[2] = this.hitTestResult;
            return copy;
        }
        private void PasteObject(object copy)
        {
            object[] result = copy as object[];
            this.selectionPoint = (Point)result[0];
            this._isDoubleClick = (bool)result[1];
            this.hitTestResult = (SelectedObjectContext)result[2];
        }
        #endregion
        #region Public Events

        /// <summary>
        /// Runs only when selection is on, at least one SelectObject handler is attached and a
        /// button is pressed. On rejection or cancel the state saved by CopyObject is restored, so
        /// a refused click leaves the selection untouched.
        /// </summary>
        internal void HandleMouseSelection(object sender, MouseEventArgs e, ref bool mouseUpIsNoneOrSelectionPointer)
        {
            if (this.EnableSelection && (this.SelectObject != null) && e.Button != MouseButtons.None)
            {
                object data = CopyObject();
                this._changed = true;
                // Sets the click point before IsDoubleClick below, whose CheckInvalidated call
                // works out the repeat state for this click.
                this.SelectionPoint = new Point(e.X, e.Y);
                // Any press that includes the right button turns on toggle mode for the coming
                // CheckInvalidated pass.
                this.enableToggle = !((e.Button & MouseButtons.Right) == 0);

                if (IsDoubleClick())
                {
                    // Buttons are compared by their flag names. With the default Left|Right the
                    // text is "Left, Right", so a Left click ("Left") passes and a Middle click
                    // does not.
                    if (!MouseButtonToSelectCollection.ToString().Contains(e.Button.ToString()))
                    {
                        PasteObject(data);
                        return;
                    }
                }
                else if (!MouseButtonToSelectElement.ToString().Contains(e.Button.ToString()))
                {
                    PasteObject(data);
                    return;
                }

                CancelEventArgs selectArgs = new CancelEventArgs(false);
                // Handlers receive the chart as sender and can veto the selection by setting
                // Cancel.
                this.OnSelectObject(selectArgs);
                if (selectArgs.Cancel)
                {
                    PasteObject(data);
                    return;
                }
                // Repaints immediately so DrawSelection shows the new markers.
                Chart.Refresh();

            }
        }

        /// <summary>
        /// Method returns the object under mouse.
        /// </summary>
        /// <returns>object is returned</returns>
        public object GetSelectedObject()
        {
            CheckInvalidated();
            return GetObject();
        }

        /// <summary>
        /// On a repeat selection the result widens to the owner: a point or point label becomes its
        /// series, an axis label becomes its axis, a title becomes the Titles collection, and a
        /// strip line becomes its axis's StripLines. If nothing was hit, the chart itself is
        /// returned.
        /// </summary>
        private object GetObject()
        {
            switch (SelectedContext.ChartElementType)
            {
                case ChartElementType.Nothing:
                    return Chart;

                case ChartElementType.DataPoint:
                    if (IsDoubleClick())
                        return SelectedContext.Series;
                    return SelectedContext.DataPoint;

                case ChartElementType.DataPointLabel:
                    if (IsDoubleClick())
                        return SelectedContext.Series;
                    return SelectedContext.DataPoint;

                case ChartElementType.AxisLabels:
                    if (IsDoubleClick())
                        return SelectedContext.Axis;
                    return SelectedContext.Object;

                case ChartElementType.Title:
                    if (IsDoubleClick())
                        return SelectedContext.Titles;
                    return SelectedContext.Object;

                case ChartElementType.StripLines:
                    if (IsDoubleClick())
                        return SelectedContext.Axis.StripLines;
                    return SelectedContext.Object;

                default:
                    return SelectedContext.Object;
            }
        }
        /// <summary>
        /// Method returns the current hit test result.
        /// </summary>
        /// <returns>The current hit test result.</returns>
        public object GetHitTestResult()
        {
            CheckInvalidated();
            return SelectedContext;
        }
        /// <summary>
        /// Method returns the type of the object using this as the selected object to differntiate the selection
        /// </summary>
        /// <returns>chart element type</returns>
        public ChartElementType GetChartElementType()
        {
            CheckInvalidated();
            return SelectedContext.ChartElementType;
        }
        /// <summary>
        /// Method indicates if double clicked element.
        /// </summary>
        /// <returns>True if it is double click hit test.</returns>
        public bool IsDoubleClick()
        {
            CheckInvalidated();
            return this._isDoubleClick;
        }
        /// <summary>
        /// Check wether the element is auto generated: if legend item is inside the collection or axislabel inside of customlables
        /// </summary>
        public bool IsAutoGenerated()
        {
            CheckInvalidated();
            if (IsDoubleClick()) return false;

            switch (SelectedContext.ChartElementType)
            {
                case ChartElementType.LegendItem:
                    {
                        LegendItem item = SelectedContext.Object as LegendItem;
                        return (!item.Legend.CustomItems.Contains(item));
                    }
                case ChartElementType.AxisLabels:
                    {
                        return !SelectedContext.Axis.CustomLabels.Contains(GetSelectedObject() as CustomLabel);
                    }

            }
            return false;
        }
        /// <summary>
        /// Only titles (same object), data points and point labels (same series reference and point
        /// index) and axis labels can match. Axis labels match when they share the same axis, From,
        /// To and RowIndex. Any other type returns false, so those elements never enter the repeat
        /// state.
        /// </summary>
        private bool CompareHitTests()
        {
            HitTestResult previousHRT = this._previousHRT.HitResult as HitTestResult;
            HitTestResult curr = SelectedContext.HitResult as HitTestResult;

            if (previousHRT.ChartElementType == curr.ChartElementType)
            {
                switch (previousHRT.ChartElementType)
                {
                    case ChartElementType.Title:
                        return previousHRT.Object == curr.Object;

                    case ChartElementType.DataPoint:
                    case ChartElementType.DataPointLabel:
                        return (previousHRT.Series == curr.Series) && (previousHRT.PointIndex == curr.PointIndex); 

                    case ChartElementType.AxisLabels:
                        {
                            CustomLabel currLabel = previousHRT.Object as CustomLabel;
                            CustomLabel selectedLabel = curr.Object as CustomLabel;
                            return ((currLabel != null) && (selectedLabel != null)
                                && (currLabel.GetAxis() == selectedLabel.GetAxis()) 
                                && (currLabel.From == selectedLabel.From)
                                && (currLabel.To == selectedLabel.To)
                                && (currLabel.RowIndex == selectedLabel.RowIndex));
                        }  
                }
            }
            return false;
        }


        /// <summary>
        /// Collects the hot regions of the given type that belong to obj. With IgnoreIndex set,
        /// point labels match on series alone, axis labels on axis alone, and titles on type alone.
        /// Because the list is walked from the end, results come out in reverse list order.
        /// </summary>
        private List<HotRegion> GetHTMatches(Object obj, ChartElementType type, bool IgnoreIndex)
        {
            List<HotRegion> result = new List<HotRegion>();

            HotRegionsList list = Chart.Common.HotRegionsList;
            // Check if we have a regions
            if (list.List.Count == 0)
                Chart.HitTest(2, 2);
            for (int i = list.List.Count - 1; i >= 0; --i)
            {
                HotRegion region = list.List[i] as HotRegion;
                if (region.Type != type) continue;

                switch (type)
                {
                    case ChartElementType.DataPoint:
                        {
                            // compare the series name and the point index of the hit test result with the region
                            string pointName = ((HitTestResult)obj).Series.Name;
                            int index = ((HitTestResult)obj).PointIndex;
                            if (region.Index == index && region.Series == pointName)
                                result.Add(region);
                        }
                        break;
                    case ChartElementType.LegendItem:
                        {
                            // Legend items match by name, not by reference.
                            if (((LegendItem)region.Object).Name == ((LegendItem)obj).Name)
                                result.Add(region);
                        }
                        break;
                    case ChartElementType.DataPointLabel:
                        {
                            string pointName = ((HitTestResult)obj).Series.Name;
                            int index = ((HitTestResult)obj).PointIndex;
                            if (region.Series == pointName)
                            {
                                if (IgnoreIndex)
                                    result.Add(region);
                                else if (region.Index == index)
                                    result.Add(region);
                            }
                            
                        }
                        break;

                    case ChartElementType.AxisLabels:
                        {
                            // Here obj must be a CustomLabel; if either side is not one, the
                            // region is skipped.
                            CustomLabel CLabel= obj as CustomLabel;
                            CustomLabel selectedCLabel = region.Object as CustomLabel;

                       
                            if ((CLabel != null) && (selectedCLabel != null)
                                && (CLabel.GetAxis() == selectedCLabel.GetAxis()))
                            {
                                if (IgnoreIndex)
                                    result.Add(region);

                                else if ((CLabel.From == selectedCLabel.From) && (CLabel.To == selectedCLabel.To)
                                    && (CLabel.RowIndex == selectedCLabel.RowIndex))
                                    result.Add(region);
                            }

                        }
                        break;
                    case ChartElementType.Title:
                        {
                            if (IgnoreIndex)
                                result.Add(region);
                            else if (region.Object == obj)
                                result.Add(region);
                        }
                        break;
                    default:
                        {
                            // All other types need the very same object reference.
                            if (region.Object == obj)
                                result.Add(region);
                        }
                        break;
                }


            }
            return result;
        }
        /// <summary>
        /// Returns the absolute bounds of the region, taken from its path when it has one, merged
        /// into bounds unless bounds is empty.
        /// </summary>
        private RectangleF Draw(HotRegion region, RectangleF bounds)
        {
            RectangleF hrtBounds;

            if (region.Path != null)
                hrtBounds = region.Path.GetBounds();
            else
                hrtBounds = region.Bounds;

            if (!region.IsAbsolute)
                hrtBounds = Graph.GetAbsoluteRectangle(hrtBounds);

            // Axis label boxes shrink along their long side: 60×20 becomes 50×16, since
            // Inflate(-5, -2) removes 10 in width and 4 in height. Square boxes are left as they
            // are.
            if (SelectedContext.ChartElementType == ChartElementType.AxisLabels)
            {
                if (hrtBounds.Width > hrtBounds.Height)
                    hrtBounds.Inflate(-5f, -2f);
                else if (hrtBounds.Width < hrtBounds.Height)
                    hrtBounds.Inflate(-2f, -5f);
            }

            if (!bounds.IsEmpty)
                bounds = RectangleF.Union(bounds, hrtBounds);
            else
                bounds = hrtBounds;

            return bounds;
        }

        /// <summary>
        /// Each vertex of the path becomes one marker point.
        /// </summary>
        private System.Collections.IList GetArrayList(GraphicsPath gPath)
        {
            return new ArrayList(gPath.PathPoints);

        }
        #endregion

        #region Overridden methods

        /// <summary>
        /// Function to get all markers players for this handler.
        /// </summary>
        /// <returns>array of PointF shapes representing the current selection</returns>
        protected internal override IList GetMarkers(ChartGraphics graph)
        {
       
            ChartElementType type = SelectedContext.ChartElementType;
            List<HotRegion> regions;
            ArrayList players = new ArrayList();

            RectangleF bounds = RectangleF.Empty;
            switch (type)
            {
                case ChartElementType.Nothing:
                    {
                        // mark the whole chart area
                        bounds = Graph.GetAbsoluteRectangle(new RectangleF(0f, 0f, 100f, 100f));
                        bounds.Width -= 1;
                        bounds.Inflate(-MarkerSize / 2, -MarkerSize / 2);
                        return this.GetMarkers(bounds);
                    }

                case ChartElementType.DataPoint:
                    {
                        // A repeat selection on a data point marks the whole series through the
                        // base implementation.
                        if (_isDoubleClick)
                            return base.GetMarkers(graph);

                        regions = GetHTMatches(SelectedContext.HitResult, ChartElementType.DataPoint, false);

                        bounds = RectangleF.Empty;

                        ChartArea chartArea = SelectedContext.Area;
                        Series series = SelectedContext.Series;

                        String chartType = series.ChartType; 

                        // In 3D, if the chart type contains any of the four names returned by
                        // StringDecoder.Decode, one marker is placed at the projected point
                        // position, and it is skipped when either coordinate is NaN.
                        if (chartArea.Area3DStyle.Enable3D &&
                             (chartType.Contains(StringDecoder.Decode("ᒫᓊᓛ")) ||
                             chartType.Contains(StringDecoder.Decode("ᒬᓘᓕᓞᓖᓗ")) ||
                             chartType.Contains(StringDecoder.Decode("ᒵᓒᓗᓎ")) ||
                             chartType.Contains(StringDecoder.Decode("ᒼᓙᓕᓒᓗᓎ"))))
                        {

                            PointF positionInChart = this.Transform3D(SelectedContext.Area, SelectedContext.DataPoint, graph);

                            if (!float.IsNaN(positionInChart.X) && !float.IsNaN(positionInChart.Y))
                                players.Add(graph.GetAbsolutePoint(positionInChart));

                        }
                        else foreach (HotRegion region in regions)
                        {
                            // Path regions give one marker per vertex, except for chart types
                            // containing the fourth decoded name, which fall back to the bounding
                            // box.
                            if (region.Path != null && (! SelectedContext.Series.ChartType.Contains(StringDecoder.Decode("ᒼᓙᓕᓒᓗᓎ"))))
                            {

                                // draw the polygon coordinates as markers
                                players.AddRange(GetArrayList(region.Path));

                            }
                            else
                            {
                                bounds = Draw(region, RectangleF.Empty);
                                players.AddRange(GetMarkers(bounds));
                            }
                            // In 3D, unless the chart type contains the fifth decoded name, the
                            // loop stops after the first region that produced markers.
                            if(players.Count > 0 && SelectedContext.Area.Area3DStyle.Enable3D && !chartType.Contains(StringDecoder.Decode("ᒹᓢᓛᓊᓖᓒᓍ")))
                                break;
                            
                        }
                        return players;
                    }

                case ChartElementType.LegendItem:
                    {
                        // All legend item regions are merged into one rectangle, so a single set
                        // of markers surrounds the whole item.
                        regions = GetHTMatches(SelectedContext.Object, ChartElementType.LegendItem, false);
                        foreach (HotRegion region in regions)
                            bounds = Draw(region, bounds);
                        return GetMarkers(bounds);
                    }


                case ChartElementType.GridLines:
                case ChartElementType.TickMarks:
                    {
                        regions = GetHTMatches(SelectedContext.Object, SelectedContext.ChartElementType, false);
                        bounds = RectangleF.Empty;
                        foreach (HotRegion region in regions)
                        {
                            bounds = Draw(region, RectangleF.Empty);
                            // A grid line region is collapsed to its centre line, e.g. x=100,
                            // width 8 becomes x=104, width 0 for a bottom or top axis. Side axes
                            // are collapsed to zero height instead.
                            if (SelectedContext.Object is Grid)
                            {
                                Axis axis = (SelectedContext.Object as Grid).Axis;

                                // the regions reported are vertical lines and not horizontal lines draw only the area specified not the bounds.
                                if (axis.AxisPosition == AxisPosition.Bottom || axis.AxisPosition == AxisPosition.Top)
                                {
                                    bounds.Offset(bounds.Width / 2, 0);
                                    bounds.Width = 0;
                                }
                                else
                                {
                                    bounds.Offset(0, bounds.Height / 2);
                                    bounds.Height = 0;
                                }
                            }
                            players.AddRange(GetMarkers(bounds));

                        }
                        return players;
                    }

                case ChartElementType.DataPointLabel:
                    {
                        // A repeat selection passes IgnoreIndex, so every label of the series is
                        // marked.
                        regions = GetHTMatches(SelectedContext.HitResult, ChartElementType.DataPointLabel, IgnoreIndex: _isDoubleClick);
                        bounds = RectangleF.Empty;
                        foreach (HotRegion region in regions)
                        {
                            bounds = Draw(region, RectangleF.Empty);
                            players.AddRange(GetMarkers(bounds));

                        }
                        return players;


                    }
                case ChartElementType.AxisLabels:
                    {
                        // On a repeat selection, every label on the same axis is marked.
                        regions = GetHTMatches(SelectedContext.Object, ChartElementType.AxisLabels, IgnoreIndex: _isDoubleClick);
                        bounds = RectangleF.Empty;
                        foreach (HotRegion region in regions)
                        {
                            bounds = Draw(region, RectangleF.Empty);
                            players.AddRange(GetMarkers(bounds));

                        }
                        return players;
                    }

                case ChartElementType.AxisTitle:
                    {
                        regions = GetHTMatches(SelectedContext.Object, ChartElementType.AxisTitle, false);
                        bounds = RectangleF.Empty;
                        foreach (HotRegion region in regions)
                        {
                            bounds = Draw(region, RectangleF.Empty);
                            players.AddRange(GetMarkers(bounds));

                        }
                        return players;
                    }
                case ChartElementType.Title:
                    {
                        // On a repeat selection, every title region is marked.
                        regions = GetHTMatches(SelectedContext.Object, ChartElementType.Title, IgnoreIndex: _isDoubleClick);
                        bounds = RectangleF.Empty;
                        foreach (HotRegion region in regions)
                        {
                            bounds = Draw(region, RectangleF.Empty);
                            players.AddRange(GetMarkers(bounds));

                        }
                        return players;
                    }

                default:
                    return base.GetMarkers(graph);
            }
        }

        internal override void DrawSelection(Graphics g)
        {


            // Skipped while the chart is painting itself, and when drawing or selection is turned
            // off.
            if (Chart.Painting || !this.enableDrawing || !EnableSelection) return;
            // Brings the repeat state up to date before the hot regions are searched and markers
            // are built.
            CheckInvalidated();
            SearchForHotRegion();


            ChartGraphics graph = Graph;

            if (graph != null)
            {
                // Points the chart graphics at the supplied surface so the markers land on it.
                graph.Graphics = g;

                foreach (PointF pt in this.GetMarkers(graph))
                    graph.DrawMarkerAbs(pt, this.MarkerStyle, MarkerSize, MarkerColor, MarkerBorderColor, GetMarkerBorderWidth(),
                        String.Empty, Color.Empty, 0, Color.Empty, RectangleF.Empty, true);
            
            }
        }

        #endregion
        #region Public Events

        /// <summary>
        /// HandleMouseSelection does nothing while this event has no handlers; a handler may cancel
        /// a selection.
        /// </summary>
        public event CancelEventHandler SelectObject;

        /// <summary>
        /// Raises the event when the selection pointer is clicked.
        /// </summary>
        /// <param name="e">Event data</param>
        protected void OnSelectObject(CancelEventArgs e)
        {
            if (this.SelectObject != null)
                this.SelectObject(Chart, e);
        }

        #endregion

    }
}
