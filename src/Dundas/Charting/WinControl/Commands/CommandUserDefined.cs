namespace Dundas.Charting.WinControl.Commands
{
	/// <summary>
	/// Represents a user push button command.
	/// </summary>
	internal class CommandUserDefined:CommandExecutor
	{
		#region CommandUserDefined.

		/// <summary>
        /// CommandUserDefined contructor
		/// </summary>
		internal CommandUserDefined() : base( ChartCommandType.UserDefined )
		{
		}

		#endregion

		#region Helper Methods

		/// <summary>
		/// Gets the type of the command.
		/// </summary>
		/// <returns></returns>
        protected internal override CommandInterfaceType GetCommandIType()
		{			
			// Mixed interface type; what Mixed means for the toolbar or menu is decided by the
			// callers of this method.
			return CommandInterfaceType.Mixed;
		}
		#endregion
	}
}
