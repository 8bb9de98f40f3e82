/*
 * Paints a hatch-style preview swatch for a property grid. PaintValue reads back and fore colors
 * from the edited object by reflection, trying several properties in turn. It then fills the
 * swatch bounds with a hatch brush made by a ChartGraphics kept in a field and reused, whose
 * Graphics is switched to the caller's each time.
 */
using System.Drawing;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Reflection;
using System.Windows.Forms;

using Dundas.Charting.WinControl;
using System.Drawing.Design;

namespace App.ChartStyling
{
	/// <summary>
	/// UITypeEditor used by ChartHatchStyle.
	/// </summary>
	internal class HatchStyleEditor:UITypeEditor 
	{

		// Chart graphics
		private ChartGraphics chartGraph = null;
		#region UITypeEditor abstract methods

		/// <summary>
		/// Indicates whether the editor can paint a representation of the object.
		/// </summary>
		/// <param name="context">Context in which object applies.</param>
		/// <returns>Value indicating whether value can be painted.</returns>
		public override bool GetPaintValueSupported(ITypeDescriptorContext context) 
		{
			// Returning true is what makes the property grid call PaintValue for each swatch.
			return true;
		}


		/// <summary>
		/// Paints representation of the object.
		/// </summary>
		/// <param name="e">PaintValueEventArgs.</param>
		public override void PaintValue(PaintValueEventArgs e)
		{
			if(e.Value is ChartHatchStyle)
			{
				if(this.chartGraph == null)
				{
					// Built once with no owner and kept; later calls only retarget its Graphics.
					this.chartGraph = new ChartGraphics(null);
				}

				// Set graphics
				this.chartGraph.Graphics = e.Graphics;

				// Default colors
				Color backColor = Color.Black;
				Color foreColor = Color.White;

				// Get coloration from current data.
				if(e.Context != null && e.Context.Instance != null)
				{
					// The back color comes from the first of three properties that exists, tried
					// in this order; if none exists, black stays.
					System.Reflection.PropertyInfo prInfo = e.Context.Instance.GetType().GetProperty("BackColor");
					if(prInfo != null)
					{
						backColor = (Color)prInfo.GetValue(e.Context.Instance, null);
					}
					else
					{
						
						prInfo = e.Context.Instance.GetType().GetProperty(StringDecoder.Decode("ᒯᓛᓊᓖᓎᒫᓊᓌᓔᒬᓘᓕᓘᓛ"));
						if(prInfo != null)
						{
							backColor = (Color)prInfo.GetValue(e.Context.Instance, null);
						}
						else
						{
							prInfo = e.Context.Instance.GetType().GetProperty(StringDecoder.Decode("ᒬᓘᓕᓘᓛ"));
							if(prInfo != null)
							{
								backColor = (Color)prInfo.GetValue(e.Context.Instance, null);
							}
						}
					}

					// The fore color tries two properties in order; if neither exists, white
					// stays.
					prInfo = e.Context.Instance.GetType().GetProperty(StringDecoder.Decode("ᒫᓊᓌᓔᒰᓛᓊᓍᓒᓎᓗᓝᒮᓗᓍᒬᓘᓕᓘᓛ"));
					if(prInfo != null)
					{
						foreColor = (Color)prInfo.GetValue(e.Context.Instance, null);
					}
					else
					{
						prInfo = e.Context.Instance.GetType().GetProperty(StringDecoder.Decode("ᒯᓛᓊᓖᓎᒫᓊᓌᓔᒰᓛᓊᓍᓒᓎᓗᓝᒮᓗᓍᒬᓘᓕᓘᓛ"));
						if(prInfo != null)
						{
							foreColor = (Color)prInfo.GetValue(e.Context.Instance, null);
						}
					}
				}

				// Check empty colors.
				if(backColor == Color.Empty)
				{
					backColor = Color.Black;
				}
				if(foreColor == Color.Empty)
				{
					foreColor = Color.White;
				}
				// Equal colors would hide the hatch, so the fore color becomes the back color with
				// its channels rotated, e.g. R=10, G=20, B=30 gives R=30, G=10, B=20.
				if(backColor == foreColor)
				{
					foreColor = Color.FromArgb(backColor.B,backColor.R,backColor.G);
				}

				// None paints nothing, so the swatch is left as the grid drew it.
				if((ChartHatchStyle)e.Value != ChartHatchStyle.None)
				{
					using(Brush fillBrush = chartGraph.GetHatchBrush((ChartHatchStyle)e.Value, backColor, foreColor))
					{
						e.Graphics.FillRectangle(fillBrush, e.Bounds);
					}
				}
			}
		}
		#endregion
	}
}
