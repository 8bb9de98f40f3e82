using System;
using System.Windows.Forms;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// The chart UI's services to its toolbar, context menu, commands and command elements.
	/// </summary>
	public partial class ChartUI
	{
		#region Service fields

		// Set while the chart is shown in a Windows Forms picker of the designer, where the
		// toolbar is not laid out
		internal bool isWindowsFormsPicker = false;

		// Toolbar whose button dropped the last command menu down; it is repainted when the
		// menu closes
		internal Control m_toolBar = null;

		// Formulas that the commands applied to the chart's series
		private SeriesFormulaRegistry seriesFormulaRegistry = null;

		#endregion

		#region Service properties

		/// <summary>
		/// Chart element that the context menu and the commands act on: the result of the
		/// last hit test.
		/// </summary>
		internal HitTestResult ActiveHotRegion
		{
			get { return this.hitTestResult; }
			set { this.hitTestResult = value; }
		}

		/// <summary>
		/// The element that the commands act on: with the chart's selection on, the hit test
		/// result of the element selected; else the result of the last hit test.
		/// </summary>
		internal HitTestResult SelectedObject
		{
			get
			{
				Chart chart = this.Chart as Chart;
				if(chart != null && chart.SelectionManager.EnableSelection)
				{
					chart.SelectionManager.CheckInvalidated();
					HitTestResult selected = chart.SelectionManager.SelectedContext.HitResult as HitTestResult;
					if(selected != null)
					{
						return selected;
					}
				}
				return this.hitTestResult;
			}
		}

		/// <summary>
		/// Formulas that the commands applied to the chart's series.
		/// </summary>
		internal SeriesFormulaRegistry SeriesFormulaRegistry
		{
			get
			{
				if(this.seriesFormulaRegistry == null)
				{
					this.seriesFormulaRegistry = new SeriesFormulaRegistry(this);
				}
				return this.seriesFormulaRegistry;
			}
		}

		/// <summary>
		/// The chart UI's popup menu, emptied for a new menu.
		/// </summary>
		internal ContextMenu chartContextMenu
		{
			get
			{
				this.DisposeContextMenuShortcutMenuItems();
				this.ContextMenuShortcut.MenuItems.Clear();
				return this.ContextMenuShortcut;
			}
		}

		/// <summary>
		/// Serializer of the chart.
		/// </summary>
		internal ChartSerializer Serializer
		{
			get { return (this.Chart is Chart) ? ((Chart)this.Chart).Serializer : null; }
		}

		/// <summary>
		/// True while one of the chart's commands runs.
		/// </summary>
		internal bool IsCommandExecutionMode
		{
			get
			{
				foreach(Command command in this.commandList)
				{
					if(command.inExecution)
					{
						return true;
					}
				}
				return false;
			}
		}

		#endregion

		#region Service methods

		/// <summary>
		/// Applies again the formulas of the series whose data changed since the last paint.
		/// </summary>
		internal void ReapplyChangedFormulas()
		{
			Chart chart = this.Chart as Chart;
			if(chart == null)
			{
				return;
			}
			// By index: copying the collection would redraw the chart and so paint it again
			for(int index = 0; index < chart.Series.Count; index++)
			{
				Series series = chart.Series[index];
				if(series.dataChanged)
				{
					series.dataChanged = false;
					this.ReaplyUIFormula(series);
				}
			}
		}

		/// <summary>
		/// Forgets the element that the last hit test found.
		/// </summary>
		internal void ResetActiveHotRegion()
		{
			this.hitTestResult = new HitTestResult();
		}

		/// <summary>
		/// Repaints the chart.
		/// </summary>
		internal void Invalidate()
		{
			if(this.Chart != null)
			{
				this.Chart.Invalidate();
			}
		}

		/// <summary>
		/// True while the chart is shown in a Windows Forms picker of the designer.
		/// </summary>
		internal bool IsWindowsFormsPicker()
		{
			return this.isWindowsFormsPicker;
		}

		/// <summary>
		/// Passes the message about an element added or removed while a command ran to the
		/// commands, the toolbar and the context menu, unless the element's collection holds
		/// its messages back.
		/// </summary>
		internal void SendCommandMessage(CommandMessage message, CommandElement element, bool disableMessages)
		{
			if(!disableMessages)
			{
				this.OnCommandMessage(message, element, this.hitTestResult);
			}
		}

		#endregion
	}
}
