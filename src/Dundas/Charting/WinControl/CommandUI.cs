using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Drawing.Design;
using System.Globalization;
using System.Reflection;
using System.Runtime;
using System.Windows.Forms;
using System.Windows.Forms.Design;
namespace Dundas.Charting.WinControl
{
    #region Command User Interface Classes

    /// <summary>
    /// This class represent a command UI in form of each specific control includes this component.
    /// </summary>
    [TypeConverter(typeof(CommandUI.CommandUIConverter))]
    public class CommandUI
    {
        #region Fields
        /// <summary>
        /// The link is keyed by name. m_command is only a cache, refreshed by the Command getter.
        /// </summary>
        private string m_commandName = string.Empty;

        private bool m_enableImage = true;
        private bool m_enableToolTip = true;
        private bool m_enableText = true;
        private string m_parameters = string.Empty;


        private Command m_command;
        /// <summary>
        /// This index refers to a slot in the toolbar's image list, and -1 means no image has been
        /// added yet. Despite its name, it is only used for toolbar buttons.
        /// </summary>
        private int m_menuItemImageIndex = -1;
        internal System.ComponentModel.Component m_component;
        internal ChartUI m_chartUI;
        internal ChartUI m_backupChartUI;
       
        #endregion Fields




        #region Constructor

        /// <summary>
        /// Constructor of the Class.
        /// </summary>
        public CommandUI()
        {
        }

        /// <summary>
        /// Constructor of the Class.
        /// </summary>
        public CommandUI(string commandName, bool enableImage, bool enableTooltip, bool enableText, string parameters)
        {

            m_commandName = commandName;
            m_enableImage = enableImage;
            m_enableToolTip = enableTooltip;
            m_enableText = enableText;
            m_parameters = parameters;
        }

        internal CommandUI(ChartUI backupChartUI)
        {
            // This constructor only records the fallback owner. The command name stays empty.
            this.m_backupChartUI = backupChartUI;
        }
        #endregion Constructor

       
        #region Internal Metods

        internal void ExternalBind(Command command)
        {
            // Save reference to the command object
            this.m_command = command;
            // The name is copied from the command so the Command getter keeps returning this
            // command and does not look it up again.
            this.m_commandName = command.Name;

            // Update all ui. Here is only command link which can know to update its UI
            // Because it creates two references CommandUI.m_command and Command.m_senderUIComponents 
            UpdateUI(UpdateUIPart.Complete);
        }

        /// <summary>
        /// Updates the UI of the linked component unless command rebinding is suspended.
        /// </summary>
        internal void Rebind()
        {
            if (this.IsAttached == true && m_chartUI.IsInDesign() == false)
            {
                // Update UI
                UpdateUI(UpdateUIPart.Complete);
            }

        }

