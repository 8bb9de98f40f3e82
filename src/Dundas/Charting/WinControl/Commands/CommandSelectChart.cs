/*
 * Switches the chart type of the selected series, with one command type per chart type plus a
 * group. The group is a table-popup container listing every ChartCommandType member whose name
 * begins with "SelectChart". Each other type derives its SeriesChartType from its own name at
 * construction. GetEnableState and Execute share one path: gather series from the context or from
 * the whole chart, drop series that have a formula parent, and run three checks. The checks ensure
 * that no area mixes axis orientations and that funnel, pyramid, radar and polar types get whole
 * areas. Execute then sets the type, renders the chart to a null stream to validate it, and puts
 * the old types back if rendering throws.
 */
namespace Dundas.Charting.WinControl.Commands
{
    using System;
    using System.Collections;
    using System.IO;
    using System.Text;

    /// <summary>
    /// Select chart type of the series.
    /// </summary>
    internal class CommandSelectChart: CommandExecutor
    {
        #region Constructor

        /// <summary>
        /// Constructor.
        /// </summary>
        internal CommandSelectChart():
            this(ChartCommandType.SelectChartGroup)
        {
        }

        /// <summary>
        /// Set from the command type by EvalChartTypeName when the executor is made.
        /// </summary>
        SeriesChartType chartType = SeriesChartType.Line;
        /// <summary>
        /// Holds the display form of the chart type name, with spaces between words; for example, a
        /// name "StackedBar" becomes "Stacked Bar". The group type uses "SelectChart".
        /// EvalChartTypeName fills it and SetDefaultItems uses it.
        /// </summary>
        string chartTypeName = string.Empty;
        

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="type">Command type.</param>
        internal CommandSelectChart(ChartCommandType type): base(type)
        {
            // This runs at construction, so chartType is ready before any enable check, execute or
            // image lookup. A command type whose name without "SelectChart" matches no
            // SeriesChartType makes Enum.Parse throw ArgumentException here.
            this.EvalChartTypeName();
        }
        #endregion // Constructor

        /// <summary>
        /// Return true.
        /// </summary>
        /// <returns>True.</returns>
        internal override bool IsSupportState()
        {
            return true;
        }

        /// <summary>
        /// Return interface type of the command.
        /// </summary>
        /// <returns>Interface type.</returns>
        protected internal override CommandInterfaceType GetCommandIType()
        {
            // The group is a container shown as a table popup (see GetCommandPopupStyle), and each
            // single type falls through to the base interface type.
            if(Type == ChartCommandType.SelectChartGroup)
            {
                return Dundas.Charting.WinControl.CommandInterfaceType.Container;
            }
            return base.GetCommandIType();
        }

        /// <summary>
        /// Return popup type of the command.
        /// </summary>
        /// <returns>Popup type.</returns>
        protected internal override CommandPopupStyle GetCommandPopupStyle()
        {
            if(Type == ChartCommandType.SelectChartGroup)
            {
                return CommandPopupStyle.Table;
            }
            return base.GetCommandPopupStyle();
        }

        /// <summary>
        /// Return sub commands.
        /// </summary>
        /// <returns>Sub commands.</returns>
        protected internal override ChartCommandType[] GetSubCommandTypes()
        {
            if(Type == ChartCommandType.SelectChartGroup)
            {
                ArrayList arr = new ArrayList();
                // Sub-commands are found by name: every member starting with "SelectChart" except
                // the group itself, in the order Enum.GetNames returns them. Adding such an enum
                // member therefore adds it to the table.
                string[] commandsName = Enum.GetNames(typeof(ChartCommandType));
                foreach(string cmdName in commandsName)
                {
                    if(cmdName.StartsWith("SelectChart") && cmdName.CompareTo("SelectChartGroup") != 0)
                    {
                        arr.Add(Enum.Parse(typeof(ChartCommandType), cmdName));
                    }
                }
                return (ChartCommandType[])arr.ToArray(typeof(ChartCommandType));
            }
            return base.GetSubCommandTypes();
        }

