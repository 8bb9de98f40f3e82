/*
 * Holds a point as two ValueA coordinates and turns them into a PointF built from each
 * coordinate's EndValue.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Dundas.Charting.WinControl
{
    public class PointA
    {
		private ValueA	_X = new ValueA();
        private ValueA _Y = new ValueA();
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
        public PointF ToPointF()
        {
            // EndValue is read when this is called, so X and Y must both be non-null at that
            // point.
            return new PointF(_X.EndValue, _Y.EndValue);
        }
    }
}
