/*
 * Toggles one boolean axis setting (major grid, minor grid, reverse or interlaced), chosen by the
 * command type. The axis comes from the first merged context element. GetEnableState needs that
 * axis to exist, and GetToggleState reports its current value. Execute changes anything only after
 * the base Execute succeeds.
 */
#region Used Namespaces
using System.Collections;

using System.Windows.Forms;

#endregion
namespace Dundas.Charting.WinControl.Commands
{
	internal class CommandAxes : CommandExecutor
	{
		#region Constructor

		internal CommandAxes(ChartCommandType type) : base(type)
		{}

		#endregion

		#region Function
		protected internal override 
			ContextElementType GetSupportedElements()
		{
			return ContextElementType.Axis | 
				ContextElementType.AxisLabel;
		}

		internal override bool IsSupportState()
		{
			return true;
		}

		internal override bool GetEnableState(Command cmd, object context, string parameters)
		{
			ArrayList	ctxList = base.CreateMergeContext(cmd, context, parameters, 
				GetSupportedElements());

			ObjectInfo ctx = null;
			
			if(ctxList.Count > 0)
				ctx = (ObjectInfo)ctxList[0];

			// Disabled when the merged context is empty or its first element has no axis.
			return (ctx != null && ctx.GetAxis() != null);
		}

		internal override bool GetToggleState(Command cmd, object context, string parameters)
		{
			ArrayList	ctxList = base.CreateMergeContext(cmd, context, parameters, 
				GetSupportedElements());
			
			ObjectInfo ctx = null;

			if(ctxList.Count > 0)
				ctx = (ObjectInfo)ctxList[0];

			if(ctx != null && ctx.GetAxis() != null)
			{
				Axis	a = ctx.GetAxis();

				switch(this.type)
				{
					case ChartCommandType.ToggleMajorGridLines:
						return a.MajorGrid.Enabled;
					case ChartCommandType.ToggleMinorGridLines:
						return a.MinorGrid.Enabled;
					case ChartCommandType.ToggleReverseAxes:
						return a.Reverse;
					case ChartCommandType.ToggleInterlacedAxes:
						return a.Interlaced;
				}
			}

			// No axis, or a command type outside the four toggles, reads as unchecked.
			return false;
		}

		internal override CommandResult Execute(Command cmd, object selectedObject, string parameters)
		{
			// A failed base result is returned unchanged, and no axis is touched.
			CommandResult ret = base.Execute(cmd, selectedObject, parameters);
			if(ret.IsSuccess)
			{
				ArrayList	ctxList = base.CreateMergeContext(cmd, selectedObject, parameters, 
					GetSupportedElements());
			
				ObjectInfo ctx = null;

				if(ctxList.Count > 0)
					ctx = (ObjectInfo)ctxList[0];

				// Beyond having an axis, the element must also pass IsAplicable for axis or
				// axis-label types; otherwise the result becomes a CommandIncorrectContext
				// failure.
				if(ctx != null && ctx.GetAxis() != null && ctx.IsAplicable(GetSupportedElements()))
				{
					Axis	axis = ctx.GetAxis();

					// Each call inverts the current value, so two runs restore it; for example,
					// Reverse goes false, then true, then false.
					switch(this.type)
					{
						case ChartCommandType.ToggleMajorGridLines:
							axis.MajorGrid.Enabled = !axis.MajorGrid.Enabled;
							break;
						case ChartCommandType.ToggleMinorGridLines:
							axis.MinorGrid.Enabled = !axis.MinorGrid.Enabled;
							break;
						case ChartCommandType.ToggleReverseAxes:
							axis.Reverse = !axis.Reverse;
							break;
						case ChartCommandType.ToggleInterlacedAxes:
							axis.Interlaced = !axis.Interlaced;
							break;
					}

				}
				else
				{
					ret = new CommandResult(
						false, 
						ChartUI.GetStringRes("CommandIncorrectContext",cmd.Text)
						);
					
				}
			}
			return ret;
		}
		#endregion
	}
}