        /// <summary>
        /// Attaches and binds Command UI component to the specified control.
        /// This function creates two references: CommandUI.m_chartUI and ChartUI.m_commandUIs
        /// </summary>
        /// <param name="chartUI"></param>
        /// <param name="component"></param>
        internal void AttachUI(ChartUI chartUI, System.ComponentModel.Component component)
        {
            if (this.IsAttached == false)
            {
                this.m_chartUI = chartUI;
                this.m_component = component;

                // Update command refrence
                if (this.Command == null)
                {
                    this.m_chartUI = null; this.m_component = null;
                    throw new ArgumentException(SR.ExceptionChartCommandNotFound + this.m_commandName);
                }

                //
                // Attach events
                //
                if (DoAttach() == false)
                {
                    if (m_component is Control)
                    {
                        ((Control)m_component).Click += new System.EventHandler(this.OnNormalClick);
                    }
                    else if (m_component is System.Windows.Forms.ToolBarButton)
                    {
                        System.Windows.Forms.ToolBarButton toolButton = (System.Windows.Forms.ToolBarButton)m_component;
                        // Toolbar buttons raise no click of their own, so the parent toolbar's
                        // events are hooked. Every linked button on that toolbar receives every
                        // toolbar click, and the handlers filter by e.Button. A button with no
                        // parent at attach time is never wired.
                        if (toolButton.Parent != null)
                        {
                            toolButton.Parent.ButtonClick += new ToolBarButtonClickEventHandler(this.OnToolBarButtonClick);
                            toolButton.Parent.ButtonDropDown += new ToolBarButtonClickEventHandler(this.OnToolBarButtonDropDown);
                        }
                    }
                    else if (m_component is System.Windows.Forms.MenuItem)
                    {
                        System.Windows.Forms.MenuItem menuItem = (System.Windows.Forms.MenuItem)m_component;
                        menuItem.Click += new System.EventHandler(this.OnNormalClick);
                        // The sub-command list is rebuilt when the parent menu pops up, so the
                        // parent's Popup event is hooked rather than the item's own.
                        if (menuItem.Parent != null)
                        {
                            if (menuItem.Parent is ContextMenu)
                            {
                                ((ContextMenu)menuItem.Parent).Popup += new System.EventHandler(this.OnMenuItemDropDown);
                            }
                            else if (menuItem.Parent is MenuItem)
                            {
                                ((MenuItem)menuItem.Parent).Popup += new System.EventHandler(this.OnMenuItemDropDown);
                            }
                        }
                    }
                }

                // The Contains check keeps the command's list free of duplicates. Equals compares
                // name, flags, component and parameters, so an equal link that is already
                // registered counts as present.
                if (this.Command.CommandUIs.Contains(this) == false)
                {
                    // Create two final references
                    this.Command.CommandUIs.Add(this);

                    // Update UI
                    if (this.m_chartUI.IsInDesign() == false)
                        this.UpdateUI(UpdateUIPart.Complete);
                }
            }

        }

        /// <summary>
        /// Actual attaching of a command ui
        /// </summary>
        protected virtual bool DoAttach()
        {
            return false;
        }


        /// <summary>
        /// Detaches and unbinds the command UI component from the associated ChartUI object
        /// This function destroys two references: CommandUI.m_chartUI and ChartUI.m_commandUIs
        /// </summary>       
        internal void DetachUI()
        {
            if (this.IsAttached == true)
            {
                //
                // Remove command UI links
                //
                if (this.Command != null && this.Command.CommandUIs.Contains(this) == true)
                {
                    // Remove both references
                    this.Command.CommandUIs.Remove(this);
                }

                //
                // Detach events
                //
                if (DoDetach() == false)
                {
                    if (m_component is Control)
                    {
                        ((Control)m_component).Click -= new System.EventHandler(this.OnNormalClick);
                    }
                    else if (m_component is System.Windows.Forms.ToolBarButton)
                    {
                        System.Windows.Forms.ToolBarButton toolButton = (System.Windows.Forms.ToolBarButton)m_component;
                        if (toolButton.Parent != null)
                        {
                            toolButton.Parent.ButtonClick -= new ToolBarButtonClickEventHandler(this.OnToolBarButtonClick);
                            toolButton.Parent.ButtonDropDown -= new ToolBarButtonClickEventHandler(this.OnToolBarButtonDropDown);
                        }
                    }
                    else if (m_component is System.Windows.Forms.MenuItem)
                    {
                        System.Windows.Forms.MenuItem menuItem = (System.Windows.Forms.MenuItem)m_component;
                        menuItem.Click -= new System.EventHandler(this.OnNormalClick);
                        if (menuItem.Parent != null)
                        {
                            if (menuItem.Parent is ContextMenu)
                            {
                                ((ContextMenu)menuItem.Parent).Popup -= new System.EventHandler(this.OnMenuItemDropDown);
                            }
                            else if (menuItem.Parent is MenuItem)
                            {
                                ((MenuItem)menuItem.Parent).Popup -= new System.EventHandler(this.OnMenuItemDropDown);
                            }
                        }
                    }
                }

                //
                // Destroy all references CommandUI.m_chartUI, ChartUI.m_commandUIs, CommandUI.m_component
                //
                this.m_chartUI = null;
                this.m_component = null;
            }
        }

