/*
 * A solid border whose top-left band height becomes twice BorderSize, and whose title rectangle
 * sits a quarter BorderSize in from the corner.
 */
using System.Drawing;

namespace App.ChartStyling
{
	class TitledSolidBorder : SolidBorder
	{
    	public TitledSolidBorder(){
            TopLeftSize = new SizeF(TopLeftSize.Width, BorderSize * 2);
        }
        
        public override string Name
        {
            get { return StringDecoder.Decode("ᒯᓛᓊᓖᓎᒽᓒᓝᓕᓎᒟ"); }
        }

        public override RectangleF GetTitlePositionInBorder()
        {
            // For BorderSize 8 this yields x=2, y=2, width 2, height 12.8, ending at 14.8 of the
            // 16-high band.
            return new RectangleF(BorderSize * 0.25f, BorderSize * 0.25f, BorderSize * 0.25f, BorderSize * 1.6f);
        }
	}
}
