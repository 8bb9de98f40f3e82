using System;
using System.ComponentModel;
using System.Drawing;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// A vertical line annotation.
	/// </summary>
	public class VerticalLineAnnotation : LineAnnotation
	{
	}
}
