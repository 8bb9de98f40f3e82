using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Dundas.Charting.WinControl.Design;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// Opens the editor of a chart's collection or array property from the smart-tag panel,
	/// with the item that is picked on the chart selected in it.
	/// </summary>
	internal class PropertyValueEditor : IServiceProvider, IWindowsFormsEditorService
	{
		#region Fields

		// Index of the item to select in the editor, or -1
		private int selectedIndex = -1;

		// Designer site whose services the editor uses, or null
		private ISite site = null;

		// Action list that opens the editor
		private ChartActionList actionList = null;

		#endregion

		#region Methods

		/// <summary>
		/// Sets the index of the item to select in the editor.
		/// </summary>
		internal void SetSelectedIndex(int index)
		{
			this.selectedIndex = index;
		}

		/// <summary>
		/// Sets the designer site whose services the editor uses.
		/// </summary>
		internal void SetSite(ISite site)
		{
			this.site = site;
		}

		/// <summary>
		/// Edits the value of the context's property with the property's editor.
		/// </summary>
		internal void EditValue(ITypeDescriptorContext context, ChartActionList actionList, object value)
		{
			this.actionList = actionList;
			UITypeEditor editor = (UITypeEditor)context.PropertyDescriptor.GetEditor(typeof(UITypeEditor));
			if(editor != null)
			{
				editor.EditValue(context, this, value);
			}
		}

		/// <summary>
		/// Selects the item at the index in the first list of the editor's form.
		/// </summary>
		private void OnDialogShown(object sender, EventArgs e)
		{
			ListBox list = FindListBox((Control)sender);
			if(list != null && this.selectedIndex >= 0 && this.selectedIndex < list.Items.Count)
			{
				list.ClearSelected();
				list.SelectedIndex = this.selectedIndex;
			}
		}

		private static ListBox FindListBox(Control parent)
		{
			foreach(Control control in parent.Controls)
			{
				ListBox list = (control as ListBox) ?? FindListBox(control);
				if(list != null)
				{
					return list;
				}
			}
			return null;
		}

		#endregion

		#region IServiceProvider and IWindowsFormsEditorService

		/// <summary>
		/// This object as the editor service; other services from the designer site when one
		/// is set, else from the action list.
		/// </summary>
		public object GetService(Type serviceType)
		{
			if(serviceType == typeof(IWindowsFormsEditorService))
			{
				return this;
			}
			object service = (this.site != null) ? this.site.GetService(serviceType) : null;
			return (service != null) ? service : ((IServiceProvider)this.actionList).GetService(serviceType);
		}

		void IWindowsFormsEditorService.CloseDropDown()
		{
			((IWindowsFormsEditorService)this.actionList).CloseDropDown();
		}

		void IWindowsFormsEditorService.DropDownControl(Control control)
		{
			((IWindowsFormsEditorService)this.actionList).DropDownControl(control);
		}

		DialogResult IWindowsFormsEditorService.ShowDialog(Form dialog)
		{
			dialog.Shown += new EventHandler(this.OnDialogShown);
			return ((IWindowsFormsEditorService)this.actionList).ShowDialog(dialog);
		}

		#endregion
	}
}
