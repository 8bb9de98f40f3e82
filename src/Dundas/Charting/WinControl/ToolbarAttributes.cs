/*
 * Manages a chart's mouse-movable command toolbar: it hosts a nested toolbox control (outer box,
 * panel, bar) inside the chart control, builds one button per item of its command collection, and
 * sizes and places that control in the chart's percentage coordinates. During chart layout,
 * AdjustAreasPosition uses GetHeight to reserve a strip at the top or bottom, then positions the
 * control with SetDockSize. Paint then draws the background, the border or skin, and the grip
 * around the control, and records the areas that the mouse handlers later hit-test. Mouse events
 * on the panel are converted to chart client coordinates and forwarded to the chart, while
 * OnMouseDown, OnMouseMove and OnMouseUp drag, dock or float the toolbar. Attaching a chart
 * picture runs Init, and most members dereference chartUI, so they rely on that attachment having
 * happened.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using Dundas.Charting.WinControl.Utilities;

namespace Dundas.Charting.WinControl
{
    /// <summary>
    /// Toolbar attributes.
    /// </summary>
    public class ToolbarAttributes: 
        IChartElementWithMigration
    {
        #region Internals
        
        /// <summary>
        /// Outermost toolbox control; Init adds it to the chart's Controls collection, and
        /// SetDockSize writes its Location and Size on every layout pass.
        /// </summary>
        internal CoreToolBox ctbControl;
        /// <summary>
        /// Panel nested in ctbControl; the constructor hooks its mouse events so that presses and
        /// drags over the toolbar surface reach the chart.
        /// </summary>
        private CoreToolBoxPanel toolBoxPanel;
        /// <summary>
        /// Bar that holds the actual buttons; AddButton inserts into its Items, and its width gives
        /// the automatic toolbar width in SetDockSize.
        /// </summary>
        private CoreToolBoxBar cbarControl;
        
        #endregion
        
        #region Fields

        /// <summary>Parent object.</summary>
        private IChartElementWithMigration _parent = null;

        /// <summary>Chart object.</summary>
        private ChartPicture chartPicture = null;

        // Private data
        private bool		_enabled;

        // Border attributes
        private Color     _backColor = Color.Empty;

        /// <summary>
        /// Border defaults; Paint draws with this color, width and style only when no border skin
        /// object is found for the current skin style.
        /// </summary>
        private Color     _borderColor = Color.Black;
        private int       _borderWidth = 1;
        private ChartDashStyle   _borderStyle = ChartDashStyle.Solid;
        /// <summary>
        /// Semi-transparent black; Paint draws the shadow only when drawShadow is requested and
        /// ShadowOffset is above zero.
        /// </summary>
        private Color     _shadowColor = Color.FromArgb(128, 0, 0, 0);
        private int       _shadowOffset = 0;
        
        /// <summary>
        /// When true, GetBorderWidth reserves room for the grip on the left, Paint draws the grip,
        /// and OnMouseDown and OnMouseMove allow dragging.
        /// </summary>
        private bool _allowMouseMoving = true;

        // Position
        private ToolbarDocking _dock;
        /// <summary>
        /// Together with Docking and Position.Auto, this decides in which layout pass
        /// AdjustAreasPosition reserves space for the toolbar.
        /// </summary>
        private ToolbarPlacement _placement

            ;

        // Items
        private CommandUIItemCollection _items;

        // Flag indicating that properties are being initialized
        private bool _isInitializing = false;

        // Toolbar position
        private ElementPosition _position = new ElementPosition();
        
        // Toolbar skin attributes
        private BorderSkinAttributes _borderSkin;

        // Toolbar available area position
        private RectangleF	toolbarAreaPosition = RectangleF.Empty;
        /// <summary>
        /// Both areas are absolute rectangles that Paint sets: toolbarAreaPosition is the whole
        /// painted toolbar and toolbarMoveArea is the grip strip. Paint clears both when the
        /// toolbar is hidden, and the grip area stays empty when moving is off, so neither can then
        /// be hit.
        /// </summary>
        private RectangleF toolbarMoveArea = RectangleF.Empty;
        
        // Size of the toolbar move grip
        private int _gripSize = 7;

        // Indicates that the move cursor is displayed
        private bool _holdMoveCursor = false;

        // Mouse offset inside the toolbar while it is being moved
        private PointF toolbarPosition = PointF.Empty;

        #endregion // Fields
        
        #region Constructor

		/// <summary>
		/// Toolbar attributes constructor.
		/// </summary>
        public ToolbarAttributes()
        {		
            // These three controls are assigned only here; afterwards the class shows, hides,
            // resizes or refills them but never replaces them.
            ctbControl = new CoreToolBox();
            toolBoxPanel = new CoreToolBoxPanel();
            cbarControl = new CoreToolBoxBar();
            
            // Nests the panel inside the box and the bar inside the panel through their
            // Child.Child slots.
            this.ctbControl.Child.Child = toolBoxPanel;
            this.toolBoxPanel.Child.Child = cbarControl;
            this.cbarControl.ShowDropDown = false;
            this.cbarControl.LocationExOnly = false;

            // _enabled is still false at this point, so the toolbar starts hidden until Enabled is
            // set to true.
            this.ctbControl.Visible = _enabled;
            this.ctbControl.Dock = DockStyle.None;
            // Initial location only; SetDockSize overwrites it once the chart lays out the
            // toolbar.
            this.ctbControl.Location = new Point(12,1);
            
            // The collection starts empty; Init or the EndInit command message fills it with the
            // default commands if it is still empty at that time.
            _items = new CommandUIItemCollection(this);
            _borderSkin = new BorderSkinAttributes();
            _borderSkin.parent = this;
            // PageColor starts empty; OnMouseMove switches it to Transparent when the toolbar is
            // dragged to a free position, and back to empty when the toolbar docks again.
            _borderSkin.PageColor = Color.Empty;

            // The panel's mouse events go through the OnCoreMouse handlers, which re-express the
            // coordinates relative to the chart before forwarding them.
            this.toolBoxPanel.MouseDown += new MouseEventHandler(OnCoreMouseDown);
            this.toolBoxPanel.MouseUp += new MouseEventHandler(OnCoreMouseUp);
            this.toolBoxPanel.MouseMove += new MouseEventHandler(OnCoreMouseMove);
        }
        
        /// <summary>
        /// Used when a parent element creates the toolbar; a null parent throws
        /// ArgumentNullException before anything is stored.
        /// </summary>
        internal ToolbarAttributes(IChartElementWithMigration parent)
            : this()
        {
            if(parent == null)
                throw new ArgumentNullException("parent");
            _parent = parent;
            ((IChartElementWithMigration)this).Parent = parent;
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// Indicates if the toolbar is enabled.
        /// </summary>
        [DefaultValue(false)]
        
        [Category("Appearance")]
        [NotifyParentProperty(true)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Description("Gets or sets the flag that indicates if toolbar is enabled.")]
        [ParenthesizePropertyName(true)]
        public bool Enabled
        {
            get { return _enabled;}
            set
            {
                // Only a real change does any work: enabling runs LayoutToolbar to create the
                // buttons and show the control, and disabling runs UnLayoutToolbar to remove them
                // and hide it. Assigning the current value does nothing, not even a repaint.
                if(_enabled != value)
                {
                    _enabled = value;
                    if(this._enabled)
                        LayoutToolbar();
                    else
                        UnLayoutToolbar();
                    SendInvalidate();
                }
            }
        }
        
        /// <summary>
        /// Gets or sets a flag that indicates if the toolbar is allowed to be moved with the mouse.
        /// </summary>
        [DefaultValue(true)]
        [Category("Misc")]
        [NotifyParentProperty(true)]
        [Description("Gets or sets a flag that indicates if the toolbar is allowed to be moved with the mouse.")]
        public bool AllowMouseMoving
        {
            get { return _allowMouseMoving;}
            set
            {
                // There is no change check, so every assignment repaints. The flag also changes
                // GetBorderWidth, so the next layout shifts the control by the grip width.
                _allowMouseMoving = value;
                SendInvalidate();
            }
        }
        
        /// <summary>
        /// Toolbar items collection.
        /// </summary>
        [EditorAttribute(typeof(ToolbarAttributesCollectionEditor),typeof(System.Drawing.Design.UITypeEditor))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [NotifyParentProperty(true)]
        [ParenthesizePropertyName(true)]
        [Description("Toolbar items collection.")]
        public CommandUIItemCollection Items
        {
            get
            {
                // In design mode while serialization is under way, an unmodified item list is
                // returned as a new empty collection, so the default items are not written out; in
                // all other cases the live collection is returned.
                if(chartUI != null && chartUI.Chart.IsDesignMode && chartUI.Chart != null && chartUI.Chart.serializationStatus != SerializationStatus.None && !_items.IsModified)
                {
                    return new CommandUIItemCollection(null);
                }
                return _items;
            }
        }
        #endregion
        
        #region Border

        /// <summary>
        /// Toolbar docking.
        /// </summary>
        [NotifyParentProperty(true)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Category("Position")]
        [DefaultValue(ToolbarDocking.Top)]
        [Description("Gets or sets the toolbar docking position.")]
        public ToolbarDocking Docking
        {
            get{ return _dock; }
            set
            {
                // Docking affects layout only when Position is automatic; AdjustAreasPosition then
                // puts the strip at the top or the bottom of the remaining area.
                _dock = value;
                SendInvalidate();
            }
        }
        
        /// <summary>
        /// Toolbar placement.
        /// </summary>
        [NotifyParentProperty(true)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Category("Position")]
        [DefaultValue(ToolbarPlacement.InsideChart)]
        [Description("Gets or sets toolbar placement relative to the chart.")]
        public ToolbarPlacement Placement
        {
            get{ return _placement; }
            set
            {
                // InsideChart reserves space during the inner layout pass and OutsideChart during
                // the outer one; see AdjustAreasPosition.
                _placement = value;
                SendInvalidate();
            }
        }
        
        /// <summary>
        /// Chart toolbar rectangle position.
        /// </summary>
        [Bindable(true)]
        [Category("Position")]
        [NotifyParentProperty(true)]
        [TypeConverter(typeof(PositionConverter))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [SerializationVisibility(SerializationVisibility.Element)]
        [DefaultValue(typeof(ElementPosition), "Auto")]
        [Description("Chart toolbar rectangle position.")]
        public ElementPosition Position
        {
            get
            {
                // While saving, an automatic position is returned as a fresh default
                // ElementPosition, and a manual one as a new object with Auto cleared and the same
                // X, Y, Width and Height, so the serializer never receives the live instance.
                if(chartUI != null && chartUI.Chart != null && chartUI.Chart.serializationStatus == SerializationStatus.Saving)
                {
                    if(_position.Auto)
                        return new ElementPosition();
                    ElementPosition p = new ElementPosition();
                    p.Auto = false;
                    p.SetValues(_position.X, _position.Y, _position.Width, _position.Height);
                    return p;
                }
                return _position;
            }
            set
            {
                // The assigned object itself is kept and marked as set, and it is bound to the
                // chart's common object only when a chart is already attached.
                this._position = value;
                this._position._isSet = true;
                if(chartUI != null)
                    this._position.chart = chartUI.Chart.Common;
                SendInvalidate();
            }
        }
        
        /// <summary>
        /// Toolbar border skin style.
        /// </summary>
        [TypeConverter(typeof(BorderSkinConverter))]
        [NotifyParentProperty(true)]
        [Bindable(true)]
        [Category("Appearance")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Description("Toolbar border skin style.")]
        public BorderSkinAttributes BorderSkin
        {
            get
            {
                return _borderSkin;
            }
            set
            {
                // The replacement skin is given this toolbar as its parent before the repaint, as
                // the constructor does for the initial skin.
                this._borderSkin = value;
                this._borderSkin.parent = this;
                this.SendInvalidate();
            }
        }
        
        /// <summary>
        /// Toolbar background color.
        /// </summary>
        [Bindable(true)]
        [NotifyParentProperty(true)]
        [Category("Appearance")]
        [DefaultValue(typeof(Color), "")]
        [Description("Gets or sets toolbar background color.")]
        public Color BackColor
        {
            get{ return _backColor; }
            set
            {
                // The stored value is returned as set, but the three controls receive white when
                // it is empty or transparent; for example, Color.Transparent keeps BackColor
                // Transparent while the box, panel and bar paint white. Paint fills with
                // ctbControl.BackColor, so the drawn background matches the controls.
                _backColor = value;
                Color tbBackColor = _backColor;
                if(_backColor.IsEmpty || _backColor == Color.Transparent)
                    tbBackColor = Color.White;
                cbarControl.BackColor = tbBackColor;
                ctbControl.BackColor = tbBackColor;
                toolBoxPanel.BackColor = tbBackColor;
                SendInvalidate();
            }
        }
        
        /// <summary>
        /// Toolbar border color.
        /// </summary>
        [Bindable(true)]
        [NotifyParentProperty(true)]
        [Category("Appearance")]
        [DefaultValue(typeof(Color), "Black")]
        [Description("Gets or sets toolbar border color.")]
        public Color BorderColor
        {
            get{ return _borderColor; }
            set
            {
                _borderColor = value;
                SendInvalidate();
            }
        }
        
        /// <summary>
        /// Toolbar border width.
        /// </summary>
        [NotifyParentProperty(true)]
        [Bindable(true)]
        [Category("Appearance")]
        [DefaultValue(1)]
        [Description("Gets or sets toolbar border width.")]
        public int BorderWidth
        {
            get { return _borderWidth; }
            set 
			{
				// Negative widths throw, while zero is accepted. The width also feeds
				// GetBorderWidth; for example, 2 gives pixel margins of 5 on the left and right
				// and 2 on the top and bottom.
				if(value<0)
					throw(new ArgumentOutOfRangeException("value", "The border width should not be a negative value."));
				_borderWidth = value;
				SendInvalidate();
			}
        }
        
        /// <summary>
        /// Toolbar border style.
        /// </summary>
        [NotifyParentProperty(true)]
        [Bindable(true)]
        [Category("Appearance")]
        [DefaultValue(ChartDashStyle.Solid)]
        [Description("Gets or sets toolbar border style.")]
        public ChartDashStyle BorderStyle
        {
            get{ return _borderStyle; }
            set
            {
                _borderStyle = value;
                SendInvalidate();
            }
        }
        
        /// <summary>
        /// Toolbar shadow color.
        /// </summary>
        [Bindable(true)]
        [NotifyParentProperty(true)]
        [Category("Appearance")]
        [DefaultValue(typeof(Color), "128,0,0,0")]
        [Description("Gets or sets toolbar shadow color.")]
        public Color ShadowColor
        {
            get{ return _shadowColor; }
            set
            {
                _shadowColor = value;
                SendInvalidate();
            }
        }
        
        /// <summary>
        /// Toolbar shadow offset.
        /// </summary>
        [Bindable(true)]
        [Category("Appearance")]
        [NotifyParentProperty(true)]
        [DefaultValue(0)]
        [Description("Gets or sets toolbar shadow offset.")]
        public int ShadowOffset
        {
            get{ return _shadowOffset; }
            set
            {
                // There is no range check; Paint draws the shadow only for values above zero,
                // offset by that many pixels right and down.
                _shadowOffset = value;
                SendInvalidate();
            }
        }

        #endregion

        #region Private Methods / Properties

        /// <summary>
        /// Chart UI object.
        /// </summary>
        internal ChartUI chartUI { get { return ((IChartElementWithMigration)this).Chart != null ? ((IChartElementWithMigration)this).Chart.UI : null; } }

		/// <summary>
		/// Returns true if items collection are to be saved to the chart serialization file.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public bool ShouldSerializeItems()
		{
			// Items are saved only once they differ from the defaults; ResetItems, Init and the
			// EndInit handler clear IsModified after filling in defaults.
			return _items.IsModified;
		}

		/// <summary>
		/// Sets the default toolbar items.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public void ResetItems()
		{
            // At run time a reset simply empties the collection. In design mode, or with no chart
            // attached, a modified collection is rebuilt from TBDefaultItems and marked
            // unmodified, while an unmodified one is left as it is.
            if(chartUI != null && !chartUI.Chart.IsDesignMode)
            {
                _items.Clear();
                return;
            }

			if (this._items.IsModified)
			{

                this._items.Clear();

                // Add default buttons to the toolbar
                foreach (ChartCommandType cmt in TBDefaultItems)
                {
                    // Each default command is kept only if the chart's command list resolves it;
                    // with no chart attached every default is added, because there is no list to
                    // consult.
                    if (chartUI == null || chartUI.commandList.FindCommand(cmt) != null)
                        this._items.Add( new CommandUIItem( cmt.ToString(), "" ) );
                }

                this._items.IsModified = false;
            }
		}

		/// <summary>
		/// Initializes the toolbar after it was attached to the chart.
		/// </summary>
		internal void Init()
		{
            // Needs chartUI, so a chart picture must already be attached; the Chart setter calls
            // this right after storing the picture.
            cbarControl.OwnerChart = chartUI.Chart;
            _position.chart = chartUI.Chart.Common;
            _borderSkin.common = chartUI.Chart.Common;

            // Defaults are added only to an empty collection, so items assigned before attaching
            // are kept.
            if(_items.Count == 0)
            {
                // Add default buttons to the toolbar
                foreach (ChartCommandType cmt in TBDefaultItems)
                {
                    if (chartUI == null || chartUI.commandList.FindCommand(cmt) != null)
                        this._items.Add( new CommandUIItem( cmt.ToString(), "" ) );
                }
                this._items.IsModified = false;
            }

            // Hosts the toolbox control inside the chart control, where SetDockSize positions it
            // in pixels.
            chartUI.Chart.Controls.Add(ctbControl);
		}

        /// <summary>
        /// Recreates the toolbar button of the item at the same position.
        /// </summary>
        /// <param name="item">Toolbar item.</param>
        internal void UpdateButton(CommandUIItem item)
        {
            // An item with no button yet is added at its index in the item collection. Otherwise
            // the old button's index in the bar is read before removal, so the new button lands in
            // the same slot.
            if(item.innerCommand == null)
            {
                AddButton(item, item.Collection.IndexOf(item));
                return;
            }
            int index = cbarControl.Items.IndexOf((CoreControl)item.innerCommand);
            RemoveButton(item);
            AddButton(item, index);
        }

        /// <summary>
        /// Removes the toolbar button of the item.
        /// </summary>
        /// <param name="item">Toolbar item.</param>
        internal void RemoveButton(CommandUIItem item)
        {
            // The button's command registration is cleared before removal. Errors from Remove are
            // caught, and innerCommand is reset only when Remove returns without throwing.
            if(item.innerCommand is CoreButton)
            {
                CoreButton button = (CoreButton)item.innerCommand;
                chartUI.SetCommand(button.Control, null);
            }
            try
            {
                if(item.innerCommand != null)
                {
                    cbarControl.Items.Remove((CoreControl)item.innerCommand);
                    item.innerCommand = null;
                }
            }
            catch
            {
                // Ignore errors while removing the button
            }
        }

        /// <summary>
        /// Adds a toolbar button for the item at the end of the toolbar.
        /// </summary>
        /// <param name="item">Toolbar item.</param>
        internal void AddButton(CommandUIItem item)
        {
            // Index -1 tells the two-argument overload to append instead of insert.
            AddButton(item, -1);
        }
        
        /// <summary>
        /// Adds a toolbar button for the item at the specified index.
        /// </summary>
        /// <param name="item">Item to add.</param>
        /// <param name="index">Button index, or -1 to add the button at the end.</param>
        internal void AddButton(CommandUIItem item, int index)
        {
            // An item whose command cannot be resolved raises an exception with a localized
            // message that includes the command name.
            if(item.Command == null)
            {
                string msg = ChartUI.GetStringRes("ExceptionToolbarItemNoCommand", new object[] { item.CommandName, "" });
                throw new Exception(msg);
            }

            // Create new toolbar button
            CoreControl newButton;
            // Separators and spacers get no click handler, and a spacer is an empty, disabled
            // button. A command with sub-commands becomes a drop button when its interface type is
            // Mixed and a drop-down otherwise.
            if(item.Command.CommandType == ChartCommandType.Separator)
            {
                newButton = new CoreSeparator();
            }
            else if(item.Command.CommandType == ChartCommandType.Spacer)
            {
                newButton = new CoreButton("",true, 0, false, Dundas.Charting.WinControl.ToolBox.CoolBarButtonStyle.Button);
                newButton.Control.Enabled = false;
            }
            else
            {
                newButton = new CoreButton();
                if(item.Command.SubCommands.Count > 0)
                {
                    if(item.Command.GetCommandInterfaceType() == CommandInterfaceType.Mixed)
                        ((ToolBoxButton)newButton.Control).SetStyle(Dundas.Charting.WinControl.ToolBox.CoolBarButtonStyle.DropButton);
                    else
                        ((ToolBoxButton)newButton.Control).SetStyle(Dundas.Charting.WinControl.ToolBox.CoolBarButtonStyle.DropDown);
                }
                // An image index of -1 means no image, so the button keeps its default display
                // settings; otherwise it shows the image and hides the text.
                if(chartUI.AddImageToImageList(item.Command)!=-1)
                {
                    ((ToolBoxButton)newButton.Control).SetImage(chartUI.AddImageToImageList(item.Command));

                    ((ToolBoxButton)newButton.Control).DisplayImage = true;
                    ((ToolBoxButton)newButton.Control).DisplayText = false;
                }
                // Register the click handler of the button
                CUIMouseEventHandler clickHandler = new CUIMouseEventHandler(item);
                // The handler is built around the item and registered with the chart UI for this
                // button's control; RemoveButton registers null for the same control.
                chartUI.SetCommand(newButton.Control, clickHandler);
            }

            // Add or insert command to the toolbar
            if(index == -1)
                cbarControl.Items.Add(newButton);
            else
                cbarControl.Items.Insert(index, newButton);
            // innerCommand links the item to its button; UpdateButton and RemoveButton rely on it
            // to find and replace the button.
            item.innerCommand = newButton;
        }
        
        #region Visibility

		/// <summary>
		/// Hides the toolbar
		/// </summary>
		internal void UnLayoutToolbar()
		{
            // Each item's button is removed first, and then the bar is cleared of anything left
            // over. Visibility follows _enabled, so a call from the Enabled setter hides the
            // toolbar, while a call from LayoutToolbar leaves it as it is.
            ctbControl.BeginUpdate();
            // Remove buttons from the toolbar
            foreach(CommandUIItem item in _items)
            {
                RemoveButton(item);
            }
            cbarControl.Items.Clear();
            ctbControl.Visible = _enabled;
            ctbControl.EndUpdate();
        }

        /// <summary>
        /// Shows the toolbar
        /// </summary>
        internal void LayoutToolbar()
        {
            // The toolbar is not built at all when the chart UI reports a Windows Forms picker.
            if (chartUI != null && chartUI.IsWindowsFormsPicker())
                return;
            
            // The rebuild starts from scratch: UnLayoutToolbar empties the bar, then one button
            // per item is appended in collection order. UnLayoutToolbar's own BeginUpdate and
            // EndUpdate pair nests inside this one.
            ctbControl.BeginUpdate();
            // Remove buttons from the toolbar
            UnLayoutToolbar();

            // Add buttons to the toolbar
            foreach(CommandUIItem item in _items)
            {
                AddButton(item);
            }

            ctbControl.Visible = _enabled;
            ctbControl.EndUpdate();
        }
        
        #endregion // Visibility

		#endregion // Private methods

        #region Internal Methods

		/// <summary>
        /// Handles command messages.
        /// </summary>
        /// <param name="action">Command message.</param>
        /// <param name="sender">Sender of the message.</param>
        /// <param name="e">Message arguments.</param>
        internal void OnCommandMessage(CommandMessage action, object sender, object e)
        {
            switch(action)
            {
                // On EndInit, an empty collection is filled with the default commands the chart's
                // command list supports, as Init does. Every message, BeginInit included, is then
                // passed on to the item collection.
                case CommandMessage.EndInit:

                    if(this._items.Count == 0)
                    {
                        // Add default buttons to the toolbar
                        foreach (ChartCommandType cmt in TBDefaultItems)
                        {
                            if (chartUI.commandList.FindCommand(cmt) != null)
                                this._items.Add(new CommandUIItem(cmt.ToString(), ""));
                        }

                        this._items.IsModified = false;
                    }
                    break;

                case CommandMessage.BeginInit:
                    break;
            }
			
			// Dispatch the message
			this._items.OnCommandMessage(action, sender, e);
        }

		/// <summary>
        /// Redraws the chart.
		/// </summary>
        internal void SendInvalidate()
		{
			// Ignore changes during initialization
			if(this._isInitializing)
				return;

			// With no chart attached there is nothing to repaint; the setter has still stored its
			// value.
			if(chartUI != null && chartUI.Chart != null)
				chartUI.Chart.Invalidate();
        }

		/// <summary>
		/// Returns true if the toolbar is displayed.
		/// </summary>
		private bool IsVisible()
		{
			// With no chart the toolbar is never shown. In design mode it follows Enabled even
			// while printing; at run time it is hidden during printing or image saving, so it does
			// not appear in output.
			if(chartUI == null || chartUI.Chart == null)
				return false;
			if(chartUI.Chart.IsDesignMode)
				return Enabled;
			if(chartUI.Chart.isPrinting || chartUI.Chart.isSavingImage)
				return false;
			return Enabled;
		}
        
		/// <summary>
        /// Sets the location and size of the toolbar control.
		/// </summary>
		private void SetDockSize()
		{
			// Works in percent of the chart size, with (size - 1) as the basis. It derives a
			// rectangle from Position, fits the control's height inside the border margins, picks
			// the width, and converts the result to pixels for ctbControl.
			if(chartUI != null && chartUI.Chart != null && this.ctbControl!=null)
			{
				RectangleF rect = this.Position.ToRectangleF();
				RectangleF borderWidth = GetBorderWidth(chartUI.Chart.Common.graph);
				RectangleF insideMargin;
				// With no skin, an automatic position and outside placement, the plain border
				// margins are also removed as an inner margin, matching the extra height GetHeight
				// adds for the same case.
				if(this.BorderSkin.SkinStyle==BorderSkinStyle.None && this.Position.Auto && this.Placement == ToolbarPlacement.OutsideChart)
				{
					insideMargin = GetBorderWidth();
					rect.X += insideMargin.X;
					rect.Width -= (insideMargin.X + insideMargin.Width);
					rect.Y += insideMargin.Y;
					rect.Height -= (insideMargin.Y + insideMargin.Height);
				}
				Size itemSize = this.ctbControl.Size;
				// The control is laid out again when its height is below 3 pixels, before that
				// height is read.
				if(itemSize.Height < 3)
					this.ctbControl.RecalcLayout();
				// Control height as a percent of (chart height - 1); for example, 24 px in a 401
				// px tall chart gives 6%.
				float hDock = this.ctbControl.Size.Height * 100F / (chartUI.Chart.Height-1);
				float newHeightConstraint = hDock+borderWidth.Y+borderWidth.Height;
				// The rectangle is grown to fit the control plus the top and bottom margins,
				// shrunk by those margins, and centered if still taller. For example, a 10% rect
				// with 1% margins becomes 8%, then Y moves down 1% and the height becomes 6%.
				if(rect.Height < newHeightConstraint)
					rect.Height = newHeightConstraint;
				rect.X += borderWidth.X;
				rect.Width -= borderWidth.X + borderWidth.Width;
				rect.Y += borderWidth.Y;
				rect.Height -= borderWidth.Y + borderWidth.Height;
				if(rect.Height > hDock)
				{
					rect.Y += (rect.Height-hDock)/2;
					rect.Height = hDock;
				}
				// A width of zero or less means automatic: the bar's own width is used, cut so
				// that the right edge stays at least twice the right margin away from 100%.
				if(this.Position.Width <= 0f)
				{
					this.cbarControl.RecalcSize();
					rect.Width = this.cbarControl.Width * 100F / (chartUI.Chart.Width-1);
					float widthConstraint = 2 * borderWidth.Width;
					if(rect.X + rect.Width > 100F-widthConstraint)
						rect.Width = 100F - widthConstraint - rect.X;
				}
				
				// Set toolbar physical position
				Point pos = Point.Empty;
				// Converts percent to pixels on the same (size - 1) basis, rounded, with one extra
				// pixel of width; 6% of a 401 px tall chart gives 24 px.
				pos.X = (int)Math.Round(rect.X * (chartUI.Chart.Width-1f) / 100f);
				pos.Y = (int)Math.Round(rect.Y * (chartUI.Chart.Height-1f) / 100f);
				Size size = Size.Empty;
				size.Width = (int)Math.Round(rect.Width * (chartUI.Chart.Width-1f) / 100f);
				size.Height = (int)Math.Round(rect.Height * (chartUI.Chart.Height-1f) / 100f);
				size.Width += 1;
				this.ctbControl.Location = pos;
				this.ctbControl.Size = size;
			}
		}
        
        /// <summary>
        /// Returns the height of toolbar in percentages.
        /// </summary>
        internal float GetHeight(ChartGraphics graphics)
        {
			// Returns zero when the toolbar is hidden, so no space is reserved. Otherwise it is
			// the control height in percent plus the top and bottom margins, plus the plain inner
			// margin in the no-skin, automatic, outside case; SetDockSize subtracts the same parts
			// again.
			if(!IsVisible())
				return 0f;

			// Calculate toolbar size
            this.cbarControl.RecalcSize();
			float height = this.ctbControl.Size.Height;
			height =  height*100f/(chartUI.Chart.Height-1);

			RectangleF borderWidth = GetBorderWidth(graphics);
			height += borderWidth.Y + borderWidth.Height;
            RectangleF insideMargin;
			if(this.BorderSkin.SkinStyle==BorderSkinStyle.None && this.Position.Auto && this.Placement == ToolbarPlacement.OutsideChart)
			{
				insideMargin = GetBorderWidth();
                height += insideMargin.Y + insideMargin.Height;
			}
			return height;
		}
		
		/// <summary>
		/// Adjust the chart area position in the picture regarding the toolbar position.
		/// </summary>
		/// <param name="outsideChart">This methods gets called twice ; first to adjust all outside elements and second to adjust inside chart elements. This flag defines which step we at, outside or inside.</param>
		/// <param name="graph">Graph object used.</param>
		/// <param name="elementsRect">Rectangle that will be adjusted in position and size.</param>
		internal virtual void AdjustAreasPosition(bool outsideChart, ChartGraphics graph, ref RectangleF elementsRect)
		{
			// Each layout pass calls this. With an automatic position, only the pass matching
			// Placement acts: it places the toolbar across the full width of elementsRect and
			// shrinks that rectangle so other elements avoid it. A manual position reserves no
			// space and is only re-placed in the outside pass.
			if(this.Enabled)
			{
				if(this.Position.Auto)
				{
					if((this.Placement == ToolbarPlacement.OutsideChart && outsideChart == true) ||
						(this.Placement == ToolbarPlacement.InsideChart && outsideChart == false))
					{
						float height = this.GetHeight(graph);
                        // For example, with elementsRect at Y 0, height 100 and a toolbar height
                        // of 8, Top gives the toolbar Y 0 and leaves Y 8, height 92; Bottom gives
                        // the toolbar Y 92 and leaves Y 0, height 92.
                        if(this.Docking == ToolbarDocking.Top)
						    Position.SetPositionNoAuto(elementsRect.X, elementsRect.Y, elementsRect.Width, height);
                        else
                            Position.SetPositionNoAuto(elementsRect.X, elementsRect.Bottom - height, elementsRect.Width, height);
                        
                        elementsRect.Height -= height;
                        if(this.Docking == ToolbarDocking.Top)
						    elementsRect.Y += height;
						this.SetDockSize();
					}
				}
                else if(outsideChart)
                {
                    this.SetDockSize();
                }
			}
		}

		/// <summary>
		/// Returns skin margins in relative coordinates.
		/// </summary>
		/// <param name="graphics">Chart graphics object.</param>
		/// <returns>Margins in relative coordinates.</returns>
		internal RectangleF GetBorderWidth(ChartGraphics graphics)
		{
            // Starts from the plain pixel-based margins. A skin replaces them with the margins its
            // own AdjustAreasPosition cuts from a 0..100 square, scaled by fixed per-style
            // factors, and the grip width is then added to the left margin.
            RectangleF width = GetBorderWidth();

			// Three dimensional like border width is skin margin + standard border width
			if(this.BorderSkin.SkinStyle!=BorderSkinStyle.None )
			{
					// Looks the skin up by the style name; when no skin is found, the plain
					// margins remain.
					IBorderType skin = chartUI.Chart.Common.ChartSkin.FindChartBorderSkin(this.BorderSkin.SkinStyle.ToString());
					if(skin!=null)
					{
						// For example, if the skin shrinks the square to X 2, Y 3, Right 98,
						// Bottom 96, the margins are 2, 3, 2 and 4 before scaling.
						RectangleF area = new RectangleF(0, 0, 100, 100);
						skin.AdjustAreasPosition(graphics, ref area);
						width.X = area.X;
						width.Y = area.Y;
						width.Width = (100F - area.Right);
						width.Height = (100F - area.Bottom);
						
						// Each style applies its own fixed factors to the horizontal and vertical
						// margins; for example, Emboss turns a left margin of 2 into 4 and a top
						// margin of 3 into 3.6.
						if(this.BorderSkin.SkinStyle == BorderSkinStyle.Emboss)
						{
							width.X *= 2F;
							width.Width *= 2F;
							width.Y *= 1.2F;
							width.Height *= 1.2F;
						}
						else if(this.BorderSkin.SkinStyle == BorderSkinStyle.Raised)
						{
							width.Y *= 0.5F;
							width.X *= 2F;
							width.Width *= 2F;
						}
						else if(this.BorderSkin.SkinStyle == BorderSkinStyle.Sunken)
						{
							width.X *= 2F;
							width.Width *= 2F;
							width.Y *= 0.7F;
							width.Height *= 0.8F;
						}
						else if(this.BorderSkin.SkinStyle == BorderSkinStyle.FrameTitle5)
						{
							width.X *= 1.6F;
							width.Width *= 1.6F;
							width.Y *= 0.9F;
							width.Height *= 0.9F;
						}
						else if(this.BorderSkin.SkinStyle == BorderSkinStyle.FrameThin5)
						{
							width.X *= 1.6F;
							width.Width *= 1.6F;
							width.Y *= 0.9F;
							width.Height *= 0.9F;
						}
						else
						{
							width.X *= 1.2F;
							width.Width *= 1.2F;
							width.Y *= 0.9F;
							width.Height *= 0.9F;
						}
					}
			}

            // Make space for the move grip
            if (AllowMouseMoving)
            {
                // The grip is _gripSize pixels square, converted to relative units; only its width
                // widens the left margin.
                SizeF toolbarGripSize = new SizeF(_gripSize, _gripSize);
                toolbarGripSize = graphics.GetRelativeSize(toolbarGripSize);
                width.X += toolbarGripSize.Width;
            }

			return width;
		}
        
        // Returns the original border width of the toolbar
        private RectangleF GetBorderWidth()
        {
            // Pixel margins are 4 horizontally and 1 vertically, plus half the border width,
            // converted to percent of (size - 1). For example, border 1 in a 401x201 chart gives
            // 4.5 px, which is 1.125% left and right, and 1.5 px, which is 0.75% top and bottom.
            RectangleF width = new RectangleF(4F + BorderWidth / 2F, 1F + BorderWidth / 2F, 4F + BorderWidth / 2F, 1F + BorderWidth / 2F);
            width.X = width.X*100F/(chartUI.Chart.Width-1F);
            width.Width = width.Width*100F/(chartUI.Chart.Width-1F);
            width.Y = width.Y*100F/(chartUI.Chart.Height-1F);
            width.Height = width.Height*100F/(chartUI.Chart.Height-1F);
            return width;
        }

		/// <summary>
		/// Paints the toolbar shadow, background and borders (or border skin) around the toolbar
		/// control, and the move grip left of it; records the toolbar area and the grip area.
		/// </summary>
		/// <param name="graph">Graphics object.</param>
		/// <param name="drawShadow">Indicates if the method should draw shadow.</param>
		internal void Paint(ChartGraphics graph, bool drawShadow)
		{
			// Both hit areas are cleared first, so a hidden toolbar can neither be dragged nor
			// show the move cursor.
			toolbarAreaPosition = RectangleF.Empty;
			toolbarMoveArea = RectangleF.Empty;
			if(!IsVisible())
				return;

			// Toolbar area: the control with the border margins and the grip around it
			RectangleF borderWidth = GetBorderWidth(graph);
			// The painted area is the control's bounds in relative units grown by the margins, so
			// it includes the grip space on the left.
			RectangleF control = graph.GetRelativeRectangle(ctbControl.Bounds);
			RectangleF area = RectangleF.FromLTRB(control.X - borderWidth.X, control.Y - borderWidth.Y, control.Right + borderWidth.Width, control.Bottom + borderWidth.Height);
			// The shadow is the same area offset right and down by ShadowOffset pixels and drawn
			// before the background, so the background covers all but the offset edge.
			if(drawShadow && ShadowOffset > 0)
			{
				SizeF offset = graph.GetRelativeSize(new SizeF(ShadowOffset, ShadowOffset));
				graph.FillRectangleRel(new RectangleF(area.X + offset.Width, area.Y + offset.Height, area.Width, area.Height), ShadowColor, Color.Empty, 0, ChartDashStyle.NotSet);
			}
			IBorderType skin = chartUI.Chart.Common.ChartSkin.FindChartBorderSkin(BorderSkin.SkinStyle.ToString());
			// With a skin found, the fill has no border and the skin draws it over the area;
			// otherwise BorderColor, BorderWidth and BorderStyle are used.
			graph.FillRectangleRel(area, ctbControl.BackColor, (skin == null) ? BorderColor : Color.Empty, (skin == null) ? BorderWidth : 0, BorderStyle);
			if(skin != null)
				skin.DrawBorder(graph, BorderSkin, area);

			// Kept in absolute pixels, because OnMouseDown tests mouse coordinates against it.
			toolbarAreaPosition = graph.GetAbsoluteRectangle(area);
			if(AllowMouseMoving)
			{
				// Grip: rows of dots in the space left of the control
				toolbarMoveArea = RectangleF.FromLTRB(ctbControl.Left - _gripSize, ctbControl.Top, ctbControl.Left, ctbControl.Bottom);
				// The grip is _gripSize pixels wide, directly left of the control, and its dots
				// use a darkened shade of the control's back color.
				Color dots = ControlPaint.Dark(ctbControl.BackColor);
				// Draws 2x2 px dots, 2 px in from the grip's left edge, every 4 px from 3 px below
				// the top while a dot ends at least 2 px above the bottom. For example, a 24 px
				// tall control gets dots at offsets 3, 7, 11, 15 and 19.
				for(float y = toolbarMoveArea.Top + 3; y + 2 <= toolbarMoveArea.Bottom - 2; y += 4)
				{
					graph.FillRectangleRel(graph.GetRelativeRectangle(new RectangleF(toolbarMoveArea.X + 2, y, 2, 2)), dots, Color.Empty, 0, ChartDashStyle.NotSet);
				}
			}
		}
		
        /// <summary>
		/// Mouse down event handler.
		/// </summary>
        /// <param name="chart">Reference to the chart.</param>
        /// <param name="e">Event arguments.</param>
        /// <param name="resetShiftState">Set to true when the toolbar handle was hit.</param>
		internal void OnMouseDown(Chart chart, System.Windows.Forms.MouseEventArgs e, ref bool resetShiftState)
		{
			// Check if toolbar is active
			chartUI.HandleMouseDown(chart, e, ref resetShiftState);
            // The chart UI handles the press first. A press anywhere inside the painted area, not
            // only on the grip, starts a drag: toolbarPosition keeps the cursor's offset from the
            // area's top-left corner, and resetShiftState is set.
            toolbarPosition = PointF.Empty;

			// Check if toolbar handle was hit
			if( AllowMouseMoving == true &&
                !toolbarAreaPosition.IsEmpty &&
				toolbarAreaPosition.Contains(e.X, e.Y))
			{
				// Toolbar position is pressed
				toolbarPosition = new PointF(e.X - toolbarAreaPosition.X, e.Y - toolbarAreaPosition.Y);
				resetShiftState = true;
                // With an automatic position, the horizontal offset is capped at the bar width
                // before dragging starts.
                if(this.Position.Auto)
                {
                    if(toolbarPosition.X > cbarControl.Width)
                        toolbarPosition.X = cbarControl.Width;
                }
			}
		}
        
		/// <summary>
		/// Mouse up event handler.
		/// </summary>
        /// <param name="chart">Reference to the chart.</param>
        /// <param name="e">Event arguments.</param>
		internal void OnMouseUp(Chart chart, System.Windows.Forms.MouseEventArgs e)
		{
			// Ends any drag; OnMouseMove treats an empty offset as not dragging.
			toolbarPosition = PointF.Empty;
		}
		
        /// <summary>
		/// Mouse move event handler.
		/// </summary>
        /// <param name="chart">Reference to the chart.</param>
        /// <param name="e">Event arguments.</param>
		internal void OnMouseMove(Chart chart, System.Windows.Forms.MouseEventArgs e)
		{
			// Check if toolbar is allowed to be moved
			if( AllowMouseMoving == true )
			{
				// Check if toolbar position is pressed
				if(!toolbarPosition.IsEmpty)
				{
					// Calculate and set the new toolbar position
					bool setHorizontal = false;
					// Defaults before snapping: docked at the Top, placed outside the chart, and
					// no snap.
					ToolbarDocking	newDoc = ToolbarDocking.Top;
					ToolbarPlacement newPlacement = ToolbarPlacement.OutsideChart;

					// The new top-left corner in percent of the full chart size, with the grab
					// offset removed; height is the bar height in percent plus the top and bottom
					// margins.
					PointF newPosition = new PointF(e.X-toolbarPosition.X, e.Y-toolbarPosition.Y);
					newPosition.X = newPosition.X*100f/chart.Width;
					newPosition.Y = newPosition.Y*100f/chart.Height;
					RectangleF borderWidth = this.GetBorderWidth(chart.Common.graph);

					float height = this.cbarControl.Height*100F/chart.Height+borderWidth.Y+borderWidth.Height;
					// X is kept within 0 to 80 percent.
					if(newPosition.X < 0)
						newPosition.X = 0;
					if(newPosition.X > 80)
						newPosition.X = 80;

					// Change layout if it near 1% to the top or bottom
					if(newPosition.Y < (0))
					{
						// Above the top edge, Y is clamped to 0 and the toolbar snaps to the Top
						// outside the chart; within the first 3 percent it snaps to the Top inside
						// the chart.
						newPosition.Y = 0;
						setHorizontal = true;
						newDoc = ToolbarDocking.Top;
					}
					else if(newPosition.Y < (0 + 3))
					{
						setHorizontal = true;
						newDoc = ToolbarDocking.Top;
						newPlacement = ToolbarPlacement.InsideChart;
					}
                    
					// Past 100 minus the height, the toolbar snaps to the Bottom outside; within 3
					// percent of that, to the Bottom inside. For example, with height 8, Y above
					// 92 is clamped to 92 outside, and Y between 89 and 92 docks inside.
					if(newPosition.Y > 100-height)
					{
						newPosition.Y = 100-height;
						setHorizontal = true;
						newDoc = ToolbarDocking.Bottom;
					}
					else if(newPosition.Y > 97-height)
					{
						setHorizontal = true;
						newDoc = ToolbarDocking.Bottom;
						newPlacement = ToolbarPlacement.InsideChart;
					}

					// Puts toolbar outside / inside the chart according to the toolbar position
					bool newToolbarPosition = true;
                    bool updateArea = false;
					// Without a snap, or while Shift or Ctrl is held, the toolbar floats at the
					// dragged point with automatic width and a transparent page color; leaving
					// automatic mode also forces a full area refresh.
					if(!setHorizontal || 
						(Control.ModifierKeys & Keys.Shift) == Keys.Shift ||
						(Control.ModifierKeys & Keys.Control) == Keys.Control)
					{
                        if(this.Position.Auto)
                            updateArea = true;
						this.Position.X = newPosition.X;
						this.Position.Y = newPosition.Y;
						this.Position.Width = 0;
                        if(this.BorderSkin.PageColor == Color.Empty)
                            this.BorderSkin.PageColor = Color.Transparent;
					}
					else
					{
						// Docking is rewritten only when something differs, so moving within the
						// same snap zone causes no repaint or change notification.
						newToolbarPosition = false;
						if(!this.Position.Auto || this.Docking != newDoc || this.Placement != newPlacement)
						{
							this.Position.Auto = true;
							this.Docking = newDoc;
							this.Placement = newPlacement;
                            if(this.BorderSkin.PageColor == Color.Transparent)
                                this.BorderSkin.PageColor = Color.Empty;
							newToolbarPosition = true;
                            updateArea = true;
						}
					}
					
					// The control is placed at once. An area change repaints and updates the chart
					// synchronously, and a position change does the same with toolbarChanged set
					// only for that repaint.
					this.SetDockSize();
                    if(updateArea)
                    {
                        chart.Invalidate(true);
                        chart.Update();
                    }
					
					// Notify chart about toolbar position change
					if(newToolbarPosition)
					{
						chart.toolbarChanged = true;
						chart.Invalidate(true);
						chart.Update();
						chart.toolbarChanged = false;
                    }
                    
                    // Notify chart about changes
                    if(updateArea || newToolbarPosition)
                    {
						// The chart is told about the change once per move that altered the layout
						// or the position.
						chart.NotifyChanged();
					}
				}

				// Displays move cursor on the toolbar move handle
				else if(!toolbarMoveArea.IsEmpty
                        && toolbarMoveArea.Contains(e.X, e.Y) )
				{
					// Shows the move cursor over the grip. currentCursor is saved before setting
					// Cursor and put back afterwards, so the chart's remembered cursor stays the
					// previous one.
					if( chartUI.Chart.Cursor != System.Windows.Forms.Cursors.SizeAll )
					{
						_holdMoveCursor = true;
						System.Windows.Forms.Cursor oldOne = chartUI.Chart.currentCursor;
						chartUI.Chart.Cursor = System.Windows.Forms.Cursors.SizeAll;
						chartUI.Chart.currentCursor = oldOne;
					}
				}
				else if(_holdMoveCursor == true && chartUI.Chart.Cursor != chartUI.Chart.currentCursor )
				{
					// Once the pointer leaves the grip, the remembered cursor is restored, and
					// only if this toolbar changed it.
					_holdMoveCursor = false;
					chartUI.Chart.Cursor = chartUI.Chart.currentCursor;
				}
			}
		}
        
        /// <summary>
		/// Mouse down event handler.
		/// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Event arguments.</param>
        private void OnCoreMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Panel-relative coordinates go through screen coordinates into chart client
            // coordinates, so the chart handles the press as if it happened on its own surface, in
            // the same pixel space as toolbarAreaPosition.
            if(chartUI.Chart != null)
            {
                Control boxControl = sender as Control;
                if(boxControl != null)
                {
                    Point pos = new Point(e.X, e.Y );    
                    pos = boxControl.PointToScreen(pos);
                    pos = chartUI.Chart.PointToClient(pos);
                    chartUI.Chart.ForwardMouseDown(new System.Windows.Forms.MouseEventArgs(e.Button, e.Clicks, pos.X, pos.Y, e.Delta));
                }
            }
        }
        
        /// <summary>
        /// Same conversion as OnCoreMouseDown, forwarding the release to the chart.
        /// </summary>
        private void OnCoreMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if(chartUI.Chart != null)
            {
                Control boxControl = sender as Control;
                if(boxControl != null)
                {
                    Point pos = new Point(e.X, e.Y );    
                    pos = boxControl.PointToScreen(pos);
                    pos = chartUI.Chart.PointToClient(pos);
                    chartUI.Chart.ForwardMouseUp(new System.Windows.Forms.MouseEventArgs(e.Button, e.Clicks, pos.X, pos.Y, e.Delta));
                }
            }
        }
        
        /// <summary>
        /// Same conversion as OnCoreMouseDown, forwarding moves so that dragging continues while
        /// the pointer is over the toolbar.
        /// </summary>
        private void OnCoreMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if(chartUI.Chart != null)
            {
                Control boxControl = sender as Control;
                if(boxControl != null)
                {
                    Point pos = new Point(e.X, e.Y );    
                    pos = boxControl.PointToScreen(pos);
                    pos = chartUI.Chart.PointToClient(pos);
                    chartUI.Chart.ForwardMouseMove(new System.Windows.Forms.MouseEventArgs(e.Button, e.Clicks, pos.X, pos.Y, e.Delta));
                }
            }
        }

        #endregion // Internal methods

        #region IChartElementWithMigration

        /// <summary>
        /// Gets and sets the parent object.
        /// </summary>
        IChartElementWithMigration IChartElementWithMigration.Parent
        {
            get { return _parent; }
            set	{ _parent = value; }
        }

        /// <summary>
        /// Gets and sets ChartPicture (chart UI) object.
        /// </summary>
        ChartPicture IChartElementWithMigration.Chart
        {
            get { return chartPicture; }
            set
            {
                // Attaching a different picture runs Init, which adds the control to the chart and
                // fills default items, and passes the picture on to the item collection. Setting
                // null skips Init but still updates the collection, and assigning the same picture
                // does nothing.
                if(this.chartPicture != value)
                {
                    this.chartPicture = value;
                    if(this.chartPicture != null)
                    {
                        Init();
                    }
                    ((IChartElementWithMigration)this._items).Chart = value;
                }
            }
        }

        #endregion // IChartElementWithMigration
        
        /// <summary>
        /// Default toolbar items.
        /// </summary>
        internal static ChartCommandType[] TBDefaultItems =
                    new ChartCommandType[]
                    {  
                        ChartCommandType.SaveImage, ChartCommandType.Copy, ChartCommandType.Print, ChartCommandType.PrintPreview, ChartCommandType.Separator,
                        ChartCommandType.SelectChartGroup, ChartCommandType.SelectPaletteGroup, ChartCommandType.ToggleLegend, ChartCommandType.Toggle3D, ChartCommandType.Separator,
                        ChartCommandType.AddAnnotationGroup, ChartCommandType.Separator, ChartCommandType.Properties
                    };

    }
}
