using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Dundas.Charting.WinControl.Commands;

namespace Dundas.Charting.WinControl
{
	#region Command manager

	/// <summary>
	/// Holds the executors of the chart's command types, which the commands run through.
	/// </summary>
	internal class CommandManager
	{
		// Chart UI of the executors
		private ChartUI chartUI;

		// Executors of the command types
		private ChartCommandCollection chartCommands;

		/// <summary>
		/// Makes an executor for each command type that the library runs.
		/// </summary>
		internal CommandManager(ChartUI chartUI)
		{
			this.chartUI = chartUI;
			this.chartCommands = new ChartCommandCollection(chartUI);
			this.chartCommands.Add(new CommandUserDefined());
			this.chartCommands.Add(new CommandSeparator());
			this.chartCommands.Add(new CommandSpacer());
			this.chartCommands.Add(new CommandToggleLegend());
			this.chartCommands.Add(new CommandToggleDataLabels());
			this.chartCommands.Add(new CommandProperties());
			foreach(ChartCommandType type in new ChartCommandType[] { ChartCommandType.ToggleMajorGridLines, ChartCommandType.ToggleMinorGridLines, ChartCommandType.ToggleInterlacedAxes, ChartCommandType.ToggleReverseAxes })
			{
				this.chartCommands.Add(new CommandAxes(type));
			}
			foreach(ChartCommandType type in new ChartCommandType[] { ChartCommandType.Toggle3DGroup, ChartCommandType.Toggle3D, ChartCommandType.Toggle3DClustered, ChartCommandType.Toggle3DRightAngle })
			{
				this.chartCommands.Add(new CommandToggle3D(type));
			}
			CommandFinancialIndicators indicators = new CommandFinancialIndicators(ChartCommandType.FinancialIndicatorsGroup);
			this.chartCommands.Add(indicators);
			foreach(ChartCommandType type in indicators.GetSubCommandTypes())
			{
				this.chartCommands.Add((type == ChartCommandType.ErrorBar) ? new CommandErrorBarFinancialIndicator() : new CommandFinancialIndicators(type));
			}
			foreach(ChartCommandType type in new ChartCommandType[] { ChartCommandType.AddAnnotationGroup, ChartCommandType.AddLineAnnotation, ChartCommandType.AddVerticalLineAnnotation, ChartCommandType.AddHorizontalLineAnnotation, ChartCommandType.AddTextAnnotation, ChartCommandType.AddRectangleAnnotation, ChartCommandType.AddEllipseAnnotation, ChartCommandType.AddArrowAnnotation, ChartCommandType.AddBorder3DAnnotation, ChartCommandType.AddCalloutAnnotation, ChartCommandType.AddPolylineAnnotation, ChartCommandType.AddPolygonAnnotation })
			{
				this.chartCommands.Add(new CommandAnnotation(type));
			}
			this.chartCommands.Add(new CommandAnnotationFrontBack(ChartCommandType.BringToFront));
			this.chartCommands.Add(new CommandAnnotationFrontBack(ChartCommandType.SendToBack));
			this.chartCommands.Add(new CommandCopy());
			this.chartCommands.Add(new CommandPaste());
			this.chartCommands.Add(new CommandDelete());
			this.chartCommands.Add(new CommandPrint());
			this.chartCommands.Add(new CommandPrintPreview());
			foreach(ChartCommandType type in new ChartCommandType[] { ChartCommandType.SaveGroup, ChartCommandType.SaveImage, ChartCommandType.SaveAppearance, ChartCommandType.SaveAll })
			{
				this.chartCommands.Add(new CommandSave(type));
			}
			foreach(ChartCommandType type in new ChartCommandType[] { ChartCommandType.LoadGroup, ChartCommandType.LoadAppearance, ChartCommandType.LoadAll, ChartCommandType.ResetAppearance })
			{
				this.chartCommands.Add(new CommandLoad(type));
			}
			// The chart type and palette groups and one command for each chart type and palette
			// of the command types
			foreach(ChartCommandType type in Enum.GetValues(typeof(ChartCommandType)))
			{
				if(type.ToString().StartsWith("SelectChart"))
				{
					this.chartCommands.Add(new CommandSelectChart(type));
				}
				else if(type.ToString().StartsWith("SelectPalette"))
				{
					this.chartCommands.Add(new CommandSelectPalette(type));
				}
			}
			foreach(ChartCommandType type in new ChartCommandType[] {
				ChartCommandType.Rotate3DGroup, ChartCommandType.RotateLeft, ChartCommandType.RotateRight, ChartCommandType.RotateUp, ChartCommandType.RotateDown,
				ChartCommandType.Modify3DPerspectiveGroup, ChartCommandType.Modify3DPerspectiveInc, ChartCommandType.Modify3DPerspectiveDec,
				ChartCommandType.Modify3DPointDepthGroup, ChartCommandType.Modify3DPointDepthInc, ChartCommandType.Modify3DPointDepthDec,
				ChartCommandType.Modify3DPointGapGroup, ChartCommandType.Modify3DPointGapInc, ChartCommandType.Modify3DPointGapDec })
			{
				this.chartCommands.Add(new CommandModify3D(type));
			}
		}

