/*
 * Holds a rectangle as four ValueA parts, X, Y, Width and Height, and turns them into a RectangleF
 * built from each part's EndValue.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Dundas.Charting.WinControl
{
    public class RectangleA
    {
        /// <summary>
        /// Each part starts as its own new ValueA, so ToRectangleF works before any setter has run.
        /// </summary>
        private ValueA _X = new ValueA();
        private ValueA _Y = new ValueA();
        private ValueA _Width = new ValueA();
        private ValueA _Height = new ValueA();
		public ValueA X
		{
			get
			{
				return _X;
			}
            set
            {
                _X = value;
            }
		}
		public ValueA Y
		{
			get
			{
				return _Y;
			}
            set
            {
                _Y = value;
            }
		}
		public ValueA Width
		{
			get
			{
				return _Width;
			}
            set
            {
                _Width = value;
            }
		}
		public ValueA Height
		{
			get
			{
				return _Height;
			}
            set
            {
                _Height = value;
            }
		}
        public RectangleF ToRectangleF()
        {
            // The arguments follow RectangleF's order of x, y, width, height; a null stored
            // through any setter makes this throw.
            return new RectangleF(_X.EndValue, _Y.EndValue, _Width.EndValue, _Height.EndValue);
        }
    }
}