        /// <summary>
        /// Actual detaching of a command ui
        /// </summary>
        protected virtual bool DoDetach()
        {
            return false;
        }


        /// <summary>
        /// Updates enabled state, tooltip and visibility of connected Command UI components
        /// </summary>
        /// <param name="part">UI part to update: State, Image, Shortcut, Parameter, Text, Description and Supported commands.</param>
        internal void UpdateUI(UpdateUIPart part)
        {
            if (part == UpdateUIPart.Text || part == UpdateUIPart.Complete)
            {
                if (this.EnableText == true)
                {
                    // Execute custom UI update
                    if (DoUpdateUI(UpdateUIPart.Text) == false)
                    {
                        if (m_component is System.Windows.Forms.Control)
                        {
                            ((System.Windows.Forms.Control)m_component).Text = this.Command.Text;
                        }
                        // These are separate if statements, not else-if, because the three
                        // component types do not overlap. Each assigns the same command text.
                        if (m_component is System.Windows.Forms.ToolBarButton)
                        {
                            ((System.Windows.Forms.ToolBarButton)m_component).Text = this.Command.Text;
                        }
                        if (m_component is System.Windows.Forms.MenuItem)
                        {
                            ((System.Windows.Forms.MenuItem)m_component).Text = this.Command.Text;
                        }
                    }
                }
            }

            if (part == UpdateUIPart.Description || part == UpdateUIPart.Complete)
            {
                if (this.EnableTooltip == true)
                {
                    // Execute custom UI update
                    if (DoUpdateUI(UpdateUIPart.Description) == false)
                    {
                        if (m_component is Control)
                        {
                            Control control = (Control)m_component;
                            // Controls show their description through the chart's shared ToolTip.
                            // Toolbar buttons carry their own ToolTipText instead. Menu items
                            // receive no tooltip.
                            this.m_chartUI.toolTip1.SetToolTip(control, this.Command.Description);
                        }
                        if (m_component is System.Windows.Forms.ToolBarButton)
                        {
                            ToolBarButton toolBarButton = (ToolBarButton)m_component;
                            toolBarButton.ToolTipText = this.Command.Description;
                        }
                    }
                }
            }

            if (part == UpdateUIPart.Image || part == UpdateUIPart.Complete)
            {
                if (this.EnableImage == true)
                {
                    // Execute custom UI update
                    if (DoUpdateUI(UpdateUIPart.Image) == false)
                    {
                        // When the command has no image, the existing image on the component is
                        // left unchanged rather than cleared.
                        if (this.Command.GetImage() != null)
                        {
                            if (m_component is System.Windows.Forms.Button)
                            {
                                System.Windows.Forms.Button button = (System.Windows.Forms.Button)m_component;
                                button.Image = this.Command.GetImage();
                            }
                            if (m_component is System.Windows.Forms.ToolBarButton && ((System.Windows.Forms.ToolBarButton)m_component).Parent != null)
                            {
                                System.Windows.Forms.ToolBarButton toolBarButton = (System.Windows.Forms.ToolBarButton)m_component;
                                // A toolbar with no image list gets one here. If the toolbar sits
                                // in a container, the new list is created in that container so it
                                // is disposed along with it. A button with no toolbar yet gets no image.
                                if (toolBarButton.Parent.ImageList == null)
                                {
                                    // Check if parent component's container is available
                                    if (toolBarButton.Parent.Container != null)
                                    {
                                        toolBarButton.Parent.ImageList = new ImageList(toolBarButton.Parent.Container);
                                    }
                                    else
                                    {
                                        toolBarButton.Parent.ImageList = new ImageList();
                                    }
                                }
                                if (this.m_menuItemImageIndex == -1)
                                {
                                    // The first image update adds the command image to the
                                    // toolbar's shared image list and remembers the returned
                                    // index. Magenta is the transparent color for that image.
                                    this.m_menuItemImageIndex = toolBarButton.Parent.ImageList.Images.Add(this.Command.GetImage(), Color.Magenta);
                                }
                                else
                                {
                                    // Set image to the image list
                                    toolBarButton.Parent.ImageList.Images[this.m_menuItemImageIndex] = this.Command.GetImage();
                                }
                                toolBarButton.ImageIndex = this.m_menuItemImageIndex;
                            }
                        }
                    }
                }
            }

            if (part == UpdateUIPart.Shortcut || part == UpdateUIPart.Complete)
            {
                // Execute custom UI update
                if (DoUpdateUI(UpdateUIPart.Shortcut) == false)
                {
                    if (m_component is System.Windows.Forms.MenuItem)
                    {
                        System.Windows.Forms.MenuItem menuItem = (System.Windows.Forms.MenuItem)m_component;
                        menuItem.Shortcut = this.Command.Shortcut;
                        // ShowShortcut is only ever switched on here. A later change to
                        // Shortcut.None leaves the flag as it was.
                        if (menuItem.Shortcut != Shortcut.None)
                        {
                            menuItem.ShowShortcut = true;
                        }
                    }
                }
            }

            if (part == UpdateUIPart.State || part == UpdateUIPart.Complete)
            {
                // Execute custom UI update
                if (DoUpdateUI(UpdateUIPart.State) == false)
                {
                    // Enable or disable
                    bool enabled = this.Command.IsEnabled(null, this.Parameters);

                    if (this.m_component is System.Windows.Forms.Control)
                    {
                        System.Windows.Forms.Control control = (System.Windows.Forms.Control)this.m_component;
                        control.Enabled = enabled;

                        //
                        // Make the visible flag the same
                        //
                        if (control.Visible != this.Command.Visible)
                        {
                            control.Visible = this.Command.Visible;
                        }
                    }
                    else if (this.m_component is System.Windows.Forms.ToolBarButton)
                    {
                        System.Windows.Forms.ToolBarButton toolBarButton = (System.Windows.Forms.ToolBarButton)this.m_component;
                        toolBarButton.Enabled = enabled;

                        // Make the visible flag the same
                        if (toolBarButton.Visible != this.Command.Visible)
                        {
                            toolBarButton.Visible = this.Command.Visible;
                        }


                        //
                        // Toggle button pushed
                        //
                        toolBarButton.Pushed = this.Command.IsToggled(null, this.Parameters);
                    }
                    else if (m_component is System.Windows.Forms.MenuItem)
                    {
                        System.Windows.Forms.MenuItem menuItem = (System.Windows.Forms.MenuItem)m_component;
                        menuItem.Enabled = enabled;

                        // Make the visible flag the same
                        if (menuItem.Visible != this.Command.Visible)
                        {
                            menuItem.Visible = this.Command.Visible;
                        }

                        // Make menu item Checked for toggled commands
                        menuItem.Checked = this.Command.IsToggled(null, this.Parameters);

                    }
                }
            }
        }

