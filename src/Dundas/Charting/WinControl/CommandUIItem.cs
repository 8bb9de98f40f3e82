using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Dundas.Charting.WinControl
{
	#region Command UI item

	/// <summary>
	/// An item of the toolbar or of the context menu: the name of the command that it shows
	/// and the parameters that the command runs with.
	/// </summary>
	public class CommandUIItem : CommandElement
	{
		#region Fields

		private string commandName = string.Empty;
		private string parameters = string.Empty;

		// Toolbar button of the item
		internal object innerCommand = null;

		#endregion

		#region Constructors

		public CommandUIItem()
		{
		}

		/// <summary>
		/// Item of the named command, run with the parameters.
		/// </summary>
		public CommandUIItem(string commandName, string parameters)
		{
			this.commandName = commandName;
			this.parameters = parameters;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Name of the command that the item shows.
		/// </summary>
		[DefaultValue(""), Description("Name of the command that the item shows.")]
		public string CommandName
		{
			get { return this.commandName; }
			set
			{
				this.commandName = value;
				this.UpdateButton();
			}
		}

		internal bool ShouldSerializeCommandName() { return this.commandName.Length > 0; }
		internal void ResetCommandName() { this.CommandName = string.Empty; }

		/// <summary>
		/// Parameters that the command runs with.
		/// </summary>
		[DefaultValue(""), Description("Parameters that the command runs with.")]
		public string Parameters
		{
			get { return this.parameters; }
			set
			{
				this.parameters = value;
				this.UpdateButton();
			}
		}

		/// <summary>
		/// The chart's command of the item, or null.
		/// </summary>
		internal Command Command
		{
			get { return (this.ChartUI != null) ? this.ChartUI.commandList.FindCommand(this.commandName) : null; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Shows a change of the item in the toolbar button that stands for it.
		/// </summary>
		private void UpdateButton()
		{
			CommandUIItemCollection collection = this.Collection as CommandUIItemCollection;
			if(collection != null)
			{
				collection.OnItemChanged(this);
			}
		}

		#endregion
	}

	#endregion

	#region Command UI item collection

	/// <summary>
	/// The items of the toolbar or of the context menu. A change of the toolbar's items shows
	/// in its buttons.
	/// </summary>
	public class CommandUIItemCollection : CommandElementCollection
	{
		// Toolbar or context menu of the items
		private IChartElementWithMigration owner;

		// Set when the items differ from the default ones
		private bool isModified = false;

		/// <summary>
		/// Items of the toolbar or context menu; a collection without one only lists items.
		/// </summary>
		internal CommandUIItemCollection(IChartElementWithMigration owner) : base(owner)
		{
			this.owner = owner;
		}

		/// <summary>
		/// The item at the index.
		/// </summary>
		public CommandUIItem this[int index]
		{
			get { return (CommandUIItem)this.List[index]; }
		}

		/// <summary>
		/// True when the items differ from the default ones.
		/// </summary>
		internal bool IsModified
		{
			get { return this.isModified; }
			set { this.isModified = value; }
		}

		/// <summary>
		/// Adds an item.
		/// </summary>
		public void Add(CommandUIItem item)
		{
			this.List.Add(item);
		}

		/// <summary>
		/// Inserts an item at the index.
		/// </summary>
		public void Insert(int index, CommandUIItem item)
		{
			this.List.Insert(index, item);
		}

		/// <summary>
		/// Removes an item.
		/// </summary>
		public void Remove(CommandUIItem item)
		{
			this.List.Remove(item);
		}

		/// <summary>
		/// True while the items are the default ones.
		/// </summary>
		internal bool IsDefault()
		{
			return !this.isModified;
		}

		/// <summary>
		/// Marks the items as changed from the default ones (true), or as the default ones
		/// (false).
		/// </summary>
		internal void SetIsDefault(bool modified)
		{
			this.isModified = modified;
		}

		/// <summary>
		/// Toolbar of the items while it shows its buttons, or null.
		/// </summary>
		private ToolbarAttributes EnabledToolbar
		{
			get
			{
				ToolbarAttributes toolbar = this.owner as ToolbarAttributes;
				return (toolbar != null && toolbar.Enabled && toolbar.chartUI != null) ? toolbar : null;
			}
		}

		/// <summary>
		/// Shows a change of an item in its toolbar button.
		/// </summary>
		internal void OnItemChanged(CommandUIItem item)
		{
			this.isModified = true;
			if(this.EnabledToolbar != null)
			{
				this.EnabledToolbar.UpdateButton(item);
			}
		}

		protected override void OnInsertComplete(int index, object value)
		{
			base.OnInsertComplete(index, value);
			this.isModified = true;
			if(this.EnabledToolbar != null)
			{
				this.EnabledToolbar.UpdateButton((CommandUIItem)value);
			}
		}

		protected override void OnRemoveComplete(int index, object value)
		{
			if(this.EnabledToolbar != null)
			{
				this.EnabledToolbar.RemoveButton((CommandUIItem)value);
			}
			base.OnRemoveComplete(index, value);
			this.isModified = true;
		}
	}

	#endregion

	#region Toolbar button link

	/// <summary>
	/// Link of a toolbar button to the command of its item: a click runs the command, and the
	/// button shows the command's text, image, description and state (pressed while the
	/// command is on).
	/// </summary>
	internal class CUIMouseEventHandler : CommandUI
	{
		/// <summary>
		/// Link to the command of the item, run with the item's parameters.
		/// </summary>
		internal CUIMouseEventHandler(CommandUIItem item) : base(item.CommandName, true, true, true, item.Parameters)
		{
		}

		/// <summary>
		/// Hooks the arrow part of a drop button to the menu of the sub-commands; the click
		/// of the button is hooked as for any control.
		/// </summary>
		protected override bool DoAttach()
		{
			ToolBoxButton button = this.Component as ToolBoxButton;
			if(button != null)
			{
				button.DropDown += new EventHandler(this.OnDropDown);
			}
			return false;
		}

		/// <summary>
		/// Unhooks the arrow part of a drop button.
		/// </summary>
		protected override bool DoDetach()
		{
			ToolBoxButton button = this.Component as ToolBoxButton;
			if(button != null)
			{
				button.DropDown -= new EventHandler(this.OnDropDown);
			}
			return false;
		}

		/// <summary>
		/// Drops the menu of the sub-commands down under the button.
		/// </summary>
		private void OnDropDown(object sender, EventArgs e)
		{
			Control button = (Control)sender;
			this.Owner.m_toolBar = button.Parent;
			this.Command.Popup(button, new Point(0, button.Height));
		}

		/// <summary>
		/// Shows the state of the command on the toolbar button: enabled, visible and pressed.
		/// </summary>
		protected override bool DoUpdateUI(UpdateUIPart part)
		{
			ToolBoxButton button = this.Component as ToolBoxButton;
			if(button == null || part != UpdateUIPart.State)
			{
				return false;
			}
			button.Enabled = this.Command.IsEnabled(null, this.Parameters);
			button.Visible = this.Command.Visible;
			button.Pushed = this.Command.IsToggled(null, this.Parameters);
			return true;
		}
	}

	#endregion
}
