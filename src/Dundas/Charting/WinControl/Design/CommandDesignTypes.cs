using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;

namespace Dundas.Charting.WinControl
{
	// Converters and editors that the chart UI's properties name for the property grid.

	/// <summary>
	/// Shows the chart UI's toolbar, context menu and localization manager as expandable
	/// properties.
	/// </summary>
	internal class ExpandableObjectConverterWrapper : ExpandableObjectConverter
	{
	}

	/// <summary>
	/// Shows the position of the toolbar as an expandable property.
	/// </summary>
	internal class PositionConverter : ExpandableObjectConverter
	{
	}

	/// <summary>
	/// Shows the toolbar's border skin as an expandable property.
	/// </summary>
	internal class BorderSkinConverter : ExpandableObjectConverter
	{
	}

	/// <summary>
	/// Edits the chart's commands.
	/// </summary>
	internal class CommandsEditor : CollectionEditor
	{
		public CommandsEditor(Type type) : base(type)
		{
		}
	}

	/// <summary>
	/// Edits the toolbar's items.
	/// </summary>
	internal class ToolbarAttributesCollectionEditor : CollectionEditor
	{
		public ToolbarAttributesCollectionEditor(Type type) : base(type)
		{
		}
	}

	/// <summary>
	/// Edits the context menu's items.
	/// </summary>
	internal class CommandUIItemsEditor : CollectionEditor
	{
		public CommandUIItemsEditor(Type type) : base(type)
		{
		}
	}

	/// <summary>
	/// Edits the name of the command that a control is linked to.
	/// </summary>
	internal class CommandNameEditor : UITypeEditor
	{
	}
}
