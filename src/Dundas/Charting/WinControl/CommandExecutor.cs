using System;
using System.Collections;
using System.Collections.Specialized;
using System.Reflection;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// Runs the commands of one command type: it tells the command's default text, image,
	/// sub-commands and the elements it applies to, whether the command is enabled and
	/// toggled in a context, and carries the command out. The executors of the chart's command
	/// types derive from it.
	/// </summary>
	internal class CommandExecutor
	{
		#region Fields

		// Command type that the executor runs
		internal ChartCommandType type;

		// Default text and description of the command; empty until SetDefaultItems fills them
		protected string text = string.Empty;
		protected string description = string.Empty;

		// Set once SetDefaultItems has run
		private bool defaultItemsSet = false;

		// Name of the resources that hold the command images
		internal static readonly string ImagesResourceName = typeof(ChartUI).Namespace + ".SourceCode.Commands.Images";

		#endregion

		#region Constructor

		/// <summary>
		/// Executor of the command type.
		/// </summary>
		internal CommandExecutor(ChartCommandType type)
		{
			this.type = type;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Command type that the executor runs.
		/// </summary>
		internal ChartCommandType Type
		{
			get { return this.type; }
		}

		/// <summary>
		/// Default text of the command.
		/// </summary>
		internal string Text
		{
			get
			{
				this.EnsureDefaultItems();
				return this.text;
			}
		}

		/// <summary>
		/// Default description (tooltip) of the command.
		/// </summary>
		internal string Description
		{
			get
			{
				this.EnsureDefaultItems();
				return this.description;
			}
		}

		/// <summary>
		/// Name of the command's default image.
		/// </summary>
		internal string ImageName
		{
			get { return this.GetImageName(); }
		}

		#endregion

		#region Methods to override

		/// <summary>
		/// How the command shows: a container when it has sub-commands, a plain command
		/// otherwise.
		/// </summary>
		protected internal virtual CommandInterfaceType GetCommandIType()
		{
			return (this.GetSubCommandTypes().Length > 0) ? CommandInterfaceType.Container : CommandInterfaceType.Simple;
		}

		/// <summary>
		/// How the sub-commands pop up.
		/// </summary>
		protected internal virtual CommandPopupStyle GetCommandPopupStyle()
		{
			return CommandPopupStyle.Menu;
		}

		/// <summary>
		/// Types of the sub-commands; none by default.
		/// </summary>
		protected internal virtual ChartCommandType[] GetSubCommandTypes()
		{
			return new ChartCommandType[0];
		}

		/// <summary>
		/// Kinds of chart elements that the command applies to; any by default.
		/// </summary>
		protected internal virtual ContextElementType GetSupportedElements()
		{
			return ContextElementType.Any;
		}

		/// <summary>
		/// Name of the command's image, "resources::entry" in the library's command images:
		/// the entry of the command type when the library has one, else empty.
		/// </summary>
		protected virtual string GetImageName()
		{
			string entry = this.type.ToString();
			if(typeof(CommandExecutor).Assembly.GetManifestResourceInfo(ImagesResourceName + "." + entry + ".png") == null)
			{
				return string.Empty;
			}
			return ImagesResourceName + "::" + entry;
		}

		/// <summary>
		/// Fills the text and description that are not set yet from the chart UI strings
		/// "Type.Text" and "Type.Description".
		/// </summary>
		protected virtual void SetDefaultItems()
		{
			if(this.text == string.Empty)
			{
				this.text = ChartUI.GetStringRes(this.type.ToString() + ".Text");
			}
			if(this.description == string.Empty)
			{
				this.description = ChartUI.GetStringRes(this.type.ToString() + ".Description");
			}
		}

		/// <summary>
		/// True when the command has a toggled (checked) state.
		/// </summary>
		internal virtual bool IsSupportState()
		{
			return false;
		}

		/// <summary>
		/// Whether the command can run in the context: a command for any element needs only a
		/// chart; the others need an element of their kinds in the context.
		/// </summary>
		internal virtual bool GetEnableState(Command cmd, object context, string parameters)
		{
			if(cmd.ChartUI == null)
			{
				return false;
			}
			ContextElementType supported = this.GetSupportedElements();
			if(supported == ContextElementType.Any)
			{
				return true;
			}
			return this.CreateMergeContext(cmd, context, parameters, supported).Count > 0;
		}

		/// <summary>
		/// Toggled state of the command in the context; a command without state is never
		/// toggled.
		/// </summary>
		internal virtual bool GetToggleState(Command cmd, object context, string parameters)
		{
			return false;
		}

		/// <summary>
		/// Runs the command. The base checks that the command is in a chart and enabled in
		/// the context; derived executors do the work after it.
		/// </summary>
		internal virtual CommandResult Execute(Command cmd, object selectedObject, string parameters)
		{
			if(cmd.ChartUI == null)
			{
				return new CommandResult(false, ChartUI.GetStringRes("CommandChartNotInitialized"));
			}
			if(!this.GetEnableState(cmd, selectedObject, parameters))
			{
				return new CommandResult(false, ChartUI.GetStringRes("CommandIncorrectContext", cmd.Text));
			}
			return new CommandResult();
		}

		#endregion

		#region Context

		/// <summary>
		/// The chart elements that the command acts on: the element of the context (a hit
		/// test result, a chart element, or the chart, which stands for the element last
		/// clicked) and the elements that the parameters name ("ChartArea=", "Series=",
		/// "Legend=", "Title=", "Axis=X|Y|X2|Y2"). Only the elements that hold an element of
		/// the asked kinds are kept; None keeps them all.
		/// </summary>
		internal ArrayList CreateMergeContext(Command cmd, object context, string parameters, ContextElementType elementType)
		{
			ArrayList result = new ArrayList();
			ChartUI chartUI = cmd.ChartUI;
			if(chartUI == null)
			{
				return result;
			}
			Chart chart = chartUI.ChartObject;
			if(context is ChartPicture)
			{
				context = chartUI.SelectedObject;
			}
			if(context != null)
			{
				this.AddContext(result, ObjectInfo.Get(context, chart), elementType);
			}
			this.AddContext(result, GetParametersContext(ParseParams(parameters), chart), elementType);
			return result;
		}

		/// <summary>
		/// Adds the element to the context when it holds an element of the asked kinds.
		/// </summary>
		private void AddContext(ArrayList result, ObjectInfo info, ContextElementType elementType)
		{
			if(info != null && info.ElementType != ContextElementType.None && (elementType == ContextElementType.None || info.IsAplicable(elementType)))
			{
				result.Add(info);
			}
		}

		/// <summary>
		/// The element that the parameters name, or null when they name none. An axis is
		/// taken from the named chart area, or from the first one.
		/// </summary>
		private static ObjectInfo GetParametersContext(StringDictionary parameters, Chart chart)
		{
			if(parameters["axis"] != null)
			{
				ChartArea area = (parameters["chartarea"] != null) ? chart.ChartAreas[parameters["chartarea"]] : (chart.ChartAreas.Count > 0 ? chart.ChartAreas[0] : null);
				if(area == null)
				{
					return null;
				}
				AxisName axisName = (AxisName)Enum.Parse(typeof(AxisName), parameters["axis"], true);
				return ObjectInfo.Get(area.GetAxis(axisName, (axisName == AxisName.X || axisName == AxisName.Y) ? AxisType.Primary : AxisType.Secondary, string.Empty), chart);
			}
			if(parameters["series"] != null)
			{
				return ObjectInfo.Get(chart.Series[parameters["series"]], chart);
			}
			if(parameters["chartarea"] != null)
			{
				return ObjectInfo.Get(chart.ChartAreas[parameters["chartarea"]], chart);
			}
			if(parameters["legend"] != null)
			{
				return ObjectInfo.Get(chart.Legends[parameters["legend"]], chart);
			}
			if(parameters["title"] != null)
			{
				return ObjectInfo.Get(chart.Titles[parameters["title"]], chart);
			}
			return null;
		}

		/// <summary>
		/// Elements of the chart of the kind: all of them, or only the element last clicked
		/// when it is of that kind.
		/// </summary>
		internal ArrayList GetChartElements(Command cmd, ContextElementType elementType, bool selectedOnly)
		{
			ArrayList result = new ArrayList();
			ChartUI chartUI = cmd.ChartUI;
			if(chartUI == null)
			{
				return result;
			}
			Chart chart = chartUI.ChartObject;
			if(selectedOnly)
			{
				this.AddContext(result, ObjectInfo.Get(chartUI.SelectedObject, chart), elementType);
				return result;
			}
			ArrayList elements = new ArrayList();
			if((elementType & ContextElementType.ChartArea) != 0)
			{
				elements.AddRange(chart.ChartAreas);
			}
			if((elementType & ContextElementType.Series) != 0)
			{
				elements.AddRange(chart.Series);
			}
			if((elementType & ContextElementType.Legend) != 0)
			{
				elements.AddRange(chart.Legends);
			}
			if((elementType & ContextElementType.Title) != 0)
			{
				elements.AddRange(chart.Titles);
			}
			if((elementType & ContextElementType.Axis) != 0)
			{
				foreach(ChartArea area in chart.ChartAreas)
				{
					elements.AddRange(new Axis[] { area.AxisX, area.AxisY, area.AxisX2, area.AxisY2 });
				}
			}
			foreach(object element in elements)
			{
				result.Add(ObjectInfo.Get(element, chart));
			}
			return result;
		}

		/// <summary>
		/// Parses command parameters "name=value, name=value" (a comma inside a value is
		/// written "\,") into a dictionary; names are not case sensitive, values are trimmed.
		/// </summary>
		internal static StringDictionary ParseParams(string parameters)
		{
			StringDictionary result = new StringDictionary();
			if(parameters == null || parameters.Trim().Length == 0)
			{
				return result;
			}
			const string escapedComma = "\u0001";
			foreach(string pair in parameters.Replace("\\,", escapedComma).Split(','))
			{
				int equal = pair.IndexOf('=');
				if(equal <= 0)
				{
					throw new ArgumentException(SR.ExceptionCommandParametersInvalid + parameters, "parameters");
				}
				result[pair.Substring(0, equal).Trim()] = pair.Substring(equal + 1).Trim().Replace(escapedComma, ",");
			}
			return result;
		}

		#endregion

		#region Helpers

		/// <summary>
		/// Runs SetDefaultItems once, when the text or description is first asked for.
		/// </summary>
		private void EnsureDefaultItems()
		{
			if(!this.defaultItemsSet)
			{
				this.defaultItemsSet = true;
				this.SetDefaultItems();
			}
		}

		#endregion
	}
}
