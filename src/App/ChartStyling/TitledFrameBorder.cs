/*
 * A frame border with a top-left band twice BorderSize high, and a title rectangle offset a
 * quarter BorderSize from that corner.
 */
using System.Drawing;

namespace App.ChartStyling
{
	class TitledFrameBorder : FrameBorder
	{
        public TitledFrameBorder(){
            TopLeftSize = new SizeF(TopLeftSize.Width, BorderSize * 2);
        }
        
        public override string Name
        {
            get { return StringDecoder.Decode("ᒯᓛᓊᓖᓎᒽᓒᓝᓕᓎᒛ"); }
        }

        public override RectangleF GetTitlePositionInBorder()
        {
            // The height 1.6 × BorderSize plus the 0.25 offset gives 1.85 × BorderSize, which fits
            // under the 2 × BorderSize band height.
            return new RectangleF(BorderSize * 0.25f, BorderSize * 0.25f, BorderSize * 0.25f, BorderSize * 1.6f);
        }

	}
}