		/// <summary>
		/// Executors of the command types.
		/// </summary>
		internal ChartCommandCollection ChartCommands
		{
			get { return this.chartCommands; }
		}

		/// <summary>
		/// Executors of the sub-command types of a group type.
		/// </summary>
		internal List<CommandExecutor> GetCommands(ChartCommandType groupType)
		{
			List<CommandExecutor> result = new List<CommandExecutor>();
			CommandExecutor group = this.chartCommands[groupType];
			if(group != null)
			{
				foreach(ChartCommandType type in group.GetSubCommandTypes())
				{
					if(this.chartCommands[type] != null)
					{
						result.Add(this.chartCommands[type]);
					}
				}
			}
			return result;
		}
	}

	#endregion

	#region Executors collection

	/// <summary>
	/// The executors of the chart's command types, found by type.
	/// </summary>
	internal class ChartCommandCollection : CollectionBase
	{
		// Chart UI of the executors
		private ChartUI chartUI;

		// Set when hit testing passes over the regions that are not visible
		private bool ignoreTransparentObjects = false;

		internal ChartCommandCollection(ChartUI chartUI)
		{
			this.chartUI = chartUI;
		}

		/// <summary>
		/// Executor of the command type, or null.
		/// </summary>
		internal CommandExecutor this[ChartCommandType type]
		{
			get
			{
				foreach(CommandExecutor executor in this.List)
				{
					if(executor.Type == type)
					{
						return executor;
					}
				}
				return null;
			}
		}

		/// <summary>
		/// Indicates that a click on the chart passes over the regions that are not visible.
		/// </summary>
		internal bool IgnoreTransparentObjects
		{
			get { return this.ignoreTransparentObjects; }
			set { this.ignoreTransparentObjects = value; }
		}

		/// <summary>
		/// Adds an executor.
		/// </summary>
		internal void Add(CommandExecutor executor)
		{
			this.List.Add(executor);
		}

		/// <summary>
		/// Handles a mouse press on the chart after its hit test: a press on an annotation
		/// belongs to the annotation, so the chart's own handling of it is cancelled.
		/// </summary>
		internal void HandleMouseDown(object sender, MouseEventArgs e, ref bool cancelInternal)
		{
			if(this.chartUI.hitTestResult.ChartElementType == ChartElementType.Annotation)
			{
				cancelInternal = true;
			}
		}
	}

	#endregion

	#region UI formulas

	/// <summary>
	/// The formulas that commands applied to the chart's series: for a series and a formula
	/// command, the series that the formula made and the formula's parameters, from the series
	/// formula registry.
	/// </summary>
	internal class CommandUIManager
	{
		/// <summary>
		/// A formula that a command applied to a series.
		/// </summary>
		internal class UIFormulaLink
		{
			// Series that the formula made, and the formula's parameters
			internal Series series;
			internal string uiformula;
		}

		// Chart UI of the commands
		private ChartUI chartUI;

		internal CommandUIManager(ChartUI chartUI)
		{
			this.chartUI = chartUI;
		}

		/// <summary>
		/// The formula of the command type applied to the series, as the chart UI's series
		/// formula registry holds it: the series that the formula made and the parameters to
		/// apply it again with; null when the series has none.
		/// </summary>
		internal UIFormulaLink GetUIFormula(Series series, string commandType)
		{
			SeriesFormulaRegistry.FormulaInfo info = this.chartUI.SeriesFormulaRegistry.GetFormulaInfo(series, commandType);
			if(info == null)
			{
				return null;
			}
			UIFormulaLink link = new UIFormulaLink();
			link.series = info.FormulaSeries;
			link.uiformula = info.Parameters;
			return link;
		}
	}

	#endregion
}
