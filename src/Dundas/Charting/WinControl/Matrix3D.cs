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
	/// front of a box of the scene's depth; the box is turned by the area's X and Y angles,
	/// seen with its perspective and fitted back into the plotting area.
	/// </summary>
	internal class Matrix3D
	{
		#region Fields

		private RectangleF plotArea;
		private float depth;
		private double angleX;
		private double angleY;
		private double perspective;

		// Fitting of the turned box into the plotting area
		private float scale = 1;
		private float shiftX = 0;
		private float shiftY = 0;

		#endregion

		#region Properties

		/// <summary>
		/// True when the scene is turned or seen in perspective.
		/// </summary>
		internal bool IsInitialized
		{
			get { return this.plotArea.Width > 0; }
		}

		internal float AngleX
		{
			get { return (float)(this.angleX * 180 / Math.PI); }
		}

		internal float AngleY
		{
			get { return (float)(this.angleY * 180 / Math.PI); }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Sets the scene: the plotting area (relative), the depth of the box (relative), the
		/// angles in degrees and the perspective in percents.
		/// </summary>
		internal void Initialize(RectangleF plotArea, float depth, float angleX, float angleY, float perspective)
		{
			this.plotArea = plotArea;
			this.depth = depth;
			this.angleX = angleX * Math.PI / 180;
			this.angleY = angleY * Math.PI / 180;
			this.perspective = perspective / 100.0;
			this.scale = 1;
			this.shiftX = 0;
			this.shiftY = 0;

			// Fit the turned box into the plotting area
			Point3D[] corners = new Point3D[8];
			for(int index = 0; index < 8; index++)
			{
				corners[index] = new Point3D(
					(index & 1) == 0 ? plotArea.Left : plotArea.Right,
					(index & 2) == 0 ? plotArea.Top : plotArea.Bottom,
					(index & 4) == 0 ? 0 : depth);
			}
			this.TransformPoints(corners);
			float left = float.MaxValue, top = float.MaxValue, right = float.MinValue, bottom = float.MinValue;
			foreach(Point3D corner in corners)
			{
				left = Math.Min(left, corner.X);
				right = Math.Max(right, corner.X);
				top = Math.Min(top, corner.Y);
				bottom = Math.Max(bottom, corner.Y);
			}
			this.scale = Math.Min(plotArea.Width / (right - left), plotArea.Height / (bottom - top));
			this.shiftX = plotArea.X - left * this.scale;
			this.shiftY = plotArea.Y - top * this.scale;
		}

		/// <summary>
		/// Projects the points of the scene onto the picture, in place.
		/// </summary>
		internal void TransformPoints(Point3D[] points)
		{
			float centerX = this.plotArea.X + this.plotArea.Width / 2;
			float centerY = this.plotArea.Y + this.plotArea.Height / 2;
			float centerZ = this.depth / 2;
			double sinX = Math.Sin(this.angleX), cosX = Math.Cos(this.angleX);
			double sinY = Math.Sin(this.angleY), cosY = Math.Cos(this.angleY);
			double distance = Math.Max(this.plotArea.Width, this.plotArea.Height) * 2;
			foreach(Point3D point in points)
			{
				double x = point.X - centerX;
				double y = point.Y - centerY;
				double z = point.Z - centerZ;

				// Turn around the vertical axis, then around the horizontal one
				double x1 = x * cosY + z * sinY;
				double z1 = -x * sinY + z * cosY;
				double y1 = y * cosX - z1 * sinX;
				double z2 = y * sinX + z1 * cosX;

				// Perspective: the farther a point, the nearer it is drawn to the center
				double factor = 1;
				if(this.perspective > 0)
				{
					factor = distance / (distance + z2 * this.perspective * 4);
				}
				point.X = (float)(x1 * factor + centerX) * this.scale + this.shiftX;
				point.Y = (float)(y1 * factor + centerY) * this.scale + this.shiftY;
				point.Z = (float)z2;
			}
		}

		#endregion
	}
}