        /// <summary>
        /// Return whether the chart type can be selected.
        /// </summary>
        /// <param name="cmd">Command object.</param>
        /// <param name="context">Selected object.</param>
        /// <param name="parameters">Parameters.</param>
        /// <returns>True if the command is enabled.</returns>
        internal override bool GetEnableState(Command cmd, object context, string parameters)
        {
            // The group is always enabled. For single types the base check must pass first;
            // otherwise its false is returned.
            if(Type == ChartCommandType.SelectChartGroup)
            {
                return true;
            }
            bool result = base.GetEnableState(cmd, context, parameters);
            if(result)
            {
                // The targets are the series in the merged context, or all series when the context
                // yields none.
                ArrayList arr = this.CreateMergeContext(cmd, context, parameters, ContextElementType.Series);
                if(arr.Count == 0) 
                {
                    arr = this.GetChartElements(cmd, ContextElementType.Series, false);
                }
                if(arr.Count > 0)
                {
                    ArrayList series = new ArrayList();
                    foreach(ObjectInfo info in arr)
                    {
                        if(info.Series != null && !series.Contains(info.Series))
                        {
                            series.Add(info.Series);
                        }
                    }
                    // A single selected series that already has this chart type is enabled at
                    // once, before formula series are removed or any compatibility check runs.
                    if(series.Count == 1 && ((Series)series[0]).Type == this.chartType)
                    {
                        return true;
                    }
                    // Series that have a formula parent are removed from the list; if that leaves
                    // none, the command is disabled.
                    this.InspectFormulaSeries(cmd, series);
                    if(series.Count > 0)
                    {
                        // A chart type that the library holds no painter for tells no axes
                        // (the registry refuses it): it is not enabled, and running it is refused
                        try
                        {
                            // All three checks must pass: no area may mix switched and normal
                            // value axes, and funnel, pyramid, radar and polar need every series
                            // in each affected area to be selected.
                            if(!this.IsSwitchedAxes(series, cmd) && this.IsFunnelChartAlone(series, cmd) && this.IsRadarChartEnable(series, cmd))
                            {
                                return true;
                            }
                        }
                        catch(ArgumentException)
                        {
                        }
                        return false;
                    }
                    return false;
                        
                }
                // No series were found in either the context or the chart, so nothing blocks the
                // command and it is shown as enabled.
                return true;
            }
            return result;
        }