        /// <summary>
        /// Actual command's ui update routine
        /// </summary>
        protected virtual bool DoUpdateUI(UpdateUIPart part)
        {
            return false;
        }
        #endregion Internal Metods



        #region OnNormalClick

        /// <summary>
        /// Called when the linked control or menu item is clicked.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnNormalClick(object sender, System.EventArgs e)
        {
            //
            // If the command interface type is not Container use the control object to run the command
            //
            if (this.Command.GetCommandInterfaceType() != CommandInterfaceType.Container)
            {
                this.Command.Execute(this.Owner.ChartObject, this.Parameters);
            }
            else
            {
                if (sender is Control)
                {
                    // Pop-up menus with DropDwon
                    Control control = (Control)sender;
                    this.Owner.m_toolBar = null;
                    // The popup point (0, control height) is in the control's own coordinates, so
                    // the menu opens just under its bottom edge.
                    this.Command.Popup(control, new Point(0, control.Size.Height));
                }
                else if (sender is MenuItem)
                {
                    MenuItem menuItem = (MenuItem)sender;
                    this.Command.Execute(this.Owner.ChartObject, this.Parameters);
                }
            }
        }


        /// <summary>
        /// Fills the linked menu item with the command's sub-commands when its parent pops up.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnMenuItemDropDown(object sender, System.EventArgs e)
        {
            // The existing sub-items are cleared before they are refilled, so repeated popups do
            // not accumulate duplicates. A command with no sub-commands leaves the item's children
            // unchanged.
            if (this.Command.SubCommands.Count > 0)
            {
                // This cast assumes the link is a MenuItem, because this handler is only hooked
                // for menu items.
                MenuItem parentMenuItem = (MenuItem)this.Component;
                parentMenuItem.MenuItems.Clear();
                this.Command.AddMenuSubItems(parentMenuItem, null);
            }
        }


