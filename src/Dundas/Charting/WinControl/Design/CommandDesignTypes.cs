using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Globalization;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using App.ChartStyling;

namespace Dundas.Charting.WinControl
{
	// Converters and editors that the chart UI's properties name for the property grid.

	/// <summary>
	/// Shows the chart UI's toolbar, context menu and localization manager as expandable
	/// properties, with the text that the value's own converter gives.
	/// </summary>
	internal class ExpandableObjectConverterWrapper : ExpandableObjectConverter
	{
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			if(value != null && destinationType == typeof(string))
			{
				TypeConverter valueConverter = TypeDescriptor.GetConverter(value);
				if(!(valueConverter is ExpandableObjectConverterWrapper))
				{
					return valueConverter.ConvertTo(context, culture, value, destinationType);
				}
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}

	/// <summary>
	/// Shows the position of the toolbar as an expandable property, and reads it from
	/// "Auto" or from "X, Y, Width, Height" in percents.
	/// </summary>
	internal class PositionConverter : ExpandableObjectConverter
	{
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			if(sourceType == typeof(string))
			{
				return true;
			}
			return base.CanConvertFrom(context, sourceType);
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			string text = value as string;
			if(text != null)
			{
				if(string.Compare(text.Trim(), "Auto", StringComparison.OrdinalIgnoreCase) == 0)
				{
					return new ElementPosition();
				}
				string[] values = text.Split(',');
				if(values.Length != 4)
				{
					throw new ArgumentException("A position is \"Auto\" or \"X, Y, Width, Height\".", "value");
				}
				float[] numbers = new float[4];
				for(int index = 0; index < 4; index++)
				{
					numbers[index] = float.Parse(values[index], NumberStyles.Float, (culture != null) ? culture : CultureInfo.CurrentCulture);
				}
				return new ElementPosition(numbers[0], numbers[1], numbers[2], numbers[3]);
			}
			return base.ConvertFrom(context, culture, value);
		}
	}

	/// <summary>
	/// Shows the toolbar's border skin as an expandable property named by its skin style.
	/// </summary>
	internal class BorderSkinConverter : ExpandableObjectConverter
	{
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			BorderSkinAttributes borderSkin = value as BorderSkinAttributes;
			if(borderSkin != null && destinationType == typeof(string))
			{
				return borderSkin.SkinStyle.ToString();
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}

	/// <summary>
	/// Edits the chart's commands. In the designer the chart UI gives a copy that holds its
	/// visible commands: the commands taken out of the copy are hidden, and the new ones join
	/// the chart UI's commands.
	/// </summary>
	internal class CommandsEditor : CollectionEditor
	{
		public CommandsEditor(Type type) : base(type)
		{
		}

		protected override object SetItems(object editValue, object[] value)
		{
			object result = base.SetItems(editValue, value);
			ChartUI chartUI = (this.Context != null) ? this.Context.Instance as ChartUI : null;
			if(chartUI != null && editValue != chartUI.commandList)
			{
				foreach(Command command in chartUI.commandList)
				{
					if(command.Visible && Array.IndexOf(value, command) < 0)
					{
						command.Visible = false;
					}
				}
				foreach(Command command in value)
				{
					if(chartUI.commandList.IndexOf(command) < 0)
					{
						chartUI.commandList.Add(command);
					}
				}
			}
			return result;
		}
	}

	/// <summary>
	/// Edits the context menu's items, listed by the names of their commands.
	/// </summary>
	internal class CommandUIItemsEditor : CollectionEditor
	{
		public CommandUIItemsEditor(Type type) : base(type)
		{
		}

		protected override string GetDisplayText(object value)
		{
			CommandUIItem item = value as CommandUIItem;
			if(item != null && item.CommandName.Length > 0)
			{
				return item.CommandName;
			}
			return base.GetDisplayText(value);
		}
	}

	/// <summary>
	/// Edits the toolbar's items, listed by the names of their commands; the toolbar lays its
	/// buttons out again once the items are set.
	/// </summary>
	internal class ToolbarAttributesCollectionEditor : CommandUIItemsEditor
	{
		public ToolbarAttributesCollectionEditor(Type type) : base(type)
		{
		}

		protected override object SetItems(object editValue, object[] value)
		{
			object result = base.SetItems(editValue, value);
			ToolbarAttributes toolbar = (this.Context != null) ? this.Context.Instance as ToolbarAttributes : null;
			if(toolbar != null && toolbar.Enabled && toolbar.chartUI != null)
			{
				toolbar.LayoutToolbar();
			}
			return result;
		}
	}

	/// <summary>
	/// Edits the name of the command that a control is linked to: a drop-down list of the
	/// names of the chart UI's commands.
	/// </summary>
	internal class CommandNameEditor : UITypeEditor
	{
		// Editor service that shows the drop-down list
		private IWindowsFormsEditorService editorService = null;

		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.DropDown;
		}

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			CommandUI commandUI = (context != null) ? context.Instance as CommandUI : null;
			ChartUI chartUI = (commandUI != null) ? ((commandUI.m_chartUI != null) ? commandUI.m_chartUI : commandUI.m_backupChartUI) : null;
			this.editorService = (provider != null) ? (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService)) : null;
			if(chartUI == null || this.editorService == null)
			{
				return value;
			}
			ListBox list = new ListBox();
			list.BorderStyle = BorderStyle.None;
			foreach(Command command in chartUI.commandList)
			{
				list.Items.Add(command.Name);
			}
			list.SelectedItem = value;
			list.Click += new EventHandler(this.OnListClick);
			this.editorService.DropDownControl(list);
			return (list.SelectedItem != null) ? list.SelectedItem : value;
		}

		private void OnListClick(object sender, EventArgs e)
		{
			this.editorService.CloseDropDown();
		}
	}

	/// <summary>
	/// Edits a mouse buttons value: a drop-down list with a check box for each button.
	/// </summary>
	internal class MouseButtonsEditor : UITypeEditor
	{
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.DropDown;
		}

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			IWindowsFormsEditorService editorService = (provider != null) ? (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService)) : null;
			if(editorService == null)
			{
				return value;
			}
			FlagsCheckedListBox list = new FlagsCheckedListBox(value, typeof(MouseButtons));
			list.CheckOnClick = true;
			editorService.DropDownControl(list);
			return list.GetCheckedValue();
		}
	}
}
