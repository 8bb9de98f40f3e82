using System;
using System.ComponentModel;
using System.Drawing;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// An annotation that draws a closed shape through path points.
	/// </summary>
	public class PolygonAnnotation : PolylineAnnotation
	{
	}
}
