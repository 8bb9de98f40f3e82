/*
 * Creates a new chart annotation and starts placing it interactively. For the AddAnnotationGroup
 * type it instead acts as a menu that lists the other annotation commands. Execute builds the
 * annotation that matches the command type, applies the parsed parameters to it and positions it
 * from the selected data point or the mouse. It then adds the annotation to the chart and starts
 * either text editing or placement. The annotation and its previous AllowTextEditing value are
 * kept in fields until the chart raises AnnotationTextChanged or AnnotationPlaced. The handler for
 * that event unsubscribes itself and restores the flag, so the fields track one pending annotation
 * at a time.
 */
#region Used Namespaces
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Text;
using System.ComponentModel;

using System.Windows.Forms;
using System.Drawing;
using Dundas.Charting.WinControl;
using Dundas.Charting.WinControl.Utilities;

#endregion

namespace Dundas.Charting.WinControl.Commands
{
	internal class CommandAnnotation :CommandExecutor, ICommandNeedMouse
	{
		#region Fields

		/// <summary>
		/// Set by Execute so that the event handlers can later detach from the same chart.
		/// </summary>
		private Chart				chartControl;
		/// <summary>
		/// The annotation created by the last Execute, read by whichever event handler fires.
		/// </summary>
		private Annotation			placedAnnotation;
		/// <summary>
		/// AllowTextEditing as it was before Execute forced it to false; the handlers write it
		/// back.
		/// </summary>
		private bool				oldAllowTextEdit;
		/// <summary>
		/// Display name that SetDefaultItems places into the default text and description.
		/// </summary>
		private string				annotattionName = string.Empty;

		#endregion

		#region Constructor
		
		
		internal CommandAnnotation(ChartCommandType commandType) : base(commandType)
		{
			EvalAnnotattionName();
		}


		#endregion

		#region Function

		/// <summary>
		/// Example: AddBorder3DAnnotation becomes Border3DAnnotation after the Replace calls,
		/// Border 3 D Annotation after the loop, and Border 3D Annotation after the final Replace.
		/// </summary>
		private void	EvalAnnotattionName()
		{
			if(this.type != ChartCommandType.AddAnnotationGroup)
			{
				string	name = this.type.ToString().Replace("Annotattion","").Replace("Add","");
				StringBuilder	sb = new StringBuilder();
				foreach(char ch in name)
				{
					// A space goes before every uppercase letter or digit except the first
					// character.
					if(char.IsUpper(ch) || char.IsDigit(ch))
					{
						if(sb.Length > 0)
						{
							sb.Append(' ');
						}
				
					}
					sb.Append(ch);
				}
				// Joins the digit and letter pair that the loop split apart.
				this.annotattionName = sb.ToString().Replace("3 D","3D");
			}
			else
			{
				// The group command has no single annotation type, so it uses the generic word.
				this.annotattionName = "Annotation";
			}
				
		}
		/// <summary>
		/// Get Type of the command if the command has commands in the command it's have mixed type
		/// </summary>
		/// <returns></returns>
		protected internal override CommandInterfaceType GetCommandIType()
		{
			if(this.Type == ChartCommandType.AddAnnotationGroup)
				return CommandInterfaceType.Mixed;
			else
				return base.GetCommandIType();
		}
		/// <summary>
		/// Get type of the popup ui for the command, if not Menu then the return DropDown or Simple 
		/// </summary>
		/// <returns></returns>
		protected internal override CommandPopupStyle GetCommandPopupStyle()
		{
			if(this.Type == ChartCommandType.AddAnnotationGroup)
				return CommandPopupStyle.Menu;
			else
				return base.GetCommandPopupStyle();
		}

		protected internal override ChartCommandType[] GetSubCommandTypes()
		{
			if(this.Type == ChartCommandType.AddAnnotationGroup)
			{
				ArrayList	summaryList = new ArrayList();

				string[]	annotations = Enum.GetNames(typeof(ChartCommandType));

				foreach(string controlName in annotations)
				{
					// AddAnnotationGroup ends in Group, so it is excluded, and AddAnnotation is
					// excluded by name; for example, AddLineAnnotation is kept.
					if(controlName.EndsWith("Annotation") && controlName.CompareTo("AddAnnotation") != 0)
						summaryList.Add((ChartCommandType)Enum.Parse(typeof(ChartCommandType),controlName));
				}
				// Enum.GetNames lists names in order of their underlying values, so the menu
				// follows that order.
				return (ChartCommandType[])summaryList.ToArray(typeof(ChartCommandType));
			}
			else
			{
				return base.GetSubCommandTypes();
			}
		}

