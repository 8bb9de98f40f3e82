using System;
using System.Windows.Forms;

namespace Dundas.Charting.WinControl.Commands
{
	/// <summary>
	/// Descendant of <see cref="CommandExecutor"/> offering print preview functionality.
	/// </summary>
	internal class CommandPrintPreview : CommandPrint
	{
		/// <summary>
		/// Constructs CommandPrintPreview.
		/// </summary>
		internal CommandPrintPreview():base( ChartCommandType.PrintPreview )
		{
			
		}

		#region Overrides
        /// <summary>
        /// Executes command.
        /// </summary>
        /// <param name="cmd">Command initiator.</param>
        /// <param name="selectedObject">Command target.</param>
        /// <param name="parameters">Command parameters.</param>
        /// <returns>CommandResult instance.</returns>
        override internal CommandResult Execute(Command cmd, object selectedObject, string parameters)
        {
            if (cmd.ChartUI == null)
            {
                return new CommandResult(false, ChartUI.GetStringRes("CommandChartNotInitialized"));
            }
            Chart chart = cmd.ChartUI.ChartObject;
			try
			{
				// Like printing, preview failures go to a message box and the command still
				// reports success.
				chart.Printing.PrintPreview();
			}
			catch( Exception ex )
			{
				MessageBox.Show( ex.Message, "Dundas Chart for .Net", MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
			}

			return new CommandResult();
		}
		#endregion
	}
}
