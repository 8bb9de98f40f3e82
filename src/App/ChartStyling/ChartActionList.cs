/*
 * Wraps a chart property's descriptor so the designer's smart tag panel can show and edit that
 * property on a chosen target object, such as the chart, a series, a chart area or a 3D style.
 * ActionPropertyDescriptor passes reads, resets and serialization checks to the wrapped descriptor
 * using the stored target, not the component the caller passes in. It decides visibility from the
 * target's current state and replaces some chart editors with wrapper editors. Writes go through
 * the action list's InvokeMethodTransaction with ApplyValue as the callback. If the number of
 * browsable action list properties changes after a write, the designer is asked to refresh the
 * panel. ActionVerbItem lets a designer verb appear as a method item in the same panel.
 */
#region Used namespaces

using System;
using System.Drawing.Design;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using System.ComponentModel.Design;

using Dundas.Charting.WinControl;
using Dundas.Charting.WinControl.Design;
using Cursor = System.Windows.Forms.Cursor;


#endregion

namespace App.ChartStyling
{
	/// <summary>
	/// Property descriptor wrapping a target property for the smart tag action list.
	/// </summary>
	internal class ActionPropertyDescriptor : PropertyDescriptor
	{
		#region Method fields and ctors
		
		/// <summary>
		/// The base constructor takes its name and attributes from the wrapped descriptor, so Name
		/// matches the wrapped property's name.
		/// </summary>
		internal ActionPropertyDescriptor(object target, PropertyDescriptor basePropertyDescriptor, PropertyItem attr, ChartActionList actionList)
			: base(basePropertyDescriptor)
		{
			baseDescriptor = basePropertyDescriptor;

			this.target = target;
			item = attr;
            this.actionList = actionList;
		}

		public override Type ComponentType
		{
			get { return baseDescriptor.ComponentType; }
		}

		public override string DisplayName
		{
			get
			{
				return baseDescriptor.DisplayName;
			}
		}

		public override bool IsBrowsable
		{
			get
			{
				// Branches are tried in order and the first matching branch decides the result. A
				// branch that returns nothing here falls through to the wrapped descriptor's
				// IsBrowsable, including the ChartMirror case whose ShowLegend read throws.
				if (this.Target is ChartMirror 
                    && this.Name.EndsWith(StringDecoder.Decode("ᒹᓕᓊᓌᓎᓖᓎᓗᓝ")))
				{
					if (this.Name.StartsWith(StringDecoder.Decode("ᒽᓒᓝᓕᓎ")))
					{
						return !string.IsNullOrEmpty(((ChartMirror)this.Target).Title);
					}
					else if (this.Name.StartsWith(StringDecoder.Decode("ᒵᓎᓐᓎᓗᓍ")))
					{
                        try
                        {
                            return ((ChartMirror)this.Target).ShowLegend;
                        }
                        catch (Exception)
                        {
                        }
					}
				}
                else if (0 == string.Compare(Name, StringDecoder.Decode("ᒬᓑᓊᓛᓝᒪᓛᓎᓊ"), true))
                {
                    // The property stays hidden until the chart has at least two areas. This
                    // relies on the action list's component being a Chart.
                    return ((Chart)(this.ActionList.Component)).ChartAreas.Count > 1;
                }
                else if (0 == string.Compare(Name, StringDecoder.Decode("ᒭᓘᓌᓔᒲᓗᓜᓒᓍᓎᒬᓑᓊᓛᓝᒪᓛᓎᓊ"), true))
                {
                    // A sibling property is looked up on the target by a decoded name, ignoring
                    // case. If the sibling is missing, the wrapped descriptor decides.
                    PropertyDescriptor e = TypeDescriptor.GetProperties(Target)
                        .Find(StringDecoder.Decode("ᒭᓘᓌᓔᒽᓘᒬᓑᓊᓛᓝᒪᓛᓎᓊ"), true);
                    if (null != e)
                    {
                        string s = e.GetValue(Target) as string;
                        // An empty or null value, or a value that names no chart area (GetIndex
                        // returns -1), hides the property.
                        if (string.IsNullOrEmpty(s))
                        {
                            return false;
                        }
                        return -1 != ((Chart)ActionList.Component).ChartAreas.GetIndex(s);
                    }
                }
                else if (this.Target is ChartArea && this.Name.StartsWith(StringDecoder.Decode("ᒪᓕᓒᓐᓗ")))
                {
                    return ((Chart)(this.ActionList.Component)).ChartAreas.Count > 1;
                }
				else if (this.Target is Series) 
				{
					// These checks run before the marker checks, so a series property matching
					// both is decided here by ShowLabelAsValue.
					string s = this.DisplayText;
					if (!this.Name.StartsWith(StringDecoder.Decode("ᒼᓑᓘᓠᒵᓊᓋᓎᓕ")))
					{
						if (s.Contains(StringDecoder.Decode("ᒵᓊᓋᓎᓕ")) || s.StartsWith(StringDecoder.Decode("ᒯᓘᓗᓝ")))
						{
							return ((Series)this.Target).ShowLabelAsValue;
						}
					}
					if (this.Name.StartsWith(StringDecoder.Decode("ᒶᓊᓛᓔᓎᓛ")) && !this.Name.EndsWith(StringDecoder.Decode("ᒼᓝᓢᓕᓎ")))
					{
						return ((Series)this.Target).MarkerStyle != MarkerStyle.None;
					}
					else if (this.Name.StartsWith(StringDecoder.Decode("ᒿᓊᓕᓞᓎᒶᓎᓖᓋᓎᓛ")))
					{
						// The standard values come from a context that wraps this descriptor and
						// the action list. With zero values the property is hidden, and with three
						// it is shown. With exactly one value, visibility depends on that value's
						// text.
						TypeConverter.StandardValuesCollection standardValues = Converter.GetStandardValues(
                              new ChartActionList.TypeDescriptorContextImpl(this.ActionList, this));

						if (standardValues.Count == 1)
						{
							return !standardValues[0].ToString().Contains(StringDecoder.Decode("ᒑᓗᓘᓗᓎᒒ"));
						}
						else
						{
							return standardValues.Count > 0;
						}
					}
				}
				else if (this.Target is ChartArea3DStyle && !this.Name.EndsWith(StringDecoder.Decode("ᒮᓗᓊᓋᓕᓎᒜᒭ")))
				{
					return ((ChartArea3DStyle)this.Target).Enable3D;
				}
				return baseDescriptor.IsBrowsable;
			}
		}

