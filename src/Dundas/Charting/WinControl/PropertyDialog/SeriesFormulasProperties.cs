using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Dundas.Charting.WinControl.PropertyDialog
{
	/// <summary>
	/// Property page of the formulas (financial indicators) that the chart's commands applied
	/// to a series: a checked item for each formula command of the chart, checked where the
	/// series has the formula. Checking an item applies the formula on Apply or OK, clearing
	/// it removes the formula's series.
	/// </summary>
	internal class SeriesFormulasProperties : System.Windows.Forms.UserControl, IPropertyPageControl
	{
		#region Fields

		/// <summary>
		/// Formula commands that the page offers; the series that they make are formula
		/// series, which the error bar page does not edit either.
		/// </summary>
		internal static readonly ChartCommandType[] SupportedCommands = new ChartCommandType[]
			{
				ChartCommandType.MovingAverage,
				ChartCommandType.ExponentialMovingAverage,
				ChartCommandType.TriangularMovingAverage,
				ChartCommandType.WeightedMovingAverage,
				ChartCommandType.Forecasting,
				ChartCommandType.TypicalPrice,
				ChartCommandType.MedianPrice,
				ChartCommandType.WeightedClose,
				ChartCommandType.Envelopes,
				ChartCommandType.BollingerBands
			};

		// Chart and the series whose formulas the page shows
		private Chart chart = null;
		private Series series = null;

		// Command of each item of the list, and whether the series had the formula
		private ArrayList itemCommands = new ArrayList();
		private ArrayList itemApplied = new ArrayList();

		private System.Windows.Forms.GroupBox groupBoxFormulas;
		private System.Windows.Forms.CheckedListBox checkedListBoxFormulas;

		#endregion

		#region Constructor

		/// <summary>
		/// Creates the page.
		/// </summary>
		public SeriesFormulasProperties()
		{
			this.groupBoxFormulas = new System.Windows.Forms.GroupBox();
			this.checkedListBoxFormulas = new System.Windows.Forms.CheckedListBox();
			this.groupBoxFormulas.SuspendLayout();
			this.SuspendLayout();

			this.checkedListBoxFormulas.CheckOnClick = true;
			this.checkedListBoxFormulas.Location = new Point(8, 20);
			this.checkedListBoxFormulas.Name = "checkedListBoxFormulas";
			this.checkedListBoxFormulas.Size = new Size(384, 244);

			this.groupBoxFormulas.Controls.Add(this.checkedListBoxFormulas);
			this.groupBoxFormulas.Location = new Point(0, 0);
			this.groupBoxFormulas.Name = "groupBoxFormulas";
			this.groupBoxFormulas.Size = new Size(400, 272);
			this.groupBoxFormulas.Text = "Formulas of the series";

			this.Controls.Add(this.groupBoxFormulas);
			this.Name = "SeriesFormulasProperties";
			this.Size = new Size(408, 288);
			this.groupBoxFormulas.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		#region IPropertyPageControl

		/// <summary>
		/// The page applies to a series of the context that no formula made, when the chart
		/// has one of the formula commands.
		/// </summary>
		/// <param name="chart">Chart of the context.</param>
		/// <param name="context">Elements that the dialog edits.</param>
		/// <returns>True when the page edits the context.</returns>
		public static bool IsContextSupported(Chart chart, object[] context)
		{
			foreach(object element in context)
			{
				if(element is Series)
				{
					if(chart.UI.SeriesFormulaRegistry.GetParentSeries((Series)element) != null)
					{
						return false;
					}
					foreach(ChartCommandType type in SupportedCommands)
					{
						if(chart.UI.Commands.FindCommand(type) != null)
						{
							return true;
						}
					}
					return false;
				}
			}
			return false;
		}

		/// <summary>
		/// Lists the chart's formula commands for the first series of the context, checked
		/// where the series has the formula.
		/// </summary>
		/// <param name="parentForm">Property dialog that holds the page.</param>
		/// <param name="chart">Chart of the context.</param>
		/// <param name="context">Elements that the dialog edits.</param>
		public void SetContext(PropertyDialogForm parentForm, Chart chart, object[] context)
		{
			this.chart = chart;
			this.series = null;
			foreach(object element in context)
			{
				if(element is Series)
				{
					this.series = (Series)element;
					break;
				}
			}

			this.checkedListBoxFormulas.Items.Clear();
			this.itemCommands.Clear();
			this.itemApplied.Clear();
			if(this.series == null)
			{
				return;
			}
			foreach(ChartCommandType type in SupportedCommands)
			{
				Command command = chart.UI.Commands.FindCommand(type);
				if(command != null)
				{
					bool applied = chart.UI.SeriesFormulaRegistry.IsPresentFormula(this.series, type.ToString());
					this.checkedListBoxFormulas.Items.Add(command.Text, applied);
					this.itemCommands.Add(command);
					this.itemApplied.Add(applied);
				}
			}
		}

		/// <summary>
		/// Applies the formulas checked since and removes the series of those cleared.
		/// </summary>
		public void ApplyChanges()
		{
			SeriesFormulaRegistry registry = (this.chart != null) ? this.chart.UI.SeriesFormulaRegistry : null;
			for(int index = 0; index < this.itemCommands.Count; index++)
			{
				Command command = (Command)this.itemCommands[index];
				bool check = this.checkedListBoxFormulas.GetItemChecked(index);
				if(check == (bool)this.itemApplied[index])
				{
					continue;
				}
				if(check)
				{
					command.Execute(this.series, string.Empty);
				}
				else
				{
					SeriesFormulaRegistry.FormulaInfo info = registry.GetFormulaInfo(this.series, command.CommandType);
					if(info != null)
					{
						this.chart.Series.Remove(info.FormulaSeries);
						registry.DeleteFormulaInfo(this.series, command.CommandType.ToString());
					}
				}
				this.itemApplied[index] = check;
			}
		}

		/// <summary>
		/// Puts the keyboard on the list when the page is selected.
		/// </summary>
		/// <param name="parentForm">Property dialog that holds the page.</param>
		public void PropertiesSelected(PropertyDialogForm parentForm)
		{
			this.checkedListBoxFormulas.Focus();
		}

		#endregion
	}
}
