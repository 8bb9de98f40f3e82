using System;

namespace Dundas.Charting.WinControl
{
	#region Command results and events

	/// <summary>
	/// Outcome of a command's run: success, or failure with a message.
	/// </summary>
	public class CommandResult
	{
		private bool isSuccess = true;
		private object message = null;

		/// <summary>
		/// A successful run.
		/// </summary>
		public CommandResult()
		{
		}

		/// <summary>
		/// A run with the given outcome and message.
		/// </summary>
		public CommandResult(bool isSuccess, object message)
		{
			this.isSuccess = isSuccess;
			this.message = message;
		}

		/// <summary>
		/// True when the command ran.
		/// </summary>
		public bool IsSuccess
		{
			get { return this.isSuccess; }
		}

		/// <summary>
		/// Why the command did not run, or null.
		/// </summary>
		public object Message
		{
			get { return this.message; }
		}
	}

	/// <summary>
	/// Arguments of the chart's CommandFiring event, raised before a command runs; a handler
	/// may cancel the run.
	/// </summary>
	public class CommandFiringArgs : EventArgs
	{
		private Command command;
		private object selectedObject;
		private string parameters;
		private bool cancel = false;

		public CommandFiringArgs(Command command, object selectedObject, string parameters)
		{
			this.command = command;
			this.selectedObject = selectedObject;
			this.parameters = parameters;
		}

		/// <summary>
		/// The command about to run.
		/// </summary>
		public Command Command
		{
			get { return this.command; }
		}

		/// <summary>
		/// Element that the command is run on (the chart, a hit test result or a chart
		/// element), or null for the whole chart.
		/// </summary>
		public object SelectedObject
		{
			get { return this.selectedObject; }
		}

		/// <summary>
		/// Parameters of the run.
		/// </summary>
		public string Parameters
		{
			get { return this.parameters; }
		}

		/// <summary>
		/// Set to true to keep the command from running.
		/// </summary>
		public bool Cancel
		{
			get { return this.cancel; }
			set { this.cancel = value; }
		}
	}

	/// <summary>
	/// Arguments of the chart's CommandFired event, raised after a command has run.
	/// </summary>
	public class CommandFiredArgs : EventArgs
	{
		private Command command;
		private string parameters;
		private CommandResult result;

		public CommandFiredArgs(Command command, string parameters, CommandResult result)
		{
			this.command = command;
			this.parameters = parameters;
			this.result = result;
		}

		/// <summary>
		/// The command that ran.
		/// </summary>
		public Command Command
		{
			get { return this.command; }
		}

		/// <summary>
		/// Parameters of the run.
		/// </summary>
		public string Parameters
		{
			get { return this.parameters; }
		}

		/// <summary>
		/// Outcome of the run.
		/// </summary>
		public CommandResult Result
		{
			get { return this.result; }
		}
	}

	/// <summary>
	/// Arguments of the chart's view events.
	/// </summary>
	public class ViewEventArgs : EventArgs
	{
	}

	#endregion

	#region Commands waiting for a chart click

	/// <summary>
	/// A command that waits for a click on the chart: the click's hit test result becomes the
	/// element that the command runs on.
	/// </summary>
	internal class TagCommand
	{
		// The waiting command and the parameters of its run
		internal Command context;
		private string parameters;

		internal TagCommand(Command command, string parameters)
		{
			this.context = command;
			this.parameters = parameters;
		}

		/// <summary>
		/// Runs the command on the element that the chart click hit.
		/// </summary>
		internal void HandleChartMouseDown(HitTestResult hitTestResult)
		{
			this.context.Execute(hitTestResult, this.parameters);
		}
	}

	#endregion
}

namespace Dundas.Charting.WinControl.Commands
{
	/// <summary>
	/// An executor that draws its command's image itself instead of loading it from the
	/// library's images.
	/// </summary>
	internal interface ICommandSupplyImage
	{
		/// <summary>
		/// Image of the command.
		/// </summary>
		System.Drawing.Image GetImage();
	}

	/// <summary>
	/// An executor whose command acts where the user clicks on the chart: run without an
	/// element, the command waits for the click.
	/// </summary>
	internal interface ICommandNeedMouse
	{
	}
}
