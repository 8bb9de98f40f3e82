/*
 * Lists two ways column labels can be drawn: Vertical (value 0) or Horizontal (1).
 */
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Dundas.Charting.WinControl.Data;
#pragma warning disable 1591
namespace Dundas.Charting.WinControl.ChartTypes
{	
	internal enum ColumnLabelDrawingStyle
	{		
		Vertical,
		Horizontal
	}
#pragma warning restore 1591
}
