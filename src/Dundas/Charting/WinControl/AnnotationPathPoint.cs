using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// A point of the path of a polyline or polygon annotation, in percents of the annotation.
	/// </summary>
	public class AnnotationPathPoint
	{
		#region Properties

		[Category("Position"), DefaultValue(0F), Description("X coordinate of the point.")]
		public float X { get; set; }

		[Category("Position"), DefaultValue(0F), Description("Y coordinate of the point.")]
		public float Y { get; set; }

		[Category("Position"), DefaultValue(typeof(byte), "1"), Description("Type of the path point, as a GraphicsPath point type.")]
		public byte PointType { get; set; } = 1;

		#endregion
	}

	/// <summary>
	/// Path points of a polyline or polygon annotation.
	/// </summary>
	public class AnnotationPathPointCollection : CollectionBase
	{
		public AnnotationPathPoint this[int index]
		{
			get { return (AnnotationPathPoint)this.List[index]; }
			set { this.List[index] = value; }
		}

		public int Add(AnnotationPathPoint point)
		{
			return this.List.Add(point);
		}
	}
}
