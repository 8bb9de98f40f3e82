using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Drawing.Design;
using System.Resources;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Dundas.Charting.WinControl
{
	#region ContextMenu
	/// <summary>
	/// Exposes the <see cref="ContextMenu"/> type that allows manipulating the chart's context menu.
	/// </summary>
	public class ContextMenuAttributes : IChartElementWithMigration
	{
		#region Fields
		// Chart parent
		private IChartElementWithMigration parent = null;

		// Reference to the Chart object
		private ChartPicture chart = null;

		// Context menu enabled/disabled
		private bool enabled = false;

		// Collection of menu items
		private CommandUIItemCollection menuItems;
		#endregion

		
		#region Constructors
		/// <summary>
		/// Default constructor.
		/// </summary>
		public ContextMenuAttributes()
		{
            // The collection is created with this object as its owner, so menuItems is never null
            // after construction.
            menuItems = new CommandUIItemCollection(this);
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="parent">Parent object.</param>
		internal ContextMenuAttributes(IChartElementWithMigration parent) : this()
		{
			((IChartElementWithMigration)this).Parent = parent;
		}
		#endregion
		#region Properties

		/// <summary>
		/// Determines if the context menu should be shown ot hidden.
		/// </summary>
		[
		DefaultValue(false),
		Description("Determines if the context menu should be shown or hidden.")
		]
		public bool Enabled
		{
			get{return this.enabled;}
			set
			{
				this.enabled = value;
				// This has no effect until a parent chart is attached.
				this.Invalidate();
			}
		}

        /// <summary>
        /// Collection of <see cref="CommandUIItem" /> elements.
        /// Contains information about context menu commands.
        /// </summary>
        [
        Editor(typeof(CommandUIItemsEditor), typeof(UITypeEditor)),
        Description("Context menu items collection."),
        DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)
        ]
        public CommandUIItemCollection Items
        {
            get
            {
                // When the serializer resets default values and the list is still the default one,
                // a new, unowned empty collection is returned so the default commands are not
                // written out. Changes made to that returned collection are not kept.
                if (this.ParentChart != null && this.ParentChart.Chart.serializationStatus != Utilities.SerializationStatus.None &&
                    this.ParentChart.Serializer != null && this.ParentChart.Serializer.IsResetWhenDefault &&
                    this.menuItems.IsDefault())
                {
                    return new CommandUIItemCollection(null);
                }
                // In every other case the live collection is returned.
                return this.menuItems;
            }
        }

        /// <summary>
        /// Determines whether <see cref="Items">Items</see> property should be serialized.
        /// </summary>
        /// <returns></returns>
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public bool ShouldSerializeItems()
        {
            // Only a list that differs from the defaults is persisted.
            return this.menuItems.IsDefault() == false;
        }

		/// <summary>
		/// Gets a <see cref="ContextMenu"/> object based on the current context menu parameters.
		/// </summary>
		/// <returns>Context menu object.</returns>
        public ContextMenu GetMenu()
		{
			// The hit-test point is where the mouse was last pressed on the chart.
			return GetMenu( new Point( this.ParentChart.MouseDownEventArgs.X, this.ParentChart.MouseDownEventArgs.Y ) );
		}

		/// <summary>
		/// Gets a <see cref="ContextMenu"/> object based on the current context menu parameters.
		/// </summary>
		/// <remarks>
		/// This method allows to specify location of the <see cref="ContextMenu"/> object. This is useful if the 
		/// mouse pointer is not the same location as the object, which is opening context menu. For example this
		/// method is used in the <see cref="Axis"/> so that the context menu will be related to the axis and not the mouse
		/// pointer.
		/// </remarks>
		/// <param name="location">Object location.</param>
		/// <returns>Context menu object.</returns>
		public ContextMenu GetMenu( Point location )
		{
			if( this.ParentChart != null )
			{
				// The active hot region must be set before the menu is built, because the commands
				// are filtered against the element at this location. It is reset afterwards so
				// this temporary hit does not remain active.
				this.ParentChart.ActiveHotRegion = this.ParentChart.Chart.HitTest( location.X, location.Y );
				ContextMenu result = this.InternalGetMenu();
				this.ParentChart.ResetActiveHotRegion();
				return result;
			}
			else
				throw( new ApplicationException("ContextMenu functionality is not supported by exported chart images. You must have a real Chart object to get an access to the context menu functionality."));
		}

		/// <summary>
		/// Shows a context menu.
		/// </summary>
		internal void Show()
		{
            // A disabled menu is never built or shown.
            if (this.Enabled == false)
            {
                return; // context menu should not be shown
            }

            // Create context menu based on current settings
            ContextMenu contextMenu = this.InternalGetMenu();

            // Show only not empty context menu
            if (contextMenu.MenuItems.Count > 0)
            {
                // This is reached only when at least one command passed the filters.
                contextMenu.Show(
                    this.ParentChart.Chart,
                    new Point(
                    this.ParentChart.MouseDownEventArgs.X + 1,
                    this.ParentChart.MouseDownEventArgs.Y + 1));
            }
        }

        /// <summary>
        /// Returns a context menu.
        /// </summary>
        /// <returns></returns>
        private ContextMenu InternalGetMenu()
        {
            // Create command context class
            CommandContext context = CommandContext.GetContext(this.ParentChart.Chart, this.ParentChart.Chart);

            // Update the applicable state of commands
            this.ParentChart.UpdateState();

            // Create menu
            ContextMenu menu = this.ParentChart.chartContextMenu;

            // Populate menut
            Command command = null;
            // This holds the last command that passed the filters, whether or not it was added.
            Command previousCommand = null;
            // The menu is built from the field, not the Items property, so the empty collection
            // that Items returns during serialization never affects the menu.
            foreach (CommandUIItem item in this.menuItems)
            {
                command = item.Command;
                if (command != null &&
                    command.Visible &&
                    command.CommandType != ChartCommandType.Spacer &&
                    context.ShouldHaveCommand(command.GetCommandExecutionType()) &&
                    command.IsEnabled(this.ParentChart.Chart, item.Parameters))
                {
                    bool addSeperator = true;
                    // Repeated commands are dropped only when they are separators. Suppose the
                    // default list loses SelectChartGroup to the filters. Its two surrounding
                    // separators then become adjacent, and only the first one is added.
                    if (previousCommand != null && previousCommand.CommandType == command.CommandType)
                    {
                        addSeperator = (command.CommandType != ChartCommandType.Separator);
                    }
                    if (addSeperator)
                    {
                        menu.MenuItems.Add(command.CreateMenuItem(this.ParentChart.Chart, item.Parameters));
                    }
                    // This is updated even when a separator is skipped, so a run of three or more
                    // separators still yields only one.
                    previousCommand = command;
                }
            }

            // Install the Command UI.
            Command.InstallCommandUI(menu.MenuItems, CommandPopupStyle.Menu);
            return menu;
        }

        /// <summary>
        /// Reset Menu Items if DefaultValuesRestorationEnabled is true.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public void ResetItems()
        {
            // Outside serialization, a reset leaves the list empty.
            if (this.ParentChart != null && this.ParentChart.Chart.serializationStatus == Utilities.SerializationStatus.None)
            {
                this.menuItems.Clear();
            }
            else if (!this.menuItems.IsDefault())
            {
                // Call clear methods only of the Elements collection have elements to withdraw
                this.menuItems.Clear();
                // SetMenus fills only an empty collection, so Clear must run first. Otherwise the
                // old items would stay.
                this.SetMenus();
            }
        }

        /// <summary>
        /// Add default items to the context menu collection.
        /// </summary>
        internal void SetMenus()
        {
            // A non-empty collection is left untouched, so existing items are never overwritten or
            // duplicated.
            if (this.menuItems.Count == 0)
            {
                this.menuItems.Add(new CommandUIItem(ChartCommandType.Properties.ToString(), ""));
                this.menuItems.Add(new CommandUIItem(ChartCommandType.Separator.ToString(), ""));
                this.menuItems.Add(new CommandUIItem(ChartCommandType.SelectChartGroup.ToString(), ""));
                this.menuItems.Add(new CommandUIItem(ChartCommandType.Separator.ToString(), ""));
                this.menuItems.Add(new CommandUIItem(ChartCommandType.ToggleMajorGridLines.ToString(), ""));
                this.menuItems.Add(new CommandUIItem(ChartCommandType.ToggleMinorGridLines.ToString(), ""));
                this.menuItems.Add(new CommandUIItem(ChartCommandType.ToggleInterlacedAxes.ToString(), ""));
                this.menuItems.Add(new CommandUIItem(ChartCommandType.ToggleReverseAxes.ToString(), ""));
                this.menuItems.Add(new CommandUIItem(ChartCommandType.Separator.ToString(), ""));
                this.menuItems.Add(new CommandUIItem(ChartCommandType.BringToFront.ToString(), ""));
                this.menuItems.Add(new CommandUIItem(ChartCommandType.SendToBack.ToString(), ""));
                this.menuItems.Add(new CommandUIItem(ChartCommandType.Separator.ToString(), ""));
                this.menuItems.Add(new CommandUIItem(ChartCommandType.Delete.ToString(), ""));

                this.menuItems.SetIsDefault(false);
            }
        }
        #endregion

        #region Misc. methods
        /// <summary>
        /// Gets a reference to the chart UI object.
        /// </summary>
        private ChartUI ParentChart
        {
            get
            {
                // This is null while no chart picture is attached, and callers must allow for
                // that.
                if (((IChartElementWithMigration)this).Chart != null)
                {
                    return ((IChartElementWithMigration)this).Chart.UI;
                }
                return null;
            }
        }

        /// <summary>
        /// Passes Command notification messages to the context menu items.
        /// </summary>
        /// <param name="message">Message.</param>
        /// <param name="data">Data parameter.</param>
        /// <param name="activeHotRegion">Active hot region.</param>
        internal void OnCommandMessage(CommandMessage message, object data, object activeHotRegion)
        {
            // Check if message is notification message
            switch (message)
            {
                case CommandMessage.EndInit:
                    // After initialization, the defaults are added only if loading left the list
                    // empty, so items that were deserialized are kept.
                    if (this.menuItems.Count == 0)
                    {
                        this.SetMenus();
                    }
                    break;
            }

            // Pass message to the command UI items
            this.menuItems.OnCommandMessage(message, data, activeHotRegion);
        }


		/// <summary>
		/// Invalidates the chart control.
		/// </summary>
		private void Invalidate()
		{
			if(this.ParentChart != null)
			{
				this.ParentChart.Invalidate();
			}
		}

		#endregion

		#region IChartElementWithMigration interface implementation
		#region IChartElementWithMigration Members

		/// <summary>
		/// Setting the parent only stores it. Unlike setting Chart, it triggers nothing else.
		/// </summary>
		IChartElementWithMigration IChartElementWithMigration.Parent
		{
			get
			{
				return this.parent;
			}
			set
			{
				this.parent = value;
			}
		}

		ChartPicture IChartElementWithMigration.Chart
		{
			get
			{
				return this.chart;
			}
			set
			{
				this.chart = value;
                // The defaults are added before the collection is given the chart, so the
                // collection holds them by the time it receives the chart reference.
                this.SetMenus();
                ((IChartElementWithMigration)this.menuItems).Chart = value;
			}
		}
		#endregion
		#endregion
    } // class ContextMenuAttributes
	#endregion ContextMenu
} // namespace Dundas.Charting.WinControl
