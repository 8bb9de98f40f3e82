using System;
using System.Drawing;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// A point of the 3D scene of a chart area: X and Y in relative coordinates of the
	/// picture, Z in the depth of the scene.
	/// </summary>
	public class Point3D
	{
		private float x;
		private float y;
		private float z;

		public Point3D()
		{
		}

		public Point3D(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public float X
		{
			get { return this.x; }
			set { this.x = value; }
		}

		public float Y
		{
			get { return this.y; }
			set { this.y = value; }
		}

		public float Z
		{
			get { return this.z; }
			set { this.z = value; }
		}

		/// <summary>
		/// X and Y of the point.
		/// </summary>
		public PointF PointF
		{
			get { return new PointF(this.x, this.y); }
			set
			{
				this.x = value.X;
				this.y = value.Y;
			}
		}
	}

	/// <summary>
	/// Projection of the 3D scene of a chart area onto the picture: the plotting area is the
	/// front of a box of the scene's depth. The depth recedes sideways and up or down by the
	/// area's Y and X angles, so that the front stays as the 2D chart draws it; with
	/// perspective, what is deeper is drawn smaller towards the center of the front.
	/// </summary>
	internal class Matrix3D
	{
		#region Fields

		private RectangleF plotArea;
		private float depth;
		private double shiftX;
		private double shiftY;
		private double perspective;

		#endregion

		#region Methods

		/// <summary>
		/// Sideways (X) and upward (Y) shift of the back of a scene of the given depth, for
		/// the angles in degrees.
		/// </summary>
		internal static SizeF GetDepthShift(float depth, float angleX, float angleY)
		{
			return new SizeF((float)(depth * Math.Sin(angleY * Math.PI / 180)), (float)(depth * Math.Sin(angleX * Math.PI / 180)));
		}

		/// <summary>
		/// Sets the scene: the front of the plotting area (relative), the depth of the box
		/// (relative), the angles in degrees and the perspective in percents.
		/// </summary>
		internal void Initialize(RectangleF plotArea, float depth, float angleX, float angleY, float perspective)
		{
			this.plotArea = plotArea;
			this.depth = depth;
			SizeF shift = GetDepthShift(1, angleX, angleY);
			this.shiftX = shift.Width;
			this.shiftY = shift.Height;
			this.perspective = perspective / 100.0;
		}

		/// <summary>
		/// Projects the points of the scene onto the picture, in place.
		/// </summary>
		internal void TransformPoints(Point3D[] points)
		{
			float centerX = this.plotArea.X + this.plotArea.Width / 2;
			float centerY = this.plotArea.Y + this.plotArea.Height / 2;
			foreach(Point3D point in points)
			{
				double factor = (this.depth > 0) ? 1 - this.perspective * 0.3 * point.Z / this.depth : 1;
				point.X = (float)(centerX + (point.X - centerX) * factor + point.Z * this.shiftX);
				point.Y = (float)(centerY + (point.Y - centerY) * factor - point.Z * this.shiftY);
			}
		}

		#endregion
	}
}
