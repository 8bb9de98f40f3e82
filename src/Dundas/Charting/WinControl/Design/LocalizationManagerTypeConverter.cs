using System.ComponentModel;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// Shows the chart UI's localization manager as an expandable property.
	/// </summary>
	internal class LocalizationManagerTypeConverter : ExpandableObjectConverter
	{
	}
}