		public override bool IsReadOnly
		{
			get
			{
				return baseDescriptor.IsReadOnly;
			}
		}

		public override Type PropertyType
		{
			get { return baseDescriptor.PropertyType; }
		}

		internal PropertyItem Item
		{
			get { return item; }
		}

		internal object Target
		{
			get { return target; }
		}

		internal ChartActionList ActionList
		{
			get { return actionList; }
		}

		internal string DisplayText
		{
			get
			{
				// The item's member text takes priority; otherwise the display name is passed
				// through ExpandNames.
				if (!string.IsNullOrEmpty(item.MemberText))
				{
					return item.MemberText;
				}
				return ChartActionList.ExpandNames(DisplayName);
			}
		}

		public override object GetEditor(Type editorBaseType)
		{
			// Only UITypeEditor instances whose namespace starts with a decoded prefix are
			// wrapped, and other editors are returned as they are. The enum check comes first, so
			// an enum editor that paints values gets EnumEditorWrapper even if it is also a
			// ChartDropDownEditor.
			object result = base.GetEditor(editorBaseType);

			if (result is UITypeEditor
				&& result.GetType().Namespace.StartsWith(StringDecoder.Decode("ᒭᓞᓗᓍᓊᓜ")))
			{
				if (PropertyType.IsEnum && ((UITypeEditor)result).GetPaintValueSupported())
				{
					result = new EnumEditorWrapper((UITypeEditor)result, this);
				}
				else if (result is ChartDropDownEditor)
				{
					result = new EditorWrapper((UITypeEditor)result, this);
				}
			}

			return result;
		}

		internal object GetTargetObject()
		{
			return this.Target;
		}

		/// <summary>
		/// The action list that shows the property: the instance that editors of the panel edit
		/// through, and the provider of their services.
		/// </summary>
		internal ChartActionList GetInstance()
		{
			return this.ActionList;
		}

		/// <summary>
		/// Like ResetValue and ShouldSerializeValue, this ignores its component argument and works
		/// on the stored target.
		/// </summary>
		public override bool CanResetValue(object component)
		{
			return baseDescriptor.CanResetValue(target);
		}

		private bool IsBorderStyleSet(string suffix)
		{
			// Returns false only when Name equals the composed name and the matching style
			// property exists with NotSet. Every other property returns true.
			if (this.Name.Equals(StringDecoder.Decode("ᒫᓘᓛᓍᓎᓛ") + suffix + StringDecoder.Decode("ᓀᓒᓍᓝᓑ"), StringComparison.InvariantCultureIgnoreCase))
			{
					
				PropertyDescriptor strPropertyDes = TypeDescriptor.GetProperties(this.target)[StringDecoder.Decode("ᒫᓘᓛᓍᓎᓛ") + suffix + StringDecoder.Decode("ᒼᓝᓢᓕᓎ")];
					
				if (null != strPropertyDes)
				{
					ChartDashStyle ds = (ChartDashStyle)strPropertyDes.GetValue(this.target);
					if (ChartDashStyle.NotSet == ds)
					{
						return false;
					}
				}
			}
						
			return true;
		}

