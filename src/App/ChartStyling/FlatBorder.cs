/*
 * A border style that sets all eight outer corner radii to 1 and leaves InnerCornerRadii as the
 * base class set it.
 */
namespace App.ChartStyling
{
	class FlatBorder : BorderStyleBase
	{
    	public FlatBorder(){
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
	    	OuterCornerRadii = radii;
    	}

    	public override string Name
    	{
    		get { return StringDecoder.Decode("ᒯᓛᓊᓖᓎᒽᓑᓒᓗᒝ"); }
    	}
	}
}
