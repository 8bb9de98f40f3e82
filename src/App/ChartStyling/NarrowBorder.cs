/*
 * A narrow border style that zeroes the BottomRightSize width, keeps its height, and sets its own
 * inner corner radii.
 */
using System.Drawing;

namespace App.ChartStyling
{
	class NarrowBorder : NarrowBorderStyleBase
	{
		public NarrowBorder(){
			BottomRightSize = new SizeF(0, BottomRightSize.Height);
			// The first entry and the last three entries are 15, and the four between are 1.
			float[] radii = new float[]
				{
					15f,
					1f,
					1f,
					1f,
					1f,
					15f,
					15f,
					15f
				};
			InnerCornerRadii = radii;
     	}
    
      	public override string Name
      	{
      		get { return StringDecoder.Decode("ᒯᓛᓊᓖᓎᒽᓒᓝᓕᓎᒠ"); }
      	}
	}
}
