/*
 * Keeps, for each chart series, a list of records linking it to the series produced from it by a
 * named formula, along with that formula's parameter string. A hashtable maps each parent series
 * to an ArrayList of FormulaInfo entries, and an empty list is created the first time a series is
 * looked up. Before most lookups, InspectChanges drops parents and formula series that are no
 * longer in the chart's Series collection, so callers see only links whose series are still
 * present. Formula names are stored and compared in lower case.
 */
using System;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Collections;
namespace Dundas.Charting.WinControl
{
	internal class SeriesFormulaRegistry
	{
		private ChartUI chartUI = null;
		/// <summary>
		/// Keys are parent Series objects and values are ArrayLists of FormulaInfo; entries are
		/// added on demand by GetFormulaInfoArray.
		/// </summary>
		private Hashtable seriesTable = new Hashtable();
		internal class FormulaInfo
		{
			internal Series ParentSeries = null;
			internal Series FormulaSeries = null;
			internal string FormulaName = string.Empty;
			internal string Parameters = string.Empty;
			internal FormulaInfo(Series parentSeries, Series formulaSeries, string formulaName, string parameters)
			{
				this.ParentSeries = parentSeries;
				this.FormulaSeries = formulaSeries;
				// Lookups also lower-case the requested name, so "SMA" and "sma" match the same
				// entry.
				this.FormulaName = formulaName.ToLower();
				this.Parameters = parameters;
			}
		}
		internal SeriesFormulaRegistry(ChartUI parent)
		{
			this.chartUI = parent;
		}
		/// <summary>
		/// When doInspect is true, stale entries are pruned first. An unknown series gets a new
		/// empty list stored in the table, so even a read registers the series.
		/// </summary>
		internal ArrayList GetFormulaInfoArray(Series series, bool doInspect)
		{
			if (doInspect)
			{
				InspectChanges(series);
			}
			if (seriesTable.ContainsKey(series))
			{
				return (ArrayList)seriesTable[series];
			}
			else
			{
				ArrayList formulas = new ArrayList();
				seriesTable.Add(series, formulas);
				return formulas;
			}
		}
		/// <summary>
		/// Adds nothing when a matching entry is found, so each parent holds at most one live entry
		/// per formula name.
		/// </summary>
		internal void AddFormulaInfo(Series series, Series newSeries, string formulaName, string parameters)
		{
			FormulaInfo formulaInfo = GetFormulaInfo(series, formulaName);
			if (formulaInfo == null)
			{
				ArrayList formulaList = GetFormulaInfoArray(series, true);
				formulaList.Add(new FormulaInfo(series, newSeries, formulaName, parameters));
			}
		}
		internal void DeleteFormulaInfo(Series series, string formulaName)
		{
			FormulaInfo formulaInfo = GetFormulaInfo(series, formulaName);
			if (formulaInfo != null)
			{
				ArrayList formulaList = GetFormulaInfoArray(series, true);
				formulaList.Remove(formulaInfo);
			}
		}
		internal FormulaInfo GetFormulaInfoNoInspect(Series series, string formulaName)
		{
			ArrayList formulaInfoArray = GetFormulaInfoArray(series, false);
			foreach (FormulaInfo info in formulaInfoArray)
			{
				if (info.FormulaName == formulaName.ToLower())
				{
					return info;
				}
			}
			return null;
		}
		internal FormulaInfo GetFormulaInfo(Series series, string formulaName)
		{
			ArrayList formulaInfoArray = GetFormulaInfoArray(series, true);
			foreach (FormulaInfo info in formulaInfoArray)
			{
				if (info.FormulaName == formulaName.ToLower())
				{
					// Only the first entry with a matching name is tested; if its formula series
					// is missing from the chart, null is returned without searching further.
					if (series.chart.Series.IndexOf(info.FormulaSeries) != -1)
					{
						return info;
					}
					else
					{
						return null;
					}
				}
			}
			return null;
		}
		/// <summary>
		/// The argument only supplies the chart; every entry in the table is checked. Removals are
		/// collected in separate lists because a Hashtable or ArrayList cannot be changed while it
		/// is being enumerated.
		/// </summary>
		private void InspectChanges(Series _series)
		{
			Chart parentChart = _series.chart;
			if (parentChart == null)
			{
				// Falls back to the Chart service when the series carries no chart reference.
				parentChart = _series.serviceContainer.GetService(typeof(Chart)) as Chart;
			}
			ArrayList formulaList = null;
			ArrayList removeList = new ArrayList();
			foreach (Series series in seriesTable.Keys)
			{
				if (!parentChart.Series.Contains(series))
				{
					removeList.Add(series);
					continue;
				}
				formulaList = (ArrayList)seriesTable[series];
				ArrayList removeFormulaList = new ArrayList();
				foreach (FormulaInfo info in formulaList)
				{
					if (!parentChart.Series.Contains(info.FormulaSeries))
					{
						removeFormulaList.Add(info);
					}
				}
				foreach (FormulaInfo info in removeFormulaList)
				{
					formulaList.Remove(info);
				}
			}
			foreach (Series series in removeList)
			{
				seriesTable.Remove(series);
			}
		}
		/// <summary>
		/// Uses the enum member's name as the formula name, which matches in any letter case.
		/// </summary>
		internal FormulaInfo GetFormulaInfo(Series series, ChartCommandType type)
		{
			return GetFormulaInfo(series, type.ToString());
		}
		internal Series GetParentSeries(Series formulaSeries)
		{
			Series returnVal = null;
			ArrayList formulaInfo = null;

			// Inspect all series changes.
			ICollection seriesList = seriesTable.Keys;
			// Keys are copied first because InspectChanges removes table entries, which would
			// break enumeration over Keys.
			Series[] seriesArray = new Series[seriesList.Count];
			seriesList.CopyTo(seriesArray, 0);
			for (int index = 0; index < seriesArray.Length; index++)
			{
				InspectChanges(seriesArray[index]);
			}


			// Returns the parent of the first entry whose formula series is this exact object, or
			// null if none matches.
			foreach (Series series in seriesTable.Keys)
			{
				formulaInfo = (ArrayList)seriesTable[series];
				foreach (FormulaInfo info in formulaInfo)
				{
					if (info.FormulaSeries == formulaSeries)
					{
						return info.ParentSeries;
					}
				}
			}

			return returnVal;

		}
		internal string GetFormulaParams(Series formulaSeries)
		{
			ArrayList formulaInfo = null;
			// Copied for the same reason: inspecting inside the loop may remove keys. An empty
			// string is returned when no entry matches.
			Series[] keyArray = new Series[seriesTable.Count];
			seriesTable.Keys.CopyTo(keyArray, 0);
			foreach (Series series in keyArray)
			{
				formulaInfo = GetFormulaInfoArray(series, true);
				foreach (FormulaInfo info in formulaInfo)
				{
					if (info.FormulaSeries == formulaSeries)
					{
						return info.Parameters;
					}
				}
			}
			return string.Empty;
		}
		internal bool IsPresentFormula(Series series, string formulaName)
		{
			return (this.GetFormulaInfo(series, formulaName) != null);
		}
	}
}
