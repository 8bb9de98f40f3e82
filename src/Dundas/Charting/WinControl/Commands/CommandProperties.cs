using System;
using System.Collections;
using System.Windows.Forms;
using Dundas.Charting.WinControl.PropertyDialog;

namespace Dundas.Charting.WinControl.Commands
{
	/// <summary>
	/// Opens the property dialog on the chart element picked: the pages that edit the element
	/// show its values, and OK (or Apply) writes the changes to the chart.
	/// </summary>
	internal class CommandProperties : CommandExecutor
	{
		#region Constructor

		/// <summary>
		/// Executor of the Properties command.
		/// </summary>
		internal CommandProperties() : base(ChartCommandType.Properties)
		{
		}

		#endregion

		#region Methods

		/// <summary>
		/// Shows the property dialog, modal, on the element of the context (a chart element, an
		/// element info or hit test result holding one, or the chart, which stands for the
		/// element last clicked) and on the elements that the parameters name; on the whole
		/// chart when there is none. "DisabledPageIndexes=n" parameters leave pages out.
		/// </summary>
		/// <param name="cmd">Command object.</param>
		/// <param name="selectedObject">Selected object.</param>
		/// <param name="parameters">Parameters.</param>
		/// <returns>Result of the run.</returns>
		internal override CommandResult Execute(Command cmd, object selectedObject, string parameters)
		{
			CommandResult result = base.Execute(cmd, selectedObject, parameters);
			if(!result.IsSuccess)
			{
				return result;
			}
			ChartUI chartUI = cmd.ChartUI;
			Chart chart = chartUI.ChartObject;

			using(PropertyDialogForm form = new PropertyDialogForm())
			{
				form.SetParameters(parameters);
				form.SetContext(chart, this.GetDialogContext(cmd, selectedObject, parameters));
				chartUI.LocalizationManager.LocalizeChildDialogControls(form);
				form.ShowDialog(chart.FindForm());
			}
			return result;
		}

		/// <summary>
		/// The elements that the dialog edits, or null for the whole chart.
		/// </summary>
		private object[] GetDialogContext(Command cmd, object selectedObject, string parameters)
		{
			ArrayList infos = (selectedObject is ObjectInfo) ? new ArrayList(new object[] { selectedObject }) : this.CreateMergeContext(cmd, selectedObject, parameters, ContextElementType.None);
			ArrayList elements = new ArrayList();
			foreach(ObjectInfo info in infos)
			{
				object element = GetElement(info);
				if(element != null && !elements.Contains(element))
				{
					elements.Add(element);
				}
			}
			return (elements.Count > 0) ? elements.ToArray() : null;
		}

		/// <summary>
		/// The chart element that an element info stands for: its series, axis (of an axis
		/// label too), legend, title or chart area.
		/// </summary>
		private static object GetElement(ObjectInfo info)
		{
			switch(info.ElementType)
			{
				case ContextElementType.Series:
					return info.Series;
				case ContextElementType.Axis:
				case ContextElementType.AxisLabel:
					return info.GetAxis();
				case ContextElementType.Legend:
					return info.Legend;
				case ContextElementType.Title:
					return info.Title;
				case ContextElementType.ChartArea:
					return info.ChartArea;
			}
			return null;
		}

		#endregion
	}
}
