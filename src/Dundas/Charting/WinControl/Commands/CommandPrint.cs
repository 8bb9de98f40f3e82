/*
 * Prints the chart through chart.Printing.Print, choosing its flag from an optional silent
 * parameter; print errors are shown in a message box instead of being returned.
 */
using System;
using System.Collections.Specialized;
using System.Windows.Forms;

namespace Dundas.Charting.WinControl.Commands
{
	/// <summary>
	/// Descendant of <see cref="CommandExecutor"/> offering printing functionality.
	/// </summary>
	internal class CommandPrint : CommandExecutor, ICommandChartReadOnly, ICommandUsePostBack
	{
		internal CommandPrint():this( ChartCommandType.Print )
		{
		}
		
		internal CommandPrint(	ChartCommandType type ):base( type )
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
			StringDictionary param = ParseParams( parameters );

			try
			{
				// Only silent=yes, in any letter case, passes false; a missing key reads as null
				// and, like any other value, leads to the default of true.
				if( param["silent"] != null && param["silent"].ToLower() == "yes" )
				{
					chart.Printing.Print( false );
				}
				else	// default
				{
					chart.Printing.Print( true );
				}					
			}
			catch( Exception ex )
			{
				// The failure is only shown to the user; the command still returns a successful
				// result.
				MessageBox.Show( ex.Message, "Dundas Chart for .Net", MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
			}

			return new CommandResult();
		}
		#endregion
	}
}