        /// <summary>
        /// Execute command from the toolbar button.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnToolBarButtonClick(object sender, ToolBarButtonClickEventArgs e)
        {
            // The toolbar event fires for every button on the toolbar, so only the button this
            // link owns is handled.
            if (e.Button == this.m_component)
            {
                if (this.Command.GetCommandInterfaceType() == CommandInterfaceType.Container)
                {
                    // Drop down the menu
                    OnToolBarButtonDropDown(sender, new ToolBarButtonClickEventArgs(e.Button));
                }
                else
                {
                    this.Command.Execute(this.Owner.ChartObject, this.Parameters);
                }
            }
        }

        /// <summary>
        /// Display the command sub-menu below the toolbar button.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void OnToolBarButtonDropDown(object sender, ToolBarButtonClickEventArgs e)
        {
            if (e.Button == this.m_component)
            {
                // Pop-up menus with DropDwon
                ToolBar toolBar = e.Button.Parent;
                // The location starts from the toolbar's Location, which is in its parent's
                // coordinates, yet it is used as a point passed along with the toolbar itself.
                Point location = toolBar.Location;
                // The vertical offset uses the height of the first button, so the toolbar is
                // assumed to have at least one button of uniform height.
                location.Offset(0, toolBar.Buttons[0].Rectangle.Height);

                // Find the offset to the button
                int i;
                // The horizontal position is the sum of the widths of all buttons before this one.
                // For example, with widths 23 and 23 ahead of it, the x offset is 46, and 45 after
                // the -1 border shift.
                for (i = 0; i < toolBar.Buttons.IndexOf(e.Button); i++)
                {
                    location.Offset(toolBar.Buttons[i].Rectangle.Width, 0);
                }

                // Offset to compensate for a red border (a bit ugly solution)
                location.Offset(-1, 0);

                // Update the toolbar member
                this.Owner.m_toolBar = null;

                // Display command sub-menu
                this.Command.Popup(toolBar, location);
            }
        }

        #endregion OnNormalClick




        #region Properties

        /// <summary>
        /// Component this CommandUI object is linked with.
        /// </summary>
        [Browsable(false)]
        public System.ComponentModel.Component Component
        {
            get
            {
                return m_component;
            }
        }

        /// <summary>
        /// Gets the ChartUI object this CommandUI object is attached to.
        /// </summary>
        protected ChartUI Owner
        {
            get
            {
                return this.m_chartUI;
            }
        }

        internal Command Command
        {
            get
            {
                // The command is found again by name whenever none is cached or the cached
                // command's name no longer matches, so a rename through CommandName or a replaced
                // command set is picked up on the next access. The lookup needs m_chartUI, so it
                // only works while attached or while m_command is already set with a matching
                // name.
                if (this.m_command == null || this.m_command.Name != this.m_commandName)
                {
                    this.m_command = this.m_chartUI.commandList.FindCommand(this.m_commandName);
                }
                return this.m_command;
            }
        }

        internal bool IsAttached
        {
            get
            {
                // Attachment is defined only by having an owner ChartUI. m_component may still be
                // null when an attached link was given no component.
                return (m_chartUI == null) ? false : true;
            }
        }


