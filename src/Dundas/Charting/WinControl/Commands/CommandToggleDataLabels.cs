namespace Dundas.Charting.WinControl.Commands
{
    /// <summary>
    /// Toggle display datapoint labels as values.
    /// </summary>
    internal class CommandToggleDataLabels : CommandExecutor
    {
        #region Constructor

        /// <summary>
        /// Constructor.
        /// </summary>
        internal CommandToggleDataLabels():
            base(ChartCommandType.ToggleDataLabels)
        {
        }
        #endregion // Constructor

        /// <summary>
        /// Sets proper values to Text and Description (if they are not already set).
        /// </summary>
        protected override void SetDefaultItems()
        {
            base.SetDefaultItems();
        }

        /// <summary>
        /// Return true.
        /// </summary>
        /// <returns>True.</returns>
        internal override bool IsSupportState()
        {
            return true;
        }

        /// <summary>
        /// Return whether datapoint labels are displayed as values.
        /// </summary>
        /// <param name="cmd">Command object.</param>
        /// <param name="context">Selected object.</param>
        /// <param name="parameters">Parameters.</param>
        /// <returns>True if all series show labels as values.</returns>
        internal override bool GetToggleState(Command cmd, object context, string parameters)
        {
            // On only when at least one series is in scope and all of them show labels as values;
            // with no series it is off.
            bool result = false;
            System.Collections.ArrayList arr = this.CreateMergeContext(cmd, context, parameters, ContextElementType.Series);
            if(arr.Count == 0)
            {
                arr = this.GetChartElements(cmd, ContextElementType.Series, false);
            }
            result = arr.Count > 0;
            foreach(ObjectInfo info in arr)
			{
			    result = result && info.Series.ShowLabelAsValue;
			}

			return result;
        }

        /// <summary>
        /// toggle display datapoint labels as values.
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

			System.Collections.ArrayList elementColl = this.CreateMergeContext(cmd, selectedObject, parameters, ContextElementType.Series);
			if(elementColl.Count == 0)
			{
				elementColl = this.GetChartElements(cmd, ContextElementType.Series, false);
			}

   			// Each series flips on its own, so with a mixed selection the states swap instead of
   			// becoming uniform.
   			foreach(ObjectInfo info in elementColl)
			{
			    info.Series.ShowLabelAsValue = !info.Series.ShowLabelAsValue;
			}

			return new CommandResult();
        }
    }
}
