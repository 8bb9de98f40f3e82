/*
 * Turns 3D rendering, clustered 3D and right-angle axes on and off for chart areas, and reports
 * whether each of these commands is enabled and checked. Target areas come from CreateMergeContext
 * for the selected or clicked objects; GetEnableState and GetToggleState fall back to the first
 * chart area when there is neither a context nor parameters, and Execute falls back to the areas
 * from GetChartElements. Toggle3DGroup appears as a mixed item holding the three single toggles.
 */
using System;
using System.Collections;

namespace Dundas.Charting.WinControl.Commands
{
	/// <summary>
	/// Descendant of <see cref="CommandExecutor"/> offering change of 3D rendering style of chart
	/// or selected series - e.g. right-angle axes, clustered rendering, etc.
	/// </summary>
	internal class CommandToggle3D:CommandExecutor
	{
		#region Constuctor.
		/// <summary>
		///	Constructs CommandToggle3D.
		/// </summary>
		/// <param name="type">ChartCommandType instance.</param>
		internal CommandToggle3D(ChartCommandType type) : base( type )
		{
		}
		#endregion

		#region Overriden Functions
		#region Helper Methods

		/// <summary>
		/// Gets sub command types.
		/// </summary>
		/// <returns>ChartCommandType array.</returns>
        protected internal override ChartCommandType[] GetSubCommandTypes()
		{
			// The group lists the three toggles as its sub-commands; single types keep the base
			// list.
			if(this.type == ChartCommandType.Toggle3DGroup)
			{
				return new ChartCommandType[]
				{
					ChartCommandType.Toggle3D,
					ChartCommandType.Toggle3DClustered,
					ChartCommandType.Toggle3DRightAngle
				};
			}
			else
			{
				return base.GetSubCommandTypes();
			}
		}
		/// <summary>
		/// Gets command type.
		/// </summary>
		/// <returns>CommandInterfaceType instance.</returns>
        protected internal override CommandInterfaceType GetCommandIType()
		{
			ChartCommandType type = this.Type;
			switch( type )
			{
				case ChartCommandType.Toggle3DGroup:
					// The group is a mixed item, while single toggles keep the base interface
					// type.
					return CommandInterfaceType.Mixed;
				default:
					return base.GetCommandIType();
			}
		}
		#endregion

		#region Overrides
        /// <summary>
        /// Gets whether the command supports toggle state.
        /// </summary>
        /// <returns>True if supports.</returns>
		override internal bool IsSupportState()
		{
			// Every type here reports a toggle state, which GetToggleState supplies.
			return true;
		}


        /// <summary>
        /// Gets whether the command is enabled.
        /// </summary>
        /// <param name="cmd">Command initiator.</param>
        /// <param name="context">Context.</param>
        /// <param name="parameters">Command parameters.</param>
        /// <returns>True if enabled.</returns>
		override internal bool GetEnableState(Command cmd, object context, string parameters)
		{
			// Without a context or parameters, the first chart area alone decides the state.
			if( context == null && parameters == string.Empty )
			{
				Chart chart		= cmd.ChartUI.ChartObject;

				ChartCommandType type = this.type;
				switch( type )
				{
					case ChartCommandType.Toggle3DGroup:
						return true;
					case ChartCommandType.Toggle3D:
						return chart.ChartAreas.Count != 0;
					case ChartCommandType.Toggle3DClustered:
						// Clustered and right-angle are enabled only while the first area already
						// has 3D on; with no areas they are disabled.
						return chart.ChartAreas.Count > 0 ? chart.ChartAreas[0].Area3DStyle.Enable3D : false;
					case ChartCommandType.Toggle3DRightAngle:
						return chart.ChartAreas.Count > 0 ? chart.ChartAreas[0].Area3DStyle.Enable3D : false;
					default:
						return true;
				}
			}
			else
			{
				ArrayList list	= CreateMergeContext( cmd, context, parameters, ContextElementType.ChartArea );
				Chart chart		= cmd.ChartUI.ChartObject;

				// True only when the merged context holds at least one chart area, so an empty
				// list disables the three single toggles.
				bool enableState			= list.Count > 0;

				ChartCommandType type = this.type;
				switch( type )
				{
					case ChartCommandType.Toggle3DGroup:
						return true;
					case ChartCommandType.Toggle3D:
						return enableState;
					case ChartCommandType.Toggle3DClustered:
						foreach(ObjectInfo info in list)
						{
							// Requires 3D on in every listed area; with area A on and area B off
							// the result is false.
							enableState = enableState && info.ChartArea.Area3DStyle.Enable3D;
						}
						return enableState;
					case ChartCommandType.Toggle3DRightAngle:
						foreach(ObjectInfo info in list)
						{
							enableState = enableState && info.ChartArea.Area3DStyle.Enable3D;
						}
						return enableState;
					default:
						return list.Count > 0;
				}
			}
		}

