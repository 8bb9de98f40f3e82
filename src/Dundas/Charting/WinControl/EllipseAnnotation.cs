using System;
using System.ComponentModel;
using System.Drawing;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// A text annotation in an ellipse.
	/// </summary>
	public class EllipseAnnotation : RectangleAnnotation
	{
	}
}
