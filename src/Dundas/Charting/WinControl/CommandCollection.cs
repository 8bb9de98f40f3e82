using System;
using System.Collections;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// The commands of a chart: one for each command type that the chart can run, and the
	/// user-defined commands that the application adds. Commands are found by name and by
	/// type.
	/// </summary>
	public class CommandCollection : CommandElementCollection
	{
		#region Fields

		// Chart UI that holds the commands
		private ChartUI chartUI;

		#endregion

		#region Constructor

		/// <summary>
		/// Commands of the chart UI; a collection without a chart UI only lists commands.
		/// </summary>
		internal CommandCollection(ChartUI chartUI) : base(chartUI)
		{
			this.chartUI = chartUI;
		}

		#endregion

		#region Properties

		/// <summary>
		/// The command at the index.
		/// </summary>
		public Command this[int index]
		{
			get { return (Command)this.List[index]; }
		}

		/// <summary>
		/// The command of the name; an unknown name gives an ArgumentException.
		/// </summary>
		public Command this[string name]
		{
			get
			{
				Command command = this.FindCommand(name);
				if(command == null)
				{
					throw new ArgumentException(SR.ExceptionChartCommandNotFound + name, "name");
				}
				return command;
			}
		}

		/// <summary>
		/// Set on a collection that lists commands of another collection: adding a command
		/// to it does not take the command out of its chart.
		/// </summary>
		internal bool IsSetDefaultMode
		{
			get { return this.IsEndingEdit; }
			set { this.IsEndingEdit = value; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Adds a command.
		/// </summary>
		public void Add(Command command)
		{
			this.List.Add(command);
		}

		/// <summary>
		/// Inserts a command at a position.
		/// </summary>
		public void Insert(int index, Command command)
		{
			this.List.Insert(index, command);
		}

		/// <summary>
		/// Removes a command.
		/// </summary>
		public void Remove(Command command)
		{
			this.List.Remove(command);
		}

		/// <summary>
		/// The command of the name (names are not case sensitive), or null.
		/// </summary>
		public Command FindCommand(string name)
		{
			foreach(Command command in this)
			{
				if(string.Compare(command.Name, name, StringComparison.OrdinalIgnoreCase) == 0)
				{
					return command;
				}
			}
			return null;
		}

		/// <summary>
		/// The first command of the type, or null.
		/// </summary>
		public Command FindCommand(ChartCommandType commandType)
		{
			foreach(Command command in this)
			{
				if(command.CommandType == commandType)
				{
					return command;
				}
			}
			return null;
		}

		/// <summary>
		/// Adds a command for each command type that an executor of the chart UI runs, but
		/// the user-defined type, whose commands the application adds.
		/// </summary>
		internal void Initialize()
		{
			foreach(CommandExecutor executor in this.chartUI.CommandManager.ChartCommands)
			{
				if(executor.Type != ChartCommandType.UserDefined && this.FindCommand(executor.Type) == null)
				{
					this.Add(new Command(executor.Type));
				}
			}
		}

		/// <summary>
		/// Puts back the commands that Initialize makes.
		/// </summary>
		internal void Reset()
		{
			this.Clear();
			this.Initialize();
		}

		/// <summary>
		/// True when the commands differ from those that Initialize makes: a command was
		/// added or removed, or the application changed one.
		/// </summary>
		internal bool ShouldSerialize()
		{
			int defaultCount = 0;
			foreach(CommandExecutor executor in this.chartUI.CommandManager.ChartCommands)
			{
				if(executor.Type != ChartCommandType.UserDefined)
				{
					defaultCount++;
				}
			}
			if(this.Count != defaultCount)
			{
				return true;
			}
			foreach(Command command in this)
			{
				if(command.IsModified || command.CommandType == ChartCommandType.UserDefined)
				{
					return true;
				}
			}
			return false;
		}

		#endregion
	}
}
