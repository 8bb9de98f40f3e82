/*
 * Deletes selected series, titles, annotations and legends from the chart. GetEnableState needs
 * the base check to pass and every context element to be deletable. The chart must keep at least
 * one series, the main Legend cannot be removed, and a title needs a non-empty Titles collection.
 * Execute removes elements in list order and stops with a failure at the first one it cannot
 * remove. Removals made before that point stay in effect.
 */
#region Used Namespaces
using System.Collections;

using System.Windows.Forms;

#endregion
namespace Dundas.Charting.WinControl.Commands
{
	internal class CommandDelete : CommandExecutor
	{
		#region Constructor

		internal CommandDelete() : base(ChartCommandType.Delete)
		{}

		#endregion

		#region Function
		protected internal override 
			ContextElementType GetSupportedElements()
		{
			return ContextElementType.Series | 
				ContextElementType.Title |
				ContextElementType.Annotation |
				ContextElementType.Legend;
		}

		internal override bool IsSupportState()
		{
			return true;
		}

		internal override bool GetEnableState(Command cmd, object context, string parameters)
		{
			bool b =  base.GetEnableState (cmd, context, parameters);
			if(b)
			{
				ArrayList	ctxList = base.CreateMergeContext(cmd, context, parameters, ContextElementType.None);
				Chart chartControl = cmd.ChartUI.ChartObject;
				// An empty context disables the command; element types not handled in the switch
				// leave the flag unchanged.
				b = ctxList.Count > 0;
				foreach(ObjectInfo ctx in ctxList)
				{
					switch(ctx.ElementType)
					{
						case ContextElementType.Series:
							// Deleting must leave at least one series in the chart.
							b = b && chartControl.Series.Count > 1;
							break;
						case ContextElementType.Legend:
							b = b && ctx.Legend != chartControl.Legend;
							break;
						case ContextElementType.Title:
							b = b && chartControl.Titles.Count > 0;
							break;
				
					}
				}
			}
			return b;
		}

		internal override CommandResult Execute(Command cmd, object selectedObject, string parameters)
		{
			if(cmd.ChartUI == null)
				return new CommandResult(false, ChartUI.GetStringRes("CommandChartNotInitialized"));

			Chart chartControl = cmd.ChartUI.ChartObject;
			
			ArrayList ctxList = base.CreateMergeContext(cmd, selectedObject, parameters, ContextElementType.None);

			foreach(ObjectInfo ctx in ctxList)
			{
				if(ctx.IsAplicable(GetSupportedElements()))
				{
					if(ctx.Annotation != null)
					{
						chartControl.Cursor = chartControl.defaultCursor;
						chartControl.Annotations.Remove(ctx.Annotation);
						continue;
					}
					// With only one series this falls through; unless the element also holds a
					// removable legend or title, the command fails.
					if(ctx.Series != null && chartControl.Series.Count > 1)
					{
						chartControl.Series.Remove(ctx.Series);
						continue;
					}
					if(ctx.Legend != null)
					{
						if(ctx.Legend != chartControl.Legend)
						{
							chartControl.Legends.Remove(ctx.Legend);
							continue;
						}
					}
					if(ctx.Title != null)
					{
						if(chartControl.Titles.Count > 0)
						{
							((IList)chartControl.Titles).Remove(ctx.Title);
							continue;
						}
					}
					// Reached when an applicable element could not be removed; earlier removals in
					// the loop are not undone.
					return new CommandResult(false, "The object cannot be deleted");
				}
				else
				{
					return new CommandResult(false, "The object cannot be deleted");
				}
			}
			// Also returned for an empty context list, when nothing was deleted.
			return new CommandResult();
		}

		#endregion
	}
}
