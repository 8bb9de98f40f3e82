/*
 * Forwards all editing, painting and style calls to a wrapped UITypeEditor, passing itself as the
 * context. That context reports the ActionPropertyDescriptor as PropertyDescriptor and its
 * GetInstance result as Instance, and asks that instance for services, so the inner editor acts on
 * the descriptor's target.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
namespace App.ChartStyling
{
	internal class EditorWrapper : UITypeEditor, ITypeDescriptorContext, IServiceProvider
	{
		private UITypeEditor targetEditor;

		private ActionPropertyDescriptor actionPropDesc;

		public EditorWrapper()
		{
		}

		public EditorWrapper(UITypeEditor targetEditor, ActionPropertyDescriptor actionPropDesc) : this()
		{
			this.actionPropDesc = actionPropDesc;
			this.targetEditor = targetEditor;
		}

		public override bool IsDropDownResizable
		{
			get
			{
				return this.targetEditor.IsDropDownResizable;
			}
		}

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			// The caller's context is ignored and the inner editor gets this wrapper, while the
			// caller's provider is passed on unchanged.
			return this.targetEditor.EditValue(this, provider, value);
		}

		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return this.targetEditor.GetEditStyle(this);
		}

		public override bool GetPaintValueSupported(ITypeDescriptorContext context)
		{
			return this.targetEditor.GetPaintValueSupported(this);
		}

		public override void PaintValue(PaintValueEventArgs e)
		{
			// PaintValueEventArgs takes its context only at construction, so new args are the only
			// way to make this wrapper the context.
			PaintValueEventArgs paintValueEventArg = new PaintValueEventArgs(this, e.Value, e.Graphics, e.Bounds);
			this.targetEditor.PaintValue(paintValueEventArg);
		}

		IContainer System.ComponentModel.ITypeDescriptorContext.Container
		{
			get
			{
				return null;
			}
		}

		object System.ComponentModel.ITypeDescriptorContext.Instance
		{
			get
			{
				return this.actionPropDesc.GetInstance();
			}
		}

		void System.ComponentModel.ITypeDescriptorContext.OnComponentChanged()
		{
		}

		bool System.ComponentModel.ITypeDescriptorContext.OnComponentChanging()
		{
			return true;
		}

		PropertyDescriptor System.ComponentModel.ITypeDescriptorContext.PropertyDescriptor
		{
			get
			{
				return this.actionPropDesc;
			}
		}

		object System.IServiceProvider.GetService(Type serviceType)
		{
			// Services come from the descriptor's instance, not from the provider given to
			// EditValue.
			return this.actionPropDesc.GetInstance().GetService(serviceType);
		}
	}
}
