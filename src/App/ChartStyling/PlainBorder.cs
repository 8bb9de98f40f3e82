/*
 * A border style that sets all eight outer and inner corner radii to 1 from one shared array.
 */
namespace App.ChartStyling
{
	class PlainBorder : BorderStyleBase
	{
		public PlainBorder(){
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
			InnerCornerRadii = radii;
        }
        
        public override string Name
        {
            get { return StringDecoder.Decode("ᒯᓛᓊᓖᓎᒽᓑᓒᓗᒜ"); }
        }
	}
}
