using System;
using System.Resources;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Globalization;






namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// Chart UI (toolbar and context menus ) objects.
	/// </summary>
	public partial class ChartUI : IChartElementWithMigration, IDisposable
	{
		//
		// private member data
		//

		// container for all toolbar and context menu objects
		private IContainer					components;

		// chart control
		private ChartPicture				chartControl;

		// chart object
		private ChartImage					chart;

		// command manager
		private CommandManager				commandManager;

		// static string from resource file
		private static ResourceManager		chartMgr_S = new ResourceManager(typeof(ChartUI).Namespace + ".ChartUIStrings", System.Reflection.Assembly.GetExecutingAssembly());		//'

		// Title of chart property dialog.
		internal string						propertyDialogTitle = string.Empty;

		// Tooltip object
		internal ToolTip					toolTip1;

		// Hashtable stores handles to images 
		private Hashtable					allImages = CollectionsUtil.CreateCaseInsensitiveHashtable();

		// Images for commands
		private ImageList					imageList;

		// Hashtable stores all links between Components and Commands
		private Hashtable					_componentsWithCommands = new Hashtable();

		// hittest
		internal HitTestResult				hitTestResult = new HitTestResult();

		// last mouse down information
		internal MouseEventArgs				mouseDownEventArgs = new MouseEventArgs(MouseButtons.None, 0, 0, 0, 0);

		// image provider for menu items
		internal MenuImageProvider			menuImageProvider;

		// context menu shortcut object
		private ContextMenu					menuShortcut;

		// command waiting for a chart click
		internal TagCommand					tagCommand = null;
		
		// Mouse cursor used before the mouse over the image
		private System.Windows.Forms.Cursor	beforeCursor = Cursors.Arrow;

		// wait cursor is currently over the chart picture
		private bool						waitCursorStatus = false;

		// UI-Command list
		internal CommandCollection			commandList;

		// Context menu object
		private ContextMenuAttributes		contextMenuAttributes;

		// Toolbar object
		private ToolbarAttributes			toolbarAttributes;

		// indicates if the cmand editor is in design time
		internal bool						isInDesign = true;

		// handler of toolbar and contect menu manger
		internal CommandUIManager			commandUIMgr;

		// Localization manager
		private LocalizationManager			localizationManager;

		// Object is disposed
		protected internal bool				disposed = false;

		/// <summary>
		/// Creates the UI container with its toolbar, context menu and commands.
		/// </summary>
		public ChartUI()
		{
			components = new Container();
			imageList = new ImageList(components);
			toolTip1 = new ToolTip(components);
			menuImageProvider = new MenuImageProvider();
			components.Add(menuImageProvider);
			menuImageProvider.SetImageList(imageList);
			commandManager = new CommandManager(this);
			commandList = new CommandCollection(this);
			commandList.Initialize();
			contextMenuAttributes = new ContextMenuAttributes(this);
			toolbarAttributes = new ToolbarAttributes(this);
			commandUIMgr = new CommandUIManager(this);
			localizationManager = new LocalizationManager(this);
		}

		/// <summary>
		/// Creates the UI container for the chart control.
		/// </summary>
		/// <param name="chartPicture">Chart control.</param>
		internal ChartUI(ChartPicture chartPicture) : this()
		{
			// The parameterless constructor must already have created the command list, toolbar
			// and context menu, because setting Chart passes the control on to all three.
			this.Chart = chartPicture;
		}

		/// <summary>
		/// Result of the last hit test.
		/// </summary>
		internal HitTestResult LastHitTestResult
		{
			get
			{
				return hitTestResult;
			}
		}


		



		/// <summary>
		/// Chart context menu object.
		/// </summary>
		[
		Description("Chart context menu object."),
		TypeConverter(typeof(ExpandableObjectConverterWrapper)),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		]
		public ContextMenuAttributes ContextMenu
		{
			get
			{
				return contextMenuAttributes;
			}

			set
			{
				// Null is ignored. A new value is re-parented to this container and given the
				// current chart.
				if(value != null)
				{
					this.contextMenuAttributes = value;
					((IChartElementWithMigration)this.contextMenuAttributes).Parent = this;
					((IChartElementWithMigration)this.contextMenuAttributes).Chart = this.Chart;
				}
			}
		}

		


		/// <summary>
		/// Toolbar properties.
		/// </summary>
		[
		Description("Toolbar properties."),
		TypeConverter(typeof(ExpandableObjectConverterWrapper)),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		]
		public ToolbarAttributes Toolbar
		{
			get
			{
				return toolbarAttributes;
			}

			set
			{
				// Null is ignored. A new value is re-parented to this container and given the
				// current chart.
				if(value != null)
				{
					this.toolbarAttributes = value;
					((IChartElementWithMigration)this.toolbarAttributes).Parent = this;
					((IChartElementWithMigration)this.toolbarAttributes).Chart = this.Chart;
				}
			}
		}


		/// <summary>
		/// Collection with Commands.
		/// </summary>
		[
		Description("Collection with Commands."),
		Editor(typeof(CommandsEditor), typeof(UITypeEditor)),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		]
		public CommandCollection Commands
		{  
			get 
			{			
				// In the designer, a new collection with no owner is returned that holds only the
				// environment-visible commands. Adding or removing entries in it does not change
				// commandList, but the command objects are shared.
				if(isInDesign && this.Chart != null && this.Chart.IsDesignMode )
				{
					CommandCollection result = new CommandCollection(null);
					result.IsSetDefaultMode = true;
							
					foreach(Command command in commandList)
					{
						if(command.Visible)
							result.Add(command);
					}
					return result;

				}
				else
				{
					return commandList;
				}

			}
		}

		/// <summary>
		/// Indicates if commands collection should be serialized
		/// </summary>
		/// <returns></returns>
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public bool ShouldSerializeCommands()
		{
			return commandList.ShouldSerialize();
		}

		/// <summary>
		/// Method used to reset commands collection
		/// </summary>
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetCommands()
		{
	
			// A reset happens only when the collection differs enough to be serialized.
			if(ShouldSerializeCommands())
				commandList.Reset();
		}
		


		/// <summary>
		/// Title of Property Dialog.
		/// </summary>
		[
		Description("Title of Property Dialog."),
		DefaultValue(""),
		Browsable(true),
		Bindable(false)
		]
		public string PropertyDialogTitle
		{
			get
			{
				return propertyDialogTitle;
			}

			set
			{
				propertyDialogTitle = value;
			}
		}
		

		/// <summary>
		/// Property Dialog localization manager.
		/// </summary>
		[
		Browsable(true),
		Description("Property Dialog localization manager."),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		TypeConverter(typeof(ExpandableObjectConverterWrapper))
		]
		public LocalizationManager LocalizationManager 
		{ 
			get 
			{ 
				return localizationManager; 
			} 
		}
		

		/// <summary>
		/// Gets String resource manager for all chart strings.
		/// </summary>
		internal static ResourceManager StringRes
		{
			get
			{
				return chartMgr_S;
			}
		}

		
		
		
		/// <summary>
		/// Chart control.
		/// </summary>
		internal ChartPicture Chart
		{
			get 
			{ 
				return ((IChartElementWithMigration)this).Chart; 
			}
			
			set 
			{ 
				((IChartElementWithMigration)this).Chart = value;
			}
		}

		/// <summary>
		/// Service container of the chart control.
		/// </summary>
		internal ServiceContainer ServiceContainer
		{
			get 
			{ 
				// This requires Chart to be set.
				return (ServiceContainer)this.Chart.Common.container;
			}
		}

		/// <summary>
		/// Chart object.
		/// </summary>
		internal Chart ChartObject
		{
			get 
			{ 
				if(this.Chart != null)
					return this.Chart.Common.Chart;
				else
					return null;
			}
		}

		/// <summary>
		/// Chart picture object.
		/// </summary>
		internal ChartImage ChartImage
		{
			get 
			{ 
				// The chart image is fetched once and cached. The first access requires Chart to
				// be set.
				if(this.chart == null)
				{
					this.chart = (ChartImage)this.Chart.Common.container.GetService(typeof(ChartImage));
				}
				return this.chart; 
			}
		}


		/// <summary>
		/// Manager for commands.
		/// </summary>
		internal CommandManager CommandManager
		{
			get 
			{ 
				return this.commandManager; 
			}
		}

		/// <summary>
		/// Information about last mouse down event.
		/// </summary>
		internal MouseEventArgs MouseDownEventArgs
		{
			get 
			{ 
				return this.mouseDownEventArgs; 
			}
		}
		
		/// <summary>
		/// Images for Commands.
		/// </summary>
		internal ImageList ImageList
		{
			get 
			{ 
				return this.imageList; 
			}
		}

		/// <summary>
		/// Shared context menu shortcut.
		/// </summary>
		internal ContextMenu ContextMenuShortcut
		{
			get
			{
				if(this.menuShortcut == null)
				{
					this.menuShortcut = new ContextMenu();
				}
				return this.menuShortcut;
			}
		}

		internal void DisposeContextMenuShortcut()
		{
			// This reads the ContextMenuShortcut property, which creates the menu if none exists,
			// so the Dispose call below always has an object.
			DisposeContextMenuShortcutMenuItems();
			this.menuShortcut.Dispose();
			this.menuShortcut = null;
		}

		internal void DisposeContextMenuShortcutMenuItems()
		{

			foreach (MenuItem item in ContextMenuShortcut.MenuItems)
			{
				// Menu item images are unregistered before the menu itself is disposed.
				this.menuImageProvider.Remove(item, true);
			}
		}


		/// <summary>
		/// Static method gets string from strings' resource file.
		/// </summary>
		/// <param name="name">Name of String property in resource file.</param>
		/// <param name="paramValues">Parameter values.</param>
		/// <returns>String info, or if it's not found, exception message</returns>
		internal static string GetStringRes(string name, params object[] paramValues)
		{
            // Each %% becomes {0}, so every %% shows the first parameter. For example, "Step %% of
            // 3" with 2 gives "Step 2 of 3". Unlike the single-argument overload, a lookup failure
            // is not caught here.
            string text = StringRes.GetString(name);
            return string.Format(CultureInfo.CurrentCulture, text.Replace("%%", "{0}"), paramValues);
		}

		/// <summary>
		/// Static method gets string from strings' resource file.
		/// </summary>
		/// <param name="name">Name of String property in resource file.</param>
		/// <returns>String info, or if it's not found, exception message</returns>
		internal static string GetStringRes(string name)
		{	
			// Any lookup exception or a missing name yields an empty string.
			try
			{		
				string text = StringRes.GetString(name);
				if(text != null)
					return text;

			}
			catch
			{
			}
            return String.Empty;
		}

		/// <summary>
		/// Fires CommandFiring event.
		/// </summary>
		/// <param name="firingArgs"></param>
		internal void OnCommandFiring(CommandFiringArgs firingArgs)
		{
			if(this.Chart != null)
			{
				this.Chart.OnCommandFiring(firingArgs);
			}
		}

	
		/// <summary>
		/// Fires CommandFired event.
		/// </summary>
		/// <param name="firedArgs"></param>
		internal void OnCommandFired(CommandFiredArgs firedArgs)
		{
			if(this.Chart != null)
			{
				this.Chart.OnCommandFired(firedArgs);
			}
		}
		

		
		/// <summary>
		/// Method used to pass the command message to all command UI components
		/// </summary>
		/// <param name="message"></param>
		/// <param name="sender"></param>
		/// <param name="args"></param>
		internal void OnCommandMessage(CommandMessage message, Object sender, Object args)
		{
			// Each message goes to the commands first, then the toolbar, then the context menu.
			this.commandList.OnCommandMessage(message, sender, args);
			this.Toolbar.OnCommandMessage(message, sender, args);
			this.ContextMenu.OnCommandMessage(message, sender, args);
		}
	
	
		
	
		/// <summary>
		/// Sets IShadingEffectService for commands.
		/// </summary>
		internal void SetShadingEffect()
		{ 
		}


		/// <summary>
		/// Force Reapplying UI Forumula
		/// </summary>
		/// <param name="series">Reapply to specified series. Reapplying to all series is the default mode.</param>
		/// <returns>true if at least one time series was modified.</returns>
		[
		Browsable(false), 
		EditorBrowsable(EditorBrowsableState.Never)
		]
		public bool ReaplyUIFormula(Series series)
		{
			bool modified = false;
			ArrayList serries = new ArrayList();
			if(series == null)
			{
				// The series are copied into a separate list, so re-running commands can remove
				// and insert chart series without disturbing this loop. A null argument means
				// every series.
				serries.AddRange(this.ChartObject.Series);
			}
			else
			{
				serries.Add(series);
			}

			CommandUIManager tmpchapi = this.commandUIMgr;

			CommandExecutor[] checkCommands = CommandManager.GetCommands(ChartCommandType.FinancialIndicatorsGroup).ToArray();

			foreach(Series ser in serries)
			{
				foreach(CommandExecutor comand in checkCommands)
				{
					// Error bars are excluded from reapplication.
					if(comand.Type != ChartCommandType.ErrorBar)
					{
						CommandUIManager.UIFormulaLink link = tmpchapi.GetUIFormula(ser, comand.Type.ToString());
						if(link != null)
						{
							// The legend text and position of the derived series are captured
							// before execution, because re-executing the formula can replace that
							// series.
							string legen = link.series.LegendText;
							int numInner = this.ChartObject.Series.IndexOf(link.series);
							Command comandUI = this.Commands.FindCommand(comand.Type);
							comand.Execute(comandUI, ser,link.uiformula);
							// The link is looked up again because Execute may have produced a new
							// derived series.
							link = tmpchapi.GetUIFormula(ser, comand.Type.ToString());
							if(link != null)
							{
								// Failures while restoring the legend text or position are
								// ignored. The series still counts as modified.
								try
								{
									link.series.LegendText = legen;
									if(this.ChartObject.Series.IndexOf(link.series) != numInner)
									{
										this.ChartObject.Series.Remove(link.series);
										this.ChartObject.Series.Insert(numInner, link.series);
									}
											
								}
								catch
								{
				
								}
							}
							modified = true;
						}
					}
				}
			}
			return modified;

		}

		/// <summary>
		/// Force Reapplying UI Forumula for all series
		/// </summary>
		/// <returns>true if at least one time series was modified.</returns>
		[
		Browsable(false), 
		EditorBrowsable(EditorBrowsableState.Never)
		]
		public bool ReaplyUIFormula()
		{
			return ReaplyUIFormula(null);
		}
		
		#region Image list

	
		/// <summary>
		/// Add command startup image force desining to the image list,
		/// return a image list index,
		/// </summary>
		/// <param name="command">command</param>
		/// <returns>index or -1 if didn't find the image</returns>
		internal int AddImageToImageList(Command command)
		{
			string id = command.Name;

			// Images are cached by command name, and the name lookup ignores case.
			if(allImages.Contains(id))
			{						
				return (int)allImages[id];
			}

			Image bitmap = command.GetImage();
			if(bitmap != null)
			{
				imageList.Images.Add(bitmap);
				// The new image's index is the list count minus one, for example 0 after the first
				// image is added.
				allImages.Add(id, imageList.Images.Count - 1);
				return imageList.Images.Count - 1;
			}

			// Commands without an image are not cached, so the image is requested again on the
			// next call.
			return -1;
		}

		/// <summary>
		/// Force desining a image at the image list for a command 
		/// </summary>
		/// <param name="command">command</param>
		internal void ChangeImageInImageList(Command command)
		{
			string id = command.Name;
			int numberImage = -1;

			if(allImages.Contains(id))
			{						
				numberImage = (int)allImages[id];

				Image bitmap = command.GetImage();
				if(bitmap != null)
				{					
					// The image at the cached index is replaced, so menu items that already point
					// at that index show the new image.
					imageList.Images[numberImage] = bitmap;
				}
				else
					allImages.Remove(id);
			}
		}
		#endregion Image list

		#region Mouse interaction among chart components

		/// <summary>
		/// Handle when then control is clicked, and make hit test
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		internal void HandleMouseDown(object sender, MouseEventArgs e, ref bool cancelInternal)
		{
			if(!this.Chart.Focused)
			{
				this.Chart.Focus();
			}

			// While the chart is processing, the click is ignored and the previous hit test result
			// is kept.
			if(this.IsCommandExecutionMode)
				return;
			
		
			bool isIgnoreTransparentObjects = false;
			isIgnoreTransparentObjects = this.Chart.UI.CommandManager.ChartCommands.IgnoreTransparentObjects;

			// store info about mouse
			this.hitTestResult = this.Chart.HitTest(e.X,e.Y,isIgnoreTransparentObjects);
			this.mouseDownEventArgs = e;

			// check if an annotation is clicked
			this.Chart.UI.CommandManager.ChartCommands.HandleMouseDown(sender,e,ref cancelInternal);

			// checkl for right click - show shortcut menu
			if(e.Button == MouseButtons.Right && 
				this.Chart.Annotations.editingAnnotation == null)
			{
				if(tagCommand != null)
				{
					tagCommand = null;
					SetBeforeCursor();
				}

				// Right-clicking the toolbar does not open the chart context menu.
				if(this.hitTestResult.Object != this.Toolbar)
				{
					this.ContextMenu.Show();
				}
				
			}

			// check add-new-annotation command
			if(e.Button == MouseButtons.Left && tagCommand != null)
			{
				SetBeforeCursor();
				tagCommand.context.StopCommandExecution();
				tagCommand.HandleChartMouseDown(this.hitTestResult);
				// Text and callout annotations tell the caller to skip its own mouse-down handling
				// for this click.
				if(tagCommand.context.CommandType == ChartCommandType.AddTextAnnotation || tagCommand.context.CommandType == ChartCommandType.AddCalloutAnnotation)
				{					
					cancelInternal = true;
				}	
				tagCommand = null;
			}

		}

		/// <summary>
		/// Set current command into tag mode. Then Set Cross Cursor.
		/// </summary>
		/// <param name="command"></param>
		internal void SetTagCommand(Command command, string parameters)
		{
			this.tagCommand = new TagCommand(command, parameters);
			SetCursor(Cursors.Cross);	
			
		}

		/// <summary>
		/// Save the current cursor and set current cursor
		/// </summary>
		/// <param name="cursor"></param>
		internal void SetCursor(System.Windows.Forms.Cursor cursor)
		{
			// The flag ensures SetBeforeCursor restores the cursor only after SetCursor has run.
			// Repeated restore calls do nothing.
			waitCursorStatus = true;
			beforeCursor = this.Chart.currentCursor;
			this.Chart.Cursor = cursor;
		}

		/// <summary>
		/// Get back the original cursor if current cursor is set by SetCursor method for the waiting mode. 
		/// </summary>
		internal void SetBeforeCursor()
		{
			if(waitCursorStatus)
			{
				waitCursorStatus = false;
				this.Chart.Cursor = beforeCursor;
			}
		}


		/// <summary>
		/// Handle when a button is pressed
		/// </summary>
		internal void HandleActivate()
		{
			// start chart 
			if(isInDesign)
			{
				// The first activation switches to run mode. Later calls do nothing until
				// RunTimeCompletedStart switches back.
				isInDesign = false;
				this.Toolbar.ctbControl.ApplySerializableProperties();
				OnCommandMessage(CommandMessage.BeginInit, this, null);
			}
		}


		/// <summary>
		/// Completed run-time starting
		/// </summary>
		internal void RunTimeCompletedStart()
		{
			if(!isInDesign)
			{
				isInDesign = true;
				// stop chart 
				OnCommandMessage(CommandMessage.EndInit, this, null);
				UpdateState();
				// Links created through SetCommand while IsInDesign() was true were not
				// initialised, so they are initialised here.
				InitCommands();
				this.Toolbar.ctbControl.HandleActive(false);
			}
		}

		/// <summary>
		/// Indicates if the chart runs or is edited in the designer.
		/// </summary>
		/// <returns></returns>
		internal bool IsInDesign()
		{
			// The field is false while a run is active, so this returns true during a run or when
			// the control is hosted in a designer.
			return !isInDesign || this.Chart != null && this.Chart.IsDesignMode;
		}

		/// <summary>
		/// Indicates if the chart runs or is processing a command.
		/// </summary>
		/// <returns></returns>
		internal bool IsInProcess()
		{
			// This returns true during a run or while the chart is processing.
			return !isInDesign || this.Chart != null && this.IsCommandExecutionMode;
		}

		/// <summary>
		/// Method used to update toolstrip states (enabled, visible) after run-time deserialization
		/// </summary>
		internal void UpdateState()
		{
			// In the designer, command states are left unchanged.
			if(!this.Chart.IsDesignMode)
			{
				foreach(Command comm in commandList)
				{
					comm.UpdateState();
				}
			}
		}

		/// <summary>
		/// Returns command for specific shortcut
		/// </summary>
		/// <param name="shortCut"></param>
		/// <param name="command"></param>
		/// <param name="parameters"></param>
		/// <returns></returns>
		private bool HandleShortcut(Command command, Keys shortCut, string parameters)
		{
			// The search is depth-first. A disabled command that matches does not stop the search,
			// and its subcommands are still checked.
			if(command.Enabled && command.GetShortcut() == shortCut)
			{
				command.Execute(null, parameters);
				return true;
			}
			else
			{
				foreach(Command subCommand in command.SubCommands)
				{
					if(HandleShortcut(subCommand, shortCut, parameters))
						return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Processes shortcut keys
		/// </summary>
		/// <param name="shortCut"></param>
		/// <returns></returns>
		internal bool HandleShortcuts(Keys shortCut)
		{
			// The held modifier keys are merged in, so pressing S with Ctrl held is matched as
			// Keys.S | Keys.Control.
			shortCut = shortCut | Control.ModifierKeys;

            bool result = false;
			// Only commands reachable from toolbar items are searched. The first match wins.
			foreach(CommandUIItem item in this.Toolbar.Items)
			{
    	
				if(HandleShortcut(item.Command, shortCut,item.Parameters))
					return true;
			}

			return result;
		}
	
		/// <summary>
		/// Setup chart command.
		/// </summary>
		[
		Category("Chart"),
		Description("Setup chart command."),
		]
		public CommandUI SetCommand(System.ComponentModel.Component item)
		{				
			// An unlinked component gets a new CommandUI that is not stored in the table.
			CommandUI result = (CommandUI)_componentsWithCommands[item];
			if(result == null)
			{
				return new CommandUI(this); 
			}
			else
				return result;

		}


		/// <summary>
		/// Setup a command for menu item
		/// </summary>
		/// <param name="component">menu item</param>
		/// <param name="commandUI">command</param>
		public void SetCommand(System.ComponentModel.Component component, CommandUI commandUI)
		{	
			// A null command or an empty name unlinks the component and stops its existing
			// command.
			if(commandUI == null || commandUI.CommandName == string.Empty)
			{
				if(_componentsWithCommands.ContainsKey(component))
				{
					SetCommand(component).DetachUI();
					_componentsWithCommands.Remove(component);
				}
			}
			else
			{
				if(commandUI.m_backupChartUI == null)
					commandUI.m_backupChartUI = this;

				
					// The command name is checked against the registry only outside a run and
					// outside the designer. An unknown name then throws ArgumentException.
					if(!IsInDesign() && this.Commands.FindCommand(commandUI.CommandName) == null)
						throw( new ArgumentException("Command isn't registered in the chart control: " + commandUI.CommandName));
				_componentsWithCommands[component] = commandUI;
				if(!IsInDesign())
					commandUI.AttachUI(this, component);
	
			}
		}

		/// <summary>
		/// Is this a component that could processed by commands?
		/// </summary>
		/// <param name="component"></param>
		/// <returns></returns>
		internal bool IsValidComponent(object component)
		{
			return (component is Button || 
				component is ToolBarButton || 
				component is MenuItem);
		}

		/// <summary>
		/// Is a command linked to the item
		/// </summary>
		/// <param name="item"></param>
		/// <returns></returns>
		internal bool HasCommand(System.ComponentModel.Component item)
		{
			return SetCommand(item).CommandName != string.Empty;
		}

		
		/// <summary>
		/// Delete links between the item and a command
		/// </summary>
		/// <param name="item"></param>
		internal void DeleteCommand(System.ComponentModel.Component item)
		{	
			SetCommand(item).CommandName = string.Empty;
		}

		/// <summary>
		/// Initialize all commands and components
		/// </summary>
		private void InitCommands()
		{

			foreach(DictionaryEntry entry in _componentsWithCommands)
			{
				CommandUI commandUI = (CommandUI)entry.Value;

				if(!commandUI.IsAttached)
					commandUI.AttachUI(this, (Component)entry.Key);	
			}
		}

		/// <summary>
		/// Deactivate all commands and components
		/// </summary>
		private void StopCommands()
		{
			foreach(DictionaryEntry entry in _componentsWithCommands)
			{
				CommandUI commandUI = (CommandUI)entry.Value;

				commandUI.DetachUI();
			}
		}

		#endregion Mouse interaction among chart components
		
		#region IChartElementWithMigration interface members

		// Parent
		IChartElementWithMigration IChartElementWithMigration.Parent
		{
			get
			{
				// This container is the root of the UI service tree, so it has no parent.
				return null;
			}

			set
			{
			}
		}

		// ChartPicture
		ChartPicture IChartElementWithMigration.Chart
		{
			get
			{
				return this.chartControl;
			}
			
			set
			{
				// The chart is handed down to the commands, toolbar and context menu, so none of
				// those fields may be null when this runs.
				this.chartControl = value;
				((IChartElementWithMigration)this.commandList).Chart = value;
				((IChartElementWithMigration)this.toolbarAttributes).Chart = value;
				((IChartElementWithMigration)this.contextMenuAttributes).Chart = value;
			}
		}
		#endregion IChartElementWithMigration interface members

		#region  IDisposable interface members

		/// <summary>
		/// Disposes this UI container, it's components, commands and collections.
		/// </summary>
		public void Dispose()
		{
			// Toolbar items are disposed before the component container.
			foreach(CommandUIItem item in Toolbar.Items)
			{
				item.Dispose();
			}
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		// disposes the object
		protected virtual void Dispose(bool disposing)
		{
			if(!disposed)
			{
				if(disposing)
				{
					// get rid of managed resources
					OnDispose();
				}
			}
			// The flag is set even when called without disposing managed resources.
			disposed = true;
		}
		
		// dispose handler
		internal virtual void OnDispose()
		{
			// This disposes the image list, tooltip and menu image provider, because all were
			// added to this container.
			this.components.Dispose();
		}
		#endregion IDisposable interface members

	}
}
