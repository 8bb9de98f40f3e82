using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using App.ChartStyling;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// Editor of an enumeration property of the smart-tag panel whose own editor paints the
	/// values: a drop-down list of the values, each painted by that editor beside its name.
	/// </summary>
	internal class EnumEditorWrapper : EditorWrapper
	{
		#region Fields

		// Editor service that shows the drop-down list
		private IWindowsFormsEditorService editorService = null;

		#endregion

		#region Constructor

		internal EnumEditorWrapper(UITypeEditor targetEditor, ActionPropertyDescriptor actionPropDesc) : base(targetEditor, actionPropDesc)
		{
		}

		#endregion

		#region UITypeEditor

		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.DropDown;
		}

		/// <summary>
		/// Shows the values in a drop-down list and gives the one clicked, or the value as it
		/// was when the list closes without a click.
		/// </summary>
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			this.editorService = (provider != null) ? (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService)) : null;
			if(this.editorService == null)
			{
				return value;
			}
			PropertyDescriptor descriptor = ((ITypeDescriptorContext)this).PropertyDescriptor;
			ListBox list = new ListBox();
			list.BorderStyle = BorderStyle.None;
			list.DrawMode = DrawMode.OwnerDrawFixed;
			list.DrawItem += new DrawItemEventHandler(this.OnDrawItem);
			list.Click += new EventHandler(this.OnListClick);
			ICollection values = descriptor.Converter.GetStandardValues(this);
			if(values == null)
			{
				values = Enum.GetValues(descriptor.PropertyType);
			}
			foreach(object item in values)
			{
				list.Items.Add(item);
			}
			list.SelectedItem = value;
			list.Height = Math.Min(list.Items.Count, 12) * list.ItemHeight;
			this.editorService.DropDownControl(list);
			return (list.SelectedItem != null) ? list.SelectedItem : value;
		}

		#endregion

		#region Methods

		/// <summary>
		/// Paints a value's picture in a box at the left of the item, then its name.
		/// </summary>
		private void OnDrawItem(object sender, DrawItemEventArgs e)
		{
			if(e.Index < 0)
			{
				return;
			}
			ListBox list = (ListBox)sender;
			object item = list.Items[e.Index];
			e.DrawBackground();
			Rectangle box = new Rectangle(e.Bounds.X + 2, e.Bounds.Y + 1, 20, e.Bounds.Height - 3);
			this.PaintValue(new PaintValueEventArgs(this, item, e.Graphics, box));
			e.Graphics.DrawRectangle(SystemPens.WindowText, box);
			using(Brush textBrush = new SolidBrush(e.ForeColor))
			{
				e.Graphics.DrawString(list.GetItemText(item), e.Font, textBrush, box.Right + 4, e.Bounds.Y);
			}
			e.DrawFocusRectangle();
		}

		private void OnListClick(object sender, EventArgs e)
		{
			this.editorService.CloseDropDown();
		}

		#endregion
	}
}