		protected override void SetDefaultItems()
		{
			// Recomputed here so that annotattionName is filled before the text and description
			// below are formatted from it.
			EvalAnnotattionName();
			
			base.SetDefaultItems();
			string stringVal = string.Empty;
			if(this.text == string.Empty)
			{
				stringVal = ChartUI.GetStringRes("AddAnnotationDefault.Text");
				// A text that is already set is kept; the default one has double spaces reduced to
				// one.
				this.text = string.Format(stringVal,this.annotattionName).Replace("  "," ");
			}
			if(this.description == string.Empty)
			{
				stringVal = ChartUI.GetStringRes("AddAnnotationDefault.Description");
				this.description = string.Format(stringVal,this.annotattionName).Replace("  "," ");
			}
		}

		protected override string GetImageName()
		{
			// Set image
			string imageName = this.type.ToString().Replace("Annotation","").Replace("Add","");
			// Example: AddLineAnnotation gives the resource name ending in
			// SourceCode.Commands.Images::AnnotationLine.
			return string.Format("{0}.{1}::Annotation{2}",
				typeof(ChartUI).Namespace,
				"SourceCode.Commands.Images",
				imageName);
		}

		/// <summary>
		/// Each key is matched to a SerializableProperties name, ignoring case. An unknown key or a
		/// value that cannot be set throws ApplicationException, and Execute turns that into a
		/// failed result. Keys applied before the failing one stay applied.
		/// </summary>
		private void SetAnnotationParams(StringDictionary p, Annotation a, Command cmd)
		{
			if(p.Count > 0)
			{
				SerializableProperties	pn;
				foreach(string paramName in p.Keys)
				{
					//validate param

					try
					{
						pn = (SerializableProperties)Enum.Parse(typeof(SerializableProperties),paramName, true);
					}
					catch
					{
						throw new System.ApplicationException(ChartUI.GetStringRes("CommandIncorectParamName",paramName,cmd.Name));
					}

					//try set value
					try
					{
						SmartClientSerializerHelper.SetPropertyValue(a, (short)pn,p[paramName],null);
					}
					catch
					{
						throw new System.ApplicationException(ChartUI.GetStringRes("CommandIncorectParamStr",paramName,cmd.Name));
					}
				}
			}
		}

		/// <summary>
		/// Returns null for any type not listed, including AddAnnotationGroup; Execute then reports
		/// the command as not supported.
		/// </summary>
		private Annotation CreateAnnotation()
		{
			Annotation a = null;

			switch(this.type)
			{
				case ChartCommandType.AddLineAnnotation:
					a = new LineAnnotation();
					break;
				case ChartCommandType.AddVerticalLineAnnotation:
					a = new VerticalLineAnnotation();
					break;
				case ChartCommandType.AddHorizontalLineAnnotation:
					a = new HorizontalLineAnnotation();
					break;
				case ChartCommandType.AddTextAnnotation:
					a = new TextAnnotation();
					break;
				case ChartCommandType.AddRectangleAnnotation:
					a = new RectangleAnnotation();
					break;
				case ChartCommandType.AddEllipseAnnotation:
					a = new EllipseAnnotation();
					break;
				case ChartCommandType.AddArrowAnnotation:
					a = new ArrowAnnotation();
					break;
				case ChartCommandType.AddBorder3DAnnotation:
					a = new Border3DAnnotation();
					break;
				case ChartCommandType.AddCalloutAnnotation:
					a = new CalloutAnnotation();
					break;
				case ChartCommandType.AddPolylineAnnotation:
					a = new PolylineAnnotation();
					break;
				case ChartCommandType.AddPolygonAnnotation:
					a = new PolygonAnnotation();
					break;
			}
			return a;
		}

