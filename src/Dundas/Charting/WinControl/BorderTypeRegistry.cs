using System.Collections;
using System.Drawing;
using App.ChartStyling;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// A border skin: a frame drawn around the chart picture, with the chart elements laid out
	/// inside it.
	/// </summary>
	internal interface IBorderType
	{
		/// <summary>
		/// Shrinks the rectangle of the chart elements (in percents of the picture) to the
		/// opening inside the frame.
		/// </summary>
		void AdjustAreasPosition(ChartGraphics graph, ref RectangleF areasRect);

		/// <summary>
		/// Draws the frame around the rectangle (in percents of the picture).
		/// </summary>
		void DrawBorder(ChartGraphics graph, BorderSkinAttributes borderSkin, RectangleF rect);
	}

	/// <summary>
	/// Registry of the border skins, found by the names of the BorderSkinStyle values.
	/// </summary>
	internal class BorderTypeRegistry
	{
		#region Fields

		// Border skins by style name
		private Hashtable borderTypes = new Hashtable();

		#endregion

		#region Constructor

		/// <summary>
		/// Registers the border classes: FrameThin1 to FrameThin7 for the untitled ones and
		/// FrameTitle1 to FrameTitle5 for the titled ones, each in the alphabetical order of the
		/// class names. Emboss, Raised and Sunken have no border class.
		/// </summary>
		public BorderTypeRegistry()
		{
			this.borderTypes[BorderSkinStyle.FrameThin1.ToString()] = new CompactBorder();
			this.borderTypes[BorderSkinStyle.FrameThin2.ToString()] = new FlatBorder();
			this.borderTypes[BorderSkinStyle.FrameThin3.ToString()] = new FrameBorder();
			this.borderTypes[BorderSkinStyle.FrameThin4.ToString()] = new NarrowBorder();
			this.borderTypes[BorderSkinStyle.FrameThin5.ToString()] = new PlainBorder();
			this.borderTypes[BorderSkinStyle.FrameThin6.ToString()] = new ShadowBorder();
			this.borderTypes[BorderSkinStyle.FrameThin7.ToString()] = new SolidBorder();
			this.borderTypes[BorderSkinStyle.FrameTitle1.ToString()] = new TitledFlatBorder();
			this.borderTypes[BorderSkinStyle.FrameTitle2.ToString()] = new TitledFrameBorder();
			this.borderTypes[BorderSkinStyle.FrameTitle3.ToString()] = new TitledPlainBorder();
			this.borderTypes[BorderSkinStyle.FrameTitle4.ToString()] = new TitledShadowBorder();
			this.borderTypes[BorderSkinStyle.FrameTitle5.ToString()] = new TitledSolidBorder();
		}

		#endregion

		#region Methods

		/// <summary>
		/// Returns the border skin of a BorderSkinStyle name, or null where the style has none.
		/// </summary>
		public IBorderType FindChartBorderSkin(string name)
		{
			return (IBorderType)this.borderTypes[name];
		}

		#endregion
	}
}
