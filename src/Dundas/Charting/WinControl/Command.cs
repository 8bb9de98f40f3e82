using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Dundas.Charting.WinControl.Commands;
using Dundas.Charting.WinControl.ToolBox;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// A command of the chart: its name, type, text, description, image, shortcut and state.
	/// The executor of its type runs it; the toolbar, the context menu and the application's
	/// linked buttons and menu items show it and run it on a click.
	/// </summary>
	public class Command : CommandElement
	{
		#region Fields

		private string name = string.Empty;
		private ChartCommandType commandType = ChartCommandType.UserDefined;
		private string text = string.Empty;
		private string description = string.Empty;
		private string image = string.Empty;
		private Shortcut shortcut = Shortcut.None;
		private bool enabled = true;
		private bool visible = true;

		// Application controls linked to the command
		private ArrayList commandUIs = new ArrayList();

		// Image of the command, loaded when first asked for
		private Image cachedImage = null;

		// Set while the command runs
		internal bool inExecution = false;

		// Set when the application changed the command
		private bool isModified = false;

		// Settings that the chart saves with its commands
		private int commandID = -1;
		private int toggleGroupID = 0;
		private Color imageTranspColor = Color.Empty;
		private bool toggled = false;
		private string parameters = string.Empty;
		private ToggleStyle toggleStyle = ToggleStyle.Auto;
		private bool useLastSubCommand = false;
		private ContextElementType supportedElements = ContextElementType.None;
		private bool supportedElementsSet = false;
		private CommandPopupStyle popupStyle = CommandPopupStyle.Menu;
		private bool popupStyleSet = false;

		#endregion

		#region Constructors

		/// <summary>
		/// A user-defined command; the application runs it in its CommandFired handler.
		/// </summary>
		public Command()
		{
		}

		/// <summary>
		/// The command of a command type.
		/// </summary>
		internal Command(ChartCommandType commandType)
		{
			this.commandType = commandType;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Name of the command, by which it is found; the name of its type when not set.
		/// </summary>
		[Category("Misc"), Description("Name of the command; the name of its type when not set.")]
		public string Name
		{
			get { return (this.name.Length > 0) ? this.name : this.commandType.ToString(); }
			set
			{
				this.name = (value == null) ? string.Empty : value;
				this.isModified = true;
			}
		}

		/// <summary>
		/// Type of the command, which tells the executor that runs it.
		/// </summary>
		[Category("Misc"), DefaultValue(ChartCommandType.UserDefined), Description("Type of the command.")]
		public ChartCommandType CommandType
		{
			get { return this.commandType; }
			set
			{
				this.commandType = value;
				this.cachedImage = null;
				this.isModified = true;
				this.UpdateUI(UpdateUIPart.Complete);
			}
		}

		/// <summary>
		/// Text of the command in menus and on buttons; the default text of its type when not
		/// set.
		/// </summary>
		[Category("Appearance"), Description("Text of the command.")]
		public string Text
		{
			get
			{
				if(this.text.Length > 0 || this.Executor == null)
				{
					return this.text;
				}
				return this.Executor.Text;
			}
			set
			{
				this.text = (value == null) ? string.Empty : value;
				this.isModified = true;
				this.UpdateUI(UpdateUIPart.Text);
			}
		}

		/// <summary>
		/// Description of the command, shown as its tooltip; the default one of its type when
		/// not set.
		/// </summary>
		[Category("Appearance"), Description("Description of the command, shown as its tooltip.")]
		public string Description
		{
			get
			{
				if(this.description.Length > 0 || this.Executor == null)
				{
					return this.description;
				}
				return this.Executor.Description;
			}
			set
			{
				this.description = (value == null) ? string.Empty : value;
				this.isModified = true;
				this.UpdateUI(UpdateUIPart.Description);
			}
		}

		/// <summary>
		/// Name of the command's image (a named image of the chart or an image file); the
		/// default image of its type when empty.
		/// </summary>
		[Category("Appearance"), DefaultValue(""), Description("Name of the command's image.")]
		public string Image
		{
			get { return this.image; }
			set
			{
				this.image = (value == null) ? string.Empty : value;
				this.cachedImage = null;
				this.isModified = true;
				if(this.ChartUI != null)
				{
					this.ChartUI.ChangeImageInImageList(this);
				}
				this.UpdateUI(UpdateUIPart.Image);
			}
		}

		/// <summary>
		/// Keys that run the command.
		/// </summary>
		[Category("Behavior"), DefaultValue(Shortcut.None), Description("Keys that run the command.")]
		public Shortcut Shortcut
		{
			get { return this.shortcut; }
			set
			{
				this.shortcut = value;
				this.isModified = true;
				this.UpdateUI(UpdateUIPart.Shortcut);
			}
		}

		/// <summary>
		/// Indicates that the command can run.
		/// </summary>
		[Category("Behavior"), DefaultValue(true), Description("Indicates that the command can run.")]
		public bool Enabled
		{
			get { return this.enabled; }
			set
			{
				this.enabled = value;
				this.isModified = true;
				this.UpdateUI(UpdateUIPart.State);
			}
		}

		/// <summary>
		/// Indicates that the command shows in the toolbar, menus and linked controls.
		/// </summary>
		[Category("Behavior"), DefaultValue(true), Description("Indicates that the command is shown.")]
		public bool Visible
		{
			get { return this.visible; }
			set
			{
				this.visible = value;
				this.isModified = true;
				this.UpdateUI(UpdateUIPart.State);
			}
		}

		/// <summary>
		/// Commands of the sub-command types of the command's type that the chart holds.
		/// </summary>
		[Browsable(false)]
		public CommandCollection SubCommands
		{
			get
			{
				CommandCollection result = new CommandCollection(null);
				// The list only lists the commands: they stay in the chart's commands
				result.IsEndingEdit = true;
				if(this.Executor != null)
				{
					foreach(ChartCommandType subCommandType in this.Executor.GetSubCommandTypes())
					{
						Command subCommand = this.ChartUI.commandList.FindCommand(subCommandType);
						if(subCommand != null)
						{
							result.Add(subCommand);
						}
					}
				}
				return result;
			}
		}

		/// <summary>
		/// Application controls linked to the command.
		/// </summary>
		internal ArrayList CommandUIs
		{
			get { return this.commandUIs; }
		}

		/// <summary>
		/// True when the application changed the command.
		/// </summary>
		internal bool IsModified
		{
			get { return this.isModified; }
		}

		/// <summary>
		/// Executor of the command's type in the chart, or null outside a chart.
		/// </summary>
		internal CommandExecutor Executor
		{
			get
			{
				if(this.ChartUI == null)
				{
					return null;
				}
				return this.ChartUI.CommandManager.ChartCommands[this.commandType];
			}
		}

		#endregion

		#region Saved settings

		/// <summary>
		/// Number of the command; the number of its type when not set.
		/// </summary>
		[Category("Misc"), Description("Number of the command; the number of its type when not set.")]
		public int CommandID
		{
			get { return (this.commandID >= 0) ? this.commandID : (int)this.commandType; }
			set { this.commandID = value; }
		}

		/// <summary>
		/// Group of manually toggled commands of which only one is on at a time; 0 for none.
		/// </summary>
		[Category("Behavior"), DefaultValue(0), Description("Group of manually toggled commands of which only one is on at a time; 0 for none.")]
		public int ToggleGroupID
		{
			get { return this.toggleGroupID; }
			set { this.toggleGroupID = value; }
		}

		/// <summary>
		/// Position of the command in the chart's commands; setting it moves the command.
		/// </summary>
		[Category("Misc"), Description("Position of the command in the chart's commands.")]
		public int Index
		{
			get { return (this.ChartUI != null) ? this.ChartUI.Commands.IndexOf(this) : -1; }
			set
			{
				CommandCollection commands = (this.ChartUI != null) ? this.ChartUI.Commands : null;
				if(commands != null && commands.IndexOf(this) != value)
				{
					commands.Remove(this);
					commands.Insert(value, this);
				}
			}
		}

		/// <summary>
		/// Color of the command's image file that is drawn transparent.
		/// </summary>
		[Category("Appearance"), Description("Color of the command's image that is drawn transparent.")]
		public Color ImageTranspColor
		{
			get { return this.imageTranspColor; }
			set
			{
				this.imageTranspColor = value;
				this.cachedImage = null;
				this.UpdateUI(UpdateUIPart.Image);
			}
		}

		/// <summary>
		/// State of a command whose toggle style is Manual; turning it on turns off the other
		/// commands of its toggle group.
		/// </summary>
		[Category("Behavior"), DefaultValue(false), Description("State of a command whose toggle style is Manual.")]
		public bool Toggled
		{
			get { return this.toggled; }
			set
			{
				this.toggled = value;
				if(value && this.toggleGroupID != 0 && this.ChartUI != null)
				{
					foreach(Command command in this.ChartUI.Commands)
					{
						if(command != this && command.toggleGroupID == this.toggleGroupID)
						{
							command.toggled = false;
							command.UpdateUI(UpdateUIPart.State);
						}
					}
				}
				this.UpdateUI(UpdateUIPart.State);
			}
		}

		/// <summary>
		/// Parameters that the command runs with when it is run on the whole chart.
		/// </summary>
		[Category("Behavior"), DefaultValue(""), Description("Parameters that the command runs with.")]
		public string Parameters
		{
			get { return this.parameters; }
			set { this.parameters = (value == null) ? string.Empty : value; }
		}

		/// <summary>
		/// Where the command's state comes from: its executor (Auto) or its Toggled setting
		/// (Manual).
		/// </summary>
		[Category("Behavior"), DefaultValue(ToggleStyle.Auto), Description("Where the command's state comes from.")]
		public ToggleStyle ToggleStyle
		{
			get { return this.toggleStyle; }
			set
			{
				this.toggleStyle = value;
				this.UpdateUI(UpdateUIPart.State);
			}
		}

		/// <summary>
		/// Indicates that a popup command's button shows the sub-command last chosen.
		/// </summary>
		[Category("Behavior"), DefaultValue(false), Description("Indicates that a popup command's button shows the sub-command last chosen.")]
		public bool UseLastSubCommand
		{
			get { return this.useLastSubCommand; }
			set { this.useLastSubCommand = value; }
		}

		/// <summary>
		/// Kinds of chart elements that the command applies to; the executor's when not set.
		/// </summary>
		[Category("Behavior"), Description("Kinds of chart elements that the command applies to.")]
		public ContextElementType SupportedElements
		{
			get { return this.GetCommandExecutionType(); }
			set
			{
				this.supportedElements = value;
				this.supportedElementsSet = true;
			}
		}

		/// <summary>
		/// How the command's sub-commands pop up; the executor's when not set.
		/// </summary>
		[Category("Behavior"), Description("How the command's sub-commands pop up.")]
		public CommandPopupStyle PopupStyle
		{
			get
			{
				if(this.popupStyleSet || this.Executor == null)
				{
					return this.popupStyle;
				}
				return this.Executor.GetCommandPopupStyle();
			}
			set
			{
				this.popupStyle = value;
				this.popupStyleSet = true;
			}
		}

		internal void ResetCommandType() { this.CommandType = ChartCommandType.UserDefined; }
		// The sub-commands follow from the command's type: they are not saved
		internal bool ShouldSerializeSubCommands() { return false; }
		internal bool ShouldSerializeIndex() { return this.isModified; }
		internal void ResetIndex() { }
		internal bool ShouldSerializeText() { return this.text.Length > 0; }
		internal void ResetText() { this.Text = string.Empty; }
		internal bool ShouldSerializeDescription() { return this.description.Length > 0; }
		internal void ResetDescription() { this.Description = string.Empty; }
		internal bool ShouldSerializeEnabled() { return !this.enabled; }
		internal void ResetEnabled() { this.Enabled = true; }
		internal bool ShouldSerializeImage() { return this.image.Length > 0; }
		internal void ResetImage() { this.Image = string.Empty; }
		internal bool ShouldSerializeUseLastSubCommand() { return this.useLastSubCommand; }
		internal void ResetUseLastSubCommand() { this.useLastSubCommand = false; }
		internal bool ShouldSerializeSupportedElements() { return this.supportedElementsSet; }
		internal void ResetSupportedElements() { this.supportedElementsSet = false; }
		internal bool ShouldSerializePopupStyle() { return this.popupStyleSet; }
		internal void ResetPopupStyle() { this.popupStyleSet = false; }

		#endregion

		#region Methods

		/// <summary>
		/// Image of the command: its own image, or the image that the executor of its type
		/// draws or names; null when it has none.
		/// </summary>
		public Image GetImage()
		{
			if(this.cachedImage == null)
			{
				this.cachedImage = this.LoadImage();
			}
			return this.cachedImage;
		}

		/// <summary>
		/// Loads the image of the command.
		/// </summary>
		private Image LoadImage()
		{
			Chart chart = (this.ChartUI != null) ? this.ChartUI.ChartObject : null;
			if(this.image.Length > 0)
			{
				if(chart == null)
				{
					return null;
				}
				Image image = chart.GetImageProvider().GetImage(this.image);
				if(this.imageTranspColor.IsEmpty)
				{
					return image;
				}
				Bitmap transparent = new Bitmap(image);
				transparent.MakeTransparent(this.imageTranspColor);
				return transparent;
			}
			CommandExecutor executor = this.Executor;
			if(executor is ICommandSupplyImage)
			{
				return ((ICommandSupplyImage)executor).GetImage();
			}
			string imageName = (executor != null) ? executor.ImageName : string.Empty;
			int separator = imageName.IndexOf("::", StringComparison.Ordinal);
			if(separator < 0)
			{
				return null;
			}
			string resourceName = imageName.Substring(0, separator) + "." + imageName.Substring(separator + 2) + ".png";
			using(Stream stream = typeof(Command).Assembly.GetManifestResourceStream(resourceName))
			{
				if(stream == null)
				{
					return null;
				}
				using(Image loaded = System.Drawing.Image.FromStream(stream))
				{
					return new Bitmap(loaded);
				}
			}
		}

		/// <summary>
		/// Keys of the command's shortcut.
		/// </summary>
		internal Keys GetShortcut()
		{
			return (Keys)this.shortcut;
		}

		/// <summary>
		/// True when the command can run on the element in the context (null for the whole
		/// chart) with the parameters.
		/// </summary>
		public bool IsEnabled(object context, string parameters)
		{
			return this.enabled && this.Executor != null && this.Executor.GetEnableState(this, context, parameters);
		}

		/// <summary>
		/// True when the command's state is on (checked) for the element in the context.
		/// </summary>
		public bool IsToggled(object context, string parameters)
		{
			if(this.toggleStyle == ToggleStyle.Manual)
			{
				return this.toggled;
			}
			return this.Executor != null && this.Executor.IsSupportState() && this.Executor.GetToggleState(this, context, parameters);
		}

		/// <summary>
		/// How the command shows in the toolbar and menus.
		/// </summary>
		internal CommandInterfaceType GetCommandInterfaceType()
		{
			return (this.Executor != null) ? this.Executor.GetCommandIType() : CommandInterfaceType.Simple;
		}

		/// <summary>
		/// Kinds of chart elements that the command applies to.
		/// </summary>
		internal ContextElementType GetCommandExecutionType()
		{
			if(this.supportedElementsSet)
			{
				return this.supportedElements;
			}
			return (this.Executor != null) ? this.Executor.GetSupportedElements() : ContextElementType.Any;
		}

		/// <summary>
		/// Runs the command on the whole chart.
		/// </summary>
		public void Execute()
		{
			this.Execute(null, this.parameters);
		}

		/// <summary>
		/// Runs the command on an element (the chart, a hit test result or a chart element;
		/// null for the whole chart) with parameters "name=value, ...". The chart raises
		/// CommandFiring before and CommandFired after the run, then repaints. A command that
		/// needs the mouse, run on the chart or on null, runs at the next click on the chart.
		/// </summary>
		public void Execute(object selectedObject, string parameters)
		{
			ChartUI chartUI = this.ChartUI;
			if(chartUI == null)
			{
				throw new InvalidOperationException(ChartUI.GetStringRes("CommandChartNotInitialized"));
			}
			if(parameters == null)
			{
				parameters = string.Empty;
			}
			// A command that needs the mouse and has no element yet waits for a click on the
			// chart, which runs it on the element clicked
			if(this.Executor is ICommandNeedMouse && (selectedObject == null || selectedObject is ChartPicture))
			{
				chartUI.SetTagCommand(this, parameters);
				return;
			}
			CommandFiringArgs firingArgs = new CommandFiringArgs(this, selectedObject, parameters);
			chartUI.OnCommandFiring(firingArgs);
			if(firingArgs.Cancel)
			{
				return;
			}
			CommandResult result;
			this.inExecution = true;
			try
			{
				result = this.Executor.Execute(this, selectedObject, parameters);
			}
			finally
			{
				this.StopCommandExecution();
			}
			chartUI.OnCommandFired(new CommandFiredArgs(this, parameters, result));
			chartUI.Invalidate();
			chartUI.UpdateState();
		}

		/// <summary>
		/// Ends the command's run and shows the command's state again in its linked controls.
		/// </summary>
		internal void StopCommandExecution()
		{
			this.inExecution = false;
			this.UpdateUI(UpdateUIPart.State);
		}

		/// <summary>
		/// Takes the settings of another command: its name, text, description, image,
		/// shortcut, state, parameters and how it shows; not its type or identifier.
		/// </summary>
		internal void CopyFrom(Command command)
		{
			this.name = command.name;
			this.text = command.text;
			this.description = command.description;
			this.image = command.image;
			this.imageTranspColor = command.imageTranspColor;
			this.cachedImage = null;
			this.shortcut = command.shortcut;
			this.enabled = command.enabled;
			this.visible = command.visible;
			this.parameters = command.parameters;
			this.toggleGroupID = command.toggleGroupID;
			this.toggleStyle = command.toggleStyle;
			this.toggled = command.toggled;
			this.useLastSubCommand = command.useLastSubCommand;
			this.supportedElements = command.supportedElements;
			this.supportedElementsSet = command.supportedElementsSet;
			this.popupStyle = command.popupStyle;
			this.popupStyleSet = command.popupStyleSet;
		}

		/// <summary>
		/// Shows the state of the command in its linked controls.
		/// </summary>
		internal void UpdateState()
		{
			this.UpdateUI(UpdateUIPart.State);
		}

		/// <summary>
		/// Updates a part of the command's linked controls.
		/// </summary>
		private void UpdateUI(UpdateUIPart part)
		{
			if(this.ChartUI == null)
			{
				return;
			}
			foreach(CommandUI commandUI in this.commandUIs)
			{
				commandUI.UpdateUI(part);
			}
		}

		#endregion

		#region Menus

		/// <summary>
		/// Pops the menu of the command's sub-commands up at a point of the control.
		/// </summary>
		internal void Popup(Control control, Point point)
		{
			ChartUI chartUI = this.ChartUI;
			ContextMenu menu = chartUI.chartContextMenu;
			this.AddMenuSubItems(menu, chartUI.Chart);
			InstallCommandUI(menu.MenuItems, this.PopupStyle);
			menu.Show(control, point);
			if(chartUI.m_toolBar != null)
			{
				chartUI.m_toolBar.Invalidate();
			}
		}

		/// <summary>
		/// Adds a menu item for each sub-command to the menu.
		/// </summary>
		internal void AddMenuSubItems(Menu parent, object context)
		{
			foreach(Command subCommand in this.SubCommands)
			{
				if(subCommand.Visible)
				{
					parent.MenuItems.Add(subCommand.CreateMenuItem(context, string.Empty));
				}
			}
		}

		/// <summary>
		/// Menu item of the command for the element in the context: its text, image,
		/// shortcut, enabled and checked state; a click runs the command on that element. A
		/// command with sub-commands gets them as a sub-menu.
		/// </summary>
		internal MenuItem CreateMenuItem(object context, string parameters)
		{
			if(this.commandType == ChartCommandType.Separator)
			{
				return new MenuItem("-");
			}
			CoolMenuItem item = new CoolMenuItem(this.Text, this.ChartUI.AddImageToImageList(this));
			item.Tag = this;
			item.Enabled = this.IsEnabled(context, parameters);
			item.Checked = this.IsToggled(context, parameters);
			item.Shortcut = this.shortcut;
			item.ShowShortcut = this.shortcut != Shortcut.None;
			if(this.GetCommandInterfaceType() == CommandInterfaceType.Simple)
			{
				item.Click += delegate(object sender, EventArgs e) { this.Execute(context, parameters); };
			}
			else
			{
				this.AddMenuSubItems(item, context);
			}
			return item;
		}

		/// <summary>
		/// Shows the images of the commands' menu items (and of their sub-items); a table
		/// style shows the images alone.
		/// </summary>
		internal static void InstallCommandUI(Menu.MenuItemCollection items, CommandPopupStyle style)
		{
			foreach(MenuItem item in items)
			{
				Command command = item.Tag as Command;
				if(command != null && command.ChartUI != null)
				{
					MenuImageProvider provider = command.ChartUI.menuImageProvider;
					provider.DisplayingText = (style == CommandPopupStyle.Menu);
					provider.AttachMenu(item, true);
				}
			}
		}

		#endregion
	}
}
