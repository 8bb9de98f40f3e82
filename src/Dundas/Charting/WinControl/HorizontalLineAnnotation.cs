using System;
using System.ComponentModel;
using System.Drawing;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// A horizontal line annotation.
	/// </summary>
	public class HorizontalLineAnnotation : LineAnnotation
	{
	}
}
