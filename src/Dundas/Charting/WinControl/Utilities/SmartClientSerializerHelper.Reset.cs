/*
 * Routes a property request, given as an object plus a numeric property id, to the matching Reset
 * or ShouldSerialize method on that object's chart or UI type. The single static method tests the
 * object's runtime type in a fixed sequence of independent blocks. Inside each block it compares
 * the id, then either resets the property or reports through the out parameter whether the
 * property should be persisted. The bool result tells the caller whether any block handled the
 * request; when none did, it is false and shouldSerialize keeps its default of true. The method
 * reads and writes no fields, so calls need no particular order.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Resources;
using System.Reflection.Emit;
using System.Xml.Serialization;
using Microsoft.Win32;
using Dundas.Charting.WinControl;
using Dundas.Charting.WinControl.Utilities;
using Dundas.Charting.WinControl.Design;   

namespace Dundas.Charting.WinControl.Utilities
{
    /// <summary>
    /// Internal class used for Windows Forms serialization persistence.
    /// </summary>
    internal partial class SmartClientSerializerHelper
    {
        #region Designer serialization methods
        
        /// <summary>
        /// Calls shouldSerialize/reset property method.
        /// </summary>
        internal static bool CallResetShouldSerializePropertyMethod(object obj, short propertyId, bool reset, out bool shouldSerialize)
        {
            // The out parameter must be assigned on every path. True is the value left for every
            // reset call and for any unmatched object, id or direction, so a caller that reads
            // shouldSerialize without checking the result treats the property as one to persist.
            shouldSerialize = true;

			// The type blocks are plain ifs, not else-ifs. An object whose id is not handled in
			// one block still reaches the later blocks, and an object that passes more than one is
			// test is tried against each block in turn.
			if( obj is Chart )
			{
				// Chart
				if(propertyId == -4213)
				{
					// Only the reset direction exists for this id. A shouldSerialize request skips
					// this branch, passes through every later block, and ends at return false with
					// shouldSerialize still true.
					if(reset)
					{
						((Chart) obj).ResetPaletteCustomColors();
						// Returning at once keeps the later type blocks from acting on the same
						// request a second time.
						return true;
					}
				}
			}
			if( obj is DataPoint )
			{
				// DataPoint
				if(propertyId == 26130)
				{
					// As in the Chart block, this id supports reset only, so a query with it ends
					// at the final return false.
					if( reset )
					{
						((DataPoint)obj).ResetYValues();
						return true;
					}
				}
			}
			// Each id in this chain selects one Reset/ShouldSerialize pair on DataPointAttributes,
			// and reset chooses which member of the pair runs. For example, id -339 with reset
			// false stores ShouldSerializeLabel() in shouldSerialize and returns true. The same id
			// with reset true calls ResetLabel() and returns true without touching
			// shouldSerialize. An id absent from the chain leaves this block and continues to the
			// following type checks.
			if( obj is DataPointAttributes )
			{
				// CustomAttributes
				if(propertyId == -339)
				{
					if( reset )
					{
						((DataPointAttributes)obj).ResetLabel();
						return true;
					}
					else
					if( !reset )
					{
						// The object's own answer replaces the default true, and the true result
						// tells the caller that a value was computed rather than left at its
						// default.
						shouldSerialize = ((DataPointAttributes)obj).ShouldSerializeLabel();
						return true;
					}
				}
				else if(propertyId == -25710) {
					if( reset )
					{
						((DataPointAttributes)obj).ResetAxisLabel();
						return true;
					}
					else
						if( !reset ) {
							shouldSerialize = ((DataPointAttributes)obj).ShouldSerializeAxisLabel();
							return true;
						}
				}
				else if(propertyId == -24298)
				{
					if( reset )
					{
						((DataPointAttributes)obj).ResetLabelFormat();
						return true;
					}
					else
					if( !reset )
					{
						shouldSerialize = ((DataPointAttributes)obj).ShouldSerializeLabelFormat();
						return true;
					}
				}
				else if(propertyId == 26265)
				{
					if( reset )
					{
						((DataPointAttributes)obj).ResetShowLabelAsValue();
						return true;
					}
					else
					if( !reset )
					{
						shouldSerialize = ((DataPointAttributes)obj).ShouldSerializeShowLabelAsValue();
						return true;
					}
				}
				else if(propertyId == -4670)
				{
					if( reset )
					{
						((DataPointAttributes)obj).ResetColor();
						return true;
					}
					else
					if( !reset )
					{
						shouldSerialize = ((DataPointAttributes)obj).ShouldSerializeColor();
						return true;
					}
				}
				else if(propertyId == -9302)
				{
					if( reset )
					{
						((DataPointAttributes)obj).ResetBorderColor();
						return true;
					}
					else
					if( !reset )
					{
						shouldSerialize = ((DataPointAttributes)obj).ShouldSerializeBorderColor();
						return true;
					}
				}
				else if(propertyId == -11212)
				{
					if( reset )
					{
						((DataPointAttributes)obj).ResetBorderStyle();
						return true;
					}
					else
					if( !reset )
					{
						shouldSerialize = ((DataPointAttributes)obj).ShouldSerializeBorderStyle();
						return true;
					}
				}
				else if(propertyId == -21947)
				{
					if( reset )
					{
						((DataPointAttributes)obj).ResetBorderWidth();
						return true;
					}
					else
					if( !reset )
					{
						shouldSerialize = ((DataPointAttributes)obj).ShouldSerializeBorderWidth();
						return true;
					}
				}
				else if(propertyId == -18821)
				{
					if( reset )
					{
						((DataPointAttributes)obj).ResetBackImage();
						return true;
					}
					else
					if( !reset )
					{
						shouldSerialize = ((DataPointAttributes)obj).ShouldSerializeBackImage();
						return true;
					}
				}
				else if(propertyId == 9060)
				{
					if( reset )
					{
						((DataPointAttributes)obj).ResetBackImageMode();
						return true;
					}
					else
					if( !reset )
					{
						shouldSerialize = ((DataPointAttributes)obj).ShouldSerializeBackImageMode();
						return true;
					}
				}
				else if(propertyId == 17734)
				{
					if( reset )
					{
						((DataPointAttributes)obj).ResetBackImageTranspColor();
						return true;
					}
					else
					if( !reset )
					{
						shouldSerialize = ((DataPointAttributes)obj).ShouldSerializeBackImageTranspColor();
						return true;
					}
				}
				else if(propertyId == 3008)
				{
					if( reset )
					{
						((DataPointAttributes)obj).ResetBackImageAlign();
						return true;
					}
					else
					if( !reset )
					{
						shouldSerialize = ((DataPointAttributes)obj).ShouldSerializeBackImageAlign();
						return true;
					}
				}
				else if(propertyId == -1488)
				{
					if( reset )
					{
						((DataPointAttributes)obj).ResetBackGradientType();
						return true;
					}
					else
					if( !reset )
					{
						shouldSerialize = ((DataPointAttributes)obj).ShouldSerializeBackGradientType();
						return true;
					}
				}
				else if(propertyId == 11810)
				{
					if( reset )
					{
						((DataPointAttributes)obj).ResetBackGradientEndColor();
						return true;
					}
					else
					if( !reset )
					{
						shouldSerialize = ((DataPointAttributes)obj).ShouldSerializeBackGradientEndColor();
						return true;
					}
				}
				else if(propertyId == 32523)
				{
					if( reset )
					{
						((DataPointAttributes)obj).ResetBackHatchStyle();
						return true;
					}
					else
					if( !reset )
					{
						shouldSerialize = ((DataPointAttributes)obj).ShouldSerializeBackHatchStyle();
						return true;
					}
				}
				else if(propertyId == 11358)
				{
					// The ids in this chain are in no sorted order, so comparisons run one by one
					// until one matches. Two branches sharing an id would leave the later one
					// unreachable.
					if( reset )
					{
						((DataPointAttributes)obj).ResetFont();
						return true;
					}
					else
					if( !reset )
					{
						shouldSerialize = ((DataPointAttributes)obj).ShouldSerializeFont();
						return true;
					}
				}
				else if(propertyId == -10723)
				{
					if( reset )
					{
						((DataPointAttributes)obj).ResetFontColor();
						return true;
					}
					else
					if( !reset )
					{
						shouldSerialize = ((DataPointAttributes)obj).ShouldSerializeFontColor();
						return true;
					}
				}
				else if(propertyId == -6039)
				{
					if( reset )
					{
						((DataPointAttributes)obj).ResetFontAngle();
						return true;
					}
					else
					if( !reset )
					{
						shouldSerialize = ((DataPointAttributes)obj).ShouldSerializeFontAngle();
						return true;
					}
				}
				else if(propertyId == -2746)
				{
					if( reset )
					{
						((DataPointAttributes)obj).ResetMarkerStyle();
						return true;
					}
					else
					if( !reset )
					{
						shouldSerialize = ((DataPointAttributes)obj).ShouldSerializeMarkerStyle();
						return true;
					}
				}
				else if(propertyId == -202)
				{
					if( reset )
					{
						((DataPointAttributes)obj).ResetMarkerSize();
						return true;
					}
					else
					if( !reset )
					{
						shouldSerialize = ((DataPointAttributes)obj).ShouldSerializeMarkerSize();
						return true;
					}
				}
				else if(propertyId == -7178)
				{
					if( reset )
					{
						((DataPointAttributes)obj).ResetMarkerImage();
						return true;
					}
					else
					if( !reset )
					{
						shouldSerialize = ((DataPointAttributes)obj).ShouldSerializeMarkerImage();
						return true;
					}
				}
				else if(propertyId == -31005)
				{
					if( reset )
					{
						((DataPointAttributes)obj).ResetMarkerImageTranspColor();
						return true;
					}
					else
					if( !reset )
					{
						shouldSerialize = ((DataPointAttributes)obj).ShouldSerializeMarkerImageTranspColor();
						return true;
					}
				}
				else if(propertyId == -16176)
				{
					if( reset )
					{
						((DataPointAttributes)obj).ResetMarkerColor();
						return true;
					}
					else
					if( !reset )
					{
						shouldSerialize = ((DataPointAttributes)obj).ShouldSerializeMarkerColor();
						return true;
					}
				}
				else if(propertyId == 17848)
				{
					if( reset )
					{
						((DataPointAttributes)obj).ResetMarkerBorderColor();
						return true;
					}
					else
					if( !reset )
					{
						shouldSerialize = ((DataPointAttributes)obj).ShouldSerializeMarkerBorderColor();
						return true;
					}
				}
				else if(propertyId == -7345)
				{
					if( reset )
					{
						((DataPointAttributes)obj).ResetMarkerBorderWidth();
						return true;
					}
					else
					if( !reset )
					{
						shouldSerialize = ((DataPointAttributes)obj).ShouldSerializeMarkerBorderWidth();
						return true;
					}
				}
				else if(propertyId == -8514)
				{
					if( reset )
					{
						((DataPointAttributes)obj).ResetToolTip();
						return true;
					}
					else
					if( !reset )
					{
						shouldSerialize = ((DataPointAttributes)obj).ShouldSerializeToolTip();
						return true;
					}
				}
				else if(propertyId == 24792)
				{
					if( reset )
					{
						((DataPointAttributes)obj).ResetShowInLegend();
						return true;
					}
					else
					if( !reset )
					{
						shouldSerialize = ((DataPointAttributes)obj).ShouldSerializeShowInLegend();
						return true;
					}
				}
				else if(propertyId == 16973)
				{
					if( reset )
					{
						((DataPointAttributes)obj).ResetLegendText();
						return true;
					}
					else
					if( !reset )
					{
						shouldSerialize = ((DataPointAttributes)obj).ShouldSerializeLegendText();
						return true;
					}
				}
				else if(propertyId == -16309)
				{
					if( reset )
					{
						((DataPointAttributes)obj).ResetLegendToolTip();
						return true;
					}
					else
					if( !reset )
					{
						shouldSerialize = ((DataPointAttributes)obj).ShouldSerializeLegendToolTip();
						return true;
					}
				}
				else if(propertyId == -19279)
				{
					if( reset )
					{
						((DataPointAttributes)obj).ResetLabelBackColor();
						return true;
					}
					else
					if( !reset )
					{
						shouldSerialize = ((DataPointAttributes)obj).ShouldSerializeLabelBackColor();
						return true;
					}
				}
				else if(propertyId == -2030)
				{
					if( reset )
					{
						((DataPointAttributes)obj).ResetLabelBorderColor();
						return true;
					}
					else
					if( !reset )
					{
						shouldSerialize = ((DataPointAttributes)obj).ShouldSerializeLabelBorderColor();
						return true;
					}
				}
				else if(propertyId == 28312)
				{
					if( reset )
					{
						((DataPointAttributes)obj).ResetLabelBorderStyle();
						return true;
					}
					else
					if( !reset )
					{
						shouldSerialize = ((DataPointAttributes)obj).ShouldSerializeLabelBorderStyle();
						return true;
					}
				}
				else if(propertyId == 13353)
				{
					if( reset )
					{
						((DataPointAttributes)obj).ResetLabelBorderWidth();
						return true;
					}
					else
					if( !reset )
					{
						shouldSerialize = ((DataPointAttributes)obj).ShouldSerializeLabelBorderWidth();
						return true;
					}
				}
				else if(propertyId == -4562)
				{
					if( reset )
					{
						((DataPointAttributes)obj).ResetLabelToolTip();
						return true;
					}
					else
					if( !reset )
					{
						shouldSerialize = ((DataPointAttributes)obj).ShouldSerializeLabelToolTip();
						return true;
					}
				}
			}

			// For legend cells and columns this id is only queried, never reset. A reset request
			// with it falls through this block and the next one, and returns false.
			if( obj is LegendCellColumn )
			{
				// Margins
				if(propertyId == -29450 && !reset)
				{
					shouldSerialize = ((LegendCellColumn)obj).ShouldSerializeMargins();
					return true;
				}
			}

			// This block is reached with the same id and flag only for objects the
			// LegendCellColumn block did not already answer, because that block returns as soon as
			// it matches.
			if( obj is LegendCell )
			{
				// Margins
				if(propertyId == -29450 && !reset)
				{
					shouldSerialize = ((LegendCell)obj).ShouldSerializeMargins();
					return true;
				}
			}
			
            // UI
			if( obj is ChartUI )
			{
				// ChartUI handles a single id in both directions.
				if(propertyId == 24385)
				{
					if(reset)
					{
						((ChartUI)obj).ResetCommands();
						return true;
					}
					else
					if( !reset )
					{
						shouldSerialize = ((ChartUI)obj).ShouldSerializeCommands();
						return true;
					}
				}
			}

			if( obj is ContextMenuAttributes )
			{
				// The same id selects the Items pair here and in the ToolbarAttributes block
				// below. The runtime type of the object decides which implementation runs.
				if(propertyId == 29709)
				{
					if(reset)
					{
						((ContextMenuAttributes)obj).ResetItems();
						return true;
					}
					else
					if( !reset )
					{
						shouldSerialize = ((ContextMenuAttributes)obj).ShouldSerializeItems();
						return true;
					}
				}
			}

			if( obj is CommandUIItem )
			{
				if(propertyId == 15003)
				{
					// As with the other UI types, reset and query both return true, so the caller
					// can tell a handled CommandName request from an unknown id.
					if(reset)
					{
						((CommandUIItem)obj).ResetCommandName();
						return true;
					}
					else
					if( !reset )
					{
						shouldSerialize = ((CommandUIItem)obj).ShouldSerializeCommandName();
						return true;
					}
				}
			}

			if( obj is ToolbarAttributes )
			{
				if(propertyId == 29709)
				{
					if(reset)
					{
						((ToolbarAttributes)obj).ResetItems();
						return true;
					}
					else
					if( !reset )
					{
						shouldSerialize = ((ToolbarAttributes)obj).ShouldSerializeItems();
						return true;
					}
				}
			}

			// The Command ids differ in what they support. The first supports reset only, the
			// second supports the query only, and the rest support both, so the missing direction
			// of the first two falls through to return false.
			if( obj is Command )
			{
				// Command
				if(propertyId == 30736)
				{
					// A query for this id is not answered here and ends with false and the default
					// true.
					if(reset)
					{
						((Command)obj).ResetCommandType();
						return true;
					}
				}
				else if(propertyId == -9397)
				{
					// Resetting with this id is not handled, so the request drops through to the
					// final return false.
					if( !reset )
					{
						shouldSerialize = ((Command)obj).ShouldSerializeSubCommands();
						return true;
					}
				}
				else if(propertyId == 12389)
				{
					if(reset)
					{
						((Command)obj).ResetIndex();
						return true;
					}
					else
					if( !reset )
					{
						shouldSerialize = ((Command)obj).ShouldSerializeIndex();
						return true;
					}
				}
				else if(propertyId == -12192)
				{
					// The remaining Command branches follow the paired pattern: reset calls the
					// Reset method, otherwise the ShouldSerialize result is returned through the
					// out parameter.
					if(reset)
					{
						((Command)obj).ResetText();
						return true;
					}
					else
					if( !reset )
					{
						shouldSerialize = ((Command)obj).ShouldSerializeText();
						return true;
					}
				}
				else if(propertyId == 27065)
				{
					if(reset)
					{
						((Command)obj).ResetDescription();
						return true;
					}
					else
					if( !reset )
					{
						shouldSerialize = ((Command)obj).ShouldSerializeDescription();
						return true;
					}
				}
				else if(propertyId == 23374)
				{
					if(reset)
					{
						((Command)obj).ResetEnabled();
						return true;
					}
					else
					if( !reset )
					{
						shouldSerialize = ((Command)obj).ShouldSerializeEnabled();
						return true;
					}
				}
				else if(propertyId == -24468)
				{
					if(reset)
					{
						((Command)obj).ResetImage();
						return true;
					}
					else
					if( !reset )
					{
						shouldSerialize = ((Command)obj).ShouldSerializeImage();
						return true;
					}
				}
				else if(propertyId == 5233)
				{
					if(reset)
					{
						((Command)obj).ResetUseLastSubCommand();
						return true;
					}
					else
					if( !reset )
					{
						shouldSerialize = ((Command)obj).ShouldSerializeUseLastSubCommand();
						return true;
					}
				}
				else if(propertyId == -3352)
				{
					if(reset)
					{
						((Command)obj).ResetSupportedElements();
						return true;
					}
					else
					if( !reset )
					{
						shouldSerialize = ((Command)obj).ShouldSerializeSupportedElements();
						return true;
					}
				}
				else if(propertyId == -15764)
				{
					if(reset)
					{
						((Command)obj).ResetPopupStyle();
						return true;
					}
					else
					if( !reset )
					{
						shouldSerialize = ((Command)obj).ShouldSerializePopupStyle();
						return true;
					}
				}
			}

            // Reached when no type block matched the object, when the id is unknown for that type,
            // or when the requested direction is not supported for that id. In each of these cases
            // shouldSerialize is still true.
            return false;
        }
		#endregion
    }
}
