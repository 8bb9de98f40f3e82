using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using App.ChartStyling;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// Property grid editor of a MouseButtons value: a drop-down list with a check box for each
	/// button.
	/// </summary>
	internal class MouseButtonsEditor : UITypeEditor
	{
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.DropDown;
		}

		/// <summary>
		/// Shows the buttons with the ones of the value checked, and gives the checked buttons.
		/// </summary>
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			IWindowsFormsEditorService editorService = (provider != null) ? (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService)) : null;
			if(editorService == null)
			{
				return value;
			}
			using(FlagsCheckedListBox list = new FlagsCheckedListBox(value, typeof(System.Windows.Forms.MouseButtons)))
			{
				editorService.DropDownControl(list);
				return list.GetCheckedValue();
			}
		}
	}
}
