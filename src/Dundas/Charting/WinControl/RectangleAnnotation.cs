using System;
using System.ComponentModel;
using System.Drawing;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// A text annotation in a rectangle.
	/// </summary>
	public class RectangleAnnotation : TextAnnotation
	{
	}
}
