/*
 * A border style that uses one radii array for both outer and inner corners.
 */
namespace App.ChartStyling
{
    class FrameBorder : BorderStyleBase
    {
        public FrameBorder()
        {
            // The first three entries and the last entry are 15, and the four entries between them
            // are 1.
            float[] radii = new float[]
                {
                    15f,
                    15f,
                    15f,
                    1f,
                    1f,
                    1f,
                    1f,
                    15f
                };
            OuterCornerRadii = radii;
            InnerCornerRadii = radii;
        }

        public override string Name
        {
            get { return StringDecoder.Decode("ᒯᓛᓊᓖᓎᒽᓑᓒᓗᒛ"); }
        }
    }
}