        /// <summary>
        /// Gets or set the command name to link this component with it.
        /// </summary>
        [
        Editor(typeof(CommandNameEditor), typeof(UITypeEditor)),
        Description("Determines the Commnand in order to link this component with it."),
        DefaultValue("")]
        public string CommandName
        {
            get
            {
                return m_commandName;
            }
            set
            {
                // Changing the name always detaches first, so the old command drops this link and
                // the events are unhooked. Owner and Component are null after DetachUI. As a
                // result, the reattach below is reached only when the object was not attached
                // before this setter ran.
                this.DetachUI();
                this.m_commandName = value;
                // The cached command is cleared so the next access looks it up under the new name.
                this.m_command = null;

                // Restore link again if chart is initialized
                if (this.Owner != null && this.Owner.IsInDesign() == false)
                {
                    this.AttachUI(this.Owner, this.Component);
                }
            }
        }



        /// <summary>
        /// Determines whether or not to show command icon in the control automaticaly.
        /// CommandName should be set also to let it work.
        /// </summary>
        [
        Description("Determines whether or not to show command icon in the control automaticaly"),
        DefaultValue(true)
        ]
        public bool EnableImage
        {
            get
            {
                return m_enableImage;
            }
            set
            {
                m_enableImage = value;
                // Changing a display flag rebinds immediately, but only while attached and not
                // suspended. Turning a flag off stops further updates and does not undo text,
                // tooltip or image already applied.
                this.Rebind();
            }
        }


        /// <summary>
        /// Determines whether or not to show command text in the control automaticaly.
        /// CommandName should be set also to let it work.
        /// </summary>
        [
        Description("Determines whether or not to show command text in the control automaticaly"),
        DefaultValue(true)
        ]
        public bool EnableText
        {
            get
            {
                return m_enableText;
            }
            set
            {
                m_enableText = value;
                this.Rebind();
            }
        }


        /// <summary>
        /// Determines whether or not to tooltip text in control automaticaly.
        /// CommandName should be set also to let it work.
        /// </summary>
        [
        Description("Determines whether or not to tooltip text in control automaticaly"),
        DefaultValue(true)
        ]
        public bool EnableTooltip
        {
            get
            {
                return m_enableToolTip;
            }
            set
            {
                m_enableToolTip = value;
                this.Rebind();
            }
        }


        /// <summary>
        /// parameter which is passed to command to execute
        /// </summary>
        [
        Description("parameter which is passed to command to execute"),
        DefaultValue("")
        ]
        public string Parameters
        {
            get
            {
                return m_parameters;
            }
            // Parameters does not rebind, so enabled and toggled state keep their old values until
            // the next UI update.
            set
            {
                m_parameters = value;
            }
        }

        //
        //  Equals
        //
        /// <summary>
        /// Determines whether the specified object is equal to this object.
        /// </summary>
        public override bool Equals(object obj)
        {
            // Validate type
            if ((obj is CommandUI) == false)
                return false;

            CommandUI item = (CommandUI)obj;

            // Compare each non-default property

            // Command name
            if (item.CommandName != this.m_commandName)
                return false;

            if (item.EnableImage != this.EnableImage)
                return false;

            if (item.EnableText != this.EnableText)
                return false;

            if (item.EnableTooltip != this.EnableTooltip)
                return false;
            // Component
            if (item.Component != this.Component)
                return false;

            // Parameters
            if (item.Parameters != m_parameters)
                return false;


            return true;
        }


        //
        //  GetHashCode
        //
        /// <summary>
        /// Gets a hashcode for the current object
        /// </summary>
        public override int GetHashCode()
        {
            // The hash code is reference-based while Equals is value-based, so equal instances can
            // hash differently. Hashed collections will not treat them as the same key.
            return base.GetHashCode();
        }
        #endregion Properties


        #region CommandUIConverter

        // *************************************************************************
        // *** CommandUIConverter class
        // ***
        // *** Description:
        // ***
        // ***      Command User Interface type converter
        // ***
        // *** Used in:
        // ***
        // ***      <see cref="Dundas.Charting.WinControl.CommandUI"/>
        // ***
        // *************************************************************************
        /// <summary>
        /// CommandUIConverter is used to converts <see cref="Dundas.Charting.WinControl.CommandUI"/> type to and from various
        /// other representations. Implement custom type converter for series <see cref="Dundas.Charting.WinControl.CommandUI"/> class.
        /// </summary>
        internal class CommandUIConverter : TypeConverter
        {
            #region CommandUIConverter Overrides

