namespace Dundas.Charting.WinControl.Design
{
	using System;
	using System.Drawing;
	using System.Drawing.Design;
	using System.Windows.Forms;
	using System.Windows.Forms.Design;
	using System.ComponentModel;
	using App.ChartStyling;

	/// <summary>
	/// FileNameEditor is used for chart image editing.
	/// </summary>
	public class ImageValueEditor : System.Windows.Forms.Design.FileNameEditor
	{
		/// <summary>
		/// Returns whether this object supports an editor capable of painting a representation of an object's value.
		/// </summary>
		/// <param name="context">An ITypeDescriptorContext that indicates the context in which the editor is 
		/// being invoked. This parameter provides contextual access, which may be needed by an implementation 
		/// of this method. This object can be used to get additional information about the environment this object is being invoked from.</param>
		/// <returns>The GetPaintValueSupported method returns a true when drawing values for this type. This 
		/// default implementation returns false. </returns>
		public override bool GetPaintValueSupported(ITypeDescriptorContext context)
		{
			// Always true, so the property grid reserves a preview box for every value.
			return true;
		}

		/// <summary>
		/// Paints a representation of the value of an object using the specified PaintValueEventArgs.
		/// </summary>
		/// <param name="e">A PaintValueEventArgs that indicates what to paint and where to paint it.</param>
		public override void PaintValue(PaintValueEventArgs e)
		{
			// Any exception from the lookup or drawing is swallowed, so a failed preview leaves
			// the box blank.
			try
			{
				// Non-string values paint nothing.
				if( e.Value is string )
				{
					ImageProvider		serviceContainer = null;
					// Each element type reaches its image provider by a different path. For any
					// other type the provider stays null and nothing is drawn.
					if(e.Context != null && e.Context.Instance != null)
					{
						// Chart instance
						if(e.Context.Instance is Chart)
							serviceContainer = (ImageProvider)((Chart)e.Context.Instance).serviceContainer.GetService(typeof(ImageProvider));

						// Series instance
						else if(e.Context.Instance is Series)
							serviceContainer = (ImageProvider)((Series)e.Context.Instance).serviceContainer.GetService(typeof(ImageProvider));

						// DataPoint instance
						else if(e.Context.Instance is DataPoint)
							serviceContainer = (ImageProvider)((DataPoint)e.Context.Instance).series.serviceContainer.GetService(typeof(ImageProvider));

						// ChartArea instance
						else if(e.Context.Instance is ChartArea)
							serviceContainer = ((ChartArea)e.Context.Instance).GetChart().GetImageProvider();

						// Legend instance
						else if(e.Context.Instance is Legend)
							serviceContainer = ((Legend)e.Context.Instance).GetChart().GetImageProvider();

						// LegendItem instance
						else if(e.Context.Instance is LegendItem)
						{
							// Tries the item's chart first, then the chart of its legend.
							if( ((LegendItem)e.Context.Instance).Chart != null)
								serviceContainer = ((LegendItem)e.Context.Instance).Chart.GetImageProvider();

							if( serviceContainer == null && ((LegendItem)e.Context.Instance).Legend != null)
								serviceContainer = ((LegendItem)e.Context.Instance).Legend.GetChart().GetImageProvider();
						}
						// LegendCell instance
						else if(e.Context.Instance is LegendCell)
						{
							if( ((LegendCell)e.Context.Instance).GetLegend() != null)
								serviceContainer = ((LegendCell)e.Context.Instance).GetLegend().GetChart().GetImageProvider();
						}

						// StripLine instance
						else if(e.Context.Instance is StripLine)
							serviceContainer = ((StripLine)e.Context.Instance).GetAxis().GetChart().GetImageProvider();

						// BorderSkinAttributes instance
						else if(e.Context.Instance is BorderSkinAttributes)
							serviceContainer = (ImageProvider)((BorderSkinAttributes)e.Context.Instance).common.container.GetService(typeof(ImageProvider));
					}

					// Draw the image
					if(serviceContainer != null && (string)e.Value != string.Empty)
					{
						// DrawImage with a rectangle scales the image to the preview bounds
						// without keeping its aspect ratio.
						Image	image = serviceContainer.GetImage((string)e.Value);
						e.Graphics.DrawImage(image, e.Bounds);
					}
				}
			}
			catch(Exception)
			{
			}
		}
	}
}
