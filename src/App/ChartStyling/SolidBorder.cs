/*
 * A border style that sets all eight inner corner radii to 1 and leaves OuterCornerRadii as the
 * base constructor set it.
 */
namespace App.ChartStyling
{
	class SolidBorder : BorderStyleBase
	{
    	public SolidBorder(){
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
            get { return StringDecoder.Decode("ᒯᓛᓊᓖᓎᒽᓑᓒᓗᒟ"); }
        }
	}
}
