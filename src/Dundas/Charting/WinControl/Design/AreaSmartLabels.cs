using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Drawing.Design;
using System.Windows.Forms;
using Dundas.Charting.WinControl.ChartTypes;

namespace Dundas.Charting.WinControl.Design
{
  /// <summary>
  /// Smart labels setting of an area.
  /// </summary>
  internal enum AreaSmartLabels
  {    
    /// <summary>
    /// Enable
    /// </summary>
    Enable,
    /// <summary>
    /// Disable
    /// </summary>
    Disable, 
    /// <summary>
    /// Not set
    /// </summary>
    NotSet,
  }

}
