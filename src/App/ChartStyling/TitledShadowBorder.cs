/*
 * A shadow border with a top-left band twice BorderSize high for a title, DrawShadow on, and a
 * title rectangle inside that band.
 */
using System.Drawing;

namespace App.ChartStyling
{
	class TitledShadowBorder : ShadowBorder
	{
		public TitledShadowBorder(){
            // The width set by ShadowBorder's constructor, which runs first, is kept, and only the
            // height is replaced.
            TopLeftSize = new SizeF(TopLeftSize.Width, BorderSize * 2);
            DrawShadow = true;
        }
        
        public override string Name
        {
            get { return StringDecoder.Decode("ᒯᓛᓊᓖᓎᒽᓒᓝᓕᓎᒞ"); }
        }

        public override RectangleF GetTitlePositionInBorder()
        {
            return new RectangleF(BorderSize * 0.25f, BorderSize * 0.25f, BorderSize * 0.25f, BorderSize * 1.6f);
        }
	}
}
