/*
 * A flat border with a top-left band twice BorderSize high to hold a title, and a title rectangle
 * placed inside that band.
 */
using System.Drawing;

namespace App.ChartStyling
{
	class TitledFlatBorder : FlatBorder
	{
    	public TitledFlatBorder(){
            // FlatBorder's constructor runs first, so only the height changes and the width it set
            // is kept.
            TopLeftSize = new SizeF(TopLeftSize.Width, BorderSize * 2);
        }

        public override string Name
        {
            get { return StringDecoder.Decode("ᒯᓛᓊᓖᓎᒽᓒᓝᓕᓎᒝ"); }
        }

        public override RectangleF GetTitlePositionInBorder()
        {
            return new RectangleF(BorderSize * 0.25f, BorderSize * 0.25f, BorderSize * 0.25f, BorderSize * 1.6f);
        }
	}
}