		public override object GetValue(object component)
		{
			object val = baseDescriptor.GetValue(this.target);
			// The value is read first, then replaced by 0 if either pair (empty suffix or decoded
			// suffix) has an unset style. So a matched property shows 0 while its style is NotSet.
			if (!(this.IsBorderStyleSet(string.Empty) && this.IsBorderStyleSet(StringDecoder.Decode("ᒵᓒᓗᓎ"))))
			{
				return 0;
			}
			return val;
		}

		public override void ResetValue(object component)
		{
			baseDescriptor.ResetValue(target);
		}

		public override bool ShouldSerializeValue(object component)
		{
			return baseDescriptor.ShouldSerializeValue(target);
		}

		private void EnsureBorderStyleSet(string suffix)
		{
			// This mirrors IsBorderStyleSet. When the matched property is written while its paired
			// style is NotSet, the style is changed to Solid.
			if (this.Name.Equals(StringDecoder.Decode("ᒫᓘᓛᓍᓎᓛ") + suffix + StringDecoder.Decode("ᓀᓒᓍᓝᓑ"), StringComparison.InvariantCultureIgnoreCase))
			{
				PropertyDescriptor strPropertyDes = TypeDescriptor.GetProperties(this.target)[StringDecoder.Decode("ᒫᓘᓛᓍᓎᓛ") + suffix + StringDecoder.Decode("ᒼᓝᓢᓕᓎ")];
						
				if(null != strPropertyDes)
				{
					ChartDashStyle dashStyle = (ChartDashStyle) strPropertyDes.GetValue(target);
					if (ChartDashStyle.NotSet == dashStyle)
					{
						strPropertyDes.SetValue(target, ChartDashStyle.Solid);
					}
				}
			}

		}

		/// <summary>
		/// Runs as the transaction callback. It writes the value first, then checks both style
		/// pairs, and always reports success.
		/// </summary>
		private bool ApplyValue(object value)
		{
			baseDescriptor.SetValue(this.target, value);
			EnsureBorderStyleSet(string.Empty);
            EnsureBorderStyleSet(StringDecoder.Decode("ᒵᓒᓗᓎ"));
			return true;
		}

		public override void SetValue(object component, object value)
		{
			// The previous cursor is restored in finally, even if the transaction throws.
			Cursor oldCursor = Cursor.Current;
			try
			{
				Cursor.Current = Cursors.WaitCursor;

				int oldBrowsableCount = 0;
				int newBrowsableCount = 0;

                // Visibility of other properties depends on the target's state, so a write can
                // show or hide them. Counting before and after detects that change.
                foreach (PropertyDescriptor p in TypeDescriptor.GetProperties(ActionList))
                {
                    if (p.IsBrowsable)
                    {
                        ++oldBrowsableCount;
                    }
                }

				// The transaction's description is a decoded prefix followed by this property's
				// display text.
				ActionList.InvokeMethodTransaction(new TransactedChangeCallback(this.ApplyValue), value, 
                    StringDecoder.Decode("ᒬᓑᓊᓗᓐᓎᒉ") + this.DisplayText);

                foreach (PropertyDescriptor p in TypeDescriptor.GetProperties(this.ActionList))
                {
                    if (p.IsBrowsable)
                    {
                        ++newBrowsableCount;
                    }
                }

				// The panel is rebuilt only when the counts differ; equal counts skip the refresh.
				if (oldBrowsableCount != newBrowsableCount)
				{
                    this.ActionList.GetDesigner().RefreshActionList();
				}
			}
			finally
			{
				Cursor.Current = oldCursor;
			}
		}

		#endregion

		#region Fields

		/// <summary>
		/// The original property.
		/// </summary>
		private PropertyDescriptor baseDescriptor;

		/// <summary>
		/// The target object.
		/// </summary>
		private object target;

		/// <summary>
		///  Any attributes to be merged.
		/// </summary>
		private PropertyItem item;

        /// <summary>
        /// Action list by displaying.
        /// </summary>
        private ChartActionList actionList;

		#endregion  
	}

	/// <summary>
	/// Added method to smart tag action list item.
	/// </summary>
	internal class ActionVerbItem : DesignerActionMethodItem
	{
		#region method fields and ctors

		/// <summary>
		/// The member name is empty and the verb text becomes the display name, so the base item
		/// has no method name to call. Invoke runs the verb itself.
		/// </summary>
		internal ActionVerbItem(DesignerActionList list, DesignerVerb verb, string category)
			: base(list, string.Empty, verb.Text, category)
		{
			this.verb = verb;
		}

		/// <summary>
		/// Overriding method in the result item.
		/// </summary>
		public override void Invoke()
		{
			this.verb.Invoke();
		}

		#endregion

		#region Fields

		/// <summary>
		/// The method.
		/// </summary>
		private DesignerVerb verb;

		#endregion
	}
}
