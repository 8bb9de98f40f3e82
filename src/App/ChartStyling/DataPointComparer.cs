/*
 * Orders 3D chart data points by Offset, then by X, for drawing or selection. The sort direction
 * flips depending on where the area's center of projection falls relative to each point and on
 * which end the area draws from. The constructor reads the projection point once. Compare then
 * uses its X for offset tests and its Y for X and Depth tests. Selection mode returns the reverse
 * order.
 */
using Dundas.Charting.WinControl;
using System;
using System.Collections;

namespace App.ChartStyling
{
	internal class DataPointComparer : IComparer
	{
		private ChartArea area;
		/// <summary>
		/// NaN means the area has no center of projection, and Compare falls back to the area's
		/// draw-direction flags.
		/// </summary>
		private Point3D viewPoint = new Point3D(float.NaN, float.NaN, float.NaN);
		private bool selection;
		public DataPointComparer(ChartArea area, bool selection, COPCoordinates coord)
		{
			this.area = area;
			this.selection = selection;
			if (area.HasCenterOfProjection(ref coord))
			{
				this.viewPoint = area.GetCenterOfProjection(coord);
				// X and Y are swapped so that viewPoint.Y is compared with point X and Depth
				// ranges, and viewPoint.X with Offset.
				float x = this.viewPoint.X;
				this.viewPoint.X = this.viewPoint.Y;
				this.viewPoint.Y = x;
			}
		}

		public int Compare(object o1, object o2)
		{
			DataPoint3D first = (DataPoint3D)o1;
			DataPoint3D second = (DataPoint3D)o2;
			int result = 0;
			if (first.Offset < second.Offset)
			{
				result = -1;
			}
			else if (first.Offset > second.Offset)
			{
				result = 1;
			}
			else
			{
				// With equal offsets the larger X comes first by default, so X 5 sorts before X 3.
				if (first.X < second.X)
				{
					result = 1;
				}
				else if (first.X > second.X)
				{
					result = -1;
				}
				if (!float.IsNaN(this.viewPoint.Y))
				{
					double firstMin = Math.Min(first.X, first.Depth);
					double firstMax = Math.Max(first.X, first.Depth);
					double secondMin = Math.Min(second.X, second.Depth);
					double secondMax = Math.Max(second.X, second.Depth);
					if (this.area.DrawsPointsFromTheEnd())
					{
						if (firstMin <= (double)this.viewPoint.Y && secondMin <= (double)this.viewPoint.Y)
						{
							result *= -1;
						}
						else if (firstMin <= (double)this.viewPoint.Y)
						{
							result = 1;
						}
					}
					else if (firstMax >= (double)this.viewPoint.Y && secondMax >= (double)this.viewPoint.Y)
					{
						// Both points reach the view point: the order stays as it is.
					}
					else if (firstMax >= (double)this.viewPoint.Y)
					{
						result = 1;
					}
					else
					{
						result *= -1;
					}
				}
				else if (!this.area.DrawsStackedPartsFromTheEnd())
				{
					result *= -1;
				}
			}
			if (first.Offset != second.Offset)
			{
				if (!float.IsNaN(this.viewPoint.X))
				{
					// The order reverses only when both points' centers (Offset plus half of Z)
					// lie at or beyond the projection X.
					if (first.Offset + first.Z / 2.0 >= (double)this.viewPoint.X && second.Offset + second.Z / 2.0 >= (double)this.viewPoint.X)
					{
						result *= -1;
					}
				}
				else if (this.area.DrawsPointsFromTheEnd())
				{
					result *= -1;
				}
			}
			// Selection inverts the order, so a comparison that returns 1 for drawing returns -1.
			if (!this.selection)
			{
				return result;
			}
			return -result;
		}
	}
}
