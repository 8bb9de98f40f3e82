/*
 * A border style that turns on DrawShadow and supplies its own decoded name.
 */
namespace App.ChartStyling
{
	class ShadowBorder : BorderStyleBase
  	{
    	public ShadowBorder(){
	    	DrawShadow = true;
    	}

    	public override string Name
      	{
        	get { return StringDecoder.Decode("ᒯᓛᓊᓖᓎᒽᓑᓒᓗᒞ"); }
      	}
  	}
}
