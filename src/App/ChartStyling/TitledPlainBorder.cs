/*
 * A plain border with its top-left band raised to twice BorderSize, and a title rectangle placed
 * inside that band.
 */
using System.Drawing;

namespace App.ChartStyling
{
	class TitledPlainBorder : PlainBorder
  	{
    	public TitledPlainBorder(){
            TopLeftSize = new SizeF(TopLeftSize.Width, BorderSize * 2);
        }

        public override string Name
        {
            get { return StringDecoder.Decode("ᒯᓛᓊᓖᓎᒽᓒᓝᓕᓎᒜ"); }
        }

        public override RectangleF GetTitlePositionInBorder()
        {
            // With BorderSize 10 this gives (2.5, 2.5) sized 2.5 by 16, so the bottom edge at 18.5
            // stays within the 20-high band.
            return new RectangleF(BorderSize * 0.25f, BorderSize * 0.25f, BorderSize * 0.25f, BorderSize * 1.6f);
        }
        
  	}
}