        /// <summary>
        /// This check applies only when cmd's type is Funnel or Pyramid; otherwise it returns true.
        /// For each distinct area named by a selected series, any series in that area outside the
        /// selection gives false, so selecting one of two series that share an area fails.
        /// </summary>
        private bool IsFunnelChartAlone(ArrayList seriesArray, Command cmd)
        {
            if(cmd.CommandType != ChartCommandType.SelectChartFunnel && cmd.CommandType != ChartCommandType.SelectChartPyramid)
            {
                return true;
            }
            ArrayList areas = new ArrayList();
            Chart chartControl = cmd.ChartUI.ChartObject;
            CommonElements common = cmd.ChartUI.Chart.common;
            
            foreach(Series series in seriesArray)
            {
                if(!areas.Contains(series.ChartArea))
                {
                    areas.Add(series.ChartArea);
                }
            }
            foreach(string area in areas)
            {
                foreach(string name in chartControl.ChartAreas[area].Series)
                {
                    Series areaSeries = chartControl.Series[name];
                    if(!seriesArray.Contains(areaSeries))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// For each area used by the selection, this builds one SwitchValueAxes flag per series.
        /// Selected series contribute the flag of this command's chart type, and every other series
        /// in the same area contributes the flag of its current type. Areas the selection does not
        /// touch are ignored. The method returns true when any area holds both true and false; for
        /// example, flags [true, false, false] give xNum 1 and yNum 2.
        /// </summary>
        private bool IsSwitchedAxes(ArrayList seriesArray, Command cmd)
        {
            Chart chartControl = cmd.ChartUI.ChartObject;
            CommonElements common = cmd.ChartUI.Chart.common;
            Hashtable hashAreas = new Hashtable();
            foreach(Series series in seriesArray)
            {
                if(!hashAreas.ContainsKey(series.ChartArea))
                {
                    hashAreas[series.ChartArea] = new ArrayList();
                }
                ((ArrayList)hashAreas[series.ChartArea]).Add(common.ChartTypeRegistry.GetChartType(this.chartType).SwitchValueAxes);
            }

            foreach(Series series in chartControl.Series)
            {
                if(!seriesArray.Contains(series) && hashAreas.ContainsKey(series.ChartArea))
                {
                    ((ArrayList)hashAreas[series.ChartArea]).Add(common.ChartTypeRegistry.GetChartType(series.ChartType).SwitchValueAxes);
                }
            }
            bool result = false;
            foreach(string area in hashAreas.Keys)
            {
                ArrayList switchedAxes = (ArrayList)hashAreas[area];
                int yNum = 0;
                int xNum = 0;
                foreach(bool sw in switchedAxes)
                {
                    if(sw)
                    {
                        xNum++;
                    }
                    else
                    {
                        yNum++;
                    }
                }
                if(xNum > 0 && yNum > 0)
                {
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// This check applies only to Radar and Polar commands. For each area used by the
        /// selection, the area's series count is lowered once per selected series. Any count left
        /// above zero means an unselected series shares the area, so the result is false; for
        /// example, 3 series with 2 selected leaves 1 and fails.
        /// </summary>
        private bool IsRadarChartEnable(ArrayList seriesArray, Command cmd)
        {
            Chart chartControl = cmd.ChartUI.ChartObject;
            if(cmd.CommandType != ChartCommandType.SelectChartRadar && cmd.CommandType != ChartCommandType.SelectChartPolar)
            {
                return true;
            }
            ArrayList areas = new ArrayList();
            foreach(Series series in seriesArray)
            {
                if(!areas.Contains(series.ChartArea))
                {
                    areas.Add(series.ChartArea);
                }
            }
            foreach(string area in areas)
            {
                int areaSeries = chartControl.ChartAreas[area].Series.Count;
                foreach(string name in chartControl.ChartAreas[area].Series)
                {
                    Series areaSeri = chartControl.Series[name];
                    if(seriesArray.Contains(areaSeri))
                    {
                        areaSeries--;
                    }
                }
                if(areaSeries > 0)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Removes in place every series for which the formula registry returns a parent, so the
        /// caller's list changes. Removal runs in a second loop because removing from an ArrayList
        /// during a foreach over it throws InvalidOperationException.
        /// </summary>
        private void InspectFormulaSeries(Command cmd, ArrayList seriesArray)
        {
            SeriesFormulaRegistry formInfo = cmd.ChartUI.SeriesFormulaRegistry;
            // find formula series
            ArrayList removeList = new ArrayList();
            foreach(Series series in seriesArray)
            {
                if(formInfo.GetParentSeries(series) != null)
                {
                    removeList.Add(series);
                }
            }
            // remove them from sarray
            for (int row = 0; row < removeList.Count; row++)
            {
                seriesArray.Remove(removeList[row]);
            }

        }
        /// <summary>
        /// Select chart type of the series.
        /// </summary>
        /// <param name="cmd">Command object.</param>
        /// <param name="selectedObject">Selected object.</param>
        /// <param name="parameters">Parameters.</param>
        /// <returns>True if command executed successfully.</returns>
        internal override CommandResult Execute(Command cmd, object selectedObject, string parameters)
        {
            // Any exception during gathering, checking or rollback becomes a failed result
            // carrying its message. An empty target list, after formula series are removed, ends
            // with the default result and changes nothing.
            CommandResult result;
            try
            {
                Chart chartControl = cmd.ChartUI.ChartObject;
                CommonElements common = cmd.ChartUI.Chart.common;
                SeriesFormulaRegistry formInfo = cmd.ChartUI.SeriesFormulaRegistry;
                ArrayList resultArr = new ArrayList();
                ArrayList arr = this.CreateMergeContext(cmd, selectedObject, parameters, ContextElementType.Series);
                if(arr.Count == 0)
                {
                    arr = this.GetChartElements(cmd, ContextElementType.Series, false);
                }

                foreach(ObjectInfo info in arr)
                {
                    if(info.Series != null && !resultArr.Contains(info.Series))
                    {
                        resultArr.Add(info.Series);
                    }
                }
                this.InspectFormulaSeries(cmd, resultArr);
                if(resultArr.Count > 0)
                {
                    
                    if(!this.IsSwitchedAxes(resultArr, cmd) && this.IsFunnelChartAlone(resultArr, cmd) && this.IsRadarChartEnable(resultArr, cmd))
                    {
                        // Original type names are stored in resultArr order so that the rollback
                        // can restore each series by position.
                        ArrayList chartTypeList = new ArrayList();
                        // validate chart type
                        try
                        {
                            foreach(Series series in resultArr)
                            {
                                // Auto values are reset before the type switch, and again on
                                // rollback.
                                series.ResetAutoValues();
                                chartTypeList.Add(series.ChartType);
                                series.ChartType = Series.GetChartTypeName(this.chartType);
                            }
                            {
                                // validate by saving image
                                Stream stream = Stream.Null;
                                // Rendering the whole chart to Stream.Null as a bitmap draws it
                                // without keeping any output. An exception thrown during drawing
                                // lands in the catch below.
                                chartControl.SaveAsImage(stream, ChartImageFormat.Bmp);
                            }
                        }
                        catch(Exception ex)
                        {
                            int i = 0;
                            foreach(Series series in resultArr)
                            {
                                series.ResetAutoValues();
                                chartTypeList.Add(series.ChartType);
                                // Each series gets back the type name stored at its own index;
                                // items appended in this loop sit after the originals, so they are
                                // not the ones read.
                                series.ChartType = (string)chartTypeList[i++];
                            }
                            // validate by saving image
                            Stream stream = Stream.Null;
                            // The restored chart is rendered again. If that throws, the outer
                            // catch returns its message instead of the first failure's message.
                            chartControl.SaveAsImage(stream, ChartImageFormat.Bmp);
                            return new CommandResult(false, ex.Message);
                        }
                    }
                    else
                    {
                        // The selection failed a compatibility check, so no series was changed.
                        return new CommandResult(false, ChartUI.GetStringRes("CommandSeriesIncompatible"));
                    }
                }
            }
            catch(Exception ex)
            {
                return new CommandResult(false, ex.Message);
            }
            return new CommandResult();
        }

        /// <summary>
        /// SelectChart command images are stored in embedded resources and need special preparing.
        /// </summary>
        /// <returns>Name of embedded resource.</returns>
        protected override string GetImageName()
        {
            if(this.type != ChartCommandType.SelectChartGroup)
            {
                // Builds a resource name of the form "<ChartUI
                // namespace>.SourceCode.Commands.ChartTypes::<type name>ChartType" for single
                // types, while the group uses the base image name.
                string name = string.Format("{0}.{1}::{2}ChartType",typeof(ChartUI).Namespace, "SourceCode.Commands.ChartTypes", Series.GetChartTypeName(this.chartType));
                return name;
            }
            return base.GetImageName();
        }

        private void EvalChartTypeName()
        {
            if(this.type != ChartCommandType.SelectChartGroup)
            {
                // Strips "SelectChart" from the command name and parses the rest
                // case-insensitively, so a type named SelectChartX yields the SeriesChartType
                // member X.
                this.chartType = (SeriesChartType)(Enum.Parse(typeof(SeriesChartType), this.type.ToString().Replace("SelectChart", ""), true));
                string value = Series.GetChartTypeName(this.chartType).Replace("ChartType","");
                StringBuilder builder = new StringBuilder();
                char[] chars = value.ToCharArray();
                foreach(char ch in chars)
                {
                    // A space goes before each upper-case letter except the first character, so
                    // "StackedBar" becomes "Stacked Bar".
                    if(char.IsUpper(ch) && builder.Length > 0) builder.Append(' ');
                    builder.Append(ch);
                }
                this.chartTypeName = builder.ToString();
            }
            else
            {
                this.chartTypeName = "SelectChart";
            }
        }

        /// <summary>
        /// Sets proper values to Text and Description (if they are not already set).
        /// </summary>
        protected override void SetDefaultItems()
        {
            // The name is recomputed before the base call so that it matches the current command
            // type.
            this.EvalChartTypeName();
            base.SetDefaultItems();
            if(this.type != ChartCommandType.SelectChartGroup)
            {
                string format;
                // Joins "Fast " back into "Fast", so a spaced "Fast Line" appears as "FastLine" in
                // the text and description.
                string fastType = this.chartTypeName.Replace("Fast ", "Fast");
                // Text and description are filled only when empty, so values already set are kept.
                // Empty ones get the resource format with the type name as {0}.
                if(this.text == string.Empty)
                {
                    format = ChartUI.GetStringRes("SelectChartDefault.Text");
                    this.text = string.Format(format, fastType);
                }
                if(this.description == string.Empty)
                {
                    format = ChartUI.GetStringRes("SelectChartDefault.Description");
                    this.description = string.Format(format, fastType);
                }
            }
        }
    }
}