		internal override CommandResult Execute(Command cmd, object selectedObject, string parameters)
		{
			try
			{
				object context = selectedObject;
				// if IEnumerable - get first element 
				if(selectedObject is IEnumerable)
				{
					// Only the first element is used; an empty collection leaves context as the
					// collection itself.
					foreach(object element in (selectedObject as IEnumerable))
					{
						context = element;
						break;
					}
				} 
				
				ObjectInfo context2 = ObjectInfo.Get(context, cmd.ChartUI.ChartObject);

				// Kept in a field so the event handlers can unsubscribe from this chart.
				this.chartControl = cmd.ChartUI.ChartObject;

				Annotation a = this.CreateAnnotation();
				if(a != null)
				{
					StringDictionary	p = ParseParams(parameters);
					if(p.Count > 0)
					{
						SetAnnotationParams(p,a, cmd);
					}
					// Polyline and polygon annotations are never anchored to the data point.
					// Without a data point, callouts are anchored at the mouse and text
					// annotations are positioned at it.
					if(context2.DataPoint != null && !(a is PolylineAnnotation || a is PolygonAnnotation))
					{
						a.AnchorDataPoint = context2.DataPoint;
					}
					else if( a is CalloutAnnotation )
					{
						// Get relative mouse position from the center of the chart area
                        Point		mousePosition = cmd.ChartUI.ChartObject.PointToClient(Control.MousePosition);
						// The mouse position is converted from screen to client pixels, then to
						// the relative coordinates that the anchor and position properties use.
						PointF	relativePos = cmd.ChartUI.Chart.common.graph.GetRelativePoint(mousePosition);

						// Set default anchor point of the callout at the mouse position
						a.AnchorX = relativePos.X;
						a.AnchorY = relativePos.Y;
					}
					else if ( a is TextAnnotation )
					{
						// Get relative mouse position from the center of the chart area
                        Point		mousePosition = cmd.ChartUI.ChartObject.PointToClient(Control.MousePosition);
						PointF	relativePos = cmd.ChartUI.Chart.common.graph.GetRelativePoint(mousePosition);

						// Set default position of the annotation at the mouse position
						a.X = relativePos.X;
						a.Y = relativePos.Y;
					}

					// Added to the chart before text editing or placement starts on it.
					this.chartControl.Annotations.Add(a);
					// Text-type annotations other than ellipse and rectangle get placeholder text
					// and go straight into text editing. All other types enter mouse placement.
					if( a is TextAnnotation && !(a is EllipseAnnotation) && !(a is RectangleAnnotation) )
					{
						((TextAnnotation)a).Text = ChartUI.GetStringRes( "AnnotationTypeTextHere" );
						// Redraws the chart so that the placeholder text is shown before editing
						// begins.
						chartControl.Update();

						this.placedAnnotation = a;
						this.oldAllowTextEdit = a.AllowTextEditing;
						// Subscribed before BeginTextEditing so that the first text change is
						// caught; the handler then ends placement.
						chartControl.AnnotationTextChanged += new Chart.AnnotationTextChangedEventHandler(OnAnnotationTextChangedEventHandler);
						
						((TextAnnotation)a).BeginTextEditing();

						((TextAnnotation)a).AllowTextEditing = false;
					}
					else
					{
						// Text editing stays off during placement until OnAnnotationPlacedHandler
						// restores the saved value.
						this.oldAllowTextEdit = a.AllowTextEditing;
						this.placedAnnotation = a;
						a.AllowTextEditing = false;
						chartControl.AnnotationPlaced += new Chart.AnnotationPlacedEventHandler(this.OnAnnotationPlacedHandler);
						a.BeginPlacement();
					}

				}
				else
					return new CommandResult(false,"Command is not supported");
			}
			catch (Exception err)
			{
				// Any exception becomes a failed result carrying its message. An annotation that
				// was already added stays in the chart.
				return new CommandResult(false,err.Message);
			}
			// Success means editing or placement has started, not that it has finished.
			return new CommandResult();
		}

		private void OnAnnotationTextChangedEventHandler(object sender,EventArgs e)
		{

			// Removing a new delegate with the same target and method detaches the original, so
			// the handler runs once per Execute.
			this.chartControl.AnnotationTextChanged -= new Chart.AnnotationTextChangedEventHandler(this.OnAnnotationTextChangedEventHandler);
			if(this.placedAnnotation != null)
			{
				this.placedAnnotation.EndPlacement();

				if( placedAnnotation is TextAnnotation )
					((TextAnnotation)placedAnnotation).AllowTextEditing = this.oldAllowTextEdit;
			}
		}
		
		private void OnAnnotationPlacedHandler(object sender , EventArgs e)
		{
			this.chartControl.AnnotationPlaced -= new Chart.AnnotationPlacedEventHandler(OnAnnotationPlacedHandler);
			if(this.placedAnnotation != null)
			{
				// Restores the editing flag that Execute saved and disabled.
				this.placedAnnotation.AllowTextEditing = this.oldAllowTextEdit;
			}
		}
		#endregion
	}
}