            //
            // CanConvertFrom
            //
            /// <summary>
            /// Gets a value indicating whether this converter can convert an object 
            /// in the given source type to the native type of the converter
            /// </summary>
            /// <param name="context">Formater context</param>
            /// <param name="sourceType">Source object type</param>
            /// <returns>TRUE if conversion is supported</returns>
            public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
            {
                // We can convert from the string to the CommandUI instance
                if (sourceType == typeof(string))
                    return true;

                return base.CanConvertFrom(context, sourceType);
            }

            //
            // CanConvertTo
            //
            /// <summary>
            /// Gets a value indicating whether this converter can convert an object 
            /// in the given source type to the native type of the converter
            /// </summary>
            /// <param name="context">Formater context</param>
            /// <param name="destinationType">Destination object type</param>
            /// <returns>TRUE if conversion is supported</returns>
            public override bool CanConvertTo(ITypeDescriptorContext context, System.Type destinationType)
            {
                // Allow conversion to the instance descripter or strings
                if (destinationType == typeof(InstanceDescriptor))
                    return true;

                return base.CanConvertTo(context, destinationType);
            }

            //
            // ConvertFrom
            //
            /// <summary>
            /// Converts from the source object to the converted type
            /// </summary>
            /// <param name="context">Formater context</param>
            /// <param name="culture">Culture</param>
            /// <param name="value">Object to convert</param>
            /// <returns>Converted object</returns>
            public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
            {
                // Perfom conversation from the string
                if (value is string)
                {
                    string stringValue = ((string)value).Trim();

                    // Check for null value
                    if (stringValue.Length == 0)
                        return null;

                    // Caclulate the culture specific separator
                    if (culture == null)
                        culture = CultureInfo.CurrentCulture;
                    // Only the first character of the culture's list separator is used for
                    // splitting. ConvertTo writes the full separator followed by a space, and the
                    // Trim calls on each part absorb that space.
                    char separator = culture.TextInfo.ListSeparator[0];

                    // Split the string into the components
                    string[] stringParts = stringValue.Split(separator);
                    // Exactly five fields are required: name, image, tooltip, text, parameters. A
                    // parameters value that itself contains the separator produces more parts and
                    // is rejected.
                    if (stringParts.Length == 5)
                    {
                        // Create command UI instance
                        CommandUI commandUI = new CommandUI(
                            stringParts[0].Trim(),
                            Boolean.Parse(stringParts[1].Trim()),
                            Boolean.Parse(stringParts[2].Trim()),
                            Boolean.Parse(stringParts[3].Trim()),
                            stringParts[4].Trim());
                        return commandUI;
                    }
                    else
                        throw new ArgumentException(SR.ExceptionTypeConverterFormatInvalid + stringValue);
                }
                return base.ConvertFrom(context, culture, value);
            }

