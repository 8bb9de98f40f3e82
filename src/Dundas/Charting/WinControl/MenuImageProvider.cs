using System.Windows.Forms;
using Dundas.Charting.WinControl.ToolBox;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// Draws the command menu items of the chart UI with the command images of its image
	/// list.
	/// </summary>
	internal class MenuImageProvider : CoolMenuOrganizer
	{
		/// <summary>
		/// Image list that the menu items' image indexes point into.
		/// </summary>
		internal void SetImageList(ImageList imageList)
		{
			this.ImageList = imageList;
		}

		/// <summary>
		/// Draws the menu item (and, when asked, its sub-items) as a plain menu item again.
		/// </summary>
		internal void Remove(MenuItem item, bool includeDescendants)
		{
			this.DetachMenu(item, includeDescendants);
		}
	}
}
