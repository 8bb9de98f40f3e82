/*
 * A narrow border style that zeroes the widths of TopLeftSize and BottomRightSize while keeping
 * their heights, and sets all eight inner corner radii to 1.
 */
using System.Drawing;

namespace App.ChartStyling
{
	class CompactBorder : NarrowBorderStyleBase
  	{
    	public CompactBorder(){
			TopLeftSize = new SizeF(0, TopLeftSize.Height);
            BottomRightSize = new SizeF(0, BottomRightSize.Height);
            float[] radii = new float[]
	    		{
		    		1f,
		    		1f,
		    		1f,
		    		1f,
		    		1f,
		    		1f,
		    		1f,
		    		1f
	    		};
            InnerCornerRadii = radii;
    	}
    
      	public override string Name
      	{
      		// Returns the decoded name for this style.
      		get { return StringDecoder.Decode("ᒯᓛᓊᓖᓎᒽᓒᓝᓕᓎᒡ"); }
      	}
	}
}