            //
            // ConvertTo
            //
            /// <summary>
            /// Converts the specified value to a specified system type.
            /// </summary>
            /// <param name="context">Formater context</param>
            /// <param name="culture">Culture</param>
            /// <param name="value">Object to convert</param>
            /// <param name="destinationType">Destination object type</param>
            /// <returns>Converted object</returns>
            public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, System.Type destinationType)
            {
                // Check arguments
                if (destinationType == null)
                    throw new ArgumentNullException(SR.ExceptionTypeConverterDestinationTypeIsNull);

                // Convert to the string
                if (destinationType == typeof(string) && value is CommandUI)
                {
                    CommandUI commandUIValue = (CommandUI)value;

                    // Caclulate the culture specific separator
                    if (culture == null)
                        culture = CultureInfo.CurrentCulture;
                    string separator = string.Concat(culture.TextInfo.ListSeparator, " ");
                    // The fields are written in the constructor's argument order, e.g. "Zoom,
                    // True, True, True, " for a comma list separator and empty parameters.
                    return string.Format("{1}{0}{2}{0}{3}{0}{4}{0}{5}",
                        separator,
                        commandUIValue.CommandName,
                        commandUIValue.EnableImage,
                        commandUIValue.EnableTooltip,
                        commandUIValue.EnableText,
                        commandUIValue.Parameters);
                }
                else if (destinationType == typeof(InstanceDescriptor) && value is CommandUI)
                {
                    CommandUI commandUIValue = (CommandUI)value;

                    // The types must match the public five-argument constructor exactly. If that
                    // signature changes, GetConstructor returns null and conversion falls through
                    // to the base converter.
                    Type[] paramsTypes = new Type[] {
                                                        typeof(string), 
                                                        typeof(bool),
                                                        typeof(bool),
                                                        typeof(bool),
                                                        typeof(string) };

                    // Get constructor info object
                    ConstructorInfo ctorInfo = typeof(CommandUI).GetConstructor(paramsTypes);
                    if (ctorInfo != null)
                    {
                        object[] parameters = new object[] {
                                               commandUIValue.CommandName,
                                               commandUIValue.EnableImage,
                                               commandUIValue.EnableTooltip,
                                               commandUIValue.EnableText,
                                               commandUIValue.Parameters  };

                        return new InstanceDescriptor(ctorInfo, parameters);

                    }
                }
                return base.ConvertTo(context, culture, value, destinationType);
            }

            //
            // CreateInstance
            //
            /// <summary>
            /// Creates an <see cref="Dundas.Charting.WinControl.CommandUI"/> with the given set of property values
            /// </summary>
            /// <param name="context">Formater context</param>
            /// <param name="propertyValues">New property values</param>
            /// <returns>New instance of the object</returns>
            public override object CreateInstance(ITypeDescriptorContext context, IDictionary propertyValues)
            {
                // All five arguments of the constructor must be specified
                string commandName = (string)propertyValues["CommandName"];
                bool enableImage = (bool)propertyValues["EnableImage"];
                bool enableTooltip = (bool)propertyValues["EnableTooltip"];
                bool enableText = (bool)propertyValues["EnableText"];
                string paramValue = (string)propertyValues["Parameters"];

                return new CommandUI(
                    commandName,
                    enableImage,
                    enableTooltip,
                    enableText,
                    paramValue);
            }

            //
            // GetCreateInstanceSupported
            //
            /// <summary>
            /// Determines if changing a value on this object should require a call to 
            /// <see cref="CreateInstance"/> to 
            /// create a new value
            /// </summary>
            /// <param name="context">Formater context</param>
            /// <returns>Is instance support</returns>
            public override bool GetCreateInstanceSupported(ITypeDescriptorContext context)
            {
                // Always return true
                return true;
            }

            //
            // GetProperties
            //
            /// <summary>
            /// Retrieves the set of properties for this type. By default, a type 
            /// does not return any properties. An easy implementation of this method 
            /// can just call TypeDescriptor.GetProperties for the correct data type.
            /// </summary>
            /// <param name="context">Formater context</param>
            /// <param name="value">Object to convert</param>
            /// <param name="attributes">Attributes</param>
            /// <returns>Properties collection</returns>
            public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
            {
                // Extract CommandUI properties
                PropertyDescriptorCollection pdc = TypeDescriptor.GetProperties(typeof(CommandUI), attributes);
                // This order matches the constructor and the string form, so the property grid
                // lists the fields the same way.
                string[] propOrder = new string[] {
                                                      "CommandName",
                                                      "EnableImage",
                                                      "EnableTooltip",
                                                      "EnableText",
                                                      "Parameters"};
                return pdc.Sort(propOrder);
            }

            //
            // GetPropertiesSupported
            //
            /// <summary>
            /// Determines if this object supports properties. By default, this is false.
            /// </summary>
            /// <param name="context">Formater context</param>
            /// <returns>Is properties support</returns>
            public override bool GetPropertiesSupported(ITypeDescriptorContext context)
            {
                // Always return true
                return true;
            }

            #endregion  // CommandUIConverter Overrides
        };

        #endregion // CommandUIConverter
    }



    #endregion CommandUI Classes
}
