#region Used Namespaces
using System;
using System.Collections;

using System.Windows.Forms;

#endregion
namespace Dundas.Charting.WinControl.Commands
{
	internal class CommandAnnotationFrontBack :CommandExecutor
	{
		#region Constructor

		internal CommandAnnotationFrontBack(ChartCommandType type) : base(type)
		{}

		#endregion

		#region Function
		/// <summary>
		/// Series and annotations are the only elements whose drawing order this command changes.
		/// </summary>
		protected internal override 
			ContextElementType GetSupportedElements()
		{
			return ContextElementType.Series | 
				ContextElementType.Annotation;
		}

		internal override bool IsSupportState()
		{
			return true;
		}

		internal override bool GetEnableState(Command cmd, object context, string parameters)
		{
			if(context == null && parameters == string.Empty)
				return false;

			ArrayList	elements = base.CreateMergeContext(cmd,context, parameters, GetSupportedElements());
			
			if(elements.Count > 0)
			{
				ObjectInfo	ctx = (ObjectInfo)elements[0];

				// For a series, the command is enabled only when the series can still move in that
				// direction within its chart area, e.g. BringToFront is disabled for the last of
				// three series.
				if(ctx.Series != null)
				{
					// Get series parent chart area
					ChartArea area = cmd.ChartUI.Chart.ChartAreas[ctx.Series.ChartArea];
					
					// Only if there are more then one series inside area
					if(area.Series.Count > 1)
					{
						// If this is the bring to front command
						if(cmd.CommandType == ChartCommandType.BringToFront)
						{
							// Check selected series index
							return area.Series.IndexOf(ctx.Series.Name) < (area.Series.Count - 1);
						}
						// If this is the send to back command
						else if(cmd.CommandType == ChartCommandType.SendToBack)
						{
							// Check selected series index
							return area.Series.IndexOf(ctx.Series.Name) > 0;
						}

					}
				}
				else if(ctx.Annotation != null)
				{
					// Any annotation can be reordered as long as there are at least two.
					return cmd.ChartUI.Chart.Annotations.Count > 1;
				}

			}
			return false;

		}

		internal override CommandResult Execute(Command cmd, object selectedObject, string parameters)
		{
			if(cmd.ChartUI == null)
				return new CommandResult(false, ChartUI.GetStringRes("CommandChartNotInitialized"));

			Chart chartControl = cmd.ChartUI.ChartObject;
			
			ArrayList	ctxList = base.CreateMergeContext(cmd, selectedObject, parameters, 
				GetSupportedElements());
			ObjectInfo ctx = null;

			if(ctxList.Count > 0)
				ctx = (ObjectInfo)ctxList[0];
			else
				return new CommandResult();

			// Selected object is an annotation or contains annotation
			if(ctx.Annotation != null)
			{
				if(this.type == ChartCommandType.BringToFront)
				{
					ctx.Annotation.BringToFront();
				}
				else
				{
					ctx.Annotation.SendToBack();
				}
			}
				// Selected object is a series or contains series
			else if(ctx.Series != null)
			{
				// Get index of the series in the series collection
				int index = chartControl.Series.IndexOf(ctx.Series);
				
				// If this is the bring to front command
				if(type == ChartCommandType.BringToFront && (index < (chartControl.Series.Count - 1)))
				{
					// The series is removed before it is added again, so it is never in the
					// collection twice.
					chartControl.Series.RemoveAt(index);
					chartControl.Series.Add(ctx.Series);
				}
					// If this is the send to back command
				else if(type == ChartCommandType.SendToBack && index > 0)
				{
					chartControl.Series.RemoveAt(index);
					chartControl.Series.Insert(0,ctx.Series);
				}
			}
			return new CommandResult();
		}
		#endregion
	}
}
