using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using Dundas.Charting.WinControl;
using Dundas.Charting.WinControl.Utilities;

namespace Dundas.Charting.WinControl

{
/// <summary>
/// Data point 3D.
/// </summary>
public class DataPoint3D
{
/// <summary>
/// Corresponding 2D point.
/// </summary>
internal DataPoint Point;

/// <summary>
/// Point index.
/// </summary>
internal int Index;

/// <summary>
/// Offset of this point; no code here reads or sets it.
/// </summary>
internal double Offset;

/// <summary>
/// Point X.
/// </summary>
internal double X;

/// <summary>
/// Point Y.
/// </summary>
internal double Y;

/// <summary>
/// Point size used when the point is drawn in 3D.
/// </summary>
internal float Size;

internal double Z;

internal double Depth;

internal float Thickness;

/// <summary>
/// Set when the point holds no value.
/// </summary>
internal bool IsEmpty;
}

}
