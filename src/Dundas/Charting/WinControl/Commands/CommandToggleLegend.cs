namespace Dundas.Charting.WinControl.Commands
{
    /// <summary>
    /// Display or hide legend.
    /// </summary>
    internal class CommandToggleLegend : CommandExecutor
    {
        #region Constructor

        /// <summary>
        /// Constructor.
        /// </summary>
        internal CommandToggleLegend():
            base(ChartCommandType.ToggleLegend)
        {
        }
        #endregion // Constructor

        /// <summary>
        /// Return true.
        /// </summary>
        /// <returns>True.</returns>
        internal override bool IsSupportState()
        {
            return true;
        }

        /// <summary>
        /// Return whether the legends are displayed.
        /// </summary>
        /// <param name="cmd">Command object.</param>
        /// <param name="context">Selected object.</param>
        /// <param name="parameters">Parameters.</param>
        /// <returns>True if all legends are enabled.</returns>
        internal override bool GetToggleState(Command cmd, object context, string parameters)
        {
            // The toggle shows as on only if at least one legend is in scope and every one of them
            // is enabled; with no legends it shows as off.
            bool isEnabled = false;
            System.Collections.ArrayList arr = this.CreateMergeContext(cmd, context, parameters, ContextElementType.Legend);
            if(arr.Count == 0)
            {
                arr = this.GetChartElements(cmd, ContextElementType.Legend, false);
            }
            isEnabled = arr.Count > 0;
            foreach(ObjectInfo info in arr)
			{
			    isEnabled = isEnabled && info.Legend.Enabled;
			}

			return isEnabled;
        }

        /// <summary>
        /// Display or hide legend.
        /// </summary>
        /// <param name="cmd">Command object.</param>
        /// <param name="selectedObject">Selected object.</param>
        /// <param name="parameters">Parameters.</param>
        /// <returns>True if command executed successfully.</returns>
        internal override CommandResult Execute(Command cmd, object selectedObject, string parameters)
        {
			if(cmd.ChartUI == null) 
			{
				return new CommandResult(false, ChartUI.GetStringRes("CommandChartNotInitialized"));
			}
			Chart chartControl = cmd.ChartUI.ChartObject;

			System.Collections.ArrayList elementColl = this.CreateMergeContext(cmd, selectedObject, parameters, ContextElementType.Legend);

			if(elementColl.Count == 0)
			{
				elementColl = this.GetChartElements(cmd, ContextElementType.Legend, false);
			}
            
			// Each legend flips on its own, so with mixed states the enabled legends get hidden
			// and the hidden ones get shown, rather than all ending the same way.
			foreach(ObjectInfo info in elementColl)
			{
			    info.Legend.Enabled = !info.Legend.Enabled;
			}

			return new CommandResult();
        }
    }
}