        /// <summary>
        /// Gets state the toggle command.
        /// </summary>
        /// <param name="cmd">Command initiator.</param>
        /// <param name="context">Context.</param>
        /// <param name="parameters">Command parameters.</param>
        /// <returns>True if toggled.</returns>
		override internal bool GetToggleState(Command cmd, object context, string parameters)
		{
			if( context == null && parameters == string.Empty )
			{
				Chart chart		= cmd.ChartUI.ChartObject;
			
				ChartCommandType type = this.type;
				switch( type )
				{
					case ChartCommandType.Toggle3DGroup:
						return false;
					case ChartCommandType.Toggle3D:
						// With no chart areas every single toggle reads as unchecked.
						return chart.ChartAreas.Count > 0 ? chart.ChartAreas[0].Area3DStyle.Enable3D : false;
					case ChartCommandType.Toggle3DClustered:
						return chart.ChartAreas.Count > 0 ? chart.ChartAreas[0].Area3DStyle.Clustered : false; 
					case ChartCommandType.Toggle3DRightAngle:
						return chart.ChartAreas.Count > 0 ? chart.ChartAreas[0].Area3DStyle.RightAngleAxes : false;
					default:
						return true;
				}
			}
			else
			{
				ArrayList list	= CreateMergeContext( cmd, context, parameters, ContextElementType.ChartArea );
				Chart chart		= cmd.ChartUI.ChartObject;

				// Starts true and is ANDed across the listed areas, so a command is checked only
				// when all of them have the flag set, and an empty list reads as checked.
				bool switchState			= true;

				ChartCommandType type = this.type;
				switch( type )
				{
					case ChartCommandType.Toggle3DGroup:
						// The group itself never shows as checked.
						return false;
					case ChartCommandType.Toggle3D:
						foreach(ObjectInfo info in list)
						{
							switchState = switchState && info.ChartArea.Area3DStyle.Enable3D;
						}
						return switchState;
					case ChartCommandType.Toggle3DClustered:
						foreach(ObjectInfo info in list)
						{
							switchState = switchState && info.ChartArea.Area3DStyle.Clustered;
						}
						return switchState;
					case ChartCommandType.Toggle3DRightAngle:
						foreach(ObjectInfo info in list)
						{
							switchState = switchState && info.ChartArea.Area3DStyle.RightAngleAxes;
						}
						return switchState;
					default:
						return switchState;
				}
			}
		}

        /// <summary>
        /// Executes command.
        /// </summary>
        /// <param name="cmd">Command initiator.</param>
        /// <param name="selectedObject">Command target.</param>
        /// <param name="parameters">Command parameters.</param>
        /// <returns>CommandResult instance.</returns>
        override internal CommandResult Execute(Command cmd, object selectedObject, string parameters)
		{
			ArrayList list = CreateMergeContext( cmd, selectedObject, parameters, ContextElementType.ChartArea );

			// With nothing selected or clicked, the command acts on the chart areas returned by
			// GetChartElements instead.
			if( list.Count == 0 ) // no selected or clicked objects
			{
				list = GetChartElements( cmd, ContextElementType.ChartArea, false );
			}

			ChartArea chartArea;
			// Each area flips its own flag rather than all being set to one value: with A on and B
			// off, Toggle3D leaves A off and B on.
			foreach(ObjectInfo info in list)
			{
				chartArea = info.ChartArea;
				// Entries without a chart area are skipped.
				if( chartArea != null )
				{
					switch(this.type)
					{
						// The group button toggles 3D itself, the same as Toggle3D.
						case ChartCommandType.Toggle3DGroup:
						case ChartCommandType.Toggle3D:
							chartArea.Area3DStyle.Enable3D = !chartArea.Area3DStyle.Enable3D;
							break;
						case ChartCommandType.Toggle3DClustered:
							chartArea.Area3DStyle.Clustered = !chartArea.Area3DStyle.Clustered;
							break;
						case ChartCommandType.Toggle3DRightAngle:
							chartArea.Area3DStyle.RightAngleAxes = !chartArea.Area3DStyle.RightAngleAxes;
							break;
						default:
							break;
					}
				}
			}

			// Always reports success, even when no area was changed.
			return new CommandResult();
		}
		#endregion
		#endregion
	}
}
